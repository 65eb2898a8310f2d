/*
 * Maps a JSON record with nine keys onto string properties through Newtonsoft.Json. Values that
 * look like flags, such as hab_encuesta, yaCalifico, permiso and ddjj_digital, stay strings, so
 * callers compare text rather than booleans.
 */
namespace CalriRix.Models
{
    public class HistorialReservaModel
    {
        [Newtonsoft.Json.JsonProperty("descripcion_concepto")]
        public string DescripcionConcepto { get; set; }

        /// <summary>
        /// fecha stays raw text and is not parsed as a date.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("fecha")]
        public string Fecha { get; set; }

        /// <summary>
        /// idreserva and id come from separate JSON keys, and nothing here links them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("idreserva")]
        public string IdReserva { get; set; }

        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("estado")]
        public string Estado { get; set; }

        [Newtonsoft.Json.JsonProperty("hab_encuesta")]
        public string Hab_encuesta { get; set; }

        [Newtonsoft.Json.JsonProperty("yaCalifico")]
        public string YaCalifico { get; set; }

        [Newtonsoft.Json.JsonProperty("permiso")]
        public string Permiso { get; set; }

        [Newtonsoft.Json.JsonProperty("ddjj_digital")]
        public string DDJJ_digital { get; set; }

    }
}
