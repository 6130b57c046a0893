/*
 * Lets the user browse a category tree, one page per level. On first appearance the page runs the
 * view model's load command for its own category once, guarded by the IsInitialized flag. Tapping
 * a category with sub-categories pushes another CategoryListPage for that sub-category, while a
 * leaf pushes a RangeListPage keyed by the category Id.
 */
using RangeFinder.Basic;
using RangeFinder.Models;
using RangeFinder.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RangeFinder.Pages
{
    public class CategoryListPageXaml : BaseContentPage<CategoriesViewModel> { }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoryListPage : CategoryListPageXaml
    {
        public CategoryListPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The flag is set after loading, so reappearing after a pushed page is popped does not
            // reload the list.
            if(ViewModel.IsInitialized)
                return;

            ViewModel.LoadCategoriesCommand.Execute(ViewModel.Category);

            ViewModel.IsInitialized = true;
        }

        async void CategoryItemTapped(object sender, ItemTappedEventArgs e)
        {
            var subCategory = (Category)e.Item;

            if (subCategory.HasSubCategories)
            {
                // The product-selection flag and the shared Navigation are passed down, so they
                // hold at every level.
                await Navigation.PushAsync(new CategoryListPage
                {
                    BindingContext = new CategoriesViewModel(subCategory, ViewModel.IsPerformingProductSelection)
                    {
                        Title = subCategory.Name,
                        Navigation = ViewModel.Navigation
                    }
                });
            }
            else
            {
                // A leaf named "Rifle" gets the title "Rifle Scopes".
                await Navigation.PushAsync(new RangeListPage
                {
                    BindingContext = new RangeViewModel(subCategory.Id, ViewModel.IsPerformingProductSelection)
                    {
                        Title = subCategory.Name + " Scopes",
                        Navigation = ViewModel.Navigation
                    }
                });
            }
        }
    }
}
