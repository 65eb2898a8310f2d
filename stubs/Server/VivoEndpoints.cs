// Part of the back-end's stand-in: the live classes of each sede by date, and who may watch them.
using System.Text.Json.Nodes;

namespace Server
{
    public static class VivoEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/vivo", (string sede, string fecha) =>
            {
                var clases = store.List("vivo")
                    .Where(v => TurnosEndpoints.SeDicta(v, sede, Store.Dia(fecha)))
                    .Select(v => (JsonNode)new JsonObject
                    {
                        ["id"] = (string)v["id"],
                        ["inicio"] = (string)v["inicio"],
                        ["descripcion_concepto"] = (string)v["descripcion_concepto"],
                        ["sala"] = (string)v["sala"],
                        ["instructor"] = (string)v["instructor"],
                        ["canal"] = (string)v["canal"]
                    });
                return Results.Json(new JsonArray(clases.ToArray()));
            });

            // Only a member with a current contract may watch.
            app.MapGet("/api/habilitavivo", (HttpContext context, string id) =>
            {
                var vigente = Store.Vigente(Api.Socio(context));
                return Results.Json(new JsonObject
                {
                    ["status_code"] = "200",
                    ["habilita"] = vigente ? "S" : "N",
                    ["concepto"] = (string)store.Find("vivo", "id", id)["descripcion_concepto"],
                    ["mensaje"] = vigente ? "" : "Para ver las clases en vivo necesitás un contrato vigente."
                });
            });
        }
    }
}
