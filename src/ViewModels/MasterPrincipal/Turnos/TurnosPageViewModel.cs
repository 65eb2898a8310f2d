using CalriRix.Models;
using CalriRix.Views.Principal.MisTurnos;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Turnos
{
    public class TurnosPageViewModel : ClasesPorFechaViewModel
    {
        public TurnosPageViewModel(string sede) : base(sede, "turnos")
        {
        }

        /// <summary>
        /// A class laid out on the room grid is booked on its layout; any other on its detail.
        /// </summary>
        protected override async void ItemClick(ReservaTurnosModel turno)
        {
            Page page = turno.Layout == "S" ? (Page)new LayoutTurnosPage(turno.Id, Fecha) : new DetailTurnosPage(turno.Id, Fecha);
            await MainPage.Navigation.PushAsync(page);
        }
    }
}
