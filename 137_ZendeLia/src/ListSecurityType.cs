/*
 * List edit rights; Edit ORs 1, 3 and 7, which gives 7.
 */
namespace ZendeLia
{
    public enum ListSecurityType
    {
        NoEdit = 0,
        Edit= SecurityType.ViewOnly | SecurityType.AddEdit | SecurityType.Delete
    }
}
