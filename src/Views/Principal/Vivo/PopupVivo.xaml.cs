/*
 * Page whose XAML bindings read from a view model built around the given ReservaTurnosModel.
 */
using Xamarin.Forms;

namespace CalriRix.Views.Principal.Vivo
{
    public partial class PopupVivo : ContentPage
    {
        public PopupVivo(Models.ReservaTurnosModel vivo)
        {
            InitializeComponent();
            BindingContext = new ViewModels.MasterPrincipal.Vivo.PopModalVivoPageViewModel(vivo);
        }
    }
}
