/*
 * Builds every request on Configuration.BaseUrl followed by "/api/" and attaches the stored
 * session token as a "token" header. It then turns the reply's JSON into the caller's type. Get
 * and Post differ only in the method and the body, and both go through Send.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CalriRix.DbLocal;
using CalriRix.Helpers;
using CalriRix.Models;
using Newtonsoft.Json;

namespace CalriRix.Services
{
    /// <summary>
    /// JSON over HTTP with the gym's server. A failed call throws with the server's message.
    /// </summary>
    public class ApiService
    {
        /// <summary>
        /// A single HttpClient is shared by every instance, since BaseViewModel creates one
        /// ApiService per view model.
        /// </summary>
        static readonly HttpClient client = new HttpClient();

        public Task<T> Get<T>(string url)
        {
            return Send<T>(new HttpRequestMessage(HttpMethod.Get, Configuration.BaseUrl + "/api/" + url));
        }

        public Task<T> Post<T>(string url, object body)
        {
            return Send<T>(new HttpRequestMessage(HttpMethod.Post, Configuration.BaseUrl + "/api/" + url)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            });
        }

        async Task<T> Send<T>(HttpRequestMessage request)
        {
            // The token is read from the database on every call, so a new sign-in takes effect on
            // the very next request.
            var token = TokenStore.GetToken();
            if (token != null)
            {
                request.Headers.Add("token", token);
            }

            HttpResponseMessage response;
            string json;
            try
            {
                response = await client.SendAsync(request);
                json = await response.Content.ReadAsStringAsync();
            }
            catch (HttpRequestException)
            {
                // Only network failures are caught here; any other exception from SendAsync passes
                // up unchanged.
                throw new Exception("No se pudo conectar con el servidor.");
            }

            if (!response.IsSuccessStatusCode)
            {
                string mensaje = null;
                try
                {
                    // An error body that is not JSON or lacks Mensaje leaves mensaje null. For
                    // example, a 500 with an HTML page throws "Error del servidor (500).".
                    mensaje = JsonConvert.DeserializeObject<ResponseModel>(json)?.Mensaje;
                }
                catch (JsonException)
                {
                }
                throw new Exception(mensaje ?? "Error del servidor (" + (int)response.StatusCode + ").");
            }
            // A success whose body is the JSON null gives null, which BaseViewModel callers cannot
            // tell apart from a failure.
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
