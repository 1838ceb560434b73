/*
 * Builds a monthly report page of daily plant-operating hours and four-hour turbidity maxima and
 * hands it to a List & Label template. GetNewReportSource creates the XML settings document that
 * the setup dialogs and ConvertReport fill in. GenerateData reads the hour and turbidity series
 * named in those settings into the nine-slot tda array. GetVariables and GetFields then only read
 * tda, so GenerateData must run first for the same month, as DesignReport and GetReportMap do.
 * GetReportMap always emits 31 field rows, blank past the month's end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using static ZendeLia.dataFormula;
using static ZendeLia.dataData;
using CyvaRix.Properties;
using combit.ListLabel20;

namespace CyvaRix
{
    public class rptKentuckyMOR_Page84HourTurbidity : baseReport
    {
        public override string ReportState => "KY";

        public override string ReportDesc => "Kentucky MOR Page 8 4-Hr Turbidity";

        public override string ReportGroup => "";

        public override string ReportEditor => "rptKentuckyMOR_Page84HourTurbidity.dll";

        public override object ReportType => ReportTypeWater.Kentucky_MOR_Page84HourTurbidity;

        public override int ReleaseNum => 2500;

        public override bool IsCustom => false;

        public override bool IsListStyle => false;

        public override Size NavImageSize => new Size(300, 400);
        public override byte[] GuidanceResource => Resources.Guidance;
        public override Image NavImageResource => Resources.NavImage;

        /// <summary>
        /// Per-month working data, refilled by each GenerateData call: slot 0 daily hours, slot 1
        /// per-day count of four-hour periods, slots 2 to 7 per-day maxima of periods 1 to 6, slot
        /// 8 per-day overall maximum. Until GenerateData runs, every slot is null.
        /// </summary>
        TypedDataArray[] tda = new TypedDataArray[9];

        public rptKentuckyMOR_Page84HourTurbidity() : base()
        {
        }

        public rptKentuckyMOR_Page84HourTurbidity(bool InitListLabel) : base(InitListLabel)
        {
        }

        public override List<object> GetSetupDialogs()
        {
            // These type names are the same strings used as region keys in GetNavigationRegions
            // and as PageName cases in GetToolTip, so renaming a dialog means changing all three.
            return new List<object> {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmHoursOperated(),
                new frmTurbidity()
            };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate is shifted right by this amount while y is not; for example, the
            // hours column spans x 73 to 102 and y 93 to 302.
            int OffsetX = 50;

            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(12 + OffsetX, 41), new Point(287 + OffsetX, 84)),
                RectangleFromPoints(new Point(136 + OffsetX, 305), new Point(177 + OffsetX, 319))
            });
            regions.Add("frmHoursOperated", new Rectangle[] {
                RectangleFromPoints(new Point(23 + OffsetX, 93), new Point(52 + OffsetX, 302))
            });
            regions.Add("frmTurbidity", new Rectangle[] {
                RectangleFromPoints(new Point(82 + OffsetX, 93), new Point(259 + OffsetX, 302))
            });
            // This region covers almost the whole navigation image, so it overlaps each of the
            // other regions.
            regions.Add("frmGeneralProperties", new Rectangle[] {
                RectangleFromPoints(new Point(1 + OffsetX, 1), new Point(299 + OffsetX, 399))
            });
            return regions;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string toolTip = PageName;
            // Zero means no data-source line is added; 1 selects the Hours* setting nodes and 2
            // the Turbidity* nodes.
            int FirstTable = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    toolTip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    toolTip = "General Information";
                    break;
                case "frmHoursOperated":
                    toolTip = "Hours Plant Operated";
                    FirstTable = 1;
                    break;
                case "frmTurbidity":
                    toolTip = "Turbidity Samples";
                    FirstTable = 2;
                    break;
            }

            // The facility, location and parameter line is only appended for the two data dialogs,
            // and only when a settings document is supplied.
            if (ReportSource != null && FirstTable > 0)
            {
                XmlNode xndReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (xndReporting != null)
                {
                    XmlNode xndFacName = xndReporting.SelectSingleNode(FirstTable == 1 ? "HoursFacName" : "TurbidityFacName");
                    XmlNode xndLocName = xndReporting.SelectSingleNode(FirstTable == 1 ? "HoursLocName" : "TurbidityLocName");
                    XmlNode xndParName = xndReporting.SelectSingleNode(FirstTable == 1 ? "HoursParName" : "TurbidityParName");

                    // All three names must exist; if any node is missing, or the formatted FLP
                    // text is blank, the second line reads "[blank]" instead.
                    if ((xndFacName != null) && (xndLocName != null) && (xndParName != null))
                    {
                        FLP flp = new FLP(xndFacName.InnerText, xndLocName.InnerText, xndParName.InnerText);
                        string toolTip2 = flp.ToString();
                        if (!String.IsNullOrWhiteSpace(toolTip2))
                        {
                            toolTip += "\n" + toolTip2;
                        }
                        else
                        {
                            toolTip += "\n[blank]";
                        }
                    }
                    else
                    {
                        toolTip += "\n[blank]";
                    }
                }
                else
                {
                    toolTip += "\n[blank]";
                }
            }
            return toolTip;
        }

        public override XmlDocument GetNewReportSource()
        {
            // The element paths created here are the ones GenerateData, GetVariables, GetToolTip
            // and ConvertReport read back. GenerateData reads InnerText directly, so a missing
            // node there throws a NullReferenceException.
            XmlDocument ReportSource = new XmlDocument();
            XmlNode xndRoot = ReportSource.CreateElement("CyvaRix");

            XmlNode xndProperties = ReportSource.CreateElement("Properties");
            XmlNode xndReportType = ReportSource.CreateElement("ReportType");
            xndReportType.InnerText = ReportDesc;
            xndProperties.AppendChild(xndReportType);
            xndReportType = ReportSource.CreateElement("ReleaseNumber");
            xndReportType.InnerText = ReleaseNum.ToString();
            xndProperties.AppendChild(xndReportType);
            xndReportType = ReportSource.CreateElement("Editor");
            xndReportType.InnerText = ReportEditor;
            xndProperties.AppendChild(xndReportType);
            xndReportType = ReportSource.CreateElement("Template");
            xndReportType.InnerText = "rptKentuckyMOR_Page84HourTurbidity.lst";
            xndProperties.AppendChild(xndReportType);
            xndRoot.AppendChild(xndProperties);

            XmlNode xndData = ReportSource.CreateElement("Data");

            XmlNode xndGeneralProperties = ReportSource.CreateElement("GeneralProperties");
            XmlNode xndPropertiesLTType = ReportSource.CreateElement("LessThanType");
            // Stored as text and turned into a generic method by ReportHelpers.GetGenericMethod in
            // GenerateData, where it applies to both the hour and the turbidity series.
            xndPropertiesLTType.InnerText = "0x0FFF0F3F";
            xndGeneralProperties.AppendChild(xndPropertiesLTType);
            XmlNode xndPropertiesPercent = ReportSource.CreateElement("PageSizePercent");
            xndPropertiesPercent.InnerText = "100";
            xndGeneralProperties.AppendChild(xndPropertiesPercent);
            XmlNode xndPropertiesOffsetX = ReportSource.CreateElement("PageXOffset");
            xndPropertiesOffsetX.InnerText = "0";
            xndGeneralProperties.AppendChild(xndPropertiesOffsetX);
            XmlNode xndPropertiesOffsetY = ReportSource.CreateElement("PageYOffset");
            xndPropertiesOffsetY.InnerText = "0";
            xndGeneralProperties.AppendChild(xndPropertiesOffsetY);
            xndData.AppendChild(xndGeneralProperties);

            XmlNode xndGeneralInformation = ReportSource.CreateElement("GeneralInformation");
            xndGeneralInformation.AppendChild(ReportSource.CreateElement("PWSID"));
            xndGeneralInformation.AppendChild(ReportSource.CreateElement("PlantID"));
            xndGeneralInformation.AppendChild(ReportSource.CreateElement("PWSName"));
            XmlNode xndDirectFilter = ReportSource.CreateElement("DirectFilter");
            xndDirectFilter.InnerText = "1";   // direct=1 (default), filter=0
            xndGeneralInformation.AppendChild(xndDirectFilter);
            XmlNode xndNumPage = ReportSource.CreateElement("NumPage");
            // Defaults print this page as page 8 of 11; ConvertReport can overwrite both numbers.
            xndNumPage.InnerText = "8";
            xndGeneralInformation.AppendChild(xndNumPage);
            XmlNode xndNumPageOf = ReportSource.CreateElement("NumPageOf");
            xndNumPageOf.InnerText = "11";
            xndGeneralInformation.AppendChild(xndNumPageOf);
            xndData.AppendChild(xndGeneralInformation);

            XmlNode xndReporting = ReportSource.CreateElement("Reporting");
            xndReporting.AppendChild(ReportSource.CreateElement("HoursFacName"));
            xndReporting.AppendChild(ReportSource.CreateElement("HoursLocName"));
            xndReporting.AppendChild(ReportSource.CreateElement("HoursParName"));
            // HoursDecimal1 sets the decimal places of C1.Daily and C1.Sum. HoursDecimal2 is read
            // for C2.Daily.
            XmlNode xndHoursDecimal = ReportSource.CreateElement("HoursDecimal1");
            xndHoursDecimal.InnerText = "1";
            xndReporting.AppendChild(xndHoursDecimal);
            xndHoursDecimal = ReportSource.CreateElement("HoursDecimal2");
            xndHoursDecimal.InnerText = "2";
            xndReporting.AppendChild(xndHoursDecimal);
            xndReporting.AppendChild(ReportSource.CreateElement("TurbidityFacName"));
            xndReporting.AppendChild(ReportSource.CreateElement("TurbidityLocName"));
            xndReporting.AppendChild(ReportSource.CreateElement("TurbidityParName"));
            XmlNode xndTurbidityDecimal = ReportSource.CreateElement("TurbidityDecimal");
            xndTurbidityDecimal.InnerText = "1";
            xndReporting.AppendChild(xndTurbidityDecimal);
            XmlNode xndMaximumDecimal = ReportSource.CreateElement("MaximumDecimal");
            xndMaximumDecimal.InnerText = "2";
            xndReporting.AppendChild(xndMaximumDecimal);
            xndData.AppendChild(xndReporting);

            xndRoot.AppendChild(xndData);
            ReportSource.AppendChild(xndRoot);

            return ReportSource;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template is looked up in an "lst" folder beside the executable. A missing
                // file is reported in the else branch without opening the designer.
                string rptFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(rptFile))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Sample data for the current month is loaded so the designer receives
                        // real variables. GenerateData has to come before GetVariables because
                        // GetVariables reads tda.
                        GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                        AddVariablesToLL(vars, LL);
                        // Position 0 yields a row with "0" for every field name, so each field is
                        // registered with the designer whatever the data holds.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, rptFile);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort is passed on to the engine with LlPrintAbort. Aborts,
                        // license violations and missing entry points are dropped without an error
                        // dialog, and any other exception is shown.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(global::ZendeLia.SharedResources.Properties.Resources.err_Print, rptFile.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Runs after success and after failure alike, removing files named like
                        // the template with these extensions. File.Delete does not throw when a
                        // file does not exist.
                        File.Delete(Path.ChangeExtension(rptFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(rptFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(rptFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(rptFile, ".ll"));
                    }
                }
                else
                {
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, rptFile));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", rptFile), "Cannot Print Report");
                }
            }
        }

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap retVal = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // A MinValue report date means the current month. Any other date is moved to the
                // first of its month, so all later day arithmetic works on whole months.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

                try
                {
                    string rptFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    retVal.SetLSTPath(rptFile);
                    GenerateData(ReportDate);
                    retVal.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Exactly 31 rows are added for every month. For a 30-day month, row 31 comes
                    // from GetFields(-1) and is blank.
                    for (int loop = 1; loop <= 31; loop++)
                    {
                        if (loop > ReportDate.LengthOfMonth())
                        {
                            retVal.AddFieldsRow(GetFields(ReportDate, -1));    // add blank row, month not this long
                        }
                        else
                        {
                            retVal.AddFieldsRow(GetFields(ReportDate, loop));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged. The map is still returned with whatever rows
                    // were added before the failure.
                    ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page84HourTurbidity::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Rebuilds tda for the month of ReportDate. The turbidity records stay in a local array,
        /// and only the per-period and per-day maxima derived from them are kept in the field.
        /// </summary>
        void GenerateData(DateTime ReportDate)
        {
            //reset the type datas
            tda = new TypedDataArray[9];

            string FacName, LocName, ParName;
            // One less-than handling method is shared by both data contexts below.
            TypedData.GenericMethod lt = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

            //Get the hourly data
            FacName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/HoursFacName").InnerText;
            LocName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/HoursLocName").InnerText;
            ParName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/HoursParName").InnerText;
            Context c1 = new Context(FacName, LocName, ParName, ReportDate, lt);
            // The upper bound is the day after the month's last day, so the context runs through
            // the whole report month.
            c1.PriorTo = ReportDate.LastOfMonth().AddDays(1);
            tda[0] = new TypedDataArray(Range.Daily, c1, false, false);

            //calculate number of plant operated hours
            tda[1] = new TypedDataArray();
            // Converts each day's operating hours into the number of four-hour periods started: 10
            // hours gives ceil(2.5) = 3, 4 hours gives 1 and 0 gives 0. Blank days get no entry,
            // so their C2.Daily field is empty.
            foreach (TypedData td in tda[0] as TypedDataArray)
            {
                if (td != null && !td.IsBlank())
                {
                    TypedData t2 = new TypedData(Math.Ceiling(td.Value / 4));
                    // The source day's timestamp is copied so GetFields can match the entry by day
                    // of month.
                    t2.Source.DateTime = td.Source.DateTime;
                    tda[1].Add(t2);
                }
            }

            //Get the turbidity sample data
            FacName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TurbidityFacName").InnerText;
            LocName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TurbidityLocName").InnerText;
            ParName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TurbidityParName").InnerText;
            Context c2 = new Context(FacName, LocName, ParName, ReportDate, lt);
            c2.PriorTo = ReportDate.LastOfMonth().AddDays(1);
            // Hourly turbidity records for the month, used only to derive the maxima below.
            TypedDataArray rec = new TypedDataArray(Range.Hourly, c2, false, false);

            //process the turbidity sample data
            tda[2] = new TypedDataArray();
            tda[3] = new TypedDataArray();
            tda[4] = new TypedDataArray();
            tda[5] = new TypedDataArray();
            tda[6] = new TypedDataArray();
            tda[7] = new TypedDataArray();
            tda[8] = new TypedDataArray();
            // Days without any record whose DateHourly() day matches get no entry in slots 2 to 8,
            // which leaves their NTU fields blank.
            for (int day = 1;
                day <= ReportDate.LengthOfMonth();
                day++)
            {
                if (rec.Any(x => (x.Source.DateTime.DateHourly().Day == day)))
                {
                    // The periods are processed from the 6th back to the 1st, and a new maximum
                    // needs a strictly greater value. On a tie, the later period's time is kept:
                    // 0.2 at 21:00 and 0.2 at 09:00 keeps 21:00.
                    double NTUMax = Double.MinValue;
                    DateTime NTUMaxTime = DateTime.MinValue;
                    TypedDataArray tda1;

                    //This is the 6th period of the day
                    tda1 = new TypedDataArray();
                    // Period 6 takes hours 20 to 23 of the day. It also takes records at exactly
                    // hour 0, minute 0 with a nonzero millisecond part whose DateHourly() day is
                    // this day.
                    tda1.AddRange(rec.Where(x => x.Source.DateTime.DateHourly().Day == day && x.Source.DateTime.Hour >= 20 && x.Source.DateTime.Hour < 24 ||
                                                 x.Source.DateTime.DateHourly().Day == day && x.Source.DateTime.Hour == 0 && x.Source.DateTime.Minute == 0 && x.Source.DateTime.Millisecond > 0));
                    if (tda1.Count > 0)
                    {
                        TypedData td = tda1.Max();
                        tda[7].Add(td);
                        if (td > NTUMax)
                        {
                            NTUMax = td.Value;
                            string sTime = td.Source.DateTime.ToYYYYMMDDHHMM();
                            // If the formatted stamp shows hour "24", it is rewritten to 23:59 of
                            // the same date before parsing back, e.g. YYYYMMDD2400 becomes
                            // YYYYMMDD2359.
                            if (sTime.Length == 12 && sTime.Substring(8, 2).Equals("24"))
                                sTime = sTime.Substring(0, 8) + "2359";
                            NTUMaxTime = StringEx.ToDateTime(sTime);
                        }
                    }

                    //This is the 5th period of the day
                    tda1 = new TypedDataArray();
                    tda1.AddRange(rec.Where(x => x.Source.DateTime.DateHourly().Day == day && x.Source.DateTime.Hour >= 16 && x.Source.DateTime.Hour < 20));
                    if (tda1.Count > 0)
                    {
                        TypedData td = tda1.Max();
                        tda[6].Add(td);
                        if (td > NTUMax)
                        {
                            NTUMax = td.Value;
                            NTUMaxTime = td.Source.DateTime;
                        }
                    }

                    //This is the 4th period of the day
                    tda1 = new TypedDataArray();
                    tda1.AddRange(rec.Where(x => x.Source.DateTime.DateHourly().Day == day && x.Source.DateTime.Hour >= 12 && x.Source.DateTime.Hour < 16));
                    if (tda1.Count > 0)
                    {
                        TypedData td = tda1.Max();
                        tda[5].Add(td);
                        if (td > NTUMax)
                        {
                            NTUMax = td.Value;
                            NTUMaxTime = td.Source.DateTime;
                        }
                    }

                    //This is the 3rd period of the day
                    tda1 = new TypedDataArray();
                    tda1.AddRange(rec.Where(x => x.Source.DateTime.DateHourly().Day == day && x.Source.DateTime.Hour >= 8 && x.Source.DateTime.Hour < 12));
                    if (tda1.Count > 0)
                    {
                        TypedData td = tda1.Max();
                        tda[4].Add(td);
                        if (td > NTUMax)
                        {
                            NTUMax = td.Value;
                            NTUMaxTime = td.Source.DateTime;
                        }
                    }

                    //This is the 2nd period of the day
                    tda1 = new TypedDataArray();
                    tda1.AddRange(rec.Where(x => x.Source.DateTime.DateHourly().Day == day && x.Source.DateTime.Hour >= 4 && x.Source.DateTime.Hour < 8));
                    if (tda1.Count > 0)
                    {
                        TypedData td = tda1.Max();
                        tda[3].Add(td);
                        if (td > NTUMax)
                        {
                            NTUMax = td.Value;
                            NTUMaxTime = td.Source.DateTime;
                        }
                    }

                    //This is the 1st period of the day
                    tda1 = new TypedDataArray();
                    // Period 1 also requires the record's own calendar day to equal day and its
                    // millisecond part to be above zero, together with an hour below 4.
                    tda1.AddRange(rec.Where(x => x.Source.DateTime.Day == day &&
                                                 x.Source.DateTime.DateHourly().Day == day && x.Source.DateTime.Hour >= 0 && x.Source.DateTime.Minute >= 0 && x.Source.DateTime.Millisecond > 0 &&
                                                 x.Source.DateTime.Hour < 4));
                    if (tda1.Count > 0)
                    {
                        TypedData td = tda1.Max();
                        tda[2].Add(td);
                        if (td > NTUMax)
                        {
                            NTUMax = td.Value;
                            NTUMaxTime = td.Source.DateTime;
                        }
                    }

                    // The daily maximum is added only if at least one period matched. Its
                    // timestamp comes from whichever period set the maximum.
                    if (NTUMax > Double.MinValue)
                    {
                        TypedData max = new TypedData(NTUMax);
                        max.Source.DateTime = NTUMaxTime;
                        tda[8].Add(max);
                    }

                }   // end if found data for this date

            }   // end for each day in the report period
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Reads tda, so GenerateData must already have run for the same month.
            LLDataItemCollection retVal = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // The report date is sent as the first of its month, and only the first eight
            // characters (YYYYMMDD) of the formatted stamp are kept.
            retVal.Add(new LLDataItem("ReportDate", dt.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_YYYYMMDD));
            retVal.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_YYYYMMDD));
            retVal.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
            retVal.Add(new LLDataItem("PlantID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantID")));
            retVal.Add(new LLDataItem("PWSName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSName")));
            retVal.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            retVal.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));
            string DirFil = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DirectFilter");
            retVal.Add(new LLDataItem("DirFilt", DirFil, LlFieldType.Numeric));

            int decimals;
            // Text that does not parse as an integer falls back to 0 decimal places.
            if (!int.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/HoursDecimal1"), out decimals))
                decimals = 0;
            // C1.Sum is the month's total operating hours. It is blank if the sum is blank.
            TypedData td = tda[0].Sum();
            td.DecimalPlaces = decimals;
            retVal.Add(new LLDataItem("C1.Sum", td.IsBlank() ? "" : td.ToString()));

            if (!int.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/HoursDecimal2"), out decimals))
                decimals = 0;
            // C2.Sum is the month's total of per-day period counts and is always formatted with 0
            // decimals.
            td = tda[1].Sum();
            td.DecimalPlaces = 0;
            retVal.Add(new LLDataItem("C2.Sum", td.IsBlank() ? "" : td.ToString()));

            // The highest daily maximum of the month, at 3 decimals, or blank if there are no
            // turbidity data.
            td = tda[8].Max();
            td.DecimalPlaces = 3;
            retVal.Add(new LLDataItem("NTUMaxMax", td.IsBlank() ? "" : td.ToString()));

            int Count = 0;
            int GT01 = 0;
            int GT03 = 0;
            int GT10 = 0;
            int GT50 = 0;
            // Slots 2 to 7 hold the six period maxima, and each non-blank one is counted once. The
            // thresholds are strict and cumulative: 1.2 increments GT01, GT03 and GT10 but not
            // GT50, and exactly 0.3 increments only GT01.
            for (int x = 2; x < 8; x++)
            {
                foreach (TypedData t in tda[x])
                {
                    if (t != null && !t.IsBlank())
                    {
                        Count++;
                        if (t.Value > 0.1) GT01++;
                        if (t.Value > 0.3) GT03++;
                        if (t.Value > 1.0) GT10++;
                        if (t.Value > 5.0) GT50++;
                    }
                }
            }
            retVal.Add(new LLDataItem("NTUCnt", Count.ToString()));
            // Only the exact text "1" (direct, per the default) fills the first three count
            // fields. Any other text, including an empty node, fills NTUGT1SS and NTUGT5 instead.
            // The unused set is always sent as empty strings.
            if (string.Compare(DirFil, "1") == 0)
            {
                retVal.Add(new LLDataItem("NTUGTp1", GT01.ToString()));
                retVal.Add(new LLDataItem("NTUGTp3", GT03.ToString()));
                retVal.Add(new LLDataItem("NTUGT1Conv", GT10.ToString()));
                retVal.Add(new LLDataItem("NTUGT1SS", ""));
                retVal.Add(new LLDataItem("NTUGT5", ""));
            }
            else
            {
                retVal.Add(new LLDataItem("NTUGTp1", ""));
                retVal.Add(new LLDataItem("NTUGTp3", ""));
                retVal.Add(new LLDataItem("NTUGT1Conv", ""));
                retVal.Add(new LLDataItem("NTUGT1SS", GT10.ToString()));
                retVal.Add(new LLDataItem("NTUGT5", GT50.ToString()));
            }

            return retVal;
        }


        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Position -1 gives an all-blank row, 0 an all-zero row and any other value the data
            // for that day of the month. Every mode emits the same nine field names.
            LLDataItemCollection retVal = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1)
            {
                // x 1 and 2 are C1.Daily and C2.Daily, x 3 to 8 are NTU1 to NTU6, and x 9 is
                // NTUMax. In the data branch each x reads tda[x - 1].
                for (int x = 1; x <= 9; x++)
                {
                    if (x == 1 || x == 2)
                        retVal.Add(new LLDataItem(string.Format("C{0}.Daily", x), ""));
                    else if (x >= 3 && x <= 8)
                        retVal.Add(new LLDataItem(string.Format("NTU{0}", x - 2), ""));
                    else if (x == 9)
                        retVal.Add(new LLDataItem("NTUMax", ""));
                }
            }
            else if (Position == 0)
            {
                for (int x = 1; x <= 9; x++)
                {
                    if (x == 1 || x == 2)
                        retVal.Add(new LLDataItem(string.Format("C{0}.Daily", x), "0"));
                    else if (x >= 3 && x <= 8)
                        retVal.Add(new LLDataItem(string.Format("NTU{0}", x - 2), "0"));
                    else if (x == 9)
                        retVal.Add(new LLDataItem("NTUMax", "0"));
                }
            }
            else
            {
                //list date
                DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, Position);   // build the date for each position

                for (int x = 1; x <= 9; x++)
                {
                    if (x == 1 || x == 2)
                    {
                        string decimals;
                        int dec;
                        if (x == 1)
                            decimals = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/HoursDecimal1");
                        else
                            decimals = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/HoursDecimal2");
                        if (!int.TryParse(decimals, out dec))
                            dec = 0;

                        // Hour fields match on the entry's calendar day, and the first match wins.
                        // DecimalPlaces is set on the stored entry itself, so the stored entry
                        // keeps that setting afterwards.
                        var td = tda[x - 1].FirstOrDefault(x1 => x1.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            td.DecimalPlaces = dec;
                            retVal.Add(new LLDataItem(string.Format("C{0}.Daily", x), td.IsBlank() ? "" : td.ToString()));
                        }
                        else
                        {
                            retVal.Add(new LLDataItem(string.Format("C{0}.Daily", x), ""));
                        }
                    }
                    else if (x >= 3 && x <= 8)
                    {
                        // NTU fields match on DateHourly().Day, the same key GenerateData used to
                        // group the records into days, and are always shown with 2 decimals.
                        var td = tda[x - 1].FirstOrDefault(x1 => x1.Source.DateTime.DateHourly().Day == Position);
                        if (td != null)
                        {
                            td.DecimalPlaces = 2;
                            retVal.Add(new LLDataItem(string.Format("NTU{0}", x - 2), td.IsBlank() ? "" : td.ToString()));
                        }
                        else
                        {
                            retVal.Add(new LLDataItem(string.Format("NTU{0}", x - 2), ""));
                        }
                    }
                    else if (x == 9)
                    {
                        // The daily maximum's timestamp may be the rewritten 23:59 value. It is
                        // matched by DateHourly().Day and shown with 3 decimals.
                        var td = tda[x - 1].FirstOrDefault(x1 => x1.Source.DateTime.DateHourly().Day == Position);
                        if (td != null)
                        {
                            td.DecimalPlaces = 3;
                            retVal.Add(new LLDataItem("NTUMax", td.IsBlank() ? "" : td.ToString()));
                        }
                        else
                        {
                            retVal.Add(new LLDataItem("NTUMax", ""));
                        }
                    }
                }
            }
            return retVal;
        }

        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Copies settings from the older record collection into the current document. retVal
            // is never changed, so the method always returns true.
            bool retVal = true;
            XmlNode xndSection = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (xndSection != null)
            {
                XmlNode xndTag = xndSection.SelectSingleNode("LessThanType");
                // Each target is overwritten only when both the XML node and the matching old
                // record name exist; otherwise the default from GetNewReportSource stays.
                if (xndTag != null && OldReportSource.ContainsName("_LTType"))
                    xndTag.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                xndTag = xndSection.SelectSingleNode("PageSizePercent");
                if (xndTag != null && OldReportSource.ContainsName("tPercent"))
                    xndTag.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                xndTag = xndSection.SelectSingleNode("PageXOffset");
                if (xndTag != null && OldReportSource.ContainsName("tOffsetX"))
                    xndTag.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                xndTag = xndSection.SelectSingleNode("PageYOffset");
                if (xndTag != null && OldReportSource.ContainsName("tOffsetY"))
                    xndTag.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }
            xndSection = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (xndSection != null)
            {
                XmlNode xndTag = xndSection.SelectSingleNode("PWSID");
                if (xndTag != null && OldReportSource.ContainsName("tPWSID"))
                    xndTag.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                xndTag = xndSection.SelectSingleNode("PlantID");
                if (xndTag != null && OldReportSource.ContainsName("tPlantID"))
                    xndTag.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                xndTag = xndSection.SelectSingleNode("NumPage");
                if (xndTag != null && OldReportSource.ContainsName("tNumPage"))
                    xndTag.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                xndTag = xndSection.SelectSingleNode("NumPageOf");
                if (xndTag != null && OldReportSource.ContainsName("tNumPageOf"))
                    xndTag.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
            }
            xndSection = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (xndSection != null)
            {
                // The facility names are taken from the FacName argument, not from the old
                // records. Each one is written whenever its old parameter record exists.
                XmlNode xndTag = xndSection.SelectSingleNode("HoursFacName");
                if (xndTag != null && OldReportSource.ContainsName("_C1.Parameter"))
                    xndTag.InnerText = FacName;
                xndTag = xndSection.SelectSingleNode("HoursLocName");
                if (xndTag != null && OldReportSource.ContainsName("_C1.Location"))
                    xndTag.InnerText = OldReportSource.GetRecByName("_C1.Location").Value;
                xndTag = xndSection.SelectSingleNode("HoursParName");
                if (xndTag != null && OldReportSource.ContainsName("_C1.Parameter"))
                    xndTag.InnerText = OldReportSource.GetRecByName("_C1.Parameter").Value;
                xndTag = xndSection.SelectSingleNode("HoursDecimal1");
                // Only the digits of the old format text are kept, e.g. "F2" becomes "2". An empty
                // format gives "0".
                if (xndTag != null && OldReportSource.ContainsName("_C1.Format"))
                {
                    string temp = OldReportSource.GetRecByName("_C1.Format").Value;
                    if (!string.IsNullOrEmpty(temp))
                        xndTag.InnerText = temp.RemoveAllExcept("0123456789".ToCharArray());
                    else
                        xndTag.InnerText = "0";
                }
                xndTag = xndSection.SelectSingleNode("TurbidityFacName");
                if (xndTag != null && OldReportSource.ContainsName("_NTUParameter"))
                    xndTag.InnerText = FacName;
                xndTag = xndSection.SelectSingleNode("TurbidityLocName");
                if (xndTag != null && OldReportSource.ContainsName("_NTULocation"))
                    xndTag.InnerText = OldReportSource.GetRecByName("_NTULocation").Value;
                xndTag = xndSection.SelectSingleNode("TurbidityParName");
                if (xndTag != null && OldReportSource.ContainsName("_NTUParameter"))
                    xndTag.InnerText = OldReportSource.GetRecByName("_NTUParameter").Value;
            }
            return retVal;
        }
    }
}
