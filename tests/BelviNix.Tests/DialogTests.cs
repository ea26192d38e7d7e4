/*
 * Checks the app's ITallevioDialogService on the phone: the busy spinner tied to a view model,
 * stacked popups, the password popup's result, and the toast and alert. Calls go through Phone.Run
 * so they run on the app's thread. Assertions read the rendered screen, where a popup shows as "--
 * popup --" followed by its lines.
 */
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Core.ViewModels.Base;
using TALLEVIOMobile.Infrastructure.Models.Popup;

namespace BelviNix.Tests;

/// <summary>
/// The app's dialog service, as the app resolves it, on the phone's screen.
/// </summary>
[Collection(nameof(PhoneCollection))]
public class DialogTests(PhoneFixture fixture)
{
    private ITallevioDialogService Dialogs => fixture.Services.GetRequiredService<ITallevioDialogService>();

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task A_busy_view_model_shows_the_spinner_only_while_busy_and_only_when_it_tracks_its_busy_state(bool tracked)
    {
        await fixture.Restart();
        // The view model is created on the app's thread. With TrackBusyState false, setting IsBusy
        // shows nothing.
        var viewModel = fixture.Phone.Run(() => new BelviNixBaseViewModel(Dialogs) { TrackBusyState = tracked });

        fixture.Phone.Run(() => viewModel.IsBusy = true);
        Assert.Equal(tracked, fixture.Phone.Screen.Contains("-- popup --\n(busy)\n"));

        fixture.Phone.Run(() => viewModel.IsBusy = false);
        Assert.DoesNotContain("(busy)", fixture.Phone.Screen);
    }

    [Fact]
    public async Task Hiding_the_spinner_removes_the_spinner_under_a_later_popup()
    {
        await fixture.Restart();
        await fixture.Phone.Run(() => Dialogs.ShowActivityPopup());
        // With hideCurrentPopup false, the loading popup opens on top of the spinner instead of
        // replacing it.
        await fixture.Phone.Run(() => Dialogs.ShowLoadingPopup("Saving", hideCurrentPopup: false));

        await fixture.Phone.Run(() => Dialogs.HideActivityPopup());
        // The screen ends with the loading popup, which has its own spinner line and its text.
        // HideCurrentPopup(true) then closes it.
        Assert.EndsWith("-- popup --\n(busy)\nSaving\n", fixture.Phone.Screen);
        await fixture.Phone.Run(() => Dialogs.HideCurrentPopup(true));
        Assert.DoesNotContain("-- popup --", fixture.Phone.Screen);
    }

    [Fact]
    public async Task The_password_popup_returns_the_typed_text_or_nothing_when_cancelled()
    {
        await fixture.Restart();
        var options = new PasswordPopupOptions { Title = AppResources.dialog_adminmenu_title, Message = AppResources.dialog_adminmenu_enterpassword };

        // Run hands back the pending task, which completes only after a popup button is tapped.
        // The popup has field {1}, OK as [2] and Cancel as [3].
        var typed = fixture.Phone.Run(() => Dialogs.DisplayPasswordPopup(options));
        Assert.Contains($"-- popup --\n{options.Title}\n{options.Message}\n{{1}} : \n[2] {AppResources.dialog_ok}\n[3] {AppResources.dialog_cancel}\n",
            fixture.Phone.Screen);
        fixture.Phone.Send("type 1 432_2023");
        fixture.Phone.Send("tap 2");
        Assert.Equal("432_2023", await typed);

        var cancelled = fixture.Phone.Run(() => Dialogs.DisplayPasswordPopup(options));
        fixture.Phone.Send("type 1 432_2023");
        // Cancel gives null even when text has been typed.
        Assert.DoesNotContain("-- popup --", fixture.Phone.Send("tap 3"));
        Assert.Null(await cancelled);
    }

    [Fact]
    public async Task The_not_implemented_toast_and_the_licence_alert_reach_the_screen()
    {
        await fixture.Restart();

        await fixture.Phone.Run(() => Dialogs.ShowNotImplementedToast());
        Assert.Contains("[toast] " + AppResources.feature_not_implemented, fixture.Phone.Screen);

        var alert = fixture.Phone.Run(() => Dialogs.ShowLicenseExceededMessage());
        Assert.Contains($"-- alert: {AppResources.licenses_exceeded_title} --\n{AppResources.licenses_exceeded_message}\n[1] {AppResources.dialog_ok}\n",
            fixture.Phone.Screen);
        Assert.DoesNotContain("-- alert", fixture.Phone.Send("tap 1"));
        // The alert's task is awaited after tap 1, so the test ends only once the alert has
        // closed.
        await alert;
    }
}
