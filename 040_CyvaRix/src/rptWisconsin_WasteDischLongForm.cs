/*
 * Builds a six-column monthly report form. It creates the XML report source that the setup dialogs
 * edit, turns that source into List & Label variables and per-day fields, and writes an XML export
 * from the filled map. GetReportMap drives rendering: it calls GetVariables once for the header
 * and monthly statistics, and GetFields once for each day of the month. GetExportData then reads
 * the map's variables and its first field list back into a report element. Every method reads the
 * same ReportSource through fixed paths under CyvaRix/Data, so the element names created in
 * GetNewReportSource and filled by ConvertReport must match the paths read elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using combit.ListLabel20;
using ZendeLia;
using CyvaRix.Properties;

namespace CyvaRix
{
    /// <summary>
    /// Report plug-in derived from baseReport. ReportSource, LL, ListType and ReportName, used
    /// throughout, are inherited members, as are helpers such as BuildFileName, GetTemplate,
    /// AddFieldsToLL, AddVariablesToLL and RectangleFromPoints. Its overrides supply metadata,
    /// dialogs, navigation, the report source, data and export for this one form.
    /// </summary>
    public class rptWisconsin_WasteDischLongForm : baseReport
    {
        /// <summary>
        /// Public static list of frequency labels that begins with an empty string. The array is
        /// shared and its elements can be assigned, so changing one entry changes it for every
        /// reader in the process.
        /// </summary>
        public static string[] FrequencyText = new string[] { "", "2/DAY", "2/DISCHARGE", "2/MONTH", "2/WEEK", "2/YEAR", "3/DISCHARGE", "3/MONTH", "3/WEEK", "3/YEAR", "4/WEEK", "5/WEEK",
                "6/WEEK", "ANNUAL", "AT DISCHARGE", "BIMONTHLY", "BIWEEKLY", "CONTINUOUS", "DAILY", "MONTHLY", "ONCE", "PER AGREEMENT", "PER CYCLE", "PER OCCURNCE", "QUARTERLY",
                "SEE LISTED QTRS", "SEE PERMIT", "SEMIANNUAL", "WEEKLY"};
        /// <summary>
        /// Sample-type labels, beginning with an empty string. A few entries keep a trailing space
        /// ("24-Hr Comp ", "Composite ", "Estimated "), so an exact comparison against these
        /// strings must include that space.
        /// </summary>
        public static string[] SampleTypeText = new string[] { "", "24-Hr Comp ", "24-Hr Flow Prop Comp", "3-Grab Comp", "3-Hr Comp", "7-Day Comp", "72-Hr Flow Prop Comp", "8-Hr Comp", "Blank", "Calculated",
                "Composite ", "Continuous", "Count", "Estimated ", "Flow Prop Comp", "Gauge Station", "Grab", "Grab Comp", "Measure", "Monthly Avg", "Numeric Description", "Per Agreement", "Per NR 219",
                "Record of Addition", "See Permit", "See Table", "Total Annual", "Total Batch Volume", "Total Daily", "Total Monthly", "Total Quarterly" };
        /// <summary>
        /// Unit labels kept as literal text, symbols such as '#', '%' and '=' included, beginning
        /// with an empty string. The order is close to alphabetical but mixes case, so the code
        /// must not assume a sorted array for binary search.
        /// </summary>
        public static string[] UnitsText = new string[] { "", "#/100 ml", "#BOD/#SS", "% Comp","% Flow", "% Removal", "Acres", "BSCF/day", "cans/day", "cc/L", "cfs", "CFU/g", "Color", "cu feet", "cu yards", "cycles/day",
                "day", "deg C", "deg F", "dry tons", "feet", "feet MMSD", "feet MSL", "feet/sec", "gal", "gal/ac/day", "gal/acre", "gal/minute", "gal/month", "gal/qtr", "gal/yr", "gpd", "grams", "grams/day", "grams/gram",
                "grams/yr", "hides/day", "hours", "in/day", "in/hour", "in/week", "kg/day", "kg/ha", "kg/ha/yr", "lb/1000gal", "lb/day/cfs", "lbs", "lbs/ac/day", "lbs/ac/yr", "lbs/acre", "lbs/day", "lbs/month", "lbs/season", "lbs/ton",
                "lbs/yr", "MCRT", "MFL", "MG/ac/yr", "mg/day", "mg/hr/g", "mg/kg", "mg/L", "MGD", "MGD/MGD", "min/day", "minutes", "ml/gram", "ml/L", "MMBTU/day", "MPN/4g TS", "MPN/g TS", "MT/yr", "ng/kg", "ng/L", "NTU",
                "Number", "Odor #", "oz/day", "pCi/acre", "pCi/g", "pCi/L", "Percent", "pg/L", "ppb", "ppm", "ppt", "rTUa", "rTUc", "SCF/day", "sq ft/day", "su", "SVI", "tons/day", "tons/yr", "TUa", "Turbidity", "ug/day", "ug/kg",
                "ug/L", "umhos/cm", "X1000 gal", "Yes=1 No=0" };

        #region Overrides of baseReport Properties

        /// <summary>
        /// Identity values read through the baseReport contract. ReportDesc is also written into
        /// the ReportType element of every new report source and appears in the designer window
        /// title. ReportEditor is written into the Editor element.
        /// </summary>
        public override string ReportState { get { return "WI"; } }
        public override string ReportDesc { get { return "Wisconsin Waste Discharge Long Form"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptWisconsin_WasteDischLongForm.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.Wisconsin_WasteDischLongForm; } }
        /// <summary>
        /// ReleaseNum is stamped into each new report source as the ReleaseNumber element, as
        /// decimal text.
        /// </summary>
        public override Int32 ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }

        /// <summary>
        /// The navigation image is 400 by 400. Every rectangle in GetNavigationRegions stays inside
        /// it once the 50-pixel offset is added: the widest right edge is 299 + 50 = 349 and the
        /// lowest bottom edge is 399.
        /// </summary>
        public override Size NavImageSize { get { return new Size(400, 400); } }
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }
        /// <summary>
        /// GetExportData passes only index 0 of each of these arrays to BuildFileName, so any extra
        /// entries would be ignored there.
        /// </summary>
        public override string[] ExportFileNames { get { return new string[] { "%i.xml" }; } }
        public override string[] ExportIncludeNames { get { return new string[] { "%#m_%Y_*.xml" }; } }
        public override bool Export_MatchXMLDate { get { return true; } }

        /// <summary>
        /// Kept equal to the number of forms GetVerifyForms returns, which is one.
        /// </summary>
        public override Int32 VerifyFormsCount { get { return 1; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor; all setup is left to the base default constructor.
        /// </summary>
        public rptWisconsin_WasteDischLongForm()
        { }

        /// <summary>
        /// Forwards InitListLabel unchanged to the baseReport constructor. DesignReport uses the
        /// inherited LL member, so designer use depends on whatever the base sets up from this
        /// flag.
        /// </summary>
        public rptWisconsin_WasteDischLongForm(bool InitListLabel)
            : base(InitListLabel)
        { }

        #endregion

        #region Overrides of baseReport Methods

        /// <summary>
        /// Returns new dialog instances on each call, in this order: general properties, general
        /// information, the DNR-use section, a general and a summary dialog for each of columns 1
        /// to 6, then footnotes. The class names match the keys in GetNavigationRegions and the
        /// page names GetToolTip switches on, so renaming a dialog means updating all three.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            List<object> SetupDialogs = new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmForDNRUseOnly(),
                new frmColumnGeneral1(),
                new frmColumnSummary1(),
                new frmColumnGeneral2(),
                new frmColumnSummary2(),
                new frmColumnGeneral3(),
                new frmColumnSummary3(),
                new frmColumnGeneral4(),
                new frmColumnSummary4(),
                new frmColumnGeneral5(),
                new frmColumnSummary5(),
                new frmColumnGeneral6(),
                new frmColumnSummary6(),
                new frmFootnotes(),
            };
            return SetupDialogs;
        }
        /// <summary>
        /// Maps each dialog name to clickable rectangles on the navigation image, each built from
        /// two corner points. Every x coordinate is shifted right by _LeftOffSet, so changing it
        /// moves all regions together. For example, column 1's general area is built from (70+50,
        /// 69) and (107+50, 172), so it spans x 120 to 157.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            Int32 _LeftOffSet = 50;

            Dictionary<string, Rectangle[]> thisNavigationRegions = new Dictionary<string, Rectangle[]>();
            thisNavigationRegions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(8 + _LeftOffSet, 16), new Point(201 + _LeftOffSet, 65)), });
            // This page gets two rectangles stacked at y 10–36 and 36–67. The lower one is wider,
            // reaching x 289 before the offset where the upper stops at 264.
            thisNavigationRegions.Add("frmForDNRUseOnly", new Rectangle[] { RectangleFromPoints(new Point(210 + _LeftOffSet, 10), new Point(264 + _LeftOffSet, 36)),
                RectangleFromPoints(new Point(210 + _LeftOffSet, 36), new Point(289 + _LeftOffSet, 67)), });
            // The column pages tile the middle of the image in vertical strips about 36 pixels
            // wide, from x 70 to 288 before the offset. Each general area (y 69–172) sits above
            // its summary area (y 177–342), with a 5-pixel gap between them.
            thisNavigationRegions.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(70 + _LeftOffSet, 69), new Point(107 + _LeftOffSet, 172)), });
            thisNavigationRegions.Add("frmColumnSummary1", new Rectangle[] { RectangleFromPoints(new Point(70 + _LeftOffSet, 177), new Point(107 + _LeftOffSet, 342)), });
            thisNavigationRegions.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(107 + _LeftOffSet, 69), new Point(143 + _LeftOffSet, 172)), });
            thisNavigationRegions.Add("frmColumnSummary2", new Rectangle[] { RectangleFromPoints(new Point(107 + _LeftOffSet, 177), new Point(143 + _LeftOffSet, 342)), });
            thisNavigationRegions.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(143 + _LeftOffSet, 69), new Point(179 + _LeftOffSet, 172)), });
            thisNavigationRegions.Add("frmColumnSummary3", new Rectangle[] { RectangleFromPoints(new Point(143 + _LeftOffSet, 177), new Point(179 + _LeftOffSet, 342)), });
            thisNavigationRegions.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(179 + _LeftOffSet, 69), new Point(216 + _LeftOffSet, 172)), });
            thisNavigationRegions.Add("frmColumnSummary4", new Rectangle[] { RectangleFromPoints(new Point(179 + _LeftOffSet, 177), new Point(216 + _LeftOffSet, 342)), });
            thisNavigationRegions.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(216 + _LeftOffSet, 69), new Point(252 + _LeftOffSet, 172)), });
            thisNavigationRegions.Add("frmColumnSummary5", new Rectangle[] { RectangleFromPoints(new Point(216 + _LeftOffSet, 177), new Point(252 + _LeftOffSet, 342)), });
            thisNavigationRegions.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(252 + _LeftOffSet, 69), new Point(288 + _LeftOffSet, 172)), });
            thisNavigationRegions.Add("frmColumnSummary6", new Rectangle[] { RectangleFromPoints(new Point(252 + _LeftOffSet, 177), new Point(288 + _LeftOffSet, 342)), });
            thisNavigationRegions.Add("frmFootnotes", new Rectangle[] { RectangleFromPoints(new Point(8 + _LeftOffSet, 350), new Point(288 + _LeftOffSet, 394)), });
            // frmGeneralProperties covers almost the whole image and overlaps every other region.
            // Dictionary.Add throws ArgumentException on a repeated key, so each dialog name may
            // appear only once in this method.
            thisNavigationRegions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + _LeftOffSet, 1), new Point(299 + _LeftOffSet, 399)), });
            return thisNavigationRegions;
        }
        /// <summary>
        /// Builds hover text for a navigation page. A fixed label is chosen by PageName; on column
        /// pages it is replaced by the column's ParDesc when that is present, and is then followed
        /// by the column's facility/location/parameter text or "[blank]". Any page name not listed
        /// is returned unchanged as its own tooltip.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string ToolTip = PageName;
            // Stays 0 for the non-column pages, which skips the XML lookup after the switch and
            // keeps the fixed label.
            Int32 SourceColumn = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    ToolTip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ToolTip = "General Information";
                    break;
                case "frmForDNRUseOnly":
                    ToolTip = "For DNR Use Only";
                    break;
                case "frmColumnGeneral1":
                    ToolTip = "Column 1";
                    SourceColumn = 1;
                    break;
                case "frmColumnSummary1":
                    ToolTip = "Column 1 Summaries";
                    SourceColumn = 1;
                    break;
                case "frmColumnGeneral2":
                    ToolTip = "Column 2";
                    SourceColumn = 2;
                    break;
                case "frmColumnSummary2":
                    ToolTip = "Column 2 Summaries";
                    SourceColumn = 2;
                    break;
                case "frmColumnGeneral3":
                    ToolTip = "Column 3";
                    SourceColumn = 3;
                    break;
                case "frmColumnSummary3":
                    ToolTip = "Column 3 Summaries";
                    SourceColumn = 3;
                    break;
                case "frmColumnGeneral4":
                    ToolTip = "Column 4";
                    SourceColumn = 4;
                    break;
                case "frmColumnSummary4":
                    ToolTip = "Column 4 Summaries";
                    SourceColumn = 4;
                    break;
                case "frmColumnGeneral5":
                    ToolTip = "Column 5";
                    SourceColumn = 5;
                    break;
                case "frmColumnSummary5":
                    ToolTip = "Column 5 Summaries";
                    SourceColumn = 5;
                    break;
                case "frmColumnGeneral6":
                    ToolTip = "Column 6";
                    SourceColumn = 6;
                    break;
                case "frmColumnSummary6":
                    ToolTip = "Column 6 Summaries";
                    SourceColumn = 6;
                    break;
                case "frmFootnotes":
                    ToolTip = "Footnotes Page";
                    break;
                case "CASEFORADDINGTEXT":
                    break;
            }
            // With no report source, a column page shows only its fixed label, e.g. "Column 3
            // Summaries"; nothing is appended.
            if (ReportSource != null && SourceColumn > 0)
            {
                // Column1 to Column6 are looked up by building the element name from SourceColumn,
                // e.g. SourceColumn 4 reads CyvaRix/Data/Column4.
                XmlNode ColNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + SourceColumn.ToString());
                if (ColNode != null)
                {
                    XmlNode Temp = ColNode.SelectSingleNode("ParDesc");
                    // A ParDesc that is empty or only whitespace is ignored: the fixed label stays
                    // and no newline is added before the name text.
                    if (Temp != null && !string.IsNullOrWhiteSpace(Temp.InnerText))
                    {
                        ToolTip = Temp.InnerText;
                        if (SourceColumn % 2 == 0)
                        { // Only columns 2,4,6 so add "summary:"
                            ToolTip += " Summaries";
                        }
                        // The newline puts the name text on a second line. Example: ParDesc "pH"
                        // on column 1 gives "pH", then a newline, then the FLP text.
                        ToolTip += "\n";
                    }
                    XmlNode facName = ColNode.SelectSingleNode("FacName");
                    XmlNode locName = ColNode.SelectSingleNode("LocName");
                    XmlNode parName = ColNode.SelectSingleNode("ParName");
                    // All three name elements must exist. If any is missing, "[blank]" is appended
                    // even when the others hold text. Combined FLP text that is empty or
                    // whitespace also becomes "[blank]".
                    if (facName != null && locName != null && parName != null)
                    {
                        string t = new FLP(facName.InnerText, locName.InnerText, parName.InnerText).ToString();
                        ToolTip += string.IsNullOrWhiteSpace(t) ? "[blank]" : t;
                    }
                    else
                    {
                        ToolTip += "[blank]";
                    }
                }
                else
                {
                    // A missing Column element is treated like blank names: the label is kept and
                    // "[blank]" is appended.
                    ToolTip += "[blank]";
                }
            }
            return ToolTip;
        }

        /// <summary>
        /// Creates a new, empty report source. A Properties block identifies the report type,
        /// release, editor and template. A Data block holds general settings, header sections, six
        /// identical Column elements and Footnotes. Most elements are created empty so that later
        /// path lookups find a node; only a few get default text.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument rptsrc = new XmlDocument();
            XmlNode nCyvaRix = rptsrc.CreateElement("CyvaRix");
            XmlNode nProperties = rptsrc.CreateElement("Properties");
            XmlNode nCurrent = rptsrc.CreateElement("ReportType");
            nCurrent.InnerText = ReportDesc;
            nProperties.AppendChild(nCurrent);
            nCurrent = rptsrc.CreateElement("ReleaseNumber");
            nCurrent.InnerText = ReleaseNum.ToString();
            nProperties.AppendChild(nCurrent);
            nCurrent = rptsrc.CreateElement("Editor");
            nCurrent.InnerText = ReportEditor;
            nProperties.AppendChild(nCurrent);
            nCurrent = rptsrc.CreateElement("Template");
            // The template file name stored here is separate from the path DesignReport and
            // GetReportMap build from GetTemplate() in the lst folder.
            nCurrent.InnerText = "rptWisconsin_WasteDischLongForm.lst";
            nProperties.AppendChild(nCurrent);
            nCyvaRix.AppendChild(nProperties);

            XmlNode nData = rptsrc.CreateElement("Data");
            XmlNode nGeneralProperties = rptsrc.CreateElement("GeneralProperties");
            XmlNode nText = rptsrc.CreateElement("LessThanType");
            // Default LessThanType text. GetFields hands this string to
            // ReportHelpers.GetGenericMethod, which returns the generic method and the PreferNC
            // flag used for daily values.
            nText.InnerText = "0x0FFF0F3F";
            nGeneralProperties.AppendChild(nText);
            // Default page size and offsets. ConvertReport may overwrite them from the old
            // tPercent, tOffsetX and tOffsetY records.
            nText = rptsrc.CreateElement("PageSizePercent");
            nText.InnerText = (100).ToString();
            nGeneralProperties.AppendChild(nText);
            nText = rptsrc.CreateElement("PageXOffset");
            nText.InnerText = 0.ToString();
            nGeneralProperties.AppendChild(nText);
            nText = rptsrc.CreateElement("PageYOffset");
            nText.InnerText = 0.ToString();
            nGeneralProperties.AppendChild(nText);
            // These three are left empty. GetVariables uses them as fill-in texts when a limit or
            // statistic is not given, so a new report shows blanks in those slots until the user
            // enters text.
            nGeneralProperties.AppendChild(rptsrc.CreateElement("NoPermitLimit"));
            nGeneralProperties.AppendChild(rptsrc.CreateElement("PermitNotReq"));
            nGeneralProperties.AppendChild(rptsrc.CreateElement("SampleNotReq"));
            // "0" by default. The text is passed through unchanged as the PrintFootnotesPage
            // variable for the template to read.
            nText = rptsrc.CreateElement("PrintFootnotesPage");
            nText.InnerText = 0.ToString();
            nGeneralProperties.AppendChild(nText);
            nData.AppendChild(nGeneralProperties);

            XmlNode nGeneralInformation = rptsrc.CreateElement("GeneralInformation");
            nGeneralInformation.AppendChild(rptsrc.CreateElement("FacilityName"));
            nGeneralInformation.AppendChild(rptsrc.CreateElement("ContactAddress"));
            nGeneralInformation.AppendChild(rptsrc.CreateElement("FacilityContact"));
            nGeneralInformation.AppendChild(rptsrc.CreateElement("PhoneNumber"));
            nGeneralInformation.AppendChild(rptsrc.CreateElement("FormDueDate"));
            nGeneralInformation.AppendChild(rptsrc.CreateElement("PermitNumber"));
            nGeneralInformation.AppendChild(rptsrc.CreateElement("FirstPageNum"));
            nGeneralInformation.AppendChild(rptsrc.CreateElement("TotalPages"));
            nData.AppendChild(nGeneralInformation);

            XmlNode n2CFODNRUseOnly = rptsrc.CreateElement("ForDNRUseOnly");
            n2CFODNRUseOnly.AppendChild(rptsrc.CreateElement("DOC"));
            n2CFODNRUseOnly.AppendChild(rptsrc.CreateElement("FIN"));
            n2CFODNRUseOnly.AppendChild(rptsrc.CreateElement("FID"));
            n2CFODNRUseOnly.AppendChild(rptsrc.CreateElement("Region"));
            n2CFODNRUseOnly.AppendChild(rptsrc.CreateElement("PermitDrafter"));
            n2CFODNRUseOnly.AppendChild(rptsrc.CreateElement("Reviewer"));
            n2CFODNRUseOnly.AppendChild(rptsrc.CreateElement("Office"));
            nData.AppendChild(n2CFODNRUseOnly);

            // Exactly six columns are created. GetToolTip, GetVariables, GetFields, ConvertReport
            // and GetExportData all expect Column1 to Column6, so a seventh column would need
            // changes in every one of those methods and in the dialog lists.
            for (Int32 i = 1; i <= 6; i++)
            {
                XmlNode nColumnGeneral = rptsrc.CreateElement("Column" + i.ToString());
                // FacName, LocName and ParName identify the data series for the column.
                // GetVariables and GetFields pass them to dataLP.IsValidLP, and GetToolTip
                // combines them into FLP text.
                nColumnGeneral.AppendChild(rptsrc.CreateElement("FacName"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("LocName"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("ParName"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("SamplePoint"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("Parameter"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("SampPointDesc"));
                // ParDesc is also used as the tooltip heading for the column's navigation pages.
                nColumnGeneral.AppendChild(rptsrc.CreateElement("ParDesc"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("Units"));
                // Decimal holds the digit count used to round the column's values. An empty or
                // non-numeric value parses to 0 in GetVariables and GetFields.
                nColumnGeneral.AppendChild(rptsrc.CreateElement("Decimal"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("SampleType"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("Frequency"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("Footnotes"));
                // ShowTotal, MonthAvg, DailyMax, DailyMin and WeeklyAvg are flags. GetVariables
                // treats a flag as on only when its text is exactly "1"; an empty element counts
                // as off.
                nColumnGeneral.AppendChild(rptsrc.CreateElement("ShowTotal"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("MonthAvg"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("MonthAvgLimit"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("BlanksAsZero"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("DailyMax"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("DailyMaxLimit"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("DailyMin"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("DailyMinLimit"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("WeeklyAvg"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("WeeklyAvgLimit"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("LimitOfDetection"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("LimitOfQuantitation"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("QCExceedance"));
                nColumnGeneral.AppendChild(rptsrc.CreateElement("LabCertificationNo"));
                nData.AppendChild(nColumnGeneral);
            }

            // GetVariables reads the Footnotes children with SelectSingleNode(...).InnerText, so
            // these five elements must exist or that call throws NullReferenceException.
            XmlNode n5Footnotes = rptsrc.CreateElement("Footnotes");
            n5Footnotes.AppendChild(rptsrc.CreateElement("Footnote"));
            n5Footnotes.AppendChild(rptsrc.CreateElement("GeneralRemarks"));
            n5Footnotes.AppendChild(rptsrc.CreateElement("LaboratoryComments"));
            n5Footnotes.AppendChild(rptsrc.CreateElement("ReturnFormTo"));
            n5Footnotes.AppendChild(rptsrc.CreateElement("CertificateNumber"));
            nData.AppendChild(n5Footnotes);
            nCyvaRix.AppendChild(nData);

            rptsrc.AppendChild(nCyvaRix);
            return rptsrc;
        }

        /// <summary>
        /// Turns a filled ReportMap into one XML document. Report-level values come from
        /// map.Variables. Each column then gets a C1 to C6 element holding its statistics and a
        /// Daily list of per-row values taken from the map's first field list. Returns a single
        /// entry whose key is the built file name and whose value is the XML text. Every variable
        /// name read below must have been added by GetVariables.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            string FileName = BuildFileName(ExportFileNames[0], ReportDate, ExportIncludeNames[0]);
            // DateTime.MinValue means no print date was supplied, and the current time is used
            // instead.
            if (PrintDate == DateTime.MinValue)
            {
                PrintDate = DateTime.Now;
            }

            Dictionary<string, string> returnlist = new Dictionary<string, string>();
            LLDataItemCollection vars = map.Variables;
            XmlDocument xml = new XmlDocument();


            XmlNode report = xml.CreateElement("report");
            XmlAttribute timestamp = xml.CreateAttribute("datetime");
            // The datetime attribute always records the moment of export, independent of both
            // ReportDate and PrintDate.
            timestamp.InnerText = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now);
            XmlAttribute rptid = xml.CreateAttribute("id");
            rptid.InnerText = "rptWisconsin_WasteDischLongForm";
            report.Attributes.Append(timestamp);
            report.Attributes.Append(rptid);

            XmlNode enddate = xml.CreateElement("EndDate");
            // EndDate is the last day of the report month at midnight. For example, a report date
            // anywhere in a 30-day month gives day 30, whatever day ReportDate itself holds.
            enddate.InnerText = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(ReportDate.Year, ReportDate.Month, DateTimeEx.LengthOfMonth(ReportDate)));
            report.AppendChild(enddate);

            XmlNode printdate = xml.CreateElement("PrintDate");
            printdate.InnerText = DateTimeEx.ToYYYYMMDDHHMM(PrintDate);
            report.AppendChild(printdate);

            XmlNode reportdate = xml.CreateElement("ReportDate");
            reportdate.InnerText = DateTimeEx.ToYYYYMMDDHHMM(ReportDate);
            report.AppendChild(reportdate);

            // Export element names differ from the variable names they read (Address from
            // ContactAddress, District from ReturnFormTo, Remark from GeneralRemarks, Comment from
            // LaboratoryComments). Renaming a variable in GetVariables therefore means updating
            // the matching string here.
            XmlNode addr = xml.CreateElement("Address");
            addr.InnerText = vars["ContactAddress"].Value;
            report.AppendChild(addr);

            XmlNode cert = xml.CreateElement("Certificate");
            cert.InnerText = vars["CertificateNumber"].Value;
            report.AppendChild(cert);

            XmlNode comment = xml.CreateElement("Comment");
            comment.InnerText = vars["LaboratoryComments"].Value;
            report.AppendChild(comment);

            XmlNode contact = xml.CreateElement("Contact");
            contact.InnerText = vars["FacilityContact"].Value;
            report.AppendChild(contact);

            XmlNode district = xml.CreateElement("District");
            district.InnerText = vars["ReturnFormTo"].Value;
            report.AppendChild(district);

            XmlNode doc = xml.CreateElement("Doc");
            doc.InnerText = vars["DOC"].Value;
            report.AppendChild(doc);

            XmlNode drafter = xml.CreateElement("Drafter");
            drafter.InnerText = vars["PermitDrafter"].Value;
            report.AppendChild(drafter);

            XmlNode facility = xml.CreateElement("Facility");
            facility.InnerText = vars["FacilityName"].Value;
            report.AppendChild(facility);

            XmlNode fid = xml.CreateElement("Fid");
            fid.InnerText = vars["FID"].Value;
            report.AppendChild(fid);

            XmlNode fin = xml.CreateElement("Fin");
            fin.InnerText = vars["FIN"].Value;
            report.AppendChild(fin);

            XmlNode footnotes = xml.CreateElement("Footnotes");
            footnotes.InnerText = vars["Footnote"].Value;
            report.AppendChild(footnotes);

            // The three fill-in texts from the general properties are exported as NoLimitText,
            // PerNotReqText and SamNotReqText, taken from the NoPermitLimit, PermitNotReq and
            // SampleNotReq variables.
            XmlNode nolimit = xml.CreateElement("NoLimitText");
            nolimit.InnerText = vars["NoPermitLimit"].Value;
            report.AppendChild(nolimit);

            XmlNode office = xml.CreateElement("Office");
            office.InnerText = vars["Office"].Value;
            report.AppendChild(office);

            XmlNode permitnum = xml.CreateElement("PermitNum");
            permitnum.InnerText = vars["PermitNumber"].Value;
            report.AppendChild(permitnum);

            XmlNode pernotreq = xml.CreateElement("PerNotReqText");
            pernotreq.InnerText = vars["PermitNotReq"].Value;
            report.AppendChild(pernotreq);

            XmlNode phone = xml.CreateElement("Phone");
            phone.InnerText = vars["PhoneNumber"].Value;
            report.AppendChild(phone);

            XmlNode region = xml.CreateElement("Region");
            region.InnerText = vars["Region"].Value;
            report.AppendChild(region);

            XmlNode remark = xml.CreateElement("Remark");
            remark.InnerText = vars["GeneralRemarks"].Value;
            report.AppendChild(remark);

            XmlNode reviewer = xml.CreateElement("Reviewer");
            reviewer.InnerText = vars["Reviewer"].Value;
            report.AppendChild(reviewer);

            XmlNode samnotreq = xml.CreateElement("SamNotReqText");
            samnotreq.InnerText = vars["SampleNotReq"].Value;
            report.AppendChild(samnotreq);

            // One element per column, named C1 to C6. Variable keys are built as "C{x}.Name" to
            // match GetVariables, so for x = 3 the next lookup reads "C3.Count".
            for (int x = 1; x <= 6; x++)
            {
                XmlNode colHead = xml.CreateElement(string.Format("C{0}", x));

                XmlNode count = xml.CreateElement("Count");
                count.InnerText = vars[string.Format("C{0}.Count", x)].Value;
                colHead.AppendChild(count);

                XmlNode dailymax = xml.CreateElement("DailyMax");
                dailymax.InnerText = vars[string.Format("C{0}.DailyMax", x)].Value;
                colHead.AppendChild(dailymax);

                XmlNode dailymaxlimit = xml.CreateElement("DailyMaxLimit");
                dailymaxlimit.InnerText = vars[string.Format("C{0}.DailyMaxLimit", x)].Value;
                colHead.AppendChild(dailymaxlimit);

                XmlNode dailymin = xml.CreateElement("DailyMin");
                dailymin.InnerText = vars[string.Format("C{0}.DailyMin", x)].Value;
                colHead.AppendChild(dailymin);

                XmlNode dailyminlimit = xml.CreateElement("DailyMinLimit");
                dailyminlimit.InnerText = vars[string.Format("C{0}.DailyMinLimit", x)].Value;
                colHead.AppendChild(dailyminlimit);

                // DMaxEx, DMinEx, MAvgEx and WAvgEx carry the exceedance text from GetVariables.
                // That text is empty when the matching limit was not set.
                XmlNode dmax = xml.CreateElement("DMaxEx");
                dmax.InnerText = vars[string.Format("C{0}.DMaxEx", x)].Value;
                colHead.AppendChild(dmax);

                XmlNode dmin = xml.CreateElement("DMinEx");
                dmin.InnerText = vars[string.Format("C{0}.DMinEx", x)].Value;
                colHead.AppendChild(dmin);

                XmlNode fn = xml.CreateElement("Footnotes");
                fn.InnerText = vars[string.Format("C{0}.Footnotes", x)].Value;
                colHead.AppendChild(fn);

                XmlNode fr = xml.CreateElement("Frequency");
                fr.InnerText = vars[string.Format("C{0}.Frequency", x)].Value;
                colHead.AppendChild(fr);

                XmlNode lab = xml.CreateElement("LabCert");
                lab.InnerText = vars[string.Format("C{0}.LabCertificationNo", x)].Value;
                colHead.AppendChild(lab);

                XmlNode lod = xml.CreateElement("LOD");
                lod.InnerText = vars[string.Format("C{0}.LimitOfDetection", x)].Value;
                colHead.AppendChild(lod);

                XmlNode loq = xml.CreateElement("LOQ");
                loq.InnerText = vars[string.Format("C{0}.LimitOfQuantitation", x)].Value;
                colHead.AppendChild(loq);

                XmlNode mavgex = xml.CreateElement("MAvgEx");
                mavgex.InnerText = vars[string.Format("C{0}.MAvgEx", x)].Value;
                colHead.AppendChild(mavgex);

                XmlNode monthavg = xml.CreateElement("MonthAvg");
                monthavg.InnerText = vars[string.Format("C{0}.MonthAvg", x)].Value;
                colHead.AppendChild(monthavg);

                XmlNode monthavglimit = xml.CreateElement("MonthAvgLimit");
                monthavglimit.InnerText = vars[string.Format("C{0}.MonthAvgLimit", x)].Value;
                colHead.AppendChild(monthavglimit);

                XmlNode monthtotal = xml.CreateElement("MonthTotal");
                monthtotal.InnerText = vars[string.Format("C{0}.MonthTotal", x)].Value;
                colHead.AppendChild(monthtotal);

                // Several columns export under different names: ParNum from Parameter, ParNumHdr
                // from ParDesc, SamPt from SamplePoint, SamPtHdr from SampPointDesc, LabCert from
                // LabCertificationNo, LOD and LOQ from the limit fields, and QxExceed from
                // QCExceedance.
                XmlNode parNum = xml.CreateElement("ParNum");
                parNum.InnerText = vars[string.Format("C{0}.Parameter", x)].Value;
                colHead.AppendChild(parNum);

                XmlNode parNumHdr = xml.CreateElement("ParNumHdr");
                parNumHdr.InnerText = vars[string.Format("C{0}.ParDesc", x)].Value;
                colHead.AppendChild(parNumHdr);

                XmlNode qxexceed = xml.CreateElement("QxExceed");
                qxexceed.InnerText = vars[string.Format("C{0}.QCExceedance", x)].Value;
                colHead.AppendChild(qxexceed);

                XmlNode sampletype = xml.CreateElement("SampleType");
                sampletype.InnerText = vars[string.Format("C{0}.SampleType", x)].Value;
                colHead.AppendChild(sampletype);

                XmlNode samPt = xml.CreateElement("SamPt");
                samPt.InnerText = vars[string.Format("C{0}.SamplePoint", x)].Value;
                colHead.AppendChild(samPt);

                XmlNode samPtHdr = xml.CreateElement("SamPtHdr");
                samPtHdr.InnerText = vars[string.Format("C{0}.SampPointDesc", x)].Value;
                colHead.AppendChild(samPtHdr);

                XmlNode units = xml.CreateElement("Units");
                units.InnerText = vars[string.Format("C{0}.Units", x)].Value;
                colHead.AppendChild(units);

                XmlNode WAvgEx = xml.CreateElement("WAvgEx");
                WAvgEx.InnerText = vars[string.Format("C{0}.WAvgEx", x)].Value;
                colHead.AppendChild(WAvgEx);

                // The four weekly averages come from the WeekAvg1 to WeekAvg4 variables, which
                // GetVariables fills from separate weekly formula calls.
                XmlNode weekavg1 = xml.CreateElement("WeekAvg1");
                weekavg1.InnerText = vars[string.Format("C{0}.WeekAvg1", x)].Value;
                colHead.AppendChild(weekavg1);

                XmlNode weekavg2 = xml.CreateElement("WeekAvg2");
                weekavg2.InnerText = vars[string.Format("C{0}.WeekAvg2", x)].Value;
                colHead.AppendChild(weekavg2);

                XmlNode weekavg3 = xml.CreateElement("WeekAvg3");
                weekavg3.InnerText = vars[string.Format("C{0}.WeekAvg3", x)].Value;
                colHead.AppendChild(weekavg3);

                XmlNode weekavg4 = xml.CreateElement("WeekAvg4");
                weekavg4.InnerText = vars[string.Format("C{0}.WeekAvg4", x)].Value;
                colHead.AppendChild(weekavg4);

                // The element is WeekAvgLimit, but the variable it reads is WeeklyAvgLimit.
                XmlNode weekavglimit = xml.CreateElement("WeekAvgLimit");
                weekavglimit.InnerText = vars[string.Format("C{0}.WeeklyAvgLimit", x)].Value;
                colHead.AppendChild(weekavglimit);

                XmlNode daily = xml.CreateElement("Daily");
                // fields big time for loop start
                List<LLDataItemCollection>[] allfields = map.Fields.ToArray();
                // Only allfields[0] is read. Each row in it becomes one row element with a
                // zero-based, four-digit id, so the sixth row gets "0005". With no field lists,
                // Daily stays empty but is still appended to the column.
                if (allfields.Length > 0)
                {
                    int rowcount = 0;
                    foreach (LLDataItemCollection row in allfields[0])
                    {
                        XmlNode rowHead = xml.CreateElement("row");
                        XmlAttribute myatt = xml.CreateAttribute("id");
                        myatt.InnerText = string.Format("{0:D4}", rowcount);
                        rowHead.Attributes.Append(myatt);
                        // Each row must carry a C{x}.Daily item. GetFields adds one for all six
                        // columns on every row, including the Position 0 placeholder rows.
                        rowHead.InnerText = row[string.Format("C{0}.Daily", x)].Value;
                        daily.AppendChild(rowHead);
                        rowcount++;
                    }
                }
                //fields big time for loop end
                colHead.AppendChild(daily);

                report.AppendChild(colHead);
            }
            xml.AppendChild(report);

            // No XML declaration node was added, so the text starts directly with the report
            // element.
            returnlist.Add(FileName, xml.InnerXml);
            return returnlist;
        }
        /// <summary>
        /// Opens the List &amp; Label designer on this report's template, with sample data for the
        /// current month so the layout can be edited against real variable and field names. Does
        /// nothing when ReportSource is null. A missing template file is logged and shown to the
        /// user, and the designer is not opened.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template path is the lst folder beside the executable joined with
                // GetTemplate(), the same path GetReportMap uses.
                string TemplateFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(TemplateFile))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Variables are built for the first of this month with today as the print
                        // date. Fields use Position 0, which in GetFields yields empty Daily
                        // placeholders, so the designer sees every field name without reading
                        // daily data.
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
                        AddVariablesToLL(vars, LL);

                        // The title combines a fixed label with ReportDesc. LlProject.List opens
                        // the template as a list project.
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, TemplateFile);
                        // The cursor is reset both here and in the catch block, because the
                        // finally block only removes files.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort is passed to LlPrintAbort. User aborts, licence violations
                        // and EntryPointNotFoundException are not shown; every other exception
                        // goes to ErrorHandler.Show with the template path in the message.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is System.EntryPointNotFoundException))
                        {
                            // Backslashes in the path are shown as forward slashes in the message
                            // text.
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, TemplateFile.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    { // Delete temp files.
                        // Runs whether the designer succeeded or failed. The four side files share
                        // the template's name with other extensions. File.Delete does not throw
                        // when the file is absent, only when the path or access is a problem.
                        File.Delete(Path.ChangeExtension(TemplateFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(TemplateFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(TemplateFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(TemplateFile, ".ll"));
                    }
                }
                else
                {
                    // The failure is first written to the error log with a tab after the
                    // timestamp, then shown in a message box titled "Cannot Print Report".
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, TemplateFile));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", TemplateFile), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Builds the data map used for printing and export: the template path, one set of
        /// variables, and one fields row per calendar day of the report month. With no ReportSource
        /// the map is returned empty apart from its name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // A default ReportDate becomes the first of the current month, and any other date
                // moves to day 1 of its month. A default PrintDate becomes today. Example: any day
                // in a 28-day month becomes day 1, and the loop below adds 28 rows.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;
                try
                {
                    string TemplateFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(TemplateFile);

                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Position i is the day number, running from 1 to the month length. It starts
                    // at 1 because Position 0 means placeholder fields in GetFields.
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                    {
                        map.AddFieldsRow(GetFields(ReportDate, i));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged with its full text, and the partly filled map is
                    // still returned. Callers then get whatever variables and rows were added
                    // before the failure.
                    ErrorHandler.WriteError(string.Format("Error in rptWisconsin_WasteDischLongForm::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return map;
        }

        /// <summary>
        /// Produces every variable the template and the export read. First come the dates, fill-in
        /// texts and header sections. Then, per column, come its settings, limit texts, monthly and
        /// weekly statistics and exceedance text. Footnote texts come last. Statistics come from
        /// dataFormula.GetValue, evaluated in a context for the column's facility, location and
        /// parameter, anchored on the first of the report month.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection returnvars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Statistics start from day 1 of the month, whatever day ReportDate carries, so
            // callers other than GetReportMap get the same results.
            DateTime BeginDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // These three texts fill the limit and statistic slots below when a value is not given
            // or not requested.
            string NoPermitLimit = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/NoPermitLimit");
            string PermitNotReq = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PermitNotReq");
            string SampleNotReq = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/SampleNotReq");

            // ToYYYYMMDDHHMM is cut to its first eight characters, the YYYYMMDD part, before being
            // passed as a DateTime variable.
            returnvars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.DateTime));
            returnvars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.DateTime));

            returnvars.Add(new LLDataItem("NoPermitLimit", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/NoPermitLimit")));
            returnvars.Add(new LLDataItem("PermitNotReq", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PermitNotReq")));
            returnvars.Add(new LLDataItem("SampleNotReq", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/SampleNotReq")));
            returnvars.Add(new LLDataItem("PrintFootnotesPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PrintFootnotesPage")));

            returnvars.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            returnvars.Add(new LLDataItem("ContactAddress", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/ContactAddress")));
            returnvars.Add(new LLDataItem("FacilityContact", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityContact")));
            returnvars.Add(new LLDataItem("PhoneNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PhoneNumber")));
            // FormDueDate is typed as DateTime. ConvertReport fills it with a short date string,
            // or with an empty string when the old date was unusable.
            returnvars.Add(new LLDataItem("FormDueDate", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FormDueDate"), LlFieldType.DateTime));
            returnvars.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            returnvars.Add(new LLDataItem("FirstPageNum", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FirstPageNum")));
            returnvars.Add(new LLDataItem("TotalPages", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/TotalPages")));

            returnvars.Add(new LLDataItem("DOC", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/ForDNRUseOnly/DOC")));
            returnvars.Add(new LLDataItem("FIN", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/ForDNRUseOnly/FIN")));
            returnvars.Add(new LLDataItem("FID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/ForDNRUseOnly/FID")));
            returnvars.Add(new LLDataItem("Region", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/ForDNRUseOnly/Region")));
            returnvars.Add(new LLDataItem("PermitDrafter", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/ForDNRUseOnly/PermitDrafter")));
            returnvars.Add(new LLDataItem("Reviewer", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/ForDNRUseOnly/Reviewer")));
            returnvars.Add(new LLDataItem("Office", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/ForDNRUseOnly/Office")));

            for (int i = 1; i <= 6; i++)
            {
                // The three name strings are used twice: as plain variables, and to build the
                // statistics context and the dataLP.IsValidLP check below.
                string facname = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/FacName", i));
                string locname = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/LocName", i));
                string parname = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/ParName", i));
                string strDecimal = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Decimal", i));

                // First initialize all column data and only process calculations if need to.
                returnvars.Add(new LLDataItem(string.Format("C{0}.FacName", i), facname));
                returnvars.Add(new LLDataItem(string.Format("C{0}.LocName", i), locname));
                returnvars.Add(new LLDataItem(string.Format("C{0}.ParName", i), parname));
                returnvars.Add(new LLDataItem(string.Format("C{0}.SamplePoint", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/SamplePoint", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.Parameter", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Parameter", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.SampPointDesc", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/SampPointDesc", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.ParDesc", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/ParDesc", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.Units", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Units", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.Decimal", i), strDecimal));
                // TryParse leaves iDecimal at 0 when Decimal is empty or not a number, so the
                // format becomes "%.0f"; a value of "2" gives "%.2f". The same count rounds every
                // statistic below.
                int iDecimal;
                int.TryParse(strDecimal, out iDecimal);
                returnvars.Add(new LLDataItem(string.Format("C{0}.Format", i), string.Format("%.{0}f", iDecimal)));
                returnvars.Add(new LLDataItem(string.Format("C{0}.SampleType", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/SampleType", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.Frequency", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Frequency", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.Footnotes", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Footnotes", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.LimitOfDetection", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/LimitOfDetection", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.LimitOfQuantitation", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/LimitOfQuantitation", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.QCExceedance", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/QCExceedance", i))));
                returnvars.Add(new LLDataItem(string.Format("C{0}.LabCertificationNo", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/LabCertificationNo", i))));

                // One context per column is shared by all the monthly and weekly calls below. It
                // uses TypedData.GenericMethod.Default, while GetFields uses the method derived
                // from LessThanType.
                dataFormula.Context statsContext = new dataFormula.Context(facname, locname, parname, BeginDate, TypedData.GenericMethod.Default);

                // IsValid gates every computed value. When it is false, each limit text, statistic
                // and exceedance text for the column is the empty string, and Count gets
                // TypedData.Blank's text.
                bool IsValid = (dataLP.IsValidLP(facname, locname, parname));
                bool IsFecal = dataParameter.IsFecal(parname);
                // Flags count as on only when the stored text is exactly "1". Any other text,
                // "True" included, is off.
                bool BlanksAsZero = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/BlanksAsZero", i)) == "1";

                bool ShowTotal = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/ShowTotal", i)) == "1";

                bool ShowMonthAvg = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/MonthAvg", i)) == "1";
                string MonthAvgLimit = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/MonthAvgLimit", i));

                bool ShowDailyMax = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/DailyMax", i)) == "1";
                string DailyMaxLimit = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/DailyMaxLimit", i));

                bool ShowDailyMin = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/DailyMin", i)) == "1";
                string DailyMinLimit = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/DailyMinLimit", i));

                bool ShowWeekAvg = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/WeeklyAvg", i)) == "1";
                string WeekAvgLimit = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/WeeklyAvgLimit", i));

                // Limit text rule, repeated for each of the four limits. An entered limit wins.
                // Otherwise the NoPermitLimit text is used if that statistic is shown, and the
                // PermitNotReq text if it is not. Example: an empty MonthAvgLimit with MonthAvg
                // "1" yields the NoPermitLimit text.
                string val = "";
                if (IsValid)
                {
                    if (!string.IsNullOrEmpty(MonthAvgLimit))
                    {
                        val = MonthAvgLimit;
                    }
                    else
                    {
                        val = (ShowMonthAvg) ? NoPermitLimit : PermitNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.MonthAvgLimit", i), val));

                val = "";
                if (IsValid)
                {
                    if (!string.IsNullOrEmpty(DailyMaxLimit))
                    {
                        val = DailyMaxLimit;
                    }
                    else
                    {
                        val = (ShowDailyMax) ? NoPermitLimit : PermitNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.DailyMaxLimit", i), val));

                val = "";
                if (IsValid)
                {
                    if (!string.IsNullOrEmpty(DailyMinLimit))
                    {
                        val = DailyMinLimit;
                    }
                    else
                    {
                        val = (ShowDailyMin) ? NoPermitLimit : PermitNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.DailyMinLimit", i), val));

                val = "";
                if (IsValid)
                {
                    if (!string.IsNullOrEmpty(WeekAvgLimit))
                    {
                        val = WeekAvgLimit;
                    }
                    else
                    {
                        val = (ShowWeekAvg) ? NoPermitLimit : PermitNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.WeeklyAvgLimit", i), val));

                // Count uses m_count over the month and is computed for every valid column; no
                // show flag controls it. result is reused for each statistic below.
                TypedData result = (IsValid) ? dataFormula.GetValue("m_count(lp(~,~),0)", statsContext, true, false) : TypedData.Blank;
                returnvars.Add(new LLDataItem(string.Format("C{0}.Count", i), result.ToString()));

                // Statistic rule, repeated below. For a valid column with its flag on, the formula
                // result is used: "*" when the result is TNTC, otherwise the value rounded to
                // iDecimal. For a valid column with the flag off, the SampleNotReq text is used.
                val = "";
                if (IsValid)
                {
                    if (ShowMonthAvg)
                    {
                        // The last argument is built from IsFecal, inserted as its bool text, and
                        // BlanksAsZero, inserted as "1" or "0" into the if. Daily max, min and
                        // total pass 0 in that place, so neither flag affects them.
                        result = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,0,0,add({0},if({1},mul(256,7),0)))", IsFecal, BlanksAsZero ? "1" : "0"), statsContext, true, false);

                        if (result.IsTNTC())
                        {
                            val = "*";
                        }
                        else
                        {
                            // DecimalPlaces is set only on the non-TNTC branch, just before
                            // conversion to text, so "*" is never rounded.
                            result.DecimalPlaces = iDecimal;
                            val = result.ToString();
                        }
                    }
                    else
                    {
                        val = SampleNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.MonthAvg", i), val));

                val = "";
                if (IsValid)
                {
                    if (ShowDailyMax)
                    {
                        // m_max, m_min and m_sum2 take the same argument list 0,0,0,0 and differ
                        // only in the function name.
                        result = dataFormula.GetValue(string.Format("m_max(lp(~,~),0,0,0,0)"), statsContext, true, false);
                        if (result.IsTNTC())
                        {
                            val = "*";
                        }
                        else
                        {
                            result.DecimalPlaces = iDecimal;
                            val = result.ToString();
                        }
                    }
                    else
                    {
                        val = SampleNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.DailyMax", i), val));

                val = "";
                if (IsValid)
                {
                    if (ShowDailyMin)
                    {
                        result = dataFormula.GetValue(string.Format("m_min(lp(~,~),0,0,0,0)"), statsContext, true, false);
                        if (result.IsTNTC())
                        {
                            val = "*";
                        }
                        else
                        {
                            result.DecimalPlaces = iDecimal;
                            val = result.ToString();
                        }
                    }
                    else
                    {
                        val = SampleNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.DailyMin", i), val));

                val = "";
                if (IsValid)
                {
                    if (ShowTotal)
                    {
                        // MonthTotal is controlled by ShowTotal and has no limit text or
                        // exceedance text of its own.
                        result = dataFormula.GetValue(string.Format("m_sum2(lp(~,~),0,0,0,0)"), statsContext, true, false);
                        if (result.IsTNTC())
                        {
                            val = "*";
                        }
                        else
                        {
                            result.DecimalPlaces = iDecimal;
                            val = result.ToString();
                        }
                    }
                    else
                    {
                        val = SampleNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.MonthTotal", i), val));

                val = "";
                if (IsValid)
                {
                    if (ShowWeekAvg)
                    {
                        // The four weekly calls differ only in the third argument, 1 to 4, which
                        // pairs with WeekAvg1 to WeekAvg4. The fourth argument is 3 where the
                        // monthly calls pass 0.
                        result = dataFormula.GetValue(string.Format("w_avg(lp(~,~),0,1,3,add({0},if({1},mul(256,7),0)))", IsFecal, BlanksAsZero ? "1" : "0"), statsContext, true, false);
                        if (result.IsTNTC())
                        {
                            val = "*";
                        }
                        else
                        {
                            result.DecimalPlaces = iDecimal;
                            val = result.ToString();
                        }
                    }
                    else
                    {
                        val = SampleNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.WeekAvg1", i), val));

                val = "";
                if (IsValid)
                {
                    if (ShowWeekAvg)
                    {
                        result = dataFormula.GetValue(string.Format("w_avg(lp(~,~),0,2,3,add({0},if({1},mul(256,7),0)))", IsFecal, BlanksAsZero ? "1" : "0"), statsContext, true, false);
                        if (result.IsTNTC())
                        {
                            val = "*";
                        }
                        else
                        {
                            result.DecimalPlaces = iDecimal;
                            val = result.ToString();
                        }
                    }
                    else
                    {
                        val = SampleNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.WeekAvg2", i), val));

                val = "";
                if (IsValid)
                {
                    if (ShowWeekAvg)
                    {
                        result = dataFormula.GetValue(string.Format("w_avg(lp(~,~),0,3,3,add({0},if({1},mul(256,7),0)))", IsFecal, BlanksAsZero ? "1" : "0"), statsContext, true, false);
                        if (result.IsTNTC())
                        {
                            val = "*";
                        }
                        else
                        {
                            result.DecimalPlaces = iDecimal;
                            val = result.ToString();
                        }
                    }
                    else
                    {
                        val = SampleNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.WeekAvg3", i), val));

                val = "";
                if (IsValid)
                {
                    if (ShowWeekAvg)
                    {
                        result = dataFormula.GetValue(string.Format("w_avg(lp(~,~),0,4,3,add({0},if({1},mul(256,7),0)))", IsFecal, BlanksAsZero ? "1" : "0"), statsContext, true, false);
                        if (result.IsTNTC())
                        {
                            val = "*";
                        }
                        else
                        {
                            result.DecimalPlaces = iDecimal;
                            val = result.ToString();
                        }
                    }
                    else
                    {
                        val = SampleNotReq;
                    }
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.WeekAvg4", i), val));

                val = "";
                // The limit text is inserted into the formula exactly as entered, so it must be
                // text the formula parser accepts. Example: a MonthAvgLimit of "30" makes the call
                // end in ",30))".
                if (IsValid && !string.IsNullOrEmpty(MonthAvgLimit))
                {
                    // Each exceedance flag is computed only when its limit is set; with no limit
                    // the flag stays empty.
                    val = dataFormula.GetValue(string.Format("nonblank(v_avg(lp(~,~),0,0,0,add({0},if({1},mul(256,7),0)),{2}))", IsFecal, BlanksAsZero ? "1" : "0", MonthAvgLimit),
                        statsContext, true, false).ToStringFull();
                }
                // Exceedance values use ToStringFull rather than ToString, and no DecimalPlaces is
                // set on them.
                returnvars.Add(new LLDataItem(string.Format("C{0}.MAvgEx", i), val));

                val = "";
                if (IsValid && !string.IsNullOrEmpty(DailyMaxLimit))
                {
                    // Daily max and min exceedance pass 0 in the flag position, matching their
                    // statistics, so IsFecal and BlanksAsZero play no part.
                    val = dataFormula.GetValue(string.Format("nonblank(v_max(lp(~,~),0,0,0,0,{0}))", DailyMaxLimit), statsContext, true, false).ToStringFull();
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.DMaxEx", i), val));

                val = "";
                if (IsValid && !string.IsNullOrEmpty(DailyMinLimit))
                {
                    val = dataFormula.GetValue(string.Format("nonblank(v_min(lp(~,~),0,0,0,0,{0}))", DailyMinLimit), statsContext, true, false).ToStringFull();
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.DMinEx", i), val));

                val = "";
                // The weekly check also requires ShowWeekAvg. It calls v_max with week argument 1
                // and has no nonblank wrapper, unlike the other three checks.
                if (IsValid && ShowWeekAvg && !string.IsNullOrEmpty(WeekAvgLimit))
                {
                    val = dataFormula.GetValue(string.Format("v_max(lp(~,~),0,1,3,add({0},if({1},mul(256,7),0)),{2})", IsFecal, BlanksAsZero ? "1" : "0", WeekAvgLimit),
                        statsContext, true, false).ToStringFull();
                }
                returnvars.Add(new LLDataItem(string.Format("C{0}.WAvgEx", i), val));
            }

            // These five nodes are read directly, so they must exist in the report source
            // (GetNewReportSource creates them) or InnerText throws NullReferenceException.
            returnvars.Add(new LLDataItem("Footnote", ReportSource.SelectSingleNode("CyvaRix/Data/Footnotes/Footnote").InnerText));
            returnvars.Add(new LLDataItem("GeneralRemarks", ReportSource.SelectSingleNode("CyvaRix/Data/Footnotes/GeneralRemarks").InnerText));
            returnvars.Add(new LLDataItem("LaboratoryComments", ReportSource.SelectSingleNode("CyvaRix/Data/Footnotes/LaboratoryComments").InnerText));
            returnvars.Add(new LLDataItem("ReturnFormTo", ReportSource.SelectSingleNode("CyvaRix/Data/Footnotes/ReturnFormTo").InnerText));
            returnvars.Add(new LLDataItem("CertificateNumber", ReportSource.SelectSingleNode("CyvaRix/Data/Footnotes/CertificateNumber").InnerText));

            return returnvars;
        }

        /// <summary>
        /// Returns one fields row. With Position 0 it holds six empty C1 to C6.Daily items as
        /// placeholders for the designer. Otherwise it holds the value for day Position of the
        /// report month for each column.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection returnvals = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position == 0)
            {
                for (Int32 i = 1; i <= 6; i++)
                {
                    returnvals.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                }
            }
            else
            {
                // Position must be a valid day of the month. The DateTime constructor throws
                // ArgumentOutOfRangeException for, say, 31 in a 30-day month. GetReportMap keeps
                // it in range by looping only to LengthOfMonth.
                DateTime Date = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (Int32 i = 1; i <= 6; i++)
                {
                    // The name nodes are read directly, so a missing Column element or name child
                    // throws NullReferenceException here. GetVariables reads the same names
                    // through SelectNodeTextOrReportError.
                    string FacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
                    string LocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
                    string ParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;
                    int Decimal;
                    // A failed parse leaves Decimal at 0, so the values are shown with no decimal
                    // places.
                    int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Decimal", i)), out Decimal);

                    bool PreferNC = false;
                    // LessThanType is re-read and converted for every column. GetGenericMethod
                    // returns PreferNC through the out parameter.
                    TypedData.GenericMethod g = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out PreferNC);

                    dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, Date, g);

                    // Unlike GetVariables, this evaluation passes false as the third argument and
                    // uses the method from LessThanType. An invalid combination gives
                    // TypedData.Blank.
                    TypedData value = dataLP.IsValidLP(FacName, LocName, ParName) ? dataFormula.GetValue("LP(~,~,2)", context, false, false) : TypedData.Blank;

                    // A TNTC value is written as "*" without rounding, the same convention the
                    // monthly statistics use.
                    if (value.IsTNTC())
                    {
                        returnvals.Add(new LLDataItem(string.Format("C{0}.Daily", i), "*"));
                    }
                    else
                    {
                        value.DecimalPlaces = Decimal;
                        // With PreferNC set, a non-detect value is rewrapped as a TextNote with
                        // the same Value before conversion to text. Other types pass through
                        // unchanged.
                        if (PreferNC && value.Type == TypedData.DataType.NonDetect)
                            value = new TypedData(value.Value, TypedData.DataType.TextNote);
                        returnvals.Add(new LLDataItem(string.Format("C{0}.Daily", i), value.ToString()));
                    }
                }
            }
            return returnvals;
        }

        /// <summary>
        /// Copies values from an older flat record collection into the current XML source, pairing
        /// each old record name with an element, e.g. tNoLimitText with NoPermitLimit and tDistrict
        /// with ReturnFormTo. A copy happens only when both the element and the old name exist, so
        /// anything missing keeps its current text. Returns true on every path.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool retVal = true;

            // General Properties
            XmlNode GenProp = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (GenProp != null)
            {
                XmlNode Current = GenProp.SelectSingleNode("LessThanType");
                if (Current != null && OldReportSource.ContainsName("_LTType"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                Current = GenProp.SelectSingleNode("PageSizePercent");
                if (Current != null && OldReportSource.ContainsName("tPercent"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                Current = GenProp.SelectSingleNode("PageXOffset");
                if (Current != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                Current = GenProp.SelectSingleNode("PageYOffset");
                if (Current != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
                Current = GenProp.SelectSingleNode("NoPermitLimit");
                if (Current != null && OldReportSource.ContainsName("tNoLimitText"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tNoLimitText").Value;
                }
                Current = GenProp.SelectSingleNode("PermitNotReq");
                if (Current != null && OldReportSource.ContainsName("tPerNotReqText"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tPerNotReqText").Value;
                }
                Current = GenProp.SelectSingleNode("SampleNotReq");
                if (Current != null && OldReportSource.ContainsName("tSamNotReqText"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tSamNotReqText").Value;
                }
                Current = GenProp.SelectSingleNode("PrintFootnotesPage");
                if (Current != null && OldReportSource.ContainsName("tPrintNotes"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tPrintNotes").Value;
                }
            }

            // General Information
            XmlNode GenInfo = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (GenInfo != null)
            {
                XmlNode Current = GenInfo.SelectSingleNode("FacilityName");
                if (Current != null && OldReportSource.ContainsName("tFacility"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }
                Current = GenInfo.SelectSingleNode("ContactAddress");
                if (Current != null && OldReportSource.ContainsName("tAddress"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tAddress").Value;
                }
                Current = GenInfo.SelectSingleNode("FacilityContact");
                if (Current != null && OldReportSource.ContainsName("tContact"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tContact").Value;
                }
                Current = GenInfo.SelectSingleNode("PhoneNumber");
                if (Current != null && OldReportSource.ContainsName("tPhone"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }
                Current = GenInfo.SelectSingleNode("FormDueDate");
                // The old due date must match yyyyMMddhhmm exactly in the invariant culture. On
                // success it is stored as a short date in the current culture's format. A failed
                // parse, or DateTime.MinValue, clears the element.
                if (Current != null && OldReportSource.ContainsName("dDueDate"))
                {
                    DateTime D;
                    if (DateTime.TryParseExact(OldReportSource.GetRecByName("dDueDate").Value, "yyyyMMddhhmm", System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.None, out D) && D != DateTime.MinValue)
                    {
                        Current.InnerText = D.ToShortDateString();
                    }
                    else
                    {
                        Current.InnerText = "";
                    }
                }
                Current = GenInfo.SelectSingleNode("PermitNumber");
                if (Current != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }
                Current = GenInfo.SelectSingleNode("FirstPageNum");
                if (Current != null && OldReportSource.ContainsName("tPage"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tPage").Value;
                }
                Current = GenInfo.SelectSingleNode("TotalPages");
                if (Current != null && OldReportSource.ContainsName("tPageOf"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tPageOf").Value;
                }
            }
            // For DNR Use Only
            XmlNode DNRUse = ReportSource.SelectSingleNode("CyvaRix/Data/ForDNRUseOnly");
            if (DNRUse != null)
            {
                XmlNode Current = DNRUse.SelectSingleNode("DOC");
                if (Current != null && OldReportSource.ContainsName("tDoc"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tDoc").Value;
                }
                Current = DNRUse.SelectSingleNode("FIN");
                if (Current != null && OldReportSource.ContainsName("tFin"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tFin").Value;
                }
                Current = DNRUse.SelectSingleNode("FID");
                if (Current != null && OldReportSource.ContainsName("tFid"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tFid").Value;
                }
                Current = DNRUse.SelectSingleNode("Region");
                if (Current != null && OldReportSource.ContainsName("tRegion"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tRegion").Value;
                }
                Current = DNRUse.SelectSingleNode("PermitDrafter");
                if (Current != null && OldReportSource.ContainsName("tDrafter"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tDrafter").Value;
                }
                Current = DNRUse.SelectSingleNode("Reviewer");
                if (Current != null && OldReportSource.ContainsName("tReviewer"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tReviewer").Value;
                }
                Current = DNRUse.SelectSingleNode("Office");
                if (Current != null && OldReportSource.ContainsName("tOffice"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tOffice").Value;
                }
            }

            //Footnotes
            XmlNode Notes = ReportSource.SelectSingleNode("CyvaRix/Data/Footnotes");
            if (Notes != null)
            {
                XmlNode Current = Notes.SelectSingleNode("Footnote");
                if (Current != null && OldReportSource.ContainsName("tFootnotes"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tFootnotes").Value;
                }
                Current = Notes.SelectSingleNode("GeneralRemarks");
                if (Current != null && OldReportSource.ContainsName("tRemark"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                }
                Current = Notes.SelectSingleNode("LaboratoryComments");
                if (Current != null && OldReportSource.ContainsName("tComment"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tComment").Value;
                }
                Current = Notes.SelectSingleNode("ReturnFormTo");
                if (Current != null && OldReportSource.ContainsName("tDistrict"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tDistrict").Value;
                }
                Current = Notes.SelectSingleNode("CertificateNumber");
                if (Current != null && OldReportSource.ContainsName("tCertificate"))
                {
                    Current.InnerText = OldReportSource.GetRecByName("tCertificate").Value;
                }
            }

            for (int i = 1; i <= 6; i++)
            {
                XmlNode Column = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + i.ToString());
                if (Column != null)
                {
                    // Location and parameter names come from _C{i}.Location and _C{i}.Parameter.
                    // The facility name always comes from the FacName argument.
                    string oldlocation = "";
                    string oldisck = "";
                    string key = string.Format("_C{0}.Location", i);
                    if (OldReportSource.ContainsName(key))
                    {
                        oldlocation = OldReportSource.GetRecByName(key).Value;
                    }
                    key = string.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(key))
                    {
                        oldisck = OldReportSource.GetRecByName(key).Value;
                    }
                    // ListType decides how many names carry over. Facility keeps only the
                    // facility, Location adds the location, and any other type needs all three. If
                    // a required name is empty, the default FLP from new FLP() is used instead.
                    FLP FLP = new FLP();
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                            {
                                FLP = new FLP(FacName, "", "");
                            }
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(oldlocation))
                            {
                                FLP = new FLP(FacName, oldlocation, "");
                            }
                            break;
                        default:    //ReportListType.DmrFull
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(oldlocation) && !string.IsNullOrEmpty(oldisck))
                            {
                                FLP = new FLP(FacName, oldlocation, oldisck);
                            }
                            break;
                    }

                    // Unlike the other fields, the three name elements are always overwritten with
                    // the FLP's names, even when no old location or parameter was found.
                    XmlNode colContainer = Column.SelectSingleNode("FacName");
                    if (colContainer != null)
                    {
                        colContainer.InnerText = FLP.FacName;
                    }
                    colContainer = Column.SelectSingleNode("LocName");
                    if (colContainer != null)
                    {
                        colContainer.InnerText = FLP.LocName;
                    }
                    colContainer = Column.SelectSingleNode("ParName");
                    if (colContainer != null)
                    {
                        colContainer.InnerText = FLP.ParName;
                    }

                    colContainer = Column.SelectSingleNode("SamplePoint");
                    key = string.Format("tC{0}.SamPt", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("Parameter");
                    key = string.Format("tC{0}.ParNum", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("SampPointDesc");
                    key = string.Format("tC{0}.SamPtHdr", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("ParDesc");
                    key = string.Format("tC{0}.ParNumHdr", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("Units");
                    key = string.Format("tC{0}.Units", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    // The old _C{i}.Format value is filtered through RemoveAllExcept with the ten
                    // digit characters. An empty old value becomes "0".
                    colContainer = Column.SelectSingleNode("Decimal");
                    key = string.Format("_C{0}.Format", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        string decim = OldReportSource.GetRecByName(key).Value;
                        if (!string.IsNullOrEmpty(decim))
                        {
                            colContainer.InnerText = decim.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            colContainer.InnerText = "0";
                        }
                    }
                    colContainer = Column.SelectSingleNode("SampleType");
                    key = string.Format("tC{0}.SampleType", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("Frequency");
                    key = string.Format("tC{0}.Frequency", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("Footnotes");
                    key = string.Format("tC{0}.Footnotes", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    // Show flags are copied as stored. GetVariables later treats only the exact
                    // text "1" as on.
                    colContainer = Column.SelectSingleNode("ShowTotal");
                    key = string.Format("_C{0}.ShowTotal", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("MonthAvg");
                    key = string.Format("_C{0}.ShowMonthAvg", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("MonthAvgLimit");
                    key = string.Format("_C{0}.MonthAvgLimit", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("BlanksAsZero");
                    key = string.Format("_C{0}.BlanksAsZero", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("DailyMax");
                    key = string.Format("_C{0}.ShowDailyMax", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("DailyMaxLimit");
                    key = string.Format("_C{0}.DailyMaxLimit", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("DailyMin");
                    key = string.Format("_C{0}.ShowDailyMin", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("DailyMinLimit");
                    key = string.Format("_C{0}.DailyMinLimit", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    // The old ShowWeekAvg and WeekAvgLimit records map to the WeeklyAvg and
                    // WeeklyAvgLimit elements.
                    colContainer = Column.SelectSingleNode("WeeklyAvg");
                    key = string.Format("_C{0}.ShowWeekAvg", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("WeeklyAvgLimit");
                    key = string.Format("_C{0}.WeekAvgLimit", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    // The short old names tC{i}.LOD, LOQ, QCExceed and LabCert map to the longer
                    // element names used by the current source.
                    colContainer = Column.SelectSingleNode("LimitOfDetection");
                    key = string.Format("tC{0}.LOD", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("LimitOfQuantitation");
                    key = string.Format("tC{0}.LOQ", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("QCExceedance");
                    key = string.Format("tC{0}.QCExceed", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    colContainer = Column.SelectSingleNode("LabCertificationNo");
                    key = string.Format("tC{0}.LabCert", i);
                    if (colContainer != null && OldReportSource.ContainsName(key))
                    {
                        colContainer.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns one verification form built from the map, in line with VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form> { new frmVerifyExceptions(Map), };
        }

        #endregion
    }
}
