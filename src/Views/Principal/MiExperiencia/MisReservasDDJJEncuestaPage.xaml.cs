/*
 * Code-behind for a compiled XAML page whose bindings come from a view model built from the given
 * survey and reservation identifiers.
 */
using CalriRix.ViewModels.MasterPrincipal.MisReservas;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MiExperiencia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisReservasDDJJEncuestaPage : ContentPage
	{
        public MisReservasDDJJEncuestaPage(string IdEncuesta, string IdReserva)
		{
			InitializeComponent();

            // Set after InitializeComponent, so the controls already exist and inherit this view
            // model as their binding context.
            BindingContext = new MisReservasDDJJEncuestaPageViewModel(IdEncuesta, IdReserva); ;
		}
	}
}
