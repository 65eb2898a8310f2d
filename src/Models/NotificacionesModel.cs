/*
 * Deserializes a JSON record with titulo, fecha, texto, evento and responde keys into strings.
 * fecha is not parsed as a date, and responde is text rather than a boolean.
 */
namespace CalriRix.Models
{
    public class NotificacionesModel
    {
        [Newtonsoft.Json.JsonProperty("titulo")]
        public string Titulo { get; set; }

        [Newtonsoft.Json.JsonProperty("fecha")]
        public string Fecha { get; set; }

        [Newtonsoft.Json.JsonProperty("texto")]
        public string Texto { get; set; }

        [Newtonsoft.Json.JsonProperty("evento")]
        public string Evento { get; set; }

        [Newtonsoft.Json.JsonProperty("responde")]
        public string  Responde { get; set; }
    }
}
