/*
 * Holds the member's contract and card data as the server's JSON sends it. Newtonsoft.Json maps
 * each lowercase key to a property, and every value, counts and colours included, arrives as a
 * string. ContratosViewModel and CredencialViewModel both fill it from the same "contratos" call,
 * each reading the fields it shows.
 */
namespace CalriRix.Models
{
    public class ContratosModel
    {
        [Newtonsoft.Json.JsonProperty("nombre")]
        public string Nombre { get; set; }

        [Newtonsoft.Json.JsonProperty("nrosocio")]
        public string Nrosocio { get; set; }

        [Newtonsoft.Json.JsonProperty("categoria")]
        public string Categoria { get; set; }

        /// <summary>
        /// Absent when the member has no current contract.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("contrato")]
        public string Contrato { get; set; }

        [Newtonsoft.Json.JsonProperty("actividad")]
        public string Actividad { get; set; }

        /// <summary>
        /// ContratosViewModel joins Vigenciad and Vigenciah into one text: values "x" and "y" give
        /// "x al y".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("vigenciad")]
        public string Vigenciad { get; set; }

        [Newtonsoft.Json.JsonProperty("vigenciah")]
        public string Vigenciah { get; set; }

        [Newtonsoft.Json.JsonProperty("totalclases")]
        public string TotalClases { get; set; }

        [Newtonsoft.Json.JsonProperty("asistencias")]
        public string Asistencias { get; set; }

        [Newtonsoft.Json.JsonProperty("ultimaclase")]
        public string UltimaClase { get; set; }

        [Newtonsoft.Json.JsonProperty("ddjj")]
        public string DDJJ { get; set; }

        [Newtonsoft.Json.JsonProperty("ddjjlabel")]
        public string DDJJLabel { get; set; }

        /// <summary>
        /// Imagen and Logo are passed to ImageConvert.ConvertToBase to become the images the pages
        /// bind to.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imagen")]
        public string Imagen { get; set; }

        [Newtonsoft.Json.JsonProperty("dni")]
        public string Dni { get; set; }

        [Newtonsoft.Json.JsonProperty("logo")]
        public string Logo { get; set; }

        /// <summary>
        /// Color, ColorCarnet and ColorTexto go through Color.FromHex in CredencialViewModel, so
        /// they must be hex colour text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("color")]
        public string Color { get; set; }

        [Newtonsoft.Json.JsonProperty("colorcarnet")]
        public string ColorCarnet { get; set; }

        [Newtonsoft.Json.JsonProperty("colortexto")]
        public string ColorTexto { get; set; }
    }
}
