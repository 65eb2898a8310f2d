/*
 * Builds a compiled XAML page whose bindings read from a view model built around the plan passed
 * in.
 */
using CalriRix.Models;
using CalriRix.ViewModels.MasterPrincipal.Plan;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.MisPlanes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupEjercicios : ContentPage
    {
        public PopupEjercicios(PlanEntrenamientoEjercicios plan)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the bindings declared in XAML resolve against this
            // view model.
            BindingContext = new PopModalEjerciciosPageViewModel(plan);
        }

    }

}
