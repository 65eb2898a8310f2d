/*
 * Holds one record that Newtonsoft.Json reads from the JSON keys sector, posicion, icono and
 * estado, keeping each as a string with no parsing or checks.
 */
namespace CalriRix.Models
{
    public class DetailTurnosSalasModel
    {
        [Newtonsoft.Json.JsonProperty("sector")]
        public string Sector { get; set; }

        [Newtonsoft.Json.JsonProperty("posicion")]
        public string Posicion { get; set; }

        [Newtonsoft.Json.JsonProperty("icono")]
        public string Icono { get; set; }

        [Newtonsoft.Json.JsonProperty("estado")]
        public string Estado { get; set; }
    }
}
