/*
 * Application areas that are given security settings, numbered 0 to 24.
 */
namespace ZendeLia
{
    public enum SecuritySection
    {
        LocationParameter = 0,
        ProcessSetup = 1,
        ProcessHistory = 2,
        Formula = 3,
        Chemical = 4,
        DataViews = 5,
        ReportUI = 6,
        ReportSetup = 7,
        Charts = 8,
        SamplingEvents = 9,
        Operator10Notes = 10,
        OpcDde = 11,
        Dataport = 12,
        LockedData = 13,
        Calculate = 14,
        Import = 15,
        Bio_OwnerList = 16,
        Bio_Applications = 17,
        Pre_LimitsSurcharges = 18,
        Pre_IndustryList = 19,
        Pre_EventJournal = 20,
        LPSetupDataDefault = 21,
        Bio_Limits = 22,
        /// <summary>
        /// None is 23, not 0. A default SecuritySection is therefore LocationParameter (0), not
        /// None.
        /// </summary>
        None = 23,
        /// <summary>
        /// Septic_Hauling comes after None at 24, so the next free value is 25.
        /// </summary>
        Septic_Hauling = 24
    }
}
