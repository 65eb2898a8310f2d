/*
 * Covers sign-in on the login page. A wrong password alerts and stores no token. The right one
 * stores a token and opens the main page, and a fresh App built on that token opens there
 * directly. Empty fields are flagged without any alert, and an unreachable server gives a
 * connection alert.
 */
using CalriRix.DbLocal;
using CalriRix.Helpers;
using CalriRix.ViewModels.Session;
using CalriRix.Views.Principal;
using CalriRix.Views.Session;
using Xunit;

namespace CalriRix.Tests
{
    public class SessionTests
    {
        [Fact]
        public void RightPasswordStoresTheTokenAndOpensTheMenuWrongOneAlerts()
        {
            using var app = new AppHarness();
            // The harness signs in with the wrong password. The app stays on the login page, and
            // exactly one alert is raised.
            app.SignIn("ana@calririx.test", "mala");
            Assert.Equal(new[] { "Usuario o clave incorrectos." }, app.Alerts);
            Assert.Null(TokenStore.GetToken());
            Assert.IsType<LoginPage>(app.Top);

            var login = (LoginPageViewModel)app.Top.BindingContext;
            login.Clave = "ana123";
            // The same login view model is reused; only the password changes.
            app.Run(() => login.IngresarCommand.Execute(null));
            Assert.IsType<MasterPrincipalPage>(app.Top);
            Assert.NotNull(TokenStore.GetToken());

            // Start builds a new App on the same database folder. The stored token makes it open
            // on the main page without a new sign-in.
            app.Start();
            Assert.IsType<MasterPrincipalPage>(app.Top);
        }

        [Fact]
        public void EmptyFieldsWarnAndSendNothing()
        {
            using var app = new AppHarness();
            // Overrides the URL the harness set with a loopback port where nothing is expected to
            // listen, so any call that goes out fails.
            Configuration.BaseUrl = "http://127.0.0.1:1";
            app.SignIn("", "");
            var login = (LoginPageViewModel)app.Top.BindingContext;
            // Both empty fields are flagged, and no alert is recorded.
            Assert.True(login.IsUsuario);
            Assert.True(login.IsClave);
            Assert.Empty(app.Alerts);

            // Filled in, the call goes out, and a server out of reach says so.
            login.Usuario = "ana@calririx.test";
            login.Clave = "ana123";
            app.Run(() => login.IngresarCommand.Execute(null));
            // Once both fields are filled, both flags clear. The only alert is the connection
            // failure.
            Assert.False(login.IsUsuario || login.IsClave);
            Assert.Equal(new[] { "No se pudo conectar con el servidor." }, app.Alerts);
        }
    }
}
