/*
 * XAML list view whose base class clears the selection after each pick.
 */
using Xamarin.Forms.Xaml;

namespace RangeFinder.Views
{
    // XAML Code Behind
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoryListView : NonPersistentSelectedItemListView
	{
		public CategoryListView()
		{
			InitializeComponent();
		}
	}
}
