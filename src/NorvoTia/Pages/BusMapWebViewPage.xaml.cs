/*
 * Code-behind for a XAML page whose refresh handler reloads the BusMapView web view.
 */
using Xamarin.Forms;

namespace NorvoTia.Pages
{
    public partial class BusMapWebViewPage : ContentPage
	{
		public BusMapWebViewPage ()
		{
			InitializeComponent ();
		}

        public void RefreshButton_Clicked(object sender, System.EventArgs e) => BusMapView.Reload();
    }
}
