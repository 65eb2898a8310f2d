/*
 * Page that loads its XAML layout, then binds it to a TurnosPageViewModel built from the given
 * Sede.
 */
using CalriRix.ViewModels.MasterPrincipal.Turnos;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MisTurnos
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisTurnosPage : ContentPage
    {

        public MisTurnosPage(string Sede)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the XAML-created elements inherit this context.
            BindingContext = new TurnosPageViewModel(Sede);

        }
    }
}
