// Stand-in for the phone's Xamarin.Forms platform services (what Forms.Init sets on Android or
// iOS): it names the platform, runs main-thread work at once and prints the address that a phone
// would open in its browser. Nothing is drawn or fetched; members that nothing calls throw.
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace RangeFinder.Stubs
{
    public class PlatformServices : IPlatformServices
    {
        readonly TextWriter output;

        public PlatformServices(string runtimePlatform, TextWriter output)
        {
            RuntimePlatform = runtimePlatform;
            this.output = output;
        }

        public bool IsInvokeRequired => false;

        public string RuntimePlatform { get; }

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        // The console shows no fonts, so every named size is one plain size.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public void OpenUriAction(Uri uri) => output.WriteLine("Browser opens " + uri);

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Color GetNamedColor(string name) => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }

    /// <summary>
    /// Stand-in for the phone platform's system styles: an empty dictionary.
    /// </summary>
    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
