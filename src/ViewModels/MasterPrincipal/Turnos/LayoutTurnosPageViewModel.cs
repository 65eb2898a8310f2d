/*
 * Shows the room layout picture of one class on one date and books the grid place the member taps.
 * The picture is fetched once, when built. Each tap posts a booking with an empty sector and the
 * place name as posicion, then shows the server's message.
 */
using System;
using System.Windows.Input;
using CalriRix.Helpers;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Turnos
{
    public class LayoutTurnosPageViewModel : BaseViewModel
    {
        readonly string id;
        readonly string fecha;

        ImageSource photoConvert;
        public ImageSource PhotoConvert
        {
            get { return photoConvert; }
            set { SetProperty(ref photoConvert, value); }
        }

        public ICommand ReservaClaseCommand { get; }

        public LayoutTurnosPageViewModel(string id, string fecha)
        {
            this.id = id;
            this.fecha = fecha;
            ReservaClaseCommand = new Command<string>(ReservaClase);
            LoadTurno();
        }

        async void LoadTurno()
        {
            var turno = await Get<ReservaTurnosModel>("turno?id=" + Uri.EscapeDataString(id) + "&fecha=" + Uri.EscapeDataString(fecha));
            // A null reply leaves the picture unset.
            if (turno != null)
            {
                PhotoConvert = ImageConvert.ConvertToBase(turno.Photo);
            }
        }

        /// <summary>
        /// The place is the grid's name of it, e.g. "f1c2".
        /// </summary>
        async void ReservaClase(string lugar)
        {
            var respuesta = await Post<ResponseModel>("reservar", new { id, fecha, sector = "", posicion = lugar });
            if (respuesta != null)
            {
                // Nothing is reloaded after booking, so the picture stays as first fetched.
                await Alert(respuesta.Mensaje);
            }
        }
    }
}
