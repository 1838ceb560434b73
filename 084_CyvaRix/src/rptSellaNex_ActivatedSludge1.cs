/*
 * Builds a monthly wastewater report with 17 data columns. It creates the default XML report
 * source, supplies the setup dialogs, navigation hotspots and tooltips for the editor, and
 * produces the variables and per-day field rows the report engine prints. GetReportMap is the
 * print path: it normalises the dates, adds variables from GetVariables, calls GenerateData to
 * fill the tda array with one daily series per column, then calls GetFields once per day of the
 * month. GetFields reads tda for positive positions, so GenerateData must run first for the same
 * month; DesignReport passes position 0 instead, which returns placeholders without touching tda.
 * ConvertReport copies values from an older record collection into the XML built by
 * GetNewReportSource, so element paths must stay the same across these methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using combit.ListLabel20;
using ZendeLia;
using CyvaRix.Properties;

namespace CyvaRix
{
    /// <summary>
    /// Column number i (1 to 17) ties together the XML element Ci, the dialog frmColumnGenerali,
    /// the tda slot i - 1, the variable and field prefix "Ci." and, in ConvertReport, the old
    /// record keys numbered i + 1.
    /// </summary>
    public class rptSellaNex_ActivatedSludge1 : baseReport
    {
        /// <summary>
        /// Slot i - 1 holds the daily values for column Ci. GenerateData fills every slot, and
        /// GetFields reads them for day positions 1 and up, so a new column needs both a larger
        /// array and matching loop bounds.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[17];   //data from the columns.

        public override string ReportState { get { return "IN"; } }
        /// <summary>
        /// Written into the ReportType element of a new report source and used in the designer
        /// window title.
        /// </summary>
        public override string ReportDesc { get { return "SellaNex Activated Sludge1"; } }
        public override string ReportGroup { get { return ""; } }
        /// <summary>
        /// Stored in the Editor element by GetNewReportSource.
        /// </summary>
        public override string ReportEditor { get { return "rptSellaNex_ActivatedSludge1.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.SellaNex_ActivatedSludge1; } }
        /// <summary>
        /// Stored as text in the ReleaseNumber element of a new report source.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }

          public rptSellaNex_ActivatedSludge1()
                : base()
        {
        }

        public rptSellaNex_ActivatedSludge1(bool InitListLabel)
            : base(InitListLabel)
        {
        }

        /// <summary>
        /// Lists the dialogs in this order: general properties, general information, then columns 1
        /// to 17. The type names match the keys used by GetNavigationRegions and GetToolTip, so
        /// renaming a dialog means updating all three.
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
                                      new frmColumnGeneral14(),
                                      new frmColumnGeneral15(),
                                      new frmColumnGeneral16(),
                                      new frmColumnGeneral17()
                                    };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Offset all wastewater type navigation regions as this
            // report was designed as the first one and shifted when
            // additional report types were added
            int xOffset = 50;

            // Each key is a dialog name from GetSetupDialogs, and each value holds one rectangle
            // passed two points through RectangleFromPoints. After the offset, column 1 spans x 88
            // to 101 and y 55 to 294. Neighbouring columns share their boundary x values, so the
            // strips sit side by side. Columns 1 to 5 start at y 55 and columns 6 to 17 at y 65,
            // below the general information box, which ends at y 55.
            Dictionary<string, Rectangle[]> d = new Dictionary<string, Rectangle[]>();
            d.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(144 + xOffset, 13), new Point(278 + xOffset, 55)) });
            d.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(38 + xOffset, 55), new Point(51 + xOffset, 294)) });
            d.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(51 + xOffset, 55), new Point(64 + xOffset, 294)) });
            d.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(64 + xOffset, 55), new Point(77 + xOffset, 294)) });
            d.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(77 + xOffset, 55), new Point(88 + xOffset, 294)) });
            d.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(88 + xOffset, 55), new Point(98 + xOffset, 294)) });
            d.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(98 + xOffset, 65), new Point(113 + xOffset, 294)) });
            d.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(113 + xOffset, 65), new Point(129 + xOffset, 294)) });
            d.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(129 + xOffset, 65), new Point(144 + xOffset, 294)) });
            d.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(144 + xOffset, 65), new Point(161 + xOffset, 294)) });
            d.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(161 + xOffset, 65), new Point(174 + xOffset, 294)) });
            d.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(174 + xOffset, 65), new Point(189 + xOffset, 294)) });
            d.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(189 + xOffset, 65), new Point(206 + xOffset, 294)) });
            d.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(206 + xOffset, 65), new Point(222 + xOffset, 294)) });
            d.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(222 + xOffset, 65), new Point(239 + xOffset, 294)) });
            d.Add("frmColumnGeneral15", new Rectangle[] { RectangleFromPoints(new Point(239 + xOffset, 65), new Point(252 + xOffset, 294)) });
            d.Add("frmColumnGeneral16", new Rectangle[] { RectangleFromPoints(new Point(252 + xOffset, 65), new Point(265 + xOffset, 294)) });
            d.Add("frmColumnGeneral17", new Rectangle[] { RectangleFromPoints(new Point(265 + xOffset, 65), new Point(278 + xOffset, 294)) });
            // This region spans the whole image area, so it overlaps every other region listed
            // above.
            d.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + xOffset, 1), new Point(299 + xOffset, 399)) });
            return d;
        }

        /// <summary>
        /// Ignores ReportSource and MousePosition and chooses the label only from the page name. An
        /// unknown page name falls through the switch, so the page name itself is returned.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string result = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    result = "General Properties";
                    break;
                case "frmGeneralInformation":
                    result = "General Information";
                    break;
                // Column labels are short forms of the default headers in GetNewReportSource,
                // without the second line of units or notes. Column 17 shows a placeholder label
                // while its default header is empty.
                case "frmColumnGeneral1":
                    result = "Man-Hours at Plant";
                    break;
                case "frmColumnGeneral2":
                    result = "Air Temperature";
                    break;
                case "frmColumnGeneral3":
                    result = "Precipitation - Inches";
                    break;
                case "frmColumnGeneral4":
                    result = "Bypass At Plant Site";
                    break;
                case "frmColumnGeneral5":
                    result = "Collection System Overflow";
                    break;
                case "frmColumnGeneral6":
                    result = "Chlorine - Lbs";
                    break;
                case "frmColumnGeneral7":
                    result = "Lbs/Day or Gal./Day";
                    break;
                case "frmColumnGeneral8":
                    result = "Lbs/Day or Gal./Day";
                    break;
                case "frmColumnGeneral9":
                    result = "Influent Flow Rate";
                    break;
                case "frmColumnGeneral10":
                    result = "pH";
                    break;
                case "frmColumnGeneral11":
                    result = "CBOD5 - mg/l";
                    break;
                case "frmColumnGeneral12":
                    result = "CBOD5 - lbs (optional)";
                    break;
                case "frmColumnGeneral13":
                    result = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral14":
                    result = "Susp. Solids - lbs";
                    break;
                case "frmColumnGeneral15":
                    result = "Phosphorus - mg/l";
                    break;
                case "frmColumnGeneral16":
                    result = "Ammonia - mg/l";
                    break;
                case "frmColumnGeneral17":
                    result = "[user-defined]";
                    break;
            }

            return result;
        }
        /// <summary>
        /// Builds the tree CyvaRix/Properties (ReportType, ReleaseNumber, Editor, Template) and
        /// CyvaRix/Data (GeneralProperties, GeneralInformation, C1 to C17). GetVariables,
        /// GenerateData, GetFields and ConvertReport all read these exact paths, so renaming an
        /// element breaks them.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument result = new XmlDocument();

            // Create CyvaRix Element
            XmlNode elemCyvaRix = result.CreateElement("CyvaRix");

            // Create Properties
            XmlNode elemProperties = result.CreateElement("Properties");

            // Create Report Type
            XmlNode elemTemp = result.CreateElement("ReportType");
            elemTemp.InnerText = this.ReportDesc;
            elemProperties.AppendChild(elemTemp);

            // Create Release Number
            elemTemp = result.CreateElement("ReleaseNumber");
            elemTemp.InnerText = this.ReleaseNum.ToString();
            elemProperties.AppendChild(elemTemp);

            // Create Editor
            elemTemp = result.CreateElement("Editor");
            elemTemp.InnerText = this.ReportEditor;
            elemProperties.AppendChild(elemTemp);

            // Create Template
            elemTemp = result.CreateElement("Template");
            elemTemp.InnerText = "rptSellaNex_ActivatedSludge1.lst";
            elemProperties.AppendChild(elemTemp);

            elemCyvaRix.AppendChild(elemProperties);

            // Create Data
            XmlNode elemData = result.CreateElement("Data");

            // Create General Properties
            XmlNode elemGeneralProperties = result.CreateElement("GeneralProperties");

            // Default LessThanType text. GenerateData and GetVariables turn it into a method
            // through ReportHelpers.GetGenericMethod, and ConvertReport may overwrite it from the
            // old _LTType record.
            elemTemp = result.CreateElement("LessThanType");
            elemTemp.InnerText = "0x0FFF0F3F";
            elemGeneralProperties.AppendChild(elemTemp);

            elemTemp = result.CreateElement("PageSizePercent");
            elemTemp.InnerText = "100";
            elemGeneralProperties.AppendChild(elemTemp);

            elemTemp = result.CreateElement("PageXOffset");
            elemTemp.InnerText = "0";
            elemGeneralProperties.AppendChild(elemTemp);

            elemTemp = result.CreateElement("PageYOffset");
            elemTemp.InnerText = "0";
            elemGeneralProperties.AppendChild(elemTemp);

            elemData.AppendChild(elemGeneralProperties);

            // Create General Information
            XmlNode elemGeneralInfo = result.CreateElement("GeneralInformation");

            // The elements are created empty so that the XPath lookups in GetVariables and
            // ConvertReport find them. Each one becomes a report variable with the same name.
            elemGeneralInfo.AppendChild(result.CreateElement("FacilityName"));
            elemGeneralInfo.AppendChild(result.CreateElement("PermitNumber"));
            elemGeneralInfo.AppendChild(result.CreateElement("DesignFlow"));
            elemGeneralInfo.AppendChild(result.CreateElement("Phone"));
            elemGeneralInfo.AppendChild(result.CreateElement("Operator"));
            elemGeneralInfo.AppendChild(result.CreateElement("Class"));
            elemGeneralInfo.AppendChild(result.CreateElement("CertNumber"));
            elemGeneralInfo.AppendChild(result.CreateElement("ExpireDate"));
            elemGeneralInfo.AppendChild(result.CreateElement("EMail"));
            elemGeneralInfo.AppendChild(result.CreateElement("NumPage"));
            elemGeneralInfo.AppendChild(result.CreateElement("NumPageOf"));
            elemData.AppendChild(elemGeneralInfo);

            // General Columns
            for (int i = 1; i <= 17; i++)
            {
                // FacName, LocName and ParName start empty. They are filled later through the
                // column dialogs or by ConvertReport, and GenerateData and GetVariables read them
                // to pick the data source for the column.
                elemTemp = result.CreateElement($"C{i}");
                elemTemp.AppendChild(result.CreateElement("FacName"));
                elemTemp.AppendChild(result.CreateElement("LocName"));
                elemTemp.AppendChild(result.CreateElement("ParName"));

                XmlNode elemHeader = result.CreateElement("Header");
                switch (i)
                {
                    // Never reached while the loop runs 1 to 17, because every value has its own
                    // case. It only supplies an empty header if the loop bound is raised without
                    // adding cases.
                    default:
                        elemHeader.InnerText = String.Empty;
                        break;
                    case 1:
                        // Environment.NewLine inside the text gives a two-line header; the second
                        // line carries the note or unit.
                        elemHeader.InnerText = "Man-Hours at Plant" + Environment.NewLine + "(Plants less than 1 MGD only)";
                        break;
                    case 2:
                        elemHeader.InnerText = "Air Temperature (Optional)";
                        break;
                    case 3:
                        elemHeader.InnerText = "Precipitation - Inches";
                        break;
                    case 4:
                        elemHeader.InnerText = "Bypass At Plant Site" + Environment.NewLine + "(\"X\" If Occurred)";
                        break;
                    case 5:
                        elemHeader.InnerText = "Collection System Overflow" + Environment.NewLine + "(\"X\" If Occurred)";
                        break;
                    case 6:
                        elemHeader.InnerText = "Chlorine - Lbs";
                        break;
                    case 7:
                        elemHeader.InnerText = "Lbs/Day or Gal./Day";
                        break;
                    case 8:
                        elemHeader.InnerText = "Lbs/Day or Gal./Day";
                        break;
                    case 9:
                        elemHeader.InnerText = "Influent Flow Rate" + Environment.NewLine + "(MGD)";
                        break;
                    case 10:
                        elemHeader.InnerText = "pH";
                        break;
                    case 11:
                        elemHeader.InnerText = "CBOD5 - mg/l";
                        break;
                    case 12:
                        elemHeader.InnerText = "CBOD5 - lbs (optional)";
                        break;
                    case 13:
                        elemHeader.InnerText = "Susp. Solids - mg/l";
                        break;
                    case 14:
                        elemHeader.InnerText = "Susp. Solids - lbs";
                        break;
                    case 15:
                        elemHeader.InnerText = "Phosphorus - mg/l";
                        break;
                    case 16:
                        elemHeader.InnerText = "Ammonia - mg/l";
                        break;
                    case 17:
                        elemHeader.InnerText = String.Empty;
                        break;
                }
                elemTemp.AppendChild(elemHeader);

                XmlNode elemDecimal = result.CreateElement("Decimal");
                // Default of zero decimal places. GetVariables and GetFields parse this with
                // int.TryParse and fall back to 0 when the text is not a whole number.
                elemDecimal.InnerText = "0";
                elemTemp.AppendChild(elemDecimal);
                elemData.AppendChild(elemTemp);
            }

            elemCyvaRix.AppendChild(elemData);
            result.AppendChild(elemCyvaRix);

            return result;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing when no report source is loaded, because the variables come from the
            // XML.
            if (ReportSource == null) return;

            // Resolves the template as <executable folder>\lst\<template name>; GetReportMap
            // builds the same path for printing.
            string sLSTFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"),
                                           GetTemplate());

            // A missing template is logged with a timestamp and shown to the user. The method
            // returns before the try block, so the wait cursor is never set and the finally
            // cleanup does not run.
            if (!File.Exists(sLSTFile))
            {
                ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {sLSTFile}");
                ErrorHandler.Show($"Cannot find the template file: {sLSTFile}", "Cannot Print Report", null);
                return;
            }

            try
            {
                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;

                // Uses the first of the current month so that the designer shows real header
                // variables. The fields come from GetFields with position 0, which returns "0" for
                // every column and does not need tda, so GenerateData is not called here.
                DateTime ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
                LLDataItemCollection variables = GetVariables(ReportDate, DateTime.Today);
                AddVariablesToLL(variables, LL);
                AddFieldsToLL(GetFields(ReportDate, 0), LL); // Dummy Fields so that designer has something to use

                ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {this.ReportDesc}", LlProject.List, sLSTFile);

                // The cursor is reset here and again in the catch block rather than in finally, so
                // both the normal and the failing path restore it.
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;

                // A user abort first calls LlPrintAbort. User aborts, licence violations and
                // EntryPointNotFoundException are then ignored without a message; any other
                // exception is shown with the template path written using forward slashes.
                if (ex is combit.ListLabel20.LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();

                if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) &&
                    !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) &&
                    !(ex is System.EntryPointNotFoundException))
                {
                    ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, sLSTFile.Replace('\\', '/')), ex);
                }
            }
            finally
            {
                // Always deletes the side files that share the template's base name with the
                // extensions .~lst, .lsp, .lsv and .ll, even after an error. File.Delete does not
                // throw when a file is absent.
                File.Delete(Path.ChangeExtension(sLSTFile, ".~lst"));
                File.Delete(Path.ChangeExtension(sLSTFile, ".lsp"));
                File.Delete(Path.ChangeExtension(sLSTFile, ".lsv"));
                File.Delete(Path.ChangeExtension(sLSTFile, ".ll"));
            }
        }

        //Generate the LLMap to be used in-house
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // With no report source the map is returned holding only the report name, with no
            // variables or rows.
            ReportMap ReportMap = new ReportMap(base.ReportName);

            if (ReportSource != null)
            {
                // DateTime.MinValue means no date was given. The report date falls back to this
                // month, and any given date is moved to the first of its month, so a date on the
                // 17th becomes the 1st. The print date falls back to today.
                ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;

                try
                {
                    // Set LST File
                    string LSTFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    ReportMap.SetLSTPath(LSTFile);

                    // Add Variables
                    ReportMap.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Must come before the field loop, because GetFields looks up each day's value
                    // in the tda filled here.
                    GenerateData(ReportDate);

                    // Add Fields
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                    {
                        ReportMap.AddFieldsRow(GetFields(ReportDate, i));
                    }

                    ReportMap.FillToFooter = true; //this ensures that the 31 rows are always printed even if there is no data.
                }
                catch (Exception ex)
                {
                    // Errors are logged and not rethrown, so the caller still gets the map with
                    // whatever was added before the failure.
                    ErrorHandler.WriteError("Error in rptSellaNex_ActivatedSludge1::GetReportMap() - " + ex.ToString());
                }
            }

            return ReportMap;
        }

        /// <summary>
        /// Loads one daily series per column for the month of ReportDate and stores it in tda[i -
        /// 1], replacing any earlier contents.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            for (int i = 1; i <= 17; i++)
            {
                // These lookups use SelectSingleNode(...).InnerText directly, so they depend on
                // the C1 to C17 elements created by GetNewReportSource.
                string facName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/FacName").InnerText;
                string locName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/LocName").InnerText;
                string parName = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/ParName").InnerText;

                // The same LessThanType setting applies to every column; it is read again on each
                // pass.
                var lessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                dataFormula.Context c = new dataFormula.Context(facName, locName, parName, ReportDate, lessThanType);
                // LastOfMonth plus one day is the first day of the next month; that date is set as
                // the context's PriorTo.
                c.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                tda[i - 1] = new TypedDataArray(ZendeLia.dataData.Range.Daily, c, false, false);
            }
        }

        /// <summary>
        /// Two dates are in play. The local printDate is the first of ReportDate's month and feeds
        /// every formula context, while the PrintDate parameter is used only for the PrintDate
        /// variable.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Create the Variable Arrays
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Always pass in day 1 of the month
            DateTime printDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // Takes the first 8 characters of the 12-character YYYYMMDDHHMM text, keeping the date
            // and dropping hours and minutes, to match the Date_YYYYMMDD field type.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(printDate).Substring(0, 8), LlFieldType.Date_YYYYMMDD));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YYYYMMDD));

            // SelectNodeTextOrReportError is used for every general information element, so each
            // of the 11 elements created in GetNewReportSource becomes a variable with the same
            // name.
            variables.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            variables.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            variables.Add(new LLDataItem("DesignFlow", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DesignFlow")));
            variables.Add(new LLDataItem("Phone", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Phone")));
            variables.Add(new LLDataItem("Operator", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Operator")));
            variables.Add(new LLDataItem("Class", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Class")));
            variables.Add(new LLDataItem("CertNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CertNumber")));
            variables.Add(new LLDataItem("ExpireDate", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/ExpireDate")));
            variables.Add(new LLDataItem("EMail", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/EMail")));
            variables.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            variables.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            for (int i = 1; i <= 17; i++)
            {
                string facName = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/FacName");
                string locName = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/LocName");
                string parName = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/ParName");
                string preferedDecimal = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Decimal");
                var lessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                variables.Add(new LLDataItem($"C{i}.FacName", facName));
                variables.Add(new LLDataItem($"C{i}.LocName", locName));
                variables.Add(new LLDataItem($"C{i}.ParName", parName));

                int prefDecimal;
                // An empty or non-numeric Decimal value gives 0 places; for example "2" gives 2
                // and "" gives 0.
                if (!int.TryParse(preferedDecimal, out prefDecimal)) prefDecimal = 0;

                variables.Add(new LLDataItem($"C{i}.Header", ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Header")));

                // Column 1 gets only its names and header; the Count, Sum, Avg, Max and Min
                // variables are built only for columns 2 to 17.
                if (i != 1)
                {
                    dataFormula.Context c = new dataFormula.Context(facName, locName, parName, printDate, lessThanType);
                    // When the facility, location and parameter combination is not valid, every
                    // statistic below stays TypedData.Blank, and the blank-checked variables
                    // become empty strings.
                    bool validLP = dataLP.IsValidLP(facName, locName, parName);

                    //Setup total result to use (mean) plus the bit for fecal parameters
                    int total = (dataParameter.IsFecal(parName) ? 1 : 0) + 768;

                    TypedData td = TypedData.Blank;
                    if (validLP)
                    {
                        // The formula chooses m_counth when ishr is true and m_count otherwise.
                        // DecimalPlaces is forced to 0 so the count prints as a whole number,
                        // whatever the column's Decimal setting is.
                        td = dataFormula.GetValue("if(ishr(lp(~,~)),m_counth(lp(~,~),0),m_count(lp(~,~),0))", c, true, false);
                        td.DecimalPlaces = 0;
                    }
                    variables.Add(new LLDataItem($"C{i}.Count", td.IsBlank() ? String.Empty : td.ToString()));

                    //Calculate SUM for column(s)
                    if (i == 3)
                    {
                        // Each statistic builds a new context with the same column, month and
                        // LessThanType instead of reusing the one from the count.
                        c = new dataFormula.Context(facName, locName, parName, printDate, lessThanType);
                        td = TypedData.Blank;
                        if (validLP)
                        {
                            td = dataFormula.GetValue($"m_sum2(lp(~,~),0,0,0,{total})", c, true, false);
                            td.DecimalPlaces = prefDecimal;
                        }
                        variables.Add(new LLDataItem($"C{i}.Sum", td.IsBlank() ? String.Empty : td.ToString()));
                    }
                    //Calculate AVERAGE for column(s)
                    if (i != 4 && i != 5 && i != 10)
                    {
                        c = new dataFormula.Context(facName, locName, parName, printDate, lessThanType);
                        td = TypedData.Blank;
                        if (validLP)
                        {
                            td = dataFormula.GetValue($"m_avg(lp(~,~),0,0,0,{total})", c, true, false);
                            td.DecimalPlaces = prefDecimal;
                        }
                        variables.Add(new LLDataItem($"C{i}.Avg", td.IsBlank() ? String.Empty : td.ToString()));
                    }

                    // Max and Min are skipped only for columns 4 and 5, so column 10 still gets
                    // Max and Min even though it has no Avg.
                    if (i != 4 && i != 5)
                    {
                        //Calculate MAX for column(s)
                        c = new dataFormula.Context(facName, locName, parName, printDate, lessThanType);
                        td = TypedData.Blank;
                        if (validLP)
                        {
                            td = dataFormula.GetValue($"m_max(lp(~,~),0,0,0,{total})", c, true, false);
                            td.DecimalPlaces = prefDecimal;
                        }
                        variables.Add(new LLDataItem($"C{i}.Max", td.IsBlank() ? String.Empty : td.ToString()));

                        //Calculate MIN for column(s)
                        c = new dataFormula.Context(facName, locName, parName, printDate, TypedData.GenericMethod.Default);  //Always open ended (don't care about LessThanType for min)
                        td = TypedData.Blank;
                        if (validLP)
                        {
                            td = dataFormula.GetValue($"m_min(lp(~,~),0,0,0,{total})", c, true, false);
                            td.DecimalPlaces = prefDecimal;
                        }
                        variables.Add(new LLDataItem($"C{i}.Min", td.ToString()));
                    }
                }
            }
            return variables;
        }

        /// <summary>
        /// Position selects the mode: -1 gives empty text for all 17 columns, 0 gives "0" for each
        /// (the placeholder DesignReport uses), and 1 or more is a day of ReportDate's month whose
        /// values come from tda.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Create the Field Arrays
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            //Special case - we always "print" the field arrays even with no data so that the report will be layed out
            // on the "DESIGN" button.
            if (Position == -1)
            {
                for (int i = 1; i <= 17; i++)
                {
                    fields.Add(new LLDataItem($"C{i}.Daily", ""));
                }

                return fields;
            }

            if (Position == 0)
            {
                for (int i = 1; i <= 17; i++)
                {
                    fields.Add(new LLDataItem($"C{i}.Daily", "0"));
                }

                return fields;
            }

            // Position must be a valid day of ReportDate's month; otherwise the DateTime
            // constructor throws ArgumentOutOfRangeException.
            DateTime printDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);

            for (int i = 1; i <= 17; i++)
            {
                int preferedDecimal;
                // The Decimal setting is parsed again for each column on each row, with the same
                // fallback to 0 as in GetVariables.
                if (!int.TryParse(ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Decimal"), out preferedDecimal)) preferedDecimal = 0;

                // Matches only on the day of the month of each item's source date. For position 5
                // this is the first item dated the 5th, so correct results depend on tda holding
                // just this month's data from GenerateData.
                TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (td != null)
                {
                    //Determine the display of the column
                    if (i == 4 || i == 5)
                    {
                        fields.Add(new LLDataItem($"C{i}.Daily", td.IsBlank() ? String.Empty : "X"));
                    }
                    else
                    {
                        // The decimal places are set on the item held in tda, so the setting stays
                        // on that item after this call.
                        td.DecimalPlaces = preferedDecimal;
                        fields.Add(new LLDataItem($"C{i}.Daily", td.IsBlank() ? String.Empty : td.ToString()));
                    }
                }
                else
                {
                    // A day with no matching item in the series still gets an empty field, so
                    // every row keeps all 17 columns.
                    fields.Add(new LLDataItem($"C{i}.Daily", String.Empty));
                }
            }
            return fields;
        }

        /// <summary>
        /// Copies settings from an old record collection into the current XML. Each value is
        /// written only when both the target node exists and the old collection holds the name;
        /// otherwise the existing text is kept. The method always returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool result = true;
            XmlNode node, parentNode;
            string key;

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null)
            {
                XmlNode innerNode;

                innerNode = node.SelectSingleNode("LessThanType");
                // An old _LTType value replaces the default LessThanType set by
                // GetNewReportSource.
                if (innerNode != null && OldReportSource.ContainsName("_LTType")) innerNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;

                innerNode = node.SelectSingleNode("PageSizePercent");
                if (innerNode != null && OldReportSource.ContainsName("tPercent")) innerNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                innerNode = node.SelectSingleNode("PageXOffset");
                if (innerNode != null && OldReportSource.ContainsName("tOffsetX")) innerNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                innerNode = node.SelectSingleNode("PageYOffset");
                if (innerNode != null && OldReportSource.ContainsName("tOffsetY")) innerNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                XmlNode innerNode;

                // Old general information keys use a t prefix; each one maps to the element of the
                // matching name.
                innerNode = node.SelectSingleNode("FacilityName");
                if (innerNode != null && OldReportSource.ContainsName("tFacility")) innerNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;

                innerNode = node.SelectSingleNode("PermitNumber");
                if (innerNode != null && OldReportSource.ContainsName("tPermitNum")) innerNode.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;

                innerNode = node.SelectSingleNode("DesignFlow");
                if (innerNode != null && OldReportSource.ContainsName("tDesignFlow")) innerNode.InnerText = OldReportSource.GetRecByName("tDesignFlow").Value;

                innerNode = node.SelectSingleNode("Phone");
                if (innerNode != null && OldReportSource.ContainsName("tPhone")) innerNode.InnerText = OldReportSource.GetRecByName("tPhone").Value;

                innerNode = node.SelectSingleNode("Operator");
                if (innerNode != null && OldReportSource.ContainsName("tOperator")) innerNode.InnerText = OldReportSource.GetRecByName("tOperator").Value;

                innerNode = node.SelectSingleNode("Class");
                if (innerNode != null && OldReportSource.ContainsName("tClass")) innerNode.InnerText = OldReportSource.GetRecByName("tClass").Value;

                innerNode = node.SelectSingleNode("CertNumber");
                if (innerNode != null && OldReportSource.ContainsName("tCertNum")) innerNode.InnerText = OldReportSource.GetRecByName("tCertNum").Value;

                innerNode = node.SelectSingleNode("ExpireDate");
                if (innerNode != null && OldReportSource.ContainsName("tExpDate")) innerNode.InnerText = OldReportSource.GetRecByName("tExpDate").Value;

                innerNode = node.SelectSingleNode("EMail");
                if (innerNode != null && OldReportSource.ContainsName("tEMail")) innerNode.InnerText = OldReportSource.GetRecByName("tEMail").Value;

                innerNode = node.SelectSingleNode("NumPage");
                if (innerNode != null && OldReportSource.ContainsName("tNumPage")) innerNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;

                innerNode = node.SelectSingleNode("NumPageOf");
                if (innerNode != null && OldReportSource.ContainsName("tNumPageOf")) innerNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
            }

            for (int i = 1; i <= 17; i++)
            {
                // For example, column C1 reads the old keys _C2.Location, _C2.Parameter,
                // tC2.Parameter and _C2.Format, and column C17 reads the ones numbered 18.
                int j = i + 1; // Old Report Designer Starts at 2

                node = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}");
                if (node != null)
                {
                    string locName = "", parName = "";
                    key = $"_C{j}.Location";
                    if (OldReportSource.ContainsName(key)) locName = OldReportSource.GetRecByName(key).Value;
                    key = $"_C{j}.Parameter";
                    if (OldReportSource.ContainsName(key)) parName = OldReportSource.GetRecByName(key).Value;

                    // ListType decides how much of the path is kept. Facility keeps only the
                    // FacName argument, Location adds the old location, and any other type needs
                    // all three names. If a required name is empty, the default FLP is used. The
                    // facility always comes from the FacName argument, never from the old records.
                    FLP LocationNameToTree = new FLP();
                    switch (this.ListType)
                    {
                        case ReportListType.Facility: if (!String.IsNullOrEmpty(FacName)) LocationNameToTree = new FLP(FacName, "", ""); break;
                        case ReportListType.Location: if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(locName)) LocationNameToTree = new FLP(FacName, locName, ""); break;
                        default: if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(locName) && !String.IsNullOrEmpty(parName)) LocationNameToTree = new FLP(FacName, locName, parName); break;
                    }

                    // These three nodes are overwritten whenever they exist, even when the old
                    // keys are missing, in which case they take the values of the default FLP.
                    parentNode = node.SelectSingleNode("FacName");
                    if (parentNode != null) parentNode.InnerText = LocationNameToTree.FacName;
                    parentNode = node.SelectSingleNode("LocName");
                    if (parentNode != null) parentNode.InnerText = LocationNameToTree.LocName;
                    parentNode = node.SelectSingleNode("ParName");
                    if (parentNode != null) parentNode.InnerText = LocationNameToTree.ParName;

                    parentNode = node.SelectSingleNode("Header");
                    key = $"tC{j}.Parameter";
                    // The header comes from the tC key rather than the _C key used for the
                    // location and parameter names.
                    if (parentNode != null && OldReportSource.ContainsName(key)) parentNode.InnerText = OldReportSource.GetRecByName(key).Value;

                    parentNode = node.SelectSingleNode("Decimal");
                    key = $"_C{j}.Format";
                    // The Decimal node changes only when the old Format key exists. A non-empty
                    // format is reduced to its digit characters through StringEx.RemoveAllExcept,
                    // and an empty one gives "0".
                    if (parentNode != null && OldReportSource.ContainsName(key))
                    {
                        string strTemp = OldReportSource.GetRecByName(key).Value;

                        if (!String.IsNullOrEmpty(strTemp))
                        {
                            parentNode.InnerText = StringEx.RemoveAllExcept(strTemp, "0123456789".ToCharArray());
                        }
                        else
                        {
                            parentNode.InnerText = "0";
                        }
                    }

                }
            }

            return result;
        }
    }
}
