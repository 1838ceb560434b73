/*
 * Supplies the host reporting framework with one list-style wastewater report: its identity, setup
 * dialogs, image regions, an XML settings document, printed data and a CSV export.
 * GetNewReportSource builds the document skeleton. CreateNewFLPNode builds one Section per row,
 * and ConvertReport also uses it to fill rows from older name/value records. GetReportMap reads
 * the inherited ReportSource through GetVariables once and through GetFields once per Section,
 * where each value column's formula is evaluated into display text and excess counts.
 * GetExportData turns such a map's rows into CSV lines. All readers select nodes by the element
 * names the two builders create.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Report definition whose overrides the base class calls. Most members read or write the
    /// shared ReportSource document. The Section element names are the contract between
    /// CreateNewFLPNode, GetFields, GetExportData and ConvertReport, so a name changed in one place
    /// has to change in all of them.
    /// </summary>
    public class rptWestVirginiaDMR : baseReport
    {
        #region Constructors

        public rptWestVirginiaDMR() : base() { }

        /// <summary>
        /// Passes InitListLabel unchanged to the base constructor; the parameterless form relies on
        /// the base default instead.
        /// </summary>
        public rptWestVirginiaDMR(bool InitListLabel) : base(InitListLabel) { }

        #endregion

        #region Properties

        /// <summary>
        /// Two-letter state code reported to the framework; ReportGroup below is empty, so no group
        /// is given.
        /// </summary>
        public override string ReportState
        {
            get { return "WV"; }
        }

        public override string ReportDesc
        {
            get { return "West Virginia DMR"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        public override string ReportEditor
        {
            // Written into CyvaRix/Properties/Editor by GetNewReportSource, so a change here only
            // affects documents created afterwards.
            get { return "rptWestVirginiaDMR.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeWastewater.WestVirginia_DMR; }
        }
        public override int ReleaseNum
        {
            // Stored as text in CyvaRix/Properties/ReleaseNumber of each new document that
            // GetNewReportSource builds.
            get { return 2500; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        /// <summary>
        /// Marks the report as list style: one printed row per Section under CyvaRix/Data/Sections,
        /// as GetReportMap requests them.
        /// </summary>
        public override bool IsListStyle
        {
            get { return true; }
        }

        /// <summary>
        /// Pixel size of the navigation picture. The rectangles from GetNavigationRegions use the
        /// same coordinate space, shifted down by their yOffset.
        /// </summary>
        public override Size NavImageSize
        {
            get { return new Size(400, 300); }
        }

        public override Byte[] GuidanceResource
        {
            get { return Properties.Resources.Guidance; }
        }

        public override Image NavImageResource
        {
            get { return Properties.Resources.NavImage; }
        }

        /// <summary>
        /// Only entry 0 is used, by GetExportData, which passes it with ReportDate to the base
        /// BuildFileName; the percent tokens are left for that method to resolve.
        /// </summary>
        public override string[] ExportFileNames
        {
            get { return new string[] { "WV_eDMR_%Y_%m.csv" }; }
        }

        /// <summary>
        /// Matches the single form returned by GetVerifyForms, so the two have to change together.
        /// </summary>
        public override int VerifyFormsCount
        {
            get { return 1; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates new dialog instances on every call, in the order listed. Each of the eleven
        /// class names is also a key in GetNavigationRegions and a case in GetToolTip, so a new
        /// dialog needs an entry in all three places to get an image area and a tooltip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            List<object> results = new List<object>();

            results.Add(new frmGeneralProperties());
            results.Add(new frmGeneralInformation());
            results.Add(new frmRowSetup());
            results.Add(new frmLoading1());
            results.Add(new frmLoading2());
            results.Add(new frmUnits1());
            results.Add(new frmConcentration1());
            results.Add(new frmConcentration2());
            results.Add(new frmConcentration3());
            results.Add(new frmUnits2());
            results.Add(new frmFreqType());

            return results;
        }

        /// <summary>
        /// Maps each setup page name to the picture areas that open it, each built from its
        /// top-left and bottom-right corners through the base RectangleFromPoints. The column
        /// rectangles share y 76 to 236 before the offset and run left to right: row setup, two
        /// value columns, units, three more value columns, units, then frequency and type.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Added to every y coordinate below, so all regions move down together. For example,
            // frmLoading1's corners (96,76) and (125,236) become (96,126) and (125,286).
            int yOffset = 50;
            Dictionary<string, Rectangle[]> results = new Dictionary<string, Rectangle[]>();
            // General information has two areas, a band across the top and a block at the lower
            // left; either one leads to the same page.
            results.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(19, 31 + yOffset), new Point(381, 58 + yOffset)), RectangleFromPoints(new Point(17, 242 + yOffset), new Point(98, 285 + yOffset))});
            results.Add("frmRowSetup", new Rectangle[] { RectangleFromPoints(new Point(16, 76 + yOffset), new Point(69, 236 + yOffset)) });
            results.Add("frmLoading1", new Rectangle[] { RectangleFromPoints(new Point(96, 76 + yOffset), new Point(125, 236 + yOffset)) });
            results.Add("frmLoading2", new Rectangle[] { RectangleFromPoints(new Point(125, 76 + yOffset), new Point(154, 236 + yOffset)) });
            results.Add("frmUnits1", new Rectangle[] { RectangleFromPoints(new Point(154, 76 + yOffset), new Point(175, 236 + yOffset)) });
            results.Add("frmConcentration1", new Rectangle[] { RectangleFromPoints(new Point(186, 76 + yOffset), new Point(215, 236 + yOffset)) });
            results.Add("frmConcentration2", new Rectangle[] { RectangleFromPoints(new Point(215, 76 + yOffset), new Point(246, 236 + yOffset)) });
            results.Add("frmConcentration3", new Rectangle[] { RectangleFromPoints(new Point(246, 76 + yOffset), new Point(274, 236 + yOffset)) });
            results.Add("frmUnits2", new Rectangle[] { RectangleFromPoints(new Point(274, 76 + yOffset), new Point(314, 236 + yOffset)) });
            results.Add("frmFreqType", new Rectangle[] { RectangleFromPoints(new Point(323, 76 + yOffset), new Point(381, 236 + yOffset)) });
            // Covers almost the whole picture, so every other rectangle lies inside it; the keys
            // are distinct page names even though the areas overlap.
            results.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + yOffset), new Point(398, 298 + yOffset)) });
            return results;
        }

        /// <summary>
        /// Turns a page name from GetNavigationRegions into tooltip text. ReportSource and
        /// MousePosition play no part in the result.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Any name without a case falls through the switch and is returned unchanged as the
            // tooltip.
            string results = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    results = "General Properties";
                    break;

                case "frmGeneralInformation":
                    results = "General Information";
                    break;

                case "frmRowSetup":
                    results = "F:L:P Definition";
                    break;

                case "frmLoading1":
                    results = "Value Column 1";
                    break;

                case "frmLoading2":
                    results = "Value Column 2";
                    break;

                case "frmUnits1":
                    results = "Units Column 1";
                    break;

                case "frmConcentration1":
                    results = "Value Column 3";
                    break;

                case "frmConcentration2":
                    results = "Value Column 4";
                    break;

                case "frmConcentration3":
                    results = "Value Column 5";
                    break;

                case "frmUnits2":
                    results = "Units Column 2";
                    break;

                case "frmFreqType":
                    results = "Reporting Frequency and Type";
                    break;

                case "frmComments":
                    results = "Comments";
                    break;
            }

            return results;
        }

        /// <summary>
        /// Builds a blank settings document for a new report: a Properties block identifying this
        /// report, and a Data block with GeneralProperties defaults, empty GeneralInformation
        /// fields and an empty Sections list. GetVariables and GetFields select exactly these paths
        /// and read InnerText without null checks, so every element created here has to exist
        /// before those methods run.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument results = new XmlDocument();

            // The root name is the first step of every XPath in this class, for example
            // CyvaRix/Data/Sections/Section.
            XmlNode root = results.CreateElement("CyvaRix");
            results.AppendChild(root);

            XmlNode node = results.CreateElement("Properties");
            root.AppendChild(node);
            XmlNode node2 = results.CreateElement("ReportType");
            node2.InnerText = ReportDesc;
            node.AppendChild(node2);
            node2 = results.CreateElement("ReleaseNumber");
            node2.InnerText = ReleaseNum.ToString();
            node.AppendChild(node2);
            node2 = results.CreateElement("Editor");
            node2.InnerText = ReportEditor;
            node.AppendChild(node2);
            // Name of the layout template file recorded with the report; DesignReport and
            // GetReportMap look for the result of GetTemplate in the lst folder beside the
            // executable.
            node2 = results.CreateElement("Template");
            node2.InnerText = "rptWestVirginiaDMR.lst";
            node.AppendChild(node2);

            node = results.CreateElement("Data");
            root.AppendChild(node);
            node2 = results.CreateElement("GeneralProperties");
            node.AppendChild(node2);
            XmlNode node3 = results.CreateElement("LessThanType");
            // Text later handed to ReportHelpers.GetGenericMethod in GetFields, which derives both
            // a starting calculation method and the bIsLessThan flag from it. ConvertReport may
            // replace it with an older stored value.
            node3.InnerText = "0x0FFF0F3F";
            node2.AppendChild(node3);
            node3 = results.CreateElement("PageSizePercent");
            node3.InnerText = "100";
            node2.AppendChild(node3);
            node3 = results.CreateElement("PageXOffset");
            node3.InnerText = "0";
            node2.AppendChild(node3);
            node3 = results.CreateElement("PageYOffset");
            node3.InnerText = "0";
            node2.AppendChild(node3);
            node3 = results.CreateElement("DefaultTextSample");
            // Left empty. CreateNewFLPNode reads it together with the permit and units defaults.
            node2.AppendChild(node3);
            node3 = results.CreateElement("DefaultTextPermit");
            // Default permit text that CreateNewFLPNode copies into every new Permit element. N/A
            // does not parse as a number, so GetFields skips excess counting for such a column
            // until a numeric permit is entered.
            node3.InnerText = "N/A";
            node2.AppendChild(node3);
            node3 = results.CreateElement("DefaultTextUnits");
            // Begins with a carriage return and line feed, so a units cell holding this default
            // has an empty first line and N/A on the second. CreateNewFLPNode copies it into
            // Units1/Units and Units2/Units.
            node3.InnerText = "\r\nN/A";
            node2.AppendChild(node3);

            node2 = results.CreateElement("GeneralInformation");
            node.AppendChild(node2);
            // Each name becomes an empty child of GeneralInformation. GetVariables publishes each
            // one as a variable of the same name, and ConvertReport fills them from old records.
            string[] InnerTextValues = new string[] {"FormTitle",
                                                    "ReportType",
                                                    "Facility",
                                                    "PermitNumber",
                                                    "Location",
                                                    "OutletNumber",
                                                    "LabName",
                                                    "SamplerID",
                                                    "LabAddress1",
                                                    "LabAddress2",
                                                    "LabAnalyst",
                                                    "OfficerName",
                                                    "OfficerTitle"};
            foreach (string innerTextValue in InnerTextValues)
            {
                node3 = results.CreateElement(innerTextValue);
                node2.AppendChild(node3);
            }
            // Months starts at 1. GetFields scales values above 1 and turns 1 or less into 0, and
            // GetExportData uses the value to move the period end date.
            node3 = results.CreateElement("Months");
            node3.InnerText = "1";
            node2.AppendChild(node3);
            node3 = results.CreateElement("ReportFrequency");
            node2.AppendChild(node3);

            // Appended to Data rather than to GeneralInformation. It starts with no Section
            // children, and GetReportMap still produces one blank row in that case.
            node3 = results.CreateElement("Sections");
            node.AppendChild(node3);

            return results;
        }

        /// <summary>
        /// Builds one Section element for a facility, location and parameter set, seeded with the
        /// report-wide permit and units defaults and the FLP's decimal places. The element is not
        /// attached; callers append it to CyvaRix/Data/Sections, as ConvertReport does. Returns
        /// null when ReportSource or the FLP is null, or when anything inside the try throws.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode results = null;

            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    // Defaults are read from GeneralProperties at call time and copied as text, so
                    // later changes to them do not reach Sections that already exist.
                    XmlNode nPropertyNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                    string sDefaultPermit = XmlNodeEx.SelectNodeTextOrReportError(nPropertyNode, "DefaultTextPermit");
                    string sDefaultSample = XmlNodeEx.SelectNodeTextOrReportError(nPropertyNode, "DefaultTextSample");
                    string sDefaultUnits = XmlNodeEx.SelectNodeTextOrReportError(nPropertyNode, "DefaultTextUnits");

                    string facName = FLPToCreate.FacName;
                    string locName = FLPToCreate.LocName;
                    string parName = FLPToCreate.ParName;
                    string units = FLPToCreate.Units;
                    int decPlaces = FLPToCreate.Decimal;

                    // Created through ReportSource so that the element belongs to that document
                    // and can be appended to its Sections node.
                    results = ReportSource.CreateElement("Section");
                    XmlNode node = null;
                    XmlNode node2 = null;
                    node = ReportSource.CreateElement("FacName");
                    node.InnerText = facName;
                    results.AppendChild(node);
                    node = ReportSource.CreateElement("LocName");
                    node.InnerText = locName;
                    results.AppendChild(node);
                    node = ReportSource.CreateElement("ParName");
                    node.InnerText = parName;
                    results.AppendChild(node);

                    // These five empty elements back the Header, ParameterCode,
                    // MonitoringLocationCode, NoDischargeFlag and FrozenConditions fields in
                    // GetFields, several of which become CSV columns in GetExportData.
                    node = ReportSource.CreateElement("Header");
                    results.AppendChild(node);
                    node = ReportSource.CreateElement("ParameterCode");
                    results.AppendChild(node);
                    node = ReportSource.CreateElement("MonitoringLocationCode");
                    results.AppendChild(node);
                    node = ReportSource.CreateElement("NoDischargeFlag");
                    results.AppendChild(node);
                    node = ReportSource.CreateElement("FrozenConditions");
                    results.AppendChild(node);
                    // Produces Loading1 and Loading2. Unlike the concentration nodes below, each
                    // has a CalcType child, which GetFields turns into a marker passed to
                    // ReportingFormula.GetFormula.
                    for(int i=1; i<=2; i++)
                    {

                        node = ReportSource.CreateElement(string.Format("Loading{0}", i));
                        results.AppendChild(node);
                        node2 = ReportSource.CreateElement("Formula");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("CalcType");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("Permit");
                        node.AppendChild(node2);
                        // The text is set after the append; the appended element is the same
                        // object, so the order of the two steps does not matter here.
                        node2.InnerText = sDefaultPermit;
                        node2 = ReportSource.CreateElement("PermitText");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("NoDataText");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("LessThan");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("LessThanText");
                        node.AppendChild(node2);
                    }
                    // Units1 holds the units text, decimal count and export code shared by both
                    // loading columns; GetFields applies its Decimal to C1 and C2.
                    node = ReportSource.CreateElement("Units1");
                    results.AppendChild(node);
                    node2 = ReportSource.CreateElement("Units");
                    node2.InnerText = sDefaultUnits;
                    node.AppendChild(node2);
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("Decimal");
                    // Both Units nodes start with the same decimal count taken from the FLP; for
                    // example, an FLP Decimal of 2 puts 2 in Units1 and in Units2.
                    node2.InnerText = decPlaces.ToString();
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("EDMRCode");
                    node.AppendChild(node2);
                    // Produces Concentration1 to Concentration3, which GetFields shows as C3 to
                    // C5. They have no CalcType element, and GetFields never looks for one.
                    for(int i=1; i<=3; i++)
                    {

                        node = ReportSource.CreateElement(string.Format("Concentration{0}", i));
                        results.AppendChild(node);
                        node2 = ReportSource.CreateElement("Formula");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("Permit");
                        node.AppendChild(node2);
                        node2.InnerText = sDefaultPermit;
                        node2 = ReportSource.CreateElement("PermitText");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("NoDataText");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("LessThan");
                        node.AppendChild(node2);
                        node2 = ReportSource.CreateElement("LessThanText");
                        node.AppendChild(node2);
                    }
                    // FreqType holds the display texts for sampling frequency and type plus three
                    // export codes. FreqSample may contain a tilde, which GetFields replaces with
                    // the data count.
                    node = ReportSource.CreateElement("FreqType");
                    results.AppendChild(node);
                    node2 = ReportSource.CreateElement("FreqSample");
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("FreqPermit");
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("TypeSample");
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("TypePermit");
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("EDMRSampFreq");
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("EDMRSampType");
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("EDMRReportFreq");
                    node.AppendChild(node2);
                    // Units2 serves the three concentration columns and also carries CEL, which
                    // GetExportData writes as the last CSV column.
                    node = ReportSource.CreateElement("Units2");
                    results.AppendChild(node);
                    node2 = ReportSource.CreateElement("Units");
                    node2.InnerText = sDefaultUnits;
                    node.AppendChild(node2);
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("Decimal");
                    node2.InnerText = decPlaces.ToString();
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("CEL");
                    node.AppendChild(node2);
                    node2 = ReportSource.CreateElement("EDMRCode");
                    node.AppendChild(node2);

                }
                catch { return null; }
            }


            // Null means either that an input was null or that the catch swallowed an exception
            // while building.
            return results;
        }

        /// <summary>
        /// Writes one CSV file from a map built by GetReportMap: one line per record of the map's
        /// first field table, with report-wide variables filling the identifying columns. Each
        /// value column becomes a qualifier column followed by a number column. Returns a
        /// single-entry dictionary keyed by the file name; when ReportSource is null the entry is
        /// still added, with empty content.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            // The name pattern from ExportFileNames is resolved by the base BuildFileName against
            // ReportDate, with an empty third argument.
            string fileName = this.BuildFileName(this.ExportFileNames[0], ReportDate, "");
            Dictionary<string, string> results = new Dictionary<string, string>();

            StringBuilder strData = new StringBuilder();

            LLDataItemCollection variables = map.Variables;
            if (ReportSource != null)
            {

                // If Months is not an integer, TryParse stores 0, and AddMonths(-1) below then
                // moves the end date back one month from ReportDate.
                int iMonths = 1;
                int.TryParse(variables["Months"].Value, out iMonths);

                // Records carry the field names that GetFields adds, so renaming a field there
                // means renaming its lookup here as well.
                foreach (LLDataItemCollection record in map.Fields[0])
                {
                    // field codes
                    strData.Append(string.Format("{0},", variables["SamplerID"].Value));
                    strData.Append(string.Format("{0},", variables["PermitNumber"].Value));
                    strData.Append(string.Format("{0},", variables["OutletNumber"].Value));
                    // Spaces are stripped from both codes, so a code entered as AB 12 exports as
                    // AB12.
                    strData.Append(string.Format("{0},", record["ParameterCode"].Value.Replace(" ", string.Empty)));
                    strData.Append(string.Format("{0},", record["MonitoringLocationCode"].Value.Replace(" ", string.Empty)));
                    // Period end date: ReportDate is moved forward Months-1 months and then taken
                    // to that month's last day. With ReportDate in the third month of a year and
                    // Months 3, AddMonths(2) lands in the fifth month, and LastOfMonth gives its
                    // final day, written as MMddyyyy.
                    strData.Append(string.Format("{0},", ZendeLia.DateTimeEx.LastOfMonth(ReportDate.AddMonths(iMonths - 1)).ToString("MMddyyyy")));

                    // loading columns
                    strData.Append(string.Format("{0},", record["EDMRUnits1"].Value));
                    // Each of the five samples becomes two columns. A leading < or ~ gives < plus
                    // the remaining text, so ~4.2 writes <,4.2,. A leading > gives >, and the
                    // rest. Empty text or text containing * gives two empty columns. Anything else
                    // gets an empty qualifier, so 7.1 writes ,7.1,.
                    string sC1Sample = record["C1.Sample"].Value;
                    // The prefix checks run before the empty check. StartsWith is false on an
                    // empty string, so empty text still reaches the two-empty-columns branch.
                    if (sC1Sample.StartsWith("<") || sC1Sample.StartsWith("~"))
                    {
                        // Substring(1) drops only the first character, so the remaining text is
                        // written exactly as GetFields formatted it, decimals included.
                        strData.Append(string.Format("<,{0},", sC1Sample.Substring(1)));
                    }
                    else if (sC1Sample.StartsWith(">"))
                    {
                        strData.Append(string.Format(">,{0},", sC1Sample.Substring(1)));
                    }
                    else if (string.IsNullOrEmpty(sC1Sample) || sC1Sample.Contains("*"))
                    {
                        // Any text containing a star anywhere, such as a no-data text from the
                        // settings, exports the same as a blank.
                        strData.Append(",,");
                    }
                    else
                    {
                        strData.Append(string.Format(",{0},", sC1Sample));
                    }

                    // The second loading column follows the same qualifier rules as C1.
                    string sC2Sample = record["C2.Sample"].Value;
                    if (sC2Sample.StartsWith("<") || sC2Sample.StartsWith("~"))
                    {
                        strData.Append(string.Format("<,{0},", sC2Sample.Substring(1)));
                    }
                    else if (sC2Sample.StartsWith(">"))
                    {
                        strData.Append(string.Format(">,{0},", sC2Sample.Substring(1)));
                    }
                    else if (string.IsNullOrEmpty(sC2Sample) || sC2Sample.Contains("*"))
                    {
                        strData.Append(",,");
                    }
                    else
                    {
                        strData.Append(string.Format(",{0},", sC2Sample));
                    }

                    // concentration columns
                    strData.Append(string.Format("{0},", record["EDMRUnits2"].Value));
                    // The three concentration columns come after EDMRUnits2 and use the same
                    // qualifier rules as the loading columns.
                    string sC3Sample = record["C3.Sample"].Value;
                    if (sC3Sample.StartsWith("<") || sC3Sample.StartsWith("~"))
                    {
                        strData.Append(string.Format("<,{0},", sC3Sample.Substring(1)));
                    }
                    else if (sC3Sample.StartsWith(">"))
                    {
                        strData.Append(string.Format(">,{0},", sC3Sample.Substring(1)));
                    }
                    else if (string.IsNullOrEmpty(sC3Sample) || sC3Sample.Contains("*"))
                    {
                        strData.Append(",,");
                    }
                    else
                    {
                        strData.Append(string.Format(",{0},", sC3Sample));
                    }
                    string sC4Sample = record["C4.Sample"].Value;
                    if (sC4Sample.StartsWith("<") || sC4Sample.StartsWith("~"))
                    {
                        strData.Append(string.Format("<,{0},", sC4Sample.Substring(1)));
                    }
                    else if (sC4Sample.StartsWith(">"))
                    {
                        strData.Append(string.Format(">,{0},", sC4Sample.Substring(1)));
                    }
                    else if (string.IsNullOrEmpty(sC4Sample) || sC4Sample.Contains("*"))
                    {
                        strData.Append(",,");
                    }
                    else
                    {
                        strData.Append(string.Format(",{0},", sC4Sample));
                    }
                    string sC5Sample = record["C5.Sample"].Value;
                    if (sC5Sample.StartsWith("<") || sC5Sample.StartsWith("~"))
                    {
                        strData.Append(string.Format("<,{0},", sC5Sample.Substring(1)));
                    }
                    else if (sC5Sample.StartsWith(">"))
                    {
                        strData.Append(string.Format(">,{0},", sC5Sample.Substring(1)));
                    }
                    else if (string.IsNullOrEmpty(sC5Sample) || sC5Sample.Contains("*"))
                    {
                        strData.Append(",,");
                    }
                    else
                    {
                        strData.Append(string.Format(",{0},", sC5Sample));
                    }

                    // Sample frequency and sample type codes from FreqType follow the samples; the
                    // type's format string adds two more empty columns after it.
                    strData.Append(string.Format("{0},", record["EDMRSampFreq"].Value));
                    strData.Append(string.Format("{0},,,", record["EDMRSampType"].Value));
                    // Ex and Ex2 are the loading and concentration excess totals from GetFields;
                    // each is empty when no column of its group had a formula. Two empty columns
                    // follow Ex2.
                    strData.Append(string.Format("{0},", record["Ex"].Value));
                    strData.Append(string.Format("{0},,,", record["Ex2"].Value));

                    // The frozen column is filled only when NoDischargeFlag is exactly C: Y when
                    // FrozenConditions is 1, otherwise N. Any other flag, including an empty one,
                    // leaves the column empty.
                    if (record["NoDischargeFlag"].Value.Equals("C"))
                    {
                        if (record["FrozenConditions"].Value.Equals("1"))
                        {
                            strData.Append("Y,");
                        }
                        else
                        {
                            strData.Append("N,");
                        }
                    }
                    else
                    {
                        strData.Append(",");
                    }
                    // The report frequency code, the no-discharge flag and CEL close the line;
                    // AppendLine adds the line break after the final trailing comma.
                    strData.Append(string.Format("{0},", record["EDMRReportFreq"].Value));
                    strData.Append(string.Format("{0},", record["NoDischargeFlag"].Value));
                    strData.AppendLine(string.Format("{0},", record["CEL"].Value));
                }

            }

            results.Add(fileName, strData.ToString());
            return results;
        }

        /// <summary>
        /// Opens the layout designer on this report's template with sample data built from the
        /// current month and the first Section. Does nothing when ReportSource is null and reports
        /// a missing template. After a designer session, whatever its outcome, deletes four
        /// companion files next to the template.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if(ReportSource != null)
            {

                // The template path is the lst folder beside the running executable joined with
                // the name from the base GetTemplate; GetReportMap builds the same path.
                string sTemplatePath = Path.Combine(
                                        Path.Combine(
                                            Path.GetDirectoryName(Application.ExecutablePath),
                                            "lst"),
                                        this.GetTemplate());
                // The designer opens only when the template file exists, and the deletions in
                // finally run only on that path.
                if (File.Exists(sTemplatePath))
                {
                    try
                    {
                        // The wait cursor is reset in both the success path and the catch block
                        // rather than in finally.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Variables use the first of the current month as report date and today as
                        // print date. Fields come from Position 0, so with no Sections the
                        // designer sees every field empty.
                        this.AddVariablesToLL(this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today), this.LL);
                        this.AddFieldsToLL(this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), this.LL);
                        // LlDefineLayout opens the designer as a list project at the template
                        // path, owned by WindowHandle, with ReportDesc in the title.
                        this.LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, sTemplatePath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // An engine user abort is followed by LlPrintAbort. Aborts, license
                        // violations and missing native entry points are not shown to the user;
                        // every other exception is shown with the template path in forward
                        // slashes.
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                        {
                            this.LL.Core.LlPrintAbort();
                        }
                        if ((!(ex is combit.ListLabel20.LL_User_Aborted_Exception)) &&
                            (!(ex is combit.ListLabel20.LL_LicenseViolation_Exception)) &&
                            (!(ex is EntryPointNotFoundException)))
                        {
                            ErrorHandler.Show(
                                string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, sTemplatePath.Replace('\\', '/')),
                                ex);
                        }
                    }
                    finally
                    {
                        // The companion files share the template's name with other extensions.
                        // File.Delete does not throw when a file is absent, so these lines run
                        // quietly when nothing was written.
                        File.Delete(Path.ChangeExtension(sTemplatePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(sTemplatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(sTemplatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(sTemplatePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged, with a timestamp and a tab, and shown in
                    // a dialog.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, sTemplatePath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", sTemplatePath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the data the print engine consumes: the template path, one set of variables and
        /// one fields row per Section. Dates equal to default(DateTime) become the current month
        /// and today. Errors inside are logged rather than thrown, and the map built up to that
        /// point is returned; with a null ReportSource the map holds only its name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap results = new ReportMap(this.ReportName);

            if (ReportSource != null)
            {
                // ReportDate is moved to the first of its month in both cases, so a mid-month date
                // and the first of that month give the same rows; every formula context in
                // GetFields uses this date.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    string sTemplatePath = Path.Combine(
                                            Path.Combine(
                                                Path.GetDirectoryName(Application.ExecutablePath),
                                                "lst"),
                                            GetTemplate());
                    // The path is stored before any data is added, so it is present even if a
                    // later step throws.
                    results.SetLSTPath(sTemplatePath);

                    results.AddVariables(GetVariables(ReportDate, PrintDate));

                    // At least one row is requested even when there are no Sections; GetFields
                    // then works from a null section at Position 0 and fills every field with
                    // empty text.
                    int iCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    if (iCount < 1) iCount = 1;
                    for (int i = 0; i < iCount; i++)
                    {
                        results.AddFieldsRow(GetFields(ReportDate, i));
                    }

                    // Set only when every row was added, because an exception jumps past it.
                    results.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Logs the full exception text with the method name; the caller still receives
                    // the map built so far.
                    ErrorHandler.WriteError(string.Format("Error in rptWestVirginiaDMR::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return results;
        }

        /// <summary>
        /// Collects report-wide variables from GeneralProperties and GeneralInformation, plus the
        /// two dates and the Section count. Each lookup reads InnerText of a node that
        /// GetNewReportSource creates and assumes it exists, and ReportSource must be non-null.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Dates are passed as yyyyMMdd, the first eight characters of the yyyyMMddHHmm text,
            // and typed as dates for the engine.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YYYYMMDD));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YYYYMMDD));

            variables.Add(new LLDataItem("DefaultTextSample", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextSample").InnerText));
            variables.Add(new LLDataItem("DefaultTextPermit", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextPermit").InnerText));
            variables.Add(new LLDataItem("DefaultTextUnits", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits").InnerText));

            // Variable names match the GeneralInformation element names; GetExportData relies on
            // this for SamplerID, PermitNumber, OutletNumber and Months.
            variables.Add(new LLDataItem("FormTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle").InnerText));
            variables.Add(new LLDataItem("ReportType", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportType").InnerText));
            variables.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            variables.Add(new LLDataItem("PermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            variables.Add(new LLDataItem("Location", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
            variables.Add(new LLDataItem("OutletNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OutletNumber").InnerText));
            variables.Add(new LLDataItem("LabName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LabName").InnerText));
            variables.Add(new LLDataItem("SamplerID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SamplerID").InnerText));
            variables.Add(new LLDataItem("LabAddress1", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LabAddress1").InnerText));
            variables.Add(new LLDataItem("LabAddress2", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LabAddress2").InnerText));
            variables.Add(new LLDataItem("LabAnalyst", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LabAnalyst").InnerText));
            variables.Add(new LLDataItem("OfficerName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OfficerName").InnerText));
            variables.Add(new LLDataItem("OfficerTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OfficerTitle").InnerText));
            // Months is passed as the stored text; GetExportData parses it again with
            // int.TryParse.
            variables.Add(new LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Months").InnerText));
            variables.Add(new LLDataItem("ReportFrequency", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportFrequency").InnerText));

            // The Section count as a numeric variable. It is 0 when the document has no Sections,
            // even though GetReportMap still adds one blank row.
            variables.Add(new LLDataItem("Sections", ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count.ToString(), combit.ListLabel20.LlFieldType.Numeric));

            return variables;
        }

        /// <summary>
        /// Builds the fields of one printed row from the Section at Position. When dataLP.IsValidLP
        /// rejects the names, every field is emitted empty under the same names. Otherwise each of
        /// the five value columns goes through the same steps: read its texts, normalise its
        /// permit, build a formula through ReportingFormula.GetFormula, evaluate it for the period,
        /// choose the display text and add to its group's excess total.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // With no Sections the row works from a null section, and every per-section read below
            // falls back to empty text; when Sections exist, Position has to be below their count.
            XmlNodeList sections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
            XmlNode section = sections.Count == 0 ? null : sections[Position];

            // Months is read only when a Section exists; the empty string otherwise makes TryParse
            // yield 0 below.
            string sMonths = section == null ? string.Empty : ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Months").InnerText;

            string facName = section == null ? string.Empty : section.SelectSingleNode("FacName").InnerText;
            string locName = section == null ? string.Empty : section.SelectSingleNode("LocName").InnerText;
            string parName = section == null ? string.Empty : section.SelectSingleNode("ParName").InnerText;

            // verify the location and parameter exist in this DB and are assigned to the facility
            if (!dataLP.IsValidLP(facName, locName, parName))
            {
                // The names and their order match the valid branch, so the template and
                // GetExportData can address every field without knowing which branch ran.
                fields.Add(new LLDataItem("FacName", ""));
                fields.Add(new LLDataItem("LocName", ""));
                fields.Add(new LLDataItem("ParName", ""));

                fields.Add(new LLDataItem("Header", ""));
                fields.Add(new LLDataItem("ParameterCode", ""));
                fields.Add(new LLDataItem("MonitoringLocationCode", ""));
                fields.Add(new LLDataItem("NoDischargeFlag", ""));
                fields.Add(new LLDataItem("FrozenConditions", ""));

                fields.Add(new LLDataItem("C1.AltText1", ""));
                fields.Add(new LLDataItem("C1.AltLT", ""));
                fields.Add(new LLDataItem("C1.AltText2", ""));
                fields.Add(new LLDataItem("C1.Permit", ""));
                fields.Add(new LLDataItem("C1.PermitText", ""));
                fields.Add(new LLDataItem("C1.Sample", ""));

                fields.Add(new LLDataItem("C2.AltText1", ""));
                fields.Add(new LLDataItem("C2.AltLT", ""));
                fields.Add(new LLDataItem("C2.AltText2", ""));
                fields.Add(new LLDataItem("C2.Permit", ""));
                fields.Add(new LLDataItem("C2.PermitText", ""));
                fields.Add(new LLDataItem("C2.Sample", ""));

                fields.Add(new LLDataItem("Units1", ""));
                fields.Add(new LLDataItem("EDMRUnits1", ""));

                fields.Add(new LLDataItem("C3.AltText1", ""));
                fields.Add(new LLDataItem("C3.AltLT", ""));
                fields.Add(new LLDataItem("C3.AltText2", ""));
                fields.Add(new LLDataItem("C3.Permit", ""));
                fields.Add(new LLDataItem("C3.PermitText", ""));
                fields.Add(new LLDataItem("C3.Sample", ""));

                fields.Add(new LLDataItem("C4.AltText1", ""));
                fields.Add(new LLDataItem("C4.AltLT", ""));
                fields.Add(new LLDataItem("C4.AltText2", ""));
                fields.Add(new LLDataItem("C4.Permit", ""));
                fields.Add(new LLDataItem("C4.PermitText", ""));
                fields.Add(new LLDataItem("C4.Sample", ""));

                fields.Add(new LLDataItem("C5.AltText1", ""));
                fields.Add(new LLDataItem("C5.AltLT", ""));
                fields.Add(new LLDataItem("C5.AltText2", ""));
                fields.Add(new LLDataItem("C5.Permit", ""));
                fields.Add(new LLDataItem("C5.PermitText", ""));
                fields.Add(new LLDataItem("C5.Sample", ""));

                fields.Add(new LLDataItem("CEL", ""));
                fields.Add(new LLDataItem("Units2", ""));
                fields.Add(new LLDataItem("EDMRUnits2", ""));
                fields.Add(new LLDataItem("Ex", ""));
                fields.Add(new LLDataItem("Ex2", ""));
                fields.Add(new LLDataItem("DataCount", ""));

                fields.Add(new LLDataItem("Freq", ""));
                fields.Add(new LLDataItem("Type", ""));
                fields.Add(new LLDataItem("PermitFreq", ""));
                fields.Add(new LLDataItem("PermitType", ""));

                fields.Add(new LLDataItem("EDMRSampFreq", ""));
                fields.Add(new LLDataItem("EDMRSampType", ""));
                fields.Add(new LLDataItem("EDMRReportFreq", ""));

            }
            else
            {

                // Months above 1 is multiplied by 256, and anything else becomes 0: 3 gives 768, 1
                // gives 0, and unparseable text gives 0. The scaled value goes as text to every
                // GetFormula call and into the DataCount formula.
                int iMonths;
                int.TryParse(sMonths, out iMonths);

                if (iMonths > 1)
                {
                    iMonths *= 256;
                }
                else
                {
                    iMonths = 0;
                }

                // The loading columns take their decimal count from Units1 and the concentration
                // columns from Units2; TryParse leaves 0 for text that is not an integer.
                int iLoading1Decimal = 0;
                int.TryParse(section == null ? "0" : section.SelectSingleNode("Units1/Decimal").InnerText, out iLoading1Decimal);
                int iLoading2Decimal = 0;
                int.TryParse(section == null ? "0" : section.SelectSingleNode("Units2/Decimal").InnerText, out iLoading2Decimal);

                fields.Add(new LLDataItem("FacName", facName));
                fields.Add(new LLDataItem("LocName", locName));
                fields.Add(new LLDataItem("ParName", parName));

                fields.Add(new LLDataItem("Header", section == null ? string.Empty : section.SelectSingleNode("Header").InnerText));
                fields.Add(new LLDataItem("ParameterCode", section == null ? string.Empty : section.SelectSingleNode("ParameterCode").InnerText));
                fields.Add(new LLDataItem("MonitoringLocationCode", section == null ? string.Empty : section.SelectSingleNode("MonitoringLocationCode").InnerText));
                fields.Add(new LLDataItem("NoDischargeFlag", section == null ? string.Empty : section.SelectSingleNode("NoDischargeFlag").InnerText));
                fields.Add(new LLDataItem("FrozenConditions", section == null ? string.Empty : section.SelectSingleNode("FrozenConditions").InnerText));

                // Excess totals start Blank and become 0 as soon as a column of their group has a
                // formula, so an Ex field stays empty only when its whole group had none. totalEx1
                // covers C1 and C2; totalEx2 covers C3 to C5.
                TypedData totalEx1 = TypedData.Blank;
                TypedData totalEx2 = TypedData.Blank;

                // loading 1
                bool bIsLessThan;
                // bIsLessThan comes from the LessThanType setting, bLessThanAsDouble from a
                // formula over stored data, and bPermitIsNumber is recomputed for each column.
                bool bLessThanAsDouble;
                bool bPermitIsNumber;

                // The method derived from LessThanType is used only in the bLessThanAsDouble
                // evaluation below; each column replaces genericMethod before its own evaluation.
                TypedData.GenericMethod genericMethod = ReportHelpers.GetGenericMethod(
                    ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText,
                    out bIsLessThan);
                // NoDataText is shown when a formula yields nothing or when the column has no
                // formula; LessThanText is shown when the result is below the LessThan threshold.
                string C1AltText1 = section == null ? string.Empty : section.SelectSingleNode("Loading1/NoDataText").InnerText;
                fields.Add(new LLDataItem("C1.AltText1", C1AltText1));
                string C1AltLT = section == null ? string.Empty : section.SelectSingleNode("Loading1/LessThan").InnerText;
                fields.Add(new LLDataItem("C1.AltLT", C1AltLT));
                string C1AltText2 = section == null ? string.Empty : section.SelectSingleNode("Loading1/LessThanText").InnerText;
                fields.Add(new LLDataItem("C1.AltText2", C1AltText2));
                // The raw permit text goes into C1.Permit before it is normalised below, so the
                // layout shows the permit as entered.
                string C1Permit = section == null ? string.Empty : section.SelectSingleNode("Loading1/Permit").InnerText;
                fields.Add(new LLDataItem("C1.Permit", C1Permit));

                double C1PermitAsDouble;
                // A numeric permit is rewritten through double.ToString, so 5.00 becomes 5.
                // Non-numeric text such as N/A becomes null, and both formula builders then
                // receive null for the permit.
                bPermitIsNumber = double.TryParse(C1Permit, out C1PermitAsDouble);
                if (bPermitIsNumber)
                {
                    C1Permit = C1PermitAsDouble.ToString();
                }
                else
                {
                    C1Permit = null;
                }
                fields.Add(new LLDataItem("C1.PermitText", section == null ? string.Empty : section.SelectSingleNode("Loading1/PermitText").InnerText));

                // CalcType 1, 2 and 3 become ##, && and @@ for GetFormula; any other text,
                // including empty, leaves an empty marker.
                string C1CalcType = string.Empty;
                if (section != null)
                {
                    switch (section.SelectSingleNode("Loading1/CalcType").InnerText)
                    {
                        case "1":
                            C1CalcType = "##";
                            break;
                        case "2":
                            C1CalcType = "&&";
                            break;
                        case "3":
                            C1CalcType = "@@";
                            break;
                    }
                }

                TypedData C1Sample = null;
                string C1IsFecal = "0";
                // Decided once from the parameter name, then passed to every column's GetFormula
                // and used in all five method choices.
                if (dataParameter.IsFecal(parName)) C1IsFecal = "1";
                // Evaluates a fixed formula over the stored data for this location and parameter.
                // Only a result of exactly 1 sets bLessThanAsDouble, which later chooses the
                // method for formulas where isAvgFormula is true, when IsFecal is false.
                bLessThanAsDouble = dataFormula.GetValue(
                                "or(or(bit(0,m_type(lp(~,~),0,0)),bit(4,m_type(lp(~,~),0,0))),bit(5,m_type(lp(~,~),0,0)))",
                                new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod),
                                true,
                                false).Value == 1D;
                // formulaText is reused by every column. It holds the stored Formula text, which
                // can be an entry of ReportingFormula.ReportFormulaNames or other text.
                string formulaText = section == null ? string.Empty : section.SelectSingleNode("Loading1/Formula").InnerText;
                // The builder receives the column's formula text, the facility, the calc marker,
                // the scaled months, the IsFecal flag, a fixed 0, the normalised permit and an
                // empty sample. An empty result means the column has no formula.
                string C1Formula = ReportingFormula.GetFormula(
                            ReportingFormula.FormulaType.Formula,
                            formulaText,
                            facName,
                            C1CalcType,
                            iMonths.ToString(),
                            C1IsFecal,
                            "0",
                            C1Permit,
                            string.Empty);
                // All three names must be non-empty for any evaluation; otherwise the sample is
                // empty text rather than NoDataText.
                if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(C1Formula))
                    {
                        if (totalEx1.IsBlank())
                        {
                            totalEx1 = new TypedData(0D);
                        }

                        // When isAvgFormula is true, the method depends on the parameter: an
                        // IsFecal parameter takes the first mask, otherwise bLessThanAsDouble
                        // selects the second. Every other case takes the third mask. The masks
                        // reach GetGenericMethod as text.
                        bool isAvg = this.isAvgFormula(formulaText);
                        if (C1IsFecal.Equals("1") && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFF13F");
                        }
                        else if (bLessThanAsDouble && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFD3D");
                        }
                        else
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFF3F");
                        }

                        // The formula is evaluated for ReportDate with the chosen method, and the
                        // decimal count is applied to the result before it is turned into text.
                        C1Sample = dataFormula.GetValue(
                            C1Formula,
                            new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod),
                            true,
                            false);
                        // DecimalPlaces is set before every text conversion below, so the display
                        // text, the export and the violation formula's sample argument all use the
                        // Units1 count.
                        C1Sample.DecimalPlaces = iLoading1Decimal;

                        // The display text is chosen in this order. A blank result gives
                        // NoDataText. A result below a TypedData built from the LessThan text
                        // gives LessThanText. A less-than result with bIsLessThan set is shown
                        // with its tildes changed to <. Anything else uses ToString.
                        if (C1Sample.IsBlank())
                        {
                            fields.Add(new LLDataItem("C1.Sample", C1AltText1));
                        }
                        else if (C1Sample < new TypedData(C1AltLT))
                        {
                            fields.Add(new LLDataItem("C1.Sample", C1AltText2));
                        }
                        else if (bIsLessThan && C1Sample.Type == TypedData.DataType.LessThan)
                        {
                            // Replace changes every tilde, not only the first, so the text that
                            // GetExportData receives starts with < and is split there into
                            // qualifier and number.
                            string sLessThanSample = C1Sample.ToString();
                            if (sLessThanSample.StartsWith("~"))
                            {
                                sLessThanSample = sLessThanSample.Replace("~", "<");
                            }
                            fields.Add(new LLDataItem("C1.Sample", sLessThanSample));
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C1.Sample", C1Sample.ToString()));
                        }

                        // increment total excesses (1)
                        if (bPermitIsNumber)
                        {
                            if (totalEx1.IsBlank())
                            {
                                totalEx1 = new TypedData(0D);
                            }

                            // A formula text found in ReportFormulaNames is checked through its
                            // violation formula, built with the sample text as the last argument,
                            // and any non-blank result is added to the total. Other formula texts
                            // count 1 only when the sample is numeric and greater than the permit:
                            // with permit 30, sample 45 adds 1 and sample 30 adds nothing.
                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null)
                            {
                                TypedData result = dataFormula.GetValue(
                                ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                    formulaText,
                                    facName,
                                    C1CalcType,
                                    iMonths.ToString(),
                                    C1IsFecal,
                                    "0",
                                    C1Permit,
                                    C1Sample.ToString()),
                                new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default),
                                true,
                                false);

                                if (result != TypedData.Blank)
                                {
                                    totalEx1 += result;
                                }
                            }
                            else
                            {
                                if (C1Sample.IsNumber() &&
                                    C1Sample.Value > C1PermitAsDouble)
                                {
                                    totalEx1 += new TypedData(1D);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The names are set but the column has no formula, so the no-data text is
                        // shown and the group total is left as it is.
                        fields.Add(new LLDataItem("C1.Sample", C1AltText1));
                    }
                }
                else
                {
                    fields.Add(new LLDataItem("C1.Sample", string.Empty));
                }

                // loading 2
                string C2AltText1 = section == null ? string.Empty : section.SelectSingleNode("Loading2/NoDataText").InnerText;
                // The second loading column repeats the C1 steps with the Loading2 settings; it
                // adds to totalEx1 and uses the Units1 decimals.
                fields.Add(new LLDataItem("C2.AltText1", C2AltText1));
                string C2AltLT = section == null ? string.Empty : section.SelectSingleNode("Loading2/LessThan").InnerText;
                fields.Add(new LLDataItem("C2.AltLT", C2AltLT));
                string C2AltText2 = section == null ? string.Empty : section.SelectSingleNode("Loading2/LessThanText").InnerText;
                fields.Add(new LLDataItem("C2.AltText2", C2AltText2));
                string C2Permit = section == null ? string.Empty : section.SelectSingleNode("Loading2/Permit").InnerText;
                fields.Add(new LLDataItem("C2.Permit", C2Permit));

                double C2PermitAsDouble;
                bPermitIsNumber = double.TryParse(C2Permit, out C2PermitAsDouble);
                if (bPermitIsNumber)
                {
                    C2Permit = C2PermitAsDouble.ToString();
                }
                else
                {
                    C2Permit = null;
                }
                fields.Add(new LLDataItem("C2.PermitText", section == null ? string.Empty : section.SelectSingleNode("Loading2/PermitText").InnerText));

                string C2CalcType = string.Empty;
                if (section != null)
                {
                    switch (section.SelectSingleNode("Loading2/CalcType").InnerText)
                    {
                        case "1":
                            C2CalcType = "##";
                            break;
                        case "2":
                            C2CalcType = "&&";
                            break;
                        case "3":
                            C2CalcType = "@@";
                            break;
                    }
                }

                TypedData C2Sample = null;
                formulaText = section == null ? string.Empty : section.SelectSingleNode("Loading2/Formula").InnerText;
                string C2Formula = ReportingFormula.GetFormula(
                            ReportingFormula.FormulaType.Formula,
                            formulaText,
                            facName,
                            C2CalcType,
                            iMonths.ToString(),
                            C1IsFecal,
                            "0",
                            C2Permit,
                            string.Empty);
                if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(C2Formula))
                    {
                        if (totalEx1.IsBlank())
                        {
                            totalEx1 = new TypedData(0D);
                        }

                        bool isAvg = isAvgFormula(formulaText);
                        if (C1IsFecal.Equals("1") && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFF13F");
                        }
                        else if (bLessThanAsDouble && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFD3D");
                        }
                        else
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFF3F");
                        }

                        C2Sample = dataFormula.GetValue(
                            C2Formula,
                            new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod),
                            true,
                            false);
                        C2Sample.DecimalPlaces = iLoading1Decimal;

                        if (C2Sample.IsBlank())
                        {
                            fields.Add(new LLDataItem("C2.Sample", C2AltText1));
                        }
                        else if (C2Sample < new TypedData(C2AltLT))
                        {
                            fields.Add(new LLDataItem("C2.Sample", C2AltText2));
                        }
                        else if (bIsLessThan && C2Sample.Type == TypedData.DataType.LessThan)
                        {
                            string sLessThanSample = C2Sample.ToString();
                            if (sLessThanSample.StartsWith("~"))
                            {
                                sLessThanSample = sLessThanSample.Replace("~", "<");
                            }
                            fields.Add(new LLDataItem("C2.Sample", sLessThanSample));
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C2.Sample", C2Sample.ToString()));
                        }

                        // increment total excesses (1)
                        if (bPermitIsNumber)
                        {
                            if (totalEx1.IsBlank())
                            {
                                totalEx1 = new TypedData(0D);
                            }

                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null)
                            {

                                TypedData result = dataFormula.GetValue(
                                ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                    formulaText,
                                    facName,
                                    C2CalcType,
                                    iMonths.ToString(),
                                    C1IsFecal,
                                    "0",
                                    C2Permit,
                                    C2Sample.ToString()),
                                new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default),
                                true,
                                false);

                                if (result != TypedData.Blank)
                                {
                                    totalEx1 += result;
                                }
                            }
                            else
                            {
                                if (C2Sample.IsNumber() &&
                                    C2Sample.Value > C2PermitAsDouble)
                                {
                                    totalEx1 += new TypedData(1D);
                                }
                            }
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("C2.Sample", C2AltText1));
                    }
                }
                else
                {
                    fields.Add(new LLDataItem("C2.Sample", string.Empty));
                }

                // units 1
                fields.Add(new LLDataItem("Units1", section == null ? string.Empty : section.SelectSingleNode("Units1/Units").InnerText));
                // Units text and export code for the loading columns; GetExportData writes
                // EDMRUnits1 immediately before the C1 pair.
                fields.Add(new LLDataItem("EDMRUnits1", section == null ? string.Empty : section.SelectSingleNode("Units1/EDMRCode").InnerText));

                // concentration 1
                string C3AltText1 = section == null ? string.Empty : section.SelectSingleNode("Concentration1/NoDataText").InnerText;
                // Concentration columns C3 to C5 read Concentration1 to Concentration3, have no
                // CalcType, add to totalEx2 and use the Units2 decimals.
                fields.Add(new LLDataItem("C3.AltText1", C3AltText1));
                string C3AltLT = section == null ? string.Empty : section.SelectSingleNode("Concentration1/LessThan").InnerText;
                fields.Add(new LLDataItem("C3.AltLT", C3AltLT));
                string C3AltText2 = section == null ? string.Empty : section.SelectSingleNode("Concentration1/LessThanText").InnerText;
                fields.Add(new LLDataItem("C3.AltText2", C3AltText2));
                string C3Permit = section == null ? string.Empty : section.SelectSingleNode("Concentration1/Permit").InnerText;
                fields.Add(new LLDataItem("C3.Permit", C3Permit));

                double C3PermitAsDouble;
                bPermitIsNumber = double.TryParse(C3Permit, out C3PermitAsDouble);
                if (bPermitIsNumber)
                {
                    C3Permit = C3PermitAsDouble.ToString();
                }
                else
                {
                    C3Permit = null;
                }
                fields.Add(new LLDataItem("C3.PermitText", section == null ? string.Empty : section.SelectSingleNode("Concentration1/PermitText").InnerText));

                TypedData C3Sample = null;
                formulaText = section == null ? string.Empty : section.SelectSingleNode("Concentration1/Formula").InnerText;
                // The calc marker argument is null for this column; C4 and C5 pass an empty string
                // there.
                string C3Formula = ReportingFormula.GetFormula(
                            ReportingFormula.FormulaType.Formula,
                            formulaText,
                            facName,
                            null,
                            iMonths.ToString(),
                            C1IsFecal,
                            "0",
                            C3Permit,
                            string.Empty);
                if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(C3Formula))
                    {
                        if (totalEx2.IsBlank())
                        {
                            totalEx2 = new TypedData(0D);
                        }

                        bool isAvg = isAvgFormula(formulaText);
                        if (C1IsFecal.Equals("1") && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFF13F");
                        }
                        else if (bLessThanAsDouble && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFD3D");
                        }
                        else
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFF3F");
                        }

                        C3Sample = dataFormula.GetValue(
                            C3Formula,
                            new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod),
                            true,
                            false);
                        C3Sample.DecimalPlaces = iLoading2Decimal;

                        if (C3Sample.IsBlank())
                        {
                            fields.Add(new LLDataItem("C3.Sample", C3AltText1));
                        }
                        else if (C3Sample < new TypedData(C3AltLT))
                        {
                            fields.Add(new LLDataItem("C3.Sample", C3AltText2));
                        }
                        else if (bIsLessThan && C3Sample.Type == TypedData.DataType.LessThan)
                        {
                            string sLessThanSample = C3Sample.ToString();
                            if (sLessThanSample.StartsWith("~"))
                            {
                                sLessThanSample = sLessThanSample.Replace("~", "<");
                            }
                            fields.Add(new LLDataItem("C3.Sample", sLessThanSample));
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C3.Sample", C3Sample.ToString()));
                        }

                        // increment total excesses (2)
                        if (bPermitIsNumber)
                        {
                            if (totalEx2.IsBlank())
                            {
                                totalEx2 = new TypedData(0D);
                            }

                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null)
                            {
                                TypedData result = dataFormula.GetValue(
                                ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                    formulaText,
                                    facName,
                                    null,
                                    iMonths.ToString(),
                                    C1IsFecal,
                                    "0",
                                    C3Permit,
                                    C3Sample.ToString()),
                                new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default),
                                true,
                                false);

                                if (result != TypedData.Blank)
                                {
                                    totalEx2 += result;
                                }
                            }
                            else
                            {
                                if (C3Sample.IsNumber() &&
                                    C3Sample.Value > C3PermitAsDouble)
                                {
                                    totalEx2 += new TypedData(1D);
                                }
                            }
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("C3.Sample", C3AltText1));
                    }
                }
                else
                {
                    fields.Add(new LLDataItem("C3.Sample", string.Empty));
                }

                // concentration 2
                string C4AltText1 = section == null ? string.Empty : section.SelectSingleNode("Concentration2/NoDataText").InnerText;
                fields.Add(new LLDataItem("C4.AltText1", C4AltText1));
                string C4AltLT = section == null ? string.Empty : section.SelectSingleNode("Concentration2/LessThan").InnerText;
                fields.Add(new LLDataItem("C4.AltLT", C4AltLT));
                string C4AltText2 = section == null ? string.Empty : section.SelectSingleNode("Concentration2/LessThanText").InnerText;
                fields.Add(new LLDataItem("C4.AltText2", C4AltText2));
                string C4Permit = section == null ? string.Empty : section.SelectSingleNode("Concentration2/Permit").InnerText;
                fields.Add(new LLDataItem("C4.Permit", C4Permit));

                double C4PermitAsDouble;
                bPermitIsNumber = double.TryParse(C4Permit, out C4PermitAsDouble);
                if (bPermitIsNumber)
                {
                    C4Permit = C4PermitAsDouble.ToString();
                }
                else
                {
                    C4Permit = null;
                }
                fields.Add(new LLDataItem("C4.PermitText", section == null ? string.Empty : section.SelectSingleNode("Concentration2/PermitText").InnerText));

                TypedData C4Sample = null;
                formulaText = section == null ? string.Empty : section.SelectSingleNode("Concentration2/Formula").InnerText;
                string C4Formula = ReportingFormula.GetFormula(
                            ReportingFormula.FormulaType.Formula,
                            formulaText,
                            facName,
                            string.Empty,
                            iMonths.ToString(),
                            C1IsFecal,
                            "0",
                            C4Permit,
                            string.Empty);
                if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(C4Formula))
                    {
                        if (totalEx2.IsBlank())
                        {
                            totalEx2 = new TypedData(0D);
                        }

                        bool isAvg = isAvgFormula(formulaText);
                        if (C1IsFecal.Equals("1") && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFF13F");
                        }
                        else if (bLessThanAsDouble && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFD3D");
                        }
                        else
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFF3F");
                        }

                        C4Sample = dataFormula.GetValue(
                            C4Formula,
                            new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod),
                            true,
                            false);
                        C4Sample.DecimalPlaces = iLoading2Decimal;

                        if (C4Sample.IsBlank())
                        {
                            fields.Add(new LLDataItem("C4.Sample", C4AltText1));
                        }
                        else if (C4Sample < new TypedData(C4AltLT))
                        {
                            fields.Add(new LLDataItem("C4.Sample", C4AltText2));
                        }
                        else if (bIsLessThan && C4Sample.Type == TypedData.DataType.LessThan)
                        {
                            string sLessThanSample = C4Sample.ToString();
                            if (sLessThanSample.StartsWith("~"))
                            {
                                sLessThanSample = sLessThanSample.Replace("~", "<");
                            }
                            fields.Add(new LLDataItem("C4.Sample", sLessThanSample));
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C4.Sample", C4Sample.ToString()));
                        }

                        // increment total excesses (2)
                        if (bPermitIsNumber)
                        {
                            if (totalEx2.IsBlank())
                            {
                                totalEx2 = new TypedData(0D);
                            }

                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null)
                            {

                                TypedData result = dataFormula.GetValue(
                                ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                    formulaText,
                                    facName,
                                    null,
                                    iMonths.ToString(),
                                    C1IsFecal,
                                    "0",
                                    C4Permit,
                                    C4Sample.ToString()),
                                new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default),
                                true,
                                false);

                                if (result != TypedData.Blank)
                                {
                                    totalEx2 += result;
                                }
                            }
                            else
                            {
                                if (C4Sample.IsNumber() &&
                                    C4Sample.Value > C4PermitAsDouble)
                                {
                                    totalEx2 += new TypedData(1D);
                                }
                            }
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("C4.Sample", C4AltText1));
                    }
                }
                else
                {
                    fields.Add(new LLDataItem("C4.Sample", string.Empty));
                }

                // concentration 3
                string C5AltText1 = section == null ? string.Empty : section.SelectSingleNode("Concentration3/NoDataText").InnerText;
                // The last concentration column follows the same steps as C3, using the
                // Concentration3 settings.
                fields.Add(new LLDataItem("C5.AltText1", C5AltText1));
                string C5AltLT = section == null ? string.Empty : section.SelectSingleNode("Concentration3/LessThan").InnerText;
                fields.Add(new LLDataItem("C5.AltLT", C5AltLT));
                string C5AltText2 = section == null ? string.Empty : section.SelectSingleNode("Concentration3/LessThanText").InnerText;
                fields.Add(new LLDataItem("C5.AltText2", C5AltText2));
                string C5Permit = section == null ? string.Empty : section.SelectSingleNode("Concentration3/Permit").InnerText;
                fields.Add(new LLDataItem("C5.Permit", C5Permit));

                double C5PermitAsDouble;
                bPermitIsNumber = double.TryParse(C5Permit, out C5PermitAsDouble);
                if (bPermitIsNumber)
                {
                    C5Permit = C5PermitAsDouble.ToString();
                }
                else
                {
                    C5Permit = null;
                }
                fields.Add(new LLDataItem("C5.PermitText", section == null ? string.Empty : section.SelectSingleNode("Concentration3/PermitText").InnerText));

                TypedData C5Sample = null;
                formulaText = section == null ? string.Empty : section.SelectSingleNode("Concentration3/Formula").InnerText;
                string C5Formula = ReportingFormula.GetFormula(
                            ReportingFormula.FormulaType.Formula,
                            formulaText,
                            facName,
                            string.Empty,
                            iMonths.ToString(),
                            C1IsFecal,
                            "0",
                            C5Permit,
                            string.Empty);
                if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(C5Formula))
                    {
                        if (totalEx2.IsBlank())
                        {
                            totalEx2 = new TypedData(0D);
                        }

                        bool isAvg = isAvgFormula(formulaText);
                        if (C1IsFecal.Equals("1") && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFF13F");
                        }
                        else if (bLessThanAsDouble && isAvg)
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFD3D");
                        }
                        else
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0xFFFFFF3F");
                        }

                        C5Sample = dataFormula.GetValue(
                            C5Formula,
                            new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod),
                            true,
                            false);
                        C5Sample.DecimalPlaces = iLoading2Decimal;

                        if (C5Sample.IsBlank())
                        {
                            fields.Add(new LLDataItem("C5.Sample", C5AltText1));
                        }
                        else if (C5Sample < new TypedData(C5AltLT))
                        {
                            fields.Add(new LLDataItem("C5.Sample", C5AltText2));
                        }
                        else if (bIsLessThan && C5Sample.Type == TypedData.DataType.LessThan)
                        {
                            string sLessThanSample = C5Sample.ToString();
                            if (sLessThanSample.StartsWith("~"))
                            {
                                sLessThanSample = sLessThanSample.Replace("~", "<");
                            }
                            fields.Add(new LLDataItem("C5.Sample", sLessThanSample));
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C5.Sample", C5Sample.ToString()));
                        }

                        // increment total excesses (2)
                        if (bPermitIsNumber)
                        {
                            if (totalEx2.IsBlank())
                            {
                                totalEx2 = new TypedData(0D);
                            }

                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null)
                            {

                                TypedData result = dataFormula.GetValue(
                                ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                    formulaText,
                                    facName,
                                    null,
                                    iMonths.ToString(),
                                    C1IsFecal,
                                    "0",
                                    C5Permit,
                                    C5Sample.ToString()),
                                new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default),
                                true,
                                false);

                                if (result != TypedData.Blank)
                                {
                                    totalEx2 += result;
                                }
                            }
                            else
                            {
                                if (C5Sample.IsNumber() &&
                                    C5Sample.Value > C5PermitAsDouble)
                                {
                                    totalEx2 += new TypedData(1D);
                                }
                            }
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("C5.Sample", C5AltText1));
                    }
                }
                else
                {
                    fields.Add(new LLDataItem("C5.Sample", string.Empty));
                }

                // CEL is read from Units2 and becomes the last CSV column in GetExportData.
                fields.Add(new LLDataItem("CEL", section == null ? string.Empty : section.SelectSingleNode("Units2/CEL").InnerText));
                fields.Add(new LLDataItem("Units2", section == null ? string.Empty : section.SelectSingleNode("Units2/Units").InnerText));
                fields.Add(new LLDataItem("EDMRUnits2", section == null ? string.Empty : section.SelectSingleNode("Units2/EDMRCode").InnerText));
                // A total that stayed Blank becomes empty text, while a group that had a formula
                // but no excess shows 0.
                fields.Add(new LLDataItem("Ex", totalEx1.IsBlank() ? string.Empty : totalEx1.ToString()));
                fields.Add(new LLDataItem("Ex2", totalEx2.IsBlank() ? string.Empty : totalEx2.ToString()));

                // Stays null when any of the three names is empty; DataCount is then empty, and
                // tildes in Freq are replaced with nothing.
                TypedData dataCount = null;
                if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    // Counts stored values using the scaled months, choosing m_counth or m_count
                    // according to whether ishr holds for this location and parameter.
                    dataCount = dataFormula.GetValue(
                        string.Format("if(ishr(lp(~,~)),m_counth(lp(~,~),{0}),m_count(lp(~,~),{1}))",
                            iMonths,
                            iMonths),
                        new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default),
                        true,
                        false);
                }

                fields.Add(new LLDataItem("DataCount", dataCount == null ? string.Empty : dataCount.ToString()));
                // Every tilde in the frequency text becomes the count, so ~ per day with a count
                // of 4 shows 4 per day. ConvertReport writes the tilde in place of old DataCount
                // placeholders.
                fields.Add(new LLDataItem("Freq", section == null ? string.Empty : section.SelectSingleNode("FreqType/FreqSample").InnerText.Replace("~", dataCount == null ? "" : dataCount.ToString())));
                // Sample type and the two permit texts pass through unchanged from FreqType.
                fields.Add(new LLDataItem("Type", section == null ? string.Empty : section.SelectSingleNode("FreqType/TypeSample").InnerText));
                fields.Add(new LLDataItem("PermitFreq", section == null ? string.Empty : section.SelectSingleNode("FreqType/FreqPermit").InnerText));
                fields.Add(new LLDataItem("PermitType", section == null ? string.Empty : section.SelectSingleNode("FreqType/TypePermit").InnerText));
                fields.Add(new LLDataItem("EDMRSampFreq", section == null ? string.Empty : section.SelectSingleNode("FreqType/EDMRSampFreq").InnerText));
                fields.Add(new LLDataItem("EDMRSampType", section == null ? string.Empty : section.SelectSingleNode("FreqType/EDMRSampType").InnerText));
                fields.Add(new LLDataItem("EDMRReportFreq", section == null ? string.Empty : section.SelectSingleNode("FreqType/EDMRReportFreq").InnerText));
            }
            return fields;
        }

        /// <summary>
        /// Returns true when formula sits at one of the listed positions of
        /// ReportingFormula.ReportFormulaNames: 1 to 5, 7 to 13, 15 to 19, 22 or 23. Position 0, 6,
        /// 14, 20, 21, any later position and text not in the list give false.
        /// </summary>
        private bool isAvgFormula(string formula)
        {
            // Array.IndexOf compares exactly and case-sensitively and returns -1 for text that is
            // absent; reordering the name list changes which formulas qualify.
            switch (Array.IndexOf(ReportingFormula.ReportFormulaNames, formula))
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 22:
                case 23:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Fills this report's document from an older flat set of named records. General settings
        /// and information are overwritten only where both the element and the named record exist.
        /// Then rows 1 to 8 are migrated: each gets a Section from CreateNewFLPNode, has its fields
        /// copied from the row's records by name, and is appended to Data/Sections even when the
        /// old row was empty. Returns true unless an exception escapes.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool results = true;

            // GeneralProperties is handled first; a document without it skips this block without
            // error.
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null)
            {
                XmlNode node2 = node.SelectSingleNode("LessThanType");
                // Every setting uses the same guard: a missing element or a missing old record
                // leaves the current value, such as a default from GetNewReportSource.
                if (node2 != null && OldReportSource.ContainsName("_LTType"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                node2 = node.SelectSingleNode("PageSizePercent");
                if (node2 != null && OldReportSource.ContainsName("tPercent"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                node2 = node.SelectSingleNode("PageXOffset");
                if (node2 != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                node2 = node.SelectSingleNode("PageYOffset");
                if (node2 != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
                node2 = node.SelectSingleNode("DefaultTextSample");
                if (node2 != null && OldReportSource.ContainsName("_DefaultSample"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("_DefaultSample").Value;
                }
                node2 = node.SelectSingleNode("DefaultTextPermit");
                if (node2 != null && OldReportSource.ContainsName("_DefaultPermit"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("_DefaultPermit").Value;
                }
                node2 = node.SelectSingleNode("DefaultTextUnits");
                if (node2 != null && OldReportSource.ContainsName("_DefaultUnits"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("_DefaultUnits").Value;
                }
            }

            // Old record names differ from the new element names; for example, tRptType feeds
            // ReportType and tName feeds LabName.
            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                XmlNode node2;
                node2 = node.SelectSingleNode("FormTitle");
                if (node2 != null && OldReportSource.ContainsName("tFormTitle"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;
                }
                node2 = node.SelectSingleNode("ReportType");
                if (node2 != null && OldReportSource.ContainsName("tRptType"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tRptType").Value;
                }
                node2 = node.SelectSingleNode("Facility");
                if (node2 != null && OldReportSource.ContainsName("tFacility"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }
                node2 = node.SelectSingleNode("PermitNumber");
                if (node2 != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }
                node2 = node.SelectSingleNode("Location");
                if (node2 != null && OldReportSource.ContainsName("tLocation"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tLocation").Value;
                }
                node2 = node.SelectSingleNode("OutletNumber");
                if (node2 != null && OldReportSource.ContainsName("tOutletNum"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tOutletNum").Value;
                }
                node2 = node.SelectSingleNode("LabName");
                if (node2 != null && OldReportSource.ContainsName("tName"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tName").Value;
                }
                node2 = node.SelectSingleNode("SamplerID");
                if (node2 != null && OldReportSource.ContainsName("tSamplerID"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tSamplerID").Value;
                }
                node2 = node.SelectSingleNode("LabAddress1");
                if (node2 != null && OldReportSource.ContainsName("tAddress"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tAddress").Value;
                }
                node2 = node.SelectSingleNode("LabAddress2");
                if (node2 != null && OldReportSource.ContainsName("tAddress2"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tAddress2").Value;
                }
                node2 = node.SelectSingleNode("LabAnalyst");
                if (node2 != null && OldReportSource.ContainsName("tAnalyst"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tAnalyst").Value;
                }
                node2 = node.SelectSingleNode("OfficerName");
                if (node2 != null && OldReportSource.ContainsName("tOfficerName"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tOfficerName").Value;
                }
                node2 = node.SelectSingleNode("OfficerTitle");
                if (node2 != null && OldReportSource.ContainsName("tOfficerTitle"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tOfficerTitle").Value;
                }
                // Months and ReportFrequency are copied as text; GetFields parses Months later
                // with int.TryParse.
                node2 = node.SelectSingleNode("Months");
                if (node2 != null && OldReportSource.ContainsName("tMonths"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tMonths").Value;
                }
                node2 = node.SelectSingleNode("ReportFrequency");
                if (node2 != null && OldReportSource.ContainsName("tReportFreq"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tReportFreq").Value;
                }
            }
            // Any Sections already present are kept, and the migrated ones are appended after
            // them.
            XmlNode sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (sections != null)
            {
                string sFacName = FacName;

                // Row numbers appear inside the old record names; row 3 reads _R3.Location,
                // _R3.Parameter, tR3.STORET and so on.
                for (int i = 1; i <= 8; i++)
                {
                    string sLocName = "";
                    string sParName = "";

                    string sName = string.Format("_R{0}.Location", i);
                    if (OldReportSource.ContainsName(sName))
                    {
                        sLocName = OldReportSource.GetRecByName(sName).Value;
                    }
                    sName = string.Format("_R{0}.Parameter", i);
                    if (OldReportSource.ContainsName(sName))
                    {
                        sParName = OldReportSource.GetRecByName(sName).Value;
                    }

                    // create an FLP object based on the report type
                    FLP flp = new FLP();
                    // ListType decides how many names the row needs. Facility uses only FacName
                    // and ignores the old location and parameter. Location needs FacName and a
                    // location. Every other type needs all three names. When the requirement
                    // fails, the default FLP stays, and the Section is still built and appended.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(sFacName))
                            {
                                flp = new FLP(sFacName, string.Empty, string.Empty);
                            }
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(sFacName) &&
                                !string.IsNullOrEmpty(sLocName))
                            {
                                flp = new FLP(sFacName, sLocName, string.Empty);
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(sFacName) &&
                                !string.IsNullOrEmpty(sLocName) &&
                                !string.IsNullOrEmpty(sParName))
                            {
                                flp = new FLP(sFacName, sLocName, sParName);
                            }
                            break;
                    }

                    // create the flp structure
                    XmlNode flpNode = CreateNewFLPNode(flp);


                    // manually transfer fields now
                    XmlNode node2 = flpNode.SelectSingleNode("Header");
                    // Header takes the old row's Parameter text record, and ParameterCode takes
                    // its STORET record.
                    sName = string.Format("tR{0}.Parameter", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = flpNode.SelectSingleNode("ParameterCode");
                    sName = string.Format("tR{0}.STORET", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = flpNode.SelectSingleNode("MonitoringLocationCode");
                    sName = string.Format("tR{0}.MLCode", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = flpNode.SelectSingleNode("NoDischargeFlag");
                    sName = string.Format("tR{0}.NDFlag", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = flpNode.SelectSingleNode("FrozenConditions");
                    sName = string.Format("tR{0}.Frozen", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;

                    // The frequency and type texts and the three export codes go into FreqType;
                    // EDMRSampType takes the old EDMRType record.
                    XmlNode FreqTypeNode = flpNode.SelectSingleNode("FreqType");
                    node2 = FreqTypeNode.SelectSingleNode("FreqSample");
                    sName = string.Format("tR{0}.Freq", i);
                    if (node2 != null && OldReportSource.ContainsName(sName))
                    {
                        string s = OldReportSource.GetRecByName(sName).Value;
                        // The row's DataCount placeholder becomes a tilde, so %%tR2.DataCount%%
                        // per day in row 2 becomes ~ per day, which GetFields replaces with the
                        // live count.
                        s = s.Replace(string.Format("%%tR{0}.DataCount%%", i), "~");
                        node2.InnerText = s;
                    }

                    node2 = FreqTypeNode.SelectSingleNode("TypeSample");
                    sName = string.Format("tR{0}.Type", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = FreqTypeNode.SelectSingleNode("FreqPermit");
                    sName = string.Format("tR{0}.PermitFreq", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = FreqTypeNode.SelectSingleNode("TypePermit");
                    sName = string.Format("tR{0}.PermitType", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = FreqTypeNode.SelectSingleNode("EDMRSampFreq");
                    sName = string.Format("tR{0}.EDMRSampFreq", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = FreqTypeNode.SelectSingleNode("EDMRSampType");
                    sName = string.Format("tR{0}.EDMRType", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                    node2 = FreqTypeNode.SelectSingleNode("EDMRReportFreq");
                    sName = string.Format("tR{0}.EDMRReportFreq", i);
                    if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;

                    // Old columns 2 to 6 map onto the new nodes: 2 and 3 go to Loading1 and
                    // Loading2 (j-1), and 4, 5 and 6 go to Concentration1 to Concentration3 (j-3).
                    // FreqTypeNode is reused to hold the current target node.
                    for (int j = 2; j < 7; j++)
                    {
                        if (j < 4)
                        {
                            FreqTypeNode = flpNode.SelectSingleNode(string.Format("Loading{0}", j - 1));
                        }
                        else
                        {
                            FreqTypeNode = flpNode.SelectSingleNode(string.Format("Concentration{0}", j - 3));
                        }
                        // SampleIndex is 1-based into ReportFormulaNames, so 3 picks entry 2. Zero
                        // or less means the formula text is copied from the Sample record. A
                        // missing or non-integer index leaves Formula unchanged.
                        sName = string.Format("_R{0}.C{1}.SampleIndex", i, j);
                        int sampleIndex;
                        if (OldReportSource.ContainsName(sName) && int.TryParse(OldReportSource.GetRecByName(sName).Value, out sampleIndex))
                        {
                            node2 = FreqTypeNode.SelectSingleNode("Formula");
                            if (sampleIndex > 0)
                            {
                                if (node2 != null)
                                {
                                    node2.InnerText = ReportingFormula.ReportFormulaNames[sampleIndex - 1];
                                }
                            }
                            else
                            {
                                sName = string.Format("_R{0}.C{1}.Sample", i, j);
                                if (OldReportSource.ContainsName(sName) &&
                                    node2 != null)
                                {
                                    node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                                }
                            }
                        }

                        // Only the loading columns have a CalcType element in the new Section.
                        if (j < 4)
                        {
                            node2 = FreqTypeNode.SelectSingleNode("CalcType");
                            sName = string.Format("_R{0}.C{1}.Type", i, j);
                            if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                        }

                        // Permit texts overwrite the DefaultTextPermit value that CreateNewFLPNode
                        // put there. The alternate texts map AltText1 to NoDataText, AltLT to
                        // LessThan and AltText2 to LessThanText.
                        node2 = FreqTypeNode.SelectSingleNode("Permit");
                        sName = string.Format("tR{0}.C{1}.Permit", i, j);
                        if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                        node2 = FreqTypeNode.SelectSingleNode("PermitText");
                        sName = string.Format("tR{0}.C{1}.PermitText", i, j);
                        if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                        node2 = FreqTypeNode.SelectSingleNode("NoDataText");
                        sName = string.Format("_R{0}.C{1}.AltText1", i, j);
                        if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                        node2 = FreqTypeNode.SelectSingleNode("LessThan");
                        sName = string.Format("_R{0}.C{1}.AltLT", i, j);
                        if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                        node2 = FreqTypeNode.SelectSingleNode("LessThanText");
                        sName = string.Format("_R{0}.C{1}.AltText2", i, j);
                        if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;

                        // While j is 2 or 3, after that column's own fields are copied, the target
                        // switches to Units1 or Units2 and takes the old Units, EDMRUnits and
                        // Format records with suffix 1 or 2.
                        if (j < 4)
                        {
                            FreqTypeNode = flpNode.SelectSingleNode(string.Format("Units{0}", j - 1));
                            node2 = FreqTypeNode.SelectSingleNode("Units");
                            sName = string.Format("tR{0}.Units{1}", i, j - 1);
                            if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                            node2 = FreqTypeNode.SelectSingleNode("EDMRCode");
                            sName = string.Format("tR{0}.EDMRUnits{1}", i, j - 1);
                            if (node2 != null && OldReportSource.ContainsName(sName)) node2.InnerText = OldReportSource.GetRecByName(sName).Value;
                            node2 = FreqTypeNode.SelectSingleNode("Decimal");
                            // Non-empty format text passes through RemoveAllExcept with the ten
                            // digit characters before it becomes Decimal, and empty text becomes
                            // 0; GetFields reads the result with int.TryParse.
                            sName = string.Format("_R{0}.Format{1}", i, j - 1);
                            if (node2 != null && OldReportSource.ContainsName(sName))
                            {
                                string t = OldReportSource.GetRecByName(sName).Value;
                                if (!string.IsNullOrEmpty(t))
                                {
                                    node2.InnerText = t.RemoveAllExcept("0123456789".ToCharArray());
                                }
                                else
                                {
                                    node2.InnerText = "0";
                                }
                            }
                        }
                    }

                    // add the flp node to the report
                    sections.AppendChild(flpNode);
                }
            }
            // results is never changed from true; failures surface only as exceptions thrown from
            // the steps above.
            return results;
        }


        /// <summary>
        /// Returns one verification form built over the map, which matches VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form> { new frmVerifyExceptions(Map) };
        }

        #endregion

    }

}
