/*
 * Wraps every HTTP call of the app in one path. The public methods pick a verb, a URL and an
 * optional JSON body and pass them to Send, which adds the device, version and token headers,
 * applies a timeout and turns each failure into a RaiNetworkException that carries display text.
 * The company lookup goes to a fixed info backend. Every other call goes to the organisation URL
 * stored by Init, so Init must run before CheckForStaff, Authenticate, Sync, Upload or
 * ConfirmSync.
 */
using System.Net;
using System.Text;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using TALLEVIOMobile.Infrastructure.Models.Api.Response;
using BelviNix.Core.Enums;
using BelviNix.Core.Exceptions;
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Network;
using BelviNix.Core.Models.Network.Auth;

namespace BelviNix.Core.Services;

/// <summary>
/// Calls the organisation's server given to Init, and the company lookup, with JSON bodies and the
/// headers of RaiConstants.Network. A failed call throws a RaiNetworkException whose message is the
/// text to show.
/// </summary>
public class RaiNetworkDataService : IRaiNetworkDataService
{
    /// <summary>
    /// Environment variable that points the company lookup at another address than
    /// RaiConstants.INFO_BACKEND_URL.
    /// </summary>
    public const string InfoBackendUrlVariable = "BELVINIX_INFO_BACKEND_URL";
    private const string CompanyLookupPath = "/backend?company=";
    private const string DeviceIdKey = "DeviceId";
    private const int DefaultTimeoutSeconds = 30;

    /// <summary>
    /// One client is shared by all instances; its own timeout is switched off, so only the linked
    /// token built in Send limits a call.
    /// </summary>
    private static readonly HttpClient Client = new() { Timeout = Timeout.InfiniteTimeSpan };

    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Null until Init runs, and Url then yields only the REST schema.
    /// </summary>
    private string _organizationUrl;

    public RaiNetworkDataService(ISettingsService settingsService)
    {
        _settingsService = settingsService;
    }

    public void Init(string organizationUrl)
    {
        _organizationUrl = organizationUrl?.TrimEnd('/');
    }

    public Task<BackendData> GetBackendData(string companyId)
    {
        // The environment variable, when set, wins over the constant; the company ID is escaped,
        // so "a b" is sent as "a%20b".
        var infoBackendUrl = Environment.GetEnvironmentVariable(InfoBackendUrlVariable) ?? RaiConstants.INFO_BACKEND_URL;
        return Send<BackendData>(HttpMethod.Get, infoBackendUrl.TrimEnd('/') + CompanyLookupPath + Uri.EscapeDataString(companyId),
            null, default, AppResources.toast_companyunknown);
    }

    public Task<AuthUserResponse> CheckForStaff(string userId)
    {
        return Send<AuthUserResponse>(HttpMethod.Post, Url(Api.AuthCheckUser), new UserExistsRequest { UserId = userId });
    }

    public Task<AuthResponse> Authenticate(string userId, string password)
    {
        // A 4xx answer here shows the unknown-login text instead of the generic unauthorized text.
        return Send<AuthResponse>(HttpMethod.Post, Url(Api.Auth), new AuthRequest { UserId = userId, Password = password },
            default, AppResources.toast_loginunknown);
    }

    /// <summary>
    /// Asks for everything when a full sync is stored as due or no sync has happened yet.
    /// </summary>
    public async Task<SyncDownload> Sync(CancellationToken cancellationToken)
    {
        var full = await _settingsService.GetStorageFullSync().AnyContext()
                   || await _settingsService.GetLastSyncDate().AnyContext() == default;
        // The caller's token reaches Send and is linked with the timeout there.
        return await Send<SyncDownload>(HttpMethod.Get, Url(full ? Api.SyncFull : Api.Sync), null, cancellationToken).AnyContext();
    }

    public Task<TallevioBaseResponse> Upload(SyncUpload uploadData, CancellationToken cancellationToken = default)
    {
        return Send<TallevioBaseResponse>(HttpMethod.Post, Url(Api.Sync), uploadData, cancellationToken);
    }

    public Task<TallevioBaseResponse> ConfirmSync(string completnessAcknowledgementToken, CancellationToken cancellationToken = default)
    {
        // A null token becomes an empty string, so the URL is the bare ConfirmSync path; otherwise
        // the escaped token is appended directly.
        return Send<TallevioBaseResponse>(HttpMethod.Post, Url(Api.ConfirmSync) + Uri.EscapeDataString(completnessAcknowledgementToken ?? ""),
            null, cancellationToken);
    }

    private string Url(Api api) => _organizationUrl + ApiHelper.GetRestUrlSchema(api);

    /// <summary>
    /// refusedMessage, when given, replaces the message of a 4xx answer (the server refused the
    /// request, e.g. a wrong password).
    /// </summary>
    private async Task<T> Send<T>(HttpMethod method, string url, object body, CancellationToken cancellationToken = default, string refusedMessage = null)
    {
        var timeoutSeconds = await _settingsService.GetNetworkTimeoutSeconds().AnyContext();
        // Linked to the caller's token, so either the caller or the timeout ends the call.
        using var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        // A stored value of zero or below falls back to 30 seconds; e.g. 0 gives 30, 45 gives 45.
        timeout.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds > 0 ? timeoutSeconds : DefaultTimeoutSeconds));

        using var request = new HttpRequestMessage(method, url);
        request.Headers.Add(RaiConstants.Network.Header.DeviceId, GetDeviceId());
        request.Headers.Add(RaiConstants.Network.Header.AppVersion, AppInfo.Current.VersionString);
        var accessToken = await _settingsService.GetAccessToken().AnyContext();
        if (accessToken is not null)
        {
            // Added without validation, so the value from AuthValue is sent as built; with no
            // stored token the request goes out without this header.
            request.Headers.TryAddWithoutValidation(RaiConstants.Network.Header.Authorization, RaiConstants.Network.HeaderValues.AuthValue(accessToken));
        }

        if (body is not null)
        {
            request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }

        try
        {
            using var response = await Client.SendAsync(request, timeout.Token).AnyContext();
            var json = await response.Content.ReadAsStringAsync(timeout.Token).AnyContext();

            if (response.IsSuccessStatusCode)
            {
                // A body of JSON null deserializes to null and is reported as an unknown error
                // rather than returned.
                return JsonConvert.DeserializeObject<T>(json) ?? throw new RaiNetworkException(AppResources.error_unknown);
            }

            var status = (int)response.StatusCode;
            // Arms are tried in order, so a given refusedMessage wins over every 4xx: a 401 on
            // Authenticate shows the login text, a 401 elsewhere the unauthorized text, a 408
            // without refusedMessage the timeout text, a 503 the server text, and a 404 or a 3xx
            // the unknown text.
            throw new RaiNetworkException(status switch
            {
                >= 400 and < 500 when refusedMessage is not null => refusedMessage,
                (int)HttpStatusCode.Unauthorized or (int)HttpStatusCode.Forbidden => AppResources.error_unauthorized,
                (int)HttpStatusCode.RequestTimeout => AppResources.error_timeout,
                >= 500 => AppResources.error_server,
                _ => AppResources.error_unknown
            });
        }
        catch (OperationCanceledException exception)
        {
            // A cancelled caller token means the caller stopped the call; otherwise the linked
            // timeout fired.
            throw new RaiNetworkException(cancellationToken.IsCancellationRequested ? AppResources.error_cancelled : AppResources.error_timeout, exception);
        }
        catch (HttpRequestException exception)
        {
            throw new RaiNetworkException(AppResources.toast_noserverconnectionavailable, exception);
        }
        catch (JsonException exception)
        {
            // Raised when the success body is not valid JSON for T.
            throw new RaiNetworkException(AppResources.error_unknown, exception);
        }
    }

    /// <summary>
    /// Made once per installation and kept in the app's preferences, so logging out keeps it.
    /// </summary>
    private static string GetDeviceId()
    {
        var deviceId = Preferences.Default.Get<string>(DeviceIdKey, null);
        if (deviceId is null)
        {
            deviceId = Guid.NewGuid().ToString();
            Preferences.Default.Set(DeviceIdKey, deviceId);
        }

        return deviceId;
    }
}
