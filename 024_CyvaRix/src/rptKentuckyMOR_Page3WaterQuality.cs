/*
 * Defines a Kentucky monthly report page with fourteen daily water-quality columns, whose settings
 * live in an XML source with a Properties section and a Data section. The Data section holds
 * general properties, general information, and column nodes C1 to C14, each naming a facility,
 * location, parameter and decimal count. GenerateData fills one daily TypedDataArray per column
 * for a month, and GetVariables and GetFields read those arrays, so it must run first.
 * DesignReport and GetReportMap both call it before asking for variables and fields. Setup forms,
 * navigation rectangles and tooltips share the same form names, and ConvertReport copies values
 * from an older record collection into the XML source.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using combit.ListLabel20;
using ZendeLia;
using static ZendeLia.dataData;
using static ZendeLia.dataFormula;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
    /// <summary>
    /// Overrides baseReport members to supply this page's identity, its default XML source, its
    /// setup forms and its variable and field data for List &amp; Label.
    /// </summary>
    public class rptKentuckyMOR_Page3WaterQuality : ZendeLia.baseReport
    {
        #region IReport

        /// <summary>
        /// Constant identity values. ReportDesc, ReleaseNum and ReportEditor are also written into
        /// the Properties section of each new source, and ReportDesc appears in the designer window
        /// title.
        /// </summary>
        public override string ReportState { get { return "KY"; } }
        public override string ReportDesc { get { return "Kentucky MOR Page 3 Water Quality"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptKentuckyMOR_Page3WaterQuality.dll"; } }

        public override object ReportType
        {
            get { return ZendeLia.ReportTypeWater.Kentucky_MOR_Page3WaterQuality; }
        }

        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }

        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }
        public override byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
        public override System.Drawing.Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }

        /// <summary>
        /// One daily data array per column, where index i-1 holds column Ci. The initializer leaves
        /// all fourteen slots null, and GenerateData replaces the whole array, so GetVariables and
        /// GetFields need GenerateData to have run first.
        /// </summary>
        private ZendeLia.TypedDataArray[] tda = new ZendeLia.TypedDataArray[14];
        private ZendeLia.TypedDataArray tdaFlow = new ZendeLia.TypedDataArray();

        public rptKentuckyMOR_Page3WaterQuality()
        {
        }


        /// <summary>
        /// Passes the InitListLabel flag to the baseReport constructor. What it initializes is
        /// decided there.
        /// </summary>
        public rptKentuckyMOR_Page3WaterQuality(bool InitListLabel)
            : base(InitListLabel)
        {
        }

        /// <summary>
        /// Builds fresh form instances on every call: general properties, general information, then
        /// column forms 1 to 14 in order. Their type names match the keys in GetNavigationRegions
        /// and the cases in GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>(new Form[]
                                        {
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
                                            new frmColumnGeneral14()
                                        });
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Added to the X coordinate of every corner below. The Y coordinates are used
            // unchanged.
            int yoffset = 50;

            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            // With the offset applied, the general information box runs from (222,37) to (340,69).
            regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(172 + yoffset, 37), new Point(290 + yoffset, 69)) });
            // All column strips share the vertical span 91 to 362, and each strip's right edge is
            // the next strip's left edge. For example, C1 spans x 75 to 92 and C2 spans 92 to 110.
            // The last strip, C14, is wider at 309 to 340.
            regions.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(25 + yoffset, 91), new Point(42 + yoffset, 362)) });
            regions.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(42 + yoffset, 91), new Point(60 + yoffset, 362)) });
            regions.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(60 + yoffset, 91), new Point(78 + yoffset, 362)) });
            regions.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(78 + yoffset, 91), new Point(96 + yoffset, 362)) });
            regions.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(96 + yoffset, 91), new Point(113 + yoffset, 362)) });
            regions.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(113 + yoffset, 91), new Point(131 + yoffset, 362)) });
            regions.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(131 + yoffset, 91), new Point(149 + yoffset, 362)) });
            regions.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(149 + yoffset, 91), new Point(166 + yoffset, 362)) });
            regions.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(166 + yoffset, 91), new Point(184 + yoffset, 362)) });
            regions.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(184 + yoffset, 91), new Point(202 + yoffset, 362)) });
            regions.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(202 + yoffset, 91), new Point(220 + yoffset, 362)) });
            regions.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(220 + yoffset, 91), new Point(239 + yoffset, 362)) });
            regions.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(239 + yoffset, 91), new Point(259 + yoffset, 362)) });
            regions.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(259 + yoffset, 91), new Point(290 + yoffset, 362)) });
            // This rectangle covers (51,1) to (349,399), so it overlaps every other region listed
            // above.
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + yoffset, 1), new Point(299 + yoffset, 399)) });
            return regions;
        }

        /// <summary>
        /// Maps a form name to a readable heading. For column forms, it adds a second line with
        /// that column's facility/location/parameter label from the source.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Unknown page names are returned as they are. ColNumber stays 0 for them and for the
            // two general pages, so no data lookup happens.
            string PageNameAsText = PageName;
            int ColNumber = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    PageNameAsText = "General Properties";
                    break;
                case "frmGeneralInformation":
                    PageNameAsText = "General Information";
                    break;
                case "frmColumnGeneral1":
                    PageNameAsText = "pH, Raw";
                    ColNumber = 1;
                    break;
                case "frmColumnGeneral2":
                    PageNameAsText = "pH, Top of Filter";
                    ColNumber = 2;
                    break;
                case "frmColumnGeneral3":
                    PageNameAsText = "pH, Tap";
                    ColNumber = 3;
                    break;
                case "frmColumnGeneral4":
                    PageNameAsText = "Total Alkalinity, Raw";
                    ColNumber = 4;
                    break;
                case "frmColumnGeneral5":
                    PageNameAsText = "Total Alkalinity, Tap";
                    ColNumber = 5;
                    break;
                case "frmColumnGeneral6":
                    PageNameAsText = "Total Hardness, Raw";
                    ColNumber = 6;
                    break;
                case "frmColumnGeneral7":
                    PageNameAsText = "Total Hardness, Tap";
                    ColNumber = 7;
                    break;
                case "frmColumnGeneral8":
                    PageNameAsText = "Chlorine Residual, Top of Filter, Total";
                    ColNumber = 8;
                    break;
                case "frmColumnGeneral9":
                    PageNameAsText = "Chlorine Residual, Top of Filter, Free";
                    ColNumber = 9;
                    break;
                case "frmColumnGeneral10":
                    PageNameAsText = "Chlorine Residual, Plant Tap, Total";
                    ColNumber = 10;
                    break;
                case "frmColumnGeneral11":
                    PageNameAsText = "Chlorine Residual, Plant Tap, Free";
                    ColNumber = 11;
                    break;
                case "frmColumnGeneral12":
                    PageNameAsText = "Turbidity (NTU), Raw";
                    ColNumber = 12;
                    break;
                case "frmColumnGeneral13":
                    PageNameAsText = "Turbidity (NTU), Settled Water";
                    ColNumber = 13;
                    break;
                case "frmColumnGeneral14":
                    PageNameAsText = "Turbidity (NTU), Plant Tap";
                    ColNumber = 14;
                    break;
            }

            // A second line is added only when there is a source and a column page was matched. It
            // reads "[blank]" if the Ci node is missing, any of its three name children is
            // missing, or the built label is empty or whitespace.
            if (ReportSource != null && ColNumber > 0)
            {
                var n = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", ColNumber));
                if (n != null)
                {
                    var nFacName = n.SelectSingleNode("FacName");
                    var nLocName = n.SelectSingleNode("LocName");
                    var nParName = n.SelectSingleNode("ParName");
                    if (nFacName != null && nLocName != null && nParName != null)
                    {
                        // The label is the ToString of an FLP built from the facility, location
                        // and parameter texts in that order.
                        var flp = new ZendeLia.FLP(nFacName.InnerText, nLocName.InnerText, nParName.InnerText).ToString();
                        if (!string.IsNullOrWhiteSpace(flp))
                        {
                            PageNameAsText += "\n" + flp;
                        }
                        else
                        {
                            PageNameAsText += "\n[blank]";
                        }
                    }
                    else
                    {
                        PageNameAsText += "\n[blank]";
                    }
                }
                else
                {
                    PageNameAsText += "\n[blank]";
                }
            }

            return PageNameAsText;
        }

        /// <summary>
        /// Builds the default source for a new report. Its element names are the XPath targets
        /// later read by GetToolTip, GenerateData, GetVariables, GetFields and ConvertReport.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument NewSource = new XmlDocument();
            XmlNode nRoot = NewSource.CreateElement("CyvaRix");

            XmlNode nProps = NewSource.CreateElement("Properties");

            // nType is reused to create the four Properties children in turn.
            XmlNode nType = NewSource.CreateElement("ReportType");
            nType.InnerText = ReportDesc;
            nProps.AppendChild(nType);

            nType = NewSource.CreateElement("ReleaseNumber");
            nType.InnerText = ReleaseNum.ToString();
            nProps.AppendChild(nType);

            nType = NewSource.CreateElement("Editor");
            nType.InnerText = ReportEditor;
            nProps.AppendChild(nType);

            nType = NewSource.CreateElement("Template");
            nType.InnerText = "rptKentuckyMOR_Page3WaterQuality.lst";
            nProps.AppendChild(nType);

            nRoot.AppendChild(nProps);

            XmlNode nData = NewSource.CreateElement("Data");

            XmlNode nGeneralProperties = NewSource.CreateElement("GeneralProperties");

            XmlNode nLT = NewSource.CreateElement("LessThanType");
            // Stored as text and later handed to ReportHelpers.GetGenericMethod by GenerateData
            // and GetVariables. ConvertReport may overwrite it from the old "_LTType" record.
            nLT.InnerText = "0x0FFF0F3F";
            nGeneralProperties.AppendChild(nLT);
 
            XmlNode nPercent = NewSource.CreateElement("PageSizePercent");
            // Default page scale 100 and offsets 0. ConvertReport can overwrite them from
            // "tPercent", "tOffsetX" and "tOffsetY".
            nPercent.InnerText = "100";
            nGeneralProperties.AppendChild(nPercent);
 
            XmlNode nOffsetX = NewSource.CreateElement("PageXOffset");
            nOffsetX.InnerText = "0";
            nGeneralProperties.AppendChild(nOffsetX);
 
            XmlNode nOffsetY = NewSource.CreateElement("PageYOffset");
            nOffsetY.InnerText = "0";
            nGeneralProperties.AppendChild(nOffsetY);

            nData.AppendChild(nGeneralProperties);

           
			XmlNode nGeneralInformation = NewSource.CreateElement("GeneralInformation");

            // PWSID and PlantID start empty. GetVariables reads them as variables of the same
            // names.
            nGeneralInformation.AppendChild(NewSource.CreateElement("PWSID"));

            nGeneralInformation.AppendChild(NewSource.CreateElement("PlantID"));


            XmlNode nNumPage = NewSource.CreateElement("NumPage");
            // Default page numbering is 3 of 11. Both values are emitted as the NumPage and
            // NumPageOf variables.
            nNumPage.InnerText = "3";
            nGeneralInformation.AppendChild(nNumPage);

            XmlNode nNumPageOf = NewSource.CreateElement("NumPageOf");
            nNumPageOf.InnerText = "11";
            nGeneralInformation.AppendChild(nNumPageOf);

            nData.AppendChild(nGeneralInformation);

            // Creates C1 to C14, each with empty facility, location and parameter names and a
            // Decimal child. GenerateData reads the InnerText of those names without null checks,
            // so all three must exist.
            for (int i = 1; i <= 14; i++)
            {
                XmlNode nCol = NewSource.CreateElement(string.Format("C{0}", i));
                nCol.AppendChild(NewSource.CreateElement("FacName"));
                nCol.AppendChild(NewSource.CreateElement("LocName"));
                nCol.AppendChild(NewSource.CreateElement("ParName"));
                XmlNode nDec = NewSource.CreateElement("Decimal");
                // Columns 4 to 7 default to 0 decimals and all others to 2. For example, i=3 gives
                // "2", i=4 gives "0", and i=8 gives "2".
                if (i < 4 || i > 7)
                {
                    nDec.InnerText = "2";
                }
                else
                {
                    nDec.InnerText = "0";
                }
                nCol.AppendChild(nDec);
                nData.AppendChild(nCol);
            }

            nRoot.AppendChild(nData);

            // The root is attached last, after its Properties and Data children are complete.
            NewSource.AppendChild(nRoot);
            return NewSource;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template. It first defines variables and one
        /// field row so the designer has names and sample values.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a report source, nothing happens and no message is shown.
            if (ReportSource != null)
            {
                // The template is expected in a "lst" folder next to the executable, under the
                // name from GetTemplate.
                string ReportFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(ReportFile))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Data always comes from the current month. Variables use its first day as
                        // ReportDate and today as PrintDate.
                        GenerateData(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today));
                        ZendeLia.LLDataItemCollection Variables = GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                        AddVariablesToLL(Variables, LL);
                        // Position 0 makes every daily field "0", giving the designer placeholder
                        // values instead of real readings.
                        var Fields = GetFields(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(Fields, LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, ReportFile);

                        // The wait cursor is reset on both the success path and the error path.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort triggers LlPrintAbort. Aborts, license violations and
                        // missing entry points are not shown. Any other error is shown with the
                        // template path, its backslashes turned into forward slashes.
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();
                        if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) && !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) && !(ex is System.EntryPointNotFoundException))
                            ZendeLia.ErrorHandler.Show(string.Format(Resources.err_Print, ReportFile.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // Removes files with the same base name as the template and the extensions
                        // .~lst, .lsp, .lsv and .ll. This runs even after an error. File.Delete
                        // does not throw when such a file is absent.
                        File.Delete(Path.ChangeExtension(ReportFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(ReportFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(ReportFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(ReportFile, ".ll"));
                    }
                }
                else
                {
                    // The missing template is logged with a timestamp and a tab separator, then
                    // reported to the user.
                    ZendeLia.ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, ReportFile));
                    ZendeLia.ErrorHandler.Show(string.Format("Cannot find the template file: {0}", ReportFile), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Produces the variables and a fixed 31 field rows for one month. The map is returned even
        /// when there is no source or an error occurs, in which case it may be empty or partly
        /// filled.
        /// </summary>
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.ReportMap map = new ZendeLia.ReportMap(base.ReportName);
            if (base.ReportSource != null)
            {
                // DateTime.MinValue means no date was given and becomes the first of the current
                // month. Any other date is moved to the first of its month, so the 17th becomes
                // the 1st.
                ReportDate = (ReportDate == DateTime.MinValue ? ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today) : ZendeLia.DateTimeEx.FirstOfMonth(ReportDate));
                // A missing print date becomes today.
                PrintDate = (PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate);

                try
                {
                    string ReportFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(ReportFile);

                    // Must come before GetVariables, which reads column averages from the arrays
                    // filled here.
                    GenerateData(ReportDate);

                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Always adds 31 rows so the layout has a fixed number of lines. Days beyond
                    // the month's length become blank rows through Position -1. A 30-day month
                    // gets one blank row, and a 28-day month gets three.
                    for (int i = 1; i <= 31; i++)
                    {
                        if (i > ZendeLia.DateTimeEx.LengthOfMonth(ReportDate))
                        {
                            map.AddFieldsRow(GetFields(ReportDate, -1));
                        }
                        else
                        {
                            map.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged. The rows and variables added before the failure stay
                    // in the map.
                    ZendeLia.ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page3WaterQuality::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return map;
        }

        /// <summary>
        /// Builds a new array so data from an earlier call or month does not linger. Each column's
        /// daily data is bounded by the report month.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            tda = new ZendeLia.TypedDataArray[14];
            for (int i = 1; i <= 14; i++)
            {
                // Reads each name with InnerText directly, so every Ci node must have FacName,
                // LocName and ParName children.
                string Fac = base.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
                string Loc = base.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
                string Par = base.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;

                // The same LessThanType text is read for every column, so all columns share one
                // method from ReportHelpers.GetGenericMethod.
                TypedData.GenericMethod GetLstMethod = ZendeLia.ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                Context ctx = new Context(Fac, Loc, Par, ReportDate, GetLstMethod);
                // PriorTo is the day after the month's last day, which is the first of the
                // following month. For a 30-day month, the 30th plus one day gives day 1 of the
                // next month.
                ctx.PriorTo = ZendeLia.DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                tda[i - 1] = new ZendeLia.TypedDataArray(Range.Daily, ctx, false, false);
            }
        }

        /// <summary>
        /// Emits report-wide variables plus, for each column, its three names and an average
        /// formatted to that column's decimal count.
        /// </summary>
        public override ZendeLia.LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.LLDataItemCollection v = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);

            DateTime FirstDOM = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // Only the first eight characters of the formatted date are kept, matching the
            // eight-character Date_yyyyMMdd field type. ReportDate is first reduced to the 1st of
            // its month.
            v.Add(new ZendeLia.LLDataItem("ReportDate", FirstDOM.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            v.Add(new ZendeLia.LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            v.Add(new ZendeLia.LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));

            v.Add(new ZendeLia.LLDataItem("PlantID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantID")));

            v.Add(new ZendeLia.LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            v.Add(new ZendeLia.LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            // Produces the variables C1.FacName through C14.Avg, four for each column.
            for (int i = 1; i <= 14; i++)
            {
                string Fac = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", i));
                string Loc = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", i));
                string Par = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", i));
                string DecPlaces = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i));

                TypedData.GenericMethod GetLstMethod = ZendeLia.ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                v.Add(new ZendeLia.LLDataItem(string.Format("C{0}.FacName", i), Fac));
                v.Add(new ZendeLia.LLDataItem(string.Format("C{0}.LocName", i), Loc));
                v.Add(new ZendeLia.LLDataItem(string.Format("C{0}.ParName", i), Par));

                int DecimalPlaces;
                // A Decimal value that is missing or not numeric falls back to 0 places.
                if (!Int32.TryParse(DecPlaces, out DecimalPlaces)) DecimalPlaces = 0;

                // Averages the column's array filled by GenerateData, then sets the decimal places
                // before formatting. A blank average becomes an empty string rather than text.
                TypedData avg = tda[i - 1].Avg();
                avg.DecimalPlaces = DecimalPlaces;

                v.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Avg", i), (avg.IsBlank()) ? "" : avg.ToString()));
            }
  
            return v;
        }

        /// <summary>
        /// Position selects the row kind. -1 gives an all-blank filler row, 0 gives a designer row
        /// of "0" values, and any other value is a day of ReportDate's month.
        /// </summary>
        public override ZendeLia.LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            ZendeLia.LLDataItemCollection v = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Fields);

            if (Position == -1)
            {
                for (int i = 1; i <= 14; i++)
                {
                    v.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), ""));
                }
            }
            else if (Position == 0)
            {
                for (int i = 1; i <= 14; i++)
                {
                    v.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), "0"));
                }
            }
            else
            {
                // Position must be a valid day of ReportDate's month, otherwise the DateTime
                // constructor throws. GetReportMap meets this by passing -1 for days past the
                // month's end.
                DateTime TheDay = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 14; i++)
                {
                    string DecPlaces = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i));
                    int DecimalPlaces;
                    if (!Int32.TryParse(DecPlaces, out DecimalPlaces)) DecimalPlaces = 0;

                    // Takes the first entry whose source date falls on day Position. If no entry
                    // matches, or the entry is blank, the column's cell is an empty string.
                    TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (td != null)
                    {
                        td.DecimalPlaces = DecimalPlaces;

                        v.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), (td.IsBlank()) ? string.Empty : td.ToString()));
                    }
                    else
                    {
                        v.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                    }
                }
            }
    
            return v;
        }

        /// <summary>
        /// Copies settings from an older record collection into the current XML source. Each target
        /// node is overwritten only when it exists and the old collection contains the matching
        /// name, so absent records leave the defaults in place. It always returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, ZendeLia.RptSrcRecColl OldReportSource)
        {
            bool Reload = true;

            XmlNode nData;

            nData = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (nData != null)
            {
                XmlNode n = nData.SelectSingleNode("LessThanType");
                // The old names map to the new nodes as follows: "_LTType" to LessThanType,
                // "tPercent" to PageSizePercent, and "tOffsetX"/"tOffsetY" to the two page
                // offsets.
                if (n != null && OldReportSource.ContainsName("_LTType"))
                {
                    n.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                n = nData.SelectSingleNode("PageSizePercent");
                if (n != null && OldReportSource.ContainsName("tPercent"))
                {
                    n.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                n = nData.SelectSingleNode("PageXOffset");
                if (n != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    n.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                n = nData.SelectSingleNode("PageYOffset");
                if (n != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    n.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            nData = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (nData != null)
            {
                // "tPWSID", "tPlantID", "tNumPage" and "tNumPageOf" map to the four
                // GeneralInformation nodes of the same suffix.
                XmlNode n = nData.SelectSingleNode("PWSID");
                if (n != null && OldReportSource.ContainsName("tPWSID"))
                {
                    n.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }

                n = nData.SelectSingleNode("PlantID");
                if (n != null && OldReportSource.ContainsName("tPlantID"))
                {
                    n.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                }

                n = nData.SelectSingleNode("NumPage");
                if (n != null && OldReportSource.ContainsName("tNumPage"))
                {
                    n.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }

                n = nData.SelectSingleNode("NumPageOf");
                if (n != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    n.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }
            }

            for (int i = 1; i <= 14; i++)
            {
                nData = base.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", i));
                if (nData != null)
                {
                    // Location and parameter stay empty when the old collection lacks
                    // "_Ci.Location" or "_Ci.Parameter".
                    string loc = "";
                    string par = "";

                    string tag = string.Format("_C{0}.Location", i);
                    if (OldReportSource.ContainsName(tag)) loc = OldReportSource.GetRecByName(tag).Value;
                    tag = string.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(tag)) par = OldReportSource.GetRecByName(tag).Value;

                    ZendeLia.FLP flp = new ZendeLia.FLP();
                    // ListType decides which parts are kept. Facility keeps only FacName, Location
                    // keeps FacName and location, and any other type needs all three. If a
                    // required part is empty, flp stays a default-constructed FLP. The same
                    // FacName argument is used for every column.
                    switch (ListType)
                    {
                        case ZendeLia.ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                                flp = new ZendeLia.FLP(FacName, "", "");
                            break;

                        case ZendeLia.ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(loc))
                                flp = new ZendeLia.FLP(FacName, loc, "");
                            break;

                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(loc) && !string.IsNullOrEmpty(par))
                                flp = new ZendeLia.FLP(FacName, loc, par);
                            break;
                    }

                    // The three name nodes are always overwritten from flp, even when the old
                    // collection had no location or parameter for this column.
                    XmlNode n = nData.SelectSingleNode("FacName");
                    if (n != null)
                    {
                        n.InnerText = flp.FacName;
                    }
                    n = nData.SelectSingleNode("LocName");
                    if (n != null)
                    {
                        n.InnerText = flp.LocName;
                    }
                    n = nData.SelectSingleNode("ParName");
                    if (n != null)
                    {
                        n.InnerText = flp.ParName;
                    }

                    // Decimal changes only when "_Ci.Format" exists. A non-empty value is passed
                    // with the digit set to StringEx.RemoveAllExcept, and an empty value sets 0.
                    // Without the tag, the default of 2 or 0 from GetNewReportSource remains.
                    n = nData.SelectSingleNode("Decimal");
                    tag = string.Format("_C{0}.Format", i);
                    if (n != null && OldReportSource.ContainsName(tag))
                    {
                        string DecPlacesString = OldReportSource.GetRecByName(tag).Value;
                        if (!string.IsNullOrEmpty(DecPlacesString))
                        {
                            n.InnerText = ZendeLia.StringEx.RemoveAllExcept(DecPlacesString, "0123456789".ToCharArray());
                        }
                        else
                        {
                            n.InnerText = "0";
                        }
                    }
                }
            }

            return Reload;
        }

        #endregion
    }
}
