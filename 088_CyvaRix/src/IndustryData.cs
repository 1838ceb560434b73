using System;

namespace CyvaRix
{
    /// <summary>
    /// Old industry report settings: the "include" bits of the legacy record that ConvertReport
    /// turns into the IncContact, IncGeneral, IncProduction, IncLabor, IncUsage and IncLocations
    /// elements, one bit each in that order.
    /// </summary>
    static class IndustryData
    {
        [Flags]
        public enum ePreIndRptInclude { Contact = 1, General = 2, Production = 4, Labor = 8, Usage = 16, Locations = 32 }
    }
}
