/*
 * Page that passes a reservation id to its view model, sets that model as binding context, and has
 * it load data whenever the page appears.
 */
using CalriRix.ViewModels.MasterPrincipal.MisReservas;
using Xamarin.Forms;

namespace CalriRix.Views.Principal.MisReservas
{
    public partial class MisReservasDDJJPage : ContentPage
    {
        public MisReservasDDJJPage(string IdReserva)
        {
            this.InitializeComponent();
            BindingContext = new MisReservasDDJJPageViewModel(IdReserva);
        }

        /// <summary>
        /// Runs on every appearance, so returning to the page reloads; if BindingContext is not
        /// that view model type, nothing is loaded.
        /// </summary>
        protected override void OnAppearing()
        {
            (this.BindingContext as MisReservasDDJJPageViewModel)?.LoadExperiencia();
        }
    }
}
