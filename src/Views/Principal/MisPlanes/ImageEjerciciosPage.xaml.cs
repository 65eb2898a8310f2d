/*
 * Builds a XAML page whose bindings read from a view model created from the supplied exercise
 * plan.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ImageCircle.Forms.Plugin.Abstractions;
using CalriRix.Models;
using CalriRix.ViewModels.MasterPrincipal.Plan;

namespace CalriRix.Views.Principal.MisPlanes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageEjerciciosPage : ContentPage
    {
        public ImageEjerciciosPage(PlanEntrenamientoEjercicios plan)
        {       
            InitializeComponent();
            // The plan passes straight to the view model without a null check here.
            BindingContext = new PopModalEjerciciosPageViewModel(plan);
        }
    }
}
