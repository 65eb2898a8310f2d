using CalriRix.DbLocal;
using CalriRix.Views.Principal;
using CalriRix.Views.Session;
using Xamarin.Forms;

namespace CalriRix
{
    public class App : Application
    {
        /// <summary>
        /// Screen size in pixels, set by the platform before the app starts.
        /// </summary>
        public static int Ancho, Alto;

        public App()
        {
            // A member who already signed in goes straight to the menu.
            MainPage = new NavigationPage(TokenStore.GetToken() == null ? (Page)new LoginPage() : new MasterPrincipalPage());
        }
    }
}
