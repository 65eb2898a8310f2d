/*
 * Loads the member's reservations from "reservas" and derives four page-wide flags from them.
 * Tapping a card offers to cancel it. The three card buttons open the rating, entry permission or
 * health declaration page, each after checking its own reservation's flag. A cancellation the
 * server accepts reloads the list and the flags.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.MisReservas;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.MisReservas
{
    public class ReservasPageViewModel : BaseViewModel
    {
        bool isBussy;
        public bool IsBussy
        {
            get { return isBussy; }
            set { SetProperty(ref isBussy, value); }
        }

        List<HistorialReservaModel> listhistorialReserva;
        public List<HistorialReservaModel> ListhistorialReserva
        {
            get { return listhistorialReserva; }
            set { SetProperty(ref listhistorialReserva, value); }
        }

        HistorialReservaModel selectedItemHistorial;
        public HistorialReservaModel SelectedItemHistorial
        {
            get { return selectedItemHistorial; }
            set { SetProperty(ref selectedItemHistorial, value); }
        }

        // The page shows these on every card: each is true when some reservation allows it, and
        // the command then checks the reservation of its card.
        bool encuestaIsEnabled;
        public bool btnEncuestaIsEnabled
        {
            get { return encuestaIsEnabled; }
            set { SetProperty(ref encuestaIsEnabled, value); }
        }

        bool permisoIsEnabled;
        public bool btnPermisoIsEnabled
        {
            get { return permisoIsEnabled; }
            set { SetProperty(ref permisoIsEnabled, value); }
        }

        bool ddjjIsEnabled;
        public bool btnDDJJIsEnabled
        {
            get { return ddjjIsEnabled; }
            set { SetProperty(ref ddjjIsEnabled, value); }
        }

        bool cancelarIsVisible;
        public bool imgCancelarIsVisible
        {
            get { return cancelarIsVisible; }
            set { SetProperty(ref cancelarIsVisible, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; }

        public ICommand EncuestaCommand { get; }

        public ICommand PermisoCommand { get; }

        public ICommand DDJJCommand { get; }

        public ReservasPageViewModel()
        {
            IsBusyCommand = new Command(LoadReservas);
            ItemClickCommand = new Command<HistorialReservaModel>(ItemClick);
            EncuestaCommand = new Command<HistorialReservaModel>(Encuesta);
            PermisoCommand = new Command<HistorialReservaModel>(Permiso);
            DDJJCommand = new Command<HistorialReservaModel>(DDJJ);
            LoadReservas();
        }

        async void LoadReservas()
        {
            // This view model sets IsBussy around the load, not the inherited IsBusy.
            IsBussy = true;
            var reservas = await Get<List<HistorialReservaModel>>("reservas");
            if (reservas != null)
            {
                // A failed load returns null and keeps both the previous list and the previous
                // flags.
                ListhistorialReserva = reservas;
                // Each flag compares with the exact text "S". For example, reservations with
                // Hab_encuesta "N" and "S" give true, and an empty list gives false for all four
                // flags.
                btnEncuestaIsEnabled = reservas.Any(r => r.Hab_encuesta == "S");
                btnPermisoIsEnabled = reservas.Any(r => r.Permiso == "S");
                btnDDJJIsEnabled = reservas.Any(r => r.DDJJ_digital == "S");
                // Only an Estado of exactly "Reservada" shows the cancel image, and one such
                // reservation is enough.
                imgCancelarIsVisible = reservas.Any(r => r.Estado == "Reservada");
            }
            IsBussy = false;
        }

        async void ItemClick(HistorialReservaModel reserva)
        {
            // DisplayAlert with two buttons returns true for "Si". Choosing "No" returns before
            // anything is sent.
            if (!await MainPage.DisplayAlert("CalriRix", "¿Desea cancelar la reserva de " + reserva.DescripcionConcepto + " del " + reserva.Fecha + "?", "Si", "No"))
            {
                return;
            }

            // The server decides whether the reservation can still be cancelled. A refusal arrives
            // as its message through BaseViewModel, and the list is then not reloaded.
            var respuesta = await Post<ResponseModel>("cancelarreserva", new { idreserva = reserva.IdReserva });
            if (respuesta != null)
            {
                await Alert(respuesta.Mensaje);
                // The reload is not awaited. It refreshes the list and all four flags, since one
                // cancellation can change them.
                LoadReservas();
            }
        }

        async void Encuesta(HistorialReservaModel reserva)
        {
            // The checks run in order, so a reservation that is neither enabled nor rated gets
            // only the first message.
            if (reserva.Hab_encuesta != "S")
            {
                await Alert("La encuesta se habilita cuando la clase ya fue tomada.");
            }
            else if (reserva.YaCalifico == "S")
            {
                await Alert("Ya calificó esta clase.");
            }
            else
            {
                // Id goes as the survey id and IdReserva as the reservation, and the class's name
                // becomes the survey's title.
                await MainPage.Navigation.PushAsync(new MisReservasEncuestaPage(reserva.Id, reserva.IdReserva, reserva.DescripcionConcepto));
            }
        }

        async void Permiso(HistorialReservaModel reserva)
        {
            if (reserva.Permiso != "S")
            {
                await Alert("Esta reserva no tiene permiso de ingreso.");
                return;
            }
            // The permission page receives only the reservation id.
            await MainPage.Navigation.PushAsync(new MisReservasPermisoPage(reserva.IdReserva));
        }

        async void DDJJ(HistorialReservaModel reserva)
        {
            if (reserva.DDJJ_digital != "S")
            {
                await Alert("Esta reserva no pide declaración jurada de salud.");
                return;
            }
            // The declaration page receives only the reservation id and fetches that reservation's
            // questions itself.
            await MainPage.Navigation.PushAsync(new MisReservasDDJJPage(reserva.IdReserva));
        }
    }
}
