/*
 * Builds the page's XAML view and binds it to a new ListaClasesPageViewModel created from the
 * given class id.
 */
using CalriRix.Controls;
using CalriRix.ViewModels.MasterPrincipal.OnDemand;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.OnDemand
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListaClasesPage : ContentPage
    {
        public ListaClasesPage(string idClase)
        {
            InitializeComponent();
            // The id is passed through unchanged; the page does no checking of it itself.
            BindingContext = new ListaClasesPageViewModel(
                idClase
                );
        }
    }
}
