// Part of the phone's stand-in: Xamarin.Forms' platform services for a console program, and
// the main thread the app's code runs on. The tests use it too.
using System.Collections.Concurrent;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using CalriRix.Dependency;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class HostPlatform : IPlatformServices
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Where Device.OpenUri sends an address; the console prints it.
        /// </summary>
        public static Action<Uri> OpenUri = uri => Console.WriteLine("(abre " + uri + ")");

        /// <summary>
        /// Sets up Xamarin.Forms with this platform; the app's database lives in dataFolder.
        /// </summary>
        public static void Init(string dataFolder)
        {
            Directory.CreateDirectory(dataFolder);
            Device.PlatformServices = new HostPlatform();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IFilePath>(new FilePath(Path.Combine(dataFolder, "calririx.db3")));
        }

        /// <summary>
        /// Brings the page on top to the screen, as the phone does: the platform is enabled on
        /// it, and it appears when it was not the one shown before.
        /// </summary>
        public static Page Present(Application app, Page shown)
        {
            var top = ((NavigationPage)app.MainPage).CurrentPage;
            app.MainPage.IsPlatformEnabled = true;
            top.IsPlatformEnabled = true;
            if (top != shown)
            {
                shown?.SendDisappearing();
                app.MainPage.SendAppearing();
                top.SendAppearing();
            }
            return top;
        }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new NoTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => client.GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => OpenUri(uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
        }

        public void QuitApplication() => Environment.Exit(0);

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));

        class NoTicker : Ticker
        {
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class FilePath : IFilePath
        {
            readonly string path;

            public FilePath(string path) => this.path = path;

            public string GetPath() => path;

            public string GetLenguages() => "es";
        }
    }

    /// <summary>
    /// The app's main thread: Run does an action, then the work it started (async commands and
    /// their continuations) until none is left.
    /// </summary>
    public class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int running;

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => d(state);

        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref running);
            queue.Add(() => { });
        }

        public void Run(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                action();
                while (Volatile.Read(ref running) > 0 || queue.Count > 0)
                {
                    if (!queue.TryTake(out var next, TimeSpan.FromSeconds(30)))
                    {
                        throw new TimeoutException("La aplicación no respondió en 30 segundos.");
                    }
                    next();
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
