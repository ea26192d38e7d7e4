/*
 * Maps each Api value to a relative REST path by appending an endpoint name, sometimes with a
 * query fragment, to one shared base path. The result carries no host part. Any value without a
 * case here raises NotImplementedException.
 */
using BelviNix.Core.Enums;
using System;

namespace BelviNix.Core.Helpers
{
    public static class ApiHelper
    {
        /// <summary>
        /// Every path returned below starts with this prefix, so changing it moves all endpoints at
        /// once.
        /// </summary>
        private const string API_BASE = "/index.php?TALLEVIOMobile/2_1/";

        public static String GetRestUrlSchema(Api api)
        {
            switch (api)
            {
                case Api.Sync:
                    return API_BASE + "sync";
                case Api.SyncFull:
                    return API_BASE + "sync&full";
                case Api.ConfirmSync:
                    // The path ends in an empty token= parameter, so it is only complete once a
                    // token value is appended after it.
                    return API_BASE + "sync&token=";
                case Api.Auth:
                    return API_BASE + "auth";
                case Api.AuthCheckUser:
                    return API_BASE + "auth&check_user";
                case Api.Files:
                // Files and FileUpload fall through to the same path.
                case Api.FileUpload:
                    return API_BASE + "files";
                case Api.ProgressPictures:
                    return API_BASE + "progressPictures";
                case Api.SetPushToken:
                    return API_BASE + "auth&set_push_token";
                case Api.SetPush:
                    return API_BASE + "auth&set_push";
                case Api.GetPush:
                    return API_BASE + "auth&get_push_all";
                case Api.MarkByStaffId:
                    return API_BASE + "auth&mark_push_as_synced_by_staff_id";
                case Api.MarkByMessageId:
                    return API_BASE + "auth&mark_push_as_synced_by_message_id";
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
