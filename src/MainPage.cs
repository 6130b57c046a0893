/*
 * Builds a tabbed page with a categories list tab and an About tab, and keeps the tabbed page's
 * title matching the selected tab. On iOS each tab is wrapped in its own NavigationPage and given
 * an icon; on other platforms the pages are added directly.
 */
using Xamarin.Forms;

namespace RangeFinder
{
	public class MainPage : TabbedPage
	{
		public MainPage()
		{
			Page itemsPage = null, aboutPage = null;

			switch (Device.RuntimePlatform)
			{
				case Device.iOS:
                    var itemsNavPage = new NavigationPage(new Pages.CategoryListPage());
					// The tabbed page is not inside a NavigationPage here, so the view model gets
					// the tab's own navigation.
					itemsNavPage.BindingContext = new ViewModels.CategoriesViewModel(null, false) { Navigation = itemsNavPage.Navigation };
					itemsNavPage.Title = "Weapons";
					itemsPage = itemsNavPage;
                    itemsPage.Icon = "gun_icon.png";

					var aboutNavPage = new NavigationPage(new AboutPage());
					aboutNavPage.Title = "About";
					aboutPage = aboutNavPage;
                    aboutPage.Icon = "tab_about.png";
                    break;
                default:
                    itemsPage = new Pages.CategoryListPage();
                    // With no NavigationPage around this tab, the view model is handed the tabbed
                    // page's own navigation.
                    itemsPage.BindingContext = new ViewModels.CategoriesViewModel(null, false) { Navigation = this.Navigation };
                    itemsPage.Title = "Weapons";
					aboutPage = new RangeFinder.AboutPage();
					aboutPage.Title = "About";
                    break;
			}

			Children.Add(itemsPage);
			Children.Add(aboutPage);

			Title = Children[0].Title;
		}

		protected override void OnCurrentPageChanged()
		{
			base.OnCurrentPageChanged();
			// Falls back to an empty string when no tab is selected, so Title is never set to
			// null.
			Title = CurrentPage?.Title ?? string.Empty;
		}
    }
}
