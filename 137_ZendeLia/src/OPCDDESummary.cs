/*
 * Six daily aggregates for export, from sum through GMean, valued 0 to 5. Each Description gives
 * the label shown in place of the member name.
 */
using System.ComponentModel;

namespace ZendeLia
{
    /// <summary>
    /// Summary options for DDE/OPC Exports
    /// </summary>
    public enum OPCDDESummary
    {
        [Description("Daily Sum")]
        DailySum = 0,

        [Description("Daily Average")]
        DailyAvg = 1,

        [Description("Daily Maximum")]
        DailyMax = 2,

        [Description("Daily Minimum")]
        DailyMin = 3,

        [Description("Daily Count")]
        DailyCount = 4,

        [Description("Daily GMean")]
        DailyGMean = 5
    }
}
