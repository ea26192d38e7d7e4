namespace BelviNix.Core.Models.Sync;

/// <summary>
/// Progress of the sync that is running.
/// </summary>
public class SyncProgress
{
}
