/*
 * Defines a monthly plant operating report for the List & Label based report framework: it creates
 * an XML settings document, copies values into it from older stored records, and turns up to 30
 * configured data columns into report variables, per-day field rows and an XML export.
 * GetNewReportSource builds the element skeleton that every later XPath lookup depends on.
 * GetReportMap normalises the dates, calls LoadDataArrays to fill the shared tdaArrays field with
 * one daily series per column, and then asks GetVariables for header values and monthly summaries
 * and GetFields for 31 day rows. GetExportData reads such a map back into an XML file, and
 * DesignReport opens the template designer with current-month variables and a placeholder field
 * row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;
using DP = ZendeLia.DateTimeEx;
using Res = ZendeLia.SharedResources.Properties.Resources;
using ReportHelpers = ZendeLia.ReportHelpers;

namespace CyvaRix
{
    /// <summary>
    /// Each override supplies data or behaviour to the baseReport framework; the page names used by
    /// the setup dialogs, navigation regions and tooltips must agree with one another.
    /// </summary>
    public class rptIxletec_PlantMOR : baseReport
    {
        /// <summary>
        /// Fixed metadata. ReportDesc also becomes the ReportType element of a new settings
        /// document and part of the designer window title, and ReportEditor becomes the Editor
        /// element.
        /// </summary>
        public override string ReportState { get { return "OH"; } }
        public override string ReportDesc { get { return "Ixletec Plant MOR"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptIxletec_PlantMOR.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Ixletec_PlantMOR; } }
        /// <summary>
        /// GetNewReportSource writes this number as text into the ReleaseNumber element.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        /// <summary>
        /// Size of the navigation image; the rectangles in GetNavigationRegions use points inside
        /// this 400 by 400 area.
        /// </summary>
        public override Size NavImageSize { get { return new Size(400, 400); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }
        /// <summary>
        /// GetExportData passes the first entry of each array to BuildFileName to name its single
        /// output file; the placeholders are expanded there, not in this class.
        /// </summary>
        public override string[] ExportFileNames { get { return new string[] { "%i.xml" }; } }
        public override string[] ExportIncludeNames { get { return new string[] { "PLANT_MOR_%Y-%m-%d.xml" }; } }
        /// <summary>
        /// Matches the two forms that GetVerifyForms returns.
        /// </summary>
        public override int VerifyFormsCount { get { return 2; } }

        /// <summary>
        /// One slot per data column, at index column number minus one. Slots stay null until
        /// LoadDataArrays replaces the whole array, and GetVariables and GetFields read whatever
        /// that method last stored.
        /// </summary>
        private TypedDataArray[] tdaArrays = new TypedDataArray[30];

        /// <summary>
        /// Both constructors hand over to baseReport; the flag decides there whether List &amp;
        /// Label is set up.
        /// </summary>
        public rptIxletec_PlantMOR() : base() { }
        public rptIxletec_PlantMOR(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// Returns 32 setup pages in display order: general properties, general information, then
        /// one page for each data column from 1 to 30. The page class names are the keys in
        /// GetNavigationRegions and the cases in GetToolTip, so a new column needs an entry in all
        /// three places.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),

                new frmCol1(),
                new frmCol2(),
                new frmCol3(),
                new frmCol4(),
                new frmCol5(),
                new frmCol6(),

                new frmCol7(),
                new frmCol8(),
                new frmCol9(),
                new frmCol10(),
                new frmCol11(),
                new frmCol12(),

                new frmCol13(),
                new frmCol14(),
                new frmCol15(),
                new frmCol16(),
                new frmCol17(),
                new frmCol18(),

                new frmCol19(),
                new frmCol20(),
                new frmCol21(),
                new frmCol22(),
                new frmCol23(),
                new frmCol24(),

                new frmCol25(),
                new frmCol26(),
                new frmCol27(),
                new frmCol28(),
                new frmCol29(),
                new frmCol30()
            };
        }

        /// <summary>
        /// Maps each setup page name to its clickable areas on the navigation image. Each area is
        /// given as two corner points in image pixels and turned into a rectangle by
        /// RectangleFromPoints.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            Dictionary<string, Rectangle[]> result = new Dictionary<string, Rectangle[]>();

            // The general information page has ten separate areas, one for each field group named
            // in the trailing comments.
            result.Add("frmGeneralInformation", new Rectangle[]
            {
                RectangleFromPoints(new Point(156, 21), new Point(248, 44)), // water system number
                RectangleFromPoints(new Point(273, 8), new Point(383, 39)), // water system name

                RectangleFromPoints(new Point(24, 191), new Point(147, 199)), // state approval number
                RectangleFromPoints(new Point(172, 191), new Point(249, 199)), // lab id
                RectangleFromPoints(new Point(350, 191), new Point(397, 199)), // operator number

                RectangleFromPoints(new Point(200, 221), new Point(266, 240)), // sodium fluoride
                RectangleFromPoints(new Point(281, 215), new Point(384, 241)), // hydrofluosilic acid

                RectangleFromPoints(new Point(28, 384), new Point(142, 390)), // fluoride qc
                RectangleFromPoints(new Point(164, 384), new Point(237, 390)), // iron qc
                RectangleFromPoints(new Point(330, 384), new Point(374, 390))}); // mangenese qc
            // Columns 1 to 14 sit side by side in the upper table band, from y 115 to 181. Each
            // rectangle starts where the one before it ends: column 1 spans x 21 to 57 and column
            // 2 continues from 57 to 84.
            result.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(21, 115), new Point(57, 181)) });
            result.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(57, 115), new Point(84, 181)) });
            result.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(84, 115), new Point(109, 181)) });
            result.Add("frmCol4", new Rectangle[] { RectangleFromPoints(new Point(109, 115), new Point(132, 181)) });
            result.Add("frmCol5", new Rectangle[] { RectangleFromPoints(new Point(132, 115), new Point(157, 181)) });
            result.Add("frmCol6", new Rectangle[] { RectangleFromPoints(new Point(157, 115), new Point(180, 181)) });
            result.Add("frmCol7", new Rectangle[] { RectangleFromPoints(new Point(180, 115), new Point(202, 181)) });
            result.Add("frmCol8", new Rectangle[] { RectangleFromPoints(new Point(202, 115), new Point(225, 181)) });
            result.Add("frmCol9", new Rectangle[] { RectangleFromPoints(new Point(225, 115), new Point(247, 181)) });
            result.Add("frmCol10", new Rectangle[] { RectangleFromPoints(new Point(247, 115), new Point(274, 181)) });
            result.Add("frmCol11", new Rectangle[] { RectangleFromPoints(new Point(274, 115), new Point(301, 181)) });
            result.Add("frmCol12", new Rectangle[] { RectangleFromPoints(new Point(301, 115), new Point(328, 181)) });
            result.Add("frmCol13", new Rectangle[] { RectangleFromPoints(new Point(328, 115), new Point(355, 181)) });
            result.Add("frmCol14", new Rectangle[] { RectangleFromPoints(new Point(355, 115), new Point(382, 181)) });
            // Columns 15 to 30 form the lower band, from y 306 to 362, again placed edge to edge
            // from x 25 to 317.
            result.Add("frmCol15", new Rectangle[] { RectangleFromPoints(new Point(25, 306), new Point(50, 362)) });
            result.Add("frmCol16", new Rectangle[] { RectangleFromPoints(new Point(50, 306), new Point(81, 362)) });
            result.Add("frmCol17", new Rectangle[] { RectangleFromPoints(new Point(81, 306), new Point(107, 362)) });
            result.Add("frmCol18", new Rectangle[] { RectangleFromPoints(new Point(107, 306), new Point(126, 362)) });
            result.Add("frmCol19", new Rectangle[] { RectangleFromPoints(new Point(126, 306), new Point(150, 362)) });
            result.Add("frmCol20", new Rectangle[] { RectangleFromPoints(new Point(150, 306), new Point(168, 362)) });
            result.Add("frmCol21", new Rectangle[] { RectangleFromPoints(new Point(168, 306), new Point(191, 362)) });
            result.Add("frmCol22", new Rectangle[] { RectangleFromPoints(new Point(191, 306), new Point(201, 362)) });
            result.Add("frmCol23", new Rectangle[] { RectangleFromPoints(new Point(201, 306), new Point(210, 362)) });
            result.Add("frmCol24", new Rectangle[] { RectangleFromPoints(new Point(210, 306), new Point(220, 362)) });
            result.Add("frmCol25", new Rectangle[] { RectangleFromPoints(new Point(220, 306), new Point(229, 362)) });
            result.Add("frmCol26", new Rectangle[] { RectangleFromPoints(new Point(229, 306), new Point(247, 362)) });
            result.Add("frmCol27", new Rectangle[] { RectangleFromPoints(new Point(247, 306), new Point(265, 362)) });
            result.Add("frmCol28", new Rectangle[] { RectangleFromPoints(new Point(265, 306), new Point(282, 362)) });
            result.Add("frmCol29", new Rectangle[] { RectangleFromPoints(new Point(282, 306), new Point(299, 362)) });
            result.Add("frmCol30", new Rectangle[] { RectangleFromPoints(new Point(299, 306), new Point(317, 362)) });

            // The general properties area spans the whole image from (1,1) to (399,399), so it
            // overlaps every other area.
            result.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1), new Point(399, 399)) });

            return result;
        }

        /// <summary>
        /// Builds the hover text for a page. Column pages get their heading plus a second line
        /// naming the configured source through FLP, or "[blank]" when nothing is set. The two
        /// general pages get a fixed title with no second line, and an unknown page name is
        /// returned unchanged.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string result = PageName;
            // Stays 0 for non-column pages, which skips the XML lookup below.
            int colnumber = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    result = "General Properties";
                    break;
                case "frmGeneralInformation":
                    result = "General Information";
                    break;

                case "frmCol1":
                    // Every column heading ends in a newline so that the source appended below
                    // lands on its own line. Some headings repeat (columns 18 and 20, for example)
                    // and only that second line tells them apart.
                    result = "Plant Production (MGD)\n";
                    colnumber = 1;
                    break;
                case "frmCol2":
                    result = "Calculated Fluoride Dosage\n";
                    colnumber = 2;
                    break;
                case "frmCol3":
                    result = "Raw\n";
                    colnumber = 3;
                    break;
                case "frmCol4":
                    result = "Plant Tap\n";
                    colnumber = 4;
                    break;
                case "frmCol5":
                    result = "Distribution\n";
                    colnumber = 5;
                    break;
                case "frmCol6":
                    result = "pH\n";
                    colnumber = 6;
                    break;
                case "frmCol7":
                    result = "Phenol\n";
                    colnumber = 7;
                    break;
                case "frmCol8":
                    result = "Total\n";
                    colnumber = 8;
                    break;
                case "frmCol9":
                    result = "Stability\n";
                    colnumber = 9;
                    break;
                case "frmCol10":
                    result = "Hardness\n";
                    colnumber = 10;
                    break;
                case "frmCol11":
                    result = "Phosphate as Total P\n";
                    colnumber = 11;
                    break;
                case "frmCol12":
                    result = "Orthophosphate as PO4\n";
                    colnumber = 12;
                    break;
                case "frmCol13":
                    result = "Iron\n";
                    colnumber = 13;
                    break;
                case "frmCol14":
                    result = "Manganese\n";
                    colnumber = 14;
                    break;
                case "frmCol15":
                    result = "Copper\n";
                    colnumber = 15;
                    break;
                case "frmCol16":
                    result = "Chlorine Dioxide\n";
                    colnumber = 16;
                    break;
                case "frmCol17":
                    result = "Chlorite\n";
                    colnumber = 17;
                    break;
                case "frmCol18":
                    result = "Chlorine Residual (Free)\n";
                    colnumber = 18;
                    break;
                case "frmCol19":
                    result = "Chlorine Residual (Combined)\n";
                    colnumber = 19;
                    break;
                case "frmCol20":
                    result = "Chlorine Residual (Free)\n";
                    colnumber = 20;
                    break;
                case "frmCol21":
                    result = "Chlorine Residual (Combined)\n";
                    colnumber = 21;
                    break;
                case "frmCol22":
                    result = "Chlorite\n";
                    colnumber = 22;
                    break;
                case "frmCol23":
                    result = "Chlorine Dioxide\n";
                    colnumber = 23;
                    break;
                case "frmCol24":
                    result = "Routine\n";
                    colnumber = 24;
                    break;
                case "frmCol25":
                    result = "Follow-Up\n";
                    colnumber = 25;
                    break;
                case "frmCol26":
                    result = "-0- hrs\n";
                    colnumber = 26;
                    break;
                case "frmCol27":
                    result = "+6 hrs\n";
                    colnumber = 27;
                    break;
                case "frmCol28":
                    result = "+12 hrs\n";
                    colnumber = 28;
                    break;
                case "frmCol29":
                    result = "Avg. (AT)\n";
                    colnumber = 29;
                    break;
                case "frmCol30":
                    result = "Max. (MT)\n";
                    colnumber = 30;
                    break;
                default:
                    break;
            }

            // With no settings document the text is just the heading, still ending in its newline.
            if (ReportSource != null)
            {
                if (colnumber > 0)
                {
                    // A column page looks up its own element; frmCol4, for example, reads
                    // CyvaRix/Data/Column4.
                    XmlNode ColN = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + colnumber.ToString());

                    if (ColN != null)
                    {
                        XmlNode FacName = ColN.SelectSingleNode("FacName");
                        XmlNode LocName = ColN.SelectSingleNode("LocName");
                        XmlNode ParName = ColN.SelectSingleNode("ParName");

                        // All three name elements must exist. If one is missing, or FLP produces
                        // empty or white-space text, "[blank]" is shown instead. For example,
                        // frmCol1 with no Column1 element gives "Plant Production (MGD)\n[blank]".
                        if (FacName != null && LocName != null && ParName != null)
                        {
                            string combined = new FLP(FacName.InnerText, LocName.InnerText, ParName.InnerText).ToString();
                            result += string.IsNullOrWhiteSpace(combined) ? "[blank]" : combined;
                        }
                        else
                        {
                            result += "[blank]";
                        }
                    }
                    else
                    {
                        result += "[blank]";
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Creates a fresh settings document with default values. Its element names and nesting are
        /// the paths that GetToolTip, LoadDataArrays, GetVariables, GetFields, GetDecimalsForColumn
        /// and ConvertReport query.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument result = new XmlDocument();

            #region Create Skeleton

            // The root element name is the first step of every XPath in this class (CyvaRix/...).
            XmlNode source = result.CreateElement("CyvaRix");

            // Create properties element and data elements
            XmlNode properties = result.CreateElement("Properties");
            XmlNode data = result.CreateElement("Data");
            XmlNode datanode;

            // Create properties contents
            datanode = result.CreateElement("ReportType");
            datanode.InnerText = ReportDesc;
            properties.AppendChild(datanode);

            datanode = result.CreateElement("ReleaseNumber");
            datanode.InnerText = ReleaseNum.ToString();
            properties.AppendChild(datanode);

            datanode = result.CreateElement("Editor");
            datanode.InnerText = ReportEditor;
            properties.AppendChild(datanode);

            datanode = result.CreateElement("Template");
            // Holds the name of the report's .lst project file.
            datanode.InnerText = "rptIxletec_PlantMOR.lst";
            properties.AppendChild(datanode);

            source.AppendChild(properties);

            // Create data contents
            #region General Properties

            XmlNode generalProperties = result.CreateElement("GeneralProperties");

            datanode = result.CreateElement("LessThanType");
            // Default LessThanType text. LoadDataArrays passes this string to
            // ReportHelpers.GetGenericMethod for every data context except the non-hourly branches
            // of the averaged, maximum and minimum column groups.
            datanode.InnerText = "0xFFFFF43F";
            generalProperties.AppendChild(datanode);

            // Page size and offsets default to 100 percent with no shift; ConvertReport can
            // overwrite them from old records.
            datanode = result.CreateElement("PageSizePercent");
            datanode.InnerText = "100";
            generalProperties.AppendChild(datanode);

            datanode = result.CreateElement("PageXOffset");
            datanode.InnerText = "0";
            generalProperties.AppendChild(datanode);

            datanode = result.CreateElement("PageYOffset");
            datanode.InnerText = "0";
            generalProperties.AppendChild(datanode);

            data.AppendChild(generalProperties);

            #endregion

            #region General Information

            // General information fields start empty except FluorideCompound and HydroDilute,
            // which start at "0". LoadDataArrays parses FluorideCompound as an integer and inserts
            // HydroDilute as the condition of the compound-3 formula.
            XmlNode generalInformation = result.CreateElement("GeneralInformation");

            generalInformation.AppendChild(result.CreateElement("PWSName"));
            generalInformation.AppendChild(result.CreateElement("PWSID"));
            generalInformation.AppendChild(result.CreateElement("STUName"));
            generalInformation.AppendChild(result.CreateElement("STUID"));
            generalInformation.AppendChild(result.CreateElement("LabName"));
            generalInformation.AppendChild(result.CreateElement("LabID")); 
            generalInformation.AppendChild(result.CreateElement("Operator"));
            generalInformation.AppendChild(result.CreateElement("CertNumber"));

            datanode = result.CreateElement("FluorideCompound");
            datanode.InnerText = "0";
            generalInformation.AppendChild(datanode);

            generalInformation.AppendChild(result.CreateElement("HydroPercent"));

            datanode = result.CreateElement("HydroDilute");
            datanode.InnerText = "0";
            generalInformation.AppendChild(datanode);

            generalInformation.AppendChild(result.CreateElement("HydroLBSAcid"));
            generalInformation.AppendChild(result.CreateElement("HydroLBSWater"));

            data.AppendChild(generalInformation);

            #endregion

            #region Reporting

            // QC dates are stored as free text. GetVariables turns them into yyyymmdd values only
            // when DateTime.TryParse can read them.
            XmlNode reporting = result.CreateElement("Reporting");

            reporting.AppendChild(result.CreateElement("FluorQCDate"));
            reporting.AppendChild(result.CreateElement("FluorQCResult"));
            reporting.AppendChild(result.CreateElement("IronQCDate"));
            reporting.AppendChild(result.CreateElement("IronQCResult"));
            reporting.AppendChild(result.CreateElement("MangQCDate"));
            reporting.AppendChild(result.CreateElement("MangQCResult"));
            reporting.AppendChild(result.CreateElement("DistChlorNum"));
            reporting.AppendChild(result.CreateElement("DistChlorAvg"));

            data.AppendChild(reporting);

            #endregion 

            #region Columns

            XmlNode columnNode;

            // Creates Column1 to Column30, each with empty FacName, LocName and ParName and a
            // Decimal element. LoadDataArrays reads all three names for every column through
            // SelectSingleNode(...).InnerText, so these elements must exist.
            for (int colNumber = 1; colNumber <= 30; colNumber++)
            {
                columnNode = result.CreateElement(string.Format("Column{0}", colNumber));

                columnNode.AppendChild(result.CreateElement("FacName"));
                columnNode.AppendChild(result.CreateElement("LocName"));
                columnNode.AppendChild(result.CreateElement("ParName"));

                datanode = result.CreateElement("Decimal");

                // Default decimals: columns 2 to 5 and 14 get 2; columns 6, 9, 11 to 13 and 15 to
                // 21 get 1; all others get an empty string, which GetDecimalsForColumn reads as 0.
                switch (colNumber)
                {
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 14:
                        datanode.InnerText = "2";
                        break;
                    case 6:
                    case 9:
                    case 11:
                    case 12:
                    case 13:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                        datanode.InnerText = "1";
                        break;
                    default:
                        datanode.InnerText = "";
                        break;
                }

                columnNode.AppendChild(datanode);

                // Only Column2 gets a Calc flag. The value "1" makes LoadDataArrays compute the
                // column from a formula; any other value reads the column's own daily data.
                if (colNumber == 2)
                {
                    datanode = result.CreateElement("Calc");
                    datanode.InnerText = "0";
                    columnNode.AppendChild(datanode);
                }

                data.AppendChild(columnNode);
            }

            #endregion

            #region Comments

            XmlNode comments = result.CreateElement("Comments");

            // One comment slot for each possible day, R1.Comment to R31.Comment, matching the
            // Position values 1 to 31 that GetFields receives.
            for (int i = 1; i <= 31; i++)
            {
                comments.AppendChild(result.CreateElement(string.Format("R{0}.Comment", i)));
            }

            data.AppendChild(comments);

            #endregion

            source.AppendChild(data);

            // Append source to result
            result.AppendChild(source);

            #endregion

            return result;
        }

        /// <summary>
        /// Writes one XML export from a report map: header dates, selected variables and one row
        /// element per field row of the map's first field set. The map must hold every variable
        /// name read below, and every row must hold C1.Daily to C30.Daily, C16.Exceed, C17.Exceed
        /// and Comments, as GetVariables and GetFields produce them.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            string fileName = BuildFileName(this.ExportFileNames[0], ReportDate, this.ExportIncludeNames[0]);

            // DateTime.MinValue means that no date was supplied, and both dates then fall back to
            // the current moment.
            if (PrintDate == DateTime.MinValue)
            {
                PrintDate = DateTime.Now;
            }

            if (ReportDate == DateTime.MinValue)
            {
                ReportDate = DateTime.Now;
            }

            Dictionary<string, string> result = new Dictionary<string, string>();
            LLDataItemCollection variables = map.Variables;
            XmlDocument xml = new XmlDocument();
            XmlNode report = xml.CreateElement("report");
            XmlNode node, subNode, subSubNode;
            XmlAttribute attr;

            attr = xml.CreateAttribute("datetime");
            // The datetime attribute records the moment of export, not PrintDate.
            attr.InnerText = DP.ToYYYYMMDDHHMM(DateTime.Now);

            XmlAttribute attr1 = xml.CreateAttribute("id");
            attr1.InnerText = "rptIxletec_PlantMOR";

            report.Attributes.Append(attr);
            report.Attributes.Append(attr1);

            node = xml.CreateElement("EndDate");
            // EndDate takes its year and month from ReportDate and its day from DP.LengthOfMonth.
            node.InnerText = DP.ToYYYYMMDDHHMM(new DateTime(ReportDate.Year, ReportDate.Month, DP.LengthOfMonth(ReportDate)));
            report.AppendChild(node);

            node = xml.CreateElement("PrintDate");
            node.InnerText = DP.ToYYYYMMDDHHMM(PrintDate);
            report.AppendChild(node);

            node = xml.CreateElement("ReportDate");
            node.InnerText = DP.ToYYYYMMDDHHMM(ReportDate);
            report.AppendChild(node);

            node = xml.CreateElement("PWSID");
            // Each value is read through the collection indexer by variable name, so renaming a
            // variable in GetVariables must be matched here.
            node.InnerText = variables["PWSID"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("STUID");
            node.InnerText = variables["STUID"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("LabID");
            node.InnerText = variables["LabID"].Value;
            report.AppendChild(node);

            // Some export element names differ from the variable names: FluorideCompound is
            // written as Compound, and FluorideMax as FluorMax.
            node = xml.CreateElement("Compound");
            node.InnerText = variables["FluorideCompound"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("FluorQCDate");
            node.InnerText = variables["FluorQCDate"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("FluorQCResult");
            node.InnerText = variables["FluorQCResult"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("FluorMax");
            node.InnerText = variables["FluorideMax"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("FluorideMaxDate");
            node.InnerText = variables["FluorideMaxDate"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("IronQCDate");
            node.InnerText = variables["IronQCDate"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("IronQCResult");
            node.InnerText = variables["IronQCResult"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("MangQCDate");
            node.InnerText = variables["MangQCDate"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("MangQCResult");
            node.InnerText = variables["MangQCResult"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("DistChlorNum");
            node.InnerText = variables["DistChlorNum"].Value;
            report.AppendChild(node);

            node = xml.CreateElement("DistChlorAvg");
            node.InnerText = variables["DistChlorAvg"].Value;
            report.AppendChild(node);

            // The field lists are copied into an array. Only the first list is exported, because
            // the outer loop ends with break after it.
            List<LLDataItemCollection>[] fields = map.Fields.ToArray();
            int rowCounter = 0;

            foreach (List<LLDataItemCollection> set in fields)
            {
                foreach (LLDataItemCollection rowset in set)
                {
                    node = xml.CreateElement("row");

                    attr = xml.CreateAttribute("id");
                    // Row ids are zero-padded four-digit counters starting at 0000; with the 31
                    // rows that GetReportMap adds, they run from 0000 to 0030.
                    attr.InnerText = String.Format("{0:D4}", rowCounter);
                    node.Attributes.Append(attr);

                    // C1 to C30 carry each column's Daily field, and the extra C31 carries the
                    // row's Comments field, so every row has 31 C elements.
                    for (int colCounter = 1; colCounter <= 31; colCounter++)
                    {
                        subNode = xml.CreateElement(String.Format("C{0}", colCounter));

                        subSubNode = xml.CreateElement("Daily");

                        if (colCounter == 31)
                        {
                            subSubNode.InnerText = rowset["Comments" ].Value;
                        }
                        else
                        {
                            subSubNode.InnerText = rowset[String.Format("C{0}.Daily", colCounter)].Value;
                        }

                        subNode.AppendChild(subSubNode);

                        // Only columns 16 and 17 also carry the Exceed flag that GetFields sets.
                        if (colCounter == 16 || colCounter == 17)
                        {
                            subSubNode = xml.CreateElement(String.Format("Exceed"));
                            subSubNode.InnerText = rowset[String.Format("C{0}.Exceed", colCounter)].Value;
                            subNode.AppendChild(subSubNode);
                        }

                        node.AppendChild(subNode);
                    }

                    report.AppendChild(node);

                    rowCounter++;
                }

                break;
            }

            xml.AppendChild(report);

            // The single entry maps the built file name to the document's XML text; no XML
            // declaration is added here.
            result.Add(fileName, xml.InnerXml);

            return result;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the report template in the lst folder next to the
        /// executable. Current-month variables and a placeholder field row are defined first so
        /// that the designer knows every name. The method does nothing without a settings document,
        /// and a missing template is logged and reported to the user instead.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The same path is built in GetReportMap: the executable's folder, then lst, then
                // the name from GetTemplate.
                string templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(templatePath))
                {
                    try
                    {
                        // The variables use whatever tdaArrays holds at this point. If
                        // LoadDataArrays has not run on this instance, every slot is null and all
                        // column summaries are empty strings. Position 0 asks GetFields for
                        // placeholder values rather than data.
                        LLDataItemCollection newVariables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(newVariables, LL);
                        LLDataItemCollection newFields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(newFields, LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, templatePath);

                        // The wait cursor is cleared on both the success path and the failure
                        // path.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also ends the List & Label job. User aborts, license
                        // violations and missing entry points are not shown as errors; everything
                        // else is shown with the template path written with forward slashes.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }

                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(Res.err_Print, templatePath.Replace(Path.DirectorySeparatorChar, '/')), ex);
                        }
                    }
                    finally //  delete temp lst files
                    {
                        // Deletes files that share the template's name and have the .~lst, .lsp,
                        // .lsv or .ll extension; File.Delete raises no error when a file does not
                        // exist.
                        File.Delete(Path.ChangeExtension(templatePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(templatePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both written to the error log with a timestamp and
                    // shown in a dialog.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templatePath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", templatePath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the printable map: the template path, the monthly variables and 31 field rows.
        /// Any exception is logged, and the partly filled map is still returned.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap result = new ReportMap(this.ReportName);

            if (ReportSource != null)
            {
                // A default ReportDate becomes the first of the current month, and any other date
                // is moved to the first of its own month. A default PrintDate becomes today.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    string templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                    result.SetLSTPath(templatePath);
                    // Must run before GetVariables and GetFields, which read the tdaArrays it
                    // fills. An exception here, such as one from a missing Column element, skips
                    // both and leaves the map with only its template path.
                    LoadDataArrays(ReportDate);

                    result.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Always 31 rows, whatever the month's length. Each row asks GetFields for the
                    // entries whose day of month equals the row number.
                    for (int unitCounter = 1; unitCounter <= 31; unitCounter++)
                    {
                        result.AddFieldsRow(GetFields(ReportDate, unitCounter));
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptIxletec_PlantMOR::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return result;
        }

        /// <summary>
        /// Produces the header variables from the settings document and, for data columns 1 to 21
        /// except 16 and 17, monthly C{n}.Max, C{n}.Min and C{n}.Avg values from tdaArrays. Each
        /// date is the first eight characters of DP.ToYYYYMMDDHHMM, typed as a yyyymmdd date.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // The day of ReportDate is dropped, so the ReportDate variable always falls on the
            // first of the month.
            DateTime ReportDateTime = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            result.Add(new LLDataItem("CurrentPage", "1"));
            result.Add(new LLDataItem("ReportDate", DP.ToYYYYMMDDHHMM(ReportDateTime).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("PrintDate", DP.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            // Each settings lookup goes through SelectNodeTextOrReportError with the paths created
            // by GetNewReportSource.
            result.Add(new LLDataItem("PWSName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSName")));
            result.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
            result.Add(new LLDataItem("STUName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/STUName")));
            result.Add(new LLDataItem("STUID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/STUID")));
            result.Add(new LLDataItem("LabName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabName")));
            result.Add(new LLDataItem("LabID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabID")));
            result.Add(new LLDataItem("Operator", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Operator")));
            result.Add(new LLDataItem("CertNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CertNumber")));
            // FluorideCompound is passed to the report as a numeric field.
            result.Add(new LLDataItem("FluorideCompound", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FluorideCompound"), LlFieldType.Numeric));
            
            DateTime temp;

            // A QC date that DateTime.TryParse cannot read, including an empty element, yields an
            // empty date variable rather than an error.
            if (DateTime.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/FluorQCDate"), out temp))
            {
                result.Add(new LLDataItem("FluorQCDate", DP.ToYYYYMMDDHHMM(temp).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            }
            else
            {
                result.Add(new LLDataItem("FluorQCDate", "", LlFieldType.Date_yyyymmdd));
            }

            result.Add(new LLDataItem("FluorQCResult", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/FluorQCResult")));

            if (DateTime.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/IronQCDate"), out temp))
            {
                result.Add(new LLDataItem("IronQCDate", DP.ToYYYYMMDDHHMM(temp).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            }
            else
            {
                result.Add(new LLDataItem("IronQCDate", "", LlFieldType.Date_yyyymmdd));
            }

            result.Add(new LLDataItem("IronQCResult", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/IronQCResult")));

            if (DateTime.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/MangQCDate"), out temp))
            {
                result.Add(new LLDataItem("MangQCDate", DP.ToYYYYMMDDHHMM(temp).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            }
            else
            {
                result.Add(new LLDataItem("MangQCDate", "", LlFieldType.Date_yyyymmdd));
            }

            result.Add(new LLDataItem("MangQCResult", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/MangQCResult")));
            result.Add(new LLDataItem("DistChlorNum", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/DistChlorNum")));
            result.Add(new LLDataItem("DistChlorAvg", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/DistChlorAvg")));

            TypedData temptd = TypedData.Blank;

            // Summaries cover columns 1 to 21 only; columns 22 to 30 get no Max, Min or Avg
            // variables.
            for (int i = 1; i <= 21; i++)
            {
                if (i != 16 && i != 17) // excluding 16 and 17 because they have exceed in GetFields
                {
                    // A null slot yields three empty summaries. Within a loaded array, an
                    // aggregate that returns null or a blank value also gives an empty string.
                    if (tdaArrays[i - 1] != null)
                    {
                        // Decimal places come from the column's Decimal setting before formatting;
                        // Column6 with Decimal "1", for example, shows its maximum with one
                        // decimal.
                        temptd = tdaArrays[i - 1].Max();

                        if (temptd != null)
                        {
                            temptd.DecimalPlaces = GetDecimalsForColumn(i);
                            result.Add(new LLDataItem(string.Format("C{0}.Max", i), (temptd.IsBlank() ? string.Empty : temptd.ToString())));

                            // Column 4's maximum is repeated as FluorideMax with a fixed two
                            // decimals, whatever Column4/Decimal says. FluorideMaxDate takes the
                            // source date of that maximum, trimmed to yyyymmdd. GetExportData
                            // reads both names, so they are also added as empty values in every
                            // branch where there is no maximum.
                            if (i == 4)
                            {
                                temptd.DecimalPlaces = 2;
                                result.Add(new LLDataItem("FluorideMax", (temptd.IsBlank() ? string.Empty : temptd.ToString())));

                                if (temptd.IsBlank())
                                {
                                    result.Add(new LLDataItem("FluorideMaxDate", string.Empty, LlFieldType.Date_yyyymmdd));
                                }
                                else
                                {
                                    result.Add(new LLDataItem("FluorideMaxDate", DP.ToYYYYMMDDHHMM(temptd.Source.DateTime).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                                }
                            }
                        }
                        else
                        {
                            result.Add(new LLDataItem(string.Format("C{0}.Max", i), string.Empty));

                            if (i == 4)
                            {
                                result.Add(new LLDataItem("FluorideMax", string.Empty));
                                result.Add(new LLDataItem("FluorideMaxDate", string.Empty, LlFieldType.Date_yyyymmdd));
                            }
                        }

                        // Min and Avg follow the same pattern as Max, each with the column's own
                        // decimal places.
                        temptd = tdaArrays[i - 1].Min();

                        if (temptd != null)
                        {
                            temptd.DecimalPlaces = GetDecimalsForColumn(i);
                            result.Add(new LLDataItem(string.Format("C{0}.Min", i), (temptd.IsBlank() ? string.Empty : temptd.ToString())));
                        }
                        else
                        {
                            result.Add(new LLDataItem(string.Format("C{0}.Min", i), string.Empty));
                        }

                        temptd = tdaArrays[i - 1].Avg();

                        if (temptd != null)
                        {
                            temptd.DecimalPlaces = GetDecimalsForColumn(i);
                            result.Add(new LLDataItem(string.Format("C{0}.Avg", i), (temptd.IsBlank() ? string.Empty : temptd.ToString())));
                        }
                        else
                        {
                            result.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
                        }
                    }
                    else
                    {
                        result.Add(new LLDataItem(string.Format("C{0}.Max", i), string.Empty));
                        result.Add(new LLDataItem(string.Format("C{0}.Min", i), string.Empty));
                        result.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));

                        if (i == 4)
                        {
                            result.Add(new LLDataItem("FluorideMax", string.Empty));
                            result.Add(new LLDataItem("FluorideMaxDate", string.Empty, LlFieldType.Date_yyyymmdd));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns one field row. Position 0 gives the placeholder row that DesignReport uses:
        /// every C{n}.Daily is "0", both Exceed flags are "X" and Comments is "tComment". Positions
        /// 1 to 31 give that day's values from tdaArrays, so LoadDataArrays must have filled every
        /// slot first.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == 0)
            {
                #region Document

                // The placeholder row uses the same names and order as a data row: thirty Daily
                // fields with the two Exceed flags after C16 and C17.
                for (int i = 1; i <= 30; i++)
                {
                    result.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));

                    if (i == 16 || i == 17)
                    {
                        result.Add(new LLDataItem(string.Format("C{0}.Exceed", i), "X"));
                    }
                }

                result.Add(new LLDataItem("Comments", "tComment"));

                #endregion
            }
            else
            {
                #region Regular

                TypedData t;

                for (int i = 1; i <= 30; i++)
                {
                    // Takes the first entry whose source date falls on day Position. If no entry
                    // matches, the row gets empty fields.
                    t = tdaArrays[i - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));

                    if (t != null)
                    {
                        // Sets the display decimals on the found entry itself before formatting.
                        t.DecimalPlaces = GetDecimalsForColumn(i);

                        // Columns 22 to 25 show only a mark: "X" when the day's value is not
                        // blank, otherwise nothing.
                        if (i >= 22 && i <= 25)
                        {
                            result.Add(new LLDataItem(string.Format("C{0}.Daily", i), t.IsBlank() ? string.Empty : "X"));
                        }
                        else
                        {
                            result.Add(new LLDataItem(string.Format("C{0}.Daily", i), t.IsBlank() ? string.Empty : t.ToString()));
                        }

                        // The Exceed flags compare the raw value, not the rounded text. Column 16
                        // is marked above 0.8 and column 17 above 1.0, so a column 16 value of
                        // exactly 0.8 is not marked but 0.81 is.
                        if (i == 16)
                        {
                            result.Add(new LLDataItem(string.Format("C{0}.Exceed", i), t.Value > 0.8D ? "X" : ""));
                        }

                        if (i == 17)
                        {
                            result.Add(new LLDataItem(string.Format("C{0}.Exceed", i), t.Value > 1.0D ? "X" : ""));
                        }
                    }
                    else
                    {
                        // With no entry for the day, the Exceed flags are still added (empty) so
                        // that every data row has the same field names.
                        result.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));

                        if (i == 16 || i == 17)
                        {
                            result.Add(new LLDataItem(string.Format("C{0}.Exceed", i), string.Empty));
                        }
                    }
                }

                // Row 5, for example, reads CyvaRix/Data/Comments/R5.Comment.
                string comment = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Comments/R{0}.Comment", Position));

                result.Add(new LLDataItem("Comments", comment));

                #endregion
            }

            return result;
        }

        /// <summary>
        /// Rebuilds tdaArrays with one series per column for ReportDate's month. Every slot starts
        /// as an empty array and is only filled when the column's facility, location and parameter
        /// names pass dataLP.IsValidLP. How a column is read depends on its group in the switch.
        /// Each column reads its names with SelectSingleNode(...).InnerText, so a missing Column
        /// element throws.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            string FacName = "", LocName = "", ParName = "";
            // Replacing the whole array keeps results from an earlier month out of the new one.
            tdaArrays = new TypedDataArray[30];
            
            for (int Counter = 1; Counter <= 30; Counter++)
            {
                TypedData tempTD = TypedData.Blank;
                FacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", Counter)).InnerText;
                LocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", Counter)).InnerText;
                ParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", Counter)).InnerText;

                switch (Counter)
                {
                    // Column 1 is read as daily data. In every context in this method, PriorTo is
                    // set to the day after the month's last day.
                    case 1:
                        tdaArrays[Counter - 1] = new TypedDataArray();

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            // The LessThanType setting is turned into a method value through
                            // ReportHelpers.GetGenericMethod and given to the data context.
                            var mtdt = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                            ZendeLia.dataFormula.Context dpc = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, mtdt);
                            dpc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                            tdaArrays[Counter - 1] = new TypedDataArray(dataData.Range.Daily, dpc, false, false);
                        }

                        break;
                    case 2:
                        tdaArrays[Counter - 1] = new TypedDataArray();

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            var mtdt = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                            // With Calc "1", the column is computed day by day from a formula
                            // instead of being read.
                            if (ReportSource.SelectNodeTextOrReportError("//CyvaRix/Data/Column2/Calc").Equals("1"))
                            {
                                string totalPPM, temp, IAMultFactor;
                                string comp = ReportSource.SelectNodeTextOrReportError("//CyvaRix/Data/GeneralInformation/FluorideCompound");
                                // nCOMP stays 0 when FluorideCompound is not an integer, and 0 or
                                // any value other than 1 to 3 falls to the default factor "1".
                                int.TryParse(comp, out int nCOMP);

                                // totalPPM is a formula fragment that is inserted into the daily
                                // formula below. Compounds 1 and 2 use fixed constants, and
                                // compound 3 builds the fragment from the hydro settings.
                                switch (nCOMP)
                                {
                                    case 1:
                                        totalPPM = "0.018";
                                        break;
                                    case 2:
                                        totalPPM = "inv(13.95)";
                                        break;
                                    case 3:
                                        temp = ReportSource.SelectNodeTextOrReportError("//CyvaRix/Data/GeneralInformation/HydroPercent");
                                        IAMultFactor = ReportSource.SelectNodeTextOrReportError("//CyvaRix/Data/GeneralInformation/HydroDilute");
                                        string lbsAcid = ReportSource.SelectNodeTextOrReportError("//CyvaRix/Data/GeneralInformation/HydroLBSAcid");
                                        string lbsWater = ReportSource.SelectNodeTextOrReportError("//CyvaRix/Data/GeneralInformation/HydroLBSWater");
                                        // The settings text is inserted verbatim. With
                                        // HydroPercent 25, HydroDilute 1, acid 10 and water 40 the
                                        // fragment becomes
                                        // mul(div(25,1056),if(1,div(10,sum(10,40)),1)); with
                                        // HydroDilute 0 the if yields the final 1.
                                        totalPPM = string.Format("mul(div({0},1056),if({1},div({2},sum({2},{3})),1))", temp, IAMultFactor, lbsAcid, lbsWater);
                                        break;
                                    default: // nCOMP must be 1, 2 or 3
                                        totalPPM = "1";
                                        break;
                                }
                                // Only Column1's location and parameter appear in the formula,
                                // where they form the divisor.
                                string TotDOSRawFacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column1/FacName", Counter)).InnerText;
                                string TotDOSRawLocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column1/LocName", Counter)).InnerText;
                                string TotDOSRawParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column1/ParName", Counter)).InnerText;
                                // One value for each calendar day of the month: lp(~,~) divided by
                                // Column1's lp value and multiplied by totalPPM. The result is
                                // BLANK when Column1 has no data or its nonblank value is 0, so no
                                // division by zero is attempted.
                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                                    tempTD = dataFormula.GetValue(String.Format("if(and(isdata(lp(~,~)),not(equal(nonblank(lp({0},{1})),0))),mul(div(lp(~,~),lp({0},{1})),{2}),BLANK)", TotDOSRawLocName, TotDOSRawParName, totalPPM), new dataFormula.Context(FacName, LocName, ParName, tempDate, mtdt), true, false);
                                    // The entry's source date is set to the day that was
                                    // evaluated, so GetFields can find it by day.
                                    tempTD.Source.DateTime = tempDate;
                                    tdaArrays[Counter - 1].Add(tempTD);
                                }
                            }
                            else
                            {
                                // With Calc not "1", Column 2 is read as daily data, as Column 1
                                // is.
                                ZendeLia.dataFormula.Context dpc = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, mtdt);
                                dpc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                                tdaArrays[Counter - 1] = new TypedDataArray(dataData.Range.Daily, dpc, false, false);
                            }
                        }
                        break;
                    // Averaged group. For hourly lps, each day's readings are combined into one
                    // entry that takes the average and is dated by DateHourly of the day's first
                    // reading; days with no readings get no entry. Non-hourly lps are read as
                    // daily data with GenericMethod.Default instead of the LessThanType method.
                    case 3:
                    case 4:
                    case 6:
                    case 7:
                    case 8:
                    case 10:
                        tdaArrays[Counter - 1] = new TypedDataArray();

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            var mtdt = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                            // The hourly branch is chosen by dataLP.IsHourlyLP.
                            if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                            {
                                ZendeLia.dataFormula.Context dpc = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, mtdt);
                                dpc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                                TypedDataArray tda = new TypedDataArray(dataData.Range.Hourly, dpc, false, false);

                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    // Readings are grouped by the day of DateHourly(...), not by
                                    // their raw timestamp.
                                    if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                    {
                                        TypedDataArray tdarr = new TypedDataArray();
                                        tdarr.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                        // Example: hourly readings of 7.1, 7.3 and 7.5 on one day
                                        // give a single entry of 7.3 for that day.
                                        tempTD = new TypedData(tdarr.Avg());
                                        tempTD.Source.DateTime = DateTimeEx.DateHourly(tdarr[0].Source.DateTime);
                                        tdaArrays[Counter - 1].Add(tempTD);
                                    }
                                }
                            }
                            else
                            {
                                // This context uses GenericMethod.Default rather than the
                                // LessThanType method.
                                dataFormula.Context ddc = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                                ddc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                                tdaArrays[Counter - 1] = new TypedDataArray(dataData.Range.Daily, ddc, false, false);
                            }
                        }
                        break;
                    // Maximum group: handled like the averaged group, but each day keeps its
                    // largest hourly reading, so 0.2, 0.6 and 0.4 give 0.6.
                    case 5:
                    case 9:
                    case 11:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                        tdaArrays[Counter - 1] = new TypedDataArray();

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            var mtdt = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                            if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                            {
                                ZendeLia.dataFormula.Context dpc = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, mtdt);
                                dpc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                                TypedDataArray tda = new TypedDataArray(dataData.Range.Hourly, dpc, false, false);

                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                    {
                                        TypedDataArray tdarr = new TypedDataArray();
                                        tdarr.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                        tempTD = new TypedData(tdarr.Max());
                                        tempTD.Source.DateTime = DateTimeEx.DateHourly(tdarr[0].Source.DateTime);
                                        tdaArrays[Counter - 1].Add(tempTD);
                                    }
                                }
                            }
                            else
                            {
                                dataFormula.Context ddc = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                                ddc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                                tdaArrays[Counter - 1] = new TypedDataArray(dataData.Range.Daily, ddc, false, false);
                            }
                        }
                        break;
                    // Minimum group: handled the same way, but each day keeps its smallest hourly
                    // reading, so 1.4, 0.9 and 1.1 give 0.9.
                    case 12:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                        tdaArrays[Counter - 1] = new TypedDataArray();

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            var mtdt = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                            if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                            {
                                ZendeLia.dataFormula.Context dpc = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, mtdt);
                                dpc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                                TypedDataArray tda = new TypedDataArray(dataData.Range.Hourly, dpc, false, false);

                                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                                {
                                    if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                    {
                                        TypedDataArray tdarr = new TypedDataArray();
                                        tdarr.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                        tempTD = new TypedData(tdarr.Min());
                                        tempTD.Source.DateTime = DateTimeEx.DateHourly(tdarr[0].Source.DateTime);
                                        tdaArrays[Counter - 1].Add(tempTD);
                                    }
                                }
                            }
                            else
                            {
                                dataFormula.Context ddc = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                                ddc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                                tdaArrays[Counter - 1] = new TypedDataArray(dataData.Range.Daily, ddc, false, false);
                            }
                        }
                        break;
                    // Columns 22 to 30 are read as plain daily data with the LessThanType method.
                    default:
                        tdaArrays[Counter - 1] = new TypedDataArray();

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            var mtdt = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                            ZendeLia.dataFormula.Context dpc = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, mtdt);
                            dpc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                            tdaArrays[Counter - 1] = new TypedDataArray(dataData.Range.Daily, dpc, false, false);
                        }
                        break;
                }
            }
        }
  
        /// <summary>
        /// Reads Column{n}/Decimal as an integer. A missing element or empty or non-numeric text
        /// gives 0, because TryParse leaves the result at 0 when it fails, and negative values are
        /// raised to 0. Examples: "2" gives 2, "" gives 0 and "-3" gives 0.
        /// </summary>
        private int GetDecimalsForColumn(int Column)
        {
            int result = 0;

            XmlNode decimals = null;

            decimals = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/Decimal", Column));

            // Try to get decimals -- force to 0 if invalid number
            if (decimals != null)
            {
                int.TryParse(decimals.InnerText, out result);
            }

            // Don't allow decimals less than 0
            if (result < 0)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Copies values from an older record collection into the current settings document by
        /// record name. A value is written only when both the target element and the named record
        /// exist, so anything missing keeps its current value. Every path shown returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool result = true;
            XmlNode node, childnode;

            #region General Properties

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (node != null)
            {
                childnode = node.SelectSingleNode("LessThanType");

                // Old record names map to new elements one to one; for example, _LTType fills
                // LessThanType and tPercent fills PageSizePercent.
                if (childnode != null && OldReportSource.ContainsName("_LTType"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                childnode = node.SelectSingleNode("PageSizePercent");

                if (childnode != null && OldReportSource.ContainsName("tPercent"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                childnode = node.SelectSingleNode("PageXOffset");

                if (childnode != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                childnode = node.SelectSingleNode("PageYOffset");

                if (childnode != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            #endregion

            #region General Information

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (node != null)
            {
                childnode = node.SelectSingleNode("PWSName");

                // General information fields take the t-prefixed text records and the n-prefixed
                // number records of the same meaning, such as tPWSID for PWSID and nCompound for
                // FluorideCompound.
                if (childnode != null && OldReportSource.ContainsName("tPWSName"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tPWSName").Value;
                }

                childnode = node.SelectSingleNode("PWSID");

                if (childnode != null && OldReportSource.ContainsName("tPWSID"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }

                childnode = node.SelectSingleNode("STUName");

                if (childnode != null && OldReportSource.ContainsName("tSTUName"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tSTUName").Value;
                }

                childnode = node.SelectSingleNode("STUID");

                if (childnode != null && OldReportSource.ContainsName("tSTUID"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tSTUID").Value;
                }

                childnode = node.SelectSingleNode("LabName");

                if (childnode != null && OldReportSource.ContainsName("tLabName"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tLabName").Value;
                }

                childnode = node.SelectSingleNode("LabID");

                if (childnode != null && OldReportSource.ContainsName("tLabID"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tLabID").Value;
                }

                childnode = node.SelectSingleNode("Operator");

                if (childnode != null && OldReportSource.ContainsName("tOperator"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                }

                childnode = node.SelectSingleNode("CertNumber");

                if (childnode != null && OldReportSource.ContainsName("tCertNum"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }

                childnode = node.SelectSingleNode("CertClass");

                if (childnode != null && OldReportSource.ContainsName("tCertClass"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tCertClass").Value;
                }

                childnode = node.SelectSingleNode("FluorideCompound");

                if (childnode != null && OldReportSource.ContainsName("nCompound"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("nCompound").Value;
                }

                childnode = node.SelectSingleNode("HydroPercent");

                if (childnode != null && OldReportSource.ContainsName("tHydroPercent"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tHydroPercent").Value;
                }

                childnode = node.SelectSingleNode("HydroDilute");

                if (childnode != null && OldReportSource.ContainsName("nHydroDilute"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("nHydroDilute").Value;
                }

                childnode = node.SelectSingleNode("HydroLBSAcid");

                if (childnode != null && OldReportSource.ContainsName("tHydroLBSAcid"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tHydroLBSAcid").Value;
                }

                childnode = node.SelectSingleNode("HydroLBSWater");

                if (childnode != null && OldReportSource.ContainsName("tHydroLBSWater"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tHydroLBSWater").Value;
                }
            }

            #endregion

            #region Reporting

            node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

            if (node != null)
            {
                childnode = node.SelectSingleNode("FluorQCDate");

                // QC dates are copied as raw text; GetVariables parses them later.
                if (childnode != null && OldReportSource.ContainsName("dFluorQCDate"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("dFluorQCDate").Value;
                }

                childnode = node.SelectSingleNode("FluorQCResult");

                if (childnode != null && OldReportSource.ContainsName("tFluorQCResult"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tFluorQCResult").Value;
                }

                childnode = node.SelectSingleNode("IronQCDate");

                if (childnode != null && OldReportSource.ContainsName("dIronQCDate"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("dIronQCDate").Value;
                }

                childnode = node.SelectSingleNode("IronQCResult");

                if (childnode != null && OldReportSource.ContainsName("tIronQCResult"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tIronQCResult").Value;
                }

                childnode = node.SelectSingleNode("MangQCDate");

                if (childnode != null && OldReportSource.ContainsName("dMangQCDate"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("dMangQCDate").Value;
                }

                childnode = node.SelectSingleNode("MangQCResult");

                if (childnode != null && OldReportSource.ContainsName("tMangQCResult"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tMangQCResult").Value;
                }

                childnode = node.SelectSingleNode("DistChlorNum");

                if (childnode != null && OldReportSource.ContainsName("tDistChlorNum"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tDistChlorNum").Value;
                }

                childnode = node.SelectSingleNode("DistChlorAvg");

                if (childnode != null && OldReportSource.ContainsName("tDistChlorAvg"))
                {
                    childnode.InnerText = OldReportSource.GetRecByName("tDistChlorAvg").Value;
                }
            }

            #endregion

            #region Columns

            // Old column records are numbered one higher than the new columns: Column1 reads
            // _C2.Location, _C2.Parameter and _C2.Format, and so on up to Column30, which reads
            // the _C31 records.
            for (int i = 1; i <= 30; i++)
            {
                node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}", i));

                if (node != null)
                {
                    childnode = node.SelectSingleNode("FacName");
                    string sname = string.Format("_C{0}.Parameter", i + 1);

                    // FacName is set from the method's FacName argument, not from an old record;
                    // the only condition is that the _C{i+1}.Parameter record exists.
                    if (childnode != null && OldReportSource.ContainsName(sname))
                    {
                        childnode.InnerText = FacName;
                    }

                    childnode = node.SelectSingleNode("LocName");
                    sname = string.Format("_C{0}.Location", i + 1);

                    if (childnode != null && OldReportSource.ContainsName(sname))
                    {
                        childnode.InnerText = OldReportSource.GetRecByName(sname).Value;
                    }

                    childnode = node.SelectSingleNode("ParName");
                    sname = string.Format("_C{0}.Parameter", i + 1);

                    if (childnode != null && OldReportSource.ContainsName(sname))
                    {
                        childnode.InnerText = OldReportSource.GetRecByName(sname).Value;
                    }

                    childnode = node.SelectSingleNode("Decimal");
                    sname = string.Format("_C{0}.Format", i + 1);

                    if (childnode != null && OldReportSource.ContainsName(sname))
                    {
                        string temp = OldReportSource.GetRecByName(sname).Value;

                        // A non-empty old format is reduced to its digit characters through
                        // RemoveAllExcept, and an empty format becomes "0".
                        if (!string.IsNullOrEmpty(temp))
                        {
                            childnode.InnerText = temp.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            childnode.InnerText = "0";
                        }
                    }

                    // Column2's Calc flag comes from _C3.Calc.
                    if (i == 2)
                    {
                        childnode = node.SelectSingleNode("Calc");
                        sname = string.Format("_C{0}.Calc", i + 1);

                        if (childnode != null && OldReportSource.ContainsName(sname))
                        {
                            childnode.InnerText = OldReportSource.GetRecByName(sname).Value;
                        }
                    }
                }
            }

            #endregion

            #region Comments

            node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");

            if (node != null)
            {
                for (int i = 1; i <= 31; i++)
                {
                    childnode = node.SelectSingleNode(string.Format("R{0}.Comment", i));
                    // Day comments R1.Comment to R31.Comment take the records tC32.Daily.01 to
                    // tC32.Daily.31, with the day padded to two digits by {0:D2}.
                    string sName = string.Format("tC32.Daily.{0:D2}", i);

                    if (childnode != null && OldReportSource.ContainsName(sName))
                    {
                        childnode.InnerText = OldReportSource.GetRecByName(sName).Value;
                    }
                }
            }

            #endregion

            return result;
        }

        /// <summary>
        /// Returns two verification forms, matching VerifyFormsCount; both receive the map and
        /// ReportID.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>()
            {
                new frmVerifyQCData(Map, ReportID),
                new frmVerifyComments(Map, ReportID)
            };
        }
    }
}
