/*
 * Holds a JSON record with idEncuesta, titulo and yavoto strings, plus a flag used only in memory.
 */
namespace CalriRix.Models
{
    public class ExperienciasModel
    {
        [Newtonsoft.Json.JsonProperty("idEncuesta")]
        public string IdEncuesta { get; set; }

        [Newtonsoft.Json.JsonProperty("titulo")]
        public string Titulo { get; set; }

        [Newtonsoft.Json.JsonProperty("yavoto")]
        public string YaVoto { get; set; }

        /// <summary>
        /// Newtonsoft.Json skips this property, so it stays false after deserialization until code
        /// sets it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsVisible { get; set; }

    }
}
