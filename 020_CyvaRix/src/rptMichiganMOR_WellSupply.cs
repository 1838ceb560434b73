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
    /// Michigan MOR well supply (rpt_mi05): the well's meter readings, gallons pumped, power used
    /// and water levels, one column each. Holds the settings its setup pages edit
    /// (GeneralProperties, GeneralInformation and C1 to C7).
    /// </summary>
    public class rptMichiganMOR_WellSupply : baseReport
    {
        // The setup pages with their tooltips, in page order.
        private static readonly string[][] Pages = {
            new[] { "frmGeneralProperties", "General Properties" }, new[] { "frmGeneralInformation", "General Information" },
            new[] { "frmColumnGeneral1", "Meter Reading, Gallons" }, new[] { "frmColumnGeneral2", "Gallons Pumped" },
            new[] { "frmColumnGeneral3", "Electric Meter Reading" }, new[] { "frmColumnGeneral4", "KWH Used" },
            new[] { "frmColumnGeneral5", "Static Level" }, new[] { "frmColumnGeneral6", "Pumping Level" },
            new[] { "frmColumnGeneral7", "Draw Down" } };

        public override string ReportState { get { return "MI"; } }
        public override string ReportDesc { get { return "Michigan MOR Well Supply"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptMichiganMOR_WellSupply.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Michigan_MOR_WellSupply; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        public rptMichiganMOR_WellSupply() : base() { }
        public rptMichiganMOR_WellSupply(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(), new frmGeneralInformation(), new frmColumnGeneral1(), new frmColumnGeneral2(),
                new frmColumnGeneral3(), new frmColumnGeneral4(), new frmColumnGeneral5(), new frmColumnGeneral6(), new frmColumnGeneral7() };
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
            properties.AppendChild(doc.CreateElement("Template")).InnerText = "rptMichiganMOR_WellSupply.lst";

            XmlNode data = root.AppendChild(doc.CreateElement("Data"));
            XmlNode general = data.AppendChild(doc.CreateElement("GeneralProperties"));
            general.AppendChild(doc.CreateElement("PageSizePercent")).InnerText = "100";
            general.AppendChild(doc.CreateElement("PageXOffset")).InnerText = "0";
            general.AppendChild(doc.CreateElement("PageYOffset")).InnerText = "0";

            XmlNode info = data.AppendChild(doc.CreateElement("GeneralInformation"));
            foreach (string name in new[] { "WSSN", "WellNumber", "Remarks" })
                info.AppendChild(doc.CreateElement(name));

            // The readings columns (1, 2, 5, 6 and 7) also keep their x1/x10/x100 multiplier (ColType).
            for (int i = 1; i <= 7; i++)
            {
                XmlNode column = data.AppendChild(doc.CreateElement("C" + i));
                column.AppendChild(doc.CreateElement("FacName"));
                column.AppendChild(doc.CreateElement("LocName"));
                column.AppendChild(doc.CreateElement("ParName"));
                column.AppendChild(doc.CreateElement("Decimal")).InnerText = "0";
                if (i != 3 && i != 4)
                    column.AppendChild(doc.CreateElement("ColType")).InnerText = "0";
            }
            return doc;
        }

        // Daily values of the month for C1 to C7.
        private TypedDataArray[] tdaArrays = new TypedDataArray[7];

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
                    ErrorHandler.WriteError(String.Format("Error in rptMichiganMOR_WellSupply::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return result;
        }

        /// <summary>
        /// The General Information values and, per column, its ColType (reading multiplier, metered or
        /// estimated, feet or psi) and the month's Total, Avg and Max with the column's decimals.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            result.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(ReportDate)).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            foreach (string name in new[] { "WSSN", "WellNumber", "Remarks" })
                result.Add(new LLDataItem(name, ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/" + name)));
            for (int Index = 1; Index <= 7; Index++)
            {
                if (Index != 3 && Index != 4)
                    result.Add(new LLDataItem(String.Format("C{0}.ColType", Index), ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/ColType", Index))));
                result.Add(new LLDataItem(String.Format("C{0}.Total", Index), Format(tdaArrays[Index - 1].Sum(), Index)));
                result.Add(new LLDataItem(String.Format("C{0}.Avg", Index), Format(tdaArrays[Index - 1].Avg(), Index)));
                result.Add(new LLDataItem(String.Format("C{0}.Max", Index), Format(tdaArrays[Index - 1].Max(), Index)));
            }
            return result;
        }

        /// <summary> The day's value of each column (Position 0: placeholders for the designer). </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            for (int Index = 1; Index <= 7; Index++)
                result.Add(new LLDataItem(String.Format("C{0}.Daily", Index), Position == 0 ? "0" : Format(tdaArrays[Index - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position)), Index)));
            return result;
        }

        /// <summary>
        /// Reads the stored daily values of the month for each column's F:L:P; an unset or invalid
        /// F:L:P gives an empty array.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            for (int Index = 1; Index <= 7; Index++)
            {
                XmlNode column = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}", Index));
                string FacName = column.SelectNodeTextOrReportError("FacName"), LocName = column.SelectNodeTextOrReportError("LocName"), ParName = column.SelectNodeTextOrReportError("ParName");
                tdaArrays[Index - 1] = new TypedDataArray();
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    tdaArrays[Index - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
                }
            }
        }

        // A value as printed: blank when missing, else with the column's Decimal.
        private string Format(TypedData Value, int Index)
        {
            if (Value == null || Value.IsBlank())
                return String.Empty;
            int decimals;
            if (int.TryParse(ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Decimal", Index)), out decimals) && decimals >= 0)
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
