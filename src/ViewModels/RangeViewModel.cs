/*
 * Keeps the scopes of one weapon for a scope list page: both commands refill Products through
 * LoadAsync with what GetRangesAsync returns.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using RangeFinder.Models;
using Xamarin.Forms;

namespace RangeFinder.ViewModels
{
    /// <summary>
    /// Backs a RangeListPage: the scopes of the weapon CategoryId.
    /// </summary>
    public class RangeViewModel : BaseViewModel
    {
        public RangeViewModel(string categoryId, bool isPerformingProductSelection) : base(null)
        {
            CategoryId = categoryId;
            IsPerformingProductSelection = isPerformingProductSelection;
            // This command takes the weapon id from its parameter rather than from CategoryId, so
            // whatever the caller passes decides which scopes appear; the remote command below
            // always uses CategoryId.
            LoadProductsCommand = new Command<string>(async id => await LoadAsync(Products, DataStore.GetRangesAsync(id)));
            LoadProductsRemoteCommand = new Command(async () => await LoadAsync(Products, DataStore.GetRangesAsync(CategoryId)));
        }

        public string CategoryId { get; }

        public bool IsPerformingProductSelection { get; }

        public ObservableCollection<Range> Products { get; } = new ObservableCollection<Range>();

        public ICommand LoadProductsCommand { get; }

        public ICommand LoadProductsRemoteCommand { get; }
    }
}
