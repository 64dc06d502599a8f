using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using NorvoTia.Core;
using NorvoTia.Pages;
using Xamarin.Forms;
using Xunit;

namespace NorvoTia.Tests
{
    public class RouteListTests
    {
        [Fact]
        public async Task SchedulesTabListsTheServedRoutes()
        {
            Phone.ClearCache();
            await using var api = await Phone.StartApi(("Route 2", "#B00A18"), ("Event Shuttle", null));

            var rows = Phone.Rows(Phone.OpenSchedules(Phone.Start()));

            Assert.Equal(new[] { "Route 2", "Event Shuttle" }, rows.ConvertAll(r => r.RouteTitle));
            Assert.Equal(new[] { "About Route 2", "About Event Shuttle" }, rows.ConvertAll(r => r.RouteDescription));
            // A route served with a null colour is shown in DarkGray, while "#B00A18" is used as
            // given.
            Assert.Equal(new[] { Color.FromHex("#B00A18"), Color.DarkGray }, rows.ConvertAll(r => r.RouteDisplayColor));
        }

        [Fact]
        public async Task RoutesComeFromTheCacheUntilPullFetchesAgain()
        {
            Phone.ClearCache();
            var api = await Phone.StartApi(("Route 2", "#B00A18"));
            // The first launch fetches Route 2 and caches it. After the server stops, a second
            // launch still lists Route 2, so that list came from the cache.
            Phone.OpenSchedules(Phone.Start());
            await api.StopAsync();

            Assert.Equal(new[] { "Route 2" }, Phone.Titles(Phone.OpenSchedules(Phone.Start())));

            // A new server on the same port serves only Route 3, yet opening the tab still shows
            // the cached Route 2. Only the pull on the list fetches again and replaces it.
            await using var changed = await Phone.StartApi(("Route 3", "#00A54F"));
            var list = Phone.OpenSchedules(Phone.Start());
            Assert.Equal(new[] { "Route 2" }, Phone.Titles(list));
            Phone.Pull(list);
            Assert.Equal(new[] { "Route 3" }, Phone.Titles(list));
        }

        [Fact]
        public async Task FailedFetchesLeaveTheListEmptyAndKeepTheCache()
        {
            Phone.ClearCache();
            var api = await Phone.StartApi(("Route 2", "#B00A18"));
            var list = Phone.OpenSchedules(Phone.Start());
            await api.StopAsync();

            // With nothing listening on the port, the pull fails, the error is reported to App
            // Center and the list ends up empty. A fresh launch still shows Route 2, so the failed
            // fetch left the cache as it was.
            Assert.Contains("[AppCenter] error", Phone.Reported(() => Phone.Pull(list)));
            Assert.Empty(Phone.Titles(list));
            Assert.Equal(new[] { "Route 2" }, Phone.Titles(Phone.OpenSchedules(Phone.Start())));

            // A server that answers 500 is a second kind of failure. The pull again empties the
            // list, and the cached Route 2 survives for the next launch.
            await using var failing = WebApplication.Create(new[] { "--urls", Phone.ApiUrl, "--Logging:LogLevel:Default=Warning" });
            failing.MapPost("/graphql", () => Results.StatusCode(500));
            await failing.StartAsync();
            list = Phone.OpenSchedules(Phone.Start());
            Phone.Pull(list);
            Assert.Empty(Phone.Titles(list));
            Assert.Equal(new[] { "Route 2" }, Phone.Titles(Phone.OpenSchedules(Phone.Start())));
        }

        [Fact]
        public async Task TappingARouteOpensItsPageEachTime()
        {
            Phone.ClearCache();
            await using var api = await Phone.StartApi(("Route 2", "#B00A18"), ("Route 3", "#00A54F"));
            var tabs = Phone.Start();
            var list = Phone.OpenSchedules(tabs);
            var schedules = (NavigationPage)tabs.CurrentPage;

            // The tap is repeated to show the page opens again after popping back.
            // NotifyRowTapped(1) taps the second row, Route 3, and the list's selection must be
            // cleared after each tap.
            for (var tap = 0; tap < 2; tap++)
            {
                var reported = Phone.Reported(() => ((IListViewController)list).NotifyRowTapped(1, null));

                var page = Assert.IsType<RouteDetailWebViewPage>(schedules.CurrentPage);
                Assert.Contains("event: Route selected: Route 3", reported);
                Assert.Equal("Route 3", page.Title);
                Assert.Equal("https://example.org/Route 3", ((UrlWebViewSource)((WebView)page.Content).Source).Url);
                Assert.Null(list.SelectedItem);
                await schedules.PopAsync();
            }
        }

        [Fact]
        public async Task HttpServiceHandsBackTheServersResponses()
        {
            await using var api = await Phone.StartApi(("Route 2", "#B00A18"));
            Phone.Start();
            var http = DependencyService.Get<IHttpService>();

            var posted = await http.PostAsync(Phone.GraphUrl, new StringContent("{\"query\":\"{routes {allCurrentRoutes {routeTitle}}}\"}"));

            Assert.Contains("\"routeTitle\":\"Route 2\"", await posted.Content.ReadAsStringAsync());
            // Only POST is mapped on that path, so a GET gets 405. The service hands back the
            // error status instead of throwing.
            Assert.Equal(HttpStatusCode.MethodNotAllowed, (await http.GetAsync(Phone.GraphUrl)).StatusCode);
        }
    }
}
