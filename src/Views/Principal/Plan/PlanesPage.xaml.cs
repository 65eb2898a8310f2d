using CalriRix.ViewModels.MasterPrincipal.Plan;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.Plan
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlanesPage : ContentPage
    {
        public PlanesPage()
        {
            InitializeComponent();
            BindingContext = new PlanesPageViewModel();
        }
    }
}
