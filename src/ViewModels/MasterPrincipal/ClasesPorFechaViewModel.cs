using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal
{
    /// <summary>
    /// A sede's classes on the date picked, from today on; a new date reloads them. What a tap
    /// does is the page's own.
    /// </summary>
    public abstract class ClasesPorFechaViewModel : BaseViewModel
    {
        readonly string sede;
        readonly string path;

        public DateTime StartDate { get; } = DateTime.Today;

        DateTime date = DateTime.Today;
        public DateTime Date
        {
            get { return date; }
            set
            {
                if (SetProperty(ref date, value))
                {
                    LoadClases();
                }
            }
        }

        List<ReservaTurnosModel> listReservas;
        public List<ReservaTurnosModel> ListReservas
        {
            get { return listReservas; }
            set { SetProperty(ref listReservas, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; }

        /// <summary>
        /// The date as the server takes it (yyyy-MM-dd).
        /// </summary>
        protected string Fecha
        {
            get { return Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
        }

        protected ClasesPorFechaViewModel(string sede, string path)
        {
            this.sede = sede;
            this.path = path;
            IsBusyCommand = new Command(LoadClases);
            ItemClickCommand = new Command<ReservaTurnosModel>(ItemClick);
            LoadClases();
        }

        async void LoadClases()
        {
            IsBusy = true;
            ListReservas = await Get<List<ReservaTurnosModel>>(path + "?sede=" + Uri.EscapeDataString(sede) + "&fecha=" + Fecha);
            IsBusy = false;
        }

        protected abstract void ItemClick(ReservaTurnosModel clase);
    }
}
