// Stands in for Plugin.Fingerprint, which can't be had here: it keeps how to reach the activity a
// fingerprint prompt would be shown on.
namespace Plugin.Fingerprint;

public static class CrossFingerprint
{
    private static Func<Android.App.Activity> _activityResolver;

    public static void SetCurrentActivityResolver(Func<Android.App.Activity> activityResolver)
    {
        _activityResolver = activityResolver;
    }
}
