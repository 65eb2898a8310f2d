// Part of the back-end's stand-in: the member's reservations (cancelling, the permit, the health
// declaration) and the gym's surveys, also those of the experiences and the notifications.
using System.Globalization;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc;

namespace Server
{
    public static class ReservasEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/reservas", (HttpContext context) =>
            {
                var socio = (string)Api.Socio(context)["id"];
                var lista = new JsonArray();
                foreach (var reserva in store.List("reservas").Where(r => (string)r["socio"] == socio)
                    .OrderByDescending(r => (string)r["fecha"] + " " + (string)Turno(store, r)["inicio"]))
                {
                    var turno = Turno(store, reserva);
                    var pasada = Store.Pasada(reserva);
                    var encuesta = (string)turno["encuesta"] ?? "";
                    lista.Add(new JsonObject
                    {
                        ["descripcion_concepto"] = (string)turno["descripcion_concepto"],
                        ["fecha"] = Cuando(store, reserva),
                        ["idreserva"] = (string)reserva["idreserva"],
                        ["id"] = encuesta,
                        ["estado"] = pasada ? "Finalizada" : "Reservada",
                        ["hab_encuesta"] = SiNo(pasada && encuesta != ""),
                        ["yaCalifico"] = SiNo(Respondida(store, socio, encuesta, (string)reserva["idreserva"])),
                        ["permiso"] = SiNo(!pasada && (string)turno["permiso"] == "S"),
                        ["ddjj_digital"] = SiNo(!pasada && (string)turno["ddjj"] == "S"),
                    });
                }
                return Results.Json(lista);
            });

            app.MapPost("/api/cancelarreserva", (HttpContext context, [FromBody] JsonObject body) =>
            {
                var reserva = DelSocio(store, context, (string)body["idreserva"]);
                if (reserva == null)
                {
                    return Api.Mensaje(400, "La reserva no existe.");
                }
                if (Store.Pasada(reserva))
                {
                    return Api.Mensaje(400, "No se puede cancelar la reserva de una clase ya pasada.");
                }
                store.Data["reservas"].AsArray().Remove(reserva);
                return Api.Mensaje(200, "Se canceló la reserva de " + (string)Turno(store, reserva)["descripcion_concepto"] + " del " + Cuando(store, reserva) + ".");
            });

            app.MapGet("/api/permiso", (HttpContext context, string idreserva) =>
            {
                var reserva = DelSocio(store, context, idreserva);
                if (reserva == null || Store.Pasada(reserva) || (string)Turno(store, reserva)["permiso"] != "S")
                {
                    return Api.Mensaje(400, "Esta reserva no tiene permiso de ingreso.");
                }
                return Results.Json(new JsonObject
                {
                    ["status_code"] = 200,
                    ["codigo_qr"] = "PERMISO-" + idreserva + "-" + (string)Api.Socio(context)["dni"],
                    ["mensaje"] = "Permiso de ingreso a " + (string)Turno(store, reserva)["descripcion_concepto"] + " del " + Cuando(store, reserva),
                });
            });

            app.MapGet("/api/ddjj", (HttpContext context, string idreserva) =>
            {
                var reserva = DelSocio(store, context, idreserva);
                if (reserva == null || Store.Pasada(reserva) || (string)Turno(store, reserva)["ddjj"] != "S")
                {
                    return Api.Mensaje(400, "Esta reserva no pide declaración jurada de salud.");
                }
                return Results.Json(Encuestas(store, context, "ddjj", idreserva));
            });

            // The options of a survey, one row each; idrespuesta is the option's place from 1.
            app.MapGet("/api/encuesta", (string id) =>
            {
                var encuesta = store.Find("encuestas", "id", id);
                if (encuesta == null)
                {
                    return Api.Mensaje(400, "La encuesta no existe.");
                }
                var lista = new JsonArray();
                var opciones = encuesta["opciones"].AsArray();
                for (var i = 0; i < opciones.Count; i++)
                {
                    lista.Add(new JsonObject
                    {
                        ["idEncuesta"] = id,
                        ["titulo"] = (string)encuesta["titulo"],
                        ["idrespuesta"] = (i + 1).ToString(CultureInfo.InvariantCulture),
                        ["respuesta"] = (string)opciones[i],
                    });
                }
                return Results.Json(lista);
            });

            app.MapPost("/api/encuesta", (HttpContext context, [FromBody] JsonObject body) =>
            {
                var socio = (string)Api.Socio(context)["id"];
                var idEncuesta = (string)body["idEncuesta"];
                var idreserva = (string)body["idreserva"] ?? "";
                var idrespuesta = body["idrespuesta"]?.ToString();
                var encuesta = store.Find("encuestas", "id", idEncuesta);
                if (encuesta == null || !int.TryParse(idrespuesta, out var opcion) || opcion < 1 || opcion > encuesta["opciones"].AsArray().Count)
                {
                    return Api.Mensaje(400, "La respuesta elegida no es de esta encuesta.");
                }
                if (Respondida(store, socio, idEncuesta, idreserva))
                {
                    return Api.Mensaje(400, "Ya respondió esta encuesta.");
                }
                store.Add("respuestas", new JsonObject
                {
                    ["socio"] = socio,
                    ["idEncuesta"] = idEncuesta,
                    ["idreserva"] = idreserva,
                    ["idrespuesta"] = idrespuesta,
                    ["comentario"] = (string)body["comentario"] ?? "",
                });
                return Api.Mensaje(200, "¡Gracias por su respuesta!");
            });

            app.MapGet("/api/experiencias", (HttpContext context) => Results.Json(Encuestas(store, context, "experiencias", "")));

            // A notification can be answered while its evento names a survey the member has not answered.
            app.MapGet("/api/notificaciones", (HttpContext context) =>
            {
                var socio = (string)Api.Socio(context)["id"];
                var lista = new JsonArray();
                foreach (var notificacion in store.List("notificaciones"))
                {
                    var evento = (string)notificacion["evento"];
                    lista.Add(new JsonObject
                    {
                        ["titulo"] = (string)notificacion["titulo"],
                        ["fecha"] = (string)notificacion["fecha"],
                        ["texto"] = (string)notificacion["texto"],
                        ["evento"] = evento,
                        ["responde"] = SiNo(store.Find("encuestas", "id", evento) != null && !Respondida(store, socio, evento, "")),
                    });
                }
                return Results.Json(lista);
            });
        }

        static JsonObject Turno(Store store, JsonObject reserva)
        {
            return store.Find("turnos", "id", (string)reserva["turno"]);
        }

        /// <summary>
        /// The signed-in member's reservation of that id, or null.
        /// </summary>
        static JsonObject DelSocio(Store store, HttpContext context, string idreserva)
        {
            var reserva = store.Find("reservas", "idreserva", idreserva);
            return reserva != null && (string)reserva["socio"] == (string)Api.Socio(context)["id"] ? reserva : null;
        }

        /// <summary>
        /// The reservation's day as members read it, with the class's start: "dd/MM/yyyy HH:mm".
        /// </summary>
        static string Cuando(Store store, JsonObject reserva)
        {
            var dia = Store.Dia((string)reserva["fecha"]);
            return dia.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " " + (string)Turno(store, reserva)["inicio"];
        }

        /// <summary>
        /// The surveys listed under that name, as ExperienciasModel reads them: yavoto once the
        /// member answered one, for that reservation ("" for none).
        /// </summary>
        static JsonArray Encuestas(Store store, HttpContext context, string nombre, string idreserva)
        {
            var socio = (string)Api.Socio(context)["id"];
            var lista = new JsonArray();
            foreach (var id in store.Data[nombre].AsArray().Select(n => (string)n))
            {
                lista.Add(new JsonObject
                {
                    ["idEncuesta"] = id,
                    ["titulo"] = (string)store.Find("encuestas", "id", id)["titulo"],
                    ["yavoto"] = SiNo(Respondida(store, socio, id, idreserva)),
                });
            }
            return lista;
        }

        static bool Respondida(Store store, string socio, string idEncuesta, string idreserva)
        {
            return store.List("respuestas").Any(r => (string)r["socio"] == socio && (string)r["idEncuesta"] == idEncuesta
                && (string)r["idreserva"] == idreserva);
        }

        static string SiNo(bool si)
        {
            return si ? "S" : "N";
        }
    }
}
