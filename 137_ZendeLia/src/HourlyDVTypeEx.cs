/*
 * Maps a DVHourlyInterval to the number of such intervals in a 24-hour day; for example,
 * FifteenMinute gives 1440 / 15 = 96.
 */
namespace ZendeLia
{
    public static class HourlyDVTypeEx
    {
        public static int ToPeriods(this DVHourlyInterval Interval)
        {
            switch(Interval)
            {
                case DVHourlyInterval.ThirtyMinute:
                    return 48;
                case DVHourlyInterval.FifteenMinute:
                    return 96;
                case DVHourlyInterval.TenMinute:
                    return 144;
                case DVHourlyInterval.FiveMinute:
                    return 288;
                case DVHourlyInterval.OneMinute:
                    return 1440;
                default:
                    // Any other value, including members not listed, is treated as hourly and
                    // gives 24 periods.
                    return 24;
            }
        }
    }
}
