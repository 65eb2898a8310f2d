/*
 * Maps the JSON keys idEncuesta, titulo, idrespuesta and respuesta onto string properties; the key
 * idrespuesta is all lower case, unlike idEncuesta.
 */
namespace CalriRix.Models
{
    public class ExperienciasEncuestaModel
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
