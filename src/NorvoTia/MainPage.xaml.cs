using Xamarin.Forms;
using System.ComponentModel;
using NorvoTia.Pages;
using NorvoTia.Services;
using NorvoTia.Models;

namespace NorvoTia
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [DesignTimeVisible(false)]
    public partial class MainPage : TabbedPage
    {
        public MainPage()
        {
            // Builds all three tabs and their root pages at once, each inside its own
            // NavigationPage.
            InitializeComponent();
        }
    }
}
