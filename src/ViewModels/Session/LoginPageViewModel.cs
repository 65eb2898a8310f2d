using System.Windows.Input;
using CalriRix.DbLocal;
using CalriRix.Views.Principal;
using Xamarin.Forms;

namespace CalriRix.ViewModels.Session
{
    public class LoginPageViewModel : BaseViewModel
    {
        string usuario;
        public string Usuario
        {
            get { return usuario; }
            set { SetProperty(ref usuario, value); }
        }

        string clave;
        public string Clave
        {
            get { return clave; }
            set { SetProperty(ref clave, value); }
        }

        bool isUsuario;
        public bool IsUsuario
        {
            get { return isUsuario; }
            set { SetProperty(ref isUsuario, value); }
        }

        bool isClave;
        public bool IsClave
        {
            get { return isClave; }
            set { SetProperty(ref isClave, value); }
        }

        public ICommand IngresarCommand { get; }

        public LoginPageViewModel()
        {
            IngresarCommand = new Command(Ingresar);
        }

        async void Ingresar()
        {
            IsUsuario = string.IsNullOrWhiteSpace(Usuario);
            IsClave = string.IsNullOrWhiteSpace(Clave);
            if (IsUsuario || IsClave)
            {
                return;
            }

            var token = await Post<TableToken>("login", new { usuario = Usuario, clave = Clave });
            if (token != null)
            {
                TokenStore.Save(token);
                Application.Current.MainPage = new NavigationPage(new MasterPrincipalPage());
            }
        }
    }
}
