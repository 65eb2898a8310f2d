/*
 * Loads the benefits from "beneficios" and turns each one's Imagen into an image before publishing
 * the list. A tapped benefit's Url is opened outside the app, and a separate command pushes the
 * credential page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Helpers;
using CalriRix.Models;
using CalriRix.Views.Principal.MisBeneficios;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.MisBeneficios
{
    public class MisBeneficiosPageViewModel : BaseViewModel
    {
        List<HomeModel> listPublicidad;
        public List<HomeModel> ListPublicidad
        {
            get { return listPublicidad; }
            set { SetProperty(ref listPublicidad, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand SelectedItemPublicidad { get; }

        public ICommand credencialCommand { get; }

        public MisBeneficiosPageViewModel()
        {
            IsBusyCommand = new Command(LoadPublicidad);
            SelectedItemPublicidad = new Command<HomeModel>(AbrirPublicidad);
            credencialCommand = new Command(Credencial);
            LoadPublicidad();
        }

        async void LoadPublicidad()
        {
            IsBusy = true;
            var result = await Get<List<HomeModel>>("beneficios");
            if (result != null)
            {
                // The images are converted before ListPublicidad is set, so the list never appears
                // with unconverted items.
                foreach (var publicidad in result)
                {
                    publicidad.ImagenConvert = ImageConvert.ConvertToBase(publicidad.Imagen);
                }
                ListPublicidad = result;
            }
            // IsBusy is cleared whether or not the call succeeded, so the refresh indicator always
            // stops.
            IsBusy = false;
        }

        void AbrirPublicidad(HomeModel publicidad)
        {
            // Url must be an absolute address for new Uri to accept it.
            Device.OpenUri(new Uri(publicidad.Url));
        }

        async void Credencial()
        {
            await MainPage.Navigation.PushAsync(new CredencialPage());
        }
    }
}
