/*
 * Signs in a member, opens the live-class sedes list from menu entry 10 and picks a sede, then
 * checks the classes listed for each date. Tapping a class either opens the channel popup or, for
 * a member without a current contract, shows an alert and stays on the list.
 */
using CalriRix.ViewModels.MasterPrincipal.Vivo;
using CalriRix.Views.Principal.Vivo;
using Xunit;

namespace CalriRix.Tests
{
    public class VivoTests
    {
        static VivoPageViewModel Vivo(AppHarness app, string usuario, string clave, string sede)
        {
            app.SignIn(usuario, clave);
            var sedes = app.OpenMenu<SedesVivoPageViewModel>(10);
            app.Run(() => sedes.ItemClickCommand.Execute(sedes.ListReservas.First(s => s.Sede == sede)));
            return (VivoPageViewModel)app.Top.BindingContext;
        }

        [Fact]
        public void AMemberWithAContractOpensTheChannelAndANewDateReloads()
        {
            using var app = new AppHarness();
            var vivo = Vivo(app, "ana@calririx.test", "ana123", "1");
            // Funcional en vivo every day, Yoga en vivo on odd weekdays; the next day of the other kind.
            var dia = DateTime.Today.AddDays(DateTime.Today.DayOfWeek == DayOfWeek.Saturday ? 2 : 1);
            string[] Clases(DateTime d) => (int)d.DayOfWeek % 2 == 1 ? new[] { "Funcional en vivo", "Yoga en vivo" } : new[] { "Funcional en vivo" };
            Assert.Equal(Clases(DateTime.Today), vivo.ListReservas.Select(v => v.DescripcionConcepto));
            app.Run(() => vivo.Date = dia);
            Assert.Equal(Clases(dia), vivo.ListReservas.Select(v => v.DescripcionConcepto));

            // Funcional en vivo comes first on both kinds of day, so the popup shows its channel.
            app.Run(() => vivo.ItemClickCommand.Execute(vivo.ListReservas[0]));
            var popup = Assert.IsType<PopupVivo>(app.Top);
            Assert.Equal("https://vivo.example/centro/funcional", ((PopModalVivoPageViewModel)popup.BindingContext).Plan.Canal);
            // No alert means the contract check passed.
            Assert.Empty(app.Alerts);
        }

        [Fact]
        public void AMemberWithoutACurrentContractIsRefused()
        {
            using var app = new AppHarness();
            var vivo = Vivo(app, "carla@calririx.test", "carla123", "1");
            app.Run(() => vivo.ItemClickCommand.Execute(vivo.ListReservas.First(v => v.DescripcionConcepto == "Funcional en vivo")));
            Assert.Equal(new[] { "Para ver las clases en vivo necesitás un contrato vigente." }, app.Alerts);
            // After the refusal no popup is pushed, so the list page stays on top.
            Assert.IsType<MisVivoPage>(app.Top);
        }
    }
}
