/*
 * Produces a biosolids site limit report that compares accumulated parameter values at biosolids
 * sites against federal, state and local limits, and flags rows that violate a limit or pass its
 * warning level. An XML report source holds the settings: GetNewReportSource builds its default
 * shape, ConvertReport fills it from older name/value records, and UpdateReportSource moves older
 * layouts to the current one. GetReportMap reads those settings, resets the violation and warning
 * counters, and gathers the variables and the field rows. It calls GetFields once for each
 * configured section, or GetFieldsAllSites once for each facility when no section exists. The
 * counters are instance state that both field builders increment, so the total variables are
 * written only after every row is built, and DesignReport supplies the same variable and field
 * names to the layout designer.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    // Biosolids site limit report
    public class rptBioLimit : ZendeLia.baseReport
    {
        #region Report Properties
        // Defines this report's state of development: ( '','Alpha','Beta',...)
        public override string ReportState { get { return ""; } }

        // Defines this report's description to be used in the main list of available reports.
        public override string ReportDesc { get { return "BioSolids Limit Report"; } }

        // Defines which "group" this report should be catagorized in: ("",""...)
        public override string ReportGroup { get { return ""; } }

        // Defines the file that is used to design this report's layout.
        public override string ReportEditor { get { return "rptBioLimit.dll"; } }

        // Defines which program this report shows up in
        public override object ReportType { get { return ReportTypeBioSolids.Bio_Limit; } }

        // Defines the release number for each report.
        public override int ReleaseNum { get { return 2501; } }

        // Defines whether the report is a custom report
        public override bool IsCustom { get { return false; } }

        // Defines where the report is a list style layout.
        public override bool IsListStyle { get { return false; } }
        #endregion

        #region Report Navigation
        // Returns the size of the navigation image.
        public override System.Drawing.Size NavImageSize { get { return new Size(400, 300); } }

        // Returns the bytes of the guidance resource information
        public override Byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }

        // Returns the image of the navigation window
        public override System.Drawing.Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }
        #endregion

        /// <summary>
        /// Running count of rows flagged as violations during one report build. GetFields and
        /// GetFieldsAllSites each add 1 for every violation row. GetReportMap resets it to 0 before
        /// building and writes it into the TotalVio variable once all rows exist.
        /// </summary>
        private TypedData TotalVio = new TypedData(0.0);
        /// <summary>
        /// Running count of warning rows, kept the same way as TotalVio. A row that is already a
        /// violation is never counted here as well, so each row adds to at most one of the two
        /// totals.
        /// </summary>
        private TypedData TotalWarn = new TypedData(0.0);

        public rptBioLimit()
        { }

        /// <summary>
        /// Passes InitListLabel through to the base report constructor unchanged; nothing else is
        /// set up here.
        /// </summary>
        public rptBioLimit(bool InitListLabel)
            : base(InitListLabel)
        { }

        public override List<object> GetSetupDialogs()
        {
            // The two setup pages, general properties and site selection. Their type names are the
            // keys used by GetNavigationRegions and GetToolTip, so renaming a form means updating
            // those strings too.
            return new List<object>() { new frmGeneralProperties(), new frmSite() };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            Dictionary<string, Rectangle[]> navigationRects = new Dictionary<string, Rectangle[]>();

            // Horizontal shift added to the x coordinates of every region below. For example, the
            // site region spans x 57 to 339 instead of 7 to 289, while its y values are left as
            // written.
            int adjustX = 50;

            // Clickable area of the navigation image that opens the site selection page.
            navigationRects.Add("frmSite", new Rectangle[]
                { RectangleFromPoints(new Point(7 + adjustX, 75), new Point(289 + adjustX, 351)) });

            // Clickable area for the general properties page, from (51, 1) to (349, 399). It
            // encloses the whole site region above.
            navigationRects.Add("frmGeneralProperties", new Rectangle[]
                { RectangleFromPoints(new Point(1 + adjustX, 1), new Point(299 + adjustX, 399)) });

            return navigationRects;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Starts as the page name itself, so a page not named in the switch shows its raw name
            // as the tip. ReportSource and MousePosition are not consulted.
            string retval = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    retval = "General Properties";
                    break;
                case "frmSite":
                    retval = "Sites";
                    break;
            }

            return retval;
        }

        public override XmlDocument GetNewReportSource()
        {
            // Builds the empty report source that every new report starts from. The element names
            // and CyvaRix/Data/... paths created here are the ones GetVariables, GetFields,
            // GetFieldsAllSites and ConvertReport read with SelectSingleNode. Most of those reads
            // take InnerText with no null check, so renaming or dropping an element here makes
            // them throw.
            XmlDocument retval = new XmlDocument();

            XmlNode rootNode = retval.CreateElement("CyvaRix");

            // The Properties block records the report description, the release number, the editor
            // file and the layout file name alongside the data.
            XmlNode propertiesNode = retval.CreateElement("Properties");
            XmlNode theNode = retval.CreateElement("ReportType");
            theNode.InnerText = ReportDesc;
            propertiesNode.AppendChild(theNode);
            theNode = retval.CreateElement("ReleaseNumber");
            theNode.InnerText = this.ReleaseNum.ToString();
            propertiesNode.AppendChild(theNode);
            theNode = retval.CreateElement("Editor");
            theNode.InnerText = ReportEditor;
            propertiesNode.AppendChild(theNode);
            theNode = retval.CreateElement("Template");
            // Name of the layout file kept with the source. DesignReport and GetReportMap look for
            // their layout in an lst folder beside the executable.
            theNode.InnerText = "rptBioLimit.lst";
            propertiesNode.AppendChild(theNode);

            rootNode.AppendChild(propertiesNode);

            XmlNode dataNode = retval.CreateElement("Data");
            XmlNode generalNode = retval.CreateElement("GeneralProperties");
            // ReportTitle and Comment start empty; GetVariables passes them to the layout as the
            // ReportName and Comment variables.
            generalNode.AppendChild(retval.CreateElement("ReportTitle"));
            generalNode.AppendChild(retval.CreateElement("Comment"));
            // Page scaling starts at 100 percent with zero X and Y offsets. ConvertReport
            // overwrites these from the tPercent, tOffsetX and tOffsetY records.
            XmlNode pageNode = retval.CreateElement("PageSizePercent");
            pageNode.InnerText = "100";
            generalNode.AppendChild(pageNode);
            pageNode = retval.CreateElement("PageXOffset");
            pageNode.InnerText = "0";
            generalNode.AppendChild(pageNode);
            pageNode = retval.CreateElement("PageYOffset");
            pageNode.InnerText = "0";
            generalNode.AppendChild(pageNode);
            // BeginningPageNum starts empty. ConvertReport keeps a converted value only when it is
            // made of digits.
            generalNode.AppendChild(retval.CreateElement("BeginningPageNum"));

            dataNode.AppendChild(generalNode);

            XmlNode reportingNode = retval.CreateElement("Reporting");
            XmlNode tempNode = retval.CreateElement("LessThanType");
            // Stored as text and handed to ReportHelpers.GetGenericMethod by the field builders to
            // choose how less-than values are treated.
            tempNode.InnerText = "0x0FFF0F3F";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("DecimalPrecision");
            // Default precision of 0 makes GetFields format values with "f0". GetFieldsAllSites
            // takes its precision from the LP table instead.
            tempNode.InnerText = "0";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("Limits");
            // Every flag in this block is stored as "1" or "0". The readers compare with
            // Equals("1"), so any other text, including an empty string, counts as off.
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("Warnings");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("AccumSum");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("YearSum");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("MonthSum");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("SoilSample");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            // The five calculation-type flags. GetFields orders them as AccumSum, YearSum,
            // MonthSum, SoilSample, QuarterSum in its calcType array, which differs from the order
            // they are written here.
            tempNode = retval.CreateElement("QuarterSum");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            // Agency flags. The field builders query limits only for agencies whose flag is "1".
            tempNode = retval.CreateElement("Federal");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("State");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("Local");
            tempNode.InnerText = "1";
            reportingNode.AppendChild(tempNode);
            tempNode = retval.CreateElement("NotInService");
            // NotInService takes "0", "1" or "2". With "0" an out-of-service site is treated like
            // any other. With "1" it gets one row marked Not In Service, and with "2" one row with
            // blank agency text.
            tempNode.InnerText = "0";
            reportingNode.AppendChild(tempNode);

            dataNode.AppendChild(reportingNode);

            // Sections starts empty. With no Section children, GetReportMap reports every
            // biosolids site of every facility.
            dataNode.AppendChild(retval.CreateElement("Sections"));

            rootNode.AppendChild(dataNode);

            retval.AppendChild(rootNode);

            return retval;
        }

        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            // Stays null when there is no report source or no FLP, and the catch also returns null
            // if building throws.
            XmlNode retval = null;
            if (base.ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    String facName = FLPToCreate.FacName;
                    String locName = FLPToCreate.LocName;
                    // The Section element is created in ReportSource but not attached to it; the
                    // caller appends it, as ConvertReport does under CyvaRix/Data/Sections. Its
                    // FacName and LocName children are what GetFields reads for each section.
                    retval = base.ReportSource.CreateElement("Section");
                    XmlNode newNode = null;
                    newNode = base.ReportSource.CreateElement("FacName");
                    newNode.InnerText = facName;
                    retval.AppendChild(newNode);
                    newNode = base.ReportSource.CreateElement("LocName");
                    newNode.InnerText = locName;
                    retval.AppendChild(newNode);
                }
                catch
                {
                    return null;
                }
            }
            return retval;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing at all without a report source: no dialog and no error message.
            if (base.ReportSource != null)
            {

                // The layout path is the executable's directory, then an lst folder, then the name
                // returned by GetTemplate.
                string templateFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath),
                                                             "lst"), GetTemplate());
                // A missing layout file skips the designer, logs the path, and tells the user
                // which file was expected.
                if (System.IO.File.Exists(templateFile))
                {
                    try
                    {
                        // The wait cursor is set before the data definitions are built. It is
                        // reset both after the designer closes and in the catch, so a failure does
                        // not leave it spinning.
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        // Sample variables covering the current month up to today. The designer
                        // needs the variable names and types, and these dates give them plausible
                        // values.
                        ZendeLia.LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(variables, base.LL);

                        // SectionNumber -1 is used to ask for the blank row that carries every
                        // field name and type with empty values.
                        List<ZendeLia.LLDataItemCollection> tempColls = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1);
                        // Each collection is registered separately so the designer sees every
                        // field the printed report can fill.
                        foreach (ZendeLia.LLDataItemCollection coll in tempColls)
                        {
                            AddFieldsToLL(coll, base.LL);
                        }

                        //Open the layout designer
                        ((combit.ListLabel20.ListLabel)base.LL).Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + ReportDesc,
                                                     combit.ListLabel20.LlProject.List, templateFile);


                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;

                        // A user abort ends the print job through LlPrintAbort. Abort, license
                        // violation and missing entry point exceptions are not shown to the user.
                        // Any other error is shown with the template path written with forward
                        // slashes.
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception) { ((combit.ListLabel20.ListLabel)base.LL).Core.LlPrintAbort(); }
                        if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) &&
                            !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) &&
                            !(ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templateFile.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Runs whether the designer succeeded or failed, removing the side files
                        // that share the layout's base name with extensions .~lst, .lsp, .lsv and
                        // .ll. File.Delete does not throw when a file is absent, so missing side
                        // files are fine.
                        System.IO.File.Delete(Path.ChangeExtension(templateFile, ".~lst"));
                        System.IO.File.Delete(Path.ChangeExtension(templateFile, ".lsp"));
                        System.IO.File.Delete(Path.ChangeExtension(templateFile, ".lsv"));
                        System.IO.File.Delete(Path.ChangeExtension(templateFile, ".ll"));
                    }
                }
                else
                {
                    // Logs the missing path with a timestamp and a tab separator, then shows the
                    // same path in a dialog.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templateFile));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", templateFile), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the printable data set. ReportDate is moved to the first of its month (today's
        /// month when unset), and PrintDate defaults to today. Any failure is logged and no map is
        /// returned, so the caller shows the fetch as failed.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created before the source check, so a report with no source returns an
            // empty map rather than null. Null is returned only when an exception is caught.
            ReportMap retval = new ReportMap(base.ReportName);

            if (base.ReportSource != null)
            {
                // A date inside a month becomes the first of that month. The row builders then set
                // PriorTo one month later, so each formula covers exactly that calendar month.
                if (ReportDate == DateTime.MinValue) { ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today); }
                else { ReportDate = DateTimeEx.FirstOfMonth(ReportDate); }
                if (PrintDate == DateTime.MinValue) { PrintDate = DateTime.Today; }
                try
                {
					string templateFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath),
                                                             		"lst"), GetTemplate());
                    // Points the map at the same layout path that DesignReport uses.
                    retval.SetLSTPath(templateFile);

                    // Both counters are reset before any rows are built, so calling GetReportMap
                    // again on the same instance does not carry totals over from an earlier build.
                    TotalVio = new TypedData(0.0);
                    TotalWarn = new TypedData(0.0);

                    // At this point the TotalVio and TotalWarn variables hold 0. They are replaced
                    // after the rows are counted.
                    retval.AddVariables(GetVariables(ReportDate, PrintDate));

                    // The number of configured sections decides between per-section rows and rows
                    // for every site of every facility.
                    int sections = base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    List<ZendeLia.LLDataItemCollection> fields = new List<LLDataItemCollection>();

                    if (sections > 0)
                    {
                        // GetFields is called once per zero-based section index in document order,
                        // so rows appear in the same order as the sections.
                        for (int i = 0; i < sections; i++)
                        {
                            List<ZendeLia.LLDataItemCollection> tempColls = GetFields(ReportDate, i);
                            foreach (ZendeLia.LLDataItemCollection coll in tempColls)
                            {
                                fields.Add(coll);
                            }
                        }
                    }
                    else
                    {
                        // With no sections, every facility in the Facility table is reported
                        // through GetFieldsAllSites using its FacName. Rows follow the order the
                        // query returns the facilities.
                        using (Sql sql = new Sql())
                        {
                            DataTable facTbl = sql.ReadDataTable("SELECT Directory, FacName FROM Facility");
                            foreach (DataRow row in facTbl.Rows)
                            {
                                // FacName is read with an as-cast, so a NULL name arrives as null
                                // in GetFieldsAllSites.
                                List<LLDataItemCollection> siteRows = GetFieldsAllSites(ReportDate, row["FacName"] as String);
                                foreach (LLDataItemCollection item in siteRows) { fields.Add(item); }
                            }
                        }
                    }

                    // Reached only when no row was built at all, for example when no selected
                    // agency has limits. GetFields(-1) then supplies the blank row.
                    if (fields.Count < 1)  //This is a just in case, but if it's hit then the report will have one empty row.
                    {
                        List<ZendeLia.LLDataItemCollection> tempColls = GetFields(ReportDate, -1);
                        foreach (ZendeLia.LLDataItemCollection coll in tempColls)
                        {
                            fields.Add(coll);
                        }
                    }

                    // Rows are added to the map in the order they were built.
                    foreach (ZendeLia.LLDataItemCollection coll in fields)
                    {
                        retval.AddFieldsRow(coll);
                    }

                    // Written only after all rows are built, because the field builders increment
                    // the counters while flagging rows. For example, two violation rows and one
                    // warning row leave TotalVio at 2 and TotalWarn at 1.
                    retval.SetVariableValue("TotalVio", TotalVio.ToString());
                    retval.SetVariableValue("TotalWarn", TotalWarn.ToString());
                }
                catch (Exception e)
                {
                    // Any failure is logged with the full exception text. Returning null tells the
                    // caller the fetch failed.
                    ZendeLia.ErrorHandler.WriteError(String.Format("Error in rptBioLimit::GetReportMap() - {0}", e.ToString()));
                    retval = null;
                }
            }
            return retval;
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.LLDataItemCollection retval = new ZendeLia.LLDataItemCollection(LLDataItemCollectionType.Variables);
            // The date is taken as the first eight characters of its YYYYMMDDHHMM text, which is
            // the year, month and day part, and is passed as a date field.
            retval.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_Yyyymmdd));
            retval.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_Yyyymmdd));
            // These reads take InnerText straight from the source, so a missing element throws.
            // Under GetReportMap that throw lands in its catch.
            retval.Add(new LLDataItem("ReportName", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/ReportTitle").InnerText));
            retval.Add(new LLDataItem("BeginningPageNum", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/BeginningPageNum").InnerText));
            // Limits and Warnings go to the layout as numeric text and are also kept here to
            // derive LimOrVal.
            String limits = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Limits").InnerText;
            retval.Add(new LLDataItem("Limits", limits, combit.ListLabel20.LlFieldType.Numeric));
            String warnings = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Warnings").InnerText;
            retval.Add(new LLDataItem("Warnings", warnings, combit.ListLabel20.LlFieldType.Numeric));
            // LimOrVal is "Limits" when either flag is "1" and "Values" otherwise. The field
            // builders apply the same rule to the agency heading text.
            retval.Add(new LLDataItem("LimOrVal", ((limits.Equals("1") || warnings.Equals("1")) ? "Limits" : "Values")));
            // Gives the current counter values. In GetReportMap these are 0 and are overwritten
            // later. In DesignReport they are whatever the last build on this instance left.
            retval.Add(new LLDataItem("TotalVio", TotalVio.ToString()));
            retval.Add(new LLDataItem("TotalWarn", TotalWarn.ToString()));
            retval.Add(new LLDataItem("Comment", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Comment").InnerText));
            // Sections is the count of Section nodes, passed as a numeric variable.
            retval.Add(new LLDataItem("Sections", base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count.ToString(), combit.ListLabel20.LlFieldType.Numeric));

            return retval;
        }

        /// <summary>
        /// Builds the rows for one zero-based section index. It returns a blank row when no section
        /// node is found. For an out-of-service site with NotInService set to 1 or 2, it returns a
        /// single status row. Otherwise it returns one row per selected site-limit record across
        /// the selected agencies. Flagged rows add to TotalVio and TotalWarn.
        /// </summary>
        public List<LLDataItemCollection> GetFields(DateTime ReportDate, Int32 SectionNumber)
        {
            List<LLDataItemCollection> retval = new List<LLDataItemCollection>();

            XmlNodeList tempNodes = base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
            // An empty section list gives null without indexing, which leads to the blank row.
            XmlNode tempNode = (tempNodes.Count == 0) ? null : tempNodes[SectionNumber];

            if (tempNode == null)  //If there is not report source defined then the sections will be one empty row.
            {
                // Each kind of row this method builds carries the same nineteen field names, so a
                // layout can refer to any of them on every row. Only InService and IncludeOOS are
                // typed numeric.
                LLDataItemCollection fields = new ZendeLia.LLDataItemCollection(LLDataItemCollectionType.Fields);
                fields.Add(new LLDataItem("InService", "", combit.ListLabel20.LlFieldType.Numeric));
                fields.Add(new LLDataItem("IncludeOOS", "", combit.ListLabel20.LlFieldType.Numeric));
                fields.Add(new LLDataItem("FacName", ""));
                fields.Add(new LLDataItem("LocName", ""));
                fields.Add(new LLDataItem("LocDesc", ""));
                fields.Add(new LLDataItem("LocArea", ""));
                fields.Add(new LLDataItem("ParName", ""));
                fields.Add(new LLDataItem("AgencyStr", ""));
                fields.Add(new LLDataItem("RptHdr", ""));
                fields.Add(new LLDataItem("App", ""));
                fields.Add(new LLDataItem("Base", ""));
                fields.Add(new LLDataItem("Total", ""));
                fields.Add(new LLDataItem("Limit", ""));
                fields.Add(new LLDataItem("WarnLevel", ""));
                fields.Add(new LLDataItem("CurrPerc", ""));
                fields.Add(new LLDataItem("Asterisk", ""));
                fields.Add(new LLDataItem("SumText", ""));
                fields.Add(new LLDataItem("Decimals", ""));
                fields.Add(new LLDataItem("Units", ""));

                retval.Add(fields);
            }
            else
            {
                // FacName and LocName come from the section node, as written there by
                // CreateNewFLPNode.
                string facName = tempNode.SelectSingleNode("FacName").InnerText;
                string locName = tempNode.SelectSingleNode("LocName").InnerText;
                string incNotInService = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NotInService").InnerText;

                using (Sql sql = new Sql())
                {
                    // The facility's Directory value is the prefix of its own tables. For example,
                    // a Directory of D makes the queries below read D_Location and D_SiteLimit.
                    string fDir = sql.ReadString("SELECT Directory FROM Facility WHERE FacName = @facName", new SqlParams("@facName", facName, SqlDbType.NVarChar));
                    String cmdText = string.Format("SELECT Description, InService FROM {0}_Location WHERE LocType = @locType AND LocName = @locName", fDir);
                    // LocType is limited to biosolids sites, so a location of another type with
                    // the same name is not matched.
                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@locType", (int)dataLocation.LocType.BioSite, SqlDbType.SmallInt, false),
                                                             new ZendeLiaSqlParam("@locName", locName));
                    DataTable locTbl = sql.ReadDataTable(cmdText, sqlParams);
                    // The section's location is expected to exist as a biosolids site. With no
                    // matching row, Rows[0] throws and the whole map build ends in the catch of
                    // GetReportMap.
                    string description = locTbl.Rows[0]["Description"] as String;
                    bool inService = (bool)locTbl.Rows[0]["InService"];

                    // Metric only selects the unit word, hectares or acres. SiteArea itself is
                    // shown as stored, with no conversion.
                    bool metric = Sql.GetOptionBoolean(userVars.providerType, userVars.serverName, userVars.dbName, "Metric");

                    // Reads the location's Detail bytes by name alone; unlike the query above,
                    // this one has no LocType filter.
                    cmdText = string.Format("SELECT Detail FROM {0}_Location WHERE LocName = @locName", fDir);
                    // The byte array is pinned so the garbage collector cannot move it while
                    // Marshal.PtrToStructure copies its bytes into a BioSiteDetail. The handle is
                    // freed straight after the copy.
                    GCHandle tmpHandle = GCHandle.Alloc(sql.ReadByteArray(cmdText, new SqlParams("@locName", locName, SqlDbType.NVarChar)), GCHandleType.Pinned);
                    dataLocation.BioSiteDetail detailObj = (dataLocation.BioSiteDetail)(Marshal.PtrToStructure(tmpHandle.AddrOfPinnedObject(), typeof(dataLocation.BioSiteDetail)));
                    tmpHandle.Free();
                    // A negative area is shown as 0. LocArea uses three decimals, so 12.5 becomes
                    // "12.500 acres".
                    double siteArea = (detailObj.SiteArea >= 0) ? detailObj.SiteArea : 0.0;
                    string areaString = (metric) ? "hectares" : "acres";
                    // An out-of-service site with NotInService set to 1 or 2 yields only this
                    // status row and no limit rows. With NotInService at 0, the site falls through
                    // to the limit rows, which mark InService as "1".
                    if ((inService == false) && ((incNotInService == "1") || (incNotInService == "2")))
                    {
                        LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                        fields.Add(new LLDataItem("InService", "0", combit.ListLabel20.LlFieldType.Numeric));
                        fields.Add(new LLDataItem("IncludeOOS", incNotInService, combit.ListLabel20.LlFieldType.Numeric));
                        fields.Add(new LLDataItem("FacName", facName));
                        fields.Add(new LLDataItem("LocName", locName));
                        fields.Add(new LLDataItem("LocDesc", description));
                        fields.Add(new LLDataItem("LocArea", String.Format("{0:F3} {1}", siteArea, areaString)));
                        fields.Add(new LLDataItem("ParName", ""));
                        // Only setting 1 labels the row Not In Service; setting 2 leaves the
                        // agency text blank.
                        fields.Add(new LLDataItem("AgencyStr", (incNotInService == "1") ? "Not In Service" : ""));
                        fields.Add(new LLDataItem("RptHdr", ""));
                        fields.Add(new LLDataItem("App", ""));
                        fields.Add(new LLDataItem("Base", ""));
                        fields.Add(new LLDataItem("Total", ""));
                        fields.Add(new LLDataItem("Limit", ""));
                        fields.Add(new LLDataItem("WarnLevel", ""));
                        fields.Add(new LLDataItem("CurrPerc", ""));
                        fields.Add(new LLDataItem("Asterisk", ""));
                        fields.Add(new LLDataItem("SumText", ""));
                        fields.Add(new LLDataItem("Decimals", ""));
                        fields.Add(new LLDataItem("Units", ""));

                        retval.Add(fields);
                        return retval; //Since this is in/out section of the method then return here.
                    }

                    // Limits and Warnings decide whether violations and warnings are flagged at
                    // all. Either one also turns the agency heading into "... Limits" instead of
                    // "... Values".
                    Boolean rptLim = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Limits").InnerText.Equals("1"));
                    Boolean rptWrn = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Warnings").InnerText.Equals("1"));
                    string limOrVal = ((rptLim || rptWrn) ? "Limits" : "Values");
                    Boolean fed = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Federal").InnerText.Equals("1"));
                    Boolean state = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/State").InnerText.Equals("1"));
                    Boolean local = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Local").InnerText.Equals("1"));
                    // Both arrays are indexed by the agency loop counter, which is also passed as
                    // @agency. Agency values 0, 1 and 2 therefore map to Federal, State and Local,
                    // in that order.
                    Boolean[] agenc = { fed, state, local };
                    string[] agNames = { "Federal", "State", "Local" };

                    Boolean accrueSum = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AccumSum").InnerText.Equals("1"));
                    Boolean yearSum = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/YearSum").InnerText.Equals("1"));
                    Boolean monthSum = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonthSum").InnerText.Equals("1"));
                    Boolean soilSample = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SoilSample").InnerText.Equals("1"));
                    Boolean qtrSum = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/QuarterSum").InnerText.Equals("1"));
                    // calcType, tFormula and sumVals are all indexed by the same CalcType value,
                    // so the three arrays must stay in the same order. For example, index 2
                    // selects the MonthSum flag, the formula "m_sum(lp(~,~),0)" and the text
                    // "month sum".
                    Boolean[] calcType = { accrueSum, yearSum, monthSum, soilSample, qtrSum };
                    string[] tFormula = { "accrue(lp(~,~),0)", "y_csum(lp(~,~),0,0)", "m_sum(lp(~,~),0)", "d_last(lp(~,~),1,-1)", "q_csum(lp(~,~),0)" };
                    string[] sumVals = { "accum sum", "year sum", "month sum", "soil sample", "quarter sum" };

                    Int32 decPrc = 0;
                    // A precision that is not a number leaves decPrc at 0, because TryParse sets
                    // it to 0 on failure. Every row of this section uses the same precision.
                    Int32.TryParse(base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DecimalPrecision").InnerText, out decPrc);

                    // Limit rows without a ParName are left out. Since the query runs once per
                    // agency and is ordered by ParName, rows come out grouped by agency and sorted
                    // by parameter within each group.
                    cmdText = string.Format("SELECT ParName, Description, Include, CalcType, LimitType, Limit, WarnPercent FROM {0}_SiteLimit WHERE LocName = @locName AND ParName IS NOT NULL AND Agency = @agency ORDER BY ParName", fDir);

                    for (int agency = 0; agency < 3; agency++)
                    {
                        // Unselected agencies are skipped without querying the database.
                        if (agenc[agency] == false) { continue; }
                        sqlParams = new SqlParams(new ZendeLiaSqlParam("@locName", locName, SqlDbType.NVarChar, false),
                                                      new ZendeLiaSqlParam("@agency", agency, SqlDbType.SmallInt, false));
                        DataTable limitsTbl = sql.ReadDataTable(cmdText, sqlParams);
                        foreach (DataRow limRow in limitsTbl.Rows)
                        {
                            //Skip the limit row if its calculation type is unknown or not selected for the report.
                            if (!(Enum.IsDefined(typeof(dataSiteLimit.SiteLimitCalcType), (Int32)(Int16)limRow["CalcType"]) && calcType[(Int32)(Int16)limRow["CalcType"]])) { continue; }

                            // Here InService is always "1", even for an out-of-service site
                            // included when NotInService is 0.
                            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                            fields.Add(new LLDataItem("InService", "1", combit.ListLabel20.LlFieldType.Numeric));
                            fields.Add(new LLDataItem("IncludeOOS", incNotInService, combit.ListLabel20.LlFieldType.Numeric));
                            string parName = limRow["ParName"] as String;

                            sqlParams = new SqlParams(new ZendeLiaSqlParam("@facDir", fDir, SqlDbType.NVarChar, false),
                                                          new ZendeLiaSqlParam("@locName", locName, SqlDbType.NVarChar, false),
                                                          new ZendeLiaSqlParam("@parName", parName, SqlDbType.NVarChar, false));
                            // Units come from the LP entry for this facility, location and
                            // parameter. Without a matching LP row, units stay empty.
                            DataTable parTable = sql.ReadDataTable("SELECT Units, ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", sqlParams);
                            string units = "";
                            if (parTable.Rows.Count > 0) { units = parTable.Rows[0]["Units"].ToString(); }

                            // Builds a fixed-point format from the precision setting; for example,
                            // a precision of 2 gives "f2".
                            String format = "f" + decPrc.ToString();

                            fields.Add(new LLDataItem("Decimals", decPrc.ToString()));
                            fields.Add(new LLDataItem("Units", units));
                            fields.Add(new LLDataItem("FacName", facName));
                            fields.Add(new LLDataItem("LocName", locName));
                            fields.Add(new LLDataItem("ParName", parName));
                            fields.Add(new LLDataItem("LocDesc", description));
                            fields.Add(new LLDataItem("LocArea", String.Format("{0:F3} {1}", siteArea, areaString)));
                            fields.Add(new LLDataItem("AgencyStr", String.Format("{0} {1}", agNames[agency], limOrVal)));
                            fields.Add(new LLDataItem("RptHdr", limRow["Description"].ToString()));
                            // CalcType, unboxed as Int16, becomes the index into tFormula and
                            // sumVals.
                            Int32 pti = (Int16)limRow["CalcType"];
                            String formula = tFormula[pti];
                            // The less-than method is built from the LessThanType setting and is
                            // used both by the formula and by Normalize on the total.
                            TypedData.GenericMethod lessThanMethod = ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LessThanType").InnerText);
                            // Because ReportDate is the first of a month, PriorTo becomes the
                            // first of the next month, which bounds the formula's data to the
                            // reporting month.
                            dataFormula.Context newContext = new dataFormula.Context(facName, locName, parName, ReportDate, lessThanMethod);
                            newContext.PriorTo = ReportDate.AddMonths(1);
                            TypedData app = dataFormula.GetValue(formula, newContext, true, false);
                            fields.Add(new LLDataItem("App", app.ToString(format)));
                            // The base amount comes from the limit record's Include column and is
                            // formatted with the same precision as the applied value.
                            TypedData bse = new TypedData(limRow["Include"]);
                            fields.Add(new LLDataItem("Base", bse.ToString(format)));
                            // A row counts as empty only when both the applied value and the base
                            // are blank. Such a row gets no total, no percentage and no flag.
                            Boolean isNull = false;
                            if ((app.IsBlank()) && (bse.IsBlank()))
                            {
                                isNull = true;
                            }

                            TypedData tot = TypedData.Blank;
                            if (!isNull)
                            {
                                // When only one part is blank, it counts as 0. For example, an
                                // applied value of 12 with a blank base gives a total of 12.
                                if (app.IsBlank()) { app = new TypedData(0.0); }
                                if (bse.IsBlank()) { bse = new TypedData(0.0); }
                                tot = app + bse;
                                // The total is normalized with the same less-than method the
                                // formula used.
                                tot.Normalize(lessThanMethod);
                            }
                            else
                            {
                                tot = TypedData.Blank;
                            }
                            fields.Add(new LLDataItem("Total", tot.ToString(format)));

                            // Limit and WarnPercent come straight from the limit record; either
                            // can be blank.
                            TypedData lmt = new TypedData(limRow["Limit"]);
                            fields.Add(new LLDataItem("Limit", lmt.ToString(format)));
                            TypedData wrn = new TypedData(limRow["WarnPercent"]);
                            // For an upper limit, the warning level is Limit × WarnPercent / 100; for
                            // example, a limit of 40 with 75 percent gives 30. For a lower limit it is
                            // Limit / WarnPercent × 100. It stays blank unless both inputs are present.
                            TypedData wrnLvl = (!wrn.IsBlank() && !lmt.IsBlank()) ? ((((int)(Int16)limRow["LimitType"]) == 0) ? (new TypedData(wrn.Value * lmt.Value)) / 100 : (new TypedData(lmt.Value / wrn.Value)) * 100) : TypedData.Blank;
                            fields.Add(new LLDataItem("WarnLevel", wrnLvl.ToString(format)));

                            // CurrPerc stays empty when there is no total or no limit to measure
                            // against.
                            if ((isNull == true) || (lmt.IsBlank()))
                            {
                                fields.Add(new LLDataItem("CurrPerc", ""));
                            }
                            else
                            {
                                // The percentage is Total / Limit × 100 with two decimals; a total
                                // of 32 against a limit of 40 gives 80.00. A zero limit yields 0
                                // instead of dividing by zero.
                                TypedData tmpPer = (lmt == 0.0) ? new TypedData(0.0) : new TypedData(tot.Value / lmt.Value * 100);
                                fields.Add(new LLDataItem("CurrPerc", tmpPer.ToString("f2")));
                            }

                            //Have to check for both value and limit not blank because TypedData doesn't like comparing blank to a value.
                            Boolean vioCheck = ((!tot.IsBlank()) && (!lmt.IsBlank())) && rptLim;
                            // Warnings need both a total and a WarnPercent, and are flagged only
                            // when the Warnings setting is on.
                            Boolean warnCheck = ((!tot.IsBlank()) && (!wrn.IsBlank())) && rptWrn;
                            // LimitType 0 marks an upper limit that fails when the total is above
                            // it. Any other value marks a lower limit that fails when the total is
                            // below it.
                            Boolean limitTypeless = (((int)(Int16)limRow["LimitType"]) == 0);
                            Boolean viol = false;
                            // Upper limit of 50: a total of 55 violates. Lower limit of 20: a
                            // total of 18 violates.
                            if (vioCheck)
                            {
                                if (limitTypeless && (!lmt.IsBlank()))
                                {
                                    viol = tot > lmt;
                                }
                                else if (!lmt.IsBlank())
                                {
                                    viol = tot < lmt;
                                }
                            }

                            Boolean warn = false;
                            if (warnCheck)
                            {
                                if (limitTypeless)
                                {
                                    // The warning threshold uses the same formula as WarnLevel.
                                    // For an upper limit of 50 at 80 percent the threshold is 40,
                                    // so a total of 45 warns. For a lower limit of 20 at 80
                                    // percent it is 25, so a total of 22 warns.
                                    warn = (tot > wrn * lmt / 100);
                                }
                                else
                                {
                                    warn = (tot < lmt / wrn * 100);
                                }
                            }

                            // A violation overrides a warning, so a row adds to only one of the
                            // two totals.
                            if (viol && warn) { warn = false; }
                            // "**" marks a violation and "*" a warning; otherwise the Asterisk
                            // field is empty.
                            if (viol)
                            {
                                fields.Add(new LLDataItem("Asterisk", "**"));
                                TotalVio = new TypedData(TotalVio.Value + 1);
                            }
                            else if (warn)
                            {
                                fields.Add(new LLDataItem("Asterisk", "*"));
                                TotalWarn = new TypedData(TotalWarn.Value + 1);
                            }
                            else
                                fields.Add(new LLDataItem("Asterisk", ""));
                            // Lower limits get " [<]" appended to their calculation text, so a
                            // lower month-sum limit reads "month sum [<]".
                            String asTemp = (limitTypeless ? "" : " [<]");
                            fields.Add(new LLDataItem("SumText", (sumVals[pti] + asTemp)));

                            // The row is appended in agency, then parameter, order.
                            retval.Add(fields);
                        }
                    }  //end for
                }
            }
            // Returns an empty list when every agency is off or no limit row passes the
            // calculation-type filter; GetReportMap then falls back to a blank row if nothing else
            // was built.
            return retval;
        }

        /// <summary>
        /// Builds rows for every biosolids site of one facility, ordered by LocName. It is used
        /// when the report has no sections defined. Unlike GetFields, each row takes its decimal
        /// places from the parameter's ParDecimal in LP.
        /// </summary>
        public List<LLDataItemCollection> GetFieldsAllSites(DateTime ReportDate, String facName)
        {
            List<LLDataItemCollection> retval = new List<LLDataItemCollection>();

            // The NotInService setting is read once and applies to every site of the facility.
            string incNotInService = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NotInService").InnerText;
            
            using (Sql sql = new Sql())
            {
                // The facility's Directory is the prefix of its Location and SiteLimit tables.
                string fDir = sql.ReadString("SELECT Directory FROM Facility WHERE FacName = @facName", new SqlParams("@facName", facName, SqlDbType.NVarChar));
                // Every biosolids site of the facility is listed, sorted by LocName, so rows come
                // out site by site in name order.
                String cmdText = string.Format("SELECT LocName, Description, InService FROM {0}_Location WHERE LocType = @locType ORDER BY LocName", fDir);
                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@locType", (int)dataLocation.LocType.BioSite, SqlDbType.SmallInt, false));
                DataTable locTbl = sql.ReadDataTable(cmdText, sqlParams);

                foreach (DataRow row in locTbl.Rows)
                {
                    string locName = row["LocName"] as String;
                    string description = row["Description"] as String;
                    // InService is kept per site and written into each of that site's rows.
                    bool inService = (bool)row["InService"];

                    // The Metric option only picks the unit word for LocArea and is read again for
                    // every site.
                    bool metric = Sql.GetOptionBoolean(userVars.providerType, userVars.serverName, userVars.dbName, "Metric");

                    cmdText = string.Format("SELECT Detail FROM {0}_Location WHERE LocName = @locName", fDir);
                    // The Detail bytes are pinned while PtrToStructure copies them into a
                    // BioSiteDetail, then the handle is freed.
                    GCHandle tmpHandle = GCHandle.Alloc(sql.ReadByteArray(cmdText, new SqlParams("@locName", locName, SqlDbType.NVarChar)), GCHandleType.Pinned);
                    dataLocation.BioSiteDetail detailObj = (dataLocation.BioSiteDetail)(Marshal.PtrToStructure(tmpHandle.AddrOfPinnedObject(), typeof(dataLocation.BioSiteDetail)));
                    tmpHandle.Free();
                    // A negative stored area is shown as 0.000.
                    double siteArea = (detailObj.SiteArea >= 0) ? detailObj.SiteArea : 0.0;
                    string areaString = (metric) ? "hectares" : "acres";

                    // An out-of-service site with NotInService set to 1 or 2 yields one status
                    // row, and the loop moves on to the next site instead of returning.
                    if ((inService == false) && ((incNotInService == "1") || (incNotInService == "2")))
                    {
                        LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                        fields.Add(new LLDataItem("InService", inService ? "1" : "0", combit.ListLabel20.LlFieldType.Numeric));
                        fields.Add(new LLDataItem("IncludeOOS", incNotInService, combit.ListLabel20.LlFieldType.Numeric));
                        fields.Add(new LLDataItem("FacName", facName));
                        fields.Add(new LLDataItem("LocName", locName));
                        fields.Add(new LLDataItem("LocDesc", description));
                        fields.Add(new LLDataItem("LocArea", String.Format("{0:F3} {1}", siteArea, areaString)));
                        fields.Add(new LLDataItem("ParName", ""));
                        fields.Add(new LLDataItem("AgencyStr", (incNotInService == "1") ? "Not In Service" : ""));
                        fields.Add(new LLDataItem("RptHdr", ""));
                        fields.Add(new LLDataItem("App", ""));
                        fields.Add(new LLDataItem("Base", ""));
                        fields.Add(new LLDataItem("Total", ""));
                        fields.Add(new LLDataItem("Limit", ""));
                        fields.Add(new LLDataItem("WarnLevel", ""));
                        fields.Add(new LLDataItem("CurrPerc", ""));
                        fields.Add(new LLDataItem("Asterisk", ""));
                        fields.Add(new LLDataItem("SumText", ""));
                        fields.Add(new LLDataItem("Decimals", ""));
                        fields.Add(new LLDataItem("Units", ""));

                        retval.Add(fields);
                        continue;
                    }

                    // The report settings are read again for each site; they hold the same values
                    // for every site in the loop.
                    Boolean rptLim = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Limits").InnerText.Equals("1"));
                    Boolean rptWrn = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Warnings").InnerText.Equals("1"));
                    string limOrVal = ((rptLim || rptWrn) ? "Limits" : "Values");
                    Boolean fed = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Federal").InnerText.Equals("1"));
                    Boolean state = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/State").InnerText.Equals("1"));
                    Boolean local = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Local").InnerText.Equals("1"));
                    Boolean[] agenc = { fed, state, local };
                    string[] agNames = { "Federal", "State", "Local" };

                    Boolean accrueSum = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AccumSum").InnerText.Equals("1"));
                    Boolean yearSum = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/YearSum").InnerText.Equals("1"));
                    Boolean monthSum = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonthSum").InnerText.Equals("1"));
                    Boolean soilSample = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SoilSample").InnerText.Equals("1"));
                    Boolean qtrSum = (base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/QuarterSum").InnerText.Equals("1"));
                    Boolean[] calcType = { accrueSum, yearSum, monthSum, soilSample, qtrSum };
                    string[] tFormula = { "accrue(lp(~,~),0)", "y_csum(lp(~,~),0,0)", "m_sum(lp(~,~),0)", "d_last(lp(~,~),1,-1)", "q_csum(lp(~,~),0)" };
                    string[] sumVals = { "accum sum", "year sum", "month sum", "soil sample", "quarter sum" };

                    cmdText = string.Format("SELECT ParName, Description, Include, CalcType, LimitType, Limit, WarnPercent FROM {0}_SiteLimit WHERE LocName = @locName AND ParName IS NOT NULL AND Agency = @agency ORDER BY ParName", fDir);

                    // Agency 0, 1 and 2 are Federal, State and Local, matching agNames; unselected
                    // agencies issue no query.
                    for (int agency = 0; agency < 3; agency++)
                    {
                        if (agenc[agency] == false) { continue; }
                        sqlParams = new SqlParams(new ZendeLiaSqlParam("@locName", locName, SqlDbType.NVarChar, false),
                                                      new ZendeLiaSqlParam("@agency", agency, SqlDbType.SmallInt, false));
                        DataTable limitsTbl = sql.ReadDataTable(cmdText, sqlParams);
                        foreach (DataRow limRow in limitsTbl.Rows)
                        {
                            // CalcType arrives boxed as Int16, so it is unboxed to short before
                            // widening to int. The IsDefined check runs before calcType is
                            // indexed.
                            if (!(Enum.IsDefined(typeof(dataSiteLimit.SiteLimitCalcType), (Int32)(Int16)limRow["CalcType"]) && calcType[(Int32)(Int16)limRow["CalcType"]])) { continue; }

                            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                            // Unlike GetFields, InService here reflects the site's real flag, so
                            // an out-of-service site reported under NotInService 0 shows "0".
                            fields.Add(new LLDataItem("InService", inService ? "1" : "0", combit.ListLabel20.LlFieldType.Numeric));
                            fields.Add(new LLDataItem("IncludeOOS", incNotInService, combit.ListLabel20.LlFieldType.Numeric));
                            string parName = limRow["ParName"] as String;

                            sqlParams = new SqlParams(new ZendeLiaSqlParam("@facDir", fDir, SqlDbType.NVarChar, false),
                                                          new ZendeLiaSqlParam("@locName", locName, SqlDbType.NVarChar, false),
                                                          new ZendeLiaSqlParam("@parName", parName, SqlDbType.NVarChar, false));
                            DataTable parTable = sql.ReadDataTable("SELECT Units, ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", sqlParams);
                            // Precision comes from the LP entry's ParDecimal rather than the
                            // report setting, and stays 0 when no LP row matches. ParDecimal is
                            // unboxed as Int32, so the column must hold an int; a value of 3 gives
                            // the format "f3".
                            Int32 decPrc = 0;
                            string units = "";
                            if (parTable.Rows.Count > 0)
                            {
                                decPrc = (Int32)parTable.Rows[0]["ParDecimal"];
                                units = parTable.Rows[0]["Units"].ToString();
                            }

                            String format = "f" + decPrc.ToString();
                            fields.Add(new LLDataItem("Decimals", decPrc.ToString()));
                            fields.Add(new LLDataItem("Units", units));
                            fields.Add(new LLDataItem("FacName", facName));
                            fields.Add(new LLDataItem("LocName", locName));
                            fields.Add(new LLDataItem("ParName", parName));
                            fields.Add(new LLDataItem("LocDesc", description));
                            fields.Add(new LLDataItem("LocArea", String.Format("{0:F3} {1}", siteArea, areaString)));
                            fields.Add(new LLDataItem("AgencyStr", String.Format("{0} {1}", agNames[agency], limOrVal)));
                            fields.Add(new LLDataItem("RptHdr", limRow["Description"].ToString()));
                            Boolean limitTypeless = (((int)(Int16)limRow["LimitType"]) == 0);
                            Int32 pti = (Int16)limRow["CalcType"];
                            String formula = tFormula[pti];
                            // An empty LessThanType falls back to the first entry of
                            // ReportingFormula.ReportLessThanCode before the less-than method is
                            // built.
                            String llSetting = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LessThanType").InnerText;
                            if (String.IsNullOrEmpty(llSetting))
                                llSetting = ReportingFormula.ReportLessThanCode[0];
                            TypedData.GenericMethod lessThanMethod = ReportHelpers.GetGenericMethod(llSetting);
                            dataFormula.Context newContext = new dataFormula.Context(facName, locName, parName, ReportDate, lessThanMethod);
                            // PriorTo is one month after ReportDate, which GetReportMap has
                            // already moved to the first of its month.
                            newContext.PriorTo = ReportDate.AddMonths(1);
                            TypedData app = dataFormula.GetValue(formula, newContext, true, false);
                            fields.Add(new LLDataItem("App", app.ToString(format)));
                            TypedData bse = new TypedData(limRow["Include"]);
                            fields.Add(new LLDataItem("Base", bse.ToString(format)));
                            Boolean isNull = false;
                            if ((app.IsBlank()) && (bse.IsBlank()))
                            {
                                isNull = true;
                            }

                            TypedData tot = TypedData.Blank;
                            if (!isNull)
                            {
                                if (app.IsBlank()) { app = new TypedData(0.0); }
                                if (bse.IsBlank()) { bse = new TypedData(0.0); }
                                // When only one of the applied value and base is blank, it counts
                                // as 0 in the total.
                                tot = app + bse;
                                tot.Normalize(lessThanMethod);
                            }
                            else
                            {
                                tot = TypedData.Blank;
                            }
                            fields.Add(new LLDataItem("Total", tot.ToString(format)));

                            TypedData lmt = new TypedData(limRow["Limit"]);
                            fields.Add(new LLDataItem("Limit", lmt.ToString(format)));
                            TypedData wrn = new TypedData(limRow["WarnPercent"]);
                            // Same warning-level rule as GetFields, except that a blank limit or
                            // WarnPercent gives 0.0 instead of blank, so WarnLevel prints as a
                            // zero at the row's precision.
                            TypedData wrnLvl = (!wrn.IsBlank() && !lmt.IsBlank()) ? (limitTypeless) ? (new TypedData(lmt.Value * wrn.Value)) / 100 : (new TypedData(lmt.Value / wrn.Value)) * 100 : new TypedData(0.0);
                            fields.Add(new LLDataItem("WarnLevel", wrnLvl.ToString(format)));

                            if ((isNull == true) || (lmt.IsBlank()))
                            {
                                fields.Add(new LLDataItem("CurrPerc", ""));
                            }
                            else
                            {
                                // Total / Limit × 100 with two decimals; a zero limit gives 0 to
                                // avoid dividing by zero.
                                TypedData tmpPer = (lmt == 0.0) ? new TypedData(0.0) : new TypedData(tot.Value / lmt.Value * 100);
                                fields.Add(new LLDataItem("CurrPerc", tmpPer.ToString("f2")));
                            }

                            // A violation is checked only when there is a total and a limit and
                            // the Limits setting is on.
                            Boolean vioCheck = ((!tot.IsBlank()) && (!lmt.IsBlank())) && rptLim;
                            Boolean warnCheck = ((!tot.IsBlank()) && (!wrn.IsBlank())) && rptWrn;
                            Boolean viol = false;
                            if (vioCheck)
                            {
                                if (limitTypeless && (!lmt.IsBlank()))
                                {
                                    viol = (tot > lmt);
                                }
                                else if (!lmt.IsBlank())
                                {
                                    viol = (tot < lmt);
                                }
                            }

                            Boolean warn = false;
                            if (warnCheck)
                            {
                                if (limitTypeless)
                                {
                                    // The warning threshold is Limit × WarnPercent / 100 for an
                                    // upper limit and Limit / WarnPercent × 100 for a lower one.
                                    warn = (tot > lmt * wrn / 100);
                                }
                                else
                                {
                                    warn = (tot < lmt / wrn * 100);
                                }
                            }

                            // A violation suppresses the warning so the row counts once.
                            if (viol && warn) { warn = false; }
                            if (viol)
                            {
                                fields.Add(new LLDataItem("Asterisk", "**"));
                                // These counters are shared with GetFields and accumulate across
                                // every facility reported in one build.
                                TotalVio = new TypedData(TotalVio.Value + 1);
                            }
                            else if (warn)
                            {
                                fields.Add(new LLDataItem("Asterisk", "*"));
                                TotalWarn = new TypedData(TotalWarn.Value + 1);
                            }
                            else
                                fields.Add(new LLDataItem("Asterisk", ""));
                            String asTemp = (limitTypeless ? "" : " [<]");
                            fields.Add(new LLDataItem("SumText", (sumVals[pti] + asTemp)));

                            retval.Add(fields);
                        }
                    }  //end for
                }
            }
            return retval;
        }

        /// <summary>
        /// Copies settings from an older report's name/value records into the current ReportSource,
        /// which must already exist. It returns false when there are no records or a required group
        /// node is missing; changes made before that point stay in the source.
        /// </summary>
        public override bool ConvertReport(String FacName, RptSrcRecColl OldSourceRecs)
        {
            // An empty record collection changes nothing and returns false.
            if (OldSourceRecs.Count > 0)
            {
                XmlNode generalNode, tempGenPropNode;

                generalNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (generalNode == null) { return false; }

                // Each target is set only when both its node and the named record exist. Nodes not
                // created by GetNewReportSource, such as AllowComments, OrderBy, MonthsReported
                // and Facility, are skipped when absent.
                tempGenPropNode = generalNode.SelectSingleNode("PageSizePercent");
                if (tempGenPropNode != null && OldSourceRecs.ContainsName("tPercent")) { tempGenPropNode.InnerText = OldSourceRecs.GetRecByName("tPercent").Value; }
                tempGenPropNode = generalNode.SelectSingleNode("PageXOffset");
                if (tempGenPropNode != null && OldSourceRecs.ContainsName("tOffsetX")) { tempGenPropNode.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value; }
                tempGenPropNode = generalNode.SelectSingleNode("PageYOffset");
                if (tempGenPropNode != null && OldSourceRecs.ContainsName("tOffsetY")) { tempGenPropNode.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value; }
                tempGenPropNode = generalNode.SelectSingleNode("AllowComments");
                if (tempGenPropNode != null && OldSourceRecs.ContainsName("tRemark_")) { tempGenPropNode.InnerText = OldSourceRecs.GetRecByName("tRemark_").Value; }
                tempGenPropNode = generalNode.SelectSingleNode("OrderBy");
                if (tempGenPropNode != null && OldSourceRecs.ContainsName("nOrderBy")) { tempGenPropNode.InnerText = OldSourceRecs.GetRecByName("nOrderBy").Value; }
                tempGenPropNode = generalNode.SelectSingleNode("MonthsReported");
                if (tempGenPropNode != null && OldSourceRecs.ContainsName("tMonths")) { tempGenPropNode.InnerText = OldSourceRecs.GetRecByName("tMonths").Value; }
                // The relative path climbs from GeneralProperties to its sibling Reporting node to
                // reach DecimalPrecision.
                tempGenPropNode = generalNode.SelectSingleNode("../Reporting/DecimalPrecision");
                if (tempGenPropNode != null && OldSourceRecs.ContainsName("_Format"))
                {
                    // Precision is set to "0" first, so an empty or unparseable format leaves it
                    // at 0.
                    tempGenPropNode.InnerText = "0";
                    string prec = OldSourceRecs.GetRecByName("_Format").Value;
                    if (!String.IsNullOrEmpty(prec))
                    {
                        // The value is trimmed, the characters of "%.f" are passed to
                        // StringEx.Replace with null, and whatever remains is parsed as an
                        // integer.
                        prec = StringEx.Replace(prec.Trim(), "%.f".ToCharArray(), null);

                        int precVal;
                        if (int.TryParse(prec, out precVal))
                        {
                            tempGenPropNode.InnerText = precVal.ToString();
                        }
                    }
                }

                // GeneralProperties is looked up again for the title, facility and page number
                // records.
                generalNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (generalNode == null) { return false; }

                XmlNode tempGenInfoNode = generalNode.SelectSingleNode("ReportTitle");
                if (tempGenInfoNode != null && OldSourceRecs.ContainsName("tName")) { tempGenInfoNode.InnerText = OldSourceRecs.GetRecByName("tName").Value; }
                tempGenInfoNode = generalNode.SelectSingleNode("Facility");
                if (tempGenInfoNode != null && OldSourceRecs.ContainsName("tFacility")) { tempGenInfoNode.InnerText = OldSourceRecs.GetRecByName("tFacility").Value; }
                tempGenInfoNode = generalNode.SelectSingleNode("BeginningPageNum");
                if (tempGenInfoNode != null && OldSourceRecs.ContainsName("tNumPage"))
                {
                    String tempStart = OldSourceRecs.GetRecByName("tNumPage").Value;
                    // A starting page number is kept only when it contains nothing but digits;
                    // otherwise it is cleared.
                    tempGenInfoNode.InnerText = (StringEx.ContainsOnlyDigits(tempStart)) ? tempStart : "";
                }

                generalNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

                if (generalNode == null) { return false; }

                XmlNode limInfoNode = generalNode.SelectSingleNode("Limits");
                // Each flag record becomes "1" only when its value is exactly "1"; any other value
                // becomes "0".
                if (limInfoNode != null && OldSourceRecs.ContainsName("nLimits")) { limInfoNode.InnerText = ((OldSourceRecs.GetRecByName("nLimits").Value.Equals("1")) ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("Warnings");
                if (limInfoNode != null && OldSourceRecs.ContainsName("nWarnings")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("nWarnings").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("AccumSum");
                if (limInfoNode != null && OldSourceRecs.ContainsName("_AccumSum")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_AccumSum").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("YearSum");
                if (limInfoNode != null && OldSourceRecs.ContainsName("_YearSum")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_YearSum").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("MonthSum");
                if (limInfoNode != null && OldSourceRecs.ContainsName("_MonthSum")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_MonthSum").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("SoilSample");
                if (limInfoNode != null && OldSourceRecs.ContainsName("_SoilSample")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_SoilSample").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("QuarterSum");
                if (limInfoNode != null && OldSourceRecs.ContainsName("_QtrSum")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_QtrSum").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("Federal");
                if (limInfoNode != null && OldSourceRecs.ContainsName("_Federal")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_Federal").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("State");
                if (limInfoNode != null && OldSourceRecs.ContainsName("_State")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_State").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("Local");
                if (limInfoNode != null && OldSourceRecs.ContainsName("_Local")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_Local").Value.Equals("1") ? "1" : "0"); }
                limInfoNode = generalNode.SelectSingleNode("NotInService");
                // NotInService keeps "1" or "2" and turns any other value into "0", matching the
                // three settings the row builders understand.
                if (limInfoNode != null && OldSourceRecs.ContainsName("_IncNotInServ")) { limInfoNode.InnerText = (OldSourceRecs.GetRecByName("_IncNotInServ").Value.Equals("1") ? "1" : (OldSourceRecs.GetRecByName("_IncNotInServ").Value.Equals("2") ? "2" : "0")); }

                // Sections are rebuilt only when the Sections node exists. They are appended after
                // any Section nodes already present.
                generalNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (generalNode != null)
                {
                    string facNam = FacName;
                    int numSections;
                    // A tSections value that is not a number leaves numSections at 0, so no
                    // sections are created.
                    int.TryParse(OldSourceRecs.GetRecByName("tSections").Value, out numSections);
                    int numCreated = 0;
                    for (int i = 1; i <= numSections; i++)
                    {
                        string locName = "";
                        // Record names are numbered from 1 with three zero-padded digits, so
                        // section 12 reads "_Location.012".
                        string sectionStr = String.Format("_Location.{0:D3}", i);  //_Location.001
                        // A missing location record still creates a section, with an empty
                        // location name.
                        if (OldSourceRecs.ContainsName(sectionStr)) { locName = OldSourceRecs.GetRecByName(sectionStr).Value; }

                        // Every section uses the facility passed in as FacName; only the location
                        // name varies between sections.
                        FLP tempFLP = new FLP(facNam, locName, "");
                        XmlNode newSectionNode = CreateNewFLPNode(tempFLP);
                        generalNode.AppendChild(newSectionNode);
                        numCreated++;
                    }
                    if (numCreated != numSections) { return false; }
                }

                generalNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (generalNode == null) { return false; }

                XmlNode tempNode = generalNode.SelectSingleNode("Comment");
                // The report comment is taken from the _Remark record.
                if (tempNode != null && OldSourceRecs.ContainsName("_Remark")) { tempNode.InnerText = OldSourceRecs.GetRecByName("_Remark").Value; }
            }
            else
            {
                return false;
            }

            return true;
        }

        public override bool UpdateReportSource(XmlDocument OriginalSource, int releaseNum, out XmlDocument UpdatedSource)
        {
            // A null source is rejected at once with ArgumentNullException.
            if (OriginalSource == null) { throw new ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument."); }

            // The out parameter is set first, so every return path has a value; a failure in the
            // copy block returns false with UpdatedSource still pointing at the original.
            UpdatedSource = OriginalSource;

            // A release number of 0 or less returns the original unchanged and reports success.
            if (releaseNum > 0)
            {
                // RepairReportSource is called with a deep clone of the original set as
                // ReportSource, and its result becomes the new source. ReportSource is then set
                // back to null, so the call leaves no loaded source behind.
                base.ReportSource = (XmlDocument)OriginalSource.Clone();
                XmlDocument newFormatSource = RepairReportSource();
                base.ReportSource = null;
                // Sources from releases before 2401 kept four values in older places: LessThanType
                // under GeneralProperties, BeginningPageNum and ReportName under
                // GeneralInformation, and Comment under Comments. Each is copied only when both
                // the old and the new node exist.
                if (releaseNum < 2401)
                {
                    try
                    {
                        XmlNode tmpNode = newFormatSource.SelectSingleNode("CyvaRix/Data/Reporting/LessThanType");
                        XmlNode tmpNode2 = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType");
                        if (tmpNode != null && tmpNode2 != null) { tmpNode.InnerText = tmpNode2.InnerText; }

                        tmpNode = newFormatSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/BeginningPageNum");
                        tmpNode2 = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/BeginningPageNum");
                        if (tmpNode != null && tmpNode2 != null) { tmpNode.InnerText = tmpNode2.InnerText; }

                        tmpNode = newFormatSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/ReportTitle");
                        tmpNode2 = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportName");
                        if (tmpNode != null && tmpNode2 != null) { tmpNode.InnerText = tmpNode2.InnerText; }

                        tmpNode = newFormatSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Comment");
                        tmpNode2 = OriginalSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                        if (tmpNode != null && tmpNode2 != null) { tmpNode.InnerText = tmpNode2.InnerText; }
                    }
                    catch (Exception) { return false; }
                }
                // The updated source is stamped with this report's ReleaseNum of 2501.
                XmlNode tmpNode3 = newFormatSource.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                if (tmpNode3 != null) { tmpNode3.InnerText = ReleaseNum.ToString(); }

                UpdatedSource = newFormatSource;
            }
            return true;
        }
    }
}
