/*
 * Tests Ana's reservations screen: cancelling, rating, the entry permit and the health
 * declaration. Each test signs in, opens menu entry 5 and looks up rows by IdReserva.
 * Confirmations are answered from the harness's Answers queue. When that queue is empty the
 * harness answers yes, so a "no" must be queued explicitly. Responder is shared with the survey
 * tests.
 */
using CalriRix.Models;
using CalriRix.ViewModels;
using CalriRix.ViewModels.MasterPrincipal.MisReservas;
using CalriRix.Views.Principal.MiExperiencia;
using CalriRix.Views.Principal.MisReservas;
using Xamarin.Forms;
using Xunit;
using ZXing.Net.Mobile.Forms;

namespace CalriRix.Tests
{
    public class ReservasTests
    {
        /// <summary>
        /// Ana's reservations through the menu: idreserva 1 is past (rateable), 2 is tomorrow's
        /// with a permit and a declaration.
        /// </summary>
        static ReservasPageViewModel MisReservas(AppHarness app)
        {
            app.SignIn("ana@calririx.test", "ana123");
            return app.OpenMenu<ReservasPageViewModel>(5);
        }

        static HistorialReservaModel Reserva(ReservasPageViewModel vm, string id)
        {
            // Returns null once the reservation has left the list. The cancellation check relies
            // on this.
            return vm.ListhistorialReserva.FirstOrDefault(r => r.IdReserva == id);
        }

        /// <summary>
        /// Answers the survey on top with that option and a comment.
        /// </summary>
        internal static void Responder(AppHarness app, int opcion)
        {
            // Works for any survey view model on top. It picks the option at that index of
            // ListaPicker, adds a fixed comment and sends. The caller decides which page the
            // survey belongs to.
            var encuesta = (EncuestaViewModel)app.Top.BindingContext;
            encuesta.SelectedPicker = encuesta.ListaPicker[opcion];
            encuesta.Comentario = "Muy bien";
            app.Run(() => encuesta.EncuestaCommand.Execute(null));
        }

        [Fact]
        public void CancellingAsksFirstAndFreesTheBookingButNotAPastOne()
        {
            using var app = new AppHarness();
            var vm = MisReservas(app);
            Assert.IsType<MisReservasPage>(app.Top);
            // The list holds reservation 2 first, then 1.
            Assert.Equal(new[] { "2", "1" }, vm.ListhistorialReserva.Select(r => r.IdReserva));
            Assert.True(vm.imgCancelarIsVisible && vm.btnEncuestaIsEnabled && vm.btnPermisoIsEnabled && vm.btnDDJJIsEnabled);

            // Declining the confirmation leaves reservation 2 in the list.
            app.Answers.Enqueue(false);
            app.Run(() => vm.ItemClickCommand.Execute(Reserva(vm, "2")));
            Assert.NotNull(Reserva(vm, "2"));

            app.Answers.Enqueue(true);
            // Once confirmed, the reservation is removed from the list and every action flag turns
            // off.
            app.Run(() => vm.ItemClickCommand.Execute(Reserva(vm, "2")));
            Assert.Null(Reserva(vm, "2"));
            Assert.StartsWith("Se canceló la reserva de Spinning del ", app.Alerts.Last());
            Assert.False(vm.imgCancelarIsVisible || vm.btnPermisoIsEnabled || vm.btnDDJJIsEnabled);

            // The confirmation is answered yes, yet the past class is still refused and kept.
            app.Answers.Enqueue(true);
            app.Run(() => vm.ItemClickCommand.Execute(Reserva(vm, "1")));
            Assert.Equal("No se puede cancelar la reserva de una clase ya pasada.", app.Alerts.Last());
            Assert.NotNull(Reserva(vm, "1"));
        }

        [Fact]
        public void ARatingNeedsAnOptionIsSavedAndIsRefusedTheSecondTime()
        {
            using var app = new AppHarness();
            var vm = MisReservas(app);
            // Reservation 2 is tomorrow's, so its survey is refused with an alert and no page
            // opens.
            app.Run(() => vm.EncuestaCommand.Execute(Reserva(vm, "2")));
            Assert.Equal("La encuesta se habilita cuando la clase ya fue tomada.", app.Alerts.Last());

            app.Run(() => vm.EncuestaCommand.Execute(Reserva(vm, "1")));
            var encuesta = Assert.IsType<ReservasEncuestaPageViewModel>(app.Top.BindingContext);
            Assert.Equal("Spinning", encuesta.Titulo);
            Assert.Equal("Excelente", encuesta.ListaPicker[0].Value);
            // Clears earlier alerts so the next check sees only the validation message.
            app.Alerts.Clear();
            // Sending with no option selected alerts and does not leave the page.
            app.Run(() => encuesta.EncuestaCommand.Execute(null));
            Assert.Equal(new[] { "Seleccione una opción antes de valorar." }, app.Alerts);

            Responder(app, 1);
            Assert.Equal("¡Gracias por su respuesta!", app.Alerts.Last());
            // A saved answer pops back to the reservations list.
            Assert.IsType<MisReservasPage>(app.Top);

            // The list still shows it unrated: the server refuses the second answer.
            app.Run(() => vm.EncuestaCommand.Execute(Reserva(vm, "1")));
            Responder(app, 0);
            Assert.Equal("Ya respondió esta encuesta.", app.Alerts.Last());
            // When the server refuses the answer, the survey page stays on top. That is why it is
            // popped before the reload.
            Assert.IsType<MisReservasEncuestaPage>(app.Top);

            app.Run(() => app.App.MainPage.Navigation.PopAsync());
            // After the reload, the item is marked rated. The tap is then refused on the list
            // itself, and no survey page opens.
            app.Run(() => vm.IsBusyCommand.Execute(null));
            app.Run(() => vm.EncuestaCommand.Execute(Reserva(vm, "1")));
            Assert.Equal("Ya calificó esta clase.", app.Alerts.Last());
            Assert.IsType<MisReservasPage>(app.Top);
        }

        [Fact]
        public void ThePermitShowsItsCodeAsQrOnlyForAReservationWithOne()
        {
            using var app = new AppHarness();
            var vm = MisReservas(app);
            // Reservation 1 has no permit, so only an alert is shown.
            app.Run(() => vm.PermisoCommand.Execute(Reserva(vm, "1")));
            Assert.Equal("Esta reserva no tiene permiso de ingreso.", app.Alerts.Last());

            app.Run(() => vm.PermisoCommand.Execute(Reserva(vm, "2")));
            var page = Assert.IsType<MisReservasPermisoPage>(app.Top);
            var permiso = (ReservasPermisoPageViewModel)page.BindingContext;
            Assert.StartsWith("Permiso de ingreso a Spinning del ", permiso.Mensaje);
            // The barcode view is found by walking from the page content through the scroll view
            // and the outer stack to the first inner stack.
            var layout = (StackLayout)((StackLayout)((ScrollView)page.Content).Content).Children[0];
            // The QR value joins "PERMISO", the reservation id 2 and Ana's document number.
            Assert.Equal("PERMISO-2-30111222", layout.Children.OfType<ZXingBarcodeImageView>().Single().BarcodeValue);
        }

        [Fact]
        public void ADeclarationAnswerShowsItsTickWhenTheListAppearsAgain()
        {
            using var app = new AppHarness();
            var vm = MisReservas(app);
            app.Run(() => vm.DDJJCommand.Execute(Reserva(vm, "1")));
            Assert.Equal("Esta reserva no pide declaración jurada de salud.", app.Alerts.Last());

            app.Run(() => vm.DDJJCommand.Execute(Reserva(vm, "2")));
            var ddjj = Assert.IsType<MisReservasDDJJPageViewModel>(app.Top.BindingContext);
            // Neither declaration item shows its tick yet.
            Assert.Equal(new[] { false, false }, ddjj.ListExperiencia.Select(e => e.IsVisible));

            app.Run(() => ddjj.ItemClickCommand.Execute(ddjj.ListExperiencia[0]));
            Assert.IsType<MisReservasDDJJEncuestaPage>(app.Top);
            Responder(app, 0);
            // After the answer, the survey pops back to the declaration list. Only the answered
            // item now shows its tick.
            Assert.IsType<MisReservasDDJJPage>(app.Top);
            Assert.Equal(new[] { true, false }, ddjj.ListExperiencia.Select(e => e.IsVisible));
        }
    }
}
