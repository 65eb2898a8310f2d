/*
 * A survey with no reservation: it sends an empty idreserva and shows the survey's own title.
 */
namespace CalriRix.ViewModels.MasterPrincipal.Experiencia
{
    public class ExperienciaEncuestaPageViewModel : EncuestaViewModel
    {
        public ExperienciaEncuestaPageViewModel(string idEncuesta)
            : base(idEncuesta, "", null)
        {
        }
    }
}
