/*
 * Builds a twelve-column monthly report and hands its data to the ListLabel engine, which prints
 * it. GetNewReportSource creates the XML report source. The setup dialogs, GetToolTip,
 * ConvertReport and the data methods all read or fill that source by absolute paths. GenerateData
 * rebuilds the shared tda array for one month, and GetVariables and GetFields read that array, so
 * GenerateData must run before them. DesignReport and GetReportMap each call GenerateData first.
 * They then collect the variables once and the fields by position: DesignReport for the layout
 * editor, GetReportMap for a 31-row month map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using ZendeLia;

using static ZendeLia.dataFormula;

namespace CyvaRix
{
    /// <summary>
    /// Report class whose overrides return fixed metadata (state KY, release number, editor and
    /// template names) and implement the source layout, data generation and printing hooks that
    /// baseReport calls.
    /// </summary>
    public class rptKentuckyMOR_Page1Chemical : baseReport
    {
        /// <summary>
        /// Daily data for the report month, one array per column, with slot i-1 holding column Ci
        /// for i from 1 to 12. The array created here has null slots until GenerateData replaces it
        /// with filled arrays. GetVariables and GetFields dereference the slots, so they depend on
        /// GenerateData having run.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[12];

        /// <summary>
        /// Gets a value that represents the state for which the report was designed.
        /// This is a 2-letter abbreviation: AL, GA, KY, etc.
        /// </summary>
        public override string ReportState { get { return "KY"; } }

        /// <summary>
        /// Gets a value that represents the name of the report.
        /// </summary>
        public override string ReportDesc { get { return "Kentucky MOR Page 1 Chemicals"; } }

        /// <summary>
        /// Gets a value that represents the group of the report.
        /// </summary>
        public override string ReportGroup { get { return ""; } }

        /// <summary>
        /// Gets a value that represents the editor name of the report.
        /// </summary>
        public override string ReportEditor { get { return "rptKentuckyMOR_Page1Chemical.dll"; } }

        /// <summary>
        /// Gets a value that represents the type of the report.
        /// </summary>
        public override object ReportType { get { return ReportTypeWater.Kentucky_MOR_Page1Chemical; } }

        /// <summary>
        /// Gets a value that represents the release number of the report. Basically this number is YYMM (Year, Month).
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }

        /// <summary>
        /// Gets a value that represents if this report is a custom report or not.
        /// </summary>
        public override bool IsCustom { get { return false; } }

        /// <summary>
        /// Gets a value that represents if this report is a list-style report or not
        /// </summary>
        public override bool IsListStyle { get { return false; } }

        /// <summary>
        /// Gets a value that represents the size of the image to be displayed in the navigator window. This will usually just be 300x400 for report-style windows.
        /// </summary>
        public override Size NavImageSize { get { return new Size(300, 400); } }

        /// <summary>
        /// Gets a value that represents the byte array of the Guidance resource.
        /// </summary>
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }

        /// <summary>
        /// Gets a value that represents the navigational image to be shown in the main screen
        /// </summary>
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        /// <summary>
        /// Initializes a new instance of the rptKentuckyMOR_Page1Chemical class
        /// </summary>
        public rptKentuckyMOR_Page1Chemical() : base() { }

        /// <summary>
        /// Initializes a new instance of the rptKentuckyMOR_Page1Chemical class. Can turn off list label initialization for batch mode reports.
        /// </summary>
        /// <param name="InitListLabel">true if you want the LL environment to be initialized; otherwise, false</param>
        public rptKentuckyMOR_Page1Chemical(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// Generates an instance of each setup dialog used by the report and adds them to the List object.
        /// </summary>
        /// <returns>List of type object that contains instances of setup dialogs used by the report.</returns>
        public override List<object> GetSetupDialogs()
        {
            // The dialogs are returned in this order. Their class names are the same keys that
            // GetNavigationRegions and GetToolTip use, so renaming a dialog needs matching edits
            // there. Seven column dialogs serve twelve data columns: GetToolTip ties dialogs 3 to
            // 7 to columns 3, 5, 7, 9 and 11.
            List<object> dialogs = new List<object>();
            dialogs.Add(new frmGeneralProperties());
            dialogs.Add(new frmGeneralInformation());
            dialogs.Add(new frmColumnGeneral1());
            dialogs.Add(new frmColumnGeneral2());
            dialogs.Add(new frmColumnGeneral3());
            dialogs.Add(new frmColumnGeneral4());
            dialogs.Add(new frmColumnGeneral5());
            dialogs.Add(new frmColumnGeneral6());
            dialogs.Add(new frmColumnGeneral7());
            return dialogs;
        }

        /// <summary>
        /// Creates a generic collection of key/value pairs in the user interface that contain the navigation information.
        /// </summary>
        /// <returns>collection of key/value pairs</returns>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted right by the same 50 pixels. For example,
            // frmColumnGeneral1's corners (25,81) and (52,347) become (75,81) and (102,347).
            // Changing xDelta moves all hotspots together.
            int xDelta = 50;
            Dictionary<string, Rectangle[]> dictRegions = new Dictionary<string, Rectangle[]>();
            // Dictionary.Add throws on a duplicate key, so each dialog name may appear only once,
            // with one rectangle each.
            dictRegions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(171 + xDelta, 27), new Point(288 + xDelta, 58)) });
            // The column regions share their x edges (52, 73, 116 and so on) and form adjacent
            // vertical strips. Columns 1 and 2 start at y 81; columns 3 to 7 start higher, at y
            // 62.
            dictRegions.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(25 + xDelta, 81), new Point(52 + xDelta, 347)) });
            dictRegions.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(52 + xDelta, 81), new Point(73 + xDelta, 347)) });
            dictRegions.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(73 + xDelta, 62), new Point(116 + xDelta, 347)) });
            dictRegions.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(116 + xDelta, 62), new Point(159 + xDelta, 347)) });
            dictRegions.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(159 + xDelta, 62), new Point(202 + xDelta, 347)) });
            dictRegions.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(202 + xDelta, 62), new Point(245 + xDelta, 347)) });
            dictRegions.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(245 + xDelta, 62), new Point(288 + xDelta, 347)) });
            // The properties region spans x 51 to 349 and y 1 to 399, so it overlaps all the other
            // regions listed here.
            dictRegions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + xDelta, 1), new Point(299 + xDelta, 399)) });
            return dictRegions;
        }

        /// <summary>
        /// Builds hover text from the page name: a fixed caption for each dialog. For column pages
        /// it adds a second line with the names of the matching Cn node. That line reads "[blank]"
        /// when the node or any of its three name elements is missing, or when the combined text is
        /// whitespace. Unknown page names are returned unchanged, with no second line.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string tipText = PageName;
            // colNum stays 0 for the two general pages and for unknown names, which skips the
            // column lookup below. The column dialogs map to columns 1, 2, 3, 5, 7, 9 and 11, so
            // hovering frmColumnGeneral4 shows column C5's names.
            int colNum = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    tipText = "General Properties";
                    break;
                case "frmGeneralInformation":
                    tipText = "General Information";
                    break;
                case "frmColumnGeneral1":
                    tipText = "Raw Water Treated, Gallons";
                    colNum = 1;
                    break;
                case "frmColumnGeneral2":
                    tipText = "Hours Plant Operated";
                    colNum = 2;
                    break;
                case "frmColumnGeneral3":
                    tipText = "Coagulant (1)";
                    colNum = 3;
                    break;
                case "frmColumnGeneral4":
                    tipText = "Coagulant (2)";
                    colNum = 5;
                    break;
                case "frmColumnGeneral5":
                    tipText = "pH Adjustment, Pre";
                    colNum = 7;
                    break;
                case "frmColumnGeneral6":
                    tipText = "Disinfectant, Pre";
                    colNum = 9;
                    break;
                case "frmColumnGeneral7":
                    tipText = "Disinfectant, Post";
                    colNum = 11;
                    break;
            } // end switch

            // With no report source, the tooltip is only the caption.
            if (ReportSource != null && colNum > 0)
            {
                // For colNum 5 this selects "CyvaRix/Data/C5", the element that GetNewReportSource
                // creates for that column.
                XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/C" + colNum.ToString());
                if (columnNode != null)
                {
                    // get our FLP
                    XmlNode facNameNode = columnNode.SelectSingleNode("FacName");
                    XmlNode locNameNode = columnNode.SelectSingleNode("LocName");
                    XmlNode parNameNode = columnNode.SelectSingleNode("ParName");
                    if (facNameNode != null && locNameNode != null && parNameNode != null)
                    {
                        // The three inner texts go into an FLP, and its ToString text becomes the
                        // second line.
                        string flp = new FLP(facNameNode.InnerText, locNameNode.InnerText, parNameNode.InnerText).ToString();
                        if (!string.IsNullOrWhiteSpace(flp))
                            tipText += "\n" + flp;
                        else
                            tipText += "\n" + "[blank]";
                    }
                    else
                    {
                        tipText += "\n" + "[blank]";
                    }
                }
                else
                {
                    tipText += "\n" + "[blank]";
                }
            }

            return tipText;
        }


        /// <summary>
        /// Gets a new copy of the base ReportSource
        /// </summary>
        /// <returns>XmlDocument</returns>
        public override XmlDocument GetNewReportSource()
        {
            // Creates the empty report source: a CyvaRix root holding Properties (report type,
            // release, editor, template) and Data (GeneralProperties, GeneralInformation and
            // columns C1 to C12). Other methods reach these elements by absolute path, so renaming
            // one breaks GetToolTip, GenerateData, GetVariables, GetFields and ConvertReport.
            XmlDocument XmlDoc = new XmlDocument();
            XmlNode ReportNode = XmlDoc.CreateElement("CyvaRix");

            XmlNode PropertiesNode = XmlDoc.CreateElement("Properties");

            XmlNode PropertiesSubNode = XmlDoc.CreateElement("ReportType");
            // The ReportType element holds the description text, not the ReportType enum value.
            PropertiesSubNode.InnerText = this.ReportDesc;
            PropertiesNode.AppendChild(PropertiesSubNode);

            PropertiesSubNode = XmlDoc.CreateElement("ReleaseNumber");
            PropertiesSubNode.InnerText = this.ReleaseNum.ToString();
            PropertiesNode.AppendChild(PropertiesSubNode);

            PropertiesSubNode = XmlDoc.CreateElement("Editor");
            PropertiesSubNode.InnerText = this.ReportEditor;
            PropertiesNode.AppendChild(PropertiesSubNode);

            PropertiesSubNode = XmlDoc.CreateElement("Template");
            // DesignReport and GetReportMap resolve their template through GetTemplate inside an
            // lst folder beside the executable.
            PropertiesSubNode.InnerText = "rptKentuckyMOR_Page1Chemical.lst";
            PropertiesNode.AppendChild(PropertiesSubNode);
            
            ReportNode.AppendChild(PropertiesNode);

            XmlNode DataNode = XmlDoc.CreateElement("Data");

            // General Properties
            XmlNode GeneralPropertiesNode = XmlDoc.CreateElement("GeneralProperties");
            XmlNode GeneralPropertiesSubNode = XmlDoc.CreateElement("LessThanType");
            // GenerateData passes this text to ReportHelpers.GetGenericMethod and hands the
            // resulting method to every column's Context.
            GeneralPropertiesSubNode.InnerText = "0x0FFF0F3F";
            GeneralPropertiesNode.AppendChild(GeneralPropertiesSubNode);

            GeneralPropertiesSubNode = XmlDoc.CreateElement("PageSizePercent");
            // Page scale starts at 100 percent and both offsets at zero; ConvertReport may
            // overwrite all three from old records.
            GeneralPropertiesSubNode.InnerText = "100";
            GeneralPropertiesNode.AppendChild(GeneralPropertiesSubNode);

            GeneralPropertiesSubNode = XmlDoc.CreateElement("PageXOffset");
            GeneralPropertiesSubNode.InnerText = "0";
            GeneralPropertiesNode.AppendChild(GeneralPropertiesSubNode);

            GeneralPropertiesSubNode = XmlDoc.CreateElement("PageYOffset");
            GeneralPropertiesSubNode.InnerText = "0";
            GeneralPropertiesNode.AppendChild(GeneralPropertiesSubNode);

            DataNode.AppendChild(GeneralPropertiesNode);

            // General Information
            XmlNode GeneralInfoNode = XmlDoc.CreateElement("GeneralInformation");

            // PWSID and PlantID start empty, and GetVariables passes their text to ListLabel as
            // variables.
            GeneralInfoNode.AppendChild(XmlDoc.CreateElement("PWSID"));
            GeneralInfoNode.AppendChild(XmlDoc.CreateElement("PlantID"));

            // The element is appended first and then found again by name to set its text, so the
            // default page label reads 1 of 11.
            GeneralInfoNode.AppendChild(XmlDoc.CreateElement("NumPage"));
            ((XmlElement)GeneralInfoNode.SelectSingleNode("NumPage")).InnerText = "1";

            GeneralInfoNode.AppendChild(XmlDoc.CreateElement("NumPageOf"));
            ((XmlElement)GeneralInfoNode.SelectSingleNode("NumPageOf")).InnerText = "11";
            
            DataNode.AppendChild(GeneralInfoNode);

            // Columns 1 - 12
            for (int i = 1; i <= 12; i++)
            {
                // Every column gets FacName, LocName, ParName and Decimal. Only odd columns 3 to
                // 11 also get Header1 and Header2, and GetVariables and ConvertReport read the
                // headers for exactly those columns.
                XmlNode ColumnNode = XmlDoc.CreateElement(string.Format("C{0}", i));
                XmlNode ColumnSubNode = XmlDoc.CreateElement("FacName");
                ColumnNode.AppendChild(ColumnSubNode);
                ColumnSubNode = XmlDoc.CreateElement("LocName");
                ColumnNode.AppendChild(ColumnSubNode);
                ColumnSubNode = XmlDoc.CreateElement("ParName");
                ColumnNode.AppendChild(ColumnSubNode);

                // decimal places
                ColumnSubNode = XmlDoc.CreateElement("Decimal");
                // Column 1 defaults to whole numbers and every other column to one decimal place;
                // for example, C1 gets "0" and C4 gets "1".
                ColumnSubNode.InnerText = i == 1 ? "0" : "1";
                ColumnNode.AppendChild(ColumnSubNode);

                // add headers on a case-by-case basis
                switch (i)
                {
                    case 3:
                    case 5:
                    case 7:
                    case 9:
                    case 11:
                        ColumnSubNode = XmlDoc.CreateElement("Header1");
                        ColumnNode.AppendChild(ColumnSubNode);
                        ColumnSubNode = XmlDoc.CreateElement("Header2");
                        ColumnNode.AppendChild(ColumnSubNode);
                        break;
                }

                // append column to Data
                DataNode.AppendChild(ColumnNode);
            }

            ReportNode.AppendChild(DataNode);
            XmlDoc.AppendChild(ReportNode);
            return XmlDoc;
        }

        /// <summary>
        /// Initiates report design process using LL's layout editor.
        /// </summary>
        /// <param name="WindowHandle">Handle of the calling form, to be passed to the LL environment as the parent window. Pass 0 if you do not have a handle.</param>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a report source nothing happens. If the template is missing from the
            // executable's lst folder, the error is logged and shown and the method returns.
            if (ReportSource != null)
            {
                string strLSTFilePathName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                if (File.Exists(strLSTFilePathName))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Data is generated for the current month, so the designer sees the real
                        // variable and field names.
                        this.GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));

                        LLDataItemCollection VariablesCollection = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        this.AddVariablesToLL(VariablesCollection, this.LL);

                        // Position 0 makes GetFields return "0" for every Cn.Daily field. That
                        // gives the designer the full field list without choosing a real day.
                        LLDataItemCollection FieldsCollection = this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        this.AddFieldsToLL(FieldsCollection, this.LL);

                        ((combit.ListLabel20.ListLabel)this.LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), combit.ListLabel20.LlProject.List, strLSTFilePathName);
                        // The catch repeats these two cursor resets, so the wait cursor is cleared
                        // whether the designer call succeeds or throws.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // On a user abort the ListLabel job is also cancelled. User aborts,
                        // license violations and missing entry points produce no dialog. Any other
                        // exception is shown with the template path, written with forward slashes.
                        if (e is combit.ListLabel20.LL_User_Aborted_Exception)
                            ((combit.ListLabel20.ListLabel)this.LL).Core.LlPrintAbort();
                        if (e is combit.ListLabel20.LL_User_Aborted_Exception == false && e is combit.ListLabel20.LL_LicenseViolation_Exception == false && e is EntryPointNotFoundException == false)
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, strLSTFilePathName.Replace('\\', '/')), e);
                    }
                    finally
                    {
                        // Whether or not the design succeeded, the finally block deletes the files
                        // beside the template that share its name and use the .~lst, .lsp, .lsv or
                        // .ll extensions. File.Delete does nothing when a file does not exist.
                        File.Delete(Path.ChangeExtension(strLSTFilePathName, ".~lst"));
                        File.Delete(Path.ChangeExtension(strLSTFilePathName, ".lsp"));
                        File.Delete(Path.ChangeExtension(strLSTFilePathName, ".lsv"));
                        File.Delete(Path.ChangeExtension(strLSTFilePathName, ".ll"));
                    }
                }
                else
                {
                    // The missing template is both written to the error log with a timestamp and
                    // shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, strLSTFilePathName));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", strLSTFilePathName), "Cannot Print Report", null);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the report map
        /// </summary>
        /// <param name="ReportDate">The month to generate data for</param>
        /// <param name="PrintDate">The date the report was printed</param>
        /// <returns>ReportMap</returns>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is named from ReportName. It is returned even with no report source or after
            // a failure, in which case it may hold only part of the rows.
            ReportMap ReportMap = new ReportMap(this.ReportName);

            if (ReportSource != null)
            {
                // A default ReportDate means the current month; any other date is moved to the
                // first of its month, so every day in a month gives the same report. A default
                // PrintDate becomes today.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    string strLSTFilePathName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    ReportMap.SetLSTPath(strLSTFilePathName);
                    this.GenerateData(ReportDate);
                    ReportMap.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Exactly 31 field rows are always added. Days beyond the month's length get
                    // Position -1, which GetFields turns into empty fields: a 30-day month gets
                    // one blank row, and a 28-day month gets three.
                    for (int i = 1; i <= 31; i++)
                    {
                        if (i > DateTimeEx.LengthOfMonth(ReportDate))
                            ReportMap.AddFieldsRow(GetFields(ReportDate, -1));
                        else
                            ReportMap.AddFieldsRow(GetFields(ReportDate, i));
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged, not rethrown, so the caller still receives the
                    // map.
                    ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page1Chemical::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return ReportMap;
        }

        /// <summary>
        /// Extracts the data from the report source in preperation for sending it to LL's environment
        /// </summary>
        /// <param name="ReportDate">The date to generate the report data for</param>
        private void GenerateData(DateTime ReportDate)
        {
            // Rebuilds all twelve column arrays for ReportDate. Columns must run in order 1 to 12,
            // because each even column from 4 to 12 is computed from column 1 and the column just
            // before it, and both must already be filled. Every source path here is dereferenced
            // without a null check, so the source must hold the full skeleton.
            tda = new TypedDataArray[12];
            for (int i = 1; i <= 12; i++)
            {
                string facName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
                string locName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
                string parName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;
                // The same less-than method is used for all columns, although it is read again for
                // each one.
                TypedData.GenericMethod ltMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                // The context carries the column's facility, location and parameter names, the
                // report month and the less-than method.
                Context ctx = new Context(facName, locName, parName, ReportDate, ltMethod);

                switch (i)
                {
                    // Columns 4, 6, 8, 10 and 12 are not loaded from stored data but derived day
                    // by day; every other column is loaded directly.
                    case 4:
                    case 6:
                    case 8:
                    case 10:
                    case 12:
                        tda[i - 1] = new TypedDataArray();
                        // One entry is added per calendar day, each dated to its day, so a derived
                        // array holds exactly as many entries as the month has days.
                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            TypedData noon = TypedData.Blank;
                            TypedData microliters = TypedData.Blank;
                            // For each day, the entries for that day of the month are looked up in
                            // column 1 (noon) and in the preceding column (microliters).
                            // FirstOrDefault gives null when a day has no entry, and the check
                            // below treats null like blank.
                            if (tda[0].Count > 0)
                                noon = tda[0].FirstOrDefault(x => x.Source.DateTime.Day == day);
                            if (tda[i-2].Count > 0)
                                microliters = tda[i-2].FirstOrDefault(x => x.Source.DateTime.Day == day);

                            DateTime dateTime = new DateTime(ReportDate.Year, ReportDate.Month, day);
                            // A value is produced only when both inputs exist, are not blank and
                            // noon is not zero, which also avoids dividing by zero. Otherwise a
                            // blank entry keeps the day's place.
                            if (noon != null && !noon.IsBlank() && noon.Value != 0 && microliters != null && !microliters.IsBlank())
                            {
                                // The result is microliters / (noon / 1000000 * 8.34). For noon
                                // 2,000,000 and microliters 100 that is 100 / (2 * 8.34) = 100 /
                                // 16.68, about 6.0.
                                TypedData temp = new TypedData(microliters.Value / (noon.Value / 1000000 * 8.34));
                                temp.Source.DateTime = dateTime;
                                tda[i - 1].Add(temp);
                            }
                            else
                            {
                                TypedData temp = TypedData.Blank;
                                temp.Source.DateTime = dateTime;
                                tda[i - 1].Add(temp);
                            }
                        }
                        break;
                    default:
                        // PriorTo is set to the day after the month's last day.
                        ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        // Loads the column's daily values from stored data through the context.
                        tda[i - 1] = new TypedDataArray(ZendeLia.dataData.Range.Daily, ctx, false, false);
                        break;
                } // end switch
            } // end for
        }

        /// <summary>
        /// Gets the variable collection for LL to use during printing
        /// </summary>
        /// <param name="ReportDate">The month we are running the report for</param>
        /// <param name="PrintDate">The day we are printing the report</param>
        /// <returns>LLDataItemCollection</returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Builds the values printed once per report: the two dates, the general information,
            // each column's names, and monthly statistics taken from tda, which GenerateData must
            // already have filled.
            LLDataItemCollection VariableCollection = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // all we care about is the month being reported
            DateTime mDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // Only the first eight characters of the yyyyMMddHHmm text are kept, giving yyyyMMdd
            // for the first day of the report month.
            VariableCollection.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(mDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
            VariableCollection.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyyMMdd));

            // General Information
            VariableCollection.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
            VariableCollection.Add(new LLDataItem("PlantID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantID")));
            VariableCollection.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            VariableCollection.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            // Columns 1 - 12
            for (int i = 1; i <= 12; i++)
            {
                // skip column 2
                if (i == 2)
                    continue;

                // Names
                string facName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", i));
                string locName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", i));
                string parName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", i));

                // decimals
                string dec = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i));

                ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                VariableCollection.Add(new LLDataItem(string.Format("C{0}.FacName", i), facName));
                VariableCollection.Add(new LLDataItem(string.Format("C{0}.LocName", i), locName));
                VariableCollection.Add(new LLDataItem(string.Format("C{0}.ParName", i), parName));

                int dec2;
                // A missing or non-numeric Decimal falls back to 0 places.
                if (!int.TryParse(dec, out dec2)) 
                    dec2 = 0;

                // Every column except 2 gets an average. A blank result is sent as an empty string
                // rather than as its text form.
                TypedData temp = tda[i - 1].Avg();
                temp.DecimalPlaces = dec2;
                VariableCollection.Add(new LLDataItem(string.Format("C{0}.Avg", i), temp.IsBlank() ? "" : temp.ToString()));
                switch (i)
                {
                    case 1:
                        // Column 1 alone also gets its maximum, its monthly total and a day count.
                        temp = tda[i - 1].Max();
                        temp.DecimalPlaces = dec2;
                        VariableCollection.Add(new LLDataItem(string.Format("C{0}.Max", i), temp.IsBlank() ? "" : temp.ToString()));
                        temp = tda[i - 1].Sum();
                        temp.DecimalPlaces = dec2;
                        VariableCollection.Add(new LLDataItem(string.Format("C{0}.Total", i), temp.IsBlank() ? "" : temp.ToString()));
                        // NumDays counts entries whose Value is above zero; null entries are
                        // skipped.
                        int numDays = 0;
                        foreach (var item in tda[i - 1])
                        {
                            if (item != null && item.Value > 0)
                            {
                                numDays++;
                            }
                        }
                        VariableCollection.Add(new LLDataItem(string.Format("C{0}.NumDays", i), numDays.ToString()));
                        break;
                    case 3:
                    case 5:
                    case 7:
                    case 9:
                    case 11:
                        // Odd columns 3 to 11 pass through their two header texts and a monthly
                        // total. The derived even columns 4 to 12 get only the average.
                        VariableCollection.Add(new LLDataItem(string.Format("C{0}.Header1", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Header1", i))));
                        VariableCollection.Add(new LLDataItem(string.Format("C{0}.Header2", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Header2", i))));
                        temp = tda[i - 1].Sum();
                        temp.DecimalPlaces = dec2;
                        VariableCollection.Add(new LLDataItem(string.Format("C{0}.Total", i), temp.IsBlank() ? "" : temp.ToString()));
                        break;
                } // end switch
            }

            return VariableCollection;
        }

        /// <summary>
        /// Gets the fields collection for LL to use during printing
        /// </summary>
        /// <param name="ReportDate">The report month</param>
        /// <param name="Position">Should either be -1, 0, or the intger value of the "day" of the month.</param>
        /// <returns>LLDataItemCollection</returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection FieldsCollection = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // Position -1 gives empty text for every Cn.Daily field, as used for rows past the
            // month's end. Position 0 gives "0" for every field, as used by DesignReport. Any
            // other value is a day of ReportDate's month.
            if (Position == -1)
            {
                for (int i = 1; i <= 12; i++)
                    FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
            }
            else if (Position == 0)
            {
                for (int i = 1; i <= 12; i++)
                    FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
            }
            else
            {
                // The DateTime constructor throws ArgumentOutOfRangeException if Position exceeds
                // the month's length, so callers must pass -1 for such days, as GetReportMap does.
                DateTime mDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int col = 1; col <= 12; col++)
                {
                    int dec;
                    // Decimal places are read again for each column on every call and default to 0
                    // when the text is not an integer.
                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", col)), out dec))
                        dec = 0;
                    // The day's entry is found by its day of the month. Setting DecimalPlaces on
                    // it controls how ToString formats the printed value. Blank entries and
                    // columns with no entry for that day print empty.
                    TypedData temp = tda[col-1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (temp != null)
                    {
                        temp.DecimalPlaces = dec;
                        FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col), temp.IsBlank() ? string.Empty : temp.ToString()));
                    }
                    else
                    {
                        FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col), string.Empty));
                    }
                }
            }

            return FieldsCollection;
        }

        /// <summary>
        /// Converts an old report's data to XML for use in the conversion program
        /// </summary>
        /// <param name="FacName">The name of the facility being converted</param>
        /// <param name="OldReportSource">An instance of RptSrcRecColl which represents the old report data</param>
        /// <returns>bool</returns>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Copies settings from an old record collection into the current report source. Each
            // value moves only when the target element exists and the old record name is present,
            // so missing records leave the defaults in place.
            bool success = true;

            // General Properties
            XmlNode GenPropsNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // ReportSource is dereferenced without a null check, so it must be set before
            // conversion.
            if (GenPropsNode != null)
            {
                XmlNode genPropsSub = GenPropsNode.SelectSingleNode("LessThanType");
                if (genPropsSub != null && OldReportSource.ContainsName("_LTType"))
                    genPropsSub.InnerText = OldReportSource.GetRecByName("_LTType").Value;

                genPropsSub = GenPropsNode.SelectSingleNode("PageSizePercent");
                if (genPropsSub != null && OldReportSource.ContainsName("tPercent"))
                    genPropsSub.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                genPropsSub = GenPropsNode.SelectSingleNode("PageXOffset");
                if (genPropsSub != null && OldReportSource.ContainsName("tOffsetX"))
                    genPropsSub.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                genPropsSub = GenPropsNode.SelectSingleNode("PageYOffset");
                if (genPropsSub != null && OldReportSource.ContainsName("tOffsetY"))
                    genPropsSub.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            // General Information
            XmlNode GenInfoNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (GenInfoNode != null)
            {
                XmlNode genInfoSub = GenInfoNode.SelectSingleNode("PWSID");
                if (genInfoSub != null && OldReportSource.ContainsName("tPWSID"))
                    genInfoSub.InnerText = OldReportSource.GetRecByName("tPWSID").Value;

                genInfoSub = GenInfoNode.SelectSingleNode("PlantID");
                if (genInfoSub != null && OldReportSource.ContainsName("tPlantID"))
                    genInfoSub.InnerText = OldReportSource.GetRecByName("tPlantID").Value;

                genInfoSub = GenInfoNode.SelectSingleNode("NumPage");
                if (genInfoSub != null && OldReportSource.ContainsName("tNumPage"))
                    genInfoSub.InnerText = OldReportSource.GetRecByName("tNumPage").Value;

                genInfoSub = GenInfoNode.SelectSingleNode("NumPageOf");
                if (genInfoSub != null && OldReportSource.ContainsName("tNumPageOf"))
                    genInfoSub.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
            }

            // Columns 1 - 12
            for (int i = 1; i <= 12; i++)
            {
                // The source node for each column is selected from ReportSource, and columns whose
                // node is missing are skipped.
                GenInfoNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", i));
                if (GenInfoNode != null)
                {
                    // Location and parameter names come from records named _C{i}.Location and
                    // _C{i}.Parameter; the facility name comes from the FacName argument for every
                    // column.
                    string locName = "";
                    string parName = "";
                    string sX = string.Format("_C{0}.Location", i);
                    string sZ = string.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(sX))
                        locName = OldReportSource.GetRecByName(sX).Value;
                    if (OldReportSource.ContainsName(sZ))
                        parName = OldReportSource.GetRecByName(sZ).Value;
                    FLP flp = new FLP();
                    // ListType decides how many names are kept. Facility keeps only the facility,
                    // Location keeps facility and location, and any other type needs all three. If
                    // a required name is empty, the default FLP is used; for example, a Location
                    // list with no _C3.Location record leaves C3 with the default FLP's names.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                                flp = new FLP(FacName, "", "");
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(locName))
                                flp = new FLP(FacName, locName, "");
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                                flp = new FLP(FacName, locName, parName);
                            break;
                    }

                    // The FLP's three names overwrite the column's name elements, even when they
                    // come from the default FLP.
                    XmlNode GenInfoSubNode = GenInfoNode.SelectSingleNode("FacName");
                    if (GenInfoSubNode != null)
                        GenInfoSubNode.InnerText = flp.FacName;
                    GenInfoSubNode = GenInfoNode.SelectSingleNode("LocName");
                    if (GenInfoSubNode != null)
                        GenInfoSubNode.InnerText = flp.LocName;
                    GenInfoSubNode = GenInfoNode.SelectSingleNode("ParName");
                    if (GenInfoSubNode != null)
                        GenInfoSubNode.InnerText = flp.ParName;

                    string recName;

                    // headers
                    switch (i)
                    {
                        // Header texts are copied only for odd columns 3 to 11, which are the ones
                        // with Header1 and Header2 elements.
                        case 3:
                        case 5:
                        case 7:
                        case 9:
                        case 11:
                            GenInfoSubNode = GenInfoNode.SelectSingleNode("Header1");
                            recName = string.Format("tC{0}.Header1", i);
                            if (GenInfoSubNode != null && OldReportSource.ContainsName(recName))
                                GenInfoSubNode.InnerText = OldReportSource.GetRecByName(recName).Value;
                            GenInfoSubNode = GenInfoNode.SelectSingleNode("Header2");
                            recName = string.Format("tC{0}.Header2", i);
                            if (GenInfoSubNode != null && OldReportSource.ContainsName(recName))
                                GenInfoSubNode.InnerText = OldReportSource.GetRecByName(recName).Value;
                            break;
                    }

                    // decimal places
                    GenInfoSubNode = GenInfoNode.SelectSingleNode("Decimal");
                    // Decimal changes only when a _C{i}.Format record exists. An empty format sets
                    // "0"; any other format is passed through RemoveAllExcept with the characters
                    // 0 to 9.
                    recName = string.Format("_C{0}.Format", i);
                    if (GenInfoSubNode != null && OldReportSource.ContainsName(recName))
                    {
                        string format = OldReportSource.GetRecByName(recName).Value;
                        if (!string.IsNullOrEmpty(format))
                            GenInfoSubNode.InnerText = format.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            GenInfoSubNode.InnerText = "0";
                    }
                }
            } // end for

            return success;
        }
    }
}
