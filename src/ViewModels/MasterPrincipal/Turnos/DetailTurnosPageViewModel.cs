/*
 * Shows one class on one date and lets the member book it or join its waiting list. It also shows
 * the room's 24 places, so a free one can be booked. LoadTurno runs from the constructor and after
 * every booking attempt. It fetches the class first and sets which of the two buttons show, then
 * fetches the places and fills the numbered icon and free-state slots. Each command posts a body
 * built from the class id and date through Reservar, which shows the server's message and reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CalriRix.Helpers;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Turnos
{
    public class DetailTurnosPageViewModel : BaseViewModel
    {
        /// <summary>
        /// The class id and date are sent in every request this view model makes.
        /// </summary>
        readonly string id;
        readonly string fecha;

        ReservaTurnosModel detail;
        public ReservaTurnosModel Detail
        {
            get { return detail; }
            set { SetProperty(ref detail, value); }
        }

        bool isVisible;
        public bool IsVisible
        {
            get { return isVisible; }
            set { SetProperty(ref isVisible, value); }
        }

        bool isEnabled;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { SetProperty(ref isEnabled, value); }
        }

        bool isVisibleLista;
        public bool IsVisibleLista
        {
            get { return isVisibleLista; }
            set { SetProperty(ref isVisibleLista, value); }
        }

        bool isEnabledLista;
        public bool IsEnabledLista
        {
            get { return isEnabledLista; }
            set { SetProperty(ref isEnabledLista, value); }
        }

        /// <summary>
        /// The room's 24 places, place N at index N - 1: its icon, and whether it is free (only a
        /// free place can be tapped). Set by LoadTurno. Whether free is null until the first load,
        /// so that load always tells the page: binding a place's Command enables it, and only a
        /// change of IsVisibleN disables it again.
        /// </summary>
        readonly ImageSource[] fotos = new ImageSource[24];
        readonly bool?[] libres = new bool?[24];

        /// <summary>
        /// These are read-only views over fotos; they change only through LoadTurno's named
        /// notifications.
        /// </summary>
        public ImageSource PhotoConvert1 { get { return fotos[0]; } }
        public ImageSource PhotoConvert2 { get { return fotos[1]; } }
        public ImageSource PhotoConvert3 { get { return fotos[2]; } }
        public ImageSource PhotoConvert4 { get { return fotos[3]; } }
        public ImageSource PhotoConvert5 { get { return fotos[4]; } }
        public ImageSource PhotoConvert6 { get { return fotos[5]; } }
        public ImageSource PhotoConvert7 { get { return fotos[6]; } }
        public ImageSource PhotoConvert8 { get { return fotos[7]; } }
        public ImageSource PhotoConvert9 { get { return fotos[8]; } }
        public ImageSource PhotoConvert10 { get { return fotos[9]; } }
        public ImageSource PhotoConvert11 { get { return fotos[10]; } }
        public ImageSource PhotoConvert12 { get { return fotos[11]; } }
        public ImageSource PhotoConvert13 { get { return fotos[12]; } }
        public ImageSource PhotoConvert14 { get { return fotos[13]; } }
        public ImageSource PhotoConvert15 { get { return fotos[14]; } }
        public ImageSource PhotoConvert16 { get { return fotos[15]; } }
        public ImageSource PhotoConvert17 { get { return fotos[16]; } }
        public ImageSource PhotoConvert18 { get { return fotos[17]; } }
        public ImageSource PhotoConvert19 { get { return fotos[18]; } }
        public ImageSource PhotoConvert20 { get { return fotos[19]; } }
        public ImageSource PhotoConvert21 { get { return fotos[20]; } }
        public ImageSource PhotoConvert22 { get { return fotos[21]; } }
        public ImageSource PhotoConvert23 { get { return fotos[22]; } }
        public ImageSource PhotoConvert24 { get { return fotos[23]; } }

        /// <summary>
        /// A place is visible only when its slot is true; null before the first load reads as
        /// hidden.
        /// </summary>
        public bool IsVisible1 { get { return libres[0] == true; } }
        public bool IsVisible2 { get { return libres[1] == true; } }
        public bool IsVisible3 { get { return libres[2] == true; } }
        public bool IsVisible4 { get { return libres[3] == true; } }
        public bool IsVisible5 { get { return libres[4] == true; } }
        public bool IsVisible6 { get { return libres[5] == true; } }
        public bool IsVisible7 { get { return libres[6] == true; } }
        public bool IsVisible8 { get { return libres[7] == true; } }
        public bool IsVisible9 { get { return libres[8] == true; } }
        public bool IsVisible10 { get { return libres[9] == true; } }
        public bool IsVisible11 { get { return libres[10] == true; } }
        public bool IsVisible12 { get { return libres[11] == true; } }
        public bool IsVisible13 { get { return libres[12] == true; } }
        public bool IsVisible14 { get { return libres[13] == true; } }
        public bool IsVisible15 { get { return libres[14] == true; } }
        public bool IsVisible16 { get { return libres[15] == true; } }
        public bool IsVisible17 { get { return libres[16] == true; } }
        public bool IsVisible18 { get { return libres[17] == true; } }
        public bool IsVisible19 { get { return libres[18] == true; } }
        public bool IsVisible20 { get { return libres[19] == true; } }
        public bool IsVisible21 { get { return libres[20] == true; } }
        public bool IsVisible22 { get { return libres[21] == true; } }
        public bool IsVisible23 { get { return libres[22] == true; } }
        public bool IsVisible24 { get { return libres[23] == true; } }

        public ICommand ReservaClaseCommand { get; }

        public ICommand ReservaListaCommand { get; }

        /// <summary>
        /// Books one place; the page passes its sector and number as one string.
        /// </summary>
        public ICommand ReservaClaseCommandPos { get; }

        public DetailTurnosPageViewModel(string id, string fecha)
        {
            this.id = id;
            this.fecha = fecha;
            ReservaClaseCommand = new Command(ReservaClase);
            ReservaListaCommand = new Command(ReservaLista);
            ReservaClaseCommandPos = new Command<string>(ReservaClasePos);
            LoadTurno();
        }

        async void LoadTurno()
        {
            // One query serves both requests, so the class and its places are always fetched for
            // the same id and date.
            var query = "?id=" + Uri.EscapeDataString(id) + "&fecha=" + Uri.EscapeDataString(fecha);
            var turno = await Get<ReservaTurnosModel>("turno" + query);
            if (turno == null)
            {
                // Without the class, the buttons and places keep whatever the last load set.
                return;
            }
            Detail = turno;
            // Open seats show the booking button: Cupo 3 shows and enables it and hides the
            // waiting-list button, and Cupo 0 does the reverse.
            IsVisible = IsEnabled = turno.Cupo > 0;
            IsVisibleLista = IsEnabledLista = !IsVisible;

            // The places are requested only after the class arrived. If they fail, the buttons are
            // already updated but the places stay as before.
            var salas = await Get<List<DetailTurnosSalasModel>>("salas" + query);
            if (salas == null)
            {
                return;
            }
            for (var n = 1; n <= 24; n++)
            {
                // Places are matched by the exact text of their number: Posicion "7" fills slot 7,
                // while "07" matches nothing. With two places of the same number, the first one
                // wins. A number with no matching place gets ConvertToBase(null) as its icon and
                // counts as not free.
                var lugar = salas.FirstOrDefault(s => s.Posicion == n.ToString());
                // The third argument names the numbered property that reads this slot, because the
                // array element has no property of its own.
                SetProperty(ref fotos[n - 1], ImageConvert.ConvertToBase(lugar?.Icono), "PhotoConvert" + n);
                // Estado "L" marks a free place. Any other state, or no place, stores false, which
                // on the first load differs from null and so reaches the page.
                SetProperty(ref libres[n - 1], lugar?.Estado == "L", "IsVisible" + n);
            }
        }

        async void ReservaClase()
        {
            await Reservar("reservar", new { id, fecha });
        }

        async void ReservaLista()
        {
            await Reservar("listaespera", new { id, fecha });
        }

        /// <summary>
        /// The place comes as "sector-posicion", e.g. "2-15".
        /// </summary>
        async void ReservaClasePos(string lugar)
        {
            // The string is split on every hyphen: "2-15" gives sector "2" and posicion "15", and
            // in "2-15-3" the third part is dropped.
            var partes = lugar.Split('-');
            await Reservar("reservar", new { id, fecha, sector = partes[0], posicion = partes[1] });
        }

        async Task Reservar(string path, object body)
        {
            var respuesta = await Post<ResponseModel>(path, body);
            if (respuesta != null)
            {
                await Alert(respuesta.Mensaje);
            }
            // The reload runs even when the post got no reply, and it is not awaited, so this
            // method returns while the class and places are still loading.
            LoadTurno();
        }
    }
}
