/*
 * Builds the Virginia nutrient exchange DMR report. It creates the XML report source, fills it
 * from legacy records, and turns each Section of that source into one row of fields for the list
 * template. GetNewReportSource and CreateNewFLPNode lay down the XML that GetVariables, GetFields
 * and ConvertReport later read by fixed paths, so element names must stay the same across all of
 * them. GetReportMap and DesignReport call GetVariables once and GetFields once per section. Each
 * of the five value columns picks a name from ReportFormulaNames. That name's position selects the
 * matching text in ReportFormulas and ReportViolations and the context rules in GetNewContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;
using static ZendeLia.dataFormula;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
    /// <summary>
    /// Gives the base class the report's identity through overridden properties, plus its setup
    /// pages, navigation regions, XML layout and row computations. Working state lives in the
    /// ReportSource document, and most methods here take child nodes of it without null checks.
    /// </summary>
    public class rptVirginia_NutrientExchDMR : baseReport
    {
        public override string ReportState { get { return "VA"; } }
        /// <summary>
        /// Written as the ReportType text of every new report source and used in the designer
        /// window title.
        /// </summary>
        public override string ReportDesc { get { return "Virginia Nutrient Exch DMR"; } }
        public override string ReportGroup { get { return ""; } }
        public override object ReportType { get { return ReportTypeWastewater.Virginia_NutrientExchDMR; } }
        /// <summary>
        /// Written into the Editor element of every new report source.
        /// </summary>
        public override string ReportEditor { get { return "rptVirginia_NutrientExchDMR.dll"; } }
        /// <summary>
        /// Written into the ReleaseNumber element of every new report source as its decimal text.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return true; } }
        /// <summary>
        /// Size of the navigation image on which GetNavigationRegions places its clickable
        /// rectangles.
        /// </summary>
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }
        /// <summary>
        /// Matches the two forms that GetVerifyForms returns.
        /// </summary>
        public override int VerifyFormsCount { get { return 2; } }

        #region Virginia Specific ...

        #region Class specific variables and properties

        /// <summary>
        /// The dropdown combo options of the QL parameter types
        /// </summary>
        public static string[] QLTypes = { "Non-QL Parameter", "Treat <QL as Half QL" };

        /// <summary>
        /// The dropdown combo options of the Sample Frequency
        /// </summary>
        public static string[] SampleFrequencyCombo = { "", "1/10D", "1/2H", "1/2M", "1/3M", "1/3YR", "1/4H", "1/4M", "1/5YR", "1/6H", "1/8H", "1/DAY", "1/D-D", "1/DIS", "1/D-M", "1/D-W", "1/H", "1/M", "1/SEA", "1/W", "1/YR", "10/M", "16/D", "2/DAY", "2/DIS", "2/M", "2/SEA", "2/YR", "20/D", "2D/W", "3/5YR", "3/DAY", "3/D-D", "3/SEA", "3/YR", "3D/M", "3D/W", "4/DAY", "4/YR", "4D/W", "5/D", "5D/W", "6/D", "6D/W", "8/D", "CLEAN", "CNTG", "CONT", "NV", "OTHER", "WP" };

        /// <summary>
        /// The dropdown combo options of the Sample Type
        /// </summary>
        public static string[] SampleTypeCombo = { "", "12HC", "16HC", "1HC", "24HC", "3G/1HC", "3G/24HR", "3G/30MIN", "3G/8HR", "4HC", "5G/24HR", "5G/45MIN", "5G/8HC", "6HC", "8HC", "CALC", "CLEAN", "COMP", "CONT", "EST", "GRAB", "IS", "MAN", "MEAS", "NV", "REC", "VIS"};

        /// <summary>
        /// The formula names for creating original reports custom formula definitions
        /// This also determines the order of the combo-box on the Loadings page of the setup dialog
        /// </summary>
        public static string[] ReportFormulaNames =
            {
                "Minimum",                          // 0
                "Min Weekly Avg (Continuous)",      // 1
                "Min Weekly Avg (Sat Rule)",        // 2
                "Min Weekly Avg (Wed Rule)",        // 3
                "Min Weekly Avg (1st of Month)",    // 4
                "Min Weekly Avg (Full Weeks)",      // 5
                "Minimum (Hourly Values)",          // 6
                "Average",                          // 7
                "Avg Weekly Avg (Continuous)",      // 8
                "Avg Weekly Avg (Sat Rule)",        // 9
                "Avg Weekly Avg (Wed Rule)",        // 10
                "Avg Weekly Avg (1st of Month)",    // 11
                "Avg Weekly Avg (Full Weeks)",      // 12
                "Average (Hourly Values)",          // 13
                "Maximum",                          // 14
                "Max Weekly Avg (Continuous)",      // 15
                "Max Weekly Avg (Sat Rule)",        // 16
                "Max Weekly Avg (Wed Rule)",        // 17
                "Max Weekly Avg (1st of Month)",    // 18
                "Max Weekly Avg (Full Weeks)",      // 19
                "Maximum (Hourly Values)",          // 20
                "Sum",                              // 21
                "Average (Lower Limit)",            // 22
                "Average (Hourly Lower Limit)",     // 23
                "Avg % Removal (Lower Limit)",      // 24
                "Total Month Load (avg x days)",    // 25
                "Year-To-Date Total Annual Load",   // 26
                "Year End Total Annual Load"        // 27
            };

        /// <summary>
        /// These are the formula text parsable
        /// </summary>
        public static string[] ReportFormulas =
            {
                "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 0         
                "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 1
                "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 2
                "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 3
                "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 4
                "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 5
                "m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 6
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 7
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 8
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 9
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 10
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 11
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 12
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 13
                "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 14
                "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 15
                "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 16
                "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 17
                "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 18
                "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 19
                "m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%NumOfMonths%%)",      // =M_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE) 20
                "m_sum(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,256)",                                    // =SUM for NutrientExchange report                             21
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%)",                      // =M_AVG for Violations Test with QL                           22
                "m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%)",                      // =M_AVG for Violations Test with QL                           23
                "m_rem(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1)",                                      // percent removal                                              24
                "lp(~calc_lp,~~164)",                                                                    // Total Month Load (avg x days)                                25
                "lp(~calc_lp,~~163)",                                                                    // YTD Total Month Load (to current month inclusive)            26
                "if(equal(moy(0),12),lp(~calc_lp,~~163),1.7976931348623158e+308)"                        // Year End Total Month Load (to end month = december)          27
            };

        /// <summary>
        /// These are the formula text parsable for violations (used to do boolean tests)
        /// </summary>
        public static string[] ReportViolations =
            {
                "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       0
                "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       1
                "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       2
                "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       3
                "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       4
                "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       5
                "v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MIN(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       6
                "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       7
                "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       8
                "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%PermitLimit%%)",      // =V_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       9
                "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%PermitLimit%%)",      // =V_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       10
                "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,%%FecalFlag%%,%%PermitLimit%%)",      // =V_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       11
                "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%PermitLimit%%)",      // =V_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       12
                "v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_AVG(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       13
                "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       14
                "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       15
                "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       16
                "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       17
                "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,3,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       18
                "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       19
                "v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAX(LP(~,!),INOUT?2:0,AVGTYPE,AVGRULE,LPTYPE,Limit)       20
                "gt(val(%%SampleValue%%),%%PermitLimit%%)",                                              // =ALL                                                         21
                "v_mav(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAV(LP(~,!),INOUT?2:0,AVGTYPE,RULE,LPTYPE,Limit)          22
                "v_mav(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%PermitLimit%%)",      // =V_MAV(LP(~,!),INOUT?2:0,AVGTYPE,RULE,LPTYPE,Limit)          23
                "lt(val(%%SampleValue%%),%%PermitLimit%%)",                                              // =ALL                                                         24
                "gt(val(%%_R0.C0.Sample%%),%%tR0.C0.Permit%%)",                   // =GT(SAMPLE,#)           25 
                "gt(val(%%_R0.C0.Sample%%),%%tR0.C0.Permit%%)",                   // =GT(SAMPLE,#)           26
                "if(equal(moy(0),12),gt(val(%%_R0.C0.Sample%%),%%tR0.C0.Permit%%),0)"   // =GT(SAMPLE,#)           27
            };

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="rptVirginia_NutrientExchDMR"/> class.
        /// </summary>
        public rptVirginia_NutrientExchDMR() : base() { }
        /// <summary>
        /// Hands InitListLabel to the base class unchanged; neither constructor sets up any state
        /// of this class itself.
        /// </summary>
        public rptVirginia_NutrientExchDMR(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// Gets the setup dialogs.
        /// </summary>
        /// <returns></returns>
        public override List<object> GetSetupDialogs()
        {
            // Each page's type name is also a key in GetNavigationRegions and a case in
            // GetToolTip. A page added here needs entries in both to get a clickable region and a
            // readable tip.
            return new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmReporting(),
                new frmRowSetup(),
                new frmLoading1(),
                new frmLoading2(),
                new frmUnits1(),
                new frmConcentration1(),
                new frmConcentration2(),
                new frmConcentration3(),
                new frmUnits2(),
                new frmFreqType(),
                new frmComments()
            };
        }

        /// <summary>
        /// Gets the map of navigation regions that corresponds to each setup dialog
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every rectangle is pushed down by this many pixels. For example, the General
            // Information box, given as y 9 to 67, ends up spanning y 59 to 117.
            int offsetY = 50;
            // Keys are setup page type names. Dictionary.Add throws on a repeated key, so each
            // page appears once, but its value may hold several rectangles.
            Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();
            Regions.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(  5,  9 + offsetY), new Point(394, 67 + offsetY)) });
            // Reporting gets two rectangles, so hovering over either area maps to the same page.
            Regions.Add("frmReporting", new Rectangle[]{
                RectangleFromPoints(new Point(  8,237 + offsetY), new Point(338,252 + offsetY)),
                RectangleFromPoints(new Point(159,252 + offsetY), new Point(338,289 + offsetY)) });
            // The row setup, loading, units, concentration and frequency regions share the y range
            // 138 to 273 and differ only in x. Neighbours share an edge; for example, x 135 is
            // both the right side of Loading1 and the left side of Loading2.
            Regions.Add("frmRowSetup", new Rectangle[]{
                RectangleFromPoints(new Point(  8, 88 + offsetY), new Point( 75,223 + offsetY)) });
            Regions.Add("frmLoading1", new Rectangle[]{
                RectangleFromPoints(new Point( 99, 88 + offsetY), new Point(135,223 + offsetY)) });
            Regions.Add("frmLoading2", new Rectangle[]{
                RectangleFromPoints(new Point(135, 88 + offsetY), new Point(172,223 + offsetY)) });
            Regions.Add("frmUnits1", new Rectangle[]{
                RectangleFromPoints(new Point(172, 88 + offsetY), new Point(195,223 + offsetY)) });
            Regions.Add("frmConcentration1", new Rectangle[]{
                RectangleFromPoints(new Point(195, 88 + offsetY), new Point(229,223 + offsetY)) });
            Regions.Add("frmConcentration2", new Rectangle[]{
                RectangleFromPoints(new Point(229, 88 + offsetY), new Point(260,223 + offsetY)) });
            Regions.Add("frmConcentration3", new Rectangle[]{
                RectangleFromPoints(new Point(260, 88 + offsetY), new Point(293,223 + offsetY)) });
            Regions.Add("frmUnits2", new Rectangle[]{
                RectangleFromPoints(new Point(293, 88 + offsetY), new Point(321,223 + offsetY)) });
            Regions.Add("frmFreqType", new Rectangle[]{
                RectangleFromPoints(new Point(321, 88 + offsetY), new Point(389,223 + offsetY)) });
            // Comments sits directly below the column regions, starting at y 273 where they end.
            Regions.Add("frmComments", new Rectangle[]{
                RectangleFromPoints(new Point( 8,223 + offsetY), new Point(389,237 + offsetY)) });
            // General Properties covers almost the whole image, so it overlaps every other region
            // in this dictionary.
            Regions.Add("frmGeneralProperties", new Rectangle[]{
                RectangleFromPoints(new Point(1,1 + offsetY), new Point(399,299 + offsetY)) });
            return Regions;
        }

        /// <summary>
        /// Gets the tool tip text for the selected section of the navigation image
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="PageName"></param>
        /// <param name="MousePosition"></param>
        /// <returns></returns>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Starts as the page name itself, so a page with no case below still gets a tip
            // showing its type name.
            string TipText = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    TipText = "General Properties";
                    break;
                case "frmGeneralInformation":
                    TipText = "General Information";
                    break;
                case "frmReporting":
                    TipText = "Reporting";
                    break;
                case "frmRowSetup":
                    TipText = "F:L:P Definition";
                    break;
                case "frmLoading1":
                    // Loading1 and Loading2 are labelled value columns 1 and 2, and the three
                    // concentration pages value columns 3 to 5. This matches the C1 to C5 field
                    // prefixes that GetFields emits.
                    TipText = "Value Column 1";
                    break;
                case "frmLoading2":
                    TipText = "Value Column 2";
                    break;
                case "frmUnits1":
                    TipText = "Units Column 1";
                    break;
                case "frmConcentration1":
                    TipText = "Value Column 3";
                    break;
                case "frmConcentration2":
                    TipText = "Value Column 4";
                    break;
                case "frmConcentration3":
                    TipText = "Value Column 5";
                    break;
                case "frmUnits2":
                    TipText = "Units Column 2";
                    break;
                case "frmFreqType":
                    TipText = "Reporting Frequency and Type";
                    break;
                case "frmComments":
                    TipText = "Comments";
                    break;
            }
            return TipText;
        }

        /// <summary>
        /// Creates a new ReportSource and inserts a new FLP row entry
        /// </summary>
        /// <returns></returns>
        public override XmlDocument GetNewReportSource()
        {
            // Builds the skeleton every other method expects. GetVariables and GetFields read
            // these elements by path and take InnerText without null checks, so removing or
            // renaming one here makes report generation throw.
            XmlDocument NewDocument = new XmlDocument();          // new document to return
            XmlNode Root = NewDocument.CreateElement("CyvaRix"); // top-level node
            XmlNode Element;                             // any sub-element
            XmlNode SubElement;                          // any sub-element
            // add the Properties node and express the report type and editor
            XmlNode Properties = NewDocument.CreateElement("Properties");
            Element = NewDocument.CreateElement("ReportType");
            Element.InnerText = this.ReportDesc;
            Properties.AppendChild(Element);
            Element = NewDocument.CreateElement("ReleaseNumber");
            Element.InnerText = this.ReleaseNum.ToString();
            Properties.AppendChild(Element);
            Element = NewDocument.CreateElement("Editor");
            Element.InnerText = this.ReportEditor;
            Properties.AppendChild(Element);
            // Note: the following are required for this custom report
            Element = NewDocument.CreateElement("Template");
            // The Template element names the LST file; DesignReport and GetReportMap look for the
            // template given by GetTemplate inside the lst folder next to the executable.
            Element.InnerText = "rptVirginia_NutrientExchDMR.lst";
            Properties.AppendChild(Element);
            Root.AppendChild(Properties);
            // add the data node and necessary sub-elements
            XmlNode Container = NewDocument.CreateElement("Data");
            XmlNode GP = NewDocument.CreateElement("GeneralProperties");  // the general properties section
            SubElement = NewDocument.CreateElement("LessThanType");
            // GetFields passes this text to ReportHelpers.GetGenericMethod to pick the generic
            // method used in every formula context of a row. ConvertReport may overwrite it with
            // the _LTType record.
            SubElement.InnerText = "0x0FFF0F3F";
            GP.AppendChild(SubElement);
            SubElement = NewDocument.CreateElement("PageSizePercent");
            SubElement.InnerText = "100";
            GP.AppendChild(SubElement);
            SubElement = NewDocument.CreateElement("PageXOffset");
            SubElement.InnerText = "0";
            GP.AppendChild(SubElement);
            SubElement = NewDocument.CreateElement("PageYOffset");
            SubElement.InnerText = "0";
            GP.AppendChild(SubElement);

            // These three defaults seed each new section's Permit, NoDataText and UnitsCode in
            // CreateNewFLPNode. They are also exported unchanged as report variables of the same
            // names.
            SubElement = NewDocument.CreateElement("DefaultTextSample");
            SubElement.InnerText = "****";
            GP.AppendChild(SubElement);
            SubElement = NewDocument.CreateElement("DefaultTextPermit");
            SubElement.InnerText = "****";
            GP.AppendChild(SubElement);
            SubElement = NewDocument.CreateElement("DefaultTextUnits");
            // The units default starts with a carriage return and line feed, so the placeholder
            // stands on a second line of the units text.
            SubElement.InnerText = "\r\n****";
            GP.AppendChild(SubElement);
            Container.AppendChild(GP);
            XmlNode GI = NewDocument.CreateElement("GeneralInformation");
            GI.AppendChild(NewDocument.CreateElement("Name"));
            GI.AppendChild(NewDocument.CreateElement("PermitNumber"));
            GI.AppendChild(NewDocument.CreateElement("Address"));
            GI.AppendChild(NewDocument.CreateElement("DischargeNumber"));
            GI.AppendChild(NewDocument.CreateElement("PermitDate"));
            GI.AppendChild(NewDocument.CreateElement("Location"));
            GI.AppendChild(NewDocument.CreateElement("FormTitle"));
            GI.AppendChild(NewDocument.CreateElement("RegionalOffice"));
            Container.AppendChild(GI);
            XmlNode Rep = NewDocument.CreateElement("Reporting");
            Rep.AppendChild(NewDocument.CreateElement("BOD5Facility"));
            Rep.AppendChild(NewDocument.CreateElement("BOD5Location"));
            Rep.AppendChild(NewDocument.CreateElement("BOD5Parameter"));
            // FlowDecimals and BOD5Decimals set the decimal places of BypassSum and BypassLoading
            // in GetVariables; text that is not a number parses to 0 places.
            SubElement = NewDocument.CreateElement("FlowDecimals");
            SubElement.InnerText = "3";
            Rep.AppendChild(SubElement);
            SubElement = NewDocument.CreateElement("BOD5Decimals");
            SubElement.InnerText = "2";
            Rep.AppendChild(SubElement);
            // A Months value of 1 means only the report month. GetFields turns it into offset 0,
            // and GetVariables passes 0 to the bypass formulas.
            SubElement = NewDocument.CreateElement("Months");
            SubElement.InnerText = "1";
            Rep.AppendChild(SubElement);
            Rep.AppendChild(NewDocument.CreateElement("CertificateNumber"));
            Rep.AppendChild(NewDocument.CreateElement("AreaCode"));
            Rep.AppendChild(NewDocument.CreateElement("Telephone"));
            Rep.AppendChild(NewDocument.CreateElement("OperatorName"));
            Rep.AppendChild(NewDocument.CreateElement("OfficerName"));
            Container.AppendChild(Rep);
            // Starts empty, and sections are appended one per FLP using CreateNewFLPNode. With
            // none, GetReportMap still prints one blank row.
            Container.AppendChild(NewDocument.CreateElement("Sections"));
            XmlNode RC = NewDocument.CreateElement("Comments");
            // GetVariables reads Comments/Comment directly, so this single child must exist even
            // when it is empty.
            RC.AppendChild(NewDocument.CreateElement("Comment"));
            Container.AppendChild(RC);
            Root.AppendChild(Container);
            NewDocument.AppendChild(Root);
            return NewDocument;
        }

        /// <summary>
        /// custom edits for nutrient exchange
        /// </summary>
        /// <param name="FLPToCreate"></param>
        /// <returns></returns>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            // Stays null, and is returned as null, when there is no report source or no FLP to
            // build from.
            XmlNode node_New = null;   // returned section node

            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    // Each new section copies the report-wide defaults at creation time, so later
                    // edits to the defaults leave existing sections as they were.
                    XmlNode prep = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                    string DefPermit = XmlNodeEx.SelectNodeTextOrReportError(prep, "DefaultTextPermit");
                    string DefSample = XmlNodeEx.SelectNodeTextOrReportError(prep, "DefaultTextSample");
                    string DefUnits = XmlNodeEx.SelectNodeTextOrReportError(prep, "DefaultTextUnits");

                    string node_facName = FLPToCreate.FacName;
                    string node_locName = FLPToCreate.LocName;
                    string node_parName = FLPToCreate.ParName;
                    // The FLP's decimal count seeds the Decimal of both Units1 and Units2 below.
                    int node_iDecimal = FLPToCreate.Decimal;

                    node_New = ReportSource.CreateElement("Section");

                    XmlNode node_Sub = null;
                    XmlNode node_Sub2 = null;

                    node_Sub = ReportSource.CreateElement("FacName");
                    node_Sub.InnerText = node_facName;
                    node_New.AppendChild(node_Sub);

                    node_Sub = ReportSource.CreateElement("LocName");
                    node_Sub.InnerText = node_locName;
                    node_New.AppendChild(node_Sub);

                    node_Sub = ReportSource.CreateElement("ParName");
                    node_Sub.InnerText = node_parName;
                    node_New.AppendChild(node_Sub);

                    // Header starts empty; ConvertReport fills it from the tR#.Parameter record
                    // and GetFields exports it as the Header field.
                    node_New.AppendChild(ReportSource.CreateElement("Header"));

                    node_Sub = ReportSource.CreateElement("QLType");
                    // QLType is an index into QLTypes, and 0 is the non-QL option. GetFields
                    // treats only the text 1 as a QL parameter whose low readings are replaced by
                    // half the QL.
                    node_Sub.InnerText = "0";
                    node_New.AppendChild(node_Sub);

                    // QLValue starts empty; GetFields parses it with double.TryParse, so an empty
                    // value reads as 0.
                    node_New.AppendChild(ReportSource.CreateElement("QLValue"));

                    // Loadings
                    for (int i = 1; i <= 2; i++)
                    {
                        // Loading1 and Loading2 become columns C1 and C2 in GetFields. Only
                        // loadings carry CalcType, whose codes 1 to 3 choose the loading flag
                        // substituted into the formula text.
                        node_Sub = ReportSource.CreateElement(string.Format("Loading{0}", i));
                        node_Sub.AppendChild(ReportSource.CreateElement("Formula"));
                        node_Sub.AppendChild(ReportSource.CreateElement("CalcType"));
                        node_Sub2 = ReportSource.CreateElement("Permit");
                        // Permit starts as the default permit text. GetFields counts exceedances
                        // only when this text parses as a number, so a placeholder such as ****
                        // never counts.
                        node_Sub2.InnerText = DefPermit;
                        node_Sub.AppendChild(node_Sub2);
                        node_Sub.AppendChild(ReportSource.CreateElement("PermitText"));
                        // NoDataText is printed when a column's result is blank, and for loadings
                        // also when no formula has been chosen.
                        node_Sub2 = ReportSource.CreateElement("NoDataText");
                        node_Sub2.InnerText = DefSample;
                        node_Sub.AppendChild(node_Sub2);
                        // LessThan holds the cutoff below which a non-QL result prints as
                        // LessThanText rather than as a number.
                        node_Sub.AppendChild(ReportSource.CreateElement("LessThan"));
                        node_Sub.AppendChild(ReportSource.CreateElement("LessThanText"));
                        node_New.AppendChild(node_Sub);
                    }
                    // Units1 holds the decimal places and units code used by the two loading
                    // columns.
                    node_Sub = ReportSource.CreateElement("Units1");
                    node_Sub2 = ReportSource.CreateElement("Decimal");
                    node_Sub2.InnerText = node_iDecimal.ToString();
                    node_Sub.AppendChild(node_Sub2);
                    node_Sub2 = ReportSource.CreateElement("UnitsCode");
                    node_Sub2.InnerText = DefUnits;
                    node_Sub.AppendChild(node_Sub2);
                    node_New.AppendChild(node_Sub);

                    // Concentration
                    for (int i = 1; i <= 3; i++)
                    {
                        // Concentration1 to Concentration3 become C3 to C5 in GetFields. They have
                        // no CalcType because GetFields only reads it for loadings.
                        node_Sub = ReportSource.CreateElement(string.Format("Concentration{0}", i));
                        node_Sub.AppendChild(ReportSource.CreateElement("Formula"));
                        node_Sub2 = ReportSource.CreateElement("Permit");
                        node_Sub2.InnerText = DefPermit;
                        node_Sub.AppendChild(node_Sub2);
                        node_Sub.AppendChild(ReportSource.CreateElement("PermitText"));
                        node_Sub2 = ReportSource.CreateElement("NoDataText");
                        node_Sub2.InnerText = DefSample;
                        node_Sub.AppendChild(node_Sub2);
                        node_Sub.AppendChild(ReportSource.CreateElement("LessThan"));
                        node_Sub.AppendChild(ReportSource.CreateElement("LessThanText"));
                        node_New.AppendChild(node_Sub);
                    }
                    // Units2 holds the decimal places and units code used by the three
                    // concentration columns.
                    node_Sub = ReportSource.CreateElement("Units2");
                    node_Sub2 = ReportSource.CreateElement("Decimal");
                    node_Sub2.InnerText = node_iDecimal.ToString();
                    node_Sub.AppendChild(node_Sub2);
                    node_Sub2 = ReportSource.CreateElement("UnitsCode");
                    node_Sub2.InnerText = DefUnits;
                    node_Sub.AppendChild(node_Sub2);
                    node_New.AppendChild(node_Sub);

                    // FreqType
                    node_Sub = ReportSource.CreateElement("FreqType");
                    // NoEx and FreqSample may contain a tilde that GetFields replaces with the
                    // row's data count; the type and permit entries are printed as stored.
                    node_Sub.AppendChild(ReportSource.CreateElement("NoEx"));
                    node_Sub.AppendChild(ReportSource.CreateElement("FreqSample"));
                    node_Sub.AppendChild(ReportSource.CreateElement("FreqPermit"));
                    node_Sub.AppendChild(ReportSource.CreateElement("TypeSample"));
                    node_Sub.AppendChild(ReportSource.CreateElement("TypePermit"));
                    node_New.AppendChild(node_Sub);
                }
                catch
                {
                    // Any exception while building discards the partial node, so callers never get
                    // a half-built section.
                    return null;
                }
            }

            return node_New;
        }

        /// <summary>
        /// Opens the layout designer on the template with sample data. Variables cover the current
        /// month up to today, and fields come from the first section only, which is enough to
        /// expose every field name.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // declare and set fully qualified path of the LST file to be loaded
                string FullLstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                // A missing template is logged with its full path and reported to the user instead
                // of opening the designer.
                if (File.Exists(FullLstPath))
                {
                    try
                    {
                        // The wait cursor is reset both after the designer returns and in the
                        // catch, because an exception skips the lines after the designer call.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // load the variables
                        LLDataItemCollection liVariables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        // Fields are then built from position 0 only. GetFields gives a blank row
                        // with the same field names when that section is missing or invalid, so
                        // the designer always sees the full field list.
                        AddVariablesToLL(liVariables, LL);            // add all of the variables to the list project (has core design mode ability)
                        // load the fields, we only need the first row before loading into the designer
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);    // add all of the fields to the list project (has core design mode ability)
                        // use the interface to define the layout, passing the full path of the LST file and setting the window
                        LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10{0} Reporting - {1}", "®", ReportDesc), LlProject.List, FullLstPath);	// - Accesses Listlabel dll for printing w/permissions
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // restore the cursor and restore navigation
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // signal the cancel print settings with the control
                        if (ex is LL_User_Aborted_Exception)
                        {
                            // On a user abort, LlPrintAbort is called; the filter below then keeps
                            // that case silent.
                            LL.Core.LlPrintAbort();
                        }
                        // give message to user if the error isn't from user aborting operation or from exceptions.cs
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        {
                            // Only unexpected errors reach the user; user aborts, license
                            // violations and missing entry points stay silent. Backslashes in the
                            // path are turned into forward slashes in the message.
                            ErrorHandler.Show(string.Format(Resources.err_Print, FullLstPath.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // remove the ~ backup temporary files
                        File.Delete(Path.ChangeExtension(FullLstPath, ".~lst"));
                        // The finally runs whether or not the designer succeeded, removing side
                        // files with the template's name and these extensions. File.Delete does
                        // not throw when a file is absent, so none of them needs to exist.
                        File.Delete(Path.ChangeExtension(FullLstPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(FullLstPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(FullLstPath, ".ll"));
                    }
                }
                else
                {
                    // The log line puts the current timestamp first, separated from the message by
                    // a tab.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, FullLstPath));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", FullLstPath), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Fills a print map with the template path, one set of variables and one fields row per
        /// section, and always at least one row.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // create a new report map object to fill in and return
            ReportMap Map = new ReportMap(this.ReportName);

            // Without a report source the map is returned holding only its name.
            if (ReportSource != null)
            {
                // get the month, start date, print date from the report
                ReportDate = (ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
                // A MinValue date means none was given, so the report date becomes the first of
                // the current month and the print date today. A given report date is still moved
                // to the first of its month.
                PrintDate = (PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate);
                try
                {
                    // first declare and set fully qualified path of the LST file to be loaded
                    string LST = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(LST);
                    // load the variables and add to the map
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // load and parse the flp sections and add all of the sections
                    int sectionCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    // Matches GetVariables, which reports Sections as 1 when there are none.
                    // GetFields with no sections gets a null section and returns a blank row.
                    if (sectionCount < 1) sectionCount = 1; // always at least one (blank) row
                    for (int p = 0; p < sectionCount; p++)
                    {
                        // Positions index the section list in document order, so row order on the
                        // report follows the order of the Section elements.
                        Map.AddFieldsRow(GetFields(ReportDate, p));
                    }
                }
                catch (Exception err)
                {
                    // Errors are only logged; the caller still gets the map with whatever was
                    // added before the failure.
                    ErrorHandler.WriteError(string.Format("Error in rptVirginia_NutrientExchDMR::GetReportMap() - {0}", err.ToString()));
                }
            }
            return Map;
        }

        /// <summary>
        /// Exports report-wide values as template variables. Every path below is read without a
        /// null check, so the document must contain the full skeleton from GetNewReportSource.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection liVars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Anchors the bypass formula contexts on the first day of the report month, whatever
            // day ReportDate falls on.
            DateTime startDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // The first eight characters of the yyyymmddhhmm text are the date part, which is what
            // the yyyymmdd field type expects.
            liVars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            liVars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

            liVars.Add(new LLDataItem("DefaultTextSample", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextSample").InnerText));
            liVars.Add(new LLDataItem("DefaultTextPermit", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextPermit").InnerText));
            liVars.Add(new LLDataItem("DefaultTextUnits", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits").InnerText));

            liVars.Add(new LLDataItem("Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name").InnerText));
            liVars.Add(new LLDataItem("PermitNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            liVars.Add(new LLDataItem("Address", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
            liVars.Add(new LLDataItem("DischargeNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DischargeNumber").InnerText));
            liVars.Add(new LLDataItem("PermitDate", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitDate").InnerText));
            liVars.Add(new LLDataItem("Location", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
            liVars.Add(new LLDataItem("FormTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle").InnerText));
            liVars.Add(new LLDataItem("RegionalOffice", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/RegionalOffice").InnerText));

            // These are here for Virginia
            string Fac = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/BOD5Facility").InnerText;
            // The bypass values come from the FLP stored under Reporting, not from any section of
            // the report.
            string Loc = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/BOD5Location").InnerText;
            string Par = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/BOD5Parameter").InnerText;
            // TryParse leaves the decimal places at 0 when the stored text is empty or not a
            // number.
            int iSumFmt; int.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FlowDecimals").InnerText, out iSumFmt);
            int iLoadFmt; int.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/BOD5Decimals").InnerText, out iLoadFmt);
            string tMonths = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText;
            // A stored Months of 1 reaches the bypass formulas as 0; any other text, such as 3, is
            // passed through unchanged into the {0} slots below.
            if (string.Compare(tMonths, "1") == 0)
            {
                tMonths = "0";
            }
            liVars.Add(new LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText));

            // add Bypass values
            dataFormula.Context fContext = new dataFormula.Context(Fac, Loc, Par, startDate, TypedData.GenericMethod.None);
            // The FLP is checked once. When it is not valid all three bypass values stay blank,
            // and blank values are exported as empty strings.
            bool Valid = dataLP.IsValidLP(Fac, Loc, Par);
            TypedData fValue = TypedData.Blank;
            if (Valid)
            {
                // Counts the values over the month window, choosing m_counth or m_count by the
                // ishr test, and shows the count with no decimals.
                fValue = dataFormula.GetValue(string.Format("if(ishr(lp(~,!)),m_counth(lp(~,!),0,{0}),m_count(lp(~,!),0,{0}))", tMonths), fContext, true, false);
                fValue.DecimalPlaces = 0;
            }
            liVars.Add(new LLDataItem("BypassCount", fValue.IsBlank() ? string.Empty : fValue.ToString()));

            fContext = new dataFormula.Context(Fac, Loc, Par, startDate, TypedData.GenericMethod.None);
            fValue = TypedData.Blank;
            if (Valid)
            {
                // Same FLP and start date as the count, with sum functions inside nonblank; the
                // result takes the FlowDecimals setting.
                fValue = dataFormula.GetValue(string.Format("nonblank(if(ishr(lp(~,!)),m_sumh(lp(~,!),0,{0}),m_sum(lp(~,!),0,{0})))", tMonths), fContext, true, false);
                fValue.DecimalPlaces = iSumFmt;
            }
            liVars.Add(new LLDataItem("BypassSum", fValue.IsBlank() ? string.Empty : fValue.ToString()));

            fContext = new dataFormula.Context(Fac, Loc, Par, startDate, TypedData.GenericMethod.None);
            fValue = TypedData.Blank;
            if (Valid)
            {
                // Same shape as the sum, but the data term is lp(~,##~), the form GetFields builds
                // for loading CalcType 1. The result takes the BOD5Decimals setting.
                fValue = dataFormula.GetValue(string.Format("nonblank(if(ishr(lp(~,~)),m_sumh(lp(~,##~),0,{0}),m_sum(lp(~,##~),0,{0})))", tMonths), fContext, true, false);
                fValue.DecimalPlaces = iLoadFmt;
            }
            liVars.Add(new LLDataItem("BypassLoading", fValue.IsBlank() ? string.Empty : fValue.ToString()));

            liVars.Add(new LLDataItem("CertificateNumber", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CertificateNumber").InnerText));
            liVars.Add(new LLDataItem("AreaCode", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
            liVars.Add(new LLDataItem("Telephone", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Telephone").InnerText));
            liVars.Add(new LLDataItem("OperatorName", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/OperatorName").InnerText));
            liVars.Add(new LLDataItem("OfficerName", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/OfficerName").InnerText));
            liVars.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));

            // With no sections this still exports 1, because GetReportMap always adds at least one
            // fields row.
            int iSections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            liVars.Add(new LLDataItem("Sections", (iSections == 0 ? "1" : iSections.ToString()), LlFieldType.Text));
            return liVars;
        }

        /// <summary>
        /// Gets the fields of one FLP section row of the report
        /// </summary>
        /// <param name="ReportDate"></param>
        /// <param name="Position">The index of the section row</param>
        /// <returns></returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Builds one row of fields. The names and their order must be identical in the blank
            // branch and the data branch, so every row offers the template the same set.
            LLDataItemCollection liFields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            XmlNodeList Sections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
            string Months = ReportSource.SelectSingleNode("//CyvaRix/Data/Reporting/Months").InnerText;
            int MonthsOffset = 0;
            // Months counts months including the report month, so it becomes an offset one
            // smaller: 3 gives 2, and 1 gives 0. Both 0 and non-numeric text give 0, because a
            // failed TryParse sets the value to 0.
            if (int.TryParse(Months, out MonthsOffset))
            {
                MonthsOffset = (MonthsOffset > 0 ? MonthsOffset - 1 : 0);
            }
            // With no sections at all, a null section makes SectionText return empty names, so the
            // row comes out blank.
            XmlNode Section = (Sections.Count == 0 ? null : Sections[Position]);
            string facName = SectionText(Section, "FacName");
            string locName = SectionText(Section, "LocName");
            string parName = SectionText(Section, "ParName");

            // Rows whose FLP is not valid, including ones with empty names, get every field as an
            // empty string.
            if (!dataLP.IsValidLP(facName, locName, parName))
            {
                // a blank row
                liFields.Add(new LLDataItem("FacName", ""));
                liFields.Add(new LLDataItem("LocName", ""));
                liFields.Add(new LLDataItem("ParName", ""));
                liFields.Add(new LLDataItem("Header", ""));
                liFields.Add(new LLDataItem("IsQLParamter", ""));
                // Uses the same five prefixes as the data branch. Units1 goes right after C2 and
                // Units2 after C5, so the field order matches.
                for (int col = 1; col <= 5; col++)
                {
                    string Prefix = string.Format("C{0}.", col);
                    liFields.Add(new LLDataItem(Prefix + "AltText1", ""));
                    liFields.Add(new LLDataItem(Prefix + "AltLT", ""));
                    liFields.Add(new LLDataItem(Prefix + "AltText2", ""));
                    liFields.Add(new LLDataItem(Prefix + "Permit", ""));
                    liFields.Add(new LLDataItem(Prefix + "PermitText", ""));
                    liFields.Add(new LLDataItem(Prefix + "Sample", ""));
                    if (col == 2)
                    {
                        liFields.Add(new LLDataItem("Units1", ""));
                    }
                }
                liFields.Add(new LLDataItem("Units2", ""));
                liFields.Add(new LLDataItem("Ex", ""));
                liFields.Add(new LLDataItem("DataCount", ""));
                liFields.Add(new LLDataItem("NoEx", ""));
                liFields.Add(new LLDataItem("Freq", ""));
                liFields.Add(new LLDataItem("Type", ""));
                liFields.Add(new LLDataItem("PermitFreq", ""));
                liFields.Add(new LLDataItem("PermitType", ""));
            }
            else
            {
                liFields.Add(new LLDataItem("FacName", facName));
                liFields.Add(new LLDataItem("LocName", locName));
                liFields.Add(new LLDataItem("ParName", parName));
                // Decimal places fall back to 0 both for a missing section and for text that is
                // not a number.
                int LoadingDecimals; int.TryParse(Section == null ? "0" : SectionText(Section, "Units1/Decimal"), out LoadingDecimals);
                int ConcentrationDecimals; int.TryParse(Section == null ? "0" : SectionText(Section, "Units2/Decimal"), out ConcentrationDecimals);
                liFields.Add(new LLDataItem("Header", SectionText(Section, "Header")));
                string QLType = SectionText(Section, "QLType");
                liFields.Add(new LLDataItem("IsQLParamter", QLType));
                // Only the QLType text 1, the second QLTypes option, turns on half-QL
                // substitution; any other value is treated as non-QL.
                bool isQLParameter = (string.Compare(QLType, "1") == 0);
                // The same code is used as %%FecalFlag%% in formula text and as the isFecal
                // argument to GetNewContext, where 513 selects the geometric mean.
                string FecalFlag = (dataParameter.IsFecal(parName) ? "513" : "512");
                // One generic method, derived from the report-wide LessThanType, applies to every
                // column of every row.
                TypedData.GenericMethod genericMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                double QLValue; double.TryParse(Section == null ? "0" : SectionText(Section, "QLValue"), out QLValue);
                // Starts at 0 and gathers exceedances from all five columns, so the Ex field is a
                // total for the row.
                TypedData Exceptions = new TypedData(0d);
                // Needs all three names to be non-empty. Without it every Sample is empty and no
                // exceedance or data count is computed.
                bool HasFLP = (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName));

                // columns 1 and 2 are the loadings, 3 to 5 the concentrations
                for (int col = 1; col <= 5; col++)
                {
                    // Columns 1 and 2 read Loading1 and Loading2, and columns 3 to 5 read
                    // Concentration1 to Concentration3, so column 4 maps to Concentration2.
                    bool IsLoading = (col < 3);
                    string NodeName = (IsLoading ? string.Format("Loading{0}", col) : string.Format("Concentration{0}", col - 2));
                    string Prefix = string.Format("C{0}.", col);

                    string NoDataText = SectionText(Section, NodeName + "/NoDataText");
                    liFields.Add(new LLDataItem(Prefix + "AltText1", NoDataText));
                    string LessThan = SectionText(Section, NodeName + "/LessThan");
                    liFields.Add(new LLDataItem(Prefix + "AltLT", LessThan));
                    string LessThanText = SectionText(Section, NodeName + "/LessThanText");
                    liFields.Add(new LLDataItem(Prefix + "AltText2", LessThanText));
                    // The raw permit text is exported for display, then replaced by its parsed
                    // number for the formulas. For example, 10.50 becomes 10.5, while text such as
                    // **** becomes null and turns off exceedance counting.
                    string PermitLimit = SectionText(Section, NodeName + "/Permit");
                    liFields.Add(new LLDataItem(Prefix + "Permit", PermitLimit));
                    double PermitValue;
                    bool HasPermit = double.TryParse(PermitLimit, out PermitValue);
                    PermitLimit = (HasPermit ? PermitValue.ToString() : null);
                    liFields.Add(new LLDataItem(Prefix + "PermitText", SectionText(Section, NodeName + "/PermitText")));

                    // the loading calculation type flag
                    string LoadingFlag = string.Empty;
                    // Only loadings have a CalcType node; for concentrations the flag stays empty.
                    if (IsLoading && Section != null)
                    {
                        // Codes 1, 2 and 3 map to ##, && and @@, which GetFormula places into
                        // lp(~,%%LoadingFlag%%~). Any other code, including empty, leaves the flag
                        // empty.
                        switch (Section.SelectSingleNode(NodeName + "/CalcType").InnerText)
                        {
                            case "1":
                                LoadingFlag = "##";
                                break;
                            case "2":
                                LoadingFlag = "&&";
                                break;
                            case "3":
                                LoadingFlag = "@@";
                                break;
                        }
                    }

                    string FormulaName = SectionText(Section, NodeName + "/Formula");
                    // Three cases follow. No FLP gives an empty sample. No formula gives the
                    // no-data text for loadings and empty for concentrations. Otherwise the result
                    // is computed and the exceedance test runs.
                    if (!HasFLP)
                    {
                        liFields.Add(new LLDataItem(Prefix + "Sample", string.Empty));
                    }
                    else if (string.IsNullOrEmpty(FormulaName))
                    {
                        liFields.Add(new LLDataItem(Prefix + "Sample", IsLoading ? NoDataText : string.Empty));
                    }
                    else
                    {
                        // A user-defined formula name gives -1. The index drives the special cases
                        // below and must follow ReportFormulaNames order.
                        int FormulaIndex = Array.IndexOf<string>(ReportFormulaNames, FormulaName);
                        // The context carries the range type, disposition, month rule, average
                        // type and month offset chosen for this formula name.
                        dataFormula.Context context = GetNewContext(facName, locName, parName, ReportDate, MonthsOffset, genericMethod, FecalFlag, FormulaName, PermitLimit);
                        // Values are loaded once for the context's window, and the same array
                        // feeds both the sample result and the violation test.
                        TypedDataArray Data = new TypedDataArray(dataData.Range.Daily, context, false, false);
                        TypedData Sample;

                        // Names 25 to 27 are month totals built with GetMonthLoadingTotal rather
                        // than from their formula text, and they ignore Data.
                        if (FormulaIndex >= 25 && FormulaIndex <= 27)
                        {
                            // The year-end total exists only for a December report. In other
                            // months it is blank and prints the no-data text, and its direct
                            // permit comparison uses a blank value.
                            if (FormulaIndex == 27 && ReportDate.Month != 12)
                            {
                                Sample = TypedData.Blank;
                            }
                            else if (FormulaIndex == 25)
                            {
                                Sample = GetMonthLoadingTotal(ReportDate, facName, locName, parName, isQLParameter, QLValue);
                            }
                            else
                            {
                                // add up the month totals of the year to the report month
                                TypedDataArray MonthTotals = new TypedDataArray();
                                // For an April report this adds four month totals, January through
                                // April, each computed over its own calendar month.
                                for (int month = 1; month <= ReportDate.Month; month++)
                                {
                                    MonthTotals.Add(GetMonthLoadingTotal(new DateTime(ReportDate.Year, month, 1), facName, locName, parName, isQLParameter, QLValue));
                                }
                                Sample = MonthTotals.Sum();
                            }
                        }
                        else if (Data.Count > 0)
                        {
                            // values below the QL count as half the QL
                            if (isQLParameter)
                            {
                                // With a QL of 0.5, a reading of 0.2 is replaced by 0.25, while a
                                // reading equal to the QL is kept as it is.
                                for (int n = 0; n < Data.Count; n++)
                                {
                                    if (Data[n].Value < QLValue)
                                    {
                                        // A new TypedData carries no source date, so the original
                                        // date is saved and copied back to keep the value at its
                                        // place in time.
                                        DateTime SourceDate = Data[n].Source.DateTime;
                                        Data[n] = new TypedData(QLValue * 0.5, TypedData.DataType.Data);
                                        Data[n].Source.DateTime = SourceDate;
                                    }
                                }
                            }
                            // Months goes in as stored because GetFormula does its own reduction
                            // by one. CalcType is fixed at 0 and the sample text is empty, since
                            // only violation text uses them.
                            string FormulaText = GetFormula(ReportingFormula.FormulaType.Formula, FormulaName, facName, LoadingFlag, Months, FecalFlag, "0", PermitLimit, string.Empty);
                            // Sum does not evaluate the m_sum text. It lifts the lp() term out and
                            // sums the loaded, QL-adjusted data under that term's context.
                            if (FormulaIndex == 21)
                            {
                                // sum the data using the lp() of the formula
                                int paren = FormulaText.IndexOf('(');
                                string lpText = "";
                                // For m_sum(lp(~,##~),1,256), the inner text is lp(~,##~),1,256
                                // and its first parameter is lp(~,##~). A formula without a
                                // closing parenthesis leaves lpText empty.
                                if (paren >= 0 && FormulaText.EndsWith(")"))
                                {
                                    lpText = dataFormula.SplitParameters(FormulaText.Substring(paren + 1, FormulaText.Length - paren - 2))[0];
                                }
                                dataFormula.Context SumContext = dataFormula.SplitLPIntoContext(lpText, "", context);
                                TypedDataArray SumData = new TypedDataArray(SumContext);
                                SumData.AddRange(Data);
                                // Dispositions come from SumContext, the context parsed from the
                                // lp term, and are applied before the values are added up.
                                SumData.ApplyDisposition(SumContext);
                                Sample = SumData.Sum();
                            }
                            else
                            {
                                // IncludedData hands the loaded values to the formula, so any
                                // half-QL substitutions made above reach the calculation.
                                context.IncludedData = Data;
                                Sample = dataFormula.GetValue(FormulaText, context, true, false);
                            }
                        }
                        else
                        {
                            // No values at all give a blank sample, which prints the no-data text.
                            Sample = TypedData.Blank;
                        }

                        Sample.DecimalPlaces = (IsLoading ? LoadingDecimals : ConcentrationDecimals);
                        if (Sample.IsBlank())
                        {
                            liFields.Add(new LLDataItem(Prefix + "Sample", NoDataText));
                        }
                        else if ((isQLParameter && Sample < new TypedData(QLValue)) || (!isQLParameter && Sample < new TypedData(LessThan)))
                        {
                            // A QL parameter compares against its QL value and others against the
                            // LessThan text. With a QL of 0.5, a result of 0.3 prints LessThanText
                            // instead of the number.
                            liFields.Add(new LLDataItem(Prefix + "Sample", LessThanText));
                        }
                        else
                        {
                            // The number is formatted with the decimal places set just above,
                            // taken from Units1 for loadings or Units2 for concentrations.
                            liFields.Add(new LLDataItem(Prefix + "Sample", Sample.ToString()));
                        }

                        // count the exceedances of the permit limit
                        if (HasPermit)
                        {
                            // For name 24 an exceedance is a result below the permit: a permit of
                            // 85 and a result of 80 adds one.
                            if (FormulaIndex == 24)
                            {
                                TypedData Permit = new TypedData(PermitLimit);
                                Exceptions += new TypedData(Sample.Value < Permit.Value);
                            }
                            else if (FormulaIndex == -1 || FormulaIndex == 21 || (FormulaIndex >= 25 && FormulaIndex <= 27))
                            {
                                // User-defined formulas, Sum and the month totals compare the
                                // result with the permit directly: a permit of 10 and a result of
                                // 12 adds one.
                                TypedData Permit = new TypedData(PermitLimit);
                                Exceptions += new TypedData(Sample.Value > Permit.Value);
                            }
                            else
                            {
                                // Other names run the matching ReportViolations text over the same
                                // data, with the result text placed in %%SampleValue%%; a blank
                                // answer adds nothing.
                                dataFormula.Context ViolationContext = new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod);
                                if (Data.Count > 0)
                                {
                                    ViolationContext.IncludedData = Data;
                                }
                                TypedData Violation = dataFormula.GetValue(GetFormula(ReportingFormula.FormulaType.Violation, FormulaName, facName, LoadingFlag, Months, FecalFlag, "0", PermitLimit, Sample.ToString()), ViolationContext, true, false);
                                if (Violation != TypedData.Blank)
                                {
                                    Exceptions += Violation;
                                }
                            }
                        }
                    }

                    // Units1 is emitted right after column 2, the last loading column, matching
                    // its position in the blank branch.
                    if (col == 2)
                    {
                        liFields.Add(new LLDataItem("Units1", SectionText(Section, "Units1/UnitsCode")));
                    }
                }
                liFields.Add(new LLDataItem("Units2", SectionText(Section, "Units2/UnitsCode")));
                liFields.Add(new LLDataItem("Ex", Exceptions.IsBlank() ? string.Empty : Exceptions.ToString()));

                // Without a full FLP this stays null and is exported as empty, so any tilde in the
                // frequency texts is replaced by nothing.
                TypedData DataCount = null;
                if (HasFLP)
                {
                    int CountMonths;
                    int.TryParse(Months, out CountMonths);
                    // Months of 1 or less counts only with argument 0; larger values pass months
                    // times 256, so Months 3 gives 768.
                    CountMonths = (CountMonths > 1 ? CountMonths * 256 : 0);
                    DataCount = dataFormula.GetValue("if(ishr(lp(~,~)),m_counth(lp(~,~)," + CountMonths.ToString() + "),m_count(lp(~,~)," + CountMonths.ToString() + "))", new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.None), true, false);
                }
                string CountText = (DataCount != null ? DataCount.ToString() : string.Empty);
                liFields.Add(new LLDataItem("DataCount", CountText));
                // A tilde in NoEx or FreqSample becomes the count, so a stored ~/M with 30 values
                // prints 30/M. ConvertReport writes this tilde in place of the old data-count
                // token.
                liFields.Add(new LLDataItem("NoEx", SectionText(Section, "FreqType/NoEx").Replace("~", CountText)));
                liFields.Add(new LLDataItem("Freq", SectionText(Section, "FreqType/FreqSample").Replace("~", CountText)));
                liFields.Add(new LLDataItem("Type", SectionText(Section, "FreqType/TypeSample")));
                liFields.Add(new LLDataItem("PermitFreq", SectionText(Section, "FreqType/FreqPermit")));
                liFields.Add(new LLDataItem("PermitType", SectionText(Section, "FreqType/TypePermit")));
            }
            return liFields;
        }

        /// <summary>
        /// Gets the text of a node of the section, empty when there is no section
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Path"></param>
        /// <returns></returns>
        private static string SectionText(XmlNode Section, string Path)
        {
            // A missing child under a real section throws, so every path read through here must
            // exist in the nodes that CreateNewFLPNode builds.
            return (Section == null ? string.Empty : Section.SelectSingleNode(Path).InnerText);
        }

        /// <summary>
        /// Gets the total loading of a month (average daily loading times the number of flow values)
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="FacName"></param>
        /// <param name="LocName"></param>
        /// <param name="ParName"></param>
        /// <param name="isQLParameter"></param>
        /// <param name="QLValue"></param>
        /// <returns></returns>
        private TypedData GetMonthLoadingTotal(DateTime StartDate, string FacName, string LocName, string ParName, bool isQLParameter, double QLValue)
        {
            TypedData AvgData = TypedData.Blank;

            // Any day of the month is moved to the first, so the window is one whole calendar
            // month. EndDate is the first of the next month and is set as PriorTo.
            if (StartDate.Day != 1)
            {
                StartDate = new DateTime(StartDate.Year, StartDate.Month, 1);
            }

            DateTime EndDate = StartDate.AddMonths(1);
            TypedDataArray monthlyLorbelio;
            dataFormula.Context c = new dataFormula.Context(FacName, LocName, ParName, StartDate, TypedData.GenericMethod.None);
            // The monthly range with the calendar rule keeps the data to the calendar month of
            // StartDate.
            c.DataRangeType = dataFormula.Context.RangeType.Monthly;
            c.MonthRule = DateTimeEx.MonthRule.Calendar;
            c.PriorTo = EndDate;
            monthlyLorbelio = new TypedDataArray(dataData.Range.Daily, c, false, false);

            // The same half-QL rule as in GetFields is applied to these daily values before any
            // loading is computed.
            if (isQLParameter)
            {
                for (int i = 0; i < monthlyLorbelio.Count; i++)
                {
                    if (monthlyLorbelio[i].Value < QLValue)
                    {
                        monthlyLorbelio[i] = new TypedData(monthlyLorbelio[i], QLValue * 0.5);
                    }
                }
            }

            // now get the flows
            string FlowName = dataFormula.FlowParName(FacName, LocName);

            // The flows use the same facility and location with the parameter name returned by
            // dataFormula.FlowParName; only their count is used below.
            dataFormula.Context c2 = new dataFormula.Context(FacName, LocName, FlowName, StartDate, TypedData.GenericMethod.None);
            c2.PriorTo = EndDate;
            TypedDataArray Flows = new TypedDataArray(dataData.Range.Daily, c2, true, false);

            // Each daily value becomes a whole-number loading. It is multiplied by the lp(!,~)
            // value at its own date, that product and the lp(~,!) value are each rounded to two
            // places, and the two are multiplied with 8.3438 and rounded to an integer.
            for (int i = 0; i < monthlyLorbelio.Count; i++)
            {
                TypedData Days = dataFormula.GetValue("lp(!,~)", new dataFormula.Context(FacName, LocName, ParName, monthlyLorbelio[i].Source.DateTime, TypedData.GenericMethod.None), true, false);
                TypedData FlowConvert = new TypedData(monthlyLorbelio[i].Value * Days.Value);
                TypedData ll = dataFormula.GetValue("lp(~,!)", new dataFormula.Context(FacName, LocName, ParName, monthlyLorbelio[i].Source.DateTime, TypedData.GenericMethod.None), true, false);
                // For example, 1.234 rounds to 1.23 and 5.678 to 5.68; 1.23 x 5.68 x 8.3438 is
                // about 58.29, stored as 58. Midpoints round away from zero, so 0.125 becomes
                // 0.13.
                TypedData Loading = new TypedData(Math.Round(FlowConvert.Value, 2, MidpointRounding.AwayFromZero) * Math.Round(ll.Value, 2, MidpointRounding.AwayFromZero) * 8.3438);
                monthlyLorbelio[i] = new TypedData(Math.Round(Loading.Value, 0, MidpointRounding.AwayFromZero));
            }

            // Multiplies the average loading by the number of flow values, then rounds to whole
            // units by printing with no decimals and parsing back. An average of 58.4 over 30 flow
            // values gives 1752.
            AvgData = new TypedData((new TypedData(monthlyLorbelio.Avg() * Flows.Count) { DecimalPlaces = 0 }).ToString());
            return AvgData;
        }

        /// <summary>
        /// Builds the formula context for a chosen name. The name's index in ReportFormulaNames
        /// picks the range, disposition and month rule, so this switch depends on that array's
        /// order.
        /// </summary>
        private dataFormula.Context GetNewContext(string facName, string locName, string parName, DateTime ReportDate, int monthsToAdd, TypedData.GenericMethod genericMethod, string isFecal, string formulaText, string permitLimit)
        {
            dataFormula.Context cc = new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod);
            // Year Average Type rules
            if (isFecal == "1" || isFecal == "513")
            {
                cc.DataAvgType = dataFormula.Context.AvgType.GeoMean;
            }
            else
            {
                cc.DataAvgType = dataFormula.Context.AvgType.Average;
            }

            int FormulaIndex = Array.IndexOf<string>(ReportFormulaNames, formulaText);
            switch (FormulaIndex)
            {
                // The first string code passed to MonthRangeIntoContext is the month rule number,
                // the fourth number of the matching ReportFormulas entry. The second is the range
                // number, its third: 0 monthly, 1 seven-day, 2 hourly.
                case 0: // Minimum
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Monthly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "0", isFecal, cc);
                    break;
                // Seven-day cases pair a SevenDay range with a SevenDay disposition. Only the
                // month rule and its code change between Continuous, Sat, Wed, 1st of Month and
                // Full Weeks, with codes 0, 1, 2, 3 and 6.
                case 1: // Min Weekly Avg (Continuous)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "1", isFecal, cc);
                    break;
                case 2: // Min Weekly Avg (Sat Rule)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Saturday;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "1", "1", isFecal, cc);
                    break;
                case 3: // Min Weekly Avg (Wed Rule)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Wednesday;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "2", "1", isFecal, cc);
                    break;
                case 4: // Min Weekly Avg (1st of Month)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.FirstOfMonthFourWeek;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "3", "1", isFecal, cc);
                    break;
                case 5: // Min Weekly Avg (Full Weeks)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.FullWeek;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "6", "1", isFecal, cc);
                    break;
                // Hourly cases use an Hourly range with no disposition, the calendar rule and
                // range code 2.
                case 6: // Minimum (Hourly Values)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Hourly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "2", isFecal, cc);
                    break;
                case 7: // Average
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Monthly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "0", isFecal, cc);
                    break;
                case 8: // Avg Weekly Avg (Continuous)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "1", isFecal, cc);
                    break;
                case 9: // Avg Weekly Avg (Sat Rule)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Saturday;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "1", "1", isFecal, cc);
                    break;
                case 10: // Avg Weekly Avg (Wed Rule)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Wednesday;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "2", "1", isFecal, cc);
                    break;
                case 11: // Avg Weekly Avg (1st of Month)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.FirstOfMonthFourWeek;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "3", "1", isFecal, cc);
                    break;
                case 12: // Avg Weekly Avg (Full Weeks)
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.FullWeek;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "6", "1", isFecal, cc);
                    break;
                case 13: // Average (Hourly Values)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Hourly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "2", isFecal, cc);
                    break;
                case 14: // Maximum
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Monthly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "0", isFecal, cc);
                    break;
                case 15: // Max Weekly Avg (Continuous)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "1", isFecal, cc);
                    break;
                case 16: // Max Weekly Avg (Sat Rule)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Saturday;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "1", "1", isFecal, cc);
                    break;
                case 17: // Max Weekly Avg (Wed Rule)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Wednesday;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "2", "1", isFecal, cc);
                    break;
                case 18: // Max Weekly Avg (1st of Month)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.FirstOfMonthFourWeek;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "3", "1", isFecal, cc);
                    break;
                case 19: // Max Weekly Avg (Full Weeks)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.SevenDay;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.FullWeek;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "6", "1", isFecal, cc);
                    break;
                case 20: // Maximum (Hourly Values)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Hourly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "2", isFecal, cc);
                    break;
                // Sum uses the same monthly settings as Minimum. GetFields adds up its data
                // directly but still loads that data through this context.
                case 21: // Sum
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Monthly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule and ExclusionFlags are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "0", isFecal, cc);
                    break;
                case 22: // Average (Lower Limit)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Monthly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "0", isFecal, cc);
                    break;
                case 23: // Average (Hourly Lower Limit)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Hourly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "0", isFecal, cc);
                    break;
                case 24: // Avg % Removal (Lower Limit)
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Monthly;
                    // Disposition rules
                    cc.Disposition = dataFormula.Context.DispositionType.None;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    // the DateTimeEx.MonthRule are handled here in the MonthsToAdd
                    // Avg_Type and Geo Mean rules are handled here
                    cc = MonthRangeIntoContext(monthsToAdd.ToString(), null, "0", "0", isFecal, cc);
                    break;
                // User-defined names, the month totals and unknown names get only a monthly
                // calendar range. MonthRangeIntoContext is not called, so the month offset is not
                // applied to them.
                default:
                    // DataRangeType rules
                    cc.DataRangeType = dataFormula.Context.RangeType.Monthly;
                    // MonthRule rules
                    cc.MonthRule = DateTimeEx.MonthRule.Calendar;
                    break;
            }

            return cc;
        }

        #region Formula Parse Support Functions

        /// <summary>
        /// Gets a formula for a report setting.
        /// </summary>
        /// <param name="formulaType">Indicates that we want to get the loading formula or the violations formula.</param>
        /// <param name="FormulaNameOrText">This is another parameter used to determine the formula to return.  If the string is one of the spreadsheet names, 
        ///                                     the function will attempt to return the parsable formula that corresponds to it.  A FacilityNameOrDir must 
        ///                                     also be provided then.  If the string is not the name of a spreadsheet name, that same string will be returned 
        ///                                     and no parsing will be applied.</param>
        /// <param name="FacilityNameOrDir">This name of the facility or the facility directory.  If not provided, the database will not be queried for a user-defined
        ///                                     formula.  If provided, the string is first checked as a directory.  If the directory is not found, it is tried it 
        ///                                     as a facility name.</param>
        /// <param name="Loading">The spreadsheet Loading value.</param>
        /// <param name="Months">The Months to include in the calculation.  Including the current month.</param>
        /// <param name="IsFecal">The spreadsheet fecal flag value.  Normally 0 (NO) or 1 (YES).</param>
        /// <param name="CalcType">The spreadsheet loading calculation method.  (Not currently used for loading).</param>
        /// <param name="PermitLimit">The facilities permit limit.  (Not currently used for loading).</param>
        /// <param name="SampleValue">The sample value of a datum.  (Not currently used for loading).</param>
        /// <returns>A parsable string of a parameter name, month and spreadsheet settings.</returns>
        public static string GetFormula(ReportingFormula.FormulaType formulaType, string FormulaNameOrText, string FacilityNameOrDir, string Loading, string Months, string IsFecal, string CalcType, string PermitLimit, string SampleValue)
        {
            string text = null;

            // first check to see if it is one of the spreadsheet combo-box strings
            if (StringArrayEx.Contains(ReportFormulaNames, FormulaNameOrText))
            {
                // The index found here selects the entry at the same position in ReportFormulas or
                // ReportViolations, so all three arrays must stay aligned.
                int index = 0;
                foreach (string nameSelected in ReportFormulaNames)
                {
                    if (nameSelected.Equals(FormulaNameOrText))
                    {
                        int reportOffset = 0;
                        // Uses the same months-to-offset rule as GetFields: 3 becomes 2, 1 and 0
                        // become 0, and text that is not a number gives 0.
                        if (int.TryParse(Months, out reportOffset))
                        {
                            reportOffset = (reportOffset > 0 ? reportOffset - 1 : 0);
                        }
                        switch (formulaType)
                        {
                            case ReportingFormula.FormulaType.Formula:
                                // The values are paired in order with
                                // ReportingFormula.ReportReplacableItems, so their order must
                                // follow that list. From GetFields they are a loading flag such as
                                // ##, the offset, and the fecal code 512 or 513.
                                text = StringEx.Replace(ReportFormulas[index], ReportingFormula.ReportReplacableItems, new string[] { Loading, reportOffset.ToString(), IsFecal });
                                break;
                            case ReportingFormula.FormulaType.Violation:
                                // Violation text also receives the calc type, the parsed permit
                                // limit and the sample text, paired in the same order.
                                text = StringEx.Replace(ReportViolations[index], ReportingFormula.ReportReplacableItems, new string[] { Loading, reportOffset.ToString(), IsFecal, CalcType, PermitLimit, SampleValue });
                                break;
                        }
                        // Names in the array are distinct, so the loop stops at the first match.
                        break;
                    }
                    ++index;
                }
            }

            // if we didn't find a report spreadsheet defined formula try to get the user-defined formula from the database
            if (string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(FacilityNameOrDir))
            {
                // A name not found above, when a facility is given, is looked up in that
                // facility's _Formula table. The name goes in as a parameter while the table
                // prefix comes from dataFacility.FacilityDir, and the using block disposes the
                // connection.
                using (Sql sql = new Sql())
                {
                    // With no open connection the lookup is skipped and text stays null.
                    if (sql.ConnectionOpen)
                    {
                        text = sql.ReadString(string.Format("SELECT Parsed FROM {0}_Formula WHERE FormulaName = @fName", dataFacility.FacilityDir(FacilityNameOrDir, sql, null)), new SqlParams("@fName", FormulaNameOrText, SqlDbType.NVarChar));
                    }
                }
            }

            // if we've got a text string return it.  
            // If we didn't find it with this method there is probably an error condition and return the name passed to us.
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }

            // Falls back to the input itself, so text that is already a formula passes through
            // unchanged.
            return FormulaNameOrText; // error condition, but likely we couldn't tell where this name came from
        }

        #endregion
        #endregion // Virginia Specific
        #region Report Conversion

        /// <summary>
        /// Converts legacy report sources in ZendeLia Report format for report variable and field mappings.
        /// </summary>
        /// <param name="OldReportSource">The RptSrcRecColl has the legacy source data.</param>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Never changes from true here; an exception inside is not caught and reaches the
            // caller.
            bool Results = true;

            // GeneralProperties
            XmlNode root = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // Each old value overwrites a node only when both the node and the named record exist;
            // otherwise the skeleton defaults stay.
            if (root != null)
            {
                XmlNode sub;
                sub = root.SelectSingleNode("LessThanType");
                // _LTType replaces LessThanType, which GetFields turns into the generic method for
                // every formula context.
                if (sub != null && OldReportSource.ContainsName("_LTType")) sub.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                sub = root.SelectSingleNode("PageSizePercent");
                if (sub != null && OldReportSource.ContainsName("tPercent")) sub.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                sub = root.SelectSingleNode("PageXOffset");
                if (sub != null && OldReportSource.ContainsName("tOffsetX")) sub.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                sub = root.SelectSingleNode("PageYOffset");
                if (sub != null && OldReportSource.ContainsName("tOffsetY")) sub.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                sub = root.SelectSingleNode("DefaultTextSample");
                if (sub != null && OldReportSource.ContainsName("_DefaultSample")) sub.InnerText = OldReportSource.GetRecByName("_DefaultSample").Value;
                sub = root.SelectSingleNode("DefaultTextPermit");
                if (sub != null && OldReportSource.ContainsName("_DefaultPermit")) sub.InnerText = OldReportSource.GetRecByName("_DefaultPermit").Value;
                sub = root.SelectSingleNode("DefaultTextUnits");
                if (sub != null && OldReportSource.ContainsName("_DefaultUnits")) sub.InnerText = OldReportSource.GetRecByName("_DefaultUnits").Value;
            }

            // GeneralInformation
            root = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (root != null)
            {
                XmlNode sub;
                sub = root.SelectSingleNode("Name");
                if (sub != null && OldReportSource.ContainsName("tName")) sub.InnerText = OldReportSource.GetRecByName("tName").Value;
                sub = root.SelectSingleNode("PermitNumber");
                if (sub != null && OldReportSource.ContainsName("tPermitNum")) sub.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                sub = root.SelectSingleNode("Address");
                if (sub != null && OldReportSource.ContainsName("tAddress")) sub.InnerText = OldReportSource.GetRecByName("tAddress").Value;
                sub = root.SelectSingleNode("DischargeNumber");
                if (sub != null && OldReportSource.ContainsName("tDischargeNum")) sub.InnerText = OldReportSource.GetRecByName("tDischargeNum").Value;

                sub = root.SelectSingleNode("PermitDate");
                // The old date is read as yyyyMMddhhmm text. Unparseable text or MinValue clears
                // the field, and a valid value is stored as a short date in the current culture.
                if (sub != null && OldReportSource.ContainsName("dPermitDate"))
                {
                    DateTime testDate;
                    if (DateTime.TryParseExact(OldReportSource.GetRecByName("dPermitDate").Value, "yyyyMMddhhmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out testDate) && testDate != DateTime.MinValue)
                    {
                        sub.InnerText = testDate.ToShortDateString();
                    }
                    else
                    {
                        sub.InnerText = string.Empty;
                    }
                }

                sub = root.SelectSingleNode("Location");
                if (sub != null && OldReportSource.ContainsName("tLocation")) sub.InnerText = OldReportSource.GetRecByName("tLocation").Value;
                sub = root.SelectSingleNode("FormTitle");
                if (sub != null && OldReportSource.ContainsName("tFormTitle")) sub.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;
                sub = root.SelectSingleNode("RegionalOffice");
                if (sub != null && OldReportSource.ContainsName("tRegionalOffice")) sub.InnerText = OldReportSource.GetRecByName("tRegionalOffice").Value;
            }

            // Reporting
            root = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (root != null)
            {
                XmlNode sub;
                sub = root.SelectSingleNode("BOD5Facility");
                // BOD5Facility takes the converting facility's name rather than a record value,
                // and only when a _BOD5Parameter record exists.
                if (sub != null && OldReportSource.ContainsName("_BOD5Parameter")) sub.InnerText = FacName;
                sub = root.SelectSingleNode("BOD5Location");
                // BOD5Location comes from _BypassLocation; together these three values select the
                // FLP behind the bypass variables in GetVariables.
                if (sub != null && OldReportSource.ContainsName("_BypassLocation")) sub.InnerText = OldReportSource.GetRecByName("_BypassLocation").Value;
                sub = root.SelectSingleNode("BOD5Parameter");
                if (sub != null && OldReportSource.ContainsName("_BOD5Parameter")) sub.InnerText = OldReportSource.GetRecByName("_BOD5Parameter").Value;
                sub = root.SelectSingleNode("FlowDecimals");
                if (sub != null && OldReportSource.ContainsName("_SumFmt")) sub.InnerText = OldReportSource.GetRecByName("_SumFmt").Value;
                sub = root.SelectSingleNode("BOD5Decimals");
                if (sub != null && OldReportSource.ContainsName("_LoadFmt")) sub.InnerText = OldReportSource.GetRecByName("_LoadFmt").Value;
                sub = root.SelectSingleNode("Months");
                // Months is copied as text; GetVariables and GetFields parse it later, each in its
                // own way.
                if (sub != null && OldReportSource.ContainsName("tMonths")) sub.InnerText = OldReportSource.GetRecByName("tMonths").Value;
                sub = root.SelectSingleNode("CertificateNumber");
                if (sub != null && OldReportSource.ContainsName("tCertNum")) sub.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                sub = root.SelectSingleNode("AreaCode");
                if (sub != null && OldReportSource.ContainsName("tPhoneArea")) sub.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value;
                sub = root.SelectSingleNode("Telephone");
                if (sub != null && OldReportSource.ContainsName("tPhone")) sub.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                sub = root.SelectSingleNode("OperatorName");
                if (sub != null && OldReportSource.ContainsName("tOperTitle")) sub.InnerText = OldReportSource.GetRecByName("tOperTitle").Value;
                sub = root.SelectSingleNode("OfficerName");
                if (sub != null && OldReportSource.ContainsName("tNameTitle")) sub.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;
            }

            // Sections
            XmlNode titleTarget, node_Sub, node_Sub2;
            XmlNode nodeSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (nodeSections != null)
            {
                string facNameR1 = FacName;
                // Old rows 1 to 8 are converted and a section is appended for each, so eight
                // sections are added, blank ones included.
                for (int i = 1; i < 9; i++)
                {
                    string locName = "";
                    if (OldReportSource.ContainsName("_R" + i + ".Location")) locName = OldReportSource.GetRecByName("_R" + i + ".Location").Value;
                    string parName = "";
                    if (OldReportSource.ContainsName("_R" + i + ".Parameter")) parName = OldReportSource.GetRecByName("_R" + i + ".Parameter").Value;
                    FLP fInfo = new FLP();
                    // How much of the FLP is kept depends on ListType. Facility keeps only the
                    // facility, FLP keeps facility and location, and any other type needs all
                    // three names. Missing names leave an empty FLP.
                    switch (this.ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(facNameR1)) fInfo = new FLP(facNameR1, "", "");
                            break;
                        case ReportListType.FLP:
                            if (!string.IsNullOrEmpty(facNameR1) && !string.IsNullOrEmpty(locName)) fInfo = new FLP(facNameR1, locName, "");
                            break;
                        default:
                            if (!string.IsNullOrEmpty(facNameR1) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName)) fInfo = new FLP(facNameR1, locName, parName);
                            break;
                    }
                    // CreateNewFLPNode builds the section with the current defaults; the row's old
                    // values below then overwrite its children.
                    XmlNode section = CreateNewFLPNode(fInfo);
                    XmlNode Target = section.SelectSingleNode("Header");
                    // Header comes from tR#.Parameter and QLType from tR#.IsQLParameter; the
                    // t-prefixed and underscore-prefixed records of a row are separate names.
                    if (Target != null && OldReportSource.ContainsName("tR" + i + ".Parameter")) Target.InnerText = OldReportSource.GetRecByName("tR" + i + ".Parameter").Value;
                    Target = section.SelectSingleNode("QLType");
                    if (Target != null && OldReportSource.ContainsName("tR" + i + ".IsQLParameter")) Target.InnerText = OldReportSource.GetRecByName("tR" + i + ".IsQLParameter").Value;
                    Target = section.SelectSingleNode("QLValue");
                    if (Target != null && OldReportSource.ContainsName("_R" + i + ".QLValue")) Target.InnerText = OldReportSource.GetRecByName("_R" + i + ".QLValue").Value;

                    Target = section.SelectSingleNode("FreqType");
                    node_Sub = Target.SelectSingleNode("NoEx");
                    if (node_Sub != null && OldReportSource.ContainsName("tR" + i + ".NoEx")) node_Sub.InnerText = OldReportSource.GetRecByName("tR" + i + ".NoEx").Value;
                    node_Sub = Target.SelectSingleNode("FreqSample");
                    if (node_Sub != null && OldReportSource.ContainsName("tR" + i + ".Freq"))
                    {
                        // For row 2, %%tR2.DataCount%%/M becomes ~/M, which GetFields later fills
                        // with the data count.
                        string FreqSampleValue = OldReportSource.GetRecByName("tR" + i + ".Freq").Value;
                        // convert the row's %%tR#.DataCount%% into ~
                        FreqSampleValue = FreqSampleValue.Replace(string.Format("%%tR{0}.DataCount%%", i), "~");

                        node_Sub.InnerText = FreqSampleValue;
                    }
                    node_Sub = Target.SelectSingleNode("TypeSample");
                    if (node_Sub != null && OldReportSource.ContainsName("tR" + i + ".Type")) node_Sub.InnerText = OldReportSource.GetRecByName("tR" + i + ".Type").Value;
                    node_Sub = Target.SelectSingleNode("FreqPermit");
                    if (node_Sub != null && OldReportSource.ContainsName("tR" + i + ".PermitFreq")) node_Sub.InnerText = OldReportSource.GetRecByName("tR" + i + ".PermitFreq").Value;
                    node_Sub = Target.SelectSingleNode("TypePermit");
                    if (node_Sub != null && OldReportSource.ContainsName("tR" + i + ".PermitType")) node_Sub.InnerText = OldReportSource.GetRecByName("tR" + i + ".PermitType").Value;

                    // j 1 and 2 are the loading columns and 3 to 5 the concentrations, the same
                    // mapping GetFields uses for C1 to C5.
                    for (int j = 1; j < 6; j++)
                    {
                        if (j < 3)
                        {
                            titleTarget = section.SelectSingleNode(string.Format("Loading{0}", j));
                        }
                        else
                        {
                            titleTarget = section.SelectSingleNode(string.Format("Concentration{0}", (j - 2))); ;
                        }
                        int sampleIndex;
                        // SampleIndex counts from 1, so 8 maps to ReportFormulaNames[7], Average.
                        // A value of 0 or less means the row's Sample record holds a user-defined
                        // formula name.
                        if (OldReportSource.ContainsName("_R" + i + ".C" + j + ".SampleIndex") && int.TryParse(OldReportSource.GetRecByName("_R" + i + ".C" + j + ".SampleIndex").Value, out sampleIndex))
                        {
                            node_Sub = titleTarget.SelectSingleNode("Formula");
                            if (sampleIndex > 0)
                            {
                                if (node_Sub != null) node_Sub.InnerText = ReportFormulaNames[sampleIndex - 1];
                            }
                            else // user-defined formula
                            {
                                if (OldReportSource.ContainsName("_R" + i + ".C" + j + ".Sample") && node_Sub != null) node_Sub.InnerText = OldReportSource.GetRecByName("_R" + i + ".C" + j + ".Sample").Value;
                            }
                        }
                        if (j < 3)
                        {
                            // CalcType exists only under loadings, so it is copied only for the
                            // first two columns.
                            node_Sub = titleTarget.SelectSingleNode("CalcType");
                            if (node_Sub != null && OldReportSource.ContainsName("_R" + i + ".C" + j + ".Type")) node_Sub.InnerText = OldReportSource.GetRecByName("_R" + i + ".C" + j + ".Type").Value;
                        }
                        node_Sub = titleTarget.SelectSingleNode("Permit");
                        if (node_Sub != null && OldReportSource.ContainsName("_R" + i + ".C" + j + ".Permit")) node_Sub.InnerText = OldReportSource.GetRecByName("_R" + i + ".C" + j + ".Permit").Value;
                        node_Sub = titleTarget.SelectSingleNode("NoDataText");
                        if (node_Sub != null && OldReportSource.ContainsName("_R" + i + ".C" + j + ".AltText1")) node_Sub.InnerText = OldReportSource.GetRecByName("_R" + i + ".C" + j + ".AltText1").Value;
                        node_Sub = titleTarget.SelectSingleNode("LessThan");
                        if (node_Sub != null && OldReportSource.ContainsName("_R" + i + ".C" + j + ".AltLT")) node_Sub.InnerText = OldReportSource.GetRecByName("_R" + i + ".C" + j + ".AltLT").Value;
                        node_Sub = titleTarget.SelectSingleNode("LessThanText");
                        if (node_Sub != null && OldReportSource.ContainsName("_R" + i + ".C" + j + ".AltText2")) node_Sub.InnerText = OldReportSource.GetRecByName("_R" + i + ".C" + j + ".AltText2").Value;

                        if (j < 3)
                        {
                            // Units records pair by column number: j 1 fills Units1 from
                            // tR#.Units1 and j 2 fills Units2 from tR#.Units2, with Format1 and
                            // Format2 as the decimals.
                            node_Sub = section.SelectSingleNode(string.Format("Units{0}", j));
                            node_Sub2 = node_Sub.SelectSingleNode("UnitsCode");
                            if (node_Sub2 != null && OldReportSource.ContainsName("tR" + i + ".Units" + j)) node_Sub2.InnerText = OldReportSource.GetRecByName("tR" + i + ".Units" + j).Value;
                            node_Sub2 = node_Sub.SelectSingleNode("Decimal");
                            if (node_Sub2 != null && OldReportSource.ContainsName("tR" + i + ".Format" + j))
                            {
                                string OldDecimal = OldReportSource.GetRecByName("tR" + i + ".Format" + j).Value;
                                if (!string.IsNullOrEmpty(OldDecimal)) //<field name="tR1.Format1" type="text" value="##.##" />
                                {
                                    // Keeps only the digit characters of the format text; an empty
                                    // format becomes 0.
                                    node_Sub2.InnerText = StringEx.RemoveAllExcept(OldDecimal, "0123456789".ToCharArray());
                                }
                                else
                                {
                                    node_Sub2.InnerText = "0";
                                }
                            }
                        }
                    }
                    nodeSections.AppendChild(section);
                }
            }

            // Comments
            root = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (root != null)
            {
                XmlNode sub;
                sub = root.SelectSingleNode("Comment");
                // tRemark becomes the single Comment that GetVariables exports.
                if (sub != null && OldReportSource.ContainsName("tRemark")) sub.InnerText = OldReportSource.GetRecByName("tRemark").Value;
            }

            return Results;
        }

        /// <summary>
        /// Returns the exceptions and comments verification forms, both built over the same map,
        /// two in all as VerifyFormsCount states.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form> { new frmVerifyExceptions(Map), new frmVerifyComments(Map) };
        }
        #endregion Report Conversion
    }
}
