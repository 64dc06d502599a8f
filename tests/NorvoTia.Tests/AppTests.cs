/*
 * Tests of the app at start-up. They check the three tabs and their root pages, the two web tabs'
 * titles, addresses and refresh item, the route detail page, and lookups in the static route
 * store. App Center calls are read from standard error through Phone.Reported.
 */
using System.Linq;
using System.Threading.Tasks;
using NorvoTia.Models;
using NorvoTia.Pages;
using NorvoTia.Services;
using NorvoTia.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace NorvoTia.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartShowsTheThreeTabsWithMapOpen()
        {
            var app = new App();
            var tabs = (TabbedPage)app.MainPage;

            Assert.Contains("start: Analytics, Crashes", Phone.Reported(app.SendStart));
            Assert.Equal(new[] { "Map", "Schedules", "Directions" }, tabs.Children.Select(t => t.Title));
            Assert.Equal(new[] { typeof(BusMapWebViewPage), typeof(RouteListPage), typeof(TripPlanWebViewPage) },
                tabs.Children.Select(t => ((NavigationPage)t).RootPage.GetType()));
            Assert.Same(tabs.Children[0], tabs.CurrentPage);
        }

        [Fact]
        public void WebTabsShowTheirPageAndRefreshReloadsIt()
        {
            var tabs = Phone.Start();
            var expected = new[]
            {
                (0, "Bus Map", "https://transit.example/BusTracking/Map?showbanner=false&ref=norvotia"),
                (2, "Plan a Trip", "https://transit.example/BusTracking/TripPlanner?showbanner=false&ref=norvotia")
            };

            foreach (var (tab, title, url) in expected)
            {
                var page = (ContentPage)((NavigationPage)tabs.Children[tab]).RootPage;
                var web = (WebView)page.Content;
                var reloads = 0;
                // Reloads are counted before the toolbar item is activated. Single fails the test
                // unless the page has exactly one toolbar item, and the assertions below expect
                // exactly one reload from it.
                web.ReloadRequested += (sender, e) => reloads++;
                ((IMenuItemController)page.ToolbarItems.Single()).Activate();

                Assert.Equal(title, page.Title);
                Assert.Equal(url, ((UrlWebViewSource)web.Source).Url);
                Assert.Equal(1, reloads);
            }
        }

        [Fact]
        public void RouteDetailPageShowsItsRoute()
        {
            Phone.Start();
            var route = new RouteListItem { RouteTitle = "Route 7", RouteUrl = "https://example.org/route-7" };

            var page = new RouteDetailPage(new RouteDetailPageViewModel(route));

            Assert.Equal("Route 7", page.Title);
            Assert.Equal(route.RouteUrl, ((UrlWebViewSource)((WebView)page.Content).Source).Url);
        }

        [Fact]
        public async Task StaticStoreFindsRoutesByTheirExactId()
        {
            var store = new StaticRouteDataStore();

            Assert.Equal(19, (await store.GetItemsAsync()).Count());
            Assert.Equal("Route 10 Sunday", (await store.GetItemAsync("10S")).RouteTitle);
            // Lookup is case-sensitive: "10s" finds nothing even though "10S" exists. An unknown
            // id gives null rather than an exception.
            Assert.Null(await store.GetItemAsync("10s"));
            Assert.Null(await store.GetItemAsync("99"));
        }
    }
}
