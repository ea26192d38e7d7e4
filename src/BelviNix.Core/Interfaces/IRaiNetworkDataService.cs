using TALLEVIOMobile.Infrastructure.Models.Api.Response;
using BelviNix.Core.Models.Network;

namespace BelviNix.Core.Interfaces;

/// <summary>
/// Server calls for login and two-way sync.
/// </summary>
public interface IRaiNetworkDataService
{
    /// <summary>
    /// Sets the organisation server address that the other calls use.
    /// </summary>
    void Init(string organizationUrl);
    /// <summary>
    /// Looks the company up at the company lookup and returns its organisation server.
    /// </summary>
    Task<BackendData> GetBackendData(string companyId);
    Task<AuthUserResponse> CheckForStaff(string userId);
    Task<AuthResponse> Authenticate(string userId, string password);
    Task<SyncDownload> Sync(CancellationToken cancellationToken);
    Task<TallevioBaseResponse> Upload(SyncUpload uploadData, CancellationToken cancellationToken = default);
    /// <summary>
    /// Sends the completeness acknowledgement token back to the server to confirm a sync.
    /// </summary>
    Task<TallevioBaseResponse> ConfirmSync(string completnessAcknowledgementToken, CancellationToken cancellationToken = default);
}
