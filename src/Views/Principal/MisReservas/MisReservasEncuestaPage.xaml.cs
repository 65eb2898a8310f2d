/*
 * Xamarin.Forms page that loads its compiled XAML layout and binds it to a survey view model built
 * from the three strings it receives.
 */
using CalriRix.ViewModels.MasterPrincipal.MisReservas;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MisReservas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisReservasEncuestaPage : ContentPage
    {
        public MisReservasEncuestaPage(string Id, string IdReserva, string Descripcion_concepto)
        {
            InitializeComponent();

            // The three constructor arguments are passed to the view model in the same order.
            this.BindingContext = new ReservasEncuestaPageViewModel(Id, IdReserva, Descripcion_concepto);
        }
    }
}
