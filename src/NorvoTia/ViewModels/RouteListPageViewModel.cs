/*
 * Fills an observable Routes collection from the inherited DataStore through two commands.
 * LoadRoutesCommand reads normally, while RefreshRoutesCommand sets a one-shot flag so that the
 * next load passes true as forceRefresh. IsBusy keeps loads from overlapping, and the finally
 * block clears both IsBusy and the flag whatever the outcome.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using NorvoTia.Models;

using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace NorvoTia.ViewModels
{
    public class RouteListPageViewModel : BaseViewModel
    {
        public ObservableCollection<RouteListItem> Routes { get; set; }
        public Command LoadRoutesCommand { get; set; }
        public Command RefreshRoutesCommand { get; set; }
        private bool _forceRefresh;

        public RouteListPageViewModel()
        {
            Routes = new ObservableCollection<RouteListItem>();
            LoadRoutesCommand = new Command(async () => await ExecuteLoadRoutesCommand());
            RefreshRoutesCommand = new Command(async () => await ExecuteRoutesRefreshCommand());
        }

        async Task ExecuteRoutesRefreshCommand()
        {
            // Returning before the flag is set drops a refresh requested during a load instead of
            // leaving it pending.
            if (IsBusy)
                return;

            _forceRefresh = true;
            await ExecuteLoadRoutesCommand();
        }

        async Task ExecuteLoadRoutesCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Clearing first means a failed load leaves the list empty rather than showing
                // stale routes.
                Routes.Clear();
                var items = await DataStore.GetItemsAsync(_forceRefresh);
                foreach (var item in items)
                {
                    Routes.Add(item);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            finally
            {
                IsBusy = false;
                _forceRefresh = false;
            }
        }
    }
}
