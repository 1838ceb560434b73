/*
 * Builds the BioSolids site summary report for one facility and site named in the report source
 * XML, and supplies its variables and field rows to a combit List & Label layout.
 * GetNewReportSource creates that XML, and GetVariables and the bool overload of GetFields read
 * back its Data/GeneralProperties and Data/Reporting nodes, so the element paths in all three must
 * stay matched. GetReportMap drives a print: it normalizes the dates, adds the variables, then
 * adds one row per analyte plus optional application rows, and finally rewrites TotalLorbelio.
 * DesignReport opens the layout designer with the same variables and the int overload of
 * GetFields, which returns placeholder fields. Amounts come from SQL lookups and daily sums in
 * GetReportTotalForFLP, and GetApplicationsRowDataColumns derives dry tonnage per application.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

using CyvaRix.Properties;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Each report property below is a fixed constant. GetNewReportSource writes ReportDesc,
    /// ReleaseNum and ReportEditor into the Properties node of every new report source.
    /// </summary>
    public class rptBioSiteSummary : baseReport
    {
        public override string ReportState { get { return ""; } }
        public override string ReportDesc { get { return "BioSolids Site Summary Report"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptBioSiteSummary.dll"; } }
        public override object ReportType { get { return ReportTypeBioSolids.Bio_SiteSummary; } }
        public override int ReleaseNum { get { return 2501; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }

        /// <summary>
        /// Shared between calls: GetReportMap resets it to 0, GetVariables copies its current value
        /// into the TotalLorbelio variable, and each GetFields overload overwrites it with a row
        /// count (1 for placeholder or blank output, otherwise the number of analyte rows).
        /// </summary>
        private TypedData TotalLorbelio = new TypedData(0d);

        public rptBioSiteSummary() : base() { }

        public rptBioSiteSummary(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// The order of this list gives the order of the setup pages, and each form's type name is
        /// a key in GetNavigationRegions and a case in GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            List<object> myFormsList = new List<object>();
            myFormsList.Add(new frmGeneralProperties());
            myFormsList.Add(new frmSite());
            return myFormsList;
        }

        /// <summary>
        /// Maps each setup form name to clickable regions on the 400x300 navigation image, so a
        /// click on a region can open the matching form. frmSite gets two regions and
        /// frmGeneralProperties gets one covering the whole image.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted 50 pixels to the right. For example, the first frmSite
            // rectangle runs from (72,63) to (198,140).
            int x = 50;
            Dictionary<string, Rectangle[]> prDict = new Dictionary<string, Rectangle[]>();
            prDict.Add("frmSite", new Rectangle[2] {
                                RectangleFromPoints(new Point(22 + x, 63), new Point(148 + x, 140)),
                                RectangleFromPoints(new Point(24 + x, 162), new Point(274 + x, 280)) });
            prDict.Add("frmGeneralProperties", new Rectangle[1] { RectangleFromPoints(new Point(1 + x, 1), new Point(299 + x, 399)) });
            return prDict;
        }

        /// <summary>
        /// The mouse position and report source are ignored, so the tip depends only on the page.
        /// Any page name not matched below is returned unchanged as its own tip.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string sTip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    sTip = "General Properties";
                    break;
                case "frmSite":
                    sTip = "Sites";
                    break;
            }
            return sTip;
        }

        /// <summary>
        /// Builds the default report source. Every element that GetVariables and GetFields later
        /// read with SelectSingleNode is created here, so removing one makes those reads fail with
        /// a null reference.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument xmlReportSource = new XmlDocument();
            XmlNode xElmtRoot = xmlReportSource.CreateElement("CyvaRix");
            XmlNode xElmtProps = xmlReportSource.CreateElement("Properties");

            XmlNode xElmtRptType = xmlReportSource.CreateElement("ReportType");
            xElmtRptType.InnerText = ReportDesc;
            xElmtProps.AppendChild(xElmtRptType);

            xElmtRptType = xmlReportSource.CreateElement("ReleaseNumber");
            xElmtRptType.InnerText = ReleaseNum.ToString();
            xElmtProps.AppendChild(xElmtRptType);

            XmlNode xElmtEditor = xmlReportSource.CreateElement("Editor");
            xElmtEditor.InnerText = ReportEditor;
            xElmtProps.AppendChild(xElmtEditor);

            XmlNode xElmtTemplate = xmlReportSource.CreateElement("Template");
            xElmtTemplate.InnerText = "rptBioSiteSummary.lst";
            xElmtProps.AppendChild(xElmtTemplate);

            xElmtRoot.AppendChild(xElmtProps);
            // Element values are written as strings. Page size defaults to 100 percent with zero
            // offsets, while ReportTitle, Comment and BeginningPageNum start empty.
            XmlNode xElmtData = xmlReportSource.CreateElement("Data");

            XmlNode xElmtDataGenProps = xmlReportSource.CreateElement("GeneralProperties");
            xElmtDataGenProps.AppendChild(xmlReportSource.CreateElement("ReportTitle"));
            xElmtDataGenProps.AppendChild(xmlReportSource.CreateElement("Comment"));
            XmlNode xElmtDataGenPropsPage = xmlReportSource.CreateElement("PageSizePercent");
            xElmtDataGenPropsPage.InnerText = "100";
            xElmtDataGenProps.AppendChild(xElmtDataGenPropsPage);
            xElmtDataGenPropsPage = xmlReportSource.CreateElement("PageXOffset");
            xElmtDataGenPropsPage.InnerText = "0";
            xElmtDataGenProps.AppendChild(xElmtDataGenPropsPage);
            xElmtDataGenPropsPage = xmlReportSource.CreateElement("PageYOffset");
            xElmtDataGenPropsPage.InnerText = "0";
            xElmtDataGenProps.AppendChild(xElmtDataGenPropsPage);
            xElmtDataGenProps.AppendChild(xmlReportSource.CreateElement("BeginningPageNum"));
            xElmtData.AppendChild(xElmtDataGenProps);

            // Defaults are one month reported, zero decimal places and no application list ("0").
            // FacName and LocName stay empty until the site page fills them, and until then
            // GetVariables and GetFields take their invalid-location branches.
            XmlNode xElmtDataReporting = xmlReportSource.CreateElement("Reporting");

            XmlNode xElmtReportingOpt = xmlReportSource.CreateElement("MonthsReported");
            xElmtReportingOpt.InnerText = "1";
            xElmtDataReporting.AppendChild(xElmtReportingOpt);

            xElmtDataReporting.AppendChild(xmlReportSource.CreateElement("FacName"));
            xElmtDataReporting.AppendChild(xmlReportSource.CreateElement("LocName"));
            xElmtReportingOpt = xmlReportSource.CreateElement("DecimalPrecision");
            xElmtReportingOpt.InnerText = "0";
            xElmtDataReporting.AppendChild(xElmtReportingOpt);
            xElmtReportingOpt = xmlReportSource.CreateElement("IncludeAppList");
            xElmtReportingOpt.InnerText = "0";
            xElmtDataReporting.AppendChild(xElmtReportingOpt);

            xElmtData.AppendChild(xElmtDataReporting);

            xElmtRoot.AppendChild(xElmtData);
            xmlReportSource.AppendChild(xElmtRoot);
            return xmlReportSource;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template in the "lst" folder beside the
        /// executable. This method does nothing when no report source is loaded, and it shows an
        /// error when the template file is missing.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The path is built as the executable's directory, then "lst", then the file name
                // from GetTemplate.
                string templateName = Path.Combine(Path.Combine(
                                        Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath),
                                        "lst"),
                                        GetTemplate());
                if (File.Exists(templateName))
                {
                    try
                    {
                        // Set to running state
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        // Add variables
                        LLDataItemCollection llVars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(llVars, LL);

                        // Add fields
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1), LL);

                        // Design
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, templateName);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    catch (Exception err)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                        // A user abort also aborts the List & Label print job before the error
                        // check below runs.
                        if (err is combit.ListLabel20.LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();
                        // A user abort, a license violation or a missing native entry point is
                        // swallowed without a message. Only other exceptions are shown, with
                        // backslashes in the path turned into forward slashes.
                        if (!(err is combit.ListLabel20.LL_User_Aborted_Exception || err is combit.ListLabel20.LL_LicenseViolation_Exception || err is System.EntryPointNotFoundException))
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templateName.Replace('\\', '/')), err);
                    }
                    finally
                    {
                        // Deletes the side files that share the template's base name, whether or
                        // not the design succeeded. File.Delete does not throw when such a file
                        // does not exist.
                        File.Delete(Path.ChangeExtension(templateName, ".~lst"));
                        File.Delete(Path.ChangeExtension(templateName, ".lsp"));
                        File.Delete(Path.ChangeExtension(templateName, ".lsv"));
                        File.Delete(Path.ChangeExtension(templateName, ".ll"));
                    }
                }
                else
                {
                    ErrorHandler.WriteError(
                        string.Format("{0}\tCannot print report, template file not found: {1}",
                                      DateTime.Now,
                                      templateName));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", templateName),
                                      "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Produces the data the print engine needs: the template path, the variables and every
        /// field row. Any exception is only logged, so a partly filled map can still be returned.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap prMap = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // ReportDate always moves to the first of its month, and DateTime.MinValue means
                // "use the first of the current month". A PrintDate of MinValue becomes today; any
                // other PrintDate is kept as given.
                ReportDate     = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate      = (PrintDate  == DateTime.MinValue) ? DateTime.Today : PrintDate;
                try
                {
                    string templateName = Path.Combine(Path.Combine(
                                        Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath),
                                        "lst"),
                                        GetTemplate());
                    
                    // The same template path rule as DesignReport applies here.
                    prMap.SetLSTPath(templateName);

                    // TotalLorbelio is reset before GetVariables runs, so the TotalLorbelio variable
                    // starts at 0. The real count is set by GetFields and is written back once all
                    // rows have been added.
                    TotalLorbelio = new TypedData(0);
                    prMap.AddVariables(GetVariables(ReportDate, PrintDate));

                    List<LLDataItemCollection> lstFields = new List<LLDataItemCollection>();
                    // This uses the bool overload, which returns a list of rows. The int overload
                    // returns the single placeholder row used only by the designer.
                    foreach (LLDataItemCollection fields in GetFields(ReportDate, false))
                    {
                        lstFields.Add(fields);
                    }
                    // A second pass is made only when the first returns no rows.
                    if (lstFields.Count < 1)
                    {
                        foreach (LLDataItemCollection fields in GetFields(ReportDate, true))
                        {
                            lstFields.Add(fields);
                        }
                    }
                    // Rows are added in list order: analyte rows (LineType 0) first, then any
                    // application rows (LineType 1).
                    foreach (LLDataItemCollection row in lstFields)
                    {
                        prMap.AddFieldsRow(row);
                    }
                    // TotalLorbelio is only known after GetFields has run, so it is written again here
                    // to replace the 0 that GetVariables put in earlier.
                    prMap.SetVariableValue("TotalLorbelio", TotalLorbelio.ToString());
                }
                catch (Exception e)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptBioSiteSummary::GetReportMap() - {0}", e.ToString()));
                }
            }
            return prMap;
        }

        /// <summary>
        /// Reads the general and reporting settings from the report source and adds them as
        /// variables. When the facility and site form a valid location, it also adds the site
        /// description, coordinates, area and eight tonnage totals. Every variable name is added in
        /// both branches, so the template always finds the same set.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection llVars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Report Date
            llVars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YMD));
            // Dates are passed as the first eight characters of the stamp from ToYYYYMMDDHHMM,
            // typed as a year-month-day date.
            llVars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YMD));

            // General Properties
            llVars.Add(new LLDataItem("ReportTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/ReportTitle").InnerText));
            llVars.Add(new LLDataItem("BeginningPageNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/BeginningPageNum").InnerText));
            llVars.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Comment").InnerText));

            // Reporting Properties
            int iMonths;
            // Text in MonthsReported that does not parse falls back to one month. A parsed 0 or a
            // negative value is kept and used later as the month span.
            if (!int.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonthsReported").InnerText, out iMonths))
                iMonths = 1;
            llVars.Add(new LLDataItem("MonthsReported", iMonths.ToString()));
            // IncludeAppList is passed through as raw text typed Numeric. GetFields adds
            // application rows only when this text is exactly "1".
            llVars.Add(new LLDataItem("IncludeAppList", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IncludeAppList").InnerText, combit.ListLabel20.LlFieldType.Numeric));

            // Create change-able Variables                
            llVars.Add(new LLDataItem("TotalLorbelio", TotalLorbelio.ToString().ToString(), combit.ListLabel20.LlFieldType.Numeric));

            // Report variables
            int iDecimals = 0;
            string strDecimals = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DecimalPrecision").InnerText;
            // TryParse leaves iDecimals at 0 when the text does not parse. The DecimalPrecision
            // variable below still receives the raw string.
            int.TryParse(strDecimals, out iDecimals);
            string facName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FacName").InnerText;
            string locName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LocName").InnerText;

            llVars.Add(new LLDataItem("FacName", facName));
            llVars.Add(new LLDataItem("Site", locName));
            llVars.Add(new LLDataItem("DecimalPrecision", strDecimals));

            // Get Loc description
            if (dataLocation.IsValidLocation(facName, locName))
            {
                // SiteName joins the location name and description with " - ", so a site "N1"
                // described as "North" gives "N1 - North".
                string locDesc = dataLocation.GetDescription(facName, locName);
                llVars.Add(new LLDataItem("SiteDesc", locDesc));
                llVars.Add(new LLDataItem("SiteName", locName + " - " + locDesc));

                string sLat = "";
                string sLon = "";
                string sArea = "";
                // Latitude and longitude come from the facility's _BioSite table, and the packed
                // detail record comes from its _Location table. All three queries use the same
                // @bioSiteName parameter, and the table names are built from FacilityDir.
                using (Sql sql = new Sql())
                {
                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@bioSiteName", locName, SqlDbType.NVarChar, false));
                    string sqlStr = "SELECT Latitude FROM \"" + dataFacility.FacilityDir(facName) + "_BioSite\" WHERE BioSiteName = @bioSiteName";
                    sLat = sql.ReadString(sqlStr, sqlParams);

                    sqlStr = "SELECT Longitude FROM \"" + dataFacility.FacilityDir(facName) + "_BioSite\" WHERE BioSiteName = @bioSiteName";
                    sLon = sql.ReadString(sqlStr, sqlParams);

                    sqlStr = "SELECT Detail FROM \"" + dataFacility.FacilityDir(facName) + "_Location\" " + "WHERE LocName = @bioSiteName";
                    byte[] recordByteArr = sql.ReadByteArray(sqlStr, sqlParams);

                    // The byte array is pinned so its address stays fixed while
                    // Marshal.PtrToStructure copies the bytes into a BioSiteDetail. The handle is
                    // freed right after the copy.
                    GCHandle pinnedStructure = GCHandle.Alloc(recordByteArr, GCHandleType.Pinned);
                    dataLocation.BioSiteDetail detail = (dataLocation.BioSiteDetail)Marshal.PtrToStructure(pinnedStructure.AddrOfPinnedObject(), typeof(dataLocation.BioSiteDetail));
                    pinnedStructure.Free();

                    // Only SiteArea is taken from the decoded record, and it becomes the FieldSize
                    // variable.
                    sArea = detail.SiteArea.ToString();
                }
                llVars.Add(new LLDataItem("FieldSize", sArea));
                llVars.Add(new LLDataItem("Latitude", sLat));
                llVars.Add(new LLDataItem("Longitude", sLon));

                // Each total sums daily values of one parameter from ReportDate to
                // ReportDate.AddMonths(iMonths). With iMonths 3, the window starts at the first of
                // the report month and ends at the first of the fourth month. The four "~W"
                // parameters feed the wet totals and the four without that prefix feed the dry
                // totals. Any total comes back as an empty string when the parameter is not
                // defined for the site or has no data.
                string strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, "~W_TONS", iDecimals);
                llVars.Add(new LLDataItem("TotalAppliedTonsWet", strAmount));
                strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, "~W_MTONS", iDecimals);
                llVars.Add(new LLDataItem("TotalMetricTonsWet", strAmount));
                strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, "~W_TONS_A", iDecimals);
                llVars.Add(new LLDataItem("TotalTonsAcreWet", strAmount));
                strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, "~W_MTONS_H", iDecimals);
                llVars.Add(new LLDataItem("TotalMetricTonsHectWet", strAmount));

                strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, "~TONS", iDecimals);
                llVars.Add(new LLDataItem("TotalAppliedTonsDry", strAmount));
                strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, "~MTONS", iDecimals);
                llVars.Add(new LLDataItem("TotalMetricTonsDry", strAmount));
                strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, "~TONS_A", iDecimals);
                llVars.Add(new LLDataItem("TotalTonsAcreDry", strAmount));
                strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, "~MTONS_H", iDecimals);
                llVars.Add(new LLDataItem("TotalMetricTonsHectDry", strAmount));
            }
            else
            {
                // For an invalid location, each site variable is still added, with an empty value.
                llVars.Add(new LLDataItem("SiteDesc", ""));
                llVars.Add(new LLDataItem("SiteName", ""));
                llVars.Add(new LLDataItem("FieldSize", ""));
                llVars.Add(new LLDataItem("Latitude", ""));
                llVars.Add(new LLDataItem("Longitude", ""));
                llVars.Add(new LLDataItem("TotalAppliedTonsWet", ""));
                llVars.Add(new LLDataItem("TotalMetricTonsWet", ""));
                llVars.Add(new LLDataItem("TotalTonsAcreWet", ""));
                llVars.Add(new LLDataItem("TotalMetricTonsHectWet", ""));
                llVars.Add(new LLDataItem("TotalAppliedTonsDry", ""));
                llVars.Add(new LLDataItem("TotalMetricTonsDry", ""));
                llVars.Add(new LLDataItem("TotalTonsAcreDry", ""));
                llVars.Add(new LLDataItem("TotalMetricTonsHectDry", ""));
            }

            return llVars;
        }

        /// <summary>
        /// Designer overload. When Position is -1, each field value is its name prefixed with "t",
        /// so the layout shows readable placeholders. Any other Position gives one all-blank
        /// analyte row with LineType "0".
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection llCols = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // A Position of -1 is the designer call. Each field gets a placeholder value, and
            // TotalLorbelio is set to 1 so the layout has a count to show while it is being edited.
            if (Position == -1)
            {
                // Headers
                llCols.Add(new LLDataItem("LineType", "tLineType", combit.ListLabel20.LlFieldType.Numeric));
                llCols.Add(new LLDataItem("FacName", "tFacName"));
                llCols.Add(new LLDataItem("LocName", "tLocName"));
                llCols.Add(new LLDataItem("ParName", "tParName"));
                llCols.Add(new LLDataItem("KgHect", "tKgHect"));
                llCols.Add(new LLDataItem("TotalKgHect", "tTotalKgHect"));
                llCols.Add(new LLDataItem("LbsAcre", "tLbsAcre"));
                llCols.Add(new LLDataItem("TotalLbsAcre", "tTotalLbsAcre"));
                llCols.Add(new LLDataItem("AppSum.Date", "", combit.ListLabel20.LlFieldType.Date_YMD));
                llCols.Add(new LLDataItem("AppSum.BioSolids", ""));
                llCols.Add(new LLDataItem("AppSum.Trips", ""));
                llCols.Add(new LLDataItem("AppSum.Amount", ""));
                llCols.Add(new LLDataItem("AppSum.Units", ""));
                llCols.Add(new LLDataItem("AppSum.DryTons", ""));
                llCols.Add(new LLDataItem("AppSum.DryMetricTons", ""));
                // Only this branch changes TotalLorbelio.
                TotalLorbelio = new TypedData(1);
            }
            else
            {
                // The field set and order match the rows built by the bool overload, so the
                // template sees the same field names in design and in print.
                llCols.Add(new LLDataItem("LineType", "0", combit.ListLabel20.LlFieldType.Numeric));
                llCols.Add(new LLDataItem("FacName", ""));
                llCols.Add(new LLDataItem("LocName", ""));
                llCols.Add(new LLDataItem("ParName", ""));
                llCols.Add(new LLDataItem("KgHect", ""));
                llCols.Add(new LLDataItem("TotalKgHect", ""));
                llCols.Add(new LLDataItem("LbsAcre", ""));
                llCols.Add(new LLDataItem("TotalLbsAcre", ""));
                llCols.Add(new LLDataItem("AppSum.Date", "", combit.ListLabel20.LlFieldType.Date_YMD));
                llCols.Add(new LLDataItem("AppSum.BioSolids", ""));
                llCols.Add(new LLDataItem("AppSum.Trips", ""));
                llCols.Add(new LLDataItem("AppSum.Amount", ""));
                llCols.Add(new LLDataItem("AppSum.Units", ""));
                llCols.Add(new LLDataItem("AppSum.DryTons", ""));
                llCols.Add(new LLDataItem("AppSum.DryMetricTons", ""));
            }
            return llCols;
        }

        /// <summary>
        /// Print overload. It returns one row per analyte that has a "~A" or "~H" parameter at the
        /// site, and then, when IncludeAppList is "1", one row per application in the reporting
        /// window. When the location is invalid it returns a single blank row. It also sets
        /// TotalLorbelio to the number of analyte rows, or to 1 for the blank row.
        /// </summary>
        public List<LLDataItemCollection> GetFields(DateTime ReportDate, bool EmptyRow = false)
        {
            List<LLDataItemCollection> llCols = new List<LLDataItemCollection>();

            // Report variables
            int iMonths;
            // These settings are read and defaulted the same way as in GetVariables, so both
            // methods use the same window and precision.
            if (!int.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonthsReported").InnerText, out iMonths))
                iMonths = 1;
            int iDecimals = 0;
            string strDecimals = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DecimalPrecision").InnerText;
            // A precision that cannot be parsed becomes 0 decimal places.
            int.TryParse(strDecimals, out iDecimals);
            string facName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FacName").InnerText;
            string locName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LocName").InnerText;

            // Get Loc description
            if (dataLocation.IsValidLocation(facName, locName))
            {
                // One connection is shared by the analyte lookup, the first-date lookups and the
                // application query.
                using (Sql sql = new Sql())
                {
                    // Find Analytes
                    List<string> ParNames = new List<string>();

                    // Search Bio LP
                    string facDir = dataFacility.FacilityDir(facName);
                    // AND binds tighter than OR, so this query matches either prefix for the same
                    // FacDir and LocName. Results come back sorted by the full parameter name.
                    string sqlStr = "SELECT ParName FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName LIKE '~A%' OR FacDir = @facDir AND LocName = @locName AND ParName LIKE '~H%' ORDER BY ParName";
                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.NVarChar, false),
                                                        new ZendeLiaSqlParam("@locName", locName, SqlDbType.NVarChar, false));
                    DataTable dtParNames = sql.ReadDataTable(sqlStr, sqlParams);

                    int iCount = 0;
                    // The two-character prefix is cut off and duplicates are skipped, so one
                    // analyte yields one row even when it has both prefixes. For example, rows
                    // ~ACu, ~HCu and ~HZn give the analytes Cu and Zn, in that order.
                    foreach (DataRow dr in dtParNames.Rows)
                    {
                        string strAnalyte = dr["ParName"] as string;
                        // Substring(2) needs every ParName to be at least two characters long. The
                        // LIKE patterns guarantee this, because each match starts with a
                        // two-character prefix.
                        strAnalyte = strAnalyte.Substring(2);
                        if (!ParNames.Contains(strAnalyte))
                        {
                            ParNames.Add(strAnalyte);
                        }
                    }

                    // Make fields
                    foreach (string strAnalyte in ParNames)
                    {
                        LLDataItemCollection llRow = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                        llRow.Add(new LLDataItem("LineType", "0", combit.ListLabel20.LlFieldType.Numeric));
                        llRow.Add(new LLDataItem("FacName", facName));
                        llRow.Add(new LLDataItem("LocName", locName));

                        string parName = strAnalyte;
                        // Despite their names, tlbsa holds the "~H" parameter, which feeds the
                        // kilogram-per-hectare columns, and stlbsa holds the "~A" parameter, which
                        // feeds the pound-per-acre columns.
                        string tlbsa = "~H" + strAnalyte;
                        string stlbsa = "~A" + strAnalyte;

                        // Analyte
                        llRow.Add(new LLDataItem("ParName", parName));

                        // kg per hectare
                        string strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, tlbsa, iDecimals);
                        // KgHect covers only the reporting window, from ReportDate to
                        // ReportDate.AddMonths(iMonths).
                        llRow.Add(new LLDataItem("KgHect", strAmount));

                        // total kg per hectare
                        string sqlRange = "SELECT Top 1 DateTime FROM \"" + dataFacility.FacilityDir(facName) + "_Data\" " +
                                          "WHERE LocName = @locName AND ParName = @parName ORDER BY DateTime";
                        // sqlRange finds the earliest DateTime stored for the parameter in the
                        // facility's _Data table. That date becomes the start of the cumulative
                        // total, so TotalKgHect runs from the first recorded value to the end of
                        // the reporting window.
                        SqlParams sqlParam = new SqlParams(new ZendeLiaSqlParam("@locName", locName, SqlDbType.NVarChar, false),
                                                           new ZendeLiaSqlParam("@parName", tlbsa, SqlDbType.NVarChar, false));
                        string range = sql.ReadString(sqlRange, sqlParam);
                        strAmount = GetReportTotalForFLP(StringEx.ToDateTime(range), ReportDate.AddMonths(iMonths), facName, locName, tlbsa, iDecimals);
                        llRow.Add(new LLDataItem("TotalKgHect", strAmount));

                        // lbs per acre
                        strAmount = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), facName, locName, stlbsa, iDecimals);
                        llRow.Add(new LLDataItem("LbsAcre", strAmount));

                        // total lbs per acre
                        sqlParam = new SqlParams(new ZendeLiaSqlParam("@locName", locName, SqlDbType.NVarChar, false),
                                                 new ZendeLiaSqlParam("@parName", stlbsa, SqlDbType.NVarChar, false));
                        // The same earliest-date query is run again, now for the "~A" parameter,
                        // so the cumulative pound-per-acre total has its own start date.
                        range = sql.ReadString(sqlRange, sqlParam);
                        strAmount = GetReportTotalForFLP(StringEx.ToDateTime(range), ReportDate.AddMonths(iMonths), facName, locName, stlbsa, iDecimals);
                        llRow.Add(new LLDataItem("TotalLbsAcre", strAmount));

                        // Setup fields for BioApp row
                        llRow.Add(new LLDataItem("AppSum.Date", "", combit.ListLabel20.LlFieldType.Date_YMD));
                        // Application columns stay blank on analyte rows. Every row carries the
                        // same field set, and the template tells the two row kinds apart by
                        // LineType.
                        llRow.Add(new LLDataItem("AppSum.BioSolids", ""));
                        llRow.Add(new LLDataItem("AppSum.Trips", ""));
                        llRow.Add(new LLDataItem("AppSum.Amount", ""));
                        llRow.Add(new LLDataItem("AppSum.Units", ""));
                        llRow.Add(new LLDataItem("AppSum.DryTons", ""));
                        llRow.Add(new LLDataItem("AppSum.DryMetricTons", ""));

                        // Final
                        llCols.Add(llRow);
                        iCount++;
                    }

                    // Only analyte rows are counted. Application rows added below do not change
                    // TotalLorbelio.
                    TotalLorbelio = new TypedData(iCount);

                    // then BioApp
                    if (ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IncludeAppList").InnerText.Equals("1"))
                    {
                        // The application window ends on the first of the month iMonths after
                        // ReportDate, with at least one month. For example, iMonths 0 or 1 both
                        // end at the first of the next month.
                        DateTime EndDate = DateTimeEx.FirstOfMonth(ReportDate.AddMonths(iMonths < 1 ? 1 : iMonths));
                        // The facility name is written into the SELECT as a literal FacName column
                        // on every row, and the table name comes from facDir. Rows are sorted by
                        // biosolid, then by date.
                        sqlStr = string.Format("SELECT '{1}' as FacName, \"Date\", BioSiteName, BioSolid, Trips, Applied, AppliedType, "
                                               + "AppliedBy, Remarks, MethodType "
                                               + "FROM \"{0}_BioApp\" WHERE BioSiteName = @bioSiteName AND "
                                               + "\"Date\" >= @StartDate AND \"Date\" < @EndDate ORDER BY BioSolid, \"Date\"", facDir, StringEx.SqlSafe(facName));
                        // Start and end are sent as eight-digit year-month-day text. Because the
                        // text has a fixed width, comparing it as text gives the same order as
                        // comparing the dates, which makes the window start-inclusive and
                        // end-exclusive.
                        sqlParams = new SqlParams(new ZendeLiaSqlParam("@bioSiteName", locName, SqlDbType.NVarChar, false),
                                                  new ZendeLiaSqlParam("@StartDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), SqlDbType.NVarChar, false),
                                                  new ZendeLiaSqlParam("@EndDate", DateTimeEx.ToYYYYMMDDHHMM(EndDate).Substring(0, 8), SqlDbType.NVarChar, false));
                        DataTable dt = sql.ReadDataTable(sqlStr, sqlParams);
                        // Each application becomes one LineType 1 row.
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                llCols.Add(GetApplicationsRowDataColumns(dr, iDecimals));
                            }
                        }
                        else
                        {
                            // When there are no applications, one blank LineType 1 row is added in
                            // their place.
                            llCols.Add(GetApplicationsRowDataColumns(null, iDecimals));
                        }
                    }
                }
            }
            else
            {
                // For an invalid location, one blank analyte row with empty text fields keeps the
                // field set that the template expects.
                LLDataItemCollection llRow = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                llRow.Add(new LLDataItem("LineType", "0", combit.ListLabel20.LlFieldType.Numeric));
                llRow.Add(new LLDataItem("FacName", ""));
                llRow.Add(new LLDataItem("LocName", ""));
                llRow.Add(new LLDataItem("ParName", ""));
                llRow.Add(new LLDataItem("KgHect", ""));
                llRow.Add(new LLDataItem("TotalKgHect", ""));
                llRow.Add(new LLDataItem("LbsAcre", ""));
                llRow.Add(new LLDataItem("TotalLbsAcre", ""));
                llRow.Add(new LLDataItem("AppSum.Date", "", combit.ListLabel20.LlFieldType.Date_YMD));
                llRow.Add(new LLDataItem("AppSum.BioSolids", ""));
                llRow.Add(new LLDataItem("AppSum.Trips", ""));
                llRow.Add(new LLDataItem("AppSum.Amount", ""));
                llRow.Add(new LLDataItem("AppSum.Units", ""));
                llRow.Add(new LLDataItem("AppSum.DryTons", ""));
                llRow.Add(new LLDataItem("AppSum.DryMetricTons", ""));
                llCols.Add(llRow);
                // The blank row counts as one, so the count is never 0 on this path.
                TotalLorbelio = new TypedData(1);
            }
            return llCols;
        }

        /// <summary>
        /// Returns the daily sum of one parameter, from beginDate up to endDate, as text rounded to
        /// dec places. It returns an empty string when the parameter is not defined for the
        /// facility and location, or when the sum is blank.
        /// </summary>
        private string GetReportTotalForFLP(DateTime beginDate, DateTime endDate, string facName, string locName, string parName, int dec)
        {
            string strAmount = "";
            
            if(dataLP.IsValidLP(facName, locName, parName))
            {
                // The context starts at beginDate, and PriorTo sets where summing stops.
                dataFormula.Context dataContext = new dataFormula.Context(facName, locName, parName, beginDate, TypedData.GenericMethod.Default, false);
                dataContext.PriorTo = endDate;
                // A daily TypedDataArray is built over the context, and Sum reduces it to one
                // value.
                TypedData dataValue = new TypedDataArray(dataData.Range.Daily, dataContext, true, true).Sum();
                dataValue.DecimalPlaces = dec;
                // A blank sum gives an empty string rather than a zero, so the report shows
                // nothing for parameters with no data.
                strAmount = (dataValue.IsBlank()) ? "" : dataValue.ToString();
            }
            return strAmount;
        }

        /// <summary>
        /// Builds one application row. The analyte columns are blanked, LineType is "1", and a null
        /// row yields an all-blank placeholder.
        /// </summary>
        private LLDataItemCollection GetApplicationsRowDataColumns(DataRow row, int iDecimals)
        {
            LLDataItemCollection llCols = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // LineType 1 marks this row as an application row, as opposed to the LineType 0
            // analyte rows.
            llCols.Add(new LLDataItem("LineType", "1", combit.ListLabel20.LlFieldType.Numeric));
            llCols.Add(new LLDataItem("FacName", ""));
            llCols.Add(new LLDataItem("LocName", ""));
            llCols.Add(new LLDataItem("ParName", ""));
            llCols.Add(new LLDataItem("KgHect", ""));
            llCols.Add(new LLDataItem("TotalKgHect", ""));
            llCols.Add(new LLDataItem("LbsAcre", ""));
            llCols.Add(new LLDataItem("TotalLbsAcre", ""));
            // The null placeholder is used when the application query returns no rows.
            if (row == default(DataRow))
            {
                llCols.Add(new LLDataItem("AppSum.Date", "", combit.ListLabel20.LlFieldType.Date_YMD));
                llCols.Add(new LLDataItem("AppSum.BioSolids", ""));
                llCols.Add(new LLDataItem("AppSum.Trips", ""));
                llCols.Add(new LLDataItem("AppSum.Amount", ""));
                llCols.Add(new LLDataItem("AppSum.Units", ""));
                llCols.Add(new LLDataItem("AppSum.DryTons", ""));
                llCols.Add(new LLDataItem("AppSum.DryMetricTons", ""));
            }
            else
            {
                // Setup columns
                llCols.Add(new LLDataItem("FacName", (string)row["FacName"]));
                // Date is kept as the stored text for the report column, and it is also parsed
                // into appDate so the biosolid property lookups run at the application date.
                string strDate = (string)row["Date"];
                DateTime appDate = StringEx.ToDateTime(strDate);
                llCols.Add(new LLDataItem("AppSum.Date", strDate, combit.ListLabel20.LlFieldType.Date_YMD));
                string strBioSolid = (string)row["BioSolid"];
                // These casts unbox directly to short, so they need MethodType and AppliedType to
                // arrive as 16-bit integers. DBNull or any other numeric type throws
                // InvalidCastException.
                short methodType = (short)row["MethodType"];
                TypedData trips = new TypedData(row["Trips"]);
                TypedData amount = new TypedData(row["Applied"]);
                amount.DecimalPlaces = iDecimals;
                dataBioApp.BioApplicationType bappType = (dataBioApp.BioApplicationType)((short)row["AppliedType"]);

                // Find Total Solids %
                string strPar = null;
                // Both parameter names come from the userVars.ParNames map. When a key is missing,
                // TryGetValue leaves the name null.
                userVars.ParNames.TryGetValue("Par70318", out strPar);
                string strParSpec = null;
                userVars.ParNames.TryGetValue("Par72013", out strParSpec);
                // Specific gravity is read for the biosolid at the application date. A blank
                // result becomes 1, so volume units are converted as if the material weighed the
                // same as water.
                TypedData specGrav = GetBioValue(new dataFormula.Context((string)row["FacName"], strBioSolid, strParSpec, appDate, TypedData.GenericMethod.Default));
                if (specGrav.IsBlank())
                {
                    specGrav = new TypedData(1);
                }
                // The total solids value is divided by 100 to turn a percentage into a fraction. A
                // blank result becomes 1, so dry tons then equal wet tons.
                TypedData totalSolids = GetBioValue(new dataFormula.Context((string)row["FacName"], strBioSolid, strPar, appDate, TypedData.GenericMethod.Default))/100;
                if (totalSolids.IsBlank())
                {
                    totalSolids = new TypedData(1);
                }

                // Convert Amount to short tons
                TypedData dAmountTons = GetCalcAppliedTons((short)row["AppliedType"], amount, specGrav);
                // double \ short tons
                TypedData dryTons = trips * dAmountTons * totalSolids;
                // Dry tons are trips times short tons per trip times the solids fraction. For
                // example, 3 trips of 10 short tons at 20% solids give 3 * 10 * 0.2 = 6.
                dryTons.DecimalPlaces = iDecimals;
                // 0.90718 converts short tons to metric tons, so 6 dry short tons give 5.44308,
                // which is then limited to iDecimals places.
                TypedData dryMetricTons = dryTons * 0.90718;
                dryMetricTons.DecimalPlaces = iDecimals;
                // double \ metric tons

                llCols.Add(new LLDataItem("AppSum.BioSolids", strBioSolid));
                // Blank values are written as empty strings rather than as the TypedData text
                // form. The units column shows the enum description for the AppliedType code.
                llCols.Add(new LLDataItem("AppSum.Trips", (trips.IsBlank()) ? "" : trips.ToString()));
                llCols.Add(new LLDataItem("AppSum.Amount", (amount.IsBlank()) ? "" : amount.ToString()));
                llCols.Add(new LLDataItem("AppSum.Units", EnumEx.GetDescription(bappType)));
                llCols.Add(new LLDataItem("AppSum.DryTons", (dryTons.IsBlank()) ? "" : dryTons.ToString()));
                llCols.Add(new LLDataItem("AppSum.DryMetricTons", (dryMetricTons.IsBlank()) ? "" : dryMetricTons.ToString()));
            }
            return llCols;
        }

        /// <summary>
        /// Converts an applied amount to short tons according to the AppliedType code. Volume units
        /// go through weight using specGravity, and a code outside 0-6 returns Blank.
        /// </summary>
        private TypedData GetCalcAppliedTons(int appliedType, TypedData applied, TypedData specGravity)
        {
            // Change value of tons / applied to tons, from all types
            TypedData oTons = TypedData.Blank;
            // The multi-step formulas use 8.34 pounds per gallon, 0.45359 kilograms per pound and
            // 2000 pounds per short ton.
            switch (appliedType)
            {
                case 0: // Short tons
                    oTons = applied;
                    break;
                case 1: // Pounds
                    // For example, 5000 pounds gives 2.5 short tons.
                    oTons = applied / 2000;
                    break;
                // For example, 1000 gallons at specific gravity 1 gives 1000 * 8.34 / 2000 = 4.17
                // short tons.
                case 2: // Gallons - with weight
                    oTons = applied * specGravity * 8.34 / 2000;
                    break;
                // Dividing by 0.45359 and then by 2 is the same as turning 1000 kilograms into
                // pounds and dividing by 2000, so 1 metric ton gives about 1.1023 short tons.
                case 3: // Metric tons
                    oTons = applied / 0.45359 / 2;
                    break;
                // Kilograms become pounds through 0.45359 and then short tons through 2000, so
                // 1000 kilograms gives about 1.1023.
                case 4: // Kilograms
                    oTons = applied / 0.45359 / 2000;
                    break;
                // Liters times specific gravity are treated as kilograms, then converted like the
                // kilogram case.
                case 5: // Liters - with weight
                    oTons = applied * specGravity / 0.45359 / 2000;
                    break;
                // A cubic yard is 27 cubic feet. dataFormula.CUFT_GAL then moves the value to the
                // gallon scale, after which the gallon formula applies.
                case 6: // Cubic yards - with weight
                    oTons = applied * specGravity * 27 * dataFormula.CUFT_GAL * 8.34 / 2000;
                    break;
            }
            return oTons;
        }

        /// <summary>
        /// Looks up the HourlyType of the LP entry for the context's facility, location and
        /// parameter, and picks a formula by that value. It then evaluates the formula in a new
        /// context with the same facility, location, parameter, date and data method.
        /// </summary>
        private TypedData GetBioValue(dataFormula.Context context)
        {
            // int.MinValue stays in place when the connection is not open. It then falls to the
            // default branch and gives Blank.
            int iHourlyType = int.MinValue;
            using (Sql sql = new Sql())
            {
                // The names are inserted into the query as text after SqlSafe, rather than sent as
                // parameters.
                if (sql != null && sql.ConnectionOpen)
                {
                    string sqlStr = "SELECT CAST(HourlyType AS INTEGER) FROM LP "
                                    + "WHERE FacDir = '" + dataFacility.FacilityDir(context.FacName, sql).SqlSafe() + "' AND "
                                    + "LocName = '" + context.LocName.SqlSafe() + "' AND "
                                    + "ParName = '" + context.ParName.SqlSafe() + "'";
                    iHourlyType = sql.ReadInt(sqlStr);
                }
            }
            // 0 returns Blank, 1 reads the value directly with LP(~,~), 2 wraps it in M_AVG, and 3
            // wraps it in D_NEXT.
            switch(iHourlyType)
            {
                case 0:
                    return TypedData.Blank;
                case 1:
                    return dataFormula.GetValue("LP(~,~)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
                case 2:
                    return dataFormula.GetValue("M_AVG(LP(~,~),0,0,0,0)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
                case 3:
                    return dataFormula.GetValue("D_NEXT(LP(~,~),0,0)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
                default:
                    // From 4 upward the last argument of D_LASTN is HourlyType minus 3, so 4 gives
                    // 1 and 6 gives 3. Negative values return Blank.
                    if (iHourlyType >= 4)
                        return dataFormula.GetValue("D_LASTN(LP(~,~),0,0," + (iHourlyType - 3).ToString() + ")", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
                    return TypedData.Blank;
            }   
        }

        /// <summary>
        /// Reports success for any input without reading FacName or OldSourceRecs and without
        /// changing anything.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return true;
        }
    }
}
