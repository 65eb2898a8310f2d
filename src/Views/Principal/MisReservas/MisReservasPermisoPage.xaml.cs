/*
 * Shows one reservation's permit by building the XAML layout and binding it to a view model made
 * from the reservation id.
 */
using CalriRix.ViewModels.MasterPrincipal.MisReservas;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

using ZXing.Net.Mobile.Forms;

namespace CalriRix.Views.Principal.MisReservas
{
    public partial class MisReservasPermisoPage : ContentPage
    {
        public MisReservasPermisoPage(string IdReserva)
        {
            InitializeComponent();

            // Keeps content clear of the iOS notch and status bar.
            On<iOS>().SetUseSafeArea(true);

            BackgroundColor = Color.White;
            Title = "Mi Permiso";

            BindingContext = new ReservasPermisoPageViewModel(IdReserva);
        }
    }
}
