using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// West Virginia turbidity report (rpt_wv05). Holds the settings its setup pages edit
    /// (GeneralProperties, GeneralInformation and the Reporting F:L:P with its filter type)
    /// and the county list frmGeneralInformation offers.
    /// </summary>
    public class rptWestVirginia_Turbidity : baseReport
    {
        /// <summary> The counties offered by frmGeneralInformation; County stores the index. </summary>
        public static readonly string[] Counties = {
            "Barbour", "Berkeley", "Boone", "Braxton", "Brooke", "Cabell", "Calhoun", "Clay", "Doddridge", "Fayette", "Gilmer",
            "Grant", "Greenbrier", "Hampshire", "Hancock", "Hardy", "Harrison", "Jackson", "Jefferson", "Kanawha", "Lewis",
            "Lincoln", "Logan", "Marion", "Marshall", "Mason", "McDowell", "Mercer", "Mineral", "Mingo", "Monongalia", "Monroe",
            "Morgan", "Nicholas", "Ohio", "Pendleton", "Pleasants", "Pocahontas", "Preston", "Putnam", "Raleigh", "Randolph",
            "Ritchie", "Roane", "Summers", "Taylor", "Tucker", "Tyler", "Upshur", "Wayne", "Webster", "Wetzel", "Wirt", "Wood", "Wyoming" };

        public override string ReportState { get { return "WV"; } }
        public override string ReportDesc { get { return "West Virginia Turbidity"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptWestVirginia_Turbidity.dll"; } }
        public override object ReportType { get { return ReportTypeWater.WestVirginia_Turbidity; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        public rptWestVirginia_Turbidity() : base() { }
        public rptWestVirginia_Turbidity(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(), new frmGeneralInformation(), new frmCol1() };
        }

        /// <summary> General Properties covers the whole image; General Information the top band, the turbidity column the rest (x+50 like the siblings). </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int offsetX = 50;
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add("frmGeneralProperties", new[] { RectangleFromPoints(new Point(1 + offsetX, 1), new Point(399 + offsetX, 299)) });
            regions.Add("frmGeneralInformation", new[] { RectangleFromPoints(new Point(10 + offsetX, 10), new Point(390 + offsetX, 80)) });
            regions.Add("frmCol1", new[] { RectangleFromPoints(new Point(10 + offsetX, 90), new Point(390 + offsetX, 290)) });
            return regions;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            switch (PageName)
            {
                case "frmGeneralProperties": return "General Properties";
                case "frmGeneralInformation": return "General Information";
                case "frmCol1": return "Turbidity";
            }
            return PageName;
        }

        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("CyvaRix"));
            XmlNode properties = root.AppendChild(doc.CreateElement("Properties"));
            properties.AppendChild(doc.CreateElement("ReportType")).InnerText = ReportDesc;
            properties.AppendChild(doc.CreateElement("ReleaseNumber")).InnerText = ReleaseNum.ToString();
            properties.AppendChild(doc.CreateElement("Editor")).InnerText = ReportEditor;
            properties.AppendChild(doc.CreateElement("Template")).InnerText = "rptWestVirginia_Turbidity.lst";

            XmlNode data = root.AppendChild(doc.CreateElement("Data"));
            XmlNode general = data.AppendChild(doc.CreateElement("GeneralProperties"));
            general.AppendChild(doc.CreateElement("PageSizePercent")).InnerText = "100";
            general.AppendChild(doc.CreateElement("PageXOffset")).InnerText = "0";
            general.AppendChild(doc.CreateElement("PageYOffset")).InnerText = "0";

            XmlNode info = data.AppendChild(doc.CreateElement("GeneralInformation"));
            info.AppendChild(doc.CreateElement("SystemType")).InnerText = "0";
            foreach (string name in new[] { "PWSIDNumber", "SystemName", "PhoneNumber" })
                info.AppendChild(doc.CreateElement(name));
            info.AppendChild(doc.CreateElement("County")).InnerText = "-1";
            foreach (string name in new[] { "Operator", "CertNumber", "DateExp", "CertClass" })
                info.AppendChild(doc.CreateElement(name));

            XmlNode reporting = data.AppendChild(doc.CreateElement("Reporting"));
            foreach (string name in new[] { "FacName", "LocName", "ParName" })
                reporting.AppendChild(doc.CreateElement(name));
            reporting.AppendChild(doc.CreateElement("FilterType")).InnerText = "0";
            return doc;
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

        /// <summary> No legacy records are known for this report; nothing is converted. </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return false;
        }
    }
}
