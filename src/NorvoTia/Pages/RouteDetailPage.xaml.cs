using NorvoTia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoTia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteDetailPage : ContentPage
    {
        RouteDetailPageViewModel ViewModel;

        public RouteDetailPage(RouteDetailPageViewModel viewModel)
        {
            // InitializeComponent creates the RouteView web view, so it must run before Source is
            // assigned below.
            InitializeComponent();
            BindingContext = ViewModel = viewModel;

            // Loads the view model's address at construction, alongside the XAML Source binding.
            RouteView.Source = viewModel.RouteUrl;
        }
    }
}
