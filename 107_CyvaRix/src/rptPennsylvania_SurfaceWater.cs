/*
 * Produces a monthly surface-water report with three data columns and a comment per day, and
 * prints it through List & Label. GetNewReportSource builds the XML settings document that the
 * setup dialogs edit. GetReportMap reads that document back: it first calls LoadDataArrays to fill
 * one value series per column for the month, then adds the header variables, then adds one field
 * row per day. GetFields reads the tdaArrays field that LoadDataArrays filled, so the arrays must
 * be loaded before any day row is requested. DesignReport only needs placeholder data and never
 * loads the arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using dtx = ZendeLia.DateTimeEx;

using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Report type for the Pennsylvania surface-water form. The overrides below supply fixed
    /// identity values that the base report uses to list, version and open this report.
    /// </summary>
    public class rptPennsylvania_SurfaceWater : baseReport
    {
        public override string ReportState { get { return "PA"; } }
        public override string ReportDesc { get { return "Pennsylvania Surface Water"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptPennsylvania_SurfaceWater.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Pennsylvania_SurfaceWater; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        /// <summary>
        /// The navigation image is 300 by 400, and the hot-spot rectangles in GetNavigationRegions
        /// are laid out in that coordinate space.
        /// </summary>
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }
        /// <summary>
        /// Matches the single verify form that GetVerifyForms returns.
        /// </summary>
        public override int VerifyFormsCount { get { return 1; } }

        /// <summary>
        /// Holds one value series per data column, with column n stored at index n - 1. Until
        /// LoadDataArrays runs, all three slots are null, and GetFields prints "X" for every
        /// column.
        /// </summary>
        private TypedDataArray[] tdaArrays = new TypedDataArray[3];

        #region Methods (Constructors, DesignReport, GetReportMap, GetVariables, GetFields, LoadDataArrays)
        /// <summary>Default constructor</summary>
        public rptPennsylvania_SurfaceWater() : base() { }

        /// <summary>Constructor</summary>
        /// <param name="InitListLabel">Set to true to initialize LL.</param>
        public rptPennsylvania_SurfaceWater(bool InitListLabel) : base(InitListLabel) { }

        #region IBaseReport
        /// <summary>Creates the work window Set button dialog list used to edit a partiuclar Report type</summary>
        /// <returns>The List<object> that represents the work window Setup button dialogs</returns>
        public override List<object> GetSetupDialogs()
        {
            // The dialog class names must match the page-name keys used in GetNavigationRegions
            // and GetToolTip, because those methods look pages up by these strings.
            return new List<object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmCol1(),
                new frmCol2(),
                new frmCol3()
            };
        }

        /// <summary>Returns a collection of rectangles that are "hot" spots for those elements of a dialog box settable by the navigation image</summary>
        /// <returns>The Dictionary<string, Rectangle[]> of "hot" spot rectangles that represent general clickable zones on the active navigation image so that it is easy for the user to jump to a section</returns>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Moves every hot spot 50 units to the right. For example, frmCol1 spans x 113 to 141
            // after the shift, between the corner points (113, 98) and (141, 333).
            int shift = 50;
            Dictionary<string, Rectangle[]> navRegions = new Dictionary<string, Rectangle[]>();

            // The three column regions sit side by side and share their edges: x 141 is both the
            // end of Col1 and the start of Col2, and x 171 is both the end of Col2 and the start
            // of Col3.
            navRegions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(11 + shift, 63), new Point(289 + shift, 87)) });
            navRegions.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(63 + shift, 98), new Point(91 + shift, 333)) });
            navRegions.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(91 + shift, 98), new Point(121 + shift, 333)) });
            navRegions.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(121 + shift, 98), new Point(149 + shift, 333)) });
            // This region covers nearly the whole image, so it overlaps every other region.
            navRegions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + shift, 1), new Point(299 + shift, 399)) });

            return navRegions;
        }

        /// <summary>Returns the tooltip to show for this report type</summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Any page name not matched by the switch is returned unchanged as the tooltip.
            string toolTip = PageName;
            // Stays 0 for pages that are not columns, which skips the XML lookup below.
            int configNumber = 0;

            switch (PageName)
            {
                #region Non-Data
                case "frmGeneralProperties":
                    toolTip = "General Properties";
                    break;

                case "frmGeneralInformation":
                    toolTip = "General Information";
                    break;
                #endregion

                case "frmCol1":
                    // The trailing newline puts the facility/location/parameter text on a second
                    // tooltip line.
                    toolTip = "Raw\n";
                    configNumber = 1;
                    break;

                case "frmCol2":
                    toolTip = "Settled\n";
                    configNumber = 2;
                    break;

                case "frmCol3":
                    toolTip = "CFE\n";
                    configNumber = 3;
                    break;
            }

            // With no report source, a column page shows only its heading, for example "Raw\n",
            // with no "[blank]" appended.
            if ((ReportSource != null) && (configNumber > 0))
            {
                XmlNode columnConfiguration = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + configNumber.ToString());

                if (columnConfiguration != null)
                {
                    XmlNode facName = columnConfiguration.SelectSingleNode("FacName");
                    XmlNode locName = columnConfiguration.SelectSingleNode("LocName");
                    XmlNode parName = columnConfiguration.SelectSingleNode("ParName");

                    // All three name nodes must be present to build the FLP text. If any one is
                    // missing, or the built text is whitespace, "[blank]" is shown instead.
                    if ((facName != null) && (locName != null) && (parName != null))
                    {
                        string column = new FLP(facName.InnerText, locName.InnerText, parName.InnerText).ToString();
                        toolTip += string.IsNullOrWhiteSpace(column) ? "[blank]" : column;
                    }
                    else toolTip += "[blank]";
                }
                else toolTip += "[blank]";
            }

            return toolTip;
        }

        /// <summary>Gets the new report source for the particular report type</summary>
        /// <returns>The XmlDocument that represents the report source</returns>
        public override XmlDocument GetNewReportSource()
        {
            // Builds the default settings document. Every node that GetVariables, GetFields,
            // LoadDataArrays and ConvertReport later select is created here, so renaming a node
            // means changing all of those paths together.
            XmlDocument newReportSource = new XmlDocument();
            XmlNode rptRoot, properties, data, node;

            rptRoot = newReportSource.CreateElement("CyvaRix");

            // properties
            properties = newReportSource.CreateElement("Properties");

            node = newReportSource.CreateElement("ReportType");
            // The properties block records the report description, the release number, the editor
            // DLL and the template file name.
            node.InnerText = ReportDesc;
            properties.AppendChild(node);

            node = newReportSource.CreateElement("ReleaseNumber");
            node.InnerText = ReleaseNum.ToString();
            properties.AppendChild(node);

            node = newReportSource.CreateElement("Editor");
            node.InnerText = ReportEditor;
            properties.AppendChild(node);

            node = newReportSource.CreateElement("Template");
            node.InnerText = "rptPennsylvania_SurfaceWater.lst";
            properties.AppendChild(node);

            rptRoot.AppendChild(properties);

            // data
            data = newReportSource.CreateElement("Data");

            // data - general properties
            node = newReportSource.CreateElement("GeneralProperties");

            XmlNode subNode = newReportSource.CreateElement("LessThanType");
            // This is the default less-than handling code. LoadDataArrays passes it to
            // ReportHelpers.GetGenericMethod for hourly columns.
            subNode.InnerText = "0xFFFFFF3F";
            node.AppendChild(subNode);

            subNode = newReportSource.CreateElement("PageSizePercent");
            subNode.InnerText = "100";
            node.AppendChild(subNode);

            subNode = newReportSource.CreateElement("PageXOffset");
            subNode.InnerText = "0";
            node.AppendChild(subNode);

            subNode = newReportSource.CreateElement("PageYOffset");
            subNode.InnerText = "0";
            node.AppendChild(subNode);

            data.AppendChild(node);

            // data - general information
            node = newReportSource.CreateElement("GeneralInformation");
            // Starts every header field empty. GetVariables reads each one by this exact element
            // name.
            node.AppendChild(newReportSource.CreateElement("PWSName"));
            node.AppendChild(newReportSource.CreateElement("Address"));
            node.AppendChild(newReportSource.CreateElement("PlantName"));
            node.AppendChild(newReportSource.CreateElement("PhoneArea"));
            node.AppendChild(newReportSource.CreateElement("Phone"));
            node.AppendChild(newReportSource.CreateElement("PWSID"));
            data.AppendChild(node);

            // data - columns
            int i;

            // Creates Column1 through Column3, matching the three slots of tdaArrays and the three
            // setup pages.
            for (i = 1; i <= 3; i++)
            {
                node = newReportSource.CreateElement(string.Format("Column{0}", i));
                node.AppendChild(newReportSource.CreateElement("FacName"));
                node.AppendChild(newReportSource.CreateElement("LocName"));
                node.AppendChild(newReportSource.CreateElement("ParName"));

                subNode = newReportSource.CreateElement("Decimal");
                // Column 3 defaults to two decimal places and the other columns to one.
                // GetDecimalsForColumn reads these values when the report is printed.
                switch (i)
                {
                    case 3: subNode.InnerText = "2"; break;
                    default: subNode.InnerText = "1"; break;
                }
                node.AppendChild(subNode);

                data.AppendChild(node);
            }

            // data - comments
            node = newReportSource.CreateElement("Comments");
            // Creates 31 comment nodes, R1.Comment to R31.Comment, so that any day of any month
            // has one. GetFields picks the node by day number.
            for (i = 1; i <= 31; i++)
            {
                node.AppendChild(newReportSource.CreateElement(string.Format("R{0}.Comment", i)));
            }
            data.AppendChild(node);

            rptRoot.AppendChild(data);

            newReportSource.AppendChild(rptRoot);

            return newReportSource;
        }

        /// <summary>Opens the report template in the LL designer</summary>
        /// <param name="WindowHandle">The window handle of the active form</param>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing when no report source is loaded.
            if (ReportSource != null)
            {
                // The template is looked up in an "lst" folder next to the executable.
                // GetReportMap builds the same path.
                string pathToLstFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(pathToLstFile))
                {
                    try
                    {
                        // Shows the wait cursor while the designer is being prepared. Both the
                        // success path and the catch block restore it.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer needs only sample values, so the current month and today
                        // are used as the report and print dates.
                        LLDataItemCollection variables = GetVariables(dtx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(variables, LL);

                        // Position 0 makes GetFields return placeholder field definitions without
                        // reading tdaArrays, which have not been loaded on this path.
                        LLDataItemCollection fields = GetFields(dtx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(fields, LL);

                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, pathToLstFile);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // When the user aborts, LlPrintAbort is called. User aborts, license
                        // violations and missing entry points are not shown in an error dialog,
                        // and every other exception is.
                        if (ex is LL_User_Aborted_Exception) LL.Core.LlPrintAbort();
                        if ((!(ex is LL_User_Aborted_Exception)) && (!(ex is LL_LicenseViolation_Exception)) && (!(ex is EntryPointNotFoundException)))
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, pathToLstFile.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // Removes side files that share the template's base name but have other
                        // extensions, whether or not the designer succeeded.
                        File.Delete(Path.ChangeExtension(pathToLstFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(pathToLstFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(pathToLstFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(pathToLstFile, ".ll"));
                    }
                }
                else
                {
                    // The missing template is both logged with a timestamp and shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, pathToLstFile));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", pathToLstFile), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>Gets the report map (used for importing the work window report XML to the report database)</summary>
        /// <param name="ReportDate">The effective report date of the work window report</param>
        /// <param name="PrintDate">The date the work window report is printed</param>
        /// <returns>The ReportMap for this specific report type created from the work window report XML</returns>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // An empty map is returned when ReportSource is null or when any step below throws.
            ReportMap rm = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // Force dates on the first of the month
                ReportDate = ((ReportDate == default(DateTime)) ? dtx.FirstOfMonth(DateTime.Today) : dtx.FirstOfMonth(ReportDate));

                // Force print date if necessary
                PrintDate = ((PrintDate == default(DateTime)) ? DateTime.Today : PrintDate);

                // Order matters here: LoadDataArrays must run before the GetFields loop, because
                // each day row reads the arrays it fills.
                try
                {
                    string pathToLstFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                    rm.SetLSTPath(pathToLstFile);

                    // Also throws if a Column node lacks FacName, LocName or ParName. The catch
                    // below only logs that, so the map may be partly filled.
                    LoadDataArrays(ReportDate);

                    rm.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Adds one row per day from 1 to LengthOfMonth. Since ReportDate is the first
                    // of its month at this point, Position is the day of that month.
                    for (int i = 1; i <= dtx.LengthOfMonth(ReportDate); i++)
                    {
                        rm.AddFieldsRow(GetFields(ReportDate, i));
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only written to the log, and the caller still receives the map
                    // built so far.
                    ErrorHandler.WriteError(string.Format("Error in rptPennsylvania_SurfaceWater::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return rm;
        }

        /// <summary>Returns the report variables for the specific report type</summary>
        /// <param name="ReportDate">The effective report date of the work window report</param>
        /// <param name="PrintDate">The date the work window report is printed</param>
        /// <returns>The LL variables used in printing this report through LL</returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Reads ReportSource without a null check. The callers shown here check it before
            // calling.
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Force dates on the first of the month
            DateTime useDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // Only the first eight characters of the formatted date are kept, so the time part of
            // the ToYYYYMMDDHHMM text is dropped. Any day in ReportDate is first replaced by the
            // first of its month.
            vars.Add(new LLDataItem("ReportDate", dtx.ToYYYYMMDDHHMM(useDate).Substring(0, 8), (LlFieldType)67108871));
            vars.Add(new LLDataItem("PrintDate", dtx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), (LlFieldType)67108871));
            // Each header value comes from the GeneralInformation node of the same name that
            // GetNewReportSource created.
            vars.Add(new LLDataItem("PWSName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSName")));
            vars.Add(new LLDataItem("Address", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Address")));
            vars.Add(new LLDataItem("PlantName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantName")));
            vars.Add(new LLDataItem("PhoneArea", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PhoneArea")));
            vars.Add(new LLDataItem("Phone", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Phone")));
            vars.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));

            return vars;
        }

        /// <summary>Returns the report fields for the specific log period/report type</summary>
        /// <param name="ReportDate">The effective report date of the work window report</param>
        /// <param name="Position">The position in the overall text for the fields</param>
        /// <returns>The LL fields used in printing this report through LL</returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection flds = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // Position 0 is the definition pass used by DesignReport. It declares C1.Daily to
            // C3.Daily and Comments with fixed sample values and reads no data.
            if (Position == 0)
            {
                for (int i = 1; i <= 3; i++) flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));

                flds.Add(new LLDataItem("Comments", "tComment"));
            }
            else
            {
                // Throws if Position is greater than the number of days in ReportDate's month. In
                // GetReportMap the loop stays within the month.
                DateTime useDate = new DateTime(ReportDate.Year, ReportDate.Month, Position); // Position is day of month

                string comments;

                for (int i = 1; i <= 3; i++)
                {
                    // A column with no loaded array, or with no entry for this day, prints "X".
                    if (tdaArrays[i - 1] != null)
                    {
                        // Matches entries only by day of month. This is enough because
                        // LoadDataArrays loads a single month per array.
                        TypedData val = tdaArrays[i - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));

                        if (val != null)
                        {
                            // Sets the stored decimal count on the matched entry before it is
                            // formatted.
                            val.DecimalPlaces = GetDecimalsForColumn(i);
                            // A value that exists but is blank also prints "X".
                            flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), val.IsBlank() ? "X" : val.ToString()));
                        }
                        else flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), "X"));
                    }
                    else flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), "X"));
                }

                // The comment node is chosen by day, so day 5 reads R5.Comment.
                comments = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Comments/R{0}.Comment", useDate.Day));
                flds.Add(new LLDataItem("Comments", comments));
            }

            return flds;
        }

        /// <summary>Loads the data arrays from storage</summary>
        /// <param name="ReportDate">The effective date of the work window report</param>
        public void LoadDataArrays(DateTime ReportDate)
        {
            // Replaces all three arrays, so data from a previous month never carries over.
            tdaArrays = new TypedDataArray[3];

            for (int i = 1; i <= 3; i++)
            {
                // An empty array is stored first. A column whose FacName/LocName/ParName is not a
                // valid LP keeps this empty array and prints "X" on every day.
                tdaArrays[i - 1] = new TypedDataArray();

                // Each Column node must have FacName, LocName and ParName children, or
                // dereferencing InnerText throws.
                string facName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
                string locName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
                string parName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

                if (dataLP.IsValidLP(facName, locName, parName))
                {
                    if (dataLP.IsHourlyLP(facName, locName, parName))
                    {
                        // Hourly columns use the less-than setting stored in GeneralProperties.
                        // Daily columns use the fixed code in the else branch instead.
                        TypedData.GenericMethod meth = ReportHelpers.GetGenericMethod(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/LessThanType"));
                        dataFormula.Context context = new dataFormula.Context(facName, locName, parName, ReportDate, meth);
                        // Sets the end bound to the first day of the next month.
                        context.PriorTo = dtx.LastOfMonth(ReportDate).AddDays(1); // go through to the first of the next month
                        TypedDataArray tda = new TypedDataArray(dataData.Range.Hourly, context);

                        // Reduces the hourly data to one value per day by taking the maximum of
                        // that day's readings. Days with no readings get no entry, so GetFields
                        // prints "X" for them.
                        for (int day = 1; day <= dtx.LengthOfMonth(ReportDate); day++)
                        {
                            // Readings are grouped by the day of dtx.DateHourly of their
                            // timestamp, not by the raw timestamp.
                            if (tda.Any(x => dtx.DateHourly(x.Source.DateTime).Day == day))
                            {
                                TypedDataArray tdaHourly = new TypedDataArray();
                                tdaHourly.AddRange(tda.Where(x => dtx.DateHourly(x.Source.DateTime).Day == day));

                                TypedData max = new TypedData(tdaHourly.Max());
                                // The stored date is set to dtx.DateHourly of the day's first
                                // reading, so the entry's day matches the grouping key that
                                // GetFields later compares with Position.
                                max.Source.DateTime = dtx.DateHourly(tdaHourly[0].Source.DateTime);
                                tdaArrays[i - 1].Add(max);
                            }
                        }
                    }
                    else
                    {
                        TypedData.GenericMethod meth = ReportHelpers.GetGenericMethod("0xFFFF0F3F");
                        dataFormula.Context context = new dataFormula.Context(facName, locName, parName, ReportDate, meth);
                        context.PriorTo = dtx.LastOfMonth(ReportDate).AddDays(1); // go through to the first of the next month
                        // Daily columns replace the empty array with the daily series for the
                        // month.
                        tdaArrays[i - 1] = new TypedDataArray(dataData.Range.Daily, context);
                    }
                }
            }
        }
        #endregion

        #region Local Methods
        /// <summary>
        /// Returns the decimal count stored for a column. A missing node or non-numeric text gives
        /// 0, because TryParse leaves the result at 0 when it fails. A negative value such as "-1"
        /// is raised to 0.
        /// </summary>
        private int GetDecimalsForColumn(int Column)
        {
            XmlNode node = null;
            int decimals = 0;
            node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/Decimal", Column));
            if (node != null) int.TryParse(node.InnerText, out decimals);

            if (decimals < 0) decimals = 0;
            return decimals;
        }
        #endregion
        #endregion

        #region Base Version 2.50.0 and Below (Non-WPF Import)
        /// <summary>
        /// Copies settings from the older record-based report source into the XML nodes. A node is
        /// only written when both the node and the matching old record exist, so anything not found
        /// keeps its default from GetNewReportSource.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool success = true;
            XmlNode node, subNode;

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null)
            {
                #region Data Values
                subNode = node.SelectSingleNode("LessThanType");
                if ((subNode != null) && OldReportSource.ContainsName("_LTType")) subNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;

                subNode = node.SelectSingleNode("PageSizePercent");
                if ((subNode != null) && (OldReportSource.ContainsName("tPercent"))) subNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                subNode = node.SelectSingleNode("PageXOffset");
                if ((subNode != null) && OldReportSource.ContainsName("tOffsetX")) subNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                subNode = node.SelectSingleNode("PageYOffset");
                if ((subNode != null) && OldReportSource.ContainsName("tOffsetY")) subNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                #endregion
            }

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                #region Data Values
                subNode = node.SelectSingleNode("PWSName");
                if ((subNode != null) && OldReportSource.ContainsName("tPWSName")) subNode.InnerText = OldReportSource.GetRecByName("tPWSName").Value;

                subNode = node.SelectSingleNode("Address");
                if ((subNode != null) && OldReportSource.ContainsName("tAddress")) subNode.InnerText = OldReportSource.GetRecByName("tAddress").Value;

                subNode = node.SelectSingleNode("PlantName");
                if ((subNode != null) && OldReportSource.ContainsName("tPlantName")) subNode.InnerText = OldReportSource.GetRecByName("tPlantName").Value;

                subNode = node.SelectSingleNode("PhoneArea");
                if ((subNode != null) && OldReportSource.ContainsName("tPhArea")) subNode.InnerText = OldReportSource.GetRecByName("tPhArea").Value;

                subNode = node.SelectSingleNode("Phone");
                if ((subNode != null) && OldReportSource.ContainsName("tPhone")) subNode.InnerText = OldReportSource.GetRecByName("tPhone").Value;

                subNode = node.SelectSingleNode("PWSID");
                if ((subNode != null) && OldReportSource.ContainsName("tPWSID")) subNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                #endregion
            }

            for (int i = 1; i <= 3; i++)
            {
                node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}", i));
                if (node != null)
                {
                    #region Data Values
                    subNode = node.SelectSingleNode("FacName");
                    string comparer = string.Format("_C{0}.Parameter", i);
                    // The FacName node is filled from the FacName argument rather than from an old
                    // record. The write depends only on the column's _C{i}.Parameter record
                    // existing.
                    if ((subNode != null) && OldReportSource.ContainsName(comparer)) subNode.InnerText = FacName;

                    subNode = node.SelectSingleNode("LocName");
                    comparer = string.Format("_C{0}.Location", i);
                    if ((subNode != null) && OldReportSource.ContainsName(comparer)) subNode.InnerText = OldReportSource.GetRecByName(comparer).Value;

                    subNode = node.SelectSingleNode("ParName");
                    comparer = string.Format("_C{0}.Parameter", i);
                    if ((subNode != null) && OldReportSource.ContainsName(comparer)) subNode.InnerText = OldReportSource.GetRecByName(comparer).Value;

                    subNode = node.SelectSingleNode("Decimal");
                    comparer = string.Format("_C{0}.Format", i);
                    if ((subNode != null) && OldReportSource.ContainsName(comparer))
                    {
                        string test = OldReportSource.GetRecByName(comparer).Value;
                        // Keeps only the digits of the old format text, so "F2" becomes "2". An
                        // empty format gives "0".
                        if (!string.IsNullOrEmpty(test)) subNode.InnerText = test.RemoveAllExcept("0123456789".ToCharArray());
                        else subNode.InnerText = "0";
                    }
                    #endregion
                }

                // This comments block sits inside the column loop, so it runs once per column and
                // each run writes the same values.
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (node != null)
                {
                    #region Data Values
                    for (int j = 1; j <= 31; j++)
                    {
                        subNode = node.SelectSingleNode(string.Format("R{0}.Comment", j));
                        // The old remark names count from zero, so R1.Comment takes _Remarks00 and
                        // R31.Comment takes _Remarks30.
                        string comparer = string.Format("_Remarks{0:D2}", j - 1);
                        if ((subNode != null) && OldReportSource.ContainsName(comparer)) subNode.InnerText = OldReportSource.GetRecByName(comparer).Value;
                    }
                    #endregion
                }
            }

            // The result is never set to false, so true is always returned.
            return success;
        }
        #endregion

        #region Base Version 2.44.1
        /// <summary>Gets the verify forms list containing all forms used to verify the comments buttons</summary>
        /// <param name="Map">The ReportMap for this particular report type</param>
        /// <returns>The List<Form> containing the forms for verifying the comments</returns>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // Returns one form, which matches VerifyFormsCount. It receives the map built by
            // GetReportMap.
            return new List<Form>() { new frmVerifyComments(Map) };
        }
        #endregion
    }
}
