using NorvoTia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoTia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteDetailWebViewPage : ContentPage
    {
        RouteDetailWebViewPageViewModel ViewModel;

        public RouteDetailWebViewPage(RouteDetailWebViewPageViewModel viewModel)
        {
            // InitializeComponent creates the named RouteView web view; assigning Source before
            // this call would fail.
            InitializeComponent();
            BindingContext = ViewModel = viewModel;

            // Sets the address once from the view model at construction, next to the XAML Source
            // binding.
            RouteView.Source = viewModel.RouteUrl;
        }
    }
}
