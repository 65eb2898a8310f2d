/*
 * Checks a member's training plans. It covers the plan list, the detail rows (text or picture by
 * type) and the exercise page each row opens. It also checks that opening another member's plan or
 * exercise by id is refused with an alert.
 */
using CalriRix.Models;
using CalriRix.ViewModels.MasterPrincipal.Plan;
using CalriRix.Views.Principal.MisPlanes;
using CalriRix.Views.Principal.Plan;
using Xunit;

namespace CalriRix.Tests
{
    public class PlanesTests
    {
        [Fact]
        public void PlanRowsShowPictureOrTextAndOpenTheirExercise()
        {
            using var app = new AppHarness();
            app.SignIn("ana@calririx.test", "ana123");
            var planes = app.OpenMenu<PlanesPageViewModel>(8);
            Assert.IsType<PlanesPage>(app.Top);
            Assert.Equal(new[] { "Hipertrofia - Etapa 1", "Resistencia aeróbica" }, planes.ListPlanes.Select(p => p.Plan));
            // The plan date is shown as dd/MM/yyyy.
            Assert.Equal("01/12/2026", planes.ListPlanes[0].Fecha);

            app.Run(() => planes.ItemClickCommand.Execute(planes.ListPlanes[0]));
            var detalle = (DetallePlanPageViewModel)app.Top.BindingContext;
            Assert.IsType<DetallePlanPage>(app.Top);
            // Each row is rendered as "ID Tipo". Plan 1 mixes text rows ("T") with one picture row
            // ("I").
            Assert.Equal(new[] { "11 T", "12 I", "13 T" }, detalle.ListSubPlan.Select(s => s.ID + " " + s.Tipo));
            // The two visibility flags are exclusive by type. Only picture rows carry a decoded
            // image.
            Assert.All(detalle.ListSubPlan, s =>
            {
                Assert.Equal(s.Tipo == "I", s.IsVisibleImage);
                Assert.Equal(s.Tipo == "T", s.IsVisibleText);
                Assert.Equal(s.Tipo == "I", s.ImageConvert != null);
            });

            // Press de banca has a video, Sentadilla only a picture.
            app.Run(() => detalle.ItemClickCommand.Execute(detalle.ListSubPlan[0]));
            Assert.IsType<PopupEjercicios>(app.Top);
            var video = ((PopModalEjerciciosPageViewModel)app.Top.BindingContext).Plan;
            // All nine fields are compared as one array, so a single failure shows every mismatch.
            // A field with no value comes back as "-".
            Assert.Equal(new[] { "Press de banca", "Etapa 1", "4", "10", "40 kg", "-", "90 segundos", "Bajar la barra controlada hasta el pecho.", "https://videos.example/press-banca.mp4" },
                new[] { video.Ejercicio, video.Etapa, video.Series, video.Repeticiones, video.Peso, video.Tiempo, video.Pausa, video.Comentario, video.Video });

            // Pops back to the detail page first. Otherwise the tap would run while the video page
            // is still on top.
            app.Run(() => app.App.MainPage.Navigation.PopAsync());
            app.Run(() => detalle.ItemClickCommand.Execute(detalle.ListSubPlan[1]));
            Assert.IsType<ImageEjerciciosPage>(app.Top);
            var imagen = ((PopModalEjerciciosPageViewModel)app.Top.BindingContext).Plan;
            Assert.Equal("Sentadilla", imagen.Ejercicio);
            Assert.Equal("2 minutos", imagen.Pausa);
            Assert.NotNull(imagen.ImageConvert);
            Assert.Empty(app.Alerts);
        }

        [Fact]
        public void AnotherMembersPlanAndExerciseAreRefused()
        {
            using var app = new AppHarness();
            app.SignIn("ana@calririx.test", "ana123");

            // Plan 3 and its row 31 are bruno's.
            var detalle = app.Open<DetallePlanPageViewModel>(() => new DetallePlanPage(new PlanEntrenamiento { Id = "3" }));
            // The refused load leaves the row list null instead of empty.
            Assert.Null(detalle.ListSubPlan);
            app.Run(() => detalle.ItemClickCommand.Execute(new SubPlanEntrenamiento { ID = "31" }));
            Assert.IsType<DetallePlanPage>(app.Top);
            // The two alerts come in order: the first from loading the plan when the page opens,
            // the second from tapping the row. No page is pushed.
            Assert.Equal(new[] { "No se encontró el plan.", "No se encontró el ejercicio." }, app.Alerts);
        }
    }
}
