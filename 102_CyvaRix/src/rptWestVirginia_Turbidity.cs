using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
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

        // The month's daily turbidity of the Reporting F:L:P, one value a day (filled by LoadDataArray).
        private TypedDataArray tdaDaily = new TypedDataArray();

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap aReportMap = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // A MinValue report date means the current month; any other date is moved to the first of its month.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;
                try
                {
                    aReportMap.SetLSTPath(Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate()));
                    LoadDataArray(ReportDate);
                    aReportMap.AddVariables(GetVariables(ReportDate, PrintDate));
                    // One field row per calendar day.
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                        aReportMap.AddFieldsRow(GetFields(ReportDate, i));
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(String.Format("Error in rptWestVirginia_Turbidity::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return aReportMap;
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection llVariables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            llVariables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(ReportDate)).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            llVariables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            foreach (string name in new[] { "SystemType", "PWSIDNumber", "SystemName", "PhoneNumber", "County", "Operator", "CertNumber", "DateExp", "CertClass" })
                llVariables.Add(new LLDataItem(name == "DateExp" ? "ExpDate" : name, ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/" + name)));
            llVariables.Add(new LLDataItem("FilterType", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/FilterType")));
            // The month's average, highest and lowest daily turbidity; empty where there is no data.
            foreach (KeyValuePair<string, TypedData> total in new Dictionary<string, TypedData> { { "C1.Avg", tdaDaily.Avg() }, { "C1.Max", tdaDaily.Max() }, { "C1.Min", tdaDaily.Min() } })
                llVariables.Add(new LLDataItem(total.Key, total.Value == (TypedData)null || total.Value.IsBlank() ? string.Empty : total.Value.ToString()));
            return llVariables;
        }

        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Position 0 is the designer's schema row; 1..month length are the days.
            LLDataItemCollection llFields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            TypedData tdDaily = Position == 0 ? new TypedData(0.0) : tdaDaily.FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));
            llFields.Add(new LLDataItem("C1.Daily", tdDaily == (TypedData)null || tdDaily.IsBlank() ? string.Empty : tdDaily.ToString()));
            return llFields;
        }

        /// <summary> Reads the month's daily values of the Reporting F:L:P; an unset or unknown one leaves the array empty. </summary>
        public void LoadDataArray(DateTime ReportDate)
        {
            tdaDaily = new TypedDataArray();
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            string facName = node.SelectNodeTextOrReportError("FacName"), locName = node.SelectNodeTextOrReportError("LocName"), parName = node.SelectNodeTextOrReportError("ParName");
            if (dataLP.IsValidLP(facName, locName, parName))
            {
                dataFormula.Context c = new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
                c.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                tdaDaily = new TypedDataArray(dataData.Range.Daily, c);
            }
        }

        /// <summary> No legacy records are known for this report; nothing is converted. </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return false;
        }
    }
}
