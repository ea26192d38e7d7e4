// Stands in for the Android types the app uses (Mono.Android): an activity, the application and
// its context, the attributes of the manifest, the screen's metrics, and the intents of the
// settings screens.
namespace Android.App
{
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Runtime;

    public enum LaunchMode
    {
        Multiple,
        SingleTop
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    public class Application : Context
    {
        public Application(IntPtr handle, JniHandleOwnership ownership)
        {
            Context = this;
        }

        /// <summary>
        /// The running application.
        /// </summary>
        public static Context Context { get; private set; }

        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Context
    {
        public ScreenOrientation RequestedOrientation { get; set; }

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle? savedInstanceState)
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        /// <summary>
        /// Without an override back leaves the activity.
        /// </summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            OnDestroy();
        }

        internal void PerformCreate(Bundle? savedInstanceState) => OnCreate(savedInstanceState);

        internal void PerformStop() => OnStop();
    }

    /// <summary>
    /// What the system does to an activity: create it, stop it when it goes to the background.
    /// </summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle? icicle) => activity.PerformCreate(icicle);

        public void CallActivityOnStop(Activity activity) => activity.PerformStop();
    }
}

namespace Android.Content
{
    using Android.Content.Res;

    public class Context
    {
        public Resources Resources { get; } = new();

        /// <summary>
        /// Raised for every activity started; the device shows it.
        /// </summary>
        public static event Action<Intent> ActivityStarted;

        public void StartActivity(Intent intent) => ActivityStarted?.Invoke(intent);
    }

    public class Intent(string action)
    {
        public string Action { get; } = action;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionSettings = "android.settings.SETTINGS";

        public const string ActionIgnoreBatteryOptimizationSettings = "android.settings.IGNORE_BATTERY_OPTIMIZATION_SETTINGS";
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
        Density = 0x1000
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Portrait = 1
    }
}

namespace Android.Content.Res
{
    using Android.Util;

    /// <summary>
    /// The system's resources: of the dimensions only the status bar height.
    /// </summary>
    public class Resources
    {
        private const int StatusBarHeightId = 0x01050030;

        public DisplayMetrics DisplayMetrics { get; } = new();

        /// <summary>
        /// In dp; 24 as on a phone without a notch, more on one with a notch.
        /// </summary>
        public int StatusBarHeight { get; set; } = 24;

        public int GetIdentifier(string name, string defType, string defPackage) =>
            (name, defType, defPackage) == ("status_bar_height", "dimen", "android") ? StatusBarHeightId : 0;

        public int GetDimensionPixelSize(int id) =>
            id == StatusBarHeightId ? (int)(StatusBarHeight * DisplayMetrics.Density) : throw new ArgumentException("Resource ID #" + id);
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public float Density { get; set; } = 3f;
    }
}

namespace Android.OS
{
    public sealed class Bundle
    {
    }

    public static class Build
    {
        /// <summary>
        /// A setting of the device.
        /// </summary>
        public static string Manufacturer { get; set; } = "Google";

        public static string Model { get; set; } = "Pixel 7";
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer,
        TransferLocalRef
    }
}

namespace Android.Views
{
    public sealed class WindowInsets
    {
    }
}

namespace Android.Graphics
{
    public readonly record struct Color(byte R, byte G, byte B, byte A);
}
