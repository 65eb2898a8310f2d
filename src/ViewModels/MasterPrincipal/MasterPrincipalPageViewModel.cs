/*
 * Builds the side menu's eleven entries once, in the constructor. On a tap, it maps the entry's id
 * to a newly built page and pushes it onto the app's navigation page. Each tap creates a fresh
 * page instance, even when the same entry is chosen again.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.MiPerfil;
using CalriRix.Views.Principal.MisBeneficios;
using CalriRix.Views.Principal.MisContratos;
using CalriRix.Views.Principal.MisIndicadores;
using CalriRix.Views.Principal.MisNotificaciones;
using CalriRix.Views.Principal.MisReservas;
using CalriRix.Views.Principal.MisTurnos;
using CalriRix.Views.Principal.OnDemand;
using CalriRix.Views.Principal.Plan;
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
            // The id, not the position, picks the page, so reordering entries keeps them working
            // as long as each id still matches its case in ItemClick.
            ListMenu = new List<MenuLateral>
            {
                new MenuLateral { id = 1, TitleMenu = "Mi Perfil", ImageMenu = "perfil.png" },
                new MenuLateral { id = 2, TitleMenu = "Mis Contratos", ImageMenu = "contratos.png" },
                new MenuLateral { id = 3, TitleMenu = "Mis Beneficios", ImageMenu = "beneficios.png" },
                new MenuLateral { id = 4, TitleMenu = "Reservas de turnos", ImageMenu = "turnos.png" },
                new MenuLateral { id = 5, TitleMenu = "Mis Reservas", ImageMenu = "reservas.png" },
                new MenuLateral { id = 6, TitleMenu = "Mis Experiencias", ImageMenu = "experiencias.png" },
                new MenuLateral { id = 7, TitleMenu = "Notificaciones", ImageMenu = "notificaciones.png" },
                new MenuLateral { id = 8, TitleMenu = "Mis Planes", ImageMenu = "planes.png" },
                new MenuLateral { id = 9, TitleMenu = "On Demand", ImageMenu = "ondemand.png" },
                new MenuLateral { id = 10, TitleMenu = "Clases en vivo", ImageMenu = "vivo.png" },
                new MenuLateral { id = 11, TitleMenu = "Indicadores", ImageMenu = "indicadores.png" },
            };
            // Command<MenuLateral> passes the tapped entry in as its parameter.
            ItemClickCommand = new Command<MenuLateral>(ItemClick);
        }

        async void ItemClick(MenuLateral menu)
        {
            Page page;
            // Ids 1 to 11 match the list above. For example, id 4, "Reservas de turnos", opens
            // SedesTurnosPage, and id 10, "Clases en vivo", opens SedesVivoPage.
            switch (menu.id)
            {
                case 1: page = new MiPerfilPage(); break;
                case 2: page = new MisContratosPage(); break;
                case 3: page = new MisBeneficiosPage(); break;
                case 4: page = new SedesTurnosPage(); break;
                case 5: page = new MisReservasPage(); break;
                case 6: page = new MisExperecienciasPage(); break;
                case 7: page = new MisNotificacionesPage(); break;
                case 8: page = new PlanesPage(); break;
                case 9: page = new OnDemandPage(); break;
                case 10: page = new SedesVivoPage(); break;
                case 11: page = new SedesIndicadoresPage(); break;
                // An id with no case returns before the push, so nothing opens.
                default:
                    return;
            }
            // The push goes through Application.Current.MainPage, which App sets to a
            // NavigationPage, so PushAsync has a stack to push onto.
            await MainPage.Navigation.PushAsync(page);
        }
    }
}
