// Part of the back-end's stand-in: the on-demand categories and their classes.
using System.Text.Json.Nodes;

namespace Server
{
    public static class OnDemandEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/ondemand", () => Results.Json(store.Data["ondemand"]));

            app.MapGet("/api/clases", (string id) =>
            {
                var clases = new JsonArray();
                foreach (var c in store.List("clases").Where(c => (string)c["categoria"] == id))
                {
                    var clase = c.DeepClone().AsObject();
                    clase.Remove("categoria");
                    clases.Add(clase);
                }
                return Results.Json(clases);
            });
        }
    }
}
