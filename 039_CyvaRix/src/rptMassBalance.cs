/*
 * Defines a mass balance report with ten configurable sections, each tied to a facility, location
 * and parameter, with all settings kept in an XML report source. GetNewReportSource builds the
 * default XML and ConvertReport fills it from an older record collection. The setup dialogs,
 * navigation regions and tool tips present those sections to the user. GenerateData evaluates one
 * formula per section, applies its sign and multiplier, and stores the results in tda and in two
 * running totals, one for sections 1 to 4 and one for sections 5 to 10. GetVariables and GetFields
 * read that shared state, so GenerateData has to run before them, as it does in GetReportMap and
 * DesignReport.
 */
using ZendeLia;
using static ZendeLia.dataFormula;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Report class that overrides the base report members; the section results and the two totals
    /// are instance state that each GenerateData call rebuilds.
    /// </summary>
    public class rptMassBalance : baseReport
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor that does no setup of its own.
        /// </summary>
        public rptMassBalance() { }

        /// <summary>
        /// Passes the flag through to the base constructor unchanged.
        /// </summary>
        public rptMassBalance(bool InitListLabel) : base(InitListLabel) { }

        #endregion

        #region Properties

        /// <summary>
        /// Section count driving the loops in GenerateData and GetNewReportSource; section numbers
        /// run 1 to MAXCOLS and map to tda indexes 0 to MAXCOLS-1.
        /// </summary>
        private int MAXCOLS = 10;
        /// <summary>
        /// Holds one result per section, indexed by section number minus one; GenerateData replaces
        /// the whole array and GetFields reads it by Position.
        /// </summary>
        private TypedData[] tda = new TypedData[10];  // There are 10 sections (X must equal what's in the xml doc)
        /// <summary>
        /// Running total of sections 1 to 4. It stays Blank until a section yields a non-blank
        /// result, and GetVariables publishes it as InfluentSum.
        /// </summary>
        private TypedData _influentSum = TypedData.Blank;
        /// <summary>
        /// Running total of sections 5 to 10, built the same way as the influent total and
        /// published as DistributionSum.
        /// </summary>
        private TypedData _distSum = TypedData.Blank;

        #endregion

        #region Abstract Methods...

        public override string ReportState
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// This description becomes the ReportType node text in a new report source and appears in
        /// the designer window title.
        /// </summary>
        public override string ReportDesc
        {
            get
            {
                return "Mass Balance Report";
            }
        }

        public override string ReportGroup
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Editor name that GetNewReportSource also writes into the Properties/Editor node.
        /// </summary>
        public override string ReportEditor
        {
            get
            {
                return "rptMassBalance.dll";
            }
        }

        public override object ReportType
        {
            get
            {
                return ReportTypeWastewater.MassBalance;
            }
        }

        public override int ReleaseNum
        {
            get
            {
                return 2500; //Note: use same release number as classic report
            }
        }

        public override bool IsCustom
        {
            get
            {
                return false;
            }
        }

        public override bool IsListStyle
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Size of the navigation image; every rectangle from GetNavigationRegions lies within 300
        /// by 400.
        /// </summary>
        public override System.Drawing.Size NavImageSize
        {
            get
            {
                return new System.Drawing.Size(300, 400);
            }
        }

        /// <summary>
        /// Guidance bytes come straight from the project resources.
        /// </summary>
        public override byte[] GuidanceResource
        {
            get
            {
                return CyvaRix.Properties.Resources.Guidance;
            }
        }

        public override System.Drawing.Image NavImageResource
        {
            get
            {
                return CyvaRix.Properties.Resources.NavImage;
            }
        }

        /// <summary>
        /// Must agree with the number of forms GetVerifyForms returns, which is one.
        /// </summary>
        public override int VerifyFormsCount
        {
            get
            {
                return 1;  //Comments
            }
        }

        /// <summary>
        /// Returns thirteen dialogs whose type names match the keys in GetNavigationRegions and the
        /// page names handled by GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>() { 
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmRow1(),
                new frmRow2(), 
                new frmRow3(), 
                new frmRow4(), 
                new frmRow5(), 
                new frmRow6(), 
                new frmRow7(), 
                new frmRow8(), 
                new frmRow9(), 
                new frmRow10(),
                new frmComments()
            };
        }

        /// <summary>
        /// Maps each dialog name to its clickable area on the navigation image, with each area
        /// built from a top-left and a bottom-right corner.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(60, 12), new Point(334, 51)) });
            // Rows 1 to 4 are 23 pixels tall and stacked without gaps; a gap from 169 to 185
            // separates them from rows 5 to 10, which are 22 pixels tall.
            regions.Add("frmRow1", new Rectangle[] { RectangleFromPoints(new Point(65, 77), new Point(329, 100)) });
            regions.Add("frmRow2", new Rectangle[] { RectangleFromPoints(new Point(65, 100), new Point(329, 123)) });
            regions.Add("frmRow3", new Rectangle[] { RectangleFromPoints(new Point(65, 123), new Point(329, 146)) });
            regions.Add("frmRow4", new Rectangle[] { RectangleFromPoints(new Point(65, 146), new Point(329, 169)) });
            regions.Add("frmRow5", new Rectangle[] { RectangleFromPoints(new Point(65, 185), new Point(329, 207)) });
            regions.Add("frmRow6", new Rectangle[] { RectangleFromPoints(new Point(65, 207), new Point(329, 229)) });
            regions.Add("frmRow7", new Rectangle[] { RectangleFromPoints(new Point(65, 229), new Point(329, 251)) });
            regions.Add("frmRow8", new Rectangle[] { RectangleFromPoints(new Point(65, 251), new Point(329, 273)) });
            regions.Add("frmRow9", new Rectangle[] { RectangleFromPoints(new Point(65, 273), new Point(329, 295)) });
            regions.Add("frmRow10", new Rectangle[] { RectangleFromPoints(new Point(65, 295), new Point(329, 317)) });
            regions.Add("frmComments", new Rectangle[] { RectangleFromPoints(new Point(60, 360), new Point(334, 391)) });
            // The general properties area spans nearly the whole image and so overlaps every other
            // region.
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(50, 1), new Point(350, 400)) });
            return regions;
        }

        /// <summary>
        /// Builds the hover text for a navigation page: a label chosen by page name and, for row
        /// pages, the section's header, its facility/location/parameter text and a sign.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string returnToolTip = PageName;
            // Stays 0 for pages that are not rows, which skips the XML lookup below.
            int rowNum = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    returnToolTip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    returnToolTip = "General Information";
                    break;
                case "frmRow1":
                    returnToolTip = "Influent, Row 1";
                    rowNum = 1;
                    break;
                case "frmRow2":
                    returnToolTip = "Influent, Row 2";
                    rowNum = 2;
                    break;
                case "frmRow3":
                    returnToolTip = "Influent, Row 3";
                    rowNum = 3;
                    break;
                case "frmRow4":
                    returnToolTip = "Influent, Row 4";
                    rowNum = 4;
                    break;
                case "frmRow5":
                    returnToolTip = "Distribution, Row 5";
                    rowNum = 5;
                    break;
                case "frmRow6":
                    returnToolTip = "Distribution, Row 6";
                    rowNum = 6;
                    break;
                case "frmRow7":
                    returnToolTip = "Distribution, Row 7";
                    rowNum = 7;
                    break;
                case "frmRow8":
                    returnToolTip = "Distribution, Row 8";
                    rowNum = 8;
                    break;
                case "frmRow9":
                    returnToolTip = "Distribution, Row 9";
                    rowNum = 9;
                    break;
                case "frmRow10":
                    returnToolTip = "Distribution, Row 10";
                    rowNum = 10;
                    break;
                case "frmComments":
                    returnToolTip = "Comments";
                    break;
                // An unknown page name falls through, and the page name itself is returned as the
                // tool tip.
                default:
                    break;
            }

            // Row numbers map to Section1 to Section10 in the report source. Rows 1 to 4 are
            // labelled Influent and rows 5 to 10 Distribution, the same split GenerateData uses
            // for the two totals.
            if (ReportSource != null && rowNum > 0)
            {
                XmlNode sectionNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Sections/Section{0}", rowNum));

                if (sectionNode != null)
                {
                    XmlNode node = sectionNode.SelectSingleNode("Header");
                    if (node != null && !string.IsNullOrWhiteSpace(node.InnerText))
                        returnToolTip += "\n" + node.InnerText;

                    XmlNode facNode = sectionNode.SelectSingleNode("FacName");
                    XmlNode locNode = sectionNode.SelectSingleNode("LocName");
                    XmlNode parNode = sectionNode.SelectSingleNode("ParName");
                    // All three name nodes must exist; if they don't, the text ends with the blank
                    // marker, just as it does for a missing section.
                    if (facNode != null && locNode != null && parNode != null)
                    {
                        string s = new FLP(facNode.InnerText, locNode.InnerText, parNode.InnerText).ToString();
                        if (!string.IsNullOrWhiteSpace(s))
                        {
                            returnToolTip += "\n" + s;
                            // The sign is shown only when the names produce text. Adds "1" appends
                            // " (+)" and any other non-blank value appends " (-)", so the default
                            // Section7 with Adds "0" shows a minus.
                            node = sectionNode.SelectSingleNode("Adds");
                            if (node != null && !string.IsNullOrWhiteSpace(node.InnerText))
                                returnToolTip += " (" + (node.InnerText.Equals("1") ? "+" : "-") + ")";
                        }
                        else
                            returnToolTip += "\n[blank]";
                    }
                    else
                        returnToolTip += "\n[blank]";
                }
                else
                    returnToolTip += "\n[blank]";
            }

            return returnToolTip;
        }

        /// <summary>
        /// Builds the default report source. The element names here are the paths that
        /// GenerateData, GetVariables, GetFields, GetToolTip and ConvertReport read, so renaming an
        /// element means changing those readers too.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();

            XmlNode root = doc.CreateElement(@"CyvaRix");
            {
                XmlNode properties = doc.CreateElement("Properties");
                {
                    // The Properties block records the description, release number, editor and
                    // template name taken from this class.
                    XmlNode propertyNode = doc.CreateElement(@"ReportType");
                    propertyNode.InnerText = ReportDesc;
                    properties.AppendChild(propertyNode);

                    propertyNode = doc.CreateElement("ReleaseNumber");
                    propertyNode.InnerText = ReleaseNum.ToString();
                    properties.AppendChild(propertyNode);

                    propertyNode = doc.CreateElement("Editor");
                    propertyNode.InnerText = ReportEditor;
                    properties.AppendChild(propertyNode);

                    propertyNode = doc.CreateElement("Template");
                    // Template name stored with the report; DesignReport and GetReportMap resolve
                    // the actual file through GetTemplate under the lst folder next to the
                    // executable.
                    propertyNode.InnerText = "rptMassBalance.lst";
                    properties.AppendChild(propertyNode);
                }
                root.AppendChild(properties);

                XmlNode data = doc.CreateElement("Data");
                {
                    // General properties
                    XmlNode generalProperties = doc.CreateElement("GeneralProperties");
                    {
                        // These numeric codes are read back by GenerateData. LoadingUnits 1 and 2
                        // pick their own markers and other values a third; CalcIncreasesUsing 0
                        // and 1 pick the first two formulas; TreatLessThanAs 1 to 4 pick a method.
                        XmlNode generalNode = doc.CreateElement(@"PageSizePercent");
                        generalNode.InnerText = @"100";
                        generalProperties.AppendChild(generalNode);

                        generalNode = doc.CreateElement(@"PageXOffset");
                        generalNode.InnerText = @"0";
                        generalProperties.AppendChild(generalNode);

                        generalNode = doc.CreateElement(@"PageYOffset");
                        generalNode.InnerText = @"0";
                        generalProperties.AppendChild(generalNode);

                        generalNode = doc.CreateElement(@"AllowComments");
                        generalNode.InnerText = @"0";
                        generalProperties.AppendChild(generalNode);

                        generalNode = doc.CreateElement(@"LoadingUnits");
                        generalNode.InnerText = @"0";
                        generalProperties.AppendChild(generalNode);

                        generalNode = doc.CreateElement(@"CalcIncreasesUsing");
                        generalNode.InnerText = @"0";
                        generalProperties.AppendChild(generalNode);

                        generalNode = doc.CreateElement(@"Multiplier");
                        // The multiplier is stored as text and parsed with the invariant culture
                        // first, then the current culture.
                        generalNode.InnerText = "0.75";
                        generalProperties.AppendChild(generalNode);

                        generalNode = doc.CreateElement(@"Decimal");
                        generalNode.InnerText = @"0";
                        generalProperties.AppendChild(generalNode);

                        generalNode = doc.CreateElement(@"TreatLessThanAs");
                        generalNode.InnerText = @"0";
                        generalProperties.AppendChild(generalNode);
                    }
                    data.AppendChild(generalProperties);

                    // General information
                    XmlNode information = doc.CreateElement("GeneralInformation");
                    {
                        XmlNode riNode = doc.CreateElement(@"ReportTitle");
                        information.AppendChild(riNode);

                        riNode = doc.CreateElement(@"Facility");
                        information.AppendChild(riNode);
                    }
                    data.AppendChild(information);

                    // Sections
                    XmlNode sections = doc.CreateElement("Sections");
                    {
                        XmlNode node;

                        // Creates Section1 to Section10 with empty facility, location and
                        // parameter; GenerateData checks these names with IsValidLP before
                        // evaluating a section.
                        for (int i = 1; i <= MAXCOLS; i++)
                        {
                            node = doc.CreateElement(string.Format(@"Section{0}", i));

                            XmlNode snode = doc.CreateElement("FacName");
                            node.AppendChild(snode);
                            snode = doc.CreateElement("LocName");
                            node.AppendChild(snode);
                            snode = doc.CreateElement("ParName");
                            node.AppendChild(snode);

                            snode = doc.CreateElement("Header");
                            // Sections 2, 3, 4 and 10 get an empty header.
                            switch (i)
                            {
                                case 1:
                                    snode.InnerText = "Solids In";
                                    break;
                                case 5:
                                    snode.InnerText = "Solids Out";
                                    break;
                                case 6:
                                    snode.InnerText = "Waste Removed";
                                    break;
                                case 7:
                                    snode.InnerText = "Production";
                                    break;
                                case 8:
                                    snode.InnerText = "Reduction";
                                    break;
                                case 9:
                                    snode.InnerText = "Inventory Increase";
                                    break;
                            }
                            node.AppendChild(snode);

                            snode = doc.CreateElement("Adds");
                            // Only section 7 defaults to subtracting with Adds "0"; every other
                            // section adds.
                            snode.InnerText = i == 7 ? @"0" : @"1";
                            node.AppendChild(snode);

                            snode = doc.CreateElement("CalcLoading");
                            snode.InnerText = @"0";
                            node.AppendChild(snode);

                            snode = doc.CreateElement("CalcIncrease");
                            // Only section 9 defaults to the increase formulas and only section 7
                            // to the multiplier. With the defaults, a section 7 monthly sum of 40
                            // is negated to -40 and then multiplied by 0.75, giving -30.
                            snode.InnerText = i == 9 ? @"1" : @"0";
                            node.AppendChild(snode);

                            snode = doc.CreateElement("CalcMultiplier");
                            snode.InnerText = i == 7 ? @"1" : @"0";
                            node.AppendChild(snode);

                            sections.AppendChild(node);
                        }
                    }
                    data.AppendChild(sections);

                    // Comments
                    XmlNode comments = doc.CreateElement("Comments");
                    {
                        // A single empty Comment node, which GetVariables reads and ConvertReport
                        // may fill.
                        XmlNode commentNode = doc.CreateElement("Comment");
                        comments.AppendChild(commentNode);
                    }
                    data.AppendChild(comments);
                }
                root.AppendChild(data);
            }
            doc.AppendChild(root);

            return doc;
        }

        // Opens the layout designer for the report's template
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing when there is no report source.
            if (ReportSource != null)
            {
                // This is the path to the template file used for the print
                string tFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"lst"), GetTemplate());

                // The designer previews data for the first day of the current month.
                DateTime ReportDate = ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today);

                // Without the template file nothing is generated; the else branch logs the missing
                // path and shows it.
                if (File.Exists(tFile))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // GenerateData must run before GetVariables so that the two totals reflect
                        // this run.
                        GenerateData(ReportDate);
                        LLDataItemCollection vars = GetVariables(ReportDate, DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        // Position -1 supplies placeholder field values rather than real section
                        // data.
                        AddFieldsToLL(GetFields(ReportDate, -1), LL);
                        // Opens the list designer on the template, with the report description in
                        // the window title.
                        LL.Core.LlDefineLayout(WindowHandle, string.Format(@"Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, tFile);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        // Restores the cursor here because the failure skipped the restore on the
                        // success path.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also calls LlPrintAbort.
                        if (e is combit.ListLabel20.LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();

                        // User aborts, license violations and missing entry points are swallowed.
                        // Any other error is shown with the template path written using forward
                        // slashes.
                        if (!(e is combit.ListLabel20.LL_User_Aborted_Exception) && 
                            !(e is combit.ListLabel20.LL_LicenseViolation_Exception) && 
                            !(e is System.EntryPointNotFoundException))
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, tFile.Replace('\\', '/')), e);
                    }
                    finally
                    {
                        // Removes side files that may sit next to the template after design,
                        // whether or not design succeeded; File.Delete does not throw when a file
                        // is absent.
                        File.Delete(Path.ChangeExtension(tFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(tFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(tFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(tFile, ".ll"));

                        // The totals are reset after design so that the next run starts from
                        // blank. GenerateData also resets them before it sums.
                        _influentSum = TypedData.Blank;
                        _distSum = TypedData.Blank;
                    }
                }
                else
                {
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, tFile));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", tFile), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Fills a report map for printing: it normalises the dates, generates the section results,
        /// then adds the variables and one field row per section.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // A default date means the current month; any other date moves to the first of its
                // month, so the 17th becomes the 1st.
                ReportDate = ReportDate.Equals(default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // A default print date becomes today.
                PrintDate = PrintDate.Equals(default(DateTime)) ? DateTime.Today : PrintDate;

                // Do data selection
                try
                {
                    GenerateData(ReportDate);

                    string tFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"lst"), GetTemplate());
                    map.SetLSTPath(tFile);

                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Counts child elements whose names start with Section, so the row count
                    // follows the XML rather than MAXCOLS; the default source gives 10.
                    int numOfSections = ReportSource.SelectNodes(@"CyvaRix/Data/Sections/*[starts-with(name(), 'Section')]").Count;
                    // When there are no sections, one row of empty fields is still added.
                    if (numOfSections > 0)
                    {
                        for (int i = 1; i <= numOfSections; i++)
                        {
                            // Each row's Result comes from tda, so a section count above MAXCOLS
                            // produces rows with an empty Result.
                            map.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    }
                    else
                        map.AddFieldsRow(GetFields(ReportDate, 0));


                }
                catch (Exception e)
                {
                    // Errors are only logged; the map is returned with whatever was added before
                    // the failure.
                    ErrorHandler.WriteError(string.Format("Error in rptMassBalance::GetReportMap() - {0}", e.ToString()));
                }
            }

            return map;
        }

        // Perform calculation and load the data for the data retrieval results
        private void GenerateData(DateTime ReportDate)
        {
            // Clears the results and totals first so that nothing carries over from an earlier
            // run.
            tda = new TypedData[MAXCOLS];
            _influentSum = TypedData.Blank;
            _distSum = TypedData.Blank;

            int decPlace = 0;
            if (!Int32.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/Decimal"), out decPlace) && decPlace >= 0)
                decPlace = 0;

            // Each section is handled on its own. A section whose names fail IsValidLP, including
            // a missing section, which passes empty strings, gets a Blank result and leaves both
            // totals unchanged.
            for (int i = 1; i <= MAXCOLS; i++)
            {
                XmlNode sectionNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Sections/Section{0}", i));
                string facName = sectionNode == null ? string.Empty : sectionNode.SelectSingleNode("FacName").InnerText;
                string locName = sectionNode == null ? string.Empty : sectionNode.SelectSingleNode("LocName").InnerText;
                string parName = sectionNode == null ? string.Empty : sectionNode.SelectSingleNode("ParName").InnerText;
                if (dataLP.IsValidLP(facName, locName, parName))
                {
                    bool addPA = false;
                    bool doLoad = false;
                    bool doInc = false;
                    bool doM = false;

                    // Each flag becomes true only when its node text is exactly "1"; any other
                    // text leaves it false.
                    string value = sectionNode == null ? null : sectionNode.SelectSingleNode("Adds").InnerText;
                    if (!string.IsNullOrEmpty(value))
                        addPA = value.Equals("1");

                    value = sectionNode == null ? null : sectionNode.SelectSingleNode("CalcLoading").InnerText;
                    if (!string.IsNullOrEmpty(value))
                        doLoad = value.Equals("1");

                    string loadVar = string.Empty;
                    int tInt = 0;
                    // loadVar gets a marker only when CalcLoading is set. Otherwise it stays empty
                    // and is inserted as an empty string into the formula text.
                    if (doLoad)
                    {
                        value = sectionNode == null ? null : ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LoadingUnits").InnerText;
                        if (!string.IsNullOrEmpty(value) && Int32.TryParse(value, out tInt))
                        {
                            // LoadingUnits 1 and 2 pick their own markers and any other number the
                            // third; text that does not parse leaves loadVar empty.
                            switch (tInt)
                            {
                                case 1:
                                    loadVar = "&&";
                                    break;
                                case 2:
                                    loadVar = "@@";
                                    break;
                                default:
                                    loadVar = "##";
                                    break;
                            }
                        }
                    }

                    value = sectionNode == null ? null : sectionNode.SelectSingleNode("CalcIncrease").InnerText;
                    if (!string.IsNullOrEmpty(value))
                        doInc = value.Equals("1");

                    value = sectionNode == null ? null : sectionNode.SelectSingleNode("CalcMultiplier").InnerText;
                    if (!string.IsNullOrEmpty(value))
                        doM = value.Equals("1");

                    tInt = 0;
                    TypedData.GenericMethod meth = TypedData.GenericMethod.Default;
                    // TreatLessThanAs 1 to 4 select a method, with 3 and 4 both giving Blank;
                    // other numbers and text that does not parse keep Default.
                    value = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/TreatLessThanAs").InnerText;
                    if (Int32.TryParse(value, out tInt))
                    {
                        switch (tInt)
                        {
                            case 1: //Max
                                meth = TypedData.GenericMethod.Value;
                                break;
                            case 2: //Zero
                                meth = TypedData.GenericMethod.Zero;
                                break;
                            case 3: //Blank
                                meth = TypedData.GenericMethod.Blank;
                                break;
                            case 4: //Exclude
                                meth = TypedData.GenericMethod.Blank;
                                break;
                            default:
                                meth = TypedData.GenericMethod.Default;
                                break;
                        };
                    }

                    // The context carries the section's names, the report month and the less-than
                    // method into the formula call.
                    Context context = new Context(facName, locName, parName, ReportDate, meth);

                    // A section without CalcIncrease takes its result from the monthly sum formula
                    // in the else branch.
                    TypedData res;

                    // pull total
                    if (doInc)
                    {
                        // The increase mode picks one of three formulas, labelled in the branches
                        // as calendar month for 0, last six weeks for 1, and last six months for
                        // anything else. Text that does not parse leaves tInt at 0 and so selects
                        // the calendar month.
                        tInt = 0;
                        value = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/CalcIncreasesUsing").InnerText;
                        Int32.TryParse(value, out tInt);
                        if (tInt == 0) //Calendar Month
                            res = dataFormula.GetValue(string.Format("sub(d_last(lp(~,{0}~),1,-1),d_next(lp(~,{0}~),0,0))", loadVar), context);
                        else if (tInt == 1) // Last 6 weeks
                            res = dataFormula.GetValue(string.Format("sub(w_avg(lp(~,{0}~),0,sub(lom(0),6),0,0),w_avg(lp(~,{0}~),0,1,0,0))", loadVar), context);
                        else //Last 6 months (Default)
                            res = dataFormula.GetValue(string.Format("sub(m_avg(lp(~,{0}~),0,0,0,0),m_avg(lp(~,{0}~),-1,0,0,0))", loadVar), context);
                    }
                    else
                        res = dataFormula.GetValue(string.Format("m_sum(lp(~,{0}~),0)", loadVar), context, true, false);

                    // A section not marked as adding has its result negated, so 12 becomes -12 and
                    // reduces its total when summed.
                    if (!addPA)
                        res = -res;

                    // The multiplier is applied after the sign. If neither parse succeeds,
                    // TryParse leaves dTemp at 0 and the multiplier used is 0.
                    if (doM)
                    {
                        value = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Multiplier").InnerText;
                        double dTemp = 1.0;
                        if (!Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out dTemp))
                            Double.TryParse(value, out dTemp);
                        res = res * dTemp;
                    }

                    // Decimal places from the Decimal setting are set on each stored result;
                    // GetVariables later sets the same places on the totals.
                    res.DecimalPlaces = decPlace;

                    tda[i - 1] = res;

                    // Sections 1 to 4 feed the influent total and 5 to 10 the distribution total.
                    // The first non-blank result replaces Blank and later non-blank ones are
                    // added, so blanks are skipped: results 10, blank and 5 give 15.
                    if (i < 5)
                    {
                        if (_influentSum == TypedData.Blank && res != TypedData.Blank)
                            _influentSum = res;
                        else if (_influentSum != TypedData.Blank && res != TypedData.Blank)
                            _influentSum += res;
                    }
                    else if (i > 4)
                    {
                        if (_distSum == TypedData.Blank && res != TypedData.Blank)
                            _distSum = res;
                        else if (_distSum != TypedData.Blank && res != TypedData.Blank)
                            _distSum += res;
                    }
                }
                else
                    tda[i - 1] = TypedData.Blank;
            }
        }

        /// <summary>
        /// Publishes the settings as raw XML text plus the two totals. It reads state left by
        /// GenerateData, so calling it first yields totals from the previous run, or Blank.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection dataItems = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // The first eight characters of the yyyyMMddHHmm string give the yyyyMMdd date.
            dataItems.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
            dataItems.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
            dataItems.Add(new LLDataItem("LoadingUnits", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LoadingUnits").InnerText));
            dataItems.Add(new LLDataItem("CalcIncreasesUsing", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/CalcIncreasesUsing").InnerText));
            dataItems.Add(new LLDataItem("Multiplier", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Multiplier").InnerText));
            dataItems.Add(new LLDataItem("Decimal", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Decimal").InnerText));
            dataItems.Add(new LLDataItem("TreatLessThanAs", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/TreatLessThanAs").InnerText));

            dataItems.Add(new LLDataItem("ReportTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportTitle").InnerText));
            dataItems.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));

            dataItems.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));

            int decPlace = 0;
            if (!Int32.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/Decimal"), out decPlace) && decPlace >= 0)
                decPlace = 0;

            // The totals get the same decimal places as the section results; a blank total is
            // published as an empty string instead of its ToString text.
            _influentSum.DecimalPlaces = decPlace;
            _distSum.DecimalPlaces = decPlace;
            dataItems.Add(new LLDataItem("InfluentSum", _influentSum.IsBlank() ? "" : _influentSum.ToString()));
            dataItems.Add(new LLDataItem("DistributionSum", _distSum.IsBlank() ? "" : _distSum.ToString()));

            return dataItems;
        }

        // Get fields for data retrieval from given xml data
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Builds the field row for one Position: -1 gives designer placeholders, 0 an empty
            // row, and a section number that section's names, header and computed result.
            LLDataItemCollection dataItems = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1) //tar
            {
                // Specifications
                dataItems.Add(new LLDataItem("FacName", "tfacName"));
                dataItems.Add(new LLDataItem("LocName", "tlocName"));
                dataItems.Add(new LLDataItem("ParName", "tparName"));

                dataItems.Add(new LLDataItem("Header", "tHeader"));
                dataItems.Add(new LLDataItem("Result", "0"));
            }
            else if (Position == 0) //cur
            {
                // Specifications
                dataItems.Add(new LLDataItem("FacName", ""));
                dataItems.Add(new LLDataItem("LocName", ""));
                dataItems.Add(new LLDataItem("ParName", ""));

                dataItems.Add(new LLDataItem("Header", ""));
                dataItems.Add(new LLDataItem("Result", ""));
            }
            else
            {
                // A missing section yields empty names and an empty header.
                XmlNode sectionNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Sections/Section{0}", Position));

                string facName = sectionNode == null ? string.Empty : sectionNode.SelectSingleNode("FacName").InnerText;
                string locName = sectionNode == null ? string.Empty : sectionNode.SelectSingleNode("LocName").InnerText;
                string parName = sectionNode == null ? string.Empty : sectionNode.SelectSingleNode("ParName").InnerText;
                
                // Specifications
                dataItems.Add(new LLDataItem("FacName", facName));
                dataItems.Add(new LLDataItem("LocName", locName));
                dataItems.Add(new LLDataItem("ParName", parName));

                dataItems.Add(new LLDataItem("Header", sectionNode == null ? string.Empty : sectionNode.SelectSingleNode("Header").InnerText));

                // Result is read from tda by section number; a Position beyond tda's length, such
                // as 11, gives an empty Result.
                if (Position > 0 && Position <= tda.Length)
                    dataItems.Add(new LLDataItem("Result", tda[Position - 1].ToString()));
                else
                    dataItems.Add(new LLDataItem("Result", string.Empty));
            }
            
            return dataItems;
        }

        #endregion

        #region Recoverable Report/Library Version 2.3.0.162

        /// <summary>
        /// Copies settings from an older record collection into the current report source. A node
        /// is overwritten only when both the node and the named record exist, so anything unmatched
        /// keeps its current XML value; the method returns true whenever it completes.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool rv = true;

            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null)
            {
                XmlNode genInfo = node.SelectSingleNode("PageSizePercent");
                if (genInfo != null && OldReportSource.ContainsName("tPercent"))
                    genInfo.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                genInfo = node.SelectSingleNode("PageXOffset");
                if (genInfo != null && OldReportSource.ContainsName("tOffsetX"))
                    genInfo.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                genInfo = node.SelectSingleNode("PageYOffset");
                if (genInfo != null && OldReportSource.ContainsName("tOffsetY"))
                    genInfo.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;

                genInfo = node.SelectSingleNode("LoadingUnits");
                if (genInfo != null && OldReportSource.ContainsName("_Loading"))
                {
                    string tt = OldReportSource.GetRecByName("_Loading").Value;
                    // Old markers are mapped to numbers here: "##" becomes 0, "&&" becomes 1, "@@"
                    // becomes 2, and anything else becomes 0.
                    if (string.Compare(tt, "##") == 0)
                        genInfo.InnerText = "0";
                    else if (string.Compare(tt, "&&") == 0)
                        genInfo.InnerText = "1";
                    else if (string.Compare(tt, "@@") == 0)
                        genInfo.InnerText = "2";
                    else
                        genInfo.InnerText = "0";
                }

                genInfo = node.SelectSingleNode("CalcIncreasesUsing");
                if (genInfo != null && OldReportSource.ContainsName("tIncreaseCalc"))
                    genInfo.InnerText = OldReportSource.GetRecByName("tIncreaseCalc").Value;

                genInfo = node.SelectSingleNode("Multiplier");
                if (genInfo != null && OldReportSource.ContainsName("tMultiplier"))
                    genInfo.InnerText = OldReportSource.GetRecByName("tMultiplier").Value;

                genInfo = node.SelectSingleNode("Decimal");
                if (genInfo != null && OldReportSource.ContainsName("tFormat"))
                {
                    string val = OldReportSource.GetRecByName("tFormat").Value;
                    if (!string.IsNullOrEmpty(val))
                    {
                        // Keeps only the digit characters of the old format text; an empty old
                        // value sets "0".
                        genInfo.InnerText = StringEx.RemoveAllExcept(val, "0123456789".ToCharArray());
                    }
                    else
                        genInfo.InnerText = "0";
                }

                genInfo = node.SelectSingleNode("TreatLessThanAs");
                if (genInfo != null && OldReportSource.ContainsName("_LTType"))
                {
                    // The old value is turned into a method and then into the codes GenerateData
                    // reads: Value becomes 1, Zero 2, Blank 3 and anything else 0.
                    TypedData.GenericMethod ltVal = ReportHelpers.GetGenericMethod(OldReportSource.GetRecByName("_LTType").Value);
                    switch (ltVal)
                    {
                        case TypedData.GenericMethod.Value:
                            genInfo.InnerText = "1";
                            break;
                        case TypedData.GenericMethod.Zero:
                            genInfo.InnerText = "2";
                            break;
                        case TypedData.GenericMethod.Blank:
                            genInfo.InnerText = "3";
                            break;
                        default:
                            genInfo.InnerText = "0";
                            break;
                    };
                }
            }

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                XmlNode genInfo = node.SelectSingleNode("ReportTitle");
                if (genInfo != null && OldReportSource.ContainsName("tHeader"))
                    genInfo.InnerText = OldReportSource.GetRecByName("tHeader").Value;

                genInfo = node.SelectSingleNode("Facility");
                if (genInfo != null && OldReportSource.ContainsName("tFacility"))
                    genInfo.InnerText = OldReportSource.GetRecByName("tFacility").Value;
            }

            // Sections
            if (ReportSource.SelectSingleNode("CyvaRix/Data/Sections") != null)
            {
                // The facility for every section comes from the FacName argument, not from the old
                // records.
                string mainFacName = FacName;

                // Old records are named with a three-digit index, so section 3 reads _Location.003
                // and _Parameter.003.
                for (int i = 1; i <= 10; i++)
                {
                    node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Sections/Section{0}", i));
                    string locVal = "";
                    string parVal = "";
                    string varName = string.Format("_Location.{0:D3}", i);
                    if (OldReportSource.ContainsName(varName))
                        locVal = OldReportSource.GetRecByName(varName).Value;
                    varName = string.Format("_Parameter.{0:D3}", i);
                    if (OldReportSource.ContainsName(varName))
                        parVal = OldReportSource.GetRecByName(varName).Value;

                    // How many names are kept depends on ListType: a facility list keeps only the
                    // facility, a location list also needs a location, and any other type needs
                    // all three. When a needed value is missing, the names of an FLP built with no
                    // arguments are written.
                    FLP flp = new FLP();
                    switch (ListType)
                    {
                        case ZendeLia.ReportListType.Facility:
                            if (!string.IsNullOrEmpty(mainFacName))
                                flp = new FLP(mainFacName, "", "");
                            break;
                        case ZendeLia.ReportListType.Location:
                            if (!string.IsNullOrEmpty(mainFacName) && !string.IsNullOrEmpty(locVal))
                                flp = new FLP(mainFacName, locVal, "");
                            break;
                        default:
                            if (!string.IsNullOrEmpty(mainFacName) && !string.IsNullOrEmpty(locVal) && !string.IsNullOrEmpty(parVal))
                                flp = new FLP(mainFacName, locVal, parVal);
                            break;
                    }

                    XmlNode gennode = node.SelectSingleNode("FacName");
                    if (gennode != null)
                        gennode.InnerText = flp.FacName;

                    gennode = node.SelectSingleNode("LocName");
                    if (gennode != null)
                        gennode.InnerText = flp.LocName;

                    gennode = node.SelectSingleNode("ParName");
                    if (gennode != null)
                        gennode.InnerText = flp.ParName;
                    
                    gennode = node.SelectSingleNode("Header");
                    // Header, Adds and the three calculation flags copy the old values as text,
                    // and GenerateData later treats only "1" as set.
                    varName = string.Format("tHeader.{0:D3}", i);
                    if (gennode != null && OldReportSource.ContainsName(varName))
                        gennode.InnerText = OldReportSource.GetRecByName(varName).Value;

                    gennode = node.SelectSingleNode("Adds");
                    varName = string.Format("_Adds.{0:D3}", i);
                    if (gennode != null && OldReportSource.ContainsName(varName))
                        gennode.InnerText = OldReportSource.GetRecByName(varName).Value;

                    gennode = node.SelectSingleNode("CalcLoading");
                    varName = string.Format("_DoLoading.{0:D3}", i);
                    if (gennode != null && OldReportSource.ContainsName(varName))
                        gennode.InnerText = OldReportSource.GetRecByName(varName).Value;

                    gennode = node.SelectSingleNode("CalcIncrease");
                    varName = string.Format("_DoIncrease.{0:D3}", i);
                    if (gennode != null && OldReportSource.ContainsName(varName))
                        gennode.InnerText = OldReportSource.GetRecByName(varName).Value;

                    gennode = node.SelectSingleNode("CalcMultiplier");
                    varName = string.Format("_DoMultiplier.{0:D3}", i);
                    if (gennode != null && OldReportSource.ContainsName(varName))
                        gennode.InnerText = OldReportSource.GetRecByName(varName).Value;
                }
            }
            
            node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (node != null)
            {
                // The old remark becomes the single comment that GetVariables publishes.
                XmlNode gennode = node.SelectSingleNode("Comment");
                if (gennode != null && OldReportSource.ContainsName("tRemark"))
                    gennode.InnerText = OldReportSource.GetRecByName("tRemark").Value;
            }

            return rv;
        }

        #endregion

        /// <summary>
        /// Returns the one verification form, matching VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new System.Collections.Generic.List<System.Windows.Forms.Form>()
            {
                new frmVerifyComments(Map)
            };
        }
    }
}
