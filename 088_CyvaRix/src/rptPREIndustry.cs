/*
 * Builds a list-style report of pretreatment industries for the List & Label engine, driven by an
 * XML report source. GenerateData walks each Section of that XML and turns it into an ordered
 * series of IndustryPrintRow records. Those records are taken from an industry table and a
 * per-industry detail table, and each record gets a LineType that the template branches on.
 * GetVariables adds one-per-report values, and GetFields turns the shared industryPrintRows list
 * into one field set per record, so GenerateData must run before any GetFields call with a real
 * position. GetNewReportSource and ConvertReport create the XML itself, either with defaults or
 * from older name/value records. CreateNewFLPNode builds the Section entries that both use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Pretreatment industry report. Its overrides supply the setup dialogs, navigation regions,
    /// the default XML source, the design and print data, and the conversion from older records.
    /// The private industryPrintRows list is instance state: GetReportMap fills it through
    /// GenerateData, then reads it row by row through GetFields.
    /// </summary>
    public class rptPREIndustry : baseReport
    {
        #region "Classes"
        /// <summary>
        /// Working days of a labor schedule, read from a seven-character mask that starts with
        /// Monday. The class is rendered back as a comma-separated row of seven marks for the
        /// template.
        /// </summary>
        public class IndustryLaborDays
        {
            /// <summary>
            /// The day flags are private, so a caller can set them only through the mask
            /// constructor. They can be read only through ToString.
            /// </summary>
            private bool HasFriday { get; set; }
            private bool HasMonday { get; set; }
            private bool HasSaturday { get; set; }
            private bool HasSunday { get; set; }
            private bool HasThursday { get; set; }
            private bool HasTuesday { get; set; }
            private bool HasWednesday { get; set; }

            /// <summary>
            /// A default instance has every day false, because the empty string fails the length
            /// check in the main constructor.
            /// </summary>
            public IndustryLaborDays() : this(string.Empty) { }

            /// <summary>
            /// Only a string of exactly seven characters is read, and only the character '1' marks
            /// a day as worked. For example, "1010000" sets Monday and Wednesday. A null, empty or
            /// wrong-length mask such as "10100" leaves all seven days false.
            /// </summary>
            public IndustryLaborDays(string formattedString)
            {
                if (!string.IsNullOrEmpty(formattedString) && formattedString.Length == 7)
                {
                    HasMonday = formattedString[0].Equals('1') ? true : false;
                    HasTuesday = formattedString[1].Equals('1') ? true : false;
                    HasWednesday = formattedString[2].Equals('1') ? true : false;
                    HasThursday = formattedString[3].Equals('1') ? true : false;
                    HasFriday = formattedString[4].Equals('1') ? true : false;
                    HasSaturday = formattedString[5].Equals('1') ? true : false;
                    HasSunday = formattedString[6].Equals('1') ? true : false;
                }
                else
                {
                    HasMonday = false;
                    HasTuesday = false;
                    HasWednesday = false;
                    HasThursday = false;
                    HasFriday = false;
                    HasSaturday = false;
                    HasSunday = false;
                }
            }

            /// <summary>
            /// Gives seven positions separated by six commas, with "X" on the worked days and
            /// nothing on the others. For example, Monday and Wednesday give "X,,X,,,,". Sunday
            /// adds no trailing comma, so the result always has exactly six commas.
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder();
                sb.Append(HasMonday ? "X," : ",");
                sb.Append(HasTuesday ? "X," : ",");
                sb.Append(HasWednesday ? "X," : ",");
                sb.Append(HasThursday ? "X," : ",");
                sb.Append(HasFriday ? "X," : ",");
                sb.Append(HasSaturday ? "X," : ",");
                sb.Append(HasSunday ? "X" : "");

                return sb.ToString();
            }
        }
        /// <summary>
        /// One printable record of the report. A single class carries the fields for every kind of
        /// line, and each record fills only the group that matches its LineType. Every record also
        /// carries Facility, Industry and IndustryHeader, copied from the section's New record.
        /// </summary>
        public class IndustryPrintRow
        {
            /// <summary>
            /// GetFields sends these values to the template as their integer form: New is 0,
            /// Contact is 1, Process is 10 and WaterGeneral is 11. GenerateData emits the lines in
            /// a different order from the one declared here. Reordering or inserting members
            /// changes the numbers the template tests.
            /// </summary>
            public enum LineTypes { New, Contact, GeneralInfo, Production, Material, Labor, WaterSupply, WaterUsage, WaterDischarge, Sampling, Process, WaterGeneral }
            /// <summary>
            /// Selects which property group of this record holds data, and it is the first field
            /// handed to the template.
            /// </summary>
            public LineTypes LineType { get; set; }

            // Top Data
            public string Facility { get; set; }
            public string Industry { get; set; }
            public string IndustryHeader { get; set; }

            // Industry Data
            public string IndustryFullName { get; set; }
            public string IndustryAddress { get; set; }
            public string IndustryActive { get; set; }
            public string IndustryNAICS { get; set; }
            public string IndustryRemarks { get; set; }

            // Industry - Permit
            public string IndustryPermitDate { get; set; }
            public string IndustryPermitEffective { get; set; }
            public string IndustryPermitFee { get; set; }
            public string IndustryPermitNumber { get; set; }

            // Industry - Plan
            public string IndustryPlanSolvent { get; set; }
            public string IndustryPlanSpill { get; set; }
            public string IndustryPlanTOMP { get; set; }

            // Industry - Process
            public TypedDouble IndustryProcessBatch { get; set; }
            public TypedDouble IndustryProcessCont { get; set; }

            // Industry - Type
            public string IndustryTypeName { get; set; }
            public string IndustryTypeNumber { get; set; }

            // Contact Data
            public string ContactAddress { get; set; }
            public string ContactEmail { get; set; }
            public string ContactFax { get; set; }
            public string ContactName { get; set; }
            public string ContactPhone { get; set; }
            public string ContactComment { get; set; }
            public string ContactTitle { get; set; }

            // Labor Data
            public IndustryLaborDays LaborDays { get; set; }
            public TypedData LaborEmployees { get; set; }
            public string LaborSchedule { get; set; }

            // Material Data
            public string MaterialDesc { get; set; }
            public TypedData MaterialQty { get; set; }
            public string MaterialUnits { get; set; }

            // Product Data
            public string ProductDesc { get; set; }
            public string ProductNAICS { get; set; }
            public TypedData ProductRate { get; set; }

            // Sampling Data
            public string SamplingDesc { get; set; }
            public string SamplingName { get; set; }

            // Water Data
            public string WaterDrainage { get; set; }
            public string WaterSewerAcct { get; set; }
            public string WaterWaterAcct { get; set; }

            // Water - Discharge
            public string WaterDisDesc { get; set; }
            public string WaterDisPermit { get; set; }
            public TypedData WaterDisRate { get; set; }

            // Water - Supply
            public string WaterSupplyDesc { get; set; }
            public TypedData WaterSupplyRate { get; set; }

            // Water - Usage
            public string WaterUsageDesc { get; set; }
            public TypedData WaterUsageRate { get; set; }
            
            #region "Constructors"
            /// <summary>
            /// The numeric wrappers and LaborDays are set to blank values so that GetFields can
            /// call ToString on them for any record. Without this, those calls could fail on the
            /// properties a line type never sets.
            /// </summary>
            public IndustryPrintRow()
            {
                IndustryPermitDate = string.Empty;
                IndustryPermitEffective = string.Empty;
                IndustryProcessBatch = TypedDouble.Blank;
                IndustryProcessCont = TypedDouble.Blank;
                LaborEmployees = TypedData.Blank;
                MaterialQty = TypedData.Blank;
                ProductRate = TypedData.Blank;
                WaterDisRate = TypedData.Blank;
                WaterSupplyRate = TypedData.Blank;
                WaterUsageRate = TypedData.Blank;
                LaborDays = new IndustryLaborDays();
            }
            #endregion

            #region "Methods"
            /// <summary>
            /// Copies every public property through reflection onto a new instance, so any property
            /// added later is carried over with no change here. Each value is assigned as-is, so a
            /// reference-type property such as LaborDays points to the same object in both records.
            /// GenerateData replaces LaborDays on a clone instead of changing the shared instance.
            /// </summary>
            public IndustryPrintRow Clone()
            {
                var nipr = new IndustryPrintRow();
                var piList = typeof(IndustryPrintRow).GetProperties();

                foreach (var pi in piList)
                {
                    pi.SetValue(nipr, pi.GetValue(this, null), null);
                }

                return nipr;
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Filled by GenerateData and read by index in GetFields. It is cleared at the start of
        /// each generation, so it holds only the records of the latest GetReportMap call.
        /// </summary>
        private List<IndustryPrintRow> industryPrintRows = new List<IndustryPrintRow>();
        #region "Overridden Properties"
        public override string ReportState => string.Empty;

        public override string ReportDesc => "Pretreatment Industry Report";

        public override string ReportGroup => string.Empty;

        /// <summary>
        /// Recorded as the Editor element in the XML that GetNewReportSource builds.
        /// </summary>
        public override string ReportEditor => "rptPREIndustry.dll";

        public override object ReportType => ReportTypePretreatment.Pre_Industry;

        /// <summary>
        /// Written into new report sources as ReleaseNumber.
        /// </summary>
        public override int ReleaseNum => 2501;

        public override bool IsCustom => false;

        public override bool IsListStyle => true;

        /// <summary>
        /// Pixel size of the navigation picture that the rectangles from GetNavigationRegions are
        /// drawn over.
        /// </summary>
        public override Size NavImageSize => new Size(400, 300);

        public override byte[] GuidanceResource => Properties.Resources.Guidance;

        public override Image NavImageResource => Properties.Resources.NavImage;

        /// <summary>
        /// Together with LocationType and ListType, these tell the base class what kind of list
        /// items a section is built from.
        /// </summary>
        public override bool LocationsOnly => true;

        public override dataLocation.LocType LocationType => dataLocation.LocType.PreSampPoint;

        public override ReportListType ListType => ReportListType.Industry;
        #endregion
        #region "Constructors"
        /// <summary>
        /// Both constructors defer fully to baseReport. The flag form passes through whether List
        /// &amp; Label is set up.
        /// </summary>
        public rptPREIndustry() : base() { }
        public rptPREIndustry(bool InitListLabel) : base(InitListLabel) { }
        #endregion

        #region "Overridden Functions"
        /// <summary>
        /// The keys returned by GetNavigationRegions and the cases in GetToolTip use the class
        /// names of these four dialogs.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmLocations(),
                new frmComments()
            };
        }
        /// <summary>
        /// Maps each dialog name to clickable rectangles on the navigation picture. Every x
        /// coordinate is shifted right by FudgeFactor, so the locations region runs from x=61 to
        /// x=338. The general properties rectangle covers the others, so a lookup that takes the
        /// first match could depend on dictionary order.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            const int FudgeFactor = 50;

            var dict = new Dictionary<string, Rectangle[]>();
            dict.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(11 + FudgeFactor, 26), new Point(288 + FudgeFactor, 60)) });
            dict.Add("frmLocations", new Rectangle[] { RectangleFromPoints(new Point(11 + FudgeFactor, 82), new Point(288 + FudgeFactor, 333)) });
            dict.Add("frmComments", new Rectangle[] { RectangleFromPoints(new Point(12 + FudgeFactor, 342), new Point(288 + FudgeFactor, 366)) });
            dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + FudgeFactor, 1), new Point(299 + FudgeFactor, 399)) });
            return dict;
        }
        /// <summary>
        /// Any page name not in the switch falls through and is returned unchanged as its own
        /// tooltip.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            var ToolTipText = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties": ToolTipText = "General Properties"; break;
                case "frmGeneralInformation": ToolTipText = "General Information"; break;
                case "frmLocations": ToolTipText = "Locations"; break;
                case "frmComments": ToolTipText = "Comments"; break;
            }
            return ToolTipText;
        }
        /// <summary>
        /// Builds the empty report document. Properties describe the report and its template,
        /// GeneralProperties hold the defaults, GeneralInformation has empty text elements, and
        /// Sections starts with no entries. Every path that GenerateData, GetVariables and
        /// ConvertReport select later is created here.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            var rpt = new XmlDocument();
            XmlNode RootElement = rpt.CreateElement("CyvaRix");
            XmlNode Elem_1 = rpt.CreateElement("Properties");
            XmlNode Elem_2 = rpt.CreateElement("ReportType");
            Elem_2.InnerText = ReportDesc;
            Elem_1.AppendChild(Elem_2);
            Elem_2 = rpt.CreateElement("ReleaseNumber");
            Elem_2.InnerText = ReleaseNum.ToString();
            Elem_1.AppendChild(Elem_2);
            Elem_2 = rpt.CreateElement("Editor");
            Elem_2.InnerText = ReportEditor;
            Elem_1.AppendChild(Elem_2);
            Elem_2 = rpt.CreateElement("Template");
            Elem_2.InnerText = "rptPREIndustry.lst";
            Elem_1.AppendChild(Elem_2);
            RootElement.AppendChild(Elem_1);

            // Elem_1 is reused here as the Data node, after the Properties node has already been
            // attached to the root.
            Elem_1 = rpt.CreateElement("Data");
            // General Properties
            var gp = rpt.CreateElement("GeneralProperties");

            var tmpElem = rpt.CreateElement("PageSizePercent");
            // Each Inc flag defaults to "1", so a new report includes every section group until
            // the user turns one off. GenerateData treats any value other than "1" as off.
            tmpElem.InnerText = "100";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("PageXOffset");
            tmpElem.InnerText = "0";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("PageYOffset");
            tmpElem.InnerText = "0";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("AllowComment");
            tmpElem.InnerText = "1";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("IncContact");
            tmpElem.InnerText = "1";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("IncGeneral");
            tmpElem.InnerText = "1";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("IncProduction");
            tmpElem.InnerText = "1";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("IncLabor");
            tmpElem.InnerText = "1";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("IncUsage");
            tmpElem.InnerText = "1";
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("IncLocations");
            tmpElem.InnerText = "1";
            gp.AppendChild(tmpElem);
            // The value is stored as text and ConvertReport can replace it. Nothing in this class
            // reads it back.
            tmpElem = rpt.CreateElement("LessThanType");
            tmpElem.InnerText = "0x0FFF0F3F";
            gp.AppendChild(tmpElem);

            Elem_1.AppendChild(gp);

            // General Information
            gp = rpt.CreateElement("GeneralInformation");

            // These four elements start with no text. GetVariables reads their InnerText, which is
            // then the empty string.
            tmpElem = rpt.CreateElement("ReportName");
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("Facility");
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("Header");
            gp.AppendChild(tmpElem);
            tmpElem = rpt.CreateElement("BeginningPageNum");
            gp.AppendChild(tmpElem);

            Elem_1.AppendChild(gp);

            // Nodes
            tmpElem = rpt.CreateElement("Sections");
            // Starts empty. CreateNewFLPNode output is appended here, one Section for each
            // industry chosen.
            Elem_1.AppendChild(tmpElem);

            // Comments
            gp = rpt.CreateElement("Comments");
            // A single Comment element. GetVariables passes its text on only when AllowComment is
            // "1".
            tmpElem = rpt.CreateElement("Comment");
            gp.AppendChild(tmpElem);

            Elem_1.AppendChild(gp);
            RootElement.AppendChild(Elem_1);
            rpt.AppendChild(RootElement);

            return rpt;
        }
        /// <summary>
        /// Builds one Section element for an industry. GenerateData later reads these exact child
        /// names. Null comes back when no report source is loaded, when FLPToCreate is null, or
        /// when building the node throws. The node is created in ReportSource but not attached, so
        /// the caller must append it.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode tmpNode = null;
            XmlNode secElem;

            if (ReportSource != null)
            {
                if (FLPToCreate != null)
                {
                    try
                    {
                        tmpNode = ReportSource.CreateElement("Section");
                        secElem = ReportSource.CreateElement("FacName");
                        // LocName becomes the industry's key: GenerateData matches it against
                        // IndustryName in the industry table and in the detail query.
                        secElem.InnerText = FLPToCreate.FacName;
                        tmpNode.AppendChild(secElem);
                        secElem = ReportSource.CreateElement("IndustryName");
                        secElem.InnerText = FLPToCreate.LocName;
                        tmpNode.AppendChild(secElem);
                        secElem = ReportSource.CreateElement("FullName");
                        secElem.InnerText = FLPToCreate.LocDesc;
                        tmpNode.AppendChild(secElem);
                        secElem = ReportSource.CreateElement("IndustryHeader");
                        // The header joins the name and the description with " - ". For example,
                        // name "A12" and description "Plating Line" give "A12 - Plating Line".
                        // ConvertReport may later overwrite this text.
                        secElem.InnerText = string.Format("{0} - {1}", FLPToCreate.LocName, FLPToCreate.LocDesc);
                        tmpNode.AppendChild(secElem);
                    }
                    catch { tmpNode = null; }
                }
            }

            return tmpNode;
        }
        /// <summary>
        /// Opens the List &amp; Label designer on this report's template. Before that it registers
        /// sample variables for the first of the current month through today, and the field list.
        /// Nothing happens when no report source is loaded. A missing template file is logged and
        /// shown instead of opened.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // Templates are looked for in an "lst" folder next to the executable. GetReportMap
                // builds the same path.
                string templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(templatePath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Add variables
                        var variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        // Position -2 is out of range and is not -1, so GetFields returns the
                        // placeholder text for each field in place of real data. That is enough
                        // for the designer to list the fields, and it does not need
                        // industryPrintRows to be filled.
                        AddVariablesToLL(variables, LL);

                        // Add fields
                        var fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -2);
                        AddFieldsToLL(fields, LL);

                        // Define layout
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, templatePath);

                        // The wait cursor is reset both here and in the catch block, so it is
                        // cleared whether or not the designer throws.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // A user abort, a license violation and a missing entry point are not
                        // reported to the user. Every other exception is shown with the template
                        // path, written with forward slashes.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // Check if user aborted print
                        if (ex is LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();

                        // Make user aware of exception, unless they aborted the transaction
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && (!(ex is System.EntryPointNotFoundException)))
                        {
                            // The path's backslashes are turned into forward slashes before it
                            // goes into the message.
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templatePath.Replace('\\','/')), ex);
                        }
                    }
                    finally
                    {
                        // Delete temporary files
                        File.Delete(Path.ChangeExtension(templatePath, ".~lst"));
                        // These deletions run in finally, so they happen after both success and
                        // failure. Each deletion targets the template path with its extension
                        // changed to one of the four listed.
                        File.Delete(Path.ChangeExtension(templatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(templatePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both written to the error log with a timestamp and
                    // shown in a dialog.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templatePath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", templatePath), "Cannot Print Report");
                }
            }
        }
        /// <summary>
        /// Produces the data for one print run. The run is the template path, the variables, and
        /// one field row for each generated record. Without a report source, the map is returned
        /// with only its name. Any exception is logged, and the partly filled map is still
        /// returned.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The report date is moved to the first day of its month. An unset date becomes the
            // first of the current month, so 17 March gives 1 March.
            var map = new ReportMap(ReportName);
            // Only generate data when a report source is loaded
            if (ReportSource != null)
            {
                // By default use the current day for PrintDate
                ReportDate = ((ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
                // An unset print date defaults to today.
                PrintDate = ((PrintDate == default(DateTime)) ? DateTime.Today : PrintDate);

                try
                {
                    string templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(templatePath);

                    // Must run before the GetFields loop, since that loop reads the
                    // industryPrintRows this call rebuilds.
                    GenerateData(ReportDate);
                    map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // With no records, one row is still added using position -1, which gives
                    // all-blank values. The template then gets an empty record instead of no rows.
                    if (industryPrintRows.Count > 0)
                    {
                        for (var i = 0; i < industryPrintRows.Count; i++)
                        {
                            map.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    }
                    else { map.AddFieldsRow(GetFields(ReportDate, -1)); }
                }
                catch (Exception ex) { ErrorHandler.WriteError(string.Format("Error in rptPREIndustry::GetReportMap() - {0}", ex.ToString())); }
            }
            return map;
        }
        /// <summary>
        /// Rebuilds industryPrintRows from the report source. ReportDate is not used here. Each
        /// Section gives a New record first. If its industry is in the industry table, records for
        /// the enabled groups follow in this order: contact, general, products, materials, process,
        /// labor, water supply, usage, discharge, water general, sampling points. An industry that
        /// is not found gives only its New record.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            // Clearing first makes each call start from scratch, so repeated prints do not pile up
            // records.
            industryPrintRows.Clear();
            // Sections are handled in document order, which becomes the printed order of the
            // industries.
            var sectionList = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
            // An Inc flag counts as on only when its text is exactly "1".
            var incContact = (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/IncContact")).Equals("1");
            var incGeneral = (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/IncGeneral")).Equals("1");
            var incProduction = (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/IncProduction")).Equals("1");
            var incLabor = (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/IncLabor")).Equals("1");
            var incUsage = (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/IncUsage")).Equals("1");
            var incLocations = (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/IncLocations")).Equals("1");
            // The full industry table is read once, and each section is then matched in memory
            // with Select.
            var preIndData = new dataPreIndustry().FetchPatchedData();
            // The location table is read only when sampling points are included. Otherwise an
            // empty table stands in, and nothing reads it.
            var locData = incLocations ? new dataLocation().FetchPatchedData() : new DataTable();
            // Refilled by one detail query per found industry. Each group loop below only reads
            // the result of the current section's query.
            var prIndData = new DataTable();

            // The New record holds only the top data. Each later record is a clone of it, so every
            // line of an industry carries the same Facility, Industry and IndustryHeader.
            foreach (XmlNode node in sectionList)
            {
                IndustryPrintRow ipr = new IndustryPrintRow();

                // Set up basic top data
                ipr.Facility = XmlNodeEx.SelectNodeTextOrReportError(node, "FacName");
                ipr.Industry = XmlNodeEx.SelectNodeTextOrReportError(node, "IndustryName");
                ipr.IndustryHeader = XmlNodeEx.SelectNodeTextOrReportError(node, "IndustryHeader");
                ipr.LineType = IndustryPrintRow.LineTypes.New;
                // The New record is added before the lookup, so every Section appears at least
                // once even when its industry is missing.
                industryPrintRows.Add(ipr);

                // Get the selected industry's generic data
                var rows = preIndData.Select(string.Format("IndustryName = '{0}'", (ipr.Industry ?? "").Replace("'", "''")));
                // Only the first matching industry row is used, even when several share the name.
                if (rows != null && rows.Length > 0)
                {
                    DataRow genDataRow = rows[0];

                    // Fetch the industry's detail data
                    using (var cmd = new Sql())
                    {
                        // The doubled braces come out of string.Format as a literal "{0}" in front
                        // of the table name. That "{0}" is left for FacilitySql to fill for this
                        // facility. The industry name is the only filter, and rows come back
                        // sorted by Text1. The Type column then splits them into groups: 0
                        // products, 1 materials, 2 labor, 3 water supply, 4 water usage, 5
                        // discharge.
                        prIndData = cmd.ReadDataTable(dataFacility.FacilitySql(string.Format("SELECT Type, Text1, Text2, Double1 FROM \"{{0}}PreInd2\" WHERE IndustryName = '{0}' ORDER BY Text1", ipr.Industry.SqlSafe()), ipr.Facility, cmd));
                    }

                    if (incContact)
                    {
                        // The contact record's full name comes from the Section XML and not from
                        // the industry table.
                        var cipr = ipr.Clone();
                        cipr.LineType = IndustryPrintRow.LineTypes.Contact;
                        cipr.IndustryFullName = XmlNodeEx.SelectNodeTextOrReportError(node, "FullName");
                        cipr.IndustryAddress = genDataRow["Address"] as string;
                        // The column is cast straight to int, so the code expects a non-null
                        // integer there.
                        var pcIndex = (int)genDataRow["PrimaryContact"];
                        // The stored index starts at zero but the contact columns are numbered
                        // from one. A PrimaryContact of 0 reads the Contact1_ columns, and 2 reads
                        // the Contact3_ columns.
                        pcIndex++;
                        cipr.ContactName = genDataRow[string.Format("Contact{0}_Name", pcIndex)] as string;
                        cipr.ContactTitle = genDataRow[string.Format("Contact{0}_Title", pcIndex)] as string;
                        cipr.ContactPhone = genDataRow[string.Format("Contact{0}_Phone", pcIndex)] as string;
                        cipr.ContactAddress = genDataRow[string.Format("Contact{0}_Address", pcIndex)] as string;
                        cipr.ContactEmail = genDataRow[string.Format("Contact{0}_Email", pcIndex)] as string;
                        cipr.ContactFax = genDataRow[string.Format("Contact{0}_Fax", pcIndex)] as string;
                        cipr.ContactComment = genDataRow[string.Format("Contact{0}_Remark", pcIndex)] as string;

                        industryPrintRows.Add(cipr);
                    }

                    // Include general data
                    if (incGeneral)
                    {
                        var gipr = ipr.Clone();
                        gipr.LineType = IndustryPrintRow.LineTypes.GeneralInfo;
                        // Active and Type are cast directly, so these columns are expected never
                        // to be DBNull.
                        gipr.IndustryActive = (bool) genDataRow["Active"] ? "1" : "0";
                        var indType = (int)genDataRow["Type"];
                        // A type number that is not defined in IndustryType gives an empty name
                        // instead of a number that would print as is.
                        gipr.IndustryTypeName = Enum.IsDefined(typeof(ZendeLia.dataPreIndustry.IndustryType), indType) ? ((ZendeLia.dataPreIndustry.IndustryType)indType).ToString() : "";
                        // Fields that may be DBNull are tested first. The "as string" cast gives
                        // null for any value that is not a string.
                        gipr.IndustryPermitNumber = genDataRow["PermitNumber"] is DBNull ? "" : genDataRow["PermitNumber"] as string;
                        gipr.IndustryPermitDate = genDataRow["PermitDate"] as string;
                        gipr.IndustryPermitEffective = genDataRow["PermitEffDate"] as string;
                        gipr.IndustryPermitFee = genDataRow["PermitFee"] is DBNull ? "" : genDataRow["PermitFee"] as string;
                        // The three plan flags become "1" when true and an empty string when false
                        // or DBNull, never "0". IndustryActive, by contrast, uses "1" and "0".
                        gipr.IndustryPlanSolvent = genDataRow["Solvent"] is DBNull ? "" : ((bool) genDataRow["Solvent"]? "1" : "");
                        gipr.IndustryPlanSpill = genDataRow["Spill"] is DBNull ? "" : ((bool) genDataRow["Spill"]? "1" : "");
                        gipr.IndustryPlanTOMP = genDataRow["TOMP"] is DBNull ? "" : ((bool) genDataRow["TOMP"]? "1" : "");
                        gipr.IndustryRemarks = genDataRow["Remarks"] is DBNull ? "" : genDataRow["Remarks"] as string;

                        industryPrintRows.Add(gipr);
                    }

                    // Include production data
                    if (incProduction)
                    {
                        // Product data
                        foreach (var row in prIndData.Select("Type = 0"))
                        {
                            // Every detail row of this type gives its own record, so an industry
                            // with three products prints three Production lines.
                            var ppipr = ipr.Clone();
                            ppipr.LineType = IndustryPrintRow.LineTypes.Production;
                            ppipr.ProductDesc = row["Text1"] is DBNull ? "" : row["Text1"] as string;
                            ppipr.ProductNAICS = row["Text2"] is DBNull ? "" : row["Text2"] as string;
                            // A DBNull quantity stays blank. Otherwise the value is wrapped and
                            // set to two decimal places for printing.
                            ppipr.ProductRate = row["Double1"] is DBNull ? TypedData.Blank : new TypedData(row["Double1"]);
                            ppipr.ProductRate.DecimalPlaces = 2;

                            industryPrintRows.Add(ppipr);
                        }

                        // Material data
                        foreach (var row in prIndData.Select("Type = 1"))
                        {
                            // Material rows reuse the same three columns as products: Text1 holds
                            // the description, Text2 the units, and Double1 the quantity.
                            var mpipr = ipr.Clone();
                            mpipr.LineType = IndustryPrintRow.LineTypes.Material;
                            mpipr.MaterialDesc = row["Text1"] is DBNull ? "" : row["Text1"] as string;
                            mpipr.MaterialUnits = row["Text2"] is DBNull ? "" : row["Text2"] as string;
                            mpipr.MaterialQty = row["Double1"] is DBNull ? TypedData.Blank : new TypedData(row["Double1"]);
                            mpipr.MaterialQty.DecimalPlaces = 2;

                            industryPrintRows.Add(mpipr);
                        }

                        // Process data
                        var processpipr = ipr.Clone();
                        // There is a single process record for each industry, and it is filled
                        // from the industry row and not from the detail table.
                        processpipr.LineType = IndustryPrintRow.LineTypes.Process;
                        // A DBNull value becomes blank. Any other value is cast to TypedDouble and
                        // set to two decimal places.
                        processpipr.IndustryProcessCont = genDataRow["ProcessCont"] != DBNull.Value ? (TypedDouble)genDataRow["ProcessCont"] : TypedDouble.Blank;
                        processpipr.IndustryProcessCont.DecimalPlaces = 2;
                        processpipr.IndustryProcessBatch = genDataRow["ProcessBatch"] != DBNull.Value ? (TypedDouble)genDataRow["ProcessBatch"] : TypedDouble.Blank;
                        processpipr.IndustryProcessBatch.DecimalPlaces = 2;
                        // The process line is added only when both the continuous and the batch
                        // value are present. If either is blank, the line is left out.
                        if (!processpipr.IndustryProcessCont.IsBlank() && !processpipr.IndustryProcessBatch.IsBlank()) industryPrintRows.Add(processpipr);
                    }

                    // Include labor data
                    if (incLabor)
                    {
                        // Labor rows put the schedule text in Text1, the seven-character day mask
                        // in Text2, and the employee count in Double1.
                        foreach (var row in prIndData.Select("Type = 2"))
                        {
                            var lpipr = ipr.Clone();
                            lpipr.LineType = IndustryPrintRow.LineTypes.Labor;
                            lpipr.LaborSchedule = row["Text1"] is DBNull ? "" : row["Text1"] as string;
                            // A new IndustryLaborDays is assigned here instead of changing the
                            // instance that came from the clone. That instance is the same object
                            // as the New record's.
                            lpipr.LaborDays = new IndustryLaborDays(row["Text2"] is DBNull ? "" : row["Text2"] as string);
                            lpipr.LaborEmployees = row["Double1"] is DBNull ? TypedData.Blank : new TypedData(row["Double1"]);
                            lpipr.LaborEmployees.DecimalPlaces = 2;

                            industryPrintRows.Add(lpipr);
                        }
                    }

                    // Include water usage data
                    if (incUsage)
                    {
                        // Water supply data
                        foreach (var row in prIndData.Select("Type = 3"))
                        {
                            // Water supply rows use only Text1 and Double1.
                            var wspipr = ipr.Clone();
                            wspipr.LineType = IndustryPrintRow.LineTypes.WaterSupply;
                            wspipr.WaterSupplyDesc = row["Text1"] is DBNull ? "" : row["Text1"] as string;
                            wspipr.WaterSupplyRate = row["Double1"] is DBNull ? TypedData.Blank : new TypedData(row["Double1"]);
                            wspipr.WaterSupplyRate.DecimalPlaces = 2;

                            industryPrintRows.Add(wspipr);
                        }

                        // Water usage data
                        foreach (var row in prIndData.Select("Type = 4"))
                        {
                            // Usage rows have the same shape as supply rows but are kept as a
                            // separate line type.
                            var wupipr = ipr.Clone();
                            wupipr.LineType = IndustryPrintRow.LineTypes.WaterUsage;
                            wupipr.WaterUsageDesc = row["Text1"] is DBNull ? "" : row["Text1"] as string;
                            wupipr.WaterUsageRate = row["Double1"] is DBNull ? TypedData.Blank : new TypedData(row["Double1"]);
                            wupipr.WaterUsageRate.DecimalPlaces = 2;

                            industryPrintRows.Add(wupipr);
                        }

                        // Water discharge data
                        foreach (var row in prIndData.Select("Type = 5"))
                        {
                            // Discharge rows put the description in Text1, the permit in Text2,
                            // and the rate in Double1.
                            var wdpipr = ipr.Clone();
                            wdpipr.LineType = IndustryPrintRow.LineTypes.WaterDischarge;
                            wdpipr.WaterDisDesc = row["Text1"] is DBNull ? "" : row["Text1"] as string;
                            wdpipr.WaterDisPermit = row["Text2"] is DBNull ? "" : row["Text2"] as string;
                            wdpipr.WaterDisRate = row["Double1"] is DBNull ? TypedData.Blank : new TypedData(row["Double1"]);
                            wdpipr.WaterDisRate.DecimalPlaces = 2;

                            industryPrintRows.Add(wdpipr);
                        }

                        // Water general data (Water Account, Sewer Account, and Drainage)
                        var wgpipr = ipr.Clone();
                        // There is one water-general record for each industry, filled from the
                        // industry row's account and drainage columns.
                        wgpipr.LineType = IndustryPrintRow.LineTypes.WaterGeneral;
                        wgpipr.WaterWaterAcct = genDataRow["WaterAccount"] is DBNull ? "" : genDataRow["WaterAccount"] as string;
                        wgpipr.WaterSewerAcct = genDataRow["SewerAccount"] is DBNull ? "" : genDataRow["SewerAccount"] as string;
                        wgpipr.WaterDrainage = genDataRow["Drainage"] is DBNull ? "" : genDataRow["Drainage"] as string;
                        // The record is added only when the water account, the sewer account and
                        // drainage are all non-empty. If any one of them is missing, the whole
                        // line is dropped.
                        if (!string.IsNullOrEmpty(wgpipr.WaterWaterAcct) && !string.IsNullOrEmpty(wgpipr.WaterSewerAcct) && !string.IsNullOrEmpty(wgpipr.WaterDrainage))
                        {
                            industryPrintRows.Add(wgpipr);
                        }
                    }

                    // Include sampling data
                    if (incLocations)
                    {
                        // Sampling points are the location rows whose PreIndustry column names
                        // this industry. The name is quoted, with single quotes doubled, for the
                        // Select expression, so a name such as O'Neil matches.
                        foreach (DataRow row in locData.Select("PreIndustry = '" + (ipr.Industry ?? "").Replace("'", "''") + "'"))
                        {
                            var slipr = ipr.Clone();
                            slipr.LineType = IndustryPrintRow.LineTypes.Sampling;
                            slipr.SamplingName = row["LocName"] is DBNull ? "" : row["LocName"] as string;
                            slipr.SamplingDesc = row["Description"] is DBNull ? "" : row["Description"] as string;

                            industryPrintRows.Add(slipr);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the per-report variables from the GeneralInformation and GeneralProperties
        /// elements. These elements are read with SelectSingleNode and InnerText directly, so each
        /// one must exist, as GetNewReportSource ensures.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // The first eight characters of the yyyyMMddHHmm form are the date. For example,
            // "202403011200" becomes "20240301", which matches the Date_yyyyMMdd field type.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // Add general information
            variables.Add(new LLDataItem("ReportName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportName").InnerText));
            // The Facility value given to the template comes from GeneralInformation, not from any
            // Section.
            variables.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            variables.Add(new LLDataItem("Header", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));
            variables.Add(new LLDataItem("BeginningPageNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/BeginningPageNum").InnerText));
            variables.Add(new LLDataItem("AllowComments", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComment").InnerText));

            // Add comment if enabled
            if (ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComment").InnerText.Equals("1"))
            {
                // The comment text is passed only when AllowComment is exactly "1". Otherwise an
                // empty comment is sent, so the variable is present either way.
                variables.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
            }
            else
            {
                variables.Add(new LLDataItem("Comment", ""));
            }

            // Sends the number of Section elements as text, counting the sections chosen, not the
            // records generated.
            variables.Add(new LLDataItem("Sections", ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count.ToString()));

            return variables;
        }
        /// <summary>
        /// Returns the fields for one record. An in-range Position gives that record's values.
        /// Position -1 gives blank values, used when there are no records. Any other out-of-range
        /// value gives placeholder text and is used for the designer. Both branches add the same
        /// field names in the same order.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // This test runs before any index is used, so a position beyond the list never reaches
            // the list indexer.
            if (Position < 0 || Position >= industryPrintRows.Count) // Out of range: blanks for -1, field names otherwise
            {
                // At -1, LineType is "0", the value of New. That keeps the template's numeric
                // field valid on the blank row.
                fields.Add(new LLDataItem("LineType", Position == -1 ? "0" : "nLineType", LlFieldType.Numeric));
                fields.Add(new LLDataItem("IndustryHeader", (Position == -1 ? "" : "IndustryHeader")));
                fields.Add(new LLDataItem("FacName", (Position == -1 ? "" : "tFacName")));
                fields.Add(new LLDataItem("Contact.Address", (Position == -1 ? "" : "tAddress")));
                fields.Add(new LLDataItem("Contact.Email", (Position == -1 ? "" : "tEmail")));
                fields.Add(new LLDataItem("Contact.Fax", (Position == -1 ? "" : "tFax")));
                fields.Add(new LLDataItem("Contact.Name", (Position == -1 ? "" : "tName")));
                fields.Add(new LLDataItem("Contact.Phone", (Position == -1 ? "" : "tPhone")));
                fields.Add(new LLDataItem("Contact.Comment", (Position == -1 ? "" : "tComment")));
                fields.Add(new LLDataItem("Contact.Title", (Position == -1 ? "" : "tTitle")));
                fields.Add(new LLDataItem("Industry.Active", (Position == -1 ? "" : "tActive")));
                fields.Add(new LLDataItem("Industry.Address", (Position == -1 ? "" : "tAddress")));
                fields.Add(new LLDataItem("Industry.FullName", (Position == -1 ? "" : "tFullName")));
                fields.Add(new LLDataItem("Industry.NAICS", (Position == -1 ? "" : "tNAICS")));
                fields.Add(new LLDataItem("Industry.Comment", (Position == -1 ? "" : "tComment")));
                // Date-typed and numeric-typed fields declare their List & Label type here, so the
                // designer sees them with that type.
                fields.Add(new LLDataItem("Industry.Permit.Date", (Position == -1 ? "" : "dDate"), LlFieldType.Date_yyyyMMdd));
                fields.Add(new LLDataItem("Industry.Permit.EffDate", (Position == -1 ? "" : "dEffDate"), LlFieldType.Date_yyyyMMdd));
                fields.Add(new LLDataItem("Industry.Permit.Fee", (Position == -1 ? "" : "tFee")));
                fields.Add(new LLDataItem("Industry.Permit.Number", (Position == -1 ? "" : "tNumber")));
                fields.Add(new LLDataItem("Industry.Plan.Solvent", (Position == -1 ? "" : "tSolvent")));
                fields.Add(new LLDataItem("Industry.Plan.Spill", (Position == -1 ? "" : "tSpill")));
                fields.Add(new LLDataItem("Industry.Plan.TOMP", (Position == -1 ? "" : "tTOMP")));
                fields.Add(new LLDataItem("Industry.Process.Batch", (Position == -1 ? "" : "tBatch")));
                fields.Add(new LLDataItem("Industry.Process.Cont", (Position == -1 ? "" : "tCont")));
                fields.Add(new LLDataItem("Industry.Type.Name", (Position == -1 ? "" : "tType.Name")));
                fields.Add(new LLDataItem("Industry.Type.Number", (Position == -1 ? "" : "nType.Number"), LlFieldType.Numeric));
                fields.Add(new LLDataItem("Labor.Days", (Position == -1 ? "" : "Days")));
                fields.Add(new LLDataItem("Labor.Employees", (Position == -1 ? "" : "Employees")));
                fields.Add(new LLDataItem("Labor.Schedule", (Position == -1 ? "" : "Schedule")));
                fields.Add(new LLDataItem("Material.Desc", (Position == -1 ? "" : "Desc")));
                fields.Add(new LLDataItem("Material.Qty", (Position == -1 ? "" : "Qty")));
                fields.Add(new LLDataItem("Material.Units", (Position == -1 ? "" : "Units")));
                fields.Add(new LLDataItem("Product.Desc", (Position == -1 ? "" : "Desc")));
                fields.Add(new LLDataItem("Product.NAICS", (Position == -1 ? "" : "NAICS")));
                fields.Add(new LLDataItem("Product.Rate", (Position == -1 ? "" : "Rate")));
                fields.Add(new LLDataItem("Sampling.Desc", (Position == -1 ? "" : "Desc")));
                fields.Add(new LLDataItem("Sampling.Name", (Position == -1 ? "" : "Name")));
                fields.Add(new LLDataItem("Water.Drainage", (Position == -1 ? "" : "Drainage")));
                fields.Add(new LLDataItem("Water.Sewer_Acct", (Position == -1 ? "" : "Sewer_Acct")));
                fields.Add(new LLDataItem("Water.Water_Acct", (Position == -1 ? "" : "Water_Acct")));
                fields.Add(new LLDataItem("Water.Dis.Desc", (Position == -1 ? "" : "Dis.Desc")));
                fields.Add(new LLDataItem("Water.Dis.Permit", (Position == -1 ? "" : "Dis.Permit")));
                fields.Add(new LLDataItem("Water.Dis.Rate", (Position == -1 ? "" : "Dis.Rate")));
                fields.Add(new LLDataItem("Water.Supply.Desc", (Position == -1 ? "" : "Supply.Desc")));
                fields.Add(new LLDataItem("Water.Supply.Rate", (Position == -1 ? "" : "Supply.Rate")));
                fields.Add(new LLDataItem("Water.Usage.Desc", (Position == -1 ? "" : "Usage.Desc")));
                fields.Add(new LLDataItem("Water.Usage.Rate", (Position == -1 ? "" : "Usage.Rate")));
            }
            else
            {
                // The enum is sent as its number, so the template tests 0 through 11 and not
                // member names.
                fields.Add(new LLDataItem("LineType", ((int)industryPrintRows[Position].LineType).ToString(), LlFieldType.Numeric));
                fields.Add(new LLDataItem("IndustryHeader", industryPrintRows[Position].IndustryHeader));
                fields.Add(new LLDataItem("FacName", industryPrintRows[Position].Facility));
                fields.Add(new LLDataItem("Contact.Address", industryPrintRows[Position].ContactAddress));
                fields.Add(new LLDataItem("Contact.Email", industryPrintRows[Position].ContactEmail));
                fields.Add(new LLDataItem("Contact.Fax", industryPrintRows[Position].ContactFax));
                fields.Add(new LLDataItem("Contact.Name", industryPrintRows[Position].ContactName));
                fields.Add(new LLDataItem("Contact.Phone", industryPrintRows[Position].ContactPhone));
                fields.Add(new LLDataItem("Contact.Comment", industryPrintRows[Position].ContactComment));
                fields.Add(new LLDataItem("Contact.Title", industryPrintRows[Position].ContactTitle));
                fields.Add(new LLDataItem("Industry.Active", industryPrintRows[Position].IndustryActive));
                fields.Add(new LLDataItem("Industry.Address", industryPrintRows[Position].IndustryAddress));
                fields.Add(new LLDataItem("Industry.FullName", industryPrintRows[Position].IndustryFullName));
                fields.Add(new LLDataItem("Industry.NAICS", industryPrintRows[Position].IndustryNAICS));
                fields.Add(new LLDataItem("Industry.Comment", industryPrintRows[Position].IndustryRemarks));
                fields.Add(new LLDataItem("Industry.Permit.Date", industryPrintRows[Position].IndustryPermitDate));
                fields.Add(new LLDataItem("Industry.Permit.EffDate", industryPrintRows[Position].IndustryPermitEffective));
                fields.Add(new LLDataItem("Industry.Permit.Fee", industryPrintRows[Position].IndustryPermitFee));
                fields.Add(new LLDataItem("Industry.Permit.Number", industryPrintRows[Position].IndustryPermitNumber));
                fields.Add(new LLDataItem("Industry.Plan.Solvent", industryPrintRows[Position].IndustryPlanSolvent));
                fields.Add(new LLDataItem("Industry.Plan.Spill", industryPrintRows[Position].IndustryPlanSpill));
                fields.Add(new LLDataItem("Industry.Plan.TOMP", industryPrintRows[Position].IndustryPlanTOMP));
                // Numeric wrappers are sent through ToString, which carries the two decimal places
                // set in GenerateData. The constructor's blank defaults let this run on every line
                // type.
                fields.Add(new LLDataItem("Industry.Process.Batch", industryPrintRows[Position].IndustryProcessBatch.ToString()));
                fields.Add(new LLDataItem("Industry.Process.Cont", industryPrintRows[Position].IndustryProcessCont.ToString()));
                fields.Add(new LLDataItem("Industry.Type.Name", industryPrintRows[Position].IndustryTypeName));
                fields.Add(new LLDataItem("Industry.Type.Number", industryPrintRows[Position].IndustryTypeNumber, LlFieldType.Numeric));
                // Gives the comma-separated day marks from IndustryLaborDays.ToString. Non-labor
                // records give six commas, from their default all-false instance.
                fields.Add(new LLDataItem("Labor.Days", industryPrintRows[Position].LaborDays.ToString()));
                fields.Add(new LLDataItem("Labor.Employees", industryPrintRows[Position].LaborEmployees.ToString()));
                fields.Add(new LLDataItem("Labor.Schedule", industryPrintRows[Position].LaborSchedule));
                fields.Add(new LLDataItem("Material.Desc", industryPrintRows[Position].MaterialDesc));
                fields.Add(new LLDataItem("Material.Qty", industryPrintRows[Position].MaterialQty.ToString()));
                fields.Add(new LLDataItem("Material.Units", industryPrintRows[Position].MaterialUnits));
                fields.Add(new LLDataItem("Product.Desc", industryPrintRows[Position].ProductDesc));
                fields.Add(new LLDataItem("Product.NAICS", industryPrintRows[Position].ProductNAICS));
                fields.Add(new LLDataItem("Product.Rate", industryPrintRows[Position].ProductRate.ToString()));
                fields.Add(new LLDataItem("Sampling.Desc", industryPrintRows[Position].SamplingDesc));
                fields.Add(new LLDataItem("Sampling.Name", industryPrintRows[Position].SamplingName));
                fields.Add(new LLDataItem("Water.Drainage", industryPrintRows[Position].WaterDrainage));
                fields.Add(new LLDataItem("Water.Sewer_Acct", industryPrintRows[Position].WaterSewerAcct));
                fields.Add(new LLDataItem("Water.Water_Acct", industryPrintRows[Position].WaterWaterAcct));
                fields.Add(new LLDataItem("Water.Dis.Desc", industryPrintRows[Position].WaterDisDesc));
                fields.Add(new LLDataItem("Water.Dis.Permit", industryPrintRows[Position].WaterDisPermit));
                fields.Add(new LLDataItem("Water.Dis.Rate", industryPrintRows[Position].WaterDisRate.ToString()));
                fields.Add(new LLDataItem("Water.Supply.Desc", industryPrintRows[Position].WaterSupplyDesc));
                fields.Add(new LLDataItem("Water.Supply.Rate", industryPrintRows[Position].WaterSupplyRate.ToString()));
                fields.Add(new LLDataItem("Water.Usage.Desc", industryPrintRows[Position].WaterUsageDesc));
                fields.Add(new LLDataItem("Water.Usage.Rate", industryPrintRows[Position].WaterUsageRate.ToString()));
            }

            return fields;
        }
        /// <summary>
        /// Copies values from older name/value records into the current report source. It fills
        /// general properties, include flags, general information, sections and the comment. It
        /// returns false when there are no records or when GeneralProperties, GeneralInformation or
        /// Comments is missing. It returns true only after all three are processed.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            #region "Data To Preserve"
            /*
             _LTType
             tPercent
             tOffsetX
             tOffsetY
             nInclude
             
             tName
             tFacility
             tHeader
             tNumPage
             _Remark
             
             tSections
             
             _Location.nnn
             tLocation.nnn
             */
            #endregion

            if (OldSourceRecs.Count > 0)
            {
                // Each property is overwritten only when both its element and its matching record
                // exist. Otherwise the element keeps its default from GetNewReportSource.
                XmlNode propSection = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (propSection != null)
                {
                    XmlNode prop;

                    // _LTType
                    prop = propSection.SelectSingleNode("LessThanType");
                    // The old LessThanType value is copied as text, with no parsing.
                    if ((prop != null) && (OldSourceRecs.ContainsName("_LTType"))) prop.InnerText = OldSourceRecs.GetRecByName("_LTType").Value;

                    // tPercent
                    prop = propSection.SelectSingleNode("PageSizePercent");
                    if ((prop != null) && (OldSourceRecs.ContainsName("tPercent"))) prop.InnerText = OldSourceRecs.GetRecByName("tPercent").Value;

                    // tOffsetX
                    prop = propSection.SelectSingleNode("PageXOffset");
                    if ((prop != null) && (OldSourceRecs.ContainsName("tOffsetX"))) prop.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value;

                    // tOffsetY
                    prop = propSection.SelectSingleNode("PageYOffset");
                    if ((prop != null) && (OldSourceRecs.ContainsName("tOffsetY"))) prop.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value;

                    // tRemark_
                    prop = propSection.SelectSingleNode("AllowComment");
                    if ((prop != null) && (OldSourceRecs.ContainsName("tRemark_"))) prop.InnerText = OldSourceRecs.GetRecByName("tRemark_").Value;

                    // nInclude
                    int intIncInc = 0;
                    // The six include flags come from one bit mask. Each element becomes "1" when
                    // its ePreIndRptInclude bit is set and "0" when it is not. If nInclude is
                    // missing or not an integer, all six keep their existing values.
                    if (OldSourceRecs.ContainsName("nInclude"))
                    {
                        if (Int32.TryParse(OldSourceRecs.GetRecByName("nInclude").Value, out intIncInc))
                        {
                            // IncContact
                            prop = propSection.SelectSingleNode("IncContact");
                            if (prop != null)
                            {
                                // The bitwise AND is non-zero when the Contact bit is set,
                                // whatever other bits are also set.
                                if ((intIncInc & ((int)IndustryData.ePreIndRptInclude.Contact)) != 0) prop.InnerText = "1";
                                else prop.InnerText = "0";
                            }

                            // IncGeneral
                            prop = propSection.SelectSingleNode("IncGeneral");
                            if (prop != null)
                            {
                                if ((intIncInc & ((int)IndustryData.ePreIndRptInclude.General)) != 0) prop.InnerText = "1";
                                else prop.InnerText = "0";
                            }

                            // IncProduction
                            prop = propSection.SelectSingleNode("IncProduction");
                            if (prop != null)
                            {
                                if ((intIncInc & ((int)IndustryData.ePreIndRptInclude.Production)) != 0) prop.InnerText = "1";
                                else prop.InnerText = "0";
                            }

                            //IncLabor
                            prop = propSection.SelectSingleNode("IncLabor");
                            if (prop != null)
                            {
                                if ((intIncInc & ((int)IndustryData.ePreIndRptInclude.Labor)) != 0) prop.InnerText = "1";
                                else prop.InnerText = "0";
                            }

                            // IncUsage
                            prop = propSection.SelectSingleNode("IncUsage");
                            if (prop != null)
                            {
                                if ((intIncInc & ((int)IndustryData.ePreIndRptInclude.Usage)) != 0) prop.InnerText = "1";
                                else prop.InnerText = "0";
                            }

                            // IncLocations
                            prop = propSection.SelectSingleNode("IncLocations");
                            if (prop != null)
                            {
                                if ((intIncInc & ((int)IndustryData.ePreIndRptInclude.Locations)) != 0) prop.InnerText = "1";
                                else prop.InnerText = "0";
                            }
                        }
                    }
                }
                else return false;

                // The four general-information values are copied the same way as the properties:
                // only when both the element and the record exist.
                XmlNode infoSection = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (infoSection != null)
                {
                    XmlNode info;

                    // tName
                    info = infoSection.SelectSingleNode("ReportName");
                    if ((info != null) && (OldSourceRecs.ContainsName("tName")))
                        info.InnerText = OldSourceRecs.GetRecByName("tName").Value;

                    // tFacility
                    info = infoSection.SelectSingleNode("Facility");
                    if ((info != null) && (OldSourceRecs.ContainsName("tFacility")))
                        info.InnerText = OldSourceRecs.GetRecByName("tFacility").Value;

                    // tHeader
                    info = infoSection.SelectSingleNode("Header");
                    if ((info != null) && (OldSourceRecs.ContainsName("tHeader")))
                        info.InnerText = OldSourceRecs.GetRecByName("tHeader").Value;

                    // tNumPage
                    info = infoSection.SelectSingleNode("BeginningPageNum");
                    if ((info != null) && (OldSourceRecs.ContainsName("tNumPage")))
                    {
                        // The starting page number is kept only when StringEx.ContainsOnlyDigits
                        // accepts it. Otherwise the element is cleared. For example, "12" is kept
                        // and "12a" becomes empty.
                        var strPageNum = OldSourceRecs.GetRecByName("tNumPage").Value;
                        info.InnerText = (StringEx.ContainsOnlyDigits(strPageNum) ? strPageNum : "");
                    }

                    #region "tSections"
                    // Sections are rebuilt from the numbered records. tSections gives the count,
                    // and each index i reads _Location and tLocation with a three-digit suffix.
                    XmlNode locNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                    var FacilityName = FacName;
                    int recCount;

                    // If tSections does not parse as an integer, no sections are added, and
                    // conversion still goes on to the comments.
                    if (locNode != null && int.TryParse(OldSourceRecs.GetRecByName("tSections").Value, out recCount))
                    {
                        // The loop counts from 1 through recCount inclusive, so the record names
                        // start at suffix 001.
                        for (int i = 1; i <= recCount; i++)
                        {
                            XmlNode newNode = null;
                            XmlNode locDataNode;
                            var locName = string.Empty;
                            var locDesc = string.Empty;
                            // The suffix is padded to three digits: index 7 reads "_Location.007".
                            string strTemp = string.Format("_Location.{0:D3}", i);

                            // Try to get the industry's full name from the industry table
                            if (OldSourceRecs.ContainsName(strTemp))
                            {
                                locName = OldSourceRecs.GetRecByName(strTemp).Value;

                                // The full name is taken from the first industry row with this
                                // name, looked up in the table for FacName. An industry that is
                                // not found keeps an empty description.
                                DataRow[] rows = new dataPreIndustry(FacName).FetchPatchedData().Select("IndustryName = '" + (locName ?? "").Replace("'", "''") + "'");
                                // The loop stops after its first pass, so only rows[0] is read.
                                for (int j = 0; j < rows.Length; j++)
                                {
                                    DataRow indRow = rows[j];
                                    locDesc = indRow["FullName"] is DBNull ? "" : indRow["FullName"] as string;
                                    break;
                                }
                            }

                            // The FLP is built from the facility and industry name, and its
                            // description is set to the looked-up full name. CreateNewFLPNode then
                            // writes the default "name - description" header.
                            var TempFLP = new FLP(FacilityName, locName, "");
                            TempFLP.LocDesc = locDesc;

                            // The node is created in ReportSource, but it is appended to Sections
                            // only further down.
                            newNode = CreateNewFLPNode(TempFLP);
                            locDataNode = newNode.SelectSingleNode("IndustryHeader");
                            strTemp = string.Format("tLocation.{0:D3}", i);
                            // The default header is replaced by the old tLocation.nnn text only
                            // when that record exists and the facility name is not empty.
                            if ((locDataNode != null) && (!string.IsNullOrEmpty(FacilityName)) && (OldSourceRecs.ContainsName(strTemp)))
                            {
                                locDataNode.InnerText = OldSourceRecs.GetRecByName(strTemp).Value;
                            }
                            // Each section is appended in index order, which keeps the old order
                            // in the converted report.
                            locNode.AppendChild(newNode);
                        }
                    }
                    #endregion
                }
                else return false;

                XmlNode rmkNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (rmkNode != null)
                {
                    XmlNode r = rmkNode.SelectSingleNode("Comment");
                    // The old remark becomes the single Comment's text only when the _Remark
                    // record exists.
                    if ((r != null) && (OldSourceRecs.ContainsName("_Remark"))) r.InnerText = OldSourceRecs.GetRecByName("_Remark").Value;
                }
                else return false;

                // Reached only when all three sections were found. Any missing section returns
                // false earlier, and changes already made stay in ReportSource.
                return true;
            }
            // An empty record collection converts nothing, and the method returns false.
            return false;
        }
        #endregion
    }
}
