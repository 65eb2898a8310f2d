/*
 * Fetches the member's profile once, when built, and exposes it with its picture converted to an
 * image source. A null reply leaves both Perfil and Imagen null.
 */
using CalriRix.Helpers;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Perfil
{
    public class PerfilViewModel : BaseViewModel
    {
        PerfilModel perfil;
        public PerfilModel Perfil
        {
            get { return perfil; }
            set { SetProperty(ref perfil, value); }
        }

        ImageSource imagen;
        public ImageSource Imagen
        {
            get { return imagen; }
            set { SetProperty(ref imagen, value); }
        }

        public PerfilViewModel()
        {
            LoadPerfil();
        }

        async void LoadPerfil()
        {
            var result = await Get<PerfilModel>("perfil");
            if (result != null)
            {
                // The picture comes from result.Imagen and is kept apart from the model, so the
                // page binds Imagen to show it.
                Imagen = ImageConvert.ConvertToBase(result.Imagen);
                Perfil = result;
            }
        }
    }
}
