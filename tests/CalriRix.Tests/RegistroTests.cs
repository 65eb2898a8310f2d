using CalriRix.ViewModels.Session;
using CalriRix.Views.Principal;
using CalriRix.Views.Session;
using Xunit;

namespace CalriRix.Tests
{
    public class RegistroTests
    {
        /// <summary>
        /// Both constants describe the same person in the two barcode layouts the scan accepts. The
        /// loop below therefore expects the same four fields from each.
        /// </summary>
        const string DniActual = "00123456789@PEREZ@JUAN CARLOS@M@40123456@A@15/05/1990@20/06/2015@200";
        const string DniAnterior = "@40123456    @A@1@PEREZ@JUAN CARLOS@ARGENTINA@15/05/1990@M@20/06/2010@00123456789@7055 @20/06/2025@123@0@ILR:2.01 C:100101.01@UNIDAD #04";

        [Fact]
        public void RecoveryWarnsOnAnEmptyFieldAndNeedsUserAndDocumentOfOneMember()
        {
            using var app = new AppHarness();
            app.Start();
            var login = (LoginPageViewModel)app.Top.BindingContext;
            app.Run(() => login.OlvideClaveCommand.Execute(null));
            var vm = (RecuperaClavePageViewModel)app.Top.BindingContext;

            vm.Usuario = "ana@calririx.test";
            // With only the user filled in, the document field is flagged and the user flag stays
            // clear. No alert is recorded.
            app.Run(() => vm.EnviarCommand.Execute(null));
            Assert.True(vm.IsDocumento);
            Assert.False(vm.IsUsuario);
            Assert.Empty(app.Alerts);

            // Bruno's document with Ana's user.
            vm.Documento = "28999888";
            // A document that exists but belongs to another member gets the no-match alert. The
            // page stays open.
            app.Run(() => vm.EnviarCommand.Execute(null));
            Assert.Equal(new[] { "El usuario y el documento no corresponden a ningún socio." }, app.Alerts);
            Assert.IsType<RecuperaClavePage>(app.Top);

            vm.Documento = "30111222";
            app.Run(() => vm.EnviarCommand.Execute(null));
            // Alerts[1] is used because the refusal above is still at index 0. The address in the
            // message is masked.
            Assert.Equal("Te enviamos tu clave a tu correo a***@calririx.test.", app.Alerts[1]);
            // A successful recovery returns to the login page.
            Assert.IsType<LoginPage>(app.Top);
        }

        [Fact]
        public void ScanReadsBothDniLayoutsAndAlertsOnAnythingElse()
        {
            using var app = new AppHarness();
            // The first sheet offered both sedes, and the chosen one is stored as its number and
            // name.
            var dni = Registrarme(app, "CalriRix Cerro");
            Assert.Equal(new[] { "CalriRix Centro", "CalriRix Cerro" }, app.Sheets[0]);
            Assert.Equal(new[] { "2", "CalriRix Cerro" }, new[] { dni.Sede, dni.NombreSede });

            // An empty line is a cancelled scan: no alert. The promo link that follows is the only
            // input that alerts, hence a single message.
            Escanear(app, dni, "");
            Escanear(app, dni, "https://calririx.test/promo@2");
            Assert.Equal(new[] { "El código escaneado no es un DNI." }, app.Alerts);
            Assert.IsType<RegistroDniPage>(app.Top);

            // Each loop pass pops back to the DNI page, so the next scan starts from it.
            foreach (var codigo in new[] { DniActual, DniAnterior })
            {
                Escanear(app, dni, codigo);
                var vm = (RegistroClientePageViewModel)app.Top.BindingContext;
                Assert.Equal(new[] { "PEREZ JUAN CARLOS", "40123456", "15/05/1990", "M" }, new[] { vm.ApeNom, vm.Dni, vm.Nacimiento, vm.Sexo });
                app.Run(() => app.App.MainPage.Navigation.PopAsync());
            }
        }

        [Fact]
        public void RegistrationNeedsTheEmailThenTheMemberSignsInAndTheDniIsNotTakenTwice()
        {
            using var app = new AppHarness();
            Escanear(app, Registrarme(app, "CalriRix Centro"), DniActual);
            var vm = (RegistroClientePageViewModel)app.Top.BindingContext;
            vm.Telefono = "351-5556677";
            // With only the phone set, Confirm flags the missing user and clears the phone flag.
            // It raises no alert.
            app.Run(() => vm.ConfirmarCommand.Execute(null));
            Assert.True(vm.IsUsuario);
            Assert.False(vm.IsTelefono);
            Assert.Empty(app.Alerts);

            vm.Usuario = "juan@calririx.test";
            app.Run(() => vm.ConfirmarCommand.Execute(null));
            // The new member's password is the DNI. The sign-in at the end of this test uses it.
            Assert.Equal(new[] { "¡Listo! Ya sos socio. Ingresá con tu correo juan@calririx.test como usuario y tu DNI como clave." }, app.Alerts);
            Assert.IsType<LoginPage>(app.Top);

            // The same DNI again, with another email.
            Escanear(app, Registrarme(app, "CalriRix Cerro"), DniActual);
            vm = (RegistroClientePageViewModel)app.Top.BindingContext;
            vm.Usuario = "otro@calririx.test";
            vm.Telefono = "351-5556677";
            app.Run(() => vm.ConfirmarCommand.Execute(null));
            // The DNI is refused the second time even with another email and another sede. The
            // message is at index 1, after the welcome alert.
            Assert.Equal("Ya hay un socio registrado con el DNI 40123456.", app.Alerts[1]);
            // Cancel leads back to the login page, whose view model is read next.
            app.Run(() => vm.CancelarCommand.Execute(null));

            var login = (LoginPageViewModel)app.Top.BindingContext;
            login.Usuario = "juan@calririx.test";
            login.Clave = "40123456";
            app.Run(() => login.IngresarCommand.Execute(null));
            Assert.IsType<MasterPrincipalPage>(app.Top);
        }

        /// <summary>
        /// From the login page (opened when none is shown yet), Registrarme with the sede chosen.
        /// </summary>
        static RegistroDniPageViewModel Registrarme(AppHarness app, string sede)
        {
            // The app is started only on the first call. A later call reuses the app, which is
            // already back on its login page.
            if (app.App == null)
            {
                app.Start();
            }
            // The choice must be queued before the command runs, because the harness answers the
            // action sheet when it appears. With an empty queue it answers Cancel.
            app.Choices.Enqueue(sede);
            var login = (LoginPageViewModel)app.Top.BindingContext;
            app.Run(() => login.RegistrarmeCommand.Execute(null));
            return (RegistroDniPageViewModel)app.Top.BindingContext;
        }

        /// <summary>
        /// Presses Escanear with the camera reading this text.
        /// </summary>
        static void Escanear(AppHarness app, RegistroDniPageViewModel vm, string texto)
        {
            var entrada = Console.In;
            Console.SetIn(new StringReader(texto + "\n"));
            try
            {
                app.Run(() => vm.EscanearCommand.Execute(null));
            }
            finally
            {
                // The original reader is restored even if the command throws. Later tests
                // therefore do not read from a spent StringReader.
                Console.SetIn(entrada);
            }
        }
    }
}
