using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TALLEVIOMobile.Infrastructure.Interfaces;
using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Sync;
using BelviNix.Core.ViewModels.Base;

namespace BelviNix.Core.ViewModels;

/// <summary>
/// The client list with its search by last name, the sync and the logout.
/// </summary>
public partial class MainViewModel : BelviNixBaseViewModel
{
    private readonly IClientDataProviderService _clientService;
    private readonly ISettingsService _settingsService;
    private readonly ISyncService _syncService;
    private readonly IDatabaseService _databaseService;
    private CancellationTokenSource _filterDelay;
    private Task _loadingPopupShown = Task.CompletedTask;

    [ObservableProperty] private string _filter;
    [ObservableProperty] private Client _selectedClient;

    public ObservableCollection<Client> ClientsList { get; } = new();

    public MainViewModel(ITallevioDialogService dialogService, IClientDataProviderService clientService,
        ISettingsService settingsService, ISyncService syncService, IDatabaseService databaseService)
        : base(dialogService)
    {
        _clientService = clientService;
        _settingsService = settingsService;
        _syncService = syncService;
        _databaseService = databaseService;
    }

    public override async Task ViewAppearing()
    {
        await base.ViewAppearing();
        await LoadClients();
    }

    /// <summary>
    /// Filters once the typing has paused for RaiConstants.Patient.SearchDelay.
    /// </summary>
    partial void OnFilterChanged(string value) => _ = FilterAfterDelay();

    private async Task FilterAfterDelay()
    {
        _filterDelay?.Cancel();
        var delay = _filterDelay = new CancellationTokenSource();
        try
        {
            await Task.Delay(RaiConstants.Patient.SearchDelay, delay.Token);
        }
        catch (TaskCanceledException)
        {
            return;
        }

        await LoadClients();
    }

    private async Task LoadClients()
    {
        var clients = string.IsNullOrWhiteSpace(Filter)
            ? await _clientService.GetAllClients()
            : await _clientService.ClientMatchingLastnameList(Filter.Trim());

        ClientsList.Clear();
        foreach (var client in clients)
        {
            ClientsList.Add(client);
        }
    }

    [RelayCommand]
    private async Task ShowSurveyTypes(Client client)
    {
        if (client == null) return;

        // Cleared so that the same client can be tapped again after coming back.
        SelectedClient = null;
        await Shell.Current.GoToAsync(Routes.SurveyTypes,
            new Dictionary<string, object> { [Routes.ParameterKey] = new QuestionnaireParameter().WithClient(client) });
    }

    /// <summary>
    /// Syncs with the organisation's server under the loading popup, which shows the sync's progress
    /// messages; a failure is shown as its message.
    /// </summary>
    [RelayCommand]
    private async Task SyncData()
    {
        IsBusy = true;
        _syncService.ActiveSyncProgress.PropertyChanged += OnSyncProgressChanged;
        try
        {
            await ShowBatterySettingsOnce();
            await DialogService.ShowLoadingPopup();
            await _syncService.RequestSynchronization();
        }
        catch (Exception exception)
        {
            await DialogService.ShowToast(exception.Message);
        }
        finally
        {
            _syncService.ActiveSyncProgress.PropertyChanged -= OnSyncProgressChanged;
            // No longer busy, so progress still queued for the UI thread opens no popup.
            IsBusy = false;
            await _loadingPopupShown;
            await DialogService.HideCurrentPopup(true);
        }

        await LoadClients();
    }

    /// <summary>
    /// The progress comes from the sync's thread; each new message replaces the loading popup on the
    /// UI thread.
    /// </summary>
    private void OnSyncProgressChanged(object sender, PropertyChangedEventArgs e)
    {
        var message = ((SyncProgress)sender).Message;
        if (e.PropertyName != nameof(SyncProgress.Message) || message == null) return;

        Application.Current?.Dispatcher.Dispatch(() =>
        {
            if (IsBusy)
            {
                _loadingPopupShown = DialogService.ShowLoadingPopup(message);
            }
        });
    }

    /// <summary>
    /// Samsung and Xiaomi phones may stop a sync in the background; before the first sync the battery
    /// settings are advised once, and the sync waits until that popup is closed.
    /// </summary>
    private async Task ShowBatterySettingsOnce()
    {
        var manufacturer = DeviceInfo.Manufacturer;
        if (!string.Equals(manufacturer, RaiConstants.SAMSUNG_MANUFACTER_NAME, StringComparison.OrdinalIgnoreCase)
            && !string.Equals(manufacturer, RaiConstants.XIAOMI_MANUFACTER_NAME, StringComparison.OrdinalIgnoreCase)
            || await _settingsService.GetSamsungBatterySettingsPopupWasShown())
        {
            return;
        }

        await _settingsService.SetSamsungBatterySettingsPopupWasShown(true);
        await DialogService.ShowBatterySettingsPopup();
    }

    /// <summary>
    /// After the user agrees, clears the settings and all local data and shows the login.
    /// </summary>
    [RelayCommand]
    private async Task Logout()
    {
        if (!await Shell.Current.DisplayAlertAsync(AppResources.dialog_attention, AppResources.logout_warning_message,
                AppResources.dialog_yes, AppResources.dialog_no)) return;

        _settingsService.ClearStorage();
        var connection = _databaseService.GetConnection();
        foreach (var type in DataBaseHelper.GetAllModelTypes())
        {
            await connection.DeleteAllAsync(await _databaseService.GetMapping(type));
        }

        ClientsList.Clear();
        await Shell.Current.GoToAsync("//" + Routes.Login);
    }

    /// <summary>
    /// The activity has already asked for a second tap, so back leaves the app.
    /// </summary>
    [RelayCommand]
    private void BackPressed()
    {
        Application.Current?.Quit();
    }
}
