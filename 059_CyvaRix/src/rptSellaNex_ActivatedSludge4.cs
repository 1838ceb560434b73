/*
 * Builds a monthly wastewater report with fourteen data columns, each tied to a facility, location
 * and parameter kept in an XML report source and printed through List & Label. GetNewReportSource
 * creates the default XML, and GetVariables, GenerateData, GetFields and ConvertReport later read
 * it back by XPath, so element names must match across all of them. When printing, GetReportMap
 * first adds month-level variables (count, average, maximum and minimum per column). It then calls
 * GenerateData to load each column's daily series into tda, and only then asks GetFields for one
 * row per day. DesignReport gives the designer the same variables with placeholder fields, and
 * ConvertReport copies settings from an older record collection into the XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;
using ZendeLia.SharedResources;
using CyvaRix.Properties;
using combit.ListLabel20;
using combit.ListLabel20.DataProviders;

namespace CyvaRix
{
    public class rptSellaNex_ActivatedSludge4 : baseReport
    {
        #region Class Variables
        /// <summary>
        /// One daily series per report column, with column Ci stored at index i - 1. Entries stay
        /// null until GenerateData runs, and GetFields reads them for any positive Position, so
        /// GenerateData must be called before those GetFields calls.
        /// </summary>
        TypedDataArray[] tda = new TypedDataArray[14];
        #endregion

        #region Class Properties
        public override string ReportState { get { return "IN"; } }
        /// <summary>
        /// This text is written into the ReportType node of new report sources and also appears in
        /// the designer window title.
        /// </summary>
        public override string ReportDesc { get { return "SellaNex Activated Sludge4"; } }
        public override string ReportGroup { get { return ""; } }
        /// <summary>
        /// Copied into the Editor node by GetNewReportSource.
        /// </summary>
        public override string ReportEditor { get { return "rptSellaNex_ActivatedSludge4.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.SellaNex_ActivatedSludge4; } }
        /// <summary>
        /// Written as the text "2500" into the ReleaseNumber node of new report sources.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }
        #endregion

        #region Constructors
        public rptSellaNex_ActivatedSludge4() { }

        /// <summary>
        /// Passes InitListLabel straight to the baseReport constructor.
        /// </summary>
        public rptSellaNex_ActivatedSludge4(bool InitListLabel) : base(InitListLabel) { }
        #endregion

        #region Methods
        /// <summary>
        /// Forms come in a fixed order: general properties, general information, then columns 1
        /// through 14. Their class names match the keys used by GetNavigationRegions and
        /// GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(),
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
                                      new frmColumnGeneral14() };
        }

        public override System.Collections.Generic.Dictionary<string, System.Drawing.Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate below is shifted right by this 50. For example, column 1 spans x
            // 100 to 116 and y 66 to 294.
            int ColWidth = 50;  // first column is bigger, need to offset

            var RegionMap = new Dictionary<string, Rectangle[]>();
            // After the offset, the general information strip runs from (85,38) to (146,49).
            RegionMap.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(35 + ColWidth, 38), new Point(96 + ColWidth, 49)) });

            // Each column band is about 15 pixels wide, and neighbouring bands share an edge:
            // column 1 ends at x 116, where column 2 begins. Columns 1 to 5 start at y 66, while
            // columns 6 to 14 start at y 60.
            RegionMap.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(50 + ColWidth, 66), new Point(66 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(66 + ColWidth, 66), new Point(81 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(81 + ColWidth, 66), new Point(96 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(96 + ColWidth, 66), new Point(111 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(111 + ColWidth, 66), new Point(126 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(126 + ColWidth, 60), new Point(141 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(141 + ColWidth, 60), new Point(156 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(156 + ColWidth, 60), new Point(171 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(171 + ColWidth, 60), new Point(187 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(187 + ColWidth, 60), new Point(202 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(202 + ColWidth, 60), new Point(217 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(217 + ColWidth, 60), new Point(232 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(232 + ColWidth, 60), new Point(247 + ColWidth, 294)) });
            RegionMap.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(247 + ColWidth, 60), new Point(263 + ColWidth, 294)) });

            // this is always last as it will catch any click within the navigation image
            RegionMap.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + ColWidth, 1), new Point(299 + ColWidth, 399)) });

            return RegionMap;
        }

        /// <summary>
        /// Maps a page name to a hover label. ReportSource and MousePosition are not read. Any name
        /// not in the switch is returned unchanged, because ToolTip starts out as PageName.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition)
        {
            string ToolTip = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    ToolTip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ToolTip = "General Information";
                    break;
                // These labels repeat the default Header text from GetNewReportSource, with the
                // line break shown as " - " or a space. Columns 13 and 14 have no default header,
                // so they show a placeholder instead.
                case "frmColumnGeneral1":
                    ToolTip = "Primary Sludge - Gal. x 1000";
                    break;
                case "frmColumnGeneral2":
                    ToolTip = "Waste Act. Sludge - Gal. x 1000";
                    break;
                case "frmColumnGeneral3":
                    ToolTip = "pH";
                    break;
                case "frmColumnGeneral4":
                    ToolTip = "Gas Production Cubic Ft. x 1000";
                    break;
                case "frmColumnGeneral5":
                    ToolTip = "Temperature - F";
                    break;
                case "frmColumnGeneral6":
                    ToolTip = "Supernatant Withdrawn hrs. or Gal. x 1000";
                    break;
                case "frmColumnGeneral7":
                    ToolTip = "Supernatant BOD5 mg/l or NH3-N mg/l";
                    break;
                case "frmColumnGeneral8":
                    ToolTip = "Total Solids in Incoming Sludge - %";
                    break;
                case "frmColumnGeneral9":
                    ToolTip = "Total Solids in Digested Sludge - %";
                    break;
                case "frmColumnGeneral10":
                    ToolTip = "Volatile Solids in Incoming Sludge - %";
                    break;
                case "frmColumnGeneral11":
                    ToolTip = "Volatile Solids in Digested Sludge - %";
                    break;
                case "frmColumnGeneral12":
                    ToolTip = "Digested Sludge Withdrawn hrs. or Gal. x 1000";
                    break;
                case "frmColumnGeneral13":
                    ToolTip = "[user defined]";
                    break;
                case "frmColumnGeneral14":
                    ToolTip = "[user defined]";
                    break;
            }

            return ToolTip;
        }

        /// <summary>
        /// Builds the blank report source. It has a CyvaRix root holding Properties (report
        /// identity and template name) and Data (general properties, general information, and C1
        /// through C14). XPaths used elsewhere, such as CyvaRix/Data/C3/Decimal, depend on these
        /// exact element names.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlNode rootNode = xmlDoc.CreateElement("CyvaRix");
            XmlNode propertiesNode = xmlDoc.CreateElement("Properties");
            XmlNode node = xmlDoc.CreateElement("ReportType");
            node.InnerText = ReportDesc;
            propertiesNode.AppendChild(node);
            node = xmlDoc.CreateElement("ReleaseNumber");
            node.InnerText = ReleaseNum.ToString();
            propertiesNode.AppendChild(node);
            node = xmlDoc.CreateElement("Editor");
            node.InnerText = ReportEditor;
            propertiesNode.AppendChild(node);
            node = xmlDoc.CreateElement("Template");
            node.InnerText = "rptSellaNex_ActivatedSludge4.lst";
            propertiesNode.AppendChild(node);
            rootNode.AppendChild(propertiesNode);

            XmlNode dataNode = xmlDoc.CreateElement("Data");
            XmlNode genPropNode = xmlDoc.CreateElement("GeneralProperties");
            XmlNode propertyNode = xmlDoc.CreateElement("LessThanType");
            // Default less-than handling value. GenerateData and GetVariables later pass this text
            // to ReportHelpers.GetGenericMethod.
            propertyNode.InnerText = "0x0FFF0F3F";
            genPropNode.AppendChild(propertyNode);
            propertyNode = xmlDoc.CreateElement("PageSizePercent");
            propertyNode.InnerText = "100";
            genPropNode.AppendChild(propertyNode);
            propertyNode = xmlDoc.CreateElement("PageXOffset");
            propertyNode.InnerText = "0";
            genPropNode.AppendChild(propertyNode);
            propertyNode = xmlDoc.CreateElement("PageYOffset");
            propertyNode.InnerText = "0";
            genPropNode.AppendChild(propertyNode);
            dataNode.AppendChild(genPropNode);

            XmlNode genInfoNode = xmlDoc.CreateElement("GeneralInformation");
            // These four start empty. GetVariables reads them into the FacilityName, PermitNumber,
            // NumPage and NumPageOf variables.
            genInfoNode.AppendChild(xmlDoc.CreateElement("FacilityName"));
            genInfoNode.AppendChild(xmlDoc.CreateElement("PermitNumber"));
            genInfoNode.AppendChild(xmlDoc.CreateElement("NumPage"));
            genInfoNode.AppendChild(xmlDoc.CreateElement("NumPageOf"));
            dataNode.AppendChild(genInfoNode);

            // Column elements are numbered from 1, so column i is later loaded into tda[i - 1] by
            // GenerateData.
            for (int i = 1; i <= 14; ++i)
            {
                var colNode = xmlDoc.CreateElement($"C{i}");
                // Facility, location and parameter start empty. ConvertReport can fill them, and
                // GetVariables and GenerateData read them to select each column's data.
                colNode.AppendChild(xmlDoc.CreateElement("FacName"));
                colNode.AppendChild(xmlDoc.CreateElement("LocName"));
                colNode.AppendChild(xmlDoc.CreateElement("ParName"));
                propertyNode = xmlDoc.CreateElement("Header");
                switch (i)
                {
                    case 1:
                        // The "\r\n" splits the header over two lines, so column 1 prints "Primary
                        // Sludge" above "Gal. x 1000".
                        propertyNode.InnerText = "Primary Sludge\r\nGal. x 1000";
                        break;
                    case 2:
                        propertyNode.InnerText = "Waste Act. Sludge\r\nGal. x 1000";
                        break;
                    case 3:
                        propertyNode.InnerText = "pH";
                        break;
                    case 4:
                        propertyNode.InnerText = "Gas Production\r\nCubic Ft. x 1000";
                        break;
                    case 5:
                        propertyNode.InnerText = "Temperature - F";
                        break;
                    case 6:
                        propertyNode.InnerText = "Supernatant Withdrawn\r\nhrs. or Gal. x 1000";
                        break;
                    case 7:
                        propertyNode.InnerText = "Supernatant BOD5 mg/l\r\nor NH3-N mg/l";
                        break;
                    case 8:
                        propertyNode.InnerText = "Total Solids in Incoming\r\nSludge - %";
                        break;
                    case 9:
                        propertyNode.InnerText = "Total Solids in Digested\r\nSludge - %";
                        break;
                    case 10:
                        propertyNode.InnerText = "Volatile Solids in Incoming\r\nSludge - %";
                        break;
                    case 11:
                        propertyNode.InnerText = "Volatile Solids in Digested\r\nSludge - %";
                        break;
                    case 12:
                        propertyNode.InnerText = "Digested Sludge Withdrawn\r\nhrs. or Gal. x 1000";
                        break;
                    case 13:
                        propertyNode.InnerText = "";
                        break;
                    case 14:
                        propertyNode.InnerText = "";
                        break;
                }
                colNode.AppendChild(propertyNode);
                // Decimal defaults to 0, so averages, maxima, minima and daily values print as
                // whole numbers until a column gets another precision.
                propertyNode = xmlDoc.CreateElement("Decimal");
                propertyNode.InnerText = "0";
                colNode.AppendChild(propertyNode);
                dataNode.AppendChild(colNode);
            }
            rootNode.AppendChild(dataNode);
            xmlDoc.AppendChild(rootNode);

            return xmlDoc;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on this report's template, filled with current-month
        /// data. Nothing happens when ReportSource is null.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
				// determine template
				var LL_Template = GetTemplate();
                // Looks for the template in an "lst" folder next to the running executable.
                // GetReportMap builds the same path.
                var filePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), LL_Template);
                if (File.Exists(filePath) == true)
                {
					// generate LL for design with report data
                    try
                    {
                        // The wait cursor is reset both after the designer returns and in the
                        // catch block, so neither path leaves it on.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Variables cover the first of the current month through today, so the
                        // designer previews real monthly statistics.
                        var vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(vars, LL);

                        // Position 0 makes GetFields return "0" for every column without reading
                        // tda. This is why the designer can run even though GenerateData has not
                        // been called.
                        var flds = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(flds, LL);

                        // design report
                        LL.Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}", LlProject.List, filePath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // For a user abort, List & Label is also told to abort printing.
                        if (ex is LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();

                        // User aborts, license violations and missing native entry points end
                        // silently. Any other exception is shown with the template path, with
                        // backslashes turned into forward slashes.
                        if ((!(ex is LL_User_Aborted_Exception)) && (!(ex is LL_LicenseViolation_Exception)) && (!(ex is EntryPointNotFoundException)))
                        {
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, filePath.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // stop LL cleanup
                        File.Delete(Path.ChangeExtension(filePath, ".~lst"));
                        // Working files that share the template's name and have these extensions
                        // are removed. File.Delete raises no error when a file is absent, so one
                        // missing file does not stop the rest from being deleted.
                        File.Delete(Path.ChangeExtension(filePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(filePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(filePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user,
                    // and the designer is not opened.
                    ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {filePath}");
                    ErrorHandler.Show($"Cannot find the template file: {filePath}", "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Builds the print map in a fixed order: normalise the dates, add month variables,
        /// generate daily data, then add one fields row per day.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap rm = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // validate parameters
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // An unset print date means today.
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
					var filePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					rm.SetLSTPath(filePath);

					// generate report output in list format, rows as dates
                    rm.AddVariables(GetVariables(ReportDate, PrintDate));

                    // genenerate the data for the rows ahead of time
                    GenerateData(ReportDate);
                    // Adds one row per calendar day, so 28 to 31 rows depending on the month. The
                    // loop counter is passed as Position, and GetFields uses it as the day number
                    // to look up in tda.
                    for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); ++day)
                        rm.AddFieldsRow(GetFields(ReportDate, day));

                    rm.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Any exception is only logged, and the partly filled map is still returned to
                    // the caller.
                    ErrorHandler.WriteError($"Error in rptSellaNex_ActivatedSludge4::GetReportMap() - {ex.ToString()}");
                }
            }

            return rm;
        }

        /// <summary>
        /// Loads one daily series per column for the report month into tda. Nodes are read with
        /// SelectSingleNode(...).InnerText, so a missing column element throws here, and
        /// GetReportMap's catch logs that error.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            for (int i = 1; i <= 14; ++i)
            {
                var FacName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/FacName").InnerText;
                var LocName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/LocName").InnerText;
                var ParName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/ParName").InnerText;
                var LessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                dataFormula.Context ctx = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanType);
                // PriorTo is set to the day after the month's last day. For a report date on the
                // 1st of a 30-day month, that is the 1st of the following month.
                ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                // Each series uses the daily range with the column's own context, and the two
                // false flags go straight to TypedDataArray.
                this.tda[i - 1] = new TypedDataArray(dataData.Range.Daily, ctx, false, false);
            }
        }

        /// <summary>
        /// Builds the month-level variables: report and print dates, general information, and per
        /// column the names, header, count, average, maximum and minimum.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection rc = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Any day of ReportDate is reduced to the 1st of its month before use.
            DateTime report = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // fixed fields
            rc.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(report).Substring(0, 8), LlFieldType.DateDisplayOnly));
            // Substring(0, 8) keeps the YYYYMMDD part of the stamp and drops hours and minutes.
            rc.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.DateDisplayOnly));
            rc.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            rc.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            rc.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            rc.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            for (int i = 1; i <= 14; ++i)
            {
                string FacName = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/FacName");
                string LocName = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/LocName");
                string ParName = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/ParName");
                string Dec = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Decimal");
                // LessThanType is read once per column. It is used for the count, average and
                // maximum contexts.
                TypedData.GenericMethod LessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                rc.Add(new LLDataItem($"C{i}.FacName", FacName));
                rc.Add(new LLDataItem($"C{i}.LocName", LocName));
                rc.Add(new LLDataItem($"C{i}.ParName", ParName));
                int dec = 0;
                // A Decimal value that is not a number falls back to 0 places.
                if (int.TryParse(Dec, out dec) == false) dec = 0;
                rc.Add(new LLDataItem($"C{i}.Header", ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Header")));

                // Count
                var ctx = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, report, LessThanType);
                // Validity is checked once per column. When it is false, every statistic for that
                // column stays TypedData.Blank.
                bool IsValid = dataLP.IsValidLP(FacName, LocName, ParName);
                // The value 768 becomes 769 for fecal parameters. It is passed as the last
                // argument of m_avg, m_max and m_min.
                int precedence = 768 + (dataParameter.IsFecal(ParName) ? 1 : 0);
                TypedData td = TypedData.Blank;
                if (IsValid)
                {
                    td = ZendeLia.dataFormula.GetValue("m_count(lp(~,~),0,0)", ctx, true, false);
                    // The count is always printed as an integer, whatever the column's Decimal
                    // setting.
                    td.DecimalPlaces = 0;
                }
                // A blank result is written as an empty string rather than as the text of
                // TypedData.
                rc.Add(new LLDataItem($"C{i}.Count", (td.IsBlank()) ? string.Empty : td.ToString()));

                // Average
                ctx = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, report, LessThanType);
                td = TypedData.Blank;
                if (IsValid)
                {
                    td = ZendeLia.dataFormula.GetValue($"m_avg(lp(~,~),0,0,0,{precedence})", ctx, true, false);
                    // Average, maximum and minimum use the column's Decimal value parsed above.
                    // For example, Decimal "2" prints the average with two places.
                    td.DecimalPlaces = dec;
                }
                rc.Add(new LLDataItem($"C{i}.Avg", (td.IsBlank()) ? string.Empty : td.ToString()));

                // Maximum
                ctx = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, report, LessThanType);
                td = TypedData.Blank;
                if (IsValid)
                {
                    td = ZendeLia.dataFormula.GetValue($"m_max(lp(~,~),0,0,0,{precedence})", ctx, true, false);
                    td.DecimalPlaces = dec;
                }
                rc.Add(new LLDataItem($"C{i}.Max", (td.IsBlank()) ? string.Empty : td.ToString()));

                // Minimum
                ctx = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, report, TypedData.GenericMethod.Zero);
                td = TypedData.Blank;
                if (IsValid)
                {
                    td = ZendeLia.dataFormula.GetValue($"m_min(lp(~,~),0,0,0,{precedence})", ctx, true, false);
                    td.DecimalPlaces = dec;
                }
                rc.Add(new LLDataItem($"C{i}.Min", td.ToString()));
            }
            return rc;
        }

        /// <summary>
        /// Position decides what each column's Daily field holds: -1 gives empty strings, 0 gives
        /// the text "0", and 1 or more gives that day's value from tda.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection rc = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1)
            {
                for (int i = 1; i <= 14; ++i)
                    rc.Add(new LLDataItem($"C{i}.Daily", ""));
            }
            else if (Position == 0)
            {
                for (int i = 1; i <= 14; ++i)
                    rc.Add(new LLDataItem($"C{i}.Daily", "0"));
            }
            else
            {
                // Building this DateTime throws for a Position past the month's last day, such as
                // 31 in a 30-day month.
                DateTime day = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 14; ++i)
                {
                    int dec = 0;
                    // Decimal is read again for every row and column, and falls back to 0 when it
                    // is not a number.
                    if (int.TryParse(ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Decimal"), out dec) == false) dec = 0;
                    // Matches only on the day of the month. If several entries share a day, the
                    // first one is used.
                    TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);

                    if (td != null)
                    {
                        td.DecimalPlaces = dec;
                        rc.Add(new LLDataItem($"C{i}.Daily", (td.IsBlank()) ? string.Empty : td.ToString()));
                    }
                    else
                        rc.Add(new LLDataItem($"C{i}.Daily", string.Empty));
                }
            }

            return rc;
        }

        /// <summary>
        /// Copies settings from an older record collection into the XML by record name. A node is
        /// overwritten only when both the node and the matching record exist. rc is never changed,
        /// so the method returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool rc = true;

            XmlNode generalPropNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (generalPropNode != null)
            {
                XmlNode propertyNode = generalPropNode.SelectSingleNode("LessThanType");
                // Record names map to nodes as follows: _LTType to LessThanType, tPercent to
                // PageSizePercent, and tOffsetX and tOffsetY to the page offsets.
                if (propertyNode != null && OldReportSource.ContainsName("_LTType")) propertyNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                propertyNode = generalPropNode.SelectSingleNode("PageSizePercent");
                if (propertyNode != null && OldReportSource.ContainsName("tPercent")) propertyNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                propertyNode = generalPropNode.SelectSingleNode("PageXOffset");
                if (propertyNode != null && OldReportSource.ContainsName("tOffsetX")) propertyNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                propertyNode = generalPropNode.SelectSingleNode("PageYOffset");
                if (propertyNode != null && OldReportSource.ContainsName("tOffsetY")) propertyNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            XmlNode genericInfoNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (genericInfoNode != null)
            {
                XmlNode propertyNode = genericInfoNode.SelectSingleNode("FacilityName");
                // Record names map to nodes as follows: tFacility to FacilityName, tPermitNum to
                // PermitNumber, and tNumPage and tNumPageOf to the page numbering nodes.
                if (propertyNode != null && OldReportSource.ContainsName("tFacility")) propertyNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                propertyNode = genericInfoNode.SelectSingleNode("PermitNumber");
                if (propertyNode != null && OldReportSource.ContainsName("tPermitNum")) propertyNode.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                propertyNode = genericInfoNode.SelectSingleNode("NumPage");
                if (propertyNode != null && OldReportSource.ContainsName("tNumPage")) propertyNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                propertyNode = genericInfoNode.SelectSingleNode("NumPageOf");
                if (propertyNode != null && OldReportSource.ContainsName("tNumPageOf")) propertyNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
            }

            for (int i = 1; i <= 14; ++i)
            {
                XmlNode colNode = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}");
                if (colNode != null)
                {
                    // figure out the location and parameter
                    string Loc = "";
                    string Par = "";
                    string key = $"_C{i}.Location";
                    // Location and parameter stay empty strings when the old source has no
                    // _C{i}.Location or _C{i}.Parameter record.
                    if (OldReportSource.ContainsName(key)) Loc = OldReportSource.GetRecByName(key).Value;
                    key = $"_C{i}.Parameter";
                    if (OldReportSource.ContainsName(key)) Par = OldReportSource.GetRecByName(key).Value;

                    // make sure there is a facility, location and parameter
                    FLP flp = new FLP();
                    // ListType decides which names must be non-empty. Facility needs only FacName,
                    // and location and parameter are then written empty. Location needs FacName
                    // and Loc. Any other type needs all three. For example, under Location with a
                    // location set but no parameter, the column gets the facility, the location
                    // and "".
                    switch (this.ListType)
                    {
                        case ReportListType.Facility: // meaning list is defined by facility only
                            if (!String.IsNullOrEmpty(FacName)) flp = new FLP(FacName, "", "");
                            break;
                        case ReportListType.Location: // meaning list is defined by the facility and then the location that has changed
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(Loc)) flp = new FLP(FacName, Loc, "");
                            break;
                        default: // meaning that facility, location and parameter all changed
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(Loc) && !String.IsNullOrEmpty(Par)) flp = new FLP(FacName, Loc, Par);
                            break;
                    }

                    XmlNode propertyNode = colNode.SelectSingleNode($"FacName");
                    // The three name nodes are overwritten whenever they exist, even when flp is
                    // still the parameterless instance.
                    if (propertyNode != null) propertyNode.InnerText = flp.FacName;
                    propertyNode = colNode.SelectSingleNode($"LocName");
                    if (propertyNode != null) propertyNode.InnerText = flp.LocName;
                    propertyNode = colNode.SelectSingleNode("ParName");
                    if (propertyNode != null) propertyNode.InnerText = flp.ParName;
                    propertyNode = colNode.SelectSingleNode("Header");
                    key = $"tC{i}.Parameter";
                    // The column header comes from the tC{i}.Parameter record, not from
                    // _C{i}.Parameter.
                    if (propertyNode != null && OldReportSource.ContainsName(key)) propertyNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    propertyNode = colNode.SelectSingleNode($"Decimal");
                    key = $"_C{i}.Format";
                    // Decimal changes only when a _C{i}.Format record exists. An empty format sets
                    // it to "0". Otherwise the format text is reduced with RemoveAllExcept, using
                    // the digit characters 0 to 9.
                    if (propertyNode != null && OldReportSource.ContainsName(key))
                    {
                        string format = OldReportSource.GetRecByName(key).Value;
                        if (!String.IsNullOrEmpty(format))
                            propertyNode.InnerText = format.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            propertyNode.InnerText = "0";
                    }
                }
            }

            return rc;
        }
        #endregion
    }
}
