/*
 * Shows a page built from its XAML, whose bindings read from a view model created from the two
 * string arguments passed to the constructor.
 */
using CalriRix.ViewModels.MasterPrincipal.Turnos;
using Xamarin.Forms;

namespace CalriRix.Views.Principal.MisTurnos
{
    public partial class DetailTurnosPage : ContentPage
    {
        public DetailTurnosPage (string Id,string turnoFecha)
        {
            InitializeComponent();
            this.BindingContext = new DetailTurnosPageViewModel(Id, turnoFecha);          
        }
    }
}
