/*
 * Builds a monthly report with fifteen data columns for List & Label and supplies the editor with
 * its setup dialogs, hit regions and tooltips. GetNewReportSource creates the XML model that the
 * dialogs edit and ConvertReport fills from old records. Each column's C{n} node holds a
 * FacName/LocName/ParName triple and a Decimal count. GenerateData loads one daily TypedDataArray
 * per column into tda, and GetVariables (monthly averages) and GetFields (daily values) then read
 * it, so GenerateData must run first. DesignReport and GetReportMap keep that order before they
 * pass variables and fields to the designer or the print map.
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

namespace CyvaRix
{
    // Report Information
    public class rptKentuckyMOR_Page4AWOPTurbidity : baseReport
    {
        /// <summary>
        /// Fixed identity values for this report; GetNewReportSource writes ReportDesc, ReleaseNum
        /// and ReportEditor into the Properties node of every new report source.
        /// </summary>
        public override string ReportState { get { return "KY"; } }
        public override string ReportDesc { get { return "Kentucky MOR Page 4 AWOP Turbidity"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptKentuckyMOR_Page4AWOPTurbidity.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Kentucky_MOR_Page4AWOPTurbidity; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        /// <summary>
        /// Size of the navigation image; the rectangles in GetNavigationRegions are given in this
        /// image's coordinates.
        /// </summary>
        public override Size NavImageSize { get { return new Size(300, 400); } }

        public override byte[] GuidanceResource { get { return global::CyvaRix.Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return global::CyvaRix.Properties.Resources.NavImage; } }

        /// <summary>
        /// One daily data array per report column, C1 in index 0 through C15 in index 14;
        /// GenerateData replaces the whole array before each use.
        /// </summary>
        TypedDataArray[] tda = new TypedDataArray[15];
        TypedDataArray tdaFlow = new TypedDataArray();

        // Constructors
        public rptKentuckyMOR_Page4AWOPTurbidity() { }
        /// <summary>
        /// Passes InitListLabel straight to the base constructor; the parameterless constructor
        /// passes nothing.
        /// </summary>
        public rptKentuckyMOR_Page4AWOPTurbidity(bool InitListLabel) : base(InitListLabel) { }

        // Setup Dialogs
        public override List<object> GetSetupDialogs()
        {
            // The frmColumnGeneral1..15 dialogs pair with the C1..C15 nodes, and their type names
            // are the keys used in GetNavigationRegions and GetToolTip.
            return new List<object>()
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
                new frmColumnGeneral14(),
                new frmColumnGeneral15()
            };
        }

        // Navigation regions
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Moves every region 50 units to the right; only the x coordinates get this offset,
            // the y values are used as written.
            int adjustX = 50;

            Dictionary<string, Rectangle[]> navDictionary = new Dictionary<string, Rectangle[]>();
            // General Information sits above the column band: x 221..338, y 12..55 once the offset
            // is added.
            navDictionary.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(171 + adjustX, 12), new Point(288 + adjustX, 55)) });
            // Each column is a vertical strip from y 77 to 368 and about 17-18 units wide; column
            // 1, for example, runs from x 77 to 94 after the offset, and each strip starts where
            // the previous one ends.
            navDictionary.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(027 + adjustX, 077), new Point(44 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(044 + adjustX, 077), new Point(62 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(062 + adjustX, 077), new Point(79 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(079 + adjustX, 077), new Point(96 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(096 + adjustX, 077), new Point(114 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(114 + adjustX, 077), new Point(131 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(131 + adjustX, 077), new Point(149 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(149 + adjustX, 077), new Point(166 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(166 + adjustX, 077), new Point(183 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(183 + adjustX, 077), new Point(201 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(201 + adjustX, 077), new Point(218 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(218 + adjustX, 077), new Point(236 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(236 + adjustX, 077), new Point(253 + adjustX, 368)) });
            navDictionary.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(253 + adjustX, 077), new Point(270 + adjustX, 368)) });
            // Column 15 ends at x 338, the same right edge as the General Information box.
            navDictionary.Add("frmColumnGeneral15", new Rectangle[] { RectangleFromPoints(new Point(270 + adjustX, 077), new Point(288 + adjustX, 368)) });
            // The properties region spans the whole image and so overlaps every other region; it
            // is added last.
            navDictionary.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(001 + adjustX, 001), new Point(299 + adjustX, 399)) });
            return navDictionary;
        }

        /// <summary>
        /// Gives the display title for a region and, for a column region, adds a second line naming
        /// the data source stored in that column's C{n} node.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string toolTipText = PageName;
            // Stays 0 for the properties and information regions and for unknown names, which
            // skips the data-source lookup below.
            int column = 0;
            switch (PageName)
            {
                case "frmGeneralProperties": toolTipText = "General Properties"; break;
                case "frmGeneralInformation": toolTipText = "General Information"; break;
                case "frmColumnGeneral1": toolTipText = "Raw Daily Maximum"; column = 1; break;
                case "frmColumnGeneral2": toolTipText = "Sedimentation Basin Effluent, Daily Maximum, #1"; column = 2; break;
                case "frmColumnGeneral3": toolTipText = "Sedimentation Basin Effluent, Daily Maximum, #2"; column = 3; break;
                case "frmColumnGeneral4": toolTipText = "Sedimentation Basin Effluent, Daily Maximum, #3"; column = 4; break;
                case "frmColumnGeneral5": toolTipText = "Sedimentation Basin Effluent, Daily Maximum, #4"; column = 5; break;
                case "frmColumnGeneral6": toolTipText = "Sedimentation Basin Effluent, Daily Maximum, #5"; column = 6; break;
                case "frmColumnGeneral7": toolTipText = "Sedimentation Basin Effluent, Daily Maximum, #6"; column = 7; break;
                case "frmColumnGeneral8": toolTipText = "Individual Filter Effluent, Daily Maximum, #1"; column = 8; break;
                case "frmColumnGeneral9": toolTipText = "Individual Filter Effluent, Daily Maximum, #2"; column = 9; break;
                case "frmColumnGeneral10": toolTipText = "Individual Filter Effluent, Daily Maximum, #3"; column = 10; break;
                case "frmColumnGeneral11": toolTipText = "Individual Filter Effluent, Daily Maximum, #4"; column = 11; break;
                case "frmColumnGeneral12": toolTipText = "Individual Filter Effluent, Daily Maximum, #5"; column = 12; break;
                case "frmColumnGeneral13": toolTipText = "Individual Filter Effluent, Daily Maximum, #6"; column = 13; break;
                case "frmColumnGeneral14": toolTipText = "Individual Filter Effluent, Daily Maximum, #7"; column = 14; break;
                case "frmColumnGeneral15": toolTipText = "CFE Daily Maximum"; column = 15; break;
                case "CASEFORADDINGTEXT": break;
                default: break;
            }

            // An unknown PageName falls through with its own name as the tooltip text.
            if (ReportSource != null && column > 0)
            {
                // The column number picked in the switch selects the matching C1..C15 node, so the
                // case numbers must stay in step with the node names.
                XmlNode nCol = ReportSource.SelectSingleNode("CyvaRix/Data/C" + column.ToString());
                if (nCol != null)
                {
                    XmlNode nFac = nCol.SelectSingleNode("FacName");
                    XmlNode nLoc = nCol.SelectSingleNode("LocName");
                    XmlNode nPar = nCol.SelectSingleNode("ParName");
                    // All three name nodes must exist; if any is missing, or the whole column node
                    // is missing, the second line reads "[blank]".
                    if (nFac != null && nLoc != null && nPar != null)
                    {
                        // The three stored names are combined through FLP and its ToString; a
                        // whitespace-only result also gives "[blank]".
                        string flpString = (new FLP(nFac.InnerText, nLoc.InnerText, nPar.InnerText)).ToString();
                        if (!string.IsNullOrWhiteSpace(flpString))
                            toolTipText += "\n" + flpString;
                        else
                            toolTipText += "\n[blank]";
                    }
                    else
                        toolTipText += "\n[blank]";
                }
                else
                    toolTipText += "\n[blank]";
            }

            return toolTipText;
        }

        /// <summary>
        /// Builds the default report source: a CyvaRix root with a Properties node describing the
        /// report and a Data node holding general properties, general information and fifteen
        /// column nodes.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            // Create a new XmlDocument - serves as model for Dialogs
            XmlDocument newReportSource = new XmlDocument();
            // The root element name is the first step of every XPath in this class
            // ("CyvaRix/Data/..."), so renaming it breaks all lookups.
            XmlNode nReport = newReportSource.CreateElement("CyvaRix");

            // Properties node
            XmlNode nProps = newReportSource.CreateElement("Properties");
            XmlNode nReportType = newReportSource.CreateElement("ReportType");
            nReportType.InnerText = ReportDesc;
            nProps.AppendChild(nReportType);
            nReportType = newReportSource.CreateElement("ReleaseNumber");
            nReportType.InnerText = ReleaseNum.ToString();
            nProps.AppendChild(nReportType);
            nReportType = newReportSource.CreateElement("Editor");
            nReportType.InnerText = ReportEditor;
            nProps.AppendChild(nReportType);
            nReportType = newReportSource.CreateElement("Template");
            // Template file name; the template path in DesignReport and GetReportMap is built from
            // GetTemplate.
            nReportType.InnerText = "rptKentuckyMOR_Page4AWOPTurbidity.lst";
            nProps.AppendChild(nReportType);
            nReport.AppendChild(nProps);

            // Data node
            XmlNode nData = newReportSource.CreateElement("Data");

            // General Properties
            XmlNode nGeo = newReportSource.CreateElement("GeneralProperties");
            XmlNode nGeoData = newReportSource.CreateElement("LessThanType");
            // Default value that GenerateData and GetVariables hand to
            // ReportHelpers.GetGenericMethod; ConvertReport may replace it with the old _LTType
            // record.
            nGeoData.InnerText = "0x0FFF0F3F";
            nGeo.AppendChild(nGeoData);
            nGeoData = newReportSource.CreateElement("PageSizePercent");
            // Page scale and offsets start at 100 and 0,0; ConvertReport can overwrite them from
            // tPercent, tOffsetX and tOffsetY.
            nGeoData.InnerText = "100";
            nGeo.AppendChild(nGeoData);
            nGeoData = newReportSource.CreateElement("PageXOffset");
            nGeoData.InnerText = "0";
            nGeo.AppendChild(nGeoData);
            nGeoData = newReportSource.CreateElement("PageYOffset");
            nGeoData.InnerText = "0";
            nGeo.AppendChild(nGeoData);
            nData.AppendChild(nGeo);

            // General Information
            XmlNode nGen = newReportSource.CreateElement("GeneralInformation");
            // PWSID, PlantID and AgencyInt start empty and are filled by the dialogs or
            // ConvertReport.
            nGen.AppendChild(newReportSource.CreateElement("PWSID"));
            nGen.AppendChild(newReportSource.CreateElement("PlantID"));
            nGen.AppendChild(newReportSource.CreateElement("AgencyInt"));
            XmlNode nGenData = newReportSource.CreateElement("NumPage");
            // Defaults for the "page 4 of 11" label read back in GetVariables as NumPage and
            // NumPageOf.
            nGenData.InnerText = "4";
            nGen.AppendChild(nGenData);
            nGenData = newReportSource.CreateElement("NumPageOf");
            nGenData.InnerText = "11";
            nGen.AppendChild(nGenData);
            nData.AppendChild(nGen);

            // Column nodes
            for (int i = 1; i <= 15; i++)
            {
                // Node names C1..C15 must match the loops in GenerateData, GetVariables, GetFields
                // and ConvertReport, all of which run i from 1 to 15.
                XmlNode nCol = newReportSource.CreateElement(string.Format("C{0}", i));
                nCol.AppendChild(newReportSource.CreateElement("FacName"));
                nCol.AppendChild(newReportSource.CreateElement("LocName"));
                nCol.AppendChild(newReportSource.CreateElement("ParName"));
                XmlNode nColData = newReportSource.CreateElement("Decimal");
                // Each column starts with 2 decimal places; readers treat a value that is not an
                // integer as 0.
                nColData.InnerText = "2";
                nCol.AppendChild(nColData);
                nData.AppendChild(nCol);
            }

            nReport.AppendChild(nData);
            newReportSource.AppendChild(nReport);

            return newReportSource;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on this report's template with sample data for the
        /// current month; does nothing when there is no report source.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // Location of the report LST file
                string TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                // Run the LL Designer on it
                if (File.Exists(TemplatePath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Data must be generated before GetVariables and GetFields, because both
                        // read the tda arrays filled here.
                        GenerateData(DateTime.Today.FirstOfMonth());

                        LLDataItemCollection vars = GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        // Position 0 makes GetFields return "0" in every daily field, giving the
                        // designer one sample row instead of real day values.
                        AddFieldsToLL(GetFields(DateTime.Today.FirstOfMonth(), 0), LL);

                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, TemplatePath);

                        // The wait cursor is reset both here and in the catch block, so it is
                        // cleared whether LlDefineLayout returns or throws.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort cancels the List & Label job; abort, license violation and
                        // a missing entry point are not shown to the user, while every other
                        // exception is reported with the template path.
                        if (e is LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();
                        if (
                                !(e is LL_User_Aborted_Exception) &&
                                !(e is LL_LicenseViolation_Exception) &&
                                !(e is EntryPointNotFoundException)
                           )
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, TemplatePath.Replace('\\', '/')), e);
                    }
                    finally
                    {
                        // These deletes run on success and failure alike; each removes a file that
                        // has the template's name with a different extension.
                        File.Delete(Path.ChangeExtension(TemplatePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(TemplatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(TemplatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(TemplatePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is written to the error log with a timestamp and also
                    // shown to the user; the designer is not started.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, TemplatePath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", TemplatePath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the print map for one month: template path, variables, then exactly 31 field rows
        /// regardless of month length.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap reportMap = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // A MinValue ReportDate means the current month; any other date goes through
                // FirstOfMonth before use, and a MinValue PrintDate becomes today.
                ReportDate = (ReportDate == DateTime.MinValue) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

                // Any exception is logged and the partly filled map is still returned, so the
                // caller gets a map without rows rather than an exception.
                try
                {
                    // Set template
                    string TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    reportMap.SetLSTPath(TemplatePath);

                    // Get data
                    GenerateData(ReportDate);

                    // Add variables
                    reportMap.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Add fields (31 rows)
                    for (int row = 1; row <= 31; row++)
                    {
                        // Days past the month's end get blank rows: in a 30-day month rows 1-30
                        // carry data and row 31 is passed position -1.
                        if (row > ReportDate.LengthOfMonth())
                            reportMap.AddFieldsRow(GetFields(ReportDate, -1)); // only blank rows
                        else
                            reportMap.AddFieldsRow(GetFields(ReportDate, row));
                    }

                }
                catch (Exception e)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page4AWOPTurbidity::GetReportMap() - {0}", e.ToString()));
                }
            }

            return reportMap;
        }

        // Get the report data
        private void GenerateData(DateTime ReportDate)
        {
            // A fresh array is allocated on every call, so data from an earlier month or report
            // source is not carried over.
            tda = new TypedDataArray[15];
            for (int i = 1; i <= 15; i++)
            {
                // The names are read through SelectSingleNode(...).InnerText with no null check,
                // so each C{n} node and its three children must be present.
                string f = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
                string l = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
                string p = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;

                // The same LessThanType value goes to every column; it is read again on each pass
                // of the loop.
                ZendeLia.TypedData.GenericMethod m = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                dataFormula.Context ctx = new dataFormula.Context(f, l, p, ReportDate, m);
                // PriorTo is set to the day after LastOfMonth of ReportDate.
                ctx.PriorTo = ReportDate.LastOfMonth().AddDays(1);

                // Loads with dataData.Range.Daily, giving the per-day entries that GetFields later
                // picks by day of month.
                tda[i - 1] = new ZendeLia.TypedDataArray(dataData.Range.Daily, ctx, false, false);
            }
        }

        // Append Variables that List & Label will use in the Template
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Builds the template variables: report and print dates, the general information
            // values, and for each column its names and monthly average; tda must already hold
            // data from GenerateData.
            LLDataItemCollection collVars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Report Date
            DateTime firstOfMonthReportDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // The first 8 characters of the ToYYYYMMDDHHMM string are kept and handed to List &
            // Label as a yyyyMMdd date.
            collVars.Add(new LLDataItem("ReportDate", firstOfMonthReportDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // Print Date
            collVars.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // General Information
            collVars.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
            collVars.Add(new LLDataItem("PlantID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantID")));
            // AgencyInt is read with SelectSingleNode(...).InnerText, unlike its neighbours, which
            // use SelectNodeTextOrReportError.
            collVars.Add(new LLDataItem("AgencyInt", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AgencyInt").InnerText));
            collVars.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            collVars.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            // Columns 1-15
            for (int i = 1; i <= 15; i++)
            {
                string nFac = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", i));
                string nLoc = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", i));
                string nPar = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", i));
                string nDec = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i));
                // nMeth is computed on each pass but not used in this loop.
                TypedData.GenericMethod nMeth = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                collVars.Add(new LLDataItem(string.Format("C{0}.FacName", i), nFac));
                collVars.Add(new LLDataItem(string.Format("C{0}.LocName", i), nLoc));
                collVars.Add(new LLDataItem(string.Format("C{0}.ParName", i), nPar));

                // A Decimal value that is not an integer, such as an empty string, gives 0 decimal
                // places.
                int dec;
                if (!int.TryParse(nDec, out dec))
                    dec = 0;

                // Avg comes from the column's array, so columns are matched by index i-1 to the
                // C{i} variable names.
                TypedData avg = tda[i - 1].Avg();
                avg.DecimalPlaces = dec;
                // A blank average becomes an empty string rather than the TypedData's own text.
                collVars.Add(new LLDataItem(string.Format("C{0}.Avg", i), avg.IsBlank() ? "" : avg.ToString()));
            }

            return collVars;
        }

        /// <summary>
        /// Returns one row of the fifteen C{n}.Daily fields: position -1 is an all-blank row, 0 is
        /// an all-"0" sample row for the designer, and 1..31 is that day of the month.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection collFields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1)
            {
                for (int i = 1; i <= 15; i++)
                {
                    collFields.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                }
            }
            else if (Position == 0)
            {
                for (int i = 1; i <= 15; i++)
                {
                    collFields.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
                }
            }
            else
            {
                // Fails for a Position past the month's end, so callers pass -1 for those rows, as
                // GetReportMap does.
                DateTime iterDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 15; i++)
                {
                    int dec;
                    // Decimal places are parsed per column and row; a non-integer value gives 0.
                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i)), out dec))
                        dec = 0;

                    // Matches on day of month only, taking the first entry whose source date's Day
                    // equals Position; no match gives an empty field.
                    TypedData data = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);

                    if (data != null)
                    {
                        // DecimalPlaces is set on the object taken from tda, so the column's
                        // Decimal setting applies before ToString runs.
                        data.DecimalPlaces = dec;
                        collFields.Add(new LLDataItem(string.Format("C{0}.Daily", i), data.IsBlank() ? string.Empty : data.ToString()));
                    }
                    else
                    {
                        collFields.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                    }
                }
            }

            return collFields;
        }

        /// <summary>
        /// Copies values from an old record collection into the current report source, changing a
        /// node only when both the node and the named old record exist.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool success = true;

            // General Properties
            XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (n != null)
            {
                // Old record names map to new nodes: _LTType to LessThanType, tPercent to
                // PageSizePercent, tOffsetX/tOffsetY to the page offsets.
                XmlNode c = n.SelectSingleNode("LessThanType"); if (c != null && OldReportSource.ContainsName("_LTType")) c.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                c = n.SelectSingleNode("PageSizePercent"); if (c != null && OldReportSource.ContainsName("tPercent")) c.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                c = n.SelectSingleNode("PageXOffset"); if (c != null && OldReportSource.ContainsName("tOffsetX")) c.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                c = n.SelectSingleNode("PageYOffset"); if (c != null && OldReportSource.ContainsName("tOffsetY")) c.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            // General Information
            n = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (n != null)
            {
                // Each general information node takes the old record with a "t" prefix on the same
                // name, such as tPWSID for PWSID.
                XmlNode c = n.SelectSingleNode("PWSID"); if (c != null && OldReportSource.ContainsName("tPWSID")) c.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                c = n.SelectSingleNode("PlantID"); if (c != null && OldReportSource.ContainsName("tPlantID")) c.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                c = n.SelectSingleNode("AgencyInt"); if (c != null && OldReportSource.ContainsName("tAgencyInt")) c.InnerText = OldReportSource.GetRecByName("tAgencyInt").Value;
                c = n.SelectSingleNode("NumPage"); if (c != null && OldReportSource.ContainsName("tNumPage")) c.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                c = n.SelectSingleNode("NumPageOf"); if (c != null && OldReportSource.ContainsName("tNumPageOf")) c.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
            }

            // Columns 1-15
            for (int i = 1; i <= 15; i++)
            {
                n = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", i));
                if (n != null)
                {
                    // Location and parameter default to empty when the old collection lacks
                    // _C{n}.Location or _C{n}.Parameter.
                    string l = "";
                    string p = "";
                    string key = string.Format("_C{0}.Location", i); if (OldReportSource.ContainsName(key)) l = OldReportSource.GetRecByName(key).Value;
                    key = string.Format("_C{0}.Parameter", i); if (OldReportSource.ContainsName(key)) p = OldReportSource.GetRecByName(key).Value;

                    // The triple is built from FacName plus as many old parts as ListType
                    // requires; if a required part is empty, flp stays the default FLP() and its
                    // values are written instead.
                    FLP flp = new FLP();
                    switch (ListType)
                    {
                        // Facility lists need only FacName, location lists need FacName and a
                        // location, and every other list type needs all three parts.
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                                flp = new FLP(FacName, "", "");
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(l))
                                flp = new FLP(FacName, l, "");
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(l) && !string.IsNullOrEmpty(p))
                                flp = new FLP(FacName, l, p);
                            break;
                    }

                    // All three name nodes are overwritten from flp, even when the old collection
                    // had no matching records.
                    XmlNode c = n.SelectSingleNode("FacName"); if (c != null) c.InnerText = flp.FacName;
                    c = n.SelectSingleNode("LocName"); if (c != null) c.InnerText = flp.LocName;
                    c = n.SelectSingleNode("ParName"); if (c != null) c.InnerText = flp.ParName;
                    c = n.SelectSingleNode("Decimal");
                    // Decimal changes only when _C{n}.Format exists; a non-empty value is filtered
                    // with RemoveAllExcept against the digits 0-9 before it is stored.
                    key = string.Format("_C{0}.Format", i); if (c != null && OldReportSource.ContainsName(key))
                    {
                        string dec = OldReportSource.GetRecByName(key).Value;
                        if (!string.IsNullOrEmpty(dec))
                            c.InnerText = dec.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            c.InnerText = "0";

                    }
                }
            }

            // success is set to true at the start and no later line changes it.
            return success;
        }
    }
}
