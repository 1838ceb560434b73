/*
 * Builds the text of report calculation expressions from a formula name and report settings, and
 * holds the code lists used on monitoring report forms. GetFormula finds the name's position in
 * ReportFormulaNames. It uses that same position to pick a template from one of five parallel
 * template arrays, chosen by FormulaType, and fills the template's %%...%% tokens with the
 * caller's values. If no template text results, it reads the Parsed column from a per-facility
 * formula table. If that is empty too, it returns the input unchanged, so raw formula text passes
 * straight through. The other arrays are static lookup lists, and several line up index for index
 * with a partner array.
 */
using System.Data;
using System.Linq;

namespace ZendeLia
{
    /// <summary>
    /// Every member is a public static, non-readonly array or method, so the arrays are shared by
    /// all callers, and any code that edits or replaces one changes what GetFormula and every other
    /// reader sees. The five template arrays ReportFormulas, ReportViolations, ReportLimits,
    /// ReportLimitViolations and ReportSampleDates each hold 25 entries in the order of
    /// ReportFormulaNames. Inserting or removing an entry in one of these arrays without doing the
    /// same in the others shifts every later formula onto the wrong template.
    /// </summary>
    public static class ReportingFormula
    {
        /// <summary>
        /// Chooses which template array GetFormula indexes. The switch there maps each value to one
        /// array. If a value had no case, res would stay empty and the call would drop to the
        /// facility lookup or pass-through.
        /// </summary>
        public enum FormulaType
        {
            /// <summary>
            /// Selects ReportFormulas, whose rows are m_ calls that take %%NumOfMonths%% in most
            /// rows.
            /// </summary>
            Formula,
            /// <summary>
            /// Selects ReportViolations, whose rows are v_ calls ending in %%PermitLimit%%, or
            /// plain gt/lt comparisons of %%SampleValue%% for the Sum and percent-removal
            /// positions.
            /// </summary>
            Violation,
            /// <summary>
            /// Selects ReportLimits, which has the same m_ calls as ReportFormulas except in which
            /// rows carry %%NumOfMonths%%.
            /// </summary>
            Limit,
            /// <summary>
            /// Selects ReportLimitViolations, whose selector argument is written as sum(n,..)
            /// instead of a bare number.
            /// </summary>
            LimitViolation,
            /// <summary>
            /// Selects ReportSampleDates, where only the minimum and maximum positions hold text;
            /// all other positions are empty and fall through to the facility lookup.
            /// </summary>
            SampleDate
        }

        /// <summary>
        /// Gets string formula based on parameters passed.
        /// </summary>
        /// <param name="formulaType">The formula type.  The choices are: Formula, Violation, Limit, LimitViolation and SampleDate in enum FormulaType.</param>
        /// <param name="FormulaNameOrText">The Formula Name or the Formula Text.</param>
        /// <param name="FacilityNameOrDir">The Facility Name or a valid 7-character Facility Directory.  If FormulaNameOrText is a valid Formula Name, procedure uses the Formula Name and retrieves Parsed field value and returns that.</param>
        /// <param name="Loading">The Loading.</param>
        /// <param name="Months">The month number in which the report is to be printed.</param>
        /// <param name="IsFecal">The fecal flag.</param>
        /// <param name="CalcType">Type of the calc.</param>
        /// <param name="PermitLimit">The permit limit.</param>
        /// <param name="SampleValue">The sample value.</param>
        /// <returns>System.String.</returns>
        public static string GetFormula(FormulaType formulaType, string FormulaNameOrText, string FacilityNameOrDir,
                                        string Loading, string Months, string IsFecal, string CalcType,
                                        string PermitLimit, string SampleValue)
        {
            // The empty string marks "nothing found yet". Only a non-empty template or database
            // read changes it, and the two IsNullOrEmpty checks below use it to decide between the
            // database lookup, returning a result, and passing the input back.
            string res = "";
            // The match is exact and case-sensitive, because LINQ Contains on a string array uses
            // default string equality. "minimum" or "Minimum " would miss the list and go straight
            // to the facility lookup. A null name also misses and skips the template step.
            if (ReportFormulaNames.Contains(FormulaNameOrText))
            {
                // Position of the matched name in ReportFormulaNames. The same position is used in
                // whichever template array the switch picks. For example, "Sum" is position 21,
                // which is the m_sum row in ReportFormulas and the gt(val(...)) row in
                // ReportViolations.
                int index = 0;
                foreach (string formulaName in ReportFormulaNames)
                {
                    if (formulaName.Equals(FormulaNameOrText))
                    {
                        // TryParse sets offset to 0 when Months is null, empty or not an integer.
                        // Such input therefore ends with offset 0 and numMonths 1, the same as "1"
                        // or "0".
                        int offset = 0;
                        // Values below 256 become zero-based and are clamped at zero. "1" gives 0,
                        // "12" gives 11, and "0" or "-5" give 0. Values of 256 and above skip this
                        // line and stay as parsed, so "512" keeps offset 512.
                        if (int.TryParse(Months, out offset) && offset < 256)
                            offset = offset > 0 ? offset - 1 : 0;
                        // At 256 or above, the month count is taken from the multiples of 256 in the
                        // value. Otherwise it is one more than the offset. Example: "768" gives
                        // offset 768 and numMonths 3; "3" gives offset 2 and numMonths 3.
                        int numMonths = offset >= 256 ? offset / 256 : offset + 1;
                        if (numMonths < 1)
                            numMonths = 1;
                        // Each case reads the template at the same index and hands it to Replace
                        // with the token list ReportReplacableItems and a value array. The value
                        // arrays are written in token order, so the first value pairs with
                        // %%LoadingFlag%%, the second with %%MonthsOffset%%, and so on.
                        switch (formulaType)
                        {
                            case FormulaType.Formula:
                                // Loading, offset, IsFecal, CalcType, PermitLimit, SampleValue and
                                // numMonths sit at positions 0 to 6, matching %%LoadingFlag%%,
                                // %%MonthsOffset%%, %%FecalFlag%%, %%CalcType%%, %%PermitLimit%%,
                                // %%SampleValue%% and %%NumOfMonths%%. Reordering either array
                                // puts values under the wrong tokens. The month offset goes in as
                                // text, so a Months of "12" puts "11" wherever %%MonthsOffset%%
                                // appears.
                                res = ReportFormulas[index].Replace(ReportReplacableItems,
                                    new string[] {
                                        Loading, offset.ToString(), IsFecal, CalcType, PermitLimit, SampleValue, numMonths.ToString()
                                    });
                                break;
                            // Most violation rows take the limit as their last argument. The rows
                            // at positions 21 and 24 compare the single %%SampleValue%% against
                            // %%PermitLimit%% directly, with gt for Sum and lt for percent
                            // removal, and do not use the loading flag or month offset.
                            case FormulaType.Violation:
                                res = ReportViolations[index].Replace(ReportReplacableItems,
                                    new string[] {
                                        Loading, offset.ToString(), IsFecal, CalcType, PermitLimit, SampleValue
                                    });
                                break;
                            case FormulaType.Limit:
                                // In ReportLimits the ordinary average rows, positions 7 to 13,
                                // contain no %%NumOfMonths%% token. The numMonths value passed
                                // here therefore changes nothing in those rows, while it does
                                // reach the minimum, maximum, sum, lower-limit average and removal
                                // rows.
                                res = ReportLimits[index].Replace(ReportReplacableItems,
                                    new string[] {
                                        Loading, offset.ToString(), IsFecal, CalcType, PermitLimit, SampleValue, numMonths.ToString()
                                    });
                                break;
                            // Limit-line violation test. All seven values are supplied
                            // here.
                            case FormulaType.LimitViolation:
                                // Same seven values in the same order as the Formula case. Only
                                // the template text differs: the averaging selector appears as
                                // sum(0,..), sum(1,..) or sum(2,..).
                                res = ReportLimitViolations[index].Replace(ReportReplacableItems,
                                    new string[] {
                                        Loading, offset.ToString(), IsFecal, CalcType, PermitLimit, SampleValue, numMonths.ToString()
                                    });
                                break;
                            case FormulaType.SampleDate:
                                // Positions 7 to 13 (averages) and 21 to 24 (sum, lower-limit
                                // averages, removal) are empty strings here. For those names res
                                // stays empty, the facility lookup below runs when a facility is
                                // given, and otherwise the name itself is returned.
                                res = ReportSampleDates[index].Replace(ReportReplacableItems,
                                    new string[] {
                                        Loading, offset.ToString(), IsFecal, CalcType, PermitLimit, SampleValue, numMonths.ToString()
                                    });
                                break;
                        }
                        // Leaves the foreach as soon as the match is handled, so index is not
                        // advanced past the matched position and no later name is checked.
                        break;
                    }
                    // Only incremented for names that did not match, which keeps index equal to
                    // the position of the current name in ReportFormulaNames.
                    index++;
                }
            }
            // The database is consulted only when no template text was produced and a facility was
            // named. A listed name with a non-empty template never reaches it, even if the
            // facility table holds a row of the same name.
            if (string.IsNullOrEmpty(res) && !string.IsNullOrEmpty(FacilityNameOrDir))
            {
                // The using block disposes the Sql object when the block ends, including when the
                // query throws, so the connection does not outlive this lookup.
                using (var Sql = new ZendeLia.Sql())
                {
                    // With no open connection the query is skipped. res stays empty and the input
                    // text is returned unchanged.
                    if (Sql != null && Sql.ConnectionOpen)
                    {
                        // A table name cannot be bound as a SQL parameter, so the resolved
                        // facility directory is formatted into the quoted identifier
                        // "<dir>_Formula". The user-supplied formula name travels separately as
                        // @formulaName. The FacilityDir call receives the already-open Sql object.
                        string sql = string.Format("SELECT Parsed FROM \"{0}_Formula\" WHERE FormulaName = @formulaName",
                            dataFacility.FacilityDir(FacilityNameOrDir, Sql, null));
                        // Whatever ReadString returns becomes res. A null or empty result leads to
                        // the pass-through below rather than an empty formula.
                        res = Sql.ReadString(sql, new SqlParams("@formulaName", FormulaNameOrText, SqlDbType.VarChar));
                    }
                }
            }
            // A non-empty res from either the template step or the database wins.
            if (!string.IsNullOrEmpty(res))
                return res;
            // Pass-through: text that is neither a listed name nor found in the facility table is
            // treated as formula text and returned as given. For example, "add(1,2)" with no
            // facility comes back as "add(1,2)".
            return FormulaNameOrText;
        }

        #region ReportCodes
        #region DMR Codes for Standard Print
        /// <summary>
        /// Holds the same 23 entries, in the same order, as ReportCalcType, starting with an empty
        /// entry at index 0.
        /// </summary>
        public static string[] ReportStandardDMRPermitText = new string[] {
            "", "30DA AVG", "30DA GEO", "ANNL AVG", "DAILY AV", "DAILY MN", "DAILY MX", "HI 7D AV", "INST MAX",
	        "INST MIN", "MAXIMUM", "MINIMUM", "MN % RMV", "MN WK AV", "MO AVG", "MO GEO", "MO MAX", "MO MIN",
	        "MO TOTAL", "MX 7D AV", "MX WK AV", "WKLY AVG", "WKLY GEO"
        };
        #endregion
        #region NetDMR Codes for E2 Extraction
        /// <summary>
        /// Each entry after the empty one starts with a one-character code, then a space and the
        /// description, as in "C No Discharge". Taking the text before the first space yields the
        /// code.
        /// </summary>
        public static string[] ReportNetDMRNODICodes = new string[] {
            "", "1 Wrong Flow", "2 Operation Shutdown", "4 Discharge to Lagoon/Groundwater", "5 Frozen Conditions",
            "7 No Influent", "8 Other (See Comments)", "9 Conditional Monitoring - Not Required This Period",
            "A General Permit Exemption", "B Below Detection Limit/No Detection", "C No Discharge",
            "D Lost Sample/Data Not Available", "E Analysis Not Conducted/No Sample", "F Insufficient Flow for Sampling",
            "G Sampling Equipment Failure", "H Invalid Test", "I Land Applied", "J Recycled - Water-Closed System",
            "K Flood Disaster", "L DMR Received but not Entered", "Q Not Quantifiable", "S Fire Conditions",
            "V Weather Related", "W Dry Lysimeter/Well", "X Parameter/Value Not Reported"
        };
        /// <summary>
        /// Entries have the form "code short-unit|description". The code is the two characters
        /// before the first space, the short unit runs to the pipe, and the long description
        /// follows it. For "19 mg/L|Milligrams per Liter" that gives "19", "mg/L" and "Milligrams
        /// per Liter".
        /// </summary>
        public static string[] ReportNetDMRUnits = new string[] {
            "", "01 kg/d|Kilograms per Day", "02 kg/kgal|Kilograms per 1000 Gallons", "03 MGD|Million Gallons per Day",
            "04 deg C|Degrees Centigrade", "05 MBTU/hr|Million BTU's per Hour", "06 MBTU/d|Million BTU's per Day",
            "07 gal/d|Gallons per Day", "08 cfs|Cubic Feet per Second", "10 col unit (pc)|Color - Platinum Cobalt Unit",
            "11 umho/cm|micromhos per cm", "12 SU|Standard Units", "13 #/100mL|Number per 100 Milliliters", "14 min|Minutes",
            "15 deg F|Degrees Fahrenheit", "17 pCi/L|Picocuries per Liter", "18 ct/L|Counts per Liter", "19 mg/L|Milligrams per Liter",
            "1C #/mL|Number per Milliliter", "1D cm|Centimeters", "1E col unit|Color - Admi Units", "1K Fib/L|Fibers per Liter",
            "1L ug/kg|Micrograms per Kilogram", "1N bbl|Barrels", "1P Fib/mL|Fibers per Milliliter", "1Q time|Time (HHMM)",
            "1R lb/kgal|Pounds per 1000 Gallons", "1S c|Cycles", "1T bbl/d|Barrels per Day", "1U Ratio|Ratio",
            "1W kg/mo|Kilograms per Month", "1X gal/hr|Gallons per Hour", "1Y lb/hlb|Pounds per 100 Pounds", "1Z pCi/mL|Picocuries per Milliliter",
            "20 ppm|Parts per Million", "21 ppb|Parts per Billion", "22 ppt|Parts per Trillion", "23 %|Percent",
            "24 Mgal/hr|Million Gallons per Hour", "25 mL/L|Milliliters per Liter", "26 lb/d|Pounds per Day", "27 ft|Feet",
            "28 ug/L|Micrograms per Liter", "29 lbf/in|Pounds per Square Inch", "2A Mgal/yr|Million Gallons per Year",
            "2B in/hr|Inches per Hour", "2D in/d|Inches per Day", "2E mOsm/kg|Milliosmols per Kilogram", "2F tox acute|Acute Toxicity",
            "2G tox chronic|Chronic Toxicity", "2H Ci/d|Curies per Day", "2I % mortality|Percent Mortality",
            "2L kgal/d|1000 Gallons per Day", "2M % sample comp|Percent Samples In Compliance", "2N ton/d|Tons per Day",
            "2Q mg/d|Milligrams per Day", "2R lb/hr|Pounds per Hour", "2S ppq|Parts per Quadrillion", "2T % survival|Percent Survival",
            "2U ug/d|Micrograms per Day", "2V mEq/100g|Milliequivalants per 100 Gram Soil", "30 MPN/100mL|Most Probable Number (MPN) per 100ml",
            "31 threshold #|Threshold Number", "32 ppk|Parts per Thousand", "33 BTU/hr|BTU's per Hour", "34 BTU/d|BTU's per Day", "35 g/d|Grams per Day",
            "36 g/L|Grams per Liter", "37 kg/L|Kilograms per Liter", "39 ft/sec|Feet per Second", "3D MPN/4g|Most Probable Number (MPN) per 4 Grams of Total Solids",
            "3G mlb/d|Thousandth Pounds per Day", "3H g/m3/d|Grams per Square Meter per Day", "3I lb/klb|Pounds per 1000 Pounds Production",
            "3J klb/lb|1000 Pounds per Pounds Production", "3K kg/ha|Kilograms per Hectare", "3L pg/L|Picograms per Liter", "3M ng/L|Nanograms per Liter",
            "3P lb/acr|Pounds per Acre", "3Q g/yr|Grams per Year", "3R Mgal|Million Gallons", "3T % effect|Percent Effect", "3U k/100mL|1000 Units per 100 Milliliters",
            "3V GBTU/hr|Billion BTU's per Hour", "3W state class|State Class # A=1 B=2 None=0", "3X table #|Table Number (2, 3 or 4)", "3Y alt #|Alternative Number",
            "3Z CFU/100mL|Colony Forming Units per 100ml", "40 short ton/d|Short Tons per Day", "41 metric t/d|Metric Tons per Day",
            "42 lb/ton prod|Pounds per Ton of Production", "43 NTU|Nephelometric Turbidity Units", "44 kg/t prod|Kilograms per Metric Ton Production",
            "45 lb/hlf t prod|Pounds per Half-Ton of Production", "46 m|Meters", "47 kg/CFS/d|Kg per CFS of Streamflow per Day", "49 lb/CFS/d|Lbs per CFS of Streamflow per Day",
            "4A metric t/yr|Metric Tons per Year", "4C MPN/g|Most Probable Number (MPN) per Gram", "4E DMT/y|Dry Metric Tons per year", "4F met t/ha/yr|Metric Tons per Hectar per Yr",
            "4G pCi/d|Picocuries per Day", "4I uW/cm2|Microwatts per Square Centimeter", "4K #/mo|Discharges per Month", "4L dil ratio|Dilution Ratio", "4M g/g|Grams per Grams",
            "4Q ton/acre|Tons per Acre", "4S mW/cm2|Milliwatts per Square Centimeter", "4T mW-sec/cm2|Milliwatt-Seconds per Square Centimeter",
            "4U uW-sec/cm2|Microwatt-Seconds per Square Centimeter", "4V diverse index|Diversity Index", "4X # exceed|Number of Exceedances", "4Y #/100L|Number per 100 Liters",
            "4Z # bat|Number of Batches", "50 lb/yr|Pounds per Year", "51 kg/yr|Kilograms per Year", "53 gal/bat|Gallons per Batch", "54 MW|Megawatts",
            "55 lb|Pounds", "56 kg|Kilograms", "57 gal|Gallons", "59 lb/wk|Pounds per Week", "5A d|Days", "5B min/d|Minutes per Day", "5C Mgal/bat|Million Gallons per Batch",
            "5D ton|Tons", "5F ton/yr|Tons per Year", "5G mv|Millivolts", "5H ton/mo|Tons per Month", "5I CFU/g|Colonies per Gram", "5J #|Number", "5K mi/h|Miles per Hour",
            "5M mkcal/day|Million Kilocalories per Day", "5P ng/kg|Nanograms per Kilogram", "5Q # dis/d|Number of Discharges per Day", "5S acre-ft|Acre-Feet",
            "5V lbs/acre/day|Pounds per Acre per Day", "5W in/mo|Inches per Month", "61 in|Inches", "62 deg C/hr|Degrees Centigrade per Hour", "67 g/mL|Grams per Milliliter",
            "69 mg/kg|Milligrams per Kilogram", "6B #/40L|Number per 40 Liters", "6F % fertil|Percent Fertilization", "6J ulb/d|Micro Pounds per Day",
            "6K um/sec|Conductance - Microohms per Second", "6L nm|Nanometers", "6N mJ/cm2|Millijoules per Square Centimeter", "70 dry ton|Dry Tons",
            "71 Mlb/yr|Million Pounds per Year", "72 mg/m2|Milligrams per Square Meter", "73 toxic|Toxicity Units", "74 severity|Severity Units",
            "75 uCi/mL|Microcuries per Milliliter", "76 lb/mo|Pounds per Month", "78 gal/min|Gallons per Minute", "79 hr/d|Hours per Day",
            "7A wet ton|Wet Tons", "7B dS/m|deciSiemens per meter", "7C dS/cm|deciSiemens per centimeter", "7D uS/cm|microSiemens per centimeter",
            "80 Mgal/mo|Million Gallons per Month", "82 hr/mo|Hours per Month", "83 d/wk|Days per Week", "84 d/mo|Days per Month", "85 ft3/d|Cubic Feet per Day",
            "88 occur/d|Occurrences per Day", "8A hr|Hours", "8B gal/acr|Gallons per Acre", "8D gal/mo|Gallons per Month", "8E gal/yr|Gallons per Year",
            "8G gal/wk|Gallons per Week", "8H Mgal/6mo|Million Gallons per 6 Months", "8I Mgal/qtr|Million Gallons per Quarter", "8M hr/12mo|Hours per 12 Months",
            "90 lb/kgal|Pounds per 1000 Gallons", "91 in/wk|Inches per Week", "92 ft2|Square Feet", "93 occur/mo|Occurrences per Month", "96 lb/bbl|Pounds per Barrel",
            "97 acr|Acres", "99 bbl/hr|Barrels per Hour", "9A pass=0;fail=1|Pass=0; Fail=1", "9C occur/yr|Occurrences per Year", "9D pop serv|Population Served",
            "9N ebb/flood|0=Ebb 1=Flood", "9P N=0;Y=1|No=0; Yes=1", "9R BCFU/d|Billion Colony Forming Units per Day", "9T Mlb/da|Million Pounds per Day",
            "9U lb/qtr|Pounds per Quarter", "9X Y=0;N=1|Yes=0; No=1", "9Y CFU/d|Colony Forming Units per Day", "9Z MCFU/d|Million Colony Forming Units per Day",
            "AB abst=0;prst=1|Absent=0; Present=1", "BY bbl/yr|Barrels per Year"
        };
        /// <summary>
        /// Each entry is a five-character frequency code, a space and its description, as in "01/30
        /// Monthly". Index 0 is empty.
        /// </summary>
        public static string[] ReportNetDMRSampleFrequency = new string[] {
            "", "01/01 Daily", "01/02 Once Every 2 Days", "01/03 Once Every 3 Days", "01/04 Once Every 4 Days",
            "01/05 Once Every 5 Days", "01/06 Once Every 6 Days", "01/07 Weekly", "01/08 Once Every 8 Days",
            "01/09 Once Every 9 Days", "01/10 Once Every 10 Days", "01/11 Once Every 11 Days", "01/12 Once Per 12 Days",
            "01/13 Once Every 13 Days", "01/14 Once Every 2 Weeks", "01/21 Once Every 3 Weeks", "01/28 Once Every 4 Weeks",
            "01/2Y Once Every 2 Years", "01/30 Monthly", "01/3H Once Every 3 Hours", "01/4M Once Every 4 Months",
            "01/4Y Once Every 4 Years", "01/5M Once Every 5 Months", "01/5Y Once Every 5 Years", "01/60 Once Every 2 Months",
            "01/6M Once Every 6 Months", "01/7M Once Every 7 Months", "01/8H Once Every 8 Hours", "01/90 Quarterly",
            "01/99 Instantaneous", "01/9M Once Every 9 Months", "01/BA Once Per Batch", "01/BD Once Before Discharge",
            "01/DD Once Per Daily Discharge", "01/DM Once Per Monthly Discharge", "01/DQ Once Every Dsc Quarter",
            "01/DS Once Per Discharge", "01/DW Once Per Weekly Discharge", "01/EP Once Every Permit Cycle",
            "01/EV Once Every Event", "01/FA Once Per Facility", "01/FY Once/First Year of Permit", "01/HR Once Every Hour",
            "01/HV Once Every Harvest", "01/OC Once Every Occurance", "01/PT Once Per Permit Term", "01/RN Once Per Rn Event",
            "01/RP Once Per Prt Period", "01/SH Once Per Shift", "01/SN Once Per Season", "01/US Once per Use",
            "01/WD Once Every Weekday", "01/WL Once Per Well", "01/YR Annual", "02/01 Twice Per Day", "02/02 Twice Per Week",
            "02/07 Twice Every Week", "02/12 Twice Every 12 Days", "02/30 Twice Per Month", "02/5Y Twice Every 5 Years",
            "02/90 Twice Every Quarter", "02/BA Twice Per Batch", "02/DA 2 Days Every Week", "02/DD Twice Per Drawdown",
            "02/DM Twice Every Month", "02/DS Twice Per Discharge", "02/DW Twice Every Discharge Week", "02/HR Twice Every Hour",
            "02/PT Twice Per Permit Term", "02/RP Twice Per Rpt Period", "02/SH Twice Every Shift", "02/SN Twice Every Season",
            "02/YR Semiannual", "03/01 Three Per Day", "03/05 Three Every 5 Days", "03/07 Three Per Week",
            "03/08 Three Every 8 Days", "03/12 3 Per 12 Hours", "03/30 Three Per Month", "03/5Y Three Every 5 Years",
            "03/6M Three Every 6 Months", "03/90 Three Every Quarter", "03/BA Three Every Batch", "03/DS Three Per Discharge",
            "03/DW 3 Days Every Week", "03/RP Three Per Prt Period", "03/SN Three Per Season", "03/YR Three Per Year",
            "04/01 Four Per Day", "04/07 Four Per Week", "04/30 Four Per Month", "04/90 4 Times Every Quarter",
            "04/BA Four Every Batch", "04/HR 4 Times Every Hour", "04/RP Four Per Rpt Period", "04/SN Four Per Season",
            "04/YR Four Per Year", "05/01 Five Per Day", "05/07 Weekdays", "05/08 Five Every 8 Days", "05/30 5 Times Every Month",
            "05/90 Five Every Quarter", "05/BA Five Every Batch", "05/DS Five per Discharge", "05/DW 5 Days Every Week",
            "05/WK Five Per Week", "06/01 Six Per Day", "06/07 Six Every Week", "06/30 Six Per Month", "06/90 Six Every Quarter",
            "06/SH 6 Every Operating Shift", "06/YR Six Per Year", "07/14 7 Per 2 Weeks", "07/30 7 Times Every Month",
            "07/WD Weekly When Discharging", "07/WK Seven Per Week", "08/01 Eight Every Day", "08/30 Eight Every Month",
            "08/BA Eight Every Batch", "09/01 Nine Per Day", "09/30 Nine Per Month", "09/99 See Permit", "10/30 Ten Per Month",
            "11/30 11 Per Month", "12/01 12 Per Day", "12/30 Twelve Per Month", "13/30 13 Per Month", "14/30 14 Per Month",
            "15/30 15 Per Month", "16/01 16 Per Day", "16/30 16 Per Month", "17/30 17 Per Month", "18/01 18 Per Day",
            "18/30 18 Per Month", "19/30 19 Per Month", "20/30 Twenty Per Month", "21/30 21 Per Month", "22/30 22 Per Month",
            "23/30 23 Per Month", "24/01 Hourly", "24/30 24 Per Month", "24/HR 24 Times Every Hour", "25/30 25 Per Month",
            "26/30 26 Per Month", "27/30 27 Per Month", "28/30 28 Per Month", "29/30 29 Per Month", "48/01 Every 1/2 Hour",
            "60/HR 60 Per Hour", "66/66 Wpc Plan", "77/77 Contingent", "88/88 Cleaning", "99/99 Continuous", "AL/EV All Events",
            "AL/RN Alternating Run", "BI/WK Biweekly", "CL/OC Chlorination/Occurances", "DL/DS Daily When Discharging",
            "ED/WL End Of Well", "ESTMT Estimate", "EV/2H Every 2 Hours", "LF/PT Life Of The Permit", "MEASD Measured",
            "MM/WD Monthly When Discharging", "N/R Not Reported", "REPRT Report", "UPREQ Upon Request", "WH/DS When Discharging",
            "WH/MN Measured When Monitor", "XX/XX Frequency as Reported"
        };
        /// <summary>
        /// Starts with the empty entry and five "~/" actual-count entries, then repeats the
        /// ReportNetDMRSampleFrequency list. An entry therefore sits five places later here: "01/01
        /// Daily" is index 1 in the sample list and index 6 in this one.
        /// </summary>
        public static string[] ReportNetDMRPermitFrequency = new string[] {
            "", "~/30 (actual count)/30", "~/90 (actual count)/90", "~/MO (actual count)/MO", "~/QTR (actual count)/QTR", "~/YR (actual count)/YR",
            "01/01 Daily", "01/02 Once Every 2 Days", "01/03 Once Every 3 Days", "01/04 Once Every 4 Days",
            "01/05 Once Every 5 Days", "01/06 Once Every 6 Days", "01/07 Weekly", "01/08 Once Every 8 Days",
            "01/09 Once Every 9 Days", "01/10 Once Every 10 Days", "01/11 Once Every 11 Days", "01/12 Once Per 12 Days",
            "01/13 Once Every 13 Days", "01/14 Once Every 2 Weeks", "01/21 Once Every 3 Weeks", "01/28 Once Every 4 Weeks",
            "01/2Y Once Every 2 Years", "01/30 Monthly", "01/3H Once Every 3 Hours", "01/4M Once Every 4 Months",
            "01/4Y Once Every 4 Years", "01/5M Once Every 5 Months", "01/5Y Once Every 5 Years", "01/60 Once Every 2 Months",
            "01/6M Once Every 6 Months", "01/7M Once Every 7 Months", "01/8H Once Every 8 Hours", "01/90 Quarterly",
            "01/99 Instantaneous", "01/9M Once Every 9 Months", "01/BA Once Per Batch", "01/BD Once Before Discharge",
            "01/DD Once Per Daily Discharge", "01/DM Once Per Monthly Discharge", "01/DQ Once Every Dsc Quarter",
            "01/DS Once Per Discharge", "01/DW Once Per Weekly Discharge", "01/EP Once Every Permit Cycle",
            "01/EV Once Every Event", "01/FA Once Per Facility", "01/FY Once/First Year of Permit", "01/HR Once Every Hour",
            "01/HV Once Every Harvest", "01/OC Once Every Occurance", "01/PT Once Per Permit Term", "01/RN Once Per Rn Event",
            "01/RP Once Per Prt Period", "01/SH Once Per Shift", "01/SN Once Per Season", "01/US Once per Use",
            "01/WD Once Every Weekday", "01/WL Once Per Well", "01/YR Annual", "02/01 Twice Per Day", "02/02 Twice Per Week",
            "02/07 Twice Every Week", "02/12 Twice Every 12 Days", "02/30 Twice Per Month", "02/5Y Twice Every 5 Years",
            "02/90 Twice Every Quarter", "02/BA Twice Per Batch", "02/DA 2 Days Every Week", "02/DD Twice Per Drawdown",
            "02/DM Twice Every Month", "02/DS Twice Per Discharge", "02/DW Twice Every Discharge Week", "02/HR Twice Every Hour",
            "02/PT Twice Per Permit Term", "02/RP Twice Per Rpt Period", "02/SH Twice Every Shift", "02/SN Twice Every Season",
            "02/YR Semiannual", "03/01 Three Per Day", "03/05 Three Every 5 Days", "03/07 Three Per Week",
            "03/08 Three Every 8 Days", "03/12 3 Per 12 Hours", "03/30 Three Per Month", "03/5Y Three Every 5 Years",
            "03/6M Three Every 6 Months", "03/90 Three Every Quarter", "03/BA Three Every Batch", "03/DS Three Per Discharge",
            "03/DW 3 Days Every Week", "03/RP Three Per Prt Period", "03/SN Three Per Season", "03/YR Three Per Year",
            "04/01 Four Per Day", "04/07 Four Per Week", "04/30 Four Per Month", "04/90 4 Times Every Quarter",
            "04/BA Four Every Batch", "04/HR 4 Times Every Hour", "04/RP Four Per Rpt Period", "04/SN Four Per Season",
            "04/YR Four Per Year", "05/01 Five Per Day", "05/07 Weekdays", "05/08 Five Every 8 Days", "05/30 5 Times Every Month",
            "05/90 Five Every Quarter", "05/BA Five Every Batch", "05/DS Five per Discharge", "05/DW 5 Days Every Week",
            "05/WK Five Per Week", "06/01 Six Per Day", "06/07 Six Every Week", "06/30 Six Per Month", "06/90 Six Every Quarter",
            "06/SH 6 Every Operating Shift", "06/YR Six Per Year", "07/14 7 Per 2 Weeks", "07/30 7 Times Every Month",
            "07/WD Weekly When Discharging", "07/WK Seven Per Week", "08/01 Eight Every Day", "08/30 Eight Every Month",
            "08/BA Eight Every Batch", "09/01 Nine Per Day", "09/30 Nine Per Month", "09/99 See Permit", "10/30 Ten Per Month",
            "11/30 11 Per Month", "12/01 12 Per Day", "12/30 Twelve Per Month", "13/30 13 Per Month", "14/30 14 Per Month",
            "15/30 15 Per Month", "16/01 16 Per Day", "16/30 16 Per Month", "17/30 17 Per Month", "18/01 18 Per Day",
            "18/30 18 Per Month", "19/30 19 Per Month", "20/30 Twenty Per Month", "21/30 21 Per Month", "22/30 22 Per Month",
            "23/30 23 Per Month", "24/01 Hourly", "24/30 24 Per Month", "24/HR 24 Times Every Hour", "25/30 25 Per Month",
            "26/30 26 Per Month", "27/30 27 Per Month", "28/30 28 Per Month", "29/30 29 Per Month", "48/01 Every 1/2 Hour",
            "60/HR 60 Per Hour", "66/66 Wpc Plan", "77/77 Contingent", "88/88 Cleaning", "99/99 Continuous", "AL/EV All Events",
            "AL/RN Alternating Run", "BI/WK Biweekly", "CL/OC Chlorination/Occurances", "DL/DS Daily When Discharging",
            "ED/WL End Of Well", "ESTMT Estimate", "EV/2H Every 2 Hours", "LF/PT Life Of The Permit", "MEASD Measured",
            "MM/WD Monthly When Discharging", "N/R Not Reported", "REPRT Report", "UPREQ Upon Request", "WH/DS When Discharging",
            "WH/MN Measured When Monitor", "XX/XX Frequency as Reported"
        };
        /// <summary>
        /// Parallel to ReportNetDMRSampleTypeText and ReportNetDMRSampleTypeCodes, all 97 entries
        /// long. Each entry here is the code and the text at the same index joined by a space, so
        /// index 1 is "01 COMP-1", index 13 is "22 BATCH" and index 56 is "GR GRAB".
        /// </summary>
        public static string[] ReportNetDMRSampleType = new string[] {
            "", "01 COMP-1", "02 COMP-2", "03 COMP-3", "04 COMP-4", "05 COMP-5", "06 COMP-6", "08 COMP-8", "10 COMP10",
            "12 COMP12", "16 COMP16", "1H AVG-1H", "20 COMP20", "22 BATCH", "24 COMP24", "28 COMP28", "2H AVG-2H", "2Y 2YRAVG",
            "3G 3GR/HR", "3R 3GR24H", "4C 4DA24C", "4G 4GR24H", "4H AVG-4H", "5G 5GR45M", "72 COMP72", "96 COMP96", "99 COMPWK",
            "AH HRDALL", "BA BAILED", "C3 CS0-3", "C6 CS0-60", "C9 CS0-90", "CA CALCTD", "CG CMPGRB", "CN CONTIN", "CP COMPOS",
            "CR CK REQ", "CS CORSAM", "CT CERTIF", "CU CURVE", "DA DAILAV", "DS DISCRT", "ES ESTIMA", "FI FLOIND", "G2 GRAB-2",
            "G3 GRAB-3", "G4 GRAB-4", "G5 GRAB-5", "G6 GRAB-6", "G7 GRAB-7", "G8 GRAB-8", "G9 GRAB-9", "GA GRAB AVG", "GC CNTGRB",
            "GH 5GR24H", "GM GRAB10", "GR GRAB", "IM IMERSN", "IN INSTAN", "IS INSITU", "IT IMRSTB", "MC MATHCL", "MF MAGFLO",
            "MP MATHCP", "MS MEASRD", "MT METER", "NA NOT AP", "NR NOTRPT", "OC OCCURS", "PC PMPCRV", "PF PARFLU", "PL PMPLOG",
            "R4 RNG-4A", "RA RAGUAGE", "RC RCORDR", "RD RNG-DA", "RE RECORD", "RF RCDFLO", "RG RANG-C", "RP REPRES", "RT RCOTOT",
            "S1 SQBTH1", "S2 SQBTH2", "S3 SQBTH3", "SB SQBCHR", "SC SC0-15", "SD SURFSP", "SE SNGLES", "SM SUMATN", "SR SGLRDG",
            "SS STAT-SH", "ST STATIC", "TI TIMEMT", "TM TOTALZ", "UN UNKNOWN", "VI VISUAL", "WE WEIR"
        };
        /// <summary>
        /// Text half of the sample type triple. Editing it without the same change in
        /// ReportNetDMRSampleType and ReportNetDMRSampleTypeCodes breaks the index pairing.
        /// </summary>
        public static string[] ReportNetDMRSampleTypeText = new string[] {
            "", "COMP-1", "COMP-2", "COMP-3", "COMP-4", "COMP-5", "COMP-6", "COMP-8", "COMP10",
            "COMP12", "COMP16", "AVG-1H", "COMP20", "BATCH", "COMP24", "COMP28", "AVG-2H", "2YRAVG",
            "3GR/HR", "3GR24H", "4DA24C", "4GR24H", "AVG-4H", "5GR45M", "COMP72", "COMP96", "COMPWK",
            "HRDALL", "BAILED", "CS0-3", "CS0-60", "CS0-90", "CALCTD", "CMPGRB", "CONTIN", "COMPOS",
            "CK REQ", "CORSAM", "CERTIF", "CURVE", "DAILAV", "DISCRT", "ESTIMA", "FLOIND", "GRAB-2",
            "GRAB-3", "GRAB-4", "GRAB-5", "GRAB-6", "GRAB-7", "GRAB-8", "GRAB-9", "GRAB AVG", "CNTGRB",
            "5GR24H", "GRAB10", "GRAB", "IMERSN", "INSTAN", "INSITU", "IMRSTB", "MATHCL", "MAGFLO",
            "MATHCP", "MEASRD", "METER", "NOT AP", "NOTRPT", "OCCURS", "PMPCRV", "PARFLU", "PMPLOG",
            "RNG-4A", "RAGUAGE", "RCORDR", "RNG-DA", "RECORD", "RCDFLO", "RANG-C", "REPRES", "RCOTOT",
            "SQBTH1", "SQBTH2", "SQBTH3", "SQBCHR", "SC0-15", "SURFSP", "SNGLES", "SUMATN", "SGLRDG",
            "STAT-SH", "STATIC", "TIMEMT", "TOTALZ", "UNKNOWN", "VISUAL", "WEIR"
        };
        /// <summary>
        /// Code half of the sample type triple. Codes are two characters and keep the order of
        /// ReportNetDMRSampleType, so looking up a code's position here gives the matching full
        /// entry and text.
        /// </summary>
        public static string[] ReportNetDMRSampleTypeCodes = new string[] {
            "", "01", "02", "03", "04", "05", "06", "08", "10", "12", "16", "1H", "20", "22", "24", "28", "2H", "2Y", "3G",
            "3R", "4C", "4G", "4H", "5G", "72", "96", "99", "AH", "BA", "C3", "C6", "C9", "CA", "CG", "CN", "CP", "CR", "CS",
            "CT", "CU", "DA", "DS", "ES", "FI", "G2", "G3", "G4", "G5", "G6", "G7", "G8", "G9", "GA", "GC", "GH", "GM", "GR",
            "IM", "IN", "IS", "IT", "MC", "MF", "MP", "MS", "MT", "NA", "NR", "OC", "PC",
            "PF", "PL", "R4", "RA", "RC", "RD", "RE", "RF", "RG", "RP", "RT", "S1", "S2", "S3", "SB", "SC", "SD", "SE", "SM", "SR",
            "SS", "ST", "TI", "TM", "UN", "VI", "WE"
        };
        #endregion
        #endregion

        #region Formula Related Codes
        #region Report Codes
        /// <summary>
        /// Parallel to ReportDMRUnitsText1 and ReportDMRUnitsText2, each 26 entries long. This form
        /// puts the code in parentheses before the unit on one line, as in "(19)  MG/L".
        /// </summary>
        public static string[] ReportDMRUnitsCombo = new string[] {
            "", "(01)  KG/D", "(03)  MGD", "(04)  DEG.C", "(07)  GPD", "(08)  CFS", "(1F)  UMHOS", "(10)  PT-CO", "(12)  SU",
	        "(13)  #/100ML", "(15)  DEG.F", "(19)  MG/L", "(2G)  CHRONC TOXCTY", "(23)  PERCENT", "(25)  ML/L", "(26)  LBS/DY",
	        "(28)  UG/L", "(3R)  MGAL", "(30)  MPN/100ML", "(35)  GRAMS/DAY", "(69)  MG/KG", "(73)  TOXIC UNITS", "(80)  MGAL/MONTH",
	        "(84)  DAYS/MONTH", "(9A)  PASS=0 FAIL=1", "(94)  YES=1 NO=0"
        };
        /// <summary>
        /// Print form of the same units. Every entry after the empty one spans four lines: the
        /// code, a blank line, then either two blank-padded lines ending in a one-line unit ("MGD")
        /// or the unit split over two lines ("KG/", "DAY"). This keeps the unit on the bottom
        /// lines.
        /// </summary>
        public static string[] ReportDMRUnitsText1 = new string[] { // containing line feed character.
	        "", "( 01)\r\n\r\nKG/\r\nDAY", "( 03)\r\n\r\n\r\nMGD", "( 04)\r\n\r\n\r\nDEG.C", "( 07)\r\n\r\n\r\nGPD", "( 08)\r\n\r\n\r\nCFS",
	        "( 1F)\r\n\r\n\r\nUMHOS", "( 10)\r\n\r\n\r\nPT-CO", "( 12)\r\n\r\n\r\nSU", "( 13)\r\n\r\n#/\r\n100ML", "( 15)\r\n\r\n\r\nDEG.F",
	        "( 19)\r\n\r\n\r\nMG/L", "( 2G)\r\n\r\nCHRONC\r\n TOXCTY", "( 23)\r\n\r\nPER-\r\n CENT", "( 25)\r\n\r\n\r\nML/L", "( 26)\r\n\r\n\r\nLBS/DY",
	        "( 28)\r\n\r\n\r\nUG/L", "( 3R)\r\n\r\n\r\nMGAL", "( 30)\r\n\r\nMPN/\r\n100ML", "( 35)\r\n\r\nGRAMS/\r\nDAY", "( 69)\r\n\r\n\r\nMG/KG",
	        "( 73)\r\n\r\nTOXIC\r\nUNIT", "( 80)\r\n\r\nMGAL\r\nMON", "( 84)\r\n\r\nDAYS/\r\nMONTH", "( 9A)\r\n\r\nPASS=0\r\nFAIL=1",
	        "( 94)\r\n\r\nYES=1\r\nNO=0"
        };
        /// <summary>
        /// Unit text only, without the code, at the same index as the two unit arrays above. For
        /// example, index 1 is "KG/DAY" against "(01)  KG/D".
        /// </summary>
        public static string[] ReportDMRUnitsText2 = new string[] {
             "", "KG/DAY", "MGD", "DEG.C", "GPD", "CFS", "UMHOS", "PT-CO", "SU",
	        "#/100ML", "DEG.F", "MG/L", "CHRONC TOXCTY", "PERCENT", "ML/L", "LBS/DY", "UG/L", "MGAL", "MPN/100ML",
            "GRAMS/DAY", "MG/KG", "TOXICUNIT", "MGALMON", "DAYS/MONTH", "PASS=0 FAIL=1", "YES=1 NO=0"
        };
        /// <summary>
        /// Parallel to ReportPermitFrequencyText, 20 entries each. Here the two halves of each
        /// label are joined by a space or hyphen on one line.
        /// </summary>
        public static string[] ReportPermitFrequencyCombo = new string[] {
            "", "5 TIME /WEEK", "ANNUAL", "CONTIN-GENT", "CONTIN-UOUS", "DAILY", "FOUR/ MONTH", "INSTNT", "NOT APPLIC",
                "ONCE/ BATCH", "ONCE/ MONTH", "QTRLY", "SEE PERMIT", "SEMI- ANNUAL", "TWICE/ BATCH", "TWICE/ MONTH",
                "THREE/ WEEK", "TWICE/ WEEK", "WEEK- DAYS", "WEEKLY"
        };
        /// <summary>
        /// Same labels as ReportPermitFrequencyCombo, with a line break where the single-line form
        /// has its space or hyphen, so "FOUR/ MONTH" prints as "FOUR/" over "MONTH".
        /// </summary>
        public static string[] ReportPermitFrequencyText = new string[] {
            "", "5 TIME\r\n/WEEK", "ANNUAL", "CONTIN-\r\nGENT", "CONTIN-\r\nUOUS", "DAILY", "FOUR/\r\nMONTH", "INSTNT", "NOT\r\nAPPLIC", "ONCE/\r\nBATCH", "ONCE/\r\nMONTH", "QTRLY", "SEE\r\nPERMIT", "SEMI-\r\nANNUAL", "TWICE/\r\nBATCH", "TWICE/\r\nMONTH", "THREE/\r\nWEEK", "TWICE/\r\nWEEK", "WEEK-\r\nDAYS", "WEEKLY"
        };
        /// <summary>
        /// Parallel to ReportSampleTypeCodes, 19 entries each. The pairs match the NetDMR sample
        /// type list, for example "BATCH" with "22" and "GRAB" with "GR".
        /// </summary>
        public static string[] ReportSampleType = new string[] {
            "", "BATCH", "CALCTD", "COMP-3", "COMP-4", "COMP-6", "COMP-8", "COMP-12", "COMP-24", "CONTIN", "COMPOS", "ESTIMA", "GRAB", "MEASRD", "METER", "NOT AP", "RCORDR", "TOTALZ", "VISUAL"
        };
        /// <summary>
        /// Code for the sample type at the same index in ReportSampleType. Codes that begin with a
        /// digit keep their leading zero, as in "03" for "COMP-3".
        /// </summary>
        public static string[] ReportSampleTypeCodes = new string[] {
            "", "22", "CA", "03", "04", "06", "08", "12", "24", "CN", "CP", "ES", "GR", "MS", "MT", "NA", "RC", "TM", "VI"
        };
        /// <summary>
        /// Parallel to ReportSampleFrequencyText, 25 entries each. After the empty entry and five
        /// "~/" entries, the labels follow ReportPermitFrequencyCombo in order, so index i here
        /// pairs with index i−5 there. For example, index 10 "1/1 (DAILY)" matches permit index 5
        /// "DAILY".
        /// </summary>
        public static string[] ReportSampleFrequencyCombo = new string[] {
            "", "~/30 (actual count)/30", "~/90 (actual count)/90", "~/MO (actual count)/MO", "~/QTR (actual count)/QTR", "~/YR (actual count)/YR", "5/WK (5 TIME /WEEK)", "1/YR (ANNUAL)", "77/77 CONTIN-GENT", "99/99 CONTIN-UOUS", "1/1 (DAILY)", "4/30 (FOUR/ MONTH)", "1/99 (INSTNT)", "N/A (NOT APPLIC)", "1/BA (ONCE/ BATCH)", "1/30 (ONCE/ MONTH)", "1/90 (QTRLY)", "2/99 (SEE PERMIT)", "2/YR (SEMI- ANNUAL)", "2/BA (TWICE/ BATCH)", "2/30 (TWICE/ MONTH)", "3/7 (THREE/ WEEK)", "2/7 (TWICE/ WEEK)", "5/7 (WEEK- DAYS)", "1/7 (WEEKLY)"
        };
        /// <summary>
        /// The leading frequency token of each ReportSampleFrequencyCombo entry at the same index.
        /// For example, "1/1" for "1/1 (DAILY)" and "77/77" for "77/77 CONTIN-GENT".
        /// </summary>
        public static string[] ReportSampleFrequencyText = new string[] {
            "", "~/30", "~/90", "~/MO", "~/QTR", "~/YR", "5/WK", "1/YR", "77/77", "99/99", "1/1", "4/30", "1/99", "N/A", "1/BA", "1/30", "1/90", "2/99", "2/YR", "2/BA", "2/30", "3/7", "2/7", "5/7", "1/7"
        };
        /// <summary>
        /// Calculation-type labels, index 0 empty. The contents equal ReportStandardDMRPermitText,
        /// so a change to one list does not carry over to the other.
        /// </summary>
        public static string[] ReportCalcType = new string[] {
            "", "30DA AVG", "30DA GEO", "ANNL AVG", "DAILY AV", "DAILY MN", "DAILY MX", "HI 7D AV", "INST MAX", "INST MIN", "MAXIMUM", "MINIMUM", "MN % RMV", "MN WK AV", "MO AVG", "MO GEO", "MO MAX", "MO MIN", "MO TOTAL", "MX 7D AV", "MX WK AV", "WKLY AVG", "WKLY GEO"
        };
        /// <summary>
        /// The order of these 25 names sets the index into every template array. Minimum, average
        /// and maximum each take seven positions (plain, five weekly rules, hourly), followed by
        /// Sum, two lower-limit averages and percent removal. GetFormula compares input against
        /// these strings exactly, so renaming one changes which caller text is recognised.
        /// </summary>
        public static string[] ReportFormulaNames = new string[] {
            "Minimum", "Min Weekly Avg (Continuous)", "Min Weekly Avg (Sat Rule)", "Min Weekly Avg (Wed Rule)", "Min Weekly Avg (1st of Month)", "Min Weekly Avg (Full Weeks)", "Minimum (Hourly Values)",
            "Average", "Avg Weekly Avg (Continuous)", "Avg Weekly Avg (Sat Rule)", "Avg Weekly Avg (Wed Rule)", "Avg Weekly Avg (1st of Month)", "Avg Weekly Avg (Full Weeks)", "Average (Hourly Values)",
            "Maximum", "Max Weekly Avg (Continuous)", "Max Weekly Avg (Sat Rule)", "Max Weekly Avg (Wed Rule)", "Max Weekly Avg (1st of Month)", "Max Weekly Avg (Full Weeks)", "Maximum (Hourly Values)",
            "Sum", "Average (Lower Limit)", "Average (Hourly Lower Limit)","Avg % Removal (Lower Limit)"
        };

        /// <summary>
        /// Templates for FormulaType.Formula. In each group of seven, the third argument is 0 for
        /// the plain row, 1 for the five weekly rows and 2 for the hourly row, and the fourth
        /// argument carries the weekly rule. The position-22 and 23 lower-limit average rows take
        /// no %%NumOfMonths%%, unlike their counterparts in ReportLimits.
        /// </summary>
        public static string[] ReportFormulas = new string[] {
            #region MINIMUMs
            //#0 Minimum : 0=Continuous (Floating); 1=Saturday Rule; 2=Wednesday Rule; 3=1st of Month; 6=Full Weeks; 1/128 offset for Hourly Values
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            #endregion
            #region AVERAGEs
            //#1 Average
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            #endregion
            #region MAXIMUMs
            //#2 Maximum
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            #endregion
            #region SUM
            //#3 Sum
            "m_sum(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,%%NumOfMonths%%)",
            #endregion
            #region AVERAGES (Lower Limit)
            //#4 Average (Lower Limit)
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%))",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%))",
            #endregion
            #region PERCENT REMOVAL
            //#5 Percent Removal
            "m_rem(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,%%NumOfMonths%%)"
            #endregion
        };

        /// <summary>
        /// Templates for FormulaType.Violation, in the same 25-slot order. The minimum, maximum and
        /// lower-limit rows pass the caller's permit limit as the last argument. The two
        /// lower-limit average rows use v_mav rather than v_avg.
        /// </summary>
        public static string[] ReportViolations = new string[] {
            #region MINIMUMs
            //#0 Minimum : 0=Continuous (Floating); 1=Saturday Rule; 2=Wednesday Rule; 3=1st of Month; 6=Full Weeks; 1/128 offset for Hourly Values
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            #endregion
            #region AVERAGEs
            //#1 Average
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%,%%NumOfMonths%%),%%PermitLimit%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            #endregion
            #region MAXIMUMs
            //#2 Maximum
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            #endregion
            #region SUM
            //#3 Sum : This is not allowed as a Permit Limit in Reporting
            "gt(val(%%SampleValue%%),%%PermitLimit%%)",
            #endregion
            #region AVERAGES (Lower Limit)
            //#4 Average (Lower Limit)
            "v_mav(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_mav(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            #endregion
            #region PERCENT REMOVAL
            //#5 Percent Removal : This is not allowed as a Permit Limit in Reporting
            "lt(val(%%SampleValue%%),%%PermitLimit%%)"
            #endregion
        };

        /// <summary>
        /// Templates for FormulaType.SampleDate. Each non-empty row is wrapped in
        /// if(isdata(val(%%SampleValue%%)),...,), whose else branch is empty, and adds date() to
        /// the result of v_min or v_max. The threshold passed in is nudged off the sample value.
        /// For minimum rows, 10 becomes 10/.99999999999999, about 10.0000000000001, 0 becomes
        /// .00000000000001, and −4 becomes about −3.99999999999996, all just above the sample.
        /// Maximum rows mirror this, giving values just below it. The third argument runs 260, 261
        /// and 262 where ReportFormulas uses 0, 1 and 2.
        /// </summary>
        public static string[] ReportSampleDates = new string[] {
            #region MINIMUMs
            //#0 Minimum : 0=Continuous (Floating); 1=Saturday Rule; 2=Wednesday Rule; 3=1st of Month; 6=Full Weeks; 128 offset for Hourly Values
            "if(isdata(val(%%SampleValue%%)),add(date(),v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,260,0,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),div(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),.00000000000001,mul(val(%%SampleValue%%),.99999999999999))),%%NumOfMonths%%)),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,0,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),div(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),.00000000000001,mul(val(%%SampleValue%%),.99999999999999))))),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,1,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),div(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),.00000000000001,mul(val(%%SampleValue%%),.99999999999999))))),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,2,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),div(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),.00000000000001,mul(val(%%SampleValue%%),.99999999999999))))),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,3,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),div(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),.00000000000001,mul(val(%%SampleValue%%),.99999999999999))))),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,6,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),div(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),.00000000000001,mul(val(%%SampleValue%%),.99999999999999))))),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,262,0,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),div(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),.00000000000001,mul(val(%%SampleValue%%),.99999999999999))))),)",
            #endregion
            #region AVERAGEs
            //#1 Average
            "", "", "", "", "", "", "",
            #endregion
            #region MAXIMUMs
            //#2 Maximum
            "if(isdata(val(%%SampleValue%%)),add(date(),v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,260,0,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),mul(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),-.00000000000001,div(val(%%SampleValue%%),.99999999999999))),%%NumOfMonths%%)),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,0,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),mul(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),-.00000000000001,div(val(%%SampleValue%%),.99999999999999))),%%NumOfMonths%%)),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,1,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),mul(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),-.00000000000001,div(val(%%SampleValue%%),.99999999999999))),%%NumOfMonths%%)),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,2,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),mul(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),-.00000000000001,div(val(%%SampleValue%%),.99999999999999))),%%NumOfMonths%%)),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,3,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),mul(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),-.00000000000001,div(val(%%SampleValue%%),.99999999999999))),%%NumOfMonths%%)),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,261,6,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),mul(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),-.00000000000001,div(val(%%SampleValue%%),.99999999999999))),%%NumOfMonths%%)),)",
            "if(isdata(val(%%SampleValue%%)),add(date(),v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,262,0,sum(%%FecalFlag%%,%%CalcType%%),"
                +"if(gt(val(%%SampleValue%%),0),mul(val(%%SampleValue%%),.99999999999999),"
                +"if(equal(val(%%SampleValue%%),0),-.00000000000001,div(val(%%SampleValue%%),.99999999999999))),%%NumOfMonths%%)),)",
            #endregion
            #region SUM
            //#3 Sum
            "", "", "", "",
            #endregion
        };
        /// <summary>
        /// The order of these tokens defines the order of every value array built in GetFormula. A
        /// new token must be added here and at the same position in those arrays, or values land
        /// under the wrong token.
        /// </summary>
        public static string[] ReportReplacableItems = new string[] {
            "%%LoadingFlag%%", "%%MonthsOffset%%", "%%FecalFlag%%", "%%CalcType%%", "%%PermitLimit%%", "%%SampleValue%%", "%%NumOfMonths%%"
        };
        /// <summary>
        /// Parallel to ReportLessThanCode, five entries each. There is no empty first entry, so
        /// index 0 is "Preserve Types".
        /// </summary>
        public static string[] ReportLessThanType = new string[] {
            "Preserve Types", "Entered Value", "Half Entered Value", "Zero", "Blank (no data)"
        };
        /// <summary>
        /// Code strings for the ReportLessThanType label at the same index. They are kept as text
        /// rather than numbers.
        /// </summary>
        public static string[] ReportLessThanCode = new string[] {
            "0x0FFF0F3F", "0x0FFF003F", "0x0FFF002A", "0x0FFF0015", "0x0FFF0000"
        };
        /// <summary>
        /// Labels for the five weekly rules, in the order the formula templates list them. Position
        /// 4, "Full Weeks Only", pairs with the value 6 used in the Full Weeks templates, so
        /// position and template value are equal only for the first four.
        /// </summary>
        public static string[] ReportMonthAvgType = new string[] {
            "Continuous (Floating)", "Saturday Rule", "Wednesday Rule", "First of Month", "Full Weeks Only"
        };
        /// <summary>
        /// Three averaging labels with no empty first entry, so index 0 is "Average".
        /// </summary>
        public static string[] ReportAvgType = new string[] {
            "Average", "Geometric Mean", "Flow-Weighted"
        };
        /// <summary>
        /// Templates for FormulaType.Limit, in the same 25-slot order as ReportFormulaNames. The
        /// minimum, maximum, sum, lower-limit average and removal rows take %%NumOfMonths%%. The
        /// seven ordinary average rows end after the sum(...) argument and take none.
        /// </summary>
        public static string[] ReportLimits = new string[] {
            #region MINIMUMs
            //#0 Minimum : 0=Continuous (Floating); 1=Saturday Rule; 2=Wednesday Rule; 3=1st of Month; 6=Full Weeks; 128 offset for Hourly Values
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            #endregion
            #region AVERAGEs
            //#1 Average
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%))",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%))",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%))",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%))",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%))",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%))",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%))",
            #endregion
            #region MAXIMUMs
            //#2 Maximum
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            #endregion
            #region SUM
            //#3 Sum
            "m_sum(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,%%NumOfMonths%%)",
            #endregion
            #region AVERAGEs (Lower Limit)
            //#4 Average (Lower Limit)
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,sum(%%FecalFlag%%,%%CalcType%%),%%NumOfMonths%%)",
            #endregion
            #region PERCENT REMOVAL
            //#5 Percent Removal
            "m_rem(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,%%NumOfMonths%%)"
            #endregion
        };

        /// <summary>
        /// Templates for FormulaType.LimitViolation, in the same 25-slot order. The averaging
        /// selector appears as sum(0,..), sum(1,..) or sum(2,..) instead of a bare number. Every
        /// average, maximum and lower-limit row takes %%NumOfMonths%% after the permit limit, while
        /// among the minimum rows only the plain one does.
        /// </summary>
        public static string[] ReportLimitViolations = new string[] {
            #region MINIMUMs
            //#0 Minimum : 0=Continuous (Floating); 1=Saturday Rule; 2=Wednesday Rule; 3=1st of Month; 6=Full Weeks; 128 offet for Hourly Values
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(0,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),1,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),2,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),3,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),6,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(2,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%)",
            #endregion
            #region AVERAGEs
            //#1 Average
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(0,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),1,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),2,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),3,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),6,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(2,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            #endregion
            #region MAXIMUMs
            //#2 Maximum
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(0,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),1,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),2,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),3,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(1,..),6,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(2,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            #endregion
            #region SUM
            //#3 Sum : This is not allowed as a Permit Limit in Reporting, should never show up in this context
            "gt(val(%%SampleValue%%),%%PermitLimit%%)",
            #endregion
            #region AVERAGEs (Lower Limit)
            //#4 Average (Lower Limit)
            "v_mav(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(0,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            "v_mav(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(2,..),0,sum(%%FecalFlag%%,%%CalcType%%),%%PermitLimit%%,%%NumOfMonths%%)",
            #endregion
            #region PERCENT REMOVAL
            //#5 Percent Removal : This is not allowed as a Permit Limit in Reporting, should never show up in this context
            "lt(val(%%SampleValue%%),%%PermitLimit%%)"
            #endregion
        };
        #endregion
        #endregion
    }
}
