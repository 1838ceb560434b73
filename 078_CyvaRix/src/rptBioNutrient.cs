/*
 * Builds a biosolids nutrient report: it creates and migrates the XML report source, opens the
 * layout designer, and turns biosolids sites into rows of fields for List & Label.
 * GetNewReportSource lays out the CyvaRix/Properties and CyvaRix/Data tree, and the other methods
 * read that tree by fixed XPath. GetReportMap resets the TotalVio counter and adds the variables
 * from GetVariables. It then collects rows from GetFields for each selected Section, or from
 * GetFieldsAllSites for each facility, and finally writes the counted violations. ConvertReport
 * and UpdateReportSource move older settings into the current tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Report class derived from ZendeLia.baseReport. The overridden properties identify it to the
    /// framework. The methods read and write the XmlDocument in base.ReportSource, which must be
    /// set before GetReportMap, GetVariables, GetFields, GetFieldsAllSites or ConvertReport run.
    /// </summary>
    public class rptBioNutrient : ZendeLia.baseReport
    {
        #region Properties
        public override string ReportState { get {return "";} }
        public override string ReportDesc { get {return "BioSolids Nutrient Report";} }
        public override string ReportGroup { get {return "";} }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        /// <summary>
        /// GetNewReportSource stores this text in the Editor element of every new report source.
        /// </summary>
        public override string ReportEditor { get {return "rptBioNutrient.dll";} }
        public override object ReportType { get { return ReportTypeBioSolids.Bio_Nutrient; } }
        /// <summary>
        /// GetNewReportSource writes this number as ReleaseNumber, and UpdateReportSource stamps it
        /// over the old number. The check there for releases below 2401 is measured against stored
        /// release numbers.
        /// </summary>
        public override int ReleaseNum { get { return 2501; } }
        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override System.Drawing.Image NavImageResource { get { return Properties.Resources.NavImage; } }
        #endregion Properties

        #region Data Members
        /// <summary>
        /// Running count of limit violations for one report run. GetReportMap resets it to 0, each
        /// violating row built in GetFields or GetFieldsAllSites adds 1, and GetReportMap copies
        /// the final value into the TotalVio variable.
        /// </summary>
        private TypedData TotalVio = new TypedData(0d);
        #endregion Data Members

        #region Constructors
        public rptBioNutrient() { }
        /// <summary>
        /// Passes InitListLabel on to the base constructor; the parameterless form above calls the
        /// parameterless base constructor.
        /// </summary>
        public rptBioNutrient(bool InitListLabel) : base(InitListLabel) { }
        #endregion Constructors

        #region Public Methods
        #region Navigation
        /// <summary>
        /// Setup dialogs for this report, in this order: general properties first, then site
        /// selection.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<Object>(new Object[] { new frmGeneralProperties(), new frmSite() });
        }
        /// <summary>
        /// Maps each setup page name to its clickable rectangles on the navigation image. With
        /// xOffset 50, the site area runs from (57,75) to (339,351) and the general properties area
        /// from (51,1) to (349,399), so the site area lies inside the other one. The keys are the
        /// same page names that GetToolTip recognises.
        /// </summary>
        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            int xOffset = 50;
            Dictionary<string, Rectangle[]> test = new Dictionary<string,Rectangle[]>();
            test.Add("frmSite", new Rectangle[] { RectangleFromPoints(new Point(xOffset + 7, 75), new Point(xOffset + 289, 351)) });

            test.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(xOffset + 1, 1), new Point(xOffset + 299, 399)) });
            return test;
        }
        /// <summary>
        /// Turns a navigation page name into a readable label. ReportSource and MousePosition are
        /// not used, and any PageName not listed is returned unchanged.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
           
            string resource = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    resource = "General Properties"; break;
                case "frmSite":
                    resource = "Sites"; break;
            }
            return resource;
        }
        #endregion Navigation

        #region Report Source
        /// <summary>
        /// Builds an empty report source with default settings. Its element paths are the fixed
        /// XPaths read by GetVariables, GetFields, GetFieldsAllSites, ConvertReport and
        /// UpdateReportSource. Several of those readers call InnerText on SelectSingleNode results
        /// without checking for null, so renaming or dropping an element here makes them throw a
        /// NullReferenceException.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            #region Document
            XmlDocument newSource = new XmlDocument();
            #endregion Document

            #region Base
            // Root element; every XPath used in this class begins with CyvaRix/.
            XmlNode rootNode = newSource.CreateElement("CyvaRix");
            #endregion Base

            #region Registration Section
            // Registration block that records the report type, release number, editor and template
            // that produced the source; UpdateReportSource later rewrites ReleaseNumber.
            XmlNode registrationNode = newSource.CreateElement("Properties");

            XmlNode regNode = newSource.CreateElement("ReportType");
            regNode.InnerText = this.ReportDesc;
            registrationNode.AppendChild(regNode);

            regNode = newSource.CreateElement("ReleaseNumber");
            regNode.InnerText = this.ReleaseNum.ToString();
            registrationNode.AppendChild(regNode);

            regNode = newSource.CreateElement("Editor");
            regNode.InnerText = this.ReportEditor;
            registrationNode.AppendChild(regNode);

            regNode = newSource.CreateElement("Template");
            regNode.InnerText = "rptBioNutrient.lst";
            registrationNode.AppendChild(regNode);

            rootNode.AppendChild(registrationNode);
            #endregion Registration Section

            #region Data Section
            XmlNode dataNode = newSource.CreateElement("Data");

            XmlNode dataItem;
            XmlNode itemNode;
            #region GeneralProperties
            // Page and title settings. ReportTitle, Comment and BeginningPageNum start empty, and
            // GetVariables copies their text unchanged into the report variables.
            dataItem = newSource.CreateElement("GeneralProperties");

            itemNode = newSource.CreateElement("ReportTitle");
            dataItem.AppendChild(itemNode);

            itemNode = newSource.CreateElement("Comment");
            dataItem.AppendChild(itemNode);

            // PageSizePercent 100 with zero X and Y offsets gives an unscaled, unshifted page.
            // ConvertReport can overwrite these three values from the old tPercent, tOffsetX and
            // tOffsetY records.
            itemNode = newSource.CreateElement("PageSizePercent");
            itemNode.InnerText = "100";
            dataItem.AppendChild(itemNode);

            itemNode = newSource.CreateElement("PageXOffset");
            itemNode.InnerText = "0";
            dataItem.AppendChild(itemNode);

            itemNode = newSource.CreateElement("PageYOffset");
            itemNode.InnerText = "0";
            dataItem.AppendChild(itemNode);

            itemNode = newSource.CreateElement("BeginningPageNum");
            dataItem.AppendChild(itemNode);

            dataNode.AppendChild(dataItem);
            #endregion GeneralProperties

            #region Reporting
            // Calculation options, read again each time GetFields or GetFieldsAllSites builds
            // limit rows.
            dataItem = newSource.CreateElement("Reporting");

            // This text is passed to ReportHelpers.GetGenericMethod. The resulting
            // TypedData.GenericMethod goes into each formula context and into the Normalize call
            // on Total.
            itemNode = newSource.CreateElement("LessThanType");
            itemNode.InnerText = "0x0FFF0F3F";
            dataItem.AppendChild(itemNode);

            // DecimalPrecision sets the numeric format as "f" plus this number, so 0 prints whole
            // numbers. A value that is not an integer also ends up as 0, because int.TryParse sets
            // the result to 0 when it fails.
            itemNode = newSource.CreateElement("DecimalPrecision");
            itemNode.InnerText = "0";
            dataItem.AppendChild(itemNode);

            // Each of the five sum flags means "include" only when its text is exactly "1".
            // GetFields uses them as IncludeCalcType, indexed by CalcType value, in the order
            // AccumSum, YearSum, MonthSum, SoilSample, QuarterSum.
            itemNode = newSource.CreateElement("AccumSum");
            itemNode.InnerText = "1";
            dataItem.AppendChild(itemNode);

            itemNode = newSource.CreateElement("YearSum");
            itemNode.InnerText = "1";
            dataItem.AppendChild(itemNode);

            itemNode = newSource.CreateElement("MonthSum");
            itemNode.InnerText = "1";
            dataItem.AppendChild(itemNode);

            itemNode = newSource.CreateElement("SoilSample");
            itemNode.InnerText = "1";
            dataItem.AppendChild(itemNode);

            itemNode = newSource.CreateElement("QuarterSum");
            itemNode.InnerText = "1";
            dataItem.AppendChild(itemNode);

            // With NotInService "0", out-of-service sites list their limits like in-service ones.
            // With "1" or "2", each such site gets one summary row instead, and only "1" labels
            // that row Not In Service.
            itemNode = newSource.CreateElement("NotInService");
            itemNode.InnerText = "0";
            dataItem.AppendChild(itemNode);

            dataNode.AppendChild(dataItem);
            #endregion Reporting

            #region Sections
            // Sections starts empty. CreateNewFLPNode builds Section children for it, and while it
            // stays empty GetReportMap prints the biosolids sites of every facility.
            XmlNode sectionsNode = newSource.CreateElement("Sections");
            dataNode.AppendChild(sectionsNode);
            #endregion Sections

            rootNode.AppendChild(dataNode);
            #endregion Data Section

            newSource.AppendChild(rootNode);

            return newSource;
        }
        /// <summary>
        /// Builds a Section element holding FacName and LocName for one site. The element belongs
        /// to ReportSource but is not yet attached, so the caller must append it under Sections, as
        /// ConvertReport does. Returns null when ReportSource or FLPToCreate is null, or when
        /// building the element throws.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode returnNode = null;
            if ((base.ReportSource != null) && (FLPToCreate != null))
            {
                try
                {
                    string FacName = FLPToCreate.FacName;
                    string LocName = FLPToCreate.LocName;

                    // CreateElement ties the new node to ReportSource, so this Section can only be
                    // appended within that document, not inserted into another XmlDocument.
                    returnNode = base.ReportSource.CreateElement("Section");

                    XmlNode itemNode = null;

                    itemNode = base.ReportSource.CreateElement("FacName");
                    itemNode.InnerText = FacName;
                    returnNode.AppendChild(itemNode);

                    itemNode = base.ReportSource.CreateElement("LocName");
                    itemNode.InnerText = LocName;
                    returnNode.AppendChild(itemNode);
                }
                catch
                {
                    return null;
                }
            }

            return returnNode;
        }
        #endregion Report Source

        #region Report Printing
        /// <summary>
        /// Opens the layout designer for the template in the executable's lst folder. It first
        /// declares the variables from GetVariables (first of the current month, today) and the
        /// fields from GetFields(-1), which gives one row of every field name with empty values.
        /// The designer therefore offers the same names a real print fills. Nothing happens when
        /// ReportSource is null.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (base.ReportSource != null)
            {
                // The template path is the executable's directory, then "lst", then the name from
                // GetTemplate; GetReportMap builds the same path.
                string templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(templatePath))
                {
                    try
                    {
                        // The wait cursor is reset both after the designer returns and in the
                        // catch block, so an exception does not leave it showing.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        #region Add Generic Collection to ListLabel
                        // Add GetVariables()
                        LLDataItemCollection variables = GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);
                        AddVariablesToLL(variables, LL);

                        // Add GetFields()
                        // Just to add correct fields to LL
                        List<LLDataItemCollection> listOfFields = GetFields(DateTime.Today.FirstOfMonth(), -1);
                        // GetFields with -1 returns a single empty collection, so this loop runs
                        // once and only declares the field names.
                        foreach (LLDataItemCollection fields in listOfFields)
                        {
                            AddFieldsToLL(fields, LL);
                        }

                        #endregion Add Generic Collection to ListLabel

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, templatePath);
                        // The cursor is reset only after LlDefineLayout returns, so it stays busy
                        // while the designer is open.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort is passed on to LlPrintAbort. That exception, a license
                        // violation and a missing native entry point are all kept out of the error
                        // dialog; any other exception is shown together with the template path.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                        {
                            // Backslashes become forward slashes in the path shown to the user.
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templatePath.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Deletes the .~lst, .lsp, .lsv and .ll files beside the template after
                        // every design session, whether it ended normally or with an exception.
                        // File.Delete does not throw when such a file is absent.
                        File.Delete(Path.ChangeExtension(templatePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(templatePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is logged with a timestamp and also shown to the user,
                    // and the designer is not opened.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templatePath));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", templatePath), "Cannot Print Report", null);
                }
            }
        }
        /// <summary>
        /// Produces the data for one printed report. A default(DateTime) ReportDate becomes the
        /// first of the current month, and a default PrintDate becomes today. Any given ReportDate
        /// is moved to the first of its month, so a mid-month date becomes day 1. Returns null
        /// after logging if anything throws, and a map holding only the report name when
        /// ReportSource is null.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap Map = new ReportMap(base.ReportName);
            // Reset before any rows are built, because GetFields and GetFieldsAllSites only add to
            // it.
            TotalVio = new TypedData(0d);

            if (base.ReportSource != null)
            {
                // Moving ReportDate to day 1 matters to GetFields, which sets the formula's
                // PriorTo to ReportDate plus one month, that is, the first day of the following
                // month.
                ReportDate = (ReportDate == new DateTime()) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();
                PrintDate = (PrintDate == new DateTime()) ? DateTime.Today : PrintDate;

                try
                {
                    string TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(TemplatePath);
                    // Variables are added first, with TotalVio still at "0"; the counted value is
                    // set at the end, after every row has been built.
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // When sections are selected, only those are printed, in document order. When
                    // none are selected, every facility's biosolids sites are printed.
                    int SectionCount = base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    List<LLDataItemCollection> ListOfFields = new List<LLDataItemCollection>();
                    if (SectionCount > 0)
                    {
                        // Report prints only selected sections
                        for (int i = 0; i < SectionCount; i++)
                        {
                            // Section indexes run from 0 to SectionCount-1 in document order. One
                            // index can yield several rows, one for each included site limit.
                            foreach (LLDataItemCollection Fields in GetFields(ReportDate, i))
                            {
                                ListOfFields.Add(Fields);
                            }
                        }
                    }
                    else
                    {
                        // Report prints all sections
                        using (Sql sql = new Sql())
                        {
                            // Only FacName is used from each facility row. Facilities are handled
                            // in the order the rows come back, and each facility's sites are
                            // listed by GetFieldsAllSites.
                            DataTable dt = sql.ReadDataTable("SELECT Directory, FacName FROM Facility");
                            foreach (DataRow row in dt.Rows)
                            {
                                foreach (LLDataItemCollection Fields in GetFieldsAllSites(ReportDate, row["FacName"] as String))
                                {
                                    ListOfFields.Add(Fields);
                                }
                            }
                        }
                    }
                    // Reached when no row was produced, for example when every limit is excluded
                    // by the sum flags or there are no facilities. The map then gets one row with
                    // every field empty.
                    if (ListOfFields.Count < 1)
                    {
                        foreach (LLDataItemCollection Fields in GetFields(ReportDate, -1))
                        {
                            ListOfFields.Add(Fields);
                        }
                    }

                    foreach (LLDataItemCollection Fields in ListOfFields)
                    {
                        Map.AddFieldsRow(Fields);
                    }

                    // Written after the loops, because TotalVio holds the final count only once
                    // every row has been built.
                    Map.SetVariableValue("TotalVio", TotalVio.ToString());
                }
                catch (Exception e)
                {
                    // Any failure is logged and the whole map is dropped, so callers must handle a
                    // null result.
                    ErrorHandler.WriteError(String.Format("Error in rptBioLimit::GetReportMap() - {0}", e.ToString()));
                    Map = null;
                }
            }

            return Map;
        }
        /// <summary>
        /// Builds the report-level variables from ReportSource. Each date keeps the first eight
        /// characters of DateTimeEx.ToYYYYMMDDHHMM, to match the Date_yyyymmdd field type.
        /// ReportTitle, BeginningPageNum and Comment are read through
        /// SelectSingleNode(...).InnerText, so those elements must exist. Sections carries the
        /// count of selected sections as text, which is "0" when all sites are printed.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection Variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            Variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            Variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

            Variables.Add(new LLDataItem("ReportName", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/ReportTitle").InnerText));

            Variables.Add(new LLDataItem("BeginningPageNum", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/BeginningPageNum").InnerText));
            // Declared as "0" so that the name exists for both the designer and the map;
            // GetReportMap later replaces it with the counted violations.
            Variables.Add(new LLDataItem("TotalVio", "0"));
            Variables.Add(new LLDataItem("Comment", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Comment").InnerText));
            Variables.Add(new LLDataItem("Sections", base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count.ToString(), LlFieldType.Text));

            return Variables;
        }
        /// <summary>
        /// Builds the rows for one selected section. If SectionNumber is below zero or no Section
        /// exists at that index, it returns one collection of every field name with empty values.
        /// Otherwise it reads the site's description, service state and area, then returns either
        /// one not-in-service row or one row per included site limit. Every branch adds the same
        /// nineteen field names, so the template always sees the same field set.
        /// </summary>
        public List<LLDataItemCollection> GetFields(DateTime ReportDate, int SectionNumber)
        {
            List<LLDataItemCollection> rt = new List<LLDataItemCollection>();

            XmlNodeList Nodes = base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
            // When no Section exists, SectionNode stays null and the call takes the empty-row
            // branch.
            XmlNode SectionNode = (Nodes.Count == 0) ? null : Nodes[SectionNumber];

            if ((SectionNode == null) || (SectionNumber < 0))
            {
                LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

                Fields.Add(new LLDataItem("InService", "", LlFieldType.Text));
                Fields.Add(new LLDataItem("IncludeOOS", "", LlFieldType.Text));

                Fields.Add(new LLDataItem("FacName", ""));
                Fields.Add(new LLDataItem("LocName", ""));
                Fields.Add(new LLDataItem("LocDesc", ""));
                Fields.Add(new LLDataItem("LocArea", ""));
                Fields.Add(new LLDataItem("ParName", ""));
                Fields.Add(new LLDataItem("AgencyStr", ""));
                Fields.Add(new LLDataItem("App", ""));
                Fields.Add(new LLDataItem("AppValue", ""));
                Fields.Add(new LLDataItem("Asterisk", ""));
                Fields.Add(new LLDataItem("Base", ""));
                Fields.Add(new LLDataItem("Limit", ""));
                Fields.Add(new LLDataItem("RptHdr", ""));
                Fields.Add(new LLDataItem("SumText", ""));
                Fields.Add(new LLDataItem("TargPerc", ""));
                Fields.Add(new LLDataItem("Total", ""));
                Fields.Add(new LLDataItem("Decimals", ""));
                Fields.Add(new LLDataItem("Units", ""));

                rt.Add(Fields);
            }
            else
            {
                // FacName and LocName come from the Section element that CreateNewFLPNode wrote.
                string FacName = SectionNode.SelectSingleNode("FacName").InnerText;
                string LocName = SectionNode.SelectSingleNode("LocName").InnerText;

 
                // With "1" or "2" here, an out-of-service site is reduced to one row; any other
                // value lets it list its limits.
                string IncNotInServ = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NotInService").InnerText;

                using (Sql sql = new Sql())
                {
                    // The facility's Directory is the prefix of its own tables: a Directory of X
                    // gives X_Location, X_SiteLimit and X_Chemical.
                    String dir = sql.ReadString(@"SELECT Directory FROM Facility WHERE FacName = @facName",
                            new SqlParams("@facName", FacName, SqlDbType.NVarChar));
                    String cmdStr = String.Format("SELECT Description, InService FROM {0}_Location WHERE LocType = @locType AND LocName = @locName", dir);
                    SqlParams lorbelio = new SqlParams();
                    // Only locations of type BioSite match, so the row found is the biosolids site
                    // with this LocName.
                    lorbelio.Add("@locType", (int)dataLocation.LocType.BioSite, SqlDbType.SmallInt, false);
                    lorbelio.Add("@locName", LocName);
                    DataTable table = sql.ReadDataTable(cmdStr, lorbelio);
                    // Row 0 is assumed to exist. A section whose location is not a biosolids site
                    // of that facility has no row here.
                    string LocDesc = table.Rows[0]["Description"] as String;
                    // LocInSrv decides between the single not-in-service row and the limit rows
                    // further down.
                    bool LocInSrv = (bool)table.Rows[0]["InService"];

                    // Into Conversion fn don't convert acres to ha
                    bool IsMetric = Sql.GetOptionBoolean(userVars.providerType, userVars.serverName, userVars.dbName, "Metric");

                    cmdStr = String.Format("SELECT Detail FROM {0}_Location WHERE LocName = @locName", dir);
                    // The Detail bytes are pinned so the garbage collector cannot move them while
                    // Marshal.PtrToStructure copies them into a BioSiteDetail; the handle is freed
                    // straight after the copy.
                    GCHandle pin = GCHandle.Alloc(sql.ReadByteArray(cmdStr, new SqlParams("@locName", LocName, SqlDbType.NVarChar)),
                                                    System.Runtime.InteropServices.GCHandleType.Pinned);
                    dataLocation.BioSiteDetail Location = (dataLocation.BioSiteDetail)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(dataLocation.BioSiteDetail));
                    pin.Free();

                    // A negative SiteArea is shown as 0. With the F3 format, an area of 12.5 in
                    // acres prints as "12.500 acres".
                    double LocArea = (Location.SiteArea >= 0) ? Location.SiteArea : 0;
                    string LocAreaText = (IsMetric ? "hectares" : "acres");

                    int prec = 0;
                    int.TryParse(base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DecimalPrecision").InnerText, out prec);
                    // Only out-of-service sites with NotInService "1" or "2" take this branch.
                    // With "0", such sites fall through to the limit rows and are marked InService
                    // "1".
                    if (!LocInSrv && (IncNotInServ == "1" || IncNotInServ == "2"))
                    {
                        #region Not In Service
                        LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                        Fields.Add(new LLDataItem("InService", "0", LlFieldType.Text));
                        Fields.Add(new LLDataItem("IncludeOOS", IncNotInServ, LlFieldType.Text));

                        Fields.Add(new LLDataItem("FacName", FacName));
                        Fields.Add(new LLDataItem("LocName", LocName));
                        Fields.Add(new LLDataItem("LocDesc", LocDesc));
                        Fields.Add(new LLDataItem("LocArea", String.Format("{0:F3} {1}", LocArea, LocAreaText)));
                        Fields.Add(new LLDataItem("ParName", ""));
                        // Setting "1" labels the row Not In Service and "2" leaves the label
                        // empty; IncludeOOS carries the setting so the template can tell the two
                        // apart.
                        Fields.Add(new LLDataItem("AgencyStr", (IncNotInServ == "1" ? "Not In Service" : "")));
                        Fields.Add(new LLDataItem("App", ""));
                        Fields.Add(new LLDataItem("AppValue", ""));
                        Fields.Add(new LLDataItem("Asterisk", ""));
                        Fields.Add(new LLDataItem("Base", ""));
                        Fields.Add(new LLDataItem("Limit", ""));
                        Fields.Add(new LLDataItem("RptHdr", ""));
                        Fields.Add(new LLDataItem("SumText", ""));
                        Fields.Add(new LLDataItem("TargPerc", ""));
                        Fields.Add(new LLDataItem("Total", ""));
                        Fields.Add(new LLDataItem("Decimals", ""));
                        Fields.Add(new LLDataItem("Units", ""));

                        rt.Add(Fields);
                        #endregion Not In Service
                    }
                    else
                    {
                        #region Bio Limits
                        // Each flag is true only when the text is exactly "1".
                        bool AccumSum = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AccumSum").InnerText.Equals("1");
                        bool YearSum = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/YearSum").InnerText.Equals("1");
                        bool MonthSum = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonthSum").InnerText.Equals("1");
                        bool SoilSample = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SoilSample").InnerText.Equals("1");
                        bool QuarterSum = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/QuarterSum").InnerText.Equals("1");

                        // The three arrays are indexed by a limit's CalcType: 0 is accum sum, 1
                        // year sum, 2 month sum, 3 soil sample and 4 quarter sum. For example, a
                        // limit with CalcType 2 is built only when MonthSum is "1". It then
                        // evaluates "m_sum(lp(~,~),0)" and shows "month sum" in SumText.
                        bool[] IncludeCalcType = new bool[] { AccumSum, YearSum, MonthSum, SoilSample, QuarterSum };
                        string[] CalcType = new string[] { "accrue(lp(~,~),0)", "y_csum(lp(~,~),0,0)", "m_sum(lp(~,~),0)", "d_last(lp(~,~),1,-1)", "q_csum(lp(~,~),0)" };
                        string[] Desc = new string[] { "accum sum", "year sum", "month sum", "soil sample", "quarter sum" };

                        // Reads the site's limits with Agency = 3, ordered by ParName. The INNER
                        // JOIN with LP supplies Units and drops a limit whose parameter has no LP
                        // entry. The LEFT JOIN with the chemical table supplies Cost, which can
                        // therefore be DBNull.
                        cmdStr = String.Format("SELECT DISTINCT t1.ParName, t1.Description, t1.Include, t1.CalcType, t1.Limit, t1.LimitType, t2.Units, t2.ParDecimal, t3.Cost FROM {0}_SiteLimit AS t1 INNER JOIN LP AS t2 ON t1.ParName = t2.ParName LEFT JOIN {0}_Chemical AS t3 ON t1.ParName = t3.ParName WHERE t1.LocName = @locName AND t1.ParName IS NOT NULL AND t1.Agency = 3 ORDER BY t1.ParName", dir);
                        foreach (DataRow row in sql.ReadDataTable(cmdStr, new SqlParams("@locName", LocName, SqlDbType.NVarChar)).Rows)
                        {
                            // IsDefined is checked first, so an undefined CalcType is rejected
                            // before it is used as an index. A defined value whose flag is off
                            // also produces no row.
                            if (Enum.IsDefined(typeof(dataSiteLimit.SiteLimitCalcType), (int)(short)row["CalcType"]) &&
                                IncludeCalcType[(short)row["CalcType"]])
                            {
                                #region Fields
                                LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                                Fields.Add(new LLDataItem("InService", "1", LlFieldType.Text));
                                Fields.Add(new LLDataItem("IncludeOOS", IncNotInServ, LlFieldType.Text));
                                string COPN = row["ParName"] as string;
                                // Attribute is the numeric format used for App, Base, Total and
                                // Limit; for example, prec 2 gives "f2".
                                string Attribute = "f" + prec.ToString();

                                Fields.Add(new LLDataItem("Decimals", prec.ToString()));
                                Fields.Add(new LLDataItem("Units", row["Units"].ToString()));
                                Fields.Add(new LLDataItem("FacName", FacName));
                                Fields.Add(new LLDataItem("LocName", LocName));
                                Fields.Add(new LLDataItem("ParName", COPN));
                                Fields.Add(new LLDataItem("LocDesc", LocDesc));
                                Fields.Add(new LLDataItem("LocArea", String.Format("{0:F3} {1}", LocArea, LocAreaText)));
                                Fields.Add(new LLDataItem("AgencyStr", "Nutrients"));
                                Fields.Add(new LLDataItem("RptHdr", row["Description"].ToString()));

                                int type = (short)row["CalcType"];
                                string formula = CalcType[type];
                                // LessThanType is read and converted again for each limit row.
                                TypedData.GenericMethod generic = ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LessThanType").InnerText);
                                dataFormula.Context context = new dataFormula.Context(FacName, LocName, COPN, ReportDate, generic);
                                // ReportDate is the first of a month here, so PriorTo is the first
                                // day of the following month.
                                context.PriorTo = ReportDate.AddMonths(1);
                                TypedData app = dataFormula.GetValue(formula, context, true, false);
                                // App is written before a blank result is replaced by 0, so the
                                // report shows a blank while Total counts it as 0.
                                Fields.Add(new LLDataItem("App", app.ToString(Attribute)));
                                if (app.IsBlank())
                                    app = new TypedData(0d);

                                TypedData include = new TypedData(row["Include"]);
                                // Base shows the limit's Include column as it is, blank included;
                                // only the sum below treats a blank as 0.
                                Fields.Add(new LLDataItem("Base", include.ToString(Attribute)));
                                if (include.IsBlank())
                                    include = new TypedData(0d);

                                // Total is App plus Base, with blanks counted as 0: App 40 and
                                // Base 5 give 45. It is then normalised with the same generic
                                // method the formula used.
                                TypedData total = app + include;
                                total.Normalize(generic);
                                Fields.Add(new LLDataItem("Total", total.ToString(Attribute)));

                                // Cost is 0 when the LEFT JOIN found no chemical row or Cost is
                                // null, which makes AppValue "0.00". Otherwise a Total of 120 at a
                                // cost of 0.5 gives "60.00".
                                double cost = (Convert.IsDBNull(row["Cost"])) ? 0 : (double)row["Cost"];
                                double appValue = total.Value * cost;
                                Fields.Add(new LLDataItem("AppValue", appValue.ToString("f2")));

                                TypedData limit = new TypedData(row["Limit"]);
                                Fields.Add(new LLDataItem("Limit", limit.ToString(Attribute)));

                                // Percentage of the limit reached, computed only for a limit above
                                // 0: a Total of 45 against a limit of 60 gives "75.00". A blank
                                // limit, or one at or below 0, leaves TargPerc blank.
                                TypedData targPerc = (!limit.IsBlank() && limit > 0 ? new TypedData((total.Value / limit.Value) * 100.0) : TypedData.Blank);
                                Fields.Add(new LLDataItem("TargPerc", targPerc.ToString("f2")));

                                // An Upper limit is broken when Total exceeds it; any other
                                // LimitType is treated as a lower limit, broken when Total falls
                                // below it. With a Total of 70 and an upper limit of 60, the row
                                // gets "**" and TotalVio grows by 1.
                                bool isMaxLimitType = ((short)row["LimitType"] == (short)dataSiteLimit.SiteLimitType.Upper);
                                // A blank Limit skips the comparison, so such a row never counts
                                // as a violation.
                                bool isComparisonPossible = (!total.IsBlank() && !limit.IsBlank());
                                bool isLimitViolation = false;
                                if (isComparisonPossible)
                                {
                                    if (isMaxLimitType)
                                        isLimitViolation = (total > limit);
                                    else
                                        isLimitViolation = (total < limit);
                                }
                                if (isLimitViolation)
                                {
                                    Fields.Add(new LLDataItem("Asterisk", "**"));
                                    // TotalVio is a field of the instance and is reset at the
                                    // start of GetReportMap, so it accumulates across every
                                    // GetFields and GetFieldsAllSites call of one run before
                                    // GetReportMap writes it out.
                                    TotalVio = new TypedData(TotalVio.Value + 1);
                                }
                                else
                                {
                                    Fields.Add(new LLDataItem("Asterisk", ""));
                                }

                                // Lower limits get " [<]" after the calc description, for example
                                // "month sum [<]".
                                string AsString = (isMaxLimitType ? "" : " [<]");
                                Fields.Add(new LLDataItem("SumText", Desc[type] + AsString));
                                rt.Add(Fields);
                                #endregion Fields
                            }
                        }
                        #endregion Bio Limits
                    }
                }
            }

            return rt;
        }
        /// <summary>
        /// Same rows as GetFields, but for every biosolids site of one facility in LocName order.
        /// GetReportMap uses it when no sections are selected.
        /// </summary>
        public List<LLDataItemCollection> GetFieldsAllSites(DateTime ReportDate, string facName)
        {
            List<LLDataItemCollection> rt = new List<LLDataItemCollection>();

            string IncNotInServ = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NotInService").InnerText;

            using (Sql sql = new Sql())
            {
                String dir = sql.ReadString(@"SELECT Directory FROM Facility WHERE FacName = @facName",
                        new SqlParams("@facName", facName, SqlDbType.NVarChar));
                // Lists every BioSite location of the facility, ordered by LocName. LocName,
                // Description and InService come from this one query, where GetFields looks up a
                // single site by name.
                String cmdStr = String.Format("SELECT LocName, Description, InService FROM {0}_Location WHERE LocType = @locType ORDER BY LocName", dir);
                SqlParams lorbelio = new SqlParams();
                lorbelio.Add("@locType", (int)dataLocation.LocType.BioSite, SqlDbType.SmallInt, false);
                
                // Each site then goes through the same steps as the selected-section branch of
                // GetFields, using facName from the argument. Any change to the row layout must be
                // made in both methods so the template's field set stays the same.
                foreach (DataRow locns in sql.ReadDataTable(cmdStr, lorbelio).Rows)
                {
                    string LocName = locns["LocName"] as string;
                    string LocDesc = locns["Description"] as string;
                    bool LocInSrv = (bool)locns["InService"];

                    // Into Conversion fn don't convert acres to ha
                    bool IsMetric = Sql.GetOptionBoolean(userVars.providerType, userVars.serverName, userVars.dbName, "Metric");

                    cmdStr = String.Format("SELECT Detail FROM {0}_Location WHERE LocName = @locName", dir);
                    // The Detail bytes are pinned only while PtrToStructure copies them into
                    // BioSiteDetail, then released.
                    GCHandle pin = GCHandle.Alloc(sql.ReadByteArray(cmdStr, new SqlParams("@locName", LocName, SqlDbType.NVarChar)),
                                                    System.Runtime.InteropServices.GCHandleType.Pinned);
                    dataLocation.BioSiteDetail Location = (dataLocation.BioSiteDetail)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(dataLocation.BioSiteDetail));
                    pin.Free();

                    // A negative SiteArea is shown as 0, as in GetFields.
                    double LocArea = (Location.SiteArea >= 0) ? Location.SiteArea : 0;
                    string LocAreaText = (IsMetric ? "hectares" : "acres");

                    int prec = 0;
                    int.TryParse(base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DecimalPrecision").InnerText, out prec);
                    // Same rule as GetFields: only an out-of-service site with NotInService "1" or
                    // "2" becomes a single summary row.
                    if (!LocInSrv && (IncNotInServ == "1" || IncNotInServ == "2"))
                    {
                        #region Not In Service
                        LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                        Fields.Add(new LLDataItem("InService", "0", LlFieldType.Text));
                        Fields.Add(new LLDataItem("IncludeOOS", IncNotInServ, LlFieldType.Text));

                        Fields.Add(new LLDataItem("FacName", facName));
                        Fields.Add(new LLDataItem("LocName", LocName));
                        Fields.Add(new LLDataItem("LocDesc", LocDesc));
                        Fields.Add(new LLDataItem("LocArea", String.Format("{0:F3} {1}", LocArea, LocAreaText)));
                        Fields.Add(new LLDataItem("ParName", ""));
                        Fields.Add(new LLDataItem("AgencyStr", (IncNotInServ == "1" ? "Not In Service" : "")));
                        Fields.Add(new LLDataItem("App", ""));
                        Fields.Add(new LLDataItem("AppValue", ""));
                        Fields.Add(new LLDataItem("Asterisk", ""));
                        Fields.Add(new LLDataItem("Base", ""));
                        Fields.Add(new LLDataItem("Limit", ""));
                        Fields.Add(new LLDataItem("RptHdr", ""));
                        Fields.Add(new LLDataItem("SumText", ""));
                        Fields.Add(new LLDataItem("TargPerc", ""));
                        Fields.Add(new LLDataItem("Total", ""));
                        Fields.Add(new LLDataItem("Decimals", ""));
                        Fields.Add(new LLDataItem("Units", ""));

                        rt.Add(Fields);
                        #endregion Not In Service
                    }
                    else
                    {
                        #region Bio Limits
                        bool AccumSum = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AccumSum").InnerText.Equals("1");
                        bool YearSum = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/YearSum").InnerText.Equals("1");
                        bool MonthSum = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonthSum").InnerText.Equals("1");
                        bool SoilSample = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SoilSample").InnerText.Equals("1");
                        bool QuarterSum = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/QuarterSum").InnerText.Equals("1");

                        bool[] IncludeCalcType = new bool[] { AccumSum, YearSum, MonthSum, SoilSample, QuarterSum };
                        string[] CalcType = new string[] { "accrue(lp(~,~),0)", "y_csum(lp(~,~),0,0)", "m_sum(lp(~,~),0)", "d_last(lp(~,~),1,-1)", "q_csum(lp(~,~),0)" };
                        string[] Desc = new string[] { "accum sum", "year sum", "month sum", "soil sample", "quarter sum" };

                        // Same limit query as in GetFields, for the current LocName of the loop.
                        cmdStr = String.Format("SELECT DISTINCT t1.ParName, t1.Description, t1.Include, t1.CalcType, t1.Limit, t1.LimitType, t2.Units, t2.ParDecimal, t3.Cost FROM {0}_SiteLimit AS t1 INNER JOIN LP AS t2 ON t1.ParName = t2.ParName LEFT JOIN {0}_Chemical AS t3 ON t1.ParName = t3.ParName WHERE t1.LocName = @locName AND t1.ParName IS NOT NULL AND t1.Agency = 3 ORDER BY t1.ParName", dir);
                        foreach (DataRow row in sql.ReadDataTable(cmdStr, new SqlParams("@locName", LocName, SqlDbType.NVarChar)).Rows)
                        {
                            if (Enum.IsDefined(typeof(dataSiteLimit.SiteLimitCalcType), (int)(short)row["CalcType"]) &&
                                IncludeCalcType[(short)row["CalcType"]])
                            {
                                #region Fields
                                LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                                Fields.Add(new LLDataItem("InService", "1", LlFieldType.Text));
                                Fields.Add(new LLDataItem("IncludeOOS", IncNotInServ, LlFieldType.Text));
                                string COPN = row["ParName"] as string;
                                string Attribute = "f" + prec.ToString();

                                Fields.Add(new LLDataItem("Decimals", prec.ToString()));
                                Fields.Add(new LLDataItem("Units", row["Units"].ToString()));
                                Fields.Add(new LLDataItem("FacName", facName));
                                Fields.Add(new LLDataItem("LocName", LocName));
                                Fields.Add(new LLDataItem("ParName", COPN));
                                Fields.Add(new LLDataItem("LocDesc", LocDesc));
                                Fields.Add(new LLDataItem("LocArea", String.Format("{0:F3} {1}", LocArea, LocAreaText)));
                                Fields.Add(new LLDataItem("AgencyStr", "Nutrients"));
                                Fields.Add(new LLDataItem("RptHdr", row["Description"].ToString()));

                                int type = (short)row["CalcType"];
                                string formula = CalcType[type];
                                TypedData.GenericMethod generic = ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LessThanType").InnerText);
                                dataFormula.Context context = new dataFormula.Context(facName, LocName, COPN, ReportDate, generic);
                                context.PriorTo = ReportDate.AddMonths(1);
                                TypedData app = dataFormula.GetValue(formula, context, true, false);
                                Fields.Add(new LLDataItem("App", app.ToString(Attribute)));
                                if (app.IsBlank())
                                    app = new TypedData(0d);

                                TypedData include = new TypedData(row["Include"]);
                                Fields.Add(new LLDataItem("Base", include.ToString(Attribute)));
                                if (include.IsBlank())
                                    include = new TypedData(0d);

                                TypedData total = app + include;
                                total.Normalize(generic);
                                Fields.Add(new LLDataItem("Total", total.ToString(Attribute)));

                                double cost = (Convert.IsDBNull(row["Cost"])) ? 0 : (double)row["Cost"];
                                double appValue = total.Value * cost;
                                Fields.Add(new LLDataItem("AppValue", appValue.ToString("f2")));

                                TypedData limit = new TypedData(row["Limit"]);
                                Fields.Add(new LLDataItem("Limit", limit.ToString(Attribute)));

                                TypedData targPerc = (!limit.IsBlank() && limit > 0 ? new TypedData((total.Value / limit.Value) * 100.0) : TypedData.Blank);
                                Fields.Add(new LLDataItem("TargPerc", targPerc.ToString("f2")));

                                bool isMaxLimitType = ((short)row["LimitType"] == (short)dataSiteLimit.SiteLimitType.Upper);
                                bool isComparisonPossible = (!total.IsBlank() && !limit.IsBlank());
                                bool isLimitViolation = false;
                                if (isComparisonPossible)
                                {
                                    if (isMaxLimitType)
                                        isLimitViolation = (total > limit);
                                    else
                                        isLimitViolation = (total < limit);
                                }
                                if (isLimitViolation)
                                {
                                    Fields.Add(new LLDataItem("Asterisk", "**"));
                                    // Adds to the same instance counter as GetFields; GetReportMap
                                    // reset it to 0 before the facility loop began.
                                    TotalVio = new TypedData(TotalVio.Value + 1);
                                }
                                else
                                {
                                    Fields.Add(new LLDataItem("Asterisk", ""));
                                }

                                string AsString = (isMaxLimitType ? "" : " [<]");
                                Fields.Add(new LLDataItem("SumText", Desc[type] + AsString));
                                rt.Add(Fields);
                                #endregion Fields
                            }
                        }
                        #endregion Bio Limits
                    }
                }
            }
            return rt;
        }
        #endregion Report Printing

        #region Report Conversion
        /// <summary>
        /// Moves settings from an older report's name/value records (OldSourceRecs) into the
        /// current ReportSource for one facility. Each element is set only when both the element
        /// and the old record name exist, so missing records keep their current values. Returns
        /// false when there are no records, or when GeneralProperties or Reporting is missing;
        /// values already copied stay in place. Returns true after the sections and the comment are
        /// filled.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            if (OldSourceRecs.Count <= 0)
            {
                return false;
            }

            #region General Properties
            XmlNode dataNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (dataNode == null)
            {
                return false;
            }

            XmlNode elementNode = dataNode.SelectSingleNode("PageSizePercent");
            if (elementNode != null && OldSourceRecs.ContainsName("tPercent"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("tPercent").Value;
            }

            elementNode = dataNode.SelectSingleNode("PageXOffset");
            if (elementNode != null && OldSourceRecs.ContainsName("tOffsetX"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value;
            }

            elementNode = dataNode.SelectSingleNode("PageYOffset");
            if (elementNode != null && OldSourceRecs.ContainsName("tOffsetY"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value;
            }

            elementNode = dataNode.SelectSingleNode("AllowComments");
            if (elementNode != null && OldSourceRecs.ContainsName("tRemark_"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("tRemark_").Value;
            }

            elementNode = dataNode.SelectSingleNode("OrderBy");
            if (elementNode != null && OldSourceRecs.ContainsName("nOrderBy"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("nOrderBy").Value;
            }

            elementNode = dataNode.SelectSingleNode("MonthsReported");
            if (elementNode != null && OldSourceRecs.ContainsName("tMonths"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("tMonths").Value;
            }

            // DecimalPrecision sits under Reporting, reached from GeneralProperties through the
            // parent step "../".
            elementNode = dataNode.SelectSingleNode("../Reporting/DecimalPrecision");
            if (elementNode != null && OldSourceRecs.ContainsName("_Format"))
            {
                // Cut over to new system with default decimal precision of 0.
                elementNode.InnerText = "0";
                // The precision was set to 0 just above and is replaced only if the old format,
                // trimmed and passed through Replace with the characters of "%.f", parses as an
                // integer.
                string strFormat = OldSourceRecs.GetRecByName("_Format").Value;
                if (!String.IsNullOrEmpty(strFormat))
                {
                    strFormat = strFormat.Trim().Replace("%.f".ToCharArray(), null);
                    int precision;
                    if (Int32.TryParse(strFormat, out precision))
                    {
                        elementNode.InnerText = precision.ToString();
                    }
                }
            }
            #endregion General Properties

            #region General Information
            // The old page's general information and comment settings live in GeneralProperties.
            dataNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // GeneralProperties is looked up again here and also before the comment below.
            if (dataNode == null)
            {
                return false;
            }

            elementNode = dataNode.SelectSingleNode("ReportTitle");
            if (elementNode != null && OldSourceRecs.ContainsName("tName"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("tName").Value;
            }

            elementNode = dataNode.SelectSingleNode("Facility");
            if (elementNode != null && OldSourceRecs.ContainsName("tFacility"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("tFacility").Value;
            }

            elementNode = dataNode.SelectSingleNode("BeginningPageNum");
            if (elementNode != null && OldSourceRecs.ContainsName("tNumPage"))
            {
                string beginPage = OldSourceRecs.GetRecByName("tNumPage").Value;
                // The old page number is kept only if StringEx.ContainsOnlyDigits accepts it;
                // otherwise the element is cleared, so GetVariables passes an empty
                // BeginningPageNum.
                elementNode.InnerText = (StringEx.ContainsOnlyDigits(beginPage)) ? beginPage : "";
            }
            #endregion General Information

            #region Reporting
            dataNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (dataNode == null)
            {
                return false;
            }

            elementNode = dataNode.SelectSingleNode("AccumSum");
            if (elementNode != null && OldSourceRecs.ContainsName("_AccumSum"))
            {
                // Each old flag becomes "1" only when it is exactly "1"; anything else becomes
                // "0", the two values GetFields tests for.
                elementNode.InnerText = (OldSourceRecs.GetRecByName("_AccumSum").Value.Equals("1") ? "1" : "0");
            }

            elementNode = dataNode.SelectSingleNode("YearSum");
            if (elementNode != null && OldSourceRecs.ContainsName("_YearSum"))
            {
                elementNode.InnerText = (OldSourceRecs.GetRecByName("_YearSum").Value.Equals("1") ? "1" : "0");
            }

            elementNode = dataNode.SelectSingleNode("MonthSum");
            if (elementNode != null && OldSourceRecs.ContainsName("_MonthSum"))
            {
                elementNode.InnerText = (OldSourceRecs.GetRecByName("_MonthSum").Value.Equals("1") ? "1" : "0");
            }

            elementNode = dataNode.SelectSingleNode("SoilSample");
            if (elementNode != null && OldSourceRecs.ContainsName("_SoilSample"))
            {
                elementNode.InnerText = (OldSourceRecs.GetRecByName("_SoilSample").Value.Equals("1") ? "1" : "0");
            }

            elementNode = dataNode.SelectSingleNode("QuarterSum");
            if (elementNode != null && OldSourceRecs.ContainsName("_QtrSum"))
            {
                elementNode.InnerText = (OldSourceRecs.GetRecByName("_QtrSum").Value.Equals("1") ? "1" : "0");
            }

            elementNode = dataNode.SelectSingleNode("NotInService");
            if (elementNode != null && OldSourceRecs.ContainsName("_IncNotInServ"))
            {
                // NotInService keeps "1" or "2" and turns any other old value into "0", which are
                // the three cases GetFields distinguishes.
                elementNode.InnerText = (OldSourceRecs.GetRecByName("_IncNotInServ").Value.Equals("1") ? "1" :
                                            (OldSourceRecs.GetRecByName("_IncNotInServ").Value.Equals("2") ? "2" : "0"));
            }
            #endregion Reporting

            #region Sections
            dataNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (dataNode != null)
            {
                string fName = FacName;

                int sectionCount;
                // tSections gives the number of old sections. If it is not an integer,
                // sectionCount becomes 0 and no sections are added.
                int.TryParse(OldSourceRecs.GetRecByName("tSections").Value, out sectionCount);

                int insertCount = 0;
                for (int n = 1; n <= sectionCount; n++)
                {
                    string lName = "";

                    // Old location records are numbered from 1 with three digits, so n = 7 looks
                    // up "_Location.007". A missing record gives an empty LocName.
                    string lstrname = string.Format("_Location.{0:D3}", n);
                    if (OldSourceRecs.ContainsName(lstrname))
                    {
                        lName = OldSourceRecs.GetRecByName(lstrname).Value;
                    }

                    // Every section uses the FacName passed in; the third FLP argument is an empty
                    // string.
                    FLP tempFLP = new FLP(fName, lName, "");
                    XmlNode sectionNode = CreateNewFLPNode(tempFLP);
                    // Sections are appended in their old order, which is the order GetReportMap
                    // prints them in.
                    dataNode.AppendChild(sectionNode);
                    insertCount++;
                }
                if (insertCount != sectionCount)
                {
                    return false;
                }
            }
            #endregion Sections

            #region Comments
            dataNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (dataNode == null)
            {
                return false;
            }
            // The comment is copied last, from the old _Remark record.
            elementNode = dataNode.SelectSingleNode("Comment");
            if (elementNode != null && OldSourceRecs.ContainsName("_Remark"))
            {
                elementNode.InnerText = OldSourceRecs.GetRecByName("_Remark").Value;
            }
            #endregion Comments
            return true;
        }
        #endregion Report Conversion

        #region Report Updating
        /// <summary>
        /// Brings a stored report source up to this class's ReleaseNum. A null source throws. A
        /// releaseNum of zero or less returns true, with UpdatedSource being the same object as
        /// OriginalSource. Otherwise RepairReportSource works on a clone, and old values are moved
        /// into its result when releaseNum is below 2401. The result is then stamped with the
        /// current release. Returns false only if moving the values throws; UpdatedSource then
        /// still refers to OriginalSource.
        /// </summary>
        public override bool UpdateReportSource(XmlDocument OriginalSource, int releaseNum, out XmlDocument UpdatedSource)
        {
            if (OriginalSource == null)
            {
                throw new ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument.");
            }

            UpdatedSource = OriginalSource;

            if (releaseNum > 0)
            {
                // Set up so that class methods will reference the original source.
                base.ReportSource = (XmlDocument)OriginalSource.Clone();
                // Repair the original source according to its original release.
                XmlDocument newReportSource = RepairReportSource();
                // Set up so that class methods will reference the updated source.
                base.ReportSource = null;

                // Update to new report source structure.
                if (releaseNum < 2401)
                {
                    try
                    {
                        XmlNode newNode;
                        XmlNode oldNode;

                        // Each pair moves one value from its pre-2401 place to its current one and
                        // is skipped when either node is missing. LessThanType moves from
                        // GeneralProperties to Reporting, BeginningPageNum from GeneralInformation
                        // to GeneralProperties, ReportName becomes GeneralProperties/ReportTitle,
                        // and Comments/Comment becomes GeneralProperties/Comment.
                        newNode = newReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LessThanType");
                        oldNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType");
                        if (newNode != null && oldNode != null)
                        {
                            newNode.InnerText = oldNode.InnerText;
                        }
                        
                        newNode = newReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/BeginningPageNum");
                        oldNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/BeginningPageNum");
                        if (newNode != null && oldNode != null)
                        {
                            newNode.InnerText = oldNode.InnerText;
                        }

                        newNode = newReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/ReportTitle");
                        oldNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportName");
                        if (newNode != null && oldNode != null)
                        {
                            newNode.InnerText = oldNode.InnerText;
                        }

                        newNode = newReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Comment");
                        oldNode = OriginalSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                        if (newNode != null && oldNode != null)
                        {
                            newNode.InnerText = oldNode.InnerText;
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }

                // Update report release number.
                XmlNode releaseNode = newReportSource.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                if (releaseNode != null)
                {
                    // this.ReleaseNum is 2501, so a repaired source is stamped with the current
                    // release whatever release it started from.
                    releaseNode.InnerText = this.ReleaseNum.ToString();
                }
                UpdatedSource = newReportSource;
            }

            return true;
        }
        #endregion Report Updating
        #endregion Public Methods
    }
}
