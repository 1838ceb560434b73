/*
 * Defines a list-style monthly report whose settings live in an XML source document (root CyvaRix,
 * with Properties and Data sections) that is built empty by GetNewReportSource and filled from
 * older record collections by ConvertReport. GetVariables turns the general information and up to
 * 360 Section entries into fixed-name column variables C001 to C360, and GetFields produces one
 * row per day whose C###.Daily values are computed from each section's facility, location and
 * parameter names. GetReportMap combines both for one month, DesignReport feeds placeholder data
 * to the List & Label designer, and GetExportData reads a filled map back into a single XML export
 * file. A section's one-based position under Sections is its column number in every one of these
 * methods, so adding, removing or reordering Section elements shifts the data of every later
 * column.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using combit.ListLabel20;
using ZendeLia;
using ZendeLia.SharedResources;


namespace CyvaRix
{
    /// <summary>
    /// Each override is a hook the baseReport host calls; the inherited ReportSource XmlDocument
    /// holds the saved selections and is read by nearly every method here, so most methods quietly
    /// do nothing or return empty results when it is null.
    /// </summary>
    public class rptWisconsin_eMOR : ZendeLia.baseReport
    {
        ////////////////////////////////////////////////////////////////////////////////
        //Constructor

        public rptWisconsin_eMOR() : base() { }
        public rptWisconsin_eMOR(bool InitListLabel) : base(InitListLabel) { }

        ////////////////////////////////////////////////////////////////////////////////
        //Virtuals (abstract)

        static readonly int MAXCOLS = 360;

        //Reporting due at state
        public override string ReportState { get { return "WI"; } }
        //Name of the report
        public override string ReportDesc { get { return "Wisconsin eMOR"; } }
        //Report group for report menus
        public override string ReportGroup { get { return string.Empty; } }
        //The editor to use (must implement iEditor)
        public override string ReportEditor { get { return "rptWisconsin_eMOR.dll"; } }
        //The report type for certification polilcy
        public override object ReportType { get { return ReportTypeWater.Wisconsin_eMOR; } }
        //The ReportRelease Number to use for certification policy
        public override int ReleaseNum { get { return 2500; } }
        //If the report is a custome report design
        public override bool IsCustom { get { return false; } }
        //Should the report show the list style?
        public override bool IsListStyle { get { return true; } }
        //Size of the default report display image
        public override Size NavImageSize { get { return new Size(400, 300); } }
        //Report Guidance
        public override byte[] GuidanceResource { get { return global::CyvaRix.Properties.Resources.Guidance; } }
        //Report Image
        public override Image NavImageResource { get { return global::CyvaRix.Properties.Resources.NavImage; } }
        //Export file names
        public override string[] ExportFileNames { get { return (new string[] { "emor_system_%m%Y.xml" }); } }
        //Export file names included in report (can include WIKI)
        public override string[] ExportIncludeNames { get { return (new string[] { "emor_system_%m%Y.xml" }); } }
        //List Report Section Maximum
        public override int SectionMaximum { get { return MAXCOLS; } }

        ////////////////////////////////////////////////////////////////////////////////
        //Virtuals


        #region Setup
        //return a list of setup dialogs to use, ie. Page Setup
        public override List<object> GetSetupDialogs()
        {
            // The class names of these forms are the same strings used as keys in
            // GetNavigationRegions and as cases in GetToolTip, so a renamed form needs those three
            // places changed together.
            return (new List<object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmParameters()
            });
        }

        //return a list of setup navigation 
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted down by this many pixels; for example the PWS information
            // box spans y = 10+50 = 60 to 39+50 = 89 on the 400 by 300 navigation image.
            const int offset = 50;

            // Keys are page names matching the setup dialogs; each value lists the clickable areas
            // of that page on the navigation image.
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();

            //navigation regions for the system configuration page
            regions.Add("frmGeneralInformation", new Rectangle[]
            {
                RectangleFromPoints(new Point(16,10+offset), new Point(357, 39+offset)),//PWS information
                RectangleFromPoints(new Point(17,265+offset), new Point(381, 281+offset))//Version info
            });

            // A single region covers the parameter list area, from x 83 to 381 and y 93 to 314
            // after the offset.
            regions.Add("frmParameters", new Rectangle[]
            {
                RectangleFromPoints(new Point(83,43+offset), new Point(381, 264+offset))//Parameters
            });

            // The general properties page is given one region spanning nearly the whole image
            // width.
            regions.Add("frmGeneralProperties", new Rectangle[]
            {
                RectangleFromPoints(new Point(1,1+offset), new Point(399, 299+offset))
            });
            return (regions);
        }


        //finds and reports the tooltip to use for the image page
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // TipText starts as the page name, so a page that is not matched by the switch shows
            // its own name as the tip.
            string TipText = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    TipText = "General Properties";
                    break;
                case "frmGeneralInformation":
                    TipText = "General Information";
                    break;
                case "frmParameters":
                    TipText = "Parameters";
                    break;
            }
            return (TipText);
        }
        #endregion

        #region Source Creation
        //creates the initial xml document with appropriate data elements. The Data/GeneralInformation node should have 
        //similar elements to the L/L variables you expect to create.
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument SrcDoc = new XmlDocument();
            // This root name is the first step of every XPath in this class ("CyvaRix/Data/...").
            // Renaming it breaks all lookups and conversion.
            XmlNode RootNode = SrcDoc.CreateElement("CyvaRix");

            //Add Properties - Editor properties
            XmlNode PropertiesNode = SrcDoc.CreateElement("Properties");
            // The Properties block identifies the report: its description, release number 2500,
            // the editor DLL name and the List & Label template file name, all taken from the
            // override values above or fixed text.
            XmlNode PropNode = SrcDoc.CreateElement("ReportType");
            PropNode.InnerText = ReportDesc;
            PropertiesNode.AppendChild(PropNode);
            PropNode = SrcDoc.CreateElement("ReleaseNumber");
            PropNode.InnerText = ReleaseNum.ToString();
            PropertiesNode.AppendChild(PropNode);
            PropNode = SrcDoc.CreateElement("Editor");
            PropNode.InnerText = ReportEditor;
            PropertiesNode.AppendChild(PropNode);
            PropNode = SrcDoc.CreateElement("Template");
            PropNode.InnerText = "rptWisconsin_eMOR.lst";
            PropertiesNode.AppendChild(PropNode);
            RootNode.AppendChild(PropertiesNode);

            //Data contains the report selections used by the report.
            XmlNode DataNode = SrcDoc.CreateElement("Data");
            // Defaults for the layout settings; GetVariables reads PageSizePercent, PageXOffset
            // and PageYOffset into the Percent, OffsetX and OffsetY variables, and ConvertReport
            // can overwrite all four elements from old records.
            XmlNode GenPropNode = SrcDoc.CreateElement("GeneralProperties");
            XmlNode GenPropElementNode = SrcDoc.CreateElement("LessThanType");
            // LessThanType is stored as plain text and is only replaced by ConvertReport from the
            // _LTType record.
            GenPropElementNode.InnerText = "0x0FFF0F3F";
            GenPropNode.AppendChild(GenPropElementNode);
            GenPropElementNode = SrcDoc.CreateElement("PageSizePercent");
            GenPropElementNode.InnerText = "100";
            GenPropNode.AppendChild(GenPropElementNode);
            GenPropElementNode = SrcDoc.CreateElement("PageXOffset");
            GenPropElementNode.InnerText = "0";
            GenPropNode.AppendChild(GenPropElementNode);
            GenPropElementNode = SrcDoc.CreateElement("PageYOffset");
            GenPropElementNode.InnerText = "0";
            GenPropNode.AppendChild(GenPropElementNode);
            DataNode.AppendChild(GenPropNode);
            // These elements start empty but must exist: GetVariables reads them by path, and
            // ConvertReport writes old values only into nodes it finds.
            XmlNode GenInfoNode = SrcDoc.CreateElement("GeneralInformation");
            GenInfoNode.AppendChild(SrcDoc.CreateElement("PWSID"));
            GenInfoNode.AppendChild(SrcDoc.CreateElement("PWSName"));
            GenInfoNode.AppendChild(SrcDoc.CreateElement("DistrictNo"));
            DataNode.AppendChild(GenInfoNode);
            DataNode.AppendChild(GenInfoNode);
            // Sections starts empty; each Section child appended later becomes one report column,
            // and the count of children is the column count everywhere else.
            DataNode.AppendChild(SrcDoc.CreateElement("Sections"));
            RootNode.AppendChild(DataNode);

            SrcDoc.AppendChild(RootNode);
            return (SrcDoc);
        }

        //creates a new xml node with the proper elements so it can be added to the DataNode in the ReportSource
        public override XmlNode CreateNewFLPNode(ZendeLia.FLP FLPToCreate)
        {
            // Stays null when ReportSource or the FLP is missing, and null is also returned if
            // building the node throws, so callers must check before using it.
            XmlNode NewSectionNode = null;

            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    string FacName = FLPToCreate.FacName;
                    string LocName = FLPToCreate.LocName;
                    string ParName = FLPToCreate.ParName;
                    string Units = FLPToCreate.Units;
                    int Decimal = FLPToCreate.Decimal;

                    // The node is created by ReportSource but not attached to it; the caller has
                    // to append it under Sections.
                    NewSectionNode = ReportSource.CreateElement("Section");
                    XmlNode TempNode = ReportSource.CreateElement("FacName");
                    TempNode.InnerText = FacName;
                    NewSectionNode.AppendChild(TempNode);
                    TempNode = ReportSource.CreateElement("LocName");
                    TempNode.InnerText = LocName;
                    NewSectionNode.AppendChild(TempNode);
                    // LocDesc and ParDesc start as copies of the location and parameter names so a
                    // column has a label until a description is entered or converted.
                    TempNode = ReportSource.CreateElement("LocDesc");
                    TempNode.InnerText = LocName;
                    NewSectionNode.AppendChild(TempNode);
                    TempNode = ReportSource.CreateElement("ParName");
                    TempNode.InnerText = ParName;
                    NewSectionNode.AppendChild(TempNode);
                    TempNode = ReportSource.CreateElement("ParDesc");
                    TempNode.InnerText = ParName;
                    NewSectionNode.AppendChild(TempNode);
                    // These four elements are created empty so later code can find and fill them
                    // by name, as ConvertReport does.
                    NewSectionNode.AppendChild(ReportSource.CreateElement("ProcessName"));
                    NewSectionNode.AppendChild(ReportSource.CreateElement("InventoryID"));
                    NewSectionNode.AppendChild(ReportSource.CreateElement("InventoryName"));
                    NewSectionNode.AppendChild(ReportSource.CreateElement("TreatmentNum"));
                    TempNode = ReportSource.CreateElement("Units");
                    TempNode.InnerText = Units; ;
                    NewSectionNode.AppendChild(TempNode);
                    // Decimal is stored as text; GetDecimalsForColumn parses it back when
                    // formatting the daily values.
                    TempNode = ReportSource.CreateElement("Decimal");
                    TempNode.InnerText = Decimal.ToString();
                    NewSectionNode.AppendChild(TempNode);
                }
                catch
                {
                    return (null);
                }
            }

            return (NewSectionNode);
        }
        #endregion

        #region Export
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            // The output file name comes from the first export name pattern, expanded by
            // BuildFileName for ReportDate; the returned dictionary maps that name to the XML
            // text.
            string fileName = BuildFileName(ExportFileNames[0], ReportDate, ExportIncludeNames[0]);
            // A missing print date, passed as DateTime.MinValue, is replaced by the current time.
            if (PrintDate == DateTime.MinValue) PrintDate = DateTime.Now;

            Dictionary<string, string> fileList = new Dictionary<string, string>();
            // Values are looked up by the variable names GetVariables creates, so the map passed
            // in is expected to come from GetReportMap.
            LLDataItemCollection vars = map.Variables;

            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateElement("report");
            XmlNode node, sectionNode, cellNode;
            XmlAttribute aNode = doc.CreateAttribute("datetime");
            // The datetime attribute records when the export ran, independent of PrintDate and
            // ReportDate.
            aNode.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now);
            XmlAttribute id = doc.CreateAttribute("id");
            id.InnerText = "rptWisconsin_eMOR";
            root.Attributes.Append(aNode);
            root.Attributes.Append(id);

            node = doc.CreateElement("EndDate");
            // EndDate is the last day of ReportDate's month at midnight; for a report month of 30
            // days it is day 30 with hour and minute 00.
            node.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(new DateTime(ReportDate.Year, ReportDate.Month, ZendeLia.DateTimeEx.LengthOfMonth(ReportDate)));
            root.AppendChild(node);
            node = doc.CreateElement("PrintDate");
            node.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate);
            root.AppendChild(node);
            node = doc.CreateElement("ReportDate");
            node.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(ReportDate);
            root.AppendChild(node);
            node = doc.CreateElement("PWSID");
            node.InnerText = vars["PWSID"].Value;
            root.AppendChild(node);
            node = doc.CreateElement("PWSName");
            node.InnerText = vars["PWSName"].Value;
            root.AppendChild(node);
            node = doc.CreateElement("DistrictNo");
            node.InnerText = vars["DistrictNo"].Value;
            root.AppendChild(node);
            // The column count comes from the Sections variable; if it does not parse, secCnt
            // stays 0 and no column elements are written.
            string val = vars["Sections"].Value;
            int secCnt = 0;
            int.TryParse(val, out secCnt);
            for (int i = 1; i <= secCnt; i++)
            {
                // Each column element is named like the variables, padded to three digits; for
                // example i = 12 gives C012.
                sectionNode = doc.CreateElement(string.Format("C{0:D3}", i));
                cellNode = doc.CreateElement("InvID");
                // Output element names (InvID, InvNm, TmtNum) differ from the variable names they
                // are read from, so both sides must be kept in step when a field is renamed.
                cellNode.InnerText = vars[string.Format("C{0:D3}.InventoryID", i)].Value;
                sectionNode.AppendChild(cellNode);
                cellNode = doc.CreateElement("InvNm");
                cellNode.InnerText = vars[string.Format("C{0:D3}.InventoryName", i)].Value;
                sectionNode.AppendChild(cellNode);
                cellNode = doc.CreateElement("LocDesc");
                cellNode.InnerText = vars[string.Format("C{0:D3}.LocDesc", i)].Value;
                sectionNode.AppendChild(cellNode);
                cellNode = doc.CreateElement("ParDesc");
                cellNode.InnerText = vars[string.Format("C{0:D3}.ParDesc", i)].Value;
                sectionNode.AppendChild(cellNode);
                cellNode = doc.CreateElement("ProcessName");
                cellNode.InnerText = vars[string.Format("C{0:D3}.ProcessName", i)].Value;
                sectionNode.AppendChild(cellNode);
                cellNode = doc.CreateElement("TmtNum");
                cellNode.InnerText = vars[string.Format("C{0:D3}.TreatmentNum", i)].Value;
                sectionNode.AppendChild(cellNode);
                cellNode = doc.CreateElement("Units");
                // The Units key is built in the same form GetVariables uses for it, without the
                // leading C.
                cellNode.InnerText = vars[string.Format("{0:D3}.Units", i)].Value;
                sectionNode.AppendChild(cellNode);
                cellNode = doc.CreateElement("Daily");
                // Daily values are taken from the rows of the map's first field list; each row's
                // C###.Daily entry for this column becomes one row element.
                List<LLDataItemCollection>[] fieldsList = map.Fields.ToArray();
                if (fieldsList.Length > 0)
                {
                    int idCount = 0;
                    foreach (LLDataItemCollection field in fieldsList[0])
                    {
                        node = doc.CreateElement("row");
                        id = doc.CreateAttribute("id");
                        // Row ids count from 0000 in iteration order, so the first row gets 0000
                        // and the tenth gets 0009.
                        id.InnerText = string.Format("{0:D4}", idCount);
                        node.Attributes.Append(id);
                        node.InnerText = field[string.Format("C{0:D3}.Daily", i)].Value;
                        cellNode.AppendChild(node);
                        idCount++;
                    }
                }
                // The Daily element is added even when the map has no field rows, leaving it
                // empty.
                sectionNode.AppendChild(cellNode);
                root.AppendChild(sectionNode);
            }
            doc.AppendChild(root);
            // No XML declaration node is created, so the stored text starts directly with the
            // report element.
            fileList.Add(fileName, doc.InnerXml);

            return fileList;
        }
        #endregion

        #region Output
        //Designs (builds/runs) the report. 
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a report source nothing happens and no message is shown.
            if (ReportSource != null)
            {
                // The template is expected in an lst folder beside the running executable, under
                // the name GetTemplate returns; a missing file is logged and reported instead of
                // opening the designer.
                string lstPath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
                if (System.IO.File.Exists(lstPath))
                {
                    try
                    {
                        // The wait cursor is set before the data is built and reset on both the
                        // normal and the error path.
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        // The designer gets variables for the current month with today as print
                        // date, and one field set built with Position -1, which fills all 360
                        // Daily fields with a placeholder so every column name is available in the
                        // layout.
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1);
                        AddFieldsToLL(fields, LL);

                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, lstPath);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    //user cancled print in print preview or exception
                    catch (Exception e)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                        // A user abort also aborts the print job; aborts, license violations and
                        // missing entry points are otherwise silent, while any other error shows
                        // the print error message with the path written using forward slashes.
                        if (e is LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();
                        if (!(e is LL_User_Aborted_Exception || e is LL_LicenseViolation_Exception || e is EntryPointNotFoundException))
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), e);
                    }
                    finally
                    {
                        // Runs after success or failure and removes files sharing the template's
                        // name with these four extensions; File.Delete does not throw when such a
                        // file is absent.
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(lstPath, ".~lst"));
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(lstPath, ".lsp"));
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(lstPath, ".lsv"));
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(lstPath, ".ll"));
                    }
                }
                else
                {
                    // The failure is written to the error log as a tab-separated line before the
                    // message box is shown.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstPath), "Cannot Print Report", null);
                }
            }

        }
        #endregion


        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is returned even when ReportSource is null or filling fails, in which case
            // it carries whatever was added before that point.
            ZendeLia.ReportMap map = new ZendeLia.ReportMap(ReportName);

            if (ReportSource != null)
            {
                // ReportDate is moved to the first of its month, and a default date means the
                // current month; a mid-month date therefore gives the same map as the 1st of that
                // month.
                if (ReportDate == default(DateTime)) ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
                else ReportDate = DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    // Any exception in this block is only logged, so callers get a partly filled
                    // map instead of an error.
                    string lstPath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(lstPath);

                    ZendeLia.LLDataItemCollection varList = GetVariables(ReportDate, PrintDate);
                    map.AddVariables(varList);

                    List<ZendeLia.LLDataItemCollection> fieldLists = new List<LLDataItemCollection>();
                    // One field row per day of the month, passing the day number as Position; a
                    // 31-day month produces Positions 1 to 31 and 31 rows, in day order.
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                    {
                        fieldLists.Add(GetFields(ReportDate, i));
                    }
                    if (fieldLists.Count < 1)
                        fieldLists.Add(GetFields(ReportDate, 0));

                    foreach (LLDataItemCollection fieldList in fieldLists)
                    {
                        map.AddFieldsRow(fieldList);
                    }

                    map.FillToFooter = true;
                }
                catch (System.Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptWisconsin_eMOR::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return (map);
        }//GetReportMap


        // order is establised by templates name field
        public override ZendeLia.LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.LLDataItemCollection vars = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);

            // ToYYYYMMDDHHMM gives twelve digits; keeping the first eight drops hour and minute to
            // match the yyyymmdd date field type.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

            vars.Add(new LLDataItem("Percent", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageSizePercent")));
            vars.Add(new LLDataItem("OffsetX", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageXOffset")));
            vars.Add(new LLDataItem("OffsetY", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageYOffset")));

            // These three values are also read by GetExportData from the map by the same names.
            vars.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
            vars.Add(new LLDataItem("PWSName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSName")));
            vars.Add(new LLDataItem("DistrictNo", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DistrictNo")));

            // With 3 sections, columns C001 to C003 get values from those Section nodes and C004
            // to C360 get empty values.
            int Sections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            vars.Add(new LLDataItem("Sections", Sections.ToString()));
            //assume its called for multiple times
            for (int i = 1; i <= MAXCOLS; i++)
            {
                // Columns beyond the section count still get all seven variables, with empty
                // values, so the template finds every name from C001 to C360 regardless of how
                // many sections exist.
                if (i > Sections)
                {
                    vars.Add(new LLDataItem(string.Format("C{0}.InventoryID", i.ToString("D3")), ""));
                    vars.Add(new LLDataItem(string.Format("C{0}.InventoryName", i.ToString("D3")), ""));
                    vars.Add(new LLDataItem(string.Format("C{0}.LocDesc", i.ToString("D3")), ""));
                    vars.Add(new LLDataItem(string.Format("C{0}.ParDesc", i.ToString("D3")), ""));
                    vars.Add(new LLDataItem(string.Format("C{0}.ProcessName", i.ToString("D3")), ""));
                    vars.Add(new LLDataItem(string.Format("C{0}.TreatmentNum", i.ToString("D3")), ""));
                    vars.Add(new LLDataItem(string.Format("{0}.Units", i.ToString("D3")), ""));
                }
                else if (i <= Sections)
                {
                    // XPath positions start at 1, matching i, so the i-th Section element supplies
                    // column i.
                    XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section" + "[" + i.ToString() + "]");
                    if (node != null)
                    {
                        vars.Add(new LLDataItem(string.Format("C{0}.InventoryID", i.ToString("D3")), node.SelectNodeTextOrReportError("InventoryID")));
                        vars.Add(new LLDataItem(string.Format("C{0}.InventoryName", i.ToString("D3")), node.SelectNodeTextOrReportError("InventoryName")));
                        vars.Add(new LLDataItem(string.Format("C{0}.LocDesc", i.ToString("D3")), node.SelectNodeTextOrReportError("LocDesc")));
                        vars.Add(new LLDataItem(string.Format("C{0}.ParDesc", i.ToString("D3")), node.SelectNodeTextOrReportError("ParDesc")));
                        vars.Add(new LLDataItem(string.Format("C{0}.ProcessName", i.ToString("D3")), node.SelectNodeTextOrReportError("ProcessName")));
                        vars.Add(new LLDataItem(string.Format("C{0}.TreatmentNum", i.ToString("D3")), node.SelectNodeTextOrReportError("TreatmentNum")));
                        // The Units variable name has no C prefix, unlike the other six;
                        // GetExportData reads it with the same form.
                        vars.Add(new LLDataItem(string.Format("{0}.Units", i.ToString("D3")), node.SelectNodeTextOrReportError("Units")));
                    }
                    else
                    {
                        // If the positional lookup finds nothing, the column is filled with empty
                        // values, as for unused columns.
                        vars.Add(new LLDataItem(string.Format("C{0}.InventoryID", i.ToString("D3")), ""));
                        vars.Add(new LLDataItem(string.Format("C{0}.InventoryName", i.ToString("D3")), ""));
                        vars.Add(new LLDataItem(string.Format("C{0}.LocDesc", i.ToString("D3")), ""));
                        vars.Add(new LLDataItem(string.Format("C{0}.ParDesc", i.ToString("D3")), ""));
                        vars.Add(new LLDataItem(string.Format("C{0}.ProcessName", i.ToString("D3")), ""));
                        vars.Add(new LLDataItem(string.Format("C{0}.TreatmentNum", i.ToString("D3")), ""));
                        vars.Add(new LLDataItem(string.Format("{0}.Units", i.ToString("D3")), ""));
                    }
                }
            }
            vars.Add(new LLDataItem("Sections", ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count.ToString(), LlFieldType.Numeric));

            return (vars);
        }//GetVariables


        // order is establised by templates name field
        public override ZendeLia.LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Position selects the mode: -1 gives designer placeholders, 0 gives one empty row
            // dated ReportDate, and any other value is a day of ReportDate's month whose values
            // are computed.
            ZendeLia.LLDataItemCollection fields = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Fields);

            if (Position == -1)
            {
                // Every Daily field holds the text tDaily in this mode, so the designer shows a
                // sample value in all 360 columns.
                fields.Add(new LLDataItem("Date", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

                for (int i = 1; i <= MAXCOLS; i++)
                {
                    fields.Add(new LLDataItem("C" + i.ToString("D3") + ".Daily", "tDaily"));
                }
            }
            else if (Position == 0)
            {
                // An all-empty row dated ReportDate, with the same 361 entries as the other modes.
                fields.Add(new LLDataItem("Date", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

                for (int i = 1; i <= MAXCOLS; i++)
                {
                    fields.Add(new LLDataItem("C" + i.ToString("D3") + ".Daily", ""));
                }
            }
            else
            {
                // Position must be a valid day of ReportDate's month; for example Position 31 in a
                // 30-day month makes the DateTime constructor throw ArgumentOutOfRangeException,
                // which GetReportMap catches and logs.
                DateTime rDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                fields.Add(new LLDataItem("Date", DateTimeEx.ToYYYYMMDDHHMM(rDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                // The section count is read again for each call, so a month of 31 rows counts the
                // sections 31 times.
                int Sections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
                for (int i = 1; i <= MAXCOLS; i++)
                {
                    if (i > Sections)
                    {
                        fields.Add(new LLDataItem("C" + i.ToString("D3") + ".Daily", ""));
                    }
                    else if (i <= Sections)
                    {
                        // Each computed cell needs the facility, location and parameter names of
                        // its section, looked up by the same one-based position as the column.
                        string FacName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/FacName", i));
                        string LocName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/LocName", i));
                        string ParName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/ParName", i));

                        ZendeLia.TypedData RetVal = ZendeLia.TypedData.Blank;
                        // The formula is evaluated only for a valid facility, location and
                        // parameter combination, with a context built from those names and the
                        // row's date; otherwise the value stays blank.
                        if (ZendeLia.dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            RetVal = ZendeLia.dataFormula.GetValue("LP(~,~,2)", new ZendeLia.dataFormula.Context(FacName, LocName, ParName, rDate,ZendeLia.TypedData.GenericMethod.Blank), true, false);
                        }
                        if (RetVal != (TypedData)null)
                        {
                            // The value is rounded for display using the section's Decimal
                            // setting, and a blank result is written as an empty string rather
                            // than formatted text.
                            RetVal.DecimalPlaces = GetDecimalsForColumn(i);
                            fields.Add(new LLDataItem("C" + i.ToString("D3") + ".Daily", RetVal.IsBlank() ? "" : RetVal.ToString()));
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C" + i.ToString("D3") + ".Daily", ""));
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("C" + i.ToString("D3") + ".Daily", ""));
                    }
                }
            }
            return (fields);
        }//GetFields
        /// <summary>
        /// Returns the section's Decimal value as a count of decimal places; for example "3" gives
        /// 3, while "-2", text that does not parse, or a missing node all give 0.
        /// </summary>
        int GetDecimalsForColumn(int Column)
        {
            int sigDigits = 0;
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + Column.ToString() + "]/Decimal");
            if (node != null)
            {
                // int.TryParse sets sigDigits to 0 when parsing fails, which is how unparsable
                // text ends up as 0.
                int.TryParse(node.InnerText, out sigDigits);
            }
            if (sigDigits < 0)
                sigDigits = 0;

            return (sigDigits);
        }



        /// <summary>
        /// Copies settings from an old record collection into the current ReportSource; each value
        /// is written only when both the target node and the named old record exist, so anything
        /// absent keeps its default from GetNewReportSource.
        /// </summary>
        public override bool ConvertReport(string FacName, ZendeLia.RptSrcRecColl OldReportSource)
        {
            bool converted = true;

            // Old records tPercent, tOffsetX and tOffsetY map to the page size and offset
            // elements, and _LTType to LessThanType.
            XmlNode propnode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (propnode != null)
            {
                XmlNode temp = propnode.SelectSingleNode("LessThanType");
                if (temp != null && OldReportSource.ContainsName("_LTType"))
                {
                    temp.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                temp = propnode.SelectSingleNode("PageSizePercent");
                if (temp != null && OldReportSource.ContainsName("tPercent"))
                {
                    temp.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                temp = propnode.SelectSingleNode("PageXOffset");
                if (temp != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    temp.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                temp = propnode.SelectSingleNode("PageYOffset");
                if (temp != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    temp.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            // General information comes from the tPWSID, tPWSName and tDistrictNo records.
            XmlNode infonode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (infonode != null)
            {
                XmlNode temp = infonode.SelectSingleNode("PWSID");
                if (temp != null && OldReportSource.ContainsName("tPWSID"))
                {
                    temp.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }
                temp = infonode.SelectSingleNode("PWSName");
                if (temp != null && OldReportSource.ContainsName("tPWSName"))
                {
                    temp.InnerText = OldReportSource.GetRecByName("tPWSName").Value;
                }
                temp = infonode.SelectSingleNode("DistrictNo");
                if (temp != null && OldReportSource.ContainsName("tDistrictNo"))
                {
                    temp.InnerText = OldReportSource.GetRecByName("tDistrictNo").Value;
                }
            }

            // Sections are converted only when the old source has a tSections record; new Section
            // nodes are appended after any already present.
            XmlNode SLNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (SLNode != null && OldReportSource.ContainsName("tSections"))
            {
                string FacilId = FacName;
                int NumRecords;
                // If the count does not parse, NumRecords is 0 and no sections are added.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out NumRecords);
                for (int i = 1; i <= NumRecords; i++)
                {
                    string LocName = "";
                    string ParName = "";

                    // Old per-column records use the index padded to three digits; for example i =
                    // 4 reads _Locat.004 and _Param.004.
                    string RecName = string.Format("_Locat.{0:D3}", i);
                    if (OldReportSource.ContainsName(RecName))
                        LocName = OldReportSource.GetRecByName(RecName).Value;
                    RecName = string.Format("_Param.{0:D3}", i);
                    if (OldReportSource.ContainsName(RecName))
                        ParName = OldReportSource.GetRecByName(RecName).Value;

                    // This default FLP is kept when the names needed by the list type are missing,
                    // and a section is still created for that index.
                    ZendeLia.FLP flp = new ZendeLia.FLP();

                    // The report's list type decides how many names are used: Facility needs only
                    // the facility, Location also needs the location, and any other type needs
                    // facility, location and parameter.
                    switch (ListType)
                    {
                        case ZendeLia.ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacilId))
                            {
                                flp = new ZendeLia.FLP(FacilId, "", "");
                            }
                            break;
                        case ZendeLia.ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacilId) && !string.IsNullOrEmpty(LocName))
                            {
                                flp = new ZendeLia.FLP(FacilId, LocName, "");
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacilId) && !string.IsNullOrEmpty(LocName) && !string.IsNullOrEmpty(ParName))
                            {
                                flp = new ZendeLia.FLP(FacilId, LocName, ParName);
                            }
                            break;
                    }
                    // The new node starts with descriptions copied from the names, then each
                    // following block overwrites a field when the matching old record exists.
                    XmlNode SelectionNode = CreateNewFLPNode(flp);

                    XmlNode TempNode = SelectionNode.SelectSingleNode("LocDesc");
                    RecName = string.Format("tLDesc.{0:D3}", i);
                    if (TempNode != null && OldReportSource.ContainsName(RecName))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }

                    TempNode = SelectionNode.SelectSingleNode("ParDesc");
                    RecName = string.Format("tPDesc.{0:D3}", i);
                    if (TempNode != null && OldReportSource.ContainsName(RecName))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }

                    TempNode = SelectionNode.SelectSingleNode("ProcessName");
                    RecName = string.Format("tPrName.{0:D3}", i);
                    if (TempNode != null && OldReportSource.ContainsName(RecName))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }

                    TempNode = SelectionNode.SelectSingleNode("InventoryID");
                    RecName = string.Format("tInvID.{0:D3}", i);
                    if (TempNode != null && OldReportSource.ContainsName(RecName))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }

                    TempNode = SelectionNode.SelectSingleNode("InventoryName");
                    RecName = string.Format("tInvNm.{0:D3}", i);
                    if (TempNode != null && OldReportSource.ContainsName(RecName))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }

                    TempNode = SelectionNode.SelectSingleNode("TreatmentNum");
                    RecName = string.Format("tTmtNum.{0:D3}", i);
                    if (TempNode != null && OldReportSource.ContainsName(RecName))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }

                    TempNode = SelectionNode.SelectSingleNode("Units");
                    RecName = string.Format("tUnits.{0:D3}", i);
                    if (TempNode != null && OldReportSource.ContainsName(RecName))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }

                    // Decimal comes from the old format string reduced by StringEx.RemoveAllExcept
                    // against the ten digit characters; an empty format string gives "0", and
                    // without a _Format record the FLP's own Decimal value stays.
                    TempNode = SelectionNode.SelectSingleNode("Decimal");
                    RecName = string.Format("_Format.{0:D3}", i);
                    if (TempNode != null && OldReportSource.ContainsName(RecName))
                    {
                        string FormatString = OldReportSource.GetRecByName(RecName).Value;
                        if (!string.IsNullOrEmpty(FormatString))
                        {
                            TempNode.InnerText = ZendeLia.StringEx.RemoveAllExcept(FormatString, "0123456789".ToCharArray());
                        }
                        else
                        {
                            TempNode.InnerText = "0";
                        }
                    }

                    // Appending in old index order keeps Section position i equal to old column i
                    // when Sections started empty.
                    SLNode.AppendChild(SelectionNode);
                }
            }
            // The result is true whenever the method runs to completion.
            return (converted);
        }//ConvertReport

    }
}
