/*
 * Time bases for exported values, numbered 0 to 5: actual time, or a fixed interval from hourly
 * down to 5 minutes. Each has a Description label.
 */
using System.ComponentModel;

namespace ZendeLia
{
    public enum OPCDDETime
    {
        [Description("Actual Time")]
        ActualTime= 0,

        [Description("Hourly")]
        Hourly = 1,

        [Description("30 Minute")]
        ThirtyMinute = 2,

        [Description("15 Minute")]
        FifteenMinute =3,

        [Description("10 Minute")]
        TenMinute = 4,

        [Description("5 Minute")]
        FiveMinute = 5
    }
}
