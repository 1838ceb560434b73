/*
 * Builds, fills and converts a monthly report whose sixteen columns each show one day's value per
 * row, plus count, average, maximum and minimum figures per column. GetNewReportSource creates the
 * XML skeleton that the setup dialogs fill, and GetVariables, GetFields, GenerateData and
 * ConvertReport later read or overwrite by XPath. GetReportMap is the print path: it normalises
 * the dates, adds the header variables, calls GenerateData to load one daily data array per column
 * into tda, and then asks GetFields for one row per day. GetFields reads tda, so it only works
 * after GenerateData has run for the same month. DesignReport uses the same variables and a
 * placeholder "0" row to open the template designer, and ConvertReport copies values from an older
 * record collection into the current XML.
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
using combit.ListLabel20;
using CyvaRix.Properties;

// ReSharper disable once CheckNamespace
namespace CyvaRix
{
    /// <summary>
    /// Monthly sequencing batch reactor operational report with sixteen data columns. Column N is
    /// stored under CyvaRix/Data/CN in the report source, and every lookup in this class builds
    /// its XPath from that pattern.
    /// </summary>
    public class rptSellaNex_SeqBatchReactor4 : baseReport
    {
        public rptSellaNex_SeqBatchReactor4() { }
        public rptSellaNex_SeqBatchReactor4(bool InitListLabel) : base(InitListLabel) { }

        #region Overridden Properties

        public override string ReportState
        {
            get { return "IN"; }
        }

        public override string ReportDesc
        {
            // This text is written into Properties/ReportType by GetNewReportSource and is also
            // shown in the designer window title in DesignReport.
            get { return "SellaNex SeqBatch Reactor4"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        public override string ReportEditor
        {
            // GetNewReportSource copies this value into Properties/Editor.
            get { return "rptSellaNex_SeqBatchReactor4.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeWastewater.SellaNex_SeqBatchReactor4; }
        }

        public override int ReleaseNum
        {
            // GetNewReportSource stores this number as text in Properties/ReleaseNumber, for
            // example "2500".
            get { return 2500; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        public override bool IsListStyle
        {
            get { return false; }
        }

        public override Size NavImageSize
        {
            get { return new Size(300, 400); }
        }

        public override byte[] GuidanceResource
        {
            get { return Resources.Guidance; }
        }

        public override Image NavImageResource
        {
            get { return Resources.NavImage; }
        }

        #endregion

        #region Overridden Methods

        public override List<object> GetSetupDialogs()
        {
            // The list holds two general pages and then one page per column, in column order.
            // Their class names are the same keys used in GetNavigationRegions and GetToolTip, so
            // renaming a page means changing all three places.
            return new List<object> { new frmGeneralProperties(), new frmGeneralInformation(), new frmColumnGeneral1(), new frmColumnGeneral2(), new frmColumnGeneral3(), new frmColumnGeneral4(), new frmColumnGeneral5(), new frmColumnGeneral6(), new frmColumnGeneral7(), new frmColumnGeneral8(), new frmColumnGeneral9(), new frmColumnGeneral10(), new frmColumnGeneral11(), new frmColumnGeneral12(), new frmColumnGeneral13(), new frmColumnGeneral14(), new frmColumnGeneral15(), new frmColumnGeneral16() };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted right by dx. For example, column 1's strip runs from x
            // 20+35+15 to 50+50, which is 85 to 100.
            var dx = 50;
            var result = new Dictionary<string, Rectangle[]>();
            result.Add("frmGeneralInformation", new[] { RectangleFromPoints(new Point(20 + dx, 37), new Point(81 + dx, 48)) });
            // Each column region is a vertical strip about 15 units wide running down to y 292,
            // and each strip starts where the previous one ends. From column 6 onward the strips
            // begin at y 59 instead of 64.
            result.Add("frmColumnGeneral1", new[] { RectangleFromPoints(new Point(35 + dx, 64), new Point(50 + dx, 292)) });
            result.Add("frmColumnGeneral2", new[] { RectangleFromPoints(new Point(50 + dx, 64), new Point(66 + dx, 292)) });
            result.Add("frmColumnGeneral3", new[] { RectangleFromPoints(new Point(66 + dx, 64), new Point(81 + dx, 292)) });
            result.Add("frmColumnGeneral4", new[] { RectangleFromPoints(new Point(81 + dx, 64), new Point(96 + dx, 292)) });
            result.Add("frmColumnGeneral5", new[] { RectangleFromPoints(new Point(96 + dx, 64), new Point(111 + dx, 292)) });
            result.Add("frmColumnGeneral6", new[] { RectangleFromPoints(new Point(111 + dx, 59), new Point(126 + dx, 292)) });
            result.Add("frmColumnGeneral7", new[] { RectangleFromPoints(new Point(126 + dx, 59), new Point(141 + dx, 292)) });
            result.Add("frmColumnGeneral8", new[] { RectangleFromPoints(new Point(141 + dx, 59), new Point(156 + dx, 292)) });
            result.Add("frmColumnGeneral9", new[] { RectangleFromPoints(new Point(156 + dx, 59), new Point(171 + dx, 292)) });
            result.Add("frmColumnGeneral10", new[] { RectangleFromPoints(new Point(171 + dx, 59), new Point(187 + dx, 292)) });
            result.Add("frmColumnGeneral11", new[] { RectangleFromPoints(new Point(187 + dx, 59), new Point(202 + dx, 292)) });
            result.Add("frmColumnGeneral12", new[] { RectangleFromPoints(new Point(202 + dx, 59), new Point(217 + dx, 292)) });
            result.Add("frmColumnGeneral13", new[] { RectangleFromPoints(new Point(217 + dx, 59), new Point(232 + dx, 292)) });
            result.Add("frmColumnGeneral14", new[] { RectangleFromPoints(new Point(232 + dx, 59), new Point(247 + dx, 292)) });
            result.Add("frmColumnGeneral15", new[] { RectangleFromPoints(new Point(247 + dx, 59), new Point(263 + dx, 292)) });
            result.Add("frmColumnGeneral16", new[] { RectangleFromPoints(new Point(263 + dx, 59), new Point(277 + dx, 292)) });
            // This region spans almost the whole image and overlaps every other region. Because
            // the dictionary is keyed by page name, each page still has exactly one entry.
            result.Add("frmGeneralProperties", new[] { RectangleFromPoints(new Point(1 + dx, 1), new Point(299 + dx, 399)) });
            return result;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // A page name with no case below is returned unchanged as its own tooltip.
            var result = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    result = "General Properties";
                    break;
                case "frmGeneralInformation":
                    result = "General Information";
                    break;
                case "frmColumnGeneral1":
                    // Column 1 is labelled as user defined, and GetNewReportSource gives it an
                    // empty default header through the switch's default branch.
                    result = "[user defined]";
                    break;
                case "frmColumnGeneral2":
                    result = "Waste Act. Sludge - Gal. x 1000";
                    break;
                case "frmColumnGeneral3":
                    result = "pH";
                    break;
                case "frmColumnGeneral4":
                    result = "Gas Production Cubic Ft. x 1000";
                    break;
                case "frmColumnGeneral5":
                    result = "Temperature - F";
                    break;
                case "frmColumnGeneral6":
                    result = "Supernatant Withdrawn hrs. or Gal. x 1000";
                    break;
                case "frmColumnGeneral7":
                    result = "Supernatant BOD5 mg/l or NH3-N mg/l";
                    break;
                case "frmColumnGeneral8":
                    result = "Total Solids in Incoming Sludge - %";
                    break;
                case "frmColumnGeneral9":
                    result = "Total Solids in Digested Sludge - %";
                    break;
                case "frmColumnGeneral10":
                    result = "Volatile Solids in Incoming Sludge - %";
                    break;
                case "frmColumnGeneral11":
                    result = "Volatile Solids in Digested Sludge - %";
                    break;
                case "frmColumnGeneral12":
                    result = "Digested Sludge Withdrawn hrs. or Gal. x 1000";
                    break;

                // Columns 13 to 16 share this label, and like column 1 their default headers are
                // empty.
                case "frmColumnGeneral13":
                case "frmColumnGeneral14":
                case "frmColumnGeneral15":
                case "frmColumnGeneral16":
                    result = "[user defined]";
                    break;

            }
            return result;
        }

        public override XmlDocument GetNewReportSource()
        {
            // The element names created here are the XPath targets used by every other method in
            // this class. Renaming any of them means changing those lookups too.
            var result = new XmlDocument();
            XmlNode node;
            var aMaxReport = result.CreateElement("CyvaRix");
            var properties = result.CreateElement("Properties");
            node = result.CreateElement("ReportType");
            node.InnerText = ReportDesc;
            properties.AppendChild(node);
            node = result.CreateElement("ReleaseNumber");
            node.InnerText = ReleaseNum.ToString();
            properties.AppendChild(node);
            node = result.CreateElement("Editor");
            node.InnerText = ReportEditor;
            properties.AppendChild(node);
            node = result.CreateElement("Template");
            node.InnerText = "rptSellaNex_SeqBatchReactor4.lst";
            properties.AppendChild(node);
            aMaxReport.AppendChild(properties);

            var data = result.CreateElement("Data");
            var generalProperties = result.CreateElement("GeneralProperties");
            // The value is kept as a hex string. GenerateData and GetVariables later pass it to
            // ReportHelpers.GetGenericMethod to get the method that goes into each Context.
            var nodeSub = result.CreateElement("LessThanType");
            nodeSub.InnerText = "0x0FFF0F3F";
            generalProperties.AppendChild(nodeSub);
            nodeSub = result.CreateElement("PageSizePercent");
            nodeSub.InnerText = "100";
            generalProperties.AppendChild(nodeSub);
            nodeSub = result.CreateElement("PageXOffset");
            nodeSub.InnerText = "0";
            generalProperties.AppendChild(nodeSub);
            nodeSub = result.CreateElement("PageYOffset");
            nodeSub.InnerText = "0";
            generalProperties.AppendChild(nodeSub);
            data.AppendChild(generalProperties);

            var generalInformation = result.CreateElement("GeneralInformation");
            // These elements start empty. GetVariables publishes their text as FacilityName,
            // PermitNumber, NumPage and NumPageOf.
            generalInformation.AppendChild(result.CreateElement("FacilityName"));
            generalInformation.AppendChild(result.CreateElement("PermitNumber"));
            generalInformation.AppendChild(result.CreateElement("NumPage"));
            generalInformation.AppendChild(result.CreateElement("NumPageOf"));
            data.AppendChild(generalInformation);

            // Each column C1 to C16 gets empty FacName, LocName and ParName elements, a Header,
            // and a Decimal starting at "0".
            for (var i = 1; i <= 16; i++)
            {
                var parameter = result.CreateElement($"C{i}");
                parameter.AppendChild(result.CreateElement("FacName"));
                parameter.AppendChild(result.CreateElement("LocName"));
                parameter.AppendChild(result.CreateElement("ParName"));
                nodeSub = result.CreateElement("Header");
                // The \r\n in a header gives a two-line heading. Columns 1 and 13 to 16 have no
                // case here, so they fall to the default and get an empty header.
                switch (i)
                {
                    case 2:
                        nodeSub.InnerText = "Waste Act. Sludge\r\nGal. x 1000"; break;
                    case 3:
                        nodeSub.InnerText = "pH"; break;
                    case 4:
                        nodeSub.InnerText = "Gas Production\r\nCubic Ft. x 1000"; break;
                    case 5:
                        nodeSub.InnerText = "Temperature - F"; break;
                    case 6:
                        nodeSub.InnerText = "Supernatant Withdrawn\r\nhrs. or Gal. x 1000"; break;
                    case 7:
                        nodeSub.InnerText = "Supernatant BOD5 mg/l\r\nor NH3-N mg/l"; break;
                    case 8:
                        nodeSub.InnerText = "Total Solids in Incoming\r\nSludge - %"; break;
                    case 9:
                        nodeSub.InnerText = "Total Solids in Digested\r\nSludge - %"; break;
                    case 10:
                        nodeSub.InnerText = "Volatile Solids in Incoming\r\nSludge - %"; break;
                    case 11:
                        nodeSub.InnerText = "Volatile Solids in Digested\r\nSludge - %"; break;
                    case 12:
                        nodeSub.InnerText = "Digested Sludge Withdrawn\r\nhrs. or Gal. x 1000"; break;
                    default:
                        nodeSub.InnerText = "";
                        break;
                }
                parameter.AppendChild(nodeSub);
                nodeSub = result.CreateElement("Decimal");
                // GetVariables and GetFields parse this value with int.TryParse to get the number
                // of decimal places for the column's values.
                nodeSub.InnerText = "0";
                parameter.AppendChild(nodeSub);
                data.AppendChild(parameter);
            }
            aMaxReport.AppendChild(data);
            result.AppendChild(aMaxReport);

            return result;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // If there is no report source, the method does nothing and shows no message.
            if (ReportSource != null)
            {
                // The template path is built as the executable's folder, then "lst", then the file
                // name from GetTemplate. GetReportMap builds the same path.
                var lstFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(lstFile))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The variables and the single field row use the current month only so the
                        // designer has names to show. Position 0 makes GetFields return "0" for
                        // every column's Daily field.
                        var variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(variables, LL);

                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);


                        // The designer opens a list project on the template file, with
                        // WindowHandle as its parent window.
                        LL.Core.LlDefineLayout(WindowHandle, $@"Operator10® Reporting - {ReportDesc}", LlProject.List, lstFile);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception err)
                    {
                        // The cursor is reset here as well because an exception skips the reset
                        // lines at the end of the try block.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // When the user aborts, LlPrintAbort is called. No message is shown for
                        // that case.
                        if (err is LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();

                        // User abort, licence violation and missing entry point errors are dropped
                        // silently. Any other error is shown with the template path written using
                        // forward slashes.
                        if (!(err is LL_User_Aborted_Exception) && !(err is LL_LicenseViolation_Exception) && !(err is EntryPointNotFoundException))
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstFile.Replace('\\', '/')), err);
                    }
                    finally
                    {
                        // The finally block deletes these side files next to the template whether
                        // the designer succeeded or threw. File.Delete does not throw when a file
                        // is absent.
                        File.Delete(Path.ChangeExtension(lstFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(lstFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstFile, ".ll"));
                    }
                }
                else
                {
                    // When the template is missing, the path is written to the error log with a
                    // timestamp and also shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstFile));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstFile), "Cannot Print Report", null);
                }
            }
        }

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // If there is no source, or an exception is caught below, the map carries only the
            // report name plus whatever was added before the failure.
            var result = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // Any day is moved to the first of its month, so the 17th of a month becomes the
                // 1st. An unset date, default(DateTime), means the current month.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // An unset print date means today.
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;
                try
                {
                    var lstFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    result.SetLSTPath(lstFile);
                    result.AddVariables(GetVariables(ReportDate, PrintDate));

                    // GenerateData must run before the loop below, because GetFields takes each
                    // day's value from the tda array that GenerateData fills.
                    GenerateData(ReportDate);
                    // There is one row per calendar day, with Position running from 1 to the
                    // month's length, so a 30-day month gets 30 rows.
                    for (var i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                        result.AddFieldsRow(GetFields(ReportDate, i));
                    result.FillToFooter = true;
                }
                catch (Exception err)
                {
                    // Exceptions are logged and not rethrown, and the caller still receives the
                    // map.
                    ErrorHandler.WriteError(string.Format("Error in rptSellaNex_SeqBatchReactor4::GetReportMap() - {0}", err));
                }
            }
            return result;
        }

        #region Private Data

        /// <summary>
        /// Holds one daily data array per column, where index = column number − 1. Entries stay
        /// null until GenerateData runs.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[16];

        private void GenerateData(DateTime ReportDate)
        {
            // A fresh array is made on each call, so no values from a previously generated month
            // remain.
            tda = new TypedDataArray[16];
            for (var colIndex = 1; colIndex <= 16; colIndex++)
            {
                // These lookups call SelectSingleNode(...).InnerText directly, so a missing
                // element throws. On the GetReportMap path that exception is caught and logged.
                var facName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{colIndex}/FacName").InnerText;
                var locName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{colIndex}/LocName").InnerText;
                var parName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{colIndex}/ParName").InnerText;
                // Every column uses the same method, parsed from GeneralProperties/LessThanType.
                var lthn = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                var context = new Context(facName, locName, parName, ReportDate, lthn);
                // PriorTo is set to the day after the month's last day. For a 30-day month that is
                // the 1st of the following month.
                context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                // Each entry holds the daily values for one column's facility, location and
                // parameter, starting from the report month's first day.
                tda[colIndex - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
            }
        }

        #endregion
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            var result = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Only the year and month of ReportDate are used, so every day of a month produces the
            // same variables.
            var first = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // The first eight characters of the yyyyMMddHHmm text are the yyyyMMdd date expected
            // by Date_yyyyMMdd.
            result.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(first).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            result.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            result.Add(new LLDataItem("FacilityName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/FacilityName")));
            result.Add(new LLDataItem("PermitNumber", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PermitNumber")));
            result.Add(new LLDataItem("NumPage", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/NumPage")));
            result.Add(new LLDataItem("NumPageOf", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/NumPageOf")));

            for (var i = 1; i <= 16; i++)
            {
                var facName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/FacName");
                var locName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/LocName");
                var parName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/ParName");
                var dec = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/Decimal");
                var lthn = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                result.Add(new LLDataItem($"C{i}.FacName", facName));
                result.Add(new LLDataItem($"C{i}.LocName", locName));
                result.Add(new LLDataItem($"C{i}.ParName", parName));
                int tDec;
                // Decimal text that does not parse, such as an empty string, gives 0 decimal
                // places.
                if (!int.TryParse(dec, out tDec)) tDec = 0;
                result.Add(new LLDataItem($"C{i}.Header", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/Header")));

                var context = new Context(facName, locName, parName, first, lthn);
                // All four statistics depend on this check. When it is false, Count, Avg and Max
                // are published as empty strings.
                var isValidLP = dataLP.IsValidLP(facName, locName, parName);
                // The mask is 1 for a parameter that dataParameter.IsFecal accepts and 0
                // otherwise, and then 768 is added. That gives 768 or 769, which is passed as the
                // last argument of m_avg, m_max and m_min.
                var excludeFecalsMask = dataParameter.IsFecal(parName) ? 1 : 0;
                excludeFecalsMask += 768;

                TypedData result1 = TypedData.Blank;
                if (isValidLP)
                {
                    // The count is always shown with 0 decimal places, whatever the column's
                    // Decimal setting.
                    result1 = dataFormula.GetValue("m_count(lp(~,~),0,0)", context, true, false);
                    result1.DecimalPlaces = 0;                    
                }
                // A blank result becomes an empty string, so the template gets text and not a
                // formatted blank value.
                result.Add(new LLDataItem($"C{i}.Count", result1.IsBlank() ? string.Empty : result1.ToString()));

                // A new Context is built before each statistic, and the first three all use the
                // method parsed from LessThanType.
                context = new Context(facName, locName, parName, first, lthn);
                result1 = TypedData.Blank;
                if (isValidLP)
                {
                    // The average and maximum use the column's parsed Decimal value, for example 2
                    // places when Decimal holds "2".
                    result1 = dataFormula.GetValue($"m_avg(lp(~,~),0,0,0,{excludeFecalsMask})", context, true, false);
                    result1.DecimalPlaces = tDec;
                }
                result.Add(new LLDataItem($"C{i}.Avg", result1.IsBlank() ? string.Empty : result1.ToString()));
                
                context = new Context(facName, locName, parName, first, lthn);
                result1 = TypedData.Blank;
                if (isValidLP)
                {
                    result1 = dataFormula.GetValue($"m_max(lp(~,~),0,0,0,{excludeFecalsMask})", context, true, false);
                    result1.DecimalPlaces = tDec;
                }
                result.Add(new LLDataItem($"C{i}.Max", result1.IsBlank() ? string.Empty : result1.ToString()));
                
                // The minimum uses the fixed method value 0x3F3F rather than the LessThanType
                // setting that the other statistics use.
                context = new Context(facName, locName, parName, first, (TypedData.GenericMethod)0x3F3F);
                result1 = TypedData.Blank;
                if (isValidLP)
                {
                    result1 = dataFormula.GetValue($"m_min(lp(~,~),0,0,0,{excludeFecalsMask})", context, true, false);
                    result1.DecimalPlaces = tDec;
                }
                result.Add(new LLDataItem($"C{i}.Min", result1.ToString()));
            }

            return result;
        }

        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Position selects the row kind: -1 gives empty text in all sixteen Daily fields, 0
            // gives "0" in each, and any other value is treated as a day of the month.
            var result = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // Blank Row
            if (Position == -1)
            {
                for (var i = 1; i <= 16; i++)
                    result.Add(new LLDataItem($"C{i}.Daily", ""));
            }
            // Totals Row
            else if (Position == 0)
            {
                for (var i = 1; i <= 16; i++)
                    result.Add(new LLDataItem($"C{i}.Daily", "0"));
            }
            else
            {
                var first = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (var i = 1; i <= 16; i++)
                {
                    int dec;
                    // The Decimal setting is read again for each column on every row and falls
                    // back to 0 when it does not parse.
                    if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/Decimal"), out dec)) dec = 0;
                    // This picks the first element whose source date falls on day Position. It
                    // needs tda to have been filled by GenerateData, because a null entry makes
                    // FirstOrDefault throw.
                    var rslt = tda[i-1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    // A day with no element produces an empty cell.
                    if (rslt != null)
                    {
                        rslt.DecimalPlaces = dec;
                        result.Add(new LLDataItem($"C{i}.Daily", rslt.IsBlank() ? string.Empty : rslt.ToString()));
                    }
                    else
                        result.Add(new LLDataItem($"C{i}.Daily", string.Empty));
                }
            }
            return result;
        }

        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Nothing below changes this value, so the method returns true whenever it finishes.
            var result = true;

            // Each field below is overwritten only when its XML element exists and the old
            // collection has a record with the matching name. Otherwise the current text is kept.
            var select = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (select != null)
            {
                // Old record names map to new elements as follows: _LTType, tPercent, tOffsetX and
                // tOffsetY fill LessThanType, PageSizePercent, PageXOffset and PageYOffset.
                var node = select.SelectSingleNode("LessThanType");
                if (node != null && OldReportSource.ContainsName("_LTType"))
                    node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                node = select.SelectSingleNode("PageSizePercent");
                if (node != null && OldReportSource.ContainsName("tPercent"))
                    node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                node = select.SelectSingleNode("PageXOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetX"))
                    node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                node = select.SelectSingleNode("PageYOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetY"))
                    node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            select = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (select != null)
            {
                // tFacility, tPermitNum, tNumPage and tNumPageOf map to the four
                // GeneralInformation elements in the same way.
                var node = select.SelectSingleNode("FacilityName");
                if (node != null && OldReportSource.ContainsName("tFacility"))
                    node.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                node = select.SelectSingleNode("PermitNumber");
                if (node != null && OldReportSource.ContainsName("tPermitNum"))
                    node.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                node = select.SelectSingleNode("NumPage");
                if (node != null && OldReportSource.ContainsName("tNumPage"))
                    node.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                node = select.SelectSingleNode("NumPageOf");
                if (node != null && OldReportSource.ContainsName("tNumPageOf"))
                    node.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
            }

            // Only columns 1 to 14 are converted here, so C15 and C16 keep whatever they already
            // hold.
            for (var i = 1; i <= 14; i++)
            {
                var C = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}");
                if (C != null)
                {
                    // A location or parameter with no old record stays as an empty string, and the
                    // FLP choice below treats it as missing.
                    var tLocName = "";
                    var tParName = "";
                    var n = $"_C{i}.Location";
                    if (OldReportSource.ContainsName(n))
                        tLocName = OldReportSource.GetRecByName(n).Value;
                    n = $"_C{i}.Parameter";
                    if (OldReportSource.ContainsName(n))
                        tParName = OldReportSource.GetRecByName(n).Value;

                    // How many names are kept depends on ListType. A facility list needs only
                    // FacName, a location list needs the facility and location, and any other type
                    // needs all three. When a required name is empty, the parameterless FLP is
                    // used instead.
                    var fac = new FLP();
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                                fac = new FLP(FacName, "", "");
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tLocName))
                                fac = new FLP(FacName, tLocName, "");
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tLocName) && !string.IsNullOrEmpty(tParName))
                                fac = new FLP(FacName, tLocName, tParName);
                            break;
                    }

                    // These three elements are overwritten whenever they exist, even when fac is
                    // still the parameterless FLP.
                    var node = C.SelectSingleNode("FacName");
                    if (node != null)
                        node.InnerText = fac.FacName;
                    node = C.SelectSingleNode("LocName");
                    if (node != null)
                        node.InnerText = fac.LocName;
                    node = C.SelectSingleNode("ParName");
                    if (node != null)
                        node.InnerText = fac.ParName;

                    node = C.SelectSingleNode("Header");
                    // Headers are read from the "tC" record names, while location, parameter and
                    // format use the "_C" names.
                    n = $"tC{i}.Parameter";
                    if (node != null && OldReportSource.ContainsName(n))
                        node.InnerText = OldReportSource.GetRecByName(n).Value;
                    node = C.SelectSingleNode("Decimal");
                    n = $"_C{i}.Format";
                    if (node != null && OldReportSource.ContainsName(n))
                    {
                        // A non-empty format text goes through RemoveAllExcept with the digit
                        // characters 0 to 9 before being stored. An empty format stores "0", and a
                        // missing _C{i}.Format record leaves Decimal unchanged.
                        var f = OldReportSource.GetRecByName(n).Value;
                        if (!string.IsNullOrEmpty(f))
                            node.InnerText = f.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            node.InnerText = "0";
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
