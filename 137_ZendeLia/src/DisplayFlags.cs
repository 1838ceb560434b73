using System;

namespace ZendeLia
{
    /// <summary>
    /// Option flags of the SNC exceedance functions: flag 4 returns only the exceedance count,
    /// flag 8 only the count of values.
    /// </summary>
    [Flags]
    public enum DisplayFlags
    {
        ExceedanceDailyNumerator = 4,
        ExceedanceMonthlyNumerator = 8
    }
}
