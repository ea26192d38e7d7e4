/*
 * Checks two Android pieces of the app on the headless phone. The Shell renderer must hand the
 * Shell's foreground colour to the AndroidX toolbar's title and subtitle.
 * PlatformSafeAreaMarginEffect must change a layout's top padding by the status bar height. View
 * work runs on the app's thread through Phone.Run.
 */
using BelviNix.Effects;
using Microsoft.Maui.Headless;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace BelviNix.Tests;

/// <summary>
/// The app's Android parts on the phone: the Shell renderer's toolbar colours and the safe-area
/// effect.
/// </summary>
[Collection(nameof(PhoneCollection))]
public class AndroidPartTests(PhoneFixture fixture)
{
    [Fact]
    public async Task The_toolbar_title_and_subtitle_take_the_shell_foreground_colour()
    {
        await fixture.Restart();

        var toolbar = fixture.Phone.Run(() =>
        {
            var shell = (Shell)HeadlessPlatform.CurrentWindow.Page;
            Shell.SetForegroundColor(shell, Colors.Red);
            return (Toolbar)shell.Handler.PlatformView;
        });

        var red = new Android.Graphics.Color(255, 0, 0, 255);
        Assert.Equal((red, red), (toolbar.TitleTextColor, toolbar.SubtitleTextColor));
    }

    /// <summary>
    /// A status bar of 24 counts as having no notch and is added to the top padding: 10 + 24 = 34.
    /// A bar of 30 leaves the padding at 10.
    /// </summary>
    [Theory]
    [InlineData(24, 10 + 24)]
    [InlineData(30, 10)]
    public async Task The_safe_area_effect_adds_the_status_bar_to_the_top_padding_only_without_a_notch_and_restores_it(int statusBarHeight, double top)
    {
        await fixture.Restart();
        var resources = Android.App.Application.Context.Resources;
        resources.StatusBarHeight = statusBarHeight;
        try
        {
            fixture.Phone.Run(() =>
            {
                var layout = new Grid { Padding = new Thickness(1, 10, 3, 4) };
                layout.Effects.Add(new PlatformSafeAreaMarginEffect());

                // Effects attach when the layout gets its handler and detach when it loses it.
                layout.Handler = new HeadlessHandler(HeadlessPlatform.CurrentWindow.Handler.MauiContext);
                Assert.Equal(new Thickness(1, top, 3, 4), layout.Padding);

                layout.Handler = null;
                Assert.Equal(new Thickness(1, 10, 3, 4), layout.Padding);
            });
        }
        finally
        {
            // The resources object is shared by all tests, so the default height of 24 is put back
            // even when an assertion fails.
            resources.StatusBarHeight = 24;
        }
    }
}
