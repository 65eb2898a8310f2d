using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CalriRix.Services;
using Xamarin.Forms;

namespace CalriRix.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        readonly ApiService apiService = new ApiService();

        bool isBusy;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
            {
                return false;
            }
            backingStore = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        /// <summary>
        /// The app's navigation page: it shows the alerts and takes the pages pushed.
        /// </summary>
        protected static Page MainPage
        {
            get { return Application.Current.MainPage; }
        }

        protected static Task Alert(string mensaje)
        {
            return MainPage.DisplayAlert("CalriRix", mensaje, "Aceptar");
        }

        /// <summary>
        /// GET from the server; a failure shows its message and gives null.
        /// </summary>
        protected Task<T> Get<T>(string url)
        {
            return Call(() => apiService.Get<T>(url));
        }

        /// <summary>
        /// POST to the server; a failure shows its message and gives null.
        /// </summary>
        protected Task<T> Post<T>(string url, object body)
        {
            return Call(() => apiService.Post<T>(url, body));
        }

        async Task<T> Call<T>(Func<Task<T>> call)
        {
            try
            {
                return await call();
            }
            catch (Exception ex)
            {
                await Alert(ex.Message);
                return default(T);
            }
        }
    }
}
