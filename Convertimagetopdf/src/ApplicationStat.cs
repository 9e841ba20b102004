/*
 * Declares two enums, one with four application states and one with three storage statuses.
 */
namespace Convertimagetopdf
{
    public enum ApplicationStat
    {
        Registered,
        Expired,
        Trial,
        TrialFirst
    }

    public enum DataStorageStatus
    {
        Ok,
        Empty,
        Broken
    }
}
