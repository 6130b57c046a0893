/*
 * Shows range details through a RangeDetailViewModel, fixed as the generic argument by a
 * non-generic base class. The page only loads its XAML and leaves appearance handling to the base.
 */
using RangeFinder.Basic;
using RangeFinder.Statics;
using RangeFinder.ViewModels;
using Xamarin.Forms.Xaml;

namespace RangeFinder.Pages
{
    public class ProductDetailPageXaml : BaseContentPage<RangeDetailViewModel> { }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RangeDetailPage : ProductDetailPageXaml
    {
        public RangeDetailPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
