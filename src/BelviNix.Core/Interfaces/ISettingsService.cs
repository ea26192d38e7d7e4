/*
 * Declares async reads and writes of app settings: login state, credentials and access token,
 * company, staff and server values, a chosen date, sync and login dates, log retention days,
 * network timeout seconds, full-sync and first-start flags, two counters, and a popup-shown flag.
 */
using TALLEVIOMobile.Infrastructure.Models.Api.Response;

namespace BelviNix.Core.Interfaces;

public interface ISettingsService
{
    /// <summary>
    /// Takes an AuthResponse with the user id string and password, so several settings can be
    /// updated in one call.
    /// </summary>
    Task UpdateSettings(AuthResponse authResponse, string userIdstr, string password);
    Task<string> GetAccessToken();
    Task<DateTime> GetChoosenDate();
    Task<int> GetCompanyId();
    Task<string> GetName();
    Task<string> GetServerUrl();
    Task<int> GetStaffId();

    Task<bool> GetIsLoggedIn();
    Task SetIsLoggedIn(bool isLoggedIn);
    Task SetAccessToken(string accessToken);
    Task SetChoosenDate(DateTime date);
    Task SetCompanyId(int companyId);
    Task SetPassword(string password);
    Task SetServerUrl(string url);
    Task SetStaffId(int staffId);
    /// <summary>
    /// ClearStorage is the only synchronous member; every other member returns a Task and must be
    /// awaited.
    /// </summary>
    void ClearStorage();

    Task<DateTime> GetLastSyncDate();
    Task SetLastSyncDate(DateTime date);
    Task<DateTime> GetLastLoginDate();
    Task SetLastLoginDate(DateTime date);
    Task<int> GetLogRetainTimespanDays();
    Task SetLogRetainTimespanDays(int days);
    Task<int> GetNetworkTimeoutSeconds();
    Task SetNetworkTimeoutSeconds(int seconds);
    Task<bool> GetStorageFullSync();
    Task SetStorageFullSync(bool shouldFullSync);
    Task<bool> GetGeneralFirstStart();
    Task SetGeneralFirstStart(bool isFirstStart);
    Task<int> GetСlarificationСounter();
    Task SetСlarificationСounter(int value);
    Task<int> GetAbklaerungsIdCounter();
    Task SetLastAbklaerungsCounter(int count);

    Task<bool> GetSamsungBatterySettingsPopupWasShown();
    Task SetSamsungBatterySettingsPopupWasShown(bool wasShown);
}
