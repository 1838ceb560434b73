/*
 * Builds and fills a fifteen-column monthly report for the combit List & Label engine, keeping its
 * setup in an XML document with Properties and Data sections under a CyvaRix root.
 * GetNewReportSource creates that XML skeleton, the setup dialogs and navigation hot spots edit
 * it, and ConvertReport can fill it from an older name/value record collection. At print time
 * GetReportMap normalises the dates, calls GetVariables for the monthly figures of every column,
 * loads one daily data array per column into the tda field, and then calls GetFields once per day
 * of the month. That order matters: GetFields with a day position reads tda, so it only has data
 * after GetReportMap has filled the arrays. DesignReport opens the List & Label designer with
 * sample data built for the current month.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using static ZendeLia.dataFormula;
using static ZendeLia.dataData;
using System.Linq;
using combit.ListLabel20;
using System.Drawing.Imaging;

namespace CyvaRix
{
    #pragma warning disable IDE0044
    #pragma warning disable IDE0051

    /// <summary>
    /// Report type for the "MO" state entry, with fifteen data columns that each bind one facility,
    /// location and parameter name triple from the XML Data section.
    /// </summary>
    public class rptMissouriMMRA : baseReport
    {
        /// <summary>
        /// One daily data array per report column, where index n-1 holds column n. GetReportMap
        /// fills all fifteen slots, and GetFields with a non-zero Position reads them, so they stay
        /// empty until a report map has been built.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[15];

        #region Constructors

        // Default constructor
        public rptMissouriMMRA()
        { }

        // This constructor is target specific
        public rptMissouriMMRA(bool InitListLabel)
          : base(InitListLabel)
        { }

        #endregion

        #region IEntryPoints

        /// <summary>
        /// Fixed metadata values returned to the host; ReportDesc, ReleaseNum and ReportEditor are
        /// also written into the Properties section of every new report source.
        /// </summary>
        public override string ReportState { get { return ("MO"); } }

        // A user defined value that gets displayed in Report Types combobox
        public override string ReportDesc { get { return ("Missouri MMR A"); } }
        /// <summary>
        /// An empty group string puts this report in no named group.
        /// </summary>
        public override string ReportGroup { get { return (""); } }
        /// <summary>
        /// Stored as the Editor element of a new report source.
        /// </summary>
        public override string ReportEditor { get { return ("rptMissouriMMRA.dll"); } }
        public override object ReportType { get { return ReportTypeWastewater.Missouri_MMR_A; } }
        /// <summary>
        /// Written as the ReleaseNumber element by GetNewReportSource.
        /// </summary>
        public override int ReleaseNum { get { return (2500); } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return (false); } }
        public override Size NavImageSize { get { return (new Size(300, 400)); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        /// <summary>
        /// Returns a new set of dialog instances on every call: general properties, general
        /// information, and one page per column from 1 to 15. Their class names are the page names
        /// used as keys in GetNavigationRegions and as cases in GetToolTip, so renaming a dialog
        /// means updating all three places.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmColumnGeneral1(),
                new frmColumnGeneral2(),
                new frmColumnGeneral3(),
                new frmColumnGeneral4(),
                new frmColumnGeneral5(),
                new frmColumnGeneral6(),
                new frmColumnGeneral7(),
                new frmColumnGeneral8(),
                new frmColumnGeneral9(),
                new frmColumnGeneral10(),
                new frmColumnGeneral11(),
                new frmColumnGeneral12(),
                new frmColumnGeneral13(),
                new frmColumnGeneral14(),
                new frmColumnGeneral15()
            };
        }

        /// <summary>
        /// Maps each setup page name to the clickable rectangles on the 300 by 400 navigation
        /// image. Columns 1 to 15 are side-by-side vertical strips that run from y 92 to y 320 and
        /// share their edges, so each strip starts at the x where the previous one ends.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Horizontal shift added to every x coordinate. For example, column 1 spans x 33 to 60
            // in the table, which becomes 83 to 110 on the image.
            int nx = 50;

            // The General Properties rectangle covers nearly the whole image and overlaps every
            // other region. Which region wins a click therefore depends on how the caller searches
            // these entries.
            Dictionary<string, Rectangle[]> rgNavHotSpots = new Dictionary<string, Rectangle[]>
            {
                { "frmGeneralInformation", new [] { RectangleFromPoints(new Point(12 + nx, 37), new Point(288 + nx, 67)), RectangleFromPoints(new Point(32 + nx, 75), new Point(59 + nx, 91)) } },
                { "frmColumnGeneral1", new [] { RectangleFromPoints(new Point(33 + nx, 92), new Point(60 + nx, 320)) } },
                { "frmColumnGeneral2", new [] { RectangleFromPoints(new Point(60 + nx, 92), new Point(75 + nx, 320)) } },
                { "frmColumnGeneral3", new [] { RectangleFromPoints(new Point(75 + nx, 92), new Point(89 + nx, 320)) } },
                { "frmColumnGeneral4", new [] { RectangleFromPoints(new Point(89 + nx, 92), new Point(106 + nx, 320)) } },
                { "frmColumnGeneral5", new [] { RectangleFromPoints(new Point(106 + nx, 92), new Point(122 + nx, 320)) } },
                { "frmColumnGeneral6", new [] { RectangleFromPoints(new Point(122 + nx, 92), new Point(139 + nx, 320)) } },
                { "frmColumnGeneral7", new [] { RectangleFromPoints(new Point(139 + nx, 92), new Point(152 + nx, 320)) } },
                { "frmColumnGeneral8", new [] { RectangleFromPoints(new Point(152 + nx, 92), new Point(169 + nx, 320)) } },
                { "frmColumnGeneral9", new [] { RectangleFromPoints(new Point(169 + nx, 92), new Point(187 + nx, 320)) } },
                { "frmColumnGeneral10", new [] { RectangleFromPoints(new Point(187 + nx, 92), new Point(205 + nx, 320)) } },
                { "frmColumnGeneral11", new [] { RectangleFromPoints(new Point(205 + nx, 92), new Point(222 + nx, 320)) } },
                { "frmColumnGeneral12", new [] { RectangleFromPoints(new Point(222 + nx, 92), new Point(240 + nx, 320)) } },
                { "frmColumnGeneral13", new [] { RectangleFromPoints(new Point(240 + nx, 92), new Point(254 + nx, 320)) } },
                { "frmColumnGeneral14", new [] { RectangleFromPoints(new Point(254 + nx, 92), new Point(277 + nx, 320)) } },
                { "frmColumnGeneral15", new [] { RectangleFromPoints(new Point(277 + nx, 92), new Point(289 + nx, 320)) } },
                { "frmGeneralProperties", new [] { RectangleFromPoints(new Point(1 + nx, 1), new Point(299 + nx, 399)) } }
            };

            return rgNavHotSpots;
        }

        /// <summary>
        /// Builds the hover text for a navigation page: a fixed label for the page, followed by a
        /// second line naming the facility, location and parameter bound to that column. A page
        /// name with no case is returned unchanged, and the general pages get no second line
        /// because they leave i at zero.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Starts from the page name so that an unknown page still produces a tooltip.
            string sav = PageName;
            // Column number for the page, from 1 to 15, or 0 for a page without a column.
            int i = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    sav = "General Properties";
                    break;
                case "frmGeneralInformation":
                    sav = "General Information";
                    break;
                case "frmColumnGeneral1":
                    sav = "Influent: FLOW";
                    i = 1;
                    break;
                case "frmColumnGeneral2":
                    sav = "Influent: PH UNITS";
                    i = 2;
                    break;
                case "frmColumnGeneral3":
                    sav = "Influent: BOD mg/l";
                    i = 3;
                    break;
                case "frmColumnGeneral4":
                    sav = "Influent: SUS. SOLIDS mg/l";
                    i = 4;
                    break;
                case "frmColumnGeneral5":
                    sav = "Influent: TEMP °F - °C";
                    i = 5;
                    break;
                case "frmColumnGeneral6":
                    sav = "Effluent: PH UNITS";
                    i = 6;
                    break;
                case "frmColumnGeneral7":
                    sav = "Effluent: BOD mg/l";
                    i = 7;
                    break;
                case "frmColumnGeneral8":
                    sav = "Effluent: SUS. SOLIDS mg/l";
                    i = 8;
                    break;
                case "frmColumnGeneral9":
                    sav = "Effluent: ";
                    i = 9;
                    break;
                case "frmColumnGeneral10":
                    sav = "Effluent: ";
                    i = 10;
                    break;
                case "frmColumnGeneral11":
                    sav = "Effluent: ";
                    i = 11;
                    break;
                case "frmColumnGeneral12":
                    sav = "Effluent: ";
                    i = 12;
                    break;
                case "frmColumnGeneral13":
                    sav = "Effluent: ";
                    i = 13;
                    break;
                case "frmColumnGeneral14":
                    sav = "Effluent: ";
                    i = 14;
                    break;
                case "frmColumnGeneral15":
                    sav = "Effluent: ";
                    i = 15;
                    break;
                default:
                    break;
                case "CASEFORADDINGTEXT":
                    break;
            }

            // xml doc ReportSource here
            if (ReportSource != null)
            {
                // The second line is added only for column pages and only when a report source
                // exists. A missing column node, or a missing FacName, LocName or ParName node,
                // shows as "[blank]".
                if (i > 0)
                {
                    XmlNode xn_Col = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + i.ToString());
                    if (xn_Col != null)
                    {
                        // Columns 9 to 12 have a free-text Parameter element, which completes the
                        // "Effluent: " label. For example, column 10 with Parameter "Ammonia"
                        // shows "Effluent: Ammonia". Line breaks in the text are passed for
                        // replacement with spaces, so the label stays on one line.
                        if (i >= 9 && i <= 12)
                        {
                            XmlNode xn_Parameter = xn_Col.SelectSingleNode("Parameter");
                            if (xn_Parameter != null)
                                sav += xn_Parameter.InnerText.Replace(new[] { "\n", "\r" }, new[] { " " }).Trim();
                        }
                        // Columns 13 to 15 have no Parameter element in new report sources, so
                        // their label stays "Effluent: " followed only by the binding line.
                        XmlNode xn_fac = xn_Col.SelectSingleNode("FacName");
                        XmlNode xn_loc = xn_Col.SelectSingleNode("LocName");
                        XmlNode xn_par = xn_Col.SelectSingleNode("ParName");
                        // All three name nodes are needed before an FLP is built. An FLP whose
                        // text is empty or whitespace still shows "[blank]" rather than an empty
                        // line.
                        if (xn_fac != null && xn_loc != null && xn_par != null)
                        {
                            string s = (new FLP(xn_fac.InnerText, xn_loc.InnerText, xn_par.InnerText)).ToString();
                            if (!string.IsNullOrWhiteSpace(s))
                                sav = sav + "\n" + s;
                            else
                                sav += "\n" + "[blank]";
                        }
                        else
                            sav += "\n" + "[blank]";
                    }
                    else
                        sav += "\n" + "[blank]";
                }
            }
            return sav;
        }

        /// <summary>
        /// Creates the default XML report source. The element paths built here are the same paths
        /// that GetToolTip, GetVariables, GetFields, GetReportMap and ConvertReport read, so
        /// renaming any element breaks those lookups.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument rsd = new XmlDocument();
            // The root element is appended to the document only at the end, after Properties and
            // Data have been filled.
            XmlNode rd = rsd.CreateElement("CyvaRix");
            // General Properties
            XmlNode rdp = rsd.CreateElement("Properties");
            XmlNode rdpt = rsd.CreateElement("ReportType");
            rdpt.InnerText = ReportDesc;
            rdp.AppendChild(rdpt);
            rdpt = rsd.CreateElement("ReleaseNumber");
            rdpt.InnerText = ReleaseNum.ToString();
            rdp.AppendChild(rdpt);
            rdpt = rsd.CreateElement("Editor");
            rdpt.InnerText = ReportEditor;
            rdp.AppendChild(rdpt);
            rdpt = rsd.CreateElement("Template");
            rdpt.InnerText = "rptMissouriMMRA.lst";
            rdp.AppendChild(rdpt);
            rd.AppendChild(rdp);
            // Data
            XmlNode rdd = rsd.CreateElement("Data");
            // General Properties
            XmlNode rddgp = rsd.CreateElement("GeneralProperties");
            // Default less-than setting, followed by page scaling at 100 percent and zero X and Y
            // offsets.
            XmlNode rddgpt = rsd.CreateElement("LessThanType");
            rddgpt.InnerText = "0x0FFF0F3F";
            rddgp.AppendChild(rddgpt);
            rddgpt = rsd.CreateElement("PageSizePercent");
            rddgpt.InnerText = "100";
            rddgp.AppendChild(rddgpt);
            rddgpt = rsd.CreateElement("PageXOffset");
            rddgpt.InnerText = "0";
            rddgp.AppendChild(rddgpt);
            rddgpt = rsd.CreateElement("PageYOffset");
            rddgpt.InnerText = "0";
            rddgp.AppendChild(rddgpt);
            rdd.AppendChild(rddgp);

            // Format string for the column element names Column1 to Column15.
            const string sC = "Column{0}";
            // GeneralInformation
            XmlNode rddgi = rsd.CreateElement("GeneralInformation");
            rddgi.AppendChild(rsd.CreateElement("FacilityName"));
            rddgi.AppendChild(rsd.CreateElement("FacilityLocation"));
            rddgi.AppendChild(rsd.CreateElement("FacilityRegion"));
            rddgi.AppendChild(rsd.CreateElement("PermitNumber"));
            rddgi.AppendChild(rsd.CreateElement("OutfallNumber"));
            rddgi.AppendChild(rsd.CreateElement("TypeTreatment"));
            // GPD is the only General Information field with a default value. The other six
            // elements start empty.
            XmlNode rddgpd = rsd.CreateElement("GPD");
            rddgpd.InnerText = "0";
            rddgi.AppendChild(rddgpd);
            rdd.AppendChild(rddgi);

            // Each column gets empty FacName, LocName and ParName elements and a Decimal element
            // set to "0". GetVariables and GetFields fall back to zero decimal places when that
            // text does not parse as an integer.
            for (int n = 1; n <= 15; n++)
            {
                // Column FP1 - FP15
                XmlNode col = rsd.CreateElement(string.Format(sC, n));
                col.AppendChild(rsd.CreateElement("FacName"));
                col.AppendChild(rsd.CreateElement("LocName"));
                col.AppendChild(rsd.CreateElement("ParName"));
                XmlNode coldp = rsd.CreateElement("Decimal");
                coldp.InnerText = "0";
                col.AppendChild(coldp);

                // Only columns 9 to 12 get a Parameter element. These are the same four columns
                // for which GetToolTip, GetVariables and ConvertReport read Parameter.
                if (n >= 9 && n <= 12)
                    col.AppendChild(rsd.CreateElement("Parameter"));
                rdd.AppendChild(col);
            }

            rd.AppendChild(rdd);

            // Add Data to ReportSource
            rsd.AppendChild(rd);

            return (rsd);
        }

        /// <summary>
        /// Opens the List &amp; Label designer on this report's template. The data comes from the
        /// current month, and all Daily fields hold "0" because GetFields is called with Position
        /// 0, so no data arrays are needed. Nothing happens when there is no report source.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template is looked up in an "lst" folder beside the executable, under the
                // name that GetTemplate returns.
                string lstName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                // A missing template is logged with a timestamp and shown to the user, and the
                // designer is not opened.
                if (File.Exists(lstName) == false)
                {
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstName));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstName), "Cannot Print Report");
                }
                else
                {
                    // The wait cursor is reset on both the success path and the error path,
                    // because the finally block only deletes files.
                    try
                    {
                        // Show wait cursor
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Create the list of variables
                        LLDataItemCollection varsColl = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        // Variables and fields must be registered with the engine before
                        // LlDefineLayout, so that the designer can offer them.
                        AddVariablesToLL(varsColl, this.LL);
                        // Position 0 makes GetFields return the placeholder "0" for every column
                        // without touching the tda arrays.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), this.LL);

                        ((ListLabel)this.LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, lstName);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also tells the engine to abort printing. User aborts,
                        // license violations and missing entry points are all kept silent, and any
                        // other exception is shown with the template path written using forward
                        // slashes.
                        if (ex is LL_User_Aborted_Exception)
                            ((ListLabel)this.LL).Core.LlPrintAbort();

                        // Do not show the error since user just cancelled out of print dialog box
                        // or platform does not support ListLabel for non-standard builds like x64
                        if (!(
                            (ex is LL_User_Aborted_Exception) ||
                            (ex is LL_LicenseViolation_Exception) ||
                            (ex is EntryPointNotFoundException))
                        )
                            ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstName.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // Removes the temporary and side files that sit next to the template,
                        // whatever the outcome. File.Delete does not throw when one of these files
                        // does not exist.
                        File.Delete(Path.ChangeExtension(lstName, ".~lst"));     // Temp User LST
                        File.Delete(Path.ChangeExtension(lstName, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstName, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstName, ".ll"));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the printable data for one month and returns a ReportMap even on failure. Any
        /// exception is logged, and the map is returned with whatever was added before the throw.
        /// With no report source, the map has only its name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap rm = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // A default ReportDate means the current month, and any other date is moved to the
                // first of its month. A default PrintDate means today.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    // Set the LST to use
                    string lstName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    rm.SetLSTPath(lstName);

                    // Add all variables to the ReportMap
                    rm.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Loads each column's daily values into tda before the field rows are built,
                    // because GetFields reads these arrays. A missing FacName, LocName or ParName
                    // node makes SelectSingleNode return null, so InnerText throws and control
                    // moves to the catch below.
                    for (int n = 1; n <= 15; n++)
                    {
                        string fac_name = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", n)).InnerText;
                        string loc_name = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", n)).InnerText;
                        string par_name = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", n)).InnerText;

                        // Add Data for all lines
                        Context c = new Context(fac_name, loc_name, par_name, ReportDate, TypedData.GenericMethod.Default)
                        {
                            PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1)
                        };

                        // PriorTo is set to the day after the month's last day, that is, the first
                        // of the next month, so the daily range is bounded by the report month.
                        tda[n - 1] = new TypedDataArray(Range.Daily, c, false, false);
                    }


                    //Set markers to obtain the proper dates
                    int monthLength = DateTimeEx.LengthOfMonth(ReportDate);

                    // Adds one field row per calendar day, with Position running from 1 to the
                    // length of the month. A 30-day month gives 30 rows.
                    for (int i = 1; i <= monthLength; i++)
                    {
                        rm.AddFieldsRow(GetFields(ReportDate, i));
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptMissouriMMRA::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return rm;
        }

        /// <summary>
        /// Produces the template variables: the report and print dates, the General Information
        /// values, and for each of the 15 columns its names plus six monthly statistics named
        /// Count, Sum, Avg, DMax, DMin and Max7. When a column's names do not form a valid
        /// location/parameter binding, its statistics stay blank. Blank values are written as an
        /// empty string for every statistic except DMin.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Statistics are always computed for the whole month, whatever day ReportDate falls
            // on.
            DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // The first eight characters of the yyyyMMddHHmm text are the yyyyMMdd date that the
            // Date_yyyyMMdd field type expects.
            variables.Add(new LLDataItem("ReportDate", dt.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            variables.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            variables.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            variables.Add(new LLDataItem("FacilityLocation", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityLocation")));
            variables.Add(new LLDataItem("FacilityRegion", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityRegion")));
            variables.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            variables.Add(new LLDataItem("OutfallNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/OutfallNumber")));
            variables.Add(new LLDataItem("TypeTreatment", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/TypeTreatment")));
            variables.Add(new LLDataItem("GPD", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/GPD")));
            // Fixed variable passed to the template with the value "0".
            variables.Add(new LLDataItem("FillToFooter", "0"));

            int i;

            for (i = 1; i <= 15; i++)
            {
                string fac_name = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/FacName", i));
                string loc_name = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/LocName", i));
                string par_name = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/ParName", i));
                string dp_str = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Decimal", i));

                variables.Add(new LLDataItem(string.Format("C{0}.FacName", i), fac_name));
                variables.Add(new LLDataItem(string.Format("C{0}.LocName", i), loc_name));
                variables.Add(new LLDataItem(string.Format("C{0}.ParName", i), par_name));

                // A Decimal value that is empty or not numeric falls back to zero decimal places.
                if (!int.TryParse(dp_str, out int dp))
                    dp = 0;

                // The free-text Parameter variable exists only for columns 9 to 12, matching the
                // elements created by GetNewReportSource.
                if (i >= 9 && i <= 12)
                {
                    variables.Add(new LLDataItem(string.Format("C{0}.Parameter", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Parameter", i))));
                }


                Context c = new Context(fac_name, loc_name, par_name, dt, TypedData.GenericMethod.Default);
                // Checked once per column. When it fails, none of the six formulas run and each
                // statistic keeps TypedData.Blank.
                bool validLP = dataLP.IsValidLP(fac_name, loc_name, par_name);
                // Passed as the last argument of the Avg and Max7 formulas, as "1" when
                // dataParameter.IsFecal accepts the parameter name and "0" otherwise.
                string isFecal = "0";
                if (dataParameter.IsFecal(par_name))
                    isFecal = "1";

                // Each statistic below starts from a fresh Context holding the same names and
                // month start, and from a blank value.
                TypedData td = TypedData.Blank;
                if (validLP)
                {
                    // Branches on ishr for the bound point and calls m_counth or m_count. The
                    // count is always shown with zero decimal places, whatever the column's
                    // Decimal setting.
                    td = dataFormula.GetValue("if(ishr(lp(~,~)),m_counth(lp(~,~),0),m_count(lp(~,~),0))", c, true, false);
                    td.DecimalPlaces = 0;
                }
                variables.Add(new LLDataItem(string.Format("C{0}.Count", i), td.IsBlank() ? string.Empty : td.ToString()));

                c = new Context(fac_name, loc_name, par_name, dt, TypedData.GenericMethod.Default);
                td = TypedData.Blank;
                if (validLP)
                {
                    // Same ishr branch as the count, using m_sumh or m_sum, and shown with the
                    // column's decimal places.
                    td = dataFormula.GetValue("if(ishr(lp(~,~)),m_sumh(lp(~,~),0),m_sum(lp(~,~),0))", c, true, false);
                    td.DecimalPlaces = dp;
                }
                variables.Add(new LLDataItem(string.Format("C{0}.Sum", i), td.IsBlank() ? string.Empty : td.ToString()));

                c = new Context(fac_name, loc_name, par_name, dt, TypedData.GenericMethod.Default);
                td = TypedData.Blank;
                if (validLP)
                {
                    // The third argument is the ishr result multiplied by 2, so it changes with
                    // the ishr test. The fecal flag is passed last.
                    td = dataFormula.GetValue($"m_avg(lp(~,~),0,mul(ishr(lp(~,~)),2),0,{isFecal})", c, true, false);
                    td.DecimalPlaces = dp;
                }
                variables.Add(new LLDataItem(string.Format("C{0}.Avg", i), td.IsBlank() ? string.Empty : td.ToString()));

                c = new Context(fac_name, loc_name, par_name, dt, TypedData.GenericMethod.Default);
                td = TypedData.Blank;
                if (validLP)
                {
                    // Uses the same argument pattern as the average, but the last argument is
                    // fixed at 0 instead of the fecal flag.
                    td = dataFormula.GetValue($"m_max(lp(~,~),0,mul(ishr(lp(~,~)),2),0,0)", c, true, false);
                    td.DecimalPlaces = dp;
                }
                variables.Add(new LLDataItem(string.Format("C{0}.DMax", i), td.IsBlank() ? string.Empty : td.ToString()));

                c = new Context(fac_name, loc_name, par_name, dt, TypedData.GenericMethod.Default);
                td = TypedData.Blank;
                if (validLP)
                {
                    // Mirrors the DMax formula with m_min.
                    td = dataFormula.GetValue("m_min(lp(~,~),0,mul(ishr(lp(~,~)),2),0,0)", c, true, false);
                    td.DecimalPlaces = dp;
                }
                variables.Add(new LLDataItem(string.Format("C{0}.DMin", i), td.ToString()));

                c = new Context(fac_name, loc_name, par_name, dt, TypedData.GenericMethod.Default);
                td = TypedData.Blank;
                if (validLP)
                {
                    // Unlike DMax, the third argument here is a constant 1, and the fecal flag is
                    // passed last.
                    td = dataFormula.GetValue($"m_max(lp(~,~),0,1,0,{isFecal})", c, true, false);
                    td.DecimalPlaces = dp;
                }
                variables.Add(new LLDataItem(string.Format("C{0}.Max7", i), td.IsBlank() ? string.Empty : td.ToString()));
            }
            return (variables);
        }

        /// <summary>
        /// Returns one row of Daily field values for all 15 columns. Position 0 gives the
        /// placeholder "0" in every column, as used by DesignReport. A Position from 1 upward
        /// selects that day of the month from the arrays that GetReportMap filled.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == 0)
            {
                for (int i = 1; i <= 15; i++)
                {
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), "0"));
                }
            }
            else
            {
                // Builds the date for the requested day. A Position past the end of the month
                // makes this constructor throw, and GetReportMap only passes days within the
                // month.
                DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 15; i++)
                {
                    // Decimal places are read from the XML again for each column on every row,
                    // with zero used when the text does not parse.
                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Column{0}/Decimal", i)), out int dp))
                        dp = 0;
                    {
                        // Picks the first value in the column's array whose source date falls on
                        // this day of the month. A day with no value gives an empty cell.
                        TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            td.DecimalPlaces = dp;
                            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), td.IsBlank() ? string.Empty : td.ToString()));
                        }
                        else
                            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), string.Empty));
                    }
                }
            }
            return(fields);

        }

        #endregion

        #region CustomReports

        // Conversion Report
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Never changed below, so the method always returns true. Old entries that are missing
            // are skipped rather than reported.
            bool ok = true;

            // Copies old name/value records into the existing XML. A value is written only when
            // both the target element exists and the old collection contains that name, so
            // elements without a match keep their current text.
            XmlNode xn_g_props = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
            if (xn_g_props != null)
            {
                XmlNode xn_gp_l = xn_g_props.SelectSingleNode(@"LessThanType");
                // Maps the old names _LTType, tPercent, tOffsetX and tOffsetY onto the four
                // General Properties elements.
                if (xn_gp_l != null && OldReportSource.ContainsName(@"_LTType"))
                    xn_gp_l.InnerText = OldReportSource.GetRecByName(@"_LTType").Value;
                XmlNode xn_gp_p = xn_g_props.SelectSingleNode(@"PageSizePercent");
                if (xn_gp_p != null && OldReportSource.ContainsName(@"tPercent"))
                    xn_gp_p.InnerText = OldReportSource.GetRecByName(@"tPercent").Value;
                XmlNode xn_gp_ox = xn_g_props.SelectSingleNode(@"PageXOffset");
                if (xn_gp_ox != null && OldReportSource.ContainsName(@"tOffsetX"))
                    xn_gp_ox.InnerText = OldReportSource.GetRecByName(@"tOffsetX").Value;
                XmlNode xn_gp_oy = xn_g_props.SelectSingleNode(@"PageYOffset");
                if (xn_gp_oy != null && OldReportSource.ContainsName(@"tOffsetY"))
                    xn_gp_oy.InnerText = OldReportSource.GetRecByName(@"tOffsetY").Value;
            }

            XmlNode xn_g_info = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
            if (xn_g_info != null)
            {
                XmlNode xn_gi_fn = xn_g_info.SelectSingleNode(@"FacilityName");
                if (xn_gi_fn != null && OldReportSource.ContainsName(@"tFacility"))
                    xn_gi_fn.InnerText = OldReportSource.GetRecByName(@"tFacility").Value;
                XmlNode xn_gi_fl = xn_g_info.SelectSingleNode(@"FacilityLocation");
                if (xn_gi_fl != null && OldReportSource.ContainsName(@"tFacLoc"))
                    xn_gi_fl.InnerText = OldReportSource.GetRecByName(@"tFacLoc").Value;
                XmlNode xn_gi_fr = xn_g_info.SelectSingleNode(@"FacilityRegion");
                if (xn_gi_fr != null && OldReportSource.ContainsName(@"tRegion"))
                    xn_gi_fr.InnerText = OldReportSource.GetRecByName(@"tRegion").Value;
                XmlNode xn_gi_pn = xn_g_info.SelectSingleNode(@"PermitNumber");
                if (xn_gi_pn != null && OldReportSource.ContainsName(@"tPermitNum"))
                    xn_gi_pn.InnerText = OldReportSource.GetRecByName(@"tPermitNum").Value;
                XmlNode xn_gi_on = xn_g_info.SelectSingleNode(@"OutfallNumber");
                if (xn_gi_on != null && OldReportSource.ContainsName(@"tOutfallNum"))
                    xn_gi_on.InnerText = OldReportSource.GetRecByName(@"tOutfallNum").Value;
                XmlNode xn_gi_tt = xn_g_info.SelectSingleNode(@"TypeTreatment");
                if (xn_gi_tt != null && OldReportSource.ContainsName(@"tTypeTreat"))
                    xn_gi_tt.InnerText = OldReportSource.GetRecByName(@"tTypeTreat").Value;
                XmlNode xn_gi_gpd = xn_g_info.SelectSingleNode(@"GPD");
                if (xn_gi_gpd != null && OldReportSource.ContainsName(@"tGPD"))
                    xn_gi_gpd.InnerText = OldReportSource.GetRecByName(@"tGPD").Value;
            }

            // Columns
            for (int i = 1; i <= 15; i++)
            {
                // For each column, the old _C{n}.Location and _C{n}.Parameter values are combined
                // with the FacName argument, which is the same for every column.
                XmlNode xn_col = ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}", i));
                if (xn_col != null)
                {
                    string sLoc = "";
                    string sPar = "";

                    string sTest = string.Format(@"_C{0}.Location", i);
                    if (OldReportSource.ContainsName(sTest))
                        sLoc = OldReportSource.GetRecByName(sTest).Value;
                    sTest = string.Format(@"_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(sTest))
                        sPar = OldReportSource.GetRecByName(sTest).Value;

                    // An FLP is built only when every name that the list type requires is
                    // non-empty. Facility needs FacName, Location also needs the location, and any
                    // other type needs all three. Otherwise the default FLP from the constructor
                    // is kept.
                    FLP flPair = new FLP();
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if ((!String.IsNullOrEmpty(FacName)))
                                flPair = new FLP(FacName, "", "");
                            break;

                        case ReportListType.Location:
                            if ((!String.IsNullOrEmpty(FacName)) && (!String.IsNullOrEmpty(sLoc)))
                                flPair = new FLP(FacName, sLoc, "");
                            break;

                        default:
                            if ((!String.IsNullOrEmpty(FacName)) && (!String.IsNullOrEmpty(sLoc)) && (!String.IsNullOrEmpty(sPar)))
                                flPair = new FLP(FacName, sLoc, sPar);
                            break;
                    }

                    // The column's name elements are written from the chosen FLP.
                    XmlNode xn_c_fn = xn_col.SelectSingleNode("FacName");
                    if (xn_c_fn != null)
                        xn_c_fn.InnerText = flPair.FacName;
                    XmlNode xn_c_ln = xn_col.SelectSingleNode("LocName");
                    if (xn_c_ln != null)
                        xn_c_ln.InnerText = flPair.LocName;
                    XmlNode xn_c_pn = xn_col.SelectSingleNode("ParName");
                    if (xn_c_pn != null)
                        xn_c_pn.InnerText = flPair.ParName;

                    XmlNode xn_c_dp = xn_col.SelectSingleNode("Decimal");
                    sTest = string.Format(@"_C{0}.Format", i);
                    // The old _C{n}.Format value keeps only its digit characters; for example "D2"
                    // becomes "2". An empty value sets "0", and a missing record leaves Decimal
                    // unchanged.
                    if (xn_c_dp != null && OldReportSource.ContainsName(sTest))
                    {
                        string s = OldReportSource.GetRecByName(sTest).Value;
                        if (!String.IsNullOrEmpty(s))
                            xn_c_dp.InnerText = s.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            xn_c_dp.InnerText = "0";
                    }

                    if (i >= 9 && i <= 12)
                    {
                        XmlNode xn_c_ip = xn_col.SelectSingleNode("Parameter");
                        // The old name for the Parameter text begins with "tC", unlike the "_C"
                        // names used for location, parameter and format.
                        sTest = String.Format(@"tC{0}.Parameter", i);
                        if (xn_c_ip != null && OldReportSource.ContainsName(sTest))
                            xn_c_ip.InnerText = OldReportSource.GetRecByName(sTest).Value;
                    }
                }
            }

            return (ok);
        }

        #endregion
    }

    #pragma warning restore IDE0051
    #pragma warning restore IDE0044

}
