/*
 * Compiled XAML page whose constructor builds its controls, then binds them to a fresh
 * SedesVivoPageViewModel.
 */
using CalriRix.ViewModels.MasterPrincipal.Vivo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.Vivo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SedesVivoPage : ContentPage
    {
        public SedesVivoPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model, so no state is shared between pages.
            BindingContext = new SedesVivoPageViewModel();
        }
    }
}
