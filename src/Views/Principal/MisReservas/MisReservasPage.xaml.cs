/*
 * Content page built from compiled XAML and bound to a view model it creates itself.
 */
using CalriRix.ViewModels.MasterPrincipal.MisReservas;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MisReservas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisReservasPage : ContentPage
    {
        public MisReservasPage()
        {
            InitializeComponent();
            // Each page creates its own view model, so page instances share no view-model state.
            BindingContext = new ReservasPageViewModel();
        }
    }
}
