using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using FormsHost;
using Microsoft.AspNetCore.Builder;
using NorvoTia;
using NorvoTia.Models;
using Xamarin.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NorvoTia.Tests
{
    /// <summary>
    /// Starts the app on the host's platform stand-in, with a cache folder of the tests' own and the
    /// GraphQL address on a free loopback port, and touches it as a phone would.
    /// </summary>
    static class Phone
    {
        public static readonly string ApiUrl;
        public static readonly string GraphUrl;

        static Phone()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            ApiUrl = "http://127.0.0.1:" + ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            GraphUrl = ApiUrl + "/graphql";
            Environment.SetEnvironmentVariable("NORVOTIA_GRAPH_URL", GraphUrl);
            Platform.Init();
        }

        public static TabbedPage Start() => (TabbedPage)new App().MainPage;

        public static void ClearCache()
        {
            var folder = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "CurrentRouteList");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>
        /// Serves routes titled as given; a null colour is a route without one.
        /// </summary>
        public static async Task<WebApplication> StartApi(params (string Title, string Color)[] routes)
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, JsonSerializer.Serialize(routes.Select(r => new
            {
                routeId = r.Title,
                routeTitle = r.Title,
                routeDescription = "About " + r.Title,
                routeColor = r.Color,
                routeUrl = "https://example.org/" + r.Title
            })));
            var api = PolarisApi.Program.Build(new[] { file, "--urls", ApiUrl, "--Logging:LogLevel:Default=Warning" });
            await api.StartAsync();
            return api;
        }

        /// <summary>
        /// Switches to the Schedules tab and waits until its list has loaded.
        /// </summary>
        public static ListView OpenSchedules(TabbedPage tabs)
        {
            tabs.CurrentPage = tabs.Children[1];
            tabs.CurrentPage.SendAppearing();
            return Loaded((ListView)((ContentPage)((NavigationPage)tabs.CurrentPage).CurrentPage).Content);
        }

        public static void Pull(ListView list)
        {
            ((IListViewController)list).SendRefreshing();
            Loaded(list);
        }

        public static List<RouteListItem> Rows(ListView list) => Loaded(list).ItemsSource.Cast<RouteListItem>().ToList();

        public static string[] Titles(ListView list) => Rows(list).Select(r => r.RouteTitle).ToArray();

        /// <summary>
        /// What the app reported to App Center while the action ran.
        /// </summary>
        public static string Reported(Action action)
        {
            var errors = Console.Error;
            var reported = new StringWriter();
            Console.SetError(reported);
            try
            {
                action();
            }
            finally
            {
                Console.SetError(errors);
            }
            return reported.ToString();
        }

        static ListView Loaded(ListView list)
        {
            SpinWait.SpinUntil(() => !list.IsRefreshing, TimeSpan.FromSeconds(10));
            return list;
        }
    }
}
