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
    /// Pennsylvania DMR (rpt_pa17), a list-style DMR: one Section per F:L:P with its row setup
    /// (header, PL&lt;MDL flag, parameter no-data code) and its units. Holds the settings those
    /// pages edit and the no-data codes the row setup offers.
    /// </summary>
    public class rptPennsylvaniaDMR : baseReport
    {
        /// <summary> The parameter no-data choices of frmRowSetup; each starts with the code it stores. </summary>
        public static readonly string[] ReportNODICodes = ReportingFormula.ReportNetDMRNODICodes;

        // The setup pages with their tooltips, in page order.
        private static readonly string[][] Pages = {
            new[] { "frmGeneralProperties", "General Properties" }, new[] { "frmRowSetup", "F:L:P Definition" }, new[] { "frmUnits1", "Units Column 1" } };

        public override string ReportState { get { return "PA"; } }
        public override string ReportDesc { get { return "Pennsylvania DMR"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptPennsylvaniaDMR.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.Pennsylvania_DMR; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return true; } }
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        public rptPennsylvaniaDMR() : base() { }
        public rptPennsylvaniaDMR(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(), new frmRowSetup(), new frmUnits1() };
        }

        /// <summary> General Properties covers the whole image; the section pages take columns side by side (x+50 like the siblings). </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int offsetX = 50, width = 380 / (Pages.Length - 1);
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add(Pages[0][0], new[] { RectangleFromPoints(new Point(1 + offsetX, 1), new Point(399 + offsetX, 299)) });
            for (int i = 1; i < Pages.Length; i++)
                regions.Add(Pages[i][0], new[] { RectangleFromPoints(new Point(10 + offsetX + width * (i - 1), 10), new Point(10 + offsetX + width * i, 290)) });
            return regions;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            return DMRColumn.ToolTip(Pages, PageName);
        }

        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("CyvaRix"));
            XmlNode properties = root.AppendChild(doc.CreateElement("Properties"));
            properties.AppendChild(doc.CreateElement("ReportType")).InnerText = ReportDesc;
            properties.AppendChild(doc.CreateElement("ReleaseNumber")).InnerText = ReleaseNum.ToString();
            properties.AppendChild(doc.CreateElement("Editor")).InnerText = ReportEditor;
            properties.AppendChild(doc.CreateElement("Template")).InnerText = "rptPennsylvaniaDMR.lst";

            XmlNode data = root.AppendChild(doc.CreateElement("Data"));
            XmlNode general = data.AppendChild(doc.CreateElement("GeneralProperties"));
            general.AppendChild(doc.CreateElement("PageSizePercent")).InnerText = "100";
            general.AppendChild(doc.CreateElement("PageXOffset")).InnerText = "0";
            general.AppendChild(doc.CreateElement("PageYOffset")).InnerText = "0";
            data.AppendChild(doc.CreateElement("Sections"));
            return doc;
        }

        /// <summary> A new Section: the F:L:P, its row setup and its units (decimals from the F:L:P). </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            if (ReportSource == null || FLPToCreate == null)
                return null;
            XmlNode section = ReportSource.CreateElement("Section");
            section.AppendChild(ReportSource.CreateElement("FacName")).InnerText = FLPToCreate.FacName;
            section.AppendChild(ReportSource.CreateElement("LocName")).InnerText = FLPToCreate.LocName;
            section.AppendChild(ReportSource.CreateElement("ParName")).InnerText = FLPToCreate.ParName;
            section.AppendChild(ReportSource.CreateElement("Header"));
            section.AppendChild(ReportSource.CreateElement("PLMDL")).InnerText = "0";
            section.AppendChild(ReportSource.CreateElement("ParameterNODICode"));
            XmlNode units = section.AppendChild(ReportSource.CreateElement("Units1"));
            units.AppendChild(ReportSource.CreateElement("Decimal")).InnerText = FLPToCreate.Decimal.ToString();
            units.AppendChild(ReportSource.CreateElement("UnitsSample"));
            units.AppendChild(ReportSource.CreateElement("UnitsPermit"));
            return section;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            DMRColumn.Design(this, WindowHandle);
        }

        // The month's values each row prints, by the reporting formula that computes them.
        private static readonly string[] Values = { "Average", "Maximum", "Minimum" };

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            return DMRColumn.Map(this, ReportDate, PrintDate);
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            int numSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
            variables.Add(new LLDataItem("Sections", numSections == 0 ? "1" : numSections.ToString(), LlFieldType.Numeric));
            return variables;
        }

        /// <summary>
        /// The row of Section[Position]: its F:L:P, row setup and units, and the month's average, maximum
        /// and minimum at the row's decimals; the row's NODI code stands where the month has no value.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            Func<string, string> text = DMRColumn.Section(ReportSource, Position);
            string facName = text("FacName"), locName = text("LocName"), parName = text("ParName"), nodi = text("ParameterNODICode");
            int decimals;
            int.TryParse(text("Units1/Decimal"), out decimals);
            fields.Add(new LLDataItem("FacName", facName));
            fields.Add(new LLDataItem("LocName", locName));
            fields.Add(new LLDataItem("ParName", parName));
            fields.Add(new LLDataItem("Header", text("Header")));
            fields.Add(new LLDataItem("PLMDL", text("PLMDL").Equals("1") ? "1" : "0", LlFieldType.Boolean));
            fields.Add(new LLDataItem("NODI", nodi));
            fields.Add(new LLDataItem("Units1Sample", text("Units1/UnitsSample")));
            fields.Add(new LLDataItem("Units1Permit", text("Units1/UnitsPermit")));
            foreach (string value in Values)
                fields.Add(new LLDataItem(value, DMRColumn.Sample(value, String.Empty, facName, locName, parName, ReportDate, "1", String.Empty, decimals, nodi, String.Empty, String.Empty)));
            return fields;
        }

        /// <summary> No legacy records are known for this report; nothing is converted. </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return false;
        }
    }
}
