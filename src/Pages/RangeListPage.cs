/*
 * Loads a range list into a RangeViewModel once, on the page's first appearance, and opens a
 * detail page for a tapped range. The detail page carries over the category and the
 * product-selection mode.
 */
using Xamarin.Forms.Xaml;

namespace RangeFinder.Pages
{
    public class ProductListPageXaml : Basic.BaseContentPage<ViewModels.RangeViewModel> { }

    // XAML Code Behind
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RangeListPage : ProductListPageXaml
	{
		public RangeListPage() => InitializeComponent();

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Check if the model is just initialized. If so, load the data
            if (ViewModel.IsInitialized)
                return;
            ViewModel.LoadProductsCommand.Execute(ViewModel.CategoryId);
            // The flag is set after the load command runs, so later appearances, such as coming
            // back from the detail page, skip the reload.
            ViewModel.IsInitialized = true;
        }

        async void ProductItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            Models.Range range = (Models.Range)e.Item;
            // Give the CategoryId to the Detail View
            range.CategoryId = ViewModel.CategoryId;
            // The detail view model reuses this view model's Navigation.
            await Navigation.PushAsync(new RangeDetailPage()
            {
                BindingContext = new RangeFinder.ViewModels.RangeDetailViewModel(range, ViewModel.IsPerformingProductSelection) { Navigation = ViewModel.Navigation },
            });
        }
    }
}
