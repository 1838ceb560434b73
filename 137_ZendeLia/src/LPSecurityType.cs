/*
 * LP security levels that reuse SecurityType values 0, 1, 3 and 7; Default is 1024.
 */
namespace ZendeLia
{
    public enum LPSecurityType
    {
        Default = 1024,

        ViewOnly = SecurityType.NoAccess,
        DataEntry = SecurityType.ViewOnly,
        EditLPData = SecurityType.AddEdit,
        AddDeleteLP = SecurityType.Delete
    }
}
