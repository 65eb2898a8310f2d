/*
 * Lists a sede's live classes by date through its base, with the "vivo" key. On a tap it asks the
 * server whether the member may watch.
 */
using System;
using CalriRix.Models;
using CalriRix.Views.Principal.Vivo;

namespace CalriRix.ViewModels.MasterPrincipal.Vivo
{
    public class VivoPageViewModel : ClasesPorFechaViewModel
    {
        public VivoPageViewModel(string sede) : base(sede, "vivo")
        {
        }

        /// <summary>
        /// The server says whether this member may watch; if so the channel opens.
        /// </summary>
        protected override async void ItemClick(ReservaTurnosModel clase)
        {
            var vivo = await Get<VivoModel>("habilitavivo?id=" + Uri.EscapeDataString(clase.Id));
            // No reply means no popup and no alert.
            if (vivo == null)
            {
                return;
            }
            // Only an exact "S" opens the popup.
            if (vivo.Habilita == "S")
            {
                await MainPage.Navigation.PushAsync(new PopupVivo(clase));
            }
            else
            {
                await Alert(vivo.Mensaje);
            }
        }
    }
}
