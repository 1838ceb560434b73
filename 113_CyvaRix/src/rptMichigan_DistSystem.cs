/*
 * Builds and fills a fifteen-column daily report that is laid out in a ListLabel template, with
 * its settings kept in an XML report source. GetNewReportSource creates that XML tree: a
 * Properties block, a Data block of general settings, a Reporting block of routine counts plus
 * eight sample-date, station and count triples, and fifteen C1 to C15 column nodes that each name
 * a facility, location, parameter and header. GetReportMap ties the steps together: it builds the
 * variables from the XML, runs GenerateData to fill the shared tda array, and then asks GetFields
 * for 31 day rows that read that array. The setup pages, navigation rectangles and tooltips all
 * use the same page-name strings, and ConvertReport copies values from an older named-record
 * source into the same XML nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;
using static ZendeLia.dataData;
using static ZendeLia.dataFormula;
using combit.ListLabel20;
using SharedResources = ZendeLia.SharedResources.Properties.Resources;

namespace CyvaRix
{
    public class rptMichigan_DistSystem : baseReport
    {
        /// <summary>
        /// One data array per report column, where slot i - 1 holds column Ci. GenerateData fills
        /// all fifteen slots and GetFields reads them, so a day row (Position above zero) can only
        /// be built after GenerateData has run for the same month.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[15];

        /// <summary>
        /// These identity values feed other members: GetNewReportSource writes ReportDesc,
        /// ReportEditor and ReleaseNum into the Properties block, and DesignReport uses ReportDesc
        /// in the designer window title.
        /// </summary>
        public override string ReportState { get { return "MI"; } }
        public override string ReportDesc { get { return "Michigan Distribution System"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptMichigan_DistSystem.dll"; } }
        public override Object ReportType { get { return ReportTypeWater.Michigan_DistributionSystem; } }

        public rptMichigan_DistSystem() : base()
        {
        }

        public rptMichigan_DistSystem(Boolean InitListLabel) : base(InitListLabel)
        {
        }

        /// <summary>
        /// Stored as the ReleaseNumber text of every new report source, so changing it only affects
        /// sources created afterwards.
        /// </summary>
        public override Int32 ReleaseNum { get { return 2500; } }
        public override Boolean IsCustom { get { return false; } }
        public override Boolean IsListStyle { get { return false; } }
        /// <summary>
        /// Nominal size of the navigation image. The rectangles in GetNavigationRegions are drawn
        /// in the same coordinate space, but they are shifted right by 50 pixels.
        /// </summary>
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override Byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }

        /// <summary>
        /// Setup pages in display order: general properties, general information, then one page per
        /// column C1 to C15. The class names here are the same strings that GetNavigationRegions
        /// uses as keys and GetToolTip uses as cases, so renaming a page means changing all three.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<Object>() {
                new frmGeneralProperties(),     //Page 1: General Properties
                new frmGeneralInformation(),    //Page 2: General Specific Information
                new frmColumnGeneral1(),        //Page 3: Field 1
                new frmColumnGeneral2(),        //Page 4: Field 2
                new frmColumnGeneral3(),        //Page 5: Field 3
                new frmColumnGeneral4(),        //Page 6: Field 4
                new frmColumnGeneral5(),        //Page 7: Field 5
                new frmColumnGeneral6(),        //Page 8: Field 6
                new frmColumnGeneral7(),        //Page 9: Field 7
                new frmColumnGeneral8(),        //Page 10: Field 8
                new frmColumnGeneral9(),        //Page 11: Field 9
                new frmColumnGeneral10(),       //Page 12: Field 10
                new frmColumnGeneral11(),       //Page 13: Field 11
                new frmColumnGeneral12(),       //Page 14: Field 12
                new frmColumnGeneral13(),       //Page 15: Field 13
                new frmColumnGeneral14(),       //Page 16: Field 14
                new frmColumnGeneral15(),       //Page 17: Field 15
            };
        }

        /// <summary>
        /// Maps each setup page name to the clickable areas of the navigation image. Every x
        /// coordinate has offset added, while y stays as given. The fifteen column strips run from
        /// y 52 to 273 and sit side by side, each 17 or 18 pixels wide, and each right edge equals
        /// the next strip's left edge. For example, column 1 covers x 77 to 94 after the offset,
        /// and column 15 covers x 320 to 337.
        /// </summary>
        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // Horizontal shift applied to every region, so all x values here are 50 more than the
            // literal numbers.
            Int32 offset = 50;
            var retval = new Dictionary<String, Rectangle[]>();

            // The general information page has two areas, a header band and a smaller date box at
            // its right end, and both lead to the same page.
            retval.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(11 + offset, 16), new Point(287 + offset, 35)),   // Header
                RectangleFromPoints(new Point(249 + offset, 38), new Point(287 + offset, 52)),  // Date
            });

            retval.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(27 + offset, 52), new Point(44 + offset, 273)) });
            retval.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(44 + offset, 52), new Point(62 + offset, 273)) });
            retval.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(62 + offset, 52), new Point(79 + offset, 273)) });
            retval.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(79 + offset, 52), new Point(97 + offset, 273)) });
            retval.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(97 + offset, 52), new Point(114 + offset, 273)) });
            retval.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(114 + offset, 52), new Point(131 + offset, 273)) });
            retval.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(131 + offset, 52), new Point(149 + offset, 273)) });
            retval.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(149 + offset, 52), new Point(166 + offset, 273)) });
            retval.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(166 + offset, 52), new Point(183 + offset, 273)) });
            retval.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(183 + offset, 52), new Point(200 + offset, 273)) });
            retval.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(200 + offset, 52), new Point(217 + offset, 273)) });
            retval.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(217 + offset, 52), new Point(235 + offset, 273)) });
            retval.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(235 + offset, 52), new Point(253 + offset, 273)) });
            retval.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(253 + offset, 52), new Point(270 + offset, 273)) });
            retval.Add("frmColumnGeneral15", new Rectangle[] { RectangleFromPoints(new Point(270 + offset, 52), new Point(287 + offset, 273)) });

            // This rectangle covers almost the whole image. It is added last, after every more
            // specific area.
            retval.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offset, 1), new Point(299 + offset, 399)) });

            return retval;
        }

        /// <summary>
        /// Builds hover text for a page. Fixed pages get a fixed label. Column pages get the column
        /// header on its own line followed by that column's FLP text, or "[blank]". Any other page
        /// name is returned unchanged. When ReportSource is null, a column page yields an empty
        /// string.
        /// </summary>
        public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            String tip = PageName;
            // Column number parsed from the page name. It stays 0 for every non-column page, and
            // the XML lookup below only runs when it is above 0.
            Int32 i = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    tip = "General Properties"; break;
                case "frmGeneralInformation":
                    tip = "General Information"; break;
                case "frmColumnGeneral1":
                case "frmColumnGeneral2":
                case "frmColumnGeneral3":
                case "frmColumnGeneral4":
                case "frmColumnGeneral5":
                case "frmColumnGeneral6":
                case "frmColumnGeneral7":
                case "frmColumnGeneral8":
                case "frmColumnGeneral9":
                case "frmColumnGeneral10":
                case "frmColumnGeneral11":
                case "frmColumnGeneral12":
                case "frmColumnGeneral13":
                case "frmColumnGeneral14":
                case "frmColumnGeneral15":
                    // The column number is the text after the 16-character prefix. For example,
                    // "frmColumnGeneral12" gives "12", so i is 12 and the lookup below reads node
                    // C12. The tip is reset to empty so that only the header and FLP text appear.
                    tip = ""; i = Convert.ToInt32(PageName.Substring("frmColumnGeneral".Length)); break;
                // Placeholder case with no action, so such a page keeps its own name as the tip.
                case "CASEFORADDINGTEXT":
                    break;
            }

            if (ReportSource != null && i > 0)
            {
                XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/C" + i.ToString());

                if (dataNode != null)
                {
                    XmlNode headerNode = dataNode.SelectSingleNode("Header");

                    if (headerNode != null)
                    {
                        if (!String.IsNullOrWhiteSpace(headerNode.InnerText))
                        {
                            // The header is followed by a line break so that the facility text
                            // below shows on a second line. A blank header leaves tip empty, so
                            // the FLP text starts the tip on its own.
                            tip = headerNode.InnerText + "\n";
                        }
                    }

                    XmlNode facNode = dataNode.SelectSingleNode("FacName");
                    XmlNode locNode = dataNode.SelectSingleNode("LocName");
                    XmlNode parNode = dataNode.SelectSingleNode("ParName");

                    // All three names must be present to build the FLP text. If even one node is
                    // missing, the tip gets "[blank]" in place of the FLP text.
                    if (facNode != null && locNode != null && parNode != null)
                    {
                        FLP flp = new FLP(facNode.InnerText, locNode.InnerText, parNode.InnerText);
                        String temp = flp.ToString();

                        if (!String.IsNullOrWhiteSpace(temp))
                        {
                            tip += temp;
                        }
                        else
                        {
                            tip += "[blank]";
                        }
                    }
                    else
                    {
                        tip += "[blank]";
                    }
                }
                else
                {
                    // When the column node itself is absent, any header text is dropped and the
                    // whole tip is "[blank]".
                    tip = "[blank]";
                }
            }

            return tip;
        }

        /// <summary>
        /// Creates the default XML for a new report. Every node the other members read is created
        /// here, mostly empty or "0". GenerateData and Show_frmDistributionSamples read these nodes
        /// without null checks, so removing one of them here would make those methods throw a
        /// NullReferenceException.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument retval = new XmlDocument();
            XmlNode rNode, aNode, pNode;

            rNode = retval.CreateElement("CyvaRix");

            pNode = retval.CreateElement("Properties");

            // aNode is reused for each child: it is created, given text and appended in one line,
            // so each statement adds exactly one element to pNode.
            aNode = retval.CreateElement("ReportType"); aNode.InnerText = ReportDesc; pNode.AppendChild(aNode);
            aNode = retval.CreateElement("ReleaseNumber"); aNode.InnerText = ReleaseNum.ToString(); pNode.AppendChild(aNode);
            aNode = retval.CreateElement("Editor"); aNode.InnerText = ReportEditor; pNode.AppendChild(aNode);
            aNode = retval.CreateElement("Template"); aNode.InnerText = "rptMichigan_DistSystem.lst"; pNode.AppendChild(aNode);

            rNode.AppendChild(pNode);

            // pNode is reused for the Data block after the Properties block is appended to the
            // root.
            pNode = retval.CreateElement("Data");
            XmlNode dNode;

            dNode = retval.CreateElement("GeneralProperties");
            // The hex text is kept as written and later handed to ReportHelpers.GetGenericMethod
            // in GenerateData. Its meaning is defined there.
            aNode = retval.CreateElement("LessThanType"); aNode.InnerText = "0x0FFF0F3F"; dNode.AppendChild(aNode);
            aNode = retval.CreateElement("PageSizePercent"); aNode.InnerText = "100"; dNode.AppendChild(aNode);
            aNode = retval.CreateElement("PageXOffset"); aNode.InnerText = "0"; dNode.AppendChild(aNode);
            aNode = retval.CreateElement("PageYOffset"); aNode.InnerText = "0"; dNode.AppendChild(aNode);
            pNode.AppendChild(dNode);

            dNode = retval.CreateElement("GeneralInformation");
            aNode = retval.CreateElement("WSSN"); dNode.AppendChild(aNode);
            // Number of decimal places for the daily values. GetFields parses this text and uses 0
            // when parsing fails.
            aNode = retval.CreateElement("Decimal"); aNode.InnerText = "0"; dNode.AppendChild(aNode);
            aNode = retval.CreateElement("FreeOrTotal"); aNode.InnerText = "0"; dNode.AppendChild(aNode);
            pNode.AppendChild(dNode);

            dNode = retval.CreateElement("Reporting");
            aNode = retval.CreateElement("MfOrMpn"); aNode.InnerText = "0"; dNode.AppendChild(aNode);
            aNode = retval.CreateElement("RoutineCount"); dNode.AppendChild(aNode);
            aNode = retval.CreateElement("PositiveCount"); dNode.AppendChild(aNode);
            aNode = retval.CreateElement("RoutineRequired"); dNode.AppendChild(aNode);
            // Eight sample slots, each made of three sibling nodes, which gives 4 + 8 × 3 = 28
            // Reporting children in all. GetVariables, Show_frmDistributionSamples and
            // ConvertReport all loop or list exactly these eight indexes.
            for (int i = 1; i <= 8; i++)
            {
                aNode = retval.CreateElement(String.Format("SampleDate{0}", i)); dNode.AppendChild(aNode);
                aNode = retval.CreateElement(String.Format("SampleStation{0}", i)); dNode.AppendChild(aNode);
                aNode = retval.CreateElement(String.Format("SampleCount{0}", i)); dNode.AppendChild(aNode);
            }
            pNode.AppendChild(dNode);

            // Fifteen column nodes, C1 to C15, each holding an empty facility, location, parameter
            // and header. The tda array size and every 1 to 15 loop in this class depend on this
            // count.
            for (int i = 1; i <= 15; i++)
            {
                dNode = retval.CreateElement(String.Format("C{0}", i));
                aNode = retval.CreateElement("FacName"); dNode.AppendChild(aNode);
                aNode = retval.CreateElement("LocName"); dNode.AppendChild(aNode);
                aNode = retval.CreateElement("ParName"); dNode.AppendChild(aNode);
                aNode = retval.CreateElement("Header"); dNode.AppendChild(aNode);
                pNode.AppendChild(dNode);
            }

            rNode.AppendChild(pNode);

            retval.AppendChild(rNode);

            return retval;
        }

        /// <summary>
        /// Opens the ListLabel designer on the template in the "lst" folder beside the executable.
        /// It defines the variables for the current month and one set of header-style fields, so
        /// the designer knows every name. When ReportSource is null, it does nothing.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The same template path is built in GetReportMap, so both methods must agree on
                // the folder and on GetTemplate.
                String fileName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(fileName))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // The designer only needs field names and sample values, so the current
                        // month is used in place of a chosen report date.
                        LLDataItemCollection vars = GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);

                        AddVariablesToLL(vars, LL);
                        // Position 0 gives every C{n}.Daily field the value "0". This call
                        // therefore does not touch tda, which GenerateData has not filled at this
                        // point.
                        AddFieldsToLL(GetFields(DateTime.Today.FirstOfMonth(), 0), LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + ReportDesc, LlProject.List, fileName);

                        // The wait cursor is reset both here and in the catch block, so it is
                        // cleared whether or not the designer call throws.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also stops the running print job inside the engine. This
                        // exception, license violations and EntryPointNotFoundException are all
                        // handled without an error dialog.
                        if (e is LL_User_Aborted_Exception)
                            ((ListLabel)LL).Core.LlPrintAbort();

                        if (!(e is LL_User_Aborted_Exception) &&
                                !(e is LL_LicenseViolation_Exception) &&
                                !(e is EntryPointNotFoundException))
                        {
                            // Backslashes are turned into forward slashes in the path shown inside
                            // the error message.
                            ErrorHandler.Show(
                                String.Format(SharedResources.err_Print,
                                    fileName.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Deletes the side files the designer may leave beside the template, which
                        // share its name but have other extensions. It runs even after an error.
                        // File.Delete does not throw when the file is missing, and the folder is
                        // known to exist because the template was found in it.
                        File.Delete(Path.ChangeExtension(fileName, ".~lst"));
                        File.Delete(Path.ChangeExtension(fileName, ".lsp"));
                        File.Delete(Path.ChangeExtension(fileName, ".lsv"));
                        File.Delete(Path.ChangeExtension(fileName, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user.
                    // The designer is never opened in this case.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}",
                                                    DateTime.Now, fileName));

                    ErrorHandler.Show(
                        String.Format("Cannot find the template file: {0}", fileName),
                        "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Produces the printable map for one month: the template path, the variables, and exactly
        /// 31 field rows. Days beyond the month's length become blank rows, so every month fills
        /// the same 31 slots. Any exception is logged and the map built so far is returned. When
        /// ReportSource is null, an empty map named after the report is returned.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap retval = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // A default ReportDate means the current month. Any other date is moved to its
                // first day, so the day loop below always starts at day 1 of the chosen month. A
                // default PrintDate becomes today.
                ReportDate = ReportDate == default(DateTime) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    String path = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                    retval.SetLSTPath(path);

                    retval.AddVariables(GetVariables(ReportDate, PrintDate));

                    // This must run before the day loop, because GetFields reads tda for every day
                    // row.
                    GenerateData(ReportDate);

                    for (int i = 1; i <= 31; i++)
                    {
                        // Example: for a 30-day month, rows 1 to 30 call GetFields with that day
                        // and row 31 calls it with -1, which gives a row of empty strings.
                        if (i > ReportDate.LengthOfMonth())
                        {
                            retval.AddFieldsRow(GetFields(ReportDate, -1));
                        }
                        else
                        {
                            retval.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(String.Format("Error in rptMichigan_DistSystem::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return retval;
        }

        /// <summary>
        /// Shows the distribution-samples dialog with the 28 Reporting values loaded into it. Only
        /// when the user confirms with OK does it write every value back, save the report source
        /// and return true. Cancel leaves the XML untouched and returns false.
        /// </summary>
        private Boolean Show_frmDistributionSamples()
        {
            Boolean retval = false;

            using (frmDistributionSamples dialog = new frmDistributionSamples())
            {
                String temp = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/MfOrMpn");
                // Case-insensitive comparison with "1": the text "1" selects MPN, and any other
                // text, including empty, leaves the flag false. The write-back below stores "1" or
                // "0" again.
                dialog.isMPN = String.Compare(temp, "1", true) == 0 ? true : false;

                dialog.RoutineCount = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/RoutineCount");
                dialog.PositiveCount = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/PositiveCount");
                dialog.RoutineRequired = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/RoutineRequired");

                dialog.SampleDate1 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleDate1");
                dialog.SampleStation1 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleStation1");
                dialog.SampleCount1 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleCount1");

                dialog.SampleDate2 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleDate2");
                dialog.SampleStation2 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleStation2");
                dialog.SampleCount2 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleCount2");

                dialog.SampleDate3 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleDate3");
                dialog.SampleStation3 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleStation3");
                dialog.SampleCount3 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleCount3");

                dialog.SampleDate4 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleDate4");
                dialog.SampleStation4 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleStation4");
                dialog.SampleCount4 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleCount4");

                dialog.SampleDate5 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleDate5");
                dialog.SampleStation5 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleStation5");
                dialog.SampleCount5 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleCount5");

                dialog.SampleDate6 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleDate6");
                dialog.SampleStation6 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleStation6");
                dialog.SampleCount6 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleCount6");

                dialog.SampleDate7 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleDate7");
                dialog.SampleStation7 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleStation7");
                dialog.SampleCount7 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleCount7");

                dialog.SampleDate8 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleDate8");
                dialog.SampleStation8 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleStation8");
                dialog.SampleCount8 = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/SampleCount8");

                // The write-back uses SelectSingleNode with no null check, so every Reporting node
                // created by GetNewReportSource must exist or a NullReferenceException is thrown.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MfOrMpn").InnerText = dialog.isMPN ? "1" : "0";
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/RoutineCount").InnerText = dialog.RoutineCount;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PositiveCount").InnerText = dialog.PositiveCount;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/RoutineRequired").InnerText = dialog.RoutineRequired;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate1").InnerText = dialog.SampleDate1;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation1").InnerText = dialog.SampleStation1;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount1").InnerText = dialog.SampleCount1;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate2").InnerText = dialog.SampleDate2;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation2").InnerText = dialog.SampleStation2;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount2").InnerText = dialog.SampleCount2;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate3").InnerText = dialog.SampleDate3;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation3").InnerText = dialog.SampleStation3;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount3").InnerText = dialog.SampleCount3;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate4").InnerText = dialog.SampleDate4;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation4").InnerText = dialog.SampleStation4;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount4").InnerText = dialog.SampleCount4;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate5").InnerText = dialog.SampleDate5;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation5").InnerText = dialog.SampleStation5;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount5").InnerText = dialog.SampleCount5;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate6").InnerText = dialog.SampleDate6;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation6").InnerText = dialog.SampleStation6;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount6").InnerText = dialog.SampleCount6;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate7").InnerText = dialog.SampleDate7;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation7").InnerText = dialog.SampleStation7;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount7").InnerText = dialog.SampleCount7;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate8").InnerText = dialog.SampleDate8;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation8").InnerText = dialog.SampleStation8;
                    ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount8").InnerText = dialog.SampleCount8;

                    // Persists the edited XML at once, so a confirmed dialog does not depend on a
                    // later save.
                    SaveReportSource();

                    retval = true;
                }
            }

            return retval;
        }

        /// <summary>
        /// Fills tda with one daily data array per column for the month of ReportDate. Each array
        /// is built from that column's facility, location and parameter names and from the method
        /// that ReportHelpers.GetGenericMethod returns for the LessThanType text. Missing column
        /// nodes throw here, and GetReportMap catches and logs that.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            for (int i = 1; i <= 15; i++)
            {
                String facName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
                String locName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
                String parName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;
                // The LessThanType node is the same for every column, so each iteration gets the
                // same method from the same text.
                TypedData.GenericMethod method = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                Context context = new Context(facName, locName, parName, ReportDate, method);

                // Sets PriorTo to the day after the month's last day, which is the first day of
                // the next month, so the whole last day falls before the limit.
                context.PriorTo = ReportDate.LastOfMonth().AddDays(1);

                // Index i - 1 keeps column Ci in slot i - 1. GetFields reads slot i and labels it
                // C{i + 1}, so both sides use the same mapping.
                tda[i - 1] = new TypedDataArray(Range.Daily, context, false, false);
            }
        }

        /// <summary>
        /// Builds the report variables from the XML. These are the two dates as text, WSSN, the
        /// MF/MPN and free/total flags, the three counts, eight sample triples and fifteen column
        /// headers. Missing nodes go through SelectNodeTextOrReportError and are not checked here.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection retval = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Only the year and month of ReportDate are used, so any day in the month gives the
            // same ReportDate variable.
            DateTime firstOfReportDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // Both dates keep only the first eight characters of the ToYYYYMMDDHHMM text.
            retval.Add(new LLDataItem("ReportDate", firstOfReportDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.FieldText));
            retval.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.FieldText));
            retval.Add(new LLDataItem("WSSN", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/WSSN")));
            // These two flags are passed with a zero-aware formatted type, unlike the plain text
            // variables around them.
            retval.Add(new LLDataItem("FreeOrTotal", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FreeOrTotal"), LlFieldType.ZeroFieldTextFormated));
            retval.Add(new LLDataItem("MfOrMpn", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/MfOrMpn"), LlFieldType.ZeroFieldTextFormated));
            retval.Add(new LLDataItem("RoutineCount", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/RoutineCount")));
            retval.Add(new LLDataItem("PositiveCount", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/PositiveCount")));
            retval.Add(new LLDataItem("RoutineRequired", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/RoutineRequired")));

            for (int i = 1; i <= 8; i++)
            {
                String tempStr = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Reporting/SampleDate{0}", i));

                DateTime tempDateTime = DateTime.MinValue;

                // Empty text gives DateTime.MinValue, which is then written as an empty string.
                // Non-empty text that Convert.ToDateTime cannot parse throws a FormatException out
                // of this method.
                if (!String.IsNullOrEmpty(tempStr))
                    tempDateTime = Convert.ToDateTime(tempStr);

                retval.Add(new LLDataItem(String.Format("SampleDate{0}", i),
                                            tempDateTime == DateTime.MinValue ? "" : tempDateTime.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.FieldText));
                retval.Add(new LLDataItem(String.Format("SampleStation{0}", i), ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Reporting/SampleStation{0}", i))));
                retval.Add(new LLDataItem(String.Format("SampleCount{0}", i), ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Reporting/SampleCount{0}", i))));
            }

            // Each header becomes a variable named like "C3.Header", matching the "C3.Daily" field
            // names built in GetFields.
            for (int i = 1; i <= 15; i++)
                retval.Add(new LLDataItem(String.Format("C{0}.Header", i), ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/C{0}/Header", i))));

            return retval;
        }

        /// <summary>
        /// Builds one row of fifteen C{n}.Daily fields. Position -1 gives an empty row, used after
        /// the month's end. Position 0 gives "0" in every field, used for the designer. Positions 1
        /// to 31 read that day's value from tda, which GenerateData must already have filled.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            LLDataItemCollection retval = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1) // Blank
            {
                for (int i = 1; i <= 15; i++) retval.Add(new LLDataItem(String.Format("C{0}.Daily", i), ""));
            }
            else if (Position == 0) // Column Header
            {
                for (int i = 1; i <= 15; i++) retval.Add(new LLDataItem(String.Format("C{0}.Daily", i), "0"));
            }
            else
            {
                // Builds a date for the position inside the report month. A position beyond the
                // month's length makes the DateTime constructor throw, which is why GetReportMap
                // sends -1 for those rows.
                DateTime rptDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                Int32 tempInt;

                // Decimal places for every value in the row. Text that is not an integer gives 0.
                if (!Int32.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Decimal"), out tempInt))
                    tempInt = 0;

                for (int i = 0; i < 15; i++)
                {
                    // Takes the first entry whose source day of the month equals Position. Only
                    // the day is compared, so the array is expected to hold only the report month,
                    // as GenerateData builds it.
                    TypedData temp = tda[i].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (temp != null)
                    {
                        // The decimal setting is written onto the stored entry itself before it is
                        // turned into text.
                        temp.DecimalPlaces = tempInt;
                        // A blank entry and a missing entry both give an empty field, so the
                        // template cannot tell them apart.
                        retval.Add(new LLDataItem(String.Format("C{0}.Daily", i + 1), temp.IsBlank() ? String.Empty : temp.ToString()));
                    }
                    else
                    {
                        retval.Add(new LLDataItem(String.Format("C{0}.Daily", i + 1), String.Empty));
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Copies settings from an older record collection into the current XML, matching old
        /// record names to new nodes. A node is overwritten only when both the node and the old
        /// record exist, so anything missing keeps its default. Column nodes get a new FLP on each
        /// pass whatever records are present. The method returns true on every path.
        /// </summary>
        public override Boolean ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            Boolean retval = true;

            XmlNode gpNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (gpNode != null)
            {
                XmlNode tempNode;

                tempNode = gpNode.SelectSingleNode("LessThanType");
                if (tempNode != null && OldReportSource.ContainsName("_LTType"))
                    tempNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;

                tempNode = gpNode.SelectSingleNode("PageSizePercent");
                if (tempNode != null && OldReportSource.ContainsName("tPercent"))
                    tempNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                tempNode = gpNode.SelectSingleNode("PageXOffset");
                if (tempNode != null && OldReportSource.ContainsName("tOffsetX"))
                    tempNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                tempNode = gpNode.SelectSingleNode("PageYOffset");
                if (tempNode != null && OldReportSource.ContainsName("tOffsetY"))
                    tempNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            gpNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (gpNode != null)
            {
                XmlNode tempNode;

                tempNode = gpNode.SelectSingleNode("WSSN");
                if (tempNode != null && OldReportSource.ContainsName("tWSSN"))
                    tempNode.InnerText = OldReportSource.GetRecByName("tWSSN").Value;

                tempNode = gpNode.SelectSingleNode("Decimal");
                if (tempNode != null && OldReportSource.ContainsName("_Format"))
                {
                    String temp = OldReportSource.GetRecByName("_Format").Value;

                    // Keeps only the digits of the old format text, and an empty format stores
                    // "0". GetFields parses the result as the decimal-place count and falls back
                    // to 0 if parsing fails.
                    if (!String.IsNullOrEmpty(temp))
                        tempNode.InnerText = temp.RemoveAllExcept("0123456789".ToCharArray());
                    else
                        tempNode.InnerText = "0";
                }

                tempNode = gpNode.SelectSingleNode("FreeOrTotal");
                if (tempNode != null && OldReportSource.ContainsName("nFreeOrTotal"))
                    tempNode.InnerText = OldReportSource.GetRecByName("nFreeOrTotal").Value;
            }

            gpNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

            if (gpNode != null)
            {
                XmlNode tempNode;

                tempNode = gpNode.SelectSingleNode("MfOrMpn");
                if (tempNode != null && OldReportSource.ContainsName("nMfOrMpn"))
                    tempNode.InnerText = OldReportSource.GetRecByName("nMfOrMpn").Value;

                tempNode = gpNode.SelectSingleNode("RoutineCount");
                if (tempNode != null && OldReportSource.ContainsName("tRoutCnt"))
                    tempNode.InnerText = OldReportSource.GetRecByName("tRoutCnt").Value;

                tempNode = gpNode.SelectSingleNode("PositiveCount");
                if (tempNode != null && OldReportSource.ContainsName("tPosCnt"))
                    tempNode.InnerText = OldReportSource.GetRecByName("tPosCnt").Value;

                tempNode = gpNode.SelectSingleNode("RoutineRequired");
                if (tempNode != null && OldReportSource.ContainsName("tRoutReq"))
                    tempNode.InnerText = OldReportSource.GetRecByName("tRoutReq").Value;

                // Each of the eight sample slots pairs an old date, station and count record with
                // the matching new nodes by index.
                for (int i = 1; i <= 8; i++)
                {
                    tempNode = gpNode.SelectSingleNode(String.Format("SampleDate{0}", i));

                    String temp = String.Format("dSamDate{0}", i);
                    if (tempNode != null && OldReportSource.ContainsName(temp))
                    {
                        String temp2 = OldReportSource.GetRecByName(temp).Value;

                        if (!String.IsNullOrEmpty(temp2))
                        {
                            // The old date text is parsed and stored through ToShortDateString, so
                            // the stored form follows the current culture's short date pattern.
                            // That is the text GetVariables later parses back with
                            // Convert.ToDateTime. A parse that yields the default date leaves the
                            // node unchanged.
                            DateTime dt = temp2.ToDateTime();

                            if (dt != default(DateTime) && dt != DateTime.MinValue)
                                tempNode.InnerText = dt.ToShortDateString();
                        }
                    }

                    tempNode = gpNode.SelectSingleNode(String.Format("SampleStation{0}", i));

                    temp = String.Format("tSamSta{0}", i);
                    if (tempNode != null && OldReportSource.ContainsName(temp))
                        tempNode.InnerText = OldReportSource.GetRecByName(temp).Value;

                    tempNode = gpNode.SelectSingleNode(String.Format("SampleCount{0}", i));

                    temp = String.Format("tSamCnt{0}", i);
                    if (tempNode != null && OldReportSource.ContainsName(temp))
                        tempNode.InnerText = OldReportSource.GetRecByName(temp).Value;
                }
            }

            for (int i = 1; i <= 15; i++)
            {
                gpNode = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}", i));

                if (gpNode != null)
                {
                    String loc = "";
                    String par = "";
                    // The old location and parameter records for the column are read into local
                    // strings. Either one stays empty when its record is absent.
                    String tempStr = String.Format("_C{0}.Location", i);

                    if (OldReportSource.ContainsName(tempStr))
                        loc = OldReportSource.GetRecByName(tempStr).Value;

                    tempStr = String.Format("_C{0}.Parameter", i);

                    if (OldReportSource.ContainsName(tempStr))
                        par = OldReportSource.GetRecByName(tempStr).Value;

                    // How many parts are kept depends on ListType. Facility lists keep only the
                    // facility name. Location lists need a facility and a location. All other
                    // lists need all three names. When a required part is missing, the default FLP
                    // built here is used.
                    FLP flp = new FLP();
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!String.IsNullOrEmpty(FacName))
                                flp = new FLP(FacName);
                            break;
                        case ReportListType.Location:
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(loc))
                                flp = new FLP(FacName, loc, "");
                            break;
                        default:
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(loc) && !String.IsNullOrEmpty(par))
                                flp = new FLP(FacName, loc, par);
                            break;
                    }

                    // Unlike the other settings, these three nodes are always overwritten from flp
                    // when they exist, even when no old records were found.
                    XmlNode tempNode = gpNode.SelectSingleNode("FacName");
                    if (tempNode != null)
                        tempNode.InnerText = flp.FacName;

                    tempNode = gpNode.SelectSingleNode("LocName");
                    if (tempNode != null)
                        tempNode.InnerText = flp.LocName;

                    tempNode = gpNode.SelectSingleNode("ParName");
                    if (tempNode != null)
                        tempNode.InnerText = flp.ParName;

                    tempNode = gpNode.SelectSingleNode("Header");
                    tempStr = String.Format("tC{0}.Header", i);
                    
                    if (tempNode != null && OldReportSource.ContainsName(tempStr))
                        tempNode.InnerText = OldReportSource.GetRecByName(tempStr).Value;
                }
            }

            return retval;
        }

        /// <summary>
        /// Matches the single form that GetVerifyForms returns.
        /// </summary>
        public override Int32 VerifyFormsCount { get { return 1; } }
        /// <summary>
        /// Returns the verification pages for a built map. There is one page, the
        /// distribution-samples dialog, built from the map and this report's ID.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>() {
                new frmDistributionSamples(Map, ReportID) //Page 1: Distribution Minimum Samples
            };
        }
    }
}
