using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.MisIndicadores;
using CalriRix.Views.Principal.MisTurnos;
using CalriRix.Views.Principal.Vivo;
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
                new MenuLateral { id = 4, TitleMenu = "Reservas de turnos", ImageMenu = "turnos.png" },
                new MenuLateral { id = 10, TitleMenu = "Clases en vivo", ImageMenu = "vivo.png" },
                new MenuLateral { id = 11, TitleMenu = "Indicadores", ImageMenu = "indicadores.png" },
            };
            ItemClickCommand = new Command<MenuLateral>(ItemClick);
        }

        async void ItemClick(MenuLateral menu)
        {
            Page page;
            switch (menu.id)
            {
                case 4: page = new SedesTurnosPage(); break;
                case 10: page = new SedesVivoPage(); break;
                case 11: page = new SedesIndicadoresPage(); break;
                default:
                    return;
            }
            await MainPage.Navigation.PushAsync(page);
        }
    }
}
