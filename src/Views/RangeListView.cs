/*
 * XAML list view that clears its selection after each pick and has a settable Items collection of
 * strings.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms.Xaml;

namespace RangeFinder.Views
{
    // XAML Code Behind
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RangeListView : NonPersistentSelectedItemListView
	{
		public ObservableCollection<string> Items { get;set; }
		public RangeListView() => InitializeComponent();
	}
}
