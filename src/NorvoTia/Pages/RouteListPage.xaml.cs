/*
 * Shows routes from a view model, loads them when the page appears with an empty list, and pushes
 * a web view detail page for the tapped route.
 */
using System;
using Xamarin.Forms;
using NorvoTia.ViewModels;
using NorvoTia.Models;
using Microsoft.AppCenter.Analytics;

namespace NorvoTia.Pages
{
    public partial class RouteListPage : ContentPage
    {
		private RouteListPageViewModel viewModel;
		public RouteListPage()
		{
			InitializeComponent();
			BindingContext = viewModel = new RouteListPageViewModel();
			viewModel.Title = "Routes";
		}

		private async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
		{
			var item = args.SelectedItem as RouteListItem;
			// A null or non-route selection, such as after clearing it, stops here.
			if (item == null)
			{
				return;
			}

			Analytics.TrackEvent("Route selected: " + item.RouteTitle);
			await Navigation.PushAsync(new RouteDetailWebViewPage(new RouteDetailWebViewPageViewModel(item)));
			// Manually deselect item
			RouteListView.SelectedItem = null;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Load the items from the source if they were not loaded already
			if (viewModel.Routes.Count == 0)
			{
				// This runs only while Routes is empty, so returning to the page does not reload a
				// filled list.
				viewModel.LoadRoutesCommand.Execute(null);
			}
		}
	}
}
