using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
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
            };
            ItemClickCommand = new Command<MenuLateral>(ItemClick);
        }

        async void ItemClick(MenuLateral menu)
        {
            Page page;
            switch (menu.id)
            {
                default:
                    return;
            }
            await MainPage.Navigation.PushAsync(page);
        }
    }
}
