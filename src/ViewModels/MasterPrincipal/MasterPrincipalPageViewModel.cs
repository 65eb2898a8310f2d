using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.MiPerfil;
using CalriRix.Views.Principal.MisBeneficios;
using CalriRix.Views.Principal.MisContratos;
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
                new MenuLateral { id = 1, TitleMenu = "Mi Perfil", ImageMenu = "perfil.png" },
                new MenuLateral { id = 2, TitleMenu = "Mis Contratos", ImageMenu = "contratos.png" },
                new MenuLateral { id = 3, TitleMenu = "Mis Beneficios", ImageMenu = "beneficios.png" },
            };
            ItemClickCommand = new Command<MenuLateral>(ItemClick);
        }

        async void ItemClick(MenuLateral menu)
        {
            Page page;
            switch (menu.id)
            {
                case 1: page = new MiPerfilPage(); break;
                case 2: page = new MisContratosPage(); break;
                case 3: page = new MisBeneficiosPage(); break;
                default:
                    return;
            }
            await MainPage.Navigation.PushAsync(page);
        }
    }
}
