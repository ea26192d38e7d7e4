/*
 * Keeps user, session and sync settings in local storage, one string value per fixed key. Setters
 * turn values into text with ToString, and getters read them back through the storage service's
 * bool, int, date or plain string readers. UpdateSettings writes a login response in one pass
 * through the individual setters, keeping the previously chosen date if there is one. A few
 * setters skip null values, so a null leaves the earlier stored value in place.
 */
namespace BelviNix.Core.Services;

using System;
using System.Threading.Tasks;
using TALLEVIOMobile.Infrastructure.Interfaces;
using TALLEVIOMobile.Infrastructure.Models.Api.Response;
using TALLEVIOMobile.Infrastructure.Services;
using Interfaces;

public class SettingsService : BaseService, ISettingsService
{
   /// <summary>
   /// The only store this class uses; each setting lives under the string literal in its getter and
   /// setter, so renaming a literal leaves the old value unreachable.
   /// </summary>
   private readonly ILocalStorageService _localStorageService;

   public SettingsService(ITallevioCrashlyticsService tallevioCrashlyticsService, ILocalStorageService localStorageService) : base(tallevioCrashlyticsService)
   {
      _localStorageService = localStorageService;
   }

   /// <summary>
   /// Company and staff ids are written only when their strings parse as integers, so an unparsable
   /// value keeps the earlier stored id; the password is always written, while a null name or
   /// access token is skipped by its setter.
   /// </summary>
   public async Task UpdateSettings(AuthResponse authResponse, string userIdstr, string password)
   {
      var lastChoosenDate = await GetChoosenDate();

      // default(DateTime) is taken to mean no date was chosen yet, so the current local time is
      // used instead.
      if (lastChoosenDate == default)
      {
         lastChoosenDate = DateTime.Now;
      }

      // Written back even when unchanged, so a missing date becomes a stored one.
      await SetChoosenDate(lastChoosenDate);

      // "42" stores 42; null, "" or "A7" store nothing.
      if (int.TryParse(authResponse.Company, out var companyId))
      {
         await SetCompanyId(companyId);
      }

      if (int.TryParse(userIdstr, out var userId))
      {
         await SetStaffId(userId);
      }

      await SetPassword(password);
      await SetName(authResponse.DisplayName);
      // Instant sync, API version and API revision are written from the response without any
      // check.
      await SetInstantSync(authResponse.Instantsync);
      await SetAccessToken(authResponse.AccessToken);
      await SetApiVersion(authResponse.ApiVersion);
      await SetApiRevision(authResponse.ApiRevision);
   }

   public async Task<bool> GetIsLoggedIn()
   {
      // UpdateSettings does not touch this key; only SetIsLoggedIn writes it.
      return await _localStorageService.GetBoolAsync("IsLoggedInKey");
   }

   public async Task SetIsLoggedIn(bool isLoggedIn)
   {
      // Stored as the text True or False.
      await _localStorageService.SetValueAsync("IsLoggedInKey", isLoggedIn.ToString());
   }

   public async Task<int> GetCompanyId()
   {
      return await _localStorageService.GetIntAsync("CompanyIdKey");
   }

   public async Task SetCompanyId(int companyId)
   {
      await _localStorageService.SetValueAsync("CompanyIdKey", companyId.ToString());
   }

   public async Task<int> GetStaffId()
   {
      return await _localStorageService.GetIntAsync("StaffIdKey");
   }

   public async Task SetStaffId(int staffId)
   {
      await _localStorageService.SetValueAsync("StaffIdKey", staffId.ToString());
   }

   public async Task<string> GetServerUrl()
   {
      return await _localStorageService.GetValueAsync("ServerUrlKey");
   }

   public async Task SetServerUrl(string url)
   {
      await _localStorageService.SetValueAsync("ServerUrlKey", url);
   }

   /// <summary>
   /// Shares its key with SetLastAbklaerungsCounter, so the two names read and write one value.
   /// </summary>
   public async Task<int> GetAbklaerungsIdCounter()
   {
      return await _localStorageService.GetIntAsync("AbklaerungsIdCounterKey");
   }

   public async Task SetLastAbklaerungsCounter(int count)
   {
      await _localStorageService.SetValueAsync("AbklaerungsIdCounterKey", count.ToString());
   }

   public async Task<bool> GetSamsungBatterySettingsPopupWasShown()
   {
      return await _localStorageService.GetBoolAsync("SamsungBatterySettingsPopupWasShownKey");
   }

   public async Task SetSamsungBatterySettingsPopupWasShown(bool wasShown)
   {
      await _localStorageService.SetValueAsync("SamsungBatterySettingsPopupWasShownKey", wasShown.ToString());
   }

   public async Task<bool> GetGapless()
   {
      return await _localStorageService.GetBoolAsync("GaplessKey");
   }

   public async Task SetGapless(bool gapless)
   {
      await _localStorageService.SetValueAsync("GaplessKey", gapless.ToString());
   }

   public async Task<bool> GetInitialized()
   {
      return await _localStorageService.GetBoolAsync("InitializedKey");
   }

   public async Task SetInitialized(bool initialized)
   {
      await _localStorageService.SetValueAsync("InitializedKey", initialized.ToString());
   }

   public async Task<string> GetAccessToken()
   {
      return await _localStorageService.GetValueAsync("AccessTokenKey");
   }

   public async Task SetAccessToken(string accessToken)
   {
      // A null token is ignored and the earlier one stays; an empty string is stored.
      if (accessToken is not null)
      {
         await _localStorageService.SetValueAsync("AccessTokenKey", accessToken);
      }
   }

   public async Task<string> GetPushToken()
   {
      return await _localStorageService.GetValueAsync("PushTokenKey");
   }

   public async Task SetPushToken(string pushToken)
   {
      // Unlike SetAccessToken, any value is passed through, null included.
      await _localStorageService.SetValueAsync("PushTokenKey", pushToken);
   }

   public async Task<int> GetApiVersion()
   {
      return await _localStorageService.GetIntAsync("ApiVersionKey");
   }

   public async Task SetApiVersion(int apiVersion)
   {
      await _localStorageService.SetValueAsync("ApiVersionKey", apiVersion.ToString());
   }

   public async Task<int> GetApiRevision()
   {
      return await _localStorageService.GetIntAsync("ApiRevisionKey");
   }

   public async Task SetApiRevision(int apiRevision)
   {
      await _localStorageService.SetValueAsync("ApiRevisionKey", apiRevision.ToString());
   }

   public async Task<string> GetPassword()
   {
      return await _localStorageService.GetValueAsync("PasswordKey");
   }

   public async Task SetPassword(string password)
   {
      // Stored exactly as passed, null included; nothing here alters the value.
      await _localStorageService.SetValueAsync("PasswordKey", password);
   }

   public async Task<string> GetName()
   {
      return await _localStorageService.GetValueAsync("NameKey");
   }

   public async Task SetName(string userName)
   {
      // A null name keeps the earlier one, as with the access token.
      if (userName is not null)
      {
         await _localStorageService.SetValueAsync("NameKey", userName);
      }
   }

   public async Task<bool> GetInstantSync()
   {
      return await _localStorageService.GetBoolAsync("InstantSyncKey");
   }

   public async Task SetInstantSync(bool instantSync)
   {
      await _localStorageService.SetValueAsync("InstantSyncKey", instantSync.ToString());
   }

   public async Task<DateTime> GetLastSyncDate()
   {
      return await _localStorageService.GetDateAsync("LastSyncDateKey");
   }

   public async Task SetLastSyncDate(DateTime date)
   {
      // DateTime.ToString() without a format uses the current culture, so reading it back depends
      // on GetDateAsync parsing that same form.
      await _localStorageService.SetValueAsync("LastSyncDateKey", date.ToString());
   }

   public async Task SetForcedSyncRequired(bool forcedSyncRequired)
   {
      await _localStorageService.SetValueAsync("ForcedSyncRequiredKey", forcedSyncRequired.ToString());
   }

   public async Task<bool> GetForcedSyncRequired()
   {
      return await _localStorageService.GetBoolAsync("ForcedSyncRequiredKey");
   }

   public async Task<DateTime> GetChoosenDate()
   {
      return await _localStorageService.GetDateAsync("ChoosenDateKey");
   }

   public async Task SetChoosenDate(DateTime date)
   {
      await _localStorageService.SetValueAsync("ChoosenDateKey", date.ToString());
   }

   public async Task<DateTime> GetLastLoginDate()
   {
      return await _localStorageService.GetDateAsync("LastLoginDateKey");
   }

   public async Task SetLastLoginDate(DateTime date)
   {
      await _localStorageService.SetValueAsync("LastLoginDateKey", date.ToString());
   }

   public async Task<int> GetLogRetainTimespanDays()
   {
      // These keys lack the Key suffix used elsewhere and must stay exactly as written to reach
      // stored values.
      return await _localStorageService.GetIntAsync("LogRetainTimespanDays");
   }

   public async Task SetLogRetainTimespanDays(int days)
   {
      await _localStorageService.SetValueAsync("LogRetainTimespanDays", days.ToString());
   }

   public async Task<int> GetNetworkTimeoutSeconds()
   {
      return await _localStorageService.GetIntAsync("NetworkTimeoutSeconds");
   }

   public async Task SetNetworkTimeoutSeconds(int seconds)
   {
      await _localStorageService.SetValueAsync("NetworkTimeoutSeconds", seconds.ToString());
   }

   public async Task<bool> GetStorageFullSync()
   {
      return await _localStorageService.GetBoolAsync("StorageFullSync");
   }

   public async Task SetStorageFullSync(bool shouldFullSync)
   {
      await _localStorageService.SetValueAsync("StorageFullSync", shouldFullSync.ToString());
   }

   public async Task<bool> GetGeneralFirstStart()
   {
      return await _localStorageService.GetBoolAsync("GeneralFirstStart");
   }

   public async Task SetGeneralFirstStart(bool isFirstStart)
   {
      await _localStorageService.SetValueAsync("GeneralFirstStart", isFirstStart.ToString());
   }

   public async Task<int> GetСlarificationСounter()
   {
      // The setter below writes under this identical literal; both must change together.
      return await _localStorageService.GetIntAsync("СlarificationСounter");
   }

   public async Task SetСlarificationСounter(int value)
   {
      await _localStorageService.SetValueAsync("СlarificationСounter", value.ToString());
   }

   public void ClearStorage()
   {
      // Runs synchronously and only delegates to the storage service.
      _localStorageService.ClearStorage();
   }
}
