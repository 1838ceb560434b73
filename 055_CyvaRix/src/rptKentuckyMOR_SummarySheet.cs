using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;
using ZendeLia.SharedResources;

namespace CyvaRix
{
    /// <summary>
    /// Kentucky MOR summary sheet (rpt_ky14): links the page 7 (distribution) report of the same
    /// facility and keeps the water purchased and sold and the days sampled, which its verify page
    /// edits. Holds the settings its pages edit (GeneralProperties, GeneralInformation, Sections).
    /// </summary>
    public class rptKentuckyMOR_SummarySheet : baseReport
    {
        public override string ReportState { get { return "KY"; } }
        public override string ReportDesc { get { return "Kentucky MOR Summary Sheet"; } }
        public override string ReportGroup { get { return "Kentucky MOR"; } }
        public override string ReportEditor { get { return "rptKentuckyMOR_SummarySheet.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Kentucky_MOR_SummarySheet; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }
        public override int VerifyFormsCount { get { return 1; } }

        public rptKentuckyMOR_SummarySheet() : base() { }
        public rptKentuckyMOR_SummarySheet(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties() };
        }

        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form> { new frmVerifyNumDays(Map, ReportID) };
        }

        /// <summary> General Properties covers the whole image, moved right by 50 like the sibling pages. </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int offsetX = 50;
            return new Dictionary<string, Rectangle[]> { { "frmGeneralProperties", new[] { RectangleFromPoints(new Point(1 + offsetX, 1), new Point(299 + offsetX, 399)) } } };
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            return PageName == "frmGeneralProperties" ? "General Properties" : PageName;
        }

        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("CyvaRix"));
            XmlNode properties = root.AppendChild(doc.CreateElement("Properties"));
            properties.AppendChild(doc.CreateElement("ReportType")).InnerText = ReportDesc;
            properties.AppendChild(doc.CreateElement("ReleaseNumber")).InnerText = ReleaseNum.ToString();
            properties.AppendChild(doc.CreateElement("Editor")).InnerText = ReportEditor;
            properties.AppendChild(doc.CreateElement("Template")).InnerText = "rptKentuckyMOR_SummarySheet.lst";
            // frmGeneralProperties lists the page 7 reports of this facility.
            properties.AppendChild(doc.CreateElement("AssignedFacility")).InnerText = AssignedFacility;

            XmlNode data = root.AppendChild(doc.CreateElement("Data"));
            XmlNode general = data.AppendChild(doc.CreateElement("GeneralProperties"));
            general.AppendChild(doc.CreateElement("PageSizePercent")).InnerText = "100";
            general.AppendChild(doc.CreateElement("PageXOffset")).InnerText = "0";
            general.AppendChild(doc.CreateElement("PageYOffset")).InnerText = "0";
            general.AppendChild(doc.CreateElement("Page7ReportID"));
            general.AppendChild(doc.CreateElement("Page7ReportName"));
            general.AppendChild(doc.CreateElement("Page7ReportEditor"));

            XmlNode info = data.AppendChild(doc.CreateElement("GeneralInformation"));
            info.AppendChild(doc.CreateElement("NumDays"));
            info.AppendChild(doc.CreateElement("EachDay")).InnerText = "0";

            // frmVerifyNumDays writes one Section (PurchPWSID, PurchGal, SoldPWSID, SoldGal) per row.
            data.AppendChild(doc.CreateElement("Sections"));
            return doc;
        }

        // The linked page 7 report's map for the month being printed (null when none is linked).
        private ReportMap pg7Map = null;

        /// <summary> The verify page saves the days and the purchases and sales to the stored report. </summary>
        public override bool RequiresVerifyRefresh { get { return true; } }

        /// <summary>
        /// Builds the printable data map for the month of ReportDate (default: this month): the linked
        /// page 7 report's map is fetched first, then the variables and one field row per purchase or
        /// sale row. Any exception is logged and the map built so far is returned.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap result = new ReportMap(this.ReportName);
            if (ReportSource != null)
            {
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;
                try
                {
                    result.SetLSTPath(Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate()));
                    pg7Map = null;
                    string editor = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/Page7ReportEditor");
                    int id;
                    if (!String.IsNullOrEmpty(editor) && int.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/Page7ReportID"), out id))
                    {
                        using (baseReport r = baseReport.GetReportInstance(editor))
                        {
                            r.Init(id);
                            pg7Map = r.GetReportMap(ReportDate, PrintDate);
                        }
                    }
                    result.AddVariables(GetVariables(ReportDate, PrintDate));
                    for (int Index = 1; Index <= ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count; Index++)
                        result.AddFieldsRow(GetFields(ReportDate, Index));
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(String.Format("Error in rptKentuckyMOR_SummarySheet::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return result;
        }

        /// <summary>
        /// The days in operation (as verified; else the page 7 report's count of days with data), the
        /// samples-each-day box, the gallons purchased and sold, and the page 7 report's system IDs and
        /// monthly chlorine residual results (empty when no page 7 report is linked).
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            result.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(ReportDate)).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            string numDays = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumDays");
            result.Add(new LLDataItem("NumDays", String.IsNullOrEmpty(numDays) ? Page7Value("NumDays") : numDays));
            result.Add(new LLDataItem("EachDay", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/EachDay"), LlFieldType.Boolean));
            foreach (string name in new[] { "PurchGal", "SoldGal" })
            {
                TypedDataArray gallons = new TypedDataArray();
                foreach (XmlNode section in ReportSource.SelectNodes("CyvaRix/Data/Sections/Section/" + name))
                    if (!String.IsNullOrEmpty(section.InnerText))
                        gallons.Add(new TypedData(section.InnerText));
                TypedData total = gallons.Sum();
                result.Add(new LLDataItem(name + ".Total", total == null || total.IsBlank() ? String.Empty : total.ToString()));
            }
            foreach (string name in new[] { "PWSID", "PlantID", "MonFreeMin", "MonCombMin", "MonFreeCnt", "MonCombCnt", "MonFreeLT", "MonCombLT" })
                result.Add(new LLDataItem(name, Page7Value(name)));
            return result;
        }

        /// <summary> The purchase or sale row at Position (1-based; 0: placeholders for the designer). </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            XmlNode section = Position == 0 ? null : ReportSource.SelectNodes("CyvaRix/Data/Sections/Section")[Position - 1];
            foreach (string name in new[] { "PurchPWSID", "PurchGal", "SoldPWSID", "SoldGal" })
                result.Add(new LLDataItem(name, section == null ? "t" + name : section.SelectNodeTextOrReportError(name)));
            return result;
        }

        // A variable of the linked page 7 report's map, or empty.
        private string Page7Value(string Name)
        {
            LLDataItem item = pg7Map == null ? null : pg7Map.GetVariable(Name);
            return item == null ? String.Empty : item.Value;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource == null)
                return;
            string LSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
            if (!File.Exists(LSTPath))
            {
                ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LSTPath));
                ErrorHandler.Show(String.Format("Cannot find the template file: {0}", LSTPath), "Cannot Print Report");
                return;
            }
            try
            {
                AddVariablesToLL(GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today), LL);
                AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
                LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, LSTPath);
            }
            catch (Exception e)
            {
                if (e is LL_User_Aborted_Exception)
                    LL.Core.LlPrintAbort();
                if (!(e is LL_User_Aborted_Exception) && !(e is LL_LicenseViolation_Exception) && !(e is EntryPointNotFoundException))
                    ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LSTPath.Replace('\\', '/')), e);
            }
            finally
            {
                File.Delete(Path.ChangeExtension(LSTPath, ".~lst"));
                File.Delete(Path.ChangeExtension(LSTPath, ".lsp"));
                File.Delete(Path.ChangeExtension(LSTPath, ".lsv"));
                File.Delete(Path.ChangeExtension(LSTPath, ".ll"));
            }
        }

        /// <summary> No legacy records are known for this page; nothing is converted. </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return false;
        }
    }
}
