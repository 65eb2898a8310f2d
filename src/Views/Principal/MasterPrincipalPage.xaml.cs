using CalriRix.ViewModels.MasterPrincipal;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterPrincipalPage : ContentPage
    {
        public MasterPrincipalPage()
        {
            InitializeComponent();
            // The XAML bindings resolve against this context, which is set after
            // InitializeComponent.
            BindingContext = new MasterPrincipalPageViewModel();
        }
    }
}
