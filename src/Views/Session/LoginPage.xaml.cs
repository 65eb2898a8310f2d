using CalriRix.ViewModels.Session;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Session
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
            BindingContext = new LoginPageViewModel();
        }
    }
}
