namespace BelviNix.Core.Enums;

/// <summary>
/// Server endpoints; ApiHelper maps each to its path.
/// </summary>
public enum Api
{
    Sync,
    SyncFull,
    ConfirmSync,
    Auth,
    AuthCheckUser,
    Files,
    FileUpload,
    ProgressPictures,
    SetPushToken,
    SetPush,
    GetPush,
    MarkByStaffId,
    MarkByMessageId
}
