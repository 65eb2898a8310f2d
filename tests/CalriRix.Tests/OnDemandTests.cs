/*
 * Walks the on-demand path: category list, then the classes of one category, then one class. A
 * class opens either a GIF page or a video page, depending on the item. The screen size is set on
 * the static App fields before sign-in, so every list item and the GIF HTML can be checked against
 * it.
 */
using CalriRix.Helpers;
using CalriRix.ViewModels.MasterPrincipal.OnDemand;
using CalriRix.Views.Principal.OnDemand;
using Xamarin.Forms;
using Xunit;

namespace CalriRix.Tests
{
    public class OnDemandTests
    {
        /// <summary>
        /// Flattens an element and all its logical descendants, depth first, with the element
        /// itself first. This lets a Label be found anywhere on the page without knowing the
        /// layout.
        /// </summary>
        static IEnumerable<Element> All(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(All));

        [Fact]
        public void CategoryListsItsClassesAndOpensGifOrVideoPage()
        {
            using var app = new AppHarness();
            // These static sizes are copied into each class item, as checked below, and are passed
            // to the HTML built for the GIF.
            App.Ancho = 360;
            App.Alto = 640;
            app.SignIn("ana@calririx.test", "ana123");
            var categorias = app.OpenMenu<OnDemandPageViewModel>(9);
            Assert.IsType<OnDemandPage>(app.Top);
            Assert.Equal(new[] { "Yoga", "Funcional" }, categorias.ListOnDemand.Select(c => c.Clase));
            Assert.All(categorias.ListOnDemand, c => Assert.NotNull(c.ImageConvert));

            app.Run(() => categorias.ItemClickCommand.Execute(categorias.ListOnDemand[1]));
            Assert.IsType<ListaClasesPage>(app.Top);
            var lista = (ListaClasesPageViewModel)app.Top.BindingContext;
            Assert.Equal("Funcional", lista.TypeSubPlan);
            Assert.Equal(new[] { "Funcional en casa", "Burpees" }, lista.ListEjercicios.Select(c => c.Clase));
            Assert.All(lista.ListEjercicios, c => Assert.True(c.ImageConvert != null && c.Ancho == 360 && c.Alto == 640));

            var gif = lista.ListEjercicios[1];
            app.Run(() => lista.ItemClickCommand.Execute(gif));
            Assert.IsType<OnDemandGifPage>(app.Top);
            var web = app.Top.FindByName<WebView>("WebViewGif");
            // The expected HTML comes from the same helper with the same URL and sizes. The test
            // therefore checks the arguments the page used, not the markup itself.
            Assert.Equal(HtmlHelper.getHtml("https://media.example/burpees.gif", 360, 640), ((HtmlWebViewSource)web.Source).Html);
            Assert.Contains(All(app.Top).OfType<Label>(), l => l.Text == "Burpees");

            // Pops back to the class list so the next tap starts from it. Item 0 opens the video
            // page, not the GIF page.
            app.Run(() => app.App.MainPage.Navigation.PopAsync());
            app.Run(() => lista.ItemClickCommand.Execute(lista.ListEjercicios[0]));
            Assert.IsType<OnDemandEjercicios>(app.Top);
            Assert.Equal("https://videos.example/funcional-casa.mp4", ((PopModalOnDemandViewModel)app.Top.BindingContext).Plan.Link);
            // The whole flow, including both detail pages, raises no alert.
            Assert.Empty(app.Alerts);
        }
    }
}
