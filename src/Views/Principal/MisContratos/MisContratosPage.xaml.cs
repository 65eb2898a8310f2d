/*
 * Code-behind for a Xamarin.Forms page that builds its XAML layout and binds it to a
 * ContratosViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Mobile;
using Xamarin.Essentials;
using CalriRix.ViewModels.MasterPrincipal.Contratos;

namespace CalriRix.Views.Principal.MisContratos
{
    public partial class MisContratosPage : ContentPage
    {
        public MisContratosPage()
        {
            InitializeComponent();
            // Every construction creates a fresh ContratosViewModel, so separate page instances
            // never share binding state.
            BindingContext = new ViewModels.MasterPrincipal.Contratos.ContratosViewModel();
        }
    }
}
