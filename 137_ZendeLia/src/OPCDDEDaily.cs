using System.ComponentModel;

namespace ZendeLia
{
    /// <summary>
    /// Daily options for DDE/OPC Exports
    /// </summary>
    public enum OPCDDEDaily
    {
        /// <summary>
        /// The Description text is the display label, separate from the member name.
        /// </summary>
        [Description("Current Day")]
        CurrentDay = 0,

        [Description("Previous Day")]
        PreviousDay = 1
    }
}
