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
    /// Virginia DMR (rpt_va01), a list-style DMR: one Section per F:L:P with its row setup
    /// (header, QL type and value, parameter code) and its quantity units, plus the General
    /// Information and Reporting pages. Holds the settings those pages edit and the QL types
    /// and quantity units they offer.
    /// </summary>
    public class rptVirginiaDMR : baseReport
    {
        /// <summary> QLType stores the index; 0 is a parameter with no QL, any other makes its values below the QL read "&lt;QL". </summary>
        public static readonly string[] QLTypes = { "Non-QL Parameter", "QL Parameter" };
        /// <summary> The units offered for the quantity or loading columns. </summary>
        public static readonly string[] QuantityUnits = ReportingFormula.ReportDMRUnitsCombo;

        // The setup pages with their tooltips, in page order.
        private static readonly string[][] Pages = {
            new[] { "frmGeneralProperties", "General Properties" }, new[] { "frmGeneralInformation", "General Information" },
            new[] { "frmReporting", "Reporting" }, new[] { "frmRowSetup", "F:L:P Definition" }, new[] { "frmUnits1", "Units Column 1" } };

        public override string ReportState { get { return "VA"; } }
        public override string ReportDesc { get { return "Virginia DMR"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptVirginiaDMR.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.Virginia_DMR; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return true; } }
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        public rptVirginiaDMR() : base() { }
        public rptVirginiaDMR(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(), new frmGeneralInformation(), new frmReporting(), new frmRowSetup(), new frmUnits1() };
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
            properties.AppendChild(doc.CreateElement("Template")).InnerText = "rptVirginiaDMR.lst";

            XmlNode data = root.AppendChild(doc.CreateElement("Data"));
            XmlNode general = data.AppendChild(doc.CreateElement("GeneralProperties"));
            general.AppendChild(doc.CreateElement("PageSizePercent")).InnerText = "100";
            general.AppendChild(doc.CreateElement("PageXOffset")).InnerText = "0";
            general.AppendChild(doc.CreateElement("PageYOffset")).InnerText = "0";
            foreach (string name in new[] { "DefaultTextSample", "DefaultTextPermit", "DefaultTextUnits" })
                general.AppendChild(doc.CreateElement(name)).InnerText = "****";

            XmlNode info = data.AppendChild(doc.CreateElement("GeneralInformation"));
            foreach (string name in new[] { "FormTitle", "Name", "Address", "Facility", "Location", "PermitNumber", "PermitDate", "DischargeNumber", "RegionalOffice" })
                info.AppendChild(doc.CreateElement(name));
            info.AppendChild(doc.CreateElement("NoDischarge")).InnerText = "0";

            XmlNode reporting = data.AppendChild(doc.CreateElement("Reporting"));
            foreach (string name in new[] { "FlowDecimals", "BOD5Decimals" })
                reporting.AppendChild(doc.CreateElement(name)).InnerText = "0";
            reporting.AppendChild(doc.CreateElement("Months")).InnerText = "1";
            foreach (string name in new[] { "BOD5Facility", "BOD5Location", "BOD5Parameter", "OperatorName", "OperatorSignature", "CertificateNumber",
                                            "OfficerName", "OfficerSignature", "AreaCode", "Telephone" })
                reporting.AppendChild(doc.CreateElement(name));
            data.AppendChild(doc.CreateElement("Sections"));
            return doc;
        }

        /// <summary>
        /// A new Section: the F:L:P, its row setup, the less-than texts of its five value columns
        /// (which a QL type change resets) and its units, seeded from the default units text.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            if (ReportSource == null || FLPToCreate == null)
                return null;
            string defaultUnits = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties").SelectNodeTextOrReportError("DefaultTextUnits");
            XmlNode section = ReportSource.CreateElement("Section");
            section.AppendChild(ReportSource.CreateElement("FacName")).InnerText = FLPToCreate.FacName;
            section.AppendChild(ReportSource.CreateElement("LocName")).InnerText = FLPToCreate.LocName;
            section.AppendChild(ReportSource.CreateElement("ParName")).InnerText = FLPToCreate.ParName;
            section.AppendChild(ReportSource.CreateElement("Header"));
            section.AppendChild(ReportSource.CreateElement("QLType")).InnerText = "0";
            section.AppendChild(ReportSource.CreateElement("QLValue"));
            section.AppendChild(ReportSource.CreateElement("ParameterCode"));
            foreach (string column in new[] { "Loading1", "Loading2", "Concentration1", "Concentration2", "Concentration3" })
            {
                XmlNode node = section.AppendChild(ReportSource.CreateElement(column));
                node.AppendChild(ReportSource.CreateElement("LessThan"));
                node.AppendChild(ReportSource.CreateElement("LessThanText"));
            }
            XmlNode units = section.AppendChild(ReportSource.CreateElement("Units1"));
            units.AppendChild(ReportSource.CreateElement("Decimal")).InnerText = FLPToCreate.Decimal.ToString();
            units.AppendChild(ReportSource.CreateElement("UnitsSample")).InnerText = defaultUnits;
            units.AppendChild(ReportSource.CreateElement("UnitsPermit")).InnerText = defaultUnits;
            return section;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            DMRColumn.Design(this, WindowHandle);
        }

        // The five value columns (printed as C1..C5) and the reporting formula of each: quantity average
        // and maximum, concentration minimum, average and maximum.
        private static readonly string[][] Columns = { new[] { "Loading1", "Average" }, new[] { "Loading2", "Maximum" },
            new[] { "Concentration1", "Minimum" }, new[] { "Concentration2", "Average" }, new[] { "Concentration3", "Maximum" } };

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            return DMRColumn.Map(this, ReportDate, PrintDate);
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            foreach (string name in new[] { "DefaultTextSample", "DefaultTextPermit", "DefaultTextUnits" })
                variables.Add(new LLDataItem(name, ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/" + name)));
            foreach (string name in new[] { "FormTitle", "Name", "Address", "Facility", "Location", "PermitNumber", "PermitDate", "DischargeNumber", "RegionalOffice" })
                variables.Add(new LLDataItem(name, ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/" + name)));
            variables.Add(new LLDataItem("NoDischarge", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NoDischarge").Equals("1") ? "1" : "0", LlFieldType.Boolean));
            XmlNode reporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            foreach (string name in new[] { "Months", "OperatorName", "OperatorSignature", "CertificateNumber", "OfficerName", "OfficerSignature", "AreaCode", "Telephone" })
                variables.Add(new LLDataItem(name, reporting.SelectNodeTextOrReportError(name)));
            // The bypass/overflow BOD5: the month's total load in kg/day (from the flow at the same location).
            int decimals;
            int.TryParse(reporting.SelectNodeTextOrReportError("BOD5Decimals"), out decimals);
            variables.Add(new LLDataItem("BOD5", DMRColumn.Sample("Sum", "1", reporting.SelectNodeTextOrReportError("BOD5Facility"), reporting.SelectNodeTextOrReportError("BOD5Location"),
                reporting.SelectNodeTextOrReportError("BOD5Parameter"), ReportDate, reporting.SelectNodeTextOrReportError("Months"), String.Empty, decimals, String.Empty, String.Empty, String.Empty)));
            int numSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
            variables.Add(new LLDataItem("Sections", numSections == 0 ? "1" : numSections.ToString(), LlFieldType.Numeric));
            return variables;
        }

        /// <summary>
        /// The row of Section[Position]: its F:L:P, row setup and units, and the month's value of each column at
        /// the row's decimals. The quantity columns load the parameter in the quantity units (kg, g or lbs a day);
        /// a value under the column's less-than value (for a QL parameter, under the QL) prints its less-than text.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            Func<string, string> text = DMRColumn.Section(ReportSource, Position);
            string facName = text("FacName"), locName = text("LocName"), parName = text("ParName"), units = text("Units1/UnitsSample");
            string months = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/Months");
            string noData = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/DefaultTextSample");
            string calcType = units.EndsWith("KG/D") ? "1" : units.EndsWith("GRAMS/DAY") ? "2" : units.EndsWith("LBS/DY") ? "3" : String.Empty;
            int decimals;
            int.TryParse(text("Units1/Decimal"), out decimals);
            fields.Add(new LLDataItem("FacName", facName));
            fields.Add(new LLDataItem("LocName", locName));
            fields.Add(new LLDataItem("ParName", parName));
            fields.Add(new LLDataItem("Header", text("Header")));
            fields.Add(new LLDataItem("QLType", text("QLType")));
            fields.Add(new LLDataItem("QLValue", text("QLValue")));
            fields.Add(new LLDataItem("ParCode", text("ParameterCode")));
            fields.Add(new LLDataItem("Units1Sample", units));
            fields.Add(new LLDataItem("Units1Permit", text("Units1/UnitsPermit")));
            for (int i = 0; i < Columns.Length; i++)
            {
                string lessThan = text(Columns[i][0] + "/LessThan");
                if (lessThan == String.Empty && text("QLType") == "1")
                    lessThan = text("QLValue");
                fields.Add(new LLDataItem(String.Format("C{0}.Sample", i + 1), DMRColumn.Sample(Columns[i][1],
                    i < 2 ? calcType : String.Empty, facName, locName, parName, ReportDate, months, String.Empty, decimals, noData, lessThan, text(Columns[i][0] + "/LessThanText"))));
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
