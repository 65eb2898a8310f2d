/*
 * JSON reply carrying a numeric status_code and a mensaje text from the server.
 */
using Newtonsoft.Json;
namespace CalriRix.Models
{
    public class ResponseModel
    {
        [JsonProperty("status_code")]
        public int StatusCode { get; set; }
        [JsonProperty("mensaje")]
        public string Mensaje { get; set; }
    }
}
