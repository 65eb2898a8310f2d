namespace CalriRix.ViewModels.MasterPrincipal.MisReservas
{
    /// <summary>
    /// The rating of a class taken: its title is the class's name.
    /// </summary>
    public class ReservasEncuestaPageViewModel : EncuestaViewModel
    {
        public ReservasEncuestaPageViewModel(string id, string idReserva, string concepto)
            : base(id, idReserva, concepto)
        {
        }
    }
}
