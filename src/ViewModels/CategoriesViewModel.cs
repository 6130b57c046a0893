/*
 * Keeps the weapon list for a category page. Both commands refill SubCategories through LoadAsync,
 * which sets IsBusy while it awaits, from the data store looked up again on each run. The second
 * command passes forceRefresh true, and neither passes Category to the store.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using RangeFinder.Models;
using Xamarin.Forms;

namespace RangeFinder.ViewModels
{
    /// <summary>
    /// Backs a CategoryListPage: the weapons listed under Category.
    /// </summary>
    public class CategoriesViewModel : BaseViewModel
    {
        /// <summary>
        /// Navigation starts null and stays so until something assigns the property.
        /// </summary>
        public CategoriesViewModel(Category category, bool isPerformingProductSelection) : base(null)
        {
            Category = category;
            IsPerformingProductSelection = isPerformingProductSelection;
            LoadCategoriesCommand = new Command(async () => await LoadAsync(SubCategories, DataStore.GetCategoriesAsync()));
            LoadCategoriesRemoteCommand = new Command(async () => await LoadAsync(SubCategories, DataStore.GetCategoriesAsync(true)));
        }

        public Category Category { get; }

        public bool IsPerformingProductSelection { get; }

        public ObservableCollection<Category> SubCategories { get; } = new ObservableCollection<Category>();

        public ICommand LoadCategoriesCommand { get; }

        public ICommand LoadCategoriesRemoteCommand { get; }
    }
}
