/*
 * Sets up the app at startup by registering the data store service and choosing the root page by
 * platform.
 */
using Xamarin.Forms;


namespace RangeFinder
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            DependencyService.Register<IDataStore, MockDataStore>();

            // On iOS the main page is used bare; on other platforms it is wrapped in a
            // NavigationPage.
            if (Device.RuntimePlatform == Device.iOS)
                MainPage = new MainPage();
            else
                MainPage = new NavigationPage(new MainPage());
        }
    }
}
