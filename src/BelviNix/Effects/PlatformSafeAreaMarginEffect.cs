/*
 * Adds top padding to a Layout when the device's status bar is no taller than 24 dp, and undoes it
 * later. OnAttached saves the layout's current padding and checks HasNotch, which converts the
 * platform status bar height from pixels to dp. OnDetached restores the saved padding, so the
 * effect should be attached before it is detached.
 */
using Android.Views;
using Android.Graphics;
using Microsoft.Maui.Controls.Platform;
using static Android.Views.WindowInsets;
using Android.OS;
using static Microsoft.Maui.Controls.Platform.PlatformEffect;
using Application = Android.App.Application;

namespace BelviNix.Effects;

/// <summary>
/// Effect that supports safe area on Android with Android's edge-to-edge behavior.
/// </summary>
public class PlatformSafeAreaMarginEffect : PlatformEffect
{
    /// <summary>
    /// Padding saved by OnAttached and restored by OnDetached; it stays at its default when Element
    /// is not a Layout.
    /// </summary>
    private Thickness _padding;
    private const int DEFAULT_STATUS_BAR_HEIGHT = 24;

    protected override void OnAttached()
    {
        if (Element is Layout layout)
        {
            _padding = layout.Padding;

            if (!HasNotch)
            {
                layout.Padding = new Thickness(_padding.Left, _padding.Top + DEFAULT_STATUS_BAR_HEIGHT, _padding.Right, _padding.Bottom);
            }
        }
    }

    protected override void OnDetached()
    {
        if (Element is Layout layout)
        {
            layout.Padding = _padding;
        }
    }

    public bool HasNotch
    {
        get
        {
            int resourceId = Application.Context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            // GetIdentifier returns 0 when the resource is not found, so the check falls through
            // to false.
            if (resourceId > 0)
            {
                var height = Application.Context.Resources.GetDimensionPixelSize(resourceId);
                if (PxToDp(height) > DEFAULT_STATUS_BAR_HEIGHT)
                {
                    return true;
                }
            }
            // Status bar height is 24 dp on minSDK 21
            // https://developer.android.com/training/system-ui/status
            return false;
        }
    }

    private int PxToDp(int px)
    {
        // Integer truncation: 63 px at density 2.625 gives 24 dp, which is not above 24, so
        // HasNotch is false; 72 px gives 27 dp, which is true.
        return (int)((px) / Application.Context.Resources.DisplayMetrics.Density);
    }
}
