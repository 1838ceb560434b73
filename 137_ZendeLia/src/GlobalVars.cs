using System;
using System.Drawing;

namespace ZendeLia
{
    /// <summary>
    /// Values shared by every part of the suite.
    /// </summary>
    public static class GlobalVars
    {
        /// <summary>
        /// The key of the last row inserted on this connection; both providers know @@IDENTITY.
        /// </summary>
        public const string IdentitySQL = "SELECT @@IDENTITY";

        public static Font appFont = new Font("Segoe UI", 10F);

        /// <summary>
        /// Passphrase of UserPassEncrypt for the passwords kept in the User table.
        /// </summary>
        public const string Operator10PasswordKey = "Operator10";

        /// <summary>
        /// Characters a Windows file name cannot hold.
        /// </summary>
        public const string invalidFilenameChars = "\\/:*?\"<>|";

        /// <summary>
        /// Parallel arrays: StatesAbbrev[i] is the postal code of States[i].
        /// </summary>
        public static readonly string[] States =
        {
            "Alabama", "Alaska", "Arizona", "Arkansas", "California", "Colorado", "Connecticut", "Delaware", "District of Columbia",
            "Florida", "Georgia", "Hawaii", "Idaho", "Illinois", "Indiana", "Iowa", "Kansas", "Kentucky", "Louisiana", "Maine",
            "Maryland", "Massachusetts", "Michigan", "Minnesota", "Mississippi", "Missouri", "Montana", "Nebraska", "Nevada",
            "New Hampshire", "New Jersey", "New Mexico", "New York", "North Carolina", "North Dakota", "Ohio", "Oklahoma", "Oregon",
            "Pennsylvania", "Rhode Island", "South Carolina", "South Dakota", "Tennessee", "Texas", "Utah", "Vermont", "Virginia",
            "Washington", "West Virginia", "Wisconsin", "Wyoming"
        };

        public static readonly string[] StatesAbbrev =
        {
            "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC",
            "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY", "LA", "ME",
            "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV",
            "NH", "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR",
            "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA",
            "WA", "WV", "WI", "WY"
        };

        /// <summary>
        /// Parallel arrays of the formulas a chart series can use. Charts take index 1 (average)
        /// for monthly points and index 20 (calendar-year average) for yearly points when the
        /// series names none; fecal parameters use the geometric-mean text of the same index.
        /// </summary>
        public static readonly string[] ChartStockFormulaNames =
        {
            "Sum", "Average", "Maximum", "Minimum", "Count", "Geometric Mean", "Median", "Standard Deviation", "Total",
            "Max 7 Day Avg (Continuous)", "Max 7 Day Avg (1st of Month)", "Min 7 Day Avg (Continuous)", "Min 7 Day Avg (1st of Month)",
            "Avg 7 Day Avg (Continuous)", "Average (Hourly Values)", "Maximum (Hourly Values)", "Minimum (Hourly Values)",
            "Sum (Hourly Values)", "Count (Hourly Values)", "Average % Removal", "Yearly Average"
        };

        public static readonly string[] ChartStockFormulaText =
        {
            "M_SUM(LP(~,~),0)", "M_AVG(LP(~,~),0,0,0,0)", "M_MAX(LP(~,~),0,0,0,0)", "M_MIN(LP(~,~),0,0,0,0)",
            "IF(ISHR(LP(~,~)),M_COUNTH(LP(~,~),0),M_COUNT(LP(~,~),0))", "M_GMEAN(LP(~,~),0)", "M_MED(LP(~,~),0,0,0)", "M_STDEV(LP(~,~),0)", "M_TOTAL(LP(~,~),0)",
            "M_MAX(LP(~,~),0,1,0,0)", "M_MAX(LP(~,~),0,3,0,0)", "M_MIN(LP(~,~),0,1,0,0)", "M_MIN(LP(~,~),0,3,0,0)",
            "M_AVG(LP(~,~),0,1,0,0)", "M_AVG(LP(~,~),0,2,0,0)", "M_MAX(LP(~,~),0,2,0,0)", "M_MIN(LP(~,~),0,2,0,0)",
            "M_SUMH(LP(~,~),0)", "M_COUNTH(LP(~,~),0)", "M_REM(LP(~,~),0,0)", "Y_CAVG(LP(~,~),0,0)"
        };

        public static readonly string[] ChartStockFormulaFecalText =
        {
            "M_SUM(LP(~,~),0)", "M_AVG(LP(~,~),0,0,0,1)", "M_MAX(LP(~,~),0,0,0,1)", "M_MIN(LP(~,~),0,0,0,1)",
            "IF(ISHR(LP(~,~)),M_COUNTH(LP(~,~),0),M_COUNT(LP(~,~),0))", "M_GMEAN(LP(~,~),0)", "M_MED(LP(~,~),0,0,1)", "M_STDEV(LP(~,~),0)", "M_TOTAL(LP(~,~),0)",
            "M_MAX(LP(~,~),0,1,0,1)", "M_MAX(LP(~,~),0,3,0,1)", "M_MIN(LP(~,~),0,1,0,1)", "M_MIN(LP(~,~),0,3,0,1)",
            "M_AVG(LP(~,~),0,1,0,1)", "M_AVG(LP(~,~),0,2,0,1)", "M_MAX(LP(~,~),0,2,0,1)", "M_MIN(LP(~,~),0,2,0,1)",
            "M_SUMH(LP(~,~),0)", "M_COUNTH(LP(~,~),0)", "M_REM(LP(~,~),0,0)", "Y_CAVG(LP(~,~),0,0)"
        };
    }
}
