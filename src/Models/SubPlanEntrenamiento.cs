/*
 * Plan entry with a type and an image string, keyed by ID, mapped from JSON and stored with
 * SQLite.
 */
using Newtonsoft.Json;
using SQLite;
using Xamarin.Forms;

namespace CalriRix.Models
{
    public class SubPlanEntrenamiento
    {
        /// <summary>
        /// The JSON key Id maps to ID, which SQLite uses as the primary key, so each stored row
        /// needs a distinct ID.
        /// </summary>
        [JsonProperty("Id")]
        [PrimaryKey]
        public string ID { get; set; }
        [JsonProperty("Plan")]
        public string Plan { get; set; }
        [JsonProperty("Tipo")]
        public string Tipo { get; set; }
        [JsonProperty("Imagen")]
        public string Imagen { get; set; }

        [Ignore]
        [JsonIgnore]
        public ImageSource ImageConvert { get; set; }

        [Ignore]
        [JsonIgnore]
        public bool  IsVisibleImage { get; set; }

        [Ignore]
        [JsonIgnore]
        public bool IsVisibleText { get; set; }

    }
}
