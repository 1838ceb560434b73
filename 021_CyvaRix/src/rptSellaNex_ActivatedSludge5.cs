/*
 * Produces a monthly report with sixteen configurable data columns from an XML report source, each
 * column bound to a station, location and parameter, for a List & Label template.
 * GetNewReportSource builds that source and the setup dialogs edit it; GetNavigationRegions and
 * GetToolTip map areas of the navigation image to those dialogs by form name. When printing,
 * GetReportMap normalizes the dates, adds monthly variables from GetVariables (count, average,
 * maximum and minimum per column), then runs GenerateData to fill the shared tda array before
 * asking GetFields for one row per day of the month. DesignReport passes sample variables and
 * placeholder fields to the layout designer, and ConvertReport copies values from an older record
 * collection into the XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using ZendeLia;
using ZendeLia.SharedResources.Properties;
using combit.ListLabel20;

namespace CyvaRix
{
    public class rptSellaNex_ActivatedSludge5 : baseReport
    {
        public override string ReportState
        {
            get
            {
                return "IN";
            }
        }

        public override string ReportDesc
        {
            get
            {
                // This text is also written into Properties/ReportType by GetNewReportSource and
                // shown in the designer window title by DesignReport.
                return "SellaNex Activated Sludge5";
            }
        }

        public override string ReportGroup
        {
            get
            {
                return "";
            }
        }

        public override string ReportEditor
        {
            get
            {
                // GetNewReportSource copies this name into the Properties/Editor node of each new
                // source.
                return "rptSellaNex_ActivatedSludge5.dll";
            }
        }

        public override object ReportType
        {
            get
            {
                return ReportTypeWastewater.SellaNex_ActivatedSludge5;
            }
        }

        public override int ReleaseNum
        {
            get
            {
                return 2500;
            }
        }

        public override bool IsCustom
        {
            get
            {
                return false;
            }
        }

        public override bool IsListStyle
        {
            get
            {
                return false;
            }
        }

        public override Size NavImageSize
        {
            get
            {
                // The rectangles in GetNavigationRegions are laid out in this 300 by 400
                // coordinate space, so changing the size means moving those rectangles too.
                return new Size(300, 400);
            }
        }

        public override byte[] GuidanceResource
        {
            get
            {
                return Properties.Resources.Guidance;
            }
        }

        public override Image NavImageResource
        {
            get
            {
                return Properties.Resources.NavImage;
            }
        }

        /// <summary>
        /// Sets how many columns GenerateData, GetVariables and GetFields loop over, and the length
        /// of tda. It has to stay equal to the number of C1..Cn nodes built by GetNewReportSource
        /// and to the sixteen column dialogs.
        /// </summary>
        const int maxColumns = 16;

        /// <summary>
        /// Holds one daily data series per column, with column Ci at index i - 1. GenerateData
        /// replaces each entry and GetFields reads them for day rows, so entries stay null until
        /// GenerateData has run.
        /// </summary>
        TypedDataArray[] tda = new TypedDataArray[maxColumns];

        public rptSellaNex_ActivatedSludge5() : base()
        {
        }

        public rptSellaNex_ActivatedSludge5(bool InitListLabel) : base(InitListLabel)
        {
        }

        public override List<object> GetSetupDialogs()
        {
            // The form type names here are the keys that GetNavigationRegions and GetToolTip use,
            // so renaming a dialog means changing those string keys as well.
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
                new frmColumnGeneral15(),
                new frmColumnGeneral16()
            };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Shifts every region 50 pixels to the right; only the x coordinates get the offset,
            // the y coordinates are used as written.
            int offset = 50;

            Dictionary<string, Rectangle[]> dict = new Dictionary<string, Rectangle[]>();
            // Each entry maps a dialog's form name to the image area that opens it, built from two
            // corner points. With the offset, General Information gets the corners (70, 38) and
            // (131, 49).
            dict.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(20 + offset, 38), new Point(81 + offset, 49)) });
            // The column strips sit side by side between y 55 and 294, each about 15 pixels wide.
            // Column 1 runs from x 85 to 100 and column 2 starts at 100, so neighbouring strips
            // share an edge.
            dict.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(35 + offset, 55), new Point(50 + offset, 294)) });
            dict.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(50 + offset, 55), new Point(66 + offset, 294)) });
            dict.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(66 + offset, 55), new Point(81 + offset, 294)) });
            dict.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(81 + offset, 55), new Point(96 + offset, 294)) });
            dict.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(96 + offset, 55), new Point(110 + offset, 294)) });
            dict.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(110 + offset, 55), new Point(126 + offset, 294)) });
            dict.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(126 + offset, 55), new Point(141 + offset, 294)) });
            dict.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(141 + offset, 55), new Point(156 + offset, 294)) });
            dict.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(156 + offset, 55), new Point(171 + offset, 294)) });
            dict.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(171 + offset, 55), new Point(187 + offset, 294)) });
            dict.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(187 + offset, 55), new Point(202 + offset, 294)) });
            dict.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(202 + offset, 55), new Point(217 + offset, 294)) });
            dict.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(217 + offset, 55), new Point(233 + offset, 294)) });
            dict.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(233 + offset, 55), new Point(248 + offset, 294)) });
            dict.Add("frmColumnGeneral15", new Rectangle[] { RectangleFromPoints(new Point(248 + offset, 55), new Point(263 + offset, 294)) });
            dict.Add("frmColumnGeneral16", new Rectangle[] { RectangleFromPoints(new Point(263 + offset, 55), new Point(278 + offset, 294)) });
            // General Properties gets nearly the whole image, from (51, 1) to (349, 399), so it
            // covers the areas of all the other entries.
            dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offset, 1), new Point(299 + offset, 399)) });
            return dict;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // A page name that matches no case is returned unchanged as its own tooltip.
            string ret = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    ret = "General Properties";
                    break;

                case "frmGeneralInformation":
                    ret = "General Information";
                    break;

                case "frmColumnGeneral1":
                    ret = "Column 1";
                    break;

                case "frmColumnGeneral2":
                    ret = "Column 2";
                    break;

                case "frmColumnGeneral3":
                    ret = "Column 3";
                    break;

                case "frmColumnGeneral4":
                    ret = "Column 4";
                    break;

                case "frmColumnGeneral5":
                    ret = "Column 5";
                    break;

                case "frmColumnGeneral6":
                    ret = "Column 6";
                    break;

                case "frmColumnGeneral7":
                    ret = "Column 7";
                    break;

                case "frmColumnGeneral8":
                    ret = "Column 8";
                    break;

                case "frmColumnGeneral9":
                    ret = "Column 9";
                    break;

                case "frmColumnGeneral10":
                    ret = "Column 10";
                    break;

                case "frmColumnGeneral11":
                    ret = "Column 11";
                    break;

                case "frmColumnGeneral12":
                    ret = "Column 12";
                    break;

                case "frmColumnGeneral13":
                    ret = "Column 13";
                    break;

                case "frmColumnGeneral14":
                    ret = "Column 14";
                    break;

                case "frmColumnGeneral15":
                    ret = "Column 15";
                    break;

                case "frmColumnGeneral16":
                    ret = "Column 16";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// This builds a default source with the layout that GetVariables, GenerateData and
        /// ConvertReport read: CyvaRix/Properties and CyvaRix/Data, with GeneralProperties,
        /// GeneralInformation and C1..C16.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode el = doc.CreateElement("CyvaRix");
            XmlNode root = doc.CreateElement("Properties");
            XmlNode nodeCyvaRix = doc.CreateElement("ReportType");
            nodeCyvaRix.InnerText = ReportDesc;
            root.AppendChild(nodeCyvaRix);
            nodeCyvaRix = doc.CreateElement("ReleaseNumber");
            nodeCyvaRix.InnerText = ReleaseNum.ToString();
            root.AppendChild(nodeCyvaRix);
            nodeCyvaRix = doc.CreateElement("Editor");
            nodeCyvaRix.InnerText = ReportEditor;
            root.AppendChild(nodeCyvaRix);
            nodeCyvaRix = doc.CreateElement("Template");
            nodeCyvaRix.InnerText = "rptSellaNex_ActivatedSludge5.lst";
            root.AppendChild(nodeCyvaRix);
            el.AppendChild(root);

            root = doc.CreateElement("Data");
            nodeCyvaRix = doc.CreateElement("GeneralProperties");
            XmlNode n = doc.CreateElement("LessThanType");
            // This default text is read back in GenerateData and GetVariables and turned into the
            // less-than method by ReportHelpers.GetGenericMethod.
            n.InnerText = "0x0FFF0F3F";
            nodeCyvaRix.AppendChild(n);
            n = doc.CreateElement("PageSizePercent");
            n.InnerText = "100";
            nodeCyvaRix.AppendChild(n);
            n = doc.CreateElement("PageXOffset");
            n.InnerText = "0";
            nodeCyvaRix.AppendChild(n);
            n = doc.CreateElement("PageYOffset");
            n.InnerText = "0";
            nodeCyvaRix.AppendChild(n);
            root.AppendChild(nodeCyvaRix);

            nodeCyvaRix = doc.CreateElement("GeneralInformation");
            // These elements start empty, so GetVariables returns empty strings for them until
            // General Information is edited.
            nodeCyvaRix.AppendChild(doc.CreateElement("FacilityName"));
            nodeCyvaRix.AppendChild(doc.CreateElement("PermitNumber"));
            nodeCyvaRix.AppendChild(doc.CreateElement("NumPage"));
            nodeCyvaRix.AppendChild(doc.CreateElement("NumPageOf"));
            root.AppendChild(nodeCyvaRix);

            // The upper bound is written as 16 and has to match maxColumns, because GenerateData
            // reads each Ci node with SelectSingleNode and dereferences the result without a null
            // check.
            for (int i = 1; i <= 16; i++)
            {
                nodeCyvaRix = doc.CreateElement($"C{i}");
                nodeCyvaRix.AppendChild(doc.CreateElement("FacName"));
                nodeCyvaRix.AppendChild(doc.CreateElement("LocName"));
                nodeCyvaRix.AppendChild(doc.CreateElement("ParName"));
                // Header starts empty and Decimal starts at "0", so a new column prints whole
                // numbers until its decimal count is changed.
                n = doc.CreateElement("Header");
                n.InnerText = "";
                nodeCyvaRix.AppendChild(n);
                n = doc.CreateElement("Decimal");
                n.InnerText = "0";
                nodeCyvaRix.AppendChild(n);
                root.AppendChild(nodeCyvaRix);
            }

            el.AppendChild(root);
            doc.AppendChild(el);
            return doc;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // With no report source loaded, the method returns without opening the designer or
            // showing a message.
            if (ReportSource != null)
            {
                // The template is looked up in an "lst" folder beside the running executable,
                // under the name GetTemplate returns.
                string template = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(template))
                {
                    try
                    {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // The designer gets live variables for the span from the first of the
                        // current month to today, so the layout preview shows current monthly
                        // statistics.
                        LLDataItemCollection lsdic = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(lsdic, LL);
                        // Position 0 makes GetFields return "0" for every Ci.Daily field, which
                        // defines the fields for the designer without reading tda.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
                        LL.Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}", LlProject.List, template);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                        // When the user cancels, the List & Label job is aborted; this case is
                        // also left out of the error dialog below.
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        // License violations and a missing entry point are also dropped without a
                        // dialog. Any other exception shows the print error with the template path
                        // in forward slashes.
                        if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) && !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(Resources.err_Print, template.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // The finally block removes files beside the template that share its name
                        // with the listed extensions, whether the designer ran, failed or was
                        // cancelled.
                        File.Delete(Path.ChangeExtension(template, ".~lst"));
                        File.Delete(Path.ChangeExtension(template, ".lsp"));
                        File.Delete(Path.ChangeExtension(template, ".lsv"));
                        File.Delete(Path.ChangeExtension(template, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both written to the error log with a timestamp and
                    // shown to the user.
                    ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {template}");
                    ErrorHandler.Show($"Cannot find the template file: {template}", "Cannot Print Report", null);
                }
            }
        }

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created before any checks, so a null report source or a failure further
            // down still returns a map, holding whatever was added before that point.
            ReportMap map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // A default ReportDate means the current month; any other date is moved to the
                // first of its month. A report date on the 17th of a month becomes the 1st of that
                // month.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    string rptPath = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(rptPath);
                    // Variables are computed before GenerateData runs, because GetVariables works
                    // from formulas and does not read tda.
                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // This has to run before the loop below: GetFields reads tda for each day, and
                    // tda entries are null until GenerateData fills them.
                    GenerateData(ReportDate);

                    // The loop adds one row per calendar day: 30 rows for a 30-day month and 29
                    // for a leap-year February.
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                    {
                        map.AddFieldsRow(GetFields(ReportDate, i));
                    }

                    map.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged, not shown, so a failed build produces a map with
                    // partial rows and no message for the user.
                    ErrorHandler.WriteError($"Error in rptSellaNex_ActivatedSludge5::GetReportMap() - {ex.ToString()}");
                }
            }

            return map;
        }

        private void GenerateData(DateTime ReportDate)
        {
            // The loop reads each column's station, location and parameter from the source. A
            // missing node throws here, and GetReportMap catches and logs that exception.
            for (int i = 1; i <= maxColumns; i++)
            {
                string station = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/FacName").InnerText;
                string location = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/LocName").InnerText;
                string parameter = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/ParName").InnerText;
                TypedData.GenericMethod ltType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                dataFormula.Context context = new dataFormula.Context(station, location, parameter, ReportDate, ltType);
                // PriorTo is set to the day after the last of the month. For a 30-day month, day
                // 30 is the last day and PriorTo is the 1st of the next month.
                context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                // Each column's daily series is stored at index i - 1, which GetFields uses to
                // find Ci's values.
                tda[i - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
            }
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection lsdic = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // The variables always describe a whole month, whatever day ReportDate falls on.
            DateTime fm = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // Only the first eight characters of the YYYYMMDDHHMM form are kept, so the hour and
            // minute drop out and the value matches the Date_YMD field type.
            lsdic.Add(new LLDataItem("ReportDate", (DateTimeEx.ToYYYYMMDDHHMM(fm).Substring(0, 8)), LlFieldType.Date_YMD));
            lsdic.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YMD));
            lsdic.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            lsdic.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            lsdic.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            lsdic.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            for (int i = 1; i <= maxColumns; i++)
            {
                string station = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/FacName");
                string location = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/LocName");
                string parameter = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/ParName");
                // SelectNodeTextOrReportError is used here, while the less-than type below is read
                // with SelectSingleNode(...).InnerText, which throws if that node is missing.
                string decimalPlaces = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Decimal");
                TypedData.GenericMethod ltType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                lsdic.Add(new LLDataItem($"C{i}.FacName", station));
                lsdic.Add(new LLDataItem($"C{i}.LocName", location));
                lsdic.Add(new LLDataItem($"C{i}.ParName", parameter));

                // A decimal count that is empty or not an integer becomes 0. A value of "2" gives
                // two places, and "abc" gives none.
                if (!int.TryParse(decimalPlaces, out int dp))
                {
                    dp = 0;
                }

                lsdic.Add(new LLDataItem($"C{i}.Header", ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Header")));

                dataFormula.Context context = new dataFormula.Context(station, location, parameter, fm, ltType);
                // The statistics are only computed when IsValidLP accepts the station, location
                // and parameter; otherwise they stay TypedData.Blank.
                bool condition = dataLP.IsValidLP(station, location, parameter);
                // The fecal check adds 1 to the fixed 768, so a fecal parameter passes 769 to the
                // average, maximum and minimum formulas and any other parameter passes 768.
                int flags = dataParameter.IsFecal(parameter) ? 1 : 0;
                flags += 768;
                TypedData result = TypedData.Blank;

                if (condition)
                {
                    // The count is always shown with zero decimals, whatever the column's Decimal
                    // setting is.
                    result = dataFormula.GetValue("m_count(lp(~,~),0,0)", context, true, false);
                    result.DecimalPlaces = 0;
                }

                // A blank result becomes an empty string, so a column with an invalid binding
                // prints nothing rather than a placeholder.
                lsdic.Add(new LLDataItem($"C{i}.Count", (result.IsBlank() ? string.Empty : result.ToString())));

                // Each statistic gets a new context instead of reusing the one passed to the
                // previous GetValue call.
                context = new dataFormula.Context(station, location, parameter, fm, ltType);
                result = TypedData.Blank;

                if (condition)
                {
                    // The average and maximum use the column's decimal count dp and the same flags
                    // value.
                    result = dataFormula.GetValue($"m_avg(lp(~,~),0,0,0,{flags})", context, true, false);
                    result.DecimalPlaces = dp;
                }

                lsdic.Add(new LLDataItem($"C{i}.Avg", (result.IsBlank() ? string.Empty : result.ToString())));

                context = new dataFormula.Context(station, location, parameter, fm, ltType);
                result = TypedData.Blank;

                if (condition)
                {
                    result = dataFormula.GetValue($"m_max(lp(~,~),0,0,0,{flags})", context, true, false);
                    result.DecimalPlaces = dp;
                }

                lsdic.Add(new LLDataItem($"C{i}.Max", (result.IsBlank() ? string.Empty : result.ToString())));
                context = new dataFormula.Context(station, location, parameter, fm, TypedData.GenericMethod.Default);
                result = TypedData.Blank;

                if (condition)
                {
                    result = dataFormula.GetValue($"m_min(lp(~,~),0,0,0,{flags})", context, true, false);
                    result.DecimalPlaces = dp;
                }

                lsdic.Add(new LLDataItem($"C{i}.Min", result.ToString()));
            }

            return lsdic;
        }

        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection lsdic = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // Position -1 returns every daily field with an empty value.
            if (Position == -1)
            {
                for (int i = 1; i <= maxColumns; i++)
                {
                    lsdic.Add(new LLDataItem($"C{i}.Daily", ""));
                }
            }
            else if (Position == 0)
            {
                // Position 0 returns "0" for every daily field. DesignReport uses it to define
                // fields for the designer without needing tda.
                for (int i = 1; i <= maxColumns; i++)
                {
                    lsdic.Add(new LLDataItem($"C{i}.Daily", "0"));
                }
            }
            else
            {
                // Position is used as the day of the month, so it must be between 1 and the
                // month's length. A value such as 31 in a 30-day month makes the DateTime
                // constructor throw.
                DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= maxColumns; i++)
                {
                    // The decimal count is read again for every column on every row, using the
                    // same rule as GetVariables, where non-numeric text becomes 0.
                    string decimalPlaces = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Decimal");
                    if (!int.TryParse(decimalPlaces, out int dp))
                    {
                        dp = 0;
                    }

                    // The day's value is found by matching the day of each entry's source date to
                    // Position. tda[i - 1] has to have been filled by GenerateData first, or this
                    // line dereferences null.
                    TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);

                    if (td != null)
                    {
                        // Setting DecimalPlaces changes the item stored in tda, so the same item
                        // is formatted again whenever its day is read.
                        td.DecimalPlaces = dp;
                        lsdic.Add(new LLDataItem($"C{i}.Daily", (td.IsBlank() ? string.Empty : td.ToString())));
                    }
                    else
                    {
                        // A day with no entry in the series prints as an empty cell, the same as a
                        // blank value.
                        lsdic.Add(new LLDataItem($"C{i}.Daily", string.Empty));
                    }
                }
            }

            return lsdic;
        }

        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Success is never set to false, so the method returns true whenever it completes;
            // exceptions are not caught here.
            bool Success = true;

            // The method needs ReportSource to be loaded, since it is dereferenced without a null
            // check.
            XmlNode generalProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (generalProperties != null)
            {
                XmlNode node = generalProperties.SelectSingleNode("LessThanType");

                // Each field is copied only when the target node exists and the old collection has
                // a record with the matching name; otherwise the node keeps its current text.
                if (node != null && OldReportSource.ContainsName("_LTType"))
                {
                    node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                node = generalProperties.SelectSingleNode("PageSizePercent");

                if (node != null && OldReportSource.ContainsName("tPercent"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                node = generalProperties.SelectSingleNode("PageXOffset");

                if (node != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                node = generalProperties.SelectSingleNode("PageYOffset");

                if (node != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            // GetNewReportSource creates only FacilityName, PermitNumber, NumPage and NumPageOf
            // under this node, so for a source built by it the other lookups find no node and are
            // skipped.
            generalProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (generalProperties != null)
            {
                XmlNode node = generalProperties.SelectSingleNode("FacilityName");

                if (node != null && OldReportSource.ContainsName("tFacility"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }

                node = generalProperties.SelectSingleNode("PermitNumber");

                if (node != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }

                node = generalProperties.SelectSingleNode("DesignFlow");

                if (node != null && OldReportSource.ContainsName("tDesignFlow"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tDesignFlow").Value;
                }

                node = generalProperties.SelectSingleNode("Phone");

                if (node != null && OldReportSource.ContainsName("tPhone"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }

                node = generalProperties.SelectSingleNode("Operator");

                if (node != null && OldReportSource.ContainsName("tOperator"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                }

                node = generalProperties.SelectSingleNode("Class");

                if (node != null && OldReportSource.ContainsName("tClass"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tClass").Value;
                }

                node = generalProperties.SelectSingleNode("CertNumber");

                if (node != null && OldReportSource.ContainsName("tCertNum"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }

                node = generalProperties.SelectSingleNode("ExpireDate");

                if (node != null && OldReportSource.ContainsName("tExpDate"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tExpDate").Value;
                }

                node = generalProperties.SelectSingleNode("EMail");

                if (node != null && OldReportSource.ContainsName("tEMail"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tEMail").Value;
                }

                node = generalProperties.SelectSingleNode("NumPage");

                if (node != null && OldReportSource.ContainsName("tNumPage"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }

                node = generalProperties.SelectSingleNode("NumPageOf");

                if (node != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }
            }

            for (int i = 1; i <= 14; i++)
            {
                // A column node that does not exist is skipped entirely. Old location and
                // parameter records are looked up by column number, as in _C3.Location for C3.
                generalProperties = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}");

                if (generalProperties != null)
                {
                    string location = "";
                    string parameter = "";
                    string temp = $"_C{i}.Location";

                    if (OldReportSource.ContainsName(temp))
                    {
                        location = OldReportSource.GetRecByName(temp).Value;
                    }

                    temp = $"_C{i}.Parameter";

                    if (OldReportSource.ContainsName(temp))
                    {
                        parameter = OldReportSource.GetRecByName(temp).Value;
                    }

                    // Unless a case below sets it, fLP stays as built with no arguments, and its
                    // names are still written into the column's nodes.
                    FLP fLP = new FLP();

                    // How much of the binding is kept depends on ListType. A facility list needs
                    // only FacName, a location list also needs a location, and any other type
                    // needs all three names.
                    switch (ListType)
                    {
                        // With a facility list the old location and parameter are not carried
                        // over, even when they are present.
                        case ReportListType.Facility:

                            if (!string.IsNullOrEmpty(FacName))
                            {
                                fLP = new FLP(FacName, "", "");
                            }

                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(location))
                            {
                                fLP = new FLP(FacName, location, "");
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(location) && !string.IsNullOrEmpty(parameter))
                            {
                                fLP = new FLP(FacName, location, parameter);
                            }
                            break;
                    }

                    // FacName, LocName and ParName are overwritten from fLP without checking the
                    // old records, so a column whose binding could not be built takes the values
                    // from fLP as constructed.
                    XmlNode node = generalProperties.SelectSingleNode("FacName");

                    if (node != null)
                    {
                        node.InnerText = fLP.FacName;
                    }

                    node = generalProperties.SelectSingleNode("LocName");

                    if (node != null)
                    {
                        node.InnerText = fLP.LocName;
                    }

                    node = generalProperties.SelectSingleNode("ParName");

                    if (node != null)
                    {
                        node.InnerText = fLP.ParName;
                    }

                    node = generalProperties.SelectSingleNode("Header");
                    // The header text comes from the record named tC{i}.Parameter, which is a
                    // different record from the _C{i}.Parameter read above.
                    temp = $"tC{i}.Parameter";

                    if (node != null && OldReportSource.ContainsName(temp))
                    {
                        node.InnerText = OldReportSource.GetRecByName(temp).Value;
                    }

                    node = generalProperties.SelectSingleNode("Decimal");
                    temp = $"_C{i}.Format";

                    if (node != null && OldReportSource.ContainsName(temp))
                    {
                        // The old format text is passed to RemoveAllExcept with the digit
                        // characters, and the result becomes the decimal count. A result that
                        // int.TryParse rejects is later read as 0 by GetVariables and GetFields.
                        string old = OldReportSource.GetRecByName(temp).Value;

                        if (!string.IsNullOrEmpty(old))
                        {
                            node.InnerText = old.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            // An empty old format record sets Decimal to "0". If the record is
                            // missing, the node keeps its current value.
                            node.InnerText = "0";
                        }
                    }
                }
            }

            return Success;
        }
    }
}
