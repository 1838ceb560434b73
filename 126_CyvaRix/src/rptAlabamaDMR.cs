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
    /// Alabama DMR (rpt_al01), a list-style DMR: one Section per F:L:P with its row setup, two
    /// loading and three concentration columns, plus the Reporting and Comments pages. Holds
    /// the settings those pages edit and the non-numeric (no data) codes they offer.
    /// </summary>
    public class rptAlabamaDMR : baseReport
    {
        /// <summary> The no-data choices of the value columns; NonNumericCodes holds the code stored for each, at the same index. </summary>
        public static readonly string[] NonNumericDescriptions = ReportingFormula.ReportNetDMRNODICodes;
        public static readonly string[] NonNumericCodes = Array.ConvertAll(NonNumericDescriptions, d => d.Split(' ')[0]);

        // The setup pages with their tooltips, in page order.
        private static readonly string[][] Pages = {
            new[] { "frmGeneralProperties", "General Properties" }, new[] { "frmReporting", "Reporting" },
            new[] { "frmRowSetup", "F:L:P Definition" }, new[] { "frmLoading1", "Value Column 1" }, new[] { "frmLoading2", "Value Column 2" },
            new[] { "frmConcentration1", "Value Column 3" }, new[] { "frmConcentration2", "Value Column 4" },
            new[] { "frmConcentration3", "Value Column 5" }, new[] { "frmComments", "Comments" } };

        public override string ReportState { get { return "AL"; } }
        public override string ReportDesc { get { return "Alabama DMR"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptAlabamaDMR.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.Alabama_DMR; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return true; } }
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        public rptAlabamaDMR() : base() { }
        public rptAlabamaDMR(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(), new frmReporting(), new frmRowSetup(), new frmLoading1(), new frmLoading2(),
                new frmConcentration1(), new frmConcentration2(), new frmConcentration3(), new frmComments() };
        }

        /// <summary>
        /// General Properties covers the whole image; Reporting the top band, the section columns
        /// side by side below it, Comments the bottom band (x+50 like the siblings).
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int offsetX = 50, width = 380 / 6;
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add(Pages[0][0], new[] { RectangleFromPoints(new Point(1 + offsetX, 1), new Point(399 + offsetX, 299)) });
            regions.Add(Pages[1][0], new[] { RectangleFromPoints(new Point(10 + offsetX, 10), new Point(390 + offsetX, 60)) });
            for (int i = 2; i < Pages.Length - 1; i++)
                regions.Add(Pages[i][0], new[] { RectangleFromPoints(new Point(10 + offsetX + width * (i - 2), 70), new Point(10 + offsetX + width * (i - 1), 240)) });
            regions.Add(Pages[Pages.Length - 1][0], new[] { RectangleFromPoints(new Point(10 + offsetX, 250), new Point(390 + offsetX, 290)) });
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
            properties.AppendChild(doc.CreateElement("Template")).InnerText = "rptAlabamaDMR.lst";

            XmlNode data = root.AppendChild(doc.CreateElement("Data"));
            XmlNode general = data.AppendChild(doc.CreateElement("GeneralProperties"));
            general.AppendChild(doc.CreateElement("PageSizePercent")).InnerText = "100";
            general.AppendChild(doc.CreateElement("PageXOffset")).InnerText = "0";
            general.AppendChild(doc.CreateElement("PageYOffset")).InnerText = "0";

            XmlNode reporting = data.AppendChild(doc.CreateElement("Reporting"));
            reporting.AppendChild(doc.CreateElement("NoDischarge")).InnerText = "0";
            reporting.AppendChild(doc.CreateElement("Months")).InnerText = "1";
            foreach (string name in new[] { "NameTitleOfficer", "Signature", "AreaCode", "Telephone" })
                reporting.AppendChild(doc.CreateElement(name));

            data.AppendChild(doc.CreateElement("Sections"));
            data.AppendChild(doc.CreateElement("Comments")).AppendChild(doc.CreateElement("Comment"));
            return doc;
        }

        /// <summary> A new Section: the F:L:P, its row setup, and the five value columns, each empty. </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            if (ReportSource == null || FLPToCreate == null)
                return null;
            XmlNode section = ReportSource.CreateElement("Section");
            section.AppendChild(ReportSource.CreateElement("FacName")).InnerText = FLPToCreate.FacName;
            section.AppendChild(ReportSource.CreateElement("LocName")).InnerText = FLPToCreate.LocName;
            section.AppendChild(ReportSource.CreateElement("ParName")).InnerText = FLPToCreate.ParName;
            foreach (string name in new[] { "Header", "ParameterCode", "StageCode" })
                section.AppendChild(ReportSource.CreateElement(name));
            foreach (string column in new[] { "Loading1", "Loading2", "Concentration1", "Concentration2", "Concentration3" })
            {
                XmlNode node = section.AppendChild(ReportSource.CreateElement(column));
                node.AppendChild(ReportSource.CreateElement("Formula"));
                if (column.StartsWith("Loading"))
                    node.AppendChild(ReportSource.CreateElement("CalcType"));
                foreach (string name in new[] { "Permit", "PermitText", "NoDataText", "LessThan", "LessThanText", "NonNumericCode" })
                    node.AppendChild(ReportSource.CreateElement(name));
            }
            return section;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            DMRColumn.Design(this, WindowHandle);
        }

        // The Section nodes of the five value columns, printed as C1..C5.
        private static readonly string[] Columns = { "Loading1", "Loading2", "Concentration1", "Concentration2", "Concentration3" };

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            return DMRColumn.Map(this, ReportDate, PrintDate);
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            XmlNode reporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            variables.Add(new LLDataItem("NoDischarge", reporting.SelectNodeTextOrReportError("NoDischarge").Equals("1") ? "1" : "0", LlFieldType.Boolean));
            variables.Add(new LLDataItem("Months", reporting.SelectNodeTextOrReportError("Months")));
            variables.Add(new LLDataItem("NameTitle", reporting.SelectNodeTextOrReportError("NameTitleOfficer")));
            variables.Add(new LLDataItem("Signature", reporting.SelectNodeTextOrReportError("Signature")));
            variables.Add(new LLDataItem("PhoneArea", reporting.SelectNodeTextOrReportError("AreaCode")));
            variables.Add(new LLDataItem("Phone", reporting.SelectNodeTextOrReportError("Telephone")));
            variables.Add(new LLDataItem("Comment", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Comments/Comment")));
            int numSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
            variables.Add(new LLDataItem("Sections", numSections == 0 ? "1" : numSections.ToString(), LlFieldType.Numeric));
            return variables;
        }

        /// <summary> The row of Section[Position]: its F:L:P and row setup, and per value column the permit, the month's sample and the no-data code. </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            Func<string, string> text = DMRColumn.Section(ReportSource, Position);
            string facName = text("FacName"), locName = text("LocName"), parName = text("ParName");
            string months = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/Months");
            fields.Add(new LLDataItem("FacName", facName));
            fields.Add(new LLDataItem("LocName", locName));
            fields.Add(new LLDataItem("ParName", parName));
            fields.Add(new LLDataItem("Header", text("Header")));
            fields.Add(new LLDataItem("ParCode", text("ParameterCode")));
            fields.Add(new LLDataItem("StageCode", text("StageCode")));
            for (int i = 0; i < Columns.Length; i++)
            {
                string column = Columns[i] + "/", c = String.Format("C{0}.", i + 1);
                fields.Add(new LLDataItem(c + "Permit", text(column + "Permit")));
                fields.Add(new LLDataItem(c + "PermitText", text(column + "PermitText")));
                fields.Add(new LLDataItem(c + "Sample", DMRColumn.Sample(text(column + "Formula"),
                    i < 2 ? text(column + "CalcType") : String.Empty, facName, locName, parName, ReportDate, months, text(column + "Permit"), -1,
                    text(column + "NoDataText"), text(column + "LessThan"), text(column + "LessThanText"))));
                fields.Add(new LLDataItem(c + "NonNumericCode", text(column + "NonNumericCode")));
            }
            return fields;
        }

        /// <summary> No legacy records are known for this report; nothing is converted. </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return false;
        }
    }
}
