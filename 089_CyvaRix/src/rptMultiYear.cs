/*
 * Defines a multi-year summary report. It builds and edits an XML report source, turns each
 * configured facility/location/parameter section into a row of up to eight computed summary
 * values, and supplies captions and page settings as report variables. GetNewReportSource creates
 * the XML skeleton, CreateNewFLPNode and ConvertReport fill its Sections list, and GetVariables
 * and GetFields read that XML back by fixed paths, so element names must stay in step across all
 * of them. GetReportMap drives printing by adding the variables once and one field row per
 * section, while DesignReport feeds preview data of the same shape to the layout designer. The two
 * static dictionaries share their keys: one gives each summary column its caption, the other its
 * formula text.
 */
using ZendeLia;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Every method here that reads ReportSource expects the element layout produced by
    /// GetNewReportSource. A missing node usually surfaces as a NullReferenceException from
    /// SelectSingleNode(...).InnerText rather than as a clear error.
    /// </summary>
    public class rptMultiYear : baseReport
    {
        #region Properties

        public override string ReportState => "";

        /// <summary>
        /// ReportDesc is written into the ReportType element of each new source and into the
        /// designer window title in DesignReport.
        /// </summary>
        public override string ReportDesc => "Multi Year Report";

        public override string ReportGroup => "";

        /// <summary>
        /// ReportEditor and ReleaseNum are copied as text into the Properties block of every source
        /// that GetNewReportSource creates.
        /// </summary>
        public override string ReportEditor => "rptMultiYear.dll";
        
        public override object ReportType => ReportTypeWastewater.MultiYear;
        public override int ReleaseNum => 2500;

        public override bool IsCustom => false;

        /// <summary>
        /// The list style matches the LlProject.List project type that DesignReport opens the
        /// template with.
        /// </summary>
        public override bool IsListStyle => true;

        /// <summary>
        /// The 300 by 400 size matches the area that the frmGeneralProperties rectangle in
        /// GetNavigationRegions spans, before its 50 pixel shift.
        /// </summary>
        public override Size NavImageSize => new Size(300, 400);
        public override byte[] GuidanceResource => Properties.Resources.Guidance;
        public override Image NavImageResource => Properties.Resources.NavImage;

        /// <summary>
        /// This count must agree with GetVerifyForms, which returns exactly one form.
        /// </summary>
        public override int VerifyFormsCount => 1;

        #endregion

        #region Constructors
        public rptMultiYear() : base()
        {
        }
        /// <summary>
        /// Passes the flag straight to the base constructor, and the parameterless constructor
        /// leaves the base default in place.
        /// </summary>
        public rptMultiYear(bool InitListLabel) : base(InitListLabel)
        {
        }
        #endregion

        #region Common Methods

        /// <summary>
        /// Returns fresh dialog instances on every call. Each dialog's class name is also a key in
        /// GetNavigationRegions and a case in GetToolTip, so a new dialog needs entries in all
        /// three.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(), new frmSummaryColumns(), new frmParameters(), new frmComments() };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate is shifted right by 50 and y is left as is. For example, the
            // summary columns box runs from x 138 to 341 and from y 58 to 77.
            int offsetX = 50;

            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add("frmSummaryColumns", new Rectangle[] { RectangleFromPoints(new Point(88 + offsetX, 58), new Point(291 + offsetX, 77)) });
            regions.Add("frmParameters", new Rectangle[] { RectangleFromPoints(new Point(8 + offsetX, 84), new Point(291 + offsetX, 342)) });
            regions.Add("frmComments", new Rectangle[] { RectangleFromPoints(new Point(8 + offsetX, 350), new Point(291 + offsetX, 372)) });
            // The general properties rectangle covers almost the whole image, so it contains the
            // other three regions. It is added last.
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offsetX, 1), new Point(299 + offsetX, 399)) });
            return regions;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // A page name that matches none of the cases falls through the switch and is returned
            // unchanged as its own tip.
            string tip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    tip = "General Properties";
                    break;
                case "frmSummaryColumns":
                    tip = "Summary Columns";
                    break;
                case "frmParameters":
                    tip = "Parameter Definition";
                    break;
                case "frmComments":
                    tip = "Comments";
                    break;
            }
            return tip;
        }
        /// <summary>
        /// Creates the empty source: a CyvaRix root holding Properties (type, release, editor,
        /// template) and Data holding GeneralProperties, SummaryColumns, an empty Sections list and
        /// one Comment. GetVariables and GetFields read these nodes unconditionally, so any new
        /// setting must also be added here.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument xmlReportSource = new XmlDocument();

            XmlNode xmlElement = xmlReportSource.CreateElement("CyvaRix");
            XmlNode xmlProperties = xmlReportSource.CreateElement("Properties");
            XmlNode xmlProperty = xmlReportSource.CreateElement("ReportType");
            xmlProperty.InnerText = ReportDesc;
            xmlProperties.AppendChild(xmlProperty);
            xmlProperty = xmlReportSource.CreateElement("ReleaseNumber");
            xmlProperty.InnerText = ReleaseNum.ToString();
            xmlProperties.AppendChild(xmlProperty);
            xmlProperty = xmlReportSource.CreateElement("Editor");
            xmlProperty.InnerText = ReportEditor;
            xmlProperties.AppendChild(xmlProperty);
            xmlProperty = xmlReportSource.CreateElement("Template");
            // DesignReport and GetReportMap locate the template through GetTemplate() under the
            // lst folder beside the executable.
            xmlProperty.InnerText = "rptMultiYear.lst";
            xmlProperties.AppendChild(xmlProperty);
            xmlElement.AppendChild(xmlProperties);

            XmlNode xmlData = xmlReportSource.CreateElement("Data");
            XmlNode xmlSubData = xmlReportSource.CreateElement("GeneralProperties");
            XmlNode xmlSubProperty = xmlReportSource.CreateElement("PageSizePercent");
            // The defaults are 100 percent page size, no offsets and comments off. AllowComments
            // "0" reaches the template as the Boolean variable ShowComments.
            xmlSubProperty.InnerText = "100";
            xmlSubData.AppendChild(xmlSubProperty);
            xmlSubProperty = xmlReportSource.CreateElement("PageXOffset");
            xmlSubProperty.InnerText = "0";
            xmlSubData.AppendChild(xmlSubProperty);
            xmlSubProperty = xmlReportSource.CreateElement("PageYOffset");
            xmlSubProperty.InnerText = "0";
            xmlSubData.AppendChild(xmlSubProperty);
            xmlSubProperty = xmlReportSource.CreateElement("AllowComments");
            xmlSubProperty.InnerText = "0";
            xmlSubData.AppendChild(xmlSubProperty);
            // These four settings start empty. PageNumber, Header and Facility become variables,
            // while LessThanType is looked up in GetFields to choose the TypedData.GenericMethod
            // used for formula evaluation.
            xmlSubData.AppendChild(xmlReportSource.CreateElement("PageNumber"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Header"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Facility"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("LessThanType"));
            xmlData.AppendChild(xmlSubData);
            xmlSubData = xmlReportSource.CreateElement("SummaryColumns");
            // The eight slots hold keys of ReportMultiYearFormulas. GetVariables and GetFields
            // each loop over exactly Col1 to Col8, so a ninth column would need changes in both
            // loops and in ConvertReport.
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Col1"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Col2"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Col3"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Col4"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Col5"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Col6"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Col7"));
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Col8"));
            // In GetFields, LoadingUnits "1" substitutes "##" for %%_Loading%% in the loading
            // formulas, and any other text substitutes "@@".
            xmlSubData.AppendChild(xmlReportSource.CreateElement("LoadingUnits"));
            xmlData.AppendChild(xmlSubData);
            // Sections starts empty. ConvertReport appends Section nodes built by
            // CreateNewFLPNode, and GetFields reads them by position.
            xmlData.AppendChild(xmlReportSource.CreateElement("Sections"));
            xmlSubData = xmlReportSource.CreateElement("Comments");
            // A single empty Comment is needed because GetVariables reads its text without a null
            // check.
            xmlSubData.AppendChild(xmlReportSource.CreateElement("Comment"));
            xmlData.AppendChild(xmlSubData);
            xmlElement.AppendChild(xmlData);

            xmlReportSource.AppendChild(xmlElement);

            return xmlReportSource;
        }
        /// <summary>
        /// Builds a Section element owned by ReportSource but does not attach it, so the caller
        /// must append it under CyvaRix/Data/Sections for GetReportMap and GetFields to see it.
        /// Returns null when ReportSource or the FLP is null, or when any step throws.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode xmlNode = null;
            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    string FacId = FLPToCreate.FacName;
                    string LocId = FLPToCreate.LocName;
                    string ParAbbr = FLPToCreate.ParName;
                    // The default header joins location and parameter with a colon; for example,
                    // "Inf" and "BOD" give "Inf:BOD". ConvertReport may overwrite it from an old
                    // per-section record.
                    string LocPar = string.Format("{0}:{1}", LocId, ParAbbr);
                    int Decimal = FLPToCreate.Decimal;
                    xmlNode = ReportSource.CreateElement("Section");
                    XmlNode xmlElement = ReportSource.CreateElement("FacName");
                    xmlElement.InnerText = FacId;
                    xmlNode.AppendChild(xmlElement);
                    xmlElement = ReportSource.CreateElement("LocName");
                    xmlElement.InnerText = LocId;
                    xmlNode.AppendChild(xmlElement);
                    xmlElement = ReportSource.CreateElement("ParName");
                    xmlElement.InnerText = ParAbbr;
                    xmlNode.AppendChild(xmlElement);
                    xmlElement = ReportSource.CreateElement("Header");
                    xmlElement.InnerText = LocPar;
                    xmlNode.AppendChild(xmlElement);
                    // NumYears is left empty here. GetFields substitutes its text verbatim for
                    // %%_Years.000%% in every column formula.
                    xmlElement = ReportSource.CreateElement("NumYears");
                    xmlNode.AppendChild(xmlElement);
                    xmlElement = ReportSource.CreateElement("Decimal");
                    // Decimal is stored as text. GetFields parses it back with int.TryParse, and
                    // text that fails to parse gives 0 decimal places.
                    xmlElement.InnerText = Decimal.ToString();
                    xmlNode.AppendChild(xmlElement);
                }
                catch
                {
                    return null;
                }
            }
            return (xmlNode);
        }
        /// <summary>
        /// Opens the layout designer on this report's template, with preview variables and an empty
        /// field set declared first. Nothing happens without a ReportSource, and a missing template
        /// file is logged and reported instead.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template path is the lst folder next to the executable combined with
                // GetTemplate(), the same path GetReportMap hands to the map for printing.
                string LSTFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(LSTFilePath))
                {
                    try
                    {
                        // The wait cursor is turned on before the slow preview setup and turned
                        // off again on both the success path and the error path.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Add variables for preview
                        LLDataItemCollection Variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        // Preview variables cover the first of the current month through today,
                        // built by the same GetVariables used for printing, so the designer sees
                        // every real variable name.
                        AddVariablesToLL(Variables, LL);

                        // Add fields for preview
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1), LL);

                        // The designer is opened on the same file that GetReportMap later prints
                        // from. Passing Position -1 to GetFields above declared Header, Years and
                        // F1 to F8 with empty values.
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, LSTFilePath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort also calls LlPrintAbort. Aborts, license violations and
                        // missing entry points end silently, and any other error is shown with the
                        // template path rewritten to forward slashes.
                        if (e is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }
                        if (!(e is LL_User_Aborted_Exception) && !(e is LL_LicenseViolation_Exception) && !(e is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LSTFilePath.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Removes the side files that share the template's base name, with
                        // extensions .~lst, .lsp, .lsv and .ll, after success or failure.
                        // File.Delete does not throw when such a file is absent.
                        File.Delete(Path.ChangeExtension(LSTFilePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(LSTFilePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(LSTFilePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(LSTFilePath, ".ll"));
                    }
                }
                else
                {
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LSTFilePath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", LSTFilePath), "Cannot Print Report");
                }
            }
        }
        /// <summary>
        /// Builds the print map in three steps: set the template path, add one set of variables,
        /// then add one field row per section. Without a ReportSource an empty map carrying only
        /// the name is returned. An exception is logged and the map keeps whatever was added before
        /// it.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap Map = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // An unset report date means the current month. Any other date is moved to the
                // first day of its month, and that month-start date is what every column formula
                // receives. An unset print date becomes today.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;
                try
                {
                    string TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(TemplatePath);
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));
                    int NumSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    // At least one row is always added, so a report with no sections still prints.
                    // In that case GetFields(…, 0) finds no Section node and uses blank header,
                    // years and names.
                    if (NumSections < 1) NumSections = 1;
                    for (int idx = 0; idx < NumSections; idx++)
                    {
                        // Rows follow the document order of the Section nodes, and idx is the same
                        // position GetFields uses to pick the node.
                        Map.AddFieldsRow(GetFields(ReportDate, idx));
                    }
                }
                catch (Exception ee)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptMultiYear::GetReportMap() - {0}", ee.ToString()));
                }
            }
            return Map;
        }
        /// <summary>
        /// Collects the report-level variables: dates, page layout, header texts, comment settings,
        /// column captions and the section count. Each value is read with
        /// SelectSingleNode(...).InnerText, so a source missing any of these nodes throws here.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection Variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // The formatted value is cut to its first eight characters, the length of the yyyymmdd
            // form the variable is typed as.
            Variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            Variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            Variables.Add(new LLDataItem("Percent", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText));
            Variables.Add(new LLDataItem("OffsetX", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset").InnerText));
            Variables.Add(new LLDataItem("OffsetY", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset").InnerText));
            Variables.Add(new LLDataItem("NumPage", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageNumber").InnerText));
            Variables.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Facility").InnerText));
            Variables.Add(new LLDataItem("Header", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Header").InnerText));
            Variables.Add(new LLDataItem("ShowComments", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments").InnerText, LlFieldType.Boolean));
            Variables.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
            // Each stored column key is looked up in ReportMultiYearFormulaNames. For example,
            // "Avg Daily" gives "Avg\r\nDaily\r\nValues", a three-line heading. An empty or
            // unknown key gives an empty caption, so all eight Col variables always exist.
            for (int col = 1; col <= 8; col++)
            {
                string SumCol = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/SummaryColumns/Col{0}", col)).InnerText;
                if (ReportMultiYearFormulaNames.ContainsKey(SumCol))
                {
                    Variables.Add(new LLDataItem(string.Format("Col{0}", col), ReportMultiYearFormulaNames[SumCol]));
                }
                else
                {
                    Variables.Add(new LLDataItem(string.Format("Col{0}", col), string.Empty));
                }
            }
            // For the root CyvaRix element, //CyvaRix selects the same Section nodes as the
            // relative path used in GetReportMap. The count is passed as text typed Numeric.
            Variables.Add(new LLDataItem("Sections", ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count.ToString(), LlFieldType.Numeric));
            return Variables;
        }
        /// <summary>
        /// Returns one row of fields: Header, Years and F1 to F8. A negative Position returns those
        /// names with empty values for the designer. Otherwise Position selects a Section node,
        /// whose facility, location and parameter feed each column formula.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position < 0)
            {
                Fields.Add(new LLDataItem("Header", ""));
                Fields.Add(new LLDataItem("Years", ""));
                Fields.Add(new LLDataItem("F1", ""));
                Fields.Add(new LLDataItem("F2", ""));
                Fields.Add(new LLDataItem("F3", ""));
                Fields.Add(new LLDataItem("F4", ""));
                Fields.Add(new LLDataItem("F5", ""));
                Fields.Add(new LLDataItem("F6", ""));
                Fields.Add(new LLDataItem("F7", ""));
                Fields.Add(new LLDataItem("F8", ""));
            }
            else
            {
                XmlNodeList AllSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
                // The XmlNodeList indexer returns null for an index past the end, so an
                // out-of-range Position is handled like a missing section, with blank strings
                // throughout.
                XmlNode SectionNode = (AllSections.Count == 0 ? null : AllSections[Position]);
                Fields.Add(new LLDataItem("Header", (SectionNode == null ? "" : SectionNode.SelectSingleNode("Header").InnerText)));
                Fields.Add(new LLDataItem("Years", (SectionNode == null ? "" : SectionNode.SelectSingleNode("NumYears").InnerText)));
                string FacName = (SectionNode == null ? "" : SectionNode.SelectSingleNode("FacName").InnerText);
                string LocName = (SectionNode == null ? "" : SectionNode.SelectSingleNode("LocName").InnerText);
                string ParName = (SectionNode == null ? "" : SectionNode.SelectSingleNode("ParName").InnerText);
                // Only a facility/location/parameter combination accepted by dataLP.IsValidLP gets
                // computed values. Any other combination takes the branch that adds blank fields.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    string NumYears = (SectionNode == null ? "" : SectionNode.SelectSingleNode("NumYears").InnerText);
                    // A section without a Decimal node goes through
                    // XmlNodeEx.SelectNodeTextOrReportError rather than a bare InnerText read.
                    // Unparsable text leaves DecimalPlaces at 0.
                    string DecimalStr = (SectionNode == null ? "" : XmlNodeEx.SelectNodeTextOrReportError(SectionNode, "Decimal"));
                    int DecimalPlaces = 0;
                    int.TryParse(DecimalStr, out DecimalPlaces);
                    // The loading token, fecal flag and less-than method apply to all eight
                    // columns, so they are resolved once per row before the loop.
                    string Loading = (ReportSource.SelectSingleNode("CyvaRix/Data/SummaryColumns/LoadingUnits").InnerText.Equals("1") ? "##" : "@@");
                    // The fecal flag becomes "1" for parameters that dataParameter.IsFecal accepts
                    // and "0" otherwise. It fills %%_Fecal.000%% in the averaging and monthly
                    // formulas.
                    string IsParFe = (dataParameter.IsFecal(ParName) ? "1" : "0");
                    string LTType = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText;
                    TypedData.GenericMethod GM = TypedData.GenericMethod.Default;
                    // ReportLessThanType and ReportLessThanCode are used as parallel arrays: the
                    // stored type's index selects the code at the same index. A type that is not
                    // found keeps GenericMethod.Default.
                    int idx = Array.IndexOf(ReportingFormula.ReportLessThanType, LTType);
                    if (idx >= 0)
                    {
                        GM = ReportHelpers.GetGenericMethod(ReportingFormula.ReportLessThanCode[idx]);
                    }
                    for (int col = 1; col <= 8; col++)
                    {
                        string Col = ReportSource.SelectSingleNode("CyvaRix/Data/SummaryColumns/Col" + col.ToString()).InnerText;
                        string Formula = "";
                        // An empty column slot, or a key missing from ReportMultiYearFormulas,
                        // leaves Formula empty. That column is then written as the text of
                        // TypedData.Blank.
                        if (!string.IsNullOrEmpty(Col) && ReportMultiYearFormulas.ContainsKey(Col))
                        {
                            // Placeholders are replaced as plain text. For example, NumYears "3"
                            // turns the Sum Daily template into
                            // y_sum(lp(~,~),mul(sub(1,3),12),mul(3,12)). Loading formulas also get
                            // "##" or "@@" in place of %%_Loading%%.
                            Formula = StringEx.Replace(ReportMultiYearFormulas[Col],
                                new string[] { "%%_Loading%%", "%%_Years.000%%", "%%_Fecal.000%%" },
                                new string[] { Loading, NumYears, IsParFe });
                        }
                        TypedData V = TypedData.Blank;
                        if (!string.IsNullOrEmpty(Formula))
                        {
                            // Each evaluated column gets a fresh context carrying the section's
                            // facility, location and parameter, the month-start report date and
                            // the chosen less-than method.
                            dataFormula.Context Ctx = new dataFormula.Context(FacName, LocName, ParName, ReportDate, GM);
                            V = dataFormula.GetValue(Formula, Ctx, true, false);
                            // The section's decimal places are applied to the result before it is
                            // turned into text for the field.
                            V.DecimalPlaces = DecimalPlaces;
                        }
                        Fields.Add(new LLDataItem(string.Format("F{0}", col), (V == null ? "" : V.ToString())));
                    }
                }
                else
                {
                    Fields.Add(new LLDataItem("Header", ""));
                    Fields.Add(new LLDataItem("Years", ""));
                    Fields.Add(new LLDataItem("F1", ""));
                    Fields.Add(new LLDataItem("F2", ""));
                    Fields.Add(new LLDataItem("F3", ""));
                    Fields.Add(new LLDataItem("F4", ""));
                    Fields.Add(new LLDataItem("F5", ""));
                    Fields.Add(new LLDataItem("F6", ""));
                    Fields.Add(new LLDataItem("F7", ""));
                    Fields.Add(new LLDataItem("F8", ""));
                }
            }
            return Fields;
        }
        /// <summary>
        /// Fills this XML source from an old-style record collection: general settings, summary
        /// columns, sections and the comment. Each value is copied only where both the target node
        /// and the named old record exist, so absent records keep the defaults from
        /// GetNewReportSource. ConvertStatus is never changed, so the method returns true on every
        /// path that completes.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool ConvertStatus = true;
            XmlNode xmlGenProps = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (xmlGenProps != null)
            {
                XmlNode xmlGenProp = xmlGenProps.SelectSingleNode("PageSizePercent");
                // Old record values are copied into the nodes as raw text, with no parsing or
                // range checks.
                if (xmlGenProp != null && OldReportSource.ContainsName("tPercent"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                xmlGenProp = xmlGenProps.SelectSingleNode("PageXOffset");
                if (xmlGenProp != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                xmlGenProp = xmlGenProps.SelectSingleNode("PageYOffset");
                if (xmlGenProp != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
                xmlGenProp = xmlGenProps.SelectSingleNode("AllowComments");
                if (xmlGenProp != null && OldReportSource.ContainsName("tRemark_"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                }
                xmlGenProp = xmlGenProps.SelectSingleNode("PageNumber");
                if (xmlGenProp != null && OldReportSource.ContainsName("tNumPage"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }
                xmlGenProp = xmlGenProps.SelectSingleNode("Header");
                if (xmlGenProp != null && OldReportSource.ContainsName("tHeader"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tHeader").Value;
                }
                xmlGenProp = xmlGenProps.SelectSingleNode("Facility");
                if (xmlGenProp != null && OldReportSource.ContainsName("tFacility"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }
                xmlGenProp = xmlGenProps.SelectSingleNode("LessThanType");
                // The old less-than record is mapped through GetGenericMethod to the stored codes
                // "1" to "4". Any other method stores "0".
                if (xmlGenProp != null && OldReportSource.ContainsName("_LTType"))
                {
                    TypedData.GenericMethod method = ReportHelpers.GetGenericMethod(OldReportSource.GetRecByName("_LTType").Value);
                    switch (method)
                    {
                        case TypedData.GenericMethod.Blank: // Ignore <
                            xmlGenProp.InnerText = "1";
                            break;
                        case TypedData.GenericMethod.Zero: // = 0
                            xmlGenProp.InnerText = "2";
                            break;
                        case TypedData.GenericMethod.Value: // = MDL
                            xmlGenProp.InnerText = "3";
                            break;
                        case TypedData.GenericMethod.Half: // < 1/2
                            xmlGenProp.InnerText = "4";
                            break;
                        default:
                            xmlGenProp.InnerText = "0";
                            break;
                    }
                }
            }
            XmlNode xmlSummary = ReportSource.SelectSingleNode("CyvaRix/Data/SummaryColumns");
            if (xmlSummary != null)
            {
                // Old flags set to exactly "1" are collected in the fixed order below and packed
                // into Col1 onward. Each string must match a key of both ReportMultiYearFormulas
                // and ReportMultiYearFormulaNames, or the column prints blank.
                List<string> Converter = new List<string>();
                if (OldReportSource.ContainsName("nbSumDaily") && string.Compare(OldReportSource.GetRecByName("nbSumDaily").Value, "1") == 0)
                {
                    Converter.Add("Sum Daily");
                }
                if (OldReportSource.ContainsName("nbAvgDaily") && string.Compare(OldReportSource.GetRecByName("nbAvgDaily").Value, "1") == 0)
                {
                    Converter.Add("Avg Daily");
                }
                if (OldReportSource.ContainsName("nbMaxDaily") && string.Compare(OldReportSource.GetRecByName("nbMaxDaily").Value, "1") == 0)
                {
                    Converter.Add("Max Daily");
                }
                if (OldReportSource.ContainsName("nbMinDaily") && string.Compare(OldReportSource.GetRecByName("nbMinDaily").Value, "1") == 0)
                {
                    Converter.Add("Min Daily");
                }
                if (OldReportSource.ContainsName("nbCountDaily") && string.Compare(OldReportSource.GetRecByName("nbCountDaily").Value, "1") == 0)
                {
                    Converter.Add("Count Daily");
                }
                if (OldReportSource.ContainsName("nbAvgMonthly") && string.Compare(OldReportSource.GetRecByName("nbAvgMonthly").Value, "1") == 0)
                {
                    Converter.Add("Avg Monthly");
                }
                if (OldReportSource.ContainsName("nbMaxMonthly") && string.Compare(OldReportSource.GetRecByName("nbMaxMonthly").Value, "1") == 0)
                {
                    Converter.Add("Max Monthly");
                }
                if (OldReportSource.ContainsName("nbMinMonthly") && string.Compare(OldReportSource.GetRecByName("nbMinMonthly").Value, "1") == 0)
                {
                    Converter.Add("Min Monthly");
                }
                if (OldReportSource.ContainsName("nbAvgLoading") && string.Compare(OldReportSource.GetRecByName("nbAvgLoading").Value, "1") == 0)
                {
                    Converter.Add("Avg Loading");
                }
                if (OldReportSource.ContainsName("nbMaxLoading") && string.Compare(OldReportSource.GetRecByName("nbMaxLoading").Value, "1") == 0)
                {
                    Converter.Add("Max Loading");
                }
                if (OldReportSource.ContainsName("nbMinLoading") && string.Compare(OldReportSource.GetRecByName("nbMinLoading").Value, "1") == 0)
                {
                    Converter.Add("Min Loading");
                }
                if (OldReportSource.ContainsName("nbAvgMoLoading") && string.Compare(OldReportSource.GetRecByName("nbAvgMoLoading").Value, "1") == 0)
                {
                    Converter.Add("Avg Mo. Loading");
                }
                if (OldReportSource.ContainsName("nbMaxMoLoading") && string.Compare(OldReportSource.GetRecByName("nbMaxMoLoading").Value, "1") == 0)
                {
                    Converter.Add("Max Mo. Loading");
                }
                if (OldReportSource.ContainsName("nbMinMoLoading") && string.Compare(OldReportSource.GetRecByName("nbMinMoLoading").Value, "1") == 0)
                {
                    Converter.Add("Min Mo. Loading");
                }
                XmlNode xmlNode;
                // For example, if only nbAvgDaily and nbMaxMonthly are "1", Col1 gets "Avg Daily",
                // Col2 gets "Max Monthly" and Col3 to Col8 are cleared. Checked entries beyond the
                // eighth are dropped.
                for (int idx = 1; idx <= 8; idx++)
                {
                    xmlNode = xmlSummary.SelectSingleNode(string.Format("Col{0}", idx));
                    if (xmlNode != null)
                    {
                        if (idx <= Converter.Count)
                        {
                            xmlNode.InnerText = Converter[idx - 1];
                        }
                        else
                        {
                            xmlNode.InnerText = string.Empty;
                        }
                    }
                }
                xmlNode = xmlSummary.SelectSingleNode("LoadingUnits");
                if (xmlNode != null && OldReportSource.ContainsName("_Loading"))
                {
                    // Only an old value of exactly "#" selects LoadingUnits "1", and any other
                    // value selects "0". When the _Loading record is absent, the node keeps its
                    // current text.
                    if (string.Compare(OldReportSource.GetRecByName("_Loading").Value, "#") == 0)
                    {
                        xmlNode.InnerText = "1";
                    }
                    else
                    {
                        xmlNode.InnerText = "0";
                    }
                }
            }
            XmlNode xmlSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (xmlSections != null && OldReportSource.ContainsName("tSections"))
            {
                XmlNode xmlNode;
                string Facility = FacName;
                int NumSections = 0;
                // A missing or unparsable count leaves NumSections at 0, so no sections are added.
                // Sections are numbered from 1 to match the old record suffixes.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out NumSections);
                for (int section = 1; section <= NumSections; section++)
                {
                    string Location = "";
                    string TheParameter = "";
                    // Per-section records use a three-digit, zero-padded suffix; for example,
                    // section 7 reads "_Location.007" and "_Parameter.007".
                    string RecName = string.Format("_Location.{0:D3}", section);
                    if (OldReportSource.ContainsName(RecName))
                    {
                        Location = OldReportSource.GetRecByName(RecName).Value;
                    }
                    RecName = string.Format("_Parameter.{0:D3}", section);
                    if (OldReportSource.ContainsName(RecName))
                    {
                        TheParameter = OldReportSource.GetRecByName(RecName).Value;
                    }

                    FLP flp = new FLP();
                    // ListType decides which parts must be non-empty. If any required part is
                    // empty, the default FLP from the line above is passed on unchanged.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(Facility)) flp = new FLP(Facility, "", "");
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(Facility) &&
                                !string.IsNullOrEmpty(Location)) flp = new FLP(Facility, Location, "");
                            break;
                        default:
                            if (!string.IsNullOrEmpty(Facility) &&
                                !string.IsNullOrEmpty(Location) &&
                                !string.IsNullOrEmpty(TheParameter)) flp = new FLP(Facility, Location, TheParameter);
                            break;
                    }

                    // The node is created in ReportSource, filled from the old per-section
                    // records, and then appended to the end of Sections, so sections keep their
                    // old numbering order.
                    XmlNode xmlSec = CreateNewFLPNode(flp);

                    XmlNode xmlHeader = xmlSec.SelectSingleNode("Header");
                    RecName = string.Format("tHeader.{0:D3}", section);
                    // An old per-section header replaces the default "Location:Parameter" text set
                    // by CreateNewFLPNode.
                    if (xmlHeader != null && OldReportSource.ContainsName(RecName))
                    {
                        xmlHeader.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }
                    xmlHeader = xmlSec.SelectSingleNode("NumYears");
                    RecName = string.Format("_Years.{0:D3}", section);
                    if (xmlHeader != null && OldReportSource.ContainsName(RecName))
                    {
                        xmlHeader.InnerText = OldReportSource.GetRecByName(RecName).Value;
                    }
                    xmlNode = xmlSec.SelectSingleNode("Decimal");
                    RecName = string.Format("_Format.{0:D3}", section);
                    if (xmlNode != null && OldReportSource.ContainsName(RecName))
                    {
                        string Precision = OldReportSource.GetRecByName(RecName).Value;
                        // An empty old format stores "0". Otherwise the text is passed through
                        // StringEx.RemoveAllExcept with the ten digit characters as the allowed
                        // set.
                        if (!string.IsNullOrEmpty(Precision))
                        {
                            xmlNode.InnerText = StringEx.RemoveAllExcept(Precision, "0123456789".ToCharArray());
                        }
                        else
                        {
                            xmlNode.InnerText = "0";
                        }
                    }
                    xmlSections.AppendChild(xmlSec);
                }
            }
            // xmlSummary is reused here for the Comments node. "tRemark" supplies the comment
            // text, unlike "tRemark_", which was copied earlier into AllowComments.
            xmlSummary = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (xmlSummary != null)
            {
                XmlNode xmlComment = xmlSummary.SelectSingleNode("Comment");
                if (xmlComment != null && OldReportSource.ContainsName("tRemark"))
                {
                    xmlComment.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                }
            }
            return ConvertStatus;
        }
        /// <summary>
        /// Returns a single new verification form built on the map, in step with VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form> { new frmVerifyComments(Map) };
        }
        #endregion

        #region Local Static Variables

        /// <summary>
        /// Column captions keyed by summary column name; the \r\n breaks split each caption into
        /// three lines. The keys must stay identical to those of ReportMultiYearFormulas and to the
        /// strings ConvertReport writes. Because the dictionary is static, an edit affects every
        /// instance.
        /// </summary>
        public static Dictionary<string, string> ReportMultiYearFormulaNames = new Dictionary<string, string>
        {
            { "Sum Daily", "Sum\r\nDaily\r\nValues" },
            { "Avg Daily", "Avg\r\nDaily\r\nValues" },
            { "Max Daily", "Max\r\nDaily\r\nValues" },
            { "Min Daily", "Min\r\nDaily\r\nValues" },
            { "Count Daily", "Count\r\nDaily\r\nValues" },
            { "Avg Monthly", "Avg\r\nMonthly\r\nAverage" },
            { "Max Monthly", "Max\r\nMonthly\r\nAverage" },
            { "Min Monthly", "Min\r\nMonthly\r\nAverage" },
            { "Avg Loading", "Avg\r\nDaily\r\nLoading" },
            { "Max Loading", "Max\r\nDaily\r\nLoading" },
            { "Min Loading", "Min\r\nDaily\r\nLoading" },
            { "Avg Mo. Loading", "Avg\r\nMonthly\r\nAvg Load" },
            { "Max Mo. Loading", "Max\r\nMonthly\r\nAvg Load" },
            { "Min Mo. Loading", "Min\r\nMonthly\r\nAvg Load" }
        };

        /// <summary>
        /// Formula templates keyed by summary column name. GetFields replaces %%_Years.000%% with
        /// the section's year count, %%_Fecal.000%% with "1" or "0", and %%_Loading%% with "##" or
        /// "@@" before evaluating them through dataFormula.GetValue.
        /// </summary>
        public static Dictionary<string, string> ReportMultiYearFormulas = new Dictionary<string, string>
        {
            { "Sum Daily", "y_sum(lp(~,~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12))" },
            { "Avg Daily", "y_avg(lp(~,~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12),%%_Fecal.000%%)" },
            { "Max Daily", "y_max(lp(~,~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12))" },
            { "Min Daily", "y_min(lp(~,~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12))" },
            { "Count Daily", "y_count(lp(~,~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12))" },
            { "Avg Monthly", "y_avgm(lp(~,~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12),%%_Fecal.000%%)" },
            { "Max Monthly", "y_maxm(lp(~,~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12),%%_Fecal.000%%)" },
            { "Min Monthly", "y_minm(lp(~,~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12),%%_Fecal.000%%)" },
            { "Avg Loading", "y_avg(lp(~,%%_Loading%%~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12),%%_Fecal.000%%)" },
            { "Max Loading", "y_max(lp(~,%%_Loading%%~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12))" },
            { "Min Loading", "y_min(lp(~,%%_Loading%%~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12))" },
            { "Avg Mo. Loading", "y_avgm(lp(~,%%_Loading%%~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12),%%_Fecal.000%%)" },
            { "Max Mo. Loading", "y_maxm(lp(~,%%_Loading%%~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12),%%_Fecal.000%%)" },
            { "Min Mo. Loading", "y_minm(lp(~,%%_Loading%%~),mul(sub(1,%%_Years.000%%),12),mul(%%_Years.000%%,12),%%_Fecal.000%%)" }
        };
        #endregion
    }
}
