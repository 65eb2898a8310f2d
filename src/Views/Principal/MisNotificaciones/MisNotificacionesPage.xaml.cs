/*
 * Builds the notifications page from its compiled XAML and binds it to a new view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalriRix.Controls;
using CalriRix.ViewModels.MasterPrincipal.Notificaciones;

namespace CalriRix.Views.Principal.MisNotificaciones
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisNotificacionesPage : ContentPage
    {
        public MisNotificacionesPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model, inherited by the bindings created above.
            BindingContext = new NotificacionesViewModel();
        }
    }
}
