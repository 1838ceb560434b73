/*
 * Builds a monthly report that has one row per day and eleven configurable data columns, and hands
 * it to the ListLabel engine. GetNewReportSource creates the XML settings document, and
 * ConvertReport copies values from older named records into it. LoadDataArrays reads the month's
 * daily values for each column into tdaArrays. GetVariables (headers, units, monthly averages and
 * qualifiers) and GetFields (daily rows) then read those arrays, so LoadDataArrays must run first
 * for the same month. GetReportMap and DesignReport run that sequence. The setup dialogs,
 * navigation regions and tooltips all use the same page names, such as "frmCol3".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

using combit.ListLabel20;
using ZendeLia;
using SharedResources = ZendeLia.SharedResources.Properties.Resources;
using CyvaRix.Properties;

namespace CyvaRix
{
    public class rptPennsylvania_Daily_Effluent : baseReport
    {
        /// <summary>
        /// One slot per report column, where column N uses index N - 1. The initial slots are null;
        /// LoadDataArrays replaces the whole array and fills all eleven slots before GetVariables
        /// or GetFields iterate them.
        /// </summary>
        private TypedDataArray[] tdaArrays = new TypedDataArray[11];

        #region -- Public Members --
        #region - Constructor Members -

        public rptPennsylvania_Daily_Effluent() { }

        /// <summary>
        /// Passes the flag to the base class, which decides whether the ListLabel instance used by
        /// DesignReport is set up.
        /// </summary>
        public rptPennsylvania_Daily_Effluent(bool InitListLabel) : base(InitListLabel) { }
        #endregion
        #region - Member Properties -

        public override string ReportState
        {
            get { return "PA"; }
        }

        public override string ReportDesc
        {
            get { return "Pennsylvania Daily Effluent"; }
        }

        public override string ReportGroup
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// GetNewReportSource writes this value into the Properties/Editor node of each new
        /// settings document.
        /// </summary>
        public override string ReportEditor
        {
            get { return "rptPennsylvania_Daily_Effluent.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeWastewater.Pennsylvania_Daily_Effluent; }
        }

        /// <summary>
        /// GetNewReportSource stores this number as text in Properties/ReleaseNumber, so a new
        /// document records "2500".
        /// </summary>
        public override int ReleaseNum
        {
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

        /// <summary>
        /// The navigation image is 400 by 300; the rectangles in GetNavigationRegions use
        /// coordinates on this same image.
        /// </summary>
        public override Size NavImageSize
        {
            get { return new Size(400, 300); }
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
        #region - Operations and methods -

        /// <summary>
        /// Returns thirteen dialogs: general properties, general information and one per column.
        /// Their class names match the page-name keys in GetNavigationRegions and GetToolTip, so
        /// adding a column dialog requires matching entries in both places.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<Object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmCol1(),
                new frmCol2(),
                new frmCol3(),
                new frmCol4(),
                new frmCol5(),
                new frmCol6(),
                new frmCol7(),
                new frmCol8(),
                new frmCol9(),
                new frmCol10(),
                new frmCol11()
            };
        }

        /// <summary>
        /// Maps each setup page name to the clickable areas on the navigation image. Each area is
        /// built from two corner points, and the shared offset moves every area down the image.
        /// </summary>
        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // Every y coordinate gets this 50 added; for example, the column strip from y 86 to
            // 237 becomes 136 to 286.
            const int offset = 50;

            Dictionary<String, Rectangle[]> regions = new Dictionary<String, Rectangle[]>();
            // General information has two separate areas, a band near the top and a band near the
            // bottom of the image.
            regions.Add("frmGeneralInformation", new Rectangle[]
            {
                RectangleFromPoints(new Point(13, 35 + offset), new Point(390, 57 + offset)),
                RectangleFromPoints(new Point(56, 274 + offset), new Point(341, 288 + offset))
            });
            // The eleven column areas form a row of strips about 33 pixels wide, where each
            // strip's right edge is the next one's left edge. For example, Col1 spans x 29 to 62
            // and Col2 spans 62 to 96.
            regions.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(29, 86 + offset), new Point(62, 237 + offset)) });
            regions.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(62, 86 + offset), new Point(96, 237 + offset)) });
            regions.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(96, 86 + offset), new Point(129, 237 + offset)) });
            regions.Add("frmCol4", new Rectangle[] { RectangleFromPoints(new Point(129, 86 + offset), new Point(162, 237 + offset)) });
            regions.Add("frmCol5", new Rectangle[] { RectangleFromPoints(new Point(162, 86 + offset), new Point(195, 237 + offset)) });
            regions.Add("frmCol6", new Rectangle[] { RectangleFromPoints(new Point(195, 86 + offset), new Point(228, 237 + offset)) });
            regions.Add("frmCol7", new Rectangle[] { RectangleFromPoints(new Point(228, 86 + offset), new Point(262, 237 + offset)) });
            regions.Add("frmCol8", new Rectangle[] { RectangleFromPoints(new Point(262, 86 + offset), new Point(295, 237 + offset)) });
            regions.Add("frmCol9", new Rectangle[] { RectangleFromPoints(new Point(295, 86 + offset), new Point(328, 237 + offset)) });
            regions.Add("frmCol10", new Rectangle[] { RectangleFromPoints(new Point(328, 86 + offset), new Point(361, 237 + offset)) });
            regions.Add("frmCol11", new Rectangle[] { RectangleFromPoints(new Point(361, 86 + offset), new Point(394, 237 + offset)) });
            // General properties covers almost the whole image, so its area overlaps every other
            // region.
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + offset), new Point(399, 299 + offset)) });

            return regions;
        }

        /// <summary>
        /// Builds hover text for a navigation page. General pages get a fixed label, and column
        /// pages get the page name followed by the column's data description. An unknown page name
        /// is returned unchanged.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            String Text = PageName;
            // Stays 0 for the two general pages and any unknown name, which skips the XML lookup
            // below.
            Int32 ColNum = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    Text = "General Properties";
                    break;

                case "frmGeneralInformation":
                    Text = "General Information";
                    break;

                case "frmCol1":
                    ColNum = 1;
                    break;

                case "frmCol2":
                    ColNum = 2;
                    break;

                case "frmCol3":
                    ColNum = 3;
                    break;

                case "frmCol4":
                    ColNum = 4;
                    break;

                case "frmCol5":
                    ColNum = 5;
                    break;

                case "frmCol6":
                    ColNum = 6;
                    break;

                case "frmCol7":
                    ColNum = 7;
                    break;

                case "frmCol8":
                    ColNum = 8;
                    break;

                case "frmCol9":
                    ColNum = 9;
                    break;

                case "frmCol10":
                    ColNum = 10;
                    break;

                case "frmCol11":
                    ColNum = 11;
                    break;
            }

            // With no settings document, a column page shows only its page name, such as
            // "frmCol4".
            if (ReportSource != null && ColNum > 0)
            {
                // The column number picks the matching settings element, so page "frmCol7" reads
                // CyvaRix/Data/Column7.
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + ColNum);

                if (Node != null)
                {
                    XmlNode FacNode = Node.SelectSingleNode("FacName");
                    XmlNode LocNode = Node.SelectSingleNode("LocName");
                    XmlNode ParNode = Node.SelectSingleNode("ParName");

                    // All three name nodes are needed; if any is missing, the text shows "[blank]"
                    // instead.
                    if (FacNode != null && LocNode != null && ParNode != null)
                    {
                        FLP fLP = new FLP(FacNode.InnerText, LocNode.InnerText, ParNode.InnerText);
                        String result = fLP.ToString();

                        // The description is appended with no separator, giving for example
                        // "frmCol2" followed directly by the FLP text, or "frmCol2[blank]" when
                        // that text is empty or whitespace.
                        Text += String.IsNullOrWhiteSpace(result) ? "[blank]" : result;
                    }
                    else
                    {
                        Text += "[blank]";
                    }
                }
                else
                {
                    Text += "[blank]";
                }
            }

            return Text;
        }

        /// <summary>
        /// Creates a new settings document whose element paths are the ones that GetVariables,
        /// LoadDataArrays, GetDecimalsForColumn and ConvertReport later select. Renaming an element
        /// here requires matching changes to those XPath strings.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument Doc = new XmlDocument();
            XmlNode Root = Doc.CreateElement("CyvaRix");
            XmlNode XmlPart = Doc.CreateElement("Properties");
            XmlNode Node;

            
            Node = Doc.CreateElement("ReportType");
            Node.InnerText = ReportDesc;
            XmlPart.AppendChild(Node);

            Node = Doc.CreateElement("ReleaseNumber");
            Node.InnerText = ReleaseNum.ToString();
            XmlPart.AppendChild(Node);

            Node = Doc.CreateElement("Editor");
            Node.InnerText = ReportEditor;
            XmlPart.AppendChild(Node);

            Node = Doc.CreateElement("Template");
            // The template file name is stored here; DesignReport and GetReportMap look for the
            // template under the "lst" folder next to the executable.
            Node.InnerText = "rptPennsylvania_Daily_Effluent.lst";
            XmlPart.AppendChild(Node);

            Root.AppendChild(XmlPart);

            XmlPart = Doc.CreateElement("Data");
            Node = Doc.CreateElement("GeneralProperties");

            XmlNode Property = Doc.CreateElement("LessThanType");
            // The default value is stored as literal text, and ConvertReport may replace it with
            // an old record's value.
            Property.InnerText = "0xFFFFFF3F";
            Node.AppendChild(Property);

            // Page scaling starts at 100 with no X or Y offset.
            Property = Doc.CreateElement("PageSizePercent");
            Property.InnerText = "100";
            Node.AppendChild(Property);

            Property = Doc.CreateElement("PageXOffset");
            Property.InnerText = "0";
            Node.AppendChild(Property);

            Property = Doc.CreateElement("PageYOffset");
            Property.InnerText = "0";
            Node.AppendChild(Property);

            XmlPart.AppendChild(Node);
            // The ten general-information fields start empty and become the same-named variables
            // in GetVariables.
            Node = Doc.CreateElement("GeneralInformation");
            Node.AppendChild(Doc.CreateElement("FacilityName"));
            Node.AppendChild(Doc.CreateElement("Municipality"));
            Node.AppendChild(Doc.CreateElement("County"));
            Node.AppendChild(Doc.CreateElement("Watershed"));
            Node.AppendChild(Doc.CreateElement("Laboratories"));
            Node.AppendChild(Doc.CreateElement("PermitNumber"));
            Node.AppendChild(Doc.CreateElement("OutfallNumber"));
            Node.AppendChild(Doc.CreateElement("PermitExpDate"));
            Node.AppendChild(Doc.CreateElement("PreparedBy"));
            Node.AppendChild(Doc.CreateElement("Title"));
            XmlPart.AppendChild(Node);

            // Creates Column1 to Column11, matching the eleven tdaArrays slots and the eleven
            // loops elsewhere.
            for (Int32 i = 1; i <= 11; i++)
            {
                Node = Doc.CreateElement(String.Format("Column{0}", i));
                Node.AppendChild(Doc.CreateElement("FacName"));
                Node.AppendChild(Doc.CreateElement("LocName"));
                Node.AppendChild(Doc.CreateElement("ParName"));

                Property = Doc.CreateElement("Decimal");
                // An empty Decimal parses to 0 decimal places in GetDecimalsForColumn.
                Property.InnerText = String.Empty;
                Node.AppendChild(Property);

                Node.AppendChild(Doc.CreateElement("Header"));
                Node.AppendChild(Doc.CreateElement("Units"));

                // A value of "0" leaves this option off; GetVariables enables it only when the
                // text is exactly "1".
                Property = Doc.CreateElement("PLltMDL");
                Property.InnerText = "0";
                Node.AppendChild(Property);

                XmlPart.AppendChild(Node);
            }
            
            Root.AppendChild(XmlPart);
            Doc.AppendChild(Root);
            
            return Doc;
        }

        /// <summary>
        /// Opens the ListLabel layout designer for the template, using the current month's data as
        /// sample content. It does nothing when no settings document is loaded.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                String sTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(sTemplate))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        
                        // Every call here uses the first of the current month, so the designer's
                        // sample variables and fields come from this month up to today.
                        LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));

                        LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                        AddVariablesToLL(variables, LL);
                        // Position 0 gives the header-row field set, which defines the field names
                        // without needing a real day.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        // This call returns when the designer closes. The wait cursor set above is
                        // cleared right after, and also on the error path.
                        LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, sTemplate);
                        
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user cancel stops the ListLabel job, and no error dialog is shown for
                        // it.
                        if (e is combit.ListLabel20.LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        Boolean USER_ABORT = e is combit.ListLabel20.LL_User_Aborted_Exception;
                        Boolean ERROR_LICENSE = e is combit.ListLabel20.LL_LicenseViolation_Exception;
                        Boolean ERROR_PRINT = e is System.EntryPointNotFoundException;

                        // Only errors other than a user cancel, a license violation or a missing
                        // native entry point are reported. The template path in the message uses
                        // forward slashes.
                        if (!USER_ABORT && !ERROR_LICENSE && !ERROR_PRINT)
                        {
                            ErrorHandler.Show(String.Format(SharedResources.err_Print, sTemplate.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Removes files that share the template's name but have the extensions
                        // ~lst, lsp, lsv and ll. This runs after both success and failure, and
                        // File.Delete does not throw when a file is absent.
                        File.Delete(Path.ChangeExtension(sTemplate, ".~lst"));
                        File.Delete(Path.ChangeExtension(sTemplate, ".lsp"));
                        File.Delete(Path.ChangeExtension(sTemplate, ".lsv"));
                        File.Delete(Path.ChangeExtension(sTemplate, ".ll"));
                    }
                }
                else
                {
                    // A missing template is written to the error log with a timestamp and also
                    // shown to the user.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, sTemplate));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", sTemplate), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the printable map for one month. The map holds the template path, the variables,
        /// and one field row for each day of the month.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap NewReportMap = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // A default date falls back to the current month, and any other date is moved to
                // its first day. For example, 17 March becomes 1 March.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    String sTemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    NewReportMap.SetLSTPath(sTemplatePath);
                    // This must run before GetVariables and GetFields, because both read the
                    // arrays it fills.
                    LoadDataArrays(ReportDate);

                    NewReportMap.AddVariables(GetVariables(ReportDate, PrintDate));

                    // The number of rows follows the month length; for example, February 2024
                    // gives 29 rows for positions 1 to 29.
                    for (Int32 i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                    {
                        NewReportMap.AddFieldsRow(GetFields(ReportDate, i));
                    }

                    // This is set only when every step succeeds. After an exception, the error is
                    // logged and the partly filled map is still returned.
                    NewReportMap.FillToFooter = true;
                }
                catch (Exception e)
                {
                    ErrorHandler.WriteError(String.Format("Error in rptPennsylvania_Daily_Effluent::GetReportMap() - {0}", e.ToString()));
                }
            }

            return NewReportMap;
        }

        /// <summary>
        /// Produces the report-level variables: the report and print dates, the ten
        /// general-information texts, and for each column its header, units, monthly average and
        /// average qualifier. The loop reads tdaArrays, so LoadDataArrays must already have run for
        /// ReportDate.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection Variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            DateTime FirstDay = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // The YYYYMMDDHHMM text is cut to its first eight characters. For example, 1 March
            // 2024 becomes "202403010000" and then "20240301", which is passed as an XML date.
            Variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(FirstDay).Substring(0, 8), (LlFieldType)((Int32)LlFieldType.Xml | (Int32)LlFieldType.Date)));
            Variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), (LlFieldType)((Int32)LlFieldType.Xml | (Int32)LlFieldType.Date)));

            Variables.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            Variables.Add(new LLDataItem("Municipality", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Municipality")));
            Variables.Add(new LLDataItem("County", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/County")));
            Variables.Add(new LLDataItem("Watershed", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Watershed")));
            Variables.Add(new LLDataItem("Laboratories", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Laboratories")));
            Variables.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            Variables.Add(new LLDataItem("OutfallNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/OutfallNumber")));
            Variables.Add(new LLDataItem("PermitExpDate", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitExpDate")));
            Variables.Add(new LLDataItem("PreparedBy", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PreparedBy")));
            Variables.Add(new LLDataItem("Title", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Title")));
            
            TypedData AvgValue = null;

            for (Int32 i = 1; i <= 11; i++)
            {
                // These lookups assume that every Column element and its children exist, as
                // GetNewReportSource creates them.
                String strFacName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
                String strLocName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
                String strParName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;
                String strHeader = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/Header", i)).InnerText;

                Variables.Add(new LLDataItem(String.Format("C{0}.Header", i), strHeader));

                String strUnit = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/Units", i)).InnerText;

                Variables.Add(new LLDataItem(String.Format("C{0}.Units", i), strUnit));

                // The header and units are added for every column, but the average is calculated
                // only when the facility, location and parameter names are valid together.
                // Otherwise both average variables stay empty.
                if (dataLP.IsValidLP(strFacName, strLocName, strParName))
                {
                    String strMethodRange = "M_AVG(LP(~,~),0,0,0,0)"; // Currently no options for this report.

                    // Fecal parameters use the same average formula with its last argument set to
                    // 1 instead of 0.
                    if (dataParameter.IsFecal(strParName))
                    {
                        strMethodRange = "M_AVG(LP(~,~),0,0,0,1)";
                    }

                    // The option counts as on only when the stored text is exactly "1".
                    Boolean removeLessThan = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/PLltMDL", i)).InnerText.Equals("1");
                    TypedData.GenericMethod genericMethod = ReportHelpers.GetGenericMethod("0x0FFF003F");

                    // Only remove the less than if there is real data and not just blank, additional qualifiers, etc.
                    if (removeLessThan)
                    {
                        // Compares the count of non-blank daily values with the count of less-than
                        // values in this column's array. If every real value is a less-than value,
                        // the option is turned off so the average keeps its "<". This includes the
                        // case with no values, where both counts are 0. Otherwise the other
                        // generic method is used for averaging. For example, 3 real values with 3
                        // less-than values turns the option off, while 3 with 1 switches the
                        // method.
                        Int32 lessThanCount = 0;
                        Int32 realValueCount = 0;

                        foreach (TypedData tdRec in tdaArrays[i - 1])
                        {
                            if (tdRec.Type != TypedData.DataType.Blank && tdRec.Type != TypedData.DataType.Blank)
                            {
                                realValueCount++;
                            }

                            if (tdRec.Type == TypedData.DataType.LessThan || tdRec.Type == TypedData.DataType.LessThan)
                            {
                                lessThanCount++;
                            }
                        }

                        if (lessThanCount == realValueCount)
                        {
                            removeLessThan = false;
                        }
                        else
                        {
                            genericMethod = ReportHelpers.GetGenericMethod("0x0FFF001D");
                        }
                    }
               
                    // The monthly average is calculated from the names, the month and the chosen
                    // generic method.
                    AvgValue = dataFormula.GetValue(strMethodRange, new dataFormula.Context(strFacName, strLocName, strParName, ReportDate, genericMethod), true, false);

                    if (AvgValue != null)
                    {
                        Boolean hasLT = false;
                        Boolean hasGT = false;

                        // Scans the loaded daily values for qualifiers. Any greater-than value
                        // makes the average's qualifier ">"; otherwise any less-than value makes
                        // it "<"; otherwise the average's own type is used.
                        foreach (TypedData tdRec in tdaArrays[i - 1])
                        {
                            if (tdRec.Type == TypedData.DataType.GreaterThan)
                            {
                                hasGT = true;
                            }

                            if (tdRec.Type == TypedData.DataType.LessThan || tdRec.Type == TypedData.DataType.LessThan)
                            {
                                hasLT = true;
                            }
                        }

                        TypedData.DataType type = AvgValue.Type;

                        if (hasGT)
                        {
                            type = TypedData.DataType.GreaterThan;
                        }
                        else if (hasLT)
                        {
                            type = TypedData.DataType.LessThan;
                        }

                        // The column's Decimal setting controls how the average is formatted.
                        AvgValue.DecimalPlaces = GetDecimalsForColumn(i);

                        switch (type)
                        {
                            default:
                                Variables.Add(new LLDataItem(String.Format("C{0}.AvgQualifier", i), String.Empty));
                                break;

                            case TypedData.DataType.Blank:
                                AvgValue = TypedData.Blank;
                                Variables.Add(new LLDataItem(String.Format("C{0}.AvgQualifier", i), String.Empty));
                                break;

                            case TypedData.DataType.LessThan:
                                // When the option is still on, there is a mix of less-than and
                                // other values, and the average is printed without "<".
                                if (removeLessThan)
                                {
                                    Variables.Add(new LLDataItem(String.Format("C{0}.AvgQualifier", i), String.Empty));
                                    }
                                else
                                {
                                    Variables.Add(new LLDataItem(String.Format("C{0}.AvgQualifier", i), "<"));
                                }

                                break;

                            case TypedData.DataType.GreaterThan:
                                Variables.Add(new LLDataItem(String.Format("C{0}.AvgQualifier", i), ">"));
                                break;
                        }

                        
                        // A blank average prints as an empty string rather than the value's text
                        // form.
                        Variables.Add(new LLDataItem(String.Format("C{0}.Avg", i), AvgValue.IsBlank() ? string.Empty : AvgValue.ToString()));

                    }
                    else
                    {
                        Variables.Add(new LLDataItem(String.Format("C{0}.Avg", i), String.Empty));
                        Variables.Add(new LLDataItem(String.Format("C{0}.AvgQualifier", i), String.Empty));
                        
                    }
                }
                else
                {
                    Variables.Add(new LLDataItem(String.Format("C{0}.Avg", i), String.Empty));
                    Variables.Add(new LLDataItem(String.Format("C{0}.AvgQualifier", i), String.Empty));
                }
            }

            return Variables;
        }

        /// <summary>
        /// Builds one row of fields. Position 0 is the header row, -1 is the footer row, and any
        /// other value is the day of the month. Each path adds a Daily and a Qualifier field for
        /// all eleven columns, so every row has the same field names.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == 0)  // If Start Header Row
            {
                for (Int32 i = 1; i <= 11; i++)
                {
                    // The header row uses "0" as a placeholder value.
                    Fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), "0"));
                    Fields.Add(new LLDataItem(String.Format("C{0}.Qualifier", i), String.Empty));
                }
            }
            else if (Position == -1)    // If Start Footer Row
            {
                for (Int32 i = 1; i <= 11; i++)
                {
                    Fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), ""));
                    Fields.Add(new LLDataItem(String.Format("C{0}.Qualifier", i), String.Empty));
                }
            }
            else
            {
                // This date is built from the position as a day of ReportDate's month, so the
                // position must be a valid day for that month.
                DateTime defaultDateTime = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (Int32 i = 1; i <= 11; i++)
                {
                    if (tdaArrays[i - 1] != null)
                    {
                        // Takes the first loaded value whose date falls on this day of the month;
                        // if several share that day, only the first is shown.
                        TypedData item = tdaArrays[i - 1].FirstOrDefault<TypedData>((x) => x.Source.DateTime.Day.Equals(Position));

                        if (item != null)
                        {
                            // The qualifier is "<" for less-than and ">" for greater-than values,
                            // and empty for blank and other types.
                            switch (item.Type)
                            {
                                default:
                                    Fields.Add(new LLDataItem(String.Format("C{0}.Qualifier", i), String.Empty));
                                    break;

                                case TypedData.DataType.Blank:
                                    item = TypedData.Blank;
                                    Fields.Add(new LLDataItem(String.Format("C{0}.Qualifier", i), String.Empty));
                                    break;

                                case TypedData.DataType.LessThan:
                                    Fields.Add(new LLDataItem(String.Format("C{0}.Qualifier", i), "<"));
                                    break;

                                case TypedData.DataType.GreaterThan:
                                    Fields.Add(new LLDataItem(String.Format("C{0}.Qualifier", i), ">"));
                                    break;
                            }

                            // The value is copied into a new TypedData before the column's decimal
                            // places are applied, and a blank value prints as an empty string.
                            TypedData tdReal = new TypedData(item.Value);
                            tdReal.DecimalPlaces = GetDecimalsForColumn(i);

                            Fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), tdReal.IsBlank() ? string.Empty : tdReal.ToString()));
                        }
                        else
                        {
                            // When no value falls on this day, both fields are empty.
                            Fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
                            Fields.Add(new LLDataItem(String.Format("C{0}.Qualifier", i), String.Empty));
                        }
                    }
                    else
                    {
                        Fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
                        Fields.Add(new LLDataItem(String.Format("C{0}.Qualifier", i), String.Empty));
                    }
                }
            }

            return Fields;
        }


        /// <summary>
        /// Replaces tdaArrays with eleven new arrays for the month of ReportDate. A column whose
        /// names do not form a valid combination keeps an empty array, so its daily fields are
        /// blank and it has no qualifiers.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            tdaArrays = new TypedDataArray[11];

            for (Int32 i = 1; i <= 11; i++)
            {
                tdaArrays[i - 1] = new TypedDataArray();

                // Like GetVariables, this assumes that the three name elements exist for every
                // column.
                String strFacName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
                String strLocName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
                String strParName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

                if (dataLP.IsValidLP(strFacName, strLocName, strParName))
                {
                    // PriorTo is the first day of the following month; for example, March 2024
                    // gives 1 April 2024.
                    dataFormula.Context formulaContext = new dataFormula.Context(strFacName, strLocName, strParName, ReportDate, (TypedData.GenericMethod)0x3FBF)
                    {
                        PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1)
                    };

                    // Loads the column's values at daily range using this context.
                    tdaArrays[i - 1] = new TypedDataArray(dataData.Range.Daily, formulaContext, false, false);
                }
            }
        }

        /// <summary>
        /// Returns the decimal places for a column from its Decimal setting. A missing node or text
        /// that will not parse gives 0, and a negative number is raised to 0. For example, "" gives
        /// 0, "2" gives 2 and "-1" gives 0.
        /// </summary>
        private Int32 GetDecimalsForColumn(Int32 Column)
        {
            Int32 decimals = 0;
            XmlNode node = null;
            node = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/Decimal", Column));
            // Get the number of decimal places to print
            if (node != null) { Int32.TryParse(node.InnerText, out decimals); }
            if (decimals < 0) { decimals = 0; }
            return decimals;
        }

        /// <summary>
        /// Fills the current settings document from an older collection of named records. Each
        /// value is copied only when both the target element and the named record exist; otherwise
        /// the element keeps its current value. The method always returns true.
        /// </summary>
        public override Boolean ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            // This value is never set to false, so callers always receive true.
            Boolean Successful = true;

            // Copies four general properties: the less-than type, page size percent and the two
            // page offsets.
            XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (Node != null)
            {
                XmlNode Child = Node.SelectSingleNode("LessThanType");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("_LTType"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                    }
                }

                Child = Node.SelectSingleNode("PageSizePercent");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tPercent"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                    }
                }

                Child = Node.SelectSingleNode("PageXOffset");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tOffsetX"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                    }
                }

                Child = Node.SelectSingleNode("PageYOffset");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tOffsetY"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                    }
                }
            }

            // Copies the ten general-information texts under their older record names.
            Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (Node != null)
            {
                XmlNode Child = Node.SelectSingleNode("FacilityName");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tFacility"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                    }
                }

                Child = Node.SelectSingleNode("Municipality");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tMunicipality"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tMunicipality").Value;
                    }
                }

                Child = Node.SelectSingleNode("County");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tCounty"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tCounty").Value;
                    }
                }

                Child = Node.SelectSingleNode("Watershed");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tWatershed"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tWatershed").Value;
                    }
                }

                Child = Node.SelectSingleNode("Laboratories");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tLaboratories"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tLaboratories").Value;
                    }
                }

                Child = Node.SelectSingleNode("PermitNumber");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tPermitNum"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                    }
                }

                Child = Node.SelectSingleNode("OutfallNumber");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tOutfall"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tOutfall").Value;
                    }
                }

                Child = Node.SelectSingleNode("PermitExpDate");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tPermitExp"))
                    {
                        // The old text is parsed normally first, then through the ToDateTime
                        // extension. It is written only when the result lies strictly between the
                        // minimum and maximum DateTime values, and it is stored as a short date in
                        // the current culture.
                        String output = OldReportSource.GetRecByName("tPermitExp").Value;
                        DateTime outputDate;

                        if (!DateTime.TryParse(output, out outputDate)) { outputDate = output.ToDateTime(); }
                        if (outputDate > DateTime.MinValue && outputDate < DateTime.MaxValue) { Child.InnerText = outputDate.ToShortDateString(); }
                    }
                }

                Child = Node.SelectSingleNode("PreparedBy");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tPreparedBy"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tPreparedBy").Value;
                    }
                }

                Child = Node.SelectSingleNode("Title");

                if (Child != null)
                {
                    if (OldReportSource.ContainsName("tTitle"))
                    {
                        Child.InnerText = OldReportSource.GetRecByName("tTitle").Value;
                    }
                }
            }



            // Each new column reads the older records numbered one higher, so Column1 reads
            // "_C2.Parameter", "_C2.Location", "tC2.Header" and so on.
            for (Int32 i = 1; i <= 11; i++)
            {
                Node = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}", i));

                if (Node != null)
                {
                    XmlNode Child = Node.SelectSingleNode("FacName");
                    String Query = String.Format("_C{0}.Parameter", i + 1);

                    if (OldReportSource.ContainsName(Query))
                    {
                        String OutputLP = OldReportSource.GetRecByName(Query).Value;

                        // FacName is set to the FacName argument only when the old parameter text
                        // is non-empty. ParName takes that text even when it is empty.
                        if (Child != null && !String.IsNullOrEmpty(OutputLP))
                        {
                            Child.InnerText = FacName;
                        }

                        Child = Node.SelectSingleNode("ParName");

                        if (Child != null)
                        {
                            if (OldReportSource.ContainsName(Query))
                            {
                                Child.InnerText = OutputLP;
                            }
                        }
                    }

                    // The location is copied whether or not a parameter record exists.
                    Child = Node.SelectSingleNode("LocName");
                    Query = String.Format("_C{0}.Location", i + 1);

                    if (Child != null)
                    {
                        if (OldReportSource.ContainsName(Query))
                        {
                            Child.InnerText = OldReportSource.GetRecByName(Query).Value;
                        }
                    }

                    Child = Node.SelectSingleNode("Decimal");
                    Query = String.Format("_C{0}.Format", i + 1);

                    if (Child != null)
                    {
                        if (OldReportSource.ContainsName(Query))
                        {
                            String strOutput = OldReportSource.GetRecByName(Query).Value;
                            // Keeps only the digit characters of the old format text, so "-3"
                            // becomes "3". An empty format becomes "0".
                            if (!String.IsNullOrEmpty(strOutput))
                            {
                                Child.InnerText = strOutput.RemoveAllExcept("0123456789".ToCharArray());
                            }
                            else
                            {
                                Child.InnerText = "0";
                            }
                        }
                    }

                    Child = Node.SelectSingleNode("Header");
                    Query = String.Format("tC{0}.Header", i + 1);

                    if (Child != null)
                    {
                        if (OldReportSource.ContainsName(Query))
                        {
                            Child.InnerText = OldReportSource.GetRecByName(Query).Value;
                        }
                    }

                    Child = Node.SelectSingleNode("Units");
                    Query = String.Format("tC{0}.Units", i + 1);

                    if (Child != null)
                    {
                        if (OldReportSource.ContainsName(Query))
                        {
                            Child.InnerText = OldReportSource.GetRecByName(Query).Value;
                        }
                    }

                    // The stored text is copied as is, and GetVariables turns the option on only
                    // for exactly "1".
                    Child = Node.SelectSingleNode("PLltMDL");
                    Query = String.Format("_C{0}.PLltMDL", i + 1);

                    if (Child != null)
                    {
                        if (OldReportSource.ContainsName(Query))
                        {
                            Child.InnerText = OldReportSource.GetRecByName(Query).Value;
                        }
                    }
                }
            }

            return Successful;
        }
        #endregion
        #endregion
    }
}
