// Stands in for MAUI's Android layer: the application and activity that build and show the app,
// and the Shell renderer with its toolbar trackers.
using Android.OS;
using Android.Runtime;
using Microsoft.Maui.Controls.Platform.Compatibility;
using Microsoft.Maui.Headless;
using Microsoft.Maui.Platform;

namespace Microsoft.Maui
{
    /// <summary>
    /// Builds the app when Android creates the application, as MAUI does on Android.
    /// </summary>
    public abstract class MauiApplication : Android.App.Application, IPlatformApplication
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership)
        {
        }

        public IServiceProvider Services { get; protected set; }

        public IApplication Application { get; protected set; }

        protected abstract MauiApp CreateMauiApp();

        public override void OnCreate()
        {
            IPlatformApplication.Current = this;
            // The UI thread's dispatcher and the platform's services must be there before the app is built.
            HeadlessPlatform.Prepare(GetType().Assembly);
            var mauiApp = CreateMauiApp();
            Services = mauiApp.Services;
            Application = Services.GetRequiredService<IApplication>();
            ((Element)Application).Handler = new HeadlessHandler(new MauiContext(Services), HeadlessPlatform.Invoke);
            base.OnCreate();
        }
    }

    /// <summary>
    /// Shows the application's window, as MAUI's activity does on Android.
    /// </summary>
    public class MauiAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private Window _window;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _window = HeadlessPlatform.CreateWindow(this);
        }

        /// <summary>
        /// MAUI's back handling: the Shell pops or the current page handles it; otherwise the
        /// activity ends.
        /// </summary>
        public override void OnBackPressed()
        {
            if (!((IWindow)_window).BackButtonClicked())
            {
                base.OnBackPressed();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            ((IWindow)_window).Stopped();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ((IWindow)_window).Destroying();
            HeadlessPlatform.OnActivityDestroyed(this);
        }
    }
}

namespace Microsoft.Maui.Controls.Platform.Compatibility
{
    public interface IShellToolbarTracker : IDisposable
    {
    }

    public interface IShellToolbarAppearanceTracker : IDisposable
    {
        void SetAppearance(AndroidX.AppCompat.Widget.Toolbar toolbar, IShellToolbarTracker toolbarTracker, ShellAppearance appearance);

        void ResetAppearance(AndroidX.AppCompat.Widget.Toolbar toolbar, IShellToolbarTracker toolbarTracker);
    }
}

namespace Microsoft.Maui.Controls.Handlers.Compatibility
{
    /// <summary>
    /// The Shell's handler: it shows the current page of the Shell and keeps the toolbar's
    /// appearance, through the trackers it creates, in step with the Shell's.
    /// </summary>
    public class ShellRenderer : IViewHandler, IAppearanceObserver
    {
        private sealed class ShellToolbarTracker : IShellToolbarTracker
        {
            public void Dispose()
            {
            }
        }

        private readonly AndroidX.AppCompat.Widget.Toolbar _toolbar = new();
        private IShellToolbarTracker _toolbarTracker;
        private IShellToolbarAppearanceTracker _appearanceTracker;

        public Shell Shell { get; private set; }

        protected virtual IShellToolbarTracker CreateTrackerForToolbar(AndroidX.AppCompat.Widget.Toolbar toolbar) => new ShellToolbarTracker();

        protected virtual IShellToolbarAppearanceTracker CreateToolbarAppearanceTracker() => null;

        public void SetVirtualView(IElement view)
        {
            if (Shell == view) return;
            Shell = (Shell)view;
            Shell.Handler = this;
            _toolbarTracker = CreateTrackerForToolbar(_toolbar);
            _appearanceTracker = CreateToolbarAppearanceTracker();
            ((IShellController)Shell).AddAppearanceObserver(this, Shell);
            Shell.Navigated += (_, _) => HeadlessPlatform.RealizeShellContent(Shell);
            // Like Android's renderer, it shows the Shell's item as soon as it becomes the current one.
            Shell.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(Shell.CurrentItem)) HeadlessPlatform.RealizeShellContent(Shell);
            };
            HeadlessPlatform.RealizeShellContent(Shell);
        }

        void IAppearanceObserver.OnAppearanceChanged(ShellAppearance appearance)
        {
            if (appearance == null)
                _appearanceTracker?.ResetAppearance(_toolbar, _toolbarTracker);
            else
                _appearanceTracker?.SetAppearance(_toolbar, _toolbarTracker, appearance);
        }

        public IMauiContext MauiContext { get; private set; }

        public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;

        public IElement VirtualView => Shell;

        IView IViewHandler.VirtualView => Shell;

        public object PlatformView => _toolbar;

        public bool HasContainer { get; set; }

        public object ContainerView => null;

        public void UpdateValue(string property)
        {
        }

        public void Invoke(string command, object args = null)
        {
        }

        public void DisconnectHandler()
        {
            ((IShellController)Shell)?.RemoveAppearanceObserver(this);
            Shell = null;
        }

        public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;

        public void PlatformArrange(Rect frame)
        {
        }
    }
}

namespace Microsoft.Maui.Controls.Compatibility.Platform.Android
{
    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Graphics.Color color)
        {
            color.ToRgba(out var red, out var green, out var blue, out var alpha);
            return new global::Android.Graphics.Color(red, green, blue, alpha);
        }
    }
}
