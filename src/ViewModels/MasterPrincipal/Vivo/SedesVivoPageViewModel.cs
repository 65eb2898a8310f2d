/*
 * Sedes list for live classes: tapping a sede opens its live page, passed the sede's Sede value.
 */
using CalriRix.Models;
using CalriRix.Views.Principal.Vivo;

namespace CalriRix.ViewModels.MasterPrincipal.Vivo
{
    public class SedesVivoPageViewModel : SedesViewModel
    {
        protected override async void ItemClick(SedesTurnosModel sede)
        {
            await MainPage.Navigation.PushAsync(new MisVivoPage(sede.Sede));
        }
    }
}
