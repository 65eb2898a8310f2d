/*
 * Code-behind for a Xamarin.Forms page that loads its XAML layout and binds it to a new view
 * model.
 */
using CalriRix.ViewModels.MasterPrincipal.Indicadores;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MisIndicadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SedesIndicadoresPage : ContentPage
    {
        public SedesIndicadoresPage()
        {
            InitializeComponent();
            // Each constructed page creates its own view model instance for its XAML bindings to
            // read from.
            BindingContext = new SedesIndicadoresPageViewModel();
        }
    }
}
