/*
 * Page that builds its XAML-defined layout and binds it to a newly created view model for each
 * instance.
 */
using CalriRix.ViewModels.MasterPrincipal.MisBeneficios;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MisBeneficios
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisBeneficiosPage : ContentPage
    {
        public MisBeneficiosPage()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the XAML bindings resolve against this view model.
            BindingContext = new MisBeneficiosPageViewModel();
        }
    }
}
