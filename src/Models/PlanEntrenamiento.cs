/*
 * One plan from the server, with Id, Plan and Fecha each read as a string from its same-named key.
 */
using Newtonsoft.Json;

namespace CalriRix.Models
{
    public class PlanEntrenamiento
    {
        [JsonProperty("Id")]
        public string Id { get; set; }
        [JsonProperty("Plan")]
        public string Plan { get; set; }
        [JsonProperty("Fecha")]
        public string Fecha { get; set; }
    }
}
