/*
 * Builds a monthly water report whose settings live in an XML report source, and turns them into
 * List & Label variables and field rows. GetNewReportSource creates the XML skeleton that the
 * setup dialogs fill in. GetVariables and GetFields read that same tree by path, so element names
 * must stay the same across all three. GetReportMap drives printing: it builds the month variables
 * once, then adds one field row for each position 1 to 31 and one more for each stored
 * interruption. DesignReport gives the layout designer the same variables plus empty field
 * definitions. Data values come from facility, location and parameter triples, read through
 * dataFormula formulas or a direct SQL lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using static ZendeLia.dataFormula;
using CyvaRix.Properties;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Report definition reached through baseReport overrides. It declares no fields of its own;
    /// every method works from the ReportSource XML and the LL engine, which are used here but not
    /// declared in this class.
    /// </summary>
    public class rptBellanex_SWTR_Fluoride : baseReport
    {
        #region Public Constructors

        public rptBellanex_SWTR_Fluoride() { }
        /// <summary>
        /// Passes InitListLabel unchanged to the baseReport constructor; the parameterless
        /// constructor above uses the base default instead.
        /// </summary>
        public rptBellanex_SWTR_Fluoride(bool InitListLabel) : base(InitListLabel) { }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Fixed identity values. GetNewReportSource writes ReportDesc, ReleaseNum and ReportEditor
        /// into the Properties section of every new report source, and ReportDesc also appears in
        /// the designer window title.
        /// </summary>
        public override string ReportState { get { return "WA"; } }
        public override string ReportDesc { get { return "Bellanex SWTR Fluoride MOR"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptBellanex_SWTR_Fluoride.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Bellanex_SWTR_Fluoride_MOR; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } } // Type must match to convert report source
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }
        /// <summary>
        /// This count agrees with the two forms that GetVerifyForms returns, frmVerify and
        /// frmVerifyExceptions.
        /// </summary>
        public override int VerifyFormsCount { get { return 2; } }
        public override bool RequiresVerifyRefresh { get { return true; } }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Creates new dialog instances on every call, so no dialog state carries over from an
        /// earlier setup. The names used here, such as frmCol1 to frmCol7, are the same strings
        /// used as keys in GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(),
                                      new frmGeneralInformation(),
                                      new frmCol1(),
                                      new frmCol2(),
                                      new frmCol3(),
                                      new frmCol4(),
                                      new frmCol5(),
                                      new frmCol6(),
                                      new frmCol7(),
                                      new frmAdditiveTesting() };
        }

        /// <summary>
        /// Maps each setup dialog name to one or more hit rectangles on the navigation image. Each
        /// rectangle is built from a pair of corner points, and every x value is shifted right by
        /// imageOffset first.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // The offset is added only to x coordinates; y values are used as written. Example:
            // the frmCol1 strip runs from x 29 to 55, which becomes 79 to 105.
            int imageOffset = 50;

            Dictionary<string, Rectangle[]> navRages = new Dictionary<string, Rectangle[]>();
            // General Information has two rectangles, so it can be reached from two separate areas
            // of the image; every other entry has one.
            navRages.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(29 + imageOffset, 52), new Point(271 + imageOffset, 82)),
                                                                   RectangleFromPoints(new Point(18 + imageOffset, 338), new Point(198 + imageOffset, 348)) });
            navRages.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(29 + imageOffset, 105), new Point(55 + imageOffset, 279)) });
            navRages.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(55 + imageOffset, 110), new Point(81 + imageOffset, 285)) });
            navRages.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(81 + imageOffset, 110), new Point(102 + imageOffset, 285)) });
            navRages.Add("frmCol4", new Rectangle[] { RectangleFromPoints(new Point(102 + imageOffset, 105), new Point(128 + imageOffset, 279)) });
            navRages.Add("frmCol5", new Rectangle[] { RectangleFromPoints(new Point(128 + imageOffset, 110), new Point(153 + imageOffset, 285)) });
            navRages.Add("frmCol6", new Rectangle[] { RectangleFromPoints(new Point(153 + imageOffset, 110), new Point(172 + imageOffset, 279)) });
            navRages.Add("frmCol7", new Rectangle[] { RectangleFromPoints(new Point(172 + imageOffset, 110), new Point(192 + imageOffset, 279)) });
            navRages.Add("frmAdditiveTesting", new Rectangle[] { RectangleFromPoints(new Point(194 + imageOffset, 143), new Point(275 + imageOffset, 187)) });
            // This rectangle spans almost the whole image, so it contains every other region
            // listed above.
            navRages.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + imageOffset, 1), new Point(299 + imageOffset, 399)) });
            return navRages;
        }

        /// <summary>
        /// Turns a dialog name into display text. A name that is not listed falls through and is
        /// returned unchanged. ReportSource and MousePosition are not used, so the tip is the same
        /// anywhere within a region.
        /// </summary>
        public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            string toolTip = PageName;
            switch (PageName) {
                case "frmGeneralProperties": toolTip = "General Properties"; break;
                case "frmGeneralInformation": toolTip = "General Information"; break;
                case "frmParameters": toolTip = "Parameter Definition"; break;
                case "frmCol1": toolTip = "Water Production - Meter Reading"; break;
                case "frmCol2": toolTip = "Water Production - Volume Treated"; break;
                case "frmCol3": toolTip = "Fluoride Additive - Added To"; break;
                case "frmCol4": toolTip = "Fluoride Additive - Meter Reading"; break;
                case "frmCol5": toolTip = "Fluoride Additive - Volume Used"; break;
                case "frmCol6": toolTip = "Monitoring - Calculated Dosage"; break;
                case "frmCol7": toolTip = "Monitoring - Field Test Results*"; break;
                case "frmAdditiveTesting": toolTip = "Fluoride Additives && Testing and Monitoring"; break;
            }
            return toolTip;
        }

        /// <summary>
        /// Builds the empty XML tree for a new report: a Properties block that identifies the
        /// report and its template, and a Data block holding every element that GetVariables and
        /// GetFields later read by path. Those readers use InnerText without null checks, so
        /// removing or renaming an element here makes them throw on a newly created report.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument source = new XmlDocument();
            // The root element is named CyvaRix. Every XPath read in this class starts from it, as
            // CyvaRix/... or //CyvaRix/....
            XmlNode docNode = source.CreateElement("CyvaRix");

            XmlNode propNode = source.CreateElement("Properties");
            XmlNode node = source.CreateElement("ReportType");
            node.InnerText = ReportDesc;
            propNode.AppendChild(node);
            node = source.CreateElement("ReleaseNumber");
            node.InnerText = ReleaseNum.ToString();
            propNode.AppendChild(node);
            node = source.CreateElement("Editor");
            node.InnerText = ReportEditor;
            propNode.AppendChild(node);
            // The stored template name is a fixed file name and does not depend on ReportEditor.
            node = source.CreateElement("Template");
            node.InnerText = "rptBellanex_SWTR_Fluoride.lst";
            propNode.AppendChild(node);
            docNode.AppendChild(propNode);

            XmlNode dataNode = source.CreateElement("Data");
            XmlNode subNode = source.CreateElement("GeneralProperties");
            // Page scaling defaults to 100 percent with no offset. GetVariables passes these three
            // strings through as Percent, OffsetX and OffsetY without parsing them.
            XmlNode subSubNode = source.CreateElement("PageSizePercent");
            subSubNode.InnerText = "100";
            subNode.AppendChild(subSubNode);
            subSubNode = source.CreateElement("PageXOffset");
            subSubNode.InnerText = "0";
            subNode.AppendChild(subSubNode);
            subSubNode = source.CreateElement("PageYOffset");
            subSubNode.InnerText = "0";
            subNode.AppendChild(subSubNode);
            subNode.AppendChild(source.CreateElement("LessThanType"));
            dataNode.AppendChild(subNode);

            subNode = source.CreateElement("GeneralInformation");
            subNode.AppendChild(source.CreateElement("SystemName"));
            subNode.AppendChild(source.CreateElement("SystemID"));
            subNode.AppendChild(source.CreateElement("FIPNumber"));
            subNode.AppendChild(source.CreateElement("ContactName"));
            subNode.AppendChild(source.CreateElement("PhoneNumber"));
            subNode.AppendChild(source.CreateElement("CertNumber"));
            dataNode.AppendChild(subNode);

            subNode = source.CreateElement("AdditiveTesting");
            subNode.AppendChild(source.CreateElement("Manufacturer"));
            subNode.AppendChild(source.CreateElement("ANSI60Approved"));
            subNode.AppendChild(source.CreateElement("Instrument"));
            subNode.AppendChild(source.CreateElement("SPADNS"));
            subNode.AppendChild(source.CreateElement("Electrode"));
            dataNode.AppendChild(subNode);

            // Creates Column1 to Column7. Each holds the facility, location and parameter names
            // that select a data series, plus a decimal setting. Decimal starts empty, and every
            // reader falls back to 0 places when the text does not parse as an integer.
            for (int i = 1; i <= 7; i++)
            {
                subNode = source.CreateElement(String.Format("Column{0}", i));
                subNode.AppendChild(source.CreateElement("FacName"));
                subNode.AppendChild(source.CreateElement("LocName"));
                subNode.AppendChild(source.CreateElement("ParName"));
                subSubNode = source.CreateElement("Decimal");
                subSubNode.InnerText = String.Empty;
                subNode.AppendChild(subSubNode);
                dataNode.AppendChild(subNode);
            }

            // Holds raw and split sample entries and the weekly entries for five weeks.
            // GetVariables copies each element into a variable of the same name.
            subNode = source.CreateElement("VerifyData");
            subNode.AppendChild(source.CreateElement("RawSampleDate"));
            subNode.AppendChild(source.CreateElement("RawSampleResult"));
            subNode.AppendChild(source.CreateElement("SplitSampleDate"));
            subNode.AppendChild(source.CreateElement("SplitSampleResult"));
            subNode.AppendChild(source.CreateElement("Week1Date"));
            subNode.AppendChild(source.CreateElement("Week1Standard"));
            subNode.AppendChild(source.CreateElement("Week1Result"));
            subNode.AppendChild(source.CreateElement("Week2Date"));
            subNode.AppendChild(source.CreateElement("Week2Standard"));
            subNode.AppendChild(source.CreateElement("Week2Result"));
            subNode.AppendChild(source.CreateElement("Week3Date"));
            subNode.AppendChild(source.CreateElement("Week3Standard"));
            subNode.AppendChild(source.CreateElement("Week3Result"));
            subNode.AppendChild(source.CreateElement("Week4Date"));
            subNode.AppendChild(source.CreateElement("Week4Standard"));
            subNode.AppendChild(source.CreateElement("Week4Result"));
            subNode.AppendChild(source.CreateElement("Week5Date"));
            subNode.AppendChild(source.CreateElement("Week5Standard"));
            subNode.AppendChild(source.CreateElement("Week5Result"));
            dataNode.AppendChild(subNode);

            // Starts empty. Interruption elements placed under it are read by position in
            // GetVariables, GetFields and InterruptionsHaveValues, which expect StartDate,
            // StartTime, EndDate, EndTime and Comment children.
            subNode = source.CreateElement("VolatileUserData");
            dataNode.AppendChild(subNode);

            docNode.AppendChild(dataNode);
            source.AppendChild(docNode);

            return source;
        }

        /// <summary>
        /// Opens the layout designer on the template found in the lst folder beside the executable.
        /// Variables are built for the current month to date so the designer has values to show.
        /// GetFields at position -1 supplies only empty field definitions. Nothing happens when
        /// ReportSource is null.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(lstPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // p1 is the first of the current month and p2 is today. Passing the month
                        // start matters because GetVariables uses ReportDate as the cutoff for its
                        // previous-reading lookups and as the date for its formula contexts.
                        DateTime p1 = DateTimeEx.FirstOfMonth(DateTime.Today);
                        DateTime p2 = DateTime.Today;

                        LLDataItemCollection variables = GetVariables(p1, p2);
                        AddVariablesToLL(variables, LL);

                        // Position -1 gives the same field names as a data row, but with empty
                        // values.
                        LLDataItemCollection fields = GetFields(p1, -1);
                        AddFieldsToLL(fields, LL);

                        // The wait cursor is reset after this call and again in the catch block,
                        // so it is cleared whether the designer returns normally or throws.
                        LL.Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + ReportDesc, LlProject.List, lstPath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort is passed to the engine through LlPrintAbort and not shown.
                        // License violations and missing entry points are also not shown. Any
                        // other error is reported with the template path written using forward
                        // slashes.
                        if (e is LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();

                        if (!(e is LL_User_Aborted_Exception || e is LL_LicenseViolation_Exception || e is EntryPointNotFoundException))
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), e);
                    }
                    finally
                    {
                        // Runs on every path, including errors, and removes the side files with
                        // these extensions next to the template. File.Delete does not throw when
                        // such a file is absent.
                        File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstPath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is logged with a timestamp and also shown to the user,
                    // and the designer is not opened.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
                    ErrorHandler.Show("Cannot find the template file: " + lstPath, "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Assembles everything needed to print: the template path, one variable set, then the
        /// field rows. Rows 1 to 31 are always added, so a short month still yields 31 day rows,
        /// with the rows past its end left blank. Interruption rows follow at positions 32 and up.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            var map = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // A MinValue date means no date was given, and the current month is used. Any date
                // is moved back to the first of its month, so a mid-month ReportDate prints the
                // whole month and the previous-reading queries in GetVariables look before the
                // month starts.
                ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // PrintDate is used as given unless it is MinValue, in which case it becomes
                // today. It feeds only the PrintDate variable.
                PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;

                try
                {
                    string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(lstPath);

                    map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Position maps straight to day of month: position 1 is the first day, and
                    // GetFields blanks positions beyond the month's length.
                    for (int i = 1; i <= 31; i++)
                        map.AddFieldsRow(GetFields(ReportDate, i));

                    // Interruption rows are added only when at least one interruption has some
                    // non-empty entry, so a list of wholly blank interruptions adds no rows.
                    // Example: three interruptions with one of them filled in gives rows at
                    // positions 32, 33 and 34.
                    int intCount = ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Interruption").Count;
                    if (intCount > 0 && InterruptionsHaveValues())
                    {
                        for (int i = 1; i <= intCount; i++)
                            map.AddFieldsRow(GetFields(ReportDate, i + 31));
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged but not shown, and the map is returned holding whatever
                    // was added before the failure, so the caller gets a partly filled map rather
                    // than an exception.
                    ErrorHandler.WriteError(String.Format("Error in rptBellanex_SWTR_Fluoride::GetReportMap():\n{0}", e));
                }
            }
            return map;
        }

        /// <summary>
        /// Builds the month-level values: settings copied from the report source, then results for
        /// each column. Columns 1 and 4 give the last stored reading before ReportDate. Columns 2,
        /// 3 and 5 give M_SUM results. Columns 6 and 7 give M_MIN, M_MAX and M_AVG results plus
        /// counts taken from the daily values. Every variable name is added on every branch, so the
        /// template always finds the full set defined.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Define standard variables
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.IsDate));
            // A date is passed as the first eight characters of its YYYYMMDDHHMM text, which is
            // the date part without hours and minutes, and is marked as a date for the engine.
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.IsDate));
            // These reads and the ones below use InnerText without a null check, so each element
            // must exist; GetNewReportSource creates all of them.
            variables.Add(new LLDataItem("Percent", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText));
            variables.Add(new LLDataItem("OffsetX", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset").InnerText));
            variables.Add(new LLDataItem("OffsetY", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset").InnerText));
            variables.Add(new LLDataItem("ReportName", ReportName));

            // General Information
            variables.Add(new LLDataItem("SystemName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemName").InnerText));
            variables.Add(new LLDataItem("SystemID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemID").InnerText));
            variables.Add(new LLDataItem("FIPNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FIPNumber").InnerText));
            variables.Add(new LLDataItem("ContactName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ContactName").InnerText));
            variables.Add(new LLDataItem("PhoneNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PhoneNumber").InnerText));
            variables.Add(new LLDataItem("CertNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNumber").InnerText));

            // Additive Testing
            variables.Add(new LLDataItem("Manufacturer", ReportSource.SelectSingleNode("CyvaRix/Data/AdditiveTesting/Manufacturer").InnerText));
            variables.Add(new LLDataItem("ANSI60Approved", ReportSource.SelectSingleNode("CyvaRix/Data/AdditiveTesting/ANSI60Approved").InnerText));
            variables.Add(new LLDataItem("Instrument", ReportSource.SelectSingleNode("CyvaRix/Data/AdditiveTesting/Instrument").InnerText));
            variables.Add(new LLDataItem("SPADNS", ReportSource.SelectSingleNode("CyvaRix/Data/AdditiveTesting/SPADNS").InnerText));
            variables.Add(new LLDataItem("Electrode", ReportSource.SelectSingleNode("CyvaRix/Data/AdditiveTesting/Electrode").InnerText));

            // Verify Data
            variables.Add(new LLDataItem("RawSampleDate", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/RawSampleDate").InnerText));
            variables.Add(new LLDataItem("RawSampleResult", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/RawSampleResult").InnerText));
            variables.Add(new LLDataItem("SplitSampleDate", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SplitSampleDate").InnerText));
            variables.Add(new LLDataItem("SplitSampleResult", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SplitSampleResult").InnerText));
            variables.Add(new LLDataItem("Week1Date", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week1Date").InnerText));
            variables.Add(new LLDataItem("Week1Standard", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week1Standard").InnerText));
            variables.Add(new LLDataItem("Week1Result", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week1Result").InnerText));
            variables.Add(new LLDataItem("Week2Date", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week2Date").InnerText));
            variables.Add(new LLDataItem("Week2Standard", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week2Standard").InnerText));
            variables.Add(new LLDataItem("Week2Result", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week2Result").InnerText));
            variables.Add(new LLDataItem("Week3Date", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week3Date").InnerText));
            variables.Add(new LLDataItem("Week3Standard", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week3Standard").InnerText));
            variables.Add(new LLDataItem("Week3Result", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week3Result").InnerText));
            variables.Add(new LLDataItem("Week4Date", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week4Date").InnerText));
            variables.Add(new LLDataItem("Week4Standard", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week4Standard").InnerText));
            variables.Add(new LLDataItem("Week4Result", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week4Result").InnerText));
            variables.Add(new LLDataItem("Week5Date", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week5Date").InnerText));
            variables.Add(new LLDataItem("Week5Standard", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week5Standard").InnerText));
            variables.Add(new LLDataItem("Week5Result", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/Week5Result").InnerText));

            // TD is reset to Blank before each column, so a column with no valid series or no data
            // yields an empty string rather than the previous column's value.
            TypedData TD = TypedData.Blank;

            // Column 1 and Column 4 are read the same way: the single newest stored value strictly
            // before ReportDate. With ReportDate at the first of the month, this is the last value
            // before the report month.
            XmlNode nColumn = ReportSource.SelectSingleNode("//CyvaRix/Data/Column1");
            if (nColumn != null)
            {
                string fac = nColumn.SelectNodeTextOrReportError("FacName");
                string loc = nColumn.SelectNodeTextOrReportError("LocName");
                string par = nColumn.SelectNodeTextOrReportError("ParName");
                int dp;
                if (!Int32.TryParse(nColumn.SelectNodeTextOrReportError("Decimal"), out dp))
                    dp = 0;
                // The three names must form a valid series according to dataLP.IsValidLP.
                // Otherwise no query runs and TD stays blank.
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    using (Sql sql = new Sql())
                    {
                        SqlParams sqlParams = new SqlParams(
                            new ZendeLiaSqlParam("@locName", loc),
                            new ZendeLiaSqlParam("@parName", par),
                            new ZendeLiaSqlParam("@startDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate)));
                        // The table name is built from the facility directory plus _Data, while
                        // location, parameter and cutoff are passed as parameters. Ordering by
                        // DateTime descending with Top 1 picks the newest row before the cutoff;
                        // when there is no row, TD stays blank.
                        DataTable resultTable = sql.ReadDataTable("SELECT Top 1 Value, Type FROM \"" + dataFacility.FacilityDir(fac) + "_Data\" " +
                            "WHERE LocName = @locName AND ParName = @parName AND DateTime < @startDate ORDER BY DateTime DESC", sqlParams);
                        if (resultTable != null && resultTable.Rows.Count > 0)
                            TD = new TypedData(resultTable.Rows[0]["Value"], resultTable.Rows[0]["Type"]);
                    }
                }
            }
            // A blank result is stored as an empty string; otherwise the text form of the
            // TypedData value is used.
            variables.Add(new LLDataItem("C1.Prev", TD.IsBlank() ? "" : TD.ToString()));

            TD = TypedData.Blank;
            nColumn = ReportSource.SelectSingleNode("//CyvaRix/Data/Column4");
            if (nColumn != null)
            {
                string fac = nColumn.SelectNodeTextOrReportError("FacName");
                string loc = nColumn.SelectNodeTextOrReportError("LocName");
                string par = nColumn.SelectNodeTextOrReportError("ParName");
                int dp;
                if (!Int32.TryParse(nColumn.SelectNodeTextOrReportError("Decimal"), out dp))
                    dp = 0;
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    using (Sql sql = new Sql())
                    {
                        SqlParams sqlParams = new SqlParams(
                            new ZendeLiaSqlParam("@locName", loc),
                            new ZendeLiaSqlParam("@parName", par),
                            new ZendeLiaSqlParam("@startDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate)));
                        DataTable resultTable = sql.ReadDataTable("SELECT Top 1 Value, Type FROM \"" + dataFacility.FacilityDir(fac) + "_Data\" " +
                            "WHERE LocName = @locName AND ParName = @parName AND DateTime < @startDate ORDER BY DateTime DESC", sqlParams);
                        if (resultTable != null && resultTable.Rows.Count > 0)
                            TD = new TypedData(resultTable.Rows[0]["Value"], resultTable.Rows[0]["Type"]);
                    }
                }
            }
            variables.Add(new LLDataItem("C4.Prev", TD.IsBlank() ? "" : TD.ToString()));

            TD = TypedData.Blank;
            // Column 2 evaluates the M_SUM formula in a context dated ReportDate and applies the
            // column's decimal setting, or 0 places when that setting is empty or not an integer.
            nColumn = ReportSource.SelectSingleNode("//CyvaRix/Data/Column2");
            if (nColumn != null)
            {
                string fac = nColumn.SelectNodeTextOrReportError("FacName");
                string loc = nColumn.SelectNodeTextOrReportError("LocName");
                string par = nColumn.SelectNodeTextOrReportError("ParName");
                string dp = nColumn.SelectNodeTextOrReportError("Decimal");
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    int decimalPlaces;
                    if (!Int32.TryParse(dp, out decimalPlaces))
                        decimalPlaces = 0;
                    Context context = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.Default, false);
                    TD = dataFormula.GetValue("M_SUM(lp(~,~), 0)", context, true, false);
                    // Decimal places are set on the result before it is turned into text for the
                    // variable.
                    TD.DecimalPlaces = decimalPlaces;
                }
            }
            variables.Add(new LLDataItem("C2.Total", TD.IsBlank() ? "" : TD.ToString()));

            TD = TypedData.Blank;
            // Columns 3 and 5 use the same M_SUM formula as column 2 but set no decimal places on
            // the result.
            nColumn = ReportSource.SelectSingleNode("//CyvaRix/Data/Column3");
            if (nColumn != null)
            {
                string fac = nColumn.SelectNodeTextOrReportError("FacName");
                string loc = nColumn.SelectNodeTextOrReportError("LocName");
                string par = nColumn.SelectNodeTextOrReportError("ParName");
                int dp;
                if (!Int32.TryParse(nColumn.SelectNodeTextOrReportError("Decimal"), out dp))
                    dp = 0;
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    Context context = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.Default, false);
                    TD = dataFormula.GetValue("M_SUM(lp(~,~), 0)", context, true, false);
                }
            }
            variables.Add(new LLDataItem("C3.Total", TD.IsBlank() ? "" : TD.ToString()));

            TD = TypedData.Blank;
            nColumn = ReportSource.SelectSingleNode("//CyvaRix/Data/Column5");
            if (nColumn != null)
            {
                string fac = nColumn.SelectNodeTextOrReportError("FacName");
                string loc = nColumn.SelectNodeTextOrReportError("LocName");
                string par = nColumn.SelectNodeTextOrReportError("ParName");
                int dp;
                if (!Int32.TryParse(nColumn.SelectNodeTextOrReportError("Decimal"), out dp))
                    dp = 0;
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    Context context = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.Default, false);
                    TD = dataFormula.GetValue("M_SUM(lp(~,~), 0)", context, true, false);
                }
            }
            variables.Add(new LLDataItem("C5.Total", TD.IsBlank() ? "" : TD.ToString()));

            TD = TypedData.Blank;
            // Column 6 produces three formula results from one context: minimum, maximum and
            // average, each shown at the column's decimal places. It then adds counts taken from
            // the daily values.
            nColumn = ReportSource.SelectSingleNode("//CyvaRix/Data/Column6");
            if (nColumn != null)
            {
                string fac = nColumn.SelectNodeTextOrReportError("FacName");
                string loc = nColumn.SelectNodeTextOrReportError("LocName");
                string par = nColumn.SelectNodeTextOrReportError("ParName");
                int dp;
                if (!Int32.TryParse(nColumn.SelectNodeTextOrReportError("Decimal"), out dp))
                    dp = 0;
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    Context context = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.Default, false);
                    TD = dataFormula.GetValue("M_MIN(lp(~,~),0,0,0,0)", context, true, false);
                    TD.DecimalPlaces = dp;
                    variables.Add(new LLDataItem("C6.Min", TD.IsBlank() ? "" : TD.ToString()));

                    TD = TypedData.Blank;
                    TD = dataFormula.GetValue("M_MAX(lp(~,~),0,0,0,0)", context, true, false);
                    TD.DecimalPlaces = dp;
                    variables.Add(new LLDataItem("C6.Max", TD.IsBlank() ? "" : TD.ToString()));

                    TD = TypedData.Blank;
                    TD = dataFormula.GetValue("M_AVG(lp(~,~),0,0,0,0)", context, true, false);
                    TD.DecimalPlaces = dp;
                    variables.Add(new LLDataItem("C6.Avg", TD.IsBlank() ? "" : TD.ToString()));

                    // Set priorTo to the 1st day of the NEXT month.
                    context.PriorTo = DateTimeEx.FirstOfMonth(ReportDate.AddMonths(1));
                    // The daily array is read using the PriorTo set just above. Only entries that
                    // are non-blank numbers take part in the counts below.
                    TypedDataArray data = new TypedDataArray(dataData.Range.Daily, context, true, true);
                    int totalCount = 0, count = 0;
                    // totalCount counts numeric days above zero, and count counts days from 0.5 to
                    // 0.9 inclusive. Because 0.5 is above zero, every in-range day is also in
                    // totalCount, so the percentage cannot exceed 100. Negative values count in
                    // neither. Example: values 0.3, 0.7, 0 and 0.8 give totalCount 3 and count 2.
                    foreach (TypedData tdata in data)
                    {
                        if (!tdata.IsBlank() && tdata.IsNumber())
                        {
                            if (tdata.Value > 0)
                                totalCount += 1;
                            if (tdata.Value >= 0.5 && tdata.Value <= 0.9)
                                count += 1;
                        }
                    }
                    // With no positive days, both counts show 0 and the percentage is left empty,
                    // so no division by zero occurs.
                    if (totalCount > 0)
                    {
                        TD = new TypedData(totalCount);
                        TD.DecimalPlaces = 0;
                        variables.Add(new LLDataItem("C6.CountTotal", TD.IsBlank() ? "" : TD.ToString()));
                        if (count > 0)
                        {
                            TD = new TypedData(count);
                            TD.DecimalPlaces = 0;
                            variables.Add(new LLDataItem("C6.CountInRange", TD.IsBlank() ? "" : TD.ToString()));

                            // This is the share of positive days that fall in range, shown with
                            // zero decimal places. Example: 2 in range out of 3 positive days
                            // gives about 66.67 before formatting.
                            TD = new TypedData(((double)count / (double)totalCount) * 100);
                            TD.DecimalPlaces = 0;
                            variables.Add(new LLDataItem("C6.PercInRange", TD.IsBlank() ? "" : TD.ToString()));
                        }
                        else
                        {
                            // When there are positive days but none in range, both the count and
                            // the percentage show 0. This differs from the empty percentage used
                            // when there are no positive days at all.
                            variables.Add(new LLDataItem("C6.CountInRange", "0"));
                            variables.Add(new LLDataItem("C6.PercInRange", "0"));
                        }
                    }
                    else
                    {
                        variables.Add(new LLDataItem("C6.CountTotal", "0"));
                        variables.Add(new LLDataItem("C6.CountInRange", "0"));
                        variables.Add(new LLDataItem("C6.PercInRange", ""));
                    }
                }
                else
                {
                    // An invalid series still defines all six C6 variables, each empty, so the
                    // template sees the same names as in the filled case.
                    variables.Add(new LLDataItem("C6.Min", ""));
                    variables.Add(new LLDataItem("C6.Max", ""));
                    variables.Add(new LLDataItem("C6.Avg", ""));
                    variables.Add(new LLDataItem("C6.CountTotal", ""));
                    variables.Add(new LLDataItem("C6.CountInRange", ""));
                    variables.Add(new LLDataItem("C6.PercInRange", ""));
                }
            }
            else
            {
                // A missing Column6 element is handled the same way, with all six C6 variables
                // added empty.
                variables.Add(new LLDataItem("C6.Min", ""));
                variables.Add(new LLDataItem("C6.Max", ""));
                variables.Add(new LLDataItem("C6.Avg", ""));
                variables.Add(new LLDataItem("C6.CountTotal", ""));
                variables.Add(new LLDataItem("C6.CountInRange", ""));
                variables.Add(new LLDataItem("C6.PercInRange", ""));
            }

            TD = TypedData.Blank;
            // Column 7 repeats the column 6 logic under the C7 prefix, with the same 0.5 to 0.9
            // range and the same empty and zero cases, so both blocks produce matching sets of
            // variable names.
            nColumn = ReportSource.SelectSingleNode("//CyvaRix/Data/Column7");
            if (nColumn != null)
            {
                string fac = nColumn.SelectNodeTextOrReportError("FacName");
                string loc = nColumn.SelectNodeTextOrReportError("LocName");
                string par = nColumn.SelectNodeTextOrReportError("ParName");
                int dp;
                if (!Int32.TryParse(nColumn.SelectNodeTextOrReportError("Decimal"), out dp))
                    dp = 0;
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    Context context = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.Default, false);
                    TD = dataFormula.GetValue("M_MIN(lp(~,~),0,0,0,0)", context, true, false);
                    TD.DecimalPlaces = dp;
                    variables.Add(new LLDataItem("C7.Min", TD.IsBlank() ? "" : TD.ToString()));

                    TD = TypedData.Blank;
                    TD = dataFormula.GetValue("M_MAX(lp(~,~),0,0,0,0)", context, true, false);
                    TD.DecimalPlaces = dp;
                    variables.Add(new LLDataItem("C7.Max", TD.IsBlank() ? "" : TD.ToString()));

                    TD = TypedData.Blank;
                    TD = dataFormula.GetValue("M_AVG(lp(~,~),0,0,0,0)", context, true, false);
                    TD.DecimalPlaces = dp;
                    variables.Add(new LLDataItem("C7.Avg", TD.IsBlank() ? "" : TD.ToString()));

                    // Set priorTo to the 1st day of the NEXT month.
                    context.PriorTo = DateTimeEx.FirstOfMonth(ReportDate.AddMonths(1));
                    TypedDataArray data = new TypedDataArray(dataData.Range.Daily, context, true, true);
                    int totalCount = 0, count = 0;
                    foreach (TypedData tdata in data)
                    {
                        if (!tdata.IsBlank() && tdata.IsNumber())
                        {
                            if (tdata.Value > 0)
                                totalCount += 1;
                            if (tdata.Value >= 0.5 && tdata.Value <= 0.9)
                                count += 1;
                        }
                    }
                    if (totalCount > 0)
                    {
                        TD = new TypedData(totalCount);
                        TD.DecimalPlaces = 0;
                        variables.Add(new LLDataItem("C7.CountTotal", TD.IsBlank() ? "" : TD.ToString()));
                        if (count > 0)
                        {
                            TD = new TypedData(count);
                            TD.DecimalPlaces = 0;
                            variables.Add(new LLDataItem("C7.CountInRange", TD.IsBlank() ? "" : TD.ToString()));

                            TD = new TypedData(((double)count / (double)totalCount) * 100);
                            TD.DecimalPlaces = 0;
                            variables.Add(new LLDataItem("C7.PercInRange", TD.IsBlank() ? "" : TD.ToString()));
                        }
                        else
                        {
                            variables.Add(new LLDataItem("C7.CountInRange", "0"));
                            variables.Add(new LLDataItem("C7.PercInRange", "0"));
                        }
                    }
                    else
                    {
                        variables.Add(new LLDataItem("C7.CountTotal", "0"));
                        variables.Add(new LLDataItem("C7.CountInRange", "0"));
                        variables.Add(new LLDataItem("C7.PercInRange", ""));
                    }
                }
                else
                {
                    variables.Add(new LLDataItem("C7.Min", ""));
                    variables.Add(new LLDataItem("C7.Max", ""));
                    variables.Add(new LLDataItem("C7.Avg", ""));
                    variables.Add(new LLDataItem("C7.CountTotal", ""));
                    variables.Add(new LLDataItem("C7.CountInRange", ""));
                    variables.Add(new LLDataItem("C7.PercInRange", ""));
                }
            }
            else
            {
                variables.Add(new LLDataItem("C7.Min", ""));
                variables.Add(new LLDataItem("C7.Max", ""));
                variables.Add(new LLDataItem("C7.Avg", ""));
                variables.Add(new LLDataItem("C7.CountTotal", ""));
                variables.Add(new LLDataItem("C7.CountInRange", ""));
                variables.Add(new LLDataItem("C7.PercInRange", ""));
            }

            // Exactly four interruption slots, R1 to R4, are always defined. Interruptions beyond
            // the fourth get no variables here but still become field rows through GetReportMap.
            int intCount = ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Interruption").Count;
            for (int i = 1; i <= 4; i++)
            {
                if (i <= intCount)
                {
                    // XPath positions start at 1, which matches i.
                    nColumn = ReportSource.SelectSingleNode(String.Format("//CyvaRix/Data/VolatileUserData/Interruption[" + i + "]"));
                    if (nColumn != null)
                    {
                        // Dates are parsed with ToDateTime and cut to eight characters, and an
                        // empty date stays empty. Times are passed through as raw text. Each child
                        // is read without a null check, so an interruption missing any of these
                        // four elements makes this method throw.
                        string value = nColumn.SelectSingleNode("StartDate").InnerText;
                        variables.Add(new LLDataItem(String.Format("R{0}.StartDate", i), String.IsNullOrEmpty(value) ? "" : DateTimeEx.ToYYYYMMDDHHMM(value.ToDateTime()).Substring(0, 8), LlFieldType.IsDate));

                        value = nColumn.SelectSingleNode("StartTime").InnerText;
                        variables.Add(new LLDataItem(String.Format("R{0}.StartTime", i), value));

                        value = nColumn.SelectSingleNode("EndDate").InnerText;
                        variables.Add(new LLDataItem(String.Format("R{0}.EndDate", i), String.IsNullOrEmpty(value) ? "" : DateTimeEx.ToYYYYMMDDHHMM(value.ToDateTime()).Substring(0, 8), LlFieldType.IsDate));

                        value = nColumn.SelectSingleNode("EndTime").InnerText;
                        variables.Add(new LLDataItem(String.Format("R{0}.EndTime", i), value));
                    }
                    else
                    {
                        variables.Add(new LLDataItem(String.Format("R{0}.StartDate", i), "", LlFieldType.IsDate));
                        variables.Add(new LLDataItem(String.Format("R{0}.StartTime", i), ""));
                        variables.Add(new LLDataItem(String.Format("R{0}.EndDate", i), "", LlFieldType.IsDate));
                        variables.Add(new LLDataItem(String.Format("R{0}.EndTime", i), ""));
                    }
                }
                else
                {
                    variables.Add(new LLDataItem(String.Format("R{0}.StartDate", i), "", LlFieldType.IsDate));
                    variables.Add(new LLDataItem(String.Format("R{0}.StartTime", i), ""));
                    variables.Add(new LLDataItem(String.Format("R{0}.EndDate", i), "", LlFieldType.IsDate));
                    variables.Add(new LLDataItem(String.Format("R{0}.EndTime", i), ""));
                }
            }

            return variables;
        }

        /// <summary>
        /// Produces one row of field values for Position: 0 or -1 give empty definitions, 1 to 31 a
        /// day of the report month, 32 and up an interruption, and anything below -1 a sample row.
        /// Every branch adds the same nine names, C1.Daily to C7.Daily, StartDate and Comment, so
        /// all rows share one layout.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == 0 || Position == -1)
            {
                for (int i = 1; i <= 7; i++)
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
                fields.Add(new LLDataItem("StartDate", String.Empty, LlFieldType.IsDate));
                fields.Add(new LLDataItem("Comment", String.Empty));
            }
            else if (Position >= 1 && Position <= 31)
            {
                // Positions past the month's length go to the blank branch, and this check also
                // keeps the DateTime constructor below from throwing. Example: in a 30-day month,
                // position 31 gives an all-empty row.
                if (Position <= DateTimeEx.LengthOfMonth(ReportDate))
                {
                    DateTime pDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                    String fac = String.Empty;
                    String loc = String.Empty;
                    String par = String.Empty;
                    for (int i = 1; i <= 7; i++)
                    {
                        // Column elements are read without null checks, so Column1 to Column7 must
                        // each exist with all four children, as GetNewReportSource creates them.
                        fac = ReportSource.SelectSingleNode(String.Format("//CyvaRix/Data/Column{0}/FacName", i)).InnerText;
                        loc = ReportSource.SelectSingleNode(String.Format("//CyvaRix/Data/Column{0}/LocName", i)).InnerText;
                        par = ReportSource.SelectSingleNode(String.Format("//CyvaRix/Data/Column{0}/ParName", i)).InnerText;
                        var dp = ReportSource.SelectSingleNode(String.Format("//CyvaRix/Data/Column{0}/Decimal", i)).InnerText;
                        if (dataLP.IsValidLP(fac, loc, par))
                        {
                            TypedData Value = TypedData.Blank;
                            int decimalPlaces;
                            if (!Int32.TryParse(dp, out decimalPlaces))
                                decimalPlaces = 0;
                            // D_VAL is evaluated in a context dated at this row's day, so each
                            // cell holds that day's result for the column's series, rounded to the
                            // column's decimal setting.
                            Context context = new Context(fac, loc, par, pDate, TypedData.GenericMethod.Default, false);
                            Value = dataFormula.GetValue("D_VAL(lp(~,~),0,0)", context, true, false);
                            Value.DecimalPlaces = decimalPlaces;
                            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), Value.IsBlank() ? "" : Value.ToString()));
                        }
                        else
                        {
                            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), ""));
                        }
                    }
                }
                else // Fill in the Month View with empty values
                {
                    for (int i = 1; i <= 7; i++)
                    {
                        fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), ""));
                    }
                }
                // Day rows carry no interruption data, so StartDate and Comment are empty.
                fields.Add(new LLDataItem("StartDate", String.Empty, LlFieldType.IsDate));
                fields.Add(new LLDataItem("Comment", String.Empty));
            }
            else if (Position >= 32)
            {
                for (int i = 1; i <= 7; i++)
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));

                // Positions after 31 map to interruptions by subtracting 31: position 32 reads
                // Interruption[1] and 33 reads Interruption[2]. StartDate is passed as stored text
                // here, while GetVariables converts the dates for R1 to R4.
                int intPosition = Position - 31;
                XmlNode nInterruption = ReportSource.SelectSingleNode(String.Format("//CyvaRix/Data/VolatileUserData/Interruption[" + intPosition + "]"));
                if (nInterruption != null)
                {
                    string intValue = nInterruption.SelectSingleNode("StartDate").InnerText;
                    fields.Add(new LLDataItem("StartDate", intValue, LlFieldType.IsDate));

                    intValue = nInterruption.SelectSingleNode("Comment").InnerText;
                    fields.Add(new LLDataItem("Comment", intValue));
                }
                else
                {
                    // A position with no matching interruption gives an empty interruption row
                    // instead of failing.
                    fields.Add(new LLDataItem("StartDate", "", LlFieldType.IsDate));
                    fields.Add(new LLDataItem("Comment", ""));
                }
            }
            else
            {
                // Positions below -1 give a sample row with empty daily values, today's date and
                // the literal text tComment.
                for (int i = 1; i <= 7; i++)
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));

                fields.Add(new LLDataItem("StartDate", DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now).Substring(0, 8), LlFieldType.IsDate));
                fields.Add(new LLDataItem("Comment", "tComment"));
            }

            return fields;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns true as soon as any interruption has non-empty text in StartDate, StartTime,
        /// EndDate, EndTime or Comment. Missing child elements are skipped rather than causing a
        /// failure. With no interruptions, or only blank ones, it returns false, and GetReportMap
        /// then adds no interruption rows.
        /// </summary>
        private bool InterruptionsHaveValues()
        {
            int intCount = ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Interruption").Count;
            for (int i = 1; i <= intCount; i++)
            {
                XmlNode nIntSource;
                nIntSource = ReportSource.SelectSingleNode(String.Format("//CyvaRix/Data/VolatileUserData/Interruption[{0}]", i));
                if (nIntSource != null)
                {
                    XmlNode nInterruption = nIntSource.SelectSingleNode("StartDate");
                    if (nInterruption != null && !String.IsNullOrEmpty(nInterruption.InnerText))
                        return true;
                    nInterruption = nIntSource.SelectSingleNode("StartTime");
                    if (nInterruption != null && !String.IsNullOrEmpty(nInterruption.InnerText))
                        return true;
                    nInterruption = nIntSource.SelectSingleNode("EndDate");
                    if (nInterruption != null && !String.IsNullOrEmpty(nInterruption.InnerText))
                        return true;
                    nInterruption = nIntSource.SelectSingleNode("EndTime");
                    if (nInterruption != null && !String.IsNullOrEmpty(nInterruption.InnerText))
                        return true;
                    nInterruption = nIntSource.SelectSingleNode("Comment");
                    if (nInterruption != null && !String.IsNullOrEmpty(nInterruption.InnerText))
                        return true;
                }
            }
            return false;
        }

        #endregion Private Methods

        #region Protected Methods
        /// <summary>
        /// Returns success without reading FacName or OldReportSource, so this method makes no
        /// changes to either.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // since custom is false can register data type and use CopyReportSource
            return true;
        }

        /// <summary>
        /// Returns new instances of both verification forms, each given the same map and ReportID;
        /// the number of forms matches VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // Create form instance for any additional forms,so the form can be called locally to aviod dll conflicts.

            return new List<Form> {
                new frmVerify(Map, ReportID),
                new frmVerifyExceptions(Map, ReportID)
            };
        }
        #endregion Protected Methods
    }
}
