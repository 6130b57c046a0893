using System.IO;
using System.Linq;
using RangeFinder.Pages;
using RangeFinder.Stubs;
using RangeFinder.ViewModels;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RangeFinder.Tests
{
    /// <summary>
    /// What the app does, driven through the console host as a person would drive it.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// These are the rows of the weapons list as Screen prints them. Screen ends with a blank
        /// line, so tests append one more newline, giving 12. SKS followed by two newlines.
        /// </summary>
        const string Weapons = "1. AKM\n2. AUG A3\n3. AWM\n4. Groza\n5. Kar98k\n6. M16A4\n7. M24\n8. M416\n9. Mini 14\n10. Mk14 EBR\n11. SCAR-L\n12. SKS\n";

        /// <summary>
        /// Each test gets a new writer, since xUnit builds a fresh class instance for each test.
        /// </summary>
        readonly StringWriter browser = new StringWriter();

        /// <summary>
        /// Runs the commands in order and returns only the last screen, or null when no command is
        /// given.
        /// </summary>
        static string Run(ConsoleHost host, params string[] commands)
        {
            string screen = null;
            foreach (var command in commands)
                screen = host.Run(command);
            return screen;
        }

        /// <summary>
        /// Works only with the Android layout of a navigation page over MainPage; on iOS the main
        /// page is the tabbed page itself, so the first cast throws.
        /// </summary>
        static CategoryListPage WeaponsPage() =>
            (CategoryListPage)((MainPage)((NavigationPage)Application.Current.MainPage).RootPage).Children[0];

        [Fact]
        public void AndroidStartShowsStyledBarOverWeaponsAndAboutTabs()
        {
            var host = new ConsoleHost(Device.Android, browser);

            var navigation = Assert.IsType<NavigationPage>(Application.Current.MainPage);
            Assert.IsType<MainPage>(navigation.RootPage);
            Assert.Equal(Color.FromHex("#212121"), navigation.BarBackgroundColor);
            Assert.Equal(Color.FromHex("#FF8F00"), navigation.BarTextColor);
            Assert.Equal("== Weapons ==\nTabs: [Weapons] About\n" + Weapons + "\n", host.Screen());
        }

        [Fact]
        public void IOSStartGivesEachTabItsOwnNavigationPageAndIcon()
        {
            var host = new ConsoleHost(Device.iOS, browser);

            var tabs = Assert.IsType<MainPage>(Application.Current.MainPage);
            Assert.All(tabs.Children, tab => Assert.IsType<NavigationPage>(tab));
            // The weapons view model hands on the tab's own navigation, as the tabbed page has none.
            Assert.Same(tabs.Children[0].Navigation, ((CategoriesViewModel)tabs.Children[0].BindingContext).Navigation);
            Assert.EndsWith("Tabs: [Weapons (gun_icon.png)] About (tab_about.png)\n" + Weapons + "\n", host.Screen());
        }

        [Fact]
        public void WeaponsListReloadsOnRefreshOnlyAndKeepsNoSelection()
        {
            var host = new ConsoleHost(Device.Android, browser);
            var list = ((Grid)WeaponsPage().Content).Children.OfType<ListView>().Single();
            int changes = 0;
            WeaponsPage().ViewModel.SubCategories.CollectionChanged += (sender, e) => changes++;

            // Opening a weapon and going back must neither reload SubCategories nor leave the
            // tapped row selected.
            Run(host, "1", "back");
            Assert.Equal(0, changes);
            Assert.Null(list.SelectedItem);

            // Only refresh reloads: the collection changes, IsRefreshing ends false and the rows
            // come back the same.
            Assert.EndsWith(Weapons + "\n", host.Run("refresh"));
            Assert.NotEqual(0, changes);
            Assert.False(list.IsRefreshing);
        }

        [Fact]
        public void ScopesListFollowsTheWeaponAndRefreshesAndGoesBack()
        {
            var host = new ConsoleHost(Device.Android, browser);

            // The scope list is pushed on the one navigation page, so Containers holds no tabbed
            // page and no Tabs line is printed.
            Assert.Equal("== AKM Scopes ==\n1. 2x\n2. 4x\n3. 8x\n\n", host.Run("1"));
            Assert.Equal("== M16A4 Scopes ==\n1. 2x\n2. 4x\n\n", Run(host, "back", "6"));
            int changes = 0;
            ((RangeListPage)((NavigationPage)Application.Current.MainPage).CurrentPage).ViewModel.Products.CollectionChanged += (sender, e) => changes++;
            Assert.Equal("== M16A4 Scopes ==\n1. 2x\n2. 4x\n\n", host.Run("refresh"));
            Assert.NotEqual(0, changes);
            Assert.Equal("== M24 Scopes ==\n1. 2x\n2. 4x\n3. 8x\n\n", Run(host, "back", "7"));
            Assert.StartsWith("== Weapons ==", host.Run("back"));
        }

        [Fact]
        public void ScopePageShowsDescriptionAndImagesOfThatWeaponAndScope()
        {
            var host = new ConsoleHost(Device.Android, browser);

            Assert.Equal("== 4x ==\nAKM with 4x scope\nImage: fxarsvnhundmgeneric.png\nImage: fxarsvntwomgeneric.png\n"
                + "Image: fxarsvnthrmgeneric.png\nImage: fxarsvnfourmgeneric.png\n\n", Run(host, "1", "2"));
        }

        [Fact]
        public void ScopePageIsTheSameWhateverWasOpenedBefore()
        {
            var first = Run(new ConsoleHost(Device.Android, browser), "2", "2");
            // The second host visits AKM first; the scope page must come out identical, with
            // nothing from AKM left over.
            var afterAkm = Run(new ConsoleHost(Device.Android, browser), "1", "back", "2", "2");

            Assert.DoesNotContain("fxarsvnthrmgeneric.png", afterAkm);
            Assert.Equal(first, afterAkm);
        }

        [Fact]
        public void AboutTabRetitlesTheBarAndOpensTheWebLink()
        {
            var host = new ConsoleHost(Device.Android, browser);

            Assert.Equal("== About ==\nTabs: Weapons [About]\nButton: Learn more\n\n", host.Run("tab 2"));
            // Only OpenUriAction writes this text; Replace drops carriage returns so the
            // comparison holds whatever newline WriteLine uses.
            host.Run("press Learn more");
            Assert.Equal("Browser opens https://xamarin.com/platform\n", browser.ToString().Replace("\r", ""));
            Assert.StartsWith("== Weapons ==", host.Run("tab 1"));
        }
    }
}
