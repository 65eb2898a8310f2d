/*
 * Deserializes items with id, titulo, imagen and url keys. ImagenConvert is a Xamarin.Forms
 * ImageSource that JSON skips, so it stays null until assigned.
 */
using Xamarin.Forms;

namespace CalriRix.Models
{
    public class HomeModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("titulo")]
        public string Titulo { get; set; }

        [Newtonsoft.Json.JsonProperty("imagen")]
        public string Imagen { get; set; }

        [Newtonsoft.Json.JsonProperty("url")]
        public string Url { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public ImageSource ImagenConvert { get; set; }        
    }
}
