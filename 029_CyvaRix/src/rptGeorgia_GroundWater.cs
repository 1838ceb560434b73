/*
 * Builds and fills a monthly ground-water report with six data columns and one row per day.
 * GetNewReportSource creates the XML settings document. The setup dialogs and ConvertReport fill
 * it in. DesignReport and GetReportMap read it back through GetVariables and GetFields.
 * GetVariables produces header values plus monthly Avg/Cnt/Max/Min/Sum for each column. GetFields
 * produces one row per day from the per-column arrays in tda. Those arrays are shared state:
 * GenerateFieldData must fill them before GetFields is asked for any day other than zero, which
 * GetReportMap does in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Most overrides hand fixed metadata to the base class; the report-specific work is in the
    /// methods that build, read and convert the XML tree rooted at CyvaRix/Data.
    /// </summary>
    public class rptGeorgia_GroundWater : ZendeLia.baseReport
    {
        /// <summary>
        /// Holds one array per report column, indexed column number minus one (C1 is tda[0]).
        /// Entries stay null until GenerateFieldData runs for a month, and each later call replaces
        /// them for the new month.
        /// </summary>
        private ZendeLia.TypedDataArray[] tda = new ZendeLia.TypedDataArray[6];

        #region PUBLIC PROPERTIES
        public override string ReportState { get { return "GA"; } }
        public override string ReportDesc { get { return "Georgia GroundWater"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptGeorgia_GroundWater.dll"; } }
        public override object ReportType { get { return ZendeLia.ReportTypeWater.Georgia_GroundWater; } }
        /// <summary>
        /// GetNewReportSource writes this number into the Properties/ReleaseNumber node of every
        /// new settings document.
        /// </summary>
        public override int ReleaseNum { get { return 2501; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        /// <summary>
        /// The 300 x 400 size bounds the navigation image; the rectangles in GetNavigationRegions
        /// are laid out in that same coordinate space.
        /// </summary>
        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }
        public override Byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
        public override System.Drawing.Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }
        public override int VerifyFormsCount { get { return 1; } } // This should be equal to the number of verify forms defined in GetVerifyForms method
        #endregion

        #region CONSTRUCTORS
        public rptGeorgia_GroundWater() : base() { }
        public rptGeorgia_GroundWater(bool InitListLabel) : base(InitListLabel) { }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Eight dialogs are returned. Their class names are the keys used by GetNavigationRegions
        /// and the page names switched on in GetToolTip, so a renamed dialog must be renamed in
        /// those places too.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>
            {
                 new frmGeneralProperties(),
                 new frmGeneralInformation(),
                 new frmReporting(),
                 new frmColumn2(),
                 new frmColumn3(),
                 new frmColumn4(),
                 new frmColumn5(),
                 new frmColumn6()
            };
        }

        /// <summary>
        /// Maps each dialog name to the clickable area(s) on the navigation image; each entry holds
        /// a single rectangle built by RectangleFromPoints from two corner points.
        /// </summary>
        public override Dictionary<string, System.Drawing.Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate below is shifted right by this amount while y stays as written;
            // for example frmColumn2 runs from (36+50, 106) = (86, 106) to (95+50, 286) = (145,
            // 286).
            int AdjustmentOffset = 50;

            Dictionary<string, System.Drawing.Rectangle[]> Regions = new Dictionary<string, System.Drawing.Rectangle[]>();

            // The general information box sits at the top of the image (y 8 to 72) and the
            // reporting box at the bottom (y 328 to 381).
            Regions.Add("frmGeneralInformation", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(8 + AdjustmentOffset, 8), new System.Drawing.Point(288 + AdjustmentOffset, 72)) });
            Regions.Add("frmReporting", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(7 + AdjustmentOffset, 328), new System.Drawing.Point(290 + AdjustmentOffset, 381)) });

            // The five column regions share the band y 106 to 286 and sit side by side, each
            // starting at the x where the previous one ends (95, 123, 148, 170 before the offset).
            Regions.Add("frmColumn2", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(36 + AdjustmentOffset, 106), new System.Drawing.Point(95 + AdjustmentOffset, 286)) });
            Regions.Add("frmColumn3", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(95 + AdjustmentOffset, 106), new System.Drawing.Point(123 + AdjustmentOffset, 286)) });
            Regions.Add("frmColumn4", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(123 + AdjustmentOffset, 106), new System.Drawing.Point(148 + AdjustmentOffset, 286)) });

            Regions.Add("frmColumn5", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(148 + AdjustmentOffset, 106), new System.Drawing.Point(170 + AdjustmentOffset, 286)) });
            Regions.Add("frmColumn6", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(170 + AdjustmentOffset, 106), new System.Drawing.Point(195 + AdjustmentOffset, 286)) });

            // The general-properties region spans almost the whole image, so it overlaps every
            // other region listed above.
            Regions.Add("frmGeneralProperties", new System.Drawing.Rectangle[] { RectangleFromPoints(new System.Drawing.Point(1 + AdjustmentOffset, 1), new System.Drawing.Point(299 + AdjustmentOffset, 399)) });

            return Regions;
        }

        /// <summary>
        /// Builds the hover text for a page: a fixed caption for the page name, plus, for column
        /// pages, a second line naming the facility/location/parameter chosen for that column.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition)
        {
            // return the text you want displayed as a mouse-over for a certain page of this report
            string TipString = PageName;
            // Stays 0 for the general pages, which keeps the column lookup below from running for
            // them; an unmatched page name also keeps 0 and the tip falls back to the page name
            // itself.
            int Column = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    TipString = "General Properties";
                    break;
                case "frmGeneralInformation":
                    TipString = "General Information";
                    break;
                case "frmReporting":
                    TipString = "Reporting";
                    break;
                case "frmColumn1":
                    TipString = "Raw Water Treated (Gallons)";
                    Column = 1;
                    break;
                case "frmColumn2":
                    TipString = "Treated Water Pumped to Dist. System (Gallons)";
                    Column = 2;
                    break;
                case "frmColumn3":
                    TipString = "Amount of Flouride Used (lb or gal)";
                    Column = 3;
                    break;
                case "frmColumn4":
                    TipString = "Chlorine Free Available (mg/l)";
                    Column = 4;
                    break;
                case "frmColumn5":
                    TipString = "Fluoride (mg/l)";
                    Column = 5;
                    break;
                case "frmColumn6":
                    TipString = "pH Value (S.U.)";
                    Column = 6;
                    break;
            }

            // Column pages always gain a second line. It is either the formatted selection or the
            // literal "[blank]" when the Sections node, any of the three name nodes, or the
            // formatted text is missing or empty.
            if (ReportSource != null && Column > 0)
            {
                XmlNode TipNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (TipNode != null)
                {
                    // The node names follow the "C{n}.FacName" pattern created in
                    // GetNewReportSource; for frmColumn4 this looks up C4.FacName, C4.LocName and
                    // C4.ParName.
                    XmlNode FacNode = TipNode.SelectSingleNode(string.Format("C{0}.FacName", Column));
                    XmlNode LocNode = TipNode.SelectSingleNode(string.Format("C{0}.LocName", Column));
                    XmlNode ParNode = TipNode.SelectSingleNode(string.Format("C{0}.ParName", Column));

                    // The second line is only built when all three names exist, because the FLP
                    // text is formed from them together.
                    if (FacNode != null && LocNode != null && ParNode != null)
                    {
                        string s = new ZendeLia.FLP(FacNode.InnerText, LocNode.InnerText, ParNode.InnerText).ToString();

                        if (!string.IsNullOrWhiteSpace(s))
                        {
                            TipString += string.Format("\n{0}", s);
                        }
                        else
                        {
                            TipString += "\n[blank]";
                        }
                    }
                    else
                    {
                        TipString += "\n[blank]";
                    }
                }
                else
                {
                    TipString += "\n[blank]";
                }
            }

            return TipString;
        }

        /// <summary>
        /// Creates an empty settings document with Properties (report identity) and Data
        /// (GeneralProperties, GeneralInformation, Reporting, Sections and Comments). Every XPath
        /// read elsewhere in this class expects one of the nodes made here.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument NewReportSource = new XmlDocument();
            XmlNode NewByOp = NewReportSource.CreateElement("CyvaRix");

            // Report type, release number, editor and template name are stamped from this class so
            // a saved document can be matched back to its report.
            XmlNode NouProp = NewReportSource.CreateElement("Properties");
            XmlNode NouItem = NewReportSource.CreateElement("ReportType");
            NouItem.InnerText = ReportDesc;
            NouProp.AppendChild(NouItem);

            NouItem = NewReportSource.CreateElement("ReleaseNumber");
            NouItem.InnerText = ReleaseNum.ToString();
            NouProp.AppendChild(NouItem);

            NouItem = NewReportSource.CreateElement("Editor");
            NouItem.InnerText = ReportEditor;
            NouProp.AppendChild(NouItem);

            NouItem = NewReportSource.CreateElement("Template");
            NouItem.InnerText = "rptGeorgia_GroundWater.lst";
            NouProp.AppendChild(NouItem);

            NewByOp.AppendChild(NouProp);

            XmlNode NouData = NewReportSource.CreateElement("Data");

            XmlNode NouGenProp = NewReportSource.CreateElement("GeneralProperties");
            // These four GeneralProperties values start as defaults; ConvertReport may later
            // overwrite each from the old record set.
            XmlNode NouValue = NewReportSource.CreateElement("LessThanType");
            NouValue.InnerText = "0x0FFF0F3F";
            NouGenProp.AppendChild(NouValue);

            NouValue = NewReportSource.CreateElement("PageSizePercent");
            NouValue.InnerText = "100";
            NouGenProp.AppendChild(NouValue);

            NouValue = NewReportSource.CreateElement("PageXOffset");
            NouValue.InnerText = "0";
            NouGenProp.AppendChild(NouValue);

            NouValue = NewReportSource.CreateElement("PageYOffset");
            NouValue.InnerText = "0";
            NouGenProp.AppendChild(NouValue);

            NouData.AppendChild(NouGenProp);

            XmlNode NouGenInfo = NewReportSource.CreateElement("GeneralInformation");
            // The GeneralInformation and Reporting children start empty; GetVariables reads their
            // InnerText directly, so each element must exist even when blank.
            NouGenInfo.AppendChild(NewReportSource.CreateElement("SystemName"));
            NouGenInfo.AppendChild(NewReportSource.CreateElement("PlantName"));
            NouGenInfo.AppendChild(NewReportSource.CreateElement("County"));
            NouGenInfo.AppendChild(NewReportSource.CreateElement("IDNumber"));
            // The element names PlantIDNUmber and FluoriceType are spelled the same way in
            // GetVariables and ConvertReport; changing one spelling without the others makes those
            // lookups return null.
            NouGenInfo.AppendChild(NewReportSource.CreateElement("PlantIDNUmber"));
            NouGenInfo.AppendChild(NewReportSource.CreateElement("PermitNumber"));
            NouGenInfo.AppendChild(NewReportSource.CreateElement("RegionalOffice"));
            NouData.AppendChild(NouGenInfo);
            
            XmlNode RepInfo = NewReportSource.CreateElement("Reporting");
            RepInfo.AppendChild(NewReportSource.CreateElement("PrintName"));
            RepInfo.AppendChild(NewReportSource.CreateElement("Title"));
            RepInfo.AppendChild(NewReportSource.CreateElement("CertClass"));
            RepInfo.AppendChild(NewReportSource.CreateElement("AreaCode"));
            RepInfo.AppendChild(NewReportSource.CreateElement("PhoneExchange"));
            RepInfo.AppendChild(NewReportSource.CreateElement("PhoneNumber"));
            RepInfo.AppendChild(NewReportSource.CreateElement("FluoriceType"));
            RepInfo.AppendChild(NewReportSource.CreateElement("ChlorineType"));
            NouData.AppendChild(RepInfo);
            
            // Sections holds four settings per column (facility, location, parameter, decimal
            // places), giving 6 x 4 = 24 child elements named C1.FacName through C6.Decimal.
            XmlNode NouSections = NewReportSource.CreateElement("Sections");
            
            for (int Section = 1; Section <= 6; Section++)
            {
                NouSections.AppendChild(NewReportSource.CreateElement(string.Format("C{0}.FacName", Section)));
                NouSections.AppendChild(NewReportSource.CreateElement(string.Format("C{0}.LocName", Section)));
                NouSections.AppendChild(NewReportSource.CreateElement(string.Format("C{0}.ParName", Section)));
                NouSections.AppendChild(NewReportSource.CreateElement(string.Format("C{0}.Decimal", Section)));
            }

            NouData.AppendChild(NouSections);
            
            // Comments gets one element per month, named by the Months enum, each holding one
            // R{day}.Comment slot per day.
            XmlNode Comments = NewReportSource.CreateElement("Comments");

            for (int Month = 1; Month <= 12; Month++)
            {
                // The current year is used only to learn month lengths, yet the element names
                // carry no year, so the same slots serve every year.
                DateTime Month1 = new DateTime(DateTime.Today.Year, Month, 1);
                NouGenProp = NewReportSource.CreateElement(((Months)Month1.Month).ToString());

                int Days = ZendeLia.DateTimeEx.LengthOfMonth(Month1);
                // With this increment February always gets 29 slots: 28 becomes 29, and a
                // leap-year result of 29 is left as is.
                if (Month == 2 && Days == 28) Days++; // february add one more day

                for (int Day = 1; Day <= Days; Day++)
                {
                    // Day numbers are 1-based, so January gets R1.Comment through R31.Comment and
                    // GetFields can read R{Position}.Comment with the day number directly.
                    NouGenProp.AppendChild(NewReportSource.CreateElement(string.Format("R{0}.Comment", Day)));
                }

                Comments.AppendChild(NouGenProp);
            }

            NouData.AppendChild(Comments);

            NewByOp.AppendChild(NouData);

            NewReportSource.AppendChild(NewByOp);
            return NewReportSource;
        }

        /// <summary>
        /// Opens the layout designer on the template, fed with sample variables and fields for the
        /// current month. It does nothing when no settings document is loaded, and reports an error
        /// when the template file is absent.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource == null) return;

            // The template is looked for in an "lst" folder beside the running executable, using
            // the file name GetTemplate returns.
            string TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

            if (File.Exists(TemplatePath))
            {
                try
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;

                    // Variables cover the first of the current month through today, so the
                    // designer shows real header values and monthly statistics.
                    ZendeLia.LLDataItemCollection LLVars = GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                    AddVariablesToLL(LLVars, LL);
                    // Position 0 yields a single placeholder row and does not touch tda, so
                    // GenerateFieldData is not needed before designing.
                    AddFieldsToLL(GetFields(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                    // The designer call blocks until the user closes it; the wait cursor set above
                    // is reset only after it returns or throws.
                    LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, TemplatePath);

                    Cursor.Current = Cursors.Default;
                    Application.UseWaitCursor = false;
                }
                catch (Exception ex)
                {
                    // The cursor is restored first in the catch so an error dialog is not shown
                    // under a wait cursor.
                    Cursor.Current = Cursors.Default;
                    Application.UseWaitCursor = false;

                    // A user abort also triggers LlPrintAbort on the job before the error
                    // filtering below.
                    if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                    {
                        LL.Core.LlPrintAbort();
                    }

                    // User aborts, license violations and EntryPointNotFoundException are
                    // swallowed silently; any other exception is shown with the template path,
                    // after backslashes are turned into forward slashes.
                    if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception || ex is combit.ListLabel20.LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                        { ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, TemplatePath.Replace('\\', '/')), ex); }
                }
                finally
                {
                    // Whether the design succeeded or failed, the side files with these four
                    // extensions next to the template are removed. File.Delete does not throw when
                    // a file is absent.
                    File.Delete(Path.ChangeExtension(TemplatePath, ".~lst"));
                    File.Delete(Path.ChangeExtension(TemplatePath, ".lsp"));
                    File.Delete(Path.ChangeExtension(TemplatePath, ".lsv"));
                    File.Delete(Path.ChangeExtension(TemplatePath, ".ll"));
                }
            }
            else
            {
                // The missing-template case is both written to the error log with a timestamp and
                // shown to the user.
                ZendeLia.ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, TemplatePath));
                ZendeLia.ErrorHandler.Show(string.Format("Cannot find the template file: {0}", TemplatePath), "Cannot Print Report", null);
            }
        }

        /// <summary>
        /// Builds the print map for one month: the template path, the header variables, then one
        /// field row per calendar day. With no settings document loaded the returned map is empty
        /// apart from its name.
        /// </summary>
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.ReportMap Map = new ZendeLia.ReportMap(base.ReportName);

            if (ReportSource != null)
            {
                // A default (unset) ReportDate means the current month; any other date is moved to
                // the first of its month. For example, 17 March becomes 1 March.
                ReportDate = ReportDate == default(DateTime) ? ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today) : ZendeLia.DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {

                    // The same "lst" folder rule as DesignReport is used so printing and designing
                    // share one template file.
                    string TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(TemplatePath);

                    // Add variables to map
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // This must run before the row loop because GetFields reads the per-day values
                    // from tda, which this call fills for ReportDate's month.
                    GenerateFieldData(ReportDate);

                    // A 30-day month adds exactly 30 rows, with Position taking the values 1 to
                    // 30.
                    for (int Day = 1; Day <= ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); Day++)
                    {
                        Map.AddFieldsRow(GetFields(ReportDate, Day));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is only logged, and the map built up to that point is still
                    // returned, so a failure part-way can yield a map with fewer rows.
                    ZendeLia.ErrorHandler.WriteError(string.Format("Error in rptGeorgia_GroundWater::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return Map;
        }

        /// <summary>
        /// Builds the header variables: the two dates, the general and reporting text, and five
        /// monthly statistics per column. Every node read here must exist in the settings document,
        /// because InnerText is taken from each SelectSingleNode result without a null check.
        /// </summary>
        public override ZendeLia.LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.LLDataItemCollection Coll = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);

            // The date string is cut to its first 8 characters, which drops the time part of the
            // YYYYMMDDHHMM form and leaves YYYYMMDD.
            Coll.Add(new ZendeLia.LLDataItem("ReportDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), (combit.ListLabel20.LlFieldType)67108871)); // YYYYMMDD
            Coll.Add(new ZendeLia.LLDataItem("PrintDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), (combit.ListLabel20.LlFieldType)67108871)); // YYYYMMDD
            Coll.Add(new ZendeLia.LLDataItem("SystemName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemName").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("PlantName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantName").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("County", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("IDNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/IDNumber").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("PlantIDNUmber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantIDNUmber").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("PermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("RegionalOffice", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/RegionalOffice").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("PrintName", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PrintName").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("Title", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Title").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("CertClass", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CertClass").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("AreaCode", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("PhoneExchange", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PhoneExchange").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("PhoneNumber", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PhoneNumber").InnerText));
            // The variable is named FluorideType while the XML node it reads is FluoriceType;
            // templates see only the variable name.
            Coll.Add(new ZendeLia.LLDataItem("FluorideType", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FluoriceType").InnerText));
            Coll.Add(new ZendeLia.LLDataItem("ChlorineType", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChlorineType").InnerText));

            // Columns are handled independently, so one column with an invalid selection does not
            // affect the statistics of the others.
            for (int i = 1; i <= 6; i++)
            {
                string NodeName = string.Format("CyvaRix/Data/Sections/C{0}.FacName", i);
                string FacName = ReportSource.SelectSingleNode(NodeName).InnerText;
                NodeName = string.Format("CyvaRix/Data/Sections/C{0}.LocName", i);
                string LocName = ReportSource.SelectSingleNode(NodeName).InnerText;
                NodeName = string.Format("CyvaRix/Data/Sections/C{0}.ParName", i);
                string ParName = ReportSource.SelectSingleNode(NodeName).InnerText;

                // Only a valid facility/location/parameter triple gets computed statistics;
                // otherwise the else branch emits empty values and a count of "0".
                if (ZendeLia.dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    // The factor stays 1.0, leaving values unchanged, unless the parameter is
                    // listed in FlowParNames.
                    double Conversion = 1.0;
                    // Flow parameters are scaled by their FlowParNames factor times one million.
                    // For example, a factor of 1.0 and a monthly sum of 0.25 gives 0.25 x
                    // 1,000,000 = 250,000.
                    if (ZendeLia.userVars.FlowParNames.ContainsKey(ParName))
                    {
                        Conversion = ZendeLia.userVars.FlowParNames[ParName];
                        Conversion *= 1000000.0; // convert to Gallons
                    }

                    NodeName = string.Format("CyvaRix/Data/Sections/C{0}.Decimal", i);

                    // int.TryParse leaves iResult at 0 when the Decimal text is empty or not a
                    // number, so such columns print with no decimals.
                    int iResult;
                    int.TryParse(ReportSource.SelectSingleNode(NodeName).InnerText, out iResult);

                    // Variables - Avg
                    ZendeLia.TypedData Avg = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
                    // The command argument passed to GetFormula is "1" for parameters IsFecal
                    // accepts and "0" for all others; the other statistics always pass "0".
                    string Command = "0";
                    if (ZendeLia.dataParameter.IsFecal(ParName)) Command = "1";
                    // When GetFormula returns an empty formula the statistic keeps its Blank
                    // initial value instead of being evaluated.
                    string Formula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula, "Average", FacName, string.Empty, string.Empty, Command, "0", string.Empty, string.Empty);
                    if (!string.IsNullOrEmpty(Formula))
                    {
                        Avg = ZendeLia.dataFormula.GetValue(Formula, new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                    }

                    //Variables - Cnt
                    ZendeLia.TypedData Cnt = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
                    // The count uses a fixed formula rather than a GetFormula lookup, so it is
                    // always evaluated for a valid column.
                    Cnt = ZendeLia.dataFormula.GetValue("m_count(lp(~,~),0)", new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);

                    //Variables - Max
                    ZendeLia.TypedData Max = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
                    Formula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula, "Maximum", FacName, string.Empty, string.Empty, "0", "0", string.Empty, string.Empty);
                    if (!string.IsNullOrEmpty(Formula))
                    {
                        Max = ZendeLia.dataFormula.GetValue(Formula, new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                    }

                    //Variables - Min
                    ZendeLia.TypedData Min = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
                    Formula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula, "Minimum", FacName, string.Empty, string.Empty, "0", "0", string.Empty, string.Empty);
                    if (!string.IsNullOrEmpty(Formula))
                    {
                        Min = ZendeLia.dataFormula.GetValue(Formula, new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                    }

                    //Variables - Sum
                    ZendeLia.TypedData Sum = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
                    Formula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula, "Sum", FacName, string.Empty, string.Empty, "0", "0", string.Empty, string.Empty);
                    if (!string.IsNullOrEmpty(Formula))
                    {
                        Sum = ZendeLia.dataFormula.GetValue(Formula, new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                    }

                    // Count is left out of the conversion because it is a number of readings, not
                    // a flow amount.
                    if (Conversion != 1.0)
                    {
                        Avg = new ZendeLia.TypedData(Avg.Value * Conversion);
                        Max = new ZendeLia.TypedData(Max.Value * Conversion);
                        Min = new ZendeLia.TypedData(Min.Value * Conversion);
                        Sum = new ZendeLia.TypedData(Sum.Value * Conversion);
                    }

                    // Every statistic except the count uses the column's configured decimal
                    // places; the count is always a whole number.
                    Avg.DecimalPlaces = iResult;
                    Cnt.DecimalPlaces = 0;
                    Max.DecimalPlaces = iResult;
                    Min.DecimalPlaces = iResult;
                    Sum.DecimalPlaces = iResult;

                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Avg", i), Avg.ToString()));
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Cnt", i), Cnt.ToString()));
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Max", i), Max.ToString()));
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Min", i), Min.ToString()));
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Sum", i), Sum.ToString()));
                }
                else
                {
                    // Templates always receive all five C{n} names, even for unused columns, so
                    // references to them resolve.
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Cnt", i), "0"));
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Max", i), string.Empty));
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Min", i), string.Empty));
                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Sum", i), string.Empty));
                }
            }

            return Coll;
        }

        /// <summary>
        /// Returns one field row. Position 0 gives a placeholder row for designing, and Position 1
        /// or more gives the values for that day of ReportDate's month. A positive Position must be
        /// a valid day of that month and GenerateFieldData must already have filled tda.
        /// </summary>
        public override ZendeLia.LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            ZendeLia.LLDataItemCollection Coll = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Fields);

            // The placeholder row shows 0.0 per column at its configured decimals, so the designer
            // sees the number format.
            if (Position == 0)
            {
                // variables to create an empty row
                for (int i = 1; i <= 6; i++)
                {
                    ZendeLia.TypedData td = new ZendeLia.TypedData(0.0);
                    string NodeName = string.Format("CyvaRix/Data/Sections/C{0}.Decimal", i);

                    int iResult;
                    int.TryParse(ReportSource.SelectSingleNode(NodeName).InnerText, out iResult);
                    // The decimal setting is applied only when it is not negative; an unparsable
                    // value gives 0.
                    if (iResult >= 0) td.DecimalPlaces = iResult;

                    Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), td.ToString()));
                }
                // The placeholder Remarks value is the literal text "Comments" so the field is
                // visible in the designer.
                Coll.Add(new ZendeLia.LLDataItem("Remarks", "Comments"));
            }
            else
            {
                // Building this date throws when Position is past the month's length, so callers
                // must keep Position within 1 to LengthOfMonth, as GetReportMap does.
                DateTime Report = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 6; i++)
                {
                    string NodeName = string.Format("CyvaRix/Data/Sections/C{0}.FacName", i);
                    string FacName = ReportSource.SelectSingleNode(NodeName).InnerText;
                    NodeName = string.Format("CyvaRix/Data/Sections/C{0}.LocName", i);
                    string LocName = ReportSource.SelectSingleNode(NodeName).InnerText;
                    NodeName = string.Format("CyvaRix/Data/Sections/C{0}.ParName", i);
                    string ParName = ReportSource.SelectSingleNode(NodeName).InnerText;

                    if (ZendeLia.dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        // The day's value is the first entry in the column's array whose source
                        // date falls on this day number; for hourly columns there is at most one
                        // such entry, the daily average stored by GenerateFieldData.
                        ZendeLia.TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            // The same flow conversion as GetVariables is applied here, so daily
                            // values and monthly statistics share one unit.
                            double Conversion = 1.0;
                            if (ZendeLia.userVars.FlowParNames.ContainsKey(ParName))
                            {
                                Conversion = ZendeLia.userVars.FlowParNames[ParName];
                                Conversion *= 1000000.0; // convert to Gallons
                            }

                            int iResult;
                            // This read goes through SelectNodeTextOrReportError rather than a
                            // bare SelectSingleNode; a parse failure again means 0 decimal places.
                            if (!int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ReportSource, string.Format("CyvaRix/Data/Sections/C{0}.Decimal", i)), out iResult)) { iResult = 0; }

                            // The value is multiplied even when the factor is 1.0, and the result
                            // is a new TypedData that receives this column's decimal places.
                            td = new ZendeLia.TypedData(td.Value * Conversion);
                            td.DecimalPlaces = iResult;

                            // A blank result prints as an empty cell rather than as a formatted
                            // zero.
                            Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), td.IsBlank() ? string.Empty : td.ToString()));
                        }
                        else
                        {
                            Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                        }
                    }
                    else
                    {
                        Coll.Add(new ZendeLia.LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                    }
                }

                // The month element is found by the Months enum name of ReportDate's month and the
                // day slot by Position; for 5 March this reads Comments/March/R5.Comment.
                string Comment = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Comments/{0}/R{1}.Comment", (Months)ReportDate.Month, Position)).InnerText;
                Coll.Add(new ZendeLia.LLDataItem("Remarks", Comment));
            }

            return Coll;
        }

        /// <summary>
        /// Loads the month's data for each of the six columns into tda, keeping one value per day.
        /// Hourly columns are reduced to daily averages; all other columns are loaded at daily
        /// range as they are.
        /// </summary>
        private void GenerateFieldData(DateTime ReportDate)
        {
            for (int i = 1; i <= 6; i++)
            {
                string NodeName = string.Format("CyvaRix/Data/Sections/C{0}.FacName", i);
                string FacName = ReportSource.SelectSingleNode(NodeName).InnerText;
                NodeName = string.Format("CyvaRix/Data/Sections/C{0}.LocName", i);
                string LocName = ReportSource.SelectSingleNode(NodeName).InnerText;
                NodeName = string.Format("CyvaRix/Data/Sections/C{0}.ParName", i);
                string ParName = ReportSource.SelectSingleNode(NodeName).InnerText;

                // IsHourlyLP decides which path a column takes. An invalid or empty selection
                // still reaches the daily branch and gets its own array, so tda is refilled for
                // every column on each call.
                if (ZendeLia.dataLP.IsHourlyLP(FacName, LocName, ParName))
                {
                    ZendeLia.dataFormula.Context c1 = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default);
                    // PriorTo is set to the day after the month's last day, which bounds the data
                    // to the end of ReportDate's month; for March that is 1 April.
                    c1.PriorTo = ZendeLia.DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    ZendeLia.TypedDataArray TD = new ZendeLia.TypedDataArray(ZendeLia.dataData.Range.Hourly, c1);
                    
                    // create TypedData array of daily averages
                    this.tda[i - 1] = new ZendeLia.TypedDataArray();
                    // Days without any hourly reading add no entry, so GetFields finds nothing for
                    // them and prints an empty cell.
                    for (int Day = 1; Day <= ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); Day++)
                    {
                        // Readings are grouped by the day of the date DateHourly gives them, not
                        // by their raw timestamp.
                        if (TD.Any(x => ZendeLia.DateTimeEx.DateHourly(x.Source.DateTime).Day == Day))
                        {
                            ZendeLia.TypedDataArray tdaDay = new ZendeLia.TypedDataArray();
                            tdaDay.AddRange(TD.Where(x => ZendeLia.DateTimeEx.DateHourly(x.Source.DateTime).Day == Day));
                            // For example, 24 hourly readings on day 5 become a single entry
                            // holding their average.
                            ZendeLia.TypedData tdDay = new ZendeLia.TypedData(tdaDay.Avg());
                            // The daily entry is dated from the first reading in that day's group,
                            // which is what GetFields matches on by day number.
                            tdDay.Source.DateTime = ZendeLia.DateTimeEx.DateHourly(tdaDay[0].Source.DateTime);
                            this.tda[i - 1].Add(tdDay);
                        }
                    }
                }
                else
                {
                    // Daily columns use the same month bound but store the daily range unchanged,
                    // one entry per stored reading.
                    ZendeLia.dataFormula.Context c2 = new ZendeLia.dataFormula.Context(FacName, LocName, ParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default);
                    c2.PriorTo = ZendeLia.DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    this.tda[i - 1] = new ZendeLia.TypedDataArray(ZendeLia.dataData.Range.Daily, c2);
                }
            }
        }

        /// <summary>
        /// Copies settings from an old record set into the current settings document, record name
        /// by record name. A value is written only when both the target node and the old record
        /// exist, so missing records leave the defaults from GetNewReportSource. The return value
        /// is always true.
        /// </summary>
        public override bool ConvertReport(string FacName, ZendeLia.RptSrcRecColl OldReportSource)
        {
            bool isSuccess = true;

            XmlNode node;

            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null)
            {
                XmlNode subnode;

                subnode = node.SelectSingleNode("LessThanType");
                // Each old record name maps to one fixed node; for instance the old _LTType value
                // replaces LessThanType.
                if (subnode != null && OldReportSource.ContainsName("_LTType"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                subnode = node.SelectSingleNode("PageSizePercent");
                if (subnode != null && OldReportSource.ContainsName("tPercent"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                subnode = node.SelectSingleNode("PageXOffset");
                if (subnode != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                subnode = node.SelectSingleNode("PageYOffset");
                if (subnode != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            // General information fields map one to one from old names such as tSystemName and
            // tPermitNum.
            node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                XmlNode subnode;

                subnode = node.SelectSingleNode("SystemName");
                if (subnode != null && OldReportSource.ContainsName("tSystemName"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tSystemName").Value;
                }

                subnode = node.SelectSingleNode("PlantName");
                if (subnode != null && OldReportSource.ContainsName("tPlantName"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tPlantName").Value;
                }

                subnode = node.SelectSingleNode("County");
                if (subnode != null && OldReportSource.ContainsName("tCounty"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tCounty").Value;
                }

                subnode = node.SelectSingleNode("IDNumber");
                if (subnode != null && OldReportSource.ContainsName("tIDNum"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tIDNum").Value;
                }

                // The old tPlantID record is written into the PlantIDNUmber node, spelled as
                // GetNewReportSource created it.
                subnode = node.SelectSingleNode("PlantIDNUmber");
                if (subnode != null && OldReportSource.ContainsName("tPlantID"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                }

                subnode = node.SelectSingleNode("PermitNumber");
                if (subnode != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }

                subnode = node.SelectSingleNode("RegionalOffice");
                if (subnode != null && OldReportSource.ContainsName("tRegionOffice"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tRegionOffice").Value;
                }
            }

            node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (node != null)
            {
                XmlNode subnode;

                subnode = node.SelectSingleNode("PrintName");
                if (subnode != null && OldReportSource.ContainsName("tPrintName"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tPrintName").Value;
                }

                subnode = node.SelectSingleNode("Title");
                if (subnode != null && OldReportSource.ContainsName("tTitle"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tTitle").Value;
                }

                subnode = node.SelectSingleNode("CertClass");
                if (subnode != null && OldReportSource.ContainsName("tCertClass"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tCertClass").Value;
                }

                subnode = node.SelectSingleNode("AreaCode");
                if (subnode != null && OldReportSource.ContainsName("tPhArea"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tPhArea").Value;
                }

                subnode = node.SelectSingleNode("PhoneExchange");
                if (subnode != null && OldReportSource.ContainsName("tPhExch"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tPhExch").Value;
                }

                subnode = node.SelectSingleNode("PhoneNumber");
                if (subnode != null && OldReportSource.ContainsName("tPhone"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }

                // The old fluoride and chlorine type records go into FluoriceType and
                // ChlorineType, which GetVariables later reads.
                subnode = node.SelectSingleNode("FluoriceType");
                if (subnode != null && OldReportSource.ContainsName("tTypeFl"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tTypeFl").Value;
                }

                subnode = node.SelectSingleNode("ChlorineType");
                if (subnode != null && OldReportSource.ContainsName("tTypeCl"))
                {
                    subnode.InnerText = OldReportSource.GetRecByName("tTypeCl").Value;
                }
            }

            // Each column's facility, location, parameter and decimal setting is rebuilt from old
            // _C{n} records and the FacName argument.
            node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (node != null)
            {
                for (int Section = 1; Section <= 6; Section++)
                {
                    // Sections map to columns as 1→1, 2→2, 3→4, 4→5, 5→6 and 6→3. This visits
                    // every column 1 to 6 exactly once, and each pass reads old records and writes
                    // nodes with the same column number.
                    int col = Section;
                    switch (Section)
                    {
                        case 3:
                        case 4:
                        case 5:
                            col = Section + 1;
                            break;
                        case 6:
                            col = 3;
                            break;
                    }

                    string OldLocName = "";
                    string OldParName = "";

                    // A missing old location or parameter record leaves the matching string empty,
                    // which stops the fuller FLP forms below from being built.
                    string keyName = string.Format("_C{0}.Location", col);
                    if (OldReportSource.ContainsName(keyName))
                    {
                        OldLocName = OldReportSource.GetRecByName(keyName).Value;
                    }
                    keyName = string.Format("_C{0}.Parameter", col);
                    if (OldReportSource.ContainsName(keyName))
                    {
                        OldParName = OldReportSource.GetRecByName(keyName).Value;
                    }

                    // How much of the selection is kept depends on ListType: Facility keeps only
                    // the facility, Location keeps facility and location, and any other type needs
                    // all three parts. When the required parts are missing the FLP keeps its
                    // parameterless default.
                    ZendeLia.FLP flp = new ZendeLia.FLP();
                    switch (ListType)
                    {
                        case ZendeLia.ReportListType.Facility: // only apply FacName
                            if (!string.IsNullOrEmpty(FacName))
                            {
                                flp = new ZendeLia.FLP(FacName, "", "");
                            }
                            break;
                        case ZendeLia.ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(OldLocName))
                            {
                                flp = new ZendeLia.FLP(FacName, OldLocName, "");
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(OldLocName) && !string.IsNullOrEmpty(OldParName))
                            {
                                flp = new ZendeLia.FLP(FacName, OldLocName, OldParName);
                            }
                            break;
                    }

                    XmlNode subnode;
                    // The three name nodes are overwritten from the FLP for every column whose
                    // node exists, even when no old records were found.
                    subnode = node.SelectSingleNode(string.Format("C{0}.FacName", col));
                    if (subnode != null)
                    {
                        subnode.InnerText = flp.FacName;
                    }

                    subnode = node.SelectSingleNode(string.Format("C{0}.LocName", col));
                    if (subnode != null)
                    {
                        subnode.InnerText = flp.LocName;
                    }

                    subnode = node.SelectSingleNode(string.Format("C{0}.ParName", col));
                    if (subnode != null)
                    {
                        subnode.InnerText = flp.ParName;
                    }

                    // The decimal node changes only when an old _C{n}.Format record exists: an
                    // empty record sets "0", and otherwise the record text is filtered through
                    // RemoveAllExcept with the ten digit characters.
                    subnode = node.SelectSingleNode(string.Format("C{0}.Decimal", col));
                    keyName = string.Format("_C{0}.Format", col);
                    if (subnode != null && OldReportSource.ContainsName(keyName))
                    {
                        string old = OldReportSource.GetRecByName(keyName).Value;
                        if (!string.IsNullOrEmpty(old))
                        {
                            subnode.InnerText = ZendeLia.StringEx.RemoveAllExcept(old, "0123456789".ToCharArray());
                        }
                        else
                        {
                            subnode.InnerText = "0";
                        }
                    }
                }
            }

            // Get the comments
            DateTime LastMonth1 = DateTime.Now.AddMonths(-1);
            // Old remarks are placed into the month before the current one. The month's element
            // must exist, because its child lookup below runs without a null check.
            node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Comments/{0}", (Months)LastMonth1.Month));
            int Days = ZendeLia.DateTimeEx.LengthOfMonth(LastMonth1);

            // Uses the same February rule as GetNewReportSource, so all 29 February slots are
            // visited.
            if (LastMonth1.Month == 2 && Days == 28) Days++; // february add one more day

            for (int Day = 1; Day <= Days; Day++)
            {
                XmlNode subnode = node.SelectSingleNode(string.Format("R{0}.Comment", Day));
                // Old remark keys are zero-based and two-digit: day 1 reads _Remarks00 and day 31
                // reads _Remarks30.
                string keyName = string.Format("_Remarks{0:D2}", Day - 1);
                if (subnode != null && OldReportSource.ContainsName(keyName))
                { subnode.InnerText = OldReportSource.GetRecByName(keyName).Value; }
            }

            return isSuccess;
        }

        /// <summary>
        /// Returns a single verification form, built from the print map and this report's ID.
        /// </summary>
        public override List<Form> GetVerifyForms(ZendeLia.ReportMap Map)
        {
            return new List<Form>
            {
                new frmVerifyComments(Map, base.ReportID)
            };
        }
        #endregion

        /// <summary>
        /// Starting at 1 makes each value match DateTime.Month, so a cast yields names such as
        /// "March". Those names are used as the Comments element names, so renaming a member breaks
        /// existing documents.
        /// </summary>
        public enum Months : int
        {
            January = 1,
            February,
            March,
            April,
            May,
            June,
            July,
            August,
            September,
            October,
            November,
            December
        }

    }
}
