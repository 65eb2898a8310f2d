// Part of the back-end's stand-in: the member's training plans, their rows and exercises.
using System.Text.Json.Nodes;

namespace Server
{
    public static class PlanesEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            // A plan is only shown to the member it belongs to.
            JsonObject Plan(HttpContext context, string id)
            {
                return store.List("planes").FirstOrDefault(p => (string)p["Id"] == id && (string)p["socio"] == (string)Api.Socio(context)["id"]);
            }

            app.MapGet("/api/planes", (HttpContext context) =>
            {
                var planes = new JsonArray();
                foreach (var p in store.List("planes").Where(p => (string)p["socio"] == (string)Api.Socio(context)["id"]))
                {
                    planes.Add(new JsonObject { ["Id"] = (string)p["Id"], ["Plan"] = (string)p["Plan"], ["Fecha"] = (string)p["Fecha"] });
                }
                return Results.Json(planes);
            });

            app.MapGet("/api/subplanes", (HttpContext context, string plan) =>
            {
                if (Plan(context, plan) == null)
                {
                    return Api.Mensaje(400, "No se encontró el plan.");
                }
                var filas = new JsonArray();
                foreach (var s in store.List("subplanes").Where(s => (string)s["idplan"] == plan))
                {
                    filas.Add(new JsonObject { ["Id"] = (string)s["Id"], ["Plan"] = (string)s["Plan"], ["Tipo"] = (string)s["Tipo"], ["Imagen"] = (string)s["Imagen"] });
                }
                return Results.Json(filas);
            });

            // The exercise shares its Id with the plan's row it explains.
            app.MapGet("/api/ejercicio", (HttpContext context, string id) =>
            {
                var fila = store.Find("subplanes", "Id", id);
                var ejercicio = store.Find("ejercicios", "Id", id);
                if (fila == null || ejercicio == null || Plan(context, (string)fila["idplan"]) == null)
                {
                    return Api.Mensaje(400, "No se encontró el ejercicio.");
                }
                return Results.Json(ejercicio);
            });
        }
    }
}
