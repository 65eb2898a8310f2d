/*
 * Static, mutable settings holding the server base URL and the Cliente value.
 */
namespace CalriRix.Helpers
{
    public class Configuration
    {
         public static string BaseUrl = "http://controlacceso.example";
         public static string Cliente = "1";
    }
}
