// Part of the back-end's stand-in: the member's profile, contract and credential, and the benefits.
using System.Globalization;
using System.Text.Json.Nodes;

namespace Server
{
    public static class SocioEndpoints
    {
        static readonly string[] Perfil =
        {
            "nombre", "nrosocio", "categoria", "sistema_puntos_categoria", "sistema_puntos_vigencia",
            "sistema_puntos_puntos", "domicilio", "telefono", "celular", "fechanacimiento", "email", "imagen"
        };

        static readonly string[] Socio = { "nombre", "nrosocio", "categoria", "imagen", "dni", "color", "colorcarnet", "colortexto", "ddjj", "ddjjlabel" };

        static readonly string[] Contrato = { "contrato", "actividad", "vigenciad", "vigenciah", "totalclases" };

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/perfil", (HttpContext context) => Results.Json(Copy(Api.Socio(context), Perfil)));

            app.MapGet("/api/contratos", (HttpContext context) =>
            {
                var socio = Api.Socio(context);
                var contratos = Copy(socio, Store.Vigente(socio) ? Socio.Concat(Contrato).ToArray() : Socio);
                contratos["logo"] = (string)store.Find("sedes", "sede", (string)socio["sede"])["sede_logo"];

                // Attendance: the member's reservations of days gone by.
                var pasadas = store.List("reservas")
                    .Where(r => (string)r["socio"] == (string)socio["id"] && Store.Pasada(r))
                    .OrderBy(r => (string)r["fecha"])
                    .ToList();
                contratos["asistencias"] = pasadas.Count.ToString(CultureInfo.InvariantCulture);
                if (pasadas.Count > 0)
                {
                    var ultima = pasadas.Last();
                    var fecha = Store.Dia((string)ultima["fecha"]);
                    contratos["ultimaclase"] = (string)store.Find("turnos", "id", (string)ultima["turno"])["descripcion_concepto"]
                        + " " + fecha.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                }
                return Results.Json(contratos);
            });

            app.MapGet("/api/beneficios", () => Results.Json(store.Data["beneficios"]));
        }

        static JsonObject Copy(JsonObject socio, string[] keys)
        {
            var copy = new JsonObject();
            foreach (var key in keys)
            {
                copy[key] = socio[key]?.DeepClone();
            }
            return copy;
        }
    }
}
