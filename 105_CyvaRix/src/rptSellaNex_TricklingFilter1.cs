/*
 * Builds a monthly report of daily readings in 17 configurable columns, kept as an XML report
 * source and printed through the ListLabel engine. GetNewReportSource creates the XML skeleton,
 * ConvertReport fills it from an older record collection, and the setup dialogs, navigation
 * regions and tooltips let the user edit it page by page. At print time GetReportMap normalizes
 * the dates and adds the header variables from GetVariables. It then calls GenerateData to fill
 * the shared tda array and asks GetFields for one row per day of the month. GetFields reads tda
 * for positive positions, so GenerateData must run first; DesignReport asks only for position 0,
 * whose sample values need no generated data.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CyvaRix.Properties;
using combit.ListLabel20;
using static ZendeLia.dataData;

namespace CyvaRix
{
    /// <summary>
    /// TF Monthly Operating Report
    /// </summary>
    public class rptSellaNex_TricklingFilter1 : baseReport
    {
        /// <summary>
        /// Parameterless construction leaves all setup to the base report.
        /// </summary>
        public rptSellaNex_TricklingFilter1() : base()
        {
        }

        /// <summary>
        /// InitListLabel is passed unchanged to the base constructor, which decides what it
        /// controls.
        /// </summary>
        public rptSellaNex_TricklingFilter1(Boolean InitListLabel) : base(InitListLabel)
        {
        }


        #region Report Properties

        /// <summary>
        /// Two letter state code of where the report is applicable.
        /// If report is generic, then use 'US' as the state code
        /// </summary>
        public override string ReportState
        {
            get { return "IN"; }
        }

        /// <summary>
        /// Report description
        /// </summary>
        public override string ReportDesc
        {
            // The same description is written into the ReportType element of every new report
            // source and appears in the designer window title.
            get { return "SellaNex Trickling Filter1"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        /// <summary>
        /// Filename containing the report editor assembly
        /// </summary>
        public override string ReportEditor
        {
            // GetNewReportSource copies this file name into the Editor element of new report
            // sources.
            get { return "rptSellaNex_TricklingFilter1.dll"; }
        }

        /// <summary>
        /// Determines which objects are used to construct the report
        /// </summary>
        public override object ReportType
        {
            get { return ReportTypeWastewater.SellaNex_TricklingFilter1; }
        }

        /// <summary>
        /// Numerically identifies the number/level of changes made to this report
        /// </summary>
        public override int ReleaseNum
        {
            // GetNewReportSource stores this value as text in the ReleaseNumber element of each
            // new report source.
            get { return 2500; }
        }

        /// <summary>
        /// Was the report edited by the customer, rather than by ZendeLia
        /// </summary>
        public override bool IsCustom
        {
            get { return false; }
        }

        /// <summary>
        /// Used to display a different icon with the report list for list style reports
        /// </summary>
        public override bool IsListStyle
        {
            get { return false; }
        }

        /// <summary>
        /// Size of navigation image
        /// </summary>
        public override Size NavImageSize
        {
            get 
            {
                // The clickable rectangles from GetNavigationRegions are placed in this image's
                // coordinates, shifted by their own horizontal offset.
                return new Size(300, 400); // Width and height of NavImage png
            }
        }
        
        /// <summary>
        /// Embedded PNG popup guidance message
        /// </summary>
        public override byte[] GuidanceResource
        {
            get { return Resources.Guidance; }
        }

        /// <summary>
        /// Embedded PNG file representing the page layout of the report setup screens
        /// </summary>
        public override Image NavImageResource
        {
            get { return Resources.NavImage; }
        }
        #endregion Report Properties

        #region myFields

        /// <summary>
        /// Holds one daily TypedDataArray per column: column C{i} sits at index i - 1, so C1 is
        /// tda[0] and C17 is tda[16]. Entries stay null until GenerateData runs, and each call
        /// replaces them, so the array holds only the most recently generated month.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[17];

        #endregion myFields

        #region Report Setup Screens

        /// <summary>
        /// Specifies an ordered list of forms to use for editing the report setup.
        /// </summary> 
        public override List<Object> GetSetupDialogs()
        {
            // List order sets the order of the setup screens: general properties, general
            // information, then one screen per column C1 to C17. The form class names match the
            // keys used by GetNavigationRegions and GetToolTip.
            return new List<Object>() 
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
                new frmColumnGeneral16(),
                new frmColumnGeneral17()
            };
        }

        /// <summary>
        /// Specifies the clickable regions in the navigation image.
        /// </summary>
        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted 50 pixels to the right, e.g. column 1's rectangle runs from
            // x 91 to 103 and from y 53 to 293.
            int x = 50;
            Dictionary<String, Rectangle[]> results = new Dictionary<String, Rectangle[]>();
            results.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(146 + x, 11), new Point(276 + x, 53)) });
            // Column regions are adjacent vertical strips that share edges, e.g. column 2 starts
            // at 53 + x, where column 1 ends.
            results.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(41 + x, 53), new Point(53 + x, 293)) });
            results.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(53 + x, 53), new Point(67 + x, 293)) });
            results.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(67 + x, 53), new Point(80 + x, 293)) });
            results.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(80 + x, 53), new Point(90 + x, 293)) });
            results.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(90 + x, 53), new Point(101 + x, 293)) });
            // Columns 6 to 17 start lower, at y 64, while columns 1 to 5 start at y 53; all of
            // them end at y 293.
            results.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(101 + x, 64), new Point(116 + x, 293)) });
            results.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(116 + x, 64), new Point(131 + x, 293)) });
            results.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(131 + x, 64), new Point(146 + x, 293)) });
            results.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(146 + x, 64), new Point(164 + x, 293)) });
            results.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(164 + x, 64), new Point(176 + x, 293)) });
            results.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(176 + x, 64), new Point(191 + x, 293)) });
            results.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(191 + x, 64), new Point(207 + x, 293)) });
            results.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(207 + x, 64), new Point(222 + x, 293)) });
            results.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(222 + x, 64), new Point(237 + x, 293)) });
            results.Add("frmColumnGeneral15", new Rectangle[] { RectangleFromPoints(new Point(237 + x, 64), new Point(250 + x, 293)) });
            results.Add("frmColumnGeneral16", new Rectangle[] { RectangleFromPoints(new Point(250 + x, 64), new Point(263 + x, 293)) });
            results.Add("frmColumnGeneral17", new Rectangle[] { RectangleFromPoints(new Point(263 + x, 64), new Point(276 + x, 293)) });
            // The general properties region covers nearly the whole image, so it overlaps every
            // other region; which region wins a click depends on the caller's hit testing.
            results.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + x, 1), new Point(299 + x, 399)) });
            return results;
        }

        /// <summary>
        /// Returns the text to display in the navigation window when the mouse passes over the associated region
        /// values for PageName correspond to the values returned in GetNavigationRegions()
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Turns a region key into its caption. Keys not listed here fall through and are
            // returned unchanged, and columns 7 and 8 share one caption.
            switch (PageName)
            {
                case "frmGeneralProperties":
                    PageName = "General Properties";
                    break;
                case "frmGeneralInformation":
                        PageName = "General Information";
                    break;
                case "frmColumnGeneral1":
                    PageName = "Man-Hours at Plant";
                    break;
                case "frmColumnGeneral2":
                    PageName = "Air Temperature";
                    break;
                case "frmColumnGeneral3":
                    PageName = "Precipitation - Inches";
                    break;
                case "frmColumnGeneral4":
                    PageName = "Bypass At Plant Site";
                    break;
                case "frmColumnGeneral5":
                    PageName = "Collection System Overflow";
                    break;
                case "frmColumnGeneral6":
                    PageName = "Chlorine - Lbs";
                    break;
                case "frmColumnGeneral7":
                    PageName = "Lbs/Day or Gal./Day";
                    break;
                case "frmColumnGeneral8":
                    PageName = "Lbs/Day or Gal./Day";
                    break;
                case "frmColumnGeneral9":
                    PageName = "Influent Flow Rate";
                    break;
                case "frmColumnGeneral10":
                    PageName = "pH";
                    break;
                case "frmColumnGeneral11":
                    PageName = "CBOD5 - mg/l";
                    break;
                case "frmColumnGeneral12":
                    PageName = "CBOD5 - lbs (optional)";
                    break;
                case "frmColumnGeneral13":
                    PageName = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral14":
                    PageName = "Susp. Solids - lbs";
                    break;
                case "frmColumnGeneral15":
                    PageName = "Phosphorus - mg/l";
                    break;
                case "frmColumnGeneral16":
                    PageName = "Ammonia - mg/l";
                    break;
                case "frmColumnGeneral17":
                    // Column 17 shows a placeholder because its header starts empty in
                    // GetNewReportSource.
                    PageName = "[user-defined]";
                    break;
            }
            return PageName;
        }

        public override System.Xml.XmlDocument GetNewReportSource()
        {
            // Builds a fresh report source: a CyvaRix root with a Properties block that describes
            // the report and a Data block that holds the editable settings as element text.
            XmlDocument result = new XmlDocument();
            XmlNode root = result.CreateElement("CyvaRix");

            // create report properties
            XmlNode nodeProperties = result.CreateElement("Properties");
            XmlNode node = result.CreateElement("ReportType");
            node.InnerText = this.ReportDesc;
            nodeProperties.AppendChild(node);
            node = result.CreateElement("ReleaseNumber");
            node.InnerText = this.ReleaseNum.ToString();
            nodeProperties.AppendChild(node);
            node = result.CreateElement("Editor");
            node.InnerText = this.ReportEditor;
            nodeProperties.AppendChild(node);
            node = result.CreateElement("Template");
            // Both DesignReport and GetReportMap resolve the template through GetTemplate, inside
            // the lst folder next to the executable.
            node.InnerText = "rptSellaNex_TricklingFilter1.lst";
            nodeProperties.AppendChild(node);
            root.AppendChild(nodeProperties);

            // create report data
            XmlNode nodeData = result.CreateElement("Data");

            node = result.CreateElement("GeneralProperties");
            XmlNode nodeNumValue = result.CreateElement("LessThanType");
            // This default text is later turned into a GenericMethod by
            // ReportHelpers.GetGenericMethod in GenerateData and GetVariables. ConvertReport may
            // overwrite it from the old _LTType record.
            nodeNumValue.InnerText = "0x0FFF0F3F";
            node.AppendChild(nodeNumValue);
            nodeNumValue = result.CreateElement("PageSizePercent");
            // The page layout defaults are full size with no horizontal or vertical offset.
            nodeNumValue.InnerText = "100";
            node.AppendChild(nodeNumValue);
            nodeNumValue = result.CreateElement("PageXOffset");
            nodeNumValue.InnerText = "0";
            node.AppendChild(nodeNumValue);
            nodeNumValue = result.CreateElement("PageYOffset");
            nodeNumValue.InnerText = "0";
            node.AppendChild(nodeNumValue);
            nodeData.AppendChild(node);

            node = result.CreateElement("GeneralInformation");
            // The general information elements start empty. GetVariables reads each one back under
            // the same name, and ConvertReport may fill them.
            node.AppendChild(result.CreateElement("FacilityName"));
            node.AppendChild(result.CreateElement("PermitNumber"));
            node.AppendChild(result.CreateElement("DesignFlow"));
            node.AppendChild(result.CreateElement("Phone"));
            node.AppendChild(result.CreateElement("Operator"));
            node.AppendChild(result.CreateElement("Class"));
            node.AppendChild(result.CreateElement("CertNumber"));
            node.AppendChild(result.CreateElement("ExpireDate"));
            node.AppendChild(result.CreateElement("EMail"));
            node.AppendChild(result.CreateElement("NumPage"));
            node.AppendChild(result.CreateElement("NumPageOf"));
            nodeData.AppendChild(node);

            // Element names C1 to C17 must match the "CyvaRix/Data/C{n}" paths read by
            // GenerateData, GetVariables, GetFields and ConvertReport.
            for (int i = 1; i <= 17; i++)
            {
                node = result.CreateElement(string.Format("C{0}", i));
                // FacName, LocName and ParName start empty. GenerateData and GetVariables build
                // each column's data context from them.
                node.AppendChild(result.CreateElement("FacName"));
                node.AppendChild(result.CreateElement("LocName"));
                node.AppendChild(result.CreateElement("ParName"));
                nodeNumValue = result.CreateElement("Header");
                // The header defaults are the printed column captions. A \r\n splits a caption
                // over two lines, and column 17 starts blank so the user can name it.
                switch (i)
                {
                    case 1:
                        nodeNumValue.InnerText = "Man-Hours at Plant\r\n(Plants less than 1 MGD only)";
                        break;
                    case 2:
                        nodeNumValue.InnerText = "Air Temperature (Optional)";
                        break;
                    case 3:
                        nodeNumValue.InnerText = "Precipitation - Inches";
                        break;
                    case 4:
                        nodeNumValue.InnerText = "Bypass At Plant Site\r\n(\"X\" If Occurred)";
                        break;
                    case 5:
                        nodeNumValue.InnerText = "Collection System Overflow\r\n(\"X\" If Occurred)";
                        break;
                    case 6:
                        nodeNumValue.InnerText = "Chlorine - Lbs";
                        break;
                    case 7:
                        nodeNumValue.InnerText = "Lbs/Day or Gal./Day";
                        break;
                    case 8:
                        nodeNumValue.InnerText = "Lbs/Day or Gal./Day";
                        break;
                    case 9:
                        nodeNumValue.InnerText = "Influent Flow Rate\r\n(MGD)";
                        break;
                    case 10:
                        nodeNumValue.InnerText = "pH";
                        break;
                    case 11:
                        nodeNumValue.InnerText = "CBOD5 - mg/l";
                        break;
                    case 12:
                        nodeNumValue.InnerText = "CBOD5 - lbs (optional)";
                        break;
                    case 13:
                        nodeNumValue.InnerText = "Susp. Solids - mg/l";
                        break;
                    case 14:
                        nodeNumValue.InnerText = "Susp. Solids - lbs";
                        break;
                    case 15:
                        nodeNumValue.InnerText = "Phosphorus - mg/l";
                        break;
                    case 16:
                        nodeNumValue.InnerText = "Ammonia - mg/l";
                        break;
                    case 17:
                        nodeNumValue.InnerText = "";
                        break;
                }
                node.AppendChild(nodeNumValue);
                nodeNumValue = result.CreateElement("Decimal");
                // Decimal starts at "0" for whole numbers. GetVariables and GetFields also fall
                // back to 0 when this text does not parse as an integer.
                nodeNumValue.InnerText = "0";
                node.AppendChild(nodeNumValue);
                nodeData.AppendChild(node);
            }

            root.AppendChild(nodeData);
            result.AppendChild(root);
            return result;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a loaded report source nothing happens, because the variables and fields are
            // all read from it.
            if (this.ReportSource != null)
            {
                // The template path is the lst folder beside the executable joined with the file
                // name from GetTemplate.
                String lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                if (File.Exists(lstPath))
                {
                    LLDataItemCollection coll;
                    try
                    {
                        // The wait cursor covers the data queries and the designer session; it is
                        // reset on both the success and the failure path.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer gets variables for the current month up to today, plus one
                        // sample field row. That row comes from GetFields position 0, which sets
                        // every C{n}.Daily to "0" and so does not need GenerateData to have run.
                        coll = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(coll, LL);
                        coll = this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(coll, LL);
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, lstPath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        // The cursor reset is repeated here because an exception skips the reset
                        // at the end of the try block.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // If the user aborted, the engine is also told to abort printing before
                        // the error filter below runs.
                        if (e is combit.ListLabel20.LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }
                        // User aborts, license violations and missing entry points are swallowed
                        // silently. Any other exception is shown with the template path written
                        // using forward slashes.
                        if (!((e is combit.ListLabel20.LL_User_Aborted_Exception) || (e is combit.ListLabel20.LL_LicenseViolation_Exception)
                           || (e is System.EntryPointNotFoundException)))
                        {
                            ZendeLia.ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Parse routines delete the file, otherwise you might get the wrong results
                        File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
                        // Whether or not the designer succeeded, these sibling files with the
                        // template's base name are removed along with the .~lst file.
                        File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstPath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is logged with a timestamp and also reported in a dialog;
                    // the designer is never opened.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstPath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Packages up data and templates into a report object that can be sent to a printer.
        /// </summary> 
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // Define the print map
            ReportMap results = new ReportMap(ReportName);
            // Without a report source, the map is returned holding only the report name, with no
            // template path, variables or rows.
            if (ReportSource != null)
            {
                // A MinValue report date means the current month, and any other date snaps to the
                // first of its month, e.g. the 17th becomes the 1st. A MinValue print date becomes
                // today.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

                // Any failure below is logged and swallowed, so the caller receives a map filled
                // only up to the step that failed.
                try
                {
                    string sTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    results.SetLSTPath(sTemplate);

                    // Load the report variables
                    results.AddVariables(this.GetVariables(ReportDate, PrintDate));

                    // Load the typed data
                    GenerateData(ReportDate);

                    // Load the report fields
                    for (int j = 1; j <= DateTimeEx.LengthOfMonth(ReportDate); j++)
                    {
                        // Adds one field row per day, from 1 to the month's length, e.g. 28 rows
                        // for a non-leap February. Each call reads the tda entries that
                        // GenerateData filled just above.
                        results.AddFieldsRow(this.GetFields(ReportDate, j));
                    }
                    // This is set only after every row was added; an exception earlier leaves it
                    // unset.
                    results.FillToFooter = true;
                }
                catch (Exception err)
                {
                    ErrorHandler.WriteError(String.Format("Error in rptSellaNex_TricklingFilter1::GetReportMap() - {0}", err.ToString()));
                }
            }
            return results;
        }


        /// <summary>
        /// Grab the data.
        /// </summary> 
        private void GenerateData(DateTime ReportDate)
        {
            // Fills tda with one daily data array per column for the month of ReportDate. It reads
            // each column's facility, location and parameter from the report source.
            for (int i = 1; i <= 17; i++)
            {
                // These reads call SelectSingleNode directly, so a missing element makes InnerText
                // throw a NullReferenceException. GetReportMap catches and logs it, while
                // GetVariables uses SelectNodeTextOrReportError instead.
                String sFac = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
                String sLoc = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
                String sPar = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;
                // All 17 columns use the same LessThanType setting from the general properties.
                TypedData.GenericMethod LessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                ZendeLia.dataFormula.Context dataContext = new ZendeLia.dataFormula.Context(sFac, sLoc, sPar, ReportDate, LessThanType);
                // The cutoff is the day after the last day of the report month, e.g. a February
                // report gets March 1.
                dataContext.PriorTo = ZendeLia.DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                // Each new array replaces whatever the slot held from a previous month.
                tda[i - 1] = new ZendeLia.TypedDataArray(Range.Daily, dataContext, false, false);
            }
        }


        /// <summary>
        /// Returns a group of name-value pairs to map directly to the ListLabel report.
        /// </summary> 
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Builds the header variables: report and print dates, the general information, and
            // for each column its names, header and summary statistics.
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // dtReport pins the first day of the month even when ReportDate falls on another day,
            // so every statistic covers the same month.
            DateTime dtReport = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // Substring(0, 8) keeps the first eight characters of the formatted date, matching the
            // Date_yyyyMMdd field type.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(dtReport).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // General information values are passed through as plain text under the same names as
            // their XML elements.
            vars.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            vars.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            vars.Add(new LLDataItem("DesignFlow", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DesignFlow")));
            vars.Add(new LLDataItem("Phone", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Phone")));
            vars.Add(new LLDataItem("Operator", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Operator")));
            vars.Add(new LLDataItem("Class", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Class")));
            vars.Add(new LLDataItem("CertNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CertNumber")));
            vars.Add(new LLDataItem("ExpireDate", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/ExpireDate")));
            vars.Add(new LLDataItem("EMail", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/EMail")));
            vars.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            vars.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));
                
            // Add a set of calculated values for each column/page
            for (int i = 1; i <= 17; i++)
            {
                String sFac = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/FacName", i));
                String sLoc = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/LocName", i));
                String sPar = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/ParName", i));
                String sDec = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Decimal", i));
                TypedData.GenericMethod LessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                // Column variables carry a C{n} prefix, e.g. C3.ParName or C3.Avg, and the
                // template refers to these names.
                vars.Add(new LLDataItem(String.Format("C{0}.FacName", i), sFac));
                vars.Add(new LLDataItem(String.Format("C{0}.LocName", i), sLoc));
                vars.Add(new LLDataItem(String.Format("C{0}.ParName", i), sPar));
                int iDec;
                // Decimal text that does not parse, including empty text, falls back to 0 places,
                // e.g. "2" gives 2 and "x" gives 0.
                if (!Int32.TryParse(sDec, out iDec))
                {
                    iDec = 0;
                }
                vars.Add(new LLDataItem(String.Format("C{0}.Header", i), ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Header", i))));
                // Column 1 gets only its names and header; statistics begin at column 2.
                if (i != 1) 
                {
                    ZendeLia.dataFormula.Context dataContext = new ZendeLia.dataFormula.Context(sFac, sLoc, sPar, dtReport, LessThanType);
                    // Statistics are computed only when dataLP.IsValidLP accepts the facility,
                    // location and parameter. Otherwise each value stays Blank and is written as
                    // an empty string.
                    bool bLPS = dataLP.IsValidLP(sFac, sLoc, sPar);
                    // iFecalTest combines a process operator, Highest for fecal parameters and
                    // Average for all others, with the IgnoreReject.Lab value added on top. It is
                    // passed as the last argument of the sum, average, maximum and minimum
                    // formulas.
                    int iFecalTest = dataParameter.IsFecal(sPar) ? (int)ProcessOperator.Highest : (int)ProcessOperator.Average;
                    iFecalTest += (int)IgnoreReject.Lab;
                    TypedData val = TypedData.Blank;
                    if (bLPS)
                    {
                        // The count formula chooses m_counth or m_count on the same lp according
                        // to ishr. The count is shown with no decimals, whatever the column's
                        // Decimal setting.
                        val = ZendeLia.dataFormula.GetValue("if(ishr(lp(~,~)),m_counth(lp(~,~),0),m_count(lp(~,~),0))", dataContext, true, false);
                        val.DecimalPlaces = 0;
                    }
                    vars.Add(new LLDataItem(String.Format("C{0}.Count", i), val.IsBlank() ? String.Empty : val.ToString()));
                    // Only column 3 gets a Sum variable.
                    if (i == 3) 
                    { // add the sum for the precipitation field
                        dataContext = new ZendeLia.dataFormula.Context(sFac, sLoc, sPar, dtReport, LessThanType);
                        val = TypedData.Blank;
                        if (bLPS)
                        {
                            val = ZendeLia.dataFormula.GetValue(String.Format("m_sum2(lp(~,~),0,0,0,{0})", iFecalTest), dataContext, true, false);
                            val.DecimalPlaces = iDec;
                        }
                        vars.Add(new LLDataItem(String.Format("C{0}.Sum", i), val.IsBlank() ? String.Empty : val.ToString()));
                    }
                    // Avg is added for columns 2 to 17 except 4, 5 and 10. For example, column 10
                    // gets Count, Max and Min but no Avg.
                    if ((i != 4) && (i != 5) && (i != 10))
                    {
                        dataContext = new ZendeLia.dataFormula.Context(sFac, sLoc, sPar, dtReport, LessThanType);
                        val = TypedData.Blank;
                        if (bLPS)
                        {
                            val = ZendeLia.dataFormula.GetValue(String.Format("m_avg(lp(~,~),0,0,0,{0})", iFecalTest), dataContext, true, false);
                            val.DecimalPlaces = iDec;
                        }
                        vars.Add(new LLDataItem(String.Format("C{0}.Avg", i), val.IsBlank() ? String.Empty : val.ToString()));
                    }
                    // Columns 4 and 5, whose daily values GetFields prints as X marks, get only
                    // Count. Every other column from 2 on also gets Max and Min.
                    if ((i != 4) && (i != 5))
                    {
                        dataContext = new ZendeLia.dataFormula.Context(sFac, sLoc, sPar, dtReport, LessThanType);
                        val = TypedData.Blank;
                        if (bLPS)
                        {
                            val = ZendeLia.dataFormula.GetValue(String.Format("m_max(lp(~,~),0,0,0,{0})", iFecalTest), dataContext, true, false);
                            val.DecimalPlaces = iDec;
                        }
                        vars.Add(new LLDataItem(String.Format("C{0}.Max", i), val.IsBlank() ? String.Empty : val.ToString()));
                        // The minimum uses GenericMethod.Default rather than the LessThanType
                        // setting that the other statistics use.
                        dataContext = new ZendeLia.dataFormula.Context(sFac, sLoc, sPar, dtReport, TypedData.GenericMethod.Default);
                        val = TypedData.Blank;
                        if (bLPS)
                        {
                            val = ZendeLia.dataFormula.GetValue(String.Format("m_min(lp(~,~),0,0,0,{0})", iFecalTest), dataContext, true, false);
                            val.DecimalPlaces = iDec;
                        }
                        vars.Add(new LLDataItem(String.Format("C{0}.Min", i), val.ToString()));
                    }
                }
            }
            return vars;
        }

        /// <summary>
        /// Returns a group of name-value pairs to map directly to the ListLabel report fields.
        /// </summary> 
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // Position picks the content of each C{n}.Daily field. A value of -1 gives empty text,
            // 0 gives "0" as designer sample data, and any other value is treated as a day of the
            // report month.
            if (Position == -1)
            {
                for (int i = 1; i <= 17; i++)
                {
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), ""));
                }
            }
            else if (Position == 0)
            {
                for (int i = 1; i <= 17; i++)
                {
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), "0"));
                }
            }
            else
            {
                // Building this date throws ArgumentOutOfRangeException when Position is beyond
                // the month's length, e.g. 31 in a 30-day month, before any field is added.
                DateTime ReportYear = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int i = 1; i <= 17; i++)
                {
                    int iDec;
                    // The Decimal setting is read again for every column on every day; text that
                    // does not parse gives 0 places.
                    if (!Int32.TryParse(ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Decimal", i)), out iDec))
                    {
                        iDec = 0;
                    }
                    // Looks for the reading whose source day equals Position. This needs tda
                    // filled by GenerateData, and a day with no reading gets an empty field.
                    TypedData data = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (data != null)
                    {
                        // The bypass and overflow columns print "X" for any non-blank reading,
                        // whatever its value, and nothing for a blank one.
                        if ((i == 4) || (i == 5))
                        {
                            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), data.IsBlank() ? String.Empty : "X"));
                        }
                        else
                        {
                            data.DecimalPlaces = iDec;
                            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), data.IsBlank() ? String.Empty : data.ToString()));
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// Takes an existing report source, and converts it to the new XML format expected by this code
        /// </summary> 
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // bResult is never changed, so the method returns true. Missing elements or old
            // records just leave the current values in place.
            bool bResult = true;

            // Each setting is copied only when the new element exists and the old collection has
            // the matching name, so absent old records keep the defaults from GetNewReportSource.
            XmlNode nodeData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (nodeData != null)
            {
                XmlNode node = nodeData.SelectSingleNode("LessThanType");
                // The old record names differ from the new element names, e.g. _LTType feeds
                // LessThanType and tPercent feeds PageSizePercent.
                if (node != null && OldReportSource.ContainsName("_LTType"))
                {
                    node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                node = nodeData.SelectSingleNode("PageSizePercent");
                if (node != null && OldReportSource.ContainsName("tPercent"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                node = nodeData.SelectSingleNode("PageXOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                node = nodeData.SelectSingleNode("PageYOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            nodeData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (nodeData != null)
            {
                // Old t-prefixed records map one to one onto the general information elements,
                // e.g. tPermitNum to PermitNumber and tExpDate to ExpireDate.
                XmlNode node = nodeData.SelectSingleNode("FacilityName");
                if (node != null && OldReportSource.ContainsName("tFacility"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }
                node = nodeData.SelectSingleNode("PermitNumber");
                if (node != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }
                node = nodeData.SelectSingleNode("DesignFlow");
                if (node != null && OldReportSource.ContainsName("tDesignFlow"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tDesignFlow").Value;
                }
                node = nodeData.SelectSingleNode("Phone");
                if (node != null && OldReportSource.ContainsName("tPhone"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }
                node = nodeData.SelectSingleNode("Operator");
                if (node != null && OldReportSource.ContainsName("tOperator"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                }
                node = nodeData.SelectSingleNode("Class");
                if (node != null && OldReportSource.ContainsName("tClass"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tClass").Value;
                }
                node = nodeData.SelectSingleNode("CertNumber");
                if (node != null && OldReportSource.ContainsName("tCertNum"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }
                node = nodeData.SelectSingleNode("ExpireDate");
                if (node != null && OldReportSource.ContainsName("tExpDate"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tExpDate").Value;
                }
                node = nodeData.SelectSingleNode("EMail");
                if (node != null && OldReportSource.ContainsName("tEMail"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tEMail").Value;
                }
                node = nodeData.SelectSingleNode("NumPage");
                if (node != null && OldReportSource.ContainsName("tNumPage"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }
                node = nodeData.SelectSingleNode("NumPageOf");
                if (node != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }
            }

            for (int i = 1; i <= 17; i++)
            {
                // The old columns are numbered one higher, so new column C1 reads the _C2 records
                // and C17 reads the _C18 records.
                int j = i + 1;
                nodeData = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}", i));
                if (nodeData != null)
                {
                    // Location and parameter stay empty when their old records are missing, which
                    // then blocks the FLP for list types that need them.
                    string sLoc = "";
                    string sPar = "";

                    String ParamString = String.Format("_C{0}.Location", j);
                    if (OldReportSource.ContainsName(ParamString))
                    {
                        sLoc = OldReportSource.GetRecByName(ParamString).Value;
                    }

                    ParamString = String.Format("_C{0}.Parameter", j);
                    if (OldReportSource.ContainsName(ParamString))
                    {
                        sPar = OldReportSource.GetRecByName(ParamString).Value;
                    }

                    // FLP keeps its default-constructed value unless every part the list type
                    // needs is non-empty. Facility lists need FacName, location lists need FacName
                    // and the location, and all other types need all three.
                    FLP FLP = new FLP();
                    switch (this.ListType)
                    {
                        case ReportListType.Facility:
                            // The FacName argument, not an old record, supplies the facility for
                            // every column.
                            if (!String.IsNullOrEmpty(FacName))
                            {
                                FLP = new FLP(FacName, "", "");
                            }
                            break;
                        case ReportListType.Location:
                            if (!(String.IsNullOrEmpty(FacName) || String.IsNullOrEmpty(sLoc)))
                            {
                                FLP = new FLP(FacName, sLoc, "");
                            }
                            break;
                        default:
                            if (!(String.IsNullOrEmpty(FacName) || String.IsNullOrEmpty(sLoc) || String.IsNullOrEmpty(sPar)))
                            {
                                FLP = new FLP(FacName, sLoc, sPar);
                            }
                            break;
                    }

                    // FacName, LocName and ParName are overwritten from FLP whenever their
                    // elements exist, even when FLP kept its default value.
                    XmlNode node = nodeData.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = FLP.FacName;
                    }
                    node = nodeData.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = FLP.LocName;
                    }
                    node = nodeData.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = FLP.ParName;
                    }
                    node = nodeData.SelectSingleNode("Header");
                    // The header comes from the tC{j}.Parameter record, e.g. tC2.Parameter for
                    // column C1.
                    ParamString = String.Format("tC{0}.Parameter", j);
                    if (node != null && OldReportSource.ContainsName(ParamString))
                    {
                        node.InnerText = OldReportSource.GetRecByName(ParamString).Value;
                    }
                    node = nodeData.SelectSingleNode("Decimal");
                    // Decimal comes from _C{j}.Format. Non-empty text is reduced with
                    // RemoveAllExcept to the ten digit characters, empty text sets "0", and a
                    // missing record leaves the existing value.
                    ParamString = String.Format("_C{0}.Format", j);
                    if (node != null && OldReportSource.ContainsName(ParamString))
                    {
                        string sFormat = OldReportSource.GetRecByName(ParamString).Value;
                        if (!String.IsNullOrEmpty(sFormat))
                        {
                            node.InnerText = sFormat.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            node.InnerText = "0";
                        }
                    }
                }
            }
            return bResult;
        }

        #endregion Report Setup Screens
    }
}
