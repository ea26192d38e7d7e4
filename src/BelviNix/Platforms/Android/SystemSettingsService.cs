using Android.Content;
using Android.Provider;
using BelviNix.Core.Interfaces;

namespace BelviNix.Platforms.Android;

/// <summary>
/// Opens Android's settings screens by their intents, on the activity that is currently live.
/// </summary>
public class SystemSettingsService : ISystemSettingsService
{
    public void OpenSettings()
    {
        StartSettingsActivity(Settings.ActionSettings);
    }

    public void OpenBatterySettings()
    {
        StartSettingsActivity(Settings.ActionIgnoreBatteryOptimizationSettings);
    }

    private static void StartSettingsActivity(string action)
    {
        MainActivity.CurrentActivity?.StartActivity(new Intent(action));
    }
}
