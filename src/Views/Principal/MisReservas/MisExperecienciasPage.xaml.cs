/*
 * Xamarin.Forms page that builds its compiled XAML layout, then binds it to a fresh
 * ExperienciasPageViewModel.
 */
using CalriRix.Controls;
using CalriRix.ViewModels.MasterPrincipal.Experiencia;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MisReservas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisExperecienciasPage : ContentPage
    {
        public MisExperecienciasPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model, assigned after InitializeComponent so
            // XAML bindings resolve against it.
            BindingContext = new ExperienciasPageViewModel();
        }
    }
}
