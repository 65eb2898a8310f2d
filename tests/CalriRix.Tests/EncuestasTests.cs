/*
 * Covers the experience survey and the notification survey, each reached by signing in as Ana and
 * tapping its menu entry. Answers go through ReservasTests.Responder, and outcomes are read from
 * the harness's recorded alerts and the page on top. After an answer, each test runs IsBusyCommand
 * to reload the list, so the second check sees what the server now holds and not the items already
 * in memory.
 */
using CalriRix.ViewModels;
using CalriRix.ViewModels.MasterPrincipal.Experiencia;
using CalriRix.ViewModels.MasterPrincipal.Notificaciones;
using CalriRix.Views.Principal.MiExperiencia;
using CalriRix.Views.Principal.MisNotificaciones;
using Xunit;

namespace CalriRix.Tests
{
    public class EncuestasTests
    {
        /// <summary>
        /// Signs in as Ana and taps the menu entry with that id. Entry 6 opens the experiences list
        /// and entry 7 the notifications list.
        /// </summary>
        static T Menu<T>(AppHarness app, int id)
        {
            app.SignIn("ana@calririx.test", "ana123");
            return app.OpenMenu<T>(id);
        }

        [Fact]
        public void AnsweringAnExperienceMarksItAnsweredAndASecondTapAlerts()
        {
            using var app = new AppHarness();
            var vm = Menu<ExperienciasPageViewModel>(app, 6);
            // Of the two seeded experiences, only the first starts as "N", and that is the one
            // answered below.
            Assert.Equal(new[] { "N", "S" }, vm.ListExperiencia.Select(e => e.YaVoto));

            app.Run(() => vm.ItemClickCommand.Execute(vm.ListExperiencia[0]));
            Assert.IsType<MisExperienciasEncuestaPage>(app.Top);
            Assert.Equal("¿Cómo calificás la atención en recepción?", ((EncuestaViewModel)app.Top.BindingContext).Titulo);
            ReservasTests.Responder(app, 1);
            Assert.Equal(new[] { "¡Gracias por su respuesta!" }, app.Alerts);

            // Reloads the list so that index 0 is a fresh item. The tap that follows then goes
            // through the answered-state check.
            app.Run(() => vm.IsBusyCommand.Execute(null));
            app.Run(() => vm.ItemClickCommand.Execute(vm.ListExperiencia[0]));
            Assert.Equal("Ya respondió esta encuesta.", app.Alerts.Last());
            // The second tap opens no page: the experiences list is still on top.
            Assert.IsType<ExperienciasPageViewModel>(app.Top.BindingContext);
        }

        [Fact]
        public void ANotificationSurveyIsSavedAndOneWithoutASurveyAlerts()
        {
            using var app = new AppHarness();
            var vm = Menu<NotificacionesViewModel>(app, 7);
            Assert.True(vm.btnEncuestaIsEnabled);

            // Index 1 has no survey, so only an alert is shown. Index 0 has a survey and opens its
            // page.
            app.Run(() => vm.EncuestaCommand.Execute(vm.ListNotificaciones[1]));
            Assert.Equal(new[] { "Esta notificación no tiene una encuesta para responder." }, app.Alerts);

            app.Run(() => vm.EncuestaCommand.Execute(vm.ListNotificaciones[0]));
            Assert.IsType<MisNotificacionesEncuestaPage>(app.Top);
            ReservasTests.Responder(app, 1);
            Assert.Equal("¡Gracias por su respuesta!", app.Alerts.Last());

            app.Run(() => vm.IsBusyCommand.Execute(null));
            // Once the list is reloaded, Responde of the answered notification reads "N" and the
            // survey button is disabled.
            Assert.Equal("N", vm.ListNotificaciones[0].Responde);
            Assert.False(vm.btnEncuestaIsEnabled);
        }
    }
}
