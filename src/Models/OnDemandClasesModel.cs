/*
 * Serves as a JSON target and a SQLite row keyed by id, with clase and photo strings.
 */
using SQLite;
using Xamarin.Forms;

namespace CalriRix.Models
{
    public class OnDemandClasesModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        [PrimaryKey]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("clase")]
        public string Clase { get; set; }

        [Newtonsoft.Json.JsonProperty("photo")]
        public string Photo { get; set; }

        /// <summary>
        /// Both JSON and SQLite skip this property, so it stays null until assigned.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [Ignore]
        public ImageSource ImageConvert { get; set; }
    }
}
