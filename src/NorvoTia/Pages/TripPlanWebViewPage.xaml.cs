/*
 * Code-behind for a XAML page whose refresh button handler reloads the page's TripPlanView
 * element.
 */
using NorvoTia.Core;
using NorvoTia.ViewModels;
using Xamarin.Forms;

namespace NorvoTia.Pages
{
    public partial class TripPlanWebViewPage : ContentPage
	{
		public TripPlanWebViewPage ()
		{
			// Builds the XAML elements, so TripPlanView exists before the click handler uses it.
			InitializeComponent ();
		}

        public void RefreshButton_Clicked(object sender, System.EventArgs e) => TripPlanView.Reload();
    }
}
