/*
 * Access levels 0, 1, 3 and 7, where the bits of each level include all the bits of the lower
 * levels.
 */
namespace ZendeLia
{
    public enum SecurityType
    {
        NoAccess = 0,
        ViewOnly = 1,
        AddEdit = 3,
        Delete = 7
    }
}
