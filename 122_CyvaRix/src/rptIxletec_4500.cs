/*
 * Defines a monthly report that keeps its settings in an XML report source and turns them, plus
 * daily readings, into List & Label variables and fields, a navigation map, tooltips and an XML
 * export. GetNewReportSource builds the default source: general settings, header information, ten
 * parameter columns C1 to C10 and a comment. GenerateData is the shared step. It fills the
 * per-column daily arrays (_tda) and per-day note lists (_dataNotes) for one month. GetExportData,
 * DesignReport and GetReportMap each call it before GetVariables or GetFields read those arrays.
 * Most of these methods re-read the NotEdmr setting into _isEdmr; when it is "0", notes come from
 * the DataNotes table and every column counts as displayed. ConvertReport copies values from an
 * older record-based source into the XML nodes and picks the template by that same flag.
 */
using ZendeLia.SharedResources.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;
using combit.ListLabel20;
using combit.ListLabel20.DataProviders;
using System.Windows.Forms;
using System.IO;

namespace CyvaRix
{
	/// <summary>
	/// Monthly report with ten daily data columns. State kept between calls lives in _tda,
	/// _dataNotes and _isEdmr, and the methods that fill that state must run before the methods
	/// that read it.
	/// </summary>
	public class rptIxletec_4500 : ZendeLia.baseReport
	{

		#region Properties
		/// <summary>
		/// Fixed metadata for the base report. None of these properties depends on the report
		/// source.
		/// </summary>
		public override string ReportState
		{
			get { return "OH"; }
		}

		/// <summary>
		/// Also written into Properties/ReportType by GetNewReportSource and shown in the designer
		/// window title by DesignReport.
		/// </summary>
		public override string ReportDesc
		{
			get { return "Ixletec 4500"; }
		}

		public override string ReportGroup
		{
			get { return ""; }
		}

		/// <summary>
		/// GetNewReportSource copies this value into Properties/Editor of every new report source.
		/// </summary>
		public override string ReportEditor
		{
			get { return "rptIxletec_4500.dll"; }
		}

		public override object ReportType
		{
			get { return ZendeLia.ReportTypeWastewater.Ixletec_4500; }
		}

		/// <summary>
		/// Stored as text in Properties/ReleaseNumber by GetNewReportSource.
		/// </summary>
		public override int ReleaseNum
		{
			get { return 2500; }
		}

		public override bool IsCustom
		{
			get { return false; }
		}

		public override bool IsListStyle
		{
			get { return false; }
		}

		/// <summary>
		/// Page image size that the rectangles from GetNavigationRegions are laid out on.
		/// </summary>
		public override Size NavImageSize
		{
			get { return new System.Drawing.Size(300, 400); }
		}

		public override byte[] GuidanceResource
		{
			get { return Properties.Resources.Guidance; }
		}

		public override Image NavImageResource
		{
			get { return Properties.Resources.NavImage; }
		}

		/// <summary>
		/// Only the first entry is used. GetExportData passes it, with ReportDate and the first
		/// ExportIncludeNames entry, to BuildFileName to get the key of the exported XML.
		/// </summary>
		public override string[] ExportFileNames
		{
			get { return new string[] { "%i.xml" }; }
		}

		public override string[] ExportIncludeNames
		{
			get { return new string[] { "Requirement_*.xml" }; }
		}

		public override bool Export_MatchXMLDate
		{
			get { return true; }
		}

		/// <summary>
		/// Returns 1 only when NotEdmr holds exactly "1". "0", an empty value or any other text
		/// gives 0.
		/// </summary>
		public override int VerifyFormsCount
		{
			get
			{
				string not_edmr = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/NotEdmr");
				if (not_edmr.Equals("1"))
					return 1;
				else
					return 0;
			}
		}

        #endregion Properties

        /// <summary>
        /// One daily data array per column, at index column number minus 1. GenerateData replaces
        /// the whole array on each call, and until it runs the entries are null. GetVariables,
        /// GetFields and GetExportData all read these entries, so GenerateData must have run for
        /// the same month first.
        /// </summary>
        ZendeLia.TypedDataArray[] _tda = new ZendeLia.TypedDataArray[10];
        /// <summary>
        /// Per-column note texts, at index column number minus 1. Within a list, position 0 is day
        /// 1 of the month. GenerateData rebuilds each list and GetExportData reads it into the
        /// DataNote rows.
        /// </summary>
        List<string>[] _dataNotes = new List<string>[10];
        /// <summary>
        /// True when NotEdmr is "0". Most methods that depend on it recompute it from ReportSource
        /// at their start, so it follows the current source rather than an earlier value.
        /// </summary>
        bool _isEdmr = false;


		#region Constructor
		public rptIxletec_4500() : base() { }
		/// <summary>
		/// Passes the flag straight to the base constructor; the parameterless form uses the base
		/// default.
		/// </summary>
		public rptIxletec_4500(bool InitListLabel) : base(InitListLabel) { }
		#endregion Constructor

        #region Methods

        /// <summary>
        /// Thirteen setup dialogs. Their class names match the page-name keys used by
        /// GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmColumn1(),
                new frmColumn2(),
                new frmColumn3(),
                new frmColumn4(),
                new frmColumn5(),
                new frmColumn6(),
                new frmColumn7(),
                new frmColumn8(),
                new frmColumn9(),
                new frmColumn10(),
                new frmComments()
            };
        }

        /// <summary>
        /// Maps each page name to one rectangle on the navigation image. The ten column pages are
        /// side-by-side vertical strips about 25 px wide, all running from y 84 to 293. For
        /// example, frmColumn1 has corners (80,84) and (106,293) once blankWidth is added.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Horizontal shift added to every x coordinate below; y coordinates are not shifted.
            int blankWidth = 50;

            Dictionary<string, Rectangle[]> ret = new Dictionary<string, Rectangle[]>();

            ret.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(14 + blankWidth, 34), new Point(288 + blankWidth, 83)) });			//Report - Header
            ret.Add("frmColumn1", new Rectangle[] { RectangleFromPoints(new Point(30 + blankWidth, 84), new Point(56 + blankWidth, 293)) });
            ret.Add("frmColumn2", new Rectangle[] { RectangleFromPoints(new Point(57 + blankWidth, 84), new Point(82 + blankWidth, 293)) });
            ret.Add("frmColumn3", new Rectangle[] { RectangleFromPoints(new Point(83 + blankWidth, 84), new Point(108 + blankWidth, 293)) });
            ret.Add("frmColumn4", new Rectangle[] { RectangleFromPoints(new Point(109 + blankWidth, 84), new Point(133 + blankWidth, 293)) });
            ret.Add("frmColumn5", new Rectangle[] { RectangleFromPoints(new Point(134 + blankWidth, 84), new Point(159 + blankWidth, 293)) });
            ret.Add("frmColumn6", new Rectangle[] { RectangleFromPoints(new Point(160 + blankWidth, 84), new Point(185 + blankWidth, 293)) });
            ret.Add("frmColumn7", new Rectangle[] { RectangleFromPoints(new Point(186 + blankWidth, 84), new Point(211 + blankWidth, 293)) });
            ret.Add("frmColumn8", new Rectangle[] { RectangleFromPoints(new Point(212 + blankWidth, 84), new Point(236 + blankWidth, 293)) });
            ret.Add("frmColumn9", new Rectangle[] { RectangleFromPoints(new Point(237 + blankWidth, 84), new Point(262 + blankWidth, 293)) });
            ret.Add("frmColumn10", new Rectangle[] { RectangleFromPoints(new Point(263 + blankWidth, 84), new Point(288 + blankWidth, 293)) });
            ret.Add("frmComments", new Rectangle[] { RectangleFromPoints(new Point(14 + blankWidth, 321), new Point(288 + blankWidth, 344)) });			//Report - Comments
            // This region spans nearly the whole image, so it overlaps every other region listed
            // above.
            ret.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + blankWidth, 1), new Point(299 + blankWidth, 399)) });			//Entire page for rendering control

            return ret;

        }

        /// <summary>
        /// Starts from a fixed label for the page; unknown page names come back unchanged as the
        /// label. For column pages with a report source, the column's Header replaces "Column N"
        /// when it has visible text, and then the ParName or "[blank]" is added after the line
        /// break. For example, frmColumn3 with Header "Flow" and an empty ParName gives
        /// "Flow\n[blank]".
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string ret = PageName;
            // Stays 0 for pages that are not columns, which skips the XML lookup below.
            int column = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    ret = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ret = "General Information / Location";
                    break;
                case "frmColumn1":
                    ret = "Column 1\n";
                    column = 1;
                    break;
                case "frmColumn2":
                    ret = "Column 2\n";
                    column = 2;
                    break;
                case "frmColumn3":
                    ret = "Column 3\n";
                    column = 3;
                    break;
                case "frmColumn4":
                    ret = "Column 4\n";
                    column = 4;
                    break;
                case "frmColumn5":
                    ret = "Column 5\n";
                    column = 5;
                    break;
                case "frmColumn6":
                    ret = "Column 6\n";
                    column = 6;
                    break;
                case "frmColumn7":
                    ret = "Column 7\n";
                    column = 7;
                    break;
                case "frmColumn8":
                    ret = "Column 8\n";
                    column = 8;
                    break;
                case "frmColumn9":
                    ret = "Column 9\n";
                    column = 9;
                    break;
                case "frmColumn10":
                    ret = "Column 10\n";
                    column = 10;
                    break;
                case "frmComments":
                    ret = "Additional Remarks";
                    break;
                case "CASEFORADDINGTEXT":
                    break;
                default:
                    break;
            }

            if (ReportSource != null && column > 0)
            {
                // Column number 3, for example, reads the node CyvaRix/Data/C3.
                XmlNode colNode = ReportSource.SelectSingleNode("CyvaRix/Data/C" + column.ToString());
                if (colNode != null)
                {
                    XmlNode node = colNode.SelectSingleNode("Header");
                    // A header of only whitespace counts as missing, so the "Column N\n" text is
                    // kept.
                    if (node != null && (!string.IsNullOrWhiteSpace(node.InnerText)))
                    {
                        ret = node.InnerText + "\n";
                    }

                    XmlNode parnode = colNode.SelectSingleNode("ParName");
                    if (parnode != null && (!string.IsNullOrWhiteSpace(parnode.InnerText)))
                    {
                        ret += parnode.InnerText;
                    }
                    else
                    {
                        ret += "[blank]";
                    }
                }
                else
                {
                    // A missing column node still gets "[blank]", so a column tooltip always has a
                    // second line when a source is loaded.
                    ret += "[blank]";
                }
            }

            return ret;
        }


        /// <summary>
        /// Builds the default document: a CyvaRix root holding Properties (type, release, editor,
        /// template) and Data (GeneralProperties, GeneralInformation, C1 to C10, Comments).
        /// GetVariables, GetFields, GenerateData, GetToolTip and ConvertReport all read these
        /// element names as paths, so renaming one breaks those reads.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            // Setup the basic XML struct for the report with default values.
            // These values should be over-written when loading schemas etc.
            XmlDocument Doc = new XmlDocument();

            XmlNode Root = Doc.CreateElement("CyvaRix");

            XmlNode Properties = Doc.CreateElement("Properties");
            XmlNode newnode = Doc.CreateElement("ReportType");
            newnode.InnerText = ReportDesc;		//This should be generic value read from IWebReport
            Properties.AppendChild(newnode);
            newnode = Doc.CreateElement("ReleaseNumber");
            newnode.InnerText = ReleaseNum.ToString();
            Properties.AppendChild(newnode);
            newnode = Doc.CreateElement("Editor");
            newnode.InnerText = ReportEditor;
            Properties.AppendChild(newnode);
            newnode = Doc.CreateElement("Template");
            // Same name as LstTemplates[1], which ConvertReport picks for a NotEdmr value of 1,
            // matching the default NotEdmr below.
            newnode.InnerText = "rptIxletec_4500.lst";
            Properties.AppendChild(newnode);
            Root.AppendChild(Properties);
        
            XmlNode Data = Doc.CreateElement("Data");

            XmlNode SubData = Doc.CreateElement("GeneralProperties");
            XmlNode subnode = Doc.CreateElement("LessThanType");
            // GenerateData passes this text to ReportHelpers.GetGenericMethod to choose how values
            // are handled in its data context.
            subnode.InnerText = "0x0FFF0D3D";
            SubData.AppendChild(subnode);
            subnode = Doc.CreateElement("PageSizePercent");
            subnode.InnerText = "100";
            SubData.AppendChild(subnode);
            subnode = Doc.CreateElement("PageXOffset");
            subnode.InnerText = "0";
            SubData.AppendChild(subnode);
            subnode = Doc.CreateElement("PageYOffset");
            subnode.InnerText = "0";
            SubData.AppendChild(subnode);
            subnode = Doc.CreateElement("NoDischarge");
            subnode.InnerText = "0";
            SubData.AppendChild(subnode);
            // Default "1" leaves _isEdmr false. Display flags are then honoured, no notes are
            // queried, and VerifyFormsCount returns 1.
            subnode = Doc.CreateElement("NotEdmr");
            subnode.InnerText = "1";
            SubData.AppendChild(subnode);
            Data.AppendChild(SubData);

            SubData = Doc.CreateElement("GeneralInformation");
            SubData.AppendChild(Doc.CreateElement("StationCode"));
            SubData.AppendChild(Doc.CreateElement("FacName"));
            SubData.AppendChild(Doc.CreateElement("LocName"));
            SubData.AppendChild(Doc.CreateElement("LocDescription"));
            subnode = Doc.CreateElement("NumPage");
            subnode.InnerText = "";
            SubData.AppendChild(subnode);
            subnode = Doc.CreateElement("NumPageOf");
            subnode.InnerText = "";
            SubData.AppendChild(subnode);
            SubData.AppendChild(Doc.CreateElement("Reporter"));
            SubData.AppendChild(Doc.CreateElement("FacilityName"));
            SubData.AppendChild(Doc.CreateElement("Address"));
            SubData.AppendChild(Doc.CreateElement("AppNumber"));
            SubData.AppendChild(Doc.CreateElement("Lab"));
            SubData.AppendChild(Doc.CreateElement("Analyst"));
            SubData.AppendChild(Doc.CreateElement("ReporterTitle"));
            SubData.AppendChild(Doc.CreateElement("County"));
            SubData.AppendChild(Doc.CreateElement("District"));
            Data.AppendChild(SubData);

            // The column count of ten is repeated in the _tda and _dataNotes sizes, the navigation
            // regions, the setup dialogs and every C1 to C10 loop. Changing it means changing all
            // of them.
            for (int i = 1; i <= 10; i++)
            {
                SubData = Doc.CreateElement(string.Format("C{0}", i));

                // Every column starts visible. Setting Display to "0" hides it only when NotEdmr
                // is not "0".
                subnode = Doc.CreateElement("Display");      //**same var used againg - careful of order
                subnode.InnerText = "1";
                SubData.AppendChild(subnode);
                SubData.AppendChild(Doc.CreateElement("ParName"));
                SubData.AppendChild(Doc.CreateElement("Code"));
                SubData.AppendChild(Doc.CreateElement("Header"));
                SubData.AppendChild(Doc.CreateElement("Units"));
                subnode = Doc.CreateElement("Decimal");
                subnode.InnerText = "0";
                SubData.AppendChild(subnode);
                // SampleType, eSampleType and eFrequency hold indexes into strSample, strESample
                // and strEFrequency, where 0 maps to an empty string.
                subnode = Doc.CreateElement("SampleType");
                subnode.InnerText = "0";
                SubData.AppendChild(subnode);
                SubData.AppendChild(Doc.CreateElement("Frequency"));
                subnode = Doc.CreateElement("eSampleType");
                subnode.InnerText = "0";
                SubData.AppendChild(subnode);
                subnode = Doc.CreateElement("eFrequency");
                subnode.InnerText = "0";
                SubData.AppendChild(subnode);
                SubData.AppendChild(Doc.CreateElement("MDL"));

                Data.AppendChild(SubData);
            }

            SubData = Doc.CreateElement("Comments");
            SubData.AppendChild(Doc.CreateElement("Comment"));
            Data.AppendChild(SubData);

            Root.AppendChild(Data);

            Doc.AppendChild(Root);

            return Doc;
        }

        /// <summary>
        /// Builds one XML export string keyed by the built file name. Header values and column
        /// summaries are read from map.Variables, so the map must hold every variable name used
        /// below, as produced by GetVariables. Daily rows come from _tda and _dataNotes, which this
        /// method refills itself.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ZendeLia.ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            string Filename = BuildFileName(ExportFileNames[0], ReportDate, ExportIncludeNames[0]);
            Dictionary<string, string> ret = new Dictionary<string, string>();
            ZendeLia.LLDataItemCollection vars = map.Variables;

            // A PrintDate of DateTime.MinValue counts as not given and becomes the current time.
            if (PrintDate == DateTime.MinValue)
                PrintDate = System.DateTime.Now;

            // Must run before the daily loop below, which reads the arrays this call fills for
            // ReportDate's month.
            GenerateData(ReportDate);
            XmlDocument newDoc = new XmlDocument();
            XmlNode node = newDoc.CreateElement("report");
            XmlNode dataNode, subDataNode;
            XmlAttribute attrib = newDoc.CreateAttribute("datetime");
            // The report attribute takes the current time, independent of PrintDate.
            attrib.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(System.DateTime.Now);
            node.Attributes.Append(attrib);
            attrib = newDoc.CreateAttribute("id");
            attrib.InnerText = "rptIxletec_4500";
            node.Attributes.Append(attrib);

            dataNode = newDoc.CreateElement("EndDate");
            // Last day of ReportDate's month at midnight; a 30-day month gives day 30.
            dataNode.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(new DateTime(ReportDate.Year, ReportDate.Month, ZendeLia.DateTimeEx.LengthOfMonth(ReportDate)));
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("PrintDate");
            dataNode.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate);
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("ReportDate");
            dataNode.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(ReportDate);
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("NoDischarge");
            // Every variable key used here must exist in the map. Some export element names differ
            // from the variable names: LocDescription becomes LocDescript, FacilityName becomes
            // Name and Comment becomes Remark.
            dataNode.InnerText = vars["NoDischarge"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("Address");
            dataNode.InnerText = vars["Address"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("Analyst");
            dataNode.InnerText = vars["Analyst"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("AppNumber");
            dataNode.InnerText = vars["AppNumber"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("Box");
            dataNode.InnerText = vars["Box"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("County");
            dataNode.InnerText = vars["County"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("Lab");
            dataNode.InnerText = vars["Lab"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("LocDescript");
            dataNode.InnerText = vars["LocDescription"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("Name");
            dataNode.InnerText = vars["FacilityName"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("Page");
            dataNode.InnerText = vars["NumPage"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("PageOf");
            dataNode.InnerText = vars["NumPageOf"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("Remark");
            dataNode.InnerText = vars["Comment"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("Reporter");
            dataNode.InnerText = vars["Reporter"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("ReporterName");
            dataNode.InnerText = vars["ReporterName"].Value;
            node.AppendChild(dataNode);
            dataNode = newDoc.CreateElement("StationCode");
            dataNode.InnerText = vars["StationCode"].Value;
            node.AppendChild(dataNode);

            for (int i = 1; i <= 10; i++)
            {
                // Each column element holds the thirteen summary and setting values, then one
                // Daily and one DataNote list.
                dataNode = newDoc.CreateElement(string.Format("C{0}", i));

                subDataNode = newDoc.CreateElement("Avg");
                subDataNode.InnerText = vars[string.Format("C{0}.Avg", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("Code");
                subDataNode.InnerText = vars[string.Format("C{0}.Code", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("Display");
                subDataNode.InnerText = vars[string.Format("C{0}.Display", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("EFrequency");
                subDataNode.InnerText = vars[string.Format("C{0}.EFrequency", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("ESampleType");
                subDataNode.InnerText = vars[string.Format("C{0}.ESampleType", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("Frequency");
                subDataNode.InnerText = vars[string.Format("C{0}.Frequency", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("Header");
                subDataNode.InnerText = vars[string.Format("C{0}.Header", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("Max");
                subDataNode.InnerText = vars[string.Format("C{0}.Max", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("MDL");
                subDataNode.InnerText = vars[string.Format("C{0}.MDL", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("Min");
                subDataNode.InnerText = vars[string.Format("C{0}.Min", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("SampleType");
                subDataNode.InnerText = vars[string.Format("C{0}.SampleType", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("Sum");
                subDataNode.InnerText = vars[string.Format("C{0}.Sum", i)].Value;
                dataNode.AppendChild(subDataNode);
                subDataNode = newDoc.CreateElement("Units");
                subDataNode.InnerText = vars[string.Format("C{0}.Units", i)].Value;
                dataNode.AppendChild(subDataNode);

                node.AppendChild(dataNode);

                // Both lists get one row per calendar day of ReportDate's month, with matching
                // ids.
                XmlElement daily = newDoc.CreateElement("Daily");
                XmlElement notes = newDoc.CreateElement("DataNote");

                // day is zero-based, so the first row has id "0000" and stands for day 1 of the
                // month; the reading lookup uses day + 1.
                for (int day = 0; day < ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); day++)
                {
                    XmlElement rowDaily = newDoc.CreateElement("row");
                    attrib = newDoc.CreateAttribute("id");
                    attrib.InnerText = string.Format("{0:D4}", day);		//Force 4-digit ID - so it will compare properly against CR SetSort an string
                    rowDaily.Attributes.Append(attrib);
                    // Takes the first reading whose source date falls on this day of the month;
                    // later readings on the same day are not exported.
                    ZendeLia.TypedData td = _tda[i-1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(day + 1));
                    if (td != null)
                    {
                        int decplace;
                        // Read again for every day. If the text does not parse, decplace ends up
                        // 0.
                        int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Decimal", i)), out decplace);
                        td.DecimalPlaces = decplace;
                        // Blank readings export as an empty row and alpha-coded readings as "AA".
                        // Every other reading is formatted with the column's decimal places.
                        if (td.Type == ZendeLia.TypedData.DataType.Blank)
                            rowDaily.InnerText = "";
                        else if (td.Type == ZendeLia.TypedData.DataType.AlphaCode || td.Type == ZendeLia.TypedData.DataType.AlphaCode)
                            rowDaily.InnerText = "AA";
                        else
                            rowDaily.InnerText = td.ToString();
                    }
                    else
                    {
                        rowDaily.InnerText = "";
                    }
                    daily.AppendChild(rowDaily);

                    XmlElement rowNotes = newDoc.CreateElement("row");
                    attrib = newDoc.CreateAttribute("id");
                    attrib.InnerText = string.Format("{0:D4}", day);		//Force 4-digit ID - so it will compare properly against CR SetSort an string
                    rowNotes.Attributes.Append(attrib);
                    // A note list shorter than the month leaves the later rows empty instead of
                    // indexing past its end.
                    if (_dataNotes.Length > i - 1 && _dataNotes[i - 1].Count > day)
                        rowNotes.InnerText = _dataNotes[i - 1][day];
                    else
                        rowNotes.InnerText = "";
                    notes.AppendChild(rowNotes);
                }
                dataNode.AppendChild(daily);
                dataNode.AppendChild(notes);

                node.AppendChild(dataNode);
            }
            newDoc.AppendChild(node);

            // The dictionary always holds exactly one entry: this file name mapped to the report
            // XML text.
            ret.Add(Filename, newDoc.InnerXml);
            return ret;

        }

        /// <summary>
        /// Opens the List &amp; Label designer on this report's template. Before that, it loads the
        /// current month's data so the designer gets real variables and a set of field names. It
        /// does nothing when ReportSource is null.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                string not_edmr = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "//CyvaRix/Data/GeneralProperties/NotEdmr");
                _isEdmr = not_edmr.Equals("0");

                // Template path is the executable's folder, then an "lst" subfolder, then the name
                // from GetTemplate().
                string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(template))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Sample data for the designer always comes from the current month,
                        // starting on its first day.
                        DateTime first = ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today);
                        GenerateData(first);
                        ZendeLia.LLDataItemCollection vars = GetVariables(first, DateTime.Today);
                        AddVariablesToLL(vars, LL);

                        // Position 0 makes GetFields return "0" for every C1.Daily to C10.Daily,
                        // so the designer learns the field names without a real day.
                        AddFieldsToLL(GetFields(first, 0), LL);

                        // Opens the designer as a List project on the template file and blocks
                        // until it closes.
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, template);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // The normal-path cursor reset did not run when an exception was thrown,
                        // so the cursor is restored here as well.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also ends the current List & Label print job.
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();

                        // User aborts, license violations and a missing native entry point produce
                        // no error dialog; every other exception is shown.
                        if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) && 
							!(ex is combit.ListLabel20.LL_LicenseViolation_Exception) && 
							!(ex is System.EntryPointNotFoundException))
						{
							ZendeLia.ErrorHandler.Show(string.Format(Resources.err_Print, template.Replace('\\', '/')), ex);
						}
					}
					finally
					{
                        // Runs on both paths and removes files next to the template that share its
                        // base name with these four extensions. File.Delete throws nothing when a
                        // file is absent.
                        System.IO.File.Delete(Path.ChangeExtension(template, ".~lst"));
                        System.IO.File.Delete(Path.ChangeExtension(template, ".lsp"));
                        System.IO.File.Delete(Path.ChangeExtension(template, ".lsv"));
                        System.IO.File.Delete(Path.ChangeExtension(template, ".ll"));

                    }
                }
                else
                {
					// The log entry starts with the current time and a tab before the message; the
					// user also gets a dialog.
					ZendeLia.ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}",
                        System.DateTime.Now, template));
					ZendeLia.ErrorHandler.Show(string.Format("Cannot find the template file: {0}", template), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Builds the print map: template path, variables, and one fields row per day of
        /// ReportDate's month. With no ReportSource it returns an empty map carrying only the
        /// report name. Any error along the way is only logged, so the caller can get back a partly
        /// filled map.
        /// </summary>
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.ReportMap ret = new ZendeLia.ReportMap(this.ReportName);
            if (ReportSource != null)
            {
                string not_edmr = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "//CyvaRix/Data/GeneralProperties/NotEdmr");
                _isEdmr = not_edmr.Equals("0");

                // A default date means the current month. Any other date is moved to the first of
                // its month, so mid-month input selects that whole month.
                ReportDate = ReportDate == default(DateTime) ? ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today) : ZendeLia.DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? System.DateTime.Today : PrintDate;

                try
                {
                    // Same path rule as DesignReport: the lst folder under the executable's
                    // directory.
                    string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    ret.SetLSTPath(template);
                    GenerateData(ReportDate);
                    ZendeLia.LLDataItemCollection vars = GetVariables(ReportDate, PrintDate);
                    ret.AddVariables(vars);

                    // i is the day of the month, so a 31-day month adds 31 rows, for Position 1 to
                    // 31.
                    for (int i = 1; i <= ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); i++)
						ret.AddFieldsRow(GetFields(ReportDate, i));
				}
				catch (Exception ex)
				{
					ZendeLia.ErrorHandler.WriteError(string.Format("Error in rptIxletec_4500::GetReportMap() - {0}", ex.ToString()));
				}
            }
            return ret;

        }

		/// <summary>
		/// Refills _tda and _dataNotes for ReportDate's month, one column at a time. ReportSource
		/// must be loaded and must contain FacName, LocName and LessThanType, plus ParName in every
		/// column node, because those nodes are read directly.
		/// </summary>
		private void GenerateData(DateTime ReportDate)
		{
			string not_edmr = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "//CyvaRix/Data/GeneralProperties/NotEdmr");
			_isEdmr = not_edmr.Equals("0");

			// The facility and location identify where every column's data and notes are looked
			// up.
			string FacName = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName").InnerText;
			string Location = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName").InnerText;

			// A fresh array on each call, so no data from an earlier month or source remains.
			_tda = new ZendeLia.TypedDataArray[10];
			for (int c = 1; c <= 10; c++)
			{
				string parameter = "";
				XmlNode ParNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", c));
				if (ParNode != null)
				{
					bool show = true;
					// Only outside eDMR mode can Display "0" hide a column. In eDMR mode every
					// column is loaded.
					if (!_isEdmr)
					{
						XmlNode showNode = ParNode.SelectSingleNode("Display");
						if (showNode != null && string.Compare(showNode.InnerText, "0") == 0)
							show = false;
					}

					parameter = ParNode.SelectSingleNode(string.Format("ParName", c)).InnerText;

					// Data is loaded only when the facility, location and parameter pass IsValidLP
					// and the column is shown. Otherwise the column gets an empty array, so every
					// daily lookup for it finds nothing and exports as an empty value.
					if (ZendeLia.dataLP.IsValidLP(FacName, Location, parameter) && show)
					{
						ZendeLia.TypedData.GenericMethod method = ZendeLia.ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode(
							"CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
						ZendeLia.dataFormula.Context context = new ZendeLia.dataFormula.Context(FacName, Location, parameter, ReportDate, method);
						// PriorTo is the first day of the next month, which caps the data context
						// at the end of the report month.
						context.PriorTo = ZendeLia.DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
						_tda[c - 1] = new ZendeLia.TypedDataArray(ZendeLia.dataData.Range.Daily, context, false, false);
					}
					else
					{
						_tda[c - 1] = new ZendeLia.TypedDataArray();
					}
				}
				else
				{
					_tda[c - 1] = new ZendeLia.TypedDataArray();
				}

				// Each column's note list is replaced on every call, even when the column has no
				// data.
				_dataNotes[c - 1] = new List<string>();
				// Get notes
				if (_isEdmr)
				{
					using (ZendeLia.Sql sql = new ZendeLia.Sql())
					{
						// The parameterized query covers the month from its first day up to, but
						// not including, the first day of the next month. Both bounds are passed
						// as NVarChar text built by ToYYYYMMDDHHMM.
						string cmdText = "SELECT \"NoteText\", \"DataDateTime\" FROM DataNotes WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND DataDateTime >= @startDate AND DataDateTime < @endDate";
						ZendeLia.SqlParams dbParams = new ZendeLia.SqlParams(new ZendeLia.ZendeLiaSqlParam[] 
						{
							new ZendeLia.ZendeLiaSqlParam("@facDir", ZendeLia.dataFacility.FacilityDir(FacName, sql), SqlDbType.NVarChar, false),
							new ZendeLia.ZendeLiaSqlParam("@locName", Location, SqlDbType.NVarChar, false),
							new ZendeLia.ZendeLiaSqlParam("@parName", parameter, SqlDbType.NVarChar, false),
							new ZendeLia.ZendeLiaSqlParam("@startDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(ZendeLia.DateTimeEx.FirstOfMonth(ReportDate)), SqlDbType.NVarChar, false),
							new ZendeLia.ZendeLiaSqlParam("@endDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(ZendeLia.DateTimeEx.LastOfMonth(ReportDate).AddDays(1)), SqlDbType.NVarChar, false)
						});
						DataTable dt = sql.ReadDataTable(cmdText, dbParams);
						for (int day = 1; day <= ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); day++)
						{
							string noteText = "";
							if (dt.Rows.Count > 0)
							{
								string dataTime = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(new DateTime(ReportDate.Year, ReportDate.Month, day));
								// Only a note whose DataDateTime equals the midnight value of that
								// day matches, and the first match is used.
								DataRow[] matchingRows = dt.Select("DataDateTime = " + dataTime);
								if (matchingRows != null && matchingRows.Length > 0)
								{
									noteText = matchingRows[0]["NoteText"] as string;
								}
							}
							// One entry per day in day order, so the note for day N sits at index
							// N - 1.
							_dataNotes[c-1].Add(noteText);
						}
					}
				}
				else
				{
					// clear notes, so that there doesn't end up being stale data
					for (int day = 1; day < ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); day++)
					{
						_dataNotes[c - 1].Add("");
					}
				}
			}
		}

        /// <summary>
        /// Builds the named variables for the header and for each column's settings and monthly
        /// summaries. GenerateData must have filled _tda for the same month first, since the
        /// summaries come from it.
        /// </summary>
        override public ZendeLia.LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            string not_edmr = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "//CyvaRix/Data/GeneralProperties/NotEdmr");
            _isEdmr = not_edmr.Equals("0");

            ZendeLia.LLDataItemCollection ret = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);
            // The report date is always moved to day 1 of its month, whatever day is passed in.
            DateTime first = new System.DateTime(ReportDate.Year, ReportDate.Month, 1);

            ret.Add(new ZendeLia.LLDataItem("CurrentPage", "1"));
            ret.Add(new ZendeLia.LLDataItem("ReportDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(first).Substring(0, 8), LlFieldType.Datetime));     //Removed the time
            ret.Add(new ZendeLia.LLDataItem("PrintDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Datetime));    //Removed the time
            // Passed as a Boolean field built from the NoDischarge text, which defaults to "0".
            ret.Add(new ZendeLia.LLDataItem("NoDischarge", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/NoDischarge"), LlFieldType.Boolean));
            ret.Add(new ZendeLia.LLDataItem("StationCode", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/StationCode")));
            ret.Add(new ZendeLia.LLDataItem("LocDescription", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/LocDescription")));
            ret.Add(new ZendeLia.LLDataItem("NumPage", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/NumPage")));
            ret.Add(new ZendeLia.LLDataItem("NumPageOf", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/NumPageOf")));
            // The names cross over: ReporterName is read from the Reporter node and Reporter from
            // ReporterTitle. ConvertReport fills those nodes the same way, from tReporterName and
            // tReporter.
            ret.Add(new ZendeLia.LLDataItem("ReporterName", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/Reporter")));
            ret.Add(new ZendeLia.LLDataItem("FacilityName", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/FacilityName")));
            ret.Add(new ZendeLia.LLDataItem("Address", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/Address")));
            ret.Add(new ZendeLia.LLDataItem("AppNumber", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/AppNumber")));
            ret.Add(new ZendeLia.LLDataItem("Lab", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/Lab")));
            ret.Add(new ZendeLia.LLDataItem("Analyst", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/Analyst")));
            ret.Add(new ZendeLia.LLDataItem("Reporter", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/ReporterTitle")));
            ret.Add(new ZendeLia.LLDataItem("County", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/County")));
            ret.Add(new ZendeLia.LLDataItem("District", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/District")));
            ret.Add(new ZendeLia.LLDataItem("Comment", ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Comments/Comment")));
            // GetExportData reads vars["Box"], so this key has to stay even though its value is
            // always empty.
            ret.Add(new ZendeLia.LLDataItem("Box", ""));   // No longer exists
            for (int i = 1; i <= 10; i++)
            {
                // A hidden column still gets all thirteen variable names with empty values, so
                // templates and GetExportData find every key.
                if (!_isEdmr && ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Display", i)).Equals("0"))
                {
                    // record is hidden, so just return empty strings
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Display", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Header", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Code", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Units", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Frequency", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.SampleType", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.ESampleType", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.EFrequency", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.MDL", i), ""));

                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Avg", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Max", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Min", i), ""));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Sum", i), ""));
                }
                else
                {
                    string _decimal = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Decimal", i));
                    // Notice that the display value always needs to be sent for hterity index (eDMR) even
                    // for Ixletec, since it is always set to '1'.  Other states may have the value set to '0'
                    // to indicate rows which should not be displayed in the report.
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Display", i), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Display", i))));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Header", i), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Header", i))));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Code", i), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Code", i))));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Units", i), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Units", i))));
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Frequency", i), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Frequency", i))));
                    int sampleType;
                    int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/SampleType", i)), out sampleType);
                    // The stored SampleType must lie within strSample, 0 to 3. Text that fails to
                    // parse gives 0, and 0 gives an empty string.
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.SampleType", i), strSample[sampleType]));
                    // sampleType is reused here for eSampleType, which must lie within strESample
                    // (0 to 13). Text that fails to parse gives an empty variable instead of an
                    // index.
                    if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/eSampleType", i)), out sampleType))
                    {
                        ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.ESampleType", i), strESample[sampleType]));
                    }
                    else
                    {
                        ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.ESampleType", i), ""));
                    }

                    // eFrequency must lie within strEFrequency (0 to 17). As above, text that
                    // fails to parse gives an empty variable.
                    if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/eFrequency", i)), out sampleType))
                    {
                        ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.EFrequency", i), strEFrequency[sampleType]));
                    }
                    else
                    {
                        ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.EFrequency", i), ""));
                    }
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.MDL", i), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/MDL", i))));

                    int _decplace;
                    // A missing or non-numeric Decimal value formats the summaries with 0 decimal
                    // places.
                    if (!int.TryParse(_decimal, out _decplace))
                        _decplace = 0;

                    // The four summaries are taken from the array returned by Clone(), not
                    // directly from _tda[i - 1].
                    ZendeLia.TypedDataArray safetda = _tda[i - 1].Clone();
                    // Each summary gets the column's decimal places and becomes an empty string
                    // when it is blank.
                    ZendeLia.TypedData td = safetda.Avg();
                    td.DecimalPlaces = _decplace;
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Avg", i), td.IsBlank() ? "" : td.ToString()));
                    td = safetda.Max();
                    td.DecimalPlaces = _decplace;
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Max", i), td.IsBlank() ? "" : td.ToString()));
                    td = safetda.Min();
                    td.DecimalPlaces = _decplace;
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Min", i), td.IsBlank() ? "" : td.ToString()));
                    td = safetda.Sum();
                    td.DecimalPlaces = _decplace;
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Sum", i), td.IsBlank() ? "" : td.ToString()));
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns one set of C1.Daily to C10.Daily values. Position 0 returns the placeholder "0"
        /// for each column, which DesignReport uses to declare the fields. Any other Position is a
        /// day of ReportDate's month and must be valid for that month, since it is used to build a
        /// DateTime.
        /// </summary>
        override public ZendeLia.LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            string not_edmr = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "//CyvaRix/Data/GeneralProperties/NotEdmr");
            _isEdmr = not_edmr.Equals("0");

            ZendeLia.LLDataItemCollection ret = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Fields);
            if (Position == 0)
            {
                for (int i = 1; i <= 10; i++)
                    ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), "0"));
            }
            else
            {
                DateTime day = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int i = 1; i <= 10; i++)
                {
                    // Same hiding rule as GetVariables: only outside eDMR mode can Display "0"
                    // blank a column.
                    if (!_isEdmr && ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Display", i)).Equals("0"))
                    {
                        // record is hidden, so just return empty strings
                        ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), ""));
                    }
                    else
                    {
                        int _decimal;
                        if (!int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/C{0}/Decimal", i)), out _decimal))
                            _decimal = 0;

                        // First reading on day Position of the month; later readings on that day
                        // are not used.
                        ZendeLia.TypedData td = _tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            // Alpha-coded readings print as "AA" with no decimal formatting; other
                            // readings use the column's decimal places or become empty when blank.
                            if (td.Type == ZendeLia.TypedData.DataType.AlphaCode || td.Type == ZendeLia.TypedData.DataType.AlphaCode)
                            {
                                ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), "AA"));
                            }
                            else
                            {
                                td.DecimalPlaces = _decimal;
                                ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), td.IsBlank() ? "" : td.ToString()));
                            }
                        }
                        else
                        {
                            ret.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), ""));
                        }
                    }
                }
            }
            return ret;
        }
        #endregion Methods

        #region Conversion

        /// <summary>
        /// The position of each entry is the number stored in the report source. ConvertReport
        /// turns old text values into these positions, so reordering or inserting entries changes
        /// the meaning of saved reports.
        /// </summary>
        public static string[] strSample = new string[] { "", "1 Continuous", "2 Composite", "3 Grab Sample" };
		public static string[] strESample = new string[] { "", "24hr Composite", "24hr Total", "24hr Total Estimate", "Calculated", 
			"Composite", "Continuous", "Estimate", "Grab", "Maximum", "Maximum Indicating Thermometer", "Multiple Grab", "Total", "Total Estimate" };
		public static string[] strEFrequency = new string[] { "", "1/Day", "1/Week", "2/Week", "3/Week", "4/Week", "5/Week", 
			"1 / 2 Weeks", "1/Month", "2/Month", "4/month", "1/2 months", "4 / 6 months", "1/Quarter", "1/Year", "2/Year", "Continuous", "When Disch." };
        /// <summary>
        /// Indexed by the NotEdmr number in ConvertReport: 0 selects the first name, 1 the second.
        /// </summary>
        public static string[] LstTemplates = new string[] { "rptIxletec_4500e.lst", "rptIxletec_4500.lst" };

		/// <summary>
		/// Copies named records from the old source into matching nodes of the current
		/// ReportSource, which must already have the structure from GetNewReportSource. A node
		/// changes only when it exists and the old source contains its record; otherwise the
		/// default value stays. The method always returns true.
		/// </summary>
		public override bool ConvertReport(string FacName, ZendeLia.RptSrcRecColl OldReportSource)
        {
            bool ret = true;

            XmlNode rootNode, tmpNode;

			rootNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (rootNode != null)
			{
				tmpNode = rootNode.SelectSingleNode("LessThanType");
				if (tmpNode != null && OldReportSource.ContainsName("_LTType"))
					tmpNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				tmpNode = rootNode.SelectSingleNode("PageSizePercent");
				if (tmpNode != null && OldReportSource.ContainsName("tPercent"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				tmpNode = rootNode.SelectSingleNode("PageXOffset");
				if (tmpNode != null && OldReportSource.ContainsName("tOffsetX"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				tmpNode = rootNode.SelectSingleNode("PageYOffset");
				if (tmpNode != null && OldReportSource.ContainsName("tOffsetY"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				tmpNode = rootNode.SelectSingleNode("NoDischarge");
				if (tmpNode != null && OldReportSource.ContainsName("nNoDischarge"))
					tmpNode.InnerText = OldReportSource.GetRecByName("nNoDischarge").Value;
				tmpNode = rootNode.SelectSingleNode("NotEdmr");
				if (tmpNode != null && OldReportSource.ContainsName("_NotEdmr"))
				{
					tmpNode.InnerText = OldReportSource.GetRecByName("_NotEdmr").Value;
					int newTemplateIndex = 0;
					// Text that fails to parse leaves the index at 0. Only 0 and 1 have entries in
					// LstTemplates; "1", for example, selects "rptIxletec_4500.lst".
					int.TryParse(tmpNode.InnerText, out newTemplateIndex);
					// Set the correct template
					XmlNode templateNameNode = ReportSource.SelectSingleNode("CyvaRix/Properties/Template");
					if (templateNameNode != null)
					{
						templateNameNode.InnerText = LstTemplates[newTemplateIndex];
					}
				}
			}

			rootNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (rootNode != null)
            {
				tmpNode = rootNode.SelectSingleNode("StationCode");
                // Only the station code is trimmed; the other values are copied exactly.
                if (tmpNode != null && OldReportSource.ContainsName("tStationCode"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tStationCode").Value.Trim();
                tmpNode = rootNode.SelectSingleNode("FacName");
                // FacName comes from the method argument, but it is written only when the old
                // source has a _Location record.
                if (tmpNode != null && OldReportSource.ContainsName("_Location"))
					tmpNode.InnerText = FacName;
				tmpNode = rootNode.SelectSingleNode("LocName");
				if (tmpNode != null && OldReportSource.ContainsName("_Location"))
					tmpNode.InnerText = OldReportSource.GetRecByName("_Location").Value;
				tmpNode = rootNode.SelectSingleNode("LocDescription");
				if (tmpNode != null && OldReportSource.ContainsName("tLocDescript"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tLocDescript").Value;
				tmpNode = rootNode.SelectSingleNode("NumPage");
                if (tmpNode != null && OldReportSource.ContainsName("tNumPage"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
				tmpNode = rootNode.SelectSingleNode("NumPageOf");
                if (tmpNode != null && OldReportSource.ContainsName("tNumPageOf"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                tmpNode = rootNode.SelectSingleNode("Reporter");
                // tReporterName fills the Reporter node, and tReporter below fills ReporterTitle,
                // matching how GetVariables reads them back.
                if (tmpNode != null && OldReportSource.ContainsName("tReporterName"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tReporterName").Value;
				tmpNode = rootNode.SelectSingleNode("FacilityName");
				if (tmpNode != null && OldReportSource.ContainsName("tName"))
                        tmpNode.InnerText = OldReportSource.GetRecByName("tName").Value;
				tmpNode = rootNode.SelectSingleNode("Address");
				if (tmpNode != null && OldReportSource.ContainsName("tAddress"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tAddress").Value;
				tmpNode = rootNode.SelectSingleNode("AppNumber");
                if (tmpNode != null && OldReportSource.ContainsName("tAppNum"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tAppNum").Value;
				tmpNode = rootNode.SelectSingleNode("Lab");
                if (tmpNode != null && OldReportSource.ContainsName("tLab"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tLab").Value;
				tmpNode = rootNode.SelectSingleNode("Analyst");
                if (tmpNode != null && OldReportSource.ContainsName("tAnalyst"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tAnalyst").Value;
				tmpNode = rootNode.SelectSingleNode("ReporterTitle");
                if (tmpNode != null && OldReportSource.ContainsName("tReporter"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tReporter").Value;
				tmpNode = rootNode.SelectSingleNode("County");
                if (tmpNode != null && OldReportSource.ContainsName("tCounty"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tCounty").Value;
				tmpNode = rootNode.SelectSingleNode("District");
                if (tmpNode != null && OldReportSource.ContainsName("tDistrict"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tDistrict").Value;
            }

			for (int idx = 1; idx <= 10; idx++)
			{
				rootNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", idx));
				if(rootNode != null)
				{
					tmpNode = rootNode.SelectSingleNode("Display");
					// Old record names are built per column, for example "tC3.Display" for column
					// 3. The other column fields use a leading underscore instead.
					string oldName = string.Format("tC{0}.Display", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
						tmpNode.InnerText = OldReportSource.GetRecByName(oldName).Value;
					tmpNode = rootNode.SelectSingleNode("ParName");
					oldName = string.Format("_C{0}.Parameter", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
						tmpNode.InnerText = OldReportSource.GetRecByName(oldName).Value;
					tmpNode = rootNode.SelectSingleNode("Code");
					oldName = string.Format("_C{0}.Code", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
						tmpNode.InnerText = OldReportSource.GetRecByName(oldName).Value;
					tmpNode = rootNode.SelectSingleNode("Header");
					oldName = string.Format("_C{0}.Header", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
						tmpNode.InnerText = OldReportSource.GetRecByName(oldName).Value;
					tmpNode = rootNode.SelectSingleNode("Units");
					oldName = string.Format("_C{0}.Units", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
						tmpNode.InnerText = OldReportSource.GetRecByName(oldName).Value;
					tmpNode = rootNode.SelectSingleNode("Decimal");
					oldName = string.Format("_C{0}.Format", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
					{
						// The old format string is reduced with StringEx.RemoveAllExcept to the
						// digit characters; an empty or null value stores "0".
						string strFormat = OldReportSource.GetRecByName(oldName).Value;
						if(!string.IsNullOrEmpty(strFormat))
						    tmpNode.InnerText = ZendeLia.StringEx.RemoveAllExcept(strFormat, "0123456789".ToCharArray());
						else
							tmpNode.InnerText = "0";												
					}
					// Copied unchanged, unlike eSampleType and eFrequency. It must already be an
					// index from 0 to 3 for GetVariables.
					tmpNode = rootNode.SelectSingleNode("SampleType");
					oldName = string.Format("_C{0}.SampleType", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
						tmpNode.InnerText = OldReportSource.GetRecByName(oldName).Value;
					tmpNode = rootNode.SelectSingleNode("Frequency");
					oldName = string.Format("_C{0}.Frequency", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
						tmpNode.InnerText = OldReportSource.GetRecByName(oldName).Value;
					tmpNode = rootNode.SelectSingleNode("eSampleType");
					oldName = string.Format("_C{0}.ESampleType", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
					{
						string strVal = OldReportSource.GetRecByName(oldName).Value;
						// Old text is turned into its position in strESample; "Grab", for example,
						// sits at position 8. If the lookup returns a negative position, "0" is
						// stored, which prints as empty.
						int index = ZendeLia.StringArrayEx.IndexOf(strESample, strVal, false);
						tmpNode.InnerText = index >= 0 ? index.ToString() : "0";
					}
					tmpNode = rootNode.SelectSingleNode("eFrequency");
					oldName = string.Format("_C{0}.EFrequency", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
					{
						string strVal = OldReportSource.GetRecByName(oldName).Value;
						// Same lookup against strEFrequency; "1/Month" sits at position 8. A
						// negative result stores "0".
						int index = ZendeLia.StringArrayEx.IndexOf(strEFrequency, strVal, false);
						tmpNode.InnerText = index >= 0 ? index.ToString() : "0";
					}
					tmpNode = rootNode.SelectSingleNode("MDL");
					oldName = string.Format("_C{0}.MDL", idx);
					if (tmpNode != null && OldReportSource.ContainsName(oldName))
						tmpNode.InnerText = OldReportSource.GetRecByName(oldName).Value;
				}
			}



			rootNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
			if (rootNode != null)
			{
				tmpNode = rootNode.SelectSingleNode("Comment");
				// The old tRemark record becomes the single Comment, which GetVariables exposes as
				// Comment and the export writes as Remark.
				if (tmpNode != null && OldReportSource.ContainsName("tRemark"))
					tmpNode.InnerText = OldReportSource.GetRecByName("tRemark").Value;
			}

            return ret;
        }
        #endregion Conversion

        /// <summary>
        /// Always returns one verification form, for comments, built from the given map.
        /// </summary>
        public override List<System.Windows.Forms.Form> GetVerifyForms(ZendeLia.ReportMap Map)
        {
            return new List<System.Windows.Forms.Form>() { new frmVerifyComments(Map) };
        }

    }

}
