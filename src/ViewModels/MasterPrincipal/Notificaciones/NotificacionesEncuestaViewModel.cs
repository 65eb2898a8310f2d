/*
 * Builds a survey view model from a survey id alone, other base arguments empty.
 */
namespace CalriRix.ViewModels.MasterPrincipal.Notificaciones
{
    public class NotificacionesEncuestaViewModel : EncuestaViewModel
    {
        public NotificacionesEncuestaViewModel(string idEncuesta)
            : base(idEncuesta, "", null)
        {
        }
    }
}
