/*
 * Describes a sede with name, address and logo, read from JSON keys and storable with SQLite.
 */
using Newtonsoft.Json;
using SQLite;
using Xamarin.Forms;

namespace CalriRix.Models
{
    public class SedesTurnosModel
    {
        [JsonProperty("sede")]
        public string Sede { get; set; }
        [JsonProperty("sede_nombre")]
        public string Sede_nombre { get; set; }
        [JsonProperty("sede_domicilio")]
        public string Sede_domicilio { get; set; }
        [JsonProperty("sede_logo")]
        public string Sede_logo { get; set; }

        /// <summary>
        /// Both attributes keep these display values out of the table and the JSON, so code must
        /// set them.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public ImageSource ImageConvert { get; set; }


        [Ignore]
        [JsonIgnore]
        public int Alto { get; set; }

        [Ignore]
        [JsonIgnore]
        public int Ancho { get; set; }
    }
}
