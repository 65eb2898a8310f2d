// Part of the back-end's stand-in: recovering a password and registering a new member.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc;

namespace Server
{
    public static class RegistroEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/recuperaclave", ([FromBody] JsonObject body) =>
            {
                var socio = store.Find("socios", "usuario", (string)body["usuario"]);
                if (socio == null || (string)socio["dni"] != (string)body["documento"])
                {
                    return Api.Mensaje(400, "El usuario y el documento no corresponden a ningún socio.");
                }
                var email = (string)socio["email"];
                return Api.Mensaje(200, "Te enviamos tu clave a tu correo " + email[0] + "***" + email.Substring(email.IndexOf('@')) + ".");
            });

            app.MapPost("/api/registro", ([FromBody] JsonObject body) =>
            {
                var dni = (string)body["dni"];
                var email = (string)body["email"];
                if (store.Find("socios", "dni", dni) != null)
                {
                    return Api.Mensaje(400, "Ya hay un socio registrado con el DNI " + dni + ".");
                }
                if (store.Find("socios", "email", email) != null)
                {
                    return Api.Mensaje(400, "Ya hay un socio registrado con el correo " + email + ".");
                }
                store.Add("socios", new JsonObject
                {
                    ["id"] = (store.List("socios").Max(s => int.Parse((string)s["id"])) + 1).ToString(),
                    ["usuario"] = email,
                    ["clave"] = dni,
                    ["dni"] = dni,
                    ["nombre"] = (string)body["nombre"] + " " + (string)body["apellido"],
                    ["sexo"] = (string)body["sexo"],
                    ["cliente"] = (string)body["cliente"],
                    ["sede"] = (string)body["sede"],
                    ["fechanacimiento"] = (string)body["nacimiento"],
                    ["email"] = email,
                    ["celular"] = (string)body["telefono"],
                    // The credential's colours of a member without a category yet.
                    ["color"] = "#FFFFFF",
                    ["colorcarnet"] = "#EDEDED",
                    ["colortexto"] = "#000000"
                });
                return Api.Mensaje(200, "¡Listo! Ya sos socio. Ingresá con tu correo " + email + " como usuario y tu DNI como clave.");
            });
        }
    }
}
