namespace CalriRix.Models
{
    /// <summary>
    /// A class of the timetable on one date, as listed, detailed and streamed live.
    /// </summary>
    public class ReservaTurnosModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("inicio")]
        public string Inicio { get; set; }

        [Newtonsoft.Json.JsonProperty("descripcion_concepto")]
        public string DescripcionConcepto { get; set; }

        [Newtonsoft.Json.JsonProperty("sala")]
        public string Sala { get; set; }

        [Newtonsoft.Json.JsonProperty("instructor")]
        public string Instructor { get; set; }

        [Newtonsoft.Json.JsonProperty("descripcion")]
        public string Descripcion { get; set; }

        [Newtonsoft.Json.JsonProperty("informacion")]
        public string Informacion { get; set; }

        /// <summary>
        /// Places still free on that date.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cupo")]
        public int Cupo { get; set; }

        [Newtonsoft.Json.JsonProperty("lista_espera")]
        public int ListaEspera { get; set; }

        /// <summary>
        /// "S" when the places are picked on the room grid (LayoutTurnosPage).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("layout")]
        public string Layout { get; set; }

        [Newtonsoft.Json.JsonProperty("photo")]
        public string Photo { get; set; }

        /// <summary>
        /// The stream's address of a live class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("canal")]
        public string Canal { get; set; }
    }
}
