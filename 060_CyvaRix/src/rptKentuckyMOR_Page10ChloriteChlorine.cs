/*
 * Produces a monthly report page of daily chlorine dioxide and chlorite results, with counts,
 * maxima and consecutive-exceedance flags, plus a table of dated entries kept as Section elements
 * in the report's XML source. GetNewReportSource builds the XML skeleton, and ConvertReport fills
 * it from an older named-record collection. GenerateData reads that XML, queries the daily values
 * and stores arrays and totals in instance fields. GetVariables and GetFields only read that
 * state, so GenerateData must run first for the same month, as both GetReportMap and DesignReport
 * do. GetReportMap then requests one field row per position, in blocks of 31, and GetFields maps
 * each position back to an array index.
 */
using ZendeLia;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml;

namespace CyvaRix {

	/// <summary>
	/// Each GenerateData call replaces the arrays and totals left by the previous call, so
	/// variables and fields always describe the month of the last call.
	/// </summary>
	public class rptKentuckyMOR_Page10ChloriteChlorine : baseReport {

		#region Constructors

		public rptKentuckyMOR_Page10ChloriteChlorine() : base() { 
        }

        /// <summary>
        /// Passes the flag straight to baseReport and does no setup of its own.
        /// </summary>
        public rptKentuckyMOR_Page10ChloriteChlorine(bool InitListLabel) : base(InitListLabel) {
        }

		#endregion

        #region Custom variables

        /// <summary>
        /// Four daily series filled by GenerateData, each with one entry per field row: index 0
        /// holds chlorine values, 1 chlorine run flags, 2 chlorite values and 3 chlorite run flags.
        /// GetFields reads entry Position-1 of each.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[4];
        /// <summary>
        /// Five parallel text columns taken from the Section elements: Date, Close1, Close2, Close3
        /// and MRDLEx. Each block of up to 13 sections is padded to 31 entries, so the columns line
        /// up with the tda rows.
        /// </summary>
        private List<string>[] sectionData = new List<string>[5];
        /// <summary>
        /// Double.MinValue means no non-blank value has been seen; GetVariables prints 0 in that
        /// case instead of the sentinel.
        /// </summary>
        private double maxChlorine = Double.MinValue;
        private double maxChlorite = Double.MinValue;
        /// <summary>
        /// Days in the month with a non-blank value, reported as C1.Count and C3.Count.
        /// </summary>
        private int totalChlorine = 0;
        private int totalChlorite = 0;
        /// <summary>
        /// Days above the limit (0.8 for chlorine, 1.0 for chlorite), counted whether or not the
        /// day is part of a run.
        /// </summary>
        private int exCntChlorine = 0;
        private int exCntChlorite = 0;
        #endregion

        #region Properties

        /// <summary>
        /// ReleaseNum and ReportEditor are also written into every new report source by
        /// GetNewReportSource.
        /// </summary>
        public override string ReportState { get { return "KY"; } }
        public override string ReportDesc { get { return "Kentucky MOR Page 10 Chlorite & Chlorine Dioxide"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptKentuckyMOR_Page10ChloriteChlorine.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Kentucky_MOR_Page10ChloriteChlorine; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override bool RequiresVerifyRefresh { get { return true; } }

        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }

        public override byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }

        /// <summary>
        /// Matches the single form returned by GetVerifyForms.
        /// </summary>
        public override int VerifyFormsCount { get { return 1; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// The three form class names are the same keys used by GetNavigationRegions and
        /// GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs() {
			return new List<object>() { new frmGeneralProperties(),
												   new frmGeneralInformation(),
                                                   new frmChlorine()
                                                     };
		}

        /// <summary>
        /// Maps each setup form name to the areas of the navigation image that belong to it.
        /// frmChlorine has two columns over the same vertical span of 83 to 322, and
        /// frmGeneralProperties covers almost the whole 300 by 400 page, so its area overlaps the
        /// others.
        /// </summary>
        public override Dictionary<string, System.Drawing.Rectangle[]> GetNavigationRegions() {
            // For example, the general information box spans x values from 63 to 339 once the
            // offset is added.
            int GPadd = 50; // Add to x to account for control to fill space between GP logo and left edge of page
            Dictionary<string, Rectangle[]> list = new Dictionary<string, Rectangle[]>();
            list.Add("frmGeneralInformation", new Rectangle[1] { RectangleFromPoints(new Point(13 + GPadd, 31), new Point(289 + GPadd, 74)) });
            list.Add("frmChlorine", new Rectangle[2] {  RectangleFromPoints(new Point(29 + GPadd, 83), new Point(80 + GPadd, 322)),
                                                        RectangleFromPoints(new Point(95 + GPadd, 83), new Point(146 + GPadd, 322))
                                                     });
            list.Add("frmGeneralProperties", new Rectangle[1] { RectangleFromPoints(new Point(1 + GPadd, 1), new Point(299 + GPadd, 399)) });
            return list;
        }

        /// <summary>
        /// Returns a fixed label for the three known form names and the page name itself for any
        /// other name. The document and the mouse position do not affect the result.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition) {
            string ToolTip = PageName;

            switch (PageName) {
                case "frmGeneralProperties": ToolTip = "General Properties"; break;
                case "frmGeneralInformation": ToolTip = "General Information"; break;
                case "frmChlorine": ToolTip = "Chlorine Dioxide / Chlorite Parameters"; break;
            }

            return ToolTip;
        }

        /// <summary>
        /// Builds a blank source whose element paths are the ones GenerateData, GetVariables and
        /// ConvertReport select later, so renaming an element here requires the matching XPath to
        /// change as well. CyvaRix/Properties holds the report identity; CyvaRix/Data holds
        /// GeneralProperties, GeneralInformation, Reporting and an empty Sections list.
        /// </summary>
        public override XmlDocument GetNewReportSource() {
            XmlDocument ReportDoc = new XmlDocument();

            XmlNode Root = ReportDoc.CreateElement("CyvaRix");

            // Create base properties section
            XmlNode Properties = ReportDoc.CreateElement("Properties");

            // One variable is reused for every property element; each CreateElement call returns a
            // fresh node before it is appended.
            XmlNode ReportType = ReportDoc.CreateElement("ReportType");
            ReportType.InnerText = this.ReportDesc;
            Properties.AppendChild(ReportType);
            ReportType = ReportDoc.CreateElement("ReleaseNumber");
            ReportType.InnerText = this.ReleaseNum.ToString();
            Properties.AppendChild(ReportType);
            ReportType = ReportDoc.CreateElement("Editor");
            ReportType.InnerText = this.ReportEditor;
            Properties.AppendChild(ReportType);
            ReportType = ReportDoc.CreateElement("Template");
            ReportType.InnerText = "rptKentuckyMOR_Page10ChloriteChlorine.lst";
            Properties.AppendChild(ReportType);

            Root.AppendChild(Properties);

            // Create base data section
            XmlNode Data = ReportDoc.CreateElement("Data");

            // Create general properties section
            XmlNode GeneralProperties = ReportDoc.CreateElement("GeneralProperties");

            XmlNode GeneralPropertiesNode = ReportDoc.CreateElement("LessThanType");
            // This text is the default passed to ReportHelpers.GetGenericMethod in GenerateData
            // and is kept as literal text.
            GeneralPropertiesNode.InnerText = "0x0FFF0F3F";
            GeneralProperties.AppendChild(GeneralPropertiesNode);

            GeneralPropertiesNode = ReportDoc.CreateElement("PageSizePercent");
            GeneralPropertiesNode.InnerText = "100";
            GeneralProperties.AppendChild(GeneralPropertiesNode);

            GeneralPropertiesNode = ReportDoc.CreateElement("PageXOffset");
            GeneralPropertiesNode.InnerText = "0";
            GeneralProperties.AppendChild(GeneralPropertiesNode);

            GeneralPropertiesNode = ReportDoc.CreateElement("PageYOffset");
            GeneralPropertiesNode.InnerText = "0";
            GeneralProperties.AppendChild(GeneralPropertiesNode);

            Data.AppendChild(GeneralProperties);

            // Create general information section
            XmlNode GeneralInformation = ReportDoc.CreateElement("GeneralInformation");

            GeneralInformation.AppendChild(ReportDoc.CreateElement("PWSID"));
            GeneralInformation.AppendChild(ReportDoc.CreateElement("PlantID"));
            GeneralInformation.AppendChild(ReportDoc.CreateElement("PWSName"));

            // Page numbering defaults to 10 of 11; GetVariables passes both texts through
            // unchanged.
            GeneralPropertiesNode = ReportDoc.CreateElement("NumPage");
            GeneralPropertiesNode.InnerText = "10";
            GeneralInformation.AppendChild(GeneralPropertiesNode);

            GeneralPropertiesNode = ReportDoc.CreateElement("NumPageOf");
            GeneralPropertiesNode.InnerText = "11";
            GeneralInformation.AppendChild(GeneralPropertiesNode);

            Data.AppendChild(GeneralInformation);

            // Create Reporting Attributes section

            XmlNode Reporting = ReportDoc.CreateElement("Reporting");

            // Facility, location and parameter start empty. GenerateData reads them as the query
            // keys for the chlorine series, and ConvertReport may fill them.
            Reporting.AppendChild(ReportDoc.CreateElement("ChlorineFacName"));
            Reporting.AppendChild(ReportDoc.CreateElement("ChlorineLocName"));
            Reporting.AppendChild(ReportDoc.CreateElement("ChlorineParName"));

            // The decimal setting starts at 1; ConvertReport may replace it with digits taken from
            // an old format string.
            GeneralPropertiesNode = ReportDoc.CreateElement("ChlorineDecimal");
            GeneralPropertiesNode.InnerText = "1";
            Reporting.AppendChild(GeneralPropertiesNode);

            Reporting.AppendChild(ReportDoc.CreateElement("ChloriteFacName"));
            Reporting.AppendChild(ReportDoc.CreateElement("ChloriteLocName"));
            Reporting.AppendChild(ReportDoc.CreateElement("ChloriteParName"));

            GeneralPropertiesNode = ReportDoc.CreateElement("ChloriteDecimal");
            GeneralPropertiesNode.InnerText = "1";
            Reporting.AppendChild(GeneralPropertiesNode);

            // Booster starts at 0 and reaches the template as a numeric variable.
            GeneralPropertiesNode = ReportDoc.CreateElement("Booster");
            GeneralPropertiesNode.InnerText = "0";
            Reporting.AppendChild(GeneralPropertiesNode);

            Data.AppendChild(Reporting);


            // Create Sections
            Data.AppendChild(ReportDoc.CreateElement("Sections"));
           
            // Sections is left empty, and GenerateData turns that into one block of 31 blank
            // section rows; ConvertReport appends Section elements here.
            Root.AppendChild(Data);
            ReportDoc.AppendChild(Root);

            return ReportDoc;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template in the lst folder beside the
        /// executable. It first defines variables from the current month's data and the Position 0
        /// field set, so the designer knows every name. Nothing happens when there is no report
        /// source.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle) {

            if (this.ReportSource != null) {

                // GetTemplate supplies the file name; GetReportMap builds the same path the same
                // way.
                string LST = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(LST)) {
                    try {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // GenerateData must come before GetVariables, because the C1 and C3 totals
                        // are read from the fields it sets.
                        GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));
                        LLDataItemCollection varCol = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(varCol, this.LL);
                        // Position 0 yields placeholder values and does not index the arrays.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), this.LL);

                        this.LL.Core.LlDefineLayout(WindowHandle,
                                                              string.Format("Operator10® Reporting - {0}", this.ReportDesc),
                                                              combit.ListLabel20.LlProject.List, LST);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex) {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also ends the List & Label job. Abort, license and missing
                        // entry point errors are not shown to the user; all other errors are
                        // shown.
                        if (ex is LL_User_Aborted_Exception) {
                            this.LL.Core.LlPrintAbort();
                        }

                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException)) {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LST.Replace('\\', '/')), ex);
                        }
                    }
                    finally {
                        // Runs after success and failure alike and removes files with these
                        // extensions that sit beside the template. File.Delete does not throw when
                        // a file is absent.
                        File.Delete(Path.ChangeExtension(LST, ".~lst"));
                        File.Delete(Path.ChangeExtension(LST, ".lsp"));
                        File.Delete(Path.ChangeExtension(LST, ".lsv"));
                        File.Delete(Path.ChangeExtension(LST, ".ll"));
                    }
                }
                else {
                    // A missing template is both logged with a timestamp and shown in a dialog.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LST));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", LST), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Builds the print data: it normalises the dates, runs GenerateData, adds the variables
        /// and then one field row for each position from 1 to the row count. Any exception is
        /// logged, and the map is returned with whatever was added before the failure.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate) {

            ReportMap map = new ReportMap(this.ReportName);

            if (this.ReportSource != null) {
                // Any date inside a month is moved to the first of that month, and the default
                // value selects the current month. PrintDate falls back to today.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try {

                    // First we need to get the Template Path
                    string LST = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(LST);

                    GenerateData(ReportDate);
                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Uses the same row count rule as GenerateData: 31 rows per block of up to 13
                    // sections. For example, 20 sections give 20/13 = 1 with remainder 7, so 2
                    // blocks and 62 rows; 13 sections give 1 block and 31 rows. The two methods
                    // must agree, or GetFields would index past the arrays.
                    int _totalSectionCount = this.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
                    int _numFieldRows = 31;

                    if (_totalSectionCount > 0)
                    {
                        int calcValue = (_totalSectionCount / 13) + (_totalSectionCount % 13 == 0 ? 0 : 1);
                        if (calcValue < 1)
                        {
                            calcValue = 1;
                        }
                        _numFieldRows = calcValue * 31;
                    }

                    // Positions start at 1 because GetFields treats 0 as the designer placeholder.
                    for (int day = 1; day <= _numFieldRows; day++) {
                        map.AddFieldsRow(GetFields(ReportDate, day));
                    }
                }
                catch (Exception ex) {
                    ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page10ChloriteChlorine::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return map;
        }

        /// <summary>
        /// Fills tda, sectionData and the totals for the month of ReportDate, and resets them first
        /// so a second call does not add to the first. The daily loop runs over every field row,
        /// but only rows 1 through the month's length carry values. The Reporting and LessThanType
        /// nodes must exist, because their InnerText is read without a null check.
        /// </summary>
        private void GenerateData(DateTime ReportDate) {
            // Initialize Variable
            totalChlorine = 0;
            totalChlorite = 0;
            exCntChlorine = 0;
            exCntChlorite = 0;
            maxChlorine = Double.MinValue;
            maxChlorite = Double.MinValue;
            tda = new TypedDataArray[4];
            tda[0] = new TypedDataArray();
            tda[1] = new TypedDataArray();
            tda[2] = new TypedDataArray();
            tda[3] = new TypedDataArray();
            sectionData = new List<string>[5];
            sectionData[0] = new List<string>();
            sectionData[1] = new List<string>();
            sectionData[2] = new List<string>();
            sectionData[3] = new List<string>();
            sectionData[4] = new List<string>();


            TypedDataArray tdaChlorine;
            TypedDataArray tdaChlorineEx;
            TypedDataArray tdaChlorite;
            TypedDataArray tdaChloriteEx;


            // Load data into arrays

            int _totalSectionCount = this.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            int _numFieldRows = 31;
            int _numSections = 1;

            if (_totalSectionCount > 0)
            {
                _numSections = (_totalSectionCount / 13) + (_totalSectionCount % 13 == 0 ? 0 : 1);
                _numFieldRows = _numSections * 31;
            }

            // Query data
            TypedData.GenericMethod GenMethod = ZendeLia.ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
            string Facility = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChlorineFacName").InnerText;
            string Location = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChlorineLocName").InnerText;
            string Parameter = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChlorineParName").InnerText;
            // This query starts the day before ReportDate and ends at ReportDate, so it covers
            // only the last day of the previous month; its result seeds the run counter.
            dataFormula.Context dataContext = new dataFormula.Context(Facility, Location, Parameter, ReportDate.AddDays(-1), GenMethod);
            dataContext.PriorTo = ReportDate;
            tdaChlorineEx = new TypedDataArray(dataData.Range.Daily, dataContext);
            dataContext = new dataFormula.Context(Facility, Location, Parameter, ReportDate, GenMethod);
            // The monthly query ends at the first of the next month, so it covers the whole month
            // whatever the month's length.
            dataContext.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
            tdaChlorine = new TypedDataArray(dataData.Range.Daily, dataContext);

            // Chlorite Data
            Facility = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChloriteFacName").InnerText;
            Location = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChloriteLocName").InnerText;
            Parameter = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChloriteParName").InnerText;
            dataContext = new dataFormula.Context(Facility, Location, Parameter, ReportDate.AddDays(-1), GenMethod);
            dataContext.PriorTo = ReportDate;
            tdaChloriteEx = new TypedDataArray(dataData.Range.Daily, dataContext);
            dataContext = new dataFormula.Context(Facility, Location, Parameter, ReportDate, GenMethod);
            dataContext.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
            tdaChlorite = new TypedDataArray(dataData.Range.Daily, dataContext);

            int cntConsecEx = 0;  // Count of consecutive exceedances
            int cntConsecCClose = 0; // Count of consecutive Chlorite Close
            // Carry over an exceedance on the last day of the previous month
            double MDRLlimit = 0.8;
            double chloriteLimit = 1.0;
            // If any value on the previous month's last day is above the limit, the run counter
            // starts at 1, so an exceedance on day 1 already counts as the second in a row. For
            // example, 0.9 on the last day and 0.85 on day 1 give cntConsecEx 2, and day 1 is
            // flagged.
            if (tdaChlorineEx != null && tdaChlorineEx.Count > 0) {
                if (tdaChlorineEx.Any(x => x.Value > MDRLlimit)) {
                    cntConsecEx++;
                }
            }
            if (tdaChloriteEx != null && tdaChloriteEx.Count > 0) {
                if (tdaChloriteEx.Any(x => x.Value > chloriteLimit)) {
                    cntConsecCClose++;
                }
            }

            // One pass runs per field row, and every branch adds exactly one entry to each of the
            // four tda arrays, which keeps them aligned with RecNo.
            for (int day = 1; day <= _numFieldRows; day++) {
                TypedData CurrentValue;
                TypedData tdClose;

                // Initialize variables
                CurrentValue = TypedData.Blank;
                tdClose = TypedData.Blank;

                // Only days that exist in the month are looked up. With 62 rows, every row past
                // the month's end, including the whole second block, stays blank.
                if (day <= DateTimeEx.LengthOfMonth(ReportDate)) {
                    CurrentValue = TypedData.Blank;
                    DateTime currentDate = new DateTime(ReportDate.Year, ReportDate.Month, day);

                    // Get Chlorine Value
                    if (tdaChlorine.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day)) {
                        CurrentValue = tdaChlorine.FirstOrDefault(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day);
                        tdClose = TypedData.Blank;
                        // A blank value is stored as blank and leaves cntConsecEx unchanged, so a
                        // missing day neither breaks nor extends a run of exceedances.
                        if (CurrentValue != null && !CurrentValue.IsBlank()) {
                            totalChlorine += 1;
                            if (CurrentValue > maxChlorine) {
                                maxChlorine = CurrentValue.Value;
                            }
                            // Only values strictly above 0.8 count, and a value equal to the limit
                            // resets the run. Flags start with the second consecutive exceedance,
                            // so three days in a row flag the second and third days.
                            if (CurrentValue > MDRLlimit) {
                                cntConsecEx += 1;
                                exCntChlorine++;
                                if (cntConsecEx > 1) {
                                    tdClose = new TypedData(1);
                                }
                            }
                            else {
                                cntConsecEx = 0;
                            }
                        }
                        else {
                            // no data, blank the data
                            CurrentValue = TypedData.Blank;
                            // The blank is given the current date so the row still carries its
                            // day.
                            CurrentValue.Source.DateTime = currentDate;
                        }

                        tda[0].Add(CurrentValue);
                        // The flag entry is dated as well; GetFields reads only its Value.
                        tdClose.Source.DateTime = currentDate;
                        tda[1].Add(tdClose);
                    }
                    else {
                        // With no value for the day, a blank value and a blank flag are added.
                        CurrentValue.Source.DateTime = currentDate;
                        tda[0].Add(CurrentValue);
                        tdClose.Source.DateTime = currentDate;
                        tda[1].Add(tdClose);
                    }
                    // Get Chlorite Value
                    if (tdaChlorite.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day)) {
                        CurrentValue = tdaChlorite.FirstOrDefault(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day);
                        tdClose = TypedData.Blank;
                        if (CurrentValue != null && !CurrentValue.IsBlank()) {
                            totalChlorite += 1;
                            if (CurrentValue > maxChlorite) {
                                maxChlorite = CurrentValue.Value;
                            }
                            if (CurrentValue > chloriteLimit) {
                                cntConsecCClose++;
                                exCntChlorite++;
                                if (cntConsecCClose > 1) {
                                    tdClose = new TypedData(1);
                                }
                            }
                            else {
                                cntConsecCClose = 0;
                            }
                        }
                        else {
                            // no data, blank the data
                            CurrentValue = TypedData.Blank;
                            CurrentValue.Source.DateTime = currentDate;
                        }

                        tda[2].Add(CurrentValue);
                        tdClose.Source.DateTime = currentDate;
                        tda[3].Add(tdClose);
                    }
                    else {
                        CurrentValue.Source.DateTime = currentDate;
                        tda[2].Add(CurrentValue);
                        tdClose.Source.DateTime = currentDate;
                        tda[3].Add(tdClose);
                    }
                }
                else {
                    // Beyond the end of the month, just add a Blank value
                    tda[0].Add(CurrentValue);
                    tda[1].Add(tdClose);
                    tda[2].Add(CurrentValue);
                    tda[3].Add(tdClose);
                }
            }

            // Get Sections Data
            for (int section = 1; section <= _numSections; section++) {

                // Each block takes Section elements (section-1)*13+1 through section*13, capped at
                // the total count. For example, with 20 sections block 1 takes 1 to 13, while
                // block 2 gets lastRow 20 and takes 14 to 20, which leaves rows 8 to 13 of that
                // block blank.
                int baseRow = 1;
                int lastRow = 13;

                if (lastRow * section > _totalSectionCount) {

                    lastRow = _totalSectionCount;
                }
                else {
                    lastRow *= section;
                }

                // Rows 1 to 13 of each block hold section data, and the loop after this one adds
                // 18 blank rows. That makes every block 31 entries long, matching the 31 daily
                // rows per block.
                for (int row = baseRow; row <= 13; row++) {

                    int _Row = ((section - 1) * 13) + row;

                    if (_Row <= lastRow) {
                        // XPath positions are 1-based, so _Row selects the n-th Section element in
                        // document order.
                        XmlNode section_node = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + _Row.ToString() + "]");
                        if (section_node != null) {
                            XmlNode node = section_node.SelectSingleNode("Date");
                            if (node != null) {
                                sectionData[0].Add(node.InnerText);
                            }
                            else {
                                sectionData[0].Add("");
                            }

                            node = section_node.SelectSingleNode("Close1");
                            if (node != null) {
                                sectionData[1].Add(node.InnerText);
                            }
                            else {
                                sectionData[1].Add("");
                            }

                            node = section_node.SelectSingleNode("Close2");
                            if (node != null) {
                                sectionData[2].Add(node.InnerText);
                            }
                            else {
                                sectionData[2].Add("");
                            }

                            node = section_node.SelectSingleNode("Close3");
                            if (node != null) {
                                sectionData[3].Add(node.InnerText);
                            }
                            else {
                                sectionData[3].Add("");
                            }

                            node = section_node.SelectSingleNode("MRDLEx");
                            if (node != null) {
                                bool boolean;
                                // TryParse accepts true or false in any letter case, which are
                                // stored as 1 or 0; any other text, including an empty element,
                                // becomes an empty string.
                                if(Boolean.TryParse(node.InnerText, out boolean))
                                {
                                    sectionData[4].Add(boolean ? "1" : "0");
                                }
                                else { sectionData[4].Add("");
                                }
                            }
                            else {
                                sectionData[4].Add("");
                            }
                        }
                        else {
                            sectionData[0].Add("");
                            sectionData[1].Add("");
                            sectionData[2].Add("");
                            sectionData[3].Add("");
                            sectionData[4].Add("");
                        }
                    }
                    else {
                        sectionData[0].Add("");
                        sectionData[1].Add("");
                        sectionData[2].Add("");
                        sectionData[3].Add("");
                        sectionData[4].Add("");
                    }
                }
                // Pad the end
                for (int row = 14; row <= 31; row++) {
                    sectionData[0].Add("");
                    sectionData[1].Add("");
                    sectionData[2].Add("");
                    sectionData[3].Add("");
                    sectionData[4].Add("");
                }
            }
        }

        /// <summary>
        /// Builds the page-level variables. It must follow GenerateData for the same month, because
        /// the C1 and C3 values come from the totals that call leaves behind. Text nodes are read
        /// through SelectNodeTextOrReportError.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate) {

		    LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // The report date is forced to the first of its month and passed as the first eight
            // characters of the ToYYYYMMDDHHMM text, typed as a date.
            DateTime _rDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            variables.Add(new LLDataItem("ReportDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(_rDate).Substring(0, 8), LlFieldType.FtDate));
            variables.Add(new LLDataItem("PrintDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.FtDate));

            variables.Add(new LLDataItem("PWSID", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/PWSID")));
            variables.Add(new LLDataItem("PlantID", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/PlantID")));
            variables.Add(new LLDataItem("PWSName", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/PWSName")));

            // Page numbering
            variables.Add(new LLDataItem("NumPage", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/NumPage")));
            variables.Add(new LLDataItem("NumPageOf", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/NumPageOf")));

            // Booster report option
            variables.Add(new LLDataItem("Booster", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/Reporting/Booster"), LlFieldType.Numeric));

            // Chlorine Information
            variables.Add(new LLDataItem("C1.Count", totalChlorine.ToString()));
            // A maximum still at the Double.MinValue sentinel means no non-blank value and is
            // shown as 0; otherwise two decimals are used, so 0.8 becomes 0.80.
            variables.Add(new LLDataItem("C1.Max", (maxChlorine == Double.MinValue ? "0" : maxChlorine.ToString("0.00"))));
            variables.Add(new LLDataItem("C1.NumEx", exCntChlorine.ToString()));

            // Chlorite Information
            variables.Add(new LLDataItem("C3.Count", totalChlorite.ToString()));
            variables.Add(new LLDataItem("C3.Max", (maxChlorite == Double.MinValue ? "0" : maxChlorite.ToString("0.00"))));
            variables.Add(new LLDataItem("C3.NumEx", exCntChlorite.ToString()));

            return variables;
        }

        /// <summary>
        /// Position 0 returns every field name with placeholder values for the designer. Any other
        /// Position returns row Position-1 of the arrays filled by GenerateData, so Position must
        /// run from 1 to the row count of the last GenerateData call.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position) {

            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == 0) {
                fields.Add(new LLDataItem("RecNo", Position.ToString(), LlFieldType.Numeric));

                fields.Add(new LLDataItem("C1.Daily", "0"));
                fields.Add(new LLDataItem("C2.Daily", "0"));
                fields.Add(new LLDataItem("C3.Daily", "0"));
                fields.Add(new LLDataItem("C4.Daily", "0"));
                // The VDate placeholder uses the current date.
                fields.Add(new LLDataItem("VDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now).Substring(0, 8), LlFieldType.FtDate));
                fields.Add(new LLDataItem("VClose1", "0"));
                fields.Add(new LLDataItem("VClose2", "0"));
                fields.Add(new LLDataItem("VClose3", "0"));
                fields.Add(new LLDataItem("VMRDLEx", "0"));
            }
            else {

                int index = Position - 1;

                fields.Add(new LLDataItem("RecNo", index.ToString(), LlFieldType.Numeric));

                // Add Chlorine Data
                TypedData currentData = tda[0][index];
                // Both daily values are shown with one decimal place, and a blank value becomes an
                // empty string.
                currentData.DecimalPlaces = 1;
                fields.Add(new LLDataItem("C1.Daily", (currentData.IsBlank() ? "" : currentData.ToString())));

                // Check if chlorine data is in close proximity
                if (tda[1][index].Value == 1) {
                    fields.Add(new LLDataItem("C2.Daily", "Y"));
                }
                else {
                    fields.Add(new LLDataItem("C2.Daily", ""));
                }

                // Add Chlorite Data
                currentData = tda[2][index];
                currentData.DecimalPlaces = 1;
                fields.Add(new LLDataItem("C3.Daily", (currentData.IsBlank() ? "" : currentData.ToString())));

                // Check if chlorite data is in close proximity
                if (tda[3][index].Value == 1) {
                    fields.Add(new LLDataItem("C4.Daily", "Y"));
                }
                else {
                    fields.Add(new LLDataItem("C4.Daily", ""));
                }

                // Add Section Data
                DateTime tdate;
                // Section dates are stored as text. ConvertReport writes them with
                // ToShortDateString, and DateTime.TryParse reads them back with the current
                // culture; empty or unreadable text gives an empty date field.
                if (DateTime.TryParse(sectionData[0][index], out tdate)) {
                    fields.Add(new LLDataItem("VDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(tdate).Substring(0, 8), LlFieldType.FtDate));
                }
                else {
                    fields.Add(new LLDataItem("VDate", "", LlFieldType.FtDate));
                }

                // Close and MRDLEx texts pass through unchanged, and the blank padding rows give
                // empty strings.
                fields.Add(new LLDataItem("VClose1", sectionData[1][index]));
                fields.Add(new LLDataItem("VClose2", sectionData[2][index]));
                fields.Add(new LLDataItem("VClose3", sectionData[3][index]));
                fields.Add(new LLDataItem("VMRDLEx", sectionData[4][index]));
            }

            return fields;
        }

        /// <summary>
        /// Copies settings from an older named-record source into the nodes created by
        /// GetNewReportSource. A node is written only when the node exists and the old record name
        /// is present; otherwise it keeps its current text. Always returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource) {
            bool Status = true;
            XmlNode node;

            // Get General Properties Node
            node = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null) {
                XmlNode child;

                child = node.SelectSingleNode("LessThanType");
                // Old names map to new nodes as follows: _LTType, tPercent, tOffsetX and tOffsetY
                // feed the four general properties.
                if (child != null && OldReportSource.ContainsName("_LTType")) {
                    child.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                child = node.SelectSingleNode("PageSizePercent");
                if (child != null && OldReportSource.ContainsName("tPercent")) {
                    child.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                child = node.SelectSingleNode("PageXOffset");
                if (child != null && OldReportSource.ContainsName("tOffsetX")) {
                    child.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                child = node.SelectSingleNode("PageYOffset");
                if (child != null && OldReportSource.ContainsName("tOffsetY")) {
                    child.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            // Get General Information Node
            node = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null) {
                XmlNode child;

                child = node.SelectSingleNode("PWSID");
                if (child != null && OldReportSource.ContainsName("tPWSID")) {
                    child.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }

                child = node.SelectSingleNode("PlantID");
                if (child != null && OldReportSource.ContainsName("tPlantID")) {
                    child.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                }

                child = node.SelectSingleNode("PWSName");
                if (child != null && OldReportSource.ContainsName("tPWSName")) {
                    child.InnerText = OldReportSource.GetRecByName("tPWSName").Value;
                }

                child = node.SelectSingleNode("NumPage");
                if (child != null && OldReportSource.ContainsName("tNumPage")) {
                    child.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }

                child = node.SelectSingleNode("NumPageOf");
                if (child != null && OldReportSource.ContainsName("tNumPageOf")) {
                    child.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }
            }

            // Get Reporting Node
            node = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (node != null) {
                XmlNode child;

                // Chlorine
                child = node.SelectSingleNode("ChlorineFacName");
                // The facility comes from the FacName argument, not from the old source, and is
                // written only when the old _C1.Parameter record exists.
                if (child != null && OldReportSource.ContainsName("_C1.Parameter")) {
                    child.InnerText = FacName;
                }

                child = node.SelectSingleNode("ChlorineLocName");
                if (child != null && OldReportSource.ContainsName("_C1.Location")) {
                    child.InnerText = OldReportSource.GetRecByName("_C1.Location").Value;
                }

                child = node.SelectSingleNode("ChlorineParName");
                if (child != null && OldReportSource.ContainsName("_C1.Parameter")) {
                    child.InnerText = OldReportSource.GetRecByName("_C1.Parameter").Value;
                }

                child = node.SelectSingleNode("ChlorineDecimal");
                if (child != null && OldReportSource.ContainsName("_C1.Format")) {
                    string tFormat = OldReportSource.GetRecByName("_C1.Format").Value;
                    // Keeps only the digit characters of the old format string, so N2 becomes 2;
                    // an empty format gives 0.
                    if (!string.IsNullOrEmpty(tFormat)) {
                        child.InnerText = StringEx.RemoveAllExcept(tFormat, "0123456789".ToCharArray());
                    }
                    else {
                        child.InnerText = "0";
                    }
                }

                // Chlorite
                child = node.SelectSingleNode("ChloriteFacName");
                // Chlorite mirrors the chlorine mapping, using the _C3 record names and the same
                // FacName argument.
                if (child != null && OldReportSource.ContainsName("_C3.Parameter")) {
                    child.InnerText = FacName;
                }

                child = node.SelectSingleNode("ChloriteLocName");
                if (child != null && OldReportSource.ContainsName("_C3.Location")) {
                    child.InnerText = OldReportSource.GetRecByName("_C3.Location").Value;
                }

                child = node.SelectSingleNode("ChloriteParName");
                if (child != null && OldReportSource.ContainsName("_C3.Parameter")) {
                    child.InnerText = OldReportSource.GetRecByName("_C3.Parameter").Value;
                }

                child = node.SelectSingleNode("ChloriteDecimal");
                if (child != null && OldReportSource.ContainsName("_C3.Format")) {
                    string tFormat = OldReportSource.GetRecByName("_C3.Format").Value;
                    if (!string.IsNullOrEmpty(tFormat)) {
                        child.InnerText = StringEx.RemoveAllExcept(tFormat, "0123456789".ToCharArray());
                    }
                    else {
                        child.InnerText = "0";
                    }
                }

                child = node.SelectSingleNode("Booster");
                if (child != null && OldReportSource.ContainsName("nBooster")) {
                    child.InnerText = OldReportSource.GetRecByName("nBooster").Value;
                }
            }

            // Get Sections Node
            node = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (node != null) {

                // Create Sections
                int tSections = 0;
                // tSections is read without a ContainsName check. Text that does not parse leaves
                // the count at 0, and no sections are added.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out tSections);

                // Each section becomes a new Section element appended after any already present.
                // All five children are created even when an old record is missing, and in that
                // case the child stays empty.
                for (int section = 1; section <= tSections; section++) {
                    XmlNode filter = this.ReportSource.CreateElement("Section");
                    XmlNode setting;
                    string tName;

                    setting = this.ReportSource.CreateElement("Date");
                    // Record names use a three-digit section number, so section 7 reads _Date.007,
                    // _Close1.007 and so on.
                    tName = string.Format("_Date.{0:D3}", section);
                    if (setting != null && OldReportSource.ContainsName(tName)) {
                        DateTime tDate = OldReportSource.GetRecByName(tName).Value.ToDateTime();
                        // A date that converts to the default DateTime leaves the element empty.
                        // Any other date is stored as short date text in the current culture,
                        // which GetFields parses back.
                        if (!tDate.Equals(default(DateTime))) {
                            setting.InnerText = tDate.ToShortDateString();
                        }
                    }

                    filter.AppendChild(setting);

                    setting = this.ReportSource.CreateElement("Close1");
                    tName = string.Format("_Close1.{0:D3}", section);
                    if (setting != null && OldReportSource.ContainsName(tName)) {
                        setting.InnerText = OldReportSource.GetRecByName(tName).Value;
                    }

                    filter.AppendChild(setting);

                    setting = this.ReportSource.CreateElement("Close2");
                    tName = string.Format("_Close2.{0:D3}", section);
                    if (setting != null && OldReportSource.ContainsName(tName)) {
                        setting.InnerText = OldReportSource.GetRecByName(tName).Value;
                    }

                    filter.AppendChild(setting);

                    setting = this.ReportSource.CreateElement("Close3");
                    tName = string.Format("_Close3.{0:D3}", section);
                    if (setting != null && OldReportSource.ContainsName(tName)) {
                        setting.InnerText = OldReportSource.GetRecByName(tName).Value;
                    }

                    filter.AppendChild(setting);


                    setting = this.ReportSource.CreateElement("MRDLEx");
                    tName = string.Format("_MRDLEx.{0:D3}", section);
                    if (setting != null && OldReportSource.ContainsName(tName)) {
                        // MRDLEx is copied as raw text; GenerateData later keeps it only if it
                        // parses as true or false.
                        setting.InnerText = OldReportSource.GetRecByName(tName).Value;
                    }

                    filter.AppendChild(setting);

                    node.AppendChild(filter);
                }
            }

            return Status;
        }

        /// <summary>
        /// Returns the one verification form, built from the report map and this report's ID.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map) {
            return new List<Form>() { new frmVerifyExceedances(Map, this.ReportID) };
        }
        #endregion
    }
}
