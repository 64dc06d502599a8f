/*
 * Sets up the app by registering the route data and HTTP services with DependencyService, showing
 * the tabbed MainPage, and starting App Center analytics and crash reporting once the app starts.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using MonkeyCache.FileStore;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using NorvoTia.Services;

namespace NorvoTia
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // These registrations come before MainPage is built, so any service lookup made while
            // its pages are constructed can find them.
            DependencyService.Register<GraphRouteDataStore>();
            DependencyService.Register<HttpService>();

            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
            AppCenter.Start("ios={ios-app-secret};android={android-app-secret}", typeof(Analytics), typeof(Crashes));
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
        void RegisterServices()
        {
        }
    }
}
