namespace ZendeLia
{
    /// <summary>
    /// SaveType options for DDE/OPC Exports
    /// </summary>
    public enum OPCDDESaveType
    {
        /// <summary>
        /// Values are explicit, so keep existing numbers when adding save types.
        /// </summary>
        Daily = 0,
        Time = 1,
        Summary = 2
    }
}
