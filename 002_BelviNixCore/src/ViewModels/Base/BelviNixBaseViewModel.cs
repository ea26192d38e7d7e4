using System;
using System.Threading.Tasks;
using BelviNix.Core.Interfaces;
using SHCMobile.Infrastructure.Interfaces;
using SHCMobile.Infrastructure.Services;
using SHCMobile.Infrastructure.ViewModels;

namespace BelviNix.Core.ViewModels.Base;

public class BelviNixBaseViewModel : BaseViewModel
{
    protected IShcDialogService DialogService { get; set; }
    public IShcLoggingService Log { get; set; }

    public BelviNixBaseViewModel(IShcDialogService shcDialogService)
    {
        Log = ShcLoggingService.Instance;
        DialogService = shcDialogService;
    }

    /// <summary>
    /// Shows the busy popup while IsBusy is true and hides it otherwise, but only when
    /// TrackBusyState is set.
    /// </summary>
    private async Task CheckBusyState()
    {
        if (TrackBusyState)
        {
            if (IsBusy)
                await DialogService.ShowActivityPopup(true);
            else
                await DialogService.HideActivityPopup(true);
        }
    }

    /// <summary>
    /// Reacts only to changes of IsBusy, so other property notifications never open or close the
    /// busy popup.
    /// </summary>
    private async void BaseViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IsBusy))
            await CheckBusyState();
    }

    public override async Task ViewAppearing()
    {
        await base.ViewAppearing();
    }
}
