using ZendeLia;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
#pragma warning disable CS0108 // Executable code hides inherited members
    /// <summary>
    /// Report editor for biosolids land applications. Each report instance is driven by an XML
    /// report source rooted at "CyvaRix", with "Properties" describing the report and "Data"
    /// holding the user settings and the selected facilities, biosolids or sites.
    /// </summary>
    public class rptBioApp : baseReport
#pragma warning restore CS0108 // Executable code hides inherited members
    {
        /// <summary>
        /// Gets the state of the report.
        /// </summary>
        public override string ReportState { get { return ""; } }

        /// <summary>
        /// Gets the report description for this report.
        /// </summary>
        public override string ReportDesc { get { return "BioSolids Applications Report"; } }

        /// <summary>
        /// Indicates what group the report belogns to.
        /// </summary>
        public override string ReportGroup { get { return ""; } }

        /// <summary>
        /// Gets the file name of the DLL for this report.
        /// </summary>
        public override string ReportEditor { get { return "rptBioApp.dll"; } }

        /// <summary>
        /// Gets the report type for this report.
        /// </summary>
        public override object ReportType { get { return ReportTypeBioSolids.Bio_Application; } }

        /// <summary>
        /// Gets the release number of this report.
        /// </summary>
        public override int ReleaseNum { get { return 2501; } }

        /// <summary>
        /// Indicates whether the report is custom.
        /// </summary>
        public override bool IsCustom { get { return false; } }

        /// <summary>
        /// Used primarily for a quick select list (i.e. filter by contains type of filtering), this marks whether it should be inserted at the end or not. 
        /// NOTE - The false/close list will be sorted first, with all true/open reports added at the bottom with this value set, reports set to false will be
        /// sorted first (False comes before True alphabetically... weird I know). 
        /// </summary>
        public override bool IsListStyle { get { return false; } }

        /// <summary>
        /// Gets the standard size of the nav image for this report.
        /// </summary>
        public override Size NavImageSize { get { return new Size(400, 300); } }

        public override byte[] GuidanceResource { get { return global::CyvaRix.Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return global::CyvaRix.Properties.Resources.NavImage; } }

        #region Constructors

#pragma warning disable CS0108 // Executable code hides inherited members
        public rptBioApp() : base() { }
        public rptBioApp(bool InitListLabel) : base(InitListLabel) { }
#pragma warning restore CS0108 // Executable code hides inherited members

        #endregion Constructors

        #region Dialog Methods

        /// <summary>
        /// Method gets a list of all form objects that are the UI for this report.
        /// </summary>
        /// <returns>List of object references to the form objects every report editor has at minimum.</returns>
        public override List<object> GetSetupDialogs() => new List<object>() { new frmGeneralProperties(), new frmGeneralInformation() };

        /// <summary>
        /// Method returns the navigation regions, possibly adjusted to the editor's needs. 
        /// </summary>
        /// <returns>Dictionary object whose key is the name of the form and the value is a rectangle array.</returns>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Horizontal shift applied to both navigation regions of the nav image.
            int xOff = 50;

            return new Dictionary<string, Rectangle[]>()
            {
                { "frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(11 + xOff, 75), new Point(286 + xOff, 331)) } },
                { "frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + xOff, 1), new Point(299 + xOff, 399)) } }
            };
        }

        /// <summary>
        /// Method returns the tooltip text for the current page.
        /// </summary>
        /// <param name="ReportSource">Report source passed over in case the tooltip is dependent on the data.</param>
        /// <param name="PageName">String name of the page.</param>
        /// <param name="MousePosition">Point object representing the position of the mouse.</param>
        /// <returns>String for the tooltip.</returns>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string toolTipStr = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    toolTipStr = "General Properties";
                    break;
                case "frmGeneralInformation":
                    toolTipStr = "General Information";
                    break;
            }

            return toolTipStr;
        }

        #endregion Dialog Methods

        #region Report Source Methods

        /// <summary>
        /// Creates a new XmlDocument for the base report that all that follow use.
        /// </summary>
        /// <returns>XmlDocument that is the original report source for the report.</returns>
        public override XmlDocument GetNewReportSource()
        {
            // Builds the source for a new report, with the current release number and template
            // name. GroupBy starts at 0, which means facility grouping; MonthsReported starts at 1
            // and DecimalPrecision at 0.
            XmlDocument reportSource = new XmlDocument();

            XmlNode rootNode = reportSource.CreateElement("CyvaRix");

            XmlNode reportPropsNode = reportSource.CreateElement("Properties");

            XmlNode inputElement = reportSource.CreateElement("ReportType");
            inputElement.InnerText = ReportDesc;
            reportPropsNode.AppendChild(inputElement);

            inputElement = reportSource.CreateElement("ReleaseNumber");
            inputElement.InnerText = ReleaseNum.ToString();
            reportPropsNode.AppendChild(inputElement);

            inputElement = reportSource.CreateElement("Editor");
            inputElement.InnerText = ReportEditor;
            reportPropsNode.AppendChild(inputElement);

            inputElement = reportSource.CreateElement("Template");
            inputElement.InnerText = "rptBioApp.lst";
            reportPropsNode.AppendChild(inputElement);

            rootNode.AppendChild(reportPropsNode);

            XmlNode dataNode = reportSource.CreateElement("Data");

            XmlNode genPropNode = reportSource.CreateElement("GeneralProperties");

            inputElement = reportSource.CreateElement("PageSizePercent");
            inputElement.InnerText = "100";
            genPropNode.AppendChild(inputElement);

            inputElement = reportSource.CreateElement("PageXOffset");
            inputElement.InnerText = "0";
            genPropNode.AppendChild(inputElement);

            inputElement = reportSource.CreateElement("PageYOffset");
            inputElement.InnerText = "0";            
            genPropNode.AppendChild(inputElement);

            genPropNode.AppendChild(reportSource.CreateElement("ReportTitle"));
            genPropNode.AppendChild(reportSource.CreateElement("Comment"));
            genPropNode.AppendChild(reportSource.CreateElement("BeginningPageNum"));
            dataNode.AppendChild(genPropNode);

            genPropNode = reportSource.CreateElement("GeneralInformation");

            inputElement = reportSource.CreateElement("GroupBy");
            inputElement.InnerText = "0";
            genPropNode.AppendChild(inputElement);

            inputElement = reportSource.CreateElement("MonthsReported");
            inputElement.InnerText = "1";
            genPropNode.AppendChild(inputElement);

            inputElement = reportSource.CreateElement("DecimalPrecision");
            inputElement.InnerText = "0";
            genPropNode.AppendChild(inputElement);

            dataNode.AppendChild(genPropNode);

            dataNode.AppendChild(reportSource.CreateElement("BioSolids"));
            dataNode.AppendChild(reportSource.CreateElement("Facilities"));
            dataNode.AppendChild(reportSource.CreateElement("Sites"));
            // The same GeneralInformation node is appended a second time. Because
            // XmlNode.AppendChild moves an existing child, it ends up after Sites instead of being
            // duplicated.
            dataNode.AppendChild(genPropNode);

            rootNode.AppendChild(dataNode);

            reportSource.AppendChild(rootNode);

            return reportSource;
        }

        #endregion Report Source Methods

        #region Data Methods

        /// <summary>
        /// Method takes in the report source, generates all the data, and then opens the List &amp; Label designer so the user can 
        /// modify the report.
        /// </summary>
        /// <param name="WindowHandle">IntPtr object representing the launching window's handle.</param>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Nothing is designed without a loaded report source. The template must exist in the
            // "lst" folder next to the executable.
            if (ReportSource != null)
            {
                string strLstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(strLstPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // CUSTOM : Here currently we are calling all the generation functions because we're assuming the report
                        // is not being modified (or has not been modified).
                        LLDataItemCollection reportVariables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(reportVariables, LL);
                        List<LLDataItemCollection> reportTableData = GetFieldData(DateTimeEx.FirstOfMonth(DateTime.Today));
                        foreach (LLDataItemCollection fieldsRow in reportTableData) { AddFieldsToLL(fieldsRow, LL); }

                        ((combit.ListLabel20.ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, strLstPath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (System.Exception Ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort has to be passed to List & Label with LlPrintAbort. Aborts,
                        // license violations and a missing native entry point are only logged, not
                        // shown.
                        if (Ex is combit.ListLabel20.LL_User_Aborted_Exception) { ((combit.ListLabel20.ListLabel)LL).Core.LlPrintAbort(); }

                        Debug.WriteLine(Ex.Message);

                        if (!(Ex is combit.ListLabel20.LL_User_Aborted_Exception)
                            && !(Ex is combit.ListLabel20.LL_LicenseViolation_Exception)
                            && !(Ex is System.EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(String.Format(global::ZendeLia.SharedResources.Properties.Resources.err_Print, strLstPath.Replace('\\', '/')), Ex);
                        }
                    }
                    finally
                    {
                        // Designer side files next to the template are removed whether the design
                        // succeeded or failed. Only the .lst file itself is kept.
                        File.Delete(Path.ChangeExtension(strLstPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(strLstPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(strLstPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(strLstPath, ".ll"));
                    }
                }
                else
                {
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, strLstPath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", strLstPath), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Gets the report map for this report.
        /// </summary>
        /// <param name="ReportDate">Report date for where the report will start. The day doesn't matter, the month and year are used to create a date starting at the beginning of the month.</param>
        /// <param name="PrintDate">Print date for what was the date for when the report was printed (Today has been used so far).</param>
        /// <returns>ReportMap popualted with the report.</returns>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap reportMap = new ReportMap(this.ReportName);

            if (ReportSource != null)
            {
                // A default date means the current month. Any other date is moved to the first of
                // its month.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    string strLstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    reportMap.SetLSTPath(strLstPath);

                    reportMap.AddVariables(GetVariables(ReportDate, PrintDate));

                    List<LLDataItemCollection> reportTableData = GetFieldData(ReportDate);
                    foreach (LLDataItemCollection fieldsRow in reportTableData) { reportMap.AddFieldsRow(fieldsRow); }
                }
                catch (Exception Ex) { ErrorHandler.WriteError(String.Format("Error in rpt3320DMR::GetReportMap() - {0}", Ex.ToString())); }
            }

            return reportMap;
        }

        /// <summary>
        /// Method returns the report variables to be used in the viewer.
        /// </summary>
        /// <param name="ReportDate">ReportDate used for the report.</param>
        /// <param name="PrintDate">PrintDate used for the report.</param>
        /// <returns></returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection reportVariables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Report Information
            reportVariables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date));
            reportVariables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date));

            // These reads assume the nodes exist. A source missing any of them throws on
            // InnerText.
            reportVariables.Add(new LLDataItem("ReportTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/ReportTitle").InnerText));
            reportVariables.Add(new LLDataItem("BeginningPageNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/BeginningPageNum").InnerText));
            reportVariables.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Comment").InnerText));
            reportVariables.Add(new LLDataItem("GroupBy", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/GroupBy").InnerText));
            reportVariables.Add(new LLDataItem("MonthsReported", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/MonthsReported").InnerText));
            reportVariables.Add(new LLDataItem("DecimalPrecision", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DecimalPrecision").InnerText));

            return reportVariables;
        }

        /// <summary>
        /// Gets table data for insertion into a report for each of the fields indicated for being displayed.
        /// </summary>
        /// <param name="ReportDate">Report date for determining what month the report is for.</param>
        /// <returns>List object containing LLDataItemCollections, one for each row of the table.</returns>
        public List<LLDataItemCollection> GetFieldData(DateTime ReportDate)
        {
            List<LLDataItemCollection> reportFieldData = new List<LLDataItemCollection>();

            string strGroupBy = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/GroupBy").InnerText;

            int monthsReported;
            int decimals;

            // DecimalPrecision falls back to 0 and MonthsReported falls back to 1 when the stored
            // text is not an integer. This keeps a damaged or blank setting from stopping the
            // report.
            if (!Int32.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DecimalPrecision"), out decimals)) { decimals = 0; }
            if (!Int32.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/MonthsReported"), out monthsReported)) { monthsReported = 1; }
            // The end date is exclusive, because the queries use "Date" < @EndDate. A report date
            // of 2024-03-15 with MonthsReported 3 covers 2024-03-01 up to but not including
            // 2024-06-01. A value below 1 is treated as one month.
            DateTime endDate = DateTimeEx.FirstOfMonth(ReportDate.AddMonths(monthsReported < 1 ? 1 : monthsReported));

            using (Sql sqlDb = new Sql())
            {
                // Only get all facilities if there are no facilities in the report source. The reason I created an int for count is because the reportSource could be null and the compiler complains
                // if I try to call a method on it since technically it might be null.
                int srcRecordCount = 0;
                // GroupBy "1" selects by biosolid, "2" selects by site, and any other value
                // selects by facility. Only the list that matches the grouping is counted. An
                // empty list means every facility is reported.
                if (strGroupBy == "1") { srcRecordCount = ReportSource.SelectNodes("CyvaRix/Data/BioSolids/BioSolid").Count; }
                else if (strGroupBy == "2") { srcRecordCount = ReportSource.SelectNodes("CyvaRix/Data/Sites/Site").Count; }
                else { srcRecordCount = ReportSource.SelectNodes("CyvaRix/Data/Facilities/Facility").Count; }

                if (srcRecordCount < 1)
                {
                    // With nothing selected, every facility in the Facility table is read. Its
                    // Directory names that facility's "<Directory>_BioApp" table.
                    DataTable dtFacilities = sqlDb.ReadDataTable("SELECT Directory, FacName FROM Facility");
                    foreach (DataRow row in dtFacilities.Rows)
                    {
                        // The facility name is embedded as a literal and passed through SqlSafe.
                        // The table name comes from the Directory column. The dates are bound as
                        // yyyyMMdd strings, so the comparison relies on "Date" sorting as text in
                        // that form.
                        string strSQL = String.Format("SELECT '{1}' as FacName, \"Date\", BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, MethodType FROM \"{0}_BioApp\" WHERE \"Date\" >= @StartDate AND \"Date\" < @EndDate", row["Directory"], row["FacName"].ToString().SqlSafe());
                        // The sort order follows the grouping, so the template's group breaks
                        // receive rows in biosolid or site order.
                        if (strGroupBy.Equals("1")) { strSQL += " ORDER BY BioSolid, \"Date\", BioSiteName"; }
                        else if (strGroupBy.Equals("2")) { strSQL += " ORDER BY BioSiteName, \"Date\", BioSolid"; }
                        else { strSQL += " ORDER BY \"Date\""; }

                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@StartDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8)),
                                                            new ZendeLiaSqlParam("@EndDate", DateTimeEx.ToYYYYMMDDHHMM(endDate).Substring(0, 8)));

                        DataTable dtReportData = sqlDb.ReadDataTable(strSQL, sqlParams);

                        foreach (DataRow dataRow in dtReportData.Rows) { reportFieldData.Add(GetRowDataColumns(dataRow, decimals)); }
                    }
                }
                else
                {
                    if (strGroupBy == "1")
                    {
                        foreach (XmlNode facNode in ReportSource.SelectNodes("CyvaRix/Data/BioSolids/BioSolid"))
                        {
                            // Each selected node holds a facility and a location name. Here
                            // LocName is the biosolid, matched against the BioSolid column.
                            // Entries that dataLocation does not recognise as a valid location are
                            // skipped without error.
                            FLP obj = new FLP(facNode.SelectNodeTextOrReportError("FacName"), facNode.SelectNodeTextOrReportError("LocName"), "");
                            if (dataLocation.IsValidLocation(obj.FacName, obj.LocName))
                            {
                                string strFacDir = dataFacility.FacilityDir(obj.FacName);

                                string strSQL = String.Format("SELECT '{1}' as FacName, \"Date\", BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, MethodType FROM \"{0}_BioApp\" WHERE BioSolid = @BioSolid AND \"Date\" >= @StartDate AND \"Date\" < @EndDate", strFacDir, obj.FacName.SqlSafe());
                                strSQL += " ORDER BY BioSolid, \"Date\", BioSiteName";

                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@BioSolid", obj.LocName),
                                                                    new ZendeLiaSqlParam("@StartDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8)),
                                                                    new ZendeLiaSqlParam("@EndDate", DateTimeEx.ToYYYYMMDDHHMM(endDate).Substring(0, 8)));

                                DataTable dtReportData = sqlDb.ReadDataTable(strSQL, sqlParams);

                                foreach (DataRow dataRow in dtReportData.Rows)
                                {
                                    reportFieldData.Add(GetRowDataColumns(dataRow, decimals));
                                }
                            }
                        }
                    }
                    else if (strGroupBy == "2")
                    {
                        foreach (XmlNode facNode in ReportSource.SelectNodes("CyvaRix/Data/Sites/Site"))
                        {
                            // Here LocName is the site name, matched against BioSiteName. Invalid
                            // facility and location pairs are skipped.
                            FLP obj = new FLP(facNode.SelectNodeTextOrReportError("FacName"), facNode.SelectNodeTextOrReportError("LocName"), "");
                            if (dataLocation.IsValidLocation(obj.FacName, obj.LocName))
                            {
                                string strFacDir = dataFacility.FacilityDir(obj.FacName);

                                string strSQL = String.Format("SELECT '{1}' as FacName, \"Date\", BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, MethodType FROM \"{0}_BioApp\" WHERE BioSiteName = @BioSiteName AND \"Date\" >= @StartDate AND \"Date\" < @EndDate", strFacDir, obj.FacName.SqlSafe());
                                strSQL += " ORDER BY BioSiteName, \"Date\", BioSolid";

                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@BioSiteName", obj.LocName),
                                                                    new ZendeLiaSqlParam("@StartDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8)),
                                                                    new ZendeLiaSqlParam("@EndDate", DateTimeEx.ToYYYYMMDDHHMM(endDate).Substring(0, 8)));

                                DataTable dtReportData = sqlDb.ReadDataTable(strSQL, sqlParams);

                                foreach (DataRow dataRow in dtReportData.Rows)
                                {
                                    reportFieldData.Add(GetRowDataColumns(dataRow, decimals));
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (XmlNode facNode in ReportSource.SelectNodes("CyvaRix/Data/Facilities/Facility"))
                        {
                            string strFacName = facNode.SelectNodeTextOrReportError("FacName");
                            // Facility entries with a blank FacName are ignored instead of being
                            // queried.
                            if (!String.IsNullOrEmpty(strFacName))
                            {
                                string strFacDir = dataFacility.FacilityDir(strFacName);

                                string strSQL = String.Format("SELECT '{1}' as FacName, \"Date\", BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, MethodType FROM \"{0}_BioApp\" WHERE \"Date\" >= @StartDate AND \"Date\" < @EndDate", strFacDir, strFacName.SqlSafe());
                                strSQL += " ORDER BY \"Date\"";

                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@StartDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8)),
                                                                    new ZendeLiaSqlParam("@EndDate", DateTimeEx.ToYYYYMMDDHHMM(endDate).Substring(0, 8)));

                                DataTable dtReportData = sqlDb.ReadDataTable(strSQL, sqlParams);

                                foreach (DataRow dataRow in dtReportData.Rows)
                                {
                                    reportFieldData.Add(GetRowDataColumns(dataRow, decimals));
                                }
                            }
                        }
                    }
                }
            }

            // If we don't have any data returned, then I want to return atleast one row of data since this
            // report requires field data to be shown in LL, even if blank.
            if (reportFieldData.Count < 1)  { reportFieldData.Add(GetRowDataColumns(null, decimals)); }

            return reportFieldData;
        }

        /// <summary>
        /// This function simply handles mapping all the database columns for a given row of data and puts them all into an LLDataItemCollection.
        /// </summary>
        /// <param name="row">DataRow object representing a row of data from the database.</param>
        /// <returns>LLDataItemCollection containing all the LLDataItem objects processed from the DataRow.</returns>
        private LLDataItemCollection GetRowDataColumns(DataRow row, int iDecimals)
        {
            // Builds one table row for the template. A null row yields the blank placeholder, and
            // that placeholder's field names must match the names used for real rows.
            LLDataItemCollection dataColumns = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (row == null) 
            {
                dataColumns.Add(new LLDataItem("FacName", ""));
                dataColumns.Add(new LLDataItem("Date", "", LlFieldType.Date));
                dataColumns.Add(new LLDataItem("Site", ""));
                dataColumns.Add(new LLDataItem("BioSolid", ""));
                dataColumns.Add(new LLDataItem("MethodType", ""));
                dataColumns.Add(new LLDataItem("Trips", ""));
                dataColumns.Add(new LLDataItem("Applied", ""));
                dataColumns.Add(new LLDataItem("AppSum", ""));
                dataColumns.Add(new LLDataItem("UnitStr", ""));
                dataColumns.Add(new LLDataItem("WetTons", ""));
                dataColumns.Add(new LLDataItem("PctSolids", ""));
                dataColumns.Add(new LLDataItem("DryTons", ""));
            }
            else
            {
                dataColumns.Add(new LLDataItem("FacName", (string)row["FacName"]));

                // Date is read as a string and passed to the template unchanged. It is also parsed
                // so that the lab values can be looked up for that day.
                string strDateTime = (string)row["Date"];
                DateTime dtRow = strDateTime.ToDateTime();

                dataColumns.Add(new LLDataItem("Date", strDateTime, LlFieldType.Date));
                dataColumns.Add(new LLDataItem("Site", (string)row["BioSiteName"]));

                string strBioSolid = (string)row["BioSolid"];
                dataColumns.Add(new LLDataItem("BioSolid", strBioSolid));

                dataBioApp.BioMethodType bioMethodType = (dataBioApp.BioMethodType)(Int16)row["MethodType"];
                // A negative method type is shown as blank instead of an enum description.
                dataColumns.Add(new LLDataItem("MethodType", ((int)bioMethodType < 0 ? "" : bioMethodType.GetDescription())));

                TypedData tdTrips = new TypedData(row["Trips"]);
                dataColumns.Add(new LLDataItem("Trips", tdTrips.ToString()));

                TypedData tdApplied = new TypedData(row["Applied"]);
                tdApplied.DecimalPlaces = iDecimals;
                dataColumns.Add(new LLDataItem("Applied", tdApplied.ToString()));

                // Remember const TD's(TypedData) are written over when used, so seeing a const TD be written over is normal.
                TypedData tdAppSum = tdTrips * tdApplied;
                tdAppSum.DecimalPlaces = iDecimals;
                dataColumns.Add(new LLDataItem("AppSum", tdAppSum.ToString()));

                dataBioApp.BioApplicationType applicationType = (dataBioApp.BioApplicationType)(Int16)row["AppliedType"];
                dataColumns.Add(new LLDataItem("UnitStr", applicationType.GetDescription()));

                string strSpecGravity = null;
                // Two parameter names are read from the user variables: "Par70318" for specific
                // gravity and "Par72013" for percent solids. If a key is absent, the value stays
                // null.
                ZendeLia.userVars.ParNames.TryGetValue("Par70318", out strSpecGravity);

                string strPSolids = null;
                ZendeLia.userVars.ParNames.TryGetValue("Par72013", out strPSolids);

                dataFormula.Context context = new dataFormula.Context((string)row["FacName"], strBioSolid, strPSolids, dtRow, TypedData.GenericMethod.Default);
                TypedData tdPercent = GetBioValue(context);
                // A blank percent-solids lookup becomes 1, so the volume conversions still produce
                // a number.
                if (tdPercent.IsBlank()) { tdPercent = new TypedData(1); }

                context = new dataFormula.Context((string)row["FacName"], strBioSolid, strSpecGravity, dtRow, TypedData.GenericMethod.Default);

                // The value is divided by 100 to turn a percentage into a fraction; for example,
                // 25 becomes 0.25. A blank result becomes 1, which makes dry tons equal wet tons.
                // This fraction is what gets printed as PctSolids.
                TypedData tdSpecGravity = (GetBioValue(context) / 100);
                if (tdSpecGravity.IsBlank()) { tdSpecGravity = new TypedData(1d);  }

                // The amount applied is converted to tons according to the unit code in
                // AppliedType. The percent-solids value fills the specGravity argument, which only
                // the volume units use.
                TypedData tdAppliedTons = GetCalcAppliedTons((Int16)row["AppliedType"], tdApplied, tdPercent);

                TypedData tdWetTons = tdTrips * tdAppliedTons;
                // Dry tons are wet tons times the solids fraction. For example, 40 wet tons × 0.25
                // gives 10 dry tons.
                TypedData tdDryTons = tdWetTons * tdSpecGravity;

                dataColumns.Add(new LLDataItem("WetTons", tdWetTons.ToString()));
                dataColumns.Add(new LLDataItem("PctSolids", tdSpecGravity.ToString()));
                dataColumns.Add(new LLDataItem("DryTons", tdDryTons.ToString()));
            }

            return dataColumns;
        }

        /// <summary>
        /// Gets the calculated tons applied for a given type.
        /// </summary>
        /// <param name="appliedType">Number representing the Applied Type.</param>
        /// <param name="applied">TypedData object representing the amount applied.</param>
        /// <param name="specGravity">TypedData object representing the spcGravity (percent solids).</param>
        /// <returns>Returns TypedData object containing the calculated applied tons.</returns>
        private TypedData GetCalcAppliedTons(int appliedType, TypedData applied, TypedData specGravity)
        {
            TypedData appliedTons = TypedData.Blank;

            switch (appliedType)
            {
                // Tons
                case 0:
                    appliedTons = applied;
                    break;
                // Pounds
                case 1:
                    appliedTons = applied / 2000;
                    break;
                // Gallons
                case 2:
                    // Gallons are converted at 8.34 lb per gallon times the given factor, then
                    // divided by 2000. For example, 1000 gal × 1 × 8.34 / 2000 gives 4.17 tons.
                    appliedTons = applied * specGravity * 8.34 / 2000;
                    break;
                // Cubic Yards
                case 3:
                    // Cubic yards are divided by 0.45359 and then by 2. For example, 9 yd³ /
                    // 0.45359 / 2 gives about 9.92.
                    appliedTons = applied / 0.45359 / 2;
                    break;
                // Kilograms
                case 4:
                    // Kilograms are divided by 0.45359 to get pounds, then by 2000 to get tons.
                    // For example, 1000 kg gives about 1.10 tons.
                    appliedTons = applied / 0.45359 / 2000;
                    break;
                // Liters
                case 5:
                    appliedTons = applied * specGravity / 0.45359 / 2000;
                    break;
                // Cubic Feet
                case 6:
                    // Cubic feet use the factor 27 × 7.4805 gallons together with 8.34 lb per
                    // gallon and the given factor, then divide by 2000.
                    appliedTons = applied * specGravity * 27 * dataFormula.CUFT_GAL * 8.34 / 2000;
                    break;
            }

            return appliedTons;
        }

        /// <summary>
        /// Gets bio value for the given context.
        /// </summary>
        /// <param name="context">context object with valid data.</param>
        /// <returns>TypedData object representing the returned value.</returns>
        private TypedData GetBioValue(dataFormula.Context context)
        {
            int aggType = Int32.MinValue;
            using (Sql sqlDB = new Sql())
            {
                if (sqlDB != null && sqlDB.ConnectionOpen) 
                { 
                    // The values are concatenated into the SQL after SqlSafe, not bound as
                    // parameters. A null ParName, which happens when the user variable key was
                    // missing, reaches SqlSafe as null.
                    aggType = sqlDB.ReadInt("SELECT CAST(HourlyType AS INTEGER) FROM LP WHERE FacDir = '" + dataFacility.FacilityDir(context.FacName, sqlDB).SqlSafe() + "' AND LocName = '" + context.LocName.SqlSafe() + "' AND ParName = '" + context.ParName.SqlSafe() + "'");
                }
            }

            switch (aggType)
            {
                case 0: return TypedData.Blank;
                case 1: return dataFormula.GetValue("LP(~,~)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
                case 2: return dataFormula.GetValue("M_AVG(LP(~,~),0,0,0,0)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
                case 3: return dataFormula.GetValue("D_NEXT(LP(~,~),0,0)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
                default: if (aggType >= 4) { return dataFormula.GetValue("D_LASTN(LP(~,~),0,0," + (aggType - 3) + ")", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod)); }
                    break;
            }

            return TypedData.Blank;
        }

        #endregion Data Methods

        #region Convert Methods

        /// <summary>
        /// Converts the old data to the new report source and returns if the operation was successful. 
        /// </summary>
        /// <param name="FacName">Name of the facility the old report belongs to.</param>
        /// <param name="OldSourceRecs">Collection of records that represents the old source.</param>
        /// <returns>Boolean response whether the source was updated fully or not.</returns>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            // Carries settings over from old-style source records. It returns false when there are
            // no records or when GeneralProperties or GeneralInformation is absent. Names that are
            // missing in either place are left unchanged.
            if (OldSourceRecs.Count > 0)
            {
                XmlNode genPropsNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (genPropsNode != null)
                {
                    XmlNode convPropNode;

                    convPropNode = genPropsNode.SelectSingleNode("PageSizePercent");
                    if (convPropNode != null && OldSourceRecs.ContainsName("tPercent")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("tPercent").Value; }

                    convPropNode = genPropsNode.SelectSingleNode("PageXOffset");
                    if (convPropNode != null && OldSourceRecs.ContainsName("tOffsetX")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value; }

                    convPropNode = genPropsNode.SelectSingleNode("PageYOffset");
                    if (convPropNode != null && OldSourceRecs.ContainsName("tOffsetY")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value; }

                    convPropNode = genPropsNode.SelectSingleNode("AllowComments");
                    if (convPropNode != null && OldSourceRecs.ContainsName("tRemark_")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("tRemark_").Value; }

                    convPropNode = genPropsNode.SelectSingleNode("../GeneralInformation/GroupBy");
                    if (convPropNode != null && OldSourceRecs.ContainsName("nOrderBy")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("nOrderBy").Value; }

                    convPropNode = genPropsNode.SelectSingleNode("../GeneralInformation/MonthsReported");
                    if (convPropNode != null && OldSourceRecs.ContainsName("tMonths")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("tMonths").Value; }

                    convPropNode = genPropsNode.SelectSingleNode("../GeneralInformation/DecimalPrecision");
                    if (convPropNode != null && OldSourceRecs.ContainsName("_Format"))
                    {
                        convPropNode.InnerText = "0";

                        string strDecimal = OldSourceRecs.GetRecByName("_Format").Value;
                        if (!String.IsNullOrEmpty(strDecimal))
                        {
                            // The old format string has '%', '.' and 'f' stripped out before it is
                            // parsed. A string such as "%.2f" yields 2. Anything that does not
                            // parse leaves 0.
                            strDecimal = strDecimal.Trim().Replace("%.f".ToCharArray(), null);

                            int iDecimalCnt;
                            if (Int32.TryParse(strDecimal, out iDecimalCnt)) { convPropNode.InnerText = iDecimalCnt.ToString(); }
                        }
                    }
                }
                else { return false; }

                XmlNode geInfoNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (geInfoNode != null)
                {
                    XmlNode convPropNode;

                    convPropNode = geInfoNode.SelectSingleNode("../GeneralProperties/ReportTitle");
                    if (convPropNode != null && OldSourceRecs.ContainsName("tName")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("tName").Value; }

                    convPropNode = geInfoNode.SelectSingleNode("Facility");
                    if (convPropNode != null && OldSourceRecs.ContainsName("tFacility")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("tFacility").Value; }

                    convPropNode = geInfoNode.SelectSingleNode("../GeneralProperties/BeginningPageNum");
                    if (convPropNode != null)
                    {
                        if (OldSourceRecs.ContainsName("tNumPage"))
                        {
                            string strPageNum = OldSourceRecs.GetRecByName("tNumPage").Value;
                            // Only an all-digit page number is kept. Anything else becomes empty.
                            convPropNode.InnerText = strPageNum.ContainsOnlyDigits() ? strPageNum : "";
                        }
                    }
                }
                else { return false; }

                XmlNode commNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (commNode != null)
                {
                    XmlNode convPropNode;

                    convPropNode = commNode.SelectSingleNode("Comment");
                    if (convPropNode != null && OldSourceRecs.ContainsName("_Remark")) { convPropNode.InnerText = OldSourceRecs.GetRecByName("_Remark").Value; }
                }
                else { return false; }
            }
            else { return false; }

            return true;
        }

        /// <summary>
        /// Method performs updates to the report source if needed (if RepairReportSource does not cover every needed update). Takes in an XmlDocument source,
        /// the release number for the version of this report's XML structure and returns whether the conversion was successful, plus passes an updated source.
        /// </summary>
        /// <param name="OriginalSource">XmlDocument representing the original report source to be updated.</param>
        /// <param name="releaseNum">Release version number for the version of the report that the source structure matches with.</param>
        /// <param name="UpdatedSource">XmlDocument reference to the updated report source.</param>
        /// <returns>Returns the Boolean response whether the update was successful or not.</returns>
        public override bool UpdateReportSource(XmlDocument OriginalSource, int releaseNum, out XmlDocument UpdatedSource)
        {
            if (OriginalSource == null) { throw new ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument."); }

            // A release number of 0 means a new report, so the source is returned unchanged and
            // true is reported.
            UpdatedSource = OriginalSource;

            // If the release number is not 0, then this was not a new report
            if (releaseNum > 0)
            {
                // RepairReportSource works on base.ReportSource, so a clone is set for it and then
                // cleared. The original document is not touched.
                base.ReportSource = (XmlDocument)OriginalSource.Clone();
                XmlDocument repairedReportSource = RepairReportSource();
                base.ReportSource = null;

                // Validate the report source structure
                if (releaseNum < 2401)
                {
                    try
                    {
                        XmlNode outputNode = repairedReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/GroupBy");
                        XmlNode inputNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/OrderBy");

                        if (outputNode != null && inputNode != null) { outputNode.InnerText = inputNode.InnerText; }
                        else { return false; }

                        outputNode = repairedReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/MonthsReported");
                        inputNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/MonthsReported");

                        if (outputNode != null && inputNode != null) { outputNode.InnerText = inputNode.InnerText; }
                        else { return false; }

                        outputNode = repairedReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DecimalPrecision");
                        inputNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DecimalPrecision");

                        if (outputNode != null && inputNode != null) { outputNode.InnerText = inputNode.InnerText; }
                        else { return false; }

                        outputNode = repairedReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/BeginningPageNum");
                        inputNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/BeginningPageNum");

                        if (outputNode != null && inputNode != null) { outputNode.InnerText = inputNode.InnerText; }
                        else { return false; }

                        outputNode = repairedReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/ReportTitle");
                        inputNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportName");

                        if (outputNode != null && inputNode != null) { outputNode.InnerText = inputNode.InnerText; }
                        else { return false; }

                        outputNode = repairedReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Comment");
                        inputNode = OriginalSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");

                        if (outputNode != null && inputNode != null) { outputNode.InnerText = inputNode.InnerText; }
                        else { return false; }

                        XmlNode facNode = repairedReportSource.SelectSingleNode("CyvaRix/Data/Facilities");
                        inputNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility");
                        if (inputNode != null && facNode != null)
                        {
                            // The single facility of an old source becomes one Facility entry, so
                            // that facility grouping reports it.
                            outputNode = repairedReportSource.CreateElement("Facility");
                            XmlElement facName = repairedReportSource.CreateElement("FacName");

                            facName.InnerText = inputNode.InnerText;

                            outputNode.AppendChild(facName);

                            facNode.AppendChild(outputNode);
                        }
                        else { return false; }
                    }
                    catch (Exception) { return false; }
                }

                XmlNode releaseNode = repairedReportSource.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                // The release number is set on the repaired copy only, so that later updates skip
                // the steps already applied.
                if (releaseNode != null) { releaseNode.InnerText = ReleaseNum.ToString(); }

                UpdatedSource = repairedReportSource;
            }

            return true;
        }

        #endregion Convert Methods
    }
}
