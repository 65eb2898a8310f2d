/*
 * Maps a JSON response whose status_code is read as an int, with codigo_qr and mensaje strings.
 */
namespace CalriRix.Models
{
    public class ReservaPermisoModel
    {
        /// <summary>
        /// If status_code is missing, StatusCode stays 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status_code")]
        public int StatusCode { get; set; }

        [Newtonsoft.Json.JsonProperty("codigo_qr")]
        public string CodigoQr { get; set; }

        [Newtonsoft.Json.JsonProperty("mensaje")]
        public string Mensaje { get; set; }



    }
}
