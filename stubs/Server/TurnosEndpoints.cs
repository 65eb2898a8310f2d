// Part of the back-end's stand-in: the classes of each sede by date, their places, bookings and
// waiting lists, and the sedes' occupancy.
using System.Globalization;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc;

namespace Server
{
    public static class TurnosEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/turnos", (string sede, string fecha) =>
            {
                var turnos = store.List("turnos")
                    .Where(t => SeDicta(t, sede, Store.Dia(fecha)))
                    .Select(t => (JsonNode)Turno(store, t, fecha));
                return Results.Json(new JsonArray(turnos.ToArray()));
            });

            app.MapGet("/api/turno", (string id, string fecha) => Results.Json(Turno(store, store.Find("turnos", "id", id), fecha)));

            app.MapGet("/api/salas", (string id, string fecha) =>
            {
                var turno = store.Find("turnos", "id", id);
                var iconos = store.Data["iconos"];
                var reservas = Reservas(store, id, fecha).ToList();
                var salas = new JsonArray();
                if ((string)turno["lugares"] == "S")
                {
                    foreach (var (sector, posicion) in Lugares(turno))
                    {
                        var ocupado = reservas.Any(r => (string)r["sector"] == sector && (string)r["posicion"] == posicion);
                        salas.Add(new JsonObject
                        {
                            ["sector"] = sector,
                            ["posicion"] = posicion,
                            ["icono"] = (string)iconos[ocupado ? "ocupado" : "libre"],
                            ["estado"] = ocupado ? "O" : "L"
                        });
                    }
                }
                return Results.Json(salas);
            });

            app.MapPost("/api/reservar", (HttpContext context, [FromBody] JsonObject body) =>
            {
                var socio = (string)Api.Socio(context)["id"];
                var id = (string)body["id"];
                var fecha = (string)body["fecha"];
                var sector = (string)body["sector"] ?? "";
                var posicion = (string)body["posicion"] ?? "";
                var turno = store.Find("turnos", "id", id);
                var reservas = Reservas(store, id, fecha).ToList();
                var lugares = Lugares(turno).ToList();
                if (reservas.Any(r => (string)r["socio"] == socio))
                {
                    return Api.Mensaje(400, "Ya tenés una reserva de esta clase ese día.");
                }
                if (Cupo(store, turno, fecha) <= 0)
                {
                    return Api.Mensaje(400, "La clase no tiene cupo: podés anotarte en la lista de espera.");
                }
                if (posicion != "" && !lugares.Contains((sector, posicion)))
                {
                    return Api.Mensaje(400, "La clase no tiene el lugar " + posicion + ".");
                }
                if (posicion != "" && reservas.Any(r => (string)r["sector"] == sector && (string)r["posicion"] == posicion))
                {
                    return Api.Mensaje(400, "El lugar " + posicion + " ya está ocupado, elegí otro.");
                }
                if (posicion == "" && lugares.Count > 0)
                {
                    (sector, posicion) = lugares.First(l => !reservas.Any(r => (string)r["sector"] == l.Sector && (string)r["posicion"] == l.Posicion));
                }

                var idreserva = store.List("reservas").Max(r => int.Parse((string)r["idreserva"])) + 1;
                store.Add("reservas", new JsonObject
                {
                    ["idreserva"] = idreserva.ToString(),
                    ["socio"] = socio,
                    ["turno"] = id,
                    ["fecha"] = fecha,
                    ["sector"] = sector,
                    ["posicion"] = posicion
                });
                return Api.Mensaje(200, "Reservaste " + Clase(turno, fecha) + (posicion != "" ? ", lugar " + posicion : "") + ".");
            });

            app.MapPost("/api/listaespera", (HttpContext context, [FromBody] JsonObject body) =>
            {
                var socio = (string)Api.Socio(context)["id"];
                var id = (string)body["id"];
                var fecha = (string)body["fecha"];
                var turno = store.Find("turnos", "id", id);
                if (Cupo(store, turno, fecha) > 0)
                {
                    return Api.Mensaje(400, "La clase todavía tiene cupo: reservala.");
                }
                if (Reservas(store, id, fecha).Any(r => (string)r["socio"] == socio))
                {
                    return Api.Mensaje(400, "Ya tenés una reserva de esta clase ese día.");
                }
                if (Esperas(store, id, fecha).Any(e => (string)e["socio"] == socio))
                {
                    return Api.Mensaje(400, "Ya estás en la lista de espera de esta clase.");
                }
                store.Add("esperas", new JsonObject { ["socio"] = socio, ["turno"] = id, ["fecha"] = fecha });
                return Api.Mensaje(200, "Quedaste en la lista de espera de " + Clase(turno, fecha) + ", en el lugar " + Esperas(store, id, fecha).Count() + ".");
            });

            app.MapGet("/api/indicadores", (string sede) =>
            {
                var hoy = Store.Fecha(DateTime.Today);
                var turnos = store.List("turnos")
                    .Where(t => SeDicta(t, sede, DateTime.Today))
                    .ToList();
                var lugares = turnos.Sum(t => (int)t["capacidad"]);
                var reservas = turnos.Sum(t => Reservas(store, (string)t["id"], hoy).Count());
                var ocupacion = lugares == 0 ? 0 : reservas * 100 / lugares;
                return Api.Mensaje(200, (string)store.Find("sedes", "sede", sede)["sede_nombre"] + ", hoy " + DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                    + ": lugares reservados " + reservas + " de " + lugares + " (" + ocupacion + "% de ocupación).");
            });
        }

        /// <summary>
        /// Whether a class of a weekly timetable (turnos or vivo) is given at that sede that day.
        /// </summary>
        public static bool SeDicta(JsonObject clase, string sede, DateTime dia)
        {
            return (string)clase["sede"] == sede && clase["dias"].AsArray().Any(d => (int)d == (int)dia.DayOfWeek);
        }

        static IEnumerable<JsonObject> Reservas(Store store, string turno, string fecha)
        {
            return store.List("reservas").Where(r => (string)r["turno"] == turno && (string)r["fecha"] == fecha);
        }

        static IEnumerable<JsonObject> Esperas(Store store, string turno, string fecha)
        {
            return store.List("esperas").Where(e => (string)e["turno"] == turno && (string)e["fecha"] == fecha);
        }

        static int Cupo(Store store, JsonObject turno, string fecha)
        {
            return (int)turno["capacidad"] - Reservas(store, (string)turno["id"], fecha).Count();
        }

        /// <summary>
        /// The places a class has: 24 in two sectors when lugares is "S", the room grid's
        /// "f0c0".."f2c3" (no sector) when layout is "S", else none.
        /// </summary>
        static IEnumerable<(string Sector, string Posicion)> Lugares(JsonObject turno)
        {
            if ((string)turno["lugares"] == "S")
            {
                return Enumerable.Range(1, 24).Select(n => (n <= 12 ? "1" : "2", n.ToString()));
            }
            if ((string)turno["layout"] == "S")
            {
                return Enumerable.Range(0, 12).Select(n => ("", "f" + n / 4 + "c" + n % 4));
            }
            return Enumerable.Empty<(string, string)>();
        }

        /// <summary>
        /// A class on a date as ReservaTurnosModel reads it.
        /// </summary>
        static JsonObject Turno(Store store, JsonObject turno, string fecha)
        {
            return new JsonObject
            {
                ["id"] = (string)turno["id"],
                ["inicio"] = (string)turno["inicio"],
                ["descripcion_concepto"] = (string)turno["descripcion_concepto"],
                ["sala"] = (string)turno["sala"],
                ["instructor"] = (string)turno["instructor"],
                ["descripcion"] = (string)turno["descripcion"],
                ["informacion"] = (string)turno["informacion"],
                ["cupo"] = Cupo(store, turno, fecha),
                ["lista_espera"] = Esperas(store, (string)turno["id"], fecha).Count(),
                ["layout"] = (string)turno["layout"],
                ["photo"] = (string)turno["photo"]
            };
        }

        static string Clase(JsonObject turno, string fecha)
        {
            return turno["descripcion_concepto"] + " del " + Store.Dia(fecha).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " a las " + turno["inicio"];
        }
    }
}
