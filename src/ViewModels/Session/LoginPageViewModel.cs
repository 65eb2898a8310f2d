/*
 * Signs a member in, and leads to password recovery or sign-up. Ingresar checks both fields, posts
 * them to login, stores the returned token and swaps the app's root page for the main area.
 * Registrarme fetches the sedes, lets the member pick one by name from an action sheet, and opens
 * the sign-up page for it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalriRix.DbLocal;
using CalriRix.Helpers;
using CalriRix.Models;
using CalriRix.Views.Principal;
using CalriRix.Views.Session;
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
        public ICommand OlvideClaveCommand { get; }
        public ICommand RegistrarmeCommand { get; }

        public LoginPageViewModel()
        {
            IngresarCommand = new Command(Ingresar);
            OlvideClaveCommand = new Command(OlvideClave);
            RegistrarmeCommand = new Command(Registrarme);
        }

        async void Ingresar()
        {
            // Whitespace-only input counts as empty. Both flags are set before returning, so two
            // blank fields are flagged at once.
            IsUsuario = string.IsNullOrWhiteSpace(Usuario);
            IsClave = string.IsNullOrWhiteSpace(Clave);
            if (IsUsuario || IsClave)
            {
                return;
            }

            var token = await Post<TableToken>("login", new { usuario = Usuario, clave = Clave });
            // On a null reply the login page stays as it is.
            if (token != null)
            {
                TokenStore.Save(token);
                // Replacing MainPage instead of pushing leaves the login page out of the new
                // navigation stack.
                Application.Current.MainPage = new NavigationPage(new MasterPrincipalPage());
            }
        }

        async void OlvideClave()
        {
            await MainPage.Navigation.PushAsync(new RecuperaClavePage());
        }

        async void Registrarme()
        {
            var sedes = await Get<List<SedesTurnosModel>>("sedes");
            if (sedes == null)
            {
                return;
            }

            var nombre = await MainPage.DisplayActionSheet("Elegí tu sede", "Cancelar", null, sedes.Select(x => x.Sede_nombre).ToArray());
            // The sede is found again by the chosen name, so when two sedes share a name the first
            // one is used.
            var s = sedes.FirstOrDefault(x => x.Sede_nombre == nombre);
            if (s != null)
            {
                await MainPage.Navigation.PushAsync(new RegistroDniPage(Configuration.Cliente, s.Sede, s.Sede, s.Sede_nombre));
            }
        }
    }
}
