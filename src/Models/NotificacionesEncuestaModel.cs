/*
 * Has the same four JSON keys and string properties as ExperienciasEncuestaModel: idEncuesta,
 * titulo, idrespuesta and respuesta.
 */
namespace CalriRix.Models
{
    public class NotificacionesEncuestaModel
    {
        [Newtonsoft.Json.JsonProperty("idEncuesta")]
        public string IdEncuesta { get; set; }

        [Newtonsoft.Json.JsonProperty("titulo")]
        public string Titulo { get; set; }

        [Newtonsoft.Json.JsonProperty("idrespuesta")]
        public string Idrespuesta { get; set; }

        [Newtonsoft.Json.JsonProperty("respuesta")]
        public string Respuesta { get; set; }
    }
}
