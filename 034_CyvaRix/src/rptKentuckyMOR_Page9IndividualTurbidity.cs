/*
 * Defines the report for individual filter turbidity readings: it builds the initial XML source,
 * names its setup dialogs and their click regions on the navigation image, and turns the XML into
 * variables and fields for the reporting engine. GetNewReportSource lays out Properties,
 * GeneralProperties, GeneralInformation and an empty Sections element, whose names GetVariables,
 * GetFields and frmGeneralInformation read back. GetReportMap emits header values from
 * GetVariables and one field row per Section from GetFields, while DesignReport gives the designer
 * a single sample row. ConvertReport fills the XML from an older name-keyed record collection.
 * Every data method reads the inherited ReportSource, which must already hold this layout.
 */
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class rptKentuckyMOR_Page9IndividualTurbidity : baseReport
    {
        #region Constructors
        public rptKentuckyMOR_Page9IndividualTurbidity()
            : base()
        {
        }

        public rptKentuckyMOR_Page9IndividualTurbidity(bool InitListLabel)
            : base(InitListLabel)
        {
        }
        #endregion

        #region Override Properties

        /// <summary>
        /// Constant metadata; none of these getters depend on the report's data.
        /// </summary>
        public override string ReportState
        {
            get { return "KY"; }
        }
        public override string ReportDesc
        {
            get { return "Kentucky MOR Page 9 Individual Filter Turbidity"; }
        }
        public override string ReportGroup
        {
            get { return ""; }
        }
        /// <summary>
        /// Also written into Properties/Editor of every new source by GetNewReportSource.
        /// </summary>
        public override string ReportEditor
        {
            get { return "rptKentuckyMOR_Page9IndividualTurbidity.dll"; }
        }
        public override object ReportType
        {
            get { return ReportTypeWater.Kentucky_MOR_Page9IndividualTurbidity; }
        }
        /// <summary>
        /// Stored as text in Properties/ReleaseNumber of every new source, so a saved document
        /// records the value it was created with.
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
        public override bool RequiresVerifyRefresh
        {
            get { return true; }
        }
        /// <summary>
        /// Region coordinates in GetNavigationRegions are given on this 300 by 400 scale, shifted
        /// right by 50.
        /// </summary>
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
        /// <summary>
        /// Matches the single form returned by GetVerifyForms.
        /// </summary>
        public override int VerifyFormsCount
        {
            get { return 1; }
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Each dialog's type name is also a key in GetNavigationRegions and a case in GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>() { new frmGeneralProperties(), new frmGeneralInformation() };
        }
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Shifts every x coordinate by 50 while y is unchanged: the GeneralInformation box
            // spans x 63 to 338 and y 71 to 135, and the GeneralProperties box spans x 51 to 349
            // and y 1 to 399.
            int offset = 50;
            Dictionary<string, Rectangle[]> map;

            map = new Dictionary<string, Rectangle[]>();
            map.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(13 + offset, 71), new Point(288 + offset, 135)) });
            // This box covers the whole page, so it also contains the GeneralInformation box and a
            // point inside that box lies in both regions.
            map.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offset, 1), new Point(299 + offset, 399)) });

            return (map);
        }
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Any page name not matched below is returned unchanged as its own tooltip.
            string toolTip = PageName;

            switch (PageName)
            {
                case ("frmGeneralProperties"):
                    toolTip = "General Properties";
                    break;
                case ("frmGeneralInformation"):
                    toolTip = "frmGeneralInformation";
                    break;
            }

            return toolTip;
        }
        /// <summary>
        /// Builds the skeleton the other methods rely on: element names here must match the XPath
        /// strings in GetVariables, GetFields, ConvertReport and frmGeneralInformation, because
        /// UpdateData and ConvertReport write only into elements that already exist.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument report;
            XmlNode root;
            XmlNode properties;
            XmlNode node;
            XmlNode data;
            XmlNode genProp;
            XmlNode genInfo;
            XmlNode sections;

            report = new XmlDocument();
            root = report.CreateElement("CyvaRix");
            properties = report.CreateElement("Properties");
            node = report.CreateElement("ReportType");
            node.InnerText = ReportDesc;
            properties.AppendChild(node);
            node = report.CreateElement("ReleaseNumber");
            node.InnerText = ReleaseNum.ToString();
            properties.AppendChild(node);
            node = report.CreateElement("Editor");
            node.InnerText = ReportEditor;
            properties.AppendChild(node);
            node = report.CreateElement("Template");
            node.InnerText = "rptKentuckyMOR_Page9IndividualTurbidity.lst";
            properties.AppendChild(node);
            root.AppendChild(properties);
            data = report.CreateElement("Data");

            genProp = report.CreateElement("GeneralProperties");
            node = report.CreateElement("LessThanType");
            // Stored verbatim as a string; nothing in this class parses it.
            node.InnerText = "0x0FFF0F3F";
            genProp.AppendChild(node);
            node = report.CreateElement("PageSizePercent");
            node.InnerText = "100";
            genProp.AppendChild(node);
            node = report.CreateElement("PageXOffset");
            node.InnerText = "0";
            genProp.AppendChild(node);
            node = report.CreateElement("PageYOffset");
            node.InnerText = "0";
            genProp.AppendChild(node);
            data.AppendChild(genProp);

            genInfo = report.CreateElement("GeneralInformation");
            // The three identity values start empty, while page numbering defaults to page 9 of
            // 11.
            genInfo.AppendChild(report.CreateElement("PWSID"));
            genInfo.AppendChild(report.CreateElement("PlantID"));
            genInfo.AppendChild(report.CreateElement("PWSName"));
            node = report.CreateElement("NumPage");
            node.InnerText = "9";
            genInfo.AppendChild(node);
            node = report.CreateElement("NumPageOf");
            node.InnerText = "11";
            genInfo.AppendChild(node);
            data.AppendChild(genInfo);

            // Left empty here; with no Section children GetReportMap emits one blank row, and
            // ConvertReport appends converted sections into this element.
            sections = report.CreateElement("Sections");
            data.AppendChild(sections);

            root.AppendChild(data);
            report.AppendChild(root);

            return report;
        }
        /// <summary>
        /// Does nothing when ReportSource is null. The template path is the executable's folder,
        /// then a "lst" subfolder, then the name from GetTemplate().
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                string tmpLst;

                tmpLst = Path.Combine(
                    Path.Combine(
                        Path.GetDirectoryName(Application.ExecutablePath),
                        "lst"),
                    GetTemplate());

                if (File.Exists(tmpLst))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        LLDataItemCollection dataItemColl;

                        // Sample data for the designer: header variables span the first of the
                        // current month to today, and the single field row uses Position 0, which
                        // fills placeholders with today's date and "0" values instead of reading
                        // any Section.
                        dataItemColl = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(dataItemColl, LL);
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, tmpLst);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // The cursor is reset here as well as in the try block because this catch
                        // does not rethrow, so both paths must restore it.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also cancels the engine's print job; aborts, license
                        // violations and missing native entry points end without a message, and
                        // any other exception is shown with the template path written with forward
                        // slashes.
                        if (ex is LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is System.EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, tmpLst.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Runs on both success and failure to remove the side files the designer
                        // may leave beside the template; File.Delete does not throw when one of
                        // them is absent.
                        File.Delete(Path.ChangeExtension(tmpLst, ".~lst"));
                        File.Delete(Path.ChangeExtension(tmpLst, ".lsp"));
                        File.Delete(Path.ChangeExtension(tmpLst, ".lsv"));
                        File.Delete(Path.ChangeExtension(tmpLst, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a tab-separated timestamp and shown
                    // to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, tmpLst));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", tmpLst), "Cannot Print Report", null);
                }
            }
        }
        /// <summary>
        /// With a null ReportSource the returned map holds only the report name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap reportMap;

            reportMap = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // Both dates fall back when left at default(DateTime): the report date becomes the
                // first of the current month, and any other report date is moved to the first of
                // its own month, so the 17th becomes the 1st; the print date falls back to today.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    string tmpLst;

                    tmpLst = Path.Combine(
                    Path.Combine(
                        Path.GetDirectoryName(Application.ExecutablePath),
                        "lst"),
                    GetTemplate());

                    reportMap.SetLSTPath(tmpLst);

                    reportMap.AddVariables(GetVariables(ReportDate, PrintDate));

                    int count;

                    // Positions passed to GetFields are 1-based to match XPath indexing, so three
                    // Sections produce calls with 1, 2 and 3.
                    count = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;

                    if (count > 0)
                    {
                        for (int sectionIndex = 1; sectionIndex <= count; sectionIndex++)
                        {
                            reportMap.AddFieldsRow(GetFields(ReportDate, sectionIndex));
                        }
                    }
                    else
                    {
                        // With no sections a single blank row (-1) is added, so the map still
                        // holds one field row.
                        reportMap.AddFieldsRow(GetFields(ReportDate, -1));
                    }

                    reportMap.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the caller still receives the map with whatever was
                    // added before the failure.
                    ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page9IndividualTurbidity::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return reportMap;
        }
        /// <summary>
        /// Header values for the template. ReportDate is forced to day 1 of its month here too, so
        /// callers other than GetReportMap get the same normalization.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection collection;

            collection = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            DateTime dateNew = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // The first eight characters of the yyyyMMddHHmm text keep only yyyyMMdd, the format
            // declared by Date_yyyymmdd.
            collection.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(dateNew).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            collection.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            // The names given to LLDataItem are the template's variable names; the paths read the
            // same elements frmGeneralInformation edits.
            collection.Add(new LLDataItem("PWSID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSID")));
            collection.Add(new LLDataItem("PlantID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PlantID")));
            collection.Add(new LLDataItem("PWSName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSName")));
            collection.Add(new LLDataItem("NumPage", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/NumPage")));
            collection.Add(new LLDataItem("NumPageOf", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/NumPageOf")));

            return collection;
        }
        /// <summary>
        /// Every branch adds the same seven fields in the same order, so the template always sees a
        /// fixed field set: -1 gives a blank row, 0 gives placeholders with today's date, and a
        /// positive value reads that Section.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection collection;

            collection = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1) // Blank row
            {
                collection.Add(new LLDataItem("Date", "", LlFieldType.Date_yyyymmdd));
                collection.Add(new LLDataItem("DateState", "", LlFieldType.Date_yyyymmdd));
                collection.Add(new LLDataItem("FilterNumber", ""));
                collection.Add(new LLDataItem("Reading", ""));
                collection.Add(new LLDataItem("Reason", ""));
                collection.Add(new LLDataItem("TriggerLevel", ""));
                collection.Add(new LLDataItem("TimeState", ""));
            }
            else if (Position == 0)
            {
                collection.Add(new LLDataItem("Date", DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                collection.Add(new LLDataItem("DateState", DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                collection.Add(new LLDataItem("FilterNumber", "0"));
                collection.Add(new LLDataItem("Reading", "0"));
                collection.Add(new LLDataItem("Reason", "0"));
                collection.Add(new LLDataItem("TriggerLevel", "0"));
                collection.Add(new LLDataItem("TimeState", "0"));
            }
            else // Is a row with data
            {
                XmlNode tmpSection;

                // Position is used as an XPath index, which is 1-based, so Position 2 selects the
                // second Section. A Position below -1 also lands here, matches no Section and
                // yields a blank row.
                tmpSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + Position.ToString() + "]");

                if (tmpSection != null)
                {
                    DateTime date;

                    // Dates are parsed back with DateTime.TryParse under the current culture,
                    // matching the ToShortDateString text ConvertReport writes; empty or
                    // unparseable text gives an empty date rather than an error.
                    if (DateTime.TryParse(XmlNodeEx.SelectNodeTextOrReportError(tmpSection, "Date"), out date))
                    {
                        collection.Add(new LLDataItem("Date", DateTimeEx.ToYYYYMMDDHHMM(date).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                    }
                    else
                    {
                        collection.Add(new LLDataItem("Date", "", LlFieldType.Date_yyyymmdd));
                    }

                    if (DateTime.TryParse(XmlNodeEx.SelectNodeTextOrReportError(tmpSection, "DateState"), out date))
                    {
                        collection.Add(new LLDataItem("DateState", DateTimeEx.ToYYYYMMDDHHMM(date).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                    }
                    else
                    {
                        collection.Add(new LLDataItem("DateState", "", LlFieldType.Date_yyyymmdd));
                    }

                    // These five values pass through as raw text without any checking.
                    collection.Add(new LLDataItem("FilterNumber", XmlNodeEx.SelectNodeTextOrReportError(tmpSection, "FilterNumber")));
                    collection.Add(new LLDataItem("Reading", XmlNodeEx.SelectNodeTextOrReportError(tmpSection, "Reading")));
                    collection.Add(new LLDataItem("Reason", XmlNodeEx.SelectNodeTextOrReportError(tmpSection, "Reason")));
                    collection.Add(new LLDataItem("TriggerLevel", XmlNodeEx.SelectNodeTextOrReportError(tmpSection, "TriggerLevel")));
                    collection.Add(new LLDataItem("TimeState", XmlNodeEx.SelectNodeTextOrReportError(tmpSection, "TimeState")));
                }
                else // Should never get here, but just in case.
                {
                    collection.Add(new LLDataItem("Date", "", LlFieldType.Date_yyyymmdd));
                    collection.Add(new LLDataItem("DateState", "", LlFieldType.Date_yyyymmdd));
                    collection.Add(new LLDataItem("FilterNumber", ""));
                    collection.Add(new LLDataItem("Reading", ""));
                    collection.Add(new LLDataItem("Reason", ""));
                    collection.Add(new LLDataItem("TriggerLevel", ""));
                    collection.Add(new LLDataItem("TimeState", ""));
                }
            }

            return collection;
        }
        /// <summary>
        /// Fills the freshly built ReportSource from an older record collection keyed by name. A
        /// value is copied only when both the target element and the old record exist; otherwise
        /// the default from GetNewReportSource stays.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool success = true;
            XmlNode genProps;
            XmlNode genInfo;
            XmlNode child;

            genProps = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (genProps != null)
            {
                child = genProps.SelectSingleNode("LessThanType");
                if (child != null && OldReportSource.ContainsName("_LTType"))
                {
                    child.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                child = genProps.SelectSingleNode("PageSizePercent");
                if (child != null && OldReportSource.ContainsName("tPercent"))
                {
                    child.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                child = genProps.SelectSingleNode("PageXOffset");
                if (child != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    child.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                child = genProps.SelectSingleNode("PageYOffset");
                if (child != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    child.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            genInfo = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (genInfo != null)
            {
                child = genInfo.SelectSingleNode("PWSID");
                if (child != null && OldReportSource.ContainsName("tPWSID"))
                {
                    child.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }

                child = genInfo.SelectSingleNode("PlantID");
                if (child != null && OldReportSource.ContainsName("tPlantID"))
                {
                    child.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                }

                child = genInfo.SelectSingleNode("PWSName");
                if (child != null && OldReportSource.ContainsName("tPWSName"))
                {
                    child.InnerText = OldReportSource.GetRecByName("tPWSName").Value;
                }

                child = genInfo.SelectSingleNode("DisChlor");
                if (child != null && OldReportSource.ContainsName("nDisChlor"))
                {
                    child.InnerText = OldReportSource.GetRecByName("nDisChlor").Value;
                }

                child = genInfo.SelectSingleNode("CLComb");
                if (child != null && OldReportSource.ContainsName("_CLCombPar"))
                {
                    child.InnerText = OldReportSource.GetRecByName("_CLCombPar").Value;
                }

                child = genInfo.SelectSingleNode("CLFree");
                if (child != null && OldReportSource.ContainsName("_CLFreePar"))
                {
                    child.InnerText = OldReportSource.GetRecByName("_CLFreePar").Value;
                }

                child = genInfo.SelectSingleNode("NumPage");
                if (child != null && OldReportSource.ContainsName("tNumPage"))
                {
                    child.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }

                child = genInfo.SelectSingleNode("NumPageOf");
                if (child != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    child.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }
            }

            XmlNode sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

            if (sections != null)
            {
                int sectionCount = 0;
                string ltRecKey;

                // A non-numeric tSections value fails TryParse and leaves sectionCount at 0, so no
                // Section is added.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out sectionCount);

                // Old keys carry the 1-based index padded to three digits, so index 7 reads
                // tFilterNum.007, dDate.007 and so on. Each new Section is appended after any
                // Section already present.
                for (int index = 1; index <= sectionCount; index++)
                {
                    XmlNode section = ReportSource.CreateElement("Section");

                    // Every Section gets all seven elements, left empty when the old record is
                    // missing, so GetFields finds each name it looks up.
                    XmlNode axis = ReportSource.CreateElement("FilterNumber");
                    ltRecKey = string.Format("tFilterNum.{0:D3}", index);
                    if (axis != null && OldReportSource.ContainsName(ltRecKey))
                    {
                        axis.InnerText = OldReportSource.GetRecByName(ltRecKey).Value;
                    }
                    section.AppendChild(axis);

                    axis = ReportSource.CreateElement("Date");
                    ltRecKey = string.Format("dDate.{0:D3}", index);
                    if (axis != null && OldReportSource.ContainsName(ltRecKey))
                    {
                        // A conversion that yields default(DateTime) counts as no date and leaves
                        // the element empty; any other date is stored as a short date string in
                        // the current culture, which GetFields parses back.
                        DateTime convDate = StringEx.ToDateTime(OldReportSource.GetRecByName(ltRecKey).Value);

                        if (!convDate.Equals(default(DateTime)))
                        {
                            axis.InnerText = convDate.ToShortDateString();
                        }
                    }
                    section.AppendChild(axis);

                    axis = ReportSource.CreateElement("Reading");
                    ltRecKey = string.Format("tReading.{0:D3}", index);
                    if (axis != null && OldReportSource.ContainsName(ltRecKey))
                    {
                        axis.InnerText = OldReportSource.GetRecByName(ltRecKey).Value;
                    }
                    section.AppendChild(axis);

                    axis = ReportSource.CreateElement("TriggerLevel");
                    ltRecKey = string.Format("tTrigLevel.{0:D3}", index);
                    if (axis != null && OldReportSource.ContainsName(ltRecKey))
                    {
                        axis.InnerText = OldReportSource.GetRecByName(ltRecKey).Value;
                    }
                    section.AppendChild(axis);

                    axis = ReportSource.CreateElement("Reason");
                    ltRecKey = string.Format("tReason.{0:D3}", index);
                    if (axis != null && OldReportSource.ContainsName(ltRecKey))
                    {
                        axis.InnerText = OldReportSource.GetRecByName(ltRecKey).Value;
                    }
                    section.AppendChild(axis);

                    axis = ReportSource.CreateElement("DateState");
                    ltRecKey = string.Format("dDateState.{0:D3}", index);
                    if (axis != null && OldReportSource.ContainsName(ltRecKey))
                    {
                        DateTime convDate = StringEx.ToDateTime(OldReportSource.GetRecByName(ltRecKey).Value);

                        if (!convDate.Equals(default(DateTime)))
                        {
                            axis.InnerText = convDate.ToShortDateString();
                        }
                    }
                    section.AppendChild(axis);

                    axis = ReportSource.CreateElement("TimeState");
                    ltRecKey = string.Format("tTimeState.{0:D3}", index);
                    if (axis != null && OldReportSource.ContainsName(ltRecKey))
                    {
                        axis.InnerText = OldReportSource.GetRecByName(ltRecKey).Value;
                    }
                    section.AppendChild(axis);

                    sections.AppendChild(section);
                }
            }

            // Returns true once the conversion finishes.
            return success;
        }

        /// <summary>
        /// Builds one verify form from the same map and the inherited ReportID, consistent with
        /// VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>() { new frmVerifyExceedances(Map, base.ReportID) };
        }
        #endregion
    }
}
