/*
 * Xamarin.Forms page that loads its XAML layout, then binds it to a new SedesTurnosPageViewModel.
 */
using CalriRix.ViewModels.MasterPrincipal.Turnos;

using Xamarin.Forms;

namespace CalriRix.Views.Principal.MisTurnos
{
    public partial class SedesTurnosPage : ContentPage
    {
        public SedesTurnosPage()
        {
            InitializeComponent();

            // Each page instance gets its own view model.
            base.BindingContext = new SedesTurnosPageViewModel();
        }
    }
}
