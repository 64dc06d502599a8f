/*
 * Returns the current bus routes by POSTing a fixed GraphQL query and caching the decoded list in
 * a MonkeyCache file barrel under the key "Routes" until local midnight. A present, unexpired
 * cache entry is returned without any request unless forceRefresh is true. A failed status code,
 * or any exception, yields the list built so far, usually empty. Exceptions are reported to App
 * Center rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using NorvoTia.Core;
using NorvoTia.Models;
using MonkeyCache.FileStore;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;

namespace NorvoTia.Services
{
    public class GraphRouteDataStore : IDataStore<RouteListItem>
    {
        readonly HttpClient _httpClient;
        /// <summary>
        /// The environment variable overrides the endpoint, and the built-in default is used only
        /// when it is unset.
        /// </summary>
        readonly string graphUrl = Environment.GetEnvironmentVariable("NORVOTIA_GRAPH_URL") ?? "https://app.transit.example/graphql";
        readonly string currentRoutesQuery = "{\"query\":\"{routes {allCurrentRoutes {routeId, busId, routeColor, routeUrl, routeDescription, routeTitle\\n  }}}\",\"variables\":{}}";

        public GraphRouteDataStore()
        {
            _httpClient = new HttpClient();
            // MonkeyCache needs ApplicationId set before Barrel.Current is first used, so it is
            // set here, ahead of any GetItemsAsync call.
            Barrel.ApplicationId = "CurrentRouteList";
        }

        public async Task<IEnumerable<RouteListItem>> GetItemsAsync(bool forceRefresh = false)
        {
            List<RouteListItem> routeList = new List<RouteListItem>();

            // The header lives on the reused client, so it is added only on the first call.
            if (_httpClient.DefaultRequestHeaders.UserAgent.Count == 0)
                _httpClient.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue(new ProductHeaderValue("NorvoTia")));
            var content = new StringContent(currentRoutesQuery, Encoding.UTF8, "application/json");

            try
            {
                if (Barrel.Current.Exists(key: "Routes") && !Barrel.Current.IsExpired(key: "Routes") && !forceRefresh)
                {
                    // Load data from cache.
                    return Barrel.Current.Get<List<RouteListItem>>("Routes");
                }

                var response = await _httpClient.PostAsync(graphUrl, content);
                if (response.IsSuccessStatusCode)
                {
                    var contents = JsonConvert.DeserializeObject<GraphQLResponseObject>(await response.Content.ReadAsStringAsync());
                    // A response without data or Routes throws here and lands in the catch,
                    // leaving routeList empty.
                    routeList = contents.data.Routes.allCurrentRoutes;

                    // Cache expires after the number of minutes until midnight.
                    var untilMidnight = (DateTime.Today.AddDays(1) - DateTime.Now).TotalMinutes;
                    // For example, a list fetched at 22:30 stays cached for 90 minutes.
                    Barrel.Current.Add(key: "Routes", data: routeList, expireIn: TimeSpan.FromMinutes(untilMidnight));
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            return routeList;
        }
    }
}
