/*
 * Builds a list-style surcharge report for pretreatment sampling points, storing its settings in
 * an XML report source. The XML holds GeneralProperties, GeneralInformation, Sections and
 * Comments. GetNewReportSource creates an empty source, CreateNewFLPNode builds one Section per
 * location, and ConvertReport fills the source from older name/value records. GetReportMap calls
 * GenerateData, which queries surcharge limits and computes a monthly value and surcharge for each
 * limit and parameter into surchageDataRows. GetVariables and GetFields then read that list, so
 * GenerateData has to run first or the totals and rows reflect the previous run. DesignReport
 * opens the List & Label designer with placeholder field values instead of real data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using ZendeLia;
using ZendeLia.SharedResources;
using CyvaRix.Properties;
using combit.ListLabel20;

using System.Drawing;
using System.Windows.Forms;

namespace CyvaRix {
    public class rptPRESurcharge : baseReport {
        /// <summary>
        /// Month counts as strings. GenerateData declares a local int named Months that hides this
        /// field inside that method.
        /// </summary>
        public static string[] Months = { "1", "2", "3", "6", "12" };
        /// <summary>
        /// Output rows of the last GenerateData call, cleared at the start of each call. Within one
        /// section, rows are ordered by parameter index, calculation option and month, and sections
        /// follow the order of the Section nodes. GetFields indexes into this list by position, and
        /// GetVariables sums its Surch values.
        /// </summary>
        private List<SurchargeRow> surchageDataRows = new List<SurchargeRow>();

        public override string ReportState {
            get { return ""; }
        }

        public override string ReportDesc {
            get { return "Pretreatment Surcharge Report"; }
        }

        public override string ReportGroup {
            get { return ""; }
        }

        public override string ReportEditor {
            get { return "rptPRESurcharge.dll"; }
        }

        public override object ReportType {
            get { return ReportTypePretreatment.Pre_Surcharge; }
        }

        /// <summary>
        /// Written into the ReleaseNumber element by GetNewReportSource.
        /// </summary>
        public override int ReleaseNum {
            get { return 2500; }
        }

        public override bool IsCustom {
            get { return false; }
        }

        public override bool IsListStyle {
            get { return true; }
        }

        public override System.Drawing.Size NavImageSize {
            get { return new System.Drawing.Size(400, 300); }
        }

        public override byte[] GuidanceResource {
            get { return Resources.Guidance; }
        }
        public override System.Drawing.Image NavImageResource {
            get { return Resources.NavImage; }
        }
        public override bool LocationsOnly {
            get { return true; }
        }
        /// <summary>
        /// GenerateData also queries Location records with this LocType when it looks up the
        /// industry.
        /// </summary>
        public override dataLocation.LocType LocationType {
            get { return dataLocation.LocType.PreSampPoint; }
        }
        public override ReportListType ListType {
            get { return ReportListType.Location; }
        }

        #region public classes
        /// <summary>
        /// One printed line of the report: a single month's computed value and surcharge for one
        /// parameter under one limit at one section's location.
        /// </summary>
        public class SurchargeRow {
            /// <summary>
            /// The numeric values 0, 1 and 2 are matched against the j loop in GenerateData, which
            /// picks the average, maximum or sum formula.
            /// </summary>
            public enum CalcOption { Avg, Max, Sum }

            public TypedData BaseRate { get; set; }
            public TypedData ExRate { get; set; }
            public string Facility { get; set; }
            public string Location { get; set; }
            public string LocationDescription { get; set; }
            public string IncludeFacility { get; set; }
            public string IncludeLocation { get; set; }
            public string Industry { get; set; }
            public string IndustryDescription { get; set; }
            public TypedData Limit { get; set; }
            public string Parameter { get; set; }
            public string ParameterDescription { get; set; }
            public string Units { get; set; }
            public TypedData Value { get; set; }
            public bool IsValidLocation { get; set; }
            public bool IsValidIncludeLocation { get; set; }
            public double IndustryTotal { get; set; }
            public double Surch { get; set; }
            public int Decimals { get; set; }
            public int ParameterIndex { get; set; }
            public DateTime Date { get; set; }
            public DateTime EffDate { get; set; }
            public CalcOption Option { get; set; }

            /// <summary>
            /// Both dates start as DateTime.MinValue, and GetFields prints that value as an empty
            /// string.
            /// </summary>
            public SurchargeRow() {
                IsValidLocation = false;
                IsValidIncludeLocation = false;
                EffDate = DateTime.MinValue;
                Date = DateTime.MinValue;
            }

            /// <summary>
            /// Copies every public property value onto a new row through reflection. A property
            /// added to SurchargeRow is therefore carried along without changing this method.
            /// </summary>
            public SurchargeRow Clone() {
                SurchargeRow result = new SurchargeRow();
                System.Reflection.PropertyInfo[] properties = typeof(SurchargeRow).GetProperties();
                foreach (System.Reflection.PropertyInfo attPropertyInfo in properties) {
                    attPropertyInfo.SetValue(result, attPropertyInfo.GetValue(this, null), null);
                }
                return result;
            }
        }
        #endregion

        #region public constructors
        public rptPRESurcharge() {
        }

        public rptPRESurcharge(bool InitListLabel)
            : base(InitListLabel) {
        }
        #endregion


        /// <summary>
        /// The page names of these dialogs are the keys used in GetNavigationRegions and the cases
        /// in GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs() {
            return new List<object> { new frmGeneralProperties(),
                                      new frmGeneralInformation(),
                                      new frmLocations(),
                                      new frmComments()
                                    };
        }

        /// <summary>
        /// Maps each setup page to clickable rectangles built from two corner points. X moves every
        /// rectangle 50 pixels to the right, so frmLocations spans x from 61 to 338.
        /// </summary>
        public override Dictionary<string, System.Drawing.Rectangle[]> GetNavigationRegions() {
            int X = 50;
            Dictionary<string, System.Drawing.Rectangle[]> list = new Dictionary<string, System.Drawing.Rectangle[]> { { "frmGeneralInformation", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(11 + X, 26), new System.Drawing.Point(288 + X, 60)) } },
                                                                                                                       { "frmLocations", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(11 + X, 82), new System.Drawing.Point(288 + X, 333)) } },
                                                                                                                       { "frmComments", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(12 + X, 342), new System.Drawing.Point(288 + X, 366)) } },
                                                                                                                       { "frmGeneralProperties", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(1 + X, 1), new System.Drawing.Point(299 + X, 399)) } }};
            return list;
        }

        /// <summary>
        /// Unknown page names are returned unchanged as the tooltip text.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition) {
            string result = PageName;

            switch (PageName) {
                case "frmGeneralProperties":
                    result = "General Properties";
                    break;
                case "frmGeneralInformation":
                    result = "General Information";
                    break;
                case "frmLocations":
                    result = "Locations";
                    break;
                case "frmComments":
                    result = "Comments";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds a blank report source. The element paths created here are the ones GenerateData,
        /// GetVariables and ConvertReport read with SelectSingleNode.
        /// </summary>
        public override XmlDocument GetNewReportSource() {
            XmlDocument result = new XmlDocument();
            XmlNode root = result.CreateElement("CyvaRix");
            XmlNode properties = result.CreateElement("Properties");
            XmlNode element = result.CreateElement("ReportType");

            element.InnerText = ReportDesc;
            properties.AppendChild(element);
            element = result.CreateElement("ReleaseNumber");
            element.InnerText = ReleaseNum.ToString();
            properties.AppendChild(element);
            element = result.CreateElement("Editor");
            element.InnerText = ReportEditor;
            properties.AppendChild(element);
            element = result.CreateElement("Template");
            element.InnerText = @"rptPRESurcharge.lst";
            properties.AppendChild(element);
            root.AppendChild(properties);

            XmlNode data = result.CreateElement("Data");
            XmlNode generalProperties = result.CreateElement("GeneralProperties");
            XmlNode generalPropertiesPageSizePercent = result.CreateElement("PageSizePercent");

            generalPropertiesPageSizePercent.InnerText = @"100";
            generalProperties.AppendChild(generalPropertiesPageSizePercent);
            XmlNode generalPropertiesPageXOffset = result.CreateElement("PageXOffset");

            generalPropertiesPageXOffset.InnerText = @"0";
            generalProperties.AppendChild(generalPropertiesPageXOffset);
            XmlNode generalPropertiesPageYOffset = result.CreateElement("PageYOffset");

            generalPropertiesPageYOffset.InnerText = @"0";
            generalProperties.AppendChild(generalPropertiesPageYOffset);
            XmlNode generalPropertiesAllowComment = result.CreateElement("AllowComment");

            generalPropertiesAllowComment.InnerText = @"1";
            generalProperties.AppendChild(generalPropertiesAllowComment);
            XmlNode generalPropertiesMonths = result.CreateElement("Months");

            // Default reporting window of one month. GenerateData clamps any value outside 1 to 12
            // back to 1.
            generalPropertiesMonths.InnerText = @"1";
            generalProperties.AppendChild(generalPropertiesMonths);
            XmlNode generalPropertiesLessThanType = result.CreateElement("LessThanType");

            // Stored as text and passed to ReportHelpers.GetGenericMethod in GenerateData.
            generalPropertiesLessThanType.InnerText = @"0x0FFF0F3F";
            generalProperties.AppendChild(generalPropertiesLessThanType);
            data.AppendChild(generalProperties);

            XmlNode generalInformation = result.CreateElement("GeneralInformation");
            XmlNode generalInformationReportName = result.CreateElement("ReportName");

            // The GeneralInformation children are created empty so that the InnerText lookups in
            // GetVariables find a node even before the user fills them in.
            generalInformation.AppendChild(generalInformationReportName);
            XmlNode generalInformationFacility = result.CreateElement("Facility");

            generalInformation.AppendChild(generalInformationFacility);
            XmlNode generalInformationHeader = result.CreateElement("Header");

            generalInformation.AppendChild(generalInformationHeader);
            XmlNode generalInformationViolationLabel = result.CreateElement("ViolationLabel");

            generalInformation.AppendChild(generalInformationViolationLabel);
            XmlNode generalInformationBeginningPageNum = result.CreateElement("BeginningPageNum");

            generalInformation.AppendChild(generalInformationBeginningPageNum);
            data.AppendChild(generalInformation);

            // Starts empty. Sections are added from nodes made by CreateNewFLPNode, as
            // ConvertReport does.
            XmlNode sections = result.CreateElement("Sections");

            data.AppendChild(sections);
            XmlNode comments = result.CreateElement("Comments");
            XmlNode commentsComment = result.CreateElement("Comment");

            comments.AppendChild(commentsComment);
            data.AppendChild(comments);
            root.AppendChild(data);

            result.AppendChild(root);
            return result;
        }

        /// <summary>
        /// Creates a Section element in ReportSource's document but does not attach it; the caller
        /// appends it under Sections. It returns null when ReportSource or FLPToCreate is null, or
        /// when creating an element throws.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate) {
            XmlNode sourceNode = null;

            if ((ReportSource != null) && (FLPToCreate != null)) {
                try {
                    sourceNode = ReportSource.CreateElement("Section");

                    XmlNode element = null;

                    element = ReportSource.CreateElement("FacName");
                    element.InnerText = FLPToCreate.FacName;
                    sourceNode.AppendChild(element);

                    element = ReportSource.CreateElement("LocName");
                    element.InnerText = FLPToCreate.LocName;
                    sourceNode.AppendChild(element);

                    element = ReportSource.CreateElement("LocDesc");
                    element.InnerText = FLPToCreate.LocDesc;
                    sourceNode.AppendChild(element);

                    // The include facility and location start empty. GenerateData still reads all
                    // five children, and an empty pair only matters through
                    // dataLocation.IsValidLocation.
                    element = ReportSource.CreateElement("IncludeFacName");
                    element.InnerText = "";
                    sourceNode.AppendChild(element);

                    element = ReportSource.CreateElement("IncludeLocName");
                    element.InnerText = "";
                    sourceNode.AppendChild(element);
                } catch {
                    return null;
                }
            }
            return sourceNode;
        }

        /// <summary>
        /// Opens the template from the lst folder beside the executable in the designer. Variables
        /// use the first day of the current month, and fields use Position -2, which GetFields
        /// answers with placeholder text.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle) {
            if (ReportSource != null) {
                string FilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(FilePath)) {
                    try {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The variables are built from the first of this month, which matches how
                        // GetReportMap normalizes its ReportDate.
                        DateTime ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
                        LLDataItemCollection Variables = GetVariables(ReportDate, DateTime.Today);

                        AddVariablesToLL(Variables, LL);
                        // -2 is out of range but is not -1, so each field gets its "t"-prefixed
                        // placeholder name as a sample value.
                        AddFieldsToLL(GetFields(ReportDate, -2), LL);
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, FilePath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    } catch (Exception ex) {
                        // The cursor is restored before the error is handled, so the wait cursor
                        // does not stay on after a failure.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // After a user abort, the print job is aborted in the engine. Aborts,
                        // license violations and missing entry points are then not shown to the
                        // user.
                        if (ex is LL_User_Aborted_Exception) {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }
                        if (!(ex is LL_User_Aborted_Exception) &&
                            !(ex is LL_LicenseViolation_Exception) &&
                            !(ex is EntryPointNotFoundException)) {
                            // Backslashes in the path are shown as forward slashes in the message.
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, FilePath.Replace('\\', '/')), ex);
                        }
                    } finally {
                        // Runs whether the designer succeeded or not. It removes files that share
                        // the template's name but have other extensions, and leaves the .lst
                        // template itself in place.
                        File.Delete(Path.ChangeExtension(FilePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(FilePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(FilePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(FilePath, ".ll"));
                    }
                } else {
                    // The missing template is both written to the error log and shown to the user,
                    // and nothing else happens.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, FilePath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", FilePath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Normalizes ReportDate to the first of its month and defaults both dates when they are
        /// unset. It then regenerates the data and adds one field row per surcharge row.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate) {
            ReportMap result = new ReportMap(ReportName);

            if (ReportSource != null) {
                // A default ReportDate becomes the first of the current month. Any other date is
                // moved to the first of its month, so 17 May becomes 1 May.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;
                try {
                    string LSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                    result.SetLSTPath(LSTPath);
                    // This must come before GetVariables, because RptTot there sums the rows this
                    // call produces.
                    GenerateData(ReportDate);

                    result.AddVariables(GetVariables(ReportDate, PrintDate));
                    if (surchageDataRows.Count > 0) {
                        for (int i = 0; i < surchageDataRows.Count; i++) {
                            result.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    } else {
                        // With no rows, one row at Position -1 is added, and GetFields fills it
                        // with empty strings so the report still has a field row.
                        result.AddFieldsRow(GetFields(ReportDate, -1));
                    }
                } catch (Exception ex) {
                    // Errors are only logged. The map returned may then hold the LST path and some
                    // or none of its variables and rows.
                    ErrorHandler.WriteError(string.Format("Error in rptPRESurcharge::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return result;
        }

        #region private methods
        /// <summary>
        /// For each valid Section location, this loads the surcharge limits that apply in the
        /// window and walks the months backward from the window end. For each month covered by a
        /// limit, it computes one value with the limit's summary option and prices it with the
        /// limit's rates. Rows are accumulated per section, given that section's total and sorted,
        /// then appended to surchageDataRows.
        /// </summary>
        private void GenerateData(DateTime ReportDate) {
            surchageDataRows.Clear();

            int Months = 0;   // How many months are included in the report.
            // If parsing fails, Months stays 0 and the range check below sets it to 1. "6" gives
            // 6, while "24" or "abc" gives 1.
            int.TryParse(ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/Months").InnerText, out Months);
            if ((Months < 1) || (Months > 12)) {
                Months = 1;
            }

            TypedData.GenericMethod LessThan = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
            // The window runs from ReportDate up to, but not including, ReportDate plus Months.
            // With 1 March and Months 3, EffDateTo is 1 June, and the months reported are March,
            // April and May.
            TypedDate EffDateTo = new TypedDate(ReportDate.AddMonths(Months));
            TypedDate EffDateBegin = new TypedDate(ReportDate);


            // Sections are handled in document order. A section with an invalid location produces
            // no rows at all.
            foreach (XmlNode node in ReportSource.SelectNodes(@"CyvaRix/Data/Sections/Section")) {
                SurchargeRow rptRow = new SurchargeRow();

                rptRow.Facility = node.SelectSingleNode("FacName").InnerText;
                rptRow.Location = node.SelectSingleNode("LocName").InnerText;
                rptRow.LocationDescription = node.SelectSingleNode("LocDesc").InnerText;
                rptRow.IncludeFacility = node.SelectSingleNode("IncludeFacName").InnerText;
                rptRow.IncludeLocation = node.SelectSingleNode("IncludeLocName").InnerText;
                // The include pair is validated separately. When it is invalid, no included data
                // is merged into that location's values.
                rptRow.IsValidIncludeLocation = dataLocation.IsValidLocation(rptRow.IncludeFacility, rptRow.IncludeLocation);
                rptRow.IsValidLocation = dataLocation.IsValidLocation(rptRow.Facility, rptRow.Location);

                if (rptRow.IsValidLocation) {
                    using (Sql sql = new Sql()) {
                        // FacDir is the facility's table prefix. It is inserted into table names
                        // with string.Format because a table name cannot be a SQL parameter.
                        string FacDir = sql.ReadString(@"SELECT Directory FROM Facility WHERE FacName = @facName",
                                                       new SqlParams("@facName", rptRow.Facility, SqlDbType.NVarChar));

                        string cmdText = string.Format(@"SELECT Detail FROM {0}_Location WHERE LocName = @locName AND LocType = @locType", FacDir);
                        SqlParams coll = new SqlParams(new ZendeLiaSqlParam("@locType", (int)dataLocation.LocType.PreSampPoint, SqlDbType.SmallInt, false),
                                                       new ZendeLiaSqlParam("@locName", rptRow.Location));

                        // Detail is a binary record for the sampling point. When no record is
                        // found, Industry and IndustryDescription stay null.
                        object record = sql.ReadObject(cmdText, coll);

                        if (record != null) {
                            // The byte array is pinned so its address stays fixed while
                            // Marshal.PtrToStructure reads it. The handle is freed right after the
                            // read.
                            System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc((byte[])record, System.Runtime.InteropServices.GCHandleType.Pinned);

                            dataLocation.PreSampPointDetail detail = (dataLocation.PreSampPointDetail)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(dataLocation.PreSampPointDetail));
                            rptRow.Industry = detail.PreIndustry;

                            handle.Free();

                            cmdText = string.Format(@"SELECT FullName FROM {0}_PreIndustry WHERE IndustryName = @indName", FacDir);
                            rptRow.IndustryDescription = sql.ReadString(cmdText, new SqlParams("@indName", rptRow.Industry, SqlDbType.NVarChar));
                        }

                        /*
                         * Get the PreLimits of the report for the most recent to date
                         */
                        cmdText = string.Format(@"SELECT ParName, EffectiveDate AS '~EffectiveDate', Detail " +
                                                 "FROM {0}_PreLimit AS t1 " +
                                                 "WHERE t1.LimitType = @limitType AND t1.LocName = @locName AND t1.EffectiveDate < @effDateEnd " +
                                                 "AND NOT EXISTS(" +
                                                 "SELECT * FROM {0}_PreLimit AS t WHERE t.LocName = t1.LocName AND t.ParName = t1.ParName AND LimitType = @limitType " +
                                                 "AND t.EffectiveDate > t1.EffectiveDate AND t.EffectiveDate < @effDateBegin" +
                                                 ")" +
                                                 "ORDER BY ParName, EffectiveDate DESC", FacDir);
                        // The query above returns, for each parameter, the surcharge limit in
                        // force at the window start plus every limit that took effect inside the
                        // window. A limit is dropped when a newer one for the same parameter also
                        // took effect before @effDateBegin. Rows come ordered by ParName, newest
                        // EffectiveDate first, and the month loop below depends on that order.
                        // Dates are passed as TypedDate integer values.
                        coll = new SqlParams(new ZendeLiaSqlParam("@limitType", (int)dataPreLimit.LimitType.Surcharge, SqlDbType.SmallInt, false),
                                             new ZendeLiaSqlParam("@locName", rptRow.Location),
                                             new ZendeLiaSqlParam("@effDateEnd", EffDateTo.Value, SqlDbType.Int, false),
                                             new ZendeLiaSqlParam("@effDateBegin", EffDateBegin.Value, SqlDbType.Int, false));

                        DataTable results = sql.ReadDataTable(cmdText, coll);
                        // The raw date was aliased to "~EffectiveDate" so this typed TypedDate
                        // column could take the name EffectiveDate.
                        results.Columns.Add("EffectiveDate", typeof(TypedDate)).DefaultValue = TypedDate.Blank;
                        results.Columns.Add("SurchargeLimit", typeof(double));
                        results.Columns.Add("BaseRate", typeof(double));
                        results.Columns.Add("SurchargeRate", typeof(double));
                        results.Columns.Add("SummaryOption", typeof(dataPreLimit.SummaryOption));

                        foreach (DataRow row in results.Rows) {
                            row["EffectiveDate"] = new TypedDate(row["~EffectiveDate"]);

                            // Each row's Detail blob is decoded the same way as the location
                            // detail, pinned only for the read.
                            System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc((byte[])row["Detail"], System.Runtime.InteropServices.GCHandleType.Pinned);

                            dataPreLimit.SurchargeDetail detail = (dataPreLimit.SurchargeDetail)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(dataPreLimit.SurchargeDetail));
                            handle.Free();

                            row["SurchargeLimit"] = detail.SurchargeLimit;
                            row["BaseRate"] = detail.BaseRate;
                            row["SurchargeRate"] = detail.SurchargeRate;
                            row["SummaryOption"] = detail.SummaryOption;

                            // Blank values become DBNull here, and further down DBNull is turned
                            // back into TypedData.Blank for the output row.
                            if (row["SurchargeLimit"].Equals(TypedData.Blank.Value)) {
                                row["SurchargeLimit"] = DBNull.Value;
                            }
                            if (row["BaseRate"].Equals(TypedData.Blank.Value)) {
                                row["BaseRate"] = DBNull.Value;
                            }
                            if (row["SurchargeRate"].Equals(TypedData.Blank.Value)) {
                                row["SurchargeRate"] = DBNull.Value;
                            }
                        }
                        // The raw date and blob columns are removed once their decoded values are
                        // in the typed columns.
                        results.Columns.Remove("~EffectiveDate");
                        results.Columns.Remove("Detail");

                        // prevDate holds the effective date of the next newer limit of the current
                        // parameter. It is reset to the row's own date whenever a new parameter
                        // starts.
                        TypedDate currDate = EffDateTo;
                        TypedDate prevDate = EffDateTo;
                        TypedDate effDate = EffDateBegin;
                        string prevParam = "";
                        int paramIdx = 0;
                        List<SurchargeRow> results2 = new List<SurchargeRow>();

                        foreach (DataRow row in results.Rows) {
                            SurchargeRow rptRow2 = rptRow.Clone();
                            TypedDate rowEffDate = new TypedDate(row["EffectiveDate"]);

                            rptRow2.Parameter = (row["ParName"] as string);
                            // A new parameter starts only when ParName changes, which depends on
                            // the ParName ordering of the query. prevDate is then set to that
                            // parameter's newest effective date, and later to the effective date
                            // of the next newer limit.
                            if (!rptRow2.Parameter.Equals(prevParam)) {
                                prevParam = rptRow2.Parameter;
                                // ParameterIndex numbers parameters from 1 in query order. It is
                                // the first key of the final sort, so each parameter's rows stay
                                // together.
                                rptRow2.ParameterIndex = ++paramIdx;
                                prevDate = rowEffDate;
                            } else {
                                rptRow2.ParameterIndex = paramIdx;
                            }

                            SqlParams coll2 = new SqlParams(new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.NVarChar, false),
                                                           new ZendeLiaSqlParam("@locName", rptRow2.Location, SqlDbType.NVarChar, false),
                                                           new ZendeLiaSqlParam("@parName", rptRow2.Parameter, SqlDbType.NVarChar, false));
                            // Description, decimals and units are read by three separate queries
                            // against LP with the same facility directory, location and parameter.
                            rptRow2.ParameterDescription = sql.ReadString(@"SELECT Description FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", coll2);
                            rptRow2.Decimals = sql.ReadInt(@"SELECT ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", coll2);
                            rptRow2.Units = sql.ReadString(@"SELECT Units FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", coll2);

                            // Missing limits and rates become TypedData.Blank, and the surcharge
                            // math below checks IsBlank before using them.
                            rptRow2.Limit = (row["SurchargeLimit"] == DBNull.Value) ? TypedData.Blank : new TypedData(row["SurchargeLimit"]);
                            rptRow2.EffDate = Int32Ex.ToDateTime(rowEffDate.Value);
                            rptRow2.BaseRate = (row["BaseRate"] == DBNull.Value) ? TypedData.Blank : new TypedData(row["BaseRate"]);
                            rptRow2.ExRate = (row["SurchargeRate"] == DBNull.Value) ? TypedData.Blank : new TypedData(row["SurchargeRate"]);
                            // Any failure to cast the stored summary option falls back to
                            // averaging.
                            try { rptRow2.Option = (SurchargeRow.CalcOption)row["SummaryOption"]; }
                            catch { rptRow2.Option = SurchargeRow.CalcOption.Avg; }

                            // i = 1 is the month just before EffDateTo, and each step goes one
                            // month further back. With EffDateTo 1 June, i = 1 gives effDate 1 May
                            // and currDate 1 June.
                            for (int i = 1; i <= Months; i++) {
                                effDate = new TypedDate(Int32Ex.ToDateTime(EffDateTo.Value).AddMonths(-i));
                                currDate = new TypedDate(Int32Ex.ToDateTime(EffDateTo.Value).AddMonths(-(i - 1)));

                                // Once a month ends on or before the day this limit took effect,
                                // every earlier month does too, so the walk stops.
                                if (currDate <= rowEffDate) {
                                    break;
                                } else if (!((rowEffDate != prevDate) && (prevDate < currDate))) {
                                    TypedDataArray includedData = new TypedDataArray();

                                    // Data from the include location is pulled for the same month
                                    // range, hourly or daily according to the LP. It is attached
                                    // to the context only when at least one value was returned.
                                    if (rptRow2.IsValidIncludeLocation) {
                                        dataFormula.Context toPass = new dataFormula.Context(rptRow2.IncludeFacility, rptRow2.IncludeLocation, rptRow2.Parameter, Int32Ex.ToDateTime(effDate.Value), LessThan);
                                        toPass.PriorTo = Int32Ex.ToDateTime(currDate.Value);
                                        if (dataLP.IsHourlyLP(rptRow2.IncludeFacility, rptRow2.IncludeLocation, rptRow2.Parameter)) {
                                            includedData = new TypedDataArray(dataData.Range.Hourly, toPass, false, false);
                                        } else {
                                            includedData = new TypedDataArray(dataData.Range.Daily, toPass, false, false);
                                        }
                                    }
                                    // The calculation range starts at the first of the month,
                                    // effDate, and ends before the first of the next month,
                                    // currDate.
                                    dataFormula.Context context = new dataFormula.Context(rptRow2.Facility, rptRow2.Location, rptRow2.Parameter, Int32Ex.ToDateTime(effDate.Value), LessThan);
                                    context.PriorTo = Int32Ex.ToDateTime(currDate.Value);
                                    if (includedData.Count > 0) {
                                        context.IncludedData = includedData;
                                    }

                                    // Only the j that equals the row's Option produces a row, so
                                    // each processed month yields exactly one output row.
                                    for (int j = 0; j < 3; j++) {
                                        if ((int)rptRow2.Option == j) {
                                            SurchargeRow rptRow3 = rptRow2.Clone();

                                            switch (j) {
                                                case 0:
                                                    // The three formulas differ only in the aggregate
                                                    // function: average, maximum or sum.
                                                    rptRow3.Value = dataFormula.GetValue("m_avg(lp(~,~),0,if(ishr(lp(~,~),2,0)),0,0)", context, true, false);
                                                    break;
                                                case 1:
                                                    rptRow3.Value = dataFormula.GetValue("m_max(lp(~,~),0,if(ishr(lp(~,~),2,0)),0,0)", context, true, false);
                                                    break;
                                                case 2:
                                                    rptRow3.Value = dataFormula.GetValue("m_sum2(lp(~,~),0,if(ishr(lp(~,~),2,0)),0,0)", context, true, false);
                                                    break;
                                            }
                                            rptRow3.Value.DecimalPlaces = rptRow2.Decimals;

                                            // Date is the first of the computed month and is the
                                            // last sort key for output rows.
                                            rptRow3.Date = Int32Ex.ToDateTime(effDate.Value);
                                            //is it a number
                                            if (!rptRow3.Value.IsBlank()) {
                                                // The base surcharge is value × base rate, with a
                                                // blank base rate counting as 0. A blank value
                                                // leaves Surch at 0.
                                                rptRow3.Surch = (double)(rptRow3.Value * (rptRow2.BaseRate.IsBlank() ? 0d : (double)rptRow2.BaseRate));
                                                //compare limit and value check
                                                if (!rptRow3.Limit.IsBlank() && !rptRow3.ExRate.IsBlank() && (rptRow3.Value > rptRow3.Limit)) {
                                                    // When the limit and surcharge rate are both set and
                                                    // the value exceeds the limit, the excess ×
                                                    // surcharge rate is added. With value 300, base rate
                                                    // 0.1, limit 250 and rate 0.5, Surch is 30 + 25 =
                                                    // 55.
                                                    rptRow3.Surch = (double)(rptRow3.Surch + (rptRow3.Value - rptRow3.Limit) * rptRow3.ExRate);
                                                }
                                            }

                                            results2.Add(rptRow3);
                                        }
                                    } // end for j
                                }
                            } // end for i
                            // The next, older row of the same parameter compares its months
                            // against this row's start date.
                            prevDate = rowEffDate;
                        } // end foreach row

                        //sum results2.Surch and assign to IndustryTotal
                        if (results2.Count > 0) {
                            // Sums Surch over every row of this section, across all parameters and
                            // months, and stores that sum as IndustryTotal on each of them. The
                            // rows are then stably sorted by parameter index, option and month.
                            double total = 0;

                            results2.ForEach(x => total += x.Surch);
                            results2.ForEach(x => x.IndustryTotal = total);

                            //order by parameter index, option, date
                            surchageDataRows.AddRange(results2.OrderBy(x => x.ParameterIndex).ThenBy(x => x.Option).ThenBy(x => x.Date).ToList<SurchargeRow>());
                        }
                    }   // end using sql
                }   // end isvalidlocation
            }
        }   // end function

        #endregion
        #region overrides

        /// <summary>
        /// Reads header values from the report source, and RptTot from the rows of the last
        /// GenerateData call.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate) {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Only the first eight characters of the formatted date are kept, in yyyyMMdd form.
            result.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            result.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            result.Add(new LLDataItem("ReportName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportName").InnerText));
            result.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            result.Add(new LLDataItem("Header", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));
            result.Add(new LLDataItem("ViolationLabel", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ViolationLabel").InnerText));
            result.Add(new LLDataItem("BeginningPageNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/BeginningPageNum").InnerText));
            result.Add(new LLDataItem("AllowComments", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComment").InnerText));
            result.Add(new LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText));
            // Comment text is passed only when AllowComment is exactly "1". Any other value gives
            // an empty comment.
            if (ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComment").InnerText.Equals("1")) {
                result.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
            } else {
                result.Add(new LLDataItem("Comment", ""));
            }
            double rptTot = 0;
            if (surchageDataRows.Count > 0) {
                surchageDataRows.ForEach(x => rptTot += x.Surch);
            }
            result.Add(new LLDataItem("RptTot", rptTot.ToString()));
            // Counts every Section node, including those whose location was invalid and produced
            // no rows.
            result.Add(new LLDataItem("Sections", ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count.ToString()));
            return result;
        }

        /// <summary>
        /// Position -1 gives empty values. Any other position outside the row list, such as the -2
        /// from DesignReport, gives "t"-prefixed placeholder text. A valid position gives that
        /// row's values.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position) {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if ((Position < 0) || (Position >= surchageDataRows.Count)) {
                result.Add(new LLDataItem("BaseRate", (Position == -1) ? "" : "tBaseRate"));
                result.Add(new LLDataItem("ExRate", (Position == -1) ? "" : "tExRate"));
                result.Add(new LLDataItem("FacName", (Position == -1) ? "" : "tFacName"));
                result.Add(new LLDataItem("LocName", (Position == -1) ? "" : "tLocName"));
                result.Add(new LLDataItem("LocDesc", (Position == -1) ? "" : "tLocDesc"));
                result.Add(new LLDataItem("LocName2", (Position == -1) ? "" : "tLocName2"));
                result.Add(new LLDataItem("EffDate", (Position == -1) ? "" : "tEffDate", LlFieldType.Date_yyyyMMdd));
                result.Add(new LLDataItem("Date", (Position == -1) ? "" : "tDate", LlFieldType.Date_yyyyMMdd));
                result.Add(new LLDataItem("Decimal", (Position == -1) ? "" : "tDecimal"));
                result.Add(new LLDataItem("Option", (Position == -1) ? "" : "tOption", LlFieldType.Numeric));
                result.Add(new LLDataItem("IndDesc", (Position == -1) ? "" : "tIndDesc"));
                result.Add(new LLDataItem("IndTotal", (Position == -1) ? "" : "tIndTotal"));
                result.Add(new LLDataItem("Industry", (Position == -1) ? "" : "tIndustry"));
                result.Add(new LLDataItem("Limit", (Position == -1) ? "" : "tLimit"));
                result.Add(new LLDataItem("Param", (Position == -1) ? "" : "tParam"));
                result.Add(new LLDataItem("ParDesc", (Position == -1) ? "" : "tParDesc"));
                result.Add(new LLDataItem("Surch", (Position == -1) ? "" : "tSurch"));
                result.Add(new LLDataItem("Units", (Position == -1) ? "" : "tUnits"));
                result.Add(new LLDataItem("Value", (Position == -1) ? "" : "tValue"));

                return result;
            }

            // From here on, Position is a valid index into surchageDataRows.
            result.Add(new LLDataItem("BaseRate", surchageDataRows[Position].BaseRate.ToString()));
            result.Add(new LLDataItem("ExRate", surchageDataRows[Position].ExRate.ToString()));
            result.Add(new LLDataItem("FacName", surchageDataRows[Position].Facility));
            result.Add(new LLDataItem("LocName", surchageDataRows[Position].Location));
            result.Add(new LLDataItem("LocDesc", surchageDataRows[Position].LocationDescription));
            // LocName2 carries the include location, not the main location.
            result.Add(new LLDataItem("LocName2", surchageDataRows[Position].IncludeLocation));
            // A date left at DateTime.MinValue is printed as an empty string, not a date.
            result.Add(new LLDataItem("EffDate", (surchageDataRows[Position].EffDate == DateTime.MinValue) ? "" : DateTimeEx.ToYYYYMMDDHHMM(surchageDataRows[Position].EffDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            result.Add(new LLDataItem("Date", (surchageDataRows[Position].Date == DateTime.MinValue) ? "" : DateTimeEx.ToYYYYMMDDHHMM(surchageDataRows[Position].Date).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            result.Add(new LLDataItem("Decimal", surchageDataRows[Position].Decimals.ToString()));
            result.Add(new LLDataItem("Option", ((int)surchageDataRows[Position].Option).ToString(), LlFieldType.Numeric));
            result.Add(new LLDataItem("IndDesc", surchageDataRows[Position].IndustryDescription));
            result.Add(new LLDataItem("IndTotal", surchageDataRows[Position].IndustryTotal.ToString()));
            result.Add(new LLDataItem("Industry", surchageDataRows[Position].Industry));
            result.Add(new LLDataItem("Limit", surchageDataRows[Position].Limit.ToString()));
            result.Add(new LLDataItem("Param", surchageDataRows[Position].Parameter));
            result.Add(new LLDataItem("ParDesc", surchageDataRows[Position].ParameterDescription));
            result.Add(new LLDataItem("Surch", surchageDataRows[Position].Surch.ToString()));
            result.Add(new LLDataItem("Units", surchageDataRows[Position].Units));
            result.Add(new LLDataItem("Value", surchageDataRows[Position].Value.ToString()));

            return result;
        }

        /// <summary>
        /// Copies named values from older source records into the existing XML nodes. A record that
        /// is absent leaves the node's current value. It returns false when there are no records,
        /// when a required section node is missing, or when a numbered location record is missing.
        /// Any Sections already appended at that point stay in the document.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs) {
            if (OldSourceRecs.Count <= 0) { return false; }

            XmlNode mainNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
            if (mainNode == null) { return false; }

            XmlNode node = mainNode.SelectSingleNode("LessThanType");
            if ((node != null) && OldSourceRecs.ContainsName("_LTType")) {
                node.InnerText = OldSourceRecs.GetRecByName("_LTType").Value;
            }

            node = mainNode.SelectSingleNode("PageSizePercent");
            if ((node != null) && OldSourceRecs.ContainsName("tPercent")) {
                node.InnerText = OldSourceRecs.GetRecByName("tPercent").Value;
            }

            node = mainNode.SelectSingleNode("PageXOffset");
            if ((node != null) && OldSourceRecs.ContainsName("tOffsetX")) {
                node.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value;
            }

            node = mainNode.SelectSingleNode("PageYOffset");
            if ((node != null) && OldSourceRecs.ContainsName("tOffsetY")) {
                node.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value;
            }

            node = mainNode.SelectSingleNode("AllowComment");
            if ((node != null) && OldSourceRecs.ContainsName("tRemark_")) {
                node.InnerText = OldSourceRecs.GetRecByName("tRemark_").Value;
            }

            node = mainNode.SelectSingleNode("Months");
            if ((node != null) && OldSourceRecs.ContainsName("tMonths")) {
                node.InnerText = OldSourceRecs.GetRecByName("tMonths").Value;
            }

            // General Info Node
            mainNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
            if (mainNode == null) { return false; }

            node = mainNode.SelectSingleNode("ReportName");
            if ((node != null) && OldSourceRecs.ContainsName("tName")) {
                node.InnerText = OldSourceRecs.GetRecByName("tName").Value;
            }

            node = mainNode.SelectSingleNode("Facility");
            if ((node != null) && OldSourceRecs.ContainsName("tFacility")) {
                node.InnerText = OldSourceRecs.GetRecByName("tFacility").Value;
            }

            node = mainNode.SelectSingleNode("Header");
            if ((node != null) && OldSourceRecs.ContainsName("tHeader")) {
                node.InnerText = OldSourceRecs.GetRecByName("tHeader").Value;
            }

            node = mainNode.SelectSingleNode("ViolationLabel");
            if ((node != null) && OldSourceRecs.ContainsName("tVioLabel")) {
                node.InnerText = OldSourceRecs.GetRecByName("tVioLabel").Value;
            }

            node = mainNode.SelectSingleNode("BeginningPageNum");
            if ((node != null) && OldSourceRecs.ContainsName("tNumPage")) {
                string x = OldSourceRecs.GetRecByName("tNumPage").Value;

                // The beginning page number is kept only if it consists of digits. Otherwise the
                // node is set to empty.
                node.InnerText = (StringEx.ContainsOnlyDigits(x) ? x : "");
            }

            // Locations Node
            mainNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");
            if (mainNode != null) {
                XmlNode SectionNode;
                XmlNode ChildNode;
                string FacName1 = FacName;
                int x;

                // If the tSections value does not parse, x stays 0 and no sections are added.
                int.TryParse(OldSourceRecs.GetRecByName("tSections").Value, out x);
                for (int i = 1; i <= x; i++) {
                    string LocName = "";
                    string LocDesc = "";
                    // The index is padded to three digits, so i = 7 looks up "_Location.007".
                    string fieldName = string.Format(@"_Location.{0:D3}", i);

                    if (!(OldSourceRecs.ContainsName(fieldName))) { return false; }
                    LocName = OldSourceRecs.GetRecByName(fieldName).Value;
                    LocDesc = dataLocation.GetDescription(FacName, LocName);

                    FLP newFLP = new FLP(FacName1, LocName, "");
                    newFLP.LocDesc = LocDesc;

                    // The main location's description is taken from the facility before the
                    // Section node is built.
                    SectionNode = CreateNewFLPNode(newFLP);

                    ChildNode = SectionNode.SelectSingleNode("IncludeLocName");
                    fieldName = string.Format(@"tLocation2.{0:D3}", i);
                    // An include location is used only when FacName is non-empty and the name is a
                    // valid location at the same facility. The include facility is then set to
                    // that same facility.
                    if ((ChildNode != null) && !string.IsNullOrEmpty(FacName) && OldSourceRecs.ContainsName(fieldName)) {
                        LocName = OldSourceRecs.GetRecByName(fieldName).Value;
                        if (dataLocation.IsValidLocation(FacName, LocName)) {
                            ChildNode.InnerText = LocName;
                            ChildNode = SectionNode.SelectSingleNode("IncludeFacName");
                            if (ChildNode != null) { ChildNode.InnerText = FacName1; }
                        }
                    }

                    // Each converted Section is appended in numbered order, which is the order
                    // GenerateData later walks.
                    mainNode.AppendChild(SectionNode);
                }
            }

            // Comments Node
            mainNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Comments");
            if (mainNode == null) { return false; }

            // The old remark becomes the single Comment text. Whether it is printed still depends
            // on AllowComment.
            XmlNode childNode = mainNode.SelectSingleNode("Comment");
            if ((childNode != null) && OldSourceRecs.ContainsName("_Remark")) {
                childNode.InnerText = OldSourceRecs.GetRecByName("_Remark").Value;
            }

            return true;
        }
        #endregion
    }
}
