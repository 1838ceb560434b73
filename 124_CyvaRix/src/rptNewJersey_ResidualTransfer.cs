/*
 * Defines a New Jersey residual transfer report that is laid out with List & Label. It builds the
 * blank XML report source, supplies the setup dialogs and their click regions on the preview
 * image, converts older name/value report settings into that XML, and turns the stored Sections
 * into report rows at print time. GetReportMap first snaps the dates and collects header values
 * through GetVariables. It then calls GetFields once per Section, keeps only the rows that
 * returned data, and adds a single blank row when none did. GetFields sums each row's parameter
 * over a span of months read from GeneralProperties/Months and drops rows whose total is blank.
 * Every reader relies on ReportSource having the element layout that GetNewReportSource creates,
 * because a missing element makes the unconditional InnerText reads throw a
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;
using Resources = CyvaRix.Properties.Resources;

namespace CyvaRix
{
    /// <summary>
    /// Report definition whose overridden members supply metadata, dialogs, XML layout, conversion
    /// and print data, all of which read or write the same ReportSource document.
    /// </summary>
    public class rptNewJersey_ResidualTransfer : baseReport
    {

        #region Variables

        public static String[] CalcTypes = new[] { "Sum", "Average", "Max", "Min" };
        public static String[] ResultCodes = new[] { "Code=E", "Code=M", "Code=N" };
        public static String[] RemarkCodes = new[] { "Code=B", "Code=J", "Code=K", "Code=L", "Code=T", "Code=U" };
        public static String[] SampleTypes = new[] { "CALCTD", "COMP-6", "COMPOS", "CONTIN", "GRAB", "NOT AP" };

        #endregion

        #region Properties

        public override String ReportState => "NJ";

        public override String ReportDesc => "New Jersey Residual Transfer";

        public override String ReportGroup => "";

        public override String ReportEditor => "rptNewJersey_ResidualTransfer.dll";

        public override Object ReportType => ReportTypeWastewater.NewJersey_ResidualTransfer;

        /// <summary>
        /// Written into Properties/ReleaseNumber by GetNewReportSource.
        /// </summary>
        public override Int32 ReleaseNum => 2500;

        public override Boolean IsCustom => false;

        public override Boolean IsListStyle => true;

        /// <summary>
        /// The 300 by 400 size is the coordinate space that GetNavigationRegions works in, before
        /// its horizontal offset is added.
        /// </summary>
        public override Size NavImageSize => new(300, 400);

        public override Byte[] GuidanceResource => Resources.Guidance;

        public override Image NavImageResource => Resources.NavImage;

        /// <summary>
        /// Gives 2 when AllowComments is "1" and 1 otherwise, which matches the number of forms
        /// GetVerifyForms returns under the same test, so the two must change together.
        /// </summary>
        public override Int32 VerifyFormsCount => ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments").Equals("1") ? 2 : 1;

        #endregion

        #region Constructors

        public rptNewJersey_ResidualTransfer() { }

        /// <summary>
        /// Passes the flag straight to the base constructor; the parameterless constructor does not
        /// pass it.
        /// </summary>
        public rptNewJersey_ResidualTransfer(Boolean InitListLabel) : base(InitListLabel) { }

        #endregion

        #region Methods

        /// <summary>
        /// One instance of each of the four setup dialogs, in the order general properties, general
        /// information, row setup, comments.
        /// </summary>
        public override List<Object> GetSetupDialogs() => new() { new frmGeneralProperties(), new frmGeneralInformation(), new frmRowSetup(), new frmComments() };

        /// <summary>
        /// Maps each dialog name from GetSetupDialogs to the area of the preview image that opens
        /// it, with one rectangle per dialog.
        /// </summary>
        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate is shifted right by this amount, so the General Information area
            // built from (12,9) and (284,37) ends up spanning x from 62 to 334 and y from 9 to 37.
            const Int32 XOffset = 50;
            return new Dictionary<String, Rectangle[]>
            {
                {
                    "frmGeneralInformation", new[]
                    {
                        RectangleFromPoints(new Point(12 + XOffset, 9), new Point(284 + XOffset, 37))
                    }
                },
                {
                    "frmRowSetup", new[]
                    {
                        RectangleFromPoints(new Point(27 + XOffset, 51), new Point(283 + XOffset, 360))
                    }
                },
                {
                    "frmComments", new[]
                    {
                        RectangleFromPoints(new Point(13 + XOffset, 365), new Point(283 + XOffset, 384))
                    }
                },
                {
                    "frmGeneralProperties", new[]
                    {
                        RectangleFromPoints(new Point(1 + XOffset, 1), new Point(299 + XOffset, 399))
                    }
                }
            };
        }

        /// <summary>
        /// Only the page name is used; ReportSource and MousePosition are ignored. An unknown page
        /// name is returned unchanged as its own tooltip.
        /// </summary>
        public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition) => PageName switch
        {
            "frmGeneralProperties" => "General Properties",
            "frmGeneralInformation" => "General Information",
            "frmRowSetup" => "F:L:P and QL Definition",
            "frmComments" => "Comments",
            _ => PageName
        };

        /// <summary>
        /// Builds the empty document that every other method navigates: a CyvaRix root holding
        /// Properties (type, release, editor, template) and Data (GeneralProperties,
        /// GeneralInformation, an empty Sections and Comments).
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            var xmldoc = new XmlDocument();
            var xmlCyvaRix = xmldoc.CreateElement("CyvaRix");

            var xmlReportProps = xmldoc.CreateElement("Properties");
            var xmlReportPropsItem = xmldoc.CreateElement("ReportType");
            xmlReportPropsItem.InnerText = ReportDesc;
            xmlReportProps.AppendChild(xmlReportPropsItem);
            xmlReportPropsItem = xmldoc.CreateElement("ReleaseNumber");
            xmlReportPropsItem.InnerText = ReleaseNum.ToString();
            xmlReportProps.AppendChild(xmlReportPropsItem);
            xmlReportPropsItem = xmldoc.CreateElement("Editor");
            xmlReportPropsItem.InnerText = ReportEditor;
            xmlReportProps.AppendChild(xmlReportPropsItem);
            xmlReportPropsItem = xmldoc.CreateElement("Template");
            // Template file name stored with the report; DesignReport and GetReportMap look for
            // the template under the lst folder next to the executable.
            xmlReportPropsItem.InnerText = "rptNewJersey_ResidualTransfer.lst";
            xmlReportProps.AppendChild(xmlReportPropsItem);
            xmlCyvaRix.AppendChild(xmlReportProps);

            var xmlData = xmldoc.CreateElement("Data");

            var xmlGenProps = xmldoc.CreateElement("GeneralProperties");
            var xmlGenPropsItem = xmldoc.CreateElement("LessThanType");
            // Kept as text and later handed unchanged to ReportHelpers.GetGenericMethod in
            // GetFields; ConvertReport may overwrite it with the old _LTType value.
            xmlGenPropsItem.InnerText = "0x0FFF0F3F";
            xmlGenProps.AppendChild(xmlGenPropsItem);
            xmlGenPropsItem = xmldoc.CreateElement("PageSizePercent");
            xmlGenPropsItem.InnerText = "100";
            xmlGenProps.AppendChild(xmlGenPropsItem);
            xmlGenPropsItem = xmldoc.CreateElement("PageXOffset");
            xmlGenPropsItem.InnerText = "0";
            xmlGenProps.AppendChild(xmlGenPropsItem);
            xmlGenPropsItem = xmldoc.CreateElement("PageYOffset");
            xmlGenPropsItem.InnerText = "0";
            xmlGenProps.AppendChild(xmlGenPropsItem);
            xmlGenPropsItem = xmldoc.CreateElement("AllowComments");
            // "1" turns on the Comment variable in GetVariables and the extra comment form in
            // GetVerifyForms; any other text turns both off.
            xmlGenPropsItem.InnerText = "1";
            xmlGenProps.AppendChild(xmlGenPropsItem);
            xmlGenPropsItem = xmldoc.CreateElement("Months");
            // Month span used in the summing formula of GetFields; with "1" the formula becomes
            // m_sum(lp(~,~),0,1).
            xmlGenPropsItem.InnerText = "1";
            xmlGenProps.AppendChild(xmlGenPropsItem);
            xmlData.AppendChild(xmlGenProps);

            var xmlGenInfo = xmldoc.CreateElement("GeneralInformation");
            var xmlGenInfoItem = xmldoc.CreateElement("FormTitle");
            xmlGenInfoItem.InnerText = "Residuals Transfer Report";
            xmlGenInfo.AppendChild(xmlGenInfoItem);
            // These elements are created empty on purpose, because GetVariables reads InnerText
            // from each of them without a null check.
            xmlGenInfo.AppendChild(xmldoc.CreateElement("PINumber"));
            xmlGenInfo.AppendChild(xmldoc.CreateElement("PermitNumber"));
            xmlGenInfo.AppendChild(xmldoc.CreateElement("MonitoredLocation"));
            xmlGenInfo.AppendChild(xmldoc.CreateElement("Facility"));
            xmlGenInfoItem = xmldoc.CreateElement("VerifyDate");
            // VerifyDate is set here and can be set by ConvertReport, but the print path in this
            // class never reads it.
            xmlGenInfoItem.InnerText = "1";
            xmlGenInfo.AppendChild(xmlGenInfoItem);
            xmlGenInfo.AppendChild(xmldoc.CreateElement("PrePrintDate"));
            xmlGenInfo.AppendChild(xmldoc.CreateElement("PageNumber"));
            xmlGenInfo.AppendChild(xmldoc.CreateElement("PageNumberOf"));
            xmlData.AppendChild(xmlGenInfo);

            // Starts with no Section children; ConvertReport appends converted rows here, and
            // CreateNewFLPNode produces nodes in the shape this element expects.
            xmlData.AppendChild(xmldoc.CreateElement("Sections"));

            var xmlComments = xmldoc.CreateElement("Comments");
            // A single Comment element, whose text GetVariables uses when AllowComments is "1".
            xmlComments.AppendChild(xmldoc.CreateElement("Comment"));
            xmlData.AppendChild(xmlComments);

            xmlCyvaRix.AppendChild(xmlData);
            xmldoc.AppendChild(xmlCyvaRix);
            return xmldoc;
        }

        /// <summary>
        /// Creates a Section element through ReportSource but does not insert it; the caller must
        /// append it under Data/Sections. Returns null when ReportSource or the FLP is null, or
        /// when any step throws.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode xmlFLPElement = null;
            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    var FacName = FLPToCreate.FacName;
                    var LocName = FLPToCreate.LocName;
                    var ParName = FLPToCreate.ParName;
                    var DecPlaces = FLPToCreate.Decimal;
                    xmlFLPElement = ReportSource.CreateElement("Section");
                    XmlNode xmlItem;
                    xmlItem = ReportSource.CreateElement("FacName");
                    xmlItem.InnerText = FacName;
                    xmlFLPElement.AppendChild(xmlItem);
                    xmlItem = ReportSource.CreateElement("LocName");
                    xmlItem.InnerText = LocName;
                    xmlFLPElement.AppendChild(xmlItem);
                    xmlItem = ReportSource.CreateElement("ParName");
                    xmlItem.InnerText = ParName;
                    xmlFLPElement.AppendChild(xmlItem);
                    xmlItem = ReportSource.CreateElement("ReceivedFrom");
                    // New rows default ReceivedFrom to "1"; GetFields later passes it to the
                    // layout as a Number field.
                    xmlItem.InnerText = "1";
                    xmlFLPElement.AppendChild(xmlItem);
                    // FacIDNumber, Units and MonitoredLocation are created empty so that GetFields
                    // can read their InnerText without a null check.
                    xmlFLPElement.AppendChild(ReportSource.CreateElement("FacIDNumber"));
                    xmlItem = ReportSource.CreateElement("Decimal");
                    // Decimal places come from the FLP; GetFields parses this text back and falls
                    // back to 0 if parsing fails.
                    xmlItem.InnerText = DecPlaces.ToString();
                    xmlFLPElement.AppendChild(xmlItem);
                    xmlFLPElement.AppendChild(ReportSource.CreateElement("Units"));
                    xmlFLPElement.AppendChild(ReportSource.CreateElement("MonitoredLocation"));
                }
                catch
                {
                    return null;
                }
            }

            return xmlFLPElement;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template, after loading sample variables and
        /// blank fields so that the designer knows every name the layout can use.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template path is <executable folder>\lst\<GetTemplate()>; if
                // GetDirectoryName returns null, the lst folder is resolved relative to the
                // current directory.
                var ReportPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath) ?? string.Empty, @"lst"), GetTemplate());

                if (File.Exists(ReportPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Add the variables to the print date as these are what all the other reports work off of
                        // if the report design is opened
                        AddVariablesToLL(GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today), LL);
                        // Position -1 makes GetFields return the blank row, so every field name is
                        // defined even when no Section exists.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1), LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, ReportPath);

                        // The wait cursor is reset on success here and again in the catch, so it
                        // is restored on both paths.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also aborts the List & Label print job.
                        if (ex is LL_User_Aborted_Exception)
                            ((ListLabel)LL).Core.LlPrintAbort();

                        // User aborts, license violations and missing native entry points are
                        // handled without a message; all other failures are shown together with
                        // the template path, written with forward slashes.
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, ReportPath.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // Runs after success or failure and removes the side files that share the
                        // template's base name; File.Delete does not throw when a file is absent.
                        File.Delete(Path.ChangeExtension(ReportPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(ReportPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(ReportPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(ReportPath, ".ll"));
                    }
                }
                else
                {
                    // Without the template nothing is opened; the failure is both logged with a
                    // timestamp and shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, ReportPath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", ReportPath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Returns a map even on failure: with no ReportSource it is empty, and on an exception it
        /// holds whatever was added before the throw.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            var Map = new ReportMap(base.ReportName);
            if (ReportSource != null)
            {
                // default(DateTime) means no date was given. The report date is always moved to
                // the first of its month, so 17 March becomes 1 March, and a missing one becomes
                // the first of the current month.
                ReportDate = ReportDate == new DateTime() ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == new DateTime() ? DateTime.Today : PrintDate;

                try
                {
                    var sReportPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath) ?? string.Empty, @"lst"), GetTemplate());
                    Map.SetLSTPath(sReportPath);

                    Map.AddVariables(GetVariables(ReportDate, PrintDate));

                    var colFields = new List<LLDataItemCollection>();

                    // Build the fields first to generate data, so we can eliminate any rows which don't hold data
                    var FLPcount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section")?.Count ?? 0;
                    // The Section count sets how many times GetFields is called, and each call
                    // reads the Section at the loop index.
                    if (FLPcount > 0)
                    {
                        for (var Count = 0; Count < FLPcount; Count++)
                        {
                            // Build our collection
                            var colData = GetFields(ReportDate, Count);
                            // An empty collection means the row was skipped by GetFields (invalid
                            // facility/location/parameter or a blank result), so it is left out of
                            // the map.
                            if (colData.Count > 0)
                            {
                                colFields.Add(colData);
                            }
                        }
                    }

                    if (colFields.Count > 0)
                    {
                        foreach (var t in colFields)
                        {
                            Map.AddFieldsRow(t);
                        }
                    }
                    else
                    {
                        // When no Section produced data, one blank row is added so the layout
                        // still gets its field names and prints a single empty line.
                        Map.AddFieldsRow(GetFields(ReportDate, -1));
                    }
                    Map.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the caller still receives the partly built map.
                    ErrorHandler.WriteError(string.Format("Error in rptNewJersey_ResidualTransfer::GetReportMap() - {0}", ex));
                }
            }
            return Map;
        }

        /// <summary>
        /// Collects header values for the layout, reading them directly from GeneralInformation and
        /// GeneralProperties, so every element read here must exist.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            var colVars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Only the first eight characters of the formatted date are kept and passed as a Date
            // variable; the print date is treated the same way.
            colVars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date));
            colVars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date));
            colVars.Add(new LLDataItem("FormTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle").InnerText));
            colVars.Add(new LLDataItem("PINumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PINumber").InnerText));
            colVars.Add(new LLDataItem("PermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            colVars.Add(new LLDataItem("MonitoredLocation", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/MonitoredLocation").InnerText));
            colVars.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            // Empty or unparseable text leaves PrePrintDate at DateTime.MinValue, which selects
            // the empty-date branch below.
            DateTime.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PrePrintDate").InnerText, out var PrePrintDate);
            if (PrePrintDate != DateTime.MinValue)
            {
                colVars.Add(new LLDataItem("PrePrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrePrintDate).Substring(0, 8), LlFieldType.Date));
            }
            else
            {
                colVars.Add(new LLDataItem("PrePrintDate", string.Empty, LlFieldType.Date));
            }
            // The stored PageNumber and PageNumberOf elements are exposed to the layout as NumPage
            // and NumPageOf.
            colVars.Add(new LLDataItem("NumPage", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText));
            colVars.Add(new LLDataItem("NumPageOf", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumberOf").InnerText));
            colVars.Add(new LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText));

            // Add this row of data last so it doesn't break any .NET reports older that rev 4341 which don't contain this value
            if (ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments").InnerText == "1")
            {
                // Comment text is only exposed when AllowComments is exactly "1"; otherwise the
                // variable still exists but is empty, so the layout can always refer to it.
                colVars.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
            }
            else
            {
                colVars.Add(new LLDataItem("Comment", string.Empty));
            }
            // Report now uses Subreport feature of List & Label, so make sure we can tell LL how many times to perform the row that holds the subreport
            var SectionCount = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            // With no Sections the count is reported as 1, so the subreport row is still printed
            // once; for example, 4 Sections give "4".
            colVars.Add(new LLDataItem("Sections", SectionCount == 0 ? "1" : SectionCount.ToString(), LlFieldType.Number));

            return colVars;
        }

        /// <summary>
        /// Builds one row of fields. Position 0 or above reads that Section and may return an empty
        /// collection; a negative Position returns a full row of empty values.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            var colFields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position >= 0)
            {
                var nodeList = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                // If the list is empty, node becomes null and every name below falls back to an
                // empty string. The XmlNodeList indexer also returns null when Position is past
                // the end.
                var node = nodeList.Count == 0 ? null : nodeList[Position];
                var FacName = node == null ? string.Empty : node.SelectSingleNode("FacName").InnerText;
                var LocName = node == null ? string.Empty : node.SelectSingleNode("LocName").InnerText;
                var ParName = node == null ? string.Empty : node.SelectSingleNode("ParName").InnerText;
                // Rows whose facility, location and parameter are not accepted by dataLP.IsValidLP
                // produce no fields at all.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var Months = node == null ? string.Empty : ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText;
                    var LessThanType = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText;
                    // The LessThanType text is passed to ReportHelpers.GetGenericMethod, and its
                    // result goes into the formula context below; the out value is discarded.
                    var gm = ReportHelpers.GetGenericMethod(LessThanType, out var _);
                    // Decimal text that cannot be parsed leaves Decimal at 0, so the result is
                    // formatted with no decimal places.
                    Int32.TryParse(node == null ? "0" : node.SelectSingleNode("Decimal").InnerText, out var Decimal);
                    // The month span is placed into the formula text; for example, Months "3"
                    // gives m_sum(lp(~,~),0,3), which is evaluated for this row's names and the
                    // month-start ReportDate.
                    var RangeData = dataFormula.GetValue(String.Format("m_sum(lp(~,~),0,{0})", Months), new dataFormula.Context(FacName, LocName, ParName, ReportDate, gm));
                    RangeData.DecimalPlaces = Decimal;

                    // Only add the data if we have some valid data for the row
                    if (!RangeData.IsBlank())
                    {
                        colFields.Add(new LLDataItem("FacName", FacName));
                        colFields.Add(new LLDataItem("LocName", LocName));
                        colFields.Add(new LLDataItem("ParName", ParName));
                        colFields.Add(new LLDataItem("ReceivedFrom", node == null ? string.Empty : node.SelectSingleNode("ReceivedFrom").InnerText, LlFieldType.Number));
                        // The Section's FacIDNumber element is published under the field name
                        // FacilityIDNumber.
                        colFields.Add(new LLDataItem("FacilityIDNumber", node == null ? string.Empty : node.SelectSingleNode("FacIDNumber").InnerText));
                        // Result is the formatted total, using the decimal places set above.
                        colFields.Add(new LLDataItem("Result", RangeData.ToString()));
                        colFields.Add(new LLDataItem("Units", node == null ? string.Empty : node.SelectSingleNode("Units").InnerText));
                        colFields.Add(new LLDataItem("MonitoredLocation", node == null ? string.Empty : node.SelectSingleNode("MonitoredLocation").InnerText));
                    }
                }
            }
            else
            {
                // Field names and types here must match the data branch exactly, because the
                // layout is defined from this blank row by DesignReport and GetReportMap.
                colFields.Add(new LLDataItem("FacName", ""));
                colFields.Add(new LLDataItem("LocName", ""));
                colFields.Add(new LLDataItem("ParName", ""));
                colFields.Add(new LLDataItem("ReceivedFrom", "", LlFieldType.Number));
                colFields.Add(new LLDataItem("FacilityIDNumber", ""));
                colFields.Add(new LLDataItem("Result", ""));
                colFields.Add(new LLDataItem("Units", ""));
                colFields.Add(new LLDataItem("MonitoredLocation", ""));
            }

            return colFields;
        }

        /// <summary>
        /// Copies values from an older name/value record set into the current XML. Each element is
        /// overwritten only when both the element and the matching old name exist; the method
        /// always returns true.
        /// </summary>
        public override Boolean ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            Boolean bResult = true;

            // General Property Section
            var GenProp = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (GenProp != null)
            {
                var xAttribute = GenProp.SelectSingleNode("LessThanType");
                if (xAttribute != null && OldReportSource.ContainsName("_LTType"))
                {
                    // The old _LTType value replaces the default LessThanType text read later in
                    // GetFields.
                    xAttribute.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                xAttribute = GenProp.SelectSingleNode("PageSizePercent");
                if (xAttribute != null && OldReportSource.ContainsName("tPercent"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                xAttribute = GenProp.SelectSingleNode("PageXOffset");
                if (xAttribute != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                xAttribute = GenProp.SelectSingleNode("PageYOffset");
                if (xAttribute != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
                xAttribute = GenProp.SelectSingleNode("AllowComments");
                if (xAttribute != null && OldReportSource.ContainsName("tRemark_"))
                {
                    // The old tRemark_ value decides AllowComments, so it affects the Comment
                    // variable and the verify forms.
                    xAttribute.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                }
                xAttribute = GenProp.SelectSingleNode("Months");
                if (xAttribute != null && OldReportSource.ContainsName("tMonths"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tMonths").Value;
                }
            }

            // General Information Section
            var GenInfo = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (GenInfo != null)
            {
                var xAttribute = GenInfo.SelectSingleNode("FormTitle");
                if (xAttribute != null && OldReportSource.ContainsName("tFormTitle"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;
                }
                xAttribute = GenInfo.SelectSingleNode("PINumber");
                if (xAttribute != null && OldReportSource.ContainsName("tPINum"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tPINum").Value;
                }
                xAttribute = GenInfo.SelectSingleNode("PermitNumber");
                if (xAttribute != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }
                xAttribute = GenInfo.SelectSingleNode("MonitoredLocation");
                if (xAttribute != null && OldReportSource.ContainsName("tMonitoredLoc"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tMonitoredLoc").Value;
                }
                xAttribute = GenInfo.SelectSingleNode("Facility");
                if (xAttribute != null && OldReportSource.ContainsName("tFacility"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }
                xAttribute = GenInfo.SelectSingleNode("VerifyDate");
                if (xAttribute != null && OldReportSource.ContainsName("tVerify_"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tVerify_").Value;
                }
                xAttribute = GenInfo.SelectSingleNode("PrePrintDate");
                if (xAttribute != null && OldReportSource.ContainsName("tPPCDate"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tPPCDate").Value;
                }
                xAttribute = GenInfo.SelectSingleNode("PageNumber");
                if (xAttribute != null && OldReportSource.ContainsName("tPageNum"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tPageNum").Value;
                }
                xAttribute = GenInfo.SelectSingleNode("PageNumberOf");
                if (xAttribute != null && OldReportSource.ContainsName("tOfPageNum"))
                {
                    xAttribute.InnerText = OldReportSource.GetRecByName("tOfPageNum").Value;
                }
            }

            // FLP Section
            var Sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (Sections != null && OldReportSource.ContainsName("tSections"))
            {
                var NewFacName = FacName;
                // If tSections cannot be parsed, Sections_temp stays 0 and no rows are converted.
                Int32.TryParse(OldReportSource.GetRecByName("tSections").Value, out var Sections_temp);
                // Old row keys are numbered from 1 and padded to three digits, so Count 7 reads
                // _Location.007, _Parameter.007 and so on.
                for (Int32 Count = 1; Count <= Sections_temp; Count++)
                {
                    var Location = "";
                    var Parameter = "";
                    var TempVar = $"_Location.{Count:D3}";
                    if (OldReportSource.ContainsName(TempVar))
                    {
                        Location = OldReportSource.GetRecByName(TempVar).Value;
                    }
                    TempVar = $"_Parameter.{Count:D3}";
                    if (OldReportSource.ContainsName(TempVar))
                    {
                        Parameter = OldReportSource.GetRecByName(TempVar).Value;
                    }
                    // The default FLP is kept whenever the names required by ListType are missing,
                    // so a row is still appended for every old index.
                    var NewFLP = new FLP();
                    // ListType decides how many of the facility, location and parameter names must
                    // be present before they are used.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!String.IsNullOrEmpty(NewFacName))
                            {
                                NewFLP = new FLP(NewFacName, string.Empty, string.Empty);
                            }
                            break;

                        case ReportListType.Location:
                            if (!String.IsNullOrEmpty(NewFacName) && !String.IsNullOrEmpty(Location))
                            {
                                NewFLP = new FLP(NewFacName, Location, string.Empty);
                            }
                            break;

                        default:
                            if (!String.IsNullOrEmpty(NewFacName) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                            {
                                NewFLP = new FLP(NewFacName, Location, Parameter);
                            }
                            break;
                    }
                    var newFLPNode = CreateNewFLPNode(NewFLP);
                    var xmlAttribute = newFLPNode.SelectSingleNode("FacIDNumber");
                    // The new FacIDNumber is filled from the old tParameter.NNN value.
                    TempVar = $"tParameter.{Count:D3}";
                    if (xmlAttribute != null && OldReportSource.ContainsName(TempVar))
                    {
                        xmlAttribute.InnerText = OldReportSource.GetRecByName(TempVar).Value;
                    }
                    xmlAttribute = newFLPNode.SelectSingleNode("ReceivedFrom");
                    TempVar = $"nRecFrom.{Count:D3}";
                    if (xmlAttribute != null && OldReportSource.ContainsName(TempVar))
                    {
                        xmlAttribute.InnerText = OldReportSource.GetRecByName(TempVar).Value;
                    }
                    xmlAttribute = newFLPNode.SelectSingleNode("Decimal");
                    TempVar = $"_Format.{Count:D3}";
                    if (xmlAttribute != null && OldReportSource.ContainsName(TempVar))
                    {
                        var Format = OldReportSource.GetRecByName(TempVar).Value;
                        // If the old format text holds any digit, only its digits are kept, so
                        // "N2" becomes "2"; text with no digits gives "0".
                        if (Format.ContainsAny("0123456789".ToCharArray()))
                        {
                            xmlAttribute.InnerText = Format.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            xmlAttribute.InnerText = "0";
                        }
                    }
                    xmlAttribute = newFLPNode.SelectSingleNode("Units");
                    TempVar = $"tUnits.{Count:D3}";
                    if (xmlAttribute != null && OldReportSource.ContainsName(TempVar))
                    {
                        xmlAttribute.InnerText = OldReportSource.GetRecByName(TempVar).Value;
                    }
                    xmlAttribute = newFLPNode.SelectSingleNode("MonitoredLocation");
                    TempVar = $"tMonLoc.{Count:D3}";
                    if (xmlAttribute != null && OldReportSource.ContainsName(TempVar))
                    {
                        xmlAttribute.InnerText = OldReportSource.GetRecByName(TempVar).Value;
                    }
                    // Rows are appended in old index order, so the Section positions used by
                    // GetFields follow the old numbering.
                    Sections.AppendChild(newFLPNode);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns the pre-print date form, plus the comments form only when AllowComments is "1";
        /// the resulting count matches VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            var Forms = new List<Form>
            {
                new frmVerifyPrePrintDate(Map)
            };
            // Add verification for comments (only do this if the Allow Comments flag is true)
            if (ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments").Equals("1"))
            {
                Forms.Add(new frmVerifyComments(Map));
            }
            return Forms;
        }

        #endregion

    }

}
