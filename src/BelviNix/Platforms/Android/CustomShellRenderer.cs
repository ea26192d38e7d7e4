/*
 * Shell renderer that keeps the default toolbar tracker but uses its own appearance tracker. That
 * tracker applies only the appearance's foreground color to the toolbar's title and subtitle.
 */
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Controls.Platform.Compatibility;
using AndroidX.AppCompat.Widget;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
namespace BelviNix.Platforms.Android;
public class CustomShellRenderer : ShellRenderer
{
    protected override IShellToolbarTracker CreateTrackerForToolbar(Toolbar toolbar)
    {
        return base.CreateTrackerForToolbar(toolbar);
    }

    protected override IShellToolbarAppearanceTracker CreateToolbarAppearanceTracker()
    {
        return new CustomToolbarAppearanceTracker();
    }
}
class CustomToolbarAppearanceTracker : IShellToolbarAppearanceTracker
{
    public void Dispose()
    {

    }

    public void SetAppearance(Toolbar toolbar, IShellToolbarTracker toolbarTracker, ShellAppearance appearance)
    {
        // Both title and subtitle get the same foreground color.
        toolbar.SetTitleTextColor(appearance.ForegroundColor.ToAndroid());
        toolbar.SetSubtitleTextColor(appearance.ForegroundColor.ToAndroid());
    }

    /// <summary>
    /// Empty, so on reset the toolbar keeps the last foreground color it was given.
    /// </summary>
    public void ResetAppearance(Toolbar toolbar, IShellToolbarTracker toolbarTracker)
    {

    }
}
