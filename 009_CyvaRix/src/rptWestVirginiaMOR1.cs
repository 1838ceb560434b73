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
    /// West Virginia MOR page 1 (rpt_wv02): plant flow, chemicals used and filter backwash.
    /// Holds the settings its setup pages edit (GeneralProperties, GeneralInformation and
    /// Column1 to Column21) and the two template styles and the county list those pages offer.
    /// </summary>
    public class rptWestVirginiaMOR1 : baseReport
    {
        /// <summary> Template of each report style, in the order of frmGeneralProperties' styles (Rev 03, Rev 04). </summary>
        public static readonly List<string> Templates = new List<string> { "rptWestVirginiaMOR1.lst", "rptWestVirginiaMOR1_Rev04.lst" };

        /// <summary> The counties offered by frmGeneralInformation; County stores the index. </summary>
        public static readonly string[] Counties = {
            "Barbour", "Berkeley", "Boone", "Braxton", "Brooke", "Cabell", "Calhoun", "Clay", "Doddridge", "Fayette", "Gilmer",
            "Grant", "Greenbrier", "Hampshire", "Hancock", "Hardy", "Harrison", "Jackson", "Jefferson", "Kanawha", "Lewis",
            "Lincoln", "Logan", "Marion", "Marshall", "Mason", "McDowell", "Mercer", "Mineral", "Mingo", "Monongalia", "Monroe",
            "Morgan", "Nicholas", "Ohio", "Pendleton", "Pleasants", "Pocahontas", "Preston", "Putnam", "Raleigh", "Randolph",
            "Ritchie", "Roane", "Summers", "Taylor", "Tucker", "Tyler", "Upshur", "Wayne", "Webster", "Wetzel", "Wirt", "Wood", "Wyoming" };

        // The setup pages with their tooltips, in page order.
        private static readonly string[][] Pages = {
            new[] { "frmGeneralProperties", "General Properties" }, new[] { "frmGeneralInformation", "General Information" },
            new[] { "frmFlowOpTime", "Plant Operating Time" }, new[] { "frmFlowFiltWater", "Filtered Water" },
            new[] { "frmChemUsed1", "Chemicals Used 1" }, new[] { "frmChemUsed2", "Chemicals Used 2" },
            new[] { "frmChemUsed3", "Chemicals Used 3" }, new[] { "frmChemUsed4", "Chemicals Used 4" },
            new[] { "frmChemUsed5", "Chemicals Used 5" }, new[] { "frmChemUsed6", "Chemicals Used 6" },
            new[] { "frmChemUsedPreChlor", "Pre-Chlorination" }, new[] { "frmChemUsedPostChlor", "Post-Chlorination" },
            new[] { "frmFiltBackNumFilt", "Filters Backwashed" }, new[] { "frmFiltBackWashWater", "Backwash Water" } };

        public override string ReportState { get { return "WV"; } }
        public override string ReportDesc { get { return "West Virginia MOR Page 1"; } }
        public override string ReportGroup { get { return "West Virginia MOR"; } }
        public override string ReportEditor { get { return "rptWestVirginiaMOR1.dll"; } }
        public override object ReportType { get { return ReportTypeWater.WestVirginia_MOR_Page1; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        public rptWestVirginiaMOR1() : base() { }
        public rptWestVirginiaMOR1(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(), new frmGeneralInformation(), new frmFlowOpTime(), new frmFlowFiltWater(),
                new frmChemUsed1(), new frmChemUsed2(), new frmChemUsed3(), new frmChemUsed4(), new frmChemUsed5(), new frmChemUsed6(),
                new frmChemUsedPreChlor(), new frmChemUsedPostChlor(), new frmFiltBackNumFilt(), new frmFiltBackWashWater() };
        }

        /// <summary>
        /// General Properties covers the whole image; the other pages get a band each, top to
        /// bottom in page order, moved right by 50 like the sibling pages.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int offsetX = 50, band = 280 / (Pages.Length - 1);
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add(Pages[0][0], new[] { RectangleFromPoints(new Point(1 + offsetX, 1), new Point(399 + offsetX, 299)) });
            for (int i = 1; i < Pages.Length; i++)
                regions.Add(Pages[i][0], new[] { RectangleFromPoints(new Point(10 + offsetX, 10 + band * (i - 1)), new Point(390 + offsetX, 10 + band * i)) });
            return regions;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            foreach (string[] page in Pages)
                if (page[0] == PageName)
                    return page[1];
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
            properties.AppendChild(doc.CreateElement("Template")).InnerText = Templates[0];

            XmlNode data = root.AppendChild(doc.CreateElement("Data"));
            XmlNode general = data.AppendChild(doc.CreateElement("GeneralProperties"));
            general.AppendChild(doc.CreateElement("PageSizePercent")).InnerText = "100";
            general.AppendChild(doc.CreateElement("PageXOffset")).InnerText = "0";
            general.AppendChild(doc.CreateElement("PageYOffset")).InnerText = "0";

            XmlNode info = data.AppendChild(doc.CreateElement("GeneralInformation"));
            foreach (string name in new[] { "PWSIDNumber", "SystemName", "PhoneNumber", "County", "PageNumber", "PageOf", "SystemType", "MinReqPlantResidual",
                                            "DistCL2ResFacility", "DistCL2ResLocation", "DistCL2ResParameter", "PlantCL2ResFacility", "PlantCL2ResLocation", "PlantCL2ResParameter" })
                info.AppendChild(doc.CreateElement(name));
            info.AppendChild(doc.CreateElement("ChlorineDecimal")).InnerText = "0";

            // Columns 4 to 15 (the chemicals used) carry a header; the others only their F:L:P.
            for (int i = 1; i <= 21; i++)
            {
                XmlNode column = data.AppendChild(doc.CreateElement("Column" + i));
                column.AppendChild(doc.CreateElement("FacName"));
                column.AppendChild(doc.CreateElement("LocName"));
                column.AppendChild(doc.CreateElement("ParName"));
                if (i >= 4 && i <= 15)
                    column.AppendChild(doc.CreateElement("Header"));
            }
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

        /// <summary> No legacy records are known for this page; nothing is converted. </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return false;
        }
    }
}
