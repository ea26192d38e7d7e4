using BelviNix.Core.Abstractions.Services;
using BelviNix.Core.Interfaces;

namespace BelviNix.Services;

/// <summary>
/// Shows the message as the dialog service's toast, which lasts about two seconds.
/// </summary>
public class ToastService : IToastService
{
    private readonly ITallevioDialogService _dialogService;

    public ToastService(ITallevioDialogService dialogService)
    {
        _dialogService = dialogService;
    }

    public void Show(string message, int milliseconds, bool flag)
    {
        _ = _dialogService.ShowToast(message);
    }
}
