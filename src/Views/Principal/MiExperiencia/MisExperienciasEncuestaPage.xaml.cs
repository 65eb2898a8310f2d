/*
 * Builds a compiled Xamarin.Forms page for one survey, passing the given survey id to a new view
 * model that becomes its binding source.
 */
using CalriRix.ViewModels.MasterPrincipal.Experiencia;

using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MiExperiencia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisExperienciasEncuestaPage : ContentPage
    {
        public MisExperienciasEncuestaPage(string IdEncuesta)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the bindings declared in the XAML resolve against
            // this view model.
            BindingContext = new ExperienciaEncuestaPageViewModel(IdEncuesta);
        }
    }
}
