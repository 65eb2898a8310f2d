/*
 * Shows a Xamarin.Forms page whose XAML bindings read from a VivoPageViewModel built from the Sede
 * string given to the constructor.
 */
using CalriRix.ViewModels.MasterPrincipal.Vivo;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.Vivo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisVivoPage : ContentPage
    {
        public MisVivoPage(string Sede)
        {
            InitializeComponent();
            // Sede goes straight to the view model; the page keeps no copy of it.
            BindingContext = new VivoPageViewModel(Sede);
        }
    }
}
