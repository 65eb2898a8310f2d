/*
 * Carries a member's profile from the server's JSON, with each key mapped by Newtonsoft.Json onto
 * a string property. The birth date, phone numbers and points stay as text, so any parsing or
 * formatting falls to whatever displays them.
 */
namespace CalriRix.Models
{
    public class PerfilModel
    {
        [Newtonsoft.Json.JsonProperty("nombre")]
        public string Nombre { get; set; }

        [Newtonsoft.Json.JsonProperty("nrosocio")]
        public string Nrosocio { get; set; }

        [Newtonsoft.Json.JsonProperty("categoria")]
        public string Categoria { get; set; }

        /// <summary>
        /// The three sistema_puntos keys keep their underscores in both the JSON and the property
        /// names.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sistema_puntos_categoria")]
        public string Sistema_puntos_categoria { get; set; }

        [Newtonsoft.Json.JsonProperty("sistema_puntos_vigencia")]
        public string Sistema_puntos_vigencia { get; set; }

        [Newtonsoft.Json.JsonProperty("sistema_puntos_puntos")]
        public string Sistema_puntos_puntos { get; set; }

        [Newtonsoft.Json.JsonProperty("domicilio")]
        public string Domicilio { get; set; }

        [Newtonsoft.Json.JsonProperty("telefono")]
        public string Telefono { get; set; }

        [Newtonsoft.Json.JsonProperty("celular")]
        public string Celular { get; set; }

        [Newtonsoft.Json.JsonProperty("fechanacimiento")]
        public string Fechanacimiento { get; set; }

        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Imagen is kept as plain text here, while ContratosModel's field of the same name is
        /// turned into an image through ImageConvert.ConvertToBase.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imagen")]
        public string Imagen { get; set; }
    }
}
