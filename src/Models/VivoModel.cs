/*
 * JSON reply with status_code, habilita, concepto and mensaje, all strings, including status_code,
 * which ResponseModel reads as an int.
 */
using Newtonsoft.Json;

namespace CalriRix.Models
{
    public class VivoModel
    {
        [JsonProperty("status_code")]
        public string StatusCode { get; set; }
        [JsonProperty("habilita")]
        public string Habilita { get; set; }
        [JsonProperty("concepto")]
        public string Concepto { get; set; }
        [JsonProperty("mensaje")]
        public string Mensaje { get; set; }
    }
}
