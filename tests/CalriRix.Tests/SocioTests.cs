/*
 * Checks the member pages reached from the menu: profile, contract, benefits and the credential
 * opened from the benefits toolbar. Dates that depend on the seeded reservations are built
 * relative to today with Dia. Qr digs the barcode value out of the page on top, so the contract QR
 * can be compared directly.
 */
using System.Globalization;
using CalriRix.ViewModels.MasterPrincipal.Contratos;
using CalriRix.ViewModels.MasterPrincipal.MisBeneficios;
using CalriRix.ViewModels.MasterPrincipal.Perfil;
using CalriRix.Views.Principal.MisBeneficios;
using Xamarin.Forms;
using Xunit;
using ZXing.Net.Mobile.Forms;

namespace CalriRix.Tests
{
    public class SocioTests
    {
        /// <summary>
        /// Formats today plus that many days as dd/MM/yyyy with the invariant culture, so the
        /// result does not depend on the machine's culture. For example, Dia(-3) is three days
        /// before today.
        /// </summary>
        static string Dia(int dias)
        {
            return DateTime.Today.AddDays(dias).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Descends from the top ContentPage through its ScrollView to the outer StackLayout, then
        /// searches the children of each inner StackLayout. Single throws unless exactly one
        /// barcode view is found.
        /// </summary>
        static string Qr(AppHarness app)
        {
            var layout = (StackLayout)((ScrollView)((ContentPage)app.Top).Content).Content;
            return layout.Children.OfType<StackLayout>().SelectMany(s => s.Children).OfType<ZXingBarcodeImageView>().Single().BarcodeValue;
        }

        [Fact]
        public void ProfileShowsTheMembersOwnFields()
        {
            using var app = new AppHarness();
            app.SignIn("bruno@calririx.test", "bruno123");
            var vm = app.OpenMenu<PerfilViewModel>(1);
            var p = vm.Perfil;
            // Each text field of the profile is compared in one array, so a single failure shows
            // every mismatch.
            Assert.Equal(new[] { "Bruno Díaz", "1002", "Socio Gold", "Categoría Plata", "Vigente hasta 30/06/2027", "430 puntos" },
                new[] { p.Nombre, p.Nrosocio, p.Categoria, p.Sistema_puntos_categoria, p.Sistema_puntos_vigencia, p.Sistema_puntos_puntos });
            Assert.Equal(new[] { "Bv. San Juan 560, Córdoba", "0351-4667788", "351-7001122", "02/07/1980", "bruno@calririx.test" },
                new[] { p.Domicilio, p.Telefono, p.Celular, p.Fechanacimiento, p.Email });
            // The profile picture is decoded.
            Assert.NotNull(vm.Imagen);
            Assert.Empty(app.Alerts);
        }

        [Fact]
        public void ContractShowsValidityQrAndPastAttendanceOrNoCurrentActivities()
        {
            // Two harnesses run one after the other, each with fresh server data and an empty app
            // database, so the second member's sign-in does not see the first.
            using (var app = new AppHarness())
            {
                app.SignIn("ana@calririx.test", "ana123");
                var vm = app.OpenMenu<ContratosViewModel>(2);
                Assert.True(vm.IsVisibleContratos);
                Assert.False(vm.IsVisibleNoContratos);
                Assert.Equal("Pase libre musculación y clases", vm.Contratos.Actividad);
                // The validity joins the start and end dates with " al ".
                Assert.Equal("01/01/2026 al 31/12/2030", vm.VigenciaContrato);
                Assert.Equal("40", vm.Contratos.TotalClases);
                // The contract QR carries the contract code.
                Assert.Equal("C-1001", Qr(app));
                // Seeded: one reservation three days ago, one tomorrow; only the first counts.
                Assert.Equal("1", vm.Contratos.Asistencias);
                Assert.Equal("Spinning " + Dia(-3), vm.Contratos.UltimaClase);
                Assert.Equal(new[] { "Presentada", "Vigente hasta el 31/12/2026" }, new[] { vm.Contratos.DDJJ, vm.Contratos.DDJJLabel });
                Assert.NotNull(vm.Imagen);
            }

            using (var app = new AppHarness())
            {
                app.SignIn("carla@calririx.test", "carla123");
                var vm = app.OpenMenu<ContratosViewModel>(2);
                // A member with no contract gets the no-contracts panel. The contract fields and
                // the QR value stay empty.
                Assert.False(vm.IsVisibleContratos);
                Assert.True(vm.IsVisibleNoContratos);
                Assert.Equal("Carla Suárez", vm.Contratos.Nombre);
                Assert.Null(vm.Contratos.Contrato);
                Assert.Null(vm.Contratos.Vigenciah);
                Assert.True(string.IsNullOrEmpty(Qr(app)));
                // Attendance and the last class are still filled in for a member without a
                // contract.
                Assert.Equal("1", vm.Contratos.Asistencias);
                Assert.Equal("Zumba " + Dia(-2), vm.Contratos.UltimaClase);
                Assert.Empty(app.Alerts);
            }
        }

        [Fact]
        public void BenefitsListTheirImagesAndATapOpensItsAddress()
        {
            using var app = new AppHarness();
            app.SignIn("ana@calririx.test", "ana123");
            var vm = app.OpenMenu<MisBeneficiosPageViewModel>(3);
            Assert.Equal(new[] { "20% en Farmacia del Centro", "2x1 en jugos naturales", "15% en indumentaria deportiva" },
                vm.ListPublicidad.Select(b => b.Titulo));
            Assert.All(vm.ListPublicidad, b => Assert.NotNull(b.ImagenConvert));
            // The busy flag is cleared once the list has loaded.
            Assert.False(vm.IsBusy);

            // The tap opens the benefit's address through the host platform, which the harness
            // records in Opened.
            app.Run(() => vm.SelectedItemPublicidad.Execute(vm.ListPublicidad[1]));
            Assert.Equal(new[] { new Uri("https://beneficios.example/jugos") }, app.Opened);
        }

        [Fact]
        public void CredentialFromTheBenefitsToolbarShowsTheMemberAndTheirColours()
        {
            using var app = new AppHarness();
            app.SignIn("bruno@calririx.test", "bruno123");
            app.OpenMenu<MisBeneficiosPageViewModel>(3);
            // Activating the page's only toolbar item through IMenuItemController runs it the same
            // way a tap does.
            app.Run(() => ((IMenuItemController)app.Top.ToolbarItems.Single()).Activate());
            Assert.IsType<CredencialPage>(app.Top);

            var vm = (CredencialViewModel)app.Top.BindingContext;
            Assert.Equal(new[] { "Bruno Díaz", "28999888", "28/02/2031" }, new[] { vm.Contratos.Nombre, vm.Dni, vm.Contratos.Vigenciah });
            // The three credential colours are compared as parsed hex colours.
            Assert.Equal(new[] { Color.FromHex("#004C3F"), Color.FromHex("#A68755"), Color.FromHex("#000000") },
                new[] { vm.Color, vm.ColorCarnet, vm.ColorTexto });
            Assert.NotNull(vm.Imagen);
            Assert.NotNull(vm.Logo);
            // Bruno's seeded reservations are today's: none is past yet.
            Assert.Equal("0", vm.Contratos.Asistencias);
            // With no past class, the last-class field stays null.
            Assert.Null(vm.Contratos.UltimaClase);
        }
    }
}
