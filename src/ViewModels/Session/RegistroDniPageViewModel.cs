using System.Windows.Input;
using CalriRix.Views.Session;
using Xamarin.Forms;
using ZXing.Mobile;

namespace CalriRix.ViewModels.Session
{
    public class RegistroDniPageViewModel : BaseViewModel
    {
        readonly string cliente;
        readonly string nroSede;

        string sede;
        public string Sede
        {
            get { return sede; }
            set { SetProperty(ref sede, value); }
        }

        string nombreSede;
        public string NombreSede
        {
            get { return nombreSede; }
            set { SetProperty(ref nombreSede, value); }
        }

        public ICommand EscanearCommand { get; }
        public ICommand CancelarCommand { get; }

        public RegistroDniPageViewModel(string cliente, string sede, string nroSede, string nombreSede)
        {
            this.cliente = cliente;
            this.nroSede = nroSede;
            Sede = sede;
            NombreSede = nombreSede;
            EscanearCommand = new Command(Escanear);
            CancelarCommand = new Command(Cancelar);
        }

        async void Escanear()
        {
            // A null result does nothing.
            var resultado = await new MobileBarcodeScanner().Scan();
            if (resultado == null)
            {
                return;
            }

            // The DNI's barcode holds its fields separated by '@'; both layouts have 8 or more.
            var partes = resultado.Text.Split('@');
            // With at least 8 parts, every index the client page reads exists. The short layout
            // reads up to 6, and the long one, used only with 10 or more parts, reads up to 8.
            if (partes.Length < 8)
            {
                await Alert("El código escaneado no es un DNI.");
                return;
            }
            // The part count goes along so the client page can choose the layout.
            await MainPage.Navigation.PushAsync(new RegistroClientePage(cliente, Sede, nroSede, partes, partes.Length));
        }

        async void Cancelar()
        {
            await MainPage.Navigation.PopAsync();
        }
    }
}
