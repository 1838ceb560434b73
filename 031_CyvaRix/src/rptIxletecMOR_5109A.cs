/*
 * Defines a report plug-in that creates, fills, prints and exports a single-page turbidity
 * addendum held in an XML report source. GetNewReportSource builds the XML skeleton. ConvertReport
 * fills that skeleton from an old name/value record collection and appends one Section per old
 * event. GetVariables and GetFields read the skeleton back through fixed XPaths into List & Label
 * variables and one field row per Section. GetReportMap and DesignReport pass those collections to
 * List & Label, and GetExportData flattens a finished ReportMap into one XML string. Every reader
 * depends on the element names that GetNewReportSource creates, so renaming an element means
 * changing all of these methods together.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Report plug-in for the Ixletec MOR 5109A turbidity addendum. It keeps its data in an XML report
    /// source rooted at "CyvaRix", maps that data to List &amp; Label variables and one field row
    /// per filter event, exports it as XML, and converts old-format records.
    /// </summary>
    public class rptIxletecMOR_5109A : baseReport
    {
        #region properties

        /// <summary>
        /// Fixed state code for the plug-in; nothing in the XML data affects it.
        /// </summary>
        public override string ReportState
        {
            get { return "OH"; }
        }
        public override string ReportDesc
        {
            // The readable report name; GetNewReportSource writes it into the ReportType element,
            // and DesignReport puts it in the designer window title.
            get { return "Ixletec MOR 5109A Turbidity Addendum"; }
        }
        public override string ReportGroup
        {
            get { return ""; }
        }
        public override string ReportEditor
        {
            // Editor file name, which is also copied into the Editor element of each new report
            // source.
            get { return "rptIxletecMOR_5109A.dll"; }
        }
        public override object ReportType
        {
            // Enum value that identifies this report kind; unlike ReportDesc, it is not written
            // into the XML.
            get { return ZendeLia.ReportTypeWater.Ixletec_5109A_TurbidityAddendum; }
        }
        public override int ReleaseNum
        {
            // Written as text into the ReleaseNumber element when a new report source is built,
            // giving "2500".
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
            // Pixel size of the navigation image: 300 wide and 400 tall.
            get { return new Size(300, 400); }
        }
        public override byte[] GuidanceResource
        {
            get { return Properties.Resources.Guidance; }
        }
        public override Image NavImageResource
        {
            get { return Properties.Resources.NavImage; }
        }
        public override bool RequiresVerifyRefresh
        {
            get { return true; }
        }
        public override int VerifyFormsCount
        {
            // Matches the single frmVerifyChecks in the list that GetVerifyForms builds, so change
            // both together.
            get { return 1; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Parameterless constructor that adds no work of its own beyond the base constructor.
        /// </summary>
        public rptIxletecMOR_5109A() { }

        /// <summary>
        /// Passes InitListLabel to the base constructor; this class initialises nothing else here.
        /// </summary>
        public rptIxletecMOR_5109A(bool InitListLabel)
            : base(InitListLabel) { }

        /// <summary>
        /// Returns new dialog instances on each call, general properties first and general
        /// information second; their class names match the page keys used in GetNavigationRegions
        /// and GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(), new frmGeneralInformation() };
        }

        #region navigation

        /// <summary>
        /// Maps each setup page key to the clickable rectangles on the navigation image, with each
        /// rectangle built from two corner points. The general information page gets two areas, a
        /// top band and a lower band, and the general properties page gets one area that spans the
        /// full image height.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Horizontal shift added to every X coordinate below, so all regions move together;
            // the first information rectangle therefore runs from (55, 52) to (344, 94).
            int InfoOffsetX = 50;
            Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();
            Regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(5 + InfoOffsetX, 52), new Point(294 + InfoOffsetX, 94)),
                                                                             RectangleFromPoints(new Point(7 + InfoOffsetX, 360), new Point(292 + InfoOffsetX, 383))});
            // The corners (51, 1) to (349, 399) come from adding the shift to 1 and 299.
            Regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + InfoOffsetX, 1), new Point(299 + InfoOffsetX, 399)) });
            return Regions;
        }
        /// <summary>
        /// Turns a page key into tooltip text; a key that the switch does not list is returned as
        /// it is, so "frmOther" shows as "frmOther".
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string Tip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    Tip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    Tip = "General Information";
                    break;
            }
            return Tip;
        }

        #endregion

        #region data

        /// <summary>
        /// Builds an empty report source. It has a CyvaRix root with Properties (type, release,
        /// editor, template) and a Data element holding GeneralProperties, GeneralInformation,
        /// Reporting and an empty Sections list. Flags start as "0", free text and dates start as
        /// empty strings, and page scaling starts at 100 percent with zero offsets.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument newReport = new XmlDocument();
            // Root element name; every XPath in this class starts at "CyvaRix", so this name
            // cannot change on its own.
            XmlNode reportNode = newReport.CreateElement("CyvaRix");

            //properties
            XmlNode propsNode = newReport.CreateElement("Properties");
            XmlNode standardNode = newReport.CreateElement("ReportType");
            standardNode.InnerText = this.ReportDesc;
            propsNode.AppendChild(standardNode);
            standardNode = newReport.CreateElement("ReleaseNumber");
            standardNode.InnerText = this.ReleaseNum.ToString();
            propsNode.AppendChild(standardNode);
            standardNode = newReport.CreateElement("Editor");
            standardNode.InnerText = this.ReportEditor;
            propsNode.AppendChild(standardNode);
            standardNode = newReport.CreateElement("Template");
            // Template file name stored in the document; DesignReport and GetReportMap look for
            // the template through GetTemplate in an lst folder beside the executable.
            standardNode.InnerText = "rptIxletecMOR_5109A.lst";
            propsNode.AppendChild(standardNode);
            reportNode.AppendChild(propsNode);

            //data
            XmlNode standardParent;
            XmlNode dataNode = newReport.CreateElement("Data");

            //general properties
            standardParent = newReport.CreateElement("GeneralProperties");
            // Page scaling and offsets; ConvertReport overwrites them from the old tPercent,
            // tOffsetX and tOffsetY records when those records exist.
            standardNode = newReport.CreateElement("PageSizePercent");
            standardNode.InnerText = "100";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("PageXOffset");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("PageYOffset");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            dataNode.AppendChild(standardParent);

            //general information
            standardParent = newReport.CreateElement("GeneralInformation");
            // Six empty text elements; GetVariables reads each one and passes its InnerText
            // through unchanged.
            standardParent.AppendChild(newReport.CreateElement("PWSName"));
            standardParent.AppendChild(newReport.CreateElement("PWSIDNumber"));
            standardParent.AppendChild(newReport.CreateElement("STUName"));
            standardParent.AppendChild(newReport.CreateElement("STUNumber"));
            standardParent.AppendChild(newReport.CreateElement("OperatorName"));
            standardParent.AppendChild(newReport.CreateElement("CertNumber"));
            dataNode.AppendChild(standardParent);

            //reporting
            standardParent = newReport.CreateElement("Reporting");
            // Yes/no answers are stored as separate elements, such as EventReportedY and
            // EventReportedN, each starting at "0"; GetVariables hands each one to List & Label as
            // a Boolean.
            standardNode = newReport.CreateElement("EquipOffline");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("EventA");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("EventB");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("EventC");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("EventD");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("EventReportedY");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("EventReportedN");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            // Free text, empty by default, which GetVariables passes on with no field type.
            standardNode = newReport.CreateElement("FiltersEvents");
            standardNode.InnerText = "";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("ProfileCompY");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("ProfileCompN");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("AssessCompY");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("AssessCompN");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            // Date fields start empty; ConvertReport writes them as short date strings, and
            // GetExportData reformats only values that DateTime.TryParse accepts.
            standardNode = newReport.CreateElement("AssessDate");
            standardNode.InnerText = "";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("CPEFilterNumber");
            standardNode.InnerText = "";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("CPEEventDate");
            standardNode.InnerText = "";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("CPEArrangedDate");
            standardNode.InnerText = "";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("CPESubmissionDate");
            standardNode.InnerText = "";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("CPEIn30Y");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("CPEIn30N");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("CPEIn90Y");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            standardNode = newReport.CreateElement("CPEIn90N");
            standardNode.InnerText = "0";
            standardParent.AppendChild(standardNode);
            dataNode.AppendChild(standardParent);

            // Starts with no Section children; in that case GetReportMap falls back to one row,
            // which GetFields fills with empty strings.
            dataNode.AppendChild(newReport.CreateElement("Sections"));
            reportNode.AppendChild(dataNode);
            newReport.AppendChild(reportNode);
            return newReport;
        }

        /// <summary>
        /// Flattens a filled ReportMap into one XML string stored under the empty-string key.
        /// Header elements come from map.Variables, and each fields row with a non-empty
        /// FilterNumber becomes a row element. Only the Y element of each yes/no pair is written,
        /// and some element names differ from the variable names.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            Dictionary<string, string> xmlList = new Dictionary<string, string>();
            if (PrintDate == DateTime.MinValue)
                PrintDate = DateTime.Now;

            // Indexing by name assumes every listed variable is in the map, and GetVariables adds
            // all of them.
            LLDataItemCollection vars = map.Variables;
            XmlDocument newDoc = new XmlDocument();
            XmlNode docNode = newDoc.CreateElement("report");
            XmlNode node, rowNode;
            XmlAttribute att = newDoc.CreateAttribute("datetime");
            // Records the moment of export, taken from DateTime.Now rather than from ReportDate or
            // PrintDate.
            att.InnerText = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now);
            XmlAttribute reportTypeAtt = newDoc.CreateAttribute("id");
            reportTypeAtt.InnerText = "rptIxletecMOR_5109A";
            docNode.Attributes.Append(reportTypeAtt);
            docNode.Attributes.Append(att);
            node = newDoc.CreateElement("EquipOffline");
            node.InnerText = vars["EquipOffline"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("EventA");
            node.InnerText = vars["EventA"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("EventB");
            node.InnerText = vars["EventB"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("EventC");
            node.InnerText = vars["EventC"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("EventD");
            node.InnerText = vars["EventD"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("EventReportedY");
            node.InnerText = vars["EventReportedY"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("FiltersEvents");
            node.InnerText = vars["FiltersEvents"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("ProfileCompY");
            node.InnerText = vars["ProfileCompY"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("AssessCompY");
            node.InnerText = vars["AssessCompY"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("AssessDate");
            // A date is reformatted through DateTimeEx.ToYYYYMMDDHHMM only when DateTime.TryParse
            // accepts the stored text under the current culture; otherwise the element is written
            // empty, so an AssessDate of "" produces an empty AssessDate element.
            DateTime date;
            if (DateTime.TryParse(vars["AssessDate"].Value, out date))
                node.InnerText = DateTimeEx.ToYYYYMMDDHHMM(date);
            docNode.AppendChild(node);
            node = newDoc.CreateElement("CPEFilterNumber");
            node.InnerText = vars["CPEFilterNumber"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("CPEEventDate");
            if (DateTime.TryParse(vars["CPEEventDate"].Value, out date))
                node.InnerText = DateTimeEx.ToYYYYMMDDHHMM(date);
            docNode.AppendChild(node);
            node = newDoc.CreateElement("CPEArrangedDate");
            if (DateTime.TryParse(vars["CPEArrangedDate"].Value, out date))
                node.InnerText = DateTimeEx.ToYYYYMMDDHHMM(date);
            docNode.AppendChild(node);
            node = newDoc.CreateElement("CPESubmissionDate");
            if (DateTime.TryParse(vars["CPESubmissionDate"].Value, out date))
                node.InnerText = DateTimeEx.ToYYYYMMDDHHMM(date);
            docNode.AppendChild(node);
            // Names change here: CPEIn30Y is exported as ArrIn30Y and CPEIn90Y as SubIn90Y,
            // matching the old record names that ConvertReport reads.
            node = newDoc.CreateElement("ArrIn30Y");
            node.InnerText = vars["CPEIn30Y"].Value;
            docNode.AppendChild(node);
            node = newDoc.CreateElement("SubIn90Y");
            node.InnerText = vars["CPEIn90Y"].Value;
            docNode.AppendChild(node);

            // fields data rows
            List<LLDataItemCollection>[] sections = map.Fields.ToArray();
            // Counts only exported rows, so ids stay consecutive when blank rows are skipped;
            // filled rows at positions 0 and 2 get ids 0000 and 0001.
            int rowNum = 0;
            foreach (List<LLDataItemCollection> sec in sections)
            {
                foreach (LLDataItemCollection fields in sec)
                {
                    // Rows with no filter number are left out of the export, including the blank
                    // row that GetReportMap adds when there are no sections.
                    if (!String.IsNullOrEmpty(fields["FilterNumber"].Value))
                    {
                        rowNode = newDoc.CreateElement("row");
                        reportTypeAtt = newDoc.CreateAttribute("id");
                        // Zero-padded four-digit id, so row 12 becomes "0012"; from 10000 upward
                        // the id simply has five digits.
                        reportTypeAtt.InnerText = String.Format("{0:D4}", rowNum);
                        rowNode.Attributes.Append(reportTypeAtt);
                        node = newDoc.CreateElement("FilterNumber");
                        node.InnerText = fields["FilterNumber"].Value;
                        rowNode.AppendChild(node);
                        node = newDoc.CreateElement("FilterEvent");
                        node.InnerText = fields["FilterEvent"].Value;
                        rowNode.AppendChild(node);
                        // The Date field is exported under the element name EDate, with its text
                        // unchanged.
                        node = newDoc.CreateElement("EDate");
                        node.InnerText = fields["Date"].Value;
                        rowNode.AppendChild(node);
                        node = newDoc.CreateElement("ETime");
                        // Time is written again in 24-hour HH:mm form, so "1:05 PM" under an
                        // English culture becomes "13:05"; text that does not parse leaves ETime
                        // empty.
                        if (DateTime.TryParse(fields["Time"].Value, out date))
                            node.InnerText = date.ToString("HH:mm");
                        rowNode.AppendChild(node);
                        node = newDoc.CreateElement("Turbidity");
                        node.InnerText = fields["Turbidity"].Value;
                        rowNode.AppendChild(node);
                        docNode.AppendChild(rowNode);
                        rowNum++;
                    }
                }
            }

            newDoc.AppendChild(docNode);
            // Single dictionary entry under the empty-string key; the string has no XML
            // declaration because none was added to the document.
            xmlList.Add("", newDoc.InnerXml);
            return xmlList;
        }

        #endregion

        #region printing

        /// <summary>
        /// Opens the List &amp; Label layout designer on the lst template with sample data:
        /// variables dated from the first of the current month to today, and only the field row at
        /// position 0. It does nothing when ReportSource is null, and it reports a missing template
        /// instead of throwing.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (this.ReportSource != null)
            {
                // The template is looked up in an lst folder next to the executable; GetTemplate
                // supplies the file name.
                string LSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(LSTPath))
                {
                    try
                    {
                        // The wait cursor is cleared separately on the success path and the
                        // exception path, because the finally block does not reset it.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // add report data to LL
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(vars, this.LL);
                        // Only the row at position 0 is added; when there are no sections it holds
                        // empty strings but still carries every field name.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), this.LL);

                        // do print preview
                        this.LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, LSTPath);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // When the user aborts, the running print job is also aborted before the
                        // error filter below runs.
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                            this.LL.Core.LlPrintAbort();
                        // Abort, license and missing-entry-point exceptions end silently; any
                        // other error is shown together with the template path written with
                        // forward slashes.
                        if (!(
                            ex is combit.ListLabel20.LL_User_Aborted_Exception ||  // cancel exception
                            ex is combit.ListLabel20.LL_LicenseViolation_Exception    // license exception
                            || ex is EntryPointNotFoundException
                            ))   // export not found
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LSTPath.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // cleanup temporary lsv/lst files
                        File.Delete(Path.ChangeExtension(LSTPath, ".~lst"));
                        // These deletes run after both success and failure; File.Delete raises no
                        // error for a file that does not exist, so a run that left none of these
                        // side files still passes.
                        File.Delete(Path.ChangeExtension(LSTPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(LSTPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(LSTPath, ".ll"));
                    }
                }
                else
                {
                    // When the template is missing, the error is logged with a timestamp and a tab
                    // before the message, then shown to the user, and no designer opens.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LSTPath));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", LSTPath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the print map. One fields row is added for each Section in document order; when
        /// there are no sections, one row from position 0 is added, so a successful run always
        /// holds at least one row. Any exception is logged and the partly filled map is still
        /// returned; with a null ReportSource the map holds only its name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap Map = new ReportMap(base.ReportName);
            if (this.ReportSource != null)
            {
                //validate dates
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // PrintDate is kept as given, time of day included, unless it is unset, in which
                // case today is used.
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
                try
                {
                    string LSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(LSTPath);
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Counted with an absolute path from the document root, while GetFields uses a
                    // descendant path; both match the Section elements of a source built by
                    // GetNewReportSource.
                    int secCount = this.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    if (secCount > 0)
                        for (int i = 0; i < secCount; i++)
                            Map.AddFieldsRow(GetFields(ReportDate, i));
                    else
                        Map.AddFieldsRow(GetFields(ReportDate, 0));
                    Map.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Logs the full exception text under the method name; the caller still
                    // receives the map built so far.
                    ErrorHandler.WriteError(String.Format("Error in rptIxletecMOR_5109A::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return Map;
        }

        /// <summary>
        /// Reads every header value from a fixed path in ReportSource, and each path must exist
        /// because InnerText is read without a null check. Report and print dates get Date_YMD
        /// typing, and yes/no flags get Boolean typing. Free text and the Reporting dates are
        /// passed as stored, with no type.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // The page counter always starts at "1".
            vars.Add(new LLDataItem("CurrentPage", "1"));

            // Keeps only the first eight characters of the helper's result and passes them as a
            // Date_YMD value.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_YMD));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YMD));

            vars.Add(new LLDataItem("PWSName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSName").InnerText));
            vars.Add(new LLDataItem("PWSIDNumber", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSIDNumber").InnerText));
            vars.Add(new LLDataItem("STUName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/STUName").InnerText));
            vars.Add(new LLDataItem("STUNumber", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/STUNumber").InnerText));
            vars.Add(new LLDataItem("OperatorName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OperatorName").InnerText));
            vars.Add(new LLDataItem("CertNumber", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNumber").InnerText));

            vars.Add(new LLDataItem("EquipOffline", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EquipOffline").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("EventA", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventA").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("EventB", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventB").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("EventC", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventC").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("EventD", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventD").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("EventReportedY", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventReportedY").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("EventReportedN", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventReportedN").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("FiltersEvents", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FiltersEvents").InnerText));
            vars.Add(new LLDataItem("ProfileCompY", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ProfileCompY").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("ProfileCompN", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ProfileCompN").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("AssessCompY", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AssessCompY").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("AssessCompN", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AssessCompN").InnerText, LlFieldType.Boolean));
            // AssessDate and the CPE dates pass through as plain text in the form stored, such as
            // the short date text that ConvertReport writes.
            vars.Add(new LLDataItem("AssessDate", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AssessDate").InnerText));
            vars.Add(new LLDataItem("CPEFilterNumber", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEFilterNumber").InnerText));
            vars.Add(new LLDataItem("CPEEventDate", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEEventDate").InnerText));
            vars.Add(new LLDataItem("CPEArrangedDate", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEArrangedDate").InnerText));
            vars.Add(new LLDataItem("CPESubmissionDate", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPESubmissionDate").InnerText));
            vars.Add(new LLDataItem("CPEIn30Y", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEIn30Y").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("CPEIn30N", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEIn30N").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("CPEIn90Y", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEIn90Y").InnerText, LlFieldType.Boolean));
            vars.Add(new LLDataItem("CPEIn90N", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEIn90N").InnerText, LlFieldType.Boolean));

            return vars;
        }

        /// <summary>
        /// Returns the five fields of the Section at Position. When there are no sections, or
        /// Position is past the end (the XmlNodeList indexer returns null out of range), every
        /// field is an empty string. A negative Position skips the lookup and returns the same
        /// empty row. A Section that is found must contain all five child elements, because their
        /// InnerText is read directly.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position >= 0)
            {
                // The list is queried again on every call, so building n rows runs the query n
                // times.
                XmlNodeList secs = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                XmlNode sec = secs.Count == 0 ? null : secs[Position];
                fields.Add(new LLDataItem("FilterNumber", sec == null ? "" : sec.SelectSingleNode("FilterNumber").InnerText));
                fields.Add(new LLDataItem("FilterEvent", sec == null ? "" : sec.SelectSingleNode("FilterEvent").InnerText));
                // Date carries Date_YMD typing, while Time and Turbidity stay plain text.
                fields.Add(new LLDataItem("Date", sec == null ? "" : sec.SelectSingleNode("Date").InnerText, LlFieldType.Date_YMD));
                fields.Add(new LLDataItem("Time", sec == null ? "" : sec.SelectSingleNode("Time").InnerText));
                fields.Add(new LLDataItem("Turbidity", sec == null ? "" : sec.SelectSingleNode("Turbidity").InnerText));
            }
            else
            {
                fields.Add(new LLDataItem("FilterNumber", ""));
                fields.Add(new LLDataItem("FilterEvent", ""));
                fields.Add(new LLDataItem("Date", "", LlFieldType.Date_YMD));
                fields.Add(new LLDataItem("Time", ""));
                fields.Add(new LLDataItem("Turbidity", ""));
            }
            return fields;
        }

        /// <summary>
        /// Copies an old-format record set into the report source that already exists, matching
        /// records by name. Each target element is overwritten only when it exists and the old
        /// collection contains the record, so missing records keep the defaults from
        /// GetNewReportSource. Dates are parsed and rewritten in short date form, and each old
        /// event becomes a new Section appended to Sections. Returns true on every path shown.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool ret = true;
            // ReportSource must already be set, for example by GetNewReportSource; each block is
            // skipped when its parent element is missing.
            XmlNode prop, data = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (data != null)
            {
                prop = data.SelectSingleNode("PageSizePercent");
                if (prop != null && OldReportSource.ContainsName("tPercent"))
                    prop.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                prop = data.SelectSingleNode("PageXOffset");
                if (prop != null && OldReportSource.ContainsName("tOffsetX"))
                    prop.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                prop = data.SelectSingleNode("PageYOffset");
                if (prop != null && OldReportSource.ContainsName("tOffsetY"))
                    prop.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }
            data = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (data != null)
            {
                prop = data.SelectSingleNode("PWSName");
                if (prop != null && OldReportSource.ContainsName("tPWSName"))
                    prop.InnerText = OldReportSource.GetRecByName("tPWSName").Value;
                prop = data.SelectSingleNode("PWSIDNumber");
                if (prop != null && OldReportSource.ContainsName("tPWSID"))
                    prop.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                prop = data.SelectSingleNode("STUName");
                if (prop != null && OldReportSource.ContainsName("tSTUName"))
                    prop.InnerText = OldReportSource.GetRecByName("tSTUName").Value;
                prop = data.SelectSingleNode("STUNumber");
                if (prop != null && OldReportSource.ContainsName("tSTUID"))
                    prop.InnerText = OldReportSource.GetRecByName("tSTUID").Value;
                prop = data.SelectSingleNode("OperatorName");
                if (prop != null && OldReportSource.ContainsName("tOperator"))
                    prop.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                prop = data.SelectSingleNode("CertNumber");
                if (prop != null && OldReportSource.ContainsName("tCertNum"))
                    prop.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
            }
            data = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (data != null)
            {
                // Old flag records such as nEquipOffline are copied unchanged as text into the
                // matching event or Y/N element.
                prop = data.SelectSingleNode("EquipOffline");
                if (prop != null && OldReportSource.ContainsName("nEquipOffline"))
                    prop.InnerText = OldReportSource.GetRecByName("nEquipOffline").Value;
                prop = data.SelectSingleNode("EventA");
                if (prop != null && OldReportSource.ContainsName("nFEventA"))
                    prop.InnerText = OldReportSource.GetRecByName("nFEventA").Value;
                prop = data.SelectSingleNode("EventB");
                if (prop != null && OldReportSource.ContainsName("nFEventB"))
                    prop.InnerText = OldReportSource.GetRecByName("nFEventB").Value;
                prop = data.SelectSingleNode("EventC");
                if (prop != null && OldReportSource.ContainsName("nFEventC"))
                    prop.InnerText = OldReportSource.GetRecByName("nFEventC").Value;
                prop = data.SelectSingleNode("EventD");
                if (prop != null && OldReportSource.ContainsName("nFEventD"))
                    prop.InnerText = OldReportSource.GetRecByName("nFEventD").Value;
                prop = data.SelectSingleNode("EventReportedY");
                if (prop != null && OldReportSource.ContainsName("nEventReportedY"))
                    prop.InnerText = OldReportSource.GetRecByName("nEventReportedY").Value;
                prop = data.SelectSingleNode("EventReportedN");
                if (prop != null && OldReportSource.ContainsName("nEventReportedN"))
                    prop.InnerText = OldReportSource.GetRecByName("nEventReportedN").Value;
                prop = data.SelectSingleNode("FiltersEvents");
                if (prop != null && OldReportSource.ContainsName("tFiltersEvents"))
                    prop.InnerText = OldReportSource.GetRecByName("tFiltersEvents").Value;
                prop = data.SelectSingleNode("ProfileCompY");
                if (prop != null && OldReportSource.ContainsName("nProfileCompY"))
                    prop.InnerText = OldReportSource.GetRecByName("nProfileCompY").Value;
                prop = data.SelectSingleNode("ProfileCompN");
                if (prop != null && OldReportSource.ContainsName("nProfileCompN"))
                    prop.InnerText = OldReportSource.GetRecByName("nProfileCompN").Value;
                prop = data.SelectSingleNode("AssessCompY");
                if (prop != null && OldReportSource.ContainsName("nAssessCompY"))
                    prop.InnerText = OldReportSource.GetRecByName("nAssessCompY").Value;
                prop = data.SelectSingleNode("AssessCompN");
                if (prop != null && OldReportSource.ContainsName("nAssessCompN"))
                    prop.InnerText = OldReportSource.GetRecByName("nAssessCompN").Value;
                prop = data.SelectSingleNode("AssessDate");
                if (prop != null && OldReportSource.ContainsName("dAssessDate"))
                {
                    // Empty text, or a parse result equal to default(DateTime), leaves the element
                    // at its current value; a valid date is written with ToShortDateString in the
                    // current culture.
                    string date = OldReportSource.GetRecByName("dAssessDate").Value;
                    if (!String.IsNullOrEmpty(date))
                    {
                        DateTime val = ZendeLia.StringEx.ToDateTime(date);
                        if (val != default(DateTime) && val != DateTime.MinValue)
                            prop.InnerText = val.ToShortDateString();
                    }
                }
                prop = data.SelectSingleNode("CPEFilterNumber");
                if (prop != null && OldReportSource.ContainsName("tCPEfnum"))
                    prop.InnerText = OldReportSource.GetRecByName("tCPEfnum").Value;
                prop = data.SelectSingleNode("CPEEventDate");
                if (prop != null && OldReportSource.ContainsName("dCPEEDate"))
                {
                    string date = OldReportSource.GetRecByName("dCPEEDate").Value;
                    if (!String.IsNullOrEmpty(date))
                    {
                        DateTime val = ZendeLia.StringEx.ToDateTime(date);
                        if (val != default(DateTime) && val != DateTime.MinValue)
                            prop.InnerText = val.ToShortDateString();
                    }
                }
                prop = data.SelectSingleNode("CPEArrangedDate");
                if (prop != null && OldReportSource.ContainsName("dCPEADate"))
                {
                    string date = OldReportSource.GetRecByName("dCPEADate").Value;
                    if (!String.IsNullOrEmpty(date))
                    {
                        DateTime val = ZendeLia.StringEx.ToDateTime(date);
                        if (val != default(DateTime) && val != DateTime.MinValue)
                            prop.InnerText = val.ToShortDateString();
                    }
                }
                prop = data.SelectSingleNode("CPESubmissionDate");
                if (prop != null && OldReportSource.ContainsName("dCPESDate"))
                {
                    string date = OldReportSource.GetRecByName("dCPESDate").Value;
                    if (!String.IsNullOrEmpty(date))
                    {
                        DateTime val = ZendeLia.StringEx.ToDateTime(date);
                        if (val != default(DateTime) && val != DateTime.MinValue)
                            prop.InnerText = val.ToShortDateString();
                    }
                }
                // The old names differ here: nArrIn30Y/N fill CPEIn30Y/N and nSubIn90Y/N fill
                // CPEIn90Y/N, and GetExportData turns these back into ArrIn30Y and SubIn90Y.
                prop = data.SelectSingleNode("CPEIn30Y");
                if (prop != null && OldReportSource.ContainsName("nArrIn30Y"))
                    prop.InnerText = OldReportSource.GetRecByName("nArrIn30Y").Value;
                prop = data.SelectSingleNode("CPEIn30N");
                if (prop != null && OldReportSource.ContainsName("nArrIn30N"))
                    prop.InnerText = OldReportSource.GetRecByName("nArrIn30N").Value;
                prop = data.SelectSingleNode("CPEIn90Y");
                if (prop != null && OldReportSource.ContainsName("nSubIn90Y"))
                    prop.InnerText = OldReportSource.GetRecByName("nSubIn90Y").Value;
                prop = data.SelectSingleNode("CPEIn90N");
                if (prop != null && OldReportSource.ContainsName("nSubIn90N"))
                    prop.InnerText = OldReportSource.GetRecByName("nSubIn90N").Value;
            }
            // Sections are only appended and never cleared, so calling ConvertReport twice on the
            // same source duplicates every event.
            XmlNode secs = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (secs != null)
            {
                int secCount = 0;
                // tSections gives the event count; text that is not an integer leaves secCount at
                // 0, and no sections are added.
                Int32.TryParse(OldReportSource.GetRecByName("tSections").Value, out secCount);
                // Old records are numbered from 1 with three-digit suffixes, so event 7 reads
                // tFilterNum.007, tFEvent.007, dEDate.007, tETime.007 and tMeasures.007.
                for (int i = 1; i <= secCount; i++)
                {
                    XmlNode sec = this.ReportSource.CreateElement("Section");
                    XmlNode node = this.ReportSource.CreateElement("FilterNumber");
                    string recName = String.Format("tFilterNum.{0:D3}", i);
                    if (node != null && OldReportSource.ContainsName(recName))
                        node.InnerText = OldReportSource.GetRecByName(recName).Value;
                    sec.AppendChild(node);
                    node = this.ReportSource.CreateElement("FilterEvent");
                    recName = String.Format("tFEvent.{0:D3}", i);
                    if (node != null && OldReportSource.ContainsName(recName))
                        node.InnerText = OldReportSource.GetRecByName(recName).Value;
                    sec.AppendChild(node);
                    node = this.ReportSource.CreateElement("Date");
                    recName = String.Format("dEDate.{0:D3}", i);
                    // Event dates are copied as raw text, unlike the header dates above, which are
                    // parsed and reformatted.
                    if (node != null && OldReportSource.ContainsName(recName))
                        node.InnerText = OldReportSource.GetRecByName(recName).Value;
                    sec.AppendChild(node);
                    node = this.ReportSource.CreateElement("Time");
                    recName = String.Format("tETime.{0:D3}", i);
                    if (node != null && OldReportSource.ContainsName(recName))
                        node.InnerText = OldReportSource.GetRecByName(recName).Value;
                    sec.AppendChild(node);
                    node = this.ReportSource.CreateElement("Turbidity");
                    // The old tMeasures value becomes the Turbidity element that GetFields reads.
                    recName = String.Format("tMeasures.{0:D3}", i);
                    if (node != null && OldReportSource.ContainsName(recName))
                        node.InnerText = OldReportSource.GetRecByName(recName).Value;
                    sec.AppendChild(node);
                    // Each Section always gets all five children, left empty when a record is
                    // missing, which GetFields relies on when it reads them.
                    secs.AppendChild(sec);
                }
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// Builds one verification form per call from the given map and this report's ID, matching
        /// VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form> { new frmVerifyChecks(Map, this.ReportID) };
        }

        #endregion
    }
}
