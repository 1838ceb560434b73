/*
 * Defines one report type: it supplies fixed metadata, builds a default XML report source, turns
 * that source into List & Label variables and field rows, exports a filled map as XML, opens the
 * List & Label designer, and migrates values from an older record collection. The XML in
 * ReportSource is the shared state: GetNewReportSource creates its CyvaRix/Properties and
 * CyvaRix/Data skeleton, ConvertReport can fill it, and GetVariables and GetFields read it back.
 * GetReportMap calls GetVariables once and GetFields once per Section element, and GetExportData
 * later reads that map's variables and rows. The follow-up items and section rows carry data only
 * when EventA, EventB or EventC holds the text "1", a test that GetVariables and GetFields each
 * repeat.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;


namespace CyvaRix
{
    /// <summary>
    /// Every override here reads or writes the XML in the inherited ReportSource and expects the
    /// element layout built by GetNewReportSource, so renaming an element there means changing the
    /// matching XPath strings in GetVariables, GetFields, GetReportMap and ConvertReport.
    /// </summary>
    public class rptIxletecMOR_5109B : baseReport
    {
        public override string ReportState => "OH";

        /// <summary>
        /// Used as the designer window title in DesignReport and stored as the text of the
        /// ReportType element in every new source.
        /// </summary>
        public override string ReportDesc => "Ixletec MOR 5109B Turbidity Addendum";

        public override string ReportGroup => "";

        /// <summary>
        /// Also written into the Properties/Editor element of each new report source.
        /// </summary>
        public override string ReportEditor => "rptIxletecMOR_5109B.dll";

        public override object ReportType => ReportTypeWater.Ixletec_5109B_TurbidityAddendum;

        /// <summary>
        /// Written as text into Properties/ReleaseNumber by GetNewReportSource, so each new source
        /// records this value.
        /// </summary>
        public override int ReleaseNum => 2500;

        public override bool IsCustom => false;

        public override bool IsListStyle => false;

        /// <summary>
        /// Width 300, height 400; GetNavigationRegions gives its areas against this page and adds
        /// 50 to every x coordinate.
        /// </summary>
        public override Size NavImageSize => new Size(300, 400);

        public override byte[] GuidanceResource => Properties.Resources.Guidance;

        public override Image NavImageResource => Properties.Resources.NavImage;

        public override bool RequiresVerifyRefresh => true;

        /// <summary>
        /// One verification form, matching the single form that GetVerifyForms returns.
        /// </summary>
        public override int VerifyFormsCount => 1;

        public rptIxletecMOR_5109B() { }

        public rptIxletecMOR_5109B(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            // The class names of these two dialogs are the same strings used as page keys in
            // GetNavigationRegions and GetToolTip.
            return new List<object> { new frmGeneralProperties(), new frmGeneralInformation() };
        }

        /// <summary>
        /// Maps each setup page name to its clickable areas on the navigation image: General
        /// Information gets two areas, a band near the top and one near the bottom, and General
        /// Properties gets one covering almost the whole page.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Added to every x coordinate below while y values stay as written; for example the
            // first General Information area runs from (55, 52) to (344, 94).
            int CoordAdjust = 50;

            Dictionary<string, Rectangle[]> dict = new Dictionary<string, Rectangle[]>();

            dict.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(5 + CoordAdjust, 52), new Point(294 + CoordAdjust, 94)),
                                                                RectangleFromPoints(new Point(7 + CoordAdjust, 352), new Point(292 + CoordAdjust, 375)) });
            // With the same offset this area spans x 51 to 349 and y 1 to 399.
            dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + CoordAdjust, 1), new Point(299 + CoordAdjust, 399)) });

            return dict;
        }

        // hover over
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Starts from the page name so an unrecognised page shows its own name; ReportSource
            // and MousePosition are not consulted, so the tip is the same anywhere on a page.
            string tt = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    tt = "General Properties";
                    break;
                case "frmGeneralInformation":
                    tt = "General Information";
                    break;
            }

            return tt;
        }

        /// <summary>
        /// Builds the empty source a new report starts from: a CyvaRix root with Properties
        /// (description, release, editor, template file name) and Data holding GeneralProperties
        /// page settings, blank GeneralInformation entries, Reporting values and an empty Sections
        /// list. GetVariables reads InnerText straight from SelectSingleNode, so every element it
        /// looks up must exist, and this method creates each of them.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument NewReportSource = new XmlDocument();
            XmlNode eRootSource;
            XmlNode eElemSource;
            XmlNode eSubElemSource;
            XmlNode eagChild;

            eRootSource = NewReportSource.CreateElement("CyvaRix");

            eElemSource = NewReportSource.CreateElement("Properties");

            // The ReportDesc text, not the ReportType enum value, goes into this element.
            eSubElemSource = NewReportSource.CreateElement("ReportType");
            eSubElemSource.InnerText = ReportDesc;
            eElemSource.AppendChild(eSubElemSource);

            eSubElemSource = NewReportSource.CreateElement("ReleaseNumber");
            eSubElemSource.InnerText = ReleaseNum.ToString();
            eElemSource.AppendChild(eSubElemSource);

            eSubElemSource = NewReportSource.CreateElement("Editor");
            eSubElemSource.InnerText = ReportEditor;
            eElemSource.AppendChild(eSubElemSource);
            eSubElemSource = NewReportSource.CreateElement("Template");
            // DesignReport and GetReportMap build their template path from GetTemplate() inside
            // the lst folder next to the executable.
            eSubElemSource.InnerText = "rptIxletecMOR_5109B.lst";
            eElemSource.AppendChild(eSubElemSource);
            eRootSource.AppendChild(eElemSource);

            eElemSource = NewReportSource.CreateElement("Data");

            eSubElemSource = NewReportSource.CreateElement("GeneralProperties");

            // Defaults of full size and no offset; ConvertReport may overwrite these three from an
            // older source.
            eagChild = NewReportSource.CreateElement("PageSizePercent");
            eagChild.InnerText = "100";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("PageXOffset");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("PageYOffset");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);
            eElemSource.AppendChild(eSubElemSource);

            eSubElemSource = NewReportSource.CreateElement("GeneralInformation");
            // Created without text, so GetVariables reads empty strings until they are filled.
            eSubElemSource.AppendChild(NewReportSource.CreateElement("PWSName"));
            eSubElemSource.AppendChild(NewReportSource.CreateElement("PWSIDNumber"));
            eSubElemSource.AppendChild(NewReportSource.CreateElement("STUName"));
            eSubElemSource.AppendChild(NewReportSource.CreateElement("STUNumber"));
            eSubElemSource.AppendChild(NewReportSource.CreateElement("OperatorName"));
            eSubElemSource.AppendChild(NewReportSource.CreateElement("CertNumber"));
            eElemSource.AppendChild(eSubElemSource);
            eRootSource.AppendChild(eElemSource);

            eSubElemSource = NewReportSource.CreateElement("Reporting");

            // Numeric entries start as the text "0"; GetVariables and GetFields compare EventA,
            // EventB and EventC with exactly "1", so a value such as "true" or " 1" does not count
            // as set.
            eagChild = NewReportSource.CreateElement("Monitor");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("EquipOffline");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("EventA");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("EventB");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("EventC");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("EventReportedY");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("EventReportedN");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            // Text and date entries start empty rather than "0".
            eagChild = NewReportSource.CreateElement("FiltersEvents");
            eagChild.InnerText = "";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("AssessCompY");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("AssessCompN");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("AssessDate");
            eagChild.InnerText = "";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("CPEFilterNumber");
            eagChild.InnerText = "";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("CPEEventDate");
            eagChild.InnerText = "";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("CPEArrangedDate");
            eagChild.InnerText = "";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("CPESubmissionDate");
            eagChild.InnerText = "";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("CPEIn60Y");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("CPEIn60N");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("CPEIn120Y");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eagChild = NewReportSource.CreateElement("CPEIn120N");
            eagChild.InnerText = "0";
            eSubElemSource.AppendChild(eagChild);

            eElemSource.AppendChild(eSubElemSource);

            // Sections starts with no Section children, so GetReportMap emits a single blank field
            // row until ConvertReport or other code appends Section elements here.
            eElemSource.AppendChild(NewReportSource.CreateElement("Sections"));
            eRootSource.AppendChild(eElemSource);

            NewReportSource.AppendChild(eRootSource);

            return NewReportSource;
        }

        /// <summary>
        /// Serialises a filled map into one XML string: a report root with id and datetime
        /// attributes, one child per exported variable, and one row element per field row whose
        /// FilterNumber is not empty. Of the paired Y/N variables only the Y ones are written. The
        /// string is returned as the only dictionary entry, under the empty-string key.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            var ret = new Dictionary<string, string>();

            if (PrintDate == DateTime.MinValue)
                PrintDate = DateTime.Now;

            // Variables are looked up by name, so each name used below has to be one that
            // GetVariables adds; both of its branches add the same names.
            var vars = map.Variables;
            XmlDocument dom = new XmlDocument();
            XmlNode xRoot = dom.CreateElement("report");
            XmlNode xNode, xAttr;
            // Stamped with the current time when the export runs, not with the report date.
            XmlAttribute dtAttr = dom.CreateAttribute("datetime");
            dtAttr.InnerText = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now);
            XmlAttribute idAttr = dom.CreateAttribute("id");
            idAttr.InnerText = "rptIxletecMOR_5109B";
            xRoot.Attributes.Append(idAttr);
            xRoot.Attributes.Append(dtAttr);

            xNode = dom.CreateElement("Monitor");
            xNode.InnerText = vars["Monitor"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("EquipOffline");
            xNode.InnerText = vars["EquipOffline"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("EventA");
            xNode.InnerText = vars["EventA"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("EventB");
            xNode.InnerText = vars["EventB"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("EventC");
            xNode.InnerText = vars["EventC"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("EventReportedY");
            xNode.InnerText = vars["EventReportedY"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("FiltersEvents");
            xNode.InnerText = vars["FiltersEvents"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("AssessCompY");
            xNode.InnerText = vars["AssessCompY"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("AssessDate");
            // A date is reformatted only when DateTime.TryParse accepts it under the current
            // culture; otherwise the element is appended with no text, as happens for the empty
            // strings GetVariables sets when no event flag is "1".
            if (DateTime.TryParse(vars["AssessDate"].Value, out DateTime dt))
            {
                xNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(dt);
            }
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("CPEFilterNumber");
            xNode.InnerText = vars["CPEFilterNumber"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("CPEEventDate");
            if (DateTime.TryParse(vars["CPEEventDate"].Value, out dt))
            {
                xNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(dt);
            }
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("CPEArrangedDate");
            if (DateTime.TryParse(vars["CPEArrangedDate"].Value, out dt))
            {
                xNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(dt);
            }
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("CPESubmissionDate");
            if (DateTime.TryParse(vars["CPESubmissionDate"].Value, out dt))
            {
                xNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(dt);
            }
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("CPEIn60Y");
            xNode.InnerText = vars["CPEIn60Y"].Value;
            xRoot.AppendChild(xNode);

            xNode = dom.CreateElement("CPEIn120Y");
            xNode.InnerText = vars["CPEIn120Y"].Value;
            xRoot.AppendChild(xNode);

            int iRow = 0;
            // Every row of every collection in the map is visited; rows with an empty FilterNumber
            // are skipped, which drops the blank row GetReportMap adds when there are no sections
            // and every row when no event flag is "1", since GetFields then leaves all values
            // empty.
            foreach (var item in map.Fields.ToArray())
            {
                foreach (var fields in item)
                {
                    if (!string.IsNullOrEmpty(fields["FilterNumber"].Value))
                    {
                        xNode = dom.CreateElement("row");
                        idAttr = dom.CreateAttribute("id");
                        // Counts only exported rows, zero-padded to four digits: the first kept
                        // row is "0000" and the third "0002", even if skipped rows came between
                        // them.
                        idAttr.InnerText = $"{iRow:D4}";
                        xNode.Attributes.Append(idAttr);

                        xAttr = dom.CreateElement("FilterNumber");
                        xAttr.InnerText = fields["FilterNumber"].Value;
                        xNode.AppendChild(xAttr);

                        xAttr = dom.CreateElement("FilterEvent");
                        xAttr.InnerText = fields["FilterEvent"].Value;
                        xNode.AppendChild(xAttr);

                        xAttr = dom.CreateElement("EDate");
                        // The Date field is exported under the element name EDate as its raw text.
                        xAttr.InnerText = fields["Date"].Value;
                        xNode.AppendChild(xAttr);

                        xAttr = dom.CreateElement("Time");
                        // Time text is normalised to 24-hour HH:mm when it parses; under an
                        // English culture "2:05 PM" becomes "14:05". Text that does not parse
                        // leaves the element empty.
                        if (DateTime.TryParse(fields["Time"].Value, out dt))
                        {
                            xAttr.InnerText = $"{dt:HH:mm}";
                        }
                        xNode.AppendChild(xAttr);

                        xAttr = dom.CreateElement("Turbidity");
                        xAttr.InnerText = fields["Turbidity"].Value;
                        xNode.AppendChild(xAttr);

                        xRoot.AppendChild(xNode);
                        iRow++;
                    }
                }
            };

            dom.AppendChild(xRoot);
            // No XML declaration is added to the document, so the string starts at the report
            // element.
            ret.Add("", dom.InnerXml);
            return ret;
        }

        /// <summary>
        /// Opens the List &amp; Label layout designer on the template, feeding it variables for the
        /// current month and one field row from the current source. It does nothing without a
        /// source and reports an error when the template file is absent.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {

            // The variables and fields are read from the source, so there is nothing to design
            // without one.
            if (ReportSource == null)
            {
                return;
            }

            // The lst folder beside the executable plus GetTemplate(); GetReportMap builds the
            // same path.
            string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

            if (!File.Exists(lstPath))
            {
                // Logged with a timestamp and shown to the user; the designer is not opened and no
                // cleanup runs.
                ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {lstPath}");
                ErrorHandler.Show($"Cannot find the template file: {lstPath}", "Cannot Print Report", null);
                return;
            }

            try
            {
                // The wait cursor is reset both after LlDefineLayout returns and in the catch
                // block, so it is not left on after a failure.
                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;

                // use the current month
                LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                // Initialize variables and fields in designer
                AddVariablesToLL(vars, LL);
                // Position 0 gives the first Section's values when an event flag is "1" and a
                // section exists; otherwise the designer sees empty fields with the same names.
                AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                LL.Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}", LlProject.List, lstPath);

                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;

                // A user abort also tells List & Label to cancel printing; it, a licence violation
                // and a missing native entry point are not shown, while every other error is shown
                // with the template path in forward-slash form.
                if (ex is LL_User_Aborted_Exception)
                {
                    LL.Core.LlPrintAbort();
                }

                if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                {
                    ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), ex);
                }
            }
            finally
            {
                // Deletes files sharing the template's base name with these four extensions after
                // success, abort or error alike; File.Delete raises no error when a file does not
                // exist.
                File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
                File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
                File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
                File.Delete(Path.ChangeExtension(lstPath, ".ll"));
            }
        }

        /// <summary>
        /// Builds the data map used for printing: the template path, one variable set and field
        /// rows driven by the number of Section elements. Without a report source it returns a map
        /// holding only the report name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            var map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // The report date is moved to day 1 of its month, or of the current month when
                // unset; an unset print date becomes today.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(lstPath);

                    map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Three sections produce rows with positions 0, 1 and 2; none produces a
                    // single row with position -1, which GetFields fills with empty values so the
                    // template still receives one row.
                    int iSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    if (iSections > 0)
                    {
                        for (int i = 0; i < iSections; i++)
                        {
                            map.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    }
                    else
                    {
                        map.AddFieldsRow(GetFields(ReportDate, -1));
                    }
                    map.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Any error is only logged, and the map is still returned, possibly without
                    // its variables or some of its rows.
                    ErrorHandler.WriteError($"Error in rptIxletecMOR_5109B::GetReportMap() - {ex.ToString()}");
                }
            }

            return map;
        }

        /// <summary>
        /// Builds the report-wide variables: page and date stamps, the GeneralInformation texts,
        /// the Reporting numbers, and, only when EventA, EventB or EventC is "1", the follow-up
        /// items; otherwise the same names are added with empty values so the template and
        /// GetExportData always find them.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            var vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            vars.Add(new LLDataItem("CurrentPage", "1"));
            // Keeps the first eight characters of the DateTimeEx.ToYYYYMMDDHHMM stamp, the year,
            // month and day read by the Date_YMD type, dropping the time part.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_YMD));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YMD));

            // Each lookup expects the node created by GetNewReportSource; SelectSingleNode yields
            // null for a missing node and reading InnerText then throws, which GetReportMap
            // catches and logs.
            vars.Add(new LLDataItem("PWSName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSName").InnerText));
            vars.Add(new LLDataItem("PWSIDNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSIDNumber").InnerText));
            vars.Add(new LLDataItem("STUName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/STUName").InnerText));
            vars.Add(new LLDataItem("STUNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/STUNumber").InnerText));
            vars.Add(new LLDataItem("OperatorName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OperatorName").InnerText));
            vars.Add(new LLDataItem("CertNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNumber").InnerText));

            vars.Add(new LLDataItem("Monitor", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Monitor").InnerText, LlFieldType.Numeric));
            vars.Add(new LLDataItem("EquipOffline", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EquipOffline").InnerText, LlFieldType.Numeric));
            vars.Add(new LLDataItem("EventA", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventA").InnerText, LlFieldType.Numeric));
            vars.Add(new LLDataItem("EventB", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventB").InnerText, LlFieldType.Numeric));
            vars.Add(new LLDataItem("EventC", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventC").InnerText, LlFieldType.Numeric));
            // Exact text comparison: EventA "0", EventB "1", EventC "0" sets bInclude, while all
            // three "0" leaves it false.
            var bInclude = false;
            if (ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventA").InnerText.Equals("1") ||
                ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventB").InnerText.Equals("1") ||
                ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventC").InnerText.Equals("1"))
            {
                bInclude = true;
            }
            if (bInclude)
            {
                vars.Add(new LLDataItem("EventReportedY", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventReportedY").InnerText, LlFieldType.Numeric));
                vars.Add(new LLDataItem("EventReportedN", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventReportedN").InnerText, LlFieldType.Numeric));
                vars.Add(new LLDataItem("FiltersEvents", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FiltersEvents").InnerText));

                vars.Add(new LLDataItem("AssessCompY", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AssessCompY").InnerText, LlFieldType.Numeric));
                vars.Add(new LLDataItem("AssessCompN", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AssessCompN").InnerText, LlFieldType.Numeric));
                vars.Add(new LLDataItem("AssessDate", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AssessDate").InnerText));

                vars.Add(new LLDataItem("CPEFilterNumber", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEFilterNumber").InnerText));
                vars.Add(new LLDataItem("CPEEventDate", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEEventDate").InnerText));
                vars.Add(new LLDataItem("CPEArrangedDate", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEArrangedDate").InnerText));
                vars.Add(new LLDataItem("CPESubmissionDate", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPESubmissionDate").InnerText));
                vars.Add(new LLDataItem("CPEIn60Y", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEIn60Y").InnerText, LlFieldType.Numeric));
                vars.Add(new LLDataItem("CPEIn60N", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEIn60N").InnerText, LlFieldType.Numeric));
                vars.Add(new LLDataItem("CPEIn120Y", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEIn120Y").InnerText, LlFieldType.Numeric));
                vars.Add(new LLDataItem("CPEIn120N", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CPEIn120N").InnerText, LlFieldType.Numeric));
            }
            else
            {
                // Empty values with the same names and types as the other branch, so a variable
                // set built either way has identical names.
                vars.Add(new LLDataItem("EventReportedY", "", LlFieldType.Numeric));
                vars.Add(new LLDataItem("EventReportedN", "", LlFieldType.Numeric));
                vars.Add(new LLDataItem("FiltersEvents", ""));

                vars.Add(new LLDataItem("AssessCompY", "", LlFieldType.Numeric));
                vars.Add(new LLDataItem("AssessCompN", "", LlFieldType.Numeric));
                vars.Add(new LLDataItem("AssessDate", ""));

                vars.Add(new LLDataItem("CPEFilterNumber", ""));
                vars.Add(new LLDataItem("CPEEventDate", ""));
                vars.Add(new LLDataItem("CPEArrangedDate", ""));
                vars.Add(new LLDataItem("CPESubmissionDate", ""));
                vars.Add(new LLDataItem("CPEIn60Y", "", LlFieldType.Numeric));
                vars.Add(new LLDataItem("CPEIn60N", "", LlFieldType.Numeric));
                vars.Add(new LLDataItem("CPEIn120Y", "", LlFieldType.Numeric));
                vars.Add(new LLDataItem("CPEIn120N", "", LlFieldType.Numeric));

            }

            return vars;
        }

        /// <summary>
        /// Returns one field row for Position: the Section at that index when Position is zero or
        /// more and an event flag is "1", otherwise a row of empty strings with the same names and
        /// types.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            var fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // The same event test as GetVariables; if the two differed, the variables and the rows
            // would disagree on whether follow-up data is shown.
            var bInclude = false;
            if (ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventA").InnerText.Equals("1") ||
                ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventB").InnerText.Equals("1") ||
                ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EventC").InnerText.Equals("1"))
            {
                bInclude = true;
            }

            if (Position >= 0 && bInclude)
            {
                // The descendant path here is "//CyvaRix/...". GetReportMap counts sections with
                // the relative path "CyvaRix/...", and the two must select the same nodes for the
                // positions to line up.
                XmlNodeList nodes = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                // With no sections the node is null, and an index at or past Count also yields
                // null from XmlNodeList, so either way the row is filled with empty values rather
                // than failing.
                XmlNode node = nodes.Count == 0 ? null : nodes[Position];
                
                // A Section lacking one of these five children makes SelectSingleNode return null
                // and InnerText throw; ConvertReport creates all five for every Section it adds.
                fields.Add(new LLDataItem("FilterNumber", node == null ? "" : node.SelectSingleNode("FilterNumber").InnerText));
                fields.Add(new LLDataItem("FilterEvent", node == null ? "" : node.SelectSingleNode("FilterEvent").InnerText));
                // Date is typed Date_YMD while Time stays plain text; GetExportData later
                // reformats Time and exports Date unchanged.
                fields.Add(new LLDataItem("Date", node == null ? "" : node.SelectSingleNode("Date").InnerText, LlFieldType.Date_YMD));
                fields.Add(new LLDataItem("Time", node == null ? "" : node.SelectSingleNode("Time").InnerText));
                fields.Add(new LLDataItem("Turbidity", node == null ? "" : node.SelectSingleNode("Turbidity").InnerText));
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
        /// Migrates values from an older record collection into the current ReportSource: each
        /// target node that exists receives the record paired with it by old name, and nodes whose
        /// record is absent keep their current text. Dates are rewritten in short date form and
        /// numbered section records become new Section elements. Whenever it completes it returns
        /// true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            var ret = true;
            XmlNode xNodes = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (xNodes != null)
            {
                var xNode = xNodes.SelectSingleNode("PageSizePercent");
                if (xNode != null && OldReportSource.ContainsName("tPercent"))
                {
                    // Copied as raw text with no check that it is a number.
                    xNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                xNode = xNodes.SelectSingleNode("PageXOffset");
                if (xNode != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                xNode = xNodes.SelectSingleNode("PageYOffset");
                if (xNode != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }
            xNodes = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (xNodes != null)
            {
                var xNode = xNodes.SelectSingleNode("PWSName");
                if (xNode != null && OldReportSource.ContainsName("tPWSName"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tPWSName").Value;
                }
                xNode = xNodes.SelectSingleNode("PWSIDNumber");
                if (xNode != null && OldReportSource.ContainsName("tPWSID"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }
                xNode = xNodes.SelectSingleNode("STUName");
                if (xNode != null && OldReportSource.ContainsName("tSTUName"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tSTUName").Value;
                }
                xNode = xNodes.SelectSingleNode("STUNumber");
                if (xNode != null && OldReportSource.ContainsName("tSTUID"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tSTUID").Value;
                }
                xNode = xNodes.SelectSingleNode("OperatorName");
                if (xNode != null && OldReportSource.ContainsName("tOperator"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                }
                xNode = xNodes.SelectSingleNode("CertNumber");
                if (xNode != null && OldReportSource.ContainsName("tCertNum"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }
            }

            xNodes = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (xNodes != null)
            {
                var xNode = xNodes.SelectSingleNode("Monitor");
                if (xNode != null && OldReportSource.ContainsName("nMonitor"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nMonitor").Value;
                }
                xNode = xNodes.SelectSingleNode("EquipOffline");
                if (xNode != null && OldReportSource.ContainsName("nEquipOffline"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nEquipOffline").Value;
                }
                xNode = xNodes.SelectSingleNode("EventA");
                if (xNode != null && OldReportSource.ContainsName("nFEventA"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nFEventA").Value;
                }
                xNode = xNodes.SelectSingleNode("EventB");
                if (xNode != null && OldReportSource.ContainsName("nFEventB"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nFEventB").Value;
                }
                xNode = xNodes.SelectSingleNode("EventC");
                if (xNode != null && OldReportSource.ContainsName("nFEventC"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nFEventC").Value;
                }
                xNode = xNodes.SelectSingleNode("EventReportedY");
                if (xNode != null && OldReportSource.ContainsName("nEventReportedY"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nEventReportedY").Value;
                }
                xNode = xNodes.SelectSingleNode("EventReportedN");
                if (xNode != null && OldReportSource.ContainsName("nEventReportedN"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nEventReportedN").Value;
                }
                xNode = xNodes.SelectSingleNode("FiltersEvents");
                if (xNode != null && OldReportSource.ContainsName("tFiltersEvents"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tFiltersEvents").Value;
                }
                xNode = xNodes.SelectSingleNode("AssessCompY");
                if (xNode != null && OldReportSource.ContainsName("nAssessCompY"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nAssessCompY").Value;
                }
                xNode = xNodes.SelectSingleNode("AssessCompN");
                if (xNode != null && OldReportSource.ContainsName("nAssessCompN"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nAssessCompN").Value;
                }
                xNode = xNodes.SelectSingleNode("AssessDate");
                if (xNode != null && OldReportSource.ContainsName("dAssessDate"))
                {
                    if (xNode != null && OldReportSource.ContainsName("dAssessDate"))
                    {
                        string strOldDate = OldReportSource.GetRecByName("dAssessDate").Value;
                        if (!string.IsNullOrEmpty(strOldDate))
                        {
                            // Parsed by the ToDateTime extension; a result equal to
                            // DateTime.MinValue leaves the node as it was, and any other value is
                            // stored in the current culture's short date form, which GetExportData
                            // later parses with DateTime.TryParse.
                            var dtOldDate = strOldDate.ToDateTime();
                            if (dtOldDate != default(DateTime) && dtOldDate != DateTime.MinValue)
                            {
                                xNode.InnerText = dtOldDate.ToShortDateString();
                            }
                        }
                    }
                }

                xNode = xNodes.SelectSingleNode("CPEFilterNumber");
                if (xNode != null && OldReportSource.ContainsName("tCPEfnum"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("tCPEfnum").Value;
                }
                // Same conversion as AssessDate: a non-empty old date is stored in short date form
                // unless it parses to DateTime.MinValue.
                xNode = xNodes.SelectSingleNode("CPEEventDate");
                if (xNode != null && OldReportSource.ContainsName("dCPEEDate"))
                {
                    string strOldDate = OldReportSource.GetRecByName("dCPEEDate").Value;
                    if (!string.IsNullOrEmpty(strOldDate))
                    {
                        var dtOldDate = strOldDate.ToDateTime();
                        if (dtOldDate != default(DateTime) && dtOldDate != DateTime.MinValue)
                        {
                            xNode.InnerText = dtOldDate.ToShortDateString();
                        }
                    }
                }
                xNode = xNodes.SelectSingleNode("CPEArrangedDate");
                if (xNode != null && OldReportSource.ContainsName("dCPEADate"))
                {
                    string strOldDate = OldReportSource.GetRecByName("dCPEADate").Value;
                    if (!string.IsNullOrEmpty(strOldDate))
                    {
                        var dtOldDate = strOldDate.ToDateTime();
                        if (dtOldDate != default(DateTime) && dtOldDate != DateTime.MinValue)
                        {
                            xNode.InnerText = dtOldDate.ToShortDateString();
                        }
                    }
                }

                xNode = xNodes.SelectSingleNode("CPESubmissionDate");
                if (xNode != null && OldReportSource.ContainsName("dCPESDate"))
                {
                    string strOldDate = OldReportSource.GetRecByName("dCPESDate").Value;
                    if (!string.IsNullOrEmpty(strOldDate))
                    {
                        var dtOldDate = strOldDate.ToDateTime();
                        if (dtOldDate != default(DateTime) && dtOldDate != DateTime.MinValue)
                        {
                            xNode.InnerText = dtOldDate.ToShortDateString();
                        }
                    }
                }
                xNode = xNodes.SelectSingleNode("CPEIn60Y");
                // Old and new names differ here: nArrIn60Y/N feed CPEIn60Y/N and nSubIn120Y/N feed
                // CPEIn120Y/N.
                if (xNode != null && OldReportSource.ContainsName("nArrIn60Y"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nArrIn60Y").Value;
                }
                xNode = xNodes.SelectSingleNode("CPEIn60N");
                if (xNode != null && OldReportSource.ContainsName("nArrIn60N"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nArrIn60N").Value;
                }
                xNode = xNodes.SelectSingleNode("CPEIn120Y");
                if (xNode != null && OldReportSource.ContainsName("nSubIn120Y"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nSubIn120Y").Value;
                }
                xNode = xNodes.SelectSingleNode("CPEIn120N");
                if (xNode != null && OldReportSource.ContainsName("nSubIn120N"))
                {
                    xNode.InnerText = OldReportSource.GetRecByName("nSubIn120N").Value;
                }
            }
            // New Section elements are appended after any already present; nothing is cleared
            // first, so converting into a source that already has sections adds to them.
            XmlNode SectionsNode = ReportSource.SelectSingleNode($"CyvaRix/Data/Sections");
            if (SectionsNode != null)
            {
                // The section count comes from tSections; text that is not an integer gives 0 and
                // no sections are added.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out int iSections);

                for (int i = 1; i <= iSections; i++)
                {
                    XmlNode newNode = ReportSource.CreateElement("Section");
                    var xNode = ReportSource.CreateElement("FilterNumber");
                    // Keys are numbered from 1 with three digits: section 7 reads tFilterNum.007,
                    // tFEvent.007, dEDate.007, tETime.007 and tMeasures.007, and becomes the
                    // seventh new Section.
                    var strKey = $"tFilterNum.{i:D3}";
                    if (xNode != null && OldReportSource.ContainsName(strKey))
                    {
                        xNode.InnerText = OldReportSource.GetRecByName(strKey).Value;
                    }
                    newNode.AppendChild(xNode);
                    xNode = ReportSource.CreateElement("FilterEvent");
                    strKey = $"tFEvent.{i:D3}";
                    if (xNode != null && OldReportSource.ContainsName(strKey))
                    {
                        xNode.InnerText = OldReportSource.GetRecByName(strKey).Value;
                    }
                    newNode.AppendChild(xNode);
                    xNode = ReportSource.CreateElement("Date");
                    strKey = $"dEDate.{i:D3}";
                    if (xNode != null && OldReportSource.ContainsName(strKey))
                    {
                        // Section dates and times are copied as stored, unlike the Reporting dates
                        // above, which are reformatted.
                        xNode.InnerText = OldReportSource.GetRecByName(strKey).Value;
                    }
                    newNode.AppendChild(xNode);

                    xNode = ReportSource.CreateElement("Time");
                    strKey = $"tETime.{i:D3}";
                    if (xNode != null && OldReportSource.ContainsName(strKey))
                    {
                        xNode.InnerText = OldReportSource.GetRecByName(strKey).Value;
                    }
                    newNode.AppendChild(xNode);
                    xNode = ReportSource.CreateElement("Turbidity");
                    strKey = $"tMeasures.{i:D3}";
                    if (xNode != null && OldReportSource.ContainsName(strKey))
                    {
                        xNode.InnerText = OldReportSource.GetRecByName(strKey).Value;
                    }
                    newNode.AppendChild(xNode);


                    // Each Section gets all five children, empty when its record is missing, which
                    // lets GetFields read every child without a null check.
                    SectionsNode.AppendChild(newNode);
                }
            }
            return ret;
        }

        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // One form, matching VerifyFormsCount, built from the map and ReportID.
            return new List<Form> { new frmVerifyChecks(Map, ReportID) };
        }

    }
}
