/*
 * Groups app-wide constants: manufacturer names, a backend URL, HTTP header names and the
 * Authorization value format, questionnaire timing and limits, the database file location, app
 * identity strings and date formats. The nested static classes only group the values.
 * AdminMenuPassword and DatabasePath are computed on each use from MAUI services, the rest are
 * fixed.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using System;

namespace BelviNix.Core.Helpers
{
    public static class RaiConstants
    {
        public const string SAMSUNG_MANUFACTER_NAME = "samsung";
        public const string XIAOMI_MANUFACTER_NAME = "xiaomi";

        public const string INFO_BACKEND_URL = "https://dist-mobile.vendor.example:13999";

        /// <summary>
        /// Computed on every read from the installed version with its dots removed, an underscore
        /// and the current local year; version 1.2.3 gives 123_ followed by the four-digit year, so
        /// the value changes when the app updates or the year turns.
        /// </summary>
        public static string AdminMenuPassword { get => $"{VersionTracking.CurrentVersion.Replace(".", "")}_{DateTime.Now.Year}"; }

        public static class Patient
        {
            public static readonly TimeSpan SearchDelay = TimeSpan.FromMilliseconds(100);
        }

        public static class Network
        {
            public static class Header
            {
                public const string DeviceId = "X-TALLEVIO-Device-ID";
                public const string AppVersion = "X-TALLEVIO-AppVersion";
                public const string Authorization = "Authorization";
            }

            public static class HeaderValues
            {
                public static string AuthValue(string accessToken)
                {
                    // An access token abc yields the header value Accesstoken token="abc".
                    return "Accesstoken token=\"" + accessToken + "\"";
                }
            }
        }

        public static class Questionnaire
        {
            public static readonly TimeSpan SaveDelay = TimeSpan.FromSeconds(1);
            public const int AssessmentIdForFirstAssessment = 1;
            public const string ItemEndingForDetailedDefinition = "I";
            public const int DetailedDefinitionMaxLength = 255;
        }

        /// <summary>
        /// Places the named database file inside the MAUI app data directory for this app.
        /// </summary>
        public static string DatabasePath(string dbName) => System.IO.Path.Combine(FileSystem.AppDataDirectory, dbName);

        public const string AppId = "TALLEVIO-RAI-Mobile";
        public const string AppName = "TALLEVIO® RAI 8 Mobile";

        /// <summary>
        /// Day is zero-padded but month is not: day 5 of month 3 formats as 05.3. followed by the
        /// four-digit year.
        /// </summary>
        public const string TallevioDateFormat = "dd.M.yyyy";
        public const string TallevioDateTimeFormat = "dd.M.yyyy HH:mm";
    }
}
