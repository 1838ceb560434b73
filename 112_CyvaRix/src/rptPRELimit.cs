/*
 * Builds a pretreatment limit report that lists, for each selected sampling point, every parameter
 * limit in force during the last few report months, and marks each daily value above the maximum,
 * below the minimum, or each monthly average above the monthly limit. Report settings live in an
 * XML source created by GetNewReportSource, filled by the setup dialogs or by ConvertReport, and
 * extended one Section per location through CreateNewFLPNode. GetReportMap first calls
 * GenerateData, which reads limits and data from SQL into the shared prelimitDataRows list.
 * GetVariables and GetFields then read that list, so their results only reflect a report run after
 * GenerateData has filled it. DesignReport opens the layout designer with placeholder values
 * instead.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;


namespace CyvaRix
{
    /// <summary>
    /// Report class for the pretreatment limit report; the overrides below describe it to the host,
    /// and the methods build its source XML and the rows and variables passed to the layout engine.
    /// </summary>
    public class rptPRELimit : baseReport
    {
        #region INITIALIZATION AND DESTRUCTION

        /// <summary>
        /// Both constructors only defer to baseReport; the flag is passed through unchanged.
        /// </summary>
        public rptPRELimit() : base() { }

        public rptPRELimit(bool InitListLabel) : base(InitListLabel) { }

        #endregion INITIALIZATION AND DESTRUCTION

        #region PUBLIC PROPERTIES

        /// <summary>
        /// The empty strings from ReportState and ReportGroup mean this report supplies no state or
        /// group value of its own.
        /// </summary>
        public override string ReportState { get { return ""; } }
        public override string ReportDesc { get { return "Pretreatment Limit Report"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptPRELimit.dll"; } }
        /// <summary>
        /// ReportType, ReleaseNum and ReportDesc are the identifying values; ReportDesc and
        /// ReleaseNum are also written into each new source by GetNewReportSource.
        /// </summary>
        public override object ReportType { get { return ReportTypePretreatment.Pre_Limit; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return true; } }
        /// <summary>
        /// Size of the navigation image; the rectangles from GetNavigationRegions are given in
        /// pixel coordinates on that image.
        /// </summary>
        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override System.Drawing.Image NavImageResource { get { return Properties.Resources.NavImage; } }
        /// <summary>
        /// Only locations are selectable, and only pretreatment sampling points; GenerateData reads
        /// location details with the same PreSampPoint type.
        /// </summary>
        public override bool LocationsOnly { get { return true; } }
        public override dataLocation.LocType LocationType { get { return dataLocation.LocType.PreSampPoint; } }
        public override ReportListType ListType { get { return ReportListType.Facility; } }

        /// <summary>
        /// Choices for the Months setting, stored as text. GenerateData does not check against this
        /// list and accepts any whole number from 1 to 12.
        /// </summary>
        public static string[] Months = new string[] { "1", "2", "3", "6", "12" };

        /// <summary>
        /// Output rows filled by GenerateData and read by position in GetFields and counted in
        /// GetVariables; it is cleared at the start of every generation.
        /// </summary>
        private List<PreLimitRow> prelimitDataRows = new List<PreLimitRow>();

        #endregion PUBLIC PROPERTIES

        #region PUBLIC METHODS

        /// <summary>
        /// Setup dialogs shown for this report; their class names are the keys used by
        /// GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(),
                                       new frmGeneralInformation(),
                                       new frmLocations(),
                                       new frmComments() };
        }

        /// <summary>
        /// Maps each dialog name to the clickable areas on the navigation image, each built from
        /// its top-left and bottom-right corners.
        /// </summary>
        public override Dictionary<string, System.Drawing.Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate below is shifted 50 pixels right; for example the locations area
            // spans x 61 to 338.
            int xoffset = 50;
            var Regions = new Dictionary<string, System.Drawing.Rectangle[]>();
            Regions.Add("frmGeneralInformation", new System.Drawing.Rectangle[] {
                RectangleFromPoints(new System.Drawing.Point(11 + xoffset, 26), new System.Drawing.Point(288 + xoffset, 60))
            });
            Regions.Add("frmLocations", new System.Drawing.Rectangle[] {
                RectangleFromPoints(new System.Drawing.Point(11 + xoffset, 82), new System.Drawing.Point(288 + xoffset, 333))
            });
            Regions.Add("frmComments", new System.Drawing.Rectangle[] {
                RectangleFromPoints(new System.Drawing.Point(12 + xoffset, 342), new System.Drawing.Point(288 + xoffset, 366))
            });
            Regions.Add("frmGeneralProperties", new System.Drawing.Rectangle[] {
                RectangleFromPoints(new System.Drawing.Point(1 + xoffset, 1), new System.Drawing.Point(299 + xoffset, 399))
            });
            return Regions;

        }

        /// <summary>
        /// Returns a readable name for the dialog under the mouse; any page name not listed is
        /// returned unchanged, and the source and mouse position are not used.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition)
        {
            string returnValue = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    {
                        returnValue = "General Properties";
                        break;
                    }
                case "frmGeneralInformation":
                    {
                        returnValue = "General Information";
                        break;
                    }
                case "frmLocations":
                    {
                        returnValue = "Locations";
                        break;
                    }
                case "frmComments":
                    {
                        returnValue = "Comments";
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Creates the empty source document with root CyvaRix, a Properties block naming report,
        /// release, editor and template, and a Data block holding defaults; every XPath read
        /// elsewhere in this class relies on this layout.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument source = new XmlDocument();
            XmlNode root = source.CreateElement("CyvaRix");

            XmlNode node, localNode;

            // Create Properties element
            node = source.CreateElement("Properties");

            localNode = source.CreateElement("ReportType");
            localNode.InnerText = ReportDesc;
            node.AppendChild(localNode);

            localNode = source.CreateElement("ReleaseNumber");
            localNode.InnerText = ReleaseNum.ToString();
            node.AppendChild(localNode);

            localNode = source.CreateElement("Editor");
            localNode.InnerText = ReportEditor;
            node.AppendChild(localNode);

            // GetTemplate is not shown here, but DesignReport and GetReportMap look for the
            // template file it returns in the lst folder beside the executable.
            localNode = source.CreateElement("Template");
            localNode.InnerText = "rptPRELimit.lst";
            node.AppendChild(localNode);

            root.AppendChild(node);

            // Create Data element
            node = source.CreateElement("Data");

            XmlNode localNode1;
            localNode = source.CreateElement("GeneralProperties");
            // Default page settings are full size with no offset, and comments are allowed, since
            // GetVariables passes the comment only when AllowComment is "1".
            localNode1 = source.CreateElement("PageSizePercent"); localNode1.InnerText = "100"; localNode.AppendChild(localNode1);
            localNode1 = source.CreateElement("PageXOffset"); localNode1.InnerText = "0"; localNode.AppendChild(localNode1);
            localNode1 = source.CreateElement("PageYOffset"); localNode1.InnerText = "0"; localNode.AppendChild(localNode1);
            localNode1 = source.CreateElement("AllowComment"); localNode1.InnerText = "1"; localNode.AppendChild(localNode1);
            // Default of one month; GenerateData also falls back to 1 for a value that cannot be
            // parsed or lies outside 1 to 12.
            localNode1 = source.CreateElement("Months"); localNode1.InnerText = "1"; localNode.AppendChild(localNode1);
            // Stored as text and handed as it stands to ReportHelpers.GetGenericMethod in
            // GenerateData.
            localNode1 = source.CreateElement("LessThanType"); localNode1.InnerText = "0x0FFF0F3F"; localNode.AppendChild(localNode1);
            node.AppendChild(localNode);

            localNode = source.CreateElement("GeneralInformation");
            localNode.AppendChild(source.CreateElement("ReportName"));
            localNode.AppendChild(source.CreateElement("Facility"));
            localNode.AppendChild(source.CreateElement("Header"));
            localNode.AppendChild(source.CreateElement("ViolationLabel"));
            localNode.AppendChild(source.CreateElement("BeginningPageNum"));
            node.AppendChild(localNode);

            // Sections starts empty; each Section built by CreateNewFLPNode is appended here, and
            // GenerateData produces rows for each one.
            node.AppendChild(source.CreateElement("Sections"));

            localNode = source.CreateElement("Comments");
            localNode.AppendChild(source.CreateElement("Comment"));
            node.AppendChild(localNode);

            root.AppendChild(node);

            source.AppendChild(root);
            return source;
        }

        /// <summary>
        /// Builds one Section element for a facility and location, owned by ReportSource but not
        /// yet attached; the caller appends it under Sections, as ConvertReport does.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode sectionNode = null;
            // Returns null when there is no source or no location, and also when building an
            // element throws.
            if (ReportSource != null &&
                FLPToCreate != null)
            {
                try
                {
                    sectionNode = ReportSource.CreateElement("Section");
                    XmlNode node = null;

                    node = ReportSource.CreateElement("FacName");
                    node.InnerText = FLPToCreate.FacName;
                    sectionNode.AppendChild(node);

                    node = ReportSource.CreateElement("LocName");
                    node.InnerText = FLPToCreate.LocName;
                    sectionNode.AppendChild(node);

                    node = ReportSource.CreateElement("LocDesc");
                    node.InnerText = FLPToCreate.LocDesc;
                    sectionNode.AppendChild(node);

                    // The include facility and location start blank; GenerateData checks the pair
                    // with IsValidLocation and only then merges data from that second location.
                    node = ReportSource.CreateElement("IncludeFacName");
                    node.InnerText = "";
                    sectionNode.AppendChild(node);

                    node = ReportSource.CreateElement("IncludeLocName");
                    node.InnerText = "";
                    sectionNode.AppendChild(node);
                }
                catch
                {
                    return null;
                }
            }
            return sectionNode;
        }

        /// <summary>
        /// Opens the layout designer for the template, feeding it real report variables and a
        /// placeholder field row so the layout can show every field name.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template path is the lst folder beside the executable joined with the file
                // name from GetTemplate.
                string lstToPrint = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(lstToPrint))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Variables use the current month as report date; ExTotal reflects
                        // whatever prelimitDataRows holds at this point, which may be empty.
                        LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(variables, LL);
                        // Position -2 lies out of range, so GetFields returns the placeholder text
                        // such as tFacName rather than empty values.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -2), LL);
                        // Both cursor resets are repeated in the catch block so the wait cursor is
                        // cleared whether the designer call returns or throws.
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, lstToPrint);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        //if we aborted, don't show an error message
                        if (e is combit.ListLabel20.LL_User_Aborted_Exception)
                        {
                            // A user abort only ends the print job through LlPrintAbort; no
                            // message is shown for it.
                            LL.Core.LlPrintAbort();
                        }

                        //If we got a serious exception and we are not in aborted state, show an error message
                        if (!(e is combit.ListLabel20.LL_User_Aborted_Exception) &&
                            !(e is combit.ListLabel20.LL_LicenseViolation_Exception) &&
                            !(e is EntryPointNotFoundException))
                        {
                            // Any other exception, except a license violation or a missing entry
                            // point, is shown with the template path, where backslashes are turned
                            // into forward slashes.
                            ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstToPrint.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // The finally block removes the side files with the same base name as the
                        // template, so they are deleted after success and after failure.
                        File.Delete(Path.ChangeExtension(lstToPrint, ".~lst"));
                        File.Delete(Path.ChangeExtension(lstToPrint, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstToPrint, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstToPrint, ".ll"));
                    }
                }
                else
                {
                    // A missing template is written to the error log with a timestamp and also
                    // shown to the user; the designer is not opened.
                    ZendeLia.ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstToPrint));
                    ZendeLia.ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstToPrint), "Cannot Print Report");
                }
            }
        }
        /// <summary>
        /// Produces the data map used for printing: template path, variables, and one field row for
        /// each generated line, or a single empty row when nothing was generated.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap DataMap = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // Normalize dates (first of month and today)
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // A missing print date becomes today; the print date is not moved to the first of
                // the month.
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

                try
                {
                    string lstToPrint = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    DataMap.SetLSTPath(lstToPrint);

                    // Must run before GetVariables and GetFields, because both read
                    // prelimitDataRows, which it refills.
                    GenerateData(ReportDate);

                    DataMap.AddVariables(GetVariables(ReportDate, PrintDate));

                    if (prelimitDataRows.Count > 0)
                    {
                        for (int i = 0; i < prelimitDataRows.Count; i++)
                        {
                            DataMap.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    }
                    else
                    {
                        // Position -1 returns a row where every field is empty, so the template
                        // still gets one row to print.
                        DataMap.AddFieldsRow(GetFields(ReportDate, -1));
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the partly filled map is still returned.
                    ZendeLia.ErrorHandler.WriteError(string.Format("Error in rptPRELimit::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return DataMap;
        }

        /// <summary>
        /// Rebuilds prelimitDataRows for every Section: it reads each limit that governs a month of
        /// the range, loads daily data for that month, and adds one row for each violation, or one
        /// row without a violation for each limit type and month that has none.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            // populate the target
            prelimitDataRows.Clear();

            // Numbe of months
            int months = 0;
            // A failed parse leaves months at 0, which the next line turns into 1.
            int.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText, out months);
            if (months < 1 || months > 12) { months = 1; }

            // TSS Type
            TypedData.GenericMethod tssType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

            // Report date range
            TypedDate dtBegin = new TypedDate(ReportDate);
            // dtEndA is the exclusive end of the range; for example with months 3 and a report
            // month M, the range runs from the first of M up to the first of M+3.
            TypedDate dtEndA = new TypedDate(ReportDate.AddMonths(months));

            // Read the sections from the original report source
            foreach (XmlNode nd in ReportSource.SelectNodes("CyvaRix/Data/Sections/Section"))
            {
                // Holds the values shared by all rows of this section; each output row is a Clone
                // of it.
                PreLimitRow area = new PreLimitRow();
                area.Facility = nd.SelectSingleNode("FacName").InnerText;
                area.Location = nd.SelectSingleNode("LocName").InnerText;
                area.LocationDescription = nd.SelectSingleNode("LocDesc").InnerText;
                area.IncludeFacility = nd.SelectSingleNode("IncludeFacName").InnerText;
                area.IncludeLocation = nd.SelectSingleNode("IncludeLocName").InnerText;
                // The include pair is checked on its own; an invalid or blank include location
                // does not stop the section, it only means no extra data is merged.
                area.IsValidIncludeLocaiton = dataLocation.IsValidLocation(area.IncludeFacility, area.IncludeLocation);
                area.IsValidLocation = dataLocation.IsValidLocation(area.Facility, area.Location);


                // A section whose main facility and location are not valid produces no rows at
                // all.
                if (area.IsValidLocation)
                {
                    using (Sql sql = new Sql())
                    {
                        // Read the facility directory
                        string facDir = sql.ReadString("SELECT Directory FROM Facility WHERE FacName = @facName", new SqlParams("@facName", area.Facility, SqlDbType.NVarChar));

                        // read industry
                        string query = string.Format("SELECT Detail FROM {0}_Location WHERE LocName = @locName AND LocType = @locType", facDir);
                        // The facility directory is used as a prefix for the per-facility table
                        // names, so the location, industry and limit tables are all read from that
                        // facility's set.
                        SqlParams lorbelio = new SqlParams(new ZendeLiaSqlParam("@locType", (short)dataLocation.LocType.PreSampPoint, SqlDbType.SmallInt, false), new ZendeLiaSqlParam("@locName", area.Location));
                        // Detail is read as a byte array and copied into a PreSampPointDetail
                        // structure; when no detail is found, Industry and IndustryDescription
                        // stay unset.
                        object detail = sql.ReadObject(query, lorbelio);
                        if (detail != null)
                        {
                            var bytes = (byte[])detail;
                            // The array is pinned so its address stays fixed while
                            // Marshal.PtrToStructure copies it into the structure; the handle is
                            // freed once the industry name has been taken.
                            GCHandle pinnedPacket = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                            dataLocation.PreSampPointDetail tDetail = (dataLocation.PreSampPointDetail)Marshal.PtrToStructure(
                                                                                    pinnedPacket.AddrOfPinnedObject(), typeof(dataLocation.PreSampPointDetail));
                            area.Industry = tDetail.PreIndustry;
                            pinnedPacket.Free();

                            // The industry's full name comes from the same facility's industry
                            // table, matched on the name just read.
                            query = string.Format("SELECT FullName FROM {0}_PreIndustry WHERE IndustryName = @indName", facDir);
                            area.IndustryDescription = sql.ReadString(query, new SqlParams("@indName", area.Industry, SqlDbType.NVarChar));
                        }


                        // Limits within the report range
                        query = string.Format(
        "SELECT ParName, EffectiveDate AS '~EffectiveDate', Detail FROM {0}_PreLimit AS t1 WHERE t1.LimitType = @limitType AND t1.LocName = @locName AND t1.EffectiveDate < @effDateEnd AND " +
        "NOT EXISTS(SELECT * FROM {0}_PreLimit AS t WHERE t.LocName = t1.LocName AND t.ParName = t1.ParName AND LimitType = @limitType AND t.EffectiveDate > t1.EffectiveDate AND t.EffectiveDate < @effDateBegin)" +
        "ORDER BY ParName, EffectiveDate DESC", facDir);

                        // The query above returns every limit of this location whose effective
                        // date falls before the end of the range, except one that has a newer
                        // limit of the same parameter also starting before the range; so each
                        // parameter keeps its last limit from before the range plus every limit
                        // that starts inside it. Rows come newest first within each parameter, and
                        // the work loop depends on that order.
                        lorbelio = new SqlParams(new ZendeLiaSqlParam("@limitType", (short)dataPreLimit.LimitType.PreLimit, SqlDbType.SmallInt, false),
                                                     new ZendeLiaSqlParam("@locName", area.Location),
                                                     new ZendeLiaSqlParam("@effDateEnd", dtEndA.Value, SqlDbType.Int, false),
                                                     new ZendeLiaSqlParam("@effDateBegin", dtBegin.Value, SqlDbType.Int, false));

                        // The typed columns added here are filled row by row from the Detail blob
                        // in the next loop.
                        DataTable limits = sql.ReadDataTable(query, lorbelio);
                        limits.Columns.Add("EffectiveDate", typeof(TypedDate)).DefaultValue = TypedDate.Blank;
                        limits.Columns.Add("LowLimit", typeof(double));
                        limits.Columns.Add("Limit", typeof(double));
                        limits.Columns.Add("MonthLimit", typeof(double));
                        limits.Columns.Add("SamplingFrequency", typeof(int));
                        limits.Columns.Add("SamplingPeriod", typeof(dataPreLimit.SamplingPeriod));

                        // Convert the effective date and details to usable components
                        foreach (DataRow dr in limits.Rows)
                        {
                            // The raw effective date was read under the alias ~EffectiveDate so a
                            // typed EffectiveDate column could be added beside it; both raw
                            // columns are removed after conversion.
                            dr["EffectiveDate"] = new TypedDate(dr["~EffectiveDate"]);
                            // Each limit detail blob is pinned and copied into a LimitDetail
                            // structure in the same way as the location detail.
                            GCHandle pinnedPacket = GCHandle.Alloc((byte[])dr["Detail"], GCHandleType.Pinned);
                            dataPreLimit.LimitDetail tDetail = (dataPreLimit.LimitDetail)Marshal.PtrToStructure(
                                                                                    pinnedPacket.AddrOfPinnedObject(), typeof(dataPreLimit.LimitDetail));
                            pinnedPacket.Free();

                            // A MinValue in the structure marks a value as unset, so the cell is
                            // left DBNull; later steps test for DBNull to tell whether a limit
                            // exists.
                            if (tDetail.SamplingFrequency != int.MinValue) { dr["SamplingFrequency"] = tDetail.SamplingFrequency; }
                            if (tDetail.LowLimit != double.MinValue) { dr["LowLimit"] = tDetail.LowLimit; }
                            if (tDetail.Limit != double.MinValue) { dr["Limit"] = tDetail.Limit; }
                            if (tDetail.MonthLimit != double.MinValue) { dr["MonthLimit"] = tDetail.MonthLimit; }
                            dr["SamplingPeriod"] = tDetail.SamplingPeriod;

                            // Values equal to TypedData.Blank.Value are also turned into DBNull,
                            // so they count as unset limits as well.
                            if (dr["SamplingFrequency"].Equals(TypedData.Blank.Value)) { dr["SamplingFrequency"] = DBNull.Value; }
                            if (dr["LowLimit"].Equals(TypedData.Blank.Value)) { dr["LowLimit"] = DBNull.Value; }
                            if (dr["Limit"].Equals(TypedData.Blank.Value)) { dr["Limit"] = DBNull.Value; }
                            if (dr["MonthLimit"].Equals(TypedData.Blank.Value)) { dr["MonthLimit"] = DBNull.Value; }
                        }

                        limits.Columns.Remove("~EffectiveDate");
                        limits.Columns.Remove("Detail");

                        // The work loop
                        TypedDate effA = dtEndA;
                        // effA holds the effective date of the next newer limit of the current
                        // parameter. effB and effC bound the month under test, with effC inclusive
                        // and effB exclusive.
                        TypedDate effB = dtEndA;
                        TypedDate effC = dtBegin;
                        // parCheck holds the current parameter name and parCount the number of
                        // parameters seen so far in this section.
                        string parCheck = "";
                        int parCount = 0;
                        // Rows for this section are gathered here first, so the violation total
                        // and the sort apply to this section only.
                        List<PreLimitRow> dummyResults = new List<PreLimitRow>();
                        foreach (DataRow dr in limits.Rows)
                        {
                            // Each limit row starts as a copy of the section values, so fields set
                            // for one limit do not leak into the next.
                            PreLimitRow facArea = area.Clone();

                            // EffDate is the effective date of the limit (it doesn't change for the prior months- which is to be calibrated
                            TypedDate effDate = new TypedDate(dr["EffectiveDate"]);
                            facArea.Parameter = dr["ParName"] as string;
                            // The parameter changes only at the first row of a new parameter,
                            // which because of the sort is its newest limit. That row sets effA
                            // and gives the parameter the next 1-based index, so all limits of one
                            // parameter share an index.
                            if (!facArea.Parameter.Equals(parCheck))
                            {
                                parCheck = facArea.Parameter;
                                facArea.ParameterIndex = ++parCount;
                                effA = effDate;
                            }
                            else
                            {
                                facArea.ParameterIndex = parCount;
                            }

                            // The same parameter set is reused for the three lookups of
                            // description, decimals and units from LP for this facility directory,
                            // location and parameter.
                            lorbelio = new SqlParams(new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.NVarChar, false),
                                                 new ZendeLiaSqlParam("@locName", facArea.Location, SqlDbType.NVarChar, false),
                                                 new ZendeLiaSqlParam("@parName", facArea.Parameter, SqlDbType.NVarChar, false));
                            facArea.ParameterDescription = sql.ReadString("SELECT Description FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", lorbelio);
                            facArea.Decimals = sql.ReadInt("SELECT ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", lorbelio);
                            facArea.Units = sql.ReadString("SELECT Units FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", lorbelio);

                            // Limits are stored as display text, and an empty string means the
                            // limit is not set; the type loop skips any limit whose text is empty.
                            facArea.Limit = dr["Limit"] == DBNull.Value ? "" : new TypedData(dr["Limit"]).ToString();
                            facArea.LowLimit = dr["LowLimit"] == DBNull.Value ? "" : new TypedData(dr["LowLimit"]).ToString();
                            facArea.MonLimit = dr["MonthLimit"] == DBNull.Value ? "" : new TypedData(dr["MonthLimit"]).ToString();
                            // EffDate is stored as a DateTime, which GetFields prints as its date
                            // part.
                            facArea.EffDate = effDate.Value.ToDateTime();

                            // The month loop - determines the date ranges to calibrate

                            for (int i = 1; i <= months; i++)
                            {
                                // Months are walked from the newest backwards; Offset counts
                                // months from the oldest, so with months 3 the first pass has
                                // Offset 2 and the last has Offset 0.
                                facArea.Offset = months - i;
                                // effC is the first day of the month tested and effB the first day
                                // of the month after; with months 3, pass i=1 tests the last month
                                // of the range and i=3 tests the first.
                                effC = new TypedDate(dtEndA.Value.ToDateTime().AddMonths(-i));
                                effB = new TypedDate(dtEndA.Value.ToDateTime().AddMonths(-(i - 1)));

                                // leave the loop if eff date is on or after the end of the month being tested
                                if (effB <= effDate) { break; }

                                // Skip this round if the two update dates are from two seperate limits
                                if (effDate == effA || !(effA < effB))
                                {
                                    // Get the data for this month
                                    TypedDataArray includedData = new TypedDataArray();
                                    // Data from the include location is read for the same
                                    // parameter and month and, when any is found, handed to the
                                    // main context as IncludedData.
                                    if (facArea.IsValidIncludeLocaiton)
                                    {
                                        // The context covers effC up to PriorTo effB, and the
                                        // value from LessThanType is passed with it.
                                        dataFormula.Context whCntx = new dataFormula.Context(facArea.IncludeFacility, facArea.IncludeLocation, facArea.Parameter, effC.Value.ToDateTime(), tssType);
                                        whCntx.PriorTo = effB.Value.ToDateTime();

                                        includedData = new TypedDataArray(dataData.Range.Daily, whCntx, false, false);
                                    }

                                    dataFormula.Context cntx = new dataFormula.Context(facArea.Facility, facArea.Location, facArea.Parameter, effC.Value.ToDateTime(), tssType);
                                    cntx.PriorTo = effB.Value.ToDateTime();
                                    if (includedData.Count > 0) { cntx.IncludedData = includedData; }

                                    // Daily values for the month, from the main location, with any
                                    // included data added through the context.
                                    TypedDataArray data = new TypedDataArray(dataData.Range.Daily, cntx, false, false);
                                    // Values are ordered by date so violation rows and their
                                    // running counts follow date order; if ordering throws, the
                                    // unsorted array is kept.
                                    try { data = new TypedDataArray(from x in data orderby x.Source.DateTime select x); }
                                    catch { }

                                    // Calibrate against each type of reported limit
                                    for (int typeNum = 0; typeNum < 3; typeNum++)
                                    {
                                        // typeNum 0, 1 and 2 match the Maximum, Minimum and
                                        // Monthly values of LineTypes, which also sets the order
                                        // of rows in the final sort.
                                        facArea.LnType = (PreLimitRow.LineTypes)typeNum;
                                        // vCount restarts for each limit type and each month, so
                                        // ExCount numbers violations within one type and one month
                                        // only.
                                        int vCount = 0;
                                        switch (typeNum)
                                        {
                                            case 0:         // Max
                                                {
                                                    TypedData limit = new TypedData(dr["Limit"]);
                                                    // The continue moves on to the next limit type, so a
                                                    // blank maximum adds no row at all, not even one
                                                    // without a violation.
                                                    if (string.IsNullOrEmpty(facArea.Limit)) { continue; }

                                                    foreach (TypedData td in data)
                                                    {
                                                        // Each daily value above the maximum becomes its own
                                                        // violation row, dated on the day of that value.
                                                        if (td > limit)
                                                        {
                                                            vCount++;
                                                            PreLimitRow tp = facArea.Clone();
                                                            tp.IsViolation = true;
                                                            tp.ExDate = td.Source.DateTime;
                                                            tp.Ex = td.ToString();
                                                            tp.ExCount = vCount;
                                                            tp.Date = tp.ExDate;
                                                            dummyResults.Add(tp);
                                                        }
                                                    }

                                                    // When no value is above the limit, one row without
                                                    // a violation is added for the month, dated on its
                                                    // first day.
                                                    if (vCount == 0)
                                                    {
                                                        PreLimitRow tp = facArea.Clone();
                                                        tp.IsViolation = false;
                                                        tp.Date = effC.Value.ToDateTime();
                                                        dummyResults.Add(tp);
                                                    }

                                                    break;
                                                }
                                            case 1:     // Min
                                                {
                                                    TypedData limit = new TypedData(dr["LowLimit"]);
                                                    // Same pattern as the maximum, with values below the
                                                    // minimum counted as violations.
                                                    if (string.IsNullOrEmpty(facArea.LowLimit)) { continue; }

                                                    foreach (TypedData td in data)
                                                    {
                                                        if (td < limit)
                                                        {
                                                            vCount++;
                                                            PreLimitRow tp = facArea.Clone();
                                                            tp.IsViolation = true;
                                                            tp.ExDate = td.Source.DateTime;
                                                            tp.Ex = td.ToString();
                                                            tp.ExCount = vCount;
                                                            tp.Date = tp.ExDate;
                                                            dummyResults.Add(tp);
                                                        }
                                                    }

                                                    if (vCount == 0)
                                                    {
                                                        PreLimitRow tp = facArea.Clone();
                                                        tp.IsViolation = false;
                                                        tp.Date = effC.Value.ToDateTime();
                                                        dummyResults.Add(tp);
                                                    }

                                                    break;
                                                }
                                            case 2:     // Mon
                                                {
                                                    TypedData limit = new TypedData(dr["MonthLimit"]);
                                                    // A blank monthly limit adds no row for this type.
                                                    if (string.IsNullOrEmpty(facArea.MonLimit)) { continue; }

                                                    // The monthly check compares only the average of all
                                                    // values of the month; an empty month gives no
                                                    // average and therefore a row without a violation.
                                                    if (data.Count() > 0)
                                                    {
                                                        TypedData avg = data.Avg();
                                                        if (avg > limit)
                                                        {
                                                            vCount++;
                                                            PreLimitRow tp = facArea.Clone();
                                                            tp.IsViolation = true;
                                                            // A monthly violation is dated on the first day of
                                                            // the month, since it belongs to the whole month and
                                                            // not to one value.
                                                            tp.ExDate = effC.Value.ToDateTime();
                                                            tp.Ex = avg.ToString();
                                                            tp.ExCount = vCount;
                                                            tp.Date = tp.ExDate;
                                                            dummyResults.Add(tp);
                                                        }
                                                    }
                                                    if (vCount == 0)
                                                    {
                                                        PreLimitRow tp = facArea.Clone();
                                                        tp.IsViolation = false;
                                                        tp.Date = effC.Value.ToDateTime();
                                                        dummyResults.Add(tp);
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                            // Stores this limit's date so the next, older limit of the same
                            // parameter is used only for months that end on or before it.
                            effA = effDate;
                        }
                        if (dummyResults.Count > 0)
                        {
                            int exTotal = 0;
                            // IndustryTotal is the number of violation rows in this section, set
                            // on every row of the section.
                            List<PreLimitRow> exRows = dummyResults.FindAll(x => x.IsViolation);
                            if (exRows != null) { exTotal = exRows.Count; }
                            dummyResults.ForEach(x => x.IndustryTotal = exTotal);
                            // Rows are grouped by parameter, then by limit type, then by date;
                            // OrderBy and ThenBy keep the insertion order for equal keys.
                            prelimitDataRows.AddRange(dummyResults.OrderBy(x => x.ParameterIndex).ThenBy(x => x.LnType).ThenBy(x => x.Date).ToList());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills report-wide variables from the source XML and from prelimitDataRows; ExTotal is
        /// only meaningful after GenerateData has run.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Dates are passed as the first eight characters of the YYYYMMDDHHMM text, which is
            // the year, month and day part.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date));
            variables.Add(new LLDataItem("ReportName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportName").InnerText));
            variables.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            variables.Add(new LLDataItem("Header", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));
            variables.Add(new LLDataItem("ViolationLabel", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ViolationLabel").InnerText));
            variables.Add(new LLDataItem("BeginningPageNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/BeginningPageNum").InnerText));
            variables.Add(new LLDataItem("AllowComments", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComment").InnerText));
            variables.Add(new LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText));

            // The comment text is passed only when AllowComment is exactly "1"; any other value,
            // such as "0", passes an empty comment.
            if (ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComment").InnerText.Equals("1"))
            {
                variables.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
            }
            else
            {
                variables.Add(new LLDataItem("Comment", ""));
            }

            // ExTotal counts violation rows over all sections, while IndustryTotal on each row
            // counts only that row's section.
            int tot = 0;
            if (prelimitDataRows.Count > 0)
            {
                List<PreLimitRow> exRows = prelimitDataRows.FindAll(x => x.IsViolation);
                if (exRows != null) { tot = exRows.Count; }
            }
            variables.Add(new LLDataItem("ExTotal", tot.ToString()));
            // Sections is the number of Section elements in the source, including any that
            // produced no rows.
            variables.Add(new LLDataItem("Sections", ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count.ToString()));

            return variables;
        }

        /// <summary>
        /// Returns the field values for one output row; a Position outside the list gives a row of
        /// empty values when it is -1, or of placeholder names otherwise.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position < 0 || Position >= prelimitDataRows.Count)
            {
                // The placeholder names, such as tFacName for -2 in DesignReport, let the designer
                // show each field.
                fields.Add(new LLDataItem("FacName", Position == -1 ? "" : "tFacName"));
                fields.Add(new LLDataItem("LocName", Position == -1 ? "" : "tLocName"));
                fields.Add(new LLDataItem("LocDesc", Position == -1 ? "" : "tLocDesc"));
                fields.Add(new LLDataItem("LocName2", Position == -1 ? "" : "tLocName2"));
                fields.Add(new LLDataItem("EffDate", Position == -1 ? "" : "tEffDate", combit.ListLabel20.LlFieldType.Date));
                fields.Add(new LLDataItem("ExDate", Position == -1 ? "" : "tExDate", combit.ListLabel20.LlFieldType.Date));
                fields.Add(new LLDataItem("Decimal", Position == -1 ? "" : "tDecimal", combit.ListLabel20.LlFieldType.Numeric));
                fields.Add(new LLDataItem("LineType", Position == -1 ? "" : "tLineType", combit.ListLabel20.LlFieldType.Numeric));
                fields.Add(new LLDataItem("Offset", Position == -1 ? "" : "tOffset", combit.ListLabel20.LlFieldType.Numeric));
                fields.Add(new LLDataItem("Ex", Position == -1 ? "" : "tEx"));
                fields.Add(new LLDataItem("ExCount", Position == -1 ? "" : "tExCount"));
                fields.Add(new LLDataItem("IndDesc", Position == -1 ? "" : "tIndDesc"));
                fields.Add(new LLDataItem("IndTotal", Position == -1 ? "" : "tIndTotal"));
                fields.Add(new LLDataItem("Industry", Position == -1 ? "" : "tIndustry"));
                fields.Add(new LLDataItem("Limit", Position == -1 ? "" : "tLimit"));
                fields.Add(new LLDataItem("LowLimit", Position == -1 ? "" : "tLowLimit"));
                fields.Add(new LLDataItem("MonLimit", Position == -1 ? "" : "tMonLimit"));
                fields.Add(new LLDataItem("Param", Position == -1 ? "" : "tParam"));
                fields.Add(new LLDataItem("ParDesc", Position == -1 ? "" : "tParDesc"));
                fields.Add(new LLDataItem("Units", Position == -1 ? "" : "tUnits"));
                return fields;
            }
            // LocName2 carries the include location of the row's section.
            fields.Add(new LLDataItem("FacName", prelimitDataRows[Position].Facility));
            fields.Add(new LLDataItem("LocName", prelimitDataRows[Position].Location));
            fields.Add(new LLDataItem("LocDesc", prelimitDataRows[Position].LocationDescription));
            fields.Add(new LLDataItem("LocName2", prelimitDataRows[Position].IncludeLocation));
            // Rows that keep the DateTime.MinValue set in the constructor print an empty date;
            // rows without a violation never set ExDate, so their ExDate is empty.
            fields.Add(new LLDataItem("EffDate", prelimitDataRows[Position].EffDate == DateTime.MinValue ? "" : DateTimeEx.ToYYYYMMDDHHMM(prelimitDataRows[Position].EffDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date));
            fields.Add(new LLDataItem("ExDate", prelimitDataRows[Position].ExDate == DateTime.MinValue ? "" : DateTimeEx.ToYYYYMMDDHHMM(prelimitDataRows[Position].ExDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date));
            fields.Add(new LLDataItem("Decimal", prelimitDataRows[Position].Decimals.ToString(), combit.ListLabel20.LlFieldType.Numeric));
            // LineType is passed as its number: 0 for maximum, 1 for minimum, 2 for monthly.
            fields.Add(new LLDataItem("LineType", ((int)prelimitDataRows[Position].LnType).ToString(), combit.ListLabel20.LlFieldType.Numeric));
            fields.Add(new LLDataItem("Offset", prelimitDataRows[Position].Offset.ToString(), combit.ListLabel20.LlFieldType.Numeric));
            fields.Add(new LLDataItem("Ex", prelimitDataRows[Position].Ex));
            fields.Add(new LLDataItem("ExCount", prelimitDataRows[Position].ExCount.ToString()));
            fields.Add(new LLDataItem("IndDesc", prelimitDataRows[Position].IndustryDescription));
            fields.Add(new LLDataItem("IndTotal", prelimitDataRows[Position].IndustryTotal.ToString()));
            fields.Add(new LLDataItem("Industry", prelimitDataRows[Position].Industry));
            fields.Add(new LLDataItem("Limit", prelimitDataRows[Position].Limit));
            fields.Add(new LLDataItem("LowLimit", prelimitDataRows[Position].LowLimit));
            fields.Add(new LLDataItem("MonLimit", prelimitDataRows[Position].MonLimit));
            fields.Add(new LLDataItem("Param", prelimitDataRows[Position].Parameter));
            fields.Add(new LLDataItem("ParDesc", prelimitDataRows[Position].ParameterDescription));
            fields.Add(new LLDataItem("Units", prelimitDataRows[Position].Units));
            return fields;
        }

        /// <summary>
        /// Copies settings and sections from old source records into the current source; it returns
        /// false when there are no old records, when the properties, information or comments block
        /// is missing, or when a numbered location record is missing.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            // Each setting is copied only when both the XML node and the old record exist;
            // otherwise the current value stays.
            if (OldSourceRecs.Count > 0)
            {
                XmlNode propertiesNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (propertiesNode != null)
                {
                    XmlNode nd = propertiesNode.SelectSingleNode("LessThanType");
                    if (nd != null && OldSourceRecs.ContainsName("_LTType"))
                    {
                        // The old _LTType value replaces LessThanType as text, unchanged.
                        nd.InnerText = OldSourceRecs.GetRecByName("_LTType").Value;
                    }
                    nd = propertiesNode.SelectSingleNode("PageSizePercent");
                    if (nd != null && OldSourceRecs.ContainsName("tPercent"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tPercent").Value;
                    }

                    nd = propertiesNode.SelectSingleNode("PageXOffset");
                    if (nd != null && OldSourceRecs.ContainsName("tOffsetX"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value;
                    }

                    nd = propertiesNode.SelectSingleNode("PageYOffset");
                    if (nd != null && OldSourceRecs.ContainsName("tOffsetY"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value;
                    }

                    nd = propertiesNode.SelectSingleNode("AllowComment");
                    if (nd != null && OldSourceRecs.ContainsName("tRemark_"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tRemark_").Value;
                    }

                    nd = propertiesNode.SelectSingleNode("Months");
                    if (nd != null && OldSourceRecs.ContainsName("tMonths"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tMonths").Value;
                    }
                }
                else { return false; }

                XmlNode informationNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (informationNode != null)
                {
                    XmlNode nd = informationNode.SelectSingleNode("ReportName");
                    if (nd != null && OldSourceRecs.ContainsName("tName"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tName").Value;
                    }
                    nd = informationNode.SelectSingleNode("Facility");
                    if (nd != null && OldSourceRecs.ContainsName("tFacility"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tFacility").Value;
                    }
                    nd = informationNode.SelectSingleNode("Header");
                    if (nd != null && OldSourceRecs.ContainsName("tHeader"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tHeader").Value;
                    }

                    nd = informationNode.SelectSingleNode("ViolationLabel");
                    if (nd != null && OldSourceRecs.ContainsName("tVioLabel"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("tVioLabel").Value;
                    }

                    nd = informationNode.SelectSingleNode("BeginningPageNum");
                    if (nd != null && OldSourceRecs.ContainsName("tNumPage"))
                    {
                        string strBPage = OldSourceRecs.GetRecByName("tNumPage").Value;
                        // A page number with any non-digit character is stored as empty.
                        nd.InnerText = strBPage.ContainsOnlyDigits() ? strBPage : "";
                    }
                }
                else { return false; }

                // A missing Sections node skips the locations without returning false; the
                // comments are still copied.
                XmlNode sectionsNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (sectionsNode != null)
                {
                    string strFac = FacName;

                    int intLocs = 0;
                    // A tSections value that cannot be parsed leaves the count at 0, so no
                    // sections are added.
                    int.TryParse(OldSourceRecs.GetRecByName("tSections").Value, out intLocs);
                    for (int intLoc = 1; intLoc <= intLocs; intLoc++)
                    {
                        string strF = "";
                        string strL = "";
                        // Record names carry a three-digit index, so location 1 is read from
                        // _Location.001.
                        string tName = string.Format("_Location.{0:D3}", intLoc);
                        // Returning here leaves any sections already appended in the source, and
                        // the comments are not copied.
                        if (!OldSourceRecs.ContainsName(tName)) { return false; }

                        strL = OldSourceRecs.GetRecByName(tName).Value;
                        // The description looked up for the location is stored as LocDesc in the
                        // new Section.
                        strF = dataLocation.GetDescription(FacName, strL);
                        FLP flp = new FLP(strFac, strL, "");
                        flp.LocDesc = strF;

                        // The new Section starts with blank include values, which are filled only
                        // when the old record names a valid location.
                        XmlNode fc = CreateNewFLPNode(flp);

                        XmlNode nd = fc.SelectSingleNode("IncludeLocName");
                        // This loop expects 3 digits for the index. It would go fine with more digits, but if the number of locations grew to 1000 it may have issues
                        tName = string.Format("tLocation2.{0:D3}", intLoc);
                        // The include location is taken from the tLocation2 record with the same
                        // three-digit index as the location.
                        if (nd != null && !string.IsNullOrEmpty(strFac) && OldSourceRecs.ContainsName(tName))
                        {
                            strF = OldSourceRecs.GetRecByName(tName).Value;
                            // The include location must be a valid location of the same facility;
                            // IncludeFacName is then set to that facility name.
                            if (dataLocation.IsValidLocation(FacName, strF))
                            {
                                nd.InnerText = strF;
                                nd = fc.SelectSingleNode("IncludeFacName");
                                if (nd != null)
                                {
                                    nd.InnerText = strFac;
                                }
                            }
                        }

                        // The Section is attached only here, after its include values are set.
                        sectionsNode.AppendChild(fc);
                    }
                }

                XmlNode commentsNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (commentsNode != null)
                {
                    XmlNode nd = commentsNode.SelectSingleNode("Comment");
                    if (nd != null && OldSourceRecs.ContainsName("_Remark"))
                    {
                        nd.InnerText = OldSourceRecs.GetRecByName("_Remark").Value;
                    }
                }
                else { return false; }



                // True once every copied block was found; a Sections node that was missing does
                // not change the result.
                return true;
            }
            return false;
        }

        #endregion PUBLIC METHODS

        #region SUB STRUCTURES

        /// <summary>
        /// One printed line of the report; GenerateData fills the section-wide values once, then
        /// clones and fills the limit, month and violation values.
        /// </summary>
        public class PreLimitRow
        {
            /// <summary>
            /// The order of these values matches typeNum in GenerateData and the number printed in
            /// the LineType field.
            /// </summary>
            public enum LineTypes : int { Maximum, Minimum, Monthly };

            public string Ex { get; set; }
            public string Facility { get; set; }
            public string Location { get; set; }
            public string LocationDescription { get; set; }
            public string IncludeFacility { get; set; }
            public string IncludeLocation { get; set; }
            public string Industry { get; set; }
            public string IndustryDescription { get; set; }
            public string Limit { get; set; }
            public string LowLimit { get; set; }
            public string MonLimit { get; set; }
            public string Parameter { get; set; }
            public string ParameterDescription { get; set; }
            public string Units { get; set; }
            public bool IsValidLocation { get; set; }
            public bool IsValidIncludeLocaiton { get; set; }
            public bool IsViolation { get; set; }
            public int Decimals { get; set; }
            public int ExCount { get; set; }
            public int IndustryTotal { get; set; }
            public int ParameterIndex { get; set; }
            public int Offset { get; set; }
            public DateTime Date { get; set; }
            public DateTime EffDate { get; set; }
            public DateTime ExDate { get; set; }
            public LineTypes LnType { get; set; }

            /// <summary>
            /// The three dates start at DateTime.MinValue, which GetFields treats as empty, and
            /// ExCount starts at 0 for rows without a violation.
            /// </summary>
            public PreLimitRow()
            {
                IsValidLocation = false;
                IsValidIncludeLocaiton = false;
                IsViolation = false;

                Date = DateTime.MinValue;
                EffDate = DateTime.MinValue;
                ExDate = DateTime.MinValue;
                ExCount = 0;
            }

            /// <summary>
            /// Makes a new row with the same values by copying every public property through
            /// reflection; string properties end up sharing the same string values, which cannot be
            /// changed in place.
            /// </summary>
            public PreLimitRow Clone()
            {
                PreLimitRow clone = new PreLimitRow();
                foreach (var p in typeof(PreLimitRow).GetProperties())
                {
                    // The null index argument reads and writes each property as a plain value, not
                    // an indexed one.
                    p.SetValue(clone, p.GetValue(this, null), null);
                }
                return clone;
            }
        }

        #endregion SUB STRUCTURES
    }
}
