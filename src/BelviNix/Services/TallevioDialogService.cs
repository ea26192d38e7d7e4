/*
 * Presents the app's dialogs through Mopups and CommunityToolkit popups: an activity spinner,
 * loading overlays, toasts, alerts, a battery settings popup and a password prompt. The spinner
 * reference is shared state: ShowActivityPopup pushes only when none is tracked, HideActivityPopup
 * clears and removes it, and ShowLoadingPopup drops it when it is the top popup about to be
 * popped. The battery popup goes through ShowMopup, which skips the push when a popup of the same
 * type is already stacked, while the password prompt goes through ShowPopup on the first window's
 * page.
 */
#nullable disable
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Extensions;
using Microsoft.Maui.Controls;
using Mopups.Pages;
using Mopups.Services;
using TALLEVIOMobile.Infrastructure.Interfaces;
using TALLEVIOMobile.Infrastructure.Models.Popup;
using TALLEVIOMobile.Infrastructure.Services;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Popups;
using ILogger = TALLEVIOMobile.Infrastructure.Interfaces.ILogger;

namespace BelviNix.Services;

public class TallevioDialogService : BaseDialogService, ITallevioDialogService
{
    /// <summary>
    /// Null means no spinner is tracked, so repeated Show calls push at most one spinner until it
    /// is hidden.
    /// </summary>
    private ActivityPopup _currentActivityPopup;

    public TallevioDialogService(ITallevioCrashlyticsService tallevioCrashlyticsService) : base(tallevioCrashlyticsService)
    {
    }

    public async Task ShowActivityPopup(bool animate = true)
    {
        if (_currentActivityPopup == null)
        {
            _currentActivityPopup = new ActivityPopup();
            await MopupService.Instance.PushAsync(_currentActivityPopup, animate);
        }
    }

    public async Task HideActivityPopup(bool animate = true)
    {
        if (_currentActivityPopup != null)
        {
            // The field is cleared before the awaited removal, so a Show call made meanwhile
            // pushes a fresh spinner instead of seeing the one being removed.
            var activityPopup = _currentActivityPopup;
            _currentActivityPopup = null;
            // Removes the spinner itself, wherever it is on the stack.
            await MopupService.Instance.RemovePageAsync(activityPopup, animate);
        }
    }

    public async Task ShowLoadingPopup(string message = null, bool hideCurrentPopup = true)
    {
        if (hideCurrentPopup)
        {
            // By default the top popup is popped first, so the loading overlay replaces it rather
            // than stacking on it; a popped spinner counts as hidden.
            if (MopupService.Instance.PopupStack.LastOrDefault() == _currentActivityPopup)
            {
                _currentActivityPopup = null;
            }

            await HideCurrentPopup(true);
        }

        await MopupService.Instance.PushAsync(new LoadingPopup(message), true);
    }

    public async Task ShowNotImplementedToast()
    {
        await ShowToast(AppResources.feature_not_implemented);
    }

    public async Task ShowLicenseExceededMessage()
    {
        await DisplaySimpleAlert(AppResources.licenses_exceeded_title, AppResources.licenses_exceeded_message, AppResources.dialog_ok);
    }

    public async Task ShowToast(string message)
    {
        await base.ShowToast(message, ToastDuration.Short);
    }

    /// <summary>
    /// Returns once the popup is closed, so that what follows is not hidden behind it.
    /// </summary>
    public async Task ShowBatterySettingsPopup()
    {
        var popup = new BatterySettingsPopup();
        await this.ShowMopup(popup);
        // When ShowMopup did not push this instance, for example because a BatterySettingsPopup is
        // already stacked, the wait on Closed is skipped and the method returns at once.
        if (MopupService.Instance.PopupStack.Contains(popup))
        {
            await popup.Closed;
        }
    }

    private async Task ShowMopup(PopupPage page, bool animate = true)
    {
        // Compares runtime types, not instances, so a second BatterySettingsPopup request while
        // one is showing is a no-op.
        if (MopupService.Instance.PopupStack.All(x => x.GetType() != page.GetType()))
        {
            Log.LogMessage("dialog_service_show_mopup : " + page.GetType().Name);
            try
            {
                await MopupService.Instance.PushAsync(page, animate);
            }
            catch (Exception e)
            {
                // Push failures are only written to the console and not rethrown, so callers
                // continue as if nothing was shown.
                Console.WriteLine(e);
            }
        }
    }

    public async Task<string> DisplayPasswordPopup(PasswordPopupOptions options)
    {
        var popup = new PasswordPopup(options);
        return await this.ShowPopup<string>(popup);
    }

    private async Task<TResult> ShowPopup<TResult>(View view)
    {
        if (Application.Current == null)
        {
            return default;
        }
        
        // Only the first window is used; with no Application or page the result is default, which
        // is null for the password string.
        var currentPage = Application.Current.Windows[0].Page;
        if (currentPage != null)
        {
            Log.LogMessage("dialog_service_show_mopup_async :  " + view.GetType().Name);
            return (await currentPage.ShowPopupAsync<TResult>(view, new TallevioPopupOptions())).Result;
        }

        return default;
    }
}
