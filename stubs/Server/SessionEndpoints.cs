// Part of the back-end's stand-in: signing in and the list of sedes.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc;

namespace Server
{
    public static class SessionEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/login", ([FromBody] JsonObject body) =>
            {
                var socio = store.Find("socios", "usuario", (string)body["usuario"]);
                if (socio == null || (string)socio["clave"] != (string)body["clave"])
                {
                    return Api.Mensaje(400, "Usuario o clave incorrectos.");
                }
                return Results.Json(new JsonObject { ["token"] = Store.Token(socio) });
            });

            app.MapGet("/api/sedes", () => Results.Json(store.Data["sedes"]));
        }
    }
}
