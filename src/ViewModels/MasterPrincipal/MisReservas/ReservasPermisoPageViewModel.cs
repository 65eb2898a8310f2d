/*
 * Loads the permit of one booking once, when built, and exposes its message and code for the page
 * to show. The booking id is escaped into the query. When Get yields null, Mensaje and Permiso
 * keep their null starting values.
 */
using System;
using CalriRix.Models;

namespace CalriRix.ViewModels.MasterPrincipal.MisReservas
{
    public class ReservasPermisoPageViewModel : BaseViewModel
    {
        readonly string idReserva;

        string mensaje;
        public string Mensaje
        {
            get { return mensaje; }
            set { SetProperty(ref mensaje, value); }
        }

        string permiso;
        /// <summary>
        /// The permit's code, which the page shows as a QR.
        /// </summary>
        public string Permiso
        {
            get { return permiso; }
            set { SetProperty(ref permiso, value); }
        }

        public ReservasPermisoPageViewModel(string idReserva)
        {
            this.idReserva = idReserva;
            LoadPermiso();
        }

        /// <summary>
        /// Runs fire-and-forget from the constructor, so both properties fill in only after the
        /// reply arrives.
        /// </summary>
        async void LoadPermiso()
        {
            var permisoReserva = await Get<ReservaPermisoModel>("permiso?idreserva=" + Uri.EscapeDataString(idReserva));
            if (permisoReserva != null)
            {
                Mensaje = permisoReserva.Mensaje;
                Permiso = permisoReserva.CodigoQr;
            }
        }
    }
}
