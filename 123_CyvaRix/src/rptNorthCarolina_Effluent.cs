/*
 * Builds the XML settings for a monthly effluent report with eighteen columns, then reads them
 * back to give the report engine its variables and one row of daily fields per day of the month.
 * GetReportMap and DesignReport each call LoadDataArrays before GetVariables and GetFields,
 * because GetFields only looks up values in the per-column daily arrays that LoadDataArrays stores
 * in tdaArrays. Each column's facility, location and parameter names decide whether data is
 * fetched for it. Its Decimal, Show and limit settings decide which summary formulas run and how
 * values are formatted. The setup pages, navigation regions and tooltips all use the page names
 * frmCol1 to frmCol18 for columns 1 to 18, and ConvertReport copies values from an older
 * name/value record collection into an existing XML source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using combit.ListLabel20;

using ZendeLia;
using CyvaRix.Properties;

namespace CyvaRix
{
    /// <summary>
    /// Monthly effluent report with eighteen data columns. Each column's settings live under
    /// CyvaRix/Data/Column1 to Column18. Column N corresponds to the setup page frmColN and to the
    /// template names C{N}.*.
    /// </summary>
    public class rptNorthCarolina_Effluent : baseReport
    {
        public override string ReportState { get { return "NC"; } }
        /// <summary>
        /// ReportDesc is also written into the ReportType element of new sources and into the
        /// designer window title.
        /// </summary>
        public override string ReportDesc { get { return "North Carolina Effluent"; } }
        //V11.24.8.0
        public override string ReportGroup { get { return ""; } }
        //END V11.24.8.0
        public override string ReportEditor { get { return "rptNorthCarolina_Effluent.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.NorthCarolina_Effluent; } }
        /// <summary>
        /// GetNewReportSource writes this number, as text, into the ReleaseNumber element.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }

        public rptNorthCarolina_Effluent() { }
        /// <summary>
        /// The flag is passed straight to the base constructor; the parameterless constructor
        /// passes nothing on.
        /// </summary>
        public rptNorthCarolina_Effluent(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// Holds one daily data array per column, at index column minus one. Elements stay null
        /// until LoadDataArrays runs, and GetFields writes an empty value for any null slot.
        /// LoadDataArrays replaces the whole array each time, so values always belong to the last
        /// month loaded.
        /// </summary>
        private TypedDataArray[] tdaArrays = new TypedDataArray[18];

        /// <summary>
        /// A new set of page instances is built on every call. The names frmGeneralProperties,
        /// frmGeneralInformation and frmCol1 to frmCol18 must match the keys used by
        /// GetNavigationRegions and the cases in GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmCol1(), new frmCol2(), new frmCol3(),
                new frmCol4(), new frmCol5(), new frmCol6(),
                new frmCol7(), new frmCol8(), new frmCol9(),
                new frmCol10(), new frmCol11(), new frmCol12(),
                new frmCol13(), new frmCol14(), new frmCol15(),
                new frmCol16(), new frmCol17(), new frmCol18()
            };
        }

        /// <summary>
        /// Maps each setup page name to its clickable area on the navigation image, built from two
        /// corner points each. Every column region is a vertical strip from y 102 to 355, and each
        /// strip starts at the x where the one before it ends. For example, frmCol4 runs from x 52
        /// to 75, which becomes 102 to 125 once the offset is added.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted right by this amount and not at all vertically, so moving
            // the image only needs these two values changed.
            int offsetNavImageX = 50;
            int offsetNavImageY = 0;

            Dictionary<string, Rectangle[]> arNavigationRegions = new Dictionary<string, Rectangle[]>();
            arNavigationRegions.Add("frmGeneralInformation",
                new Rectangle[] { RectangleFromPoints(new Point(10 + offsetNavImageX, 22 + offsetNavImageY), new Point(292 + offsetNavImageX, 59 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol1",
                new Rectangle[] { RectangleFromPoints(new Point(18 + offsetNavImageX, 102 + offsetNavImageY), new Point(30 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol2",
                new Rectangle[] { RectangleFromPoints(new Point(30 + offsetNavImageX, 102 + offsetNavImageY), new Point(41 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol3",
                new Rectangle[] { RectangleFromPoints(new Point(41 + offsetNavImageX, 102 + offsetNavImageY), new Point(52 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol4",
                new Rectangle[] { RectangleFromPoints(new Point(52 + offsetNavImageX, 102 + offsetNavImageY), new Point(75 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol5",
                new Rectangle[] { RectangleFromPoints(new Point(75 + offsetNavImageX, 102 + offsetNavImageY), new Point(91 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol6",
                new Rectangle[] { RectangleFromPoints(new Point(91 + offsetNavImageX, 102 + offsetNavImageY), new Point(106 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol7",
                new Rectangle[] { RectangleFromPoints(new Point(106 + offsetNavImageX, 102 + offsetNavImageY), new Point(121 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol8",
                new Rectangle[] { RectangleFromPoints(new Point(121 + offsetNavImageX, 102 + offsetNavImageY), new Point(137 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol9",
                new Rectangle[] { RectangleFromPoints(new Point(137 + offsetNavImageX, 102 + offsetNavImageY), new Point(152 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol10",
                new Rectangle[] { RectangleFromPoints(new Point(152 + offsetNavImageX, 102 + offsetNavImageY), new Point(168 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol11",
                new Rectangle[] { RectangleFromPoints(new Point(168 + offsetNavImageX, 102 + offsetNavImageY), new Point(183 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol12",
                new Rectangle[] { RectangleFromPoints(new Point(183 + offsetNavImageX, 102 + offsetNavImageY), new Point(198 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol13",
                new Rectangle[] { RectangleFromPoints(new Point(198 + offsetNavImageX, 102 + offsetNavImageY), new Point(214 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol14",
                new Rectangle[] { RectangleFromPoints(new Point(214 + offsetNavImageX, 102 + offsetNavImageY), new Point(229 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol15",
                new Rectangle[] { RectangleFromPoints(new Point(229 + offsetNavImageX, 102 + offsetNavImageY), new Point(244 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol16",
                new Rectangle[] { RectangleFromPoints(new Point(244 + offsetNavImageX, 102 + offsetNavImageY), new Point(260 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol17",
                new Rectangle[] { RectangleFromPoints(new Point(260 + offsetNavImageX, 102 + offsetNavImageY), new Point(275 + offsetNavImageX, 355 + offsetNavImageY)) });
            arNavigationRegions.Add("frmCol18",
                new Rectangle[] { RectangleFromPoints(new Point(275 + offsetNavImageX, 102 + offsetNavImageY), new Point(291 + offsetNavImageX, 355 + offsetNavImageY)) });
            // The general properties region covers almost the whole image, 1 to 299 by 1 to 399
            // before the offset, so it overlaps every other region listed above.
            arNavigationRegions.Add("frmGeneralProperties",
                new Rectangle[] { RectangleFromPoints(new Point(1 + offsetNavImageX, 1 + offsetNavImageY), new Point(299 + offsetNavImageX, 399 + offsetNavImageY)) });

            return arNavigationRegions;
        }

        /// <summary>
        /// Builds the hover text for a page. General pages get a fixed title, and a page name that
        /// matches no case is returned unchanged. A column page gets the column header on one line,
        /// then the FLP text or "[blank]" on the next. If ReportSource is null, a column page also
        /// returns just its page name.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string sMessage = PageName;
            // This stays 0 for any page that is not a column page, and that skips the XML lookup
            // below.
            int nCol = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    sMessage = "General Properties";
                    break;
                case "frmGeneralInformation":
                    sMessage = "General Information";
                    break;
                case "frmCol1":
                    nCol = 1;
                    break;
                case "frmCol2":
                    nCol = 2;
                    break;
                case "frmCol3":
                    nCol = 3;
                    break;
                case "frmCol4":
                    nCol = 4;
                    break;
                case "frmCol5":
                    nCol = 5;
                    break;
                case "frmCol6":
                    nCol = 6;
                    break;
                case "frmCol7":
                    nCol = 7;
                    break;
                case "frmCol8":
                    nCol = 8;
                    break;
                case "frmCol9":
                    nCol = 9;
                    break;
                case "frmCol10":
                    nCol = 10;
                    break;
                case "frmCol11":
                    nCol = 11;
                    break;
                case "frmCol12":
                    nCol = 12;
                    break;
                case "frmCol13":
                    nCol = 13;
                    break;
                case "frmCol14":
                    nCol = 14;
                    break;
                case "frmCol15":
                    nCol = 15;
                    break;
                case "frmCol16":
                    nCol = 16;
                    break;
                case "frmCol17":
                    nCol = 17;
                    break;
                case "frmCol18":
                    nCol = 18;
                    break;
            }
            if (ReportSource != null && nCol > 0)
            {
                // The column number selects the matching CyvaRix/Data/ColumnN element, for example
                // frmCol7 reads Column7.
                XmlNode nodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + nCol.ToString());
                if (nodeColumn != null)
                {
                    // The page name is dropped once the column node exists. With no header text,
                    // the tooltip then starts with the newline added below.
                    sMessage = "";
                    XmlNode nodeHeader = nodeColumn.SelectSingleNode("Header");
                    if (nodeHeader != null && !string.IsNullOrWhiteSpace(nodeHeader.InnerText))
                        sMessage = nodeHeader.InnerText.Replace(new string[] { "\n", "\r" }, new string[] { " " }).Trim();

                    XmlNode nodeFac = nodeColumn.SelectSingleNode("FacName");
                    XmlNode nodeLoc = nodeColumn.SelectSingleNode("LocName");
                    XmlNode nodePar = nodeColumn.SelectSingleNode("ParName");
                    // All three name elements must exist. If any is missing, the second line is
                    // "[blank]" even when the others hold text.
                    if (nodeFac != null && nodeLoc != null && nodePar != null)
                    {
                        // FLP is built from the three names, and its text becomes the second line.
                        // If that text is empty or whitespace, "[blank]" is shown instead.
                        string sFLP = new FLP(nodeFac.InnerText, nodeLoc.InnerText, nodePar.InnerText).ToString();
                        if (!string.IsNullOrWhiteSpace(sFLP))
                            sMessage += "\n" + sFLP;
                        else
                            sMessage += "\n" + "[blank]";
                    }
                    else
                        sMessage += "\n" + "[blank]";
                }
                else
                    sMessage += "\n" + "[blank]";
            }
            return sMessage;
        }
        /// <summary>
        /// Creates the default settings document: a CyvaRix root with Properties and Data. The
        /// element names created here are the paths read by GetToolTip, LoadDataArrays,
        /// GetVariables, GetDecimalsForColumn and ConvertReport. Several of those call InnerText
        /// straight on the SelectSingleNode result, so renaming or leaving out an element makes
        /// them fail.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument reportSource = new XmlDocument();
            // The root is only attached to the document at the end, after all its children are
            // built.
            XmlNode nodeRoot = reportSource.CreateElement("CyvaRix");
            // Properties
            XmlNode nodeProperties = reportSource.CreateElement("Properties");
            XmlNode node = reportSource.CreateElement("ReportType");
            node.InnerText = ReportDesc;
            nodeProperties.AppendChild(node);
            node = reportSource.CreateElement("ReleaseNumber");
            node.InnerText = ReleaseNum.ToString();
            nodeProperties.AppendChild(node);
            node = reportSource.CreateElement("Editor");
            node.InnerText = ReportEditor;
            nodeProperties.AppendChild(node);
            node = reportSource.CreateElement("Template");
            // Records the template file name with the report properties.
            node.InnerText = "rptNorthCarolina_Effluent.lst";
            nodeProperties.AppendChild(node);
            nodeRoot.AppendChild(nodeProperties);
            // Data
            XmlNode nodeData = reportSource.CreateElement("Data");
            // General Properties
            XmlNode nodeGP = reportSource.CreateElement("GeneralProperties");

            // The default values are stored as text exactly as given. ConvertReport may overwrite
            // them from older records.
            XmlNode nodeGPValue = reportSource.CreateElement("LessThanType");
            nodeGPValue.InnerText = "0xFFFFFF3F";
            nodeGP.AppendChild(nodeGPValue);
            nodeGPValue = reportSource.CreateElement("PageSizePercent");
            nodeGPValue.InnerText = "100";
            nodeGP.AppendChild(nodeGPValue);
            nodeGPValue = reportSource.CreateElement("PageXOffset");
            nodeGPValue.InnerText = "0";
            nodeGP.AppendChild(nodeGPValue);
            nodeGPValue = reportSource.CreateElement("PageYOffset");
            nodeGPValue.InnerText = "0";
            nodeGP.AppendChild(nodeGPValue);

            nodeData.AppendChild(nodeGP);
            // General Information
            XmlNode nodeGeneral = reportSource.CreateElement("GeneralInformation");
            node = reportSource.CreateElement("PermitNumber");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("DischargeNumber");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("FacilityName");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("Class");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("County");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("Lab");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("LabCertNumber");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("Operator");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("Grade");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("ORCCertNumber");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("Collector");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("Phone");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("ORCChanged");
            nodeGeneral.AppendChild(node);
            node = reportSource.CreateElement("NoDischarge");
            nodeGeneral.AppendChild(node);

            nodeData.AppendChild(nodeGeneral);
            // columns
            for (int nCol = 1; nCol <= 18; nCol++)
            {
                XmlNode nodeColumn = reportSource.CreateElement(string.Format("Column{0}", nCol));
                node = reportSource.CreateElement("FacName");
                nodeColumn.AppendChild(node);
                node = reportSource.CreateElement("LocName");
                nodeColumn.AppendChild(node);
                node = reportSource.CreateElement("ParName");
                nodeColumn.AppendChild(node);

                XmlNode nodeDecimals = reportSource.CreateElement("Decimal");
                // An empty Decimal is later read as zero places, because the parse in
                // GetDecimalsForColumn fails and leaves 0.
                nodeDecimals.InnerText = "";
                nodeColumn.AppendChild(nodeDecimals);

                // Columns 1 to 3 get a preset header and units with an empty parameter code.
                // ConvertReport never overwrites these presets.
                if (nCol == 1)
                {
                    node = reportSource.CreateElement("Header");
                    node.InnerText = "Operator Arrival Time\r\n2400 Clock";
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("Units");
                    node.InnerText = "HRS";
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("ParamCode");
                    nodeColumn.AppendChild(node);
                }
                else if (nCol == 2)
                {
                    node = reportSource.CreateElement("Header");
                    node.InnerText = "Operator Time";
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("Units");
                    node.InnerText = "HRS";
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("ParamCode");
                    nodeColumn.AppendChild(node);
                }
                else if (nCol == 3)
                {
                    node = reportSource.CreateElement("Header");
                    node.InnerText = "ORC On Site?**";
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("Units");
                    node.InnerText = "Y/B/N";
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("ParamCode");
                    nodeColumn.AppendChild(node);
                }
                else if (nCol == 4)
                {
                    // Only column 4 has this element. GetVariables reads Column4/IsInfluent into
                    // the IsInfluent variable.
                    node = reportSource.CreateElement("IsInfluent");
                    node.InnerText = "0";
                    nodeColumn.AppendChild(node);

                    // Column 4 is preset with a two-line header, a parameter code and MGD units.
                    // Columns 5 to 18 fall to the else branch and start with these three elements
                    // empty.
                    node = reportSource.CreateElement("Header");
                    node.InnerText = "DAILY\r\nRATE";
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("ParamCode");
                    node.InnerText = "50050";
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("Units");
                    node.InnerText = "MGD";
                    nodeColumn.AppendChild(node);
                }
                else
                {
                    node = reportSource.CreateElement("Header");
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("ParamCode");
                    nodeColumn.AppendChild(node);
                    node = reportSource.CreateElement("Units");
                    nodeColumn.AppendChild(node);
                }

                // The Show flags default to off. GetVariables treats a flag as on only when its
                // text is exactly "1", so any other text also counts as off.
                node = reportSource.CreateElement("ShowAvg");
                node.InnerText = "0";
                nodeColumn.AppendChild(node);
                node = reportSource.CreateElement("ShowMax");
                node.InnerText = "0";
                nodeColumn.AppendChild(node);
                node = reportSource.CreateElement("ShowMin");
                node.InnerText = "0";
                nodeColumn.AppendChild(node);
                // GetVariables only outputs SampType for columns 5 and up, so this default has no
                // effect on columns 1 to 4.
                node = reportSource.CreateElement("SampType");
                node.InnerText = "0";
                nodeColumn.AppendChild(node);
                node = reportSource.CreateElement("MonthlyLimit");
                nodeColumn.AppendChild(node);

                nodeData.AppendChild(nodeColumn);
            }
            nodeRoot.AppendChild(nodeData);
            reportSource.AppendChild(nodeRoot);
            return reportSource;
        }
        /// <summary>
        /// Opens the List &amp; Label layout designer on this report's template. It does nothing
        /// when ReportSource is null. Before opening, it loads data and variables for the current
        /// month, from its first day to today, and defines the fields using the Position 0
        /// placeholders from GetFields.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template path is the lst folder beside the executable joined with the name
                // from GetTemplate.
                string sLSTFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(sLSTFile))
                {
                    try
                    {
                        // The wait cursor is set before the data loads, which can be slow. Both
                        // the success path and the catch block reset it, so neither path leaves
                        // the cursor stuck.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        //V11.24.8.0.I
                        LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));
                        // BEGIN V11.13
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        // Position 0 makes every C{n}.Daily field the text "0". That gives the
                        // designer field names and sample values without reading daily data.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);//V11.24.8.0.I
                        // END V11.13
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10{0} Reporting - {1}", ((char)174).ToString(), ReportDesc), LlProject.List, sLSTFile);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // When the user aborts, the engine is told to abort. Aborts, license
                        // violations and missing entry points are not shown to the user, while any
                        // other error is shown with the template path written with forward
                        // slashes.
                        if (ex is LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, sLSTFile.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // The finally block deletes these side files next to the template whether
                        // design succeeds or fails. File.Delete does not throw when a file is
                        // already absent, and the folder exists because the template was found
                        // there.
                        File.Delete(Path.ChangeExtension(sLSTFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(sLSTFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(sLSTFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(sLSTFile, ".ll"));
                    }
                }
                else
                {
                    //V11.15.2
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, sLSTFile));
                    // A missing template is both written to the error log with a timestamp and
                    // shown to the user.
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", sLSTFile), "Cannot Print Report");
                    //END V11.15.2
                }
            }
        }
        /// <summary>
        /// Builds the printable map for one month: the template path, the variables, and one field
        /// row per day. With a null ReportSource, the map returns with only its name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // A default ReportDate means the current month. Any other date is moved to the
                // first of its month, so a date on the 17th becomes the 1st of that month.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // A default PrintDate becomes today, and any other value is kept as given.
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    //V11.24.8.I
                    string lstFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(lstFile);
                    // The daily arrays must be loaded before the rows below. GetFields only looks
                    // values up in tdaArrays and fetches nothing itself.
                    LoadDataArrays(ReportDate);
                    // variables 
                    map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // fields
                    for (int nDay = 1; nDay <= DateTimeEx.LengthOfMonth(ReportDate); nDay++)
                        map.AddFieldsRow(GetFields(ReportDate, nDay));
                    map.FillToFooter = true;
                    //END V11.24.8.0.I
                }
                catch (Exception ex)
                {
                    // Any failure is logged with the class name and not rethrown. The caller still
                    // gets the map, holding whatever was added before the failure.
                    ErrorHandler.WriteError(string.Format("Error in {0}::GetReportMap() - {1}", this.GetType().Name, ex.ToString()));
                }
            }
            return map;
        }
        /// <summary>
        /// Rebuilds tdaArrays for the month of ReportDate. Each column first gets an empty
        /// TypedDataArray, which is replaced by a daily array only when its facility, location and
        /// parameter form a valid set. Every Column node needs its FacName, LocName and ParName
        /// elements, which GetNewReportSource creates, because InnerText is read from each without
        /// a null check.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            //The TypedDataArrays are filled once per report requested and used by GetFields.
            //There are 18 columns
            //V11.24.8.0.I
            tdaArrays = new TypedDataArray[18];
            for (int nCol = 1; nCol <= 18; nCol++)
            {
                // Columns that fail the validity check keep this empty array rather than null.
                // GetFields then finds no matching day and writes an empty value.
                tdaArrays[nCol - 1] = new TypedDataArray();

                string fac = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", nCol)).InnerText;
                string loc = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", nCol)).InnerText;
                string par = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", nCol)).InnerText;
                //V11.15.2
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    // The context starts at ReportDate, which callers pass as the first of the
                    // month, and uses the default generic method.
                    dataFormula.Context context = new dataFormula.Context(fac, loc, par, ReportDate, TypedData.GenericMethod.Default);
                    // PriorTo is set to the day after the month's last day. For a 31-day month,
                    // that is the first day of the next month.
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    //V11.24.8.0.C, V11.25.0.0.I
                    tdaArrays[nCol - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
                }
                //END V11.15.2
            }
        }
        /// <summary>
        /// Returns the report-level variables: two dates, the general information, IsInfluent, and
        /// for each of the eighteen columns its parameter code, header, units, limit, sample type
        /// and the Avg, Max and Min values. Every column always gets all of these names, even when
        /// it has no data, so the template always sees the same set.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // ReportDate is forced to day 1 of its month, whatever day the caller passes.
            DateTime date = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // Only the first eight characters of the formatted text are kept, the date part that
            // the Date_yyyyMMdd field type expects.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(date).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // These values go through the SelectNodeTextOrReportError extension, unlike the column
            // values below, which call InnerText directly.
            vars.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/PermitNumber")));
            vars.Add(new LLDataItem("DischargeNumber", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/DischargeNumber")));
            vars.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/FacilityName")));
            vars.Add(new LLDataItem("Class", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/Class")));
            vars.Add(new LLDataItem("County", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/County")));
            vars.Add(new LLDataItem("Lab", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/Lab")));
            vars.Add(new LLDataItem("LabCertNumber", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/LabCertNumber")));
            vars.Add(new LLDataItem("Operator", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/Operator")));
            vars.Add(new LLDataItem("Grade", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/Grade")));
            vars.Add(new LLDataItem("ORCCertNumber", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/ORCCertNumber")));
            vars.Add(new LLDataItem("Collector", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/Collector")));
            vars.Add(new LLDataItem("Phone", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/Phone")));
            vars.Add(new LLDataItem("ORCChanged", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/ORCChanged")));
            vars.Add(new LLDataItem("NoDischarge", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/NoDischarge")));
            vars.Add(new LLDataItem("IsInfluent", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/Column4/IsInfluent")));

            // One result variable is reused by all three summary lookups of every column and
            // reassigned before each use.
            TypedData retVal = null;//V11.24.8.0.I

            for (int nCol = 1; nCol <= 18; nCol++)
            {
                string fac = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", nCol)).InnerText;
                string loc = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", nCol)).InnerText;
                string par = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", nCol)).InnerText;

                // The C{n}.ParamCode, Header, Units and Limit names must match the names used in
                // the template. Each of these elements must exist in the column node.
                vars.Add(new LLDataItem(string.Format("C{0}.ParamCode", nCol), ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParamCode", nCol)).InnerText));
                vars.Add(new LLDataItem(string.Format("C{0}.Header", nCol), ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/Header", nCol)).InnerText));
                vars.Add(new LLDataItem(string.Format("C{0}.Units", nCol), ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/Units", nCol)).InnerText));
                string sLimit = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/MonthlyLimit", nCol)).InnerText;

                vars.Add(new LLDataItem(string.Format("C{0}.Limit", nCol), sLimit));

                // Columns 1 to 4 always get an empty SamType, whatever their SampType element
                // holds. Note the variable name SamType differs from the element name SampType.
                if (nCol <= 4)
                    vars.Add(new LLDataItem(string.Format("C{0}.SamType", nCol), ""));
                else
                    vars.Add(new LLDataItem(string.Format("C{0}.SamType", nCol), ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/SampType", nCol)).InnerText));

                // For a valid set of names, each summary is computed only when its Show flag is
                // exactly "1". For an invalid set, all three are written empty without any formula
                // being evaluated.
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    // This is inefficient if more than one of the Show* variables are true for a given column
                    // This should be tweaked to check first and only retrieve each unique formula once.
                    string formula;
                    dataFormula.Context context;
                    //V11.24.8.0.I
                    TypedData.GenericMethod method;
                    if (ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ShowAvg", nCol)).InnerText.Equals("1"))
                    {
                        // The formula text is fixed, and the last argument is 1 instead of 0 when
                        // the parameter is fecal. The same pattern is used for the maximum and
                        // minimum below.
                        formula = "M_AVG(LP(~,~),0,0,0,0)";
                        if (dataParameter.IsFecal(par))
                        {
                            formula = "M_AVG(LP(~,~),0,0,0,1)";//V11.24.8.0.I
                        }
                        // The generic method is parsed from a fixed hex string, and a new context
                        // for this column and month is built for each summary.
                        method = ReportHelpers.GetGenericMethod("0x0FFF001D");
                        context = new dataFormula.Context(fac, loc, par, ReportDate, method);
                        // A null result or a blank value gives an empty string. Any other value is
                        // written as text using the column's decimal places.
                        retVal = dataFormula.GetValue(formula, context, true, false);
                        if (retVal != null)
                        {
                            // The places come from the column's Decimal element, so "2" gives two
                            // places and an empty or invalid setting gives zero.
                            retVal.DecimalPlaces = GetDecimalsForColumn(nCol);//V11.24.8.0.I
                            vars.Add(new LLDataItem(string.Format("C{0}.Avg",
                                nCol), (retVal.IsBlank() ? string.Empty : retVal.ToString())));
                        }
                        else
                        {
                            vars.Add(new LLDataItem(string.Format("C{0}.Avg", nCol), string.Empty));
                        }
                    }
                    else
                        vars.Add(new LLDataItem(string.Format("C{0}.Avg", nCol), string.Empty));

                    // Same steps as the average but with the maximum formula. Its result replaces
                    // retVal and is written to C{n}.Max.
                    if (ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ShowMax", nCol)).InnerText.Equals("1"))
                    {
                        formula = "M_MAX(LP(~,~),0,0,0,0)";
                        if (dataParameter.IsFecal(par))
                        {
                            formula = "M_MAX(LP(~,~),0,0,0,1)";//V11.24.8.0.I
                        }
                        method = ReportHelpers.GetGenericMethod("0x0FFF001D");
                        context = new dataFormula.Context(fac, loc, par, ReportDate, method);
                        retVal = dataFormula.GetValue(formula, context, true, false);
                        if (retVal != null)
                        {
                            retVal.DecimalPlaces = GetDecimalsForColumn(nCol);//V11.24.8.0.I
                            vars.Add(new LLDataItem(string.Format("C{0}.Max",
                                nCol), (retVal.IsBlank() ? string.Empty : retVal.ToString())));
                        }
                        else
                        {
                            vars.Add(new LLDataItem(string.Format("C{0}.Max", nCol), string.Empty));
                        }
                    }
                    else
                        vars.Add(new LLDataItem(string.Format("C{0}.Max", nCol), string.Empty));

                    // Same steps again for the minimum, written to C{n}.Min.
                    if (ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ShowMin", nCol)).InnerText.Equals("1"))
                    {
                        //V11.24.8.0.C
                        formula = "M_MIN(LP(~,~),0,0,0,0)";
                        if (dataParameter.IsFecal(par))
                        {
                            formula = "M_MIN(LP(~,~),0,0,0,1)";//V11.24.8.0.I
                        }
                        method = ReportHelpers.GetGenericMethod("0x0FFF001D");
                        //END V11.24.8.0.C
                        context = new dataFormula.Context(fac, loc, par, ReportDate, method);//V11.24.8.0.C
                        retVal = dataFormula.GetValue(formula, context, true, false);
                        if (retVal != null)
                        {
                            retVal.DecimalPlaces = GetDecimalsForColumn(nCol);//V11.24.8.0.I
                            vars.Add(new LLDataItem(string.Format("C{0}.Min",
                                nCol), (retVal.IsBlank() ? string.Empty : retVal.ToString())));
                        }
                        else
                        {
                            vars.Add(new LLDataItem(string.Format("C{0}.Min", nCol), string.Empty));//V11.24.8.0.C
                        }
                    }
                    else
                        vars.Add(new LLDataItem(string.Format("C{0}.Min", nCol), string.Empty));
                }
                else
                {
                    // Without a valid set of names, all three summaries are empty, so the template
                    // never receives stale values from another column.
                    vars.Add(new LLDataItem(string.Format("C{0}.Avg", nCol), string.Empty));
                    vars.Add(new LLDataItem(string.Format("C{0}.Max", nCol), string.Empty));
                    vars.Add(new LLDataItem(string.Format("C{0}.Min", nCol), string.Empty));
                }
            }

            return vars;
        }
        /// <summary>
        /// Returns one row of C{n}.Daily fields. Position 0 gives "0" for every column, for the
        /// designer. Position -1 gives empty strings. Any other Position is a day number whose
        /// values are looked up in tdaArrays, so LoadDataArrays must have run for the same month.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position == 0)
            {
                for (int nCol = 1; nCol <= 18; nCol++)
                    fields.Add(new LLDataItem(string.Format("C{0}.Daily", nCol), "0"));
            }
            else if (Position == -1)//V11.24.8.0.I, V11.25.0.0.I
            {
                for (int nCol = 1; nCol <= 18; nCol++)
                    fields.Add(new LLDataItem(string.Format("C{0}.Daily", nCol), ""));
            }
            else
            {
                // Position must be a valid day of ReportDate's month here, or this constructor
                // throws. A 30-day month, for example, accepts 1 to 30.
                DateTime date = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int nCol = 1; nCol <= 18; nCol++)
                {
                    //V11.24.8.0.I
                    if (tdaArrays[nCol - 1] != null)
                    {
                        // This takes the first entry whose source day number equals Position. Only
                        // the day is compared, so the arrays must hold a single month, as
                        // LoadDataArrays builds them.
                        TypedData td = (from x in tdaArrays[nCol - 1] where x.Source.DateTime.Day.Equals(Position) select x).FirstOrDefault();
                        if (td != null)
                        {
                            string sValue = "";
                            switch (td.Type)
                            {
                                // Plain data values use the entry's own text, without applying the
                                // column's Decimal setting.
                                case TypedData.DataType.Data:
                                    fields.Add(new LLDataItem(string.Format("C{0}.Daily", nCol), td.ToString()));
                                    break;
                                // Other types are rebuilt from their value with the column's
                                // decimal places. LessThan adds a "<" prefix, GreaterThan adds
                                // ">", and any other type adds nothing. For example, a LessThan
                                // entry in a column with Decimal "2" gives "<" followed by the
                                // value at two places.
                                default:
                                    switch (td.Type)
                                    {
                                        case TypedData.DataType.LessThan:
                                            sValue = "<";
                                            break;
                                        case TypedData.DataType.GreaterThan:
                                            sValue = ">";
                                            break;
                                    }
                                    TypedData tdValue = new TypedData(td.Value);
                                    tdValue.DecimalPlaces = GetDecimalsForColumn(nCol);
                                    // A blank value leaves only the prefix, so a blank LessThan
                                    // entry shows as "<".
                                    sValue = sValue + (tdValue.IsBlank() ? string.Empty : tdValue.ToString());
                                    fields.Add(new LLDataItem(string.Format("C{0}.Daily", nCol), sValue));
                                    break;
                            }
                        }
                        else
                        {
                            // A column with an array but no entry for this day gets an empty
                            // field, so every row still carries all eighteen names.
                            fields.Add(new LLDataItem(string.Format("C{0}.Daily", nCol), string.Empty));
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem(string.Format("C{0}.Daily", nCol), string.Empty));
                    }
                }
            }
            return fields;
        }
        /// <summary>
        /// Reads the column's Decimal setting as a whole number that is never below zero.
        /// </summary>
        private int GetDecimalsForColumn(int Column)
        {
            int nDecimal = 0;
            XmlNode node = null;
            node = ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}/Decimal", Column));
            if (node != null)
            {
                // A missing node, empty text or non-numeric text gives 0, because TryParse sets
                // the out value to 0 when it fails.
                int.TryParse(node.InnerText, out nDecimal);
            }
            // Negative values are clamped, so "-1" becomes 0 while "3" stays 3.
            if (nDecimal < 0) nDecimal = 0;

            return nDecimal;
        }
    //END V11.24.8.0.I

        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Copies values from the older name/value records into the existing XML, which must
            // already have the CyvaRix/Data layout. A value is written only when both the XML
            // element and the old record name exist, so absent records leave the current text in
            // place. The method returns true in every case.
            bool ok = true;

            // The four general properties are copied from the old keys _LTType, tPercent, tOffsetX
            // and tOffsetY, when present.
            XmlNode nodeGP = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (nodeGP != null)
            {
                XmlNode nodeValue = nodeGP.SelectSingleNode("LessThanType");
                if (nodeValue != null && OldReportSource.ContainsName("_LTType"))
                    nodeValue.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                nodeValue = nodeGP.SelectSingleNode("PageSizePercent");
                if (nodeValue != null && OldReportSource.ContainsName("tPercent"))
                    nodeValue.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                nodeValue = nodeGP.SelectSingleNode("PageXOffset");
                if (nodeValue != null && OldReportSource.ContainsName("tOffsetX"))
                    nodeValue.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                nodeValue = nodeGP.SelectSingleNode("PageYOffset");
                if (nodeValue != null && OldReportSource.ContainsName("tOffsetY"))
                    nodeValue.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }
            XmlNode nodeGI = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (nodeGI != null)
            {
                // The general information is matched to old keys one by one. LabCertNumber,
                // ORCCertNumber and NoDischarge have no old key here and keep their current text.
                XmlNode node = nodeGI.SelectSingleNode("PermitNumber");
                if (node != null && OldReportSource.ContainsName("tNPDESNo"))
                    node.InnerText = OldReportSource.GetRecByName("tNPDESNo").Value;
                node = nodeGI.SelectSingleNode("DischargeNumber");
                if (node != null && OldReportSource.ContainsName("tDischargeNo"))
                    node.InnerText = OldReportSource.GetRecByName("tDischargeNo").Value;
                node = nodeGI.SelectSingleNode("FacilityName");
                if (node != null && OldReportSource.ContainsName("tFacility"))
                    node.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                node = nodeGI.SelectSingleNode("Class");
                if (node != null && OldReportSource.ContainsName("tClass"))
                    node.InnerText = OldReportSource.GetRecByName("tClass").Value;
                node = nodeGI.SelectSingleNode("County");
                if (node != null && OldReportSource.ContainsName("tCounty"))
                    node.InnerText = OldReportSource.GetRecByName("tCounty").Value;
                node = nodeGI.SelectSingleNode("Lab");
                if (node != null && OldReportSource.ContainsName("tLab1"))
                    node.InnerText = OldReportSource.GetRecByName("tLab1").Value;
                node = nodeGI.SelectSingleNode("Operator");
                if (node != null && OldReportSource.ContainsName("tOperator"))
                    node.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                node = nodeGI.SelectSingleNode("Grade");
                if (node != null && OldReportSource.ContainsName("tGrade"))
                    node.InnerText = OldReportSource.GetRecByName("tGrade").Value;
                node = nodeGI.SelectSingleNode("Collector");
                if (node != null && OldReportSource.ContainsName("tCollector"))
                    node.InnerText = OldReportSource.GetRecByName("tCollector").Value;
                node = nodeGI.SelectSingleNode("Phone");
                if (node != null && OldReportSource.ContainsName("tPhone"))
                    node.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                node = nodeGI.SelectSingleNode("ORCChanged");
                if (node != null && OldReportSource.ContainsName("tORCChanged"))
                    node.InnerText = OldReportSource.GetRecByName("tORCChanged").Value;
            }

            // Each column is copied from the old key set numbered one higher, as noted below. A
            // Column node that is missing is skipped.
            for (int nCol = 1; nCol <= 18; nCol++)
            {
                XmlNode nodeC = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}", nCol));
                if (nodeC != null)
                {
                    XmlNode node = nodeC.SelectSingleNode("FacName");
                    // Older column keys are numbered one higher than the new columns, so Column1
                    // reads the _C2 keys.
                    string sOldName = string.Format("_C{0}.Parameter", nCol + 1);
                    // FacName gets the FacName argument, not a record value. It is set only when
                    // the old Parameter record for the column exists.
                    if (node != null && OldReportSource.ContainsName(sOldName))
                        node.InnerText = FacName;
                    node = nodeC.SelectSingleNode("LocName");
                    sOldName = string.Format("_C{0}.Location", nCol + 1);
                    if (node != null && OldReportSource.ContainsName(sOldName))
                        node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                    node = nodeC.SelectSingleNode("ParName");
                    sOldName = string.Format("_C{0}.Parameter", nCol + 1);
                    if (node != null && OldReportSource.ContainsName(sOldName))
                        node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                    // The old Format text is reduced by RemoveAllExcept to the digit characters
                    // given. An empty Format writes "0", and a missing Format record leaves
                    // Decimal unchanged.
                    node = nodeC.SelectSingleNode("Decimal");
                    sOldName = string.Format("_C{0}.Format", nCol + 1);
                    if (node != null && OldReportSource.ContainsName(sOldName))
                    {
                        string sDecs = OldReportSource.GetRecByName(sOldName).Value;
                        if (!string.IsNullOrEmpty(sDecs))
                            node.InnerText = sDecs.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            node.InnerText = "0";
                    }
                    // Columns 1 to 3 only get their names and decimals copied. Header, parameter
                    // code, units, show flags and limit are copied from column 4 onward.
                    if (nCol >= 4)
                    {
                        if (nCol == 4)
                        {
                            node = nodeC.SelectSingleNode("IsInfluent");
                            // The key is the fixed name tIsInfluent, and only column 4 reads it.
                            sOldName = string.Format("tIsInfluent", nCol + 1);
                            if (node != null && OldReportSource.ContainsName(sOldName))
                                node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                        }
                        // The header is copied from the same old Parameter record that ParName
                        // uses.
                        node = nodeC.SelectSingleNode("Header");
                        sOldName = string.Format("_C{0}.Parameter", nCol + 1);
                        if (node != null && OldReportSource.ContainsName(sOldName))
                            node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                        node = nodeC.SelectSingleNode("ParamCode");
                        sOldName = string.Format("_C{0}.ParCode", nCol + 1);
                        if (node != null && OldReportSource.ContainsName(sOldName))
                            node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                        node = nodeC.SelectSingleNode("Units");
                        sOldName = string.Format("_C{0}.Units", nCol + 1);
                        if (node != null && OldReportSource.ContainsName(sOldName))
                            node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                        // The Show flags are copied as text. GetVariables later treats only "1" as
                        // on.
                        node = nodeC.SelectSingleNode("ShowAvg");
                        sOldName = string.Format("_C{0}.ShowAvg", nCol + 1);
                        if (node != null && OldReportSource.ContainsName(sOldName))
                            node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                        node = nodeC.SelectSingleNode("ShowMax");
                        sOldName = string.Format("_C{0}.ShowMax", nCol + 1);
                        if (node != null && OldReportSource.ContainsName(sOldName))
                            node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                        node = nodeC.SelectSingleNode("ShowMin");
                        sOldName = string.Format("_C{0}.ShowMin", nCol + 1);
                        if (node != null && OldReportSource.ContainsName(sOldName))
                            node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                        // The old Limit record becomes the MonthlyLimit that GetVariables writes
                        // to C{n}.Limit.
                        node = nodeC.SelectSingleNode("MonthlyLimit");
                        sOldName = string.Format("_C{0}.Limit", nCol + 1);
                        if (node != null && OldReportSource.ContainsName(sOldName))
                            node.InnerText = OldReportSource.GetRecByName(sOldName).Value;
                    }
                }
            }
            // ok is never changed above, so conversion always reports success.
            return ok;
        }
    }
}
