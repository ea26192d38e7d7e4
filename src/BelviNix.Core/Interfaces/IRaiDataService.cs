/*
 * Declares saving a SyncDownload to the database, building the SyncUpload to send, and cleaning
 * answers for an upload.
 */
using BelviNix.Core.Models.Network;

namespace BelviNix.Core.Interfaces;

public interface IRaiDataService
{
    Task SaveDataToDataBase(SyncDownload rootData, CancellationToken cancellationToken = default);

    Task<SyncUpload> GetDataToSend();

    Task CleanAnswers(SyncUpload uploadData);
}
