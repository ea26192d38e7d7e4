// Stands in for what Android's platform does for MAUI: the UI thread and its dispatcher, the
// handlers that carry MAUI's context, the Shell's current page, alerts, picker dialogs, scrolling
// and the Essentials. The device (stubs/Device) runs the UI thread and answers the alerts.
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Platform;

namespace Microsoft.Maui.Headless;

public static class HeadlessPlatform
{
    public static UiLoop Loop { get; } = new();

    public static HeadlessAlerts Alerts { get; } = new();

    /// <summary>
    /// The device's folder for the app's files; a setting of the device.
    /// </summary>
    public static string DataDirectory { get; set; } = Path.Combine(Path.GetTempPath(), "belvinix-device");

    public static Activity CurrentActivity { get; private set; }

    public static Window CurrentWindow { get; private set; }

    /// <summary>
    /// Raised when an activity has ended, by back or by the app quitting.
    /// </summary>
    public static event Action<Activity> ActivityDestroyed;

    internal static void Prepare(Assembly appAssembly)
    {
        DispatcherProvider.SetCurrent(new HeadlessDispatcherProvider(Loop));
        Directory.CreateDirectory(DataDirectory);
        SetInternal(typeof(FileSystem), "SetCurrent", new DeviceFileSystem(DataDirectory));
        SetInternal(typeof(Preferences), "SetDefault", new DevicePreferences(Path.Combine(DataDirectory, "preferences.json")));
        SetInternal(typeof(AppInfo), "SetCurrent", new DeviceAppInfo(appAssembly.GetName()));
        SetInternal(typeof(DeviceInfo), "SetCurrent", new DeviceDeviceInfo());
    }

    private static void SetInternal(Type type, string method, object implementation) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [implementation]);

    /// <summary>
    /// Creates the application's window for the activity in a scope of its own, as MAUI does on
    /// Android, and gives the window and its Shell their handlers.
    /// </summary>
    internal static Window CreateWindow(Activity activity)
    {
        CurrentActivity = activity;
        var platformApplication = IPlatformApplication.Current!;
        var context = new MauiContext(new PlatformServices(platformApplication.Services.CreateScope().ServiceProvider, Alerts));
        var window = (Window)platformApplication.Application.CreateWindow(new ActivationState(context));
        CurrentWindow = window;
        window.DescendantAdded += (_, e) => Enable(e.Element, context);
        window.Handler = new HeadlessHandler(context);
        Enable(window.Page, context);
        if (window.Page is Shell shell)
            shell.ToHandler(context);
        else
            window.Page.Handler = new HeadlessHandler(context);
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        return window;
    }

    /// <summary>
    /// Pages show their alerts at once, scroll views report their scrolling as finished, and
    /// pickers open their dialog when asked to focus.
    /// </summary>
    private static void Enable(Element element, IMauiContext context)
    {
        if (element is Page page)
            page.IsPlatformEnabled = true;
        if (element is ScrollView scrollView)
        {
            scrollView.ScrollToRequested -= OnScrollToRequested;
            scrollView.ScrollToRequested += OnScrollToRequested;
            // A scroll asked for before the view was shown is done once it is shown.
            scrollView.SendScrollFinished();
        }

        if (element is Picker { Handler: null } picker)
            picker.Handler = new HeadlessHandler(context, (command, args) =>
            {
                if (command == nameof(IView.Focus) && args is FocusRequest request) OpenPickerDialog(picker, request);
            });
    }

    /// <summary>
    /// The picker's dialog, as MAUI's picker handler shows it on Android, even for a hidden picker:
    /// its title, its items and Cancel. Choosing an item selects it; Cancel and back close the
    /// dialog without choosing. The picker has the focus while the dialog is open.
    /// </summary>
    private static void OpenPickerDialog(Picker picker, FocusRequest request)
    {
        request.TrySetResult(true);
        IPicker view = picker;
        var items = Enumerable.Range(0, view.GetCount()).Select(index => view.GetItem(index) ?? "").ToArray();
        var dialog = Alerts.Open(picker.Title ?? "", null, [.. items, "Cancel"]);
        view.IsFocused = true;
        dialog.Choice.ContinueWith(_ =>
        {
            if (dialog.ChosenIndex >= 0 && dialog.ChosenIndex < items.Length) view.SelectedIndex = dialog.ChosenIndex;
            view.IsFocused = false;
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// The element each scroll view last scrolled to, for the screen to mark.
    /// </summary>
    public static ConditionalWeakTable<ScrollView, Element> ScrolledTo { get; } = new();

    private static void OnScrollToRequested(object sender, ScrollToRequestedEventArgs e)
    {
        var scrollView = (ScrollView)sender;
        if (e.Mode == ScrollToMode.Position)
            scrollView.SetScrolledPosition(e.ScrollX, e.ScrollY);
        else
            ScrolledTo.AddOrUpdate(scrollView, e.Element);
        scrollView.SendScrollFinished();
    }

    /// <summary>
    /// Creates the page of the Shell's current content, as the Shell's platform view does when
    /// it shows it.
    /// </summary>
    internal static void RealizeShellContent(Shell shell)
    {
        if (shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content && content.Page is null)
            content.GetOrCreateContent();
    }

    /// <summary>
    /// Commands to the application's handler: quitting ends the current activity.
    /// </summary>
    internal static void Invoke(string command, object args)
    {
        if (command == "Terminate")
            CurrentActivity?.Finish();
    }

    internal static void OnActivityDestroyed(Activity activity)
    {
        if (CurrentActivity != activity) return;
        CurrentActivity = null;
        CurrentWindow = null;
        ActivityDestroyed?.Invoke(activity);
    }
}

/// <summary>
/// The UI thread: one thread that runs what is posted to it in order.
/// </summary>
public sealed class UiLoop : SynchronizationContext
{
    private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new();
    private long _lastWork = Environment.TickCount64;
    private int _running;
    private int _operations;

    public Thread Thread { get; private set; }

    public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

    public override void Send(SendOrPostCallback d, object state)
    {
        if (Thread.CurrentThread == Thread)
        {
            d(state);
            return;
        }

        var done = new TaskCompletionSource();
        Post(_ =>
        {
            try
            {
                d(state);
                done.SetResult();
            }
            catch (Exception e)
            {
                done.SetException(e);
            }
        }, null);
        done.Task.GetAwaiter().GetResult();
    }

    public override SynchronizationContext CreateCopy() => this;

    /// <summary>
    /// Async void methods started on this thread (event handlers, commands) and not yet done.
    /// </summary>
    public int PendingOperations => _operations;

    public override void OperationStarted() => Interlocked.Increment(ref _operations);

    public override void OperationCompleted()
    {
        Interlocked.Decrement(ref _operations);
        Interlocked.Exchange(ref _lastWork, Environment.TickCount64);
    }

    public void Start()
    {
        Thread = new Thread(Run) { IsBackground = true, Name = "main" };
        Thread.Start();
    }

    /// <summary>
    /// True once nothing waits and nothing has run for the given time.
    /// </summary>
    public bool IsQuiet(TimeSpan quiet) =>
        _queue.Count == 0 && _running == 0 && Environment.TickCount64 - Interlocked.Read(ref _lastWork) >= quiet.TotalMilliseconds;

    private void Run()
    {
        SetSynchronizationContext(this);
        foreach (var (callback, state) in _queue.GetConsumingEnumerable())
        {
            _running = 1;
            try
            {
                callback(state);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[crash] " + e);
            }

            Interlocked.Exchange(ref _lastWork, Environment.TickCount64);
            _running = 0;
        }
    }
}

internal sealed class HeadlessDispatcher(UiLoop loop) : IDispatcher
{
    public bool IsDispatchRequired => Thread.CurrentThread != loop.Thread;

    public bool Dispatch(Action action)
    {
        loop.Post(_ => action(), null);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        _ = Task.Delay(delay).ContinueWith(_ => Dispatch(action), TaskScheduler.Default);
        return true;
    }

    public IDispatcherTimer CreateTimer() => new HeadlessTimer(this);
}

internal sealed class HeadlessTimer(HeadlessDispatcher dispatcher) : IDispatcherTimer
{
    private Timer _timer;

    public TimeSpan Interval { get; set; }

    public bool IsRepeating { get; set; } = true;

    public bool IsRunning => _timer != null;

    public event EventHandler Tick;

    public void Start()
    {
        Stop();
        _timer = new Timer(_ => dispatcher.Dispatch(() =>
        {
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
    }

    public void Stop()
    {
        _timer?.Dispose();
        _timer = null;
    }
}

internal sealed class HeadlessDispatcherProvider(UiLoop loop) : IDispatcherProvider
{
    private readonly HeadlessDispatcher _dispatcher = new(loop);

    public IDispatcher GetForCurrentThread() => _dispatcher;
}

/// <summary>
/// A handler with no platform view: it carries MAUI's context, where pages find their services
/// and views their effects, and hands the commands it is given on.
/// </summary>
public sealed class HeadlessHandler(IMauiContext context, Action<string, object> invoked = null) : IViewHandler
{
    public object PlatformView => null;

    public IElement VirtualView { get; private set; }

    IView IViewHandler.VirtualView => VirtualView as IView;

    public IMauiContext MauiContext { get; private set; } = context;

    public bool HasContainer { get; set; }

    public object ContainerView => null;

    public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;

    public void SetVirtualView(IElement view) => VirtualView = view;

    public void UpdateValue(string property)
    {
    }

    public void Invoke(string command, object args = null) => invoked?.Invoke(command, args);

    public void DisconnectHandler() => VirtualView = null;

    public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;

    public void PlatformArrange(Rect frame)
    {
    }
}

/// <summary>
/// The window's services: the app's, and the platform's dialogs, which MAUI looks up by key.
/// </summary>
internal sealed class PlatformServices(IServiceProvider services, HeadlessAlerts alerts) : IKeyedServiceProvider
{
    private readonly Dictionary<string, object> _platformServices = new()
    {
        ["Microsoft.Maui.Controls.DisplayAlert"] = new Func<Page, AlertArguments, Task<bool>>(async (_, alert) =>
        {
            var choice = await alerts.Ask(alert.Title, alert.Message, [alert.Accept, alert.Cancel]);
            return alert.Accept != null && choice == alert.Accept;
        }),
        ["Microsoft.Maui.Controls.DisplayActionSheet"] = new Func<Page, ActionSheetArguments, Task<string>>((_, sheet) =>
            alerts.Ask(sheet.Title, null, [.. sheet.Buttons, sheet.Destruction, sheet.Cancel])),
        ["Microsoft.Maui.Controls.DisplayPrompt"] = new Func<Page, PromptArguments, Task<string>>(async (_, prompt) =>
        {
            var alert = alerts.Open(prompt.Title, prompt.Message, [prompt.Accept, prompt.Cancel], prompt.InitialValue ?? "");
            return await alert.Choice == prompt.Accept ? alert.Text : null;
        })
    };

    public object GetService(Type serviceType) => services.GetService(serviceType);

    public object GetKeyedService(Type serviceType, object serviceKey) =>
        serviceKey is string key && _platformServices.TryGetValue(key, out var service)
            ? service
            : ((IKeyedServiceProvider)services).GetKeyedService(serviceType, serviceKey);

    public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
        GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException("No service for " + serviceType);
}

/// <summary>
/// The alerts, action sheets and prompts open on the screen; the user answers the top one.
/// </summary>
public sealed class HeadlessAlerts
{
    public sealed class Alert
    {
        internal TaskCompletionSource<string> Answer { get; } = new();

        public string Title { get; init; }

        public string Message { get; init; }

        public IReadOnlyList<string> Buttons { get; init; }

        /// <summary>
        /// The text of a prompt; null for other alerts.
        /// </summary>
        public string Text { get; set; }

        public Task<string> Choice => Answer.Task;

        /// <summary>
        /// The index of the chosen button; -1 while open or when cancelled.
        /// </summary>
        public int ChosenIndex { get; private set; } = -1;

        public void Choose(int index)
        {
            ChosenIndex = index;
            Answer.TrySetResult(Buttons[index]);
        }

        /// <summary>
        /// Closes the alert without a choice, as the back button does.
        /// </summary>
        public void Cancel() => Answer.TrySetResult(null);
    }

    private readonly List<Alert> _open = new();

    public Alert Current => _open.LastOrDefault();

    internal Alert Open(string title, string message, string[] buttons, string text = null)
    {
        var alert = new Alert { Title = title, Message = message, Buttons = buttons.Where(b => b != null).ToList(), Text = text };
        _open.Add(alert);
        alert.Choice.ContinueWith(_ => _open.Remove(alert), TaskScheduler.FromCurrentSynchronizationContext());
        return alert;
    }

    internal Task<string> Ask(string title, string message, string[] buttons) => Open(title, message, buttons).Choice;
}

internal sealed class DeviceFileSystem(string directory) : IFileSystem
{
    public string CacheDirectory => Directory.CreateDirectory(Path.Combine(directory, "cache")).FullName;

    public string AppDataDirectory => Directory.CreateDirectory(Path.Combine(directory, "files")).FullName;

    public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(filename));

    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(filename));
}

/// <summary>
/// Preferences kept as JSON in a file of the device.
/// </summary>
internal sealed class DevicePreferences(string file) : IPreferences
{
    private readonly Dictionary<string, string> _values = File.Exists(file)
        ? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
        : new();

    private static string Key(string key, string sharedName) => sharedName + "/" + key;

    public bool ContainsKey(string key, string sharedName = null)
    {
        lock (_values) return _values.ContainsKey(Key(key, sharedName));
    }

    public void Remove(string key, string sharedName = null)
    {
        lock (_values)
        {
            _values.Remove(Key(key, sharedName));
            Save();
        }
    }

    public void Clear(string sharedName = null)
    {
        lock (_values)
        {
            foreach (var key in _values.Keys.Where(k => k.StartsWith(sharedName + "/")).ToList()) _values.Remove(key);
            Save();
        }
    }

    public void Set<T>(string key, T value, string sharedName = null)
    {
        lock (_values)
        {
            _values[Key(key, sharedName)] = System.Text.Json.JsonSerializer.Serialize(value);
            Save();
        }
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        lock (_values)
            return _values.TryGetValue(Key(key, sharedName), out var value) ? System.Text.Json.JsonSerializer.Deserialize<T>(value) : defaultValue;
    }

    private void Save() => File.WriteAllText(file, System.Text.Json.JsonSerializer.Serialize(_values));
}

/// <summary>
/// The installed app's name and version, taken from the app's assembly.
/// </summary>
internal sealed class DeviceAppInfo(AssemblyName app) : IAppInfo
{
    public string PackageName => app.Name;

    public string Name => app.Name;

    public string VersionString => Version.ToString(3);

    public Version Version => app.Version;

    public string BuildString => Version.Revision.ToString();

    public void ShowSettingsUI()
    {
    }

    public AppTheme RequestedTheme => AppTheme.Light;

    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;

    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}

/// <summary>
/// An Android phone; manufacturer and model are settings of the device.
/// </summary>
internal sealed class DeviceDeviceInfo : IDeviceInfo
{
    public string Model => Android.OS.Build.Model;

    public string Manufacturer => Android.OS.Build.Manufacturer;

    public string Name => Android.OS.Build.Model;

    public string VersionString => "14";

    public Version Version => new(14, 0);

    public DevicePlatform Platform => DevicePlatform.Android;

    public DeviceIdiom Idiom => DeviceIdiom.Phone;

    public DeviceType DeviceType => DeviceType.Physical;
}
