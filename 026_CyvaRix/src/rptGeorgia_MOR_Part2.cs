/*
 * Builds and fills a monthly List & Label report with nineteen data columns, each bound to a
 * FacName/LocName/ParName triple and a decimal count stored under CyvaRix/Data/Sections in the XML
 * report source. GetNewReportSource creates that XML skeleton, ConvertReport fills it from an
 * older record collection, and the setup dialogs, navigation regions and tooltips let the user
 * edit it. Before report data is produced, FetchData loads every column into the shared tda array
 * and reduces hourly readings to at most one value per day. Columns 14 to 17 follow column 13, so
 * they can pick the reading taken at the hour of that day's peak. GetVariables then derives
 * monthly average, count, maximum, minimum and sum for each column from tda, and GetFields emits
 * one row per day. DesignReport and GetReportMap both call FetchData, then GetVariables, then
 * GetFields, in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;
using static ZendeLia.dataFormula;

namespace CyvaRix
{
    /// <summary>
    /// Georgia MOR Part 2 report class. Each numbered column in the dialogs, navigation regions,
    /// tooltips and XML nodes maps to index column-1 in tda.
    /// </summary>
    public class rptGeorgia_MOR_Part2 : baseReport 
    {
        //public: constructors
        //
        public rptGeorgia_MOR_Part2() : base() { }

        /// <summary>
        /// Passes InitListLabel straight to the base constructor. The parameterless constructor
        /// leaves that choice to the base class.
        /// </summary>
        public rptGeorgia_MOR_Part2(bool InitListLabel) : base(InitListLabel) { }
        

        //public: overriden properties
        //
        public override string ReportState { get { return "GA"; } }
        /// <summary>
        /// ReportDesc becomes the ReportType node text in a new report source and is also part of
        /// the layout designer's window title.
        /// </summary>
        public override string ReportDesc { get { return "Georgia MOR Part 2"; } }
        public override string ReportGroup { get { return ""; } }
        /// <summary>
        /// Written into the Editor node of every new report source.
        /// </summary>
        public override string ReportEditor { get { return "rptGeorgia_MOR_Part2.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Georgia_MOR_Part2; } }
        /// <summary>
        /// Written as text into the ReleaseNumber node of a new report source.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }

        /// <summary>
        /// The coordinates in GetNavigationRegions are placed against this 400 by 300 navigation
        /// image.
        /// </summary>
        public override System.Drawing.Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override System.Drawing.Image NavImageResource { get { return Properties.Resources.NavImage; } }

        //TypedDataArray[19] for 19 columns
        private TypedDataArray[] tda = new TypedDataArray[19];

        //public: overriden methodss
        //
        public override List<object> GetSetupDialogs()
        {
            // Returns twenty-one dialogs: general properties, general information, then columns 1
            // through 19 in ascending order. Their class names match the keys used by
            // GetNavigationRegions and GetToolTip.
            List<object> forms = new List<object>();

            frmGeneralProperties propertiesForm = new frmGeneralProperties();
            forms.Add(propertiesForm);

            frmGeneralInformation infoform = new frmGeneralInformation();
            forms.Add(infoform);

            // There is one column dialog per Sections column. Adding a column means adding a
            // dialog here, a region, a tooltip case, a loop bound and a FetchData case together.
            frmColumn1 form = new frmColumn1();
            forms.Add(form);

            frmColumn2 form2 = new frmColumn2();
            forms.Add(form2);

            frmColumn3 form3 = new frmColumn3();
            forms.Add(form3);

            frmColumn4 form4 = new frmColumn4();
            forms.Add(form4);

            frmColumn5 form5 = new frmColumn5();
            forms.Add(form5);

            frmColumn6 form6 = new frmColumn6();
            forms.Add(form6);

            frmColumn7 form7 = new frmColumn7();
            forms.Add(form7);

            frmColumn8 form8 = new frmColumn8();
            forms.Add(form8);

            frmColumn9 form9 = new frmColumn9();
            forms.Add(form9);

            frmColumn10 form10 = new frmColumn10();
            forms.Add(form10);

            frmColumn11 form11 = new frmColumn11();
            forms.Add(form11);

            frmColumn12 form12 = new frmColumn12();
            forms.Add(form12);

            frmColumn13 form13 = new frmColumn13();
            forms.Add(form13);

            frmColumn14 form14 = new frmColumn14();
            forms.Add(form14);

            frmColumn15 form15 = new frmColumn15();
            forms.Add(form15);

            frmColumn16 form16 = new frmColumn16();
            forms.Add(form16);

            frmColumn17 form17 = new frmColumn17();
            forms.Add(form17);

            frmColumn18 form18 = new frmColumn18();
            forms.Add(form18);

            frmColumn19 form19 = new frmColumn19();
            forms.Add(form19);

            return forms;
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Fifty is added to every y coordinate below. Column 1, for example, spans (28, 114)
            // to (47, 277).
            int offset = 50;

            Dictionary<string, Rectangle[]> retval = new Dictionary<string, Rectangle[]>();
            // General information owns two rectangles, one band across the top and one across the
            // bottom.
            retval.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(15, 12 + offset), new Point(382, 33 + offset)),
                                                                 RectangleFromPoints(new Point(122, 258 + offset), new Point(308, 295 + offset)) });

            // Column strips are 18 or 19 pixels wide, and each strip's right edge equals the next
            // strip's left edge. Together they tile x from 28 to 382 over the same vertical band.
            retval.Add("frmColumn1", new Rectangle[] { RectangleFromPoints(new Point(28, 64 + offset), new Point(47, 227 + offset)) });
            retval.Add("frmColumn2", new Rectangle[] { RectangleFromPoints(new Point(47, 64 + offset), new Point(65, 227 + offset)) });
            retval.Add("frmColumn3", new Rectangle[] { RectangleFromPoints(new Point(65, 64 + offset), new Point(83, 227 + offset)) });
            retval.Add("frmColumn4", new Rectangle[] { RectangleFromPoints(new Point(83, 64 + offset), new Point(102, 227 + offset)) });
            retval.Add("frmColumn5", new Rectangle[] { RectangleFromPoints(new Point(102, 64 + offset), new Point(120, 227 + offset)) });
            retval.Add("frmColumn6", new Rectangle[] { RectangleFromPoints(new Point(120, 64 + offset), new Point(139, 227 + offset)) });
            retval.Add("frmColumn7", new Rectangle[] { RectangleFromPoints(new Point(139, 64 + offset), new Point(157, 227 + offset)) });
            retval.Add("frmColumn8", new Rectangle[] { RectangleFromPoints(new Point(157, 64 + offset), new Point(176, 227 + offset)) });
            retval.Add("frmColumn9", new Rectangle[] { RectangleFromPoints(new Point(176, 64 + offset), new Point(194, 227 + offset)) });
            retval.Add("frmColumn10", new Rectangle[] { RectangleFromPoints(new Point(194, 64 + offset), new Point(213, 227 + offset)) });
            retval.Add("frmColumn11", new Rectangle[] { RectangleFromPoints(new Point(213, 64 + offset), new Point(232, 227 + offset)) });
            retval.Add("frmColumn12", new Rectangle[] { RectangleFromPoints(new Point(232, 64 + offset), new Point(250, 227 + offset)) });
            retval.Add("frmColumn13", new Rectangle[] { RectangleFromPoints(new Point(250, 64 + offset), new Point(269, 227 + offset)) });
            retval.Add("frmColumn14", new Rectangle[] { RectangleFromPoints(new Point(269, 64 + offset), new Point(287, 227 + offset)) });
            retval.Add("frmColumn15", new Rectangle[] { RectangleFromPoints(new Point(287, 64 + offset), new Point(306, 227 + offset)) });
            retval.Add("frmColumn16", new Rectangle[] { RectangleFromPoints(new Point(306, 64 + offset), new Point(324, 227 + offset)) });
            retval.Add("frmColumn17", new Rectangle[] { RectangleFromPoints(new Point(324, 64 + offset), new Point(343, 227 + offset)) });
            retval.Add("frmColumn18", new Rectangle[] { RectangleFromPoints(new Point(343, 64 + offset), new Point(362, 227 + offset)) });
            retval.Add("frmColumn19", new Rectangle[] { RectangleFromPoints(new Point(362, 64 + offset), new Point(382, 227 + offset)) });

            // General properties covers almost the whole image, so it overlaps every other region
            // listed above.
            retval.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + offset), new Point(399, 299 + offset)) });

            return retval;
        }

        public override string GetToolTip(System.Xml.XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // The page name itself is the default text, so an unknown page returns its own name
            // with nothing added. colnum stays 0 for the two general pages, which stops the data
            // lookup below.
            string defMsg = PageName;
            int colnum = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    defMsg = "General Properties";
                    break;

                case "frmGeneralInformation":
                    defMsg = "General Information";
                    break;

                case "frmColumn1":
                    // Each column message is a group heading, a newline, the column title and a
                    // trailing newline. The column's data description is appended after that
                    // newline.
                    defMsg = "Combined Filtered Water Quality\npH\n";
                    colnum = 1;
                    break;

                case "frmColumn2":
                    defMsg = "Combined Filtered Water Quality\nMaximum Turbidity (NTU)\n";
                    colnum = 2;
                    break;

                case "frmColumn3":
                    defMsg = "Combined Filtered Water Quality\nMinimum Turbidity (NTU)\n";
                    colnum = 3;
                    break;

                case "frmColumn4":
                    defMsg = "Combined Filtered Water Quality\nAverage Turbidity (NTU)\n";
                    colnum = 4;
                    break;

                case "frmColumn5":
                    defMsg = "Combined Filtered Water Quality\nTotal Number of Turbidity Meas. Performed\n";
                    colnum = 5;
                    break;

                case "frmColumn6":
                    defMsg = "Combined Filtered Water Quality\nMinimum Daily % Particle Removal (%)\n";
                    colnum = 6;
                    break;

                case "frmColumn7":
                    defMsg = "Parameters at Entry Point to Distribution System\nFe (mg/L)\n";
                    colnum = 7;
                    break;

                case "frmColumn8":
                    defMsg = "Parameters at Entry Point to Distribution System\nMn (mg/L)\n";
                    colnum = 8;
                    break;

                case "frmColumn9":
                    defMsg = "Parameters at Entry Point to Distribution System\nFluoride (mg/L)\n";
                    colnum = 9;
                    break;

                case "frmColumn10":
                    defMsg = "Parameters at Entry Point to Distribution System\npH (Max.)\n";
                    colnum = 10;
                    break;

                case "frmColumn11":
                    defMsg = "Parameters at Entry Point to Distribution System\npH (Min.)\n";
                    colnum = 11;
                    break;

                case "frmColumn12":
                    defMsg = "Parameters at Entry Point to Distribution System\nChlorine Minimum Free Available (mg/L)\n";
                    colnum = 12;
                    break;

                case "frmColumn13":
                    defMsg = "Measurements at Peak Hourly Flow\nPeak Hourly Flow (PHF) (MGD)\n";
                    colnum = 13;
                    break;

                case "frmColumn14":
                    defMsg = "Measurements at Peak Hourly Flow\nChlorine Free Available at PHF (mg/L)\n";
                    colnum = 14;
                    break;

                case "frmColumn15":
                    defMsg = "Measurements at Peak Hourly Flow\nClearwell Volume at PHF (MG)\n";
                    colnum = 15;
                    break;

                case "frmColumn16":
                    defMsg = "Measurements at Peak Hourly Flow\nGiardia log Inactivation\n";
                    colnum = 16;
                    break;

                case "frmColumn17":
                    defMsg = "Measurements at Peak Hourly Flow\nVirus log Inactivation (if ozone or chloramine used)\n";
                    colnum = 17;
                    break;

                case "frmColumn18":
                    defMsg = "Parameters at Entry Point to Distribution System\nChlorite (mg/L) (if ClO2 used)\n";
                    colnum = 18;
                    break;

                case "frmColumn19":
                    defMsg = "Parameters at Entry Point to Distribution System\nChlorine Dioxide (mg/L) (if ClO2 used)\n";
                    colnum = 19;
                    break;

                default:
                    break;
            }

            // A data suffix is added only for the nineteen column pages when a source exists. For
            // example, "frmColumn9" sets colnum to 9 and reads C9.FacName, C9.LocName and
            // C9.ParName.
            if (ReportSource != null && colnum > 0)
            {

                XmlNode sectionNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (sectionNode != null)
                {

                    // The node names follow the C{n}.Field pattern that GetNewReportSource
                    // creates, and they are looked up relative to the Sections node.
                    XmlNode fn = sectionNode.SelectSingleNode(string.Format("C{0}.FacName", colnum));
                    XmlNode ln = sectionNode.SelectSingleNode(string.Format("C{0}.LocName", colnum));
                    XmlNode pn = sectionNode.SelectSingleNode(string.Format("C{0}.ParName", colnum));
                    if (fn != null && ln != null && pn != null)
                    {

                        // The three texts are combined through FLP's ToString. A result that is
                        // empty or whitespace-only is shown as "[blank]" instead.
                        string lp = new FLP(fn.InnerText, ln.InnerText, pn.InnerText).ToString();
                        defMsg += string.IsNullOrWhiteSpace(lp) ? "[blank]" : lp;
                    }
                    else
                    {
                        // If any of the three nodes is missing, the column is shown as "[blank]".
                        defMsg += "[blank]";
                    }
                }
                else
                {
                    // A source without a Sections node also gets "[blank]", but only for column
                    // pages.
                    defMsg += "[blank]";
                }
            }

            return defMsg;
        }

        public override XmlDocument GetNewReportSource()
        {
            // Layout produced: CyvaRix with Properties, plus Data containing GeneralProperties,
            // GeneralInformation and Sections. Every XPath in the other methods assumes this
            // shape.
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode rootNode = (XmlNode)xmlDoc.CreateElement("CyvaRix");

            XmlNode properties = xmlDoc.CreateElement("Properties");
            
            // One variable is reused to create the four Properties children in turn.
            XmlNode reportType = xmlDoc.CreateElement("ReportType");
            reportType.InnerText = ReportDesc;
            properties.AppendChild(reportType);
            
            reportType = xmlDoc.CreateElement("ReleaseNumber");
            reportType.InnerText = ReleaseNum.ToString();
            properties.AppendChild(reportType);
            
            reportType = xmlDoc.CreateElement("Editor");
            reportType.InnerText = ReportEditor;
            properties.AppendChild(reportType);
            
            reportType = xmlDoc.CreateElement("Template");
            reportType.InnerText = "rptGeorgia_MOR_Part2.lst";
            properties.AppendChild(reportType);
            
            rootNode.AppendChild(properties);


            XmlNode data = xmlDoc.CreateElement("Data");

            XmlNode generalProps = xmlDoc.CreateElement("GeneralProperties");

            XmlNode LTType = xmlDoc.CreateElement("LessThanType");
            // The LessThanType value is stored as literal text. ConvertReport may replace it with
            // the old _LTType record.
            LTType.InnerText = "0x0FFF0F3F";
            generalProps.AppendChild(LTType);
            XmlNode sizePercent = xmlDoc.CreateElement("PageSizePercent");
            // Page scaling starts at 100 percent with zero offsets. ConvertReport can overwrite
            // all three from tPercent, tOffsetX and tOffsetY.
            sizePercent.InnerText = "100";
            generalProps.AppendChild(sizePercent);
            XmlNode xoffset = xmlDoc.CreateElement("PageXOffset");
            xoffset.InnerText = "0";
            generalProps.AppendChild(xoffset);
            XmlNode yoffset = xmlDoc.CreateElement("PageYOffset");
            yoffset.InnerText = "0";
            generalProps.AppendChild(yoffset);
            data.AppendChild(generalProps);



            #region General Info Dialog

            XmlNode generalInfo = xmlDoc.CreateElement("GeneralInformation");
            
            // The six general-information nodes start empty. GetVariables reads each of them and
            // throws if any is missing.
            XmlNode systemNode = xmlDoc.CreateElement("SystemName");
            generalInfo.AppendChild(systemNode);
            XmlNode facilityNode = xmlDoc.CreateElement("FacilityName");
            generalInfo.AppendChild(facilityNode);
            XmlNode wsidNode = xmlDoc.CreateElement("WSID");
            generalInfo.AppendChild(wsidNode);
            // The element name "PlantIDNUmber" is the exact name GetVariables and ConvertReport
            // look up. All three places must keep the same spelling.
            XmlNode plantNode = xmlDoc.CreateElement("PlantIDNUmber");
            generalInfo.AppendChild(plantNode);
            XmlNode certClassNode = xmlDoc.CreateElement("CertClass");
            generalInfo.AppendChild(certClassNode);
            XmlNode certNumberNode = xmlDoc.CreateElement("CertNumber");
            generalInfo.AppendChild(certNumberNode);

            data.AppendChild(generalInfo);

            #endregion

            XmlNode sections = xmlDoc.CreateElement("Sections");

            // Creates four nodes per column, 76 in all, named C1.FacName to C19.Decimal. Decimal
            // starts at "0", so new columns format without decimal places.
            for (int i = 1; i <= 19; i++)
            {

                XmlNode cNode = xmlDoc.CreateElement(string.Format("C{0}.FacName", i));
                sections.AppendChild(cNode);

                cNode = xmlDoc.CreateElement(string.Format("C{0}.LocName", i));
                sections.AppendChild(cNode);

                cNode = xmlDoc.CreateElement(string.Format("C{0}.ParName", i));
                sections.AppendChild(cNode);

                cNode = xmlDoc.CreateElement(string.Format("C{0}.Decimal", i));
                cNode.InnerText = "0";
                sections.AppendChild(cNode);
            }

            data.AppendChild(sections);

            rootNode.AppendChild(data);

            xmlDoc.AppendChild(rootNode);

            return xmlDoc;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // With no report source loaded the method does nothing, and no designer is shown.
            if (ReportSource != null)
            {

                // The template path is the executable's folder plus "lst" plus GetTemplate().
                // GetReportMap builds the same path.
                string LSTTemplateFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                if (File.Exists(LSTTemplateFile))
                {

                    try
                    {
                        // The wait cursor is set before fetching data, because FetchData queries
                        // every valid column for a whole month.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer is fed data for the current month. FetchData must run first
                        // because GetVariables reads the tda arrays it fills.
                        this.FetchData(DateTimeEx.FirstOfMonth(DateTime.Today));

                        // Variables cover the first of the current month up to today, which is
                        // used as the print date.
                        LLDataItemCollection s_cDataVariables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(s_cDataVariables, this.LL);

                        // Position 0 asks GetFields for a sample row of zeros per column plus a
                        // Remarks field. It does not use tda.
                        LLDataItemCollection s_cDataFields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(s_cDataFields, this.LL);


                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, LSTTemplateFile);

                        // The cursor is restored on the success path here. The catch block repeats
                        // this because the finally block does not do it.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {

                        // The cursor is reset first so that an error dialog is not shown under a
                        // wait cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also tells the List & Label core to abort printing.
                        if (e is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }

                        //To prevent error message from user hitting ESC
                        if (!(e is LL_User_Aborted_Exception) &&
                            !(e is LL_LicenseViolation_Exception) &&
                            !(e is EntryPointNotFoundException))
                        {

                            // Only exceptions other than user abort, license violation and missing
                            // entry point reach the user. Backslashes in the path are shown as
                            // forward slashes.
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LSTTemplateFile.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // The finally block runs after success or failure and deletes four files
                        // that share the template's name but use other extensions.
                        File.Delete(Path.ChangeExtension(LSTTemplateFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(LSTTemplateFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(LSTTemplateFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(LSTTemplateFile, ".ll"));
                    }

                }
                else
                {
                    // A missing template is both written to the error log with a timestamp and
                    // shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LSTTemplateFile));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", LSTTemplateFile),
                                                    "Cannot Print Report",
                                                    null);
                }

            }

        }

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is named after base.ReportName. It is returned without variables or rows
            // when there is no report source.
            ReportMap rm = new ReportMap(base.ReportName);
            if (ReportSource != null)
            {
                // Any date is moved to the first of its month, and the default date means the
                // current month. For example, a date on the 17th becomes the 1st of that month. A
                // default PrintDate becomes today.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
                try
                {

                    string LSTTemplateFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    rm.SetLSTPath(LSTTemplateFile);

                    // Data is fetched for the chosen month before variables and rows are read.
                    // Both of those read the tda arrays that FetchData fills.
                    FetchData(ReportDate);

                    rm.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Adds one fields row per calendar day, so a 30-day month yields rows for
                    // positions 1 to 30. Each position is a valid day for the DateTime built in
                    // GetFields.
                    for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                    {

                        rm.AddFieldsRow(GetFields(ReportDate, day));
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions are only written to the error log. The caller still receives
                    // whatever variables and rows were added before the failure.
                    ErrorHandler.WriteError(string.Format("Error in rptGeorgia_MOR_Part1::GetReportMap() - {0}", ex.ToString()));
                }

            }

            return rm;
        }

        //public: public functions/data members
        //
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {

            // Produces eight header variables plus five per column, 103 in total. Column values
            // come from tda, so FetchData for the same month must have run first.
            LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // The first eight characters of the yyyyMMddHHmm text are the yyyyMMdd date, which
            // matches the Date_yyyyMMdd field type.
            collection.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            collection.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            
            // Each lookup reads InnerText directly, so a source missing any GeneralInformation
            // node throws here.
            collection.Add(new LLDataItem("SystemName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemName").InnerText));
            collection.Add(new LLDataItem("FacilityName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacilityName").InnerText));
            collection.Add(new LLDataItem("WSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/WSID").InnerText));
            collection.Add(new LLDataItem("PlantIDNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantIDNUmber").InnerText));
            collection.Add(new LLDataItem("CertClass", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertClass").InnerText));
            collection.Add(new LLDataItem("CertNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNumber").InnerText));

            for (int i = 1; i <= 19; i++)
            { //output should be C{0}.Avg C{0}.Cnt C{0}.Max C{0}.Min C{0}.Sum, so 95 variables

                string path = string.Format("CyvaRix/Data/Sections/C{0}.FacName", i);
                string fac = ReportSource.SelectSingleNode(path).InnerText;

                path = string.Format("CyvaRix/Data/Sections/C{0}.LocName", i);
                string loc = ReportSource.SelectSingleNode(path).InnerText;

                path = string.Format("CyvaRix/Data/Sections/C{0}.ParName", i);
                string par = ReportSource.SelectSingleNode(path).InnerText;

                // Columns whose triple fails IsValidLP produce placeholder variables, so all 95
                // column names exist for the template.
                if (dataLP.IsValidLP(fac, loc, par))
                {

                    path = string.Format("CyvaRix/Data/Sections/C{0}.Decimal", i);
                    string dec = ReportSource.SelectSingleNode(path).InnerText;
                    // A Decimal text that does not parse leaves decPlaces at 0.
                    int decPlaces = 0;
                    int.TryParse(dec, out decPlaces);

                    // The aggregates run over FetchData's per-day values, not raw readings. For an
                    // hourly column with readings on 3 days, Cnt is 3 and Max is the largest daily
                    // value. For column 5, Sum totals the daily measurement counts.
                    TypedData avg = tda[i - 1].Avg();
                    TypedData cnt = new TypedData(tda[i - 1].Count());
                    TypedData max = tda[i - 1].Max();
                    TypedData min = tda[i - 1].Min();
                    TypedData sum = tda[i - 1].Sum();

                    avg.DecimalPlaces = decPlaces;
                    // The count is always shown as a whole number, whatever the column's decimal
                    // setting.
                    cnt.DecimalPlaces = 0;
                    max.DecimalPlaces = decPlaces;
                    min.DecimalPlaces = decPlaces;
                    sum.DecimalPlaces = decPlaces;

                    collection.Add(new LLDataItem(string.Format("C{0}.Avg", i), avg.ToString()));
                    collection.Add(new LLDataItem(string.Format("C{0}.Cnt", i), cnt.ToString()));
                    collection.Add(new LLDataItem(string.Format("C{0}.Max", i), max.ToString()));
                    collection.Add(new LLDataItem(string.Format("C{0}.Min", i), min.ToString()));
                    collection.Add(new LLDataItem(string.Format("C{0}.Sum", i), sum.ToString()));
                }
                else
                {
                    // Unconfigured columns show blanks, but their count is "0" rather than empty.
                    collection.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
                    collection.Add(new LLDataItem(string.Format("C{0}.Cnt", i), "0"));
                    collection.Add(new LLDataItem(string.Format("C{0}.Max", i), string.Empty));
                    collection.Add(new LLDataItem(string.Format("C{0}.Min", i), string.Empty));
                    collection.Add(new LLDataItem(string.Format("C{0}.Sum", i), string.Empty));
                }
            }

            return collection;
        }

        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection collection = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // Position 0 is the designer's sample row. It does not depend on fetched data.
            if (Position == 0)
            {
                for (int i = 1; i <= 19; i++)
                {
                    // Each column gets a zero value formatted with that column's decimal places.
                    TypedData tmp = new TypedData(0d);

                    string path = string.Format("CyvaRix/Data/Sections/C{0}.Decimal", i);
                    string decString = ReportSource.SelectSingleNode(path).InnerText;
                    int decVal;
                    int.TryParse(decString, out decVal);
                    // A Decimal text that fails to parse yields 0 and is applied. A negative
                    // parsed value is skipped, and the TypedData keeps its own default.
                    if (decVal >= 0) tmp.DecimalPlaces = decVal;

                    collection.Add(new LLDataItem(string.Format("C{0}.Daily", i), tmp.ToString()));
                }

                // Remarks appears only in this sample row. Daily rows never add it.
                collection.Add(new LLDataItem("Remarks", "Comments"));
            }
            else
            {
                // Position is a day of the month here. A day past the month's end makes the
                // DateTime constructor throw ArgumentOutOfRangeException.
                DateTime curDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int iWhichData = 1; iWhichData <= 19; iWhichData++)
                {

                    string path = string.Format("CyvaRix/Data/Sections/C{0}.FacName", iWhichData);
                    string fac = ReportSource.SelectSingleNode(path).InnerText;

                    path = string.Format("CyvaRix/Data/Sections/C{0}.LocName", iWhichData);
                    string loc = ReportSource.SelectSingleNode(path).InnerText;

                    path = string.Format("CyvaRix/Data/Sections/C{0}.ParName", iWhichData);
                    string par = ReportSource.SelectSingleNode(path).InnerText;


                    // Unconfigured columns always give an empty daily value.
                    if (dataLP.IsValidLP(fac, loc, par))
                    {
                        // Takes the first tda entry whose day matches Position. For reduced hourly
                        // columns there is at most one such entry per day. A day with no entry
                        // gives an empty cell.
                        TypedData tmp = tda[iWhichData - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (tmp != null)
                        {

                            int decVal;
                            // Unlike GetVariables, this read goes through
                            // SelectNodeTextOrReportError. A non-numeric result falls back to zero
                            // decimal places.
                            if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/C{0}.Decimal", iWhichData)), out decVal))
                                decVal = 0;

                            tmp.DecimalPlaces = decVal;
                            // A value that reports IsBlank is output as an empty string instead of
                            // its formatted text.
                            collection.Add(new LLDataItem(string.Format("C{0}.Daily", iWhichData), tmp.IsBlank() ? string.Empty : tmp.ToString()));
                        }
                        else
                        {
                            collection.Add(new LLDataItem(string.Format("C{0}.Daily", iWhichData), string.Empty));
                        }
                    }
                    else
                    {
                        collection.Add(new LLDataItem(string.Format("C{0}.Daily", iWhichData), string.Empty));
                    }

                }
            }

            return collection;
        }

        /// <summary>
        /// Refills tda with one array per column, processing columns 1 to 19 in order. Hourly
        /// triples are reduced to per-day values by column-specific rules, and other valid triples
        /// load the daily range directly. Every slot receives an array, possibly empty, so
        /// GetVariables and GetFields never find a null in a column they read.
        /// </summary>
        private void FetchData(DateTime ReportDate)
        { //one statement for each column

            // par13Exists records that column 13 has a valid triple. par13isExtra records that
            // column 13 took the hourly path. Because the loop ascends, both are settled before
            // columns 14 to 17 are read.
            Boolean par13Exists = false;
            Boolean par13isExtra = false;

            for (int i = 1; i <= 19; i++)
            {
                string path = string.Format("CyvaRix/Data/Sections/C{0}.FacName", i);
                string fac = ReportSource.SelectSingleNode(path).InnerText;

                path = string.Format("CyvaRix/Data/Sections/C{0}.LocName", i);
                string loc = ReportSource.SelectSingleNode(path).InnerText;

                path = string.Format("CyvaRix/Data/Sections/C{0}.ParName", i);
                string par = ReportSource.SelectSingleNode(path).InnerText;

                if (dataLP.IsValidLP(fac, loc, par))
                {

                    #region check for col13 existence and valid or special case flag
                    if (i == 13)
                    {
                        par13Exists = true;
                    }
                    #endregion

                    #region Set the SQL and fetch the clean, hourly data set, compressed to daily
                    // Hourly triples are loaded for the whole month and then reduced according to
                    // the column number.
                    if (dataLP.IsHourlyLP(fac, loc, par))
                    {
                        Context cntxt = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.None);
                        // PriorTo is the day after the month's last day. For a 31-day month it is
                        // the 1st of the following month, which bounds the query to the report
                        // month.
                        cntxt.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        TypedDataArray tda_tmp = new TypedDataArray(dataData.Range.MonthHourly, cntxt, false, false);

                        // A new array is created for each fetch so that values from an earlier
                        // month are never kept.
                        tda[i - 1] = new TypedDataArray();

                        //Need to handle Peak Hourly flow
                        switch (i)
                        {
                            // These columns store the daily average of that day's hourly readings.
                            case 1: //pH handling
                            case 4: //Average Turbidity
                            case 7: //Fe
                            case 8: //Mn
                            case 9: //Fluoride
                            case 18:
                            case 19:
                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    // Days with no readings get no entry, and GetFields later
                                    // shows them blank.
                                    if (tda_tmp.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                    {
                                        TypedDataArray curData = new TypedDataArray();
                                        curData.AddRange(tda_tmp.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                                        TypedData td = new TypedData(curData.Avg());
                                        // Each daily value is stamped with the hourly-date form of
                                        // the first reading of that day.
                                        td.Source.DateTime = DateTimeEx.DateHourly(curData[0].Source.DateTime);
                                        tda[i - 1].Add(td);
                                    }
                                }
                                break;

                            // Column 5 stores how many readings exist for each day. For example,
                            // 24 hourly readings on a day give the value 24.
                            case 5: //Total # turbidity meas. performed
                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    if (tda_tmp.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                    {
                                        TypedDataArray curData = new TypedDataArray();
                                        curData.AddRange(tda_tmp.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                                        TypedData td = new TypedData(curData.Count());
                                        td.Source.DateTime = DateTimeEx.DateHourly(curData[0].Source.DateTime);
                                        tda[i - 1].Add(td);
                                    }
                                }
                                break;

                            // Maximum turbidity and maximum pH store each day's largest reading.
                            case 2: //Max Turbidity
                            case 10: //Max pH
                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    if (tda_tmp.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                    {
                                        TypedDataArray curData = new TypedDataArray();
                                        curData.AddRange(tda_tmp.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                                        TypedData td = new TypedData(curData.Max());
                                        td.Source.DateTime = DateTimeEx.DateHourly(curData[0].Source.DateTime);
                                        tda[i - 1].Add(td);
                                    }
                                }
                                break;

                            // These columns store each day's smallest reading. Unlike the average
                            // and count cases, the stamp comes from the time of the value Min
                            // returned, not from the first reading.
                            case 3: //Min Turbidity
                            case 6: //Min Daily Particle Removal
                            case 11: //min pH
                            case 12: //Min Chlorine Free Available
                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    if (tda_tmp.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                    {
                                        TypedDataArray curData = new TypedDataArray();
                                        curData.AddRange(tda_tmp.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                                        TypedData td = new TypedData(curData.Min());
                                        td.Source.DateTime = DateTimeEx.DateHourly(td.Source.DateTime);
                                        tda[i - 1].Add(td);
                                    }
                                }
                                break;

                            // Column 13 stores each day's largest reading and sets par13isExtra.
                            // Columns 14 to 17 depend on that flag.
                            case 13: //Peak hourly flow (PHF)
                                par13isExtra = true;

                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    if (tda_tmp.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                    {
                                        TypedDataArray curData = new TypedDataArray();
                                        curData.AddRange(tda_tmp.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                                        TypedData td = new TypedData(curData.Max());
                                        // The peak is stamped with DateTimeHourly of its own time.
                                        // Columns 14 to 17 compare against this stamp.
                                        td.Source.DateTime = DateTimeEx.DateTimeHourly(td.Source.DateTime);
                                        tda[i - 1].Add(td);
                                    }
                                }
                                break;

                            case 14: //Chlorine free available at PHF
                            case 15: //Clearwell Volume at PHF
                            case 16: //Giardia log inacivation
                            case 17: //Virus log inactivation
                                // Columns 14 to 17 depend on column 13. Without a valid column 13
                                // they stay empty, whatever their own data.
                                if (par13Exists)
                                {
                                    if (par13isExtra)
                                    {
                                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                        {
                                            if (tda_tmp.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                            {
                                                TypedDataArray curData = new TypedDataArray();
                                                curData.AddRange(tda_tmp.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                                                // Finds column 13's peak entry for this day in
                                                // tda[12], which the ascending loop has already
                                                // filled.
                                                TypedData col13tda = tda[12].FirstOrDefault(x => x.Source.DateTime.Day == day);

                                                //find time for peak hourly and add that time as value to tda
                                                TypedData td = col13tda == null ? null : curData.FirstOrDefault(x => x.Source.DateTime == col13tda.Source.DateTime);

                                                if (td != null)
                                                {
                                                    // The matched reading itself is stamped with
                                                    // DateTimeHourly and stored, not an average.
                                                    td.Source.DateTime = DateTimeEx.DateTimeHourly(td.Source.DateTime);
                                                    tda[i - 1].Add(td);
                                                }
                                            }
                                        }
                                    }

                                    else if (par13Exists && !par13isExtra)
                                    {
                                        // When column 13 is valid but not hourly, these columns
                                        // fall back to daily averages, like columns 1 and 4.
                                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                        {
                                            if (tda_tmp.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                            {
                                                TypedDataArray curData = new TypedDataArray();
                                                curData.AddRange(tda_tmp.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                                                //average the data to make it consistant with other data points
                                                TypedData td = new TypedData(curData.Avg());
                                                td.Source.DateTime = DateTimeEx.DateHourly(curData[0].Source.DateTime);
                                                tda[i - 1].Add(td);
                                            }
                                        }
                                    }
                                }
                                else
                                { //if no col13 data, create empty tda
                                    // Without a valid column 13, the column gets an empty array.
                                    TypedDataArray curData = new TypedDataArray();
                                    tda[i - 1] = curData;
                                }
                                break;
                        }
                    }
                    #endregion

                    #region Set the SQL and fetch the clean, daily data set
                    else
                    {
                        // Non-hourly triples load the daily range. Columns 14 to 17 still follow
                        // the state of column 13.
                        switch (i)
                        {
                            case 14: //Chlorine free available at PHF
                            case 15: //Clearwell Volume at PHF
                            case 16: //Giardia log inacivation
                            case 17: //Virus log inactivation
                                if (par13Exists)
                                {
                                    // When column 13 is hourly but this column is not, no
                                    // peak-time match is attempted and the column stays empty.
                                    if (par13isExtra)
                                    {
                                        TypedDataArray curData = new TypedDataArray();
                                        tda[i - 1] = curData;
                                    }
                                    else if (par13Exists && !par13isExtra)
                                    {
                                        // When column 13 is daily, this column loads its own daily
                                        // data for the month, with the same PriorTo bound as
                                        // above.
                                        Context cntxt = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.None);
                                        cntxt.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                                        tda[i - 1] = new TypedDataArray(dataData.Range.Daily, cntxt, false, false);
                                    }
                                }
                                else
                                { //if no col13 data, create empty tda
                                    TypedDataArray curData = new TypedDataArray();
                                    tda[i - 1] = curData;
                                }
                                break;

                            default:
                                // All other daily columns load the daily range for the month
                                // unchanged.
                                Context cntxt2 = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.None);
                                cntxt2.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                                tda[i - 1] = new TypedDataArray(dataData.Range.Daily, cntxt2, false, false);
                                break;
                        }
                    }
                    #endregion
                }
                else
                { //set empty tda
                    // Invalid triples get an empty array rather than null, so later aggregation
                    // and lookups still have something to read.
                    TypedDataArray curData = new TypedDataArray();
                    tda[i - 1] = curData;
                }
            }
        }

        /// <summary>
        /// Copies values from an older record collection into an already-built report source and
        /// always returns true. Each target node is written only if it exists. Each source record
        /// is used only if present, otherwise the existing text stays.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool retval = true;

            // ReportSource is dereferenced without a null check, so a source must be loaded before
            // conversion.
            XmlNode genNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            
            if (genNode != null)
            {
                XmlNode ltNode = genNode.SelectSingleNode("LessThanType");
                if (ltNode != null)
                {
                    // The old _LTType value replaces LessThanType only when that record exists.
                    if (OldReportSource.ContainsName("_LTType")) ltNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                XmlNode temp = genNode.SelectSingleNode("PageSizePercent");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tPercent")) temp.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                temp = genNode.SelectSingleNode("PageXOffset");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tOffsetX")) temp.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                temp = genNode.SelectSingleNode("PageYOffset");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tOffsetY")) temp.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            // Six general-information nodes are mapped from old records named tSystemName,
            // tFacility, tWSID, tPlantNum, tCertClass and tCertNum.
            XmlNode genInfo = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (genInfo != null)
            {
                XmlNode temp = genInfo.SelectSingleNode("SystemName");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tSystemName")) temp.InnerText = OldReportSource.GetRecByName("tSystemName").Value;
                }

                temp = genInfo.SelectSingleNode("FacilityName");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tFacility")) temp.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }

                temp = genInfo.SelectSingleNode("WSID");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tWSID")) temp.InnerText = OldReportSource.GetRecByName("tWSID").Value;
                }

                temp = genInfo.SelectSingleNode("PlantIDNUmber");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tPlantNum")) temp.InnerText = OldReportSource.GetRecByName("tPlantNum").Value;
                }

                temp = genInfo.SelectSingleNode("CertClass");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tCertClass")) temp.InnerText = OldReportSource.GetRecByName("tCertClass").Value;
                }

                temp = genInfo.SelectSingleNode("CertNumber");
                if (temp != null)
                {
                    if (OldReportSource.ContainsName("tCertNum")) temp.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }
            }

            for (int i = 1; i <= 19; i++)
            {
                // The Sections node is looked up again for each column. If it is missing, every
                // column is skipped.
                XmlNode data = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (data != null)
                {

                    string loc = "";
                    string par = "";

                    // The old source supplies only the location and parameter per column. The
                    // facility always comes from the FacName argument.
                    string LP = string.Format("_C{0}.Location", i);
                    if (OldReportSource.ContainsName(LP))
                    {
                        loc = OldReportSource.GetRecByName(LP).Value;
                    }

                    LP = string.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(LP))
                    {
                        par = OldReportSource.GetRecByName(LP).Value;
                    }

                    // A default FLP is used when the required parts are missing. Its names are
                    // then written to all three nodes.
                    FLP fin = new FLP();

                    // ListType decides how many parts of the triple are kept, and the other parts
                    // are written empty.
                    switch (this.ListType)
                    {
                        // Facility lists need only FacName, and its location and parameter are
                        // written as empty strings.
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                            {
                                fin = new FLP(FacName, "", "");
                            }
                            break;
                        // Location lists need FacName and the old location, and the parameter is
                        // left empty.
                        case ReportListType.Location:
                            if (!(string.IsNullOrEmpty(FacName) || string.IsNullOrEmpty(loc)))
                            {
                                fin = new FLP(FacName, loc, "");
                            }
                            break;
                        // Any other list type needs FacName, location and parameter all non-empty.
                        default: //All
                            if (!(string.IsNullOrEmpty(FacName) || string.IsNullOrEmpty(loc) || string.IsNullOrEmpty(par)))
                            {
                                fin = new FLP(FacName, loc, par);
                            }
                            break;
                    }

                    XmlNode temp = data.SelectSingleNode(string.Format("C{0}.FacName", i));
                    if (temp != null) temp.InnerText = fin.FacName;

                    temp = data.SelectSingleNode(string.Format("C{0}.LocName", i));
                    if (temp != null) temp.InnerText = fin.LocName;

                    temp = data.SelectSingleNode(string.Format("C{0}.ParName", i));
                    if (temp != null) temp.InnerText = fin.ParName;


                    // The Decimal node keeps only the digit characters of the old _C{n}.Format
                    // text. For example, "x3" becomes "3".
                    temp = data.SelectSingleNode(string.Format("C{0}.Decimal", i));
                    string strfmt = string.Format("_C{0}.Format", i);
                    if (temp != null && OldReportSource.ContainsName(strfmt))
                    {
                        string decvalstr = OldReportSource.GetRecByName(strfmt).Value;
                        if (!string.IsNullOrEmpty(decvalstr))
                        {
                            temp.InnerText = decvalstr.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            // An empty old format sets the Decimal node to "0". An absent format
                            // record leaves the node unchanged.
                            temp.InnerText = "0";
                        }
                    }
                }
            }

            return retval;
        }

    }
}
