using System.Reflection;
using BelviNix.Backend;
using BelviNix.Core.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

namespace BelviNix.Tests;

/// <summary>
/// The backend stand-in on a free loopback port with its data file, set as the company lookup, and
/// the app's network and sync services over a test database.
/// </summary>
public sealed class TestBackend : IAsyncDisposable
{
    private readonly WebApplication _app;

    private TestBackend(WebApplication app, TestDatabase db)
    {
        _app = app;
        Db = db;
        Url = app.Urls.First();
        Network = new RaiNetworkDataService(db.Settings);
        Sync = new SyncService(db.Settings, Network, db.RaiData);
    }

    public string Url { get; }
    public TestDatabase Db { get; }
    public RaiNetworkDataService Network { get; }
    public SyncService Sync { get; }

    public static async Task<TestBackend> Start()
    {
        TestPlatform.Install();
        var app = BackendServer.Build(0, Path.Combine(AppContext.BaseDirectory, "backend-data.json"));
        await app.StartAsync();
        var backend = new TestBackend(app, new TestDatabase());
        Environment.SetEnvironmentVariable(RaiNetworkDataService.InfoBackendUrlVariable, backend.Url);
        return backend;
    }

    /// <summary>
    /// What the login does: the company's server from the company lookup, then the employee's login.
    /// </summary>
    public async Task LogIn(string companyId = "1001", string userId = "3", string password = "eva-3")
    {
        var server = await Network.GetBackendData(companyId);
        await Db.Settings.SetServerUrl(server.Url);
        Network.Init(server.Url);
        await Db.Settings.UpdateSettings(await Network.Authenticate(userId, password), userId, password);
    }

    public async ValueTask DisposeAsync()
    {
        await _app.DisposeAsync();
        Db.Dispose();
    }

    /// <summary>
    /// The app version and preferences that a phone's platform gives MAUI, set once per test process.
    /// </summary>
    private sealed class TestPlatform : IAppInfo, IPreferences
    {
        private static readonly Lazy<TestPlatform> Instance = new(() =>
        {
            var platform = new TestPlatform();
            typeof(AppInfo).GetMethod("SetCurrent", BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [platform]);
            typeof(Preferences).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [platform]);
            return platform;
        });

        private readonly Dictionary<string, object> _values = new();

        public static void Install() => _ = Instance.Value;

        public string PackageName => "belvinix.tests";
        public string Name => "BelviNix";
        public string VersionString => "1.0";
        public Version Version => new(1, 0);
        public string BuildString => "1";
        public AppTheme RequestedTheme => AppTheme.Unspecified;
        public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
        public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
        public void ShowSettingsUI() { }

        public bool ContainsKey(string key, string sharedName = null) => _values.ContainsKey(key);
        public void Remove(string key, string sharedName = null) => _values.Remove(key);
        public void Clear(string sharedName = null) => _values.Clear();
        public void Set<T>(string key, T value, string sharedName = null) => _values[key] = value;
        public T Get<T>(string key, T defaultValue, string sharedName = null) => _values.TryGetValue(key, out var value) ? (T)value : defaultValue;
    }
}
