// Part of the back-end's stand-in: the gym's data, loaded from seed.json and changed in memory.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace Server
{
    public class Store
    {
        public readonly JsonObject Data;

        public Store(string path)
        {
            Data = JsonNode.Parse(File.ReadAllText(path)).AsObject();
            // Seeded reservations name their day relative to the day the server starts.
            foreach (var reserva in List("reservas"))
            {
                reserva["fecha"] = Fecha(DateTime.Today.AddDays((int)reserva["dia"]));
            }
        }

        public IEnumerable<JsonObject> List(string name)
        {
            return Data[name].AsArray().Select(n => n.AsObject());
        }

        public JsonObject Find(string name, string key, string value)
        {
            return List(name).FirstOrDefault(o => (string)o[key] == value);
        }

        public void Add(string name, JsonObject item)
        {
            Data[name].AsArray().Add(item);
        }

        /// <summary>
        /// A member's session token, derived from the credentials, so it outlives a restart.
        /// </summary>
        public static string Token(JsonObject socio)
        {
            var bytes = SHA256.HashData(Encoding.UTF8.GetBytes((string)socio["usuario"] + ":" + (string)socio["clave"]));
            return Convert.ToHexString(bytes);
        }

        /// <summary>
        /// A contract is current until the end of its vigenciah.
        /// </summary>
        public static bool Vigente(JsonObject socio)
        {
            return socio["vigenciah"] != null
                && DateTime.ParseExact((string)socio["vigenciah"], "dd/MM/yyyy", CultureInfo.InvariantCulture) >= DateTime.Today;
        }

        /// <summary>
        /// Dates in queries and reservations travel as yyyy-MM-dd.
        /// </summary>
        public static string Fecha(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static DateTime Dia(string fecha)
        {
            return DateTime.ParseExact(fecha, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A reservation is past from the day after its class.
        /// </summary>
        public static bool Pasada(JsonObject reserva)
        {
            return string.CompareOrdinal((string)reserva["fecha"], Fecha(DateTime.Today)) < 0;
        }
    }
}
