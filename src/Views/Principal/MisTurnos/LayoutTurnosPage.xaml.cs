/*
 * Builds a Xamarin.Forms page and binds its XAML to a LayoutTurnosPageViewModel created from the
 * given id and date string.
 */
using CalriRix.ViewModels.MasterPrincipal.Turnos;
using Xamarin.Forms;

namespace CalriRix.Views.Principal.MisTurnos
{
    public partial class LayoutTurnosPage : ContentPage
    {
        public LayoutTurnosPage(string Id, string turnoFecha)
        {
            InitializeComponent();
            // Both constructor arguments go to the view model unchanged, without any parsing or
            // checks.
            BindingContext = new LayoutTurnosPageViewModel(Id, turnoFecha);
        }
    }
}
