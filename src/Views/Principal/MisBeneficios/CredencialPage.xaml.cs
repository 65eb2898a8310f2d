/*
 * Builds the credential page from its compiled XAML and binds it to a new CredencialViewModel.
 */
using CalriRix.ViewModels.MasterPrincipal.MisBeneficios;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MisBeneficios
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CredencialPage : ContentPage
    {
        public CredencialPage()
        {
            InitializeComponent();
            // Each page instance creates its own view model.
            this.BindingContext = new CredencialViewModel();
        }
    }
}
