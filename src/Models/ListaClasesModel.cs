/*
 * Serves as both a Newtonsoft.Json target and a SQLite table row: the eight string fields come
 * from JSON and are stored, while the image and size properties are left out of both.
 */
using SQLite;
using Xamarin.Forms;

namespace CalriRix.Models
{
    public class ListaClasesModel
    {
        /// <summary>
        /// Clase is the SQLite primary key, so two rows sharing a clase value cannot both be
        /// stored.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("clase")]
        [PrimaryKey]
        public string Clase { get; set; }

        [Newtonsoft.Json.JsonProperty("fecha")]
        public string Fecha { get; set; }

        [Newtonsoft.Json.JsonProperty("hora")]
        public string Hora { get; set; }

        [Newtonsoft.Json.JsonProperty("instructor")]
        public string Instructor { get; set; }

        [Newtonsoft.Json.JsonProperty("link")]
        public string Link { get; set; }

        [Newtonsoft.Json.JsonProperty("photo")]
        public string Photo { get; set; }

        [Newtonsoft.Json.JsonProperty("subtitulo")]
        public string Subtitulo { get; set; }

        [Newtonsoft.Json.JsonProperty("descripcion")]
        public string Descripcion { get; set; }


        /// <summary>
        /// Ignore keeps SQLite from mapping the ImageSource to a column, and JsonIgnore keeps it
        /// out of JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [Ignore]
        public ImageSource ImageConvert { get; set; }

        /// <summary>
        /// Alto and Ancho default to zero and are neither read from JSON nor stored.
        /// </summary>
        [Ignore]
        [Newtonsoft.Json.JsonIgnore]
        public int Alto { get; set; }

        [Ignore]
        [Newtonsoft.Json.JsonIgnore]
        public int Ancho { get; set; }
    }


}
