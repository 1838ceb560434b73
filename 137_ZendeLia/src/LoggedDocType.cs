/*
 * Logged document kinds used for filtering, with All at 0.
 */
namespace ZendeLia
{
    public enum LoggedDocType
    {
        All = 0, DataView = 1, Report = 2, Chart = 3
    }
}
