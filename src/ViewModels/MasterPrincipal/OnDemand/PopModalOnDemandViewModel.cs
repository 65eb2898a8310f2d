/*
 * Holds one on-demand class, given at construction, as the Plan property a popup page binds to.
 */
using CalriRix.Models;

namespace CalriRix.ViewModels.MasterPrincipal.OnDemand
{
    public class PopModalOnDemandViewModel : BaseViewModel
    {
        ListaClasesModel plan;
        public ListaClasesModel Plan
        {
            get { return plan; }
            set { SetProperty(ref plan, value); }
        }

        public PopModalOnDemandViewModel(ListaClasesModel plan)
        {
            Plan = plan;
        }
    }
}
