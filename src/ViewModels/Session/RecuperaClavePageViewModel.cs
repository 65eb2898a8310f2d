using System.Windows.Input;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.Session
{
    public class RecuperaClavePageViewModel : BaseViewModel
    {
        string usuario;
        public string Usuario
        {
            get { return usuario; }
            set { SetProperty(ref usuario, value); }
        }

        string documento;
        public string Documento
        {
            get { return documento; }
            set { SetProperty(ref documento, value); }
        }

        bool isUsuario;
        public bool IsUsuario
        {
            get { return isUsuario; }
            set { SetProperty(ref isUsuario, value); }
        }

        bool isDocumento;
        public bool IsDocumento
        {
            get { return isDocumento; }
            set { SetProperty(ref isDocumento, value); }
        }

        public ICommand EnviarCommand { get; }
        public ICommand CancelarCommand { get; }

        public RecuperaClavePageViewModel()
        {
            EnviarCommand = new Command(Enviar);
            CancelarCommand = new Command(Cancelar);
        }

        async void Enviar()
        {
            // Both error flags are set before returning, so each empty field is marked. Whitespace
            // alone counts as empty.
            IsUsuario = string.IsNullOrWhiteSpace(Usuario);
            IsDocumento = string.IsNullOrWhiteSpace(Documento);
            if (IsUsuario || IsDocumento)
            {
                return;
            }

            var respuesta = await Post<ResponseModel>("recuperaclave", new { usuario = Usuario, documento = Documento });
            // The page closes only after a reply, once its message has been shown. On a null reply
            // it stays open, with the fields kept, for another try.
            if (respuesta != null)
            {
                await Alert(respuesta.Mensaje);
                await MainPage.Navigation.PopAsync();
            }
        }

        async void Cancelar()
        {
            // Leaves without sending anything.
            await MainPage.Navigation.PopAsync();
        }
    }
}
