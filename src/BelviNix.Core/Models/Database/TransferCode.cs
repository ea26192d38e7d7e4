/*
 * Defines string transfer codes in two sets, Normal edits and Questionnaire states; the values
 * repeat across the sets, for example UPDATE and COMPLETE are both "1".
 */
namespace BelviNix.Core.Models.Database;

public static class TransferCode
{
    public static class Normal
    {
        public const string INSERT = "2";
        public const string UPDATE = "1";
        public const string DELETE = "3";
    }

    public static class Questionnaire
    {
        public const string LOCKED = "0";
        public const string COMPLETE = "1";
        public const string EDITING = "2";
        public const string COMPLETE_AND_READY_TO_SYNC = "4";
    }
}
