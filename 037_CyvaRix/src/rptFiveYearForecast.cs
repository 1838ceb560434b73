/*
 * Builds a five-year forecast report. It reads its settings from an XML report source, computes
 * five historical years of monthly results for a primary parameter and five projected years from
 * PE/EDU and industry additions, and passes the results to List & Label as variables, table fields
 * and chart rows. GetNewReportSource creates the XML skeleton whose paths GetVariables and
 * ConvertReport later select. GetVariables must run first, because it resets and refills the
 * instance lists that GetFields and GetChartFields read; GetReportMap calls them in that order.
 * DesignReport instead registers blank fields and placeholder variables for the designer.
 */
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Report plugged into baseReport through overrides: the property block identifies the report
    /// to the host, the setup-dialog, navigation and tooltip members serve the editor, and the
    /// print members build the data.
    /// </summary>
    public class rptFiveYearForecast : baseReport
    {
        /// <summary>
        /// Parameterless constructor; it adds nothing to the base default.
        /// </summary>
        public rptFiveYearForecast() { }
        /// <summary>
        /// Forwards InitListLabel unchanged to the matching base constructor.
        /// </summary>
        public rptFiveYearForecast(bool InitListLabel) : base(InitListLabel) { }

        #region Report Properties
        /// <summary>
        /// Display names for the primary parameter's calculation. The position of the stored
        /// CalculationType text in this array selects the formula at the same position in
        /// Calculations, so both arrays must keep the same order and the same length of twelve.
        /// </summary>
        public static string[] CalculationType = new string[12] { "Month Sum", "Month Average", "Month Maximum", "Month Minimum", "Month Count",
                "Month Formula", "Geometric Mean", "St. Deviation", "Max 7-Day Cont.", "Min 7-Day Cont.",
                "Max 7-Day 1st", "Min 7-Day 1st" };
        /// <summary>
        /// Formula templates for each monthly calculation. GetVariables substitutes a month offset
        /// into the {0} slot with string.Format, so an offset of -48 turns the first entry into
        /// m_sum(lp(~,~),-48). Entries that share a function name differ only in their trailing
        /// numeric arguments, which is what separates the 7-day variants from the plain monthly
        /// maximum and minimum.
        /// </summary>
        public static string[] Calculations = new string[12] { "m_sum(lp(~,~),{0})", "m_avg(lp(~,~),{0},0,0,0)",
                "m_max(lp(~,~),{0},0,0,0)", "m_min(lp(~,~),{0},0,0,0)", "m_count(lp(~,~),{0})",
                "m_val(lp(~,~),{0})", "m_gmean(lp(~,~),{0})", "m_stdev(lp(~,~),{0})",
                "m_max(lp(~,~),{0},1,0,0)", "m_min(lp(~,~),{0},1,0,0)",
                "m_max(lp(~,~),{0},1,3,0)", "m_min(lp(~,~),{0},1,3,0)"};
        /// <summary>
        /// Index 0 makes each year's maximum the largest single monthly result. Any other index
        /// makes it the largest three-month running average, and that includes -1 when the stored
        /// text matches neither entry.
        /// </summary>
        public static string[] MaximumType = new string[] { "Max 1 Month", "Max 3 Month Avg" };
        /// <summary>
        /// Choice for the additional parameter: index 0 selects the yearly sum formula and the
        /// units ' (SUM)', and any other index selects the yearly average and ' (AVG)'.
        /// </summary>
        public static string[] CalculationType2 = new string[2] { "Year Total", "Year Average" };
        public override string ReportState => "";
        public override string ReportDesc => "Five Year Forecast";
        public override string ReportGroup => "";
        public override string ReportEditor => "rptFiveYearForecast.dll";
        public override Object ReportType => ReportTypeWastewater.FiveYearForecast;
        /// <summary>
        /// Release number written into the ReleaseNumber element of every new report source.
        /// </summary>
        public override int ReleaseNum => 2500;
        public override bool IsCustom => false;
        public override bool IsListStyle => false;
        /// <summary>
        /// Pixel size of the navigation image; the rectangles in GetNavigationRegions use this
        /// image's coordinates.
        /// </summary>
        public override Size NavImageSize => new Size(300, 400);
        public override byte[] GuidanceResource => Resources.Guidance;
        public override Image NavImageResource => Resources.NavImage;
        /// <summary>
        /// Matches the single form that GetVerifyForms returns.
        /// </summary>
        public override int VerifyFormsCount => 1;

        #endregion Report Properties

        /// <summary>
        /// Decimal places that GetFields applies to each stored monthly result before formatting
        /// it; the monthly loop in GetVariables sets it from the primary parameter's Decimal
        /// setting.
        /// </summary>
        private int _listResultsDecimals = 0;
        /// <summary>
        /// Chart series lists. GetVariables fills them and GetChartFields turns them into chart
        /// rows; each is cleared at the start of a data run so that repeated runs on the same
        /// instance do not pile up points.
        /// </summary>
        private List<ChartRow> monthlyChartData = new List<ChartRow>();
        private List<ChartRow> yearlyAvgChartData = new List<ChartRow>();
        private List<ChartRow> yearlyMaxChartData = new List<ChartRow>();
        private List<ChartRow> projectedAvgChartData = new List<ChartRow>();
        private List<ChartRow> projectedMaxChartData = new List<ChartRow>();
        private List<ChartRow> designLimitChartData = new List<ChartRow>();
        /// <summary>
        /// Five lists, one per historical year from four years before the report year up to the
        /// report year, each holding twelve monthly results in calendar order. GetFields reads
        /// month Position from each list.
        /// </summary>
        private List<TypedDataArray> _listResults = new List<TypedDataArray>();
        /// <summary>
        /// Per-year average, chosen maximum and projected maximum; GetVariables adds five entries
        /// to each.
        /// </summary>
        private TypedDataArray _tdaAvgY = new TypedDataArray();
        private TypedDataArray _tdaMaxY = new TypedDataArray();
        private TypedDataArray _tdaProjMaxY = new TypedDataArray();
        /// <summary>
        /// Numeric design limit parsed from the Parameter node. It is used both for the ExceedsY
        /// flags and for the flat Design Limit chart line.
        /// </summary>
        private TypedData _designLimit = TypedData.Blank;
        /// <summary>
        /// Set from IncludeGraph by GetVariables and copied into the map's PrintChart flag, so it
        /// reflects the current source only after GetVariables has run.
        /// </summary>
        private bool _showChart = true;

        /// <summary>
        /// Editor pages in the order they are offered. The type names match the keys used by
        /// GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<object>
            {
                new frmGeneralProperties(),
                new frmParameter(),
                new frmAdditionalParameter(),
                new frmPEEDU(),
                new frmComments()
            };
        }

        /// <summary>
        /// Maps each editor page name to clickable areas on the navigation image. The parameter
        /// page owns two areas. The general-properties area spans nearly the whole image and
        /// therefore overlaps all the others.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add("frmParameter", new Rectangle[] {
                RectangleFromPoints(new Point(119, 96), new Point(296, 170)),
                RectangleFromPoints(new Point(66, 177), new Point(296, 214))
            });
            regions.Add("frmAdditionalParameter", new Rectangle[] { RectangleFromPoints(new Point(66, 214), new Point(296, 228)) });
            regions.Add("frmPEEDU", new Rectangle[] { RectangleFromPoints(new Point(66, 257), new Point(332, 287)) });
            regions.Add("frmComments", new Rectangle[] { RectangleFromPoints(new Point(66, 300), new Point(331, 355)) });
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(50, 1), new Point(350, 400)) });
            return regions;
        }

        /// <summary>
        /// Returns a readable label for a page name. A name not listed falls through and is
        /// returned unchanged; ReportSource and MousePosition are not consulted.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string tooltip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    tooltip = "General Properties";
                    break;
                case "frmParameter":
                    tooltip = "Parameter and Calculation Settings";
                    break;
                case "frmAdditionalParameter":
                    tooltip = "Additional Parameter";
                    break;
                case "frmPEEDU":
                    tooltip = "PE/EDU and Industry Projections";
                    break;
                case "frmComments":
                    tooltip = "Comments";
                    break;
            }
            return tooltip;
        }

        /// <summary>
        /// Builds an empty report source: a root holding a Properties block that identifies the
        /// report and a Data block. The Data element names are exactly the paths that GetVariables
        /// reads and ConvertReport fills, so renaming an element here needs the same change in
        /// both. Most elements start empty. The defaults are page size 100, offsets 0, comments and
        /// graph off, less-than treatment 0, decimals 0 and PEEDUType PE.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument newRptSource = new XmlDocument();
            // The root name CyvaRix is the first step of every XPath used by GetVariables and
            // ConvertReport.
            XmlNode amrNode = newRptSource.CreateElement("CyvaRix");

            // Properties
            XmlNode propsNode = newRptSource.CreateElement("Properties");
            XmlNode propNode = newRptSource.CreateElement("ReportType");
            propNode.InnerText = this.ReportDesc;
            propsNode.AppendChild(propNode);

            propNode = newRptSource.CreateElement("ReleaseNumber");
            propNode.InnerText = this.ReleaseNum.ToString();
            propsNode.AppendChild(propNode);

            propNode = newRptSource.CreateElement("Editor");
            propNode.InnerText = this.ReportEditor;
            propsNode.AppendChild(propNode);

            propNode = newRptSource.CreateElement("Template");
            // Template name kept in the source. DesignReport and GetReportMap resolve the template
            // through GetTemplate in the lst folder beside the executable.
            propNode.InnerText = "rptFiveYearForecast.lst";
            propsNode.AppendChild(propNode);

            // Properties is appended before Data; readers select by path, so the order matters
            // only for how the XML reads.
            amrNode.AppendChild(propsNode);

            // Data
            XmlNode dataNode = newRptSource.CreateElement("Data");

            // GeneralProperties
            XmlNode genPropsNode = newRptSource.CreateElement("GeneralProperties");

            //<PageSizePercent>100</PageSizePercent>
            XmlNode  gpNode = newRptSource.CreateElement("PageSizePercent");
            gpNode.InnerText = "100";
            genPropsNode.AppendChild(gpNode);

            //<PageXOffset>0</PageXOffset>
            gpNode = newRptSource.CreateElement("PageXOffset");
            gpNode.InnerText = "0";
            genPropsNode.AppendChild(gpNode);

            //<PageYOffset>0</PageYOffset>
            gpNode = newRptSource.CreateElement("PageYOffset");
            gpNode.InnerText = "0";
            genPropsNode.AppendChild(gpNode);

            //<AllowComments>0</AllowComments>
            gpNode = newRptSource.CreateElement("AllowComments");
            gpNode.InnerText = "0";
            genPropsNode.AppendChild(gpNode);

            //<IncludeGraph>0</IncludeGraph>
            gpNode = newRptSource.CreateElement("IncludeGraph");
            // Graph starts off; GetVariables treats only the exact text 1 as a shown chart.
            gpNode.InnerText = "0";
            genPropsNode.AppendChild(gpNode);

            //<PageNumber></PageNumber>
            genPropsNode.AppendChild(newRptSource.CreateElement("PageNumber"));

            //<PageOf></PageOf>
            genPropsNode.AppendChild(newRptSource.CreateElement("PageOf"));

            //<ReportTitle>5-Year Forecast Report</ReportTitle>
            gpNode = newRptSource.CreateElement("ReportTitle");
            gpNode.InnerText = "5-Year Forecast Report";
            genPropsNode.AppendChild(gpNode);

            //<Facility></Facility>
            genPropsNode.AppendChild(newRptSource.CreateElement("Facility"));

            //<TreatLessThanAs>0</TreatLessThanAs>
            gpNode = newRptSource.CreateElement("TreatLessThanAs");
            // This text is matched by GetVariables against ReportingFormula.ReportLessThanType;
            // ConvertReport writes 0, 1, 3 or 4 here.
            gpNode.InnerText = "0";
            genPropsNode.AppendChild(gpNode);

            // The Parameter block that follows holds the primary parameter. Its facility, location
            // and parameter names select the series from which the monthly results are computed.
            dataNode.AppendChild(genPropsNode);

            // Parameter
            XmlNode paramNode = newRptSource.CreateElement("Parameter");

            //<FacName></FacName>
            paramNode.AppendChild(newRptSource.CreateElement("FacName"));

            //<LocName></LocName>
            paramNode.AppendChild(newRptSource.CreateElement("LocName"));

            //<ParName></ParName>
            paramNode.AppendChild(newRptSource.CreateElement("ParName"));

            //<Header></Header>
            paramNode.AppendChild(newRptSource.CreateElement("Header"));

            //<ReportLabel></ReportLabel>
            paramNode.AppendChild(newRptSource.CreateElement("ReportLabel"));

            //<Decimal>0</Decimal>
            XmlNode parNode = newRptSource.CreateElement("Decimal");
            // Stored as text; GetVariables parses it with int.TryParse and uses 0 decimals when
            // parsing fails.
            parNode.InnerText = "0";
            paramNode.AppendChild(parNode);

            //<CalculationType></CalculationType>
            paramNode.AppendChild(newRptSource.CreateElement("CalculationType"));

            //<MaximumType></MaximumType>
            paramNode.AppendChild(newRptSource.CreateElement("MaximumType"));

            //<DesignLimit></DesignLimit>
            paramNode.AppendChild(newRptSource.CreateElement("DesignLimit"));

            //<PEEDUType>PE</PEEDUType>
            parNode = newRptSource.CreateElement("PEEDUType");
            // Only the exact text EDU makes GetVariables emit PEEDUType 1; this default and
            // anything else give 0.
            parNode.InnerText = "PE";
            paramNode.AppendChild(parNode);

            dataNode.AppendChild(paramNode);

            // AdditionalParameter
            XmlNode addParamNode = newRptSource.CreateElement("AdditionalParameter");

            //<FacName></FacName>
            addParamNode.AppendChild(newRptSource.CreateElement("FacName"));

            //<LocName></LocName>
            addParamNode.AppendChild(newRptSource.CreateElement("LocName"));

            //<ParName></ParName>
            addParamNode.AppendChild(newRptSource.CreateElement("ParName"));

            //<Header></Header>
            addParamNode.AppendChild(newRptSource.CreateElement("Header"));

            //<Decimal>0</Decimal>
            parNode = newRptSource.CreateElement("Decimal");
            parNode.InnerText = "0";
            addParamNode.AppendChild(parNode);

            //<CalculationType></CalculationType>
            addParamNode.AppendChild(newRptSource.CreateElement("CalculationType"));

            // The additional parameter has no ReportLabel, MaximumType or DesignLimit, and its
            // CalculationType is matched against the two-entry CalculationType2 list.
            dataNode.AppendChild(addParamNode);

            // PE/EDU
            XmlNode peeduNode = newRptSource.CreateElement("PEEDU");

            //<PEEDU4YearsAgo></PEEDU4YearsAgo>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDU4YearsAgo"));

            //<PEEDU3YearsAgo></PEEDU3YearsAgo>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDU3YearsAgo"));

            //<PEEDU2YearsAgo></PEEDU2YearsAgo>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDU2YearsAgo"));

            //<PEEDU1YearAgo></PEEDU1YearAgo>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDU1YearAgo"));

            //<PEEDUThisYear></PEEDUThisYear>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDUThisYear"));

            //<PEEDUNextYear></PEEDUNextYear>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDUNextYear"));

            //<PEEDU2ndYear></PEEDU2ndYear>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDU2ndYear"));

            //<PEEDU3rdYear></PEEDU3rdYear>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDU3rdYear"));

            //<PEEDU4thYear></PEEDU4thYear>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDU4thYear"));

            //<PEEDU5thYear></PEEDU5thYear>
            peeduNode.AppendChild(newRptSource.CreateElement("PEEDU5thYear"));

            //<IndustryNextYear></IndustryNextYear>
            peeduNode.AppendChild(newRptSource.CreateElement("IndustryNextYear"));

            //<Industry2ndYear></Industry2ndYear>
            peeduNode.AppendChild(newRptSource.CreateElement("Industry2ndYear"));

            //<Industry3rdYear></Industry3rdYear>
            peeduNode.AppendChild(newRptSource.CreateElement("Industry3rdYear"));

            //<Industry4thYear></Industry4thYear>
            peeduNode.AppendChild(newRptSource.CreateElement("Industry4thYear"));

            //<Industry5thYear></Industry5thYear>
            peeduNode.AppendChild(newRptSource.CreateElement("Industry5thYear"));

            // PEEDU holds fifteen figures. The five from PEEDU4YearsAgo to PEEDUThisYear divide
            // the historical yearly averages. The five from PEEDUNextYear to PEEDU5thYear,
            // together with the five industry figures, drive the year-by-year projection.
            dataNode.AppendChild(peeduNode);

            // Comments
            XmlNode remarkNode = newRptSource.CreateElement("Comments");
            // Single Comment element, read by GetVariables through the path
            // CyvaRix/Data/Comments/Comment.
            remarkNode.AppendChild(newRptSource.CreateElement("Comment"));
            dataNode.AppendChild(remarkNode);

            amrNode.AppendChild(dataNode);
            newRptSource.AppendChild(amrNode);

            return newRptSource;
        }

        #region Print Report

        /// <summary>
        /// Opens the List &amp; Label designer on the template. Variables, table fields and chart
        /// fields are registered before LlDefineLayout so the designer can offer them. The cursors
        /// are restored on both success and failure, and the finally block removes helper files
        /// beside the template whatever the outcome. With no report source the method returns
        /// without doing anything.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource == null)
                return;

            // The template path is the lst folder next to the executable combined with
            // GetTemplate(); GetReportMap builds it the same way.
            string lstTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                        "lst"), GetTemplate());

            if (File.Exists(lstTemplate))
            {
                try
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;

                    // Starts new definition lists for variables, chart fields and table fields
                    // before anything is registered.
                    LL.Core.LlDefineVariableStart();
                    LL.Core.LlDefineChartFieldStart();
                    LL.Core.LlDefineFieldStart();

                    LL.Core.LlSetOption((LlOption)81, 1);
                    // Variables computed from the real source for the current month, so the
                    // designer sees real settings where the source provides them.
                    LLDataItemCollection designerVariables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                    AddVariablesToLL(designerVariables, LL);
                    LL.Core.LlDefineVariableExt("IncludeGraph", "1", LlFieldType.LL_NUMERIC);

                    // int.MinValue tells GetFields and GetChartFields to return blank definitions
                    // without reading the computed lists. Only the first chart collection is
                    // registered, because in this mode there is exactly one.
                    LLDataItemCollection designerFields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), int.MinValue);
                    AddFieldsToLL(designerFields, LL);

                    List<LLDataItemCollection> designerChartFields = GetChartFields(DateTimeEx.FirstOfMonth(DateTime.Today), int.MinValue);
                    AddChartFieldsToLL(designerChartFields[0], LL);

                    // DateTime.MinValue makes GetVariables return the placeholder set from
                    // GetDesignerVariables instead of computing anything.
                    LLDataItemCollection designerVariablesAlt = GetVariables(DateTime.MinValue, DateTime.Today);
                    AddVariablesToLL(designerVariablesAlt, LL);

                    LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, lstTemplate);

                    Cursor.Current = Cursors.Default;
                    Application.UseWaitCursor = false;
                }
                catch (Exception pex)
                {
                    Cursor.Current = Cursors.Default;
                    Application.UseWaitCursor = false;

                    // A user abort ends the List & Label job. Aborts, license violations and a
                    // missing native entry point are not reported; every other exception is shown
                    // with the template path written using forward slashes.
                    if (pex is LL_User_Aborted_Exception)
                    {
                        LL.Core.LlPrintAbort();
                    }
                    if (!(pex is LL_User_Aborted_Exception) &&
                        !(pex is LL_LicenseViolation_Exception) &&
                        !(pex is EntryPointNotFoundException))
                    {
                        ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstTemplate.Replace('\\', '/')), pex);
                    }
                }
                finally
                {
                    // Deletes the files that share the template's name and carry the extensions
                    // .~lst, .lsp, .lsv and .ll; File.Delete does not throw when a file is absent.
                    File.Delete(Path.ChangeExtension(lstTemplate, ".~lst"));
                    File.Delete(Path.ChangeExtension(lstTemplate, ".lsp"));
                    File.Delete(Path.ChangeExtension(lstTemplate, ".lsv"));
                    File.Delete(Path.ChangeExtension(lstTemplate, ".ll"));
                }
            }
            else
            {
                // Missing template: the error is logged with a timestamp and a tab separator, then
                // shown to the user, and nothing is sent to the designer.
                ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstTemplate));
                ErrorHandler.Show(
                    String.Format("Cannot find the template file: {0}", lstTemplate),
                    "Cannot Print Report");
            }
        }

        #endregion Print Report

        /// <summary>
        /// Builds the print data map. Without a report source an empty map is returned. Any
        /// exception is logged and the map is returned with whatever had been added before it.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(this.ReportName);

            if (ReportSource != null)
            {
                // An unset ReportDate becomes the first of the current month, and any other date
                // is moved to the first of its month. An unset PrintDate becomes today.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    string templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                        "lst"), GetTemplate());
                    map.SetLSTPath(templatePath);

                    // Must be the first data call, because it resets and refills the lists read
                    // below and sets _showChart.
                    LLDataItemCollection vars = GetVariables(ReportDate, PrintDate);
                    map.AddVariables(vars);

                    // Position 0 is simply a value other than int.MinValue, which selects the full
                    // computed chart data.
                    List<LLDataItemCollection> chartFields = GetChartFields(ReportDate, 0);
                    map.AddChartFields(chartFields);

                    // _showChart was just set by GetVariables, so this line must stay after that
                    // call.
                    map.PrintChart = _showChart;

                    // Twelve table rows, one per calendar month; row i carries month i of each of
                    // the five years as ResultY1 to ResultY5.
                    for (int i = 0; i < 12; i++)
                    {
                        LLDataItemCollection fieldRow = GetFields(ReportDate, i);
                        map.AddFieldsRow(fieldRow);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("Error in rpt3320DMR::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return map;
        }

        /// <summary>
        /// Reads every setting from the report source, computes the historical and projected
        /// figures and returns them as report variables. Along the way it fills the instance lists
        /// that GetFields and GetChartFields read afterwards. A ReportDate of DateTime.MinValue
        /// returns placeholder variables instead and leaves those lists untouched.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection ddiVars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            if (ReportDate == DateTime.MinValue)
            {
                return GetDesignerVariables(ddiVars);
            }

            // Resets all shared state so a second call on the same instance starts empty. Without
            // this the chart would repeat earlier points and _listResults would grow beyond five
            // years.
            monthlyChartData.Clear();
            yearlyAvgChartData.Clear();
            yearlyMaxChartData.Clear();
            projectedAvgChartData.Clear();
            projectedMaxChartData.Clear();
            designLimitChartData.Clear();
            _listResults.Clear();
            _listResultsDecimals = 0;
            _tdaAvgY = new TypedDataArray();
            _tdaMaxY = new TypedDataArray();
            _tdaProjMaxY = new TypedDataArray();
            _designLimit = TypedData.Blank;

            // Only the first eight characters of the formatted timestamp are kept, the
            // year-month-day part expected by LL_DATE_YYYYMMDD.
            ddiVars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8),
                LlFieldType.LL_DATE_YYYYMMDD));
            ddiVars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8),
                LlFieldType.LL_DATE_YYYYMMDD));

            // When GeneralProperties is missing, each of its values falls back to an empty string.
            // When it exists, each child element must exist too, since InnerText is read without a
            // check.
            XmlNode currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            string value = currentNode == null ? "" : currentNode.SelectSingleNode("AllowComments").InnerText;
            // Only the exact text 1 turns comments on; the Comment variable later depends on this
            // flag.
            bool showComments = (value == "1") ? true : false;
            ddiVars.Add(new LLDataItem("AllowComments", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("IncludeGraph").InnerText;
            _showChart = (value == "1") ? true : false;
            // AllowComments is passed on as raw text, while IncludeGraph is typed as a numeric
            // field.
            ddiVars.Add(new LLDataItem("IncludeGraph", value, LlFieldType.LL_NUMERIC));

            ddiVars.Add(new LLDataItem("ReportTitle", currentNode == null ? "" :
                currentNode.SelectSingleNode("ReportTitle").InnerText));
            ddiVars.Add(new LLDataItem("Facility", currentNode == null ? "" :
                currentNode.SelectSingleNode("Facility").InnerText));
            ddiVars.Add(new LLDataItem("PageNumber", currentNode == null ? "" :
                currentNode.SelectSingleNode("PageNumber").InnerText));
            ddiVars.Add(new LLDataItem("PageOf", currentNode == null ? "" :
                currentNode.SelectSingleNode("PageOf").InnerText));

            // The stored text is looked up in ReportLessThanType, and the code at the same index
            // is converted to a method; text that is not found leaves the method at Zero. The
            // result is passed to the monthly and additional-parameter formulas, while the isflow
            // and lp lookups always use Zero.
            value = currentNode == null ? "" : currentNode.SelectSingleNode("TreatLessThanAs").InnerText;
            TypedData.GenericMethod treatLTAs = TypedData.GenericMethod.Zero;
            int i = Array.IndexOf(ReportingFormula.ReportLessThanType, value);
            if (i >= 0)
            {
                treatLTAs = ReportHelpers.GetGenericMethod(ReportingFormula.ReportLessThanCode[i]);
            }

            // Get variables
            string facName = "";
            string locName = "";
            string parName = "";

            // Parameter
            currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/Parameter");
            // The Parameter node is required here: FacName, LocName and ParName are read from it
            // without a null check.
            facName = currentNode.SelectSingleNode("FacName").InnerText;
            locName = currentNode.SelectSingleNode("LocName").InnerText;
            parName = currentNode.SelectSingleNode("ParName").InnerText;
            ddiVars.Add(new LLDataItem("FacName1", facName));
            ddiVars.Add(new LLDataItem("LocName1", locName));
            ddiVars.Add(new LLDataItem("ParName1", parName));
            ddiVars.Add(new LLDataItem("Header1", currentNode == null ? "" : currentNode.SelectSingleNode("Header").InnerText));
            ddiVars.Add(new LLDataItem("ReportLabel", currentNode == null ? "" : currentNode.SelectSingleNode("ReportLabel").InnerText));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("Decimal").InnerText;
            int decPlace = 0;
            // Text that does not parse leaves 0 decimals, because TryParse sets its output to 0 on
            // failure.
            int.TryParse(value, out decPlace);
            ddiVars.Add(new LLDataItem("Decimal", decPlace.ToString()));

            // A name not found in CalculationType leaves calcType at 0. The first formula, the
            // month sum, is then used for the data while the CalculationType1 variable is empty.
            value = currentNode.SelectSingleNode("CalculationType").InnerText;
            int calcType = 0;
            if (StringArrayEx.Contains(CalculationType, value, false))
            {
                calcType = CalculationType.ToList().IndexOf(value);
                // CalculationType1 carries the index as text; Month Average, for example, gives 1.
                ddiVars.Add(new LLDataItem("CalculationType1", currentNode == null ? "" : calcType.ToString()));
            }
            else
            {
                ddiVars.Add(new LLDataItem("CalculationType1", ""));
            }

            value = currentNode == null ? "" : currentNode.SelectSingleNode("MaximumType").InnerText;
            // IndexOf yields -1 for unknown text. That value is emitted as is, and in the yearly
            // loop it selects the three-month maximum because only 0 selects the one-month
            // maximum.
            int maxType = Array.IndexOf(MaximumType, value);
            ddiVars.Add(new LLDataItem("MaximumType", maxType.ToString()));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("DesignLimit").InnerText;
            ddiVars.Add(new LLDataItem("DesignLimit", value));
            // Keeps only digits and dots for the numeric comparison; a limit typed as 3.5 MGD
            // becomes 3.5, while the DesignLimit variable above keeps the full text.
            value = StringEx.RemoveAllExcept(value, "0123456789.".ToCharArray());
            _designLimit = new TypedData(value);

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDUType").InnerText;
            // string.Compare is case-sensitive here, so edu or Edu gives 0 just like PE.
            int peOrEDU = (string.Compare(value, "EDU") == 0) ? 1 : 0;
            ddiVars.Add(new LLDataItem("PEEDUType", peOrEDU.ToString()));

            // Additional Parameter
            string facName2 = "";
            string locName2 = "";
            string parName2 = "";

            // The AdditionalParameter node is required for the same reason as Parameter: its names
            // are read without a null check.
            currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/AdditionalParameter");
            facName2 = currentNode.SelectSingleNode("FacName").InnerText;
            locName2 = currentNode.SelectSingleNode("LocName").InnerText;
            parName2 = currentNode.SelectSingleNode("ParName").InnerText;
            ddiVars.Add(new LLDataItem("FacName2", facName2));
            ddiVars.Add(new LLDataItem("LocName2", locName2));
            ddiVars.Add(new LLDataItem("ParName2", parName2));
            ddiVars.Add(new LLDataItem("Header2", currentNode == null ? "" : currentNode.SelectSingleNode("Header").InnerText));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("Decimal").InnerText;
            int decPlace2 = 0;
            int.TryParse(value, out decPlace2);
            ddiVars.Add(new LLDataItem("Decimal2", decPlace2.ToString()));

            value = currentNode.SelectSingleNode("CalculationType").InnerText;
            int calcType2 = 0;
            // Unknown text leaves calcType2 at 0. The yearly sum is then used and the units read
            // (SUM), even though CalculationType2 is empty.
            if (StringArrayEx.Contains(CalculationType2, value))
            {
                calcType2 = CalculationType2.ToList().IndexOf(value);
                ddiVars.Add(new LLDataItem("CalculationType2", calcType2.ToString()));
            }
            else
            {
                ddiVars.Add(new LLDataItem("CalculationType2", ""));
            }
            ddiVars.Add(new LLDataItem("AdditionalUnits", calcType2 == 0 ? " (SUM)" : " (AVG)"));

            // PEEDU
            TypedDataArray PEEDURef = new TypedDataArray();
            // PEEDURef holds the five historical figures in the same order as the five historical
            // years. PEEDUAdd and IndustryAdd hold the five future years in order, and all three
            // are indexed by j - 1 below.
            TypedDataArray PEEDUAdd = new TypedDataArray();
            TypedDataArray IndustryAdd = new TypedDataArray();

            currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/PEEDU");
            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDU4YearsAgo").InnerText;
            PEEDURef.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDU4YearsAgo", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDU3YearsAgo").InnerText;
            PEEDURef.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDU3YearsAgo", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDU2YearsAgo").InnerText;
            PEEDURef.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDU2YearsAgo", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDU1YearAgo").InnerText;
            PEEDURef.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDU1YearAgo", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDUThisYear").InnerText;
            PEEDURef.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDUThisYear", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDUNextYear").InnerText;
            PEEDUAdd.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDUNextYear", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDU2ndYear").InnerText;
            PEEDUAdd.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDU2ndYear", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDU3rdYear").InnerText;
            PEEDUAdd.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDU3rdYear", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDU4thYear").InnerText;
            PEEDUAdd.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDU4thYear", value));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("PEEDU5thYear").InnerText;
            PEEDUAdd.Add(new TypedData(value));
            ddiVars.Add(new LLDataItem("PEEDU5thYear", value));

            // Industry additions get the primary parameter's decimals because they are added
            // straight into the projected parameter value; the variable carries the formatted
            // value rather than the raw input.
            value = currentNode == null ? "" : currentNode.SelectSingleNode("IndustryNextYear").InnerText;
            TypedData industryAdd = new TypedData(value);
            industryAdd.DecimalPlaces = decPlace;
            IndustryAdd.Add(industryAdd);
            ddiVars.Add(new LLDataItem("IndustryNextYear", industryAdd.ToString()));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("Industry2ndYear").InnerText;
            industryAdd = new TypedData(value);
            industryAdd.DecimalPlaces = decPlace;
            IndustryAdd.Add(industryAdd);
            ddiVars.Add(new LLDataItem("Industry2ndYear", industryAdd.ToString()));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("Industry3rdYear").InnerText;
            industryAdd = new TypedData(value);
            industryAdd.DecimalPlaces = decPlace;
            IndustryAdd.Add(industryAdd);
            ddiVars.Add(new LLDataItem("Industry3rdYear", industryAdd.ToString()));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("Industry4thYear").InnerText;
            industryAdd = new TypedData(value);
            industryAdd.DecimalPlaces = decPlace;
            IndustryAdd.Add(industryAdd);
            ddiVars.Add(new LLDataItem("Industry4thYear", industryAdd.ToString()));

            value = currentNode == null ? "" : currentNode.SelectSingleNode("Industry5thYear").InnerText;
            industryAdd = new TypedData(value);
            industryAdd.DecimalPlaces = decPlace;
            IndustryAdd.Add(industryAdd);
            ddiVars.Add(new LLDataItem("Industry5thYear", industryAdd.ToString()));

            // Comment
            string confComment = currentNode == null ? "" : ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText;
            // The comment text is read only when the PEEDU node exists, and the Comment variable
            // stays empty unless AllowComments was 1.
            ddiVars.Add(new LLDataItem("Comment", (showComments) ? confComment : ""));

            // Cal values
            // Determine if parameter is a flow
            bool isFlow = dataFormula.GetValue("isflow(lp(~,~))", facName, locName, parName, ReportDate, true,
                    false, TypedData.GenericMethod.Zero).ToInt32().Equals(1);
            // The isflow result is compared with 1; IsFlow is passed as a boolean 1 or 0 and
            // decides whether a unit multiplier applies.
            ddiVars.Add(new LLDataItem("IsFlow", isFlow ? "1" : "0", LlFieldType.LL_BOOLEAN));

            // The value of lp(!,~) chooses which multiplier a flow parameter gets.
            double flowMultiplier = dataFormula.GetValue("lp(!,~)", facName, locName, parName, ReportDate, true,
                    false, TypedData.GenericMethod.Zero).ToDouble();

            // add factor for flows
            int parameterMult = 1;
            string parameterUnits = "";
            // For a flow, a value between 0.99 and 1.01 gives a multiplier of 1,000,000 and units
            // (GPD), and one between 0.26 and 0.27 gives 1,000 and (M3D). Anything else, or a
            // parameter that is not a flow, keeps 1 and no units. The multiplier scales the
            // per-PE/EDU figure up and the projected additions back down.
            if (isFlow)
            {
                if (flowMultiplier > 0.99 && flowMultiplier < 1.01) // 1 MGD
                {
                    parameterMult = 1000000;
                    parameterUnits = " (GPD)";
                }
                if (flowMultiplier > 0.26 && flowMultiplier < 0.27)  // 0.265 MGD
                {
                    parameterMult = 1000;
                    parameterUnits = " (M3D)";
                }
            }
            ddiVars.Add(new LLDataItem("Multiplier", parameterMult.ToString()));
            ddiVars.Add(new LLDataItem("ParameterUnits", parameterUnits));

            // Additional Param Values
            string addlFormula = (calcType2 == 0) ? "y_sum(lp(~,~),{0},0)" : "y_avg(lp(~,~),{0},0,0)";
            // Yearly values of the additional parameter at offsets -48, -36, -24, -12 and 0 months
            // are stored as AdditionalY1 to AdditionalY5: (k + 48) / 12 + 1 maps -48 to 1 and 0 to
            // 5.
            TypedDataArray addlAvgArr = new TypedDataArray();
            for (int k = -48; k <= 0; k += 12)
            {
                // Unlike the monthly formulas, these run from ReportDate itself and use the
                // additional parameter's own decimals together with the chosen less-than method.
                TypedData addlVal = dataFormula.GetValue(string.Format(addlFormula, k), facName2, locName2, parName2,
                    ReportDate, true, false, treatLTAs);
                addlVal.DecimalPlaces = decPlace2;
                addlAvgArr.Add(addlVal);
                ddiVars.Add(new LLDataItem(String.Format("AdditionalY{0}", (k + 48) / 12 + 1), addlVal.ToString()));
            }
            // The average of the five yearly values is formatted with the primary parameter's
            // decimal count; decPlace 2, for example, gives format F2.
            ddiVars.Add(new LLDataItem("AdditionalAverage", string.Format(addlAvgArr.Avg().ToString("F" + decPlace.ToString()))));

            // Monthly Values
            for (int k = 0; k < 5; k++)
            {
                // One result list per historical year; these must exist before the nested loop
                // indexes them by j - 1.
                _listResults.Add(new TypedDataArray());
            }

            ChartRow chartRow = new ChartRow();
            int year;

            // The outer loop runs over months 1 to 12 and the inner loop over years 1 to 5, so
            // each year's list receives its months in calendar order. The offset k counts months
            // from January of the report year: k = -((5 - j) * 12 - (i2 - 1)), which is -48 for j
            // = 1 and i2 = 1 and 11 for j = 5 and i2 = 12. The chart row for the same value is
            // dated month i2 of year ReportDate.Year - 5 + j, so j = 5 is the report year itself.
            for (int i2 = 1; i2 < 13; i2++)
            {
                for (int j = 1; j < 6; j++)
                {
                    int k = -((5 - j) * 12 - (i2 - 1));
                    // Formulas are evaluated from January 1 of the report year rather than from
                    // ReportDate, so only the report year affects the monthly results, not its
                    // month.
                    DateTime fiveYearTime = new DateTime(ReportDate.Year, 1, 1);
                    TypedData monthlyVal = dataFormula.GetValue(string.Format(Calculations[calcType], k), facName, locName, parName,
                        fiveYearTime, true, false, treatLTAs);
                    monthlyVal.DecimalPlaces = decPlace;
                    // The same decimal count is recorded for GetFields, which reformats the stored
                    // values later.
                    _listResultsDecimals = decPlace;
                    _listResults[j - 1].Add(monthlyVal);

                    // Add to chart list
                    chartRow = new ChartRow();
                    year = ReportDate.Year - 5 + j;
                    chartRow.X = new DateTime(year, i2, 1);
                    chartRow.Value = monthlyVal;
                    chartRow.Series = "Monthly";
                    monthlyChartData.Add(chartRow);
                }
            }

            // parPeEduArr collects each year's max-to-average ratio and projParArr each year's
            // value per PE/EDU; their averages become ProjFactor and ParPeEdu5.
            TypedDataArray parPeEduArr = new TypedDataArray();
            TypedDataArray projParArr = new TypedDataArray();
            for (int j = 1; j < 6; j++)
            {
                // Year j's average over its twelve monthly results.
                TypedData avgY = _listResults[j - 1].Avg();
                avgY.DecimalPlaces = decPlace;
                _tdaAvgY.Add(avgY);

                // Add to chart list
                chartRow = new ChartRow();
                // Yearly points are dated June 1 so that they sit mid-year among the monthly
                // points.
                year = ReportDate.Year - 5 + j;
                chartRow.X = new DateTime(year, 6, 1);
                chartRow.Value = avgY;
                chartRow.Series = "Yearly Avg";
                yearlyAvgChartData.Add(chartRow);

                ddiVars.Add(new LLDataItem(String.Format("AvgY{0}", j), avgY.ToString()));

                // Max1Y is the largest of the twelve monthly results of year j.
                TypedData max1Y = _listResults[j - 1].Max();
                max1Y.DecimalPlaces = decPlace;
                ddiVars.Add(new LLDataItem(String.Format("Max1Y{0}", j), max1Y.ToString()));

                // addlAvgArr is reused here to hold the ten three-month running averages of year
                // j.
                addlAvgArr = new TypedDataArray();
                // Windows start at months 0 through 9, so k + 2 reaches the last month, index 11.
                // Each window holds three months, from Jan-Mar through Oct-Dec. Monthly results of
                // 4, 6 and 8 give a window average of 6, and the largest of the ten averages
                // becomes Max3Y.
                for (int k = 0; k < 10; k++)
                {
                    TypedDataArray threeMonth = new TypedDataArray();
                    threeMonth.Add(_listResults[j - 1][k]);
                    threeMonth.Add(k < 11 ? _listResults[j - 1][k + 1] : TypedData.Blank);
                    threeMonth.Add(k < 10 ? _listResults[j - 1][k + 2] : TypedData.Blank);
                    addlAvgArr.Add(threeMonth.Avg());
                }
                TypedData max3YAvg = addlAvgArr.Max();
                max3YAvg.DecimalPlaces = decPlace;
                ddiVars.Add(new LLDataItem(String.Format("Max3Y{0}", j), max3YAvg.ToString()));

                // maxType 0 picks the one-month maximum; any other value picks the three-month
                // maximum.
                TypedData maxY = (maxType == 0) ? max1Y : max3YAvg;
                maxY.DecimalPlaces = decPlace;
                // _tdaMaxY keeps the chosen maximum per year, parallel to _tdaAvgY.
                _tdaMaxY.Add(maxY);

                // Add to chart list
                chartRow = new ChartRow();
                year = ReportDate.Year - 5 + j;
                chartRow.X = new DateTime(year, 6, 1);
                chartRow.Value = maxY;
                chartRow.Series = "Yearly Max";
                yearlyMaxChartData.Add(chartRow);

                ddiVars.Add(new LLDataItem(String.Format("MaxY{0}", j), maxY.ToString()));

                // Ratio of maximum to average, for example a maximum of 12 over an average of 8
                // gives 1.5. When the average equals 0 the maximum itself is used instead of
                // dividing. The variable shows three significant digits (G3) and is empty when the
                // ratio is Blank.
                TypedData ratioY = (_tdaAvgY[j - 1].Equals(0)) ? maxY : maxY / _tdaAvgY[j - 1];
                ratioY.DecimalPlaces = decPlace;
                parPeEduArr.Add(ratioY);
                ddiVars.Add(new LLDataItem(String.Format("RatioY{0}", j), ratioY == TypedData.Blank ? "" : ratioY.ToString("G3")));

                // Parameter per PE/EDU for year j, scaled by the unit multiplier: an average of
                // 2.5 with multiplier 1,000,000 over 10,000 PE gives 250. A reference figure equal
                // to 0 skips the division and leaves the scaled average.
                TypedData parEduY = (PEEDURef[j - 1].Equals(0)) ? parameterMult * _tdaAvgY[j - 1] : parameterMult * _tdaAvgY[j - 1] / PEEDURef[j - 1];
                parEduY.DecimalPlaces = decPlace;
                projParArr.Add(parEduY);
                ddiVars.Add(new LLDataItem(String.Format("ParPeEduY{0}", j), parEduY.ToString()));
            }

            // FiveYrAve is the mean of the five yearly averages and also the starting point of the
            // projection.
            TypedData fiveYrAvg = _tdaAvgY.Avg();
            fiveYrAvg.DecimalPlaces = decPlace;
            ddiVars.Add(new LLDataItem("FiveYrAve", fiveYrAvg.ToString()));

            // ProjFactor, the mean max-to-average ratio, later turns each projected average into a
            // projected maximum.
            TypedData projFactor = parPeEduArr.Avg();
            projFactor.DecimalPlaces = decPlace;
            ddiVars.Add(new LLDataItem("ProjFactor", projFactor.ToString()));

            // ParPeEdu5, the mean value per PE/EDU, converts each year's PE/EDU addition into
            // added load.
            TypedData parPeEdu5Yr = projParArr.Avg();
            parPeEdu5Yr.DecimalPlaces = decPlace;
            ddiVars.Add(new LLDataItem("ParPeEdu5", parPeEdu5Yr.ToString()));

            // The projection starts from the five-year average.
            TypedData prevParYr = new TypedData(fiveYrAvg);
            prevParYr.DecimalPlaces = decPlace;

            // Projection chain for the five future years. Each year's added load is PEEDUAdd times
            // ParPeEdu5 divided by the multiplier, and the new projected value is that load plus
            // the industry addition plus the previous value. With FiveYrAve 2.4, 500 added PE at
            // 250 per PE and multiplier 1,000,000, the added load is 0.125. With an industry
            // addition of 0.05, PrevParY1 is 2.4 and ProjParY1 is 2.575, which then becomes
            // PrevParY2.
            for (int j = 1; j <= 5; j++)
            {
                TypedData addlParYr = PEEDUAdd[j - 1] * parPeEdu5Yr / parameterMult;
                addlParYr.DecimalPlaces = decPlace;
                ddiVars.Add(new LLDataItem(String.Format("AddlParY{0}", j), addlParYr.ToString()));
                // PrevParY is emitted before the update below, so it holds the value carried in
                // from the year before.
                ddiVars.Add(new LLDataItem(String.Format("PrevParY{0}", j), prevParYr.ToString()));

                // Each year builds on the previous projected value rather than restarting from
                // FiveYrAve.
                prevParYr = addlParYr + IndustryAdd[j - 1] + prevParYr;
                prevParYr.DecimalPlaces = decPlace;

                // Log parameter values for chart
                for (int k = 1; k <= 12; k++)
                {
                    // Each future year gets twelve rows in which only June carries the projected
                    // value and the rest are Blank, keeping the projected series on the same
                    // monthly grid as the historical one.
                    chartRow = new ChartRow();
                    year = ReportDate.Year + j;
                    chartRow.X = new DateTime(year, k, 1);
                    if (k == 6)
                    {
                        chartRow.Value = prevParYr;
                    }
                    else
                    {
                        chartRow.Value = TypedData.Blank;
                    }
                    chartRow.Series = "Projected Avg";
                    projectedAvgChartData.Add(chartRow);
                }

                ddiVars.Add(new LLDataItem(String.Format("ProjParY{0}", j), prevParYr.ToString()));

                // The projected maximum is the projected average times ProjFactor; 2.575 times 1.5
                // gives 3.8625, shown with decPlace decimals.
                TypedData projMax = prevParYr * projFactor;
                projMax.DecimalPlaces = decPlace;
                // _tdaProjMaxY keeps one projected maximum per future year, in year order.
                _tdaProjMaxY.Add(projMax);

                // Log parameter values for chart
                chartRow = new ChartRow();
                year = ReportDate.Year + j;
                chartRow.X = new DateTime(year, 6, 1);
                chartRow.Value = projMax;
                chartRow.Series = "Projected Max";
                projectedMaxChartData.Add(chartRow);

                ddiVars.Add(new LLDataItem(String.Format("ProjMaxY{0}", j), projMax.ToString()));

                // ExceedsY is 1 only when the projected maximum is greater than the design limit;
                // an equal value does not count as exceeding it.
                ddiVars.Add(new LLDataItem(String.Format("ExceedsY{0}", j), projMax > _designLimit ? "1" : "0", LlFieldType.LL_NUMERIC));
            }

            // Log design limit for chart
            chartRow = new ChartRow();
            // Two points, at January four years before the report year and at December five years
            // after it, span the whole chart and so draw the design limit as one flat line.
            year = ReportDate.Year - 4;
            chartRow.X = new DateTime(year, 1, 1);
            chartRow.Value = _designLimit;
            chartRow.Series = "Design Limit";
            designLimitChartData.Add(chartRow);

            chartRow = new ChartRow();
            year = ReportDate.Year + 5;
            chartRow.X = new DateTime(year, 12, 1);
            chartRow.Value = _designLimit;
            chartRow.Series = "Design Limit";
            designLimitChartData.Add(chartRow);

            return ddiVars;
        }

        /// <summary>
        /// Get the default design time variables
        /// </summary>
        private LLDataItemCollection GetDesignerVariables(LLDataItemCollection returnList)
        {
            // Uses today's date for both dates and fixed placeholder text for every variable that
            // GetVariables emits, so the designer knows each name without any data being computed.
            // A variable added to GetVariables needs a matching entry here. The type hints match
            // the computed set, with IncludeGraph and ExceedsY numeric and IsFlow boolean.
            returnList.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now).Substring(0, 8), LlFieldType.LL_DATE_YYYYMMDD));
            returnList.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now).Substring(0, 8), LlFieldType.LL_DATE_YYYYMMDD));

            returnList.Add(new LLDataItem("AllowComments", "tAllowComments"));
            returnList.Add(new LLDataItem("IncludeGraph", "1", LlFieldType.LL_NUMERIC));
            returnList.Add(new LLDataItem("ReportTitle", "tReportTitle"));
            returnList.Add(new LLDataItem("Facility", "tFacility"));
            returnList.Add(new LLDataItem("PageNumber", "t"));
            returnList.Add(new LLDataItem("PageOf", "t"));

            returnList.Add(new LLDataItem("FacName1", "tFacName1"));
            returnList.Add(new LLDataItem("LocName1", "tLocName1"));
            returnList.Add(new LLDataItem("ParName1", "tParName1"));
            returnList.Add(new LLDataItem("Header1", "tHeader1"));
            returnList.Add(new LLDataItem("ReportLabel", "tReportLabel"));
            returnList.Add(new LLDataItem("Decimal", "tDecimal"));
            returnList.Add(new LLDataItem("CalculationType1", "tCalculationType1"));
            returnList.Add(new LLDataItem("MaximumType", "tMaximumType"));
            returnList.Add(new LLDataItem("DesignLimit", "tDesignLimit"));
            returnList.Add(new LLDataItem("PEEDUType", "tPEEDUType"));

            returnList.Add(new LLDataItem("FacName2", "tFacName2"));
            returnList.Add(new LLDataItem("LocName2", "tLocName2"));
            returnList.Add(new LLDataItem("ParName2", "tParName2"));
            returnList.Add(new LLDataItem("Header2", "tHeader2"));
            returnList.Add(new LLDataItem("Decimal2", "tDecimal2"));
            returnList.Add(new LLDataItem("CalculationType2", "tCalculationType2"));
            returnList.Add(new LLDataItem("AdditionalUnits", "tAdditionalUnits"));

            returnList.Add(new LLDataItem("PEEDU4YearsAgo", "tPEEDU4YearsAgo"));
            returnList.Add(new LLDataItem("PEEDU3YearsAgo", "tPEEDU3YearsAgo"));
            returnList.Add(new LLDataItem("PEEDU2YearsAgo", "tPEEDU2YearsAgo"));
            returnList.Add(new LLDataItem("PEEDU1YearAgo", "tPEEDU1YearAgo"));
            returnList.Add(new LLDataItem("PEEDUThisYear", "tPEEDUThisYear"));
            returnList.Add(new LLDataItem("PEEDUNextYear", "tPEEDUNextYear"));
            returnList.Add(new LLDataItem("PEEDU2ndYear", "tPEEDU2ndYear"));
            returnList.Add(new LLDataItem("PEEDU3rdYear", "tPEEDU3rdYear"));
            returnList.Add(new LLDataItem("PEEDU4thYear", "tPEEDU4thYear"));
            returnList.Add(new LLDataItem("PEEDU5thYear", "tPEEDU5thYear"));
            returnList.Add(new LLDataItem("IndustryNextYear", "tIndustryNextYear"));
            returnList.Add(new LLDataItem("Industry2ndYear", "tIndustry2ndYear"));
            returnList.Add(new LLDataItem("Industry3rdYear", "tIndustry3rdYear"));
            returnList.Add(new LLDataItem("Industry4thYear", "tIndustry4thYear"));
            returnList.Add(new LLDataItem("Industry5thYear", "tIndustry5thYear"));

            returnList.Add(new LLDataItem("Comment", "tComment"));

            returnList.Add(new LLDataItem("IsFlow", "IsFlow", LlFieldType.LL_BOOLEAN));
            returnList.Add(new LLDataItem("Multiplier", "tMultiplier"));
            returnList.Add(new LLDataItem("ParameterUnits", "tParameterUnits"));
            
            returnList.Add(new LLDataItem("AdditionalY1", "tAdditionalY1"));
            returnList.Add(new LLDataItem("AdditionalY2", "tAdditionalY2"));
            returnList.Add(new LLDataItem("AdditionalY3", "tAdditionalY3"));
            returnList.Add(new LLDataItem("AdditionalY4", "tAdditionalY4"));
            returnList.Add(new LLDataItem("AdditionalY5", "tAdditionalY5"));
            returnList.Add(new LLDataItem("AdditionalAverage", "tAdditionalAverage"));

            returnList.Add(new LLDataItem("AvgY1", "tAvgY1"));
            returnList.Add(new LLDataItem("Max1Y1", "tMax1Y1"));
            returnList.Add(new LLDataItem("Max3Y1", "tMax3Y1"));
            returnList.Add(new LLDataItem("MaxY1", "tMaxY1"));
            returnList.Add(new LLDataItem("RatioY1", "tRatioY1"));
            returnList.Add(new LLDataItem("ParPeEduY1", "tParPeEduY1"));

            returnList.Add(new LLDataItem("AvgY2", "tAvgY2"));
            returnList.Add(new LLDataItem("Max1Y2", "tMax1Y2"));
            returnList.Add(new LLDataItem("Max3Y2", "tMax3Y2"));
            returnList.Add(new LLDataItem("MaxY2", "tMaxY2"));
            returnList.Add(new LLDataItem("RatioY2", "tRatioY2"));
            returnList.Add(new LLDataItem("ParPeEduY2", "tParPeEduY2"));

            returnList.Add(new LLDataItem("AvgY3", "tAvgY3"));
            returnList.Add(new LLDataItem("Max1Y3", "tMax1Y3"));
            returnList.Add(new LLDataItem("Max3Y3", "tMax3Y3"));
            returnList.Add(new LLDataItem("MaxY3", "tMaxY3"));
            returnList.Add(new LLDataItem("RatioY3", "tRatioY3"));
            returnList.Add(new LLDataItem("ParPeEduY3", "tParPeEduY3"));

            returnList.Add(new LLDataItem("AvgY4", "tAvgY4"));
            returnList.Add(new LLDataItem("Max1Y4", "tMax1Y4"));
            returnList.Add(new LLDataItem("Max3Y4", "tMax3Y4"));
            returnList.Add(new LLDataItem("MaxY4", "tMaxY4"));
            returnList.Add(new LLDataItem("RatioY4", "tRatioY4"));
            returnList.Add(new LLDataItem("ParPeEduY4", "tParPeEduY4"));

            returnList.Add(new LLDataItem("AvgY5", "tAvgY5"));
            returnList.Add(new LLDataItem("Max1Y5", "tMax1Y5"));
            returnList.Add(new LLDataItem("Max3Y5", "tMax3Y5"));
            returnList.Add(new LLDataItem("MaxY5", "tMaxY5"));
            returnList.Add(new LLDataItem("RatioY5", "tRatioY5"));
            returnList.Add(new LLDataItem("ParPeEduY5", "tParPeEduY5"));

            returnList.Add(new LLDataItem("FiveYrAve", "tFiveYrAve"));
            returnList.Add(new LLDataItem("ProjFactor", "tProjFactor"));
            returnList.Add(new LLDataItem("ParPeEdu5", "tParPeEdu5"));

            returnList.Add(new LLDataItem("AddlParY1", "tAddlParY1"));
            returnList.Add(new LLDataItem("PrevParY1", "tPrevParY1"));
            returnList.Add(new LLDataItem("ProjParY1", "tProjParY1"));
            returnList.Add(new LLDataItem("ProjMaxY1", "tProjMaxY1"));
            returnList.Add(new LLDataItem("ExceedsY1", "tExceedsY1", LlFieldType.LL_NUMERIC));

            returnList.Add(new LLDataItem("AddlParY2", "tAddlParY2"));
            returnList.Add(new LLDataItem("PrevParY2", "tPrevParY2"));
            returnList.Add(new LLDataItem("ProjParY2", "tProjParY2"));
            returnList.Add(new LLDataItem("ProjMaxY2", "tProjMaxY2"));
            returnList.Add(new LLDataItem("ExceedsY2", "tExceedsY2", LlFieldType.LL_NUMERIC));

            returnList.Add(new LLDataItem("AddlParY3", "tAddlParY3"));
            returnList.Add(new LLDataItem("PrevParY3", "tPrevParY3"));
            returnList.Add(new LLDataItem("ProjParY3", "tProjParY3"));
            returnList.Add(new LLDataItem("ProjMaxY3", "tProjMaxY3"));
            returnList.Add(new LLDataItem("ExceedsY3", "tExceedsY3", LlFieldType.LL_NUMERIC));

            returnList.Add(new LLDataItem("AddlParY4", "tAddlParY4"));
            returnList.Add(new LLDataItem("PrevParY4", "tPrevParY4"));
            returnList.Add(new LLDataItem("ProjParY4", "tProjParY4"));
            returnList.Add(new LLDataItem("ProjMaxY4", "tProjMaxY4"));
            returnList.Add(new LLDataItem("ExceedsY4", "tExceedsY4", LlFieldType.LL_NUMERIC));

            returnList.Add(new LLDataItem("AddlParY5", "tAddlParY5"));
            returnList.Add(new LLDataItem("PrevParY5", "tPrevParY5"));
            returnList.Add(new LLDataItem("ProjParY5", "tProjParY5"));
            returnList.Add(new LLDataItem("ProjMaxY5", "tProjMaxY5"));
            returnList.Add(new LLDataItem("ExceedsY5", "tExceedsY5", LlFieldType.LL_NUMERIC));

            return returnList;
        }

        /// <summary>
        /// Returns one table row, where ResultY1 to ResultY5 are month Position of each of the five
        /// historical years. int.MinValue returns the same names with empty values for the
        /// designer. Any other Position must lie between 0 and 11, and GetVariables must have
        /// filled _listResults first.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection llDataItemCollection = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            for (int i = 0; i < 5; i++)
            {
                if (Position == int.MinValue)
                {
                    llDataItemCollection.Add(new LLDataItem(string.Format("ResultY{0}", i + 1), ""));
                }
                else
                {
                    // Decimal places are set on the stored value before formatting, so the text
                    // follows the decimals of the latest GetVariables run.
                    _listResults[i][Position].DecimalPlaces = _listResultsDecimals;
                    llDataItemCollection.Add(new LLDataItem(string.Format("ResultY{0}", i + 1), _listResults[i][Position].ToString()));
                }
            }

            return llDataItemCollection;
        }

        /// <summary>
        /// Turns the stored chart lists into chart rows, one collection per point holding its date,
        /// value and series name, in the order monthly, yearly average, yearly maximum, projected
        /// average, projected maximum and design limit. int.MinValue returns one blank collection
        /// that defines the three chart fields for the designer. Any other Position returns every
        /// stored point and is not otherwise used. One GetVariables run yields 60 + 5 + 5 + 60 + 5
        /// + 2 = 137 rows.
        /// </summary>
        public List<LLDataItemCollection> GetChartFields(DateTime ReportDate, int Position)
        {
            List<LLDataItemCollection> chartFields = new List<LLDataItemCollection>();

            if (Position == int.MinValue)
            {
                // Blank definitions that give the designer the names and types of the three chart
                // fields.
                LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.ChartFields);
                collection.Add(new LLDataItem("Chart.X", "", LlFieldType.LL_DATE_YYYYMMDD));
                collection.Add(new LLDataItem("Chart.Value", "", LlFieldType.LL_NUMERIC));
                collection.Add(new LLDataItem("Chart.Series", ""));
                chartFields.Add(collection);
            }
            else
            {
                // monthly value chart data
                foreach (ChartRow chartRow in this.monthlyChartData)
                {
                    LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.ChartFields);
                    // Dates keep the first eight characters of the formatted timestamp, matching
                    // the LL_DATE_YYYYMMDD type used in the designer definition.
                    collection.Add(new LLDataItem("Chart.X", DateTimeEx.ToYYYYMMDDHHMM(chartRow.X).Substring(0, 8), LlFieldType.LL_DATE_YYYYMMDD));
                    collection.Add(new LLDataItem("Chart.Value", chartRow.Value.Value.ToString(), LlFieldType.LL_NUMERIC));
                    collection.Add(new LLDataItem("Chart.Series", chartRow.Series));
                    chartFields.Add(collection);
                }

                // yearly avg values
                foreach (ChartRow chartRow in this.yearlyAvgChartData)
                {
                    LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.ChartFields);
                    collection.Add(new LLDataItem("Chart.X", DateTimeEx.ToYYYYMMDDHHMM(chartRow.X).Substring(0, 8), LlFieldType.LL_DATE_YYYYMMDD));
                    collection.Add(new LLDataItem("Chart.Value", chartRow.Value.Value.ToString(), LlFieldType.LL_NUMERIC));
                    collection.Add(new LLDataItem("Chart.Series", chartRow.Series));
                    chartFields.Add(collection);
                }

                // yearly max values
                foreach (ChartRow chartRow in this.yearlyMaxChartData)
                {
                    LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.ChartFields);
                    collection.Add(new LLDataItem("Chart.X", DateTimeEx.ToYYYYMMDDHHMM(chartRow.X).Substring(0, 8), LlFieldType.LL_DATE_YYYYMMDD));
                    collection.Add(new LLDataItem("Chart.Value", chartRow.Value.Value.ToString(), LlFieldType.LL_NUMERIC));
                    collection.Add(new LLDataItem("Chart.Series", chartRow.Series));
                    chartFields.Add(collection);
                }

                // projected avg values
                foreach (ChartRow chartRow in this.projectedAvgChartData)
                {
                    LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.ChartFields);
                    collection.Add(new LLDataItem("Chart.X", DateTimeEx.ToYYYYMMDDHHMM(chartRow.X).Substring(0, 8), LlFieldType.LL_DATE_YYYYMMDD));
                    collection.Add(new LLDataItem("Chart.Value", chartRow.Value.Value.ToString(), LlFieldType.LL_NUMERIC));
                    collection.Add(new LLDataItem("Chart.Series", chartRow.Series));
                    chartFields.Add(collection);
                }

                // projected max values
                foreach (ChartRow chartRow in this.projectedMaxChartData)
                {
                    LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.ChartFields);
                    collection.Add(new LLDataItem("Chart.X", DateTimeEx.ToYYYYMMDDHHMM(chartRow.X).Substring(0, 8), LlFieldType.LL_DATE_YYYYMMDD));
                    collection.Add(new LLDataItem("Chart.Value", chartRow.Value.Value.ToString(), LlFieldType.LL_NUMERIC));
                    collection.Add(new LLDataItem("Chart.Series", chartRow.Series));
                    chartFields.Add(collection);
                }

                // design limit
                foreach (ChartRow chartRow in this.designLimitChartData)
                {
                    LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.ChartFields);
                    collection.Add(new LLDataItem("Chart.X", DateTimeEx.ToYYYYMMDDHHMM(chartRow.X).Substring(0, 8), LlFieldType.LL_DATE_YYYYMMDD));
                    collection.Add(new LLDataItem("Chart.Value", chartRow.Value.Value.ToString(), LlFieldType.LL_NUMERIC));
                    collection.Add(new LLDataItem("Chart.Series", chartRow.Series));
                    chartFields.Add(collection);
                }
            }

            return chartFields;
        }

        #region Version Conversions

        /// <summary>
        /// Fills the current report source from an older record collection. Each element that
        /// exists in the source and has a matching record name in OldReportSource is overwritten
        /// with the old value, while elements without a matching record keep their current text.
        /// The return value is true in every case.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool retVal = true;

            // General Properties
            XmlNode currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // Each block is skipped entirely when its node is absent from the current source.
            if (currentNode != null)
            {
                XmlNode nChild = currentNode.SelectSingleNode("PageSizePercent");
                if (nChild != null && OldReportSource.ContainsName("tPercent"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                nChild = currentNode.SelectSingleNode("PageXOffset");
                if (nChild != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                nChild = currentNode.SelectSingleNode("PageYOffset");
                if (nChild != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }

                nChild = currentNode.SelectSingleNode("AllowComments");
                if (nChild != null && OldReportSource.ContainsName("tRemark_"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                }

                nChild = currentNode.SelectSingleNode("IncludeGraph");
                if (nChild != null && OldReportSource.ContainsName("nGraph"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("nGraph").Value;
                }

                nChild = currentNode.SelectSingleNode("PageNumber");
                if (nChild != null && OldReportSource.ContainsName("tPageNum"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tPageNum").Value;
                }

                nChild = currentNode.SelectSingleNode("PageOf");
                if (nChild != null && OldReportSource.ContainsName("tOfPageNum"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tOfPageNum").Value;
                }

                nChild = currentNode.SelectSingleNode("ReportTitle");
                if (nChild != null && OldReportSource.ContainsName("tTitle"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tTitle").Value;
                }

                nChild = currentNode.SelectSingleNode("Facility");
                if (nChild != null && OldReportSource.ContainsName("tFacility"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }

                nChild = currentNode.SelectSingleNode("TreatLessThanAs");
                if (nChild != null && OldReportSource.ContainsName("_LTType"))
                {
                    // The old less-than code is mapped through GetGenericMethod to the stored
                    // text: Zero to 0, Half to 1, Value to 3, Blank to 4, and anything else to 0.
                    // GetVariables later looks this text up in ReportLessThanType.
                    switch (ReportHelpers.GetGenericMethod(OldReportSource.GetRecByName("_LTType").Value))
                    {
                        case TypedData.GenericMethod.Zero:
                            nChild.InnerText = "0";
                            break;
                        case TypedData.GenericMethod.Half:
                            nChild.InnerText = "1";
                            break;
                        case TypedData.GenericMethod.Value:
                            nChild.InnerText = "3";
                            break;
                        case TypedData.GenericMethod.Blank:
                            nChild.InnerText = "4";
                            break;
                        default:
                            nChild.InnerText = "0";
                            break;
                    }
                }
            }

            // Parameter
            currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/Parameter");
            if (currentNode != null)
            {
                // Location and parameter come from the old tLocation1 and tParameter1 records and
                // the facility from FacName; a full FLP is built only when all three are
                // non-empty.
                string addlLocation = "";
                string addlParameter = "";
                if (OldReportSource.ContainsName("tLocation1"))
                {
                    addlLocation = OldReportSource.GetRecByName("tLocation1").Value;
                }
                if (OldReportSource.ContainsName("tParameter1"))
                {
                    addlParameter = OldReportSource.GetRecByName("tParameter1").Value;
                }

                FLP source = new FLP();
                if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(addlLocation) && !String.IsNullOrEmpty(addlParameter))
                {
                    source = new FLP(FacName, addlLocation, addlParameter);
                }

                // FacName, LocName and ParName are overwritten with source's names even when
                // source is the default FLP built because one of the three inputs was empty.
                XmlNode nChild = currentNode.SelectSingleNode("FacName");
                if (nChild != null)
                {
                    nChild.InnerText = source.FacName;
                }

                nChild = currentNode.SelectSingleNode("LocName");
                if (nChild != null)
                {
                    nChild.InnerText = source.LocName;
                }

                nChild = currentNode.SelectSingleNode("ParName");
                if (nChild != null)
                {
                    nChild.InnerText = source.ParName;
                }

                nChild = currentNode.SelectSingleNode("Header");
                if (nChild != null && OldReportSource.ContainsName("tHeader1"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tHeader1").Value;
                }

                nChild = currentNode.SelectSingleNode("ReportLabel");
                if (nChild != null && OldReportSource.ContainsName("tAbbrev"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tAbbrev").Value;
                }

                nChild = currentNode.SelectSingleNode("Decimal");
                if (nChild != null && OldReportSource.ContainsName("tFormat1"))
                {
                    // Only digits and dots of the old format text are kept and written as the
                    // decimals, and an empty old value becomes 0. GetVariables later parses this
                    // with int.TryParse, so text that is not a plain integer is read as 0 decimals
                    // there.
                    string value = OldReportSource.GetRecByName("tFormat1").Value;
                    if (!String.IsNullOrEmpty(value))
                    {
                        value = StringEx.RemoveAllExcept(value, "0123456789.".ToCharArray());
                        nChild.InnerText = value;
                    }
                    else
                    {
                        nChild.InnerText = "0";
                    }
                }

                nChild = currentNode.SelectSingleNode("CalculationType");
                if (nChild != null && OldReportSource.ContainsName("tCalcType1"))
                {
                    // The old calculation text is copied unchanged; GetVariables matches it
                    // against CalculationType, and unmatched text falls back to the first formula.
                    nChild.InnerText = OldReportSource.GetRecByName("tCalcType1").Value;
                }

                nChild = currentNode.SelectSingleNode("MaximumType");
                if (nChild != null && OldReportSource.ContainsName("tMaxType"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tMaxType").Value;
                }

                nChild = currentNode.SelectSingleNode("DesignLimit");
                if (nChild != null && OldReportSource.ContainsName("tDesign"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tDesign").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDUType");
                if (nChild != null && OldReportSource.ContainsName("tPE_EDU"))
                {
                    // Only the exact old value 1 becomes EDU; any other value becomes PE.
                    if (String.Compare(OldReportSource.GetRecByName("tPE_EDU").Value, "1") == 0)
                    {
                        nChild.InnerText = "EDU";
                    }
                    else
                    {
                        nChild.InnerText = "PE";
                    }
                }
            }

            // Additional Parameter
            currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/AdditionalParameter");
            if (currentNode != null)
            {
                // Same FLP rule as for the primary parameter, using tLocation2 and tParameter2.
                string addlLocation = "";
                string addlParameter = "";
                if (OldReportSource.ContainsName("tLocation2"))
                {
                    addlLocation = OldReportSource.GetRecByName("tLocation2").Value;
                }
                if (OldReportSource.ContainsName("tParameter2"))
                {
                    addlParameter = OldReportSource.GetRecByName("tParameter2").Value;
                }

                FLP source = new FLP();
                if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(addlLocation) && !String.IsNullOrEmpty(addlParameter))
                {
                    source = new FLP(FacName, addlLocation, addlParameter);
                }

                XmlNode nChild = currentNode.SelectSingleNode("FacName");
                if (nChild != null)
                {
                    nChild.InnerText = source.FacName;
                }

                nChild = currentNode.SelectSingleNode("LocName");
                if (nChild != null)
                {
                    nChild.InnerText = source.LocName;
                }

                nChild = currentNode.SelectSingleNode("ParName");
                if (nChild != null)
                {
                    nChild.InnerText = source.ParName;
                }

                nChild = currentNode.SelectSingleNode("Header");
                if (nChild != null && OldReportSource.ContainsName("tHeader2"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tHeader2").Value;
                }

                nChild = currentNode.SelectSingleNode("CalculationType");
                if (nChild != null && OldReportSource.ContainsName("tCalcType2"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tCalcType2").Value;
                }

                // Same decimals conversion as for the primary parameter.
                nChild = currentNode.SelectSingleNode("Decimal");
                if (nChild != null && OldReportSource.ContainsName("tFormat2"))
                {
                    string value = OldReportSource.GetRecByName("tFormat2").Value;
                    if (!String.IsNullOrEmpty(value))
                    {
                        value = StringEx.RemoveAllExcept(value, "0123456789.".ToCharArray());
                        nChild.InnerText = value;
                    }
                    else
                    {
                        nChild.InnerText = "0";
                    }
                }
            }

            // PE/EDU
            currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/PEEDU");
            if (currentNode != null)
            {
                // Old tEdu1 to tEdu5 fill the five historical figures, oldest first. tEduAdd1 to
                // tEduAdd5 fill the future PE/EDU additions and tIndAdd1 to tIndAdd5 the industry
                // additions.
                XmlNode nChild = currentNode.SelectSingleNode("PEEDU4YearsAgo");
                if (nChild != null && OldReportSource.ContainsName("tEdu1"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEdu1").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDU3YearsAgo");
                if (nChild != null && OldReportSource.ContainsName("tEdu2"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEdu2").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDU2YearsAgo");
                if (nChild != null && OldReportSource.ContainsName("tEdu3"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEdu3").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDU1YearAgo");
                if (nChild != null && OldReportSource.ContainsName("tEdu4"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEdu4").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDUThisYear");
                if (nChild != null && OldReportSource.ContainsName("tEdu5"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEdu5").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDUNextYear");
                if (nChild != null && OldReportSource.ContainsName("tEduAdd1"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEduAdd1").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDU2ndYear");
                if (nChild != null && OldReportSource.ContainsName("tEduAdd2"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEduAdd2").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDU3rdYear");
                if (nChild != null && OldReportSource.ContainsName("tEduAdd3"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEduAdd3").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDU4thYear");
                if (nChild != null && OldReportSource.ContainsName("tEduAdd4"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEduAdd4").Value;
                }

                nChild = currentNode.SelectSingleNode("PEEDU5thYear");
                if (nChild != null && OldReportSource.ContainsName("tEduAdd5"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tEduAdd5").Value;
                }

                nChild = currentNode.SelectSingleNode("IndustryNextYear");
                if (nChild != null && OldReportSource.ContainsName("tIndAdd1"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tIndAdd1").Value;
                }

                nChild = currentNode.SelectSingleNode("Industry2ndYear");
                if (nChild != null && OldReportSource.ContainsName("tIndAdd2"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tIndAdd2").Value;
                }

                nChild = currentNode.SelectSingleNode("Industry3rdYear");
                if (nChild != null && OldReportSource.ContainsName("tIndAdd3"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tIndAdd3").Value;
                }

                nChild = currentNode.SelectSingleNode("Industry4thYear");
                if (nChild != null && OldReportSource.ContainsName("tIndAdd4"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tIndAdd4").Value;
                }

                nChild = currentNode.SelectSingleNode("Industry5thYear");
                if (nChild != null && OldReportSource.ContainsName("tIndAdd5"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tIndAdd5").Value;
                }
            }

            // Comments
            currentNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (currentNode != null)
            {
                // Copies the old remark into the comment; whether it prints still depends on
                // AllowComments, which is converted from tRemark_.
                XmlNode nChild = currentNode.SelectSingleNode("Comment");
                if (nChild != null && OldReportSource.ContainsName("tRemark"))
                {
                    nChild.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                }
            }

            return retVal;
        }

        #endregion Version Conversions

        /// <summary>
        /// Returns one comment verification form built over the map, matching VerifyFormsCount of
        /// 1.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form> { new frmVerifyComments(Map) };
        }
    }
}
