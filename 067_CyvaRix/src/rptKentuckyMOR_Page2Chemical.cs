/*
 * Builds and fills one monthly report page of fourteen daily columns (C1 to C14) for the List &
 * Label engine, with page layout and header values stored in an XML report source.
 * GetNewReportSource creates that XML skeleton, and ConvertReport can fill it from an older record
 * collection. GenerateData reads the configured names and loads one daily TypedDataArray per
 * column into the shared tda field, plus a separate flow series in tdaFlow. Each even column is
 * computed from the odd column before it and the flow series. GetVariables and GetFields then
 * format tda into engine variables and per-day field rows, so GenerateData must run first for the
 * same month, as DesignReport and GetReportMap both do.
 */
namespace CyvaRix
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using combit.ListLabel20;
    using static ZendeLia.dataData;
    using static ZendeLia.dataFormula;
    using ZendeLia;
    using CyvaRix.Properties;
    using static ZendeLia.TypedData;
    /// <summary>
    /// Report page whose seven odd columns read stored daily data and whose seven even columns are
    /// derived; setup forms, tooltips and navigation regions all refer to the same C1 to C14 nodes.
    /// </summary>
    public class rptKentuckyMOR_Page2Chemical : baseReport
    {
        #region Constructors

        public rptKentuckyMOR_Page2Chemical() : base()
        {
        }

        public rptKentuckyMOR_Page2Chemical(bool InitListLabel) : base(InitListLabel)
        {
        }

        #endregion Constructors
        #region Overridden Properties

        public override string ReportState => "KY";

        public override string ReportDesc => "Kentucky MOR Page 2 Chemicals";

        public override string ReportGroup => "";

        public override string ReportEditor => "rptKentuckyMOR_Page2Chemical.dll";

        /// <summary>
        /// The enum value is boxed because the base property is typed as object.
        /// </summary>
        public override object ReportType => (object) ReportTypeWater.Kentucky_MOR_Page2Chemical;

        public override int ReleaseNum => 2500;

        public override bool IsCustom => false;

        public override bool IsListStyle => false;

        /// <summary>
        /// The 300 by 400 size is the coordinate space used by the rectangles in
        /// GetNavigationRegions.
        /// </summary>
        public override Size NavImageSize => new(300, 400);

        public override byte[] GuidanceResource => Resources.Guidance;

        public override Image NavImageResource => Resources.NavImage;

        #endregion Overridden Properties
        #region Overridden Methods

        /// <summary>
        /// Returns nine setup forms, whose type names match the keys used by GetNavigationRegions
        /// and the cases in GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmColumnGeneral1(),
                new frmColumnGeneral2(),
                new frmColumnGeneral3(),
                new frmColumnGeneral4(),
                new frmColumnGeneral5(),
                new frmColumnGeneral6(),
                new frmColumnGeneral7()
            };
        }

        /// <summary>
        /// Maps each setup form name to clickable areas on the navigation image, one rectangle per
        /// form, each given by two points.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Although named OffsetY, this value is added to every x coordinate, so each region
            // sits 50 pixels right of its literal numbers; for example, frmColumnGeneral1 spans x
            // 69 to 108 and y 88 to 340.
            int OffsetY = 50;
            var results = new Dictionary<string, Rectangle[]>();
            results.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(174 + OffsetY, 48), new Point(291 + OffsetY, 82)) });   // Page 1
            results.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(19 + OffsetY, 88), new Point(58 + OffsetY, 340)) });
            results.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(58 + OffsetY, 111), new Point(98 + OffsetY, 340)) });
            results.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(98 + OffsetY, 111), new Point(137 + OffsetY, 340)) });
            results.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(137 + OffsetY, 88), new Point(175 + OffsetY, 340)) });
            results.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(175 + OffsetY, 111), new Point(214 + OffsetY, 340)) });
            results.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(214 + OffsetY, 88), new Point(253 + OffsetY, 340)) });
            results.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(253 + OffsetY, 88), new Point(291 + OffsetY, 340)) });
            // The general properties region covers nearly the whole image and overlaps every other
            // region.
            results.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + OffsetY, 1), new Point(299 + OffsetY, 399)) });

            return results;
        }
        /// <summary>
        /// Builds hover text as a title for the page, followed by a second line naming the data
        /// source of that page's column.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            String result = PageName;
            // Each column page maps to an odd column number (1, 3, ... 13), because only odd
            // columns hold a configured source; it stays 0 for the two general pages and for
            // unknown names, which skips the lookup below.
            int ColNum = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    result = "General Properties";
                    break;
                case "frmGeneralInformation":
                    result = "General Information";
                    break;
                case "frmColumnGeneral1":
                    result = "Disinfectant";
                    ColNum = 1;
                    break;
                case "frmColumnGeneral2":
                    result = "Fluoride";
                    ColNum = 3;
                    break;
                case "frmColumnGeneral3":
                    result = "Carbon";
                    ColNum = 5;
                    break;
                case "frmColumnGeneral4":
                    result = "pH Adjustment, Post";
                    ColNum = 7;
                    break;
                case "frmColumnGeneral5":
                    result = "KMnO4";
                    ColNum = 9;
                    break;
                case "frmColumnGeneral6":
                    result = "Corrosion Inhibitor";
                    ColNum = 11;
                    break;
                case "frmColumnGeneral7":
                    result = "[User Defined]";
                    ColNum = 13;
                    break;
            }
            // For example, frmColumnGeneral3 reads node C5 and yields "Carbon" plus the FLP text
            // of C5's facility, location and parameter names.
            if (ReportSource != null && ColNum > 0)
            {
                var col_node = ReportSource.SelectSingleNode("CyvaRix/Data/C" + ColNum.ToString());
                if (col_node != null)
                {
                    var fac_node = col_node.SelectSingleNode("FacName");
                    var loc_node = col_node.SelectSingleNode("LocName");
                    var par_node = col_node.SelectSingleNode("ParName");
                    if (fac_node != null && loc_node != null && par_node != null)
                    {
                        // A missing name node, a missing column node or a whitespace-only FLP
                        // string all give the same "[blank]" second line.
                        var flName = new FLP(fac_node.InnerText, loc_node.InnerText, par_node.InnerText).ToString();
                        if (!String.IsNullOrWhiteSpace(flName))
                        {
                            result += "\n" + flName;
                        }
                        else
                        {
                            result += "\n[blank]";
                        }
                    }
                    else
                    {
                        result += "\n[blank]";
                    }
                }
                else
                {
                    result += "\n[blank]";
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the default report source; every path here is one that GenerateData,
        /// GetVariables, GetFields and ConvertReport later read or write.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument NewDocument = new XmlDocument();

            // Create CyvaRix section, which includes nested Properties and Data sections
            XmlNode ZendeLiaNode = NewDocument.CreateElement("CyvaRix");

            // Create Properties section
            XmlNode node = NewDocument.CreateElement("Properties");
            // The Properties section records the report description, release number, editor and
            // template file name for this report type.
            XmlNode subNode = NewDocument.CreateElement("ReportType");
            subNode.InnerText = ReportDesc;
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("ReleaseNumber");
            subNode.InnerText = ReleaseNum.ToString();
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("Editor");
            subNode.InnerText = ReportEditor;
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("Template");
            subNode.InnerText = "rptKentuckyMOR_Page2Chemical.lst";
            node.AppendChild(subNode);
            ZendeLiaNode.AppendChild(node);

            // Create Data section
            XmlNode DataNode = NewDocument.CreateElement("Data");
            node = NewDocument.CreateElement("GeneralProperties");
            subNode = NewDocument.CreateElement("LessThanType");
            // This text is parsed by ReportHelpers.GetGenericMethod in GenerateData and
            // GetVariables.
            subNode.InnerText = "0x0FFF0F3F";
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("PageSizePercent");
            subNode.InnerText = "100";
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("PageXOffset");
            subNode.InnerText = "0";
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("PageYOffset");
            subNode.InnerText = "0";
            node.AppendChild(subNode);
            // The flow names start empty; ConvertReport can fill them, and GenerateData loads the
            // tdaFlow series from them.
            subNode = NewDocument.CreateElement("FlowFacName");
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("FlowLocName");
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("FlowParName");
            node.AppendChild(subNode);
            DataNode.AppendChild(node);
            node = NewDocument.CreateElement("GeneralInformation");
            // PWSID and PlantID start empty, while NumPage and NumPageOf default to page 2 of 11.
            subNode = NewDocument.CreateElement("PWSID");
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("PlantID");
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("NumPage");
            subNode.InnerText = "2";
            node.AppendChild(subNode);
            subNode = NewDocument.CreateElement("NumPageOf");
            subNode.InnerText = "11";
            node.AppendChild(subNode);
            DataNode.AppendChild(node);
            // All fourteen column nodes must exist, because GenerateData reads their name nodes
            // without a null check and would throw on a missing one.
            for (int i = 1; i <= 14; ++i)
            {
                node = NewDocument.CreateElement(String.Format("C{0}", i));
                subNode = NewDocument.CreateElement("FacName");
                node.AppendChild(subNode);
                subNode = NewDocument.CreateElement("LocName");
                node.AppendChild(subNode);
                subNode = NewDocument.CreateElement("ParName");
                node.AppendChild(subNode);
                // Decimal is the number of decimal places used when formatting that column's daily
                // values, average and total.
                subNode = NewDocument.CreateElement("Decimal");
                subNode.InnerText = "1";
                node.AppendChild(subNode);
                // Only odd columns get Header1 and Header2; GetVariables reads headers and totals
                // for the same odd set.
                switch (i)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 9:
                    case 11:
                    case 13:
                        subNode = NewDocument.CreateElement("Header1");
                        node.AppendChild(subNode);
                        subNode = NewDocument.CreateElement("Header2");
                        node.AppendChild(subNode);
                        break;
                }
                DataNode.AppendChild(node);
            }
            ZendeLiaNode.AppendChild(DataNode);
            NewDocument.AppendChild(ZendeLiaNode);
            return NewDocument;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on this report's template, supplying current-month
        /// data so the designer has variables and fields to show.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (this.ReportSource != null)
            {
                // The template is expected in an "lst" folder beside the executable, under the
                // name returned by GetTemplate.
                var listPath = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), this.GetTemplate());
                if (File.Exists(listPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Data is generated for the current month, and GetFields is called with
                        // Position 0, which gives a single sample row with "0" in every column.
                        GenerateData(DateTime.Today.FirstOfMonth());
                        var vars = GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);
                        AddVariablesToLL(vars, this.LL);
                        var fields = GetFields(DateTime.Today.FirstOfMonth(), 0);
                        AddFieldsToLL(fields, this.LL);

                        ((ListLabel)this.LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, listPath);

                        // The cursor is reset in both the success path and the catch block,
                        // because the finally block only cleans up files.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // When the user aborts inside the designer, the engine is told to abort
                        // printing, and no error dialog is shown.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)this.LL).Core.LlPrintAbort();
                        }

                        // User aborts, licence violations and missing native entry points are
                        // handled quietly; any other exception is shown with the template path
                        // written using forward slashes.
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, listPath.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Removes the side files that share the template's base name; File.Delete
                        // does not throw when a file is absent, so this also runs after a failure.
                        File.Delete(Path.ChangeExtension(listPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(listPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(listPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(listPath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user;
                    // nothing is generated.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, listPath));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", listPath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Produces a print map of the variables and exactly 31 field rows for one month; with no
        /// report source, the map is returned empty.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {

            var rm = new ReportMap(base.ReportName);

            if (this.ReportSource != null)
            {
                // A default date means "this month and today"; any other ReportDate is moved to
                // the first of its month, so later day lookups match the whole month.
                ReportDate = ReportDate == default(DateTime) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    string ListPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    rm.SetLSTPath(ListPath);
                    // GenerateData must run before the variables and rows are read, because both
                    // come from the tda arrays it fills.
                    GenerateData(ReportDate);

                    // Add variables to map
                    rm.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Add field rows to map
                    for (var day = 1; day <= 31; day++)
                    {
                        // Days past the month's end get Position -1 rows of empty strings, so a
                        // 28-day month still produces 31 rows, with rows 29 to 31 blank.
                        if (day > ReportDate.LengthOfMonth())
                        {
                            rm.AddFieldsRow(this.GetFields(ReportDate, -1));
                        }
                        else
                        {
                            rm.AddFieldsRow(this.GetFields(ReportDate, day));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is only logged; the caller still receives the map with whatever
                    // was added before the exception.
                    ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page2Chemical::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return rm;
        }

        /// <summary>
        /// Loads the flow series and all fourteen column series for the month of ReportDate into
        /// tdaFlow and tda, replacing any earlier arrays.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            // Get Flow report source
            string FacName = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/FlowFacName").InnerText;
            string LocName = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/FlowLocName").InnerText;
            string ParName = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/FlowParName").InnerText;
            // The LessThanType node text selects the GenericMethod passed into every Context built
            // here.
            GenericMethod lessThanType = ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
            Context context = new Context(FacName, LocName, ParName, ReportDate, lessThanType);
            // This value is the day after ReportDate.LastOfMonth(), and it is set as PriorTo on
            // each loaded series.
            DateTime monthStart = ReportDate.LastOfMonth().AddDays(1);
            context.PriorTo = monthStart;
            // The flow series is loaded daily and used only as the divisor input for the even
            // columns.
            this.tdaFlow = new TypedDataArray(Range.Daily, context, false, false);

            // Get C1-C14 report source
            tda = new TypedDataArray[14];

            // Ascending order matters: each even column reads tda[i - 2], the odd column filled in
            // the previous iteration.
            for (int i = 1; i <= 14; ++i)
            {
                FacName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
                LocName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
                ParName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;
                context = new Context(FacName, LocName, ParName, ReportDate, lessThanType);
                switch (i)
                {
                    // Even columns are not loaded from storage; they are computed day by day, so
                    // each holds one entry per day of the month.
                    case 2:
                    case 4:
                    case 6:
                    case 8:
                    case 10:
                    case 12:
                    case 14:
                        this.tda[i - 1] = new TypedDataArray();
                        for (int day = 1; day <= ReportDate.LengthOfMonth(); ++day)
                        {
                            TypedData dosage = TypedData.Blank;
                            TypedData flow = TypedData.Blank;
                            // FirstOrDefault can return null when no entry has that day, which is
                            // why both values are null-checked below.
                            if (tdaFlow.Count > 0)
                            {
                                dosage = this.tdaFlow.FirstOrDefault(x => x.Source.DateTime.Day == day);
                            }
                            if (tda[i - 2].Count > 0)
                            {
                                flow = tda[i - 2].FirstOrDefault(x => x.Source.DateTime.Day == day);
                            }
                            var thisDay = new DateTime(ReportDate.Year, ReportDate.Month, day);
                            // A result is produced only when both values exist and are non-blank
                            // and the flow-series value is non-zero, which avoids division by
                            // zero.
                            if (dosage != null && !dosage.IsBlank() && dosage.Value != 0 && flow != null && !flow.IsBlank())
                            {
                                // The preceding column's value is divided by the flow-series value
                                // over 1,000,000, times 8.34; for example, 50 and 2,000,000 give
                                // 50 / (2 × 8.34) ≈ 2.998.
                                var calcPPD = new TypedData(flow.Value / (dosage.Value/1000000 * 8.34));
                                calcPPD.Source.DateTime = thisDay;
                                this.tda[i-1].Add(calcPPD);
                            }
                            else
                            {
                                // Blank days still get an entry dated to that day, so GetFields
                                // finds a blank rather than nothing.
                                var calcBlank = Blank;
                                calcBlank.Source.DateTime = thisDay;
                                this.tda[i - 1].Add(calcBlank);
                            }
                        }
                        break;
                    // Odd columns load their configured source directly, limited by the same
                    // PriorTo as the flow series.
                    default:
                        context.PriorTo = monthStart;
                        this.tda[i - 1] = new TypedDataArray(Range.Daily, context, false, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the report-wide variables: dates, page information, each column's names and
        /// average, and the headers and totals of the odd columns.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            DateTime monthStart = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // ToYYYYMMDDHHMM output is cut to its first eight characters, dropping the time part;
            // the report date is always the first of its month.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(monthStart).Substring(0, 8), LlFieldType.Date));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date));

            // SelectNodeTextOrReportError is used here, so a missing node goes through that helper
            // instead of failing on a null node.
            variables.Add(new LLDataItem("PWSID", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
            variables.Add(new LLDataItem("PlantID", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantID")));
            variables.Add(new LLDataItem("NumPage", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            variables.Add(new LLDataItem("NumPageOf", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            // Reads tda[i - 1] for every column, so GenerateData must already have run, or the
            // elements are still null.
            for (int i = 1; i <= 14; ++i)
            {
                string FacName = this.ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/FacName", i));
                string LocName = this.ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/LocName", i));
                string ParName = this.ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/ParName", i));

                string Decimal = this.ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Decimal", i));
                var lessThanType = ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                variables.Add(new LLDataItem(String.Format("C{0}.FacName", i), FacName));
                variables.Add(new LLDataItem(String.Format("C{0}.LocName", i), LocName));
                variables.Add(new LLDataItem(String.Format("C{0}.ParName", i), ParName));

                int Dec;
                // A Decimal value that is not an integer, including empty text, falls back to 0
                // places.
                if (!int.TryParse(Decimal, out Dec))
                {
                    Dec = 0;
                }

                // A blank average becomes an empty string rather than formatted text.
                TypedData avg = tda[i - 1].Avg();
                avg.DecimalPlaces = Dec;

                variables.Add(new LLDataItem(String.Format("C{0}.Avg", i), avg.IsBlank() ? "" : avg.ToString()));

                // Only odd columns carry headers and a monthly total; even columns, being computed
                // ratios, get an average only.
                switch (i)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 9:
                    case 11:
                    case 13:
                        variables.Add(new LLDataItem(String.Format("C{0}.Header1", i), this.ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Header1", i))));
                        variables.Add(new LLDataItem(String.Format("C{0}.Header2", i), this.ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Header2", i))));

                        TypedData summation = tda[i - 1].Sum();
                        summation.DecimalPlaces = Dec;
                        variables.Add(new LLDataItem(String.Format("C{0}.Total", i), summation.IsBlank() ? "" : summation.ToString()));

                        break;
                }
            }

            return variables;
        }

        /// <summary>
        /// Returns one row with a C{n}.Daily field per column: Position -1 gives empty strings, 0
        /// gives "0" samples, and any other value is a day of the month.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // GetReportMap uses -1 for padding rows past the month's end.
            if (Position == -1)
            {
                for (int i = 1; i <= 14; ++i)
                {
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), ""));
                }
            }
            else if (Position == 0)
            {
                // DesignReport uses this sample row so the designer sees a value in each field.
                for (int i = 1; i <= 14; ++i)
                {
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), "0"));
                }
            }
            else
            {
                // Position must be a valid day of ReportDate's month, or the DateTime constructor
                // throws ArgumentOutOfRangeException.
                DateTime thisDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int i = 1; i <= 14; ++i)
                {
                    int Dec;
                    if (!int.TryParse(this.ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Decimal", i)), out Dec))
                    {
                        Dec = 0;
                    }

                    // Matching is by day number only, which relies on tda holding just the one
                    // month that GenerateData loaded.
                    var answer = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (answer != null)
                    {
                        // This sets DecimalPlaces on the stored TypedData itself, not on a copy
                        // made here.
                        answer.DecimalPlaces = Dec;
                        fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), answer.IsBlank() ? string.Empty : answer.ToString()));
                    }
                    else
                    {
                        fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), string.Empty));
                    }
                }
            }

            return fields;
        }

        /// <summary>
        /// Copies settings from an older record collection into the nodes of the already loaded
        /// ReportSource; only nodes that already exist are written, and the method always returns
        /// true.
        /// </summary>
        public override bool ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            // The result is never set to false anywhere below.
            Boolean result = true;

            // Transfer Properties
            XmlNode GenProps = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (GenProps != null)
            {
                XmlNode subNode = GenProps.SelectSingleNode("LessThanType");
                // Each general property is overwritten only when both the XML node and the
                // matching old record exist; otherwise the current value stays.
                if (subNode != null && OldReportSource.ContainsName("_LTType"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                subNode = GenProps.SelectSingleNode("PageSizePercent");
                if (subNode != null && OldReportSource.ContainsName("tPercent"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                subNode = GenProps.SelectSingleNode("PageXOffset");
                if (subNode != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                subNode = GenProps.SelectSingleNode("PageYOffset");
                if (subNode != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
                subNode = GenProps.SelectSingleNode("FlowFacName");
                // FlowFacName takes the FacName argument, not an old record, and is set only when
                // the old source has a "_C0.Parameter" record.
                if (subNode != null && OldReportSource.ContainsName("_C0.Parameter"))
                {
                    subNode.InnerText = FacName;
                }
                subNode = GenProps.SelectSingleNode("FlowLocName");
                if (subNode != null && OldReportSource.ContainsName("_C0.Location"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("_C0.Location").Value;
                }
                subNode = GenProps.SelectSingleNode("FlowParName");
                if (subNode != null && OldReportSource.ContainsName("_C0.Parameter"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("_C0.Parameter").Value;
                }
            }

            // Transfer General Info
            XmlNode GenInfo = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // Page information is copied from the old records named with a "t" prefix.
            if (GenInfo != null)
            {
                XmlNode subNode = GenInfo.SelectSingleNode("PWSID");
                if (subNode != null && OldReportSource.ContainsName("tPWSID"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }
                subNode = GenInfo.SelectSingleNode("PlantID");
                if (subNode != null && OldReportSource.ContainsName("tPlantID"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                }
                subNode = GenInfo.SelectSingleNode("NumPage");
                if (subNode != null && OldReportSource.ContainsName("tNumPage"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }
                subNode = GenInfo.SelectSingleNode("NumPageOf");
                if (subNode != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }
            }

            // For each column, the old location and parameter records feed an FLP that is written
            // over the three name nodes.
            for (Int32 i = 1; i <= 14; i++)
            {
                GenInfo = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}", i));
                if (GenInfo != null)
                {
                    String Location = "";
                    String Parameter = "";
                    string Place = String.Format("_C{0}.Location", i);
                    if (OldReportSource.ContainsName(Place))
                    {
                        Location = OldReportSource.GetRecByName(Place).Value;
                    }
                    Place = String.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(Place))
                    {
                        Parameter = OldReportSource.GetRecByName(Place).Value;
                    }
                    // The default FLP is kept when a required part is empty, so a column without
                    // complete old data is overwritten with that default's names.
                    FLP flp = new FLP();
                    // The list type sets how many parts are required: Facility needs only FacName,
                    // Location also needs the location, and any other type needs all three.
                    switch (this.ListType)
                    {
                        case ReportListType.Facility:
                            if (!String.IsNullOrEmpty(FacName))
                            {
                                flp = new FLP(FacName, "", "");
                            }
                            break;
                        case ReportListType.Location:
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(Location))
                            {
                                flp = new FLP(FacName, Location, "");
                            }
                            break;
                        default:
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                            {
                                flp = new FLP(FacName, Location, Parameter);
                            }
                            break;
                    }
                    // The name nodes are written whenever they exist, even if the old source had
                    // no records for this column.
                    XmlNode subNode = GenInfo.SelectSingleNode("FacName");
                    if (subNode != null)
                    {
                        subNode.InnerText = flp.FacName;
                    }
                    subNode = GenInfo.SelectSingleNode("LocName");
                    if (subNode != null)
                    {
                        subNode.InnerText = flp.LocName;
                    }
                    subNode = GenInfo.SelectSingleNode("ParName");
                    if (subNode != null)
                    {
                        subNode.InnerText = flp.ParName;
                    }
                    // Header records map unevenly: C1 takes Header3 and Header2, C7 takes Header3,
                    // C11 takes Header2 as its Header1, C13 takes Header1 and Header2, and other
                    // columns keep their headers.
                    switch (i)
                    {
                        case 1:
                            subNode = GenInfo.SelectSingleNode("Header1");
                            Place = String.Format("tC{0}.Header3", i);
                            if (subNode != null && OldReportSource.ContainsName(Place))
                            {
                                subNode.InnerText = OldReportSource.GetRecByName(Place).Value;
                            }
                            subNode = GenInfo.SelectSingleNode("Header2");
                            Place = String.Format("tC{0}.Header2", i);
                            if (subNode != null && OldReportSource.ContainsName(Place))
                            {
                                subNode.InnerText = OldReportSource.GetRecByName(Place).Value;
                            }
                            break;
                        case 7:
                            subNode = GenInfo.SelectSingleNode("Header1");
                            Place = String.Format("tC{0}.Header3", i);
                            if (subNode != null && OldReportSource.ContainsName(Place))
                            {
                                subNode.InnerText = OldReportSource.GetRecByName(Place).Value;
                            }
                            break;
                        case 11:
                            subNode = GenInfo.SelectSingleNode("Header1");
                            Place = String.Format("tC{0}.Header2", i);
                            if (subNode != null && OldReportSource.ContainsName(Place))
                            {
                                subNode.InnerText = OldReportSource.GetRecByName(Place).Value;
                            }
                            break;
                        case 13:
                            subNode = GenInfo.SelectSingleNode("Header1");
                            Place = String.Format("tC{0}.Header1", i);
                            if (subNode != null && OldReportSource.ContainsName(Place))
                            {
                                subNode.InnerText = OldReportSource.GetRecByName(Place).Value;
                            }
                            subNode = GenInfo.SelectSingleNode("Header2");
                            Place = String.Format("tC{0}.Header2", i);
                            if (subNode != null && OldReportSource.ContainsName(Place))
                            {
                                subNode.InnerText = OldReportSource.GetRecByName(Place).Value;
                            }
                            break;
                    }
                    // Decimal is taken from the old "_C{n}.Format" code passed through
                    // RemoveAllExcept with the ten digit characters; an empty code gives "0".
                    subNode = GenInfo.SelectSingleNode("Decimal");
                    Place = String.Format("_C{0}.Format", i);
                    if (subNode != null && OldReportSource.ContainsName(Place))
                    {
                        string Code = OldReportSource.GetRecByName(Place).Value;
                        if (!String.IsNullOrEmpty(Code))
                        {
                            subNode.InnerText = Code.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            subNode.InnerText = "0";
                        }
                    }
                }
            }

            // Always true, because result is never changed.
            return result;
        }

        #endregion Overridden Methods
        #region Private Variables

        /// <summary>
        /// Holds one daily series per column C1 to C14, indexed by column number minus one;
        /// GenerateData replaces the array, and its elements stay null until then.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[14];
        /// <summary>
        /// The flow series loaded from the GeneralProperties flow names, read only while
        /// GenerateData computes the even columns.
        /// </summary>
        private TypedDataArray tdaFlow = new TypedDataArray();

        #endregion Private Variables
    }
}
