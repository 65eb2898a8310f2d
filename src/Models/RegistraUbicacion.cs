/*
 * Reads only the status key of a JSON response, as a string.
 */
namespace CalriRix.Models
{
    public class RegistraUbicacion
    {
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }
    }
}
