/*
 * Shows a survey notification page whose XAML binds to a view model built from the given survey
 * id.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalriRix.ViewModels.MasterPrincipal.Notificaciones;
using CalriRix.Controls;


namespace CalriRix.Views.Principal.MisNotificaciones
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisNotificacionesEncuestaPage : ContentPage
    {
        public MisNotificacionesEncuestaPage(string IdEncuesta)
        {
            InitializeComponent();

            // Set after InitializeComponent, so the XAML elements exist when their bindings
            // attach.
            this.BindingContext = new NotificacionesEncuestaViewModel(IdEncuesta);
        }
    }
}
