/*
 * Ties the inherited IsBusy flag to the dialog service's activity popup. The view model listens to
 * its own PropertyChanged event and, while busy tracking is enabled, shows the popup when busy and
 * hides it otherwise.
 */
using System;
using System.Threading.Tasks;
using BelviNix.Core.Interfaces;
using TALLEVIOMobile.Infrastructure.Interfaces;
using TALLEVIOMobile.Infrastructure.Services;
using TALLEVIOMobile.Infrastructure.ViewModels;

namespace BelviNix.Core.ViewModels.Base;

public class BelviNixBaseViewModel : BaseViewModel
{
    protected ITallevioDialogService DialogService { get; set; }
    public ILogger Log { get; set; }

    public BelviNixBaseViewModel(ITallevioDialogService dialogService)
    {
        Log = TallevioLoggingService.Instance;
        DialogService = dialogService;
        PropertyChanged += BaseViewModel_PropertyChanged;
    }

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
    /// Changes to any other property are ignored. TrackBusyState is read at each IsBusy change, so
    /// turning it off leaves the popup in whatever state it was last set to.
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
