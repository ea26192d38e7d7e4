/*
 * Exposes the current sync progress, a sync request, and a progress reset.
 */
using BelviNix.Core.Models.Sync;

namespace BelviNix.Core.Interfaces;

public interface ISyncService
{
    SyncProgress ActiveSyncProgress { get; set; }

    Task RequestSynchronization();
    void ResetActiveSyncProgress();
}
