/*
 * Extends IBaseDialogService with async popups and toasts: activity and loading indicators,
 * fixed-purpose messages, a battery settings popup, and a password popup built from
 * PasswordPopupOptions that returns a string.
 */
using TALLEVIOMobile.Infrastructure.Interfaces;
using TALLEVIOMobile.Infrastructure.Models.Popup;

namespace BelviNix.Core.Interfaces;

public interface ITallevioDialogService : IBaseDialogService
{
    Task ShowActivityPopup(bool animate = true);
    Task HideActivityPopup(bool animate = true);
    Task ShowLoadingPopup(string message = null, bool hideCurrentPopup = true);
    Task ShowNotImplementedToast();
    Task ShowLicenseExceededMessage();
    Task ShowToast(string message);
    Task ShowBatterySettingsPopup();
    Task<string> DisplayPasswordPopup(PasswordPopupOptions options);
}
