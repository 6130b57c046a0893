using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RangeFinder
{
    /// <summary>
    /// Shared part of the view models: navigation, the bound Title and IsBusy, and the one data
    /// store that App registers.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        string title;
        bool isBusy;

        public BaseViewModel(INavigation navigation)
        {
            Navigation = navigation;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public INavigation Navigation { get; set; }

        public IDataStore DataStore => DependencyService.Get<IDataStore>();

        public bool IsInitialized { get; set; }

        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public bool IsBusy
        {
            get => isBusy;
            set => SetProperty(ref isBusy, value);
        }

        /// <summary>
        /// Fills a bound list with what the store hands back; IsBusy is true while it loads.
        /// </summary>
        protected async Task LoadAsync<T>(ObservableCollection<T> items, Task<IEnumerable<T>> loading)
        {
            IsBusy = true;
            try
            {
                var loaded = await loading;
                items.Clear();
                foreach (var item in loaded)
                    items.Add(item);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
