/*
 * A trip planning web view page view model with no behaviour beyond its base.
 */
namespace NorvoTia.ViewModels
{
    public class TripPlanWebViewPageViewModel : BaseWebViewViewModel
    {
        public TripPlanWebViewPageViewModel()
        {
        }
    }
}
