using System.Windows.Input;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.Session
{
    public class RegistroClientePageViewModel : BaseViewModel
    {
        readonly string cliente;
        readonly string sede;
        readonly string apellido;
        readonly string nombre;

        string apeNom;
        public string ApeNom
        {
            get { return apeNom; }
            set { SetProperty(ref apeNom, value); }
        }

        string dni;
        public string Dni
        {
            get { return dni; }
            set { SetProperty(ref dni, value); }
        }

        string nacimiento;
        public string Nacimiento
        {
            get { return nacimiento; }
            set { SetProperty(ref nacimiento, value); }
        }

        string sexo;
        public string Sexo
        {
            get { return sexo; }
            set { SetProperty(ref sexo, value); }
        }

        string usuario;
        public string Usuario
        {
            get { return usuario; }
            set { SetProperty(ref usuario, value); }
        }

        string telefono;
        public string Telefono
        {
            get { return telefono; }
            set { SetProperty(ref telefono, value); }
        }

        bool isUsuario;
        public bool IsUsuario
        {
            get { return isUsuario; }
            set { SetProperty(ref isUsuario, value); }
        }

        bool isTelefono;
        public bool IsTelefono
        {
            get { return isTelefono; }
            set { SetProperty(ref isTelefono, value); }
        }

        public ICommand ConfirmarCommand { get; }
        public ICommand CancelarCommand { get; }

        /// <summary>
        /// dniPartes is the scanned barcode split on '@', and dniPartesCount chooses which layout
        /// to read.
        /// </summary>
        public RegistroClientePageViewModel(string cliente, string sede, string nroSede, string[] dniPartes, int dniPartesCount)
        {
            this.cliente = cliente;
            this.sede = sede;
            // The current card's barcode has 8 or 9 fields; the older card's has more, in another order.
            if (dniPartesCount <= 9)
            {
                apellido = dniPartes[1].Trim();
                nombre = dniPartes[2].Trim();
                Sexo = dniPartes[3].Trim();
                Dni = dniPartes[4].Trim();
                Nacimiento = dniPartes[6].Trim();
            }
            else
            {
                Dni = dniPartes[1].Trim();
                apellido = dniPartes[4].Trim();
                nombre = dniPartes[5].Trim();
                Nacimiento = dniPartes[7].Trim();
                Sexo = dniPartes[8].Trim();
            }
            // One space joins the two, so "Surname" and "Name" give "Surname Name".
            ApeNom = apellido + " " + nombre;
            ConfirmarCommand = new Command(Confirmar);
            CancelarCommand = new Command(Cancelar);
        }

        async void Confirmar()
        {
            // Only the email and phone are typed by the member. Every other field comes from the
            // scan.
            IsUsuario = string.IsNullOrWhiteSpace(Usuario);
            IsTelefono = string.IsNullOrWhiteSpace(Telefono);
            if (IsUsuario || IsTelefono)
            {
                return;
            }

            // email carries Usuario.
            var respuesta = await Post<ResponseModel>("registro", new
            {
                cliente,
                sede,
                dni = Dni,
                apellido,
                nombre,
                nacimiento = Nacimiento,
                sexo = Sexo,
                email = Usuario,
                telefono = Telefono
            });
            if (respuesta != null)
            {
                await Alert(respuesta.Mensaje);
                // Both success and Cancelar pop to the navigation root, past the scan page.
                await MainPage.Navigation.PopToRootAsync();
            }
        }

        async void Cancelar()
        {
            await MainPage.Navigation.PopToRootAsync();
        }
    }
}
