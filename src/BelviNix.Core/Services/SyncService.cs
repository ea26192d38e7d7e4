/*
 * Runs one sync pass in a fixed order and mirrors progress messages into ActiveSyncProgress, which
 * views can follow. Progress arrives through the static TallevioMessagingService event subscribed
 * in the constructor, so messages from any sender update this object.
 */
using TALLEVIOMobile.Infrastructure.Models.Popup;
using TALLEVIOMobile.Infrastructure.Services;
using BelviNix.Core.Extensions;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Sync;

namespace BelviNix.Core.Services;

/// <summary>
/// Two-way sync with the organisation's server: completed answers go up first, so that the download
/// cannot overwrite them, then the download is saved and its receipt confirmed.
/// </summary>
public class SyncService : ISyncService
{
    private readonly ISettingsService _settingsService;
    private readonly IRaiNetworkDataService _networkDataService;
    private readonly IRaiDataService _raiDataService;

    public SyncProgress ActiveSyncProgress { get; set; } = new();

    public SyncService(ISettingsService settingsService, IRaiNetworkDataService networkDataService, IRaiDataService raiDataService)
    {
        _settingsService = settingsService;
        _networkDataService = networkDataService;
        _raiDataService = raiDataService;
        TallevioMessagingService.RaiProgressMessageReceived += OnProgressMessage;
    }

    public async Task RequestSynchronization()
    {
        ResetActiveSyncProgress();
        // Init must come before the network calls below, which build their URLs from the server
        // URL stored at login.
        _networkDataService.Init(await _settingsService.GetServerUrl().AnyContext());

        var uploadData = await _raiDataService.GetDataToSend().AnyContext();
        if (!uploadData.IsEmpty())
        {
            SendProgressMessage(AppResources.sync_message_upload);
            await _networkDataService.Upload(uploadData).AnyContext();
            // Runs only after Upload returned; a failed upload throws before this, so the answers
            // stay for the next sync.
            await _raiDataService.CleanAnswers(uploadData).AnyContext();
        }

        SendProgressMessage(AppResources.sync_message_download);
        // No caller token is passed, so only the timeout in the network service can end the
        // download.
        var download = await _networkDataService.Sync(CancellationToken.None).AnyContext();
        await _raiDataService.SaveDataToDataBase(download).AnyContext();
        // Confirmed only after the download has been saved locally.
        await _networkDataService.ConfirmSync(download.CompletenessAcknowledgementToken).AnyContext();

        // Written only when every step succeeded; a thrown error leaves the last date and the
        // full-sync flag as they were, so the next Sync asks for the same kind of download.
        await _settingsService.SetLastSyncDate(DateTime.Now).AnyContext();
        await _settingsService.SetStorageFullSync(false).AnyContext();
    }

    /// <summary>
    /// Clears the values in place, so that whoever follows ActiveSyncProgress keeps following it.
    /// </summary>
    public void ResetActiveSyncProgress()
    {
        ActiveSyncProgress.Message = null;
        ActiveSyncProgress.Value = 0;
        ActiveSyncProgress.MaxValue = 0;
    }

    private static void SendProgressMessage(string message)
    {
        // Carries text only, so when it arrives in OnProgressMessage, Value and MaxValue are set
        // to 0.
        TallevioMessagingService.SendRaiProgressMessage(new SyncRaiProgressInfo { Message = message });
    }

    private void OnProgressMessage(SyncRaiProgressInfo info)
    {
        ActiveSyncProgress.Message = info.Message;
        ActiveSyncProgress.Value = info.Value;
        ActiveSyncProgress.MaxValue = info.MaxValue;
    }
}
