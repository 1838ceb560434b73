/*
 * Implements a list-style monthly operating report plug-in for List & Label. It creates its own
 * XML setup document and supplies the setup forms, the navigation hit areas and the tooltips. It
 * converts old-style settings into the setup, and writes an XML export. GetReportMap sets the
 * order that matters: GenerateDistributionNumberSamples and GenerateData first refill instance
 * fields (the sample count, the per-day TypedDataArray columns, the clearwell depth list and the
 * TOC value). GetVariables and GetFields then read those fields, so calling them without a fresh
 * GenerateData shows whatever a previous run left. GetExportData turns the variables and the first
 * block of field rows from a built map into one XML file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Ixletec Surface Water Monthly Operating Report
    /// </summary>
    public class rptIxletecSW_MOR : baseReport
    {
        #region "class member variables"
        /// <summary>
        /// Number of samples reported for Monthly Distribution Disinfectant
        /// </summary>
        private int numberDistributionSamples;
        #endregion

        #region Public Properties
        /// <summary>		
		/// Two-letter abbreviation of state where report is required. (Abstract Property)
        /// </summary>
        public override string ReportState
        {
            get { return "OH"; }
        }

		/// <summary>		
		/// Description of report. (Abstract Property)
        /// </summary>
        public override string ReportDesc
        {
            get { return "Ixletec Surface Water MOR"; }
        }

		/// <summary>		
		/// Group name of state. (Abstract Property)
        /// </summary>
        public override string ReportGroup
        {
            get { return ""; }
        }

		/// <summary>		
		/// Name of report’s one-page editor. (Abstract Property)
        /// </summary>
        public override string ReportEditor
        {
            get { return "rptIxletecSW_MOR.dll"; }
        }

		/// <summary>		
		/// ZendeLia.ReportType enumeration type for water. (Abstract Property)
        /// </summary>
        public override object ReportType
        {
            get { return ReportTypeWater.Ixletec_SurfaceWaterMOR; }
        }

		/// <summary>		
		/// Year and month (YYYYMM) report was released or last modified. (Abstract
		/// Property)
        /// </summary>
        public override int ReleaseNum
        {
            get { return 2500; }
        }

		/// <summary>		
		/// Flags whether or not this report is a custom or standard version. (Abstract
		/// Property)
        /// </summary>
        public override bool IsCustom
        {
            get { return false; }
        }

		/// <summary>		
		/// Flags whether or not this report is list-style or not. (Abstract Property)
        /// </summary>
        public override bool IsListStyle
        {
            get { return true; }
        }

		/// <summary>		
		/// Nav Image size (Abstract Property)
        /// </summary>
        public override Size NavImageSize
        {
            // The 400 by 333 size matches the frame that GetNavigationRegions works in. That
            // method centres the image inside a 400-pixel height, and its General Properties
            // region spans x 1 to 399 and y 1 to 333 plus that vertical offset.
            get { return new Size(400, 333); }
        }

		/// <summary>		
		/// Guidance resource (Abstract Property)
        /// </summary>
        public override byte[] GuidanceResource
        {
            get { return Properties.Resources.Guidance; }
        }

		/// <summary>		
		/// Nav Image resource (Abstract Property)
        /// </summary>
        public override Image NavImageResource
        {
            get { return Properties.Resources.NavImage; }
        }

        /// <summary>
        /// maximum number of clearwells
        /// </summary>
        public override int SectionMaximum
        {
            // GetVariables and GetExportData each emit exactly ten CWell01 to CWell10 slots.
            // Clearwell sections past the tenth still feed the contact-time sums in GenerateData,
            // but they get no variables and no export slot.
            get { return 10; }
        }

        /// <summary>		
		/// Gets the export file name(s) of the report for export to OEPA.
        /// </summary>
        public override string[] ExportFileNames
        {
            // Only the first entry is used: GetExportData passes it, together with the first
            // ExportIncludeNames entry, to BuildFileName to get the key of the single file it
            // returns.
            get { return new string[] { "%i.xml" }; }
        }

		/// <summary>		
		/// Gets the include file name(s) of the report for export to OEPA.
        /// </summary>
        public override string[] ExportIncludeNames
        {
            get { return new string[] { "SWTR MOR %#M %Y.xml" }; }
        }

        /// <summary>
        /// Gets the Monthly Record of Operation subreport component dll names
        /// </summary>
        public override string[] ExportSubReports
        {
            get { return new string[] { "rptIxletecMOR_5109A.dll", "rptIxletecMOR_5109B.dll" }; }
        }

        /// <summary>
        /// Gets flag specifying whether or not the report requires the verify functionality. (Abstract Property)
        /// </summary>
        public override bool RequiresVerifyRefresh
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the number of verify forms that the report requires. (Abstract Property)
        /// </summary>
        public override int VerifyFormsCount
        {
            // Matches GetVerifyForms, which returns a list holding exactly one frmVerifyData.
            get { return 1; }
        }
        #endregion

        #region "class member variables"
        /// <summary>
        /// Written by GenerateData as the average of the month's daily TOC ratios, and read by
        /// GetVariables, which shows it with one decimal as the TocValue variable. It starts blank,
        /// so a GetVariables call before any GenerateData exports an empty TocValue.
        /// </summary>
        private TypedData tdTocValue = TypedData.Blank;
        private TypedDataArray[] tda = new TypedDataArray[29];
        /// <summary>
        /// GenerateData rebuilds each of these per-column arrays, adding one entry per calendar day
        /// of the report month with Source.DateTime stamped to that day. GetFields then finds a
        /// day's value by matching Source.DateTime.Day against the row position, so a day with no
        /// entry shows as an empty cell.
        /// </summary>
        private TypedDataArray tdaCL2Free = new TypedDataArray();
        private TypedDataArray tdaCL2Comb = new TypedDataArray();
        private TypedDataArray tdaCL2Below = new TypedDataArray();
        private TypedDataArray tdaFlow = new TypedDataArray();
        private TypedDataArray tdapH = new TypedDataArray();
        private TypedDataArray tdaTemperature = new TypedDataArray();
        /// <summary>
        /// Indexed by day of month minus one. In daily mode (CalculationType "0") each day's array
        /// holds one entry: the lowest depth across all clearwells. Otherwise it holds one entry
        /// per clearwell in section order. GetFields takes the Min of the day's array for column
        /// C8, and the contact-time loop in GenerateData indexes it by day and by clearwell.
        /// </summary>
        private List<TypedDataArray> tdaMinimumClearwellDepth = new List<TypedDataArray>();
        private TypedDataArray tdaClearwellCL2 = new TypedDataArray();
        private TypedDataArray tdaClearwellCT = new TypedDataArray();
        private TypedDataArray tdaMinActualCT = new TypedDataArray();
        private TypedDataArray tdaRequiredCT = new TypedDataArray();
        private TypedDataArray tdaAlk = new TypedDataArray();
        private TypedDataArray tdaTOCRaw = new TypedDataArray();
        private TypedDataArray tdaTOCFinished = new TypedDataArray();
        private TypedDataArray tdaTurbHours = new TypedDataArray();
        private TypedDataArray tdaTurbMax = new TypedDataArray();
        private TypedDataArray tdaTurbMin = new TypedDataArray();
        private TypedDataArray tdaTurbAvg = new TypedDataArray();
        private TypedDataArray tdaTurbCount = new TypedDataArray();
        private TypedDataArray tdaTurbExceed = new TypedDataArray();

        /// <summary>
        /// Turbidity limits by filtration type
        /// </summary>
        private static double[] FilterLimit = new double[] { 0.32499999999999, 1.4499999999999 };

        /// <summary>
        /// Required TOC removal percentages by alkalinity (row) and raw TOC (column)
        /// </summary>
        private static double[,] TOCMatrix = new double[,] { { 35, 45, 50 }, { 25, 35, 40 }, { 15, 25, 30 } };
        #endregion

        #region "Constructors"
        /// <summary>
        /// basic constructor
        /// </summary>
        public rptIxletecSW_MOR()
        {
        }

        /// <summary>
        /// constructor that allows control over whether or not to initialize ll
        /// </summary>
        /// <param name="InitListLabel"></param>
        public rptIxletecSW_MOR(bool InitListLabel)
            : base(InitListLabel)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Get the report's forms to capture the setup parameters.
        /// </summary>
        /// <returns>
        /// A list of Forms that are used to set the report up.
        /// </returns>
        public override List<object> GetSetupDialogs()
        {
            // A new instance of each setup form is built on every call. Every form name here also
            // appears as a key in GetNavigationRegions, and each has a case in GetToolTip that
            // gives its tooltip title.
            List<object> list = new List<object>() {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmDistributionDisinfectant(),
                new frmClearwellInformation(),
                new frmClearwellDepth(),
                new frmC2(),
                new frmC3(),
                new frmC4(),
                new frmC5(),
                new frmC6(),
                new frmC7(),
                new frmC9(),
                new frmC14(),
                new frmC15(),
                new frmC16(),
                new frmTurbidityInformation() };
            return list;
        }

        /// <summary>
        /// Return a rectangle for each control on the form that is "mouseable"
        /// </summary>
        /// <returns>
        /// A dictionary.  Each key is the form name that the rectangle(s) belong to, which is the source
        /// for the PageName parameter in GetToolTip.
        /// An array of rectangles that translate MousePosition points on the diagram to controls that
        /// require code when clicked.  Any location on the nav image that is null in the array will not
        /// provide a tooltip call, but will show a "no" entry cursor when mousing over.  This value cannot
        /// be null.
        /// </returns>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Centres the nav image vertically in a 400-pixel frame using integer division. For
            // example, an image 333 pixels high gives (400 - 333) / 2 = 33, so every region's y
            // coordinates below are shifted down by 33.
            int topOffset = (400 - Properties.Resources.NavImage.Height) / 2;
            Dictionary<string, Rectangle[]> rects = new Dictionary<string, Rectangle[]>();
            // A key may map to several rectangles. General Information is reachable from two
            // separate areas of the image, and Clearwell Information and Turbidity Information
            // likewise each have two.
            rects.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(135, 11 + topOffset), new Point(357, 30 + topOffset)),
                RectangleFromPoints(new Point(165, 178 + topOffset), new Point(394, 200 + topOffset))
            });
            rects.Add("frmDistributionDisinfectant", new Rectangle[] {
                RectangleFromPoints(new Point(32, 34 + topOffset), new Point(157, 65 + topOffset)) });
            rects.Add("frmClearwellInformation", new Rectangle[] {
                RectangleFromPoints(new Point(158, 34 + topOffset), new Point(269, 65 + topOffset)),
                RectangleFromPoints(new Point(270, 85 + topOffset), new Point(293, 165 + topOffset))
            });
            rects.Add("frmClearwellDepth", new Rectangle[] {
                RectangleFromPoints(new Point(270, 34 + topOffset), new Point(394, 65 + topOffset)) });
            // The narrow column strips C2 through C16 all span y 85 to 165 and sit side by side.
            // Their x ranges must stay aligned with the column drawing in the NavImage resource,
            // or a click lands on the wrong form.
            rects.Add("frmC2", new Rectangle[] {
                RectangleFromPoints(new Point(32, 85 + topOffset), new Point(49, 165 + topOffset)) });
            rects.Add("frmC3", new Rectangle[] {
                RectangleFromPoints(new Point(50, 85 + topOffset), new Point(64, 165 + topOffset)) });
            rects.Add("frmC4", new Rectangle[] {
                RectangleFromPoints(new Point(65, 85 + topOffset), new Point(92, 165 + topOffset)) });
            rects.Add("frmC5", new Rectangle[] {
                RectangleFromPoints(new Point(93, 85 + topOffset), new Point(114, 165 + topOffset)) });
            rects.Add("frmC6", new Rectangle[] {
                RectangleFromPoints(new Point(115, 85 + topOffset), new Point(136, 165 + topOffset)) });
            rects.Add("frmC7", new Rectangle[] {
                RectangleFromPoints(new Point(137, 85 + topOffset), new Point(157, 165 + topOffset)) });
            rects.Add("frmC9", new Rectangle[] {
                RectangleFromPoints(new Point(180, 85 + topOffset), new Point(202, 165 + topOffset)) });
            rects.Add("frmC14", new Rectangle[] {
                RectangleFromPoints(new Point(294, 85 + topOffset), new Point(314, 165 + topOffset)) });
            rects.Add("frmC15", new Rectangle[] {
                RectangleFromPoints(new Point(315, 85 + topOffset), new Point(335, 165 + topOffset)) });
            rects.Add("frmC16", new Rectangle[] {
                RectangleFromPoints(new Point(336, 85 + topOffset), new Point(356, 165 + topOffset)) });
            rects.Add("frmTurbidityInformation", new Rectangle[] {
                RectangleFromPoints(new Point(35, 221 + topOffset), new Point(281, 232 + topOffset)),
                RectangleFromPoints(new Point(35, 251 + topOffset), new Point(281, 332 + topOffset)) });
            // This rectangle covers the whole image area. Any point in a more specific region
            // therefore also lies inside the General Properties region.
            rects.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + topOffset), new Point(399, 333 + topOffset)) });
            return rects;
        }

        /// <summary>
        /// Return the tooltip associated with the xml page name parameter.
        /// </summary>
        /// <param name="ReportSource">
        /// An XmlDocument containing the report setup.
        /// </param>
        /// <param name="PageName">
        /// The name of the xml page we are requesting the tool tip from.  The name can
        /// be null, empty, or an invalid page name.  If this is the case an informational tooltip
        /// about the invalid page name should be returned.
        /// </param>
        /// <param name="MousePosition">
        /// Point defining the mouse location during the tooltip request.
        /// </param>
        /// <returns>
        /// String representing the tooltip that should be displayed.
        /// String should not exceed 64 characters with spaces on 32 char boundaies or
        /// 32 characters with no spaces.  If string exceeds 32chars/64chars it will be chopped at the boundary.
        /// </returns>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // The page name is the fallback text. A name with no matching case, including null,
            // falls through the switch and is returned unchanged.
            string tt = PageName;
            // Holds the report column number for pages that map to a single data column. It stays
            // 0 for the summary pages, so those tooltips never get a data-source line appended.
            int tempReport = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    tt = "General Properties";
                    break;
                case "frmGeneralInformation":
                    tt = "General Information";
                    break;
                case "frmDistributionDisinfectant":
                    tt = "Distribution Disinfectant";
                    break;
                case "frmClearwellInformation":
                    tt = "Clearwell Information";
                    break;
                case "frmClearwellDepth":
                    tt = "Clearwell Depth Parameters";
                    break;
                case "frmC2":
                    // Column titles end in a newline so that the data-source text appended further
                    // down appears on a second tooltip line.
                    tt = "Lowest Residual at Entrance - Free" + "\n";
                    tempReport = 2;
                    break;
                case "frmC3":
                    tt = "Lowest Residual at Entrance - Combined" + "\n";
                    tempReport = 3;
                    break;
                case "frmC4":
                    tt = "Duration Residual Fell Below Requirement" + "\n";
                    tempReport = 4;
                    break;
                case "frmC5":
                    tt = "Peak Hourly Treamtnet Flow (gpm)" + "\n";
                    tempReport = 5;
                    break;
                case "frmC6":
                    tt = "Highest pH" + "\n";
                    tempReport = 6;
                    break;
                case "frmC7":
                    tt = "Lowest Temp. (°C)" + "\n";
                    tempReport = 7;
                    break;
                case "frmC9":
                    tt = "Lowest Disinfection Concentration (mg/l)" + "\n";
                    tempReport = 9;
                    break;
                case "frmC14":
                    tt = "Raw Akalinity (mg/l)" + "\n";
                    tempReport = 14;
                    break;
                case "frmC15":
                    tt = "Raw TOC (mg/l)" + "\n";
                    tempReport = 15;
                    break;
                case "frmC16":
                    tt = "Finished TOC (mg/l)" + "\n";
                    tempReport = 16;
                    break;
                case "frmTurbidityInformation":
                    tt = "Turbidity Information";
                    break;
                case "CASEFORADDINGTEXT":
                    break;
            }

            // Uses the passed-in document rather than the instance's own setup, and only when a
            // column number was set. Column 9 is set above but falls in neither range below, so
            // its tooltip is just the title and the trailing newline.
            if (ReportSource != null && tempReport > 0)
            {
                if (tempReport >= 2 && tempReport <= 7)
                {
                    // Columns C2 to C7 each keep their FacName, LocName and ParName under
                    // Reporting/C{n}, the layout GetNewReportSource creates. For example, frmC5
                    // reads CyvaRix/Data/Reporting/C5.
                    XmlNode ctl = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C" + tempReport);
                    if (ctl != null)
                    {
                        XmlNode FacNode = ctl.SelectSingleNode("FacName");
                        XmlNode LocNode = ctl.SelectSingleNode("LocName");
                        XmlNode ParNode = ctl.SelectSingleNode("ParName");

                        if (FacNode != null && LocNode != null && ParNode != null)
                        {
                            // Any missing name node, a missing column node, or an FLP whose text
                            // is empty or whitespace all show the same "[blank]" marker after the
                            // title.
                            string tempStr = new FLP(FacNode.InnerText, LocNode.InnerText, ParNode.InnerText).ToString();
                            tt += (string.IsNullOrWhiteSpace(tempStr)) ? "[blank]" : tempStr;
                        }
                        else
                        {
                            tt += "[blank]";
                        }
                    }
                    else
                    {
                        tt += "[blank]";
                    }
                }
                if (tempReport >= 14 && tempReport <= 16)
                {
                    // Columns 14 to 16 share the single TOC node, where the three source triples
                    // are told apart by element-name prefix rather than by child element.
                    XmlNode tocCtl = ReportSource.SelectSingleNode("CyvaRix/Data/TOC");
                    if (tocCtl != null)
                    {
                        // Picks the element prefix for the column: 14 selects Alkalinity, 15
                        // selects TOCRaw and 16 selects TOCFinished. The same mapping repeats for
                        // the location and parameter names on the next two lines.
                        string FacSelect = tempReport == 15 ? "TOCRawFacName" : (tempReport == 14 ? "AlkalinityFacName" : "TOCFinishedFacName");
                        string LocSelect = tempReport == 15 ? "TOCRawLocName" : (tempReport == 14 ? "AlkalinityLocName" : "TOCFinishedLocName");
                        string ParSelect = tempReport == 15 ? "TOCRawParName" : (tempReport == 14 ? "AlkalinityParName" : "TOCFinishedParName");
                        XmlNode FacNode = tocCtl.SelectSingleNode(FacSelect);
                        XmlNode LocNode = tocCtl.SelectSingleNode(LocSelect);
                        XmlNode ParNode = tocCtl.SelectSingleNode(ParSelect);

                        if (FacNode != null && LocNode != null && ParNode != null)
                        {
                            string tempStr = new FLP(FacNode.InnerText, LocNode.InnerText, ParNode.InnerText).ToString();
                            tt += (string.IsNullOrWhiteSpace(tempStr)) ? "[blank]" : tempStr;
                        }
                        else
                        {
                            tt += "[blank]";
                        }
                    }
                    else
                    {
                        tt += "[blank]";
                    }
                }
            }

            return tt;
        }

        /// <summary>
        /// Returns a default XML source document for the given report.
        /// </summary>
        /// <returns>
        /// An XmlDocument with all the elements required to track the information the report needs.
        /// </returns>
        public override XmlDocument GetNewReportSource()
        {
            // Builds the default setup document. Most later reads use
            // SelectSingleNode(...).InnerText with no null check, for example GetVariables on
            // every GeneralInformation child and GenerateData on LessThanType. Removing or
            // renaming any element created here therefore makes those reads throw on new setups.
            XmlDocument NewDoc = new XmlDocument();
            #region "general report definition"
            XmlNode root = NewDoc.CreateElement("CyvaRix");
            XmlNode props = NewDoc.CreateElement("Properties");
            XmlNode prop = NewDoc.CreateElement("ReportType");
            // The Properties block records the report description, release number, editor name and
            // template file name from this class's own property values at the time the document is
            // created.
            prop.InnerText = this.ReportDesc;
            props.AppendChild(prop);
            prop = NewDoc.CreateElement("ReleaseNumber");
            prop.InnerText = this.ReleaseNum.ToString();
            props.AppendChild(prop);
            prop = NewDoc.CreateElement("Editor");
            prop.InnerText = this.ReportEditor;
            props.AppendChild(prop);
            prop = NewDoc.CreateElement("Template");
            prop.InnerText = "rptIxletecSW_MOR.lst";
            props.AppendChild(prop);
            root.AppendChild(props);
            #endregion
            #region "data definition"
            XmlNode data = NewDoc.CreateElement("Data");
            #region "General Properties"
            XmlNode tempEnd0 = NewDoc.CreateElement("GeneralProperties");
            XmlNode solo0 = NewDoc.CreateElement("LessThanType");
            // This stored text is later handed unchanged to ReportHelpers.GetGenericMethod in
            // GenerateData to choose how the data formulas handle less-than values, and
            // ConvertReport may overwrite it from an old "_LTType" record.
            solo0.InnerText = "0xFFFFF43F";
            tempEnd0.AppendChild(solo0);
            solo0 = NewDoc.CreateElement("PageSizePercent");
            // PageSizePercent, PageXOffset and PageYOffset start at 100, 0 and 0. ConvertReport
            // replaces them from the old "tPercent", "tOffsetX" and "tOffsetY" records when
            // present.
            solo0.InnerText = "100";
            tempEnd0.AppendChild(solo0);
            solo0 = NewDoc.CreateElement("PageXOffset");
            solo0.InnerText = "0";
            tempEnd0.AppendChild(solo0);
            solo0 = NewDoc.CreateElement("PageYOffset");
            solo0.InnerText = "0";
            tempEnd0.AppendChild(solo0);
            data.AppendChild(tempEnd0);
            #endregion
            #region "General Information"
            // The eight General Information elements start empty. GetVariables copies each into a
            // variable of the same name, and GetExportData writes those variables back out under
            // the same element names.
            XmlNode tempEnd1 = NewDoc.CreateElement("GeneralInformation");
            tempEnd1.AppendChild(NewDoc.CreateElement("PWSName"));
            tempEnd1.AppendChild(NewDoc.CreateElement("PWSID"));
            tempEnd1.AppendChild(NewDoc.CreateElement("STUName"));
            tempEnd1.AppendChild(NewDoc.CreateElement("STUID"));
            tempEnd1.AppendChild(NewDoc.CreateElement("LabName"));
            tempEnd1.AppendChild(NewDoc.CreateElement("LabID"));
            tempEnd1.AppendChild(NewDoc.CreateElement("OperatorName"));
            tempEnd1.AppendChild(NewDoc.CreateElement("CertNumber"));
            data.AppendChild(tempEnd1);
            #endregion
            #region "Distribution Disinfection"
            // NumberSamples is left empty here. GenerateDistributionNumberSamples uses a non-empty
            // NumberSamples value as the month's sample count and otherwise counts the month's
            // values from the FacName, LocName and ParName source.
            XmlNode tempEnd2 = NewDoc.CreateElement("DistDisinfection");
            tempEnd2.AppendChild(NewDoc.CreateElement("NumberSamples"));
            tempEnd2.AppendChild(NewDoc.CreateElement("NumberBelowReq"));
            tempEnd2.AppendChild(NewDoc.CreateElement("PrevMonth"));
            tempEnd2.AppendChild(NewDoc.CreateElement("FacName"));
            tempEnd2.AppendChild(NewDoc.CreateElement("LocName"));
            tempEnd2.AppendChild(NewDoc.CreateElement("ParName"));
            data.AppendChild(tempEnd2);
            #endregion
            #region "Reporting Information"
            XmlNode tempEnd3 = NewDoc.CreateElement("Reporting");
            XmlNode solo3 = null;
            // Creates C2 through C7, each with an empty source triple and a Decimal setting.
            // Column C4 alone defaults to 1 decimal place, which matches the fallback of 1 that
            // GetFields uses for C4 when its Decimal text does not parse.
            for (int i = 2; i <= 7; i++)
            {
                solo3 = NewDoc.CreateElement($"C{i}");
                solo3.AppendChild(NewDoc.CreateElement("FacName"));
                solo3.AppendChild(NewDoc.CreateElement("LocName"));
                solo3.AppendChild(NewDoc.CreateElement("ParName"));
                //display decimal
                XmlNode tempEnd = NewDoc.CreateElement("Decimal");
                if (i == 4)
                {
                    tempEnd.InnerText = "1";
                }
                else
                {
                    tempEnd.InnerText = "0";
                }
                solo3.AppendChild(tempEnd);
                tempEnd3.AppendChild(solo3);
            }
            // C9 is added on its own because C8 has no reporting node: GenerateData derives C8
            // from the clearwell sections instead of from a single data source.
            solo3 = NewDoc.CreateElement($"C9");
            solo3.AppendChild(NewDoc.CreateElement("FacName"));
            solo3.AppendChild(NewDoc.CreateElement("LocName"));
            solo3.AppendChild(NewDoc.CreateElement("ParName"));
            //display decimal
            XmlNode tempEnd4 = NewDoc.CreateElement("Decimal");
            tempEnd4.InnerText = "0";
            solo3.AppendChild(tempEnd4);
            tempEnd3.AppendChild(solo3);
            data.AppendChild(tempEnd3);
            #endregion
            #region "Clearwell Information"
            // Clearwell defaults: CalculationType "0" makes GenerateData use the daily lowest
            // depth across all clearwells. FiltrationType "0" selects FilterLimit index 0.
            // InterpolateContactTime "0" makes GenerateData call CT rather than CTI and makes
            // GetFields print "N" in C13.
            XmlNode tempEnd5 = NewDoc.CreateElement("Clearwell");
            XmlNode solo5 = NewDoc.CreateElement("CalculationType");
            solo5.InnerText = "0";
            tempEnd5.AppendChild(solo5);
            solo5 = NewDoc.CreateElement("ContinuousMonitoring");
            solo5.InnerText = "0";
            tempEnd5.AppendChild(solo5);
            solo5 = NewDoc.CreateElement("FiltrationType");
            solo5.InnerText = "0";
            tempEnd5.AppendChild(solo5);
            // LogInactivationReq starts empty. GenerateData pastes its text directly as the fourth
            // argument of the CT or CTI formula, and GetVariables passes it through as a text
            // variable.
            tempEnd5.AppendChild(NewDoc.CreateElement("LogInactivationReq"));
            solo5 = NewDoc.CreateElement("InterpolateContactTime");
            solo5.InnerText = "0";
            tempEnd5.AppendChild(solo5);
            data.AppendChild(tempEnd5);
            #endregion
            #region "TOC Information"
            // TOC defaults: Soften "0" lets the alkalinity value choose the TOCMatrix row. ATC "5"
            // is only passed through as a numeric variable. TOCAltRemPerc "0" is the required
            // removal percentage GenerateData uses on days when raw TOC is below 2.
            XmlNode tempEnd6 = NewDoc.CreateElement("TOC");
            XmlNode solo6 = NewDoc.CreateElement("Soften");
            solo6.InnerText = "0";
            tempEnd6.AppendChild(solo6);
            solo6 = NewDoc.CreateElement("ATC");
            solo6.InnerText = "5";
            tempEnd6.AppendChild(solo6);
            solo6 = NewDoc.CreateElement("TOCAltRemPerc");
            solo6.InnerText = "0";
            tempEnd6.AppendChild(solo6);
            tempEnd6.AppendChild(NewDoc.CreateElement("AlkalinityFacName"));
            tempEnd6.AppendChild(NewDoc.CreateElement("AlkalinityLocName"));
            tempEnd6.AppendChild(NewDoc.CreateElement("AlkalinityParName"));
            solo6 = NewDoc.CreateElement("AlkalinityDecimal");
            solo6.InnerText = "0";
            tempEnd6.AppendChild(solo6);
            tempEnd6.AppendChild(NewDoc.CreateElement("TOCRawFacName"));
            tempEnd6.AppendChild(NewDoc.CreateElement("TOCRawLocName"));
            tempEnd6.AppendChild(NewDoc.CreateElement("TOCRawParName"));
            solo6 = NewDoc.CreateElement("TOCRawDecimal");
            solo6.InnerText = "0";
            tempEnd6.AppendChild(solo6);
            tempEnd6.AppendChild(NewDoc.CreateElement("TOCFinishedFacName"));
            tempEnd6.AppendChild(NewDoc.CreateElement("TOCFinishedLocName"));
            tempEnd6.AppendChild(NewDoc.CreateElement("TOCFinishedParName"));
            solo6 = NewDoc.CreateElement("TOCFinishedDecimal");
            solo6.InnerText = "0";
            tempEnd6.AppendChild(solo6);
            data.AppendChild(tempEnd6);
            #endregion
            #region "Turbidity Information"
            // TurbDataType "0" sends GenerateData down its continuous path for C19 to C25.
            // TurbSampleType "0" (anything but "1") makes GetVariables and GetFields put the count
            // and exceedance values in C22 and C23 and leave C24 and C25 empty.
            XmlNode tempEnd7 = NewDoc.CreateElement("Turbidity");
            XmlNode solo7 = NewDoc.CreateElement("TurbLocType");
            solo7.InnerText = "0";
            tempEnd7.AppendChild(solo7);
            solo7 = NewDoc.CreateElement("TurbSampleType");
            solo7.InnerText = "0";
            tempEnd7.AppendChild(solo7);
            solo7 = NewDoc.CreateElement("TurbDataType");
            solo7.InnerText = "0";
            tempEnd7.AppendChild(solo7);
            // Each turbidity data source gets its own Fac/Loc/Par triple. Which triples
            // GenerateData actually reads depends on TurbDataType and TurbSampleType, so several
            // of them stay unused for any one configuration.
            tempEnd7.AppendChild(NewDoc.CreateElement("HoursFilteringFacName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("HoursFilteringLocName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("HoursFilteringParName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbHourlyFacName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbHourlyLocName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbHourlyParName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("MonitorHoursFacName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("MonitorHoursLocName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("MonitorHoursParName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("NumResultsFacName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("NumResultsLocName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("NumResultsParName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbExFacName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbExLocName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbExParName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbAvgFacName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbAvgLocName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbAvgParName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbMaxFacName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbMaxLocName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbMaxParName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbMinFacName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbMinLocName"));
            tempEnd7.AppendChild(NewDoc.CreateElement("TurbMinParName"));
            data.AppendChild(tempEnd7);
            #endregion
            #region "volatile user data"
            XmlNode tempEnd8 = NewDoc.CreateElement("VolatileUserData");
            XmlNode solo8 = null;
            // The loop runs from 25 to 29 but maps 25 to C17, so it creates the user-entry columns
            // C17, C26, C27, C28 and C29. Each gets 31 children, Daily.01 to Daily.31, regardless
            // of month length. GetFields and ConvertReport address them by the same two-digit day
            // names.
            for (int i = 25; i <= 29; i++)
            {
                if(i == 25)
                {
                    solo8 = NewDoc.CreateElement($"C17");
                }
                else
                {
                    solo8 = NewDoc.CreateElement($"C{i}");
                }

                for (int r = 1; r <= 31; r++)
                {
                    solo8.AppendChild(NewDoc.CreateElement($"Daily.{r:D2}"));
                }
                tempEnd8.AppendChild(solo8);
            }
            data.AppendChild(tempEnd8);
            #endregion
            #region "Sections"
            // Sections starts empty. Clearwell entries are added as Section elements built by
            // CreateNewFLPNode, for example when ConvertReport migrates old clearwells, and
            // GenerateData reads them by position as Section[1], Section[2] and so on.
            XmlNode tempEnd10 = NewDoc.CreateElement("Sections");
            data.AppendChild(tempEnd10);
            #endregion
            root.AppendChild(data);
            #endregion
            // The finished document is only returned. Nothing here assigns it to the instance's
            // ReportSource, which the other methods read.
            NewDoc.AppendChild(root);
            return NewDoc;
        }

        /// <summary>
        /// builds an flp node to be placed inside the section node
        /// </summary>
        /// <param name="FLPToCreate">FLP object to use for FacName, LocName, ParName</param>
        /// <returns>returns the newly created node</returns>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            // Creates the element through the instance's ReportSource so that it belongs to that
            // document, but does not attach it: the caller must append the result under
            // Data/Sections itself. The result is null when ReportSource or the FLP is null, or
            // when building throws.
            XmlNode ret = null;
            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    string Fac = FLPToCreate.FacName;
                    string Loc = FLPToCreate.LocName;
                    string Par = FLPToCreate.ParName;
                    string Unit = FLPToCreate.Units;
                    string Dec = FLPToCreate.Decimal.ToString();

                    // Child order is FacName, LocName, ParName, ClearwellID, SurfaceArea,
                    // EffectiveVolumeFactor, UseInContactTime. GenerateData and GetVariables look
                    // the children up by name, so the order only affects how the XML reads.
                    ret = ReportSource.CreateElement("Section");
                    XmlNode solo0 = null;

                    solo0 = ReportSource.CreateElement("FacName");
                    solo0.InnerText = Fac;
                    ret.AppendChild(solo0);

                    solo0 = ReportSource.CreateElement("LocName");
                    solo0.InnerText = Loc;
                    ret.AppendChild(solo0);

                    solo0 = ReportSource.CreateElement("ParName");
                    solo0.InnerText = Par;
                    ret.AppendChild(solo0);

                    ret.AppendChild(ReportSource.CreateElement("ClearwellID"));
                    ret.AppendChild(ReportSource.CreateElement("SurfaceArea"));
                    ret.AppendChild(ReportSource.CreateElement("EffectiveVolumeFactor"));

                    // GenerateData adds this clearwell's contact time to the day's C10 sum only
                    // when this element's text is exactly "1".
                    solo0 = ReportSource.CreateElement("UseInContactTime");
                    solo0.InnerText = "0"; // We will default to this not being used, necessitating use of the Checkbox to change it to "1".
                    ret.AppendChild(solo0);
                }
                catch
                {
                    return null;
                }
            }
            return ret;
        }

        /// <summary>
        /// Build the ExportData for this report.
        /// </summary>
        /// <param name="map">
        /// The report map to use when building the data.
        /// </param>
        /// <param name="ReportDate">
        /// The date the report should be run for.  i.e. for a monthly report enter 1/31/2014
        /// </param>
        /// <param name="PrintDate">
        /// The date the report will be printed.
        /// </param>
        /// <returns>
        /// A dictionary where the key is the filename to place the file under and the
        /// value is the entire contents of the file.
        /// </returns>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            // The key of the only file returned comes from the first export and include names,
            // with the report date passed to BuildFileName.
            string fileName = BuildFileName(ExportFileNames[0], ReportDate, ExportIncludeNames[0]);
            Dictionary<string, string> returnVal = new Dictionary<string, string>();
            if (PrintDate == DateTime.MinValue)
                PrintDate = DateTime.Now;

            // Every value below is looked up by name in the map's variables. The names must match
            // the ones GetVariables adds, which differ from some export element names, for example
            // NumberSamples is read from DistNumberSamples.
            LLDataItemCollection vars = map.Variables;
            // BUILD EXPORT DATA XML PARAMETER FILE
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateElement("report");

            // The "datetime" attribute carries the time the export is built, not the report date.
            // The "id" attribute is appended first and always holds "rptIxletecSW_MOR".
            XmlAttribute attId = doc.CreateAttribute("datetime");
            attId.InnerText = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now);

            XmlAttribute datetime = doc.CreateAttribute("id");
            datetime.InnerText = "rptIxletecSW_MOR";
            root.Attributes.Append(datetime);
            root.Attributes.Append(attId);

            XmlNode elem = doc.CreateElement("ReportDate");
            elem.InnerText = DateTimeEx.ToYYYYMMDDHHMM(ReportDate);
            root.AppendChild(elem);

            elem = doc.CreateElement("PWSName");
            elem.InnerText = vars["PWSName"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("PWSID");
            elem.InnerText = vars["PWSID"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("STUName");
            elem.InnerText = vars["STUName"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("STUID");
            elem.InnerText = vars["STUID"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("LabName");
            elem.InnerText = vars["LabName"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("LabID");
            elem.InnerText = vars["LabID"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("OperatorName");
            elem.InnerText = vars["OperatorName"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("CertNumber");
            elem.InnerText = vars["CertNumber"].Value;
            root.AppendChild(elem);

            // NumberSamples is exported from the computed DistNumberSamples variable. That is the
            // stored NumberSamples setting or the month's counted samples, as resolved by
            // GenerateDistributionNumberSamples, rather than the raw XML text.
            elem = doc.CreateElement("NumberSamples");
            elem.InnerText = vars["DistNumberSamples"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("NumberBelowReq");
            elem.InnerText = vars["NumberBelowReq"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("PrevMonthPercent");
            elem.InnerText = vars["PrevMonthPercent"].Value;
            root.AppendChild(elem);

            // These export element names are shortened forms of the variable names: CalcType comes
            // from CalculationType, ClearwellCont from ContinuousMonitoring, FilterType from
            // FiltrationType and LogInactivation from LogInactivationReq.
            elem = doc.CreateElement("CalcType");
            elem.InnerText = vars["CalculationType"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("ClearwellCont");
            elem.InnerText = vars["ContinuousMonitoring"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("FilterType");
            elem.InnerText = vars["FiltrationType"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("LogInactivation");
            elem.InnerText = vars["LogInactivationReq"].Value;
            root.AppendChild(elem);

            // Always writes ten clearwell blocks, CWell01 to CWell10, each with ID, Area and
            // Factor. GetVariables fills unused slots with empty strings, so a setup with three
            // sections exports seven empty blocks.
            for (int Nodepos = 1; Nodepos <= 10; Nodepos++)
            {
                elem = doc.CreateElement($"CWell{Nodepos:D2}");

                XmlNode cwelem = doc.CreateElement("ID");
                cwelem.InnerText = vars[$"CWell{Nodepos:D2}.ID"].Value;
                elem.AppendChild(cwelem);
                cwelem = doc.CreateElement("Area");
                cwelem.InnerText = vars[$"CWell{Nodepos:D2}.Area"].Value;
                elem.AppendChild(cwelem);
                cwelem = doc.CreateElement("Factor");
                cwelem.InnerText = vars[$"CWell{Nodepos:D2}.Factor"].Value;
                elem.AppendChild(cwelem);

                root.AppendChild(elem);
            }

            elem = doc.CreateElement("TurbLoc");
            elem.InnerText = vars["TurbLocType"].Value;
            root.AppendChild(elem);

            // PercentWithin carries the TurbPercWithin variable, the monthly share computed in
            // GetVariables from filtering hours and exceedance values.
            elem = doc.CreateElement("PercentWithin");
            elem.InnerText = vars["TurbPercWithin"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("ATC");
            elem.InnerText = vars["ATC"].Value;
            root.AppendChild(elem);

            elem = doc.CreateElement("TocValue");
            elem.InnerText = vars["TocValue"].Value;
            root.AppendChild(elem);

            // The monthly totals are written as one child each: Sum for C18, C22, C23, C24 and
            // C25, and TurbMax for C19. They hold the formatted strings from GetVariables, which
            // leaves two of C22 to C25 empty depending on TurbSampleType.
            elem = doc.CreateElement("C18");
            XmlNode tempVartNode = doc.CreateElement("Sum");
            tempVartNode.InnerText = vars["C18.Sum"].Value;
            elem.AppendChild(tempVartNode);
            root.AppendChild(elem);

            elem = doc.CreateElement("C19");
            tempVartNode = doc.CreateElement("TurbMax");
            tempVartNode.InnerText = vars["C19.TurbMax"].Value;
            elem.AppendChild(tempVartNode);
            root.AppendChild(elem);

            elem = doc.CreateElement("C22");
            tempVartNode = doc.CreateElement("Sum");
            tempVartNode.InnerText = vars["C22.Sum"].Value;
            elem.AppendChild(tempVartNode);
            root.AppendChild(elem);

            elem = doc.CreateElement("C23");
            tempVartNode = doc.CreateElement("Sum");
            tempVartNode.InnerText = vars["C23.Sum"].Value;
            elem.AppendChild(tempVartNode);
            root.AppendChild(elem);

            elem = doc.CreateElement("C24");
            tempVartNode = doc.CreateElement("Sum");
            tempVartNode.InnerText = vars["C24.Sum"].Value;
            elem.AppendChild(tempVartNode);
            root.AppendChild(elem);

            elem = doc.CreateElement("C25");
            tempVartNode = doc.CreateElement("Sum");
            tempVartNode.InnerText = vars["C25.Sum"].Value;
            elem.AppendChild(tempVartNode);
            root.AppendChild(elem);

            //BUSINESS RULES:
            // Monthly record must be exported for the entire month at once.
            // Reporting Information Exported Sections by Day
            int position = 0;
            // map.Fields is a list of row lists, but the break at the end of the first pass means
            // only the first list is exported. With GetReportMap's 31 rows, the rows get ids 0000
            // to 0030, following row order rather than the actual date.
            foreach (List<LLDataItemCollection> lineItems in map.Fields.ToArray())
            {
                foreach (LLDataItemCollection lineItem in lineItems)
                {
                    elem = doc.CreateElement("row");
                    attId = doc.CreateAttribute("id");
                    attId.InnerText = $"{position:D4}";
                    elem.Attributes.Append(attId);

                    // Every row gets C2 to C29, each with a Daily child read from the row's field
                    // of the same name. A row missing any of those field names would affect the
                    // whole export, so GetFields must keep adding all 28.
                    for (int ElemNodepos = 2; ElemNodepos <= 29; ElemNodepos++)
                    {
                        tempVartNode = doc.CreateElement($"C{ElemNodepos}");
                        XmlNode solo = doc.CreateElement("Daily");
                        solo.InnerText = lineItem[$"C{ElemNodepos}.Daily"].Value;
                        tempVartNode.AppendChild(solo);

                        //Avg Turb decimal format set to 2
                        if (ElemNodepos == 21)
                        {
                            // Only the average turbidity column C21 gets a DecFmt child, fixed at
                            // 2, which matches the two decimal places GetFields applies to C21.
                            XmlNode avgDecNode = doc.CreateElement("DecFmt");
                            avgDecNode.InnerText = "2";
                            tempVartNode.AppendChild(avgDecNode);
                        }

                        elem.AppendChild(tempVartNode);
                    }
                    root.AppendChild(elem);

                    position++;
                }
                // only do the first month in the collection.
                break;
            }
            doc.AppendChild(root);

            // The document has no declaration node, so InnerXml starts directly at the report
            // element. The dictionary always holds exactly one entry.
            returnVal.Add(fileName, doc.InnerXml);
            return returnVal;
        }

        /// <summary>
        /// Design/print the report using the passed in report map data.
        /// </summary>
        /// <param name="WindowHandle">
        /// Parent window handle (used for modal printing).
        /// </param>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing when no setup is loaded.
            if (ReportSource != null)
            {
                // The template is looked up in an "lst" folder next to the executable, under the
                // name GetTemplate returns. A missing file goes to the else branch below and is
                // reported, not thrown.
                string fullTemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(fullTemplatePath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        #region "Typded Data Array Initialization"
                        // Sample variables for the designer cover the first of the current month
                        // up to today, not any chosen report month. GetVariables also reads the
                        // TOC and turbidity arrays as they currently stand, since GenerateData is
                        // not run here.
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        // Position 0 makes GetFields return every C2 to C29 field name with an
                        // empty value, with C26 typed as a date. This gives the designer the field
                        // list without computing any daily data.
                        LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(fields, LL);
                        #endregion

                        // Display list
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}", LlProject.List, fullTemplatePath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort also aborts the List & Label job. Aborts, license
                        // violations and EntryPointNotFoundException are swallowed silently, and
                        // every other failure is shown with the template path written using
                        // forward slashes.
                        if (e is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }
                        if (!(e is LL_User_Aborted_Exception)
                            && !(e is LL_LicenseViolation_Exception)
                            && !(e is System.EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, fullTemplatePath.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Runs whether the design session succeeded or failed. It removes the
                        // files next to the template that share its name and carry the extensions
                        // .~lst, .lsp, .lsv and .ll. File.Delete does not throw when such a file
                        // is absent.
                        File.Delete(Path.ChangeExtension(fullTemplatePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(fullTemplatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(fullTemplatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(fullTemplatePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both written to the error log with a timestamp and
                    // shown to the user, and no design session starts.
                    ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {fullTemplatePath}");
                    ErrorHandler.Show($"Cannot find the template file: {fullTemplatePath}", "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Build a report map using the passed in Date and PrintDate.
        /// </summary>
        /// <param name="ReportDate">
        /// The date the report should be created for (i.e. 3/31/2013 would be a monthly report
        /// for March 2013).
        /// </param>
        /// <param name="PrintDate">
        /// Date to list as the print date for the reports stamp.
        /// </param>
        /// <returns>
        /// A ReportMap containing the build instructions for the report.
        /// </returns>
        /// <remarks>
        /// Map should be built from the ReportSource as follows:
        /// ***Variables***
        /// 1) Get the static report parameters - Define each static field as a LLVariable.
        ///		Name the LLVariable the same as the XMLElement that it references (i.e.
        ///		<PlantName>TheName</PlantName> => LLVariable("PlantName", "TheName");)
        ///	2) Get all the dynamic datafields:
        ///		a) Check for specific reporting node of interest (i.e. nRxC - Reporting Exceedances)
        ///		b) Build a formula with LP and functions to use for the report, if formula empty continue to next node..
        ///		c) Use the formula to build the data.  Starting with NavigateToDate = Startdate
        ///		d) Compare the data result from the formula with the nRxD/nRxE values to determine if the
        ///			formula was unacceptable requring a manual number to be entered.
        ///		e) If the UserString nodes should be used over the calculated values then set the UsingManual
        ///			setting for the field to true (i.e. if both the formula needs no manual numbers and the
        ///			numbers calculated meet the formula then we can use them).
        ///		f) Beginning with NavigateToDate = Startdate using the resulting value from the UserString
        ///			nodes or the formula as calculated add each value into a collection until ReportDate
        ///			NavigateToDate > ReportDate.
        /// ****Fields***
        /// 3) Loop through the collection of dates built by the custom properties for each collection
        ///	   add the values defined by the name "Daily.DD".  Assume that the Custom Properties and Values
        ///	   are in order enough for you to use a for loop using the day * 3 for indexing into the array
        ///	   ignoring the date value.
        /// </remarks>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // With no setup loaded, the map comes back with only its name set.
            ReportMap map = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // Every report date is moved to the first of its month, so any day of a month
                // produces the same report. A default date means the current month, and a default
                // print date means today.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;
                try
                {
                    // The template path is the same exe-relative "lst" location that DesignReport
                    // opens.
                    string tempStr = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(tempStr);

                    #region "Typded Data Array Initialization"
                    // The order matters: DistNumberSamples in GetVariables reads the count set by
                    // GenerateDistributionNumberSamples. GetVariables and every GetFields call
                    // read the arrays GenerateData fills, so both generators must run before the
                    // variables and rows are built.
                    GenerateDistributionNumberSamples(ReportDate);
                    GenerateData(ReportDate);
                    map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Asks for 31 rows, one for each possible day number, whatever the length of
                    // the month. Any exception anywhere in this block is only logged, and the map
                    // is returned with whatever was added before the failure.
                    for (int i = 1; i <= 31; i++)
                    {
                        map.AddFieldsRow(GetFields(ReportDate, i));
                    }
                    #endregion
                }
                catch (Exception error)
                {
                    ErrorHandler.WriteError($"Error in rptIxletecSW_MOR::GetReportMap() - {error.ToString()}");
                }
            }
            return map;
        }

        /// <summary>
        /// Get a variable collection using the StreamInfo collection
        /// </summary>
        /// <returns>
        /// A valid LLDataItemCollection built from a LLDataItems
        /// </returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Builds every report-level variable by name. GetExportData and the List & Label
            // template look these names up, so renaming one here breaks the lookups that use it.
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            vars.Add(new LLDataItem("CurrentPage", "1"));
            DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // The report date is reset to the first of its month before formatting. Both dates are
            // passed as the first eight characters of their ToYYYYMMDDHHMM text, typed as
            // Date_yyyymmdd fields.
            vars.Add(new LLDataItem("ReportDate", tempDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));
            vars.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));
            vars.Add(new LLDataItem("PWSName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSName").InnerText));
            vars.Add(new LLDataItem("PWSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSID").InnerText));
            vars.Add(new LLDataItem("STUName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/STUName").InnerText));
            vars.Add(new LLDataItem("STUID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/STUID").InnerText));
            vars.Add(new LLDataItem("LabName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LabName").InnerText));
            vars.Add(new LLDataItem("LabID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LabID").InnerText));
            vars.Add(new LLDataItem("OperatorName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OperatorName").InnerText));
            vars.Add(new LLDataItem("CertNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNumber").InnerText));
            #region Reporting
            // Comes from the field set by GenerateDistributionNumberSamples, not from the XML. If
            // that method has not run on this instance, the value is 0 or whatever a previous
            // report left.
            vars.Add(new LLDataItem("DistNumberSamples", numberDistributionSamples.ToString(), LlFieldType.Numeric));
            vars.Add(new LLDataItem("NumberBelowReq", ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection/NumberBelowReq").InnerText, LlFieldType.Numeric));
            vars.Add(new LLDataItem("PrevMonthPercent", ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection/PrevMonth").InnerText));
            vars.Add(new LLDataItem("CalculationType", ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell/CalculationType").InnerText, LlFieldType.Numeric));
            vars.Add(new LLDataItem("ContinuousMonitoring", ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell/ContinuousMonitoring").InnerText, LlFieldType.Numeric));
            vars.Add(new LLDataItem("FiltrationType", ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell/FiltrationType").InnerText, LlFieldType.Numeric));
            vars.Add(new LLDataItem("LogInactivationReq", ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell/LogInactivationReq").InnerText));

            // The sections are taken in document order. Slot f takes the f-th section, so the
            // order in which sections were appended decides which CWell number each clearwell
            // gets.
            XmlNodeList secNodes = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
            for (int f = 1; f <= 10; f++)
            {
                // Slots beyond the number of sections get empty ID, Area and Factor. For example,
                // with three sections CWell01 to CWell03 are filled and CWell04 to CWell10 are
                // empty.
                XmlNode sec = (secNodes.Count == 0 || secNodes.Count < f) ? null : secNodes[f - 1];
                if (sec != null)
                {
                    vars.Add(new LLDataItem($"CWell{f:D2}.ID", sec.SelectSingleNode("ClearwellID").InnerText));
                    // Surface area is shown with 0 decimals and the effective volume factor with
                    // 3. Text that TypedData treats as blank becomes an empty variable rather than
                    // a formatted zero.
                    TypedData tempText = new TypedData(sec.SelectSingleNode("SurfaceArea").InnerText);
                    tempText.DecimalPlaces = 0;
                    vars.Add(new LLDataItem($"CWell{f:D2}.Area", tempText.IsBlank() ? "" : tempText.ToString()));
                    tempText = new TypedData(sec.SelectSingleNode("EffectiveVolumeFactor").InnerText);
                    tempText.DecimalPlaces = 3;
                    vars.Add(new LLDataItem($"CWell{f:D2}.Factor", tempText.IsBlank() ? "" : tempText.ToString()));
                }
                else
                {
                    vars.Add(new LLDataItem($"CWell{f:D2}.ID", ""));
                    vars.Add(new LLDataItem($"CWell{f:D2}.Area", ""));
                    vars.Add(new LLDataItem($"CWell{f:D2}.Factor", ""));
                }
            }

            vars.Add(new LLDataItem("ATC", ReportSource.SelectSingleNode("CyvaRix/Data/TOC/ATC").InnerText, LlFieldType.Numeric));
            tdTocValue.DecimalPlaces = 1;
            vars.Add(new LLDataItem("TocValue", tdTocValue.IsBlank() ? "" : tdTocValue.ToString()));
            vars.Add(new LLDataItem("TurbLocType", ReportSource.SelectSingleNode("CyvaRix/Data/Turbidity/TurbLocType").InnerText, LlFieldType.Numeric));

            // C18.Sum is the month total of the daily filtering hours in tdaTurbHours, with one
            // decimal. The same total is the denominator of TurbPercWithin below.
            TypedData tempSum = tdaTurbHours.Sum();
            tempSum.DecimalPlaces = 1;
            vars.Add(new LLDataItem("C18.Sum", tempSum.IsBlank() ? "" : tempSum.ToString()));

            // C19.TurbMax is the highest daily maximum turbidity of the month, with two decimals.
            TypedData tempMax = tdaTurbMax.Max();
            tempMax.DecimalPlaces = 2;
            vars.Add(new LLDataItem("C19.TurbMax", tempMax.IsBlank() ? "" : tempMax.ToString()));

            // The monthly exceedance total is formatted with two decimals and the count total with
            // none. Both are formatted before the TurbSampleType test, so they serve either column
            // pair.
            TypedData tempExceedSum = tdaTurbExceed.Sum();
            tempExceedSum.DecimalPlaces = 2;
            TypedData tempCountSum = tdaTurbCount.Sum();
            tempCountSum.DecimalPlaces = 0;

            // TurbSampleType "1" puts the count and exceedance totals in C24 and C25 and leaves
            // C22 and C23 empty. Any other value does the reverse. GetFields applies the same
            // split to each daily row.
            if (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbSampleType").Equals("1"))
            {
                vars.Add(new LLDataItem("C22.Sum", ""));
                vars.Add(new LLDataItem("C23.Sum", ""));
                vars.Add(new LLDataItem("C24.Sum", tempCountSum.IsBlank() ? "" : tempCountSum.ToString()));
                vars.Add(new LLDataItem("C25.Sum", tempExceedSum.IsBlank() ? "" : tempExceedSum.ToString()));
            }
            else
            {
                vars.Add(new LLDataItem("C22.Sum", tempCountSum.IsBlank() ? "" : tempCountSum.ToString()));
                vars.Add(new LLDataItem("C23.Sum", tempExceedSum.IsBlank() ? "" : tempExceedSum.ToString()));
                vars.Add(new LLDataItem("C24.Sum", ""));
                vars.Add(new LLDataItem("C25.Sum", ""));
            }

            // The share within limits is computed only when both the hours total and the
            // exceedance total are present.
            if (tempSum.IsBlank() || tempExceedSum.IsBlank())
            {
                vars.Add(new LLDataItem("TurbPercWithin", ""));
            }
            else
            {
                // The percentage is ((hours - exceedances) / hours) * 100, rounded to one decimal
                // for display. For example, 720 hours and an exceedance total of 3.6 give 716.4 /
                // 720 * 100 = 99.5.
                double Total = tempSum.Value;
                double Exceeds = tempExceedSum.Value;
                TypedData Percent = new TypedData(((Total - Exceeds) / Total) * 100);
                Percent.DecimalPlaces = 1;
                vars.Add(new LLDataItem("TurbPercWithin", (Percent.IsBlank()) ? "" : Percent.ToString()));
            }
            #endregion
            return vars;
        }

        /// <summary>
        /// Returns a list of fields to apply to the display or print of the template for the 
        /// specific date.
        /// </summary>
        /// <param name="ReportDate">The requested report date</param>
        /// <param name="Position">1st position is 1, 2nd position is 2 etc.
        /// -1 to return an array full of empty strings..theoretically faster than gurgling null.</param>
        /// <returns></returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Builds one row of per-day fields, where Position is the day of month. Every branch
            // must add all 28 names C2 to C29, because GetExportData reads each of them from every
            // row.
            LLDataItemCollection list = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            int tempdecimal = 0;
            // Position 0 or below returns the field names with empty values and computes nothing;
            // DesignReport uses this with 0. Only C26 is typed as a date, matching its typing in
            // the data branch.
            if (Position <= 0)
            {
                for (int ArrayNode = 2; ArrayNode <= 29; ArrayNode++)
                {
                    if(ArrayNode == 26)
                        list.Add(new LLDataItem($"C{ArrayNode}.Daily", "", LlFieldType.Date_yyyymmdd));
                    else
                        list.Add(new LLDataItem($"C{ArrayNode}.Daily", ""));
                }
            }
            else
            {
                #region "Reporting"
                // Each data column follows the same steps. Find the first array entry whose date
                // falls on this day, using blank when there is none. Apply the column's Decimal
                // setting from the setup, falling back when the text does not parse as an integer.
                // Emit an empty string for a blank value.
                TypedData C2 = tdaCL2Free.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C2 == default(TypedData))
                {
                    C2 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/C2/Decimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C2.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C2.Daily", C2.IsBlank() ? "" : C2.ToString()));

                TypedData C3 = tdaCL2Comb.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C3 == default(TypedData))
                {
                    C3 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/C3/Decimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C3.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C3.Daily", C3.IsBlank() ? "" : C3.ToString()));

                TypedData C4 = tdaCL2Below.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C4 == default(TypedData))
                {
                    C4 = TypedData.Blank;
                }
                // C4 falls back to 1 decimal place instead of 0, matching the default Decimal of 1
                // that GetNewReportSource gives C4.
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/C4/Decimal"), out tempdecimal))
                {
                    tempdecimal = 1;
                }
                C4.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C4.Daily", C4.IsBlank() ? "" : C4.ToString()));

                TypedData C5 = tdaFlow.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C5 == default(TypedData))
                {
                    C5 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/C5/Decimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C5.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C5.Daily", C5.IsBlank() ? "" : C5.ToString()));

                TypedData C6 = tdapH.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C6 == default(TypedData))
                {
                    C6 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/C6/Decimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C6.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C6.Daily", C6.IsBlank() ? "" : C6.ToString()));

                TypedData C7 = tdaTemperature.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C7 == default(TypedData))
                {
                    C7 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/C7/Decimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C7.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C7.Daily", C7.IsBlank() ? "" : C7.ToString()));

                // C8 is the lowest depth in the day's depth array. In daily mode that array holds
                // one value; in per-clearwell mode it holds one per clearwell, so either way the
                // cell shows the day's lowest depth across clearwells. The list is indexed by
                // Position - 1.
                TypedData C8 = tdaMinimumClearwellDepth[Position - 1].Min();
                C8.DecimalPlaces = 2;
                list.Add(new LLDataItem("C8.Daily", C8.IsBlank() ? "" : C8.ToString()));

                TypedData C9 = tdaClearwellCL2.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C9 == default(TypedData))
                {
                    C9 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/C9/Decimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C9.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C9.Daily", C9.IsBlank() ? "" : C9.ToString()));

                // The contact-time columns ignore the setup's decimal settings. C10 and C11 always
                // show 2 decimals and C12 shows 0.
                TypedData C10 = tdaClearwellCT.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C10 == default(TypedData))
                {
                    C10 = TypedData.Blank;
                }
                C10.DecimalPlaces = 2;
                list.Add(new LLDataItem("C10.Daily", C10.IsBlank() ? "" : C10.ToString()));

                TypedData C11 = tdaMinActualCT.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C11 == default(TypedData))
                {
                    C11 = TypedData.Blank;
                }
                C11.DecimalPlaces = 2;
                list.Add(new LLDataItem("C11.Daily", C11.IsBlank() ? "" : C11.ToString()));

                TypedData C12 = tdaRequiredCT.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C12 == default(TypedData))
                {
                    C12 = TypedData.Blank;
                }
                C12.DecimalPlaces = 0;
                list.Add(new LLDataItem("C12.Daily", C12.IsBlank() ? "" : C12.ToString()));

                // C13 is the same on every row: "Y" when InterpolateContactTime is "1", otherwise
                // "N".
                string interpolateCT = ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell/InterpolateContactTime").InnerText.Equals("1") ? "Y" : "N";
                list.Add(new LLDataItem("C13.Daily", interpolateCT));

                // The three TOC columns take their decimal settings from the TOC node's
                // AlkalinityDecimal, TOCRawDecimal and TOCFinishedDecimal elements rather than
                // from a Reporting child.
                TypedData C14 = tdaAlk.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C14 == default(TypedData))
                {
                    C14 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/TOC/AlkalinityDecimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C14.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C14.Daily", C14.IsBlank() ? "" : C14.ToString()));

                TypedData C15 = tdaTOCRaw.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C15 == default(TypedData))
                {
                    C15 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/TOC/TOCRawDecimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C15.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C15.Daily", C15.IsBlank() ? "" : C15.ToString()));

                TypedData C16 = tdaTOCFinished.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C16 == default(TypedData))
                {
                    C16 = TypedData.Blank;
                }
                if (!int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/TOC/TOCFinishedDecimal"), out tempdecimal))
                {
                    tempdecimal = 0;
                }
                C16.DecimalPlaces = tempdecimal;
                list.Add(new LLDataItem("C16.Daily", C16.IsBlank() ? "" : C16.ToString()));

                // C17 is user-entered text taken directly from the Daily.DD child for this
                // position, for example Daily.05 for day 5. An empty string is used only when the
                // whole C17 node is missing.
                XmlNode volatileNode = ReportSource.SelectSingleNode("CyvaRix/Data/VolatileUserData/C17");
                string tempstr = "";
                if (volatileNode != null)
                {
                    tempstr = volatileNode.SelectSingleNode($"Daily.{Position:D2}").InnerText;
                }
                list.Add(new LLDataItem("C17.Daily", tempstr));

                // Turbidity columns C18 to C21 have fixed display precision: one decimal for
                // hours, two for the maximum, minimum and average.
                TypedData C18 = tdaTurbHours.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C18 == default(TypedData))
                {
                    C18 = TypedData.Blank;
                }
                C18.DecimalPlaces = 1;
                list.Add(new LLDataItem("C18.Daily", C18.IsBlank() ? "" : C18.ToString()));

                TypedData C19 = tdaTurbMax.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C19 == default(TypedData))
                {
                    C19 = TypedData.Blank;
                }
                C19.DecimalPlaces = 2;
                list.Add(new LLDataItem("C19.Daily", C19.IsBlank() ? "" : C19.ToString()));

                TypedData C20 = tdaTurbMin.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C20 == default(TypedData))
                {
                    C20 = TypedData.Blank;
                }
                C20.DecimalPlaces = 2;
                list.Add(new LLDataItem("C20.Daily", C20.IsBlank() ? "" : C20.ToString()));

                TypedData C21 = tdaTurbAvg.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (C21 == default(TypedData))
                {
                    C21 = TypedData.Blank;
                }
                C21.DecimalPlaces = 2;
                list.Add(new LLDataItem("C21.Daily", C21.IsBlank() ? "" : C21.ToString()));

                TypedData countData = tdaTurbCount.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (countData == default(TypedData))
                {
                    countData = TypedData.Blank;
                }
                countData.DecimalPlaces = 0;

                TypedData exceedData = tdaTurbExceed.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                if (exceedData == default(TypedData))
                {
                    exceedData = TypedData.Blank;
                }
                exceedData.DecimalPlaces = 2;

                // The same TurbSampleType "1" test as in GetVariables decides which column pair
                // gets the day's count and exceedance values, so the daily cells and the monthly
                // sums always land in the same columns.
                bool isIndividual = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbSampleType").Equals("1");
                if (isIndividual)
                {
                    list.Add(new LLDataItem("C22.Daily", ""));
                    list.Add(new LLDataItem("C23.Daily", ""));
                    list.Add(new LLDataItem("C24.Daily", (!countData.IsBlank()) ? countData.ToString() : ""));
                    list.Add(new LLDataItem("C25.Daily", (!exceedData.IsBlank()) ? exceedData.ToString() : ""));
                }
                else
                {
                    list.Add(new LLDataItem("C22.Daily", (!countData.IsBlank()) ? countData.ToString() : ""));
                    list.Add(new LLDataItem("C23.Daily", (!exceedData.IsBlank()) ? exceedData.ToString() : ""));
                    list.Add(new LLDataItem("C24.Daily", ""));
                    list.Add(new LLDataItem("C25.Daily", ""));
                }

                volatileNode = ReportSource.SelectSingleNode("CyvaRix/Data/VolatileUserData/C26");
                tempstr = "";
                if (volatileNode != null)
                {
                    tempstr = volatileNode.SelectSingleNode($"Daily.{Position:D2}").InnerText;
                }
                // C26 accepts only stored text exactly 12 characters long and passes its first 8
                // characters as a yyyymmdd date; any other length gives an empty date. For
                // example, "201503150830" becomes "20150315".
                list.Add(new LLDataItem("C26.Daily", (tempstr.Length==12)?tempstr.Substring(0,8):"", LlFieldType.Date_yyyymmdd));

                volatileNode = ReportSource.SelectSingleNode("CyvaRix/Data/VolatileUserData/C27");
                tempstr = "";
                if (volatileNode != null)
                {
                    tempstr = volatileNode.SelectSingleNode($"Daily.{Position:D2}").InnerText;
                    if(!string.IsNullOrEmpty(tempstr))
                    {
                        // C27 text that DateTime.TryParse accepts under the current culture is
                        // rewritten as a 24-hour HH:mm:ss time, for example "8:30 PM" becomes
                        // "20:30:00". Text that does not parse is passed through unchanged.
                        if (DateTime.TryParse(tempstr, out DateTime passedInDate))
                        {
                            tempstr = (passedInDate).ToString("HH:mm:ss");
                        }
                    }
                }
                list.Add(new LLDataItem("C27.Daily", tempstr));

                volatileNode = ReportSource.SelectSingleNode("CyvaRix/Data/VolatileUserData/C28");
                tempstr = "";
                if (volatileNode != null)
                {
                    tempstr = volatileNode.SelectSingleNode($"Daily.{Position:D2}").InnerText;
                }
                // C28 and C29 are free text copied as stored for the day.
                list.Add(new LLDataItem("C28.Daily", tempstr));

                volatileNode = ReportSource.SelectSingleNode("CyvaRix/Data/VolatileUserData/C29");
                tempstr = "";
                if (volatileNode != null)
                {
                    tempstr = volatileNode.SelectSingleNode($"Daily.{Position:D2}").InnerText;
                }
                list.Add(new LLDataItem("C29.Daily", tempstr));
                #endregion
            }
            return list;
        }

        /// <summary>
        /// attemtps to convert the old version of the report to the new version default implementation
        /// returns true only, report specific conversion logic goes in the individual reports
        /// </summary>
        /// <param name="FacName">Facility name of the report</param>
        /// <param name="OldReportSource">The item list from the old report</param>
        /// <returns>always returns true</returns>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Copies values from an old named-record list into the current setup, which must
            // already exist in ReportSource. Each target is written only when its node exists and
            // the old list holds the named record, so absent records leave the defaults in place.
            // The result is always true.
            bool converted = true;
            XmlNode genProps = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (genProps != null)
            {
                // The old general-property records map by name: "_LTType" to LessThanType,
                // "tPercent" to PageSizePercent, and "tOffsetX" and "tOffsetY" to the page
                // offsets.
                XmlNode genProp = genProps.SelectSingleNode("LessThanType");
                if (genProp != null && OldReportSource.ContainsName("_LTType"))
                {
                    genProp.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                genProp = genProps.SelectSingleNode("PageSizePercent");
                if (genProp != null && OldReportSource.ContainsName("tPercent"))
                {
                    genProp.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                genProp = genProps.SelectSingleNode("PageXOffset");
                if (genProp != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    genProp.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                genProp = genProps.SelectSingleNode("PageYOffset");
                if (genProp != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    genProp.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }
            XmlNode genInfos = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (genInfos != null)
            {
                // General Information records map one to one from names like "tPWSName" and
                // "tCertNum", except that "tOperator" fills OperatorName.
                XmlNode genInfo = genInfos.SelectSingleNode("PWSName");
                if (genInfo != null && OldReportSource.ContainsName("tPWSName"))
                {
                    genInfo.InnerText = OldReportSource.GetRecByName("tPWSName").Value;
                }
                genInfo = genInfos.SelectSingleNode("PWSID");
                if (genInfo != null && OldReportSource.ContainsName("tPWSID"))
                {
                    genInfo.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }
                genInfo = genInfos.SelectSingleNode("STUName");
                if (genInfo != null && OldReportSource.ContainsName("tSTUName"))
                {
                    genInfo.InnerText = OldReportSource.GetRecByName("tSTUName").Value;
                }
                genInfo = genInfos.SelectSingleNode("STUID");
                if (genInfo != null && OldReportSource.ContainsName("tSTUID"))
                {
                    genInfo.InnerText = OldReportSource.GetRecByName("tSTUID").Value;
                }
                genInfo = genInfos.SelectSingleNode("LabName");
                if (genInfo != null && OldReportSource.ContainsName("tLabName"))
                {
                    genInfo.InnerText = OldReportSource.GetRecByName("tLabName").Value;
                }
                genInfo = genInfos.SelectSingleNode("LabID");
                if (genInfo != null && OldReportSource.ContainsName("tLabID"))
                {
                    genInfo.InnerText = OldReportSource.GetRecByName("tLabID").Value;
                }
                genInfo = genInfos.SelectSingleNode("OperatorName");
                if (genInfo != null && OldReportSource.ContainsName("tOperator"))
                {
                    genInfo.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                }
                genInfo = genInfos.SelectSingleNode("CertNumber");
                if (genInfo != null && OldReportSource.ContainsName("tCertNum"))
                {
                    genInfo.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }
            }
            XmlNode distDisinf = ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection");
            if (distDisinf != null)
            {
                // NumberSamples takes the old "_NumAnalyzed" value. Once non-empty, it overrides
                // the counted value in GenerateDistributionNumberSamples.
                XmlNode prop = distDisinf.SelectSingleNode("NumberSamples");
                if (prop != null && OldReportSource.ContainsName("_NumAnalyzed"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_NumAnalyzed").Value;
                }
                prop = distDisinf.SelectSingleNode("NumberBelowReq");
                if (prop != null && OldReportSource.ContainsName("nNumBelow"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("nNumBelow").Value;
                }
                prop = distDisinf.SelectSingleNode("PrevMonth");
                if (prop != null && OldReportSource.ContainsName("tPrevPercent"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("tPrevPercent").Value;
                }
                prop = distDisinf.SelectSingleNode("FacName");
                // The distribution facility is not read from a record: it takes the FacName
                // argument, and only when the old list has "_DistPar".
                if (prop != null && OldReportSource.ContainsName("_DistPar"))
                {
                    prop.InnerText = FacName;
                }
                prop = distDisinf.SelectSingleNode("LocName");
                if (prop != null && OldReportSource.ContainsName("_DistLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_DistLoc").Value;
                }
                prop = distDisinf.SelectSingleNode("ParName");
                if (prop != null && OldReportSource.ContainsName("_DistPar"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_DistPar").Value;
                }
            }
            XmlNode report = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (report != null)
            {
                string compName = "";
                // Walks C2 to C9 and skips 8, which has no Reporting node. For each column, the
                // facility is the FacName argument when "_C{n}.Parameter" exists, and the location
                // and parameter come from "_C{n}.Location" and "_C{n}.Parameter".
                for (int c = 2; c <= 9; c++)
                {
                    if (c != 8)//C8 is not handled here
                    {
                        var temp = report.SelectSingleNode($"C{c}");
                        XmlNode prop = temp.SelectSingleNode("FacName");
                        compName = $"_C{c}.Parameter";
                        if (prop != null && OldReportSource.ContainsName(compName))
                        {
                            prop.InnerText = FacName;
                        }
                        prop = temp.SelectSingleNode("LocName");
                        compName = $"_C{c}.Location";
                        if (prop != null && OldReportSource.ContainsName(compName))
                        {
                            prop.InnerText = OldReportSource.GetRecByName(compName).Value;
                        }
                        prop = temp.SelectSingleNode("ParName");
                        compName = $"_C{c}.Parameter";
                        if (prop != null && OldReportSource.ContainsName(compName))
                        {
                            prop.InnerText = OldReportSource.GetRecByName(compName).Value;
                        }
                        prop = temp.SelectSingleNode("Decimal");
                        compName = $"_C{c}.Format";
                        if (prop != null && OldReportSource.ContainsName(compName))
                        {
                            var tempStr = OldReportSource.GetRecByName(compName).Value;
                            if (!string.IsNullOrEmpty(tempStr))
                            {
                                // Keeps only the digit characters of the old format text, and an
                                // empty format becomes "0". For example, a format of "F2" would be
                                // stored as "2", which GetFields then parses as 2 decimal places.
                                prop.InnerText = tempStr.RemoveAllExcept("0123456789".ToCharArray());
                            }
                            else
                            {
                                prop.InnerText = "0";
                            }
                        }
                    }
                }
            }
            XmlNode clear = ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell");
            if (clear != null)
            {
                // Old clearwell records map one to one: "nCalcType", "nClearwellCont",
                // "nFilterType", "tLogInact" and "nInterpolate". GenerateData and GetFields
                // compare several of these texts literally against "0" or "1".
                XmlNode prop = clear.SelectSingleNode("CalculationType");
                if (prop != null && OldReportSource.ContainsName("nCalcType"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("nCalcType").Value;
                }
                prop = clear.SelectSingleNode("ContinuousMonitoring");
                if (prop != null && OldReportSource.ContainsName("nClearwellCont"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("nClearwellCont").Value;
                }
                prop = clear.SelectSingleNode("FiltrationType");
                if (prop != null && OldReportSource.ContainsName("nFilterType"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("nFilterType").Value;
                }
                prop = clear.SelectSingleNode("LogInactivationReq");
                if (prop != null && OldReportSource.ContainsName("tLogInact"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("tLogInact").Value;
                }
                prop = clear.SelectSingleNode("InterpolateContactTime");
                if (prop != null && OldReportSource.ContainsName("nInterpolate"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("nInterpolate").Value;
                }
            }
            XmlNode toc = ReportSource.SelectSingleNode("CyvaRix/Data/TOC");
            if (toc != null)
            {
                // The TOC options map from "_Soften" and "tAltRemPerc". The alkalinity, raw TOC
                // and finished TOC sources come from the old C14, C15 and C16 records, with the
                // facility again taken from the FacName argument.
                XmlNode prop = toc.SelectSingleNode("Soften");
                if (prop != null && OldReportSource.ContainsName("_Soften"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_Soften").Value;
                }
                prop = toc.SelectSingleNode("TOCAltRemPerc");
                if (prop != null && OldReportSource.ContainsName("tAltRemPerc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("tAltRemPerc").Value;
                }
                prop = toc.SelectSingleNode("AlkalinityFacName");
                if (prop != null && OldReportSource.ContainsName("_C14.Parameter"))
                {
                    prop.InnerText = FacName;
                }
                prop = toc.SelectSingleNode("AlkalinityLocName");
                if (prop != null && OldReportSource.ContainsName("_C14.Location"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_C14.Location").Value;
                }
                prop = toc.SelectSingleNode("AlkalinityParName");
                if (prop != null && OldReportSource.ContainsName("_C14.Parameter"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_C14.Parameter").Value;
                }
                prop = toc.SelectSingleNode("AlkalinityDecimal");
                if (prop != null && OldReportSource.ContainsName("_C14.Format"))
                {
                    var tempStr = OldReportSource.GetRecByName("_C14.Format").Value;
                    if (!string.IsNullOrEmpty(tempStr))
                    {
                        prop.InnerText = tempStr.RemoveAllExcept("0123456789".ToCharArray());
                    }
                    else
                    {
                        prop.InnerText = "0";
                    }
                }
                prop = toc.SelectSingleNode("TOCRawFacName");
                if (prop != null && OldReportSource.ContainsName("_C15.Parameter"))
                {
                    prop.InnerText = FacName;
                }
                prop = toc.SelectSingleNode("TOCRawLocName");
                if (prop != null && OldReportSource.ContainsName("_C15.Location"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_C15.Location").Value;
                }
                prop = toc.SelectSingleNode("TOCRawParName");
                if (prop != null && OldReportSource.ContainsName("_C15.Parameter"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_C15.Parameter").Value;
                }
                prop = toc.SelectSingleNode("TOCRawDecimal");
                if (prop != null && OldReportSource.ContainsName("_C15.Format"))
                {
                    var tempStr = OldReportSource.GetRecByName("_C15.Format").Value;
                    if (!string.IsNullOrEmpty(tempStr))
                    {
                        prop.InnerText = tempStr.RemoveAllExcept("0123456789".ToCharArray());
                    }
                    else
                    {
                        prop.InnerText = "0";
                    }
                }
                prop = toc.SelectSingleNode("TOCFinishedFacName");
                if (prop != null && OldReportSource.ContainsName("_C16.Parameter"))
                {
                    prop.InnerText = FacName;
                }
                prop = toc.SelectSingleNode("TOCFinishedLocName");
                if (prop != null && OldReportSource.ContainsName("_C16.Location"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_C16.Location").Value;
                }
                prop = toc.SelectSingleNode("TOCFinishedParName");
                if (prop != null && OldReportSource.ContainsName("_C16.Parameter"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_C16.Parameter").Value;
                }
                prop = toc.SelectSingleNode("TOCFinishedDecimal");
                if (prop != null && OldReportSource.ContainsName("_C16.Format"))
                {
                    var tempStr = OldReportSource.GetRecByName("_C16.Format").Value;
                    if (!string.IsNullOrEmpty(tempStr))
                    {
                        prop.InnerText = tempStr.RemoveAllExcept("0123456789".ToCharArray());
                    }
                    else
                    {
                        prop.InnerText = "0";
                    }
                }
            }
            XmlNode turb = ReportSource.SelectSingleNode("CyvaRix/Data/Turbidity");
            if (turb != null)
            {
                // "nContinuous" fills TurbSampleType and "nTurbType" fills TurbDataType. These two
                // values pick the column pair in GetFields and the data path in GenerateData.
                XmlNode prop = turb.SelectSingleNode("TurbLocType");
                if (prop != null && OldReportSource.ContainsName("nTurbLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("nTurbLoc").Value;
                }
                prop = turb.SelectSingleNode("TurbSampleType");
                if (prop != null && OldReportSource.ContainsName("nContinuous"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("nContinuous").Value;
                }
                prop = turb.SelectSingleNode("TurbDataType");
                if (prop != null && OldReportSource.ContainsName("nTurbType"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("nTurbType").Value;
                }
                // Every turbidity facility element takes the FacName argument whenever the element
                // exists, even if the old list has no matching location or parameter record.
                prop = turb.SelectSingleNode("HoursFilteringFacName");
                if (prop != null)
                {
                    prop.InnerText = FacName;
                }
                prop = turb.SelectSingleNode("HoursFilteringLocName");
                if (prop != null && OldReportSource.ContainsName("_C18.Location"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_C18.Location").Value;
                }
                prop = turb.SelectSingleNode("HoursFilteringParName");
                if (prop != null && OldReportSource.ContainsName("_C18.Parameter"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_C18.Parameter").Value;
                }
                prop = turb.SelectSingleNode("TurbHourlyFacName");
                if (prop != null)
                {
                    prop.InnerText = FacName;
                }
                prop = turb.SelectSingleNode("TurbHourlyLocName");
                if (prop != null && OldReportSource.ContainsName("_TurbidityLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_TurbidityLoc").Value;
                }
                prop = turb.SelectSingleNode("TurbHourlyParName");
                if (prop != null && OldReportSource.ContainsName("_TurbidityPar"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_TurbidityPar").Value;
                }
                prop = turb.SelectSingleNode("MonitorHoursFacName");
                if (prop != null)
                {
                    prop.InnerText = FacName;
                }
                prop = turb.SelectSingleNode("MonitorHoursLocName");
                if (prop != null && OldReportSource.ContainsName("_MonitorHrsLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_MonitorHrsLoc").Value;
                }
                prop = turb.SelectSingleNode("MonitorHoursParName");
                if (prop != null && OldReportSource.ContainsName("_MonitorHrsPar"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_MonitorHrsPar").Value;
                }
                prop = turb.SelectSingleNode("NumResultsFacName");
                if (prop != null)
                {
                    prop.InnerText = FacName;
                }
                prop = turb.SelectSingleNode("NumResultsLocName");
                if (prop != null && OldReportSource.ContainsName("_NumberLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_NumberLoc").Value;
                }
                prop = turb.SelectSingleNode("NumResultsParName");
                if (prop != null && OldReportSource.ContainsName("_NumberPar"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_NumberPar").Value;
                }
                prop = turb.SelectSingleNode("TurbExFacName");
                if (prop != null)
                {
                    prop.InnerText = FacName;
                }
                prop = turb.SelectSingleNode("TurbExLocName");
                if (prop != null && OldReportSource.ContainsName("_ExceedLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_ExceedLoc").Value;
                }
                prop = turb.SelectSingleNode("TurbExParName");
                if (prop != null && OldReportSource.ContainsName("_ExceedPar"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_ExceedPar").Value;
                }
                prop = turb.SelectSingleNode("TurbAvgFacName");
                if (prop != null)
                {
                    prop.InnerText = FacName;
                }
                prop = turb.SelectSingleNode("TurbAvgLocName");
                if (prop != null && OldReportSource.ContainsName("_TurbAvgLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_TurbAvgLoc").Value;
                }
                prop = turb.SelectSingleNode("TurbAvgParName");
                if (prop != null && OldReportSource.ContainsName("_TurbAvgPar"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_TurbAvgPar").Value;
                }
                prop = turb.SelectSingleNode("TurbMaxFacName");
                if (prop != null)
                {
                    prop.InnerText = FacName;
                }
                prop = turb.SelectSingleNode("TurbMaxLocName");
                if (prop != null && OldReportSource.ContainsName("_TurbMaxLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_TurbMaxLoc").Value;
                }
                prop = turb.SelectSingleNode("TurbMaxParName");
                if (prop != null && OldReportSource.ContainsName("_TurbMaxPar"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_TurbMaxPar").Value;
                }
                prop = turb.SelectSingleNode("TurbMinFacName");
                if (prop != null)
                {
                    prop.InnerText = FacName;
                }
                prop = turb.SelectSingleNode("TurbMinLocName");
                if (prop != null && OldReportSource.ContainsName("_TurbMinLoc"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_TurbMinLoc").Value;
                }
                prop = turb.SelectSingleNode("TurbMinParName");
                if (prop != null && OldReportSource.ContainsName("_TurbMinPar"))
                {
                    prop.InnerText = OldReportSource.GetRecByName("_TurbMinPar").Value;
                }
            }
            XmlNode vol = ReportSource.SelectSingleNode("CyvaRix/Data/VolatileUserData");
            if (vol != null)
            {
                // Maps old daily user entries into VolatileUserData: loop value 25 maps to C17 and
                // 26 to 29 map to themselves. The old record names are "dC26.Daily.DD" for the
                // date column and "tC{id}.Daily.DD" for the others; for example, day 5 of C27
                // reads "tC27.Daily.05".
                for (int col = 25; col <= 29; col++)
                {
                    int id = 17;
                    if (col != 25)
                    {
                        id = col;
                    }
                    string compName = "";
                    var volNode = vol.SelectSingleNode($"C{ id }");
                    if (volNode != null)
                    {
                        for (int d = 1; d <= 31; d++)
                        {
                            var temp = volNode.SelectSingleNode($"Daily.{d:D2}");
                            if (id == 26)
                            {
                                compName = $"dC{id}.Daily.{d:D2}";
                            }
                            else
                            {
                                compName = $"tC{id}.Daily.{d:D2}";
                            }
                            if (temp != null && OldReportSource.ContainsName(compName))
                            {
                                temp.InnerText = OldReportSource.GetRecByName(compName).Value;
                            }
                        }
                    }
                }
            }
            //get clearwells
            XmlNode sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if(sections != null)
            {
                // The old section count comes from "tSections". If its value does not parse as an
                // integer, numSections is 0 and no clearwell sections are added.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out int numSections);
                string tempFac = FacName;
                for (int i = 1; i <= numSections; i++)
                {
                    string loc = "";
                    string par = "";
                    // Old clearwell records use three-digit indexes, for example "_Locat.001" and
                    // "_Param.001" for the first clearwell.
                    string compName = $"_Locat.{i:D3}";
                    if(OldReportSource.ContainsName(compName))
                    {
                        loc = OldReportSource.GetRecByName(compName).Value;
                    }
                    compName = $"_Param.{i:D3}";
                    if(OldReportSource.ContainsName(compName))
                    {
                        par = OldReportSource.GetRecByName(compName).Value;
                    }

                    FLP flp = new FLP();
                    // A fully named FLP is used only when the facility, location and parameter are
                    // all non-empty. Otherwise the section is built from a default FLP and any
                    // names that FLP carries.
                    if(!string.IsNullOrEmpty(tempFac) && !string.IsNullOrEmpty(loc) && !string.IsNullOrEmpty(par))
                    {
                        flp = new FLP(tempFac, loc, par);
                    }

                    XmlNode new_node = CreateNewFLPNode(flp);
                    string thirdIdentifier = i.ToString("D3");
                    // ClearwellID, SurfaceArea, EffectiveVolumeFactor and UseInContactTime come
                    // from "tID.NNN", "_Area.NNN", "_Factor.NNN" and "nCalc.NNN". UseInContactTime
                    // keeps its default "0" when "nCalc.NNN" is absent.
                    XmlNode prop = new_node.SelectSingleNode("ClearwellID");
                    compName = "tID."+thirdIdentifier;
                    if(prop != null && OldReportSource.ContainsName(compName))
                    {
                        prop.InnerText = OldReportSource.GetRecByName(compName).Value;
                    }
                    prop = new_node.SelectSingleNode("SurfaceArea");
                    compName = "_Area."+thirdIdentifier;
                    if(prop != null && OldReportSource.ContainsName(compName))
                    {
                        prop.InnerText = OldReportSource.GetRecByName(compName).Value;
                    }
                    prop = new_node.SelectSingleNode("EffectiveVolumeFactor");
                    compName = "_Factor."+thirdIdentifier;
                    if(prop != null && OldReportSource.ContainsName(compName))
                    {
                        prop.InnerText = OldReportSource.GetRecByName(compName).Value;
                    }


                    prop = new_node.SelectSingleNode("UseInContactTime");
                    compName = $"nCalc.{thirdIdentifier}";
                    if(prop != null && OldReportSource.ContainsName(compName))
                    {
                        prop.InnerText = OldReportSource.GetRecByName(compName).Value;
                    }

                    // Sections are appended in old index order, and GenerateData and GetVariables
                    // read them by position. This order therefore fixes each clearwell's CWell
                    // slot and its index in the per-clearwell depth list.
                    sections.AppendChild(new_node);
                }
            }
            return converted;
        }

        /// <summary>
        /// Generate a list of verify forms that the report requires.
        /// </summary>
        /// <param name="Map">
        /// The report map being used to generate the report.  The forms need to know
        /// the map to populate the controls appropriately.
        /// </param>
        /// <returns>
        /// A list of the verify forms required to irradicate DemoMessages from the users reports or to
        /// verify the data that the user meant to enter into the report.
        /// </returns>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // One verify form is built from the map and this report's ID, matching
            // VerifyFormsCount.
            return new List<Form> {
                new frmVerifyData(Map, ReportID)
            };
        }
        #endregion

        #region private supporting methods
        /// <summary>
        /// Sets numberDistributionSamples for the month. A non-empty stored NumberSamples wins. If
        /// it is empty, the value comes from the formula m_count(lp(~,~),0) for the distribution
        /// source, run from the first of the report month. With no stored value and no valid
        /// source, the count is 0.
        /// </summary>
        private void GenerateDistributionNumberSamples(DateTime ReportDate)
        {
            string FacName = ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection/FacName").InnerText;
            string LocName = ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection/LocName").InnerText;
            string ParName = ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection/ParName").InnerText;
            string NumValsStr = "0";
            if (!string.IsNullOrEmpty(ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection/NumberSamples")?.InnerText))
            {
                NumValsStr = ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection/NumberSamples").InnerText;
            }
            else if (dataLP.IsValidLP(FacName, LocName, ParName))
            {
                TypedData more = TypedData.Blank;

                dataFormula.Context con = new dataFormula.Context(FacName, LocName, ParName, DateTimeEx.FirstOfMonth(ReportDate), TypedData.GenericMethod.Default);
                more = dataFormula.GetValue("m_count(lp(~,~),0)", con, true, false);
                NumValsStr = more.IsBlank() ? "0" : more.ToString();
            }
            // Text that is not a whole number becomes 0. For example, a stored "12" gives 12,
            // while "12.5" fails int.TryParse and gives 0.
            if (!int.TryParse(NumValsStr, out numberDistributionSamples))
            {
                numberDistributionSamples = 0;
            }
        }

        /// <summary>
        /// Rebuilds every per-day array for the report month. Order matters: C5 flow, the clearwell
        /// depths and C9 must exist before the contact times (C10 to C12) are computed from them,
        /// and the alkalinity and TOC arrays before the monthly TOC ratio. Each data source is
        /// checked with dataLP.IsValidLP, and an invalid or missing source yields a month of dated
        /// blanks.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            string FacName = "", LocName = "", ParName = "";
            XmlNode LPCtl = null;

            // CalculationType "0" selects daily mode, where C8 and the contact-time sum use one
            // lowest depth across all clearwells. Any other value keeps each clearwell's own
            // lowest depth.
            bool isDailyTACT = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Clearwell/CalculationType").Equals("0");

            int nSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;

            //one more TDA for each clearwell for computing daily TA
            TypedDataArray[] cwTDAs = new TypedDataArray[nSections];
            // Loads each section's depth data for the month as hourly or daily according to
            // dataLP.IsHourlyLP. PriorTo is the day after the last of the month, which bounds the
            // load to the report month. An invalid source gets an empty array, so it adds no
            // depths.
            for (int cw = 1; cw <= nSections; cw++)
            {
                LPCtl = ReportSource.SelectSingleNode($"CyvaRix/Data/Sections/Section[{cw}]");
                if (LPCtl != null)
                {
                    FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                    LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                    ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                        var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                        Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        cwTDAs[cw-1] = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                            : new TypedDataArray(dataData.Range.Daily, Context);
                    }
                    else
                    {
                        cwTDAs[cw-1] = new TypedDataArray();
                    }
                }
            }

            // MIN
            tdaCL2Free = new TypedDataArray();
            // C2 and the single-source columns after it follow one pattern. Reset the array, read
            // the source triple from Reporting/C{n}, load the month hourly or daily, and reduce
            // each day to one value. Otherwise the array gets a month of dated blanks. The
            // reduction is minimum for C2, C3, C7 and C9 and maximum for C5 and C6.
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C2");
            if (LPCtl != null)
            {
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                        : new TypedDataArray(dataData.Range.Daily, Context);
                    buildMinTypeDataArrayValues(tdaCL2Free, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaCL2Free, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaCL2Free, ReportDate); // initialize invalid array as we iterate day by day
            }

            tdaCL2Comb = new TypedDataArray();
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C3");
            if (LPCtl != null)
            {
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                        : new TypedDataArray(dataData.Range.Daily, Context);
                    buildMinTypeDataArrayValues(tdaCL2Comb, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaCL2Comb, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaCL2Comb, ReportDate); // initialize invalid array as we iterate day by day
            }

            // Uses DAILY method
            tdaCL2Below = new TypedDataArray();
            // C4 always loads as daily data, even from an hourly source, and keeps the first value
            // found for each day rather than a minimum or maximum.
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C4");
            if (LPCtl != null)
            {
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = new TypedDataArray(dataData.Range.Daily, Context);
                    buildDailyTypeDataArrayValues(tdaCL2Below, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaCL2Below, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaCL2Below, ReportDate); // initialize invalid array as we iterate day by day
            }

            tdaFlow = new TypedDataArray();
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C5");
            if (LPCtl != null)
            {
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                        : new TypedDataArray(dataData.Range.Daily, Context);
                    // C5 keeps each day's highest flow, and the contact-time loop below divides by
                    // that daily value.
                    buildMaxTypeDataArrayValues(tdaFlow, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaFlow, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaFlow, ReportDate); // initialize invalid array as we iterate day by day
            }

            tdapH = new TypedDataArray();
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C6");
            if (LPCtl != null)
            {
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                        : new TypedDataArray(dataData.Range.Daily, Context);
                    buildMaxTypeDataArrayValues(tdapH, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdapH, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdapH, ReportDate); // initialize invalid array as we iterate day by day
            }

            tdaTemperature = new TypedDataArray();
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C7");
            if (LPCtl != null)
            {
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                        : new TypedDataArray(dataData.Range.Daily, Context);
                    buildMinTypeDataArrayValues(tdaTemperature, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaTemperature, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaTemperature, ReportDate); // initialize invalid array as we iterate day by day
            }

            // The list is cleared rather than replaced. It gets one entry per day of the month, so
            // a 30-day month leaves indexes 0 to 29.
            tdaMinimumClearwellDepth.Clear();

            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                TypedDataArray tempTypedDataTdArray = new TypedDataArray();

                TypedData tempTypedDataMinValue = TypedData.Blank;

                // For each clearwell, the day's depth readings are reduced to their minimum, and
                // the lowest non-blank minimum across clearwells is tracked. For example, minimums
                // of 10.2 and 8.7 leave 8.7.
                foreach (TypedDataArray clearWellTdArrayForDay in cwTDAs)
                {
                    TypedDataArray SortedCwDailyTdArray = new TypedDataArray();

                    SortedCwDailyTdArray.AddRange(clearWellTdArrayForDay.Where(x => x.Source.DateTime.Day == day));

                    TypedData TempTypedDataArray = SortedCwDailyTdArray.Min();

                    if(!TempTypedDataArray.IsBlank())
                    {
                        if (tempTypedDataMinValue.IsBlank() || TempTypedDataArray < tempTypedDataMinValue)
                        {
                            tempTypedDataMinValue = TempTypedDataArray;
                        }
                    }

                    // In per-clearwell mode the day's list gains one entry per clearwell in
                    // section order, holding that clearwell's own lowest depth for the day. The
                    // contact-time loop reads it with index cw - 1.
                    if (!isDailyTACT)
                    {
                        TypedData tmpTypedDataTdValue = new TypedData(TempTypedDataArray);

                        tmpTypedDataTdValue.Source.DateTime = new DateTime(ReportDate.Year, ReportDate.Month, day);

                        tempTypedDataTdArray.Add(tmpTypedDataTdValue);
                    }
                }

                // In daily mode the day's array holds that single cross-clearwell minimum, dated
                // to the day, or a blank when no clearwell had data.
                if (isDailyTACT)
                {
                    TypedData tmpTypedDataTdValue = new TypedData(tempTypedDataMinValue);
                    tmpTypedDataTdValue.Source.DateTime = new DateTime(ReportDate.Year, ReportDate.Month, day);
                    tempTypedDataTdArray.Add(tmpTypedDataTdValue);
                }

                this.tdaMinimumClearwellDepth.Add(tempTypedDataTdArray);
            }

            tdaClearwellCL2 = new TypedDataArray();
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C9");
            if (LPCtl != null)
            {
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                        : new TypedDataArray(dataData.Range.Daily, Context);
                    buildMinTypeDataArrayValues(tdaClearwellCL2, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaClearwellCL2, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaClearwellCL2, ReportDate); // initialize invalid array as we iterate day by day
            }

            tdaClearwellCT = new TypedDataArray();
            // C10 for each day is a sum over the sections whose UseInContactTime is "1". Each term
            // is round(EffectiveVolumeFactor * SurfaceArea * depth * 7.48 / C5 flow), rounded half
            // away from zero. A day where no section qualifies keeps the starting 0 rather than a
            // blank.
            if (nSections > 0 && tdaMinimumClearwellDepth.Count > 0)
            {
                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                {
                    TypedData dailyData = new TypedData(0.0); // We must be careful about what date this value receives as it's created from multiple days.
                    dailyData.Source.DateTime = new DateTime(ReportDate.Year, ReportDate.Month, day);
                    for (int cw = 1; cw <= nSections; cw++)
                    {
                        LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + cw + "]");

                        // Do not add Clearwell Contact times result to sum if it is unselected by user.
                        if (LPCtl != null &&
                            XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "UseInContactTime").Equals("1"))
                        {
                            FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "FacName");
                            LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "LocName");
                            ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "ParName");
                            TypedData residualDisinfectant = new TypedData(XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "SurfaceArea"));
                            TypedData cwVol = new TypedData(XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "EffectiveVolumeFactor"));

                            // Sections whose area or factor text is not numeric, or whose source
                            // triple is invalid, contribute nothing to the sum.
                            if (residualDisinfectant.IsNumeric() && cwVol.IsNumeric() && dataLP.IsValidLP(FacName, LocName, ParName))
                            {
                                TypedData flowAvg = tdaFlow.FirstOrDefault(x => x.Source.DateTime.DateHourly().Day == day) ?? TypedData.Blank;
                                // The depth is the day's single minimum in daily mode, or this
                                // clearwell's own entry at index cw - 1. For example, factor 0.3,
                                // area 1000, depth 10 and flow 500 give 0.3 * 1000 * 10 * 7.48 /
                                // 500 = 44.88, which rounds to 45.
                                TypedData Clwell = (isDailyTACT) ? tdaMinimumClearwellDepth[day - 1].Min() : tdaMinimumClearwellDepth[day - 1][cw - 1];
                                // MOR Contact Time result will not be computed and is left blank if essential values are missing.
                                if (!flowAvg.IsBlank() && flowAvg.IsNumeric() && !Clwell.IsBlank() && Clwell.IsNumeric())
                                    dailyData += Math.Round((cwVol.Value * residualDisinfectant.Value * Clwell.Value * 7.48 / flowAvg.Value), 0, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    tdaClearwellCT.Add(dailyData);
                }
            }
            else
            {
                FillTdaBlank(tdaClearwellCT, ReportDate);
            }

            // C11 multiplies the day's C9 value by its C10 value, for example 1.2 * 45 = 54. The
            // day is blank when either one is blank.
            tdaMinActualCT = new TypedDataArray();
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                TypedData C9Val = tdaClearwellCL2.FirstOrDefault(x => x.Source.DateTime.Day == day) ?? TypedData.Blank;
                TypedData C10Val = tdaClearwellCT.FirstOrDefault(x => x.Source.DateTime.Day == day) ?? TypedData.Blank;

                if (!C9Val.IsBlank() && !C10Val.IsBlank())
                {
                    TypedData tmpTypedData = new TypedData(C9Val.Value * C10Val.Value);
                    tmpTypedData.Source.DateTime = tempDate;
                    tdaMinActualCT.Add(tmpTypedData);
                }
                else
                {
                    tdaMinActualCT.Add(getTypedDataBlank_AtDate(tempDate));
                }
            }

            // C12 is the result of the CT formula, or CTI when InterpolateContactTime is "1". Its
            // arguments are the day's C7 value, C6 value, C9 value and the LogInactivationReq
            // text, pasted in that order as text into the formula string. A day missing any of C6,
            // C7 or C9 stays blank.
            tdaRequiredCT = new TypedDataArray();
            string LogInactReq = ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell/LogInactivationReq").InnerText;
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                TypedData C6 = tdapH.FirstOrDefault(x => x.Source.DateTime.Day == day) ?? TypedData.Blank;
                TypedData C7 = tdaTemperature.FirstOrDefault(x => x.Source.DateTime.Day == day) ?? TypedData.Blank;
                TypedData C9Val = tdaClearwellCL2.FirstOrDefault(x => x.Source.DateTime.Day == day) ?? TypedData.Blank;

                if (!C6.IsBlank() && !C7.IsBlank() && !C9Val.IsBlank())
                {
                    string colid;
                    if (ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell/InterpolateContactTime").InnerText.Equals("1"))
                        colid = "CTI";
                    else
                        colid = "CT";
                    TypedData tmpTypedData = dataFormula.GetValue($"{colid}({C7},{C6},{C9Val},{LogInactReq})", new dataFormula.Context());
                    tmpTypedData.Source.DateTime = tempDate;
                    tdaRequiredCT.Add(tmpTypedData);
                }
                else
                {
                    tdaRequiredCT.Add(getTypedDataBlank_AtDate(tempDate));
                }
            }
            
            // Alkalinity always loads as daily data, keeping the first value found for each day.
            tdaAlk = new TypedDataArray();
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/TOC");
            if (LPCtl != null)
            {
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "AlkalinityFacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "AlkalinityLocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "AlkalinityParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = new TypedDataArray(dataData.Range.Daily, Context);
                    buildDailyTypeDataArrayValues(tdaAlk, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaAlk, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaAlk, ReportDate); // initialize invalid array as we iterate day by day
            }

            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/TOC");
            if (LPCtl != null)
            {
                // Raw and finished TOC both come from the TOC node and both load as daily data,
                // keeping the first value found for each day.
                tdaTOCRaw = new TypedDataArray();
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TOCRawFacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TOCRawLocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TOCRawParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = new TypedDataArray(dataData.Range.Daily, Context);
                    buildDailyTypeDataArrayValues(tdaTOCRaw, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaTOCRaw, ReportDate); // initialize invalid array as we iterate day by day
                }

                tdaTOCFinished = new TypedDataArray();
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TOCFinishedFacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TOCFinishedLocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TOCFinishedParName");
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = new TypedDataArray(dataData.Range.Daily, Context);
                    buildDailyTypeDataArrayValues(tdaTOCFinished, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaTOCFinished, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaTOCRaw, ReportDate); // initialize invalid array as we iterate day by day
                FillTdaBlank(tdaTOCFinished, ReportDate); // initialize invalid array as we iterate day by day
            }

            // For each day with alkalinity, raw TOC and finished TOC, the achieved removal (raw -
            // finished) / raw * 100 is divided by a required percentage. tdTocValue becomes the
            // average of these daily ratios. For example, raw 5, finished 3 and alkalinity 80, not
            // softened: removal is 40, the matrix gives 35, and the ratio is about 1.14.
            TypedDataArray tempTypedDataArray3 = new TypedDataArray();
            bool isSoftened = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "Soften").Equals("1");
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                // For each day generate the result->store
                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                TypedData alkData = TypedData.Blank;
                TypedData rawTocData = TypedData.Blank;
                TypedData finTocData = TypedData.Blank;
                TypedData percentRemData = TypedData.Blank;
                TypedData temp = TypedData.Blank;

                // Get typed data for formula calculations
                if (tdaAlk.Any(x => x.Source.DateTime.Day == day))
                    alkData = tdaAlk.FirstOrDefault(x => x.Source.DateTime.Day == day);
                if (tdaTOCRaw.Any(x => x.Source.DateTime.Day == day))
                    rawTocData = tdaTOCRaw.FirstOrDefault(x => x.Source.DateTime.Day == day);
                if (tdaTOCFinished.Any(x => x.Source.DateTime.Day == day))
                    finTocData = tdaTOCFinished.FirstOrDefault(x => x.Source.DateTime.Day == day);

                // Do our formula calcs needed for two two-dimensional matrixes to get percentRemData
                if (!alkData.IsBlank() && !rawTocData.IsBlank() && !finTocData.IsBlank())
                {
                    temp = new TypedData(((rawTocData.Value - finTocData.Value) / rawTocData.Value) * 100);
                    temp.Source.DateTime = tempDate;
                    // Only raw TOC of 2 or more uses TOCMatrix. Its column is 0 below 4, 1 from 4
                    // up to below 8, and 2 from 8. So raw 5 picks column 1.
                    if (rawTocData.Value >= 2)
                    {
                        int yp = (rawTocData.Value < 8) ? ((rawTocData.Value < 4) ? 0 : 1) : 2;
                        //soften checkbox checked.
                        int xp;
                        // Softening forces matrix row 2. Otherwise alkalinity picks the row: 0
                        // below 60, 1 from 60 up to below 120, and 2 from 120. So alkalinity 80
                        // picks row 1, and TOCMatrix[1,1] gives 35.
                        if (isSoftened)
                        {
                            xp = 2;
                        }
                        else
                        {
                            xp = (alkData.Value < 60) ? 0 : (alkData.Value < 120) ? 1 : 2;
                        }
                        percentRemData = new TypedData(TOCMatrix[xp, yp]);
                        percentRemData.Source.DateTime = tempDate;
                    }
                    else
                    {
                        // OTHERWISE USE EXTOCRem CONTENTS or blank
                        string exTocRem = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TOCAltRemPerc");
                        // When raw TOC is below 2, the required percentage is the TOCAltRemPerc
                        // text, and an empty text leaves that day out of the ratio as a blank.
                        if (!string.IsNullOrEmpty(exTocRem))
                        {
                            percentRemData = new TypedData(exTocRem);
                            percentRemData.Source.DateTime = tempDate;
                        }
                        else
                        {
                            percentRemData = getTypedDataBlank_AtDate(tempDate);
                        }
                    }
                }
                else
                {
                    temp = getTypedDataBlank_AtDate(tempDate);
                    percentRemData = getTypedDataBlank_AtDate(tempDate);
                }
                //test if conditions are met for adding a value or not
                if (!percentRemData.IsBlank() && !temp.IsBlank())
                {
                    TypedData tmpTypedData = new TypedData(temp.Value / percentRemData.Value);
                    tmpTypedData.Source.DateTime = tempDate;
                    tempTypedDataArray3.Add(tmpTypedData);
                }
                else
                {
                    tempTypedDataArray3.Add(getTypedDataBlank_AtDate(tempDate));
                }
            }
            //move array created into store for operation
            tdTocValue = tempTypedDataArray3.Avg();

            // C18 sums each day's filtering-hour values from the HoursFiltering source.
            // GetVariables totals it for C18.Sum and uses it as the denominator of TurbPercWithin.
            tdaTurbHours = new TypedDataArray();
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Turbidity");
            if (LPCtl != null)
            {
                // Built from C18
                FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "HoursFilteringFacName");
                LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "HoursFilteringLocName");
                ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "HoursFilteringParName");

                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                    Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                        : new TypedDataArray(dataData.Range.Daily, Context);
                    buildSumTypeDataArrayValues(tdaTurbHours, tempDataArray, ReportDate);
                }
                else
                {
                    FillTdaBlank(tdaTurbHours, ReportDate); // initialize invalid array as we iterate day by day
                }
            }
            else
            {
                FillTdaBlank(tdaTurbHours, ReportDate); // initialize invalid array as we iterate day by day
            }
            LPCtl = ReportSource.SelectSingleNode("CyvaRix/Data/Turbidity");
            // The continuous path is used unless TurbDataType is exactly "1".
            bool isContinuous = true;
            if (LPCtl != null)
            {
                if (XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbDataType").Equals("1"))
                {
                    isContinuous = false;
                }

                // Set C19, C20, C21
                if (isContinuous == true)
                {
                    // On the continuous path, the single TurbHourly source feeds C19, C20 and C21
                    // as the daily maximum, minimum and average. Each builder is given the result
                    // of its own Clone() call on the loaded array.
                    FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbHourlyFacName");
                    LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbHourlyLocName");
                    ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbHourlyParName");
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        tdaTurbMax = new TypedDataArray();
                        var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                        var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                        Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                            : new TypedDataArray(dataData.Range.Daily, Context);
                        buildMaxTypeDataArrayValues(tdaTurbMax, tempDataArray.Clone(), ReportDate);
                        tdaTurbMin = new TypedDataArray();
                        buildMinTypeDataArrayValues(tdaTurbMin, tempDataArray.Clone(), ReportDate);
                        tdaTurbAvg = new TypedDataArray();
                        buildAvgTypeDataArrayValues(tdaTurbAvg, tempDataArray.Clone(), ReportDate);
                    }
                    else
                    {
                        tdaTurbMax = new TypedDataArray();
                        tdaTurbMin = new TypedDataArray();
                        tdaTurbAvg = new TypedDataArray();
                        FillTdaBlank(tdaTurbMax, ReportDate); // initialize invalid array as we iterate day by day
                        FillTdaBlank(tdaTurbMin, ReportDate); // initialize invalid array as we iterate day by day
                        FillTdaBlank(tdaTurbAvg, ReportDate); // initialize invalid array as we iterate day by day
                    }
                }
                else
                {
                    // Set C19
                    tdaTurbMax = new TypedDataArray();
                    // On the other path, C19, C20 and C21 each load from their own source triple
                    // (TurbMax, TurbMin, TurbAvg) and are reduced to daily maximum, minimum and
                    // average respectively.
                    FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbMaxFacName");
                    LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbMaxLocName");
                    ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbMaxParName");
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                        var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                        Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                            : new TypedDataArray(dataData.Range.Daily, Context);
                        buildMaxTypeDataArrayValues(tdaTurbMax, tempDataArray, ReportDate);
                    }
                    else
                    {
                        FillTdaBlank(tdaTurbMax, ReportDate); // initialize invalid array as we iterate day by day
                    }

                    // Set C20
                    tdaTurbMin = new TypedDataArray();
                    FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbMinFacName");
                    LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbMinLocName");
                    ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbMinParName");
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                        var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                        Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                            : new TypedDataArray(dataData.Range.Daily, Context);
                        buildMinTypeDataArrayValues(tdaTurbMin, tempDataArray, ReportDate);
                    }
                    else
                    {
                        FillTdaBlank(tdaTurbMin, ReportDate); // initialize invalid array as we iterate day by day
                    }

                    // Set C21
                    tdaTurbAvg = new TypedDataArray();
                    FacName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbAvgFacName");
                    LocName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbAvgLocName");
                    ParName = XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbAvgParName");
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                        var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                        Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                            : new TypedDataArray(dataData.Range.Daily, Context);
                        buildAvgTypeDataArrayValues(tdaTurbAvg, tempDataArray, ReportDate);
                    }
                    else
                    {
                        FillTdaBlank(tdaTurbAvg, ReportDate); // initialize invalid array as we iterate day by day
                    }
                }

                // Here the flag is true unless TurbSampleType is "1". GetVariables and GetFields
                // place the results of this block in C22 and C23 when TurbSampleType is not "1",
                // and in C24 and C25 when it is.
                bool isIndividual = true;
                if (XmlNodeEx.SelectNodeTextOrReportError(LPCtl, "TurbSampleType").Equals("1"))
                {
                    isIndividual = false;
                }

                tdaTurbCount = new TypedDataArray();
                // The daily count comes from one of three routes. Continuous with TurbSampleType
                // not "1" runs h_count on the hourly turbidity source. Continuous with "1" uses
                // the MonitorHours source. Non-continuous takes the daily average of the
                // NumResults source.
                if (isContinuous)
                {
                    if (isIndividual)
                    {
                        FacName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbHourlyFacName");
                        LocName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbHourlyLocName");
                        ParName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbHourlyParName");
                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            var LessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                            {
                                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                                dataFormula.Context con = new dataFormula.Context(FacName, LocName, ParName, tempDate, LessThanType);
                                TypedData tempTypedData3 = TypedData.Blank;
                                tempTypedData3 = dataFormula.GetValue("h_count(lp(~,~),0,0)", con);

                                if (tempTypedData3 != null && !tempTypedData3.IsBlank())
                                {
                                    tempTypedData3.Source.DateTime = tempDate;
                                    tdaTurbCount.Add(tempTypedData3);
                                }
                                else
                                {
                                    tdaTurbCount.Add(getTypedDataBlank_AtDate(tempDate));
                                }
                            }
                        }
                        else
                        {
                            FillTdaBlank(tdaTurbCount, ReportDate);
                        }
                    }
                    else//isIndividual
                    {
                        FacName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/MonitorHoursFacName");
                        LocName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/MonitorHoursLocName");
                        ParName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/MonitorHoursParName");

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            var LessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                            {
                                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                                // This branch uses the default generic method instead of the
                                // configured LessThanType. An hourly source is counted with
                                // H_COUNT, while any other source gives its own value, or 24 when
                                // the formula's ISDATA test fails.
                                dataFormula.Context con = new dataFormula.Context(FacName, LocName, ParName, tempDate, TypedData.GenericMethod.Default);
                                TypedData tempTypedData3 = TypedData.Blank;
                                if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                                {
                                    con.DataRangeType = dataFormula.Context.RangeType.Hourly;
                                    tempTypedData3 = dataFormula.GetValue("H_COUNT(lp(~,~),0,0)", con);
                                }
                                else
                                {
                                    tempTypedData3 = dataFormula.GetValue("IF(ISDATA(lp(~,~)),lp(~,~),24)", con);
                                }

                                if (tempTypedData3 != null && !tempTypedData3.IsBlank())
                                {
                                    tempTypedData3.Source.DateTime = tempDate;
                                    tdaTurbCount.Add(tempTypedData3);
                                }
                                else
                                {
                                    tdaTurbCount.Add(getTypedDataBlank_AtDate(tempDate));
                                }
                            }
                        }
                        else
                        {
                            FillTdaBlank(tdaTurbCount, ReportDate);
                        }
                    }
                }
                else//isContinuous
                {
                    FacName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/NumResultsFacName");
                    LocName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/NumResultsLocName");
                    ParName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/NumResultsParName");
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                        var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                        Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                            : new TypedDataArray(dataData.Range.Daily, Context);
                        buildAvgTypeDataArrayValues(tdaTurbCount, tempDataArray, ReportDate);
                    }
                    else
                    {
                        FillTdaBlank(tdaTurbCount, ReportDate); // initialize invalid array as we iterate day by day
                    }
                }

                tdaTurbExceed = new TypedDataArray();
                if (isContinuous)
                {
                    // The exceedance threshold is FilterLimit[1] when FiltrationType is "1" and
                    // FilterLimit[0] for any other value. It is written into the v_dly formula,
                    // whose third argument is 0, or 1 when TurbSampleType is "1".
                    int lifeLimit = 0;
                    //Filtration Type of Conventional is index 1
                    if (XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Clearwell/FiltrationType").Equals("1"))
                    {
                        lifeLimit = 1;
                    }
                    string formula = $"v_dly(lp(~,~),0,0,{FilterLimit[lifeLimit]},BLANK)";
                    if (isIndividual == false)
                    {
                        //  Sum Method:
                        formula = $"v_dly(lp(~,~),0,1,{FilterLimit[lifeLimit]},BLANK)";
                    }

                    FacName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbHourlyFacName");
                    LocName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbHourlyLocName");
                    ParName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbHourlyParName");
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        var LessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                            dataFormula.Context con = new dataFormula.Context(FacName, LocName, ParName, tempDate, LessThanType);
                            TypedData tempTypedData3 = dataFormula.GetValue(formula, con);

                            if (tempTypedData3 != null && !tempTypedData3.IsBlank())
                            {
                                tempTypedData3.Source.DateTime = tempDate;
                                tdaTurbExceed.Add(tempTypedData3);
                            }
                            else
                            {
                                tdaTurbExceed.Add(getTypedDataBlank_AtDate(tempDate));
                            }
                        }
                    }
                    else
                    {
                        FillTdaBlank(tdaTurbExceed, ReportDate);
                    }
                }
                else//isContinuous
                {
                    // On the non-continuous path, the exceedance values are the daily average of
                    // the TurbEx source rather than a computed count.
                    FacName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbExFacName");
                    LocName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbExLocName");
                    ParName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Turbidity/TurbExParName");
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        var LessThanMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                        var Context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, LessThanMethod);
                        Context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        TypedDataArray tempDataArray = (dataLP.IsHourlyLP(FacName, LocName, ParName)) ? new TypedDataArray(dataData.Range.Hourly, Context)
                            : new TypedDataArray(dataData.Range.Daily, Context);
                        buildAvgTypeDataArrayValues(tdaTurbExceed, tempDataArray, ReportDate);
                    }
                    else
                    {
                        FillTdaBlank(tdaTurbExceed, ReportDate); // initialize invalid array as we iterate day by day
                    }
                }
            }
            else
            {
                // A missing Turbidity node gives every count and exceedance column a month of
                // dated blanks, so GetFields and GetVariables still find entries to format.
                FillTdaBlank(tdaTurbMax, ReportDate); // initialize invalid array as we iterate day by day
                FillTdaBlank(tdaTurbMin, ReportDate); // initialize invalid array as we iterate day by day
                FillTdaBlank(tdaTurbAvg, ReportDate); // initialize invalid array as we iterate day by day
                FillTdaBlank(tdaTurbCount, ReportDate); // initialize invalid array as we iterate day by day
                FillTdaBlank(tdaTurbExceed, ReportDate); // initialize invalid array as we iterate day by day
            }
        }
        #region Fill buildTda utilities
        /// <summary>
        /// Helps to reduce repetition of creating a for loop and typed data 
        /// value blank in every buildTda.
        /// </summary>
        /// <param name="theDate">
        /// A DateTime that the value is supposed to represent.
        /// </param>
        /// <returns></returns>
        private TypedData getTypedDataBlank_AtDate(DateTime theDate)
        {
            // Stamps a blank with the given date so that day-of-month lookups in GetFields and
            // GenerateData still find an entry for that day.
            TypedData result = TypedData.Blank;
            result.Source.DateTime = theDate;
            return result;
        }

        /// <summary>
        /// Appends one dated blank for each day of the report month, so a 30-day month adds 30
        /// entries. It adds to whatever the array already holds, which is why callers normally
        /// create a new array first.
        /// </summary>
        private void FillTdaBlank(TypedDataArray tda, DateTime ReportDate)
        {
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                TypedData tempTypedData = TypedData.Blank;
                tempTypedData.Source.DateTime = new DateTime(ReportDate.Year, ReportDate.Month, day);
                tda.Add(tempTypedData);
            }
        }

        /// <summary>
        /// Keeps the first source entry for each day unchanged, with its own timestamp, and adds a
        /// dated blank for a day with no entry. The target gets exactly one entry per day.
        /// </summary>
        private void buildDailyTypeDataArrayValues(TypedDataArray tdaTarget, TypedDataArray tdaSource, DateTime ReportDate)
        {
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                if (tdaSource.Any(x => x.Source.DateTime.Day == day))
                {
                    TypedData tempTypedData = tdaSource.FirstOrDefault(x => x.Source.DateTime.Day == day);
                    tdaTarget.Add(tempTypedData);
                }
                else
                {
                    tdaTarget.Add(getTypedDataBlank_AtDate(tempDate));
                }
            }
        }

        /// <summary>
        /// Collects the day's entries by DateHourly().Day and adds their minimum restamped to
        /// midnight of that day, so hourly sources collapse to one value per day. A day with no
        /// entry gets a dated blank.
        /// </summary>
        private void buildMinTypeDataArrayValues(TypedDataArray tdaTarget, TypedDataArray tdaSource, DateTime ReportDate)
        {
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                if (tdaSource.Any(x => x.Source.DateTime.DateHourly().Day == day))
                {
                    TypedDataArray tempTypedDataArray = new TypedDataArray();

                    tempTypedDataArray.AddRange(tdaSource.Where(x => x.Source.DateTime.DateHourly().Day == day));

                    TypedData SortedMinTypedData = new TypedData(tempTypedDataArray.Min());
                    SortedMinTypedData.Source.DateTime = tempDate;
                    tdaTarget.Add(SortedMinTypedData);
                }
                else
                {
                    tdaTarget.Add(getTypedDataBlank_AtDate(tempDate));
                }
            }
        }

        /// <summary>
        /// Works like the minimum builder but keeps the day's largest value. The Any test matches
        /// on Source.DateTime.Day while the collection step matches on DateHourly().Day.
        /// </summary>
        private void buildMaxTypeDataArrayValues(TypedDataArray tdaTarget, TypedDataArray tdaSource, DateTime ReportDate)
        {
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                if (tdaSource.Any(x => x.Source.DateTime.Day == day))
                {
                    TypedDataArray tempTypedDataArray = new TypedDataArray();

                    tempTypedDataArray.AddRange(tdaSource.Where(x => x.Source.DateTime.DateHourly().Day == day));

                    TypedData SortedMaxTypedData = new TypedData(tempTypedDataArray.Max());
                    SortedMaxTypedData.Source.DateTime = tempDate;
                    tdaTarget.Add(SortedMaxTypedData);
                }
                else
                {
                    tdaTarget.Add(getTypedDataBlank_AtDate(tempDate));
                }
            }
        }

        /// <summary>
        /// Works like the minimum builder but keeps the average of the day's collected entries,
        /// restamped to midnight of that day.
        /// </summary>
        private void buildAvgTypeDataArrayValues(TypedDataArray tdaTarget, TypedDataArray tdaSource, DateTime ReportDate)
        {
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                if (tdaSource.Any(x => x.Source.DateTime.Day == day))
                {
                    TypedDataArray tempTypedDataArray = new TypedDataArray();

                    tempTypedDataArray.AddRange(tdaSource.Where(x => x.Source.DateTime.DateHourly().Day == day));

                    TypedData SortedHourAvgTypedData = new TypedData(tempTypedDataArray.Avg());
                    SortedHourAvgTypedData.Source.DateTime = tempDate;
                    tdaTarget.Add(SortedHourAvgTypedData);
                }
                else
                {
                    tdaTarget.Add(getTypedDataBlank_AtDate(tempDate));
                }
            }
        }

        /// <summary>
        /// Works like the minimum builder but keeps the sum of the day's collected entries. For
        /// example, three hourly readings of 8, 8 and 7.5 on one day become a single 23.5 dated to
        /// that day.
        /// </summary>
        private void buildSumTypeDataArrayValues(TypedDataArray tdaTarget, TypedDataArray tdaSource, DateTime ReportDate)
        {
            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);

                if (tdaSource.Any(x => x.Source.DateTime.Day == day))
                {
                    TypedDataArray tempTypedDataArray = new TypedDataArray();

                    tempTypedDataArray.AddRange(tdaSource.Where(x => x.Source.DateTime.DateHourly().Day == day));

                    TypedData SortedSumTypedData = new TypedData(tempTypedDataArray.Sum());
                    SortedSumTypedData.Source.DateTime = tempDate;
                    tdaTarget.Add(SortedSumTypedData);
                }
                else
                {
                    tdaTarget.Add(getTypedDataBlank_AtDate(tempDate));
                }
            }
        }
        #endregion
        #endregion
    }
}
