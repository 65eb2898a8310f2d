/*
 * Shows the details of one training plan by wrapping the given plan in a view model that serves as
 * the page's binding context.
 */
using CalriRix.Controls;
using CalriRix.ViewModels.MasterPrincipal.Plan;
using CalriRix.Models;
using CalriRix.Views.Principal.Plan;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace CalriRix.Views.Principal.MisPlanes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetallePlanPage : ContentPage
    {
        public DetallePlanPage(PlanEntrenamiento plan)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the elements built from the XAML inherit this
            // context.
            BindingContext = new DetallePlanPageViewModel(plan);
        }
    }
}
