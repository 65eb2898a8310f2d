/*
 * Holds one exercise, given at construction, as the Plan property a popup page binds to for
 * display.
 */
using CalriRix.Models;

namespace CalriRix.ViewModels.MasterPrincipal.Plan
{
    public class PopModalEjerciciosPageViewModel : BaseViewModel
    {
        PlanEntrenamientoEjercicios plan;
        public PlanEntrenamientoEjercicios Plan
        {
            get { return plan; }
            set { SetProperty(ref plan, value); }
        }

        public PopModalEjerciciosPageViewModel(PlanEntrenamientoEjercicios plan)
        {
            Plan = plan;
        }
    }
}
