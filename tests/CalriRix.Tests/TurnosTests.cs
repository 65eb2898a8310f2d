/*
 * Drives the booking screens end to end through AppHarness: sign in, open the turnos sedes list,
 * pick a sede, then tap a class to reach its detail or room-grid view model. Commands run through
 * app.Run, and each test checks the alerts shown, in order, together with cupo, place and list
 * state. Turnos and Abrir chain that navigation, each returning the BindingContext of whatever
 * page is then on top, so Abrir must follow Turnos on the same harness.
 */
using System.Globalization;
using CalriRix.ViewModels.MasterPrincipal.Indicadores;
using CalriRix.ViewModels.MasterPrincipal.Turnos;
using CalriRix.Views.Principal.MisTurnos;
using Xamarin.Forms;
using Xunit;

namespace CalriRix.Tests
{
    public class TurnosTests
    {
        /// <summary>
        /// Formatted with the invariant culture, so the separators are slashes whatever the machine
        /// culture is, matching the dates inside the expected alert texts.
        /// </summary>
        static readonly string Hoy = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        static TurnosPageViewModel Turnos(AppHarness app, string sede)
        {
            // Menu entry 4 leads to the turnos sedes list; the sede is matched by its Sede code,
            // and First throws if no row matches.
            var sedes = app.OpenMenu<SedesTurnosPageViewModel>(4);
            app.Run(() => sedes.ItemClickCommand.Execute(sedes.ListReservas.First(s => s.Sede == sede)));
            // The cast throws if the tapped row pushed a page bound to another view model.
            return (TurnosPageViewModel)app.Top.BindingContext;
        }

        static T Abrir<T>(AppHarness app, TurnosPageViewModel turnos, string clase)
        {
            // Classes are matched by DescripcionConcepto, and First takes the first row with that
            // name.
            app.Run(() => turnos.ItemClickCommand.Execute(turnos.ListReservas.First(t => t.DescripcionConcepto == clase)));
            return (T)app.Top.BindingContext;
        }

        [Fact]
        public void BookingAPlaceLowersTheCupoAndTakesItTakenPlacesAndSecondBookingsAreRefused()
        {
            using var app = new AppHarness();
            app.SignIn("ana@calririx.test", "ana123");
            var detalle = Abrir<DetailTurnosPageViewModel>(app, Turnos(app, "1"), "Spinning");
            var pagina = app.Top;
            // Each place is an ImageButton named "I" plus its number, so place 15 is "I15"; a
            // disabled button means the place is taken.
            bool Libre(int lugar) => pagina.FindByName<ImageButton>("I" + lugar).IsEnabled;
            // bruno holds place 15 today.
            Assert.Equal(23, detalle.Detail.Cupo);
            Assert.False(Libre(15));
            Assert.True(Libre(3) && detalle.IsVisible && !detalle.IsVisibleLista);

            // Asking for the waiting list while the class still has cupo is refused, giving the
            // first alert.
            app.Run(() => detalle.ReservaListaCommand.Execute(null));
            // The part after the hyphen is the place, as the alerts show: 15 is refused as taken,
            // 3 is booked, and 4 is refused because a class may be booked only once a day.
            app.Run(() => detalle.ReservaClaseCommandPos.Execute("2-15"));
            app.Run(() => detalle.ReservaClaseCommandPos.Execute("1-3"));
            app.Run(() => detalle.ReservaClaseCommandPos.Execute("1-4"));
            Assert.Equal(new[]
            {
                "La clase todavía tiene cupo: reservala.",
                "El lugar 15 ya está ocupado, elegí otro.",
                "Reservaste Spinning del " + Hoy + " a las 08:00, lugar 3.",
                "Ya tenés una reserva de esta clase ese día."
            }, app.Alerts);
            // Only the booking of place 3 went through, so cupo drops from 23 to 22 and place 4
            // stays free.
            Assert.Equal(22, detalle.Detail.Cupo);
            Assert.False(Libre(3));
            Assert.True(Libre(4));
        }

        [Fact]
        public void AFullClassOffersOnlyTheWaitingListOnce()
        {
            using var app = new AppHarness();
            app.SignIn("ana@calririx.test", "ana123");
            // bruno holds the only place of Pilates today.
            var detalle = Abrir<DetailTurnosPageViewModel>(app, Turnos(app, "2"), "Pilates");
            // With cupo 0 the booking button is hidden and disabled, and only the waiting-list
            // button is shown and enabled.
            Assert.Equal(0, detalle.Detail.Cupo);
            Assert.False(detalle.IsVisible || detalle.IsEnabled);
            Assert.True(detalle.IsVisibleLista && detalle.IsEnabledLista);

            app.Run(() => detalle.ReservaClaseCommand.Execute(null));
            app.Run(() => detalle.ReservaListaCommand.Execute(null));
            app.Run(() => detalle.ReservaListaCommand.Execute(null));
            Assert.Equal(new[]
            {
                "La clase no tiene cupo: podés anotarte en la lista de espera.",
                "Quedaste en la lista de espera de Pilates del " + Hoy + " a las 09:00, en el lugar 1.",
                "Ya estás en la lista de espera de esta clase."
            }, app.Alerts);
            // The repeated waiting-list request adds nobody, so the count stays at 1.
            Assert.Equal(1, detalle.Detail.ListaEspera);
        }

        [Fact]
        public void ANewDateReloadsAndARoomGridPlaceIsBooked()
        {
            using var app = new AppHarness();
            app.SignIn("ana@calririx.test", "ana123");
            var turnos = Turnos(app, "1");
            Assert.Equal(23, turnos.ListReservas.First(t => t.DescripcionConcepto == "Spinning").Cupo);

            // A day of Yoga (even weekdays) with no booking seeded.
            var dia = DateTime.Today.AddDays((int)DateTime.Today.AddDays(2).DayOfWeek % 2 == 0 ? 2 : 3);
            // The rows of the day before go before the new date's come, so none is tapped for it.
            var vacias = new List<bool>();
            // Records at each change of ListReservas whether it is null; { true, false } means the
            // list is cleared first and then filled for the new date.
            turnos.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "ListReservas")
                {
                    vacias.Add(turnos.ListReservas == null);
                }
            };
            app.Run(() => turnos.Date = dia);
            Assert.Equal(new[] { true, false }, vacias);
            Assert.Equal(new[] { "Spinning", "Yoga" }, turnos.ListReservas.Select(t => t.DescripcionConcepto));
            // Spinning has its full 24 places on a day with no booking.
            Assert.Equal(24, turnos.ListReservas[0].Cupo);

            var layout = Abrir<LayoutTurnosPageViewModel>(app, turnos, "Yoga");
            Assert.NotNull(layout.PhotoConvert);
            // "f5c5" is not a place of this class and is refused; "f1c2" is then booked.
            app.Run(() => layout.ReservaClaseCommand.Execute("f5c5"));
            app.Run(() => layout.ReservaClaseCommand.Execute("f1c2"));
            Assert.Equal(new[]
            {
                "La clase no tiene el lugar f5c5.",
                "Reservaste Yoga del " + dia.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " a las 19:00, lugar f1c2."
            }, app.Alerts);

            app.Run(() => app.App.MainPage.Navigation.PopAsync());
            // After going back, IsBusyCommand reloads the list, and the Yoga row drops from 12
            // places to 11.
            app.Run(() => turnos.IsBusyCommand.Execute(null));
            Assert.Equal(11, turnos.ListReservas[1].Cupo);
        }

        [Fact]
        public void TheIndicatorsCountTheSedesBookingsOfToday()
        {
            using var app = new AppHarness();
            app.SignIn("ana@calririx.test", "ana123");
            // Menu entry 11 opens the indicators sedes list; tapping sede "1" shows the occupancy
            // alert, and popping returns to that list.
            void Indicadores()
            {
                var sedes = app.OpenMenu<SedesIndicadoresPageViewModel>(11);
                app.Run(() => sedes.ItemClickCommand.Execute(sedes.ListReservas.First(s => s.Sede == "1")));
                app.Run(() => app.App.MainPage.Navigation.PopAsync());
            }

            Indicadores();
            // Reservar with no place chosen takes the first free one.
            var detalle = Abrir<DetailTurnosPageViewModel>(app, Turnos(app, "1"), "Spinning");
            app.Run(() => detalle.ReservaClaseCommand.Execute(null));
            // Going back to the root lets the menu be opened again for the second count.
            app.Run(() => app.App.MainPage.Navigation.PopToRootAsync());
            Indicadores();

            // Spinning (24) every day, and Funcional (2) or Yoga (12) by the weekday.
            var lugares = (int)DateTime.Today.DayOfWeek % 2 == 1 ? 26 : 36;
            Assert.Equal(new[]
            {
                "CalriRix Centro, hoy " + Hoy + ": lugares reservados 1 de " + lugares + " (" + 100 / lugares + "% de ocupación).",
                "Reservaste Spinning del " + Hoy + " a las 08:00, lugar 1.",
                "CalriRix Centro, hoy " + Hoy + ": lugares reservados 2 de " + lugares + " (" + 200 / lugares + "% de ocupación)."
            }, app.Alerts);
        }
    }
}
