/*
 * Loads the member's notifications and lets each card open its survey. The constructor wires the
 * two commands and starts the first load, and IsBusyCommand runs the same load again. Each load
 * raises IsBussy, replaces the list, recomputes btnEncuestaIsEnabled, then lowers IsBussy. A tap
 * on a card's Encuesta button passes that card's notification to Encuesta, which either warns or
 * pushes the survey page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.MisNotificaciones;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Notificaciones
{
    public class NotificacionesViewModel : BaseViewModel
    {
        bool isBussy;
        public bool IsBussy
        {
            get { return isBussy; }
            set { SetProperty(ref isBussy, value); }
        }

        List<NotificacionesModel> listNotificaciones;
        public List<NotificacionesModel> ListNotificaciones
        {
            get { return listNotificaciones; }
            set { SetProperty(ref listNotificaciones, value); }
        }

        NotificacionesModel selectedItemNotificaciones;
        public NotificacionesModel SelectedItemNotificaciones
        {
            get { return selectedItemNotificaciones; }
            set { SetProperty(ref selectedItemNotificaciones, value); }
        }

        bool encuestaIsEnabled;
        /// <summary>
        /// The page shows the Encuesta button on every card when some notification has a survey
        /// to answer; the command then checks the notification of its card.
        /// </summary>
        public bool btnEncuestaIsEnabled
        {
            get { return encuestaIsEnabled; }
            set { SetProperty(ref encuestaIsEnabled, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand EncuestaCommand { get; }

        public NotificacionesViewModel()
        {
            IsBusyCommand = new Command(LoadNotificaciones);
            EncuestaCommand = new Command<NotificacionesModel>(Encuesta);
            LoadNotificaciones();
        }

        async void LoadNotificaciones()
        {
            // IsBussy is lowered again even when Get yields null; in that case the list and the
            // button flag keep their previous values.
            IsBussy = true;
            var notificaciones = await Get<List<NotificacionesModel>>("notificaciones");
            if (notificaciones != null)
            {
                ListNotificaciones = notificaciones;
                // Only an exact "S" counts: with responses "N", "S", "s" the flag is true, and
                // with "N", "s" it is false.
                btnEncuestaIsEnabled = notificaciones.Any(n => n.Responde == "S");
            }
            IsBussy = false;
        }

        async void Encuesta(NotificacionesModel notificacion)
        {
            if (notificacion.Responde != "S")
            {
                await Alert("Esta notificación no tiene una encuesta para responder.");
                return;
            }
            // The survey page receives the notification's Evento, not the notification itself.
            await MainPage.Navigation.PushAsync(new MisNotificacionesEncuestaPage(notificacion.Evento));
        }
    }
}
