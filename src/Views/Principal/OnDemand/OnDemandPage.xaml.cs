using CalriRix.ViewModels.MasterPrincipal.OnDemand;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.OnDemand
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnDemandPage : ContentPage
    {
        public OnDemandPage()
        {
            InitializeComponent();
            // Creating the view model starts loading the categories right away.
            BindingContext = new OnDemandPageViewModel();
        }
    }
}
