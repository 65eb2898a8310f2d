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
                    // The rows of the date before are not to be tapped while this one loads.
                    ListReservas = null;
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
            var fecha = Fecha;
            var clases = await Get<List<ReservaTurnosModel>>(path + "?sede=" + Uri.EscapeDataString(sede) + "&fecha=" + fecha);
            // An answer for a date picked before would show its classes under the new one.
            if (fecha == Fecha)
            {
                ListReservas = clases;
            }
            IsBusy = false;
        }

        protected abstract void ItemClick(ReservaTurnosModel clase);
    }
}
