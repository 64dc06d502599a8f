using NorvoTia.Models;

namespace NorvoTia.ViewModels
{
    public class RouteDetailPageViewModel : BaseViewModel
    {
        public RouteListItem Route;
        public string RouteUrl;
        /// <summary>
        /// A null route leaves both Title and Route null; RouteUrl is never set here.
        /// </summary>
        public RouteDetailPageViewModel(RouteListItem route = null)
        {
            Title = route?.RouteTitle;
            Route = route;
        }
    }
}
