/*
 * Holds the route chosen for a detail page and copies its title and URL into the view model. A
 * null route leaves Title and RouteUrl null.
 */
using NorvoTia.Models;

namespace NorvoTia.ViewModels
{
    public class RouteDetailPageViewModel : BaseViewModel
    {
        public RouteListItem Route;
        public string RouteUrl;
        public RouteDetailPageViewModel(RouteListItem route = null)
        {
            Title = route?.RouteTitle;
            Route = route;
            RouteUrl = route?.RouteUrl;
        }
    }
}
