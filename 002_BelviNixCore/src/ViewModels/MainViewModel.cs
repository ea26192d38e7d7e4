using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database;
using BelviNix.Core.ViewModels.Base;

namespace BelviNix.Core.ViewModels;

/// <summary>
/// The client list with its search by last name.
/// </summary>
public partial class MainViewModel : BelviNixBaseViewModel
{
    private readonly IClientDataProviderService _clientService;
    private CancellationTokenSource _filterDelay;

    [ObservableProperty] private string _filter;
    [ObservableProperty] private Client _selectedClient;

    public ObservableCollection<Client> ClientsList { get; } = new();

    public MainViewModel(ITallevioDialogService dialogService, IClientDataProviderService clientService)
        : base(dialogService)
    {
        _clientService = clientService;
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
    /// The activity has already asked for a second tap, so back leaves the app.
    /// </summary>
    [RelayCommand]
    private void BackPressed()
    {
        Application.Current?.Quit();
    }
}
