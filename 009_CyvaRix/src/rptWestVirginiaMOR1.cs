using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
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

        // Daily values of the month for Column1 to Column21, then the distribution and plant chlorine residuals.
        private TypedDataArray[] tdaArrays = new TypedDataArray[23];

        /// <summary>
        /// Builds the printable data map for the month of ReportDate (default: this month), one field
        /// row per day. Any exception is logged and the map built so far is returned.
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
                    LoadDataArrays(ReportDate);
                    result.AddVariables(GetVariables(ReportDate, PrintDate));
                    for (int Index = 1; Index <= DateTimeEx.LengthOfMonth(ReportDate); Index++)
                        result.AddFieldsRow(GetFields(ReportDate, Index));
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(String.Format("Error in rptWestVirginiaMOR1::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return result;
        }

        /// <summary>
        /// The General Information values, the chemical headers and each column's Total and Avg
        /// (Min and Avg for the two chlorine residuals, with the Chlorine Decimal of Rev 04).
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            result.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(ReportDate)).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            foreach (string name in new[] { "PWSIDNumber", "SystemName", "PhoneNumber", "PageNumber", "PageOf", "SystemType", "MinReqPlantResidual" })
                result.Add(new LLDataItem(name, ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/" + name)));
            int county;
            result.Add(new LLDataItem("County", int.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/County"), out county) && county >= 0 && county < Counties.Length ? Counties[county] : String.Empty));
            for (int Index = 4; Index <= 15; Index++)
                result.Add(new LLDataItem(String.Format("C{0}.Header", Index), ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Column{0}/Header", Index))));
            for (int Index = 1; Index <= 23; Index++)
            {
                if (Index <= 21)
                    result.Add(new LLDataItem(ColumnName(Index) + ".Total", Format(tdaArrays[Index - 1].Sum(), Index)));
                else
                    result.Add(new LLDataItem(ColumnName(Index) + ".Min", Format(tdaArrays[Index - 1].Min(), Index)));
                result.Add(new LLDataItem(ColumnName(Index) + ".Avg", Format(tdaArrays[Index - 1].Avg(), Index)));
            }
            return result;
        }

        /// <summary> The day's value of each column (Position 0: placeholders for the designer). </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            for (int Index = 1; Index <= 23; Index++)
                result.Add(new LLDataItem(ColumnName(Index) + ".Daily", Position == 0 ? "0" : Format(tdaArrays[Index - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position)), Index)));
            return result;
        }

        /// <summary>
        /// Reads the stored daily values of the month for each column's F:L:P and for the two chlorine
        /// residuals; an unset or invalid F:L:P gives an empty array.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            XmlNode info = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            for (int Index = 1; Index <= 23; Index++)
            {
                string FacName, LocName, ParName;
                if (Index <= 21)
                {
                    XmlNode column = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}", Index));
                    FacName = column.SelectNodeTextOrReportError("FacName");
                    LocName = column.SelectNodeTextOrReportError("LocName");
                    ParName = column.SelectNodeTextOrReportError("ParName");
                }
                else
                {
                    string prefix = Index == 22 ? "DistCL2Res" : "PlantCL2Res";
                    FacName = info.SelectNodeTextOrReportError(prefix + "Facility");
                    LocName = info.SelectNodeTextOrReportError(prefix + "Location");
                    ParName = info.SelectNodeTextOrReportError(prefix + "Parameter");
                }
                tdaArrays[Index - 1] = new TypedDataArray();
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    tdaArrays[Index - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
                }
            }
        }

        // Column1..21 print as C1..C21; the residuals as DistCL2Res and PlantCL2Res.
        private static string ColumnName(int Index)
        {
            return Index <= 21 ? "C" + Index : (Index == 22 ? "DistCL2Res" : "PlantCL2Res");
        }

        // A value as printed: blank when missing; the residuals with the Chlorine Decimal.
        private string Format(TypedData Value, int Index)
        {
            if (Value == null || Value.IsBlank())
                return String.Empty;
            int decimals;
            if (Index > 21 && int.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/ChlorineDecimal"), out decimals))
                Value.DecimalPlaces = decimals;
            return Value.ToString();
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
                LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));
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
