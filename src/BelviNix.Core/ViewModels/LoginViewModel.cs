/*
 * Checks the three fields in order and finds the organisation's server through the company lookup,
 * then stores and initialises its URL. It asks whether the employee exists before sending the
 * password. Only after a successful authentication are the settings updated, the login flag set
 * and the main page opened. Any RaiNetworkException along the way is shown as its message.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BelviNix.Core.Exceptions;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Core.ViewModels.Base;

namespace BelviNix.Core.ViewModels;

/// <summary>
/// The login with company ID, employee ID and password; the company ID leads to the organisation's
/// server, which checks the employee and the password.
/// </summary>
public partial class LoginViewModel : BelviNixBaseViewModel
{
    private readonly ISettingsService _settingsService;
    private readonly IRaiNetworkDataService _networkDataService;

    [ObservableProperty] private string _companyId;
    [ObservableProperty] private string _userId;
    [ObservableProperty] private string _password;

    public LoginViewModel(ITallevioDialogService dialogService, ISettingsService settingsService, IRaiNetworkDataService networkDataService)
        : base(dialogService)
    {
        _settingsService = settingsService;
        _networkDataService = networkDataService;
        TrackBusyState = true;
    }

    /// <summary>
    /// Already logged in, the client list is shown instead.
    /// </summary>
    public override async Task ViewAppearing()
    {
        await base.ViewAppearing();
        if (await _settingsService.GetIsLoggedIn())
        {
            // The absolute route replaces the navigation stack, so back does not return to the
            // login.
            await Shell.Current.GoToAsync("//" + Routes.Main);
        }
    }

    [RelayCommand]
    private async Task Login()
    {
        // The first empty field wins, e.g. empty company and user IDs report only the company. The
        // password is checked with IsNullOrEmpty, so a password of spaces is accepted and sent as
        // typed.
        var missing = string.IsNullOrWhiteSpace(CompanyId) ? AppResources.login_company_id_required
            : string.IsNullOrWhiteSpace(UserId) ? AppResources.login_username_required
            : string.IsNullOrEmpty(Password) ? AppResources.login_password_required
            : null;
        if (missing != null)
        {
            await DialogService.ShowToast(missing);
            return;
        }

        var userId = UserId.Trim();
        IsBusy = true;
        try
        {
            var backendData = await _networkDataService.GetBackendData(CompanyId.Trim());
            // Stored before the staff check, so it stays stored even when the employee is unknown.
            await _settingsService.SetServerUrl(backendData.Url);
            _networkDataService.Init(backendData.Url);

            if (!(await _networkDataService.CheckForStaff(userId)).UserExists)
            {
                await DialogService.ShowToast(AppResources.toast_staffunknown);
                return;
            }

            var authResponse = await _networkDataService.Authenticate(userId, Password);
            await _settingsService.UpdateSettings(authResponse, userId, Password);
            await _settingsService.SetIsLoggedIn(true);
            // Cleared from the field once it has been handed to the settings.
            Password = null;
            await Shell.Current.GoToAsync("//" + Routes.Main);
        }
        catch (RaiNetworkException exception)
        {
            await DialogService.ShowToast(exception.Message);
        }
        finally
        {
            // Also runs after the early return for an unknown employee.
            IsBusy = false;
        }
    }
}
