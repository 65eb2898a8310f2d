/*
 * Sedes list for class bookings: tapping a sede opens its classes page, passed the sede's Sede
 * value.
 */
using CalriRix.Models;
using CalriRix.Views.Principal.MisTurnos;

namespace CalriRix.ViewModels.MasterPrincipal.Turnos
{
    public class SedesTurnosPageViewModel : SedesViewModel
    {
        protected override async void ItemClick(SedesTurnosModel sede)
        {
            await MainPage.Navigation.PushAsync(new MisTurnosPage(sede.Sede));
        }
    }
}
