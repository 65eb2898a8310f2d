/*
 * Builds a Xamarin.Forms page from its compiled XAML and binds it to a new PerfilViewModel.
 */
using CalriRix.ViewModels.MasterPrincipal.Perfil;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MiPerfil
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiPerfilPage : ContentPage
    {
        public MiPerfilPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model, assigned after the XAML controls exist.
            BindingContext = new PerfilViewModel();
        }
    }
}
