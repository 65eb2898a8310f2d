/*
 * Holds one class, set once at construction, for a popup to bind; Plan never changes.
 */
using CalriRix.Models;

namespace CalriRix.ViewModels.MasterPrincipal.Vivo
{
    public class PopModalVivoPageViewModel : BaseViewModel
    {
        public ReservaTurnosModel Plan { get; }

        public PopModalVivoPageViewModel(ReservaTurnosModel plan)
        {
            Plan = plan;
        }
    }
}
