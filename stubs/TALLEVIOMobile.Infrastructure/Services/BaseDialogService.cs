// Stands in for the dialog service base of the maker's TALLEVIOMobile.Infrastructure library,
// which can't be had: alerts on the current page, popups through Mopups, toasts through
// CommunityToolkit.Maui.
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Mopups.Services;
using TALLEVIOMobile.Infrastructure.Interfaces;

namespace TALLEVIOMobile.Infrastructure.Services;

public class BaseDialogService : BaseService, IBaseDialogService
{
    public BaseDialogService(ITallevioCrashlyticsService tallevioCrashlyticsService) : base(tallevioCrashlyticsService)
    {
    }

    public ILogger Log { get; } = TallevioLoggingService.Instance;

    /// <summary>
    /// Closes the popup on top, if one is open.
    /// </summary>
    public async Task HideCurrentPopup(bool animate)
    {
        if (MopupService.Instance.PopupStack.Count > 0)
        {
            await MopupService.Instance.PopAsync(animate);
        }
    }

    public async Task DisplaySimpleAlert(string title, string message, string ok)
    {
        var page = Application.Current?.Windows.FirstOrDefault()?.Page;
        if (page != null)
        {
            await page.DisplayAlertAsync(title, message, ok);
        }
    }

    public async Task ShowToast(string message, ToastDuration duration)
    {
        await Toast.Make(message, duration).Show();
    }
}
