/*
 * Xamarin.Forms page that displays a given class plan through a view model built from that plan.
 */
using CalriRix.Models;
using CalriRix.ViewModels.MasterPrincipal.OnDemand;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.OnDemand
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnDemandEjercicios : ContentPage
    {
        public OnDemandEjercicios(ListaClasesModel plan)
        {
            InitializeComponent();

            // Each page instance gets its own view model, constructed from the plan passed in.
            BindingContext = new PopModalOnDemandViewModel(plan);
        }
    }
}
