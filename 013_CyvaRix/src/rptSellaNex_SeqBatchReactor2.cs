/*
 * Defines a monthly List & Label report whose settings live in an XML report source with nineteen
 * configured columns, C1 to C19. These print as twenty output columns, because column 17 can yield
 * both a daily minimum (C17) and a daily maximum (C18), which shifts source columns 18 and 19 to
 * output C19 and C20. GetNewReportSource builds the XML skeleton, and ConvertReport can fill it
 * from an old-format record set. GetReportMap produces the printable data: it calls GetVariables
 * for the monthly summary values, then GenerateData to load every column's readings into the
 * shared tda array, then GetFields once per day, which reads from tda. DesignReport feeds only
 * placeholder fields, and navigation regions, tooltips and setup dialogs are keyed by the same
 * dialog form names.
 */
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
namespace CyvaRix
{    
    /// <summary>
    /// Each override reads or writes the XML held in ReportSource under the CyvaRix root, so the
    /// XPath strings used here must match the element names created in GetNewReportSource.
    /// </summary>
    public class rptSellaNex_SeqBatchReactor2 : baseReport
    {
        #region ZendeLia

        #region Report Information

        public override string ReportState
        {
            get { return "IN"; }
        }

        /// <summary>
        /// This text is also written into Properties/ReportType of a new source and used in the
        /// designer window title.
        /// </summary>
        public override string ReportDesc
        {
            get { return "SellaNex SeqBatch Reactor2"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        /// <summary>
        /// Written into Properties/Editor of a new report source.
        /// </summary>
        public override string ReportEditor
        {
            get { return "rptSellaNex_SeqBatchReactor2.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeWastewater.SellaNex_SeqBatchReactor2; }
        }

        /// <summary>
        /// Written as text into Properties/ReleaseNumber of a new source.
        /// </summary>
        public override int ReleaseNum
        {
            get { return 2500; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        public override bool IsListStyle
        {
            get { return false; }
        }

        public override System.Drawing.Size NavImageSize
        {
            get { return new Size(300, 400); }
        }

        public override byte[] GuidanceResource
        {
            get { return Resources.Guidance; }
        }

        public override System.Drawing.Image NavImageResource
        {
            get { return Resources.NavImage; }
        }

        /// <summary>
        /// Returns 1 only when AllowComments is exactly "1", which matches GetVerifyForms, since
        /// that adds its single comments form under the same test. Any other text, including an
        /// empty value, gives 0.
        /// </summary>
        public override int VerifyFormsCount
        {
            get
            {
                return (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/AllowComments").Equals("1") ? 1 : 0);
            }
        }

        #endregion


        #region Public Functions

        public rptSellaNex_SeqBatchReactor2() : base()
        {
        }

        /// <summary>
        /// The flag is passed straight to the base constructor; this class does nothing further
        /// with it.
        /// </summary>
        public rptSellaNex_SeqBatchReactor2(bool InitListLabel) : base(InitListLabel)
        {
        }

        #endregion


        #region Setup Dialogs

        /// <summary>
        /// Returns twenty-two dialogs in this order: general properties, general information, the
        /// nineteen column dialogs for C1 to C19 in the source, then comments. Their class names
        /// are the keys used by GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>() {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmColumnGeneral1(),
                new frmColumnGeneral2(),
                new frmColumnGeneral3(),
                new frmColumnGeneral4(),
                new frmColumnGeneral5(),
                new frmColumnGeneral6(),
                new frmColumnGeneral7(),
                new frmColumnGeneral8(),
                new frmColumnGeneral9(),
                new frmColumnGeneral10(),
                new frmColumnGeneral11(),
                new frmColumnGeneral12(),
                new frmColumnGeneral13(),
                new frmColumnGeneral14(),
                new frmColumnGeneral15(),
                new frmColumnGeneral16(),
                new frmColumnGeneral17(),
                new frmColumnGeneral18(),
                new frmColumnGeneral19(),
                new frmComments()
            };
        }

        #endregion


        #region Visualization

        /// <summary>
        /// Maps each dialog name to clickable areas on the navigation image. Every x coordinate is
        /// shifted right by GraphicOffset while y is used as is, so frmColumnGeneral1 runs from
        /// (71,55) to (83,292).
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int   GraphicOffset = 50;
            Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();

            Regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(11 + GraphicOffset, 37), new Point(87 + GraphicOffset, 49)) });

            // Column strips sit side by side, and each starts at the x where the previous one
            // ends. Only column 1 starts higher, at y 55 instead of 64.
            Regions.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(21 + GraphicOffset, 55), new Point(33 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(33 + GraphicOffset, 64), new Point(46 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(46 + GraphicOffset, 64), new Point(61 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(61 + GraphicOffset, 64), new Point(74 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(74 + GraphicOffset, 64), new Point(87 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(87 + GraphicOffset, 64), new Point(100 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(100 + GraphicOffset, 64), new Point(115 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(115 + GraphicOffset, 64), new Point(128 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(128 + GraphicOffset, 64), new Point(140 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(140 + GraphicOffset, 64), new Point(153 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(153 + GraphicOffset, 64), new Point(168 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(168 + GraphicOffset, 64), new Point(182 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(182 + GraphicOffset, 64), new Point(194 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(194 + GraphicOffset, 64), new Point(207 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral15", new Rectangle[] { RectangleFromPoints(new Point(207 + GraphicOffset, 64), new Point(220 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral16", new Rectangle[] { RectangleFromPoints(new Point(220 + GraphicOffset, 64), new Point(235 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral17", new Rectangle[] { RectangleFromPoints(new Point(235 + GraphicOffset, 64), new Point(261 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral18", new Rectangle[] { RectangleFromPoints(new Point(261 + GraphicOffset, 64), new Point(274 + GraphicOffset, 292)) });
            Regions.Add("frmColumnGeneral19", new Rectangle[] { RectangleFromPoints(new Point(274 + GraphicOffset, 64), new Point(287 + GraphicOffset, 292)) });

            // The comments area spans from the left edge of column 1 to the right edge of column
            // 19, below the strips.
            Regions.Add("frmComments", new Rectangle[] { RectangleFromPoints(new Point(11 + GraphicOffset, 316), new Point(287 + GraphicOffset, 364)) });

            // General properties covers almost the whole image, so it overlaps every region added
            // above.
            Regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + GraphicOffset, 1), new Point(299 + GraphicOffset, 399)) });

            return Regions;
        }

        /// <summary>
        /// Returns a display label for a dialog name; unknown names come back unchanged because
        /// strOut starts as PageName. The labels are fixed text, not read from the source's Header
        /// elements. They mirror the default headers from GetNewReportSource, except that column 17
        /// shows only "pH".
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string strOut = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    strOut = "General Properties";
                    break;
                case "frmGeneralInformation":
                    strOut = "General Information";
                    break;
                case "frmColumnGeneral1":
                    // The embedded \r\n breaks the label onto two lines.
                    strOut = "Temperature in\r\nReactors";
                    break;
                // Columns 2 to 5, 6 to 9 and 10 to 13 repeat the same four labels in three groups.
                case "frmColumnGeneral2":
                    strOut = "Settleable Solids % in 30\r\nminutes";
                    break;
                case "frmColumnGeneral3":
                    strOut = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral4":
                    strOut = "Sludge Vol. Index - ml/gm";
                    break;
                case "frmColumnGeneral5":
                    strOut = "Dissolved Oxygen -\r\nmg/l";
                    break;
                case "frmColumnGeneral6":
                    strOut = "Settleable Solids % in 30\r\nminutes";
                    break;
                case "frmColumnGeneral7":
                    strOut = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral8":
                    strOut = "Sludge Vol. Index - ml/gm";
                    break;
                case "frmColumnGeneral9":
                    strOut = "Dissolved Oxygen -\r\nmg/l";
                    break;
                case "frmColumnGeneral10":
                    strOut = "Settleable Solids % in 30\r\nminutes";
                    break;
                case "frmColumnGeneral11":
                    strOut = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral12":
                    strOut = "Sludge Vol. Index - ml/gm";
                    break;
                case "frmColumnGeneral13":
                    strOut = "Dissolved Oxygen -\r\nmg/l";
                    break;
                case "frmColumnGeneral14":
                    strOut = "Residual Chlorine -\r\nContact Tank";
                    break;
                case "frmColumnGeneral15":
                    strOut = "Residual Chlorine -\r\nFinal";
                    break;
                case "frmColumnGeneral16":
                    strOut = "E. Coli - colony/100 ml";
                    break;
                case "frmColumnGeneral17":
                    strOut = "pH";
                    break;
                case "frmColumnGeneral18":
                    strOut = "Dissolved Oxygen -\r\nmg/l";
                    break;
                case "frmColumnGeneral19":
                    strOut = "Phosphorus - mg/l";
                    break;
                case "frmComments":
                    strOut = "Comments";
                    break;
            }

            return strOut;
        }

        #endregion


        #region Report Source

        /// <summary>
        /// Builds the source for a new report. Properties records the type, release, editor and
        /// template name. Data holds defaults that the other methods read back by XPath.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument XmlOut = new XmlDocument();

            XmlNode XmlRoot = XmlOut.CreateElement("CyvaRix");

            XmlNode XmlProp = XmlOut.CreateElement("Properties");
            XmlNode node = XmlOut.CreateElement("ReportType");
            node.InnerText = ReportDesc;
            XmlProp.AppendChild(node);
            node = XmlOut.CreateElement("ReleaseNumber");
            node.InnerText = ReleaseNum.ToString();
            XmlProp.AppendChild(node);
            node = XmlOut.CreateElement("Editor");
            node.InnerText = ReportEditor;
            XmlProp.AppendChild(node);
            node = XmlOut.CreateElement("Template");
            // The template name is fixed here. DesignReport and GetReportMap look up the name
            // returned by GetTemplate() in the lst folder beside the executable.
            node.InnerText = "rptSellaNex_SeqBatchReactor2.lst";
            XmlProp.AppendChild(node);
            XmlRoot.AppendChild(XmlProp);

            XmlProp = XmlOut.CreateElement("Data");

            //GeneralProperties
            node = XmlOut.CreateElement("GeneralProperties");
            XmlNode subNode = XmlOut.CreateElement("LessThanType");
            // Default less-than setting; GenerateData and GetVariables pass this text to
            // ReportHelpers.GetGenericMethod for every column.
            subNode.InnerText = "0x0FFF0F3F";
            node.AppendChild(subNode);
            subNode = XmlOut.CreateElement("PageSizePercent");
            subNode.InnerText = "100";
            node.AppendChild(subNode);
            subNode = XmlOut.CreateElement("PageXOffset");
            subNode.InnerText = "0";
            node.AppendChild(subNode);
            subNode = XmlOut.CreateElement("PageYOffset");
            subNode.InnerText = "0";
            node.AppendChild(subNode);
            // Comments are on by default, so a new report has one verify form and passes the
            // Comment text to the template.
            subNode = XmlOut.CreateElement("AllowComments");
            subNode.InnerText = "1";
            node.AppendChild(subNode);
            XmlProp.AppendChild(node);

            //GeneralInformation
            node = XmlOut.CreateElement("GeneralInformation");
            // Only these four information elements exist in a new source. ConvertReport also looks
            // for DesignFlow, Phone and others, and skips them here because SelectSingleNode finds
            // nothing.
            node.AppendChild(XmlOut.CreateElement("FacilityName"));
            node.AppendChild(XmlOut.CreateElement("PermitNumber"));
            node.AppendChild(XmlOut.CreateElement("NumPage"));
            node.AppendChild(XmlOut.CreateElement("NumPageOf"));
            XmlProp.AppendChild(node);

            //C1~C19
            for (int i = 1; i <= 19; i++)
            {
                // Each column gets empty facility, location and parameter names, a header and a
                // Decimal of 0. GenerateData dereferences FacName, LocName and ParName directly,
                // so these elements must exist for every column 1 to 19.
                node = XmlOut.CreateElement($"C{i}");
                node.AppendChild(XmlOut.CreateElement("FacName"));
                node.AppendChild(XmlOut.CreateElement("LocName"));
                node.AppendChild(XmlOut.CreateElement("ParName"));
                subNode = XmlOut.CreateElement("Header");
                switch (i)
                {
                    case 1:
                        // Headers keep their \r\n line breaks and are copied unchanged into the
                        // C{n}.Header variables.
                        subNode.InnerText = "Temperature in\r\nReactors";
                        break;
                    case 2:
                        subNode.InnerText = "Settleable Solids % in 30\r\nminutes";
                        break;
                    case 3:
                        subNode.InnerText = "Susp. Solids - mg/l";
                        break;
                    case 4:
                        subNode.InnerText = "Sludge Vol. Index - ml/gm";
                        break;
                    case 5:
                        subNode.InnerText = "Dissolved Oxygen -\r\nmg/l";
                        break;
                    case 6:
                        subNode.InnerText = "Settleable Solids % in 30\r\nminutes";
                        break;
                    case 7:
                        subNode.InnerText = "Susp. Solids - mg/l";
                        break;
                    case 8:
                        subNode.InnerText = "Sludge Vol. Index - ml/gm";
                        break;
                    case 9:
                        subNode.InnerText = "Dissolved Oxygen -\r\nmg/l";
                        break;
                    case 10:
                        subNode.InnerText = "Settleable Solids % in 30\r\nminutes";
                        break;
                    case 11:
                        subNode.InnerText = "Susp. Solids - mg/l";
                        break;
                    case 12:
                        subNode.InnerText = "Sludge Vol. Index - ml/gm";
                        break;
                    case 13:
                        subNode.InnerText = "Dissolved Oxygen -\r\nmg/l";
                        break;
                    case 14:
                        subNode.InnerText = "Residual Chlorine -\r\nContact Tank";
                        break;
                    case 15:
                        subNode.InnerText = "Residual Chlorine -\r\nFinal";
                        break;
                    case 16:
                        subNode.InnerText = "E. Coli - colony/100 ml";
                        break;
                    case 17:
                        // Column 17's header names the daily low. When its parameter is hourly,
                        // the daily high goes to output column C18, which has no header or summary
                        // variables of its own.
                        subNode.InnerText = "pH - daily low\r\n(or single sample)";
                        break;
                    case 18:
                        subNode.InnerText = "Dissolved Oxygen -\r\nmg/l";
                        break;
                    case 19:
                        subNode.InnerText = "Phosphorus - mg/l";
                        break;
                    default:
                        subNode.InnerText = "";
                        break;
                }
                node.AppendChild(subNode);
                // Decimal is stored as text and parsed with int.TryParse in GetVariables and
                // GetFields, falling back to 0.
                subNode = XmlOut.CreateElement("Decimal");
                subNode.InnerText = "0";
                node.AppendChild(subNode);
                XmlProp.AppendChild(node);
            }

            //Comments
            node = XmlOut.CreateElement("Comments");
            // A single Comment element; GetVariables reads its text only when AllowComments is
            // "1".
            node.AppendChild(XmlOut.CreateElement("Comment"));
            XmlProp.AppendChild(node);

            XmlRoot.AppendChild(XmlProp);
            XmlOut.AppendChild(XmlRoot);

            return XmlOut;
        }

        #endregion


        #region Print

        /// <summary>
        /// Opens the List &amp; Label designer on the template; nothing happens when no report
        /// source is loaded.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template path is the lst folder next to the executable plus the name from
                // GetTemplate.
                string LstFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(LstFile))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Variables are built for the current month up to today, so GetVariables
                        // queries the data layer for the summary values shown in the designer.
                        LLDataItemCollection Vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                        AddVariablesToLL(Vars, LL);
                        // Position 0 makes GetFields return the twenty names C1.Daily to C20.Daily
                        // with "0" values. This defines the field list without touching tda, so
                        // GenerateData is not called here.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        // Opens the designer as a list project, with a title built from
                        // ReportDesc.
                        LL.Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}", LlProject.List, LstFile);

                        // The cursor is restored here on success and in the catch block on
                        // failure.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort is passed on to LlPrintAbort. Like license violations and
                        // missing entry points, it is not shown to the user.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        //Only show errors we don't already handle	
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception
                            || ex is EntryPointNotFoundException))
                        {
                            // The path in the message is shown with forward slashes.
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LstFile.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Removes the side files that share the template's base name. File.Delete
                        // does not throw when a file is absent, so this runs whether or not the
                        // designer created them.
                        File.Delete(Path.ChangeExtension(LstFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(LstFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(LstFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(LstFile, ".ll"));
                    }
                }
                else
                {
                    // A missing template is logged with a timestamp and also shown to the user.
                    ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {LstFile}");
                    ErrorHandler.Show($"Cannot find the template file: {LstFile}", "Cannot Print Report", null);
                }
            }
        }

        #endregion


        #region Data Requests

        /// <summary>
        /// Builds the printable map for one month: the template path, the summary variables, then
        /// one field row per day. A null source gives an empty map.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, System.DateTime PrintDate)
        {
            ReportMap Map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // A default date means the current month; any other day is moved to the first of
                // its month. For example, the 17th of a 30-day month becomes the 1st, and the loop
                // below then adds 30 rows.
                ReportDate = (ReportDate == default ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
                PrintDate = (PrintDate == default ? DateTime.Today : PrintDate);

                try
                {
                    string TemplateFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(TemplateFile);

                    // GetVariables does not read tda, so it can run before GenerateData.
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));

                    //Get loaded values and put them in TypedDataArray - GenerateData
                    GenerateData(ReportDate);

                    //Populate fields
                    for (int day = 1; day <= ReportDate.LengthOfMonth(); day++)
                    {
                        // GenerateData must already have filled tda, because GetFields reads each
                        // day's values from it by day number, from 1 up to the month length.
                        Map.AddFieldsRow(GetFields(ReportDate, day));
                    }
                    // This is set only after every row was added; an exception skips it.
                    Map.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Errors are only logged, so the caller gets whatever variables and rows were
                    // added before the failure.
                    ErrorHandler.WriteError($"Error in rptSellaNex_SeqBatchReactor2::GetReportMap() - {ex.ToString()}");
                }
            }

            return Map;
        }

        /// <summary>
        /// Loaded daily values, indexed by output column minus one. Slots 0 to 15 hold source
        /// columns 1 to 16, slots 16 and 17 hold column 17's minimum and maximum, and slots 18 and
        /// 19 hold source columns 18 and 19. Entries stay null until GenerateData runs.
        /// </summary>
        ZendeLia.TypedDataArray[] tda = new ZendeLia.TypedDataArray[20];
        /// <summary>
        /// Loads the month's values for each source column. LessThanType and the column names are
        /// read with SelectSingleNode(...).InnerText, so a missing element raises a
        /// NullReferenceException, which GetReportMap catches and logs.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            // A fresh array is made on each call, so values from an earlier month are not reused.
            tda = new ZendeLia.TypedDataArray[20];

            for (int i = 1; i <= 19; i++)
            {
                string Facility = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/FacName").InnerText;
                string Location = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/LocName").InnerText;
                string Parameter = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/ParName").InnerText;
                ZendeLia.TypedData.GenericMethod GenMethod = ZendeLia.ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                ZendeLia.dataFormula.Context Ctx = new ZendeLia.dataFormula.Context(Facility, Location, Parameter, ReportDate, GenMethod);
                // PriorTo is the first day of the next month, so readings taken during the last
                // day are included.
                Ctx.PriorTo = ReportDate.LastOfMonth().AddDays(1); //make sure the whole last day gets included in search

                // Column 17 fills two slots; its minimum and maximum become output columns C17 and
                // C18.
                if (i == 17)
                {
                    if (ZendeLia.dataLP.IsHourlyLP(Facility, Location, Parameter))
                    {
                        // Both slots start empty, and only days with hourly readings get entries.
                        // Days without readings stay absent and print blank in GetFields.
                        tda[i - 1] = new ZendeLia.TypedDataArray();
                        tda[i] = new ZendeLia.TypedDataArray();
                        ZendeLia.TypedDataArray tdTemp = new ZendeLia.TypedDataArray(ZendeLia.dataData.Range.Hourly, Ctx);
                        for (int day = 1; day <= ReportDate.LengthOfMonth(); day++)
                        {
                            // Hourly readings are grouped by the day of their DateHourly value.
                            // For each day present, the smallest and largest reading become that
                            // day's C17 and C18 values.
                            if (tdTemp.Any(x => x.Source.DateTime.DateHourly().Day == day))
                            {
                                ZendeLia.TypedDataArray dayData = new ZendeLia.TypedDataArray();
                                dayData.AddRange(tdTemp.Where(x => x.Source.DateTime.DateHourly().Day == day));
                                ZendeLia.TypedData tdMin = new ZendeLia.TypedData(dayData.Min());
                                ZendeLia.TypedData tdMax = new ZendeLia.TypedData(dayData.Max());
                                // Both results are stamped with the time of the day's first
                                // reading, through DateHourly, so GetFields can find them by day
                                // number.
                                tdMin.Source.DateTime = dayData[0].Source.DateTime.DateHourly();
                                tdMax.Source.DateTime = dayData[0].Source.DateTime.DateHourly();
                                tda[i - 1].Add(tdMin);
                                tda[i].Add(tdMax);
                            }
                        }
                    }
                    else
                    {
                        // A non-hourly column 17 keeps its daily values in the minimum slot and
                        // leaves the maximum slot empty, so C18 prints blank every day.
                        tda[i - 1] = new ZendeLia.TypedDataArray(ZendeLia.dataData.Range.Daily, Ctx);
                        tda[i] = new ZendeLia.TypedDataArray();
                    }
                }
                else if (i > 17)
                {
                    // Columns 18 and 19 move one slot up, into tda[18] and tda[19], because slot
                    // 17 holds column 17's maximum.
                    tda[i] = new ZendeLia.TypedDataArray(ZendeLia.dataData.Range.Daily, Ctx);
                }
                else
                {
                    tda[i - 1] = new ZendeLia.TypedDataArray(ZendeLia.dataData.Range.Daily, Ctx);
                }
            }
        }

        /// <summary>
        /// Builds the header and summary variables. ReportDate may be any day, since only its year
        /// and month are used.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection Vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            DateTime FirstOfMonth = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // The ToYYYYMMDDHHMM text is cut to its first eight characters, which keeps the
            // yyyyMMdd date part.
            Vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(FirstOfMonth).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            Vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            Vars.Add(new LLDataItem("FacilityName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/FacilityName")));
            Vars.Add(new LLDataItem("PermitNumber", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PermitNumber")));
            Vars.Add(new LLDataItem("NumPage", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/NumPage")));
            Vars.Add(new LLDataItem("NumPageOf", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/NumPageOf")));

            string Facility;
            string Location;
            string Parameter;
            string DecimalText;
            int Decimal;

            // Output names use the same shift as GetFields: source columns 1 to 17 keep their
            // numbers, and 18 and 19 become C19 and C20. No C18 summary variables are produced.
            for (int i = 1; i <= 19; i++)
            {
                int itr;
                if (i <= 17)
                {
                    itr = i;
                }
                else
                {
                    itr = i + 1;
                }

                Facility = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/FacName");
                Location = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/LocName");
                Parameter = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/ParName");
                DecimalText = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/Decimal");

                ZendeLia.TypedData.GenericMethod GenMethod = ZendeLia.ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                
                Vars.Add(new LLDataItem($"C{itr}.FacName", Facility));
                Vars.Add(new LLDataItem($"C{itr}.LocName", Location));
                Vars.Add(new LLDataItem($"C{itr}.ParName", Parameter));
                // A missing or non-numeric Decimal falls back to 0 decimal places.
                if (!int.TryParse(DecimalText, out Decimal))
                {
                    Decimal = 0;
                }
                Vars.Add(new LLDataItem($"C{itr}.Header", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/Header")));

                ZendeLia.dataFormula.Context Ctx = new ZendeLia.dataFormula.Context(Facility, Location, Parameter, FirstOfMonth, GenMethod);
                bool IsValidLP = ZendeLia.dataLP.IsValidLP(Facility, Location, Parameter);

                // DLCode is 769 for a fecal parameter and 768 otherwise. It is passed as the last
                // argument to the average, maximum and minimum formulas.
                int DLCode = 0;
                if (ZendeLia.dataParameter.IsFecal(Parameter)) DLCode = 1;
                DLCode += 768;
                
                ZendeLia.TypedData tdTemp = ZendeLia.TypedData.Blank;
                // Every statistic stays blank unless dataLP.IsValidLP accepts this facility,
                // location and parameter; a blank count prints as an empty string.
                if (IsValidLP)
                {
                    // The count is always shown with no decimals.
                    tdTemp = dataFormula.GetValue($"m_count(lp(~,~),0,0)", Ctx, true, false);
                    tdTemp.DecimalPlaces = 0;
                }
                Vars.Add(new LLDataItem($"C{itr}.Count", (tdTemp.IsBlank() ? string.Empty : tdTemp.ToString())));

                // Column 17 gets no C17.Avg variable; only its count, maximum and minimum are
                // produced.
                if (i != 17)
                {
                    Ctx = new ZendeLia.dataFormula.Context(Facility, Location, Parameter, FirstOfMonth, GenMethod);
                    tdTemp = ZendeLia.TypedData.Blank;
                    if (IsValidLP)
                    {
                        tdTemp = dataFormula.GetValue($"m_avg(lp(~,~),0,0,0,{DLCode})", Ctx, true, false);
                        tdTemp.DecimalPlaces = Decimal;
                    }
                    Vars.Add(new LLDataItem($"C{itr}.Avg", (tdTemp.IsBlank() ? string.Empty : tdTemp.ToString())));
                }


                Ctx = new ZendeLia.dataFormula.Context(Facility, Location, Parameter, FirstOfMonth, GenMethod);
                tdTemp = ZendeLia.TypedData.Blank;
                if (IsValidLP)
                {
                    tdTemp = dataFormula.GetValue($"m_max(lp(~,~),0,0,0,{DLCode})", Ctx, true, false);
                    tdTemp.DecimalPlaces = Decimal;
                }
                Vars.Add(new LLDataItem($"C{itr}.Max", (tdTemp.IsBlank() ? string.Empty : tdTemp.ToString())));

                // The minimum is built with a fixed GenericMethod, instead of the one from
                // LessThanType used for count, average and maximum.
                Ctx = new ZendeLia.dataFormula.Context(Facility, Location, Parameter, FirstOfMonth, (ZendeLia.TypedData.GenericMethod)0x3F3F);
                tdTemp = ZendeLia.TypedData.Blank;
                if (IsValidLP)
                {
                    tdTemp = dataFormula.GetValue($"m_min(lp(~,~),0,0,0,{DLCode})", Ctx, true, false);
                    tdTemp.DecimalPlaces = Decimal;
                }
                Vars.Add(new LLDataItem($"C{itr}.Min", tdTemp.ToString()));
            }

            // The Comment text is passed only when AllowComments is "1". Otherwise an empty
            // Comment variable is still added, so the name always exists for the template.
            if (ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments").InnerText == "1")
            {
                Vars.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
            }
            else
            {
                Vars.Add(new LLDataItem("Comment", string.Empty));
            }

            return Vars;
        }

        /// <summary>
        /// Returns one row of daily fields. Position -1 gives twenty empty values, 0 gives the
        /// twenty "0" placeholders used by DesignReport, and a day number gives that day's values
        /// from tda. Both placeholder branches name C1 to C20, the same twenty names the day branch
        /// produces.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection Items = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1)
            {
                for (int i = 1; i <= 20; i++)
                {
                    Items.Add(new LLDataItem($"C{i}.Daily", ""));
                }
            }
            else if (Position == 0)
            {
                for (int i = 1; i <= 20; i++)
                {
                    Items.Add(new LLDataItem($"C{i}.Daily", "0"));
                }
            }
            else
            {
                // The DateTime constructor throws ArgumentOutOfRangeException when Position is not
                // a day of ReportDate's month.
                DateTime ThisDay = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                int itr;

                // Positive positions need GenerateData to have filled tda; otherwise the slots are
                // null and the lookup throws.
                for (int i = 1; i <= 19; i++)
                {
                    if (i <= 17)
                    {
                        itr = i;
                    }
                    else
                    {
                        itr = i + 1;
                    }

                    int Decimal;
                    string DecimalText = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, $"CyvaRix/Data/C{i}/Decimal");
                    if (!int.TryParse(DecimalText, out Decimal))
                    {
                        Decimal = 0;
                    }

                    // Values are matched by day number only, and the first entry with that day is
                    // used. Setting DecimalPlaces changes the item stored in tda.
                    ZendeLia.TypedData td = tda[itr - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (td != null)
                    {
                        td.DecimalPlaces = Decimal;
                        Items.Add(new LLDataItem($"C{itr}.Daily", (td.IsBlank() ? string.Empty : td.ToString())));
                    }
                    else
                    {
                        Items.Add(new LLDataItem($"C{itr}.Daily", string.Empty));
                    }


                    // Column 17 also writes the next output column, C18, from the maximum slot,
                    // using column 17's Decimal setting.
                    if (i == 17)
                    {
                        itr++;

                        td = tda[itr - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            td.DecimalPlaces = Decimal;
                            Items.Add(new LLDataItem($"C{itr}.Daily", (td.IsBlank() ? string.Empty : td.ToString())));
                        }
                        else
                        {
                            Items.Add(new LLDataItem($"C{itr}.Daily", string.Empty));
                        }
                    }
                }
            }

            return Items;
        }

        #endregion


        #region Convert

        /// <summary>
        /// Copies settings from an old-format record collection into the current source. Each
        /// element is written only when it exists and the old record name is present; otherwise it
        /// keeps its value. The method always returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            const bool bVoid = true;

            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null)
            {
                XmlNode subNode = node.SelectSingleNode("LessThanType");
                // LessThanType takes the old _LTType value as it is.
                if (subNode != null && OldReportSource.ContainsName("_LTType"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                subNode = node.SelectSingleNode("PageSizePercent");
                if (subNode != null && OldReportSource.ContainsName("tPercent"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                subNode = node.SelectSingleNode("PageXOffset");
                if (subNode != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                subNode = node.SelectSingleNode("PageYOffset");
                if (subNode != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }

                subNode = node.SelectSingleNode("AllowComments");
                if (subNode != null && OldReportSource.ContainsName("tRemark_"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                }
            }

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                XmlNode subNode = node.SelectSingleNode("FacilityName");
                if (subNode != null && OldReportSource.ContainsName("tFacility"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }

                subNode = node.SelectSingleNode("PermitNumber");
                if (subNode != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }

                // GetNewReportSource does not create DesignFlow through EMail, so on such a source
                // these lookups return null and are skipped.
                subNode = node.SelectSingleNode("DesignFlow");
                if (subNode != null && OldReportSource.ContainsName("tDesignFlow"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tDesignFlow").Value;
                }

                subNode = node.SelectSingleNode("Phone");
                if (subNode != null && OldReportSource.ContainsName("tPhone"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }

                subNode = node.SelectSingleNode("Operator");
                if (subNode != null && OldReportSource.ContainsName("tOperator"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                }

                subNode = node.SelectSingleNode("Class");
                if (subNode != null && OldReportSource.ContainsName("tClass"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tClass").Value;
                }

                subNode = node.SelectSingleNode("CertNumber");
                if (subNode != null && OldReportSource.ContainsName("tCertNum"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }

                subNode = node.SelectSingleNode("ExpireDate");
                if (subNode != null && OldReportSource.ContainsName("tExpDate"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tExpDate").Value;
                }

                subNode = node.SelectSingleNode("EMail");
                if (subNode != null && OldReportSource.ContainsName("tEMail"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tEMail").Value;
                }

                subNode = node.SelectSingleNode("NumPage");
                if (subNode != null && OldReportSource.ContainsName("tNumPage"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }

                subNode = node.SelectSingleNode("NumPageOf");
                if (subNode != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }
            }

            // Old columns 1 to 18 go to new columns 2 to 19, so _C1.Location fills C2. C1 is never
            // changed by conversion.
            for (int i = 1; i <= 18; i++)
            {
                node = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i + 1}");
                if (node != null)
                {
                    string Location = string.Empty;
                    string Parameter = string.Empty;
                    string ItrName = $"_C{i}.Location";
                    if (OldReportSource.ContainsName(ItrName))
                    {
                        Location = OldReportSource.GetRecByName(ItrName).Value;
                    }
                    ItrName = $"_C{i}.Parameter";
                    if (OldReportSource.ContainsName(ItrName))
                    {
                        Parameter = OldReportSource.GetRecByName(ItrName).Value;
                    }

                    // The FLP depends on ListType. Facility lists need only FacName, location
                    // lists need FacName and a location, and other lists need all three. If a
                    // required value is empty, the default FLP is kept and its names are written.
                    ZendeLia.FLP flp = new ZendeLia.FLP();
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                            {
                                flp = new ZendeLia.FLP(FacName);
                            }
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(Location))
                            {
                                flp = new ZendeLia.FLP(FacName, Location, "");
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(Location) && !string.IsNullOrEmpty(Parameter))
                            {
                                flp = new ZendeLia.FLP(FacName, Location, Parameter);
                            }
                            break;
                    }

                    XmlNode subNode = node.SelectSingleNode("FacName");
                    if (subNode != null)
                    {
                        subNode.InnerText = flp.FacName;
                    }
                    subNode = node.SelectSingleNode("LocName");
                    if (subNode != null)
                    {
                        subNode.InnerText = flp.LocName;
                    }
                    subNode = node.SelectSingleNode("ParName");
                    if (subNode != null)
                    {
                        subNode.InnerText = flp.ParName;
                    }

                    subNode = node.SelectSingleNode("Header");
                    // The old tC{i}.Parameter text becomes the column header.
                    ItrName = $"tC{i}.Parameter";
                    if (subNode != null && OldReportSource.ContainsName(ItrName))
                    {
                        subNode.InnerText = OldReportSource.GetRecByName(ItrName).Value;
                    }

                    subNode = node.SelectSingleNode("Decimal");
                    ItrName = $"_C{i}.Format";
                    if (subNode != null && OldReportSource.ContainsName(ItrName))
                    {
                        // Only the digit characters of the old format are kept; an empty format
                        // gives "0". Text that still fails int.TryParse later prints with 0
                        // decimals.
                        var DecimalString = OldReportSource.GetRecByName(ItrName).Value;
                        if (!string.IsNullOrEmpty(DecimalString))
                        {
                            subNode.InnerText = ZendeLia.StringEx.RemoveAllExcept(DecimalString, "0123456789".ToCharArray());
                        }
                        else
                        {
                            subNode.InnerText = "0";
                        }
                    }
                }
            }

            node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (node != null)
            {
                XmlNode subNode = node.SelectSingleNode("Comment");
                // The comment text comes from _Remark, while AllowComments came from tRemark_
                // above.
                if (subNode != null && OldReportSource.ContainsName("_Remark"))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("_Remark").Value;
                }
            }

            return bVoid;
        }

        #endregion


        #region Verification

        /// <summary>
        /// Adds the comment verification form only when AllowComments is "1", so the list length
        /// agrees with VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            List<Form> L = new List<Form>();

            if (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/AllowComments").Equals("1"))
            {
                L.Add(new frmVerifyComments(Map));
            }

            return L;
        }

        #endregion

        #endregion
    }
}
