using Android.App;
using Android.Content.PM;
using Android.OS;
using BelviNix.Services;
using BelviNix.Core.Abstractions.Services;
using System.Threading.Tasks;

namespace BelviNix;

/// <summary>
/// Handling these configuration changes in the activity keeps it from being recreated on rotation,
/// resize, theme or density changes.
/// </summary>
[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
public class MainActivity : MauiAppCompatActivity
{
    /// <summary>
    /// Static so the fingerprint resolver can reach the activity that is currently live.
    /// </summary>
    public static MainActivity? CurrentActivity { get; private set; }
    private ulong _backButtonLastPressed = 0;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        // Set before base.OnCreate so the activity is already resolvable while MAUI initializes.
        CurrentActivity = this;
        base.OnCreate(savedInstanceState);

        RequestedOrientation = ScreenOrientation.Portrait;

        // The resolver reads the property on each call, so it follows whichever activity last ran
        // OnCreate.
        Plugin.Fingerprint.CrossFingerprint.SetCurrentActivityResolver(() => CurrentActivity!);
    }

    public override void OnBackPressed()
    {
        OnBackButtonPressedAsync();
    }

    private async Task OnBackButtonPressedAsync()
    {
        // Milliseconds since system start. Unlike wall-clock time, it is unaffected by clock
        // changes.
        ulong currentTime = (ulong)System.Environment.TickCount64;
        // A page pushed onto the navigation stack goes back at once. On the first page back exits
        // only if the previous tap came less than 1500 ms ago. For example, taps at 10000 and
        // 11200 exit, but taps at 10000 and 11600 do not.
        if (Shell.Current?.Navigation.NavigationStack.Count > 1 || _backButtonLastPressed + 1500 > currentTime)
        {
            base.OnBackPressed();
            return;
        }
        // Each first tap restarts the window, so the next tap is measured from this one.
        _backButtonLastPressed = currentTime;
        var toast = ServiceHelper.GetService<IToastService>();
        toast?.Show("Tap again to Exit", 2000, false);

    }

}
