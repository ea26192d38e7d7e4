// The phone: it starts the app as Android does (the application, then the launcher activity),
// delivers what a finger would and shows the screen as text. The console program and the tests
// drive it the same way.
using System.Reflection;
using Android.App;
using Microsoft.Maui.Headless;

namespace Device;

public sealed class Phone
{
    private static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(250);

    private readonly Instrumentation _system = new();
    private readonly Assembly _app;
    private readonly Screen _screen = new();
    private Activity _activity;

    private Phone(Assembly app)
    {
        _app = app;
    }

    public bool IsAppRunning => Run(() => _activity is { IsFinishing: false });

    /// <summary>
    /// Switches the phone on with its settings and starts the app.
    /// </summary>
    public static Phone Start(Assembly app, string dataDirectory, string manufacturer)
    {
        HeadlessPlatform.DataDirectory = dataDirectory;
        Android.OS.Build.Manufacturer = manufacturer;
        HeadlessPlatform.Loop.Start();
        var phone = new Phone(app);
        phone.Run(() =>
        {
            var applicationType = app.GetTypes().Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            var application = (Android.App.Application)Activator.CreateInstance(applicationType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
        });
        phone.Launch();
        return phone;
    }

    /// <summary>
    /// Opens the app's launcher activity, as tapping the app's icon does; returns the screen.
    /// </summary>
    public string Launch()
    {
        Run(() =>
        {
            var launcher = _app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            _activity = (Activity)Activator.CreateInstance(launcher);
            _system.CallActivityOnCreate(_activity, null);
        });
        return Settle();
    }

    /// <summary>
    /// Ends the running activity, as the system does when it closes the app.
    /// </summary>
    public void Close()
    {
        Run(() => _activity?.Finish());
        Settle();
    }

    /// <summary>
    /// One line of input: tap N, type N text, pick N index, back, stop. Returns the screen once
    /// the app has settled.
    /// </summary>
    public string Send(string line)
    {
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        Run(() =>
        {
            // Any input returns from an activity the app started.
            _screen.StartedActivity = null;
            switch (words)
            {
                case ["back"] when HeadlessPlatform.Alerts.Current is { } alert:
                    // As on Android, back closes an open dialog without a choice.
                    alert.Cancel();
                    break;
                case ["back"]:
                    _activity?.OnBackPressed();
                    break;
                case ["stop"]:
                    if (_activity != null) _system.CallActivityOnStop(_activity);
                    break;
                case ["tap", var number]:
                    _screen.Control(number).Tap();
                    break;
                case ["type", var number, ..]:
                    _screen.Control(number).Type(words.Length > 2 ? words[2] : "");
                    break;
                case ["pick", var number, var index]:
                    _screen.Control(number).Pick(int.Parse(index));
                    break;
                default:
                    throw new ArgumentException("unknown input: " + line);
            }
        });
        return Settle();
    }

    /// <summary>
    /// What the screen shows now.
    /// </summary>
    public string Screen => Run(() => _activity is { IsFinishing: false } ? _screen.Render() : "(the app has ended)\n");

    public T Run<T>(Func<T> work)
    {
        T result = default;
        HeadlessPlatform.Loop.Send(_ => result = work(), null);
        return result;
    }

    public void Run(Action work) => HeadlessPlatform.Loop.Send(_ => work(), null);

    /// <summary>
    /// Waits until the screen shows what the condition asks for, ten seconds at most; returns the
    /// screen.
    /// </summary>
    public string WaitFor(Func<string, bool> condition)
    {
        var deadline = DateTime.UtcNow.AddSeconds(10);
        var screen = Screen;
        while (!condition(screen) && DateTime.UtcNow < deadline)
        {
            Thread.Sleep(50);
            screen = Screen;
        }

        return screen;
    }

    /// <summary>
    /// Waits until the app has done what the input started (no handler or command still running),
    /// or, when something waits for the user, until the UI thread has been idle a moment; then
    /// returns the screen.
    /// </summary>
    private string Settle()
    {
        var start = DateTime.UtcNow;
        var loop = HeadlessPlatform.Loop;
        while (DateTime.UtcNow - start < TimeSpan.FromSeconds(10))
        {
            var waitsForUser = HeadlessPlatform.Alerts.Current != null || DateTime.UtcNow - start > TimeSpan.FromSeconds(2);
            if (loop.IsQuiet(Quiet) && (loop.PendingOperations == 0 || waitsForUser)) break;
            Thread.Sleep(20);
        }

        return Screen;
    }
}
