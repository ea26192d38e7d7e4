namespace BelviNix.Services;

/// <summary>
/// The app's services, for classes the platform creates without them, such as the activity.
/// </summary>
public static class ServiceHelper
{
    public static TService? GetService<TService>() => IPlatformApplication.Current!.Services.GetService<TService>();
}
