namespace CalriRix.ViewModels.MasterPrincipal.MisReservas
{
    /// <summary>
    /// One question of a reservation's health declaration.
    /// </summary>
    public class MisReservasDDJJEncuestaPageViewModel : EncuestaViewModel
    {
        public MisReservasDDJJEncuestaPageViewModel(string idEncuesta, string idReserva)
            : base(idEncuesta, idReserva, null)
        {
        }
    }
}
