using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.OnDemand;
using CalriRix.Views.Principal.Plan;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal
{
    public class MasterPrincipalPageViewModel : BaseViewModel
    {
        public List<MenuLateral> ListMenu { get; }

        public ICommand ItemClickCommand { get; }

        public MasterPrincipalPageViewModel()
        {
            ListMenu = new List<MenuLateral>
            {
                new MenuLateral { id = 8, TitleMenu = "Mis Planes", ImageMenu = "planes.png" },
                new MenuLateral { id = 9, TitleMenu = "On Demand", ImageMenu = "ondemand.png" },
            };
            ItemClickCommand = new Command<MenuLateral>(ItemClick);
        }

        async void ItemClick(MenuLateral menu)
        {
            Page page;
            switch (menu.id)
            {
                case 8: page = new PlanesPage(); break;
                case 9: page = new OnDemandPage(); break;
                default:
                    return;
            }
            await MainPage.Navigation.PushAsync(page);
        }
    }
}
