/*
 * Maps one JSON object of string fields, each under a key spelled exactly like its property. It
 * also carries ImageConvert, an ImageSource that the serializer skips so it can be filled on the
 * device.
 */
using Newtonsoft.Json;
using Xamarin.Forms;

namespace CalriRix.Models
{
    public class PlanEntrenamientoEjercicios
    {
        [JsonProperty("Ejercicio")]
        public string Ejercicio { get; set; }
        [JsonProperty("Etapa")]
        public string Etapa { get; set; }
        [JsonProperty("Series")]
        public string Series { get; set; }
        [JsonProperty("Repeticiones")]
        public string Repeticiones { get; set; }
        [JsonProperty("Peso")]
        public string Peso { get; set; }
        [JsonProperty("Tiempo")]
        public string Tiempo { get; set; }
        [JsonProperty("Pausa")]
        public string Pausa { get; set; }
        [JsonProperty("Comentario")]
        public string Comentario { get; set; }
        [JsonProperty("Video")]
        public string Video { get; set; }
        [JsonProperty("Imagen")]
        public string Imagen { get; set; }

        /// <summary>
        /// JsonIgnore keeps this ImageSource out of both reading and writing JSON, so it stays null
        /// until code sets it.
        /// </summary>
        [JsonIgnore]
        public ImageSource ImageConvert { get; set; }
    }
}
