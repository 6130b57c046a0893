using Xamarin.Forms;

namespace RangeFinder.Views
{
    public partial class NonPersistentSelectedItemListView : ListView
    {
        public NonPersistentSelectedItemListView()
        {
            InitializeComponent();
            ItemSelected += (sender, e) =>
            {
                // Setting null raises ItemSelected again with a null item; handlers must allow
                // that.
                SelectedItem = null; // Fixes "back" navigation not displaying page content, only "Edit" mode
            };
        }
    }
}
