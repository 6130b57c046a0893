using RangeFinder.Models;

namespace RangeFinder.ViewModels
{
    /// <summary>
    /// Backs a RangeDetailPage: the one scope it shows.
    /// </summary>
    public class RangeDetailViewModel : BaseViewModel
    {
        public RangeDetailViewModel(Range catalogProduct, bool isPerformingProductSelection) : base(null)
        {
            CatalogProduct = catalogProduct;
        }

        public Range CatalogProduct { get; }
    }
}
