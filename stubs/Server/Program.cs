// Stand-in for the gym's back-end server: an ASP.NET Core minimal API answering the app's
// /api/... calls from the data in seed.json, kept in memory while it runs.
// Start it with: dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
using System.Text.Json.Nodes;

namespace Server
{
    public static class ServerApp
    {
        // Calls anyone may make; every other call needs the token of a signed-in member.
        static readonly string[] Public = { "/api/login", "/api/recuperaclave", "/api/registro", "/api/sedes" };

        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            var store = new Store(Path.Combine(AppContext.BaseDirectory, "seed.json"));

            // One call at a time, so each sees the changes of the one before.
            var gate = new SemaphoreSlim(1);
            app.Use(async (context, next) =>
            {
                await gate.WaitAsync();
                try
                {
                    if (!Public.Contains(context.Request.Path.Value))
                    {
                        var token = (string)context.Request.Headers["token"];
                        var socio = store.List("socios").FirstOrDefault(s => Store.Token(s) == token);
                        if (socio == null)
                        {
                            await Api.Mensaje(401, "Su sesión no es válida, vuelva a ingresar.").ExecuteAsync(context);
                            return;
                        }
                        context.Items["socio"] = socio;
                    }
                    await next();
                }
                finally
                {
                    gate.Release();
                }
            });

            SessionEndpoints.Map(app, store);
            RegistroEndpoints.Map(app, store);
            SocioEndpoints.Map(app, store);
            ReservasEndpoints.Map(app, store);
            PlanesEndpoints.Map(app, store);
            OnDemandEndpoints.Map(app, store);
            TurnosEndpoints.Map(app, store);
            VivoEndpoints.Map(app, store);
            return app;
        }

        public static void Main(string[] args)
        {
            Create(args).Run();
        }
    }

    public static class Api
    {
        /// <summary>
        /// The server's answer with a message, as ResponseModel reads it.
        /// </summary>
        public static IResult Mensaje(int status, string mensaje)
        {
            return Results.Json(new JsonObject { ["status_code"] = status, ["mensaje"] = mensaje }, statusCode: status);
        }

        public static JsonObject Socio(HttpContext context)
        {
            return (JsonObject)context.Items["socio"];
        }
    }
}
