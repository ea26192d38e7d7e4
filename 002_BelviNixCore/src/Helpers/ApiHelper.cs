using BelviNix.Core.Enums;
using System;

namespace BelviNix.Core.Helpers
{
    public static class ApiHelper
    {
        private const string API_BASE = "/index.php?TALLEVIOMobile/2_1/";

        public static String GetRestUrlSchema(Api api)
        {
            switch (api)
            {
                case Api.Sync:
                    return "/index.php?TALLEVIOMobile/2_1/sync";
                case Api.SyncFull:
                    return "/index.php?TALLEVIOMobile/2_1/sync&full";
                case Api.ConfirmSync:
                    return "/index.php?TALLEVIOMobile/2_1/sync&token=";
                case Api.Auth:
                    return "/index.php?TALLEVIOMobile/2_1/auth";
                case Api.AuthCheckUser:
                    return "/index.php?TALLEVIOMobile/2_1/auth&check_user";
                case Api.Files:
                case Api.FileUpload:
                    return "/index.php?TALLEVIOMobile/2_1/files";
                case Api.ProgressPictures:
                    return "/index.php?TALLEVIOMobile/2_1/progressPictures";
                case Api.SetPushToken:
                    return "/index.php?TALLEVIOMobile/2_1/auth&set_push_token";
                case Api.SetPush:
                    return "/index.php?TALLEVIOMobile/2_1/auth&set_push";
                case Api.GetPush:
                    return "/index.php?TALLEVIOMobile/2_1/auth&get_push_all";
                case Api.MarkByStaffId:
                    return "/index.php?TALLEVIOMobile/2_1/auth&mark_push_as_synced_by_staff_id";
                case Api.MarkByMessageId:
                    return "/index.php?TALLEVIOMobile/2_1/auth&mark_push_as_synced_by_message_id";
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
