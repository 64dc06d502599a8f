/*
 * Base for view models. It holds a busy flag and a title, raises PropertyChanged when either is
 * set, and resolves the route store through DependencyService on every read of DataStore.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NorvoTia.Core;
using NorvoTia.Models;
using Xamarin.Forms;

namespace NorvoTia.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The route store that App registers with DependencyService.
        /// </summary>
        public IDataStore<RouteListItem> DataStore => DependencyService.Get<IDataStore<RouteListItem>>();

        bool isBusy;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        string title;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stores the value and raises PropertyChanged every time, even if the new value equals the
        /// old one. CallerMemberName fills in the calling property's name, so setting Title raises
        /// the event for "Title".
        /// </summary>
        protected void SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
        {
            backingStore = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
