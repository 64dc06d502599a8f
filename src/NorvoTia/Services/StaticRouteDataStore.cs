/*
 * Supplies a hard-coded route catalogue from memory, with no network access or cache, through the
 * same IDataStore<RouteListItem> contract that the GraphQL-backed store uses. The constructor
 * fills one list per instance. GetItemsAsync hands back that list whole, and GetItemAsync scans it
 * for an id. Both methods finish synchronously and only wrap their results in completed tasks, so
 * awaiting them never yields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorvoTia.Core;
using NorvoTia.Models;

namespace NorvoTia.Services
{
    /// <summary>
    /// Both methods read the same list, so a lookup by id always agrees with the full listing
    /// returned on the same instance.
    /// </summary>
    public class StaticRouteDataStore : IDataStore<RouteListItem>
    {
        /// <summary>
        /// The reference is readonly but the list is not. GetItemsAsync returns this same instance,
        /// so changes a caller makes through it would show up in every later call on this store.
        /// </summary>
        readonly List<RouteListItem> routes;

        public StaticRouteDataStore()
        {
            // Holds 19 routes in display order, which is insertion order rather than a numeric or
            // alphabetical sort, so "10S" follows "10" and "SE" comes last. Every RouteId is
            // distinct, which is what lets GetItemAsync return a single match. Colours are
            // "#RRGGBB" hex strings and may repeat: CE and CEF share one, and so do 10 and 10S. A
            // new entry needs a new RouteId and should set RouteTitle and RouteUrl, because the
            // route detail view models copy both from the item.
            routes = new List<RouteListItem>()
            {
                new RouteListItem { RouteId = "1AN", RouteTitle="1A North", RouteDescription = "Services campus and campus area apartments Monday through Thursday.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-1a-north", RouteColor = "#FFD900"},
                new RouteListItem { RouteId = "1AS", RouteTitle="1A South", RouteDescription = "Services campus and campus area apartments Monday through Thursday.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-1a-south", RouteColor = "#D46D13"},
                new RouteListItem { RouteId = "1BN", RouteTitle="1B North", RouteDescription = "Services campus and campus area apartments Monday through Friday.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-1b-north", RouteColor = "#9A7DB5"},
                new RouteListItem { RouteId = "1BS", RouteTitle="1B South", RouteDescription = "Services campus and campus area apartments Monday through Thursday.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-1b-south", RouteColor = "#49B8F0"},
                new RouteListItem { RouteId = "CE", RouteTitle="Campus Express", RouteDescription="Services campus and campus area apartments Monday through Thursday.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/campus-express", RouteColor = "#391E53"},
                new RouteListItem { RouteId = "CEF", RouteTitle="Campus Express (F)", RouteDescription="Services campus and campus area apartments Fridays.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/campus-express-friday", RouteColor = "#391E53"},
                new RouteListItem { RouteId = "2", RouteTitle="Route 2", RouteDescription="Services campus and downtown area Monday through Friday, every 30 minutes.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-2", RouteColor = "#B00A18"},
                new RouteListItem { RouteId = "3", RouteTitle="Route 3", RouteDescription="Services downtown and River Hills Mall area Monday through Friday, every 60 minutes.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-3", RouteColor = "#00A54F"},
                new RouteListItem { RouteId = "5", RouteTitle="Route 5", RouteDescription="Services Cherry St and North Bramelix area Monday through Friday, every 30 minutes, mornings and afternoons.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-5", RouteColor = "#F36420"},
                new RouteListItem { RouteId = "6", RouteTitle="Route 6", RouteDescription="Services campus and River Hills Mall area Monday through Friday, every 60 minutes.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-6", RouteColor = "#5D2A91"},
                new RouteListItem { RouteId = "7", RouteTitle="Route 7", RouteDescription="Services campus and Old Town area Monday through Friday, every 30 minutes.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-7", RouteColor = "#FEB940"},
                new RouteListItem { RouteId = "8", RouteTitle="Route 8", RouteDescription="Services campus parking lots area Monday through Friday, every 20 minutes.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-8", RouteColor = "#02306C"},
                new RouteListItem { RouteId = "9", RouteTitle="Route 9", RouteDescription="Services campus area Monday through Friday, every 20 minutes, mornings.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-9", RouteColor = "#008341"},
                new RouteListItem { RouteId = "10", RouteTitle="Route 10", RouteDescription="Services campus, River Hills Mall, and downtown areas Saturday, every 60 minutes, year-round.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-10", RouteColor = "#CC3D2C"},
                new RouteListItem { RouteId = "10S", RouteTitle="Route 10 Sunday", RouteDescription="Services campus, River Hills Mall, and downtown areas Sunday, every 60 minutes, year-round.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/sunday-route-10", RouteColor = "#CC3D2C"},
                new RouteListItem { RouteId = "11", RouteTitle="Route 11", RouteDescription="Services campus, River Hills Mall, and downtown areas Saturday, every 60 minutes, year-round.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-11", RouteColor = "#F7971C"},
                new RouteListItem { RouteId = "12", RouteTitle="Route 12", RouteDescription="Services campus areas Monday through Thursday, every 30 minutes, evenings.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-12", RouteColor = "#00A1DB"},
                new RouteListItem { RouteId = "13", RouteTitle="Route 13", RouteDescription="Services downtown and River Hills Mall area Monday through Friday, every 60 minutes.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/route-13", RouteColor = "#0177A9"},
                new RouteListItem { RouteId = "SE", RouteTitle="Stomper Express", RouteDescription="Services campus and River Hills Mall areas Monday through Saturday, every 60 minutes, evenings.", RouteUrl="https://www.bramelixmn.gov/residents/bramelix-transit-system/routes-and-resources/routes-and-schedules/stomper-express", RouteColor = "#F58E69"}
            };
        }

        /// <summary>
        /// Finds the route by exact, case-sensitive string equality on RouteId, walking the list
        /// from the top and stopping at the first hit. For example, "CE" returns Campus Express,
        /// while "ce", "4" or null return null because nothing matches, so callers must handle a
        /// null result.
        /// </summary>
        public async Task<RouteListItem> GetItemAsync(string id)
        {
            // Task.FromResult gives an already completed task, so the await resumes at once on the
            // same thread.
            return await Task.FromResult(routes.FirstOrDefault(i => i.RouteId == id));
        }

        /// <summary>
        /// forceRefresh is accepted only to match the interface; the data is fixed, so there is
        /// nothing to refresh and the flag is ignored.
        /// </summary>
        public async Task<IEnumerable<RouteListItem>> GetItemsAsync(bool forceRefresh = false)
        {
            // Every call returns all 19 entries, exposed as IEnumerable but still the list itself.
            return await Task.FromResult(routes);
        }
    }
}
