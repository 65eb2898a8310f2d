/*
 * Builds the member's credential from the same "contratos" reply the contracts page uses. It fills
 * the DNI text, the photo and logo turned into images, and three colours parsed from hex text.
 * Everything loads once, from the constructor, and a failed call leaves the default values in
 * place.
 */
using CalriRix.Helpers;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.MisBeneficios
{
    public class CredencialViewModel : BaseViewModel
    {
        ContratosModel contratos;
        public ContratosModel Contratos
        {
            get { return contratos; }
            set { SetProperty(ref contratos, value); }
        }

        string dni;
        public string Dni
        {
            get { return dni; }
            set { SetProperty(ref dni, value); }
        }

        ImageSource imagen;
        public ImageSource Imagen
        {
            get { return imagen; }
            set { SetProperty(ref imagen, value); }
        }

        ImageSource logo;
        public ImageSource Logo
        {
            get { return logo; }
            set { SetProperty(ref logo, value); }
        }

        Color color;
        public Color Color
        {
            get { return color; }
            set { SetProperty(ref color, value); }
        }

        Color colorCarnet;
        public Color ColorCarnet
        {
            get { return colorCarnet; }
            set { SetProperty(ref colorCarnet, value); }
        }

        Color colorTexto;
        public Color ColorTexto
        {
            get { return colorTexto; }
            set { SetProperty(ref colorTexto, value); }
        }

        public CredencialViewModel()
        {
            LoadCredencial();
        }

        async void LoadCredencial()
        {
            var result = await Get<ContratosModel>("contratos");
            if (result != null)
            {
                // Dni is copied into its own property and can also be reached through Contratos
                // once that is set.
                Dni = result.Dni;
                // Photo and logo are converted from their text by ImageConvert.ConvertToBase, the
                // same way as on the contracts page.
                Imagen = ImageConvert.ConvertToBase(result.Imagen);
                Logo = ImageConvert.ConvertToBase(result.Logo);
                // Color.FromHex turns text such as "#FF0000" into a Color, and each of the three
                // colours is parsed on its own.
                Color = Color.FromHex(result.Color);
                ColorCarnet = Color.FromHex(result.ColorCarnet);
                ColorTexto = Color.FromHex(result.ColorTexto);
                Contratos = result;
            }
        }
    }
}
