/*
 * Builds one monthly report page whose settings live in an XML report source, and feeds per-day
 * values, totals and averages for thirteen configured columns to the ListLabel engine.
 * GetNewReportSource creates the XML skeleton. The tooltip, data-loading, variable, field and
 * ConvertReport code all read or write that skeleton by fixed paths such as CyvaRix/Data/ColumnN.
 * LoadDataArrays fills the shared tdaArrays field, and GetVariables and GetFields then read from
 * it, so DesignReport and GetReportMap call LoadDataArrays first. Column 13 is split into two
 * arrays by the sign of each daily value, which gives fourteen output columns, C1 to C14.
 * GetReportMap asks GetFields for one field row per day of the month.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;



using CyvaRix.Properties;

namespace CyvaRix
{
    /// <summary>
    /// Report definition for page 3 of the West Virginia monthly report. ReportSource, LL and
    /// GetTemplate, used throughout, are not declared here and come through baseReport.
    /// </summary>
    public class rptWestVirginiaMOR3 : baseReport
    {
        #region [ Public Properties ]

        public override string ReportState
        {
            get { return "WV"; }
        }

        public override string ReportDesc
        {
            // This text becomes the ReportType element of each new report source and also appears
            // in the designer window title.
            get { return @"West Virginia MOR Page 3"; }
        }

        public override string ReportGroup
        {
            get { return @"West Virginia MOR"; }
        }

        public override string ReportEditor
        {
            // Written into the Editor element by GetNewReportSource.
            get { return @"rptWestVirginiaMOR3.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeWater.WestVirginia_MOR_Page3; }
        }

        public override int ReleaseNum
        {
            // Written as the ReleaseNumber element by GetNewReportSource.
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

        public override byte[] GuidanceResource
        {
            get { return Resources.Guidance; }
        }

        public override Image NavImageResource
        {
            get { return Resources.NavImage; }
        }
        public override Size NavImageSize
        {
            // Size of the navigation preview image on which the rectangles from
            // GetNavigationRegions are placed.
            get { return new Size(400, 300); }
        }

        #endregion

        #region [ Property Variables ]

        /// <summary>
        /// Fourteen slots for thirteen configured columns. Slots 0 to 11 hold columns 1 to 12.
        /// Column 13's daily values are split: slot 12 takes the non-negative ones and slot 13 the
        /// negative ones, and they are output as C13 and C14. LoadDataArrays replaces the whole
        /// array on every call. Before the first call every slot is null, and GetVariables then
        /// writes empty totals and averages.
        /// </summary>
        private TypedDataArray[] tdaArrays = new TypedDataArray[14];

        #endregion

        #region [ Constructors ]

        public rptWestVirginiaMOR3()
            : base()
        {

        }
        public rptWestVirginiaMOR3(bool InitListLabel)
            : base(InitListLabel)
        {

        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Returns fifteen setup dialogs in display order. Their type names are the keys used by
        /// GetNavigationRegions and the cases of GetToolTip's switch.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            List<Object> sdList = new List<Object>();

            sdList.Add(new CyvaRix.frmGeneralProperties());
            sdList.Add(new CyvaRix.frmGeneralInformation());
            sdList.Add(new CyvaRix.frmCol1());
            sdList.Add(new CyvaRix.frmCol2());
            sdList.Add(new CyvaRix.frmCol3());
            sdList.Add(new CyvaRix.frmCol4());
            sdList.Add(new CyvaRix.frmCol5());
            sdList.Add(new CyvaRix.frmCol6());
            sdList.Add(new CyvaRix.frmCol7());
            sdList.Add(new CyvaRix.frmCol8());
            sdList.Add(new CyvaRix.frmCol9());
            sdList.Add(new CyvaRix.frmCol10());
            sdList.Add(new CyvaRix.frmCol11());
            sdList.Add(new CyvaRix.frmCol12());
            sdList.Add(new CyvaRix.frmCol13());

            return sdList;
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every y value below is shifted by this offset. For example, frmCol1 spans x 40 to 59
            // and y 127 to 328.
            int YOffset = 50; // Offset to account for the navigation label at the top of the preview image
            Dictionary<string, Rectangle[]> result = new Dictionary<string, Rectangle[]>();
            result.Add(
                  "frmGeneralInformation",
                  new Rectangle[] { RectangleFromPoints(new Point(21, 6 + YOffset), new Point(377, 44 + YOffset)) });
            // Each column strip's right x equals the next strip's left x, so the thirteen strips
            // cover x 40 to 377 without gaps, all over the same vertical band.
            result.Add(
                  "frmCol1",
                  new Rectangle[] { RectangleFromPoints(new Point(40, 77 + YOffset), new Point(59, 278 + YOffset)) });
            result.Add(
                  "frmCol2",
                  new Rectangle[] { RectangleFromPoints(new Point(59, 77 + YOffset), new Point(78, 278 + YOffset)) });
            result.Add(
                  "frmCol3",
                  new Rectangle[] { RectangleFromPoints(new Point(78, 77 + YOffset), new Point(91, 278 + YOffset)) });
            result.Add(
                  "frmCol4",
                  new Rectangle[] { RectangleFromPoints(new Point(91, 77 + YOffset), new Point(110, 278 + YOffset)) });
            result.Add(
                  "frmCol5",
                  new Rectangle[] { RectangleFromPoints(new Point(110, 77 + YOffset), new Point(130, 278 + YOffset)) });
            result.Add(
                  "frmCol6",
                  new Rectangle[] { RectangleFromPoints(new Point(130, 77 + YOffset), new Point(148, 278 + YOffset)) });
            result.Add(
                  "frmCol7",
                  new Rectangle[] { RectangleFromPoints(new Point(148, 77 + YOffset), new Point(171, 278 + YOffset)) });
            result.Add(
                  "frmCol8",
                  new Rectangle[] { RectangleFromPoints(new Point(171, 77 + YOffset), new Point(190, 278 + YOffset)) });
            result.Add(
                  "frmCol9",
                  new Rectangle[] { RectangleFromPoints(new Point(190, 77 + YOffset), new Point(210, 278 + YOffset)) });
            result.Add(
                  "frmCol10",
                  new Rectangle[] { RectangleFromPoints(new Point(210, 77 + YOffset), new Point(231, 278 + YOffset)) });
            result.Add(
                  "frmCol11",
                  new Rectangle[] { RectangleFromPoints(new Point(231, 77 + YOffset), new Point(282, 278 + YOffset)) });
            result.Add(
                  "frmCol12",
                  new Rectangle[] { RectangleFromPoints(new Point(282, 77 + YOffset), new Point(315, 278 + YOffset)) });
            result.Add(
                  "frmCol13",
                  new Rectangle[] { RectangleFromPoints(new Point(315, 77 + YOffset), new Point(377, 278 + YOffset)) });
            // The General Properties region covers almost the whole image, so it overlaps every
            // other region.
            result.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + YOffset), new Point(397, 297 + YOffset)) });
            return result;
        }
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // A page name not handled by the switch keeps the name itself as the tooltip, and
            // column stays 0, which skips the XML lookup below.
            string tooltip = PageName;
            int column = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    {
                        tooltip = "General Properties";
                        break;
                    }
                case "frmGeneralInformation":
                    {
                        tooltip = "General Information";
                        break;
                    }
                case "frmCol1":
                    {
                        tooltip = "Iron, Raw\n";
                        column = 1;
                        break;
                    }
                case "frmCol2":
                    {
                        tooltip = "Iron, Finished\n";
                        column = 2;
                        break;
                    }
                case "frmCol3":
                    {
                        tooltip = "Manganese, Raw\n";
                        column = 3;
                        break;
                    }
                case "frmCol4":
                    {
                        tooltip = "Manganese, Finished\n";
                        column = 4;
                        break;
                    }
                case "frmCol5":
                    {
                        tooltip = "Phenolphthalein Alkalinity, Raw\n";
                        column = 5;
                        break;
                    }
                case "frmCol6":
                    {
                        tooltip = "Phenolphthalein Alkalinity, Finished\n";
                        column = 6;
                        break;
                    }
                case "frmCol7":
                    {
                        tooltip = "Total Alkalinity, Raw\n";
                        column = 7;
                        break;
                    }
                case "frmCol8":
                    {
                        tooltip = "Total Alkalinity, Finished\n";
                        column = 8;
                        break;
                    }
                case "frmCol9":
                    {
                        tooltip = "Calcium Hardness, Raw\n";
                        column = 9;
                        break;
                    }
                case "frmCol10":
                    {
                        tooltip = "Calcium Hardness, Finished\n";
                        column = 10;
                        break;
                    }
                case "frmCol11":
                    {
                        tooltip = "(TDS), Total Dissolved Solids, (Finished)\n";
                        column = 11;
                        break;
                    }
                case "frmCol12":
                    {
                        tooltip = "TEMP, °F or C°, (Finished)\n";
                        column = 12;
                        break;
                    }
                case "frmCol13":
                    {
                        tooltip = "(LSI), Langelier Saturation Index, (Finished)\n";
                        column = 13;
                        break;
                    }
                // This case leaves the tooltip as the page name and does no column lookup.
                case "CASEFORADDINGTEXT":
                    {
                        break;
                    }
            }

            // Column tooltips add the column's configured facility/location/parameter text after
            // the title line. For example, frmCol3 yields "Manganese, Raw\n" followed by the FLP
            // text. A missing column node or a missing name element yields "[blank]" instead.
            if (ReportSource != null && column > 0)
            {
                XmlNode colNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + column.ToString());
                if (colNode != null)
                {
                    XmlNode facNode = colNode.SelectSingleNode("FacName");
                    XmlNode locNode = colNode.SelectSingleNode("LocName");
                    XmlNode parNode = colNode.SelectSingleNode("ParName");
                    if (facNode != null && locNode != null && parNode != null)
                    {
                        FLP colFLP = new FLP(facNode.InnerText, locNode.InnerText, parNode.InnerText);
                        // "[blank]" also appears when all three nodes exist but FLP's text is
                        // empty or whitespace.
                        tooltip = tooltip + (String.IsNullOrWhiteSpace(colFLP.ToString()) ? "[blank]" : colFLP.ToString());
                    }
                    else
                    {
                        tooltip = tooltip + "[blank]";
                    }
                }
                else
                {
                    tooltip = tooltip + "[blank]";
                }
            }
            return tooltip;
        }
        /// <summary>
        /// Builds a default report source. The root holds Properties (report identity and template)
        /// and Data (general properties, general information and thirteen empty column
        /// definitions). Other methods read these nodes by path.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode amxRptNode = doc.CreateElement("CyvaRix");
            #region Properties Node
            XmlNode propertiesNode = doc.CreateElement("Properties");

            XmlNode childNode = doc.CreateElement("ReportType");
            childNode.InnerText = ReportDesc;
            propertiesNode.AppendChild(childNode);

            childNode = doc.CreateElement("ReleaseNumber");
            childNode.InnerText = ReleaseNum.ToString();
            propertiesNode.AppendChild(childNode);

            childNode = doc.CreateElement("Editor");
            childNode.InnerText = ReportEditor;
            propertiesNode.AppendChild(childNode);

            childNode = doc.CreateElement("Template");
            childNode.InnerText = "rptWestVirginiaMOR3.lst"; // The file name string will be in source. No gain in adding new properties.
            propertiesNode.AppendChild(childNode);

            amxRptNode.AppendChild(propertiesNode);
            #endregion

            #region Date Node
            XmlNode dataNode = doc.CreateElement("Data");
            #region General Properties
            XmlNode generalPrnNode = doc.CreateElement("GeneralProperties");
            XmlNode gpChild = null;

            gpChild = doc.CreateElement("LessThanType");
            // Default less-than setting. GetVariables and LoadDataArrays pass this text to
            // ReportHelpers.GetGenericMethod, and ConvertReport may overwrite it from an older
            // report source.
            gpChild.InnerText = "0xFFFFFF3F";
            generalPrnNode.AppendChild(gpChild);

            // Page scale and offsets start at 100 percent and zero. ConvertReport may replace them
            // with tPercent, tOffsetX and tOffsetY.
            gpChild = doc.CreateElement("PageSizePercent");
            gpChild.InnerText = "100";
            generalPrnNode.AppendChild(gpChild);

            gpChild = doc.CreateElement("PageXOffset");
            gpChild.InnerText = "0";
            generalPrnNode.AppendChild(gpChild);

            gpChild = doc.CreateElement("PageYOffset");
            gpChild.InnerText = "0";
            generalPrnNode.AppendChild(gpChild);

            dataNode.AppendChild(generalPrnNode);
            #endregion
            #region General Information Data
            XmlNode genInfoNode = doc.CreateElement("GeneralInformation");
            XmlNode giChild = null;

            // The PWSID starts empty. GetVariables passes it through unchanged as the PWSIDNumber
            // variable.
            giChild = doc.CreateElement("PWSIDNumber");
            genInfoNode.AppendChild(giChild);

            // Defaults to page 3 of 3. Both values are passed through as variables.
            giChild = doc.CreateElement("PageNumber");
            giChild.InnerText = "3";
            genInfoNode.AppendChild(giChild);

            giChild = doc.CreateElement("PageOf");
            giChild.InnerText = "3";
            genInfoNode.AppendChild(giChild);

            dataNode.AppendChild(genInfoNode);
            #endregion
            XmlNode columnNode = null;

            // Creates Column1 to Column13, each with empty names and 0 decimals. LoadDataArrays
            // and GetVariables dereference these paths without null checks, so the nodes must
            // exist.
            for (int Index = 1; Index <= 13; Index++)
            {
                columnNode = doc.CreateElement(String.Format("Column{0}", Index));
                XmlNode columnChild = null;

                columnChild = doc.CreateElement("FacName");
                columnNode.AppendChild(columnChild);

                columnChild = doc.CreateElement("LocName");
                columnNode.AppendChild(columnChild);

                columnChild = doc.CreateElement("ParName");
                columnNode.AppendChild(columnChild);

                columnChild = doc.CreateElement("Decimal");
                columnChild.InnerText = "0";
                columnNode.AppendChild(columnChild);

                dataNode.AppendChild(columnNode);
            }

            amxRptNode.AppendChild(dataNode);
            #endregion

            doc.AppendChild(amxRptNode);
            return doc;
        }
        /// <summary>
        /// Opens the layout designer for the template, with sample data from the current month.
        /// Does nothing when there is no report source.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template is looked up as <executable directory>/lst/<GetTemplate()>.
                string LSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(LSTPath))
                {
                    DateTime ReportDate;
                    DateTime PrintDate;
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The design session uses the first of the current month as the report
                        // date and today as the print date.
                        ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
                        PrintDate = DateTime.Today;

                        LoadDataArrays(ReportDate);
                        LLDataItemCollection Variables = GetVariables(ReportDate, PrintDate);
                        AddVariablesToLL(Variables, LL);

                        // Position 0 makes GetFields return "0" for every C1 to C14 Daily field,
                        // so the designer knows every field name without a particular day's data.
                        LLDataItemCollection Fields = GetFields(ReportDate, 0);
                        AddFieldsToLL(Fields, LL);

                        // Opens the designer on the template as a list project, with ReportDesc in
                        // the title.
                        LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, LSTPath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        // The cursor is reset here as well, so a failure inside the designer does
                        // not leave the wait cursor showing.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort calls LlPrintAbort. User aborts, license violations and
                        // EntryPointNotFoundException are not shown. Any other error is shown with
                        // the template path, its backslashes turned into forward slashes.
                        if (e is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        if (!(e is LL_User_Aborted_Exception) && !(e is LL_LicenseViolation_Exception) && !(e is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LSTPath.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Runs on success and on failure. It deletes the side files that share the
                        // template's base name, swapping .lst for .~lst, .lsp, .lsv and .ll.
                        File.Delete(Path.ChangeExtension(LSTPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(LSTPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(LSTPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(LSTPath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is logged with a timestamp and reported to the user. No
                    // designer is opened.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LSTPath));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", LSTPath), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Collects the template path, the variables and one field row per day into a ReportMap.
        /// Without a report source it returns an empty map named after the report.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap result = new ReportMap(this.ReportName);
            if (ReportSource != null)
            {
                // A default ReportDate means the current month. Any other date is moved to the
                // first of its month, so a mid-month date selects that whole month. A default
                // PrintDate becomes today.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;
                try
                {
                    string LSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    result.SetLSTPath(LSTPath);
                    this.LoadDataArrays(ReportDate);

                    result.AddVariables(this.GetVariables(ReportDate, PrintDate));

                    // Adds one row per Index from 1 to DateTimeEx.LengthOfMonth(ReportDate).
                    // GetFields turns each Index into a day of that month.
                    for (int Index = 1; Index <= DateTimeEx.LengthOfMonth(ReportDate); Index++)
                    {
                        result.AddFieldsRow(this.GetFields(ReportDate, Index));
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(String.Format("Error in rptWestVirginiaMOR3::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the report-wide variables: the two dates, the general information, and a Total
        /// and an Avg for each of C1 to C14. It reads tdaArrays, so LoadDataArrays must already
        /// have run for the same month.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // RD is the first of ReportDate's month. Substring(0, 8) keeps the leading date part
            // of the text from ToYYYYMMDDHHMM, matching the Date_yyyymmdd field type.
            DateTime RD = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            result.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(RD).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

            result.Add(new LLDataItem("PWSIDNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSIDNumber")));
            result.Add(new LLDataItem("PageNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PageNumber")));
            result.Add(new LLDataItem("PageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PageOf")));
            // FillToFooter is always "0".
            result.Add(new LLDataItem("FillToFooter", "0"));

            TypedData Value = TypedData.Blank;

            for (int Index = 1; Index <= 14; Index++)
            {
                if (tdaArrays[Index - 1] != null)
                {
                    // The Total is the sum of the slot's daily values. Its decimal places come
                    // from the column's Decimal setting, and a blank sum becomes an empty string.
                    Value = tdaArrays[Index - 1].Sum();
                    if (Value != null)
                    {
                        Value.DecimalPlaces = GetDecimalsForColumn(Index);
                        result.Add(new LLDataItem(String.Format("C{0}.Total", Index), (Value.IsBlank() ? String.Empty : Value.ToString())));
                    }
                    else
                    {
                        result.Add(new LLDataItem(String.Format("C{0}.Total", Index), String.Empty));
                    }

                    // Slots 13 and 14 hold the split LSI values, so their averages come from the
                    // arrays themselves. Columns 1 to 12 take their averages from the formula
                    // below instead.
                    if (Index == 13 || Index == 14)
                    {
                        Value = tdaArrays[Index - 1].Avg();
                        if (Value != null)
                        {
                            Value.DecimalPlaces = GetDecimalsForColumn(Index);
                            result.Add(new LLDataItem(String.Format("C{0}.Avg", Index), (Value.IsBlank() ? String.Empty : Value.ToString())));
                        }
                        else
                        {
                            result.Add(new LLDataItem(String.Format("C{0}.Avg", Index), String.Empty));
                        }
                    }
                    else
                    {
                        // Columns 1 to 12 compute their monthly average from the data store with
                        // the m_avg formula, using the column's names, the report month and the
                        // less-than method parsed from GeneralProperties/LessThanType.
                        string FacName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", Index)).InnerText;
                        string LocName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", Index)).InnerText;
                        string ParName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", Index)).InnerText;
                        TypedData.GenericMethod LTMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);


                        Value = null;
                        string Fecal = "0";
                        // The formula's last argument is "1" when dataParameter.IsFecal reports
                        // the parameter as fecal, and "0" otherwise.
                        if (dataParameter.IsFecal(ParName))
                        {
                            Fecal = "1";
                        }
                        Value = dataFormula.GetValue(String.Format("m_avg(lp(~,~),0,0,0,{0})", Fecal), new dataFormula.Context(FacName, LocName, ParName, ReportDate, LTMethod), true, false);
                        if (Value != null)
                        {
                            Value.DecimalPlaces = GetDecimalsForColumn(Index);
                            result.Add(new LLDataItem(String.Format("C{0}.Avg", Index), (Value.IsBlank() ? String.Empty : Value.ToString())));
                        }
                        else
                        {
                            result.Add(new LLDataItem(String.Format("C{0}.Avg", Index), String.Empty));
                        }
                    }
                }
                else
                {
                    // A slot that was never loaded gets empty Total and Avg entries, so every C{n}
                    // variable is always defined.
                    result.Add(new LLDataItem(String.Format("C{0}.Total", Index), String.Empty));
                    result.Add(new LLDataItem(String.Format("C{0}.Avg", Index), String.Empty));
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the C1 to C14 Daily fields for one row. Position 0 gives design-time
        /// placeholders. Any other Position is the day of ReportDate's month, which must be a valid
        /// day or the DateTime constructor throws.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == 0)
            {
                // Placeholder "0" values give the designer a field list without any data lookup.
                for (int Index = 1; Index <= 14; Index++)
                    result.Add(new LLDataItem(String.Format("C{0}.Daily", Index), "0"));
            }
            else
            {
                DateTime Date = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int Index = 1; Index <= 14; Index++)
                {
                    // Takes the first entry whose source date falls on day Position. For example,
                    // Position 5 takes each slot's day-5 entry. Columns 1 to 12 have only the days
                    // the daily range returned, so a day without data gives an empty string.
                    // Columns 13 and 14 get an entry for every day.
                    TypedData Value = tdaArrays[Index - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));
                    if (Value != null)
                    {
                        Value.DecimalPlaces = GetDecimalsForColumn(Index);
                        result.Add(new LLDataItem(String.Format("C{0}.Daily", Index), (Value.IsBlank() ? String.Empty : Value.ToString())));
                    }
                    else
                    {
                        result.Add(new LLDataItem(String.Format("C{0}.Daily", Index), String.Empty));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reloads all fourteen slots for ReportDate's month. Afterwards every slot is non-null,
        /// because each column, valid or not, starts from an empty TypedDataArray.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            tdaArrays = new TypedDataArray[14];

            string FacName = "";
            string LocName = "";
            string ParName = "";

            // Column 13 fills two slots, its own and the extra slot 14, so the loop covers
            // thirteen columns while filling fourteen slots.
            for (int ColIndex = 1; ColIndex <= 13; ColIndex++)
            {
                TypedData newTypedData = TypedData.Blank;
                if (ColIndex != 13)
                {
                    // An empty array is set first, so a column whose names fail IsValidLP still
                    // yields an empty, non-null slot.
                    tdaArrays[ColIndex - 1] = new TypedDataArray();

                    FacName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", ColIndex)).InnerText;
                    LocName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", ColIndex)).InnerText;
                    ParName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", ColIndex)).InnerText;

                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default); // PriorTo should be last of month + 1 day. We need the first record after midnight on the last day.
                        context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        tdaArrays[ColIndex - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
                    }
                }
                else
                {
                    // Both LSI slots are created before the day loop and receive exactly one entry
                    // per day.
                    tdaArrays[ColIndex - 1] = new TypedDataArray();
                    tdaArrays[ColIndex] = new TypedDataArray();

                    FacName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", ColIndex)).InnerText;
                    LocName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", ColIndex)).InnerText;
                    ParName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", ColIndex)).InnerText;

                    // Column 13 is evaluated day by day with that day's context, rather than by
                    // one range query like columns 1 to 12.
                    for (int DayIndex = 1; DayIndex <= DateTimeEx.LengthOfMonth(ReportDate); DayIndex++)
                    {
                        DateTime Day = new DateTime(ReportDate.Year, ReportDate.Month, DayIndex);

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            // The less-than method is parsed again on each day from the same
                            // GeneralProperties text.
                            TypedData.GenericMethod LTMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                            dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, Day, LTMethod);

                            newTypedData = dataFormula.GetValue(String.Format("lp(~,~,2)", FacName, LocName, ParName), context, true, false);
                            // Each valid day puts the value in one slot and a blank dated the same
                            // day in the other. A value of -0.4 goes to slot 14 with a blank in
                            // slot 13. A value of 0.3 goes to slot 13 with a blank in slot 14.
                            // Zero counts as non-negative and goes to slot 13.
                            if (newTypedData != null && !newTypedData.IsBlank())
                            {
                                if (newTypedData < 0)
                                {
                                    newTypedData.Source.DateTime = Day;
                                    tdaArrays[ColIndex].Add(newTypedData);
                                    newTypedData = TypedData.Blank;
                                    newTypedData.Source.DateTime = Day;
                                    tdaArrays[ColIndex - 1].Add(newTypedData);
                                }
                                else
                                {
                                    newTypedData.Source.DateTime = Day;
                                    tdaArrays[ColIndex - 1].Add(newTypedData);
                                    newTypedData = TypedData.Blank;
                                    newTypedData.Source.DateTime = Day;
                                    tdaArrays[ColIndex].Add(newTypedData);
                                }
                            }
                            else
                            {
                                // A null or blank result, or invalid names, adds one blank entry
                                // for the day to both LSI slots, so GetFields still finds that day
                                // in each.
                                newTypedData = TypedData.Blank;
                                newTypedData.Source.DateTime = Day;
                                tdaArrays[ColIndex - 1].Add(newTypedData);
                                tdaArrays[ColIndex].Add(newTypedData);
                            }
                        }
                        else
                        {
                            newTypedData = TypedData.Blank;
                            newTypedData.Source.DateTime = Day;
                            tdaArrays[ColIndex - 1].Add(newTypedData);
                            tdaArrays[ColIndex].Add(newTypedData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the decimal places for an output column from its Decimal node. Column 14 has no
        /// node of its own and uses column 13's.
        /// </summary>
        private int GetDecimalsForColumn(int Column)
        {
            int Decimals = 0;
            XmlNode DecNode = null;
            if (Column == 14)
            {
                // LSI is stored in column 13 here.
                DecNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column13/Decimal");
            }
            else
            {
                DecNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + Column.ToString() + "/Decimal");
            }
            if (DecNode != null)
            {
                // A missing node or unparsable text leaves Decimals at 0, because TryParse writes
                // 0 on failure. For example, "3" gives 3 and "abc" gives 0.
                Int32.TryParse(DecNode.InnerText, out Decimals);
            }
            // Negative settings are clamped to 0, so "-2" gives 0.
            if (Decimals < 0)
            {
                Decimals = 0;
            }
            return Decimals;
        }

        /// <summary>
        /// Copies settings from an older record collection into the current report source. Each
        /// value is copied only when both the target node and the old record exist, so anything
        /// unmatched keeps the value already in the XML.
        /// </summary>
        public override bool ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            bool Result = true;

            XmlNode GNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (GNode != null)
            {
                XmlNode SNode = GNode.SelectSingleNode("LessThanType");
                if (SNode != null && OldReportSource.ContainsName("_LTType"))
                {
                    SNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                SNode = GNode.SelectSingleNode("PageSizePercent");
                if (SNode != null && OldReportSource.ContainsName("tPercent"))
                {
                    SNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                SNode = GNode.SelectSingleNode("PageXOffset");
                if (SNode != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    SNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                SNode = GNode.SelectSingleNode("PageYOffset");
                if (SNode != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    SNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            GNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (GNode != null)
            {
                XmlNode SNode = GNode.SelectSingleNode("PWSIDNumber");
                if (SNode != null && OldReportSource.ContainsName("tPWSID"))
                {
                    SNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }

                SNode = GNode.SelectSingleNode("PageNumber");
                if (SNode != null && OldReportSource.ContainsName("tNumPage"))
                {
                    SNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }

                SNode = GNode.SelectSingleNode("PageOf");
                if (SNode != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    SNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }

                // The chlorine decimal is written only when a ChlorineDecimal node exists under
                // GeneralInformation. The old format text is reduced to its digit characters, and
                // an empty format becomes "0".
                SNode = GNode.SelectSingleNode("ChlorineDecimal");
                if (SNode != null && OldReportSource.ContainsName("_Cl2Format"))
                {
                    String Temp = OldReportSource.GetRecByName("_Cl2Format").Value;
                    if (!String.IsNullOrEmpty(Temp))
                    {
                        SNode.InnerText = StringEx.RemoveAllExcept(Temp, "0123456789".ToCharArray());
                    }
                    else
                    {
                        SNode.InnerText = "0";
                    }
                }
            }

            // For each column, location, parameter and decimal format come from the
            // _C{n}.Location, _C{n}.Parameter and _C{n}.Format records.
            for (int ColIndex = 1; ColIndex <= 13; ColIndex++)
            {
                GNode = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}", ColIndex));
                if (GNode != null)
                {
                    XmlNode SNode = GNode.SelectSingleNode("FacName");
                    string Tag = String.Format("_C{0}.Parameter", ColIndex);
                    // FacName comes from the method's FacName argument, not the old source. It is
                    // written only when the column's _C{n}.Parameter record exists.
                    if (SNode != null && OldReportSource.ContainsName(Tag))
                    {
                        SNode.InnerText = FacName;
                    }

                    SNode = GNode.SelectSingleNode("LocName");
                    Tag = String.Format("_C{0}.Location", ColIndex); ;
                    if (SNode != null && OldReportSource.ContainsName(Tag))
                    {
                        SNode.InnerText = OldReportSource.GetRecByName(Tag).Value;
                    }

                    SNode = GNode.SelectSingleNode("ParName");
                    Tag = String.Format("_C{0}.Parameter", ColIndex);
                    if (SNode != null && OldReportSource.ContainsName(Tag))
                    {
                        SNode.InnerText = OldReportSource.GetRecByName(Tag).Value;
                    }

                    SNode = GNode.SelectSingleNode("Decimal");
                    Tag = String.Format("_C{0}.Format", ColIndex); ;
                    if (SNode != null && OldReportSource.ContainsName(Tag))
                    {
                        // The decimal setting keeps only the digits of the old format text, and an
                        // empty format becomes "0". GetDecimalsForColumn later parses the result.
                        String Temp = OldReportSource.GetRecByName(Tag).Value;
                        if (!String.IsNullOrEmpty(Temp))
                        {
                            SNode.InnerText = StringEx.RemoveAllExcept(Temp, "0123456789".ToCharArray());
                        }
                        else
                        {
                            SNode.InnerText = "0";
                        }
                    }
                }
            }
            // Result is never changed, so the method returns true.
            return Result;
        }
        #endregion

    }
}
