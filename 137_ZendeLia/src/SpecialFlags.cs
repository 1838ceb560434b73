using System;

namespace ZendeLia
{
    /// <summary>
    /// Locate flags that M_MAX/M_MIN take beside the position: the days from the range start to
    /// the found value (4), the found value (8), both for its time of day in minutes (12), or
    /// how many values share it (16).
    /// </summary>
    [Flags]
    public enum SpecialFlags
    {
        IncludeDate = 4,
        IncludeTime = 8,
        IncludeCount = 16
    }
}
