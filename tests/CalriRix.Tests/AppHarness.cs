using CalriRix;
using CalriRix.Helpers;
using Host;
using Microsoft.AspNetCore.Builder;
using Server;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CalriRix.Tests
{
    /// <summary>
    /// The server stand-in on a free loopback port with fresh data, and the app on the host's
    /// platform with an empty database. Alerts and action sheets are recorded and answered from
    /// the queues.
    /// </summary>
    public sealed class AppHarness : IDisposable
    {
        readonly WebApplication server;
        readonly MainThread thread = new MainThread();
        readonly string folder = Path.Combine(Path.GetTempPath(), "calririx-tests", Guid.NewGuid().ToString());
        Page shown;

        public readonly List<string> Alerts = new List<string>();
        public readonly Queue<bool> Answers = new Queue<bool>();
        public readonly List<List<string>> Sheets = new List<List<string>>();
        public readonly Queue<string> Choices = new Queue<string>();
        public readonly List<Uri> Opened = new List<Uri>();

        public App App { get; private set; }

        public AppHarness()
        {
            server = ServerApp.Create(new[] { "--urls", "http://127.0.0.1:0" });
            server.StartAsync().GetAwaiter().GetResult();
            Configuration.BaseUrl = server.Urls.First();
            HostPlatform.Init(folder);
            HostPlatform.OpenUri = Opened.Add;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                Alerts.Add(alert.Message);
                alert.SetResult(Answers.Count == 0 || Answers.Dequeue());
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, sheet) =>
            {
                Sheets.Add(sheet.Buttons.ToList());
                sheet.SetResult(Choices.Count > 0 ? Choices.Dequeue() : sheet.Cancel);
            });
        }

        public Page Top => ((NavigationPage)App.MainPage).CurrentPage;

        /// <summary>
        /// Runs an action on the app's main thread until all it started is done, then shows the
        /// page on top as the phone does.
        /// </summary>
        public void Run(Action action)
        {
            thread.Run(action);
            thread.Run(() => shown = HostPlatform.Present(App, shown));
        }

        public void Start()
        {
            shown = null;
            thread.Run(() => App = new App());
            Run(() => { });
        }

        public void SignIn(string usuario, string clave)
        {
            Start();
            var login = (ViewModels.Session.LoginPageViewModel)Top.BindingContext;
            login.Usuario = usuario;
            login.Clave = clave;
            Run(() => login.IngresarCommand.Execute(null));
        }

        /// <summary>
        /// Taps the menu entry of that id and gives the view model of the page it opens.
        /// </summary>
        public T OpenMenu<T>(int id)
        {
            var menu = (ViewModels.MasterPrincipal.MasterPrincipalPageViewModel)Top.BindingContext;
            Run(() => menu.ItemClickCommand.Execute(menu.ListMenu.First(m => m.id == id)));
            return (T)Top.BindingContext;
        }

        /// <summary>
        /// Pushes a page as the app does and gives its view model once its loads are done.
        /// </summary>
        public T Open<T>(Func<Page> create)
        {
            Run(() => App.MainPage.Navigation.PushAsync(create()));
            return (T)Top.BindingContext;
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            server.StopAsync().GetAwaiter().GetResult();
            Directory.Delete(folder, true);
        }
    }
}
