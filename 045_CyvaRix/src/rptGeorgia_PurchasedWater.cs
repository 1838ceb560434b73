/*
 * Produces a monthly report for a purchased-water system. It builds the report's XML settings
 * document, supplies its setup dialogs, navigation regions and tooltips, and fills List & Label
 * variables and one field row per day of the month. For printing, GetReportMap normalises the
 * dates, adds the header variables, and then calls GenerateFieldData. That method loads the
 * month's values for the single configured facility/location/parameter into the shared tda field.
 * GetFields then reads tda once for each day, so GenerateFieldData must run before any GetFields
 * call with a day number. DesignReport opens the designer on the template using position 0 sample
 * fields, which need no data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;
using dataFormula = ZendeLia.dataFormula;
using SharedResources = ZendeLia.SharedResources;

namespace CyvaRix
{
    /// <summary>
    /// Report plugin built on baseReport. All settings live in the inherited ReportSource XML
    /// document, whose layout is created by GetNewReportSource; the other members read that
    /// document by fixed XPath.
    /// </summary>
    public class rptGeorgia_PurchasedWater : baseReport
    {
        // ************************************************************************
        #region Declarations

        public enum Months { January = 1, February, March, April, May, June, July, August, September, October, November, December }

        /// <summary>
        /// Holds the report month's daily values. It starts empty and is replaced by each
        /// GenerateFieldData call, so a GetFields call that comes before one finds no match and
        /// leaves every cell blank.
        /// </summary>
        private TypedDataArray tda = new TypedDataArray();

        #endregion
        // ************************************************************************
        #region Constructors

        public rptGeorgia_PurchasedWater() : base() { }
        /// <summary>
        /// Passes InitListLabel through to baseReport, which decides whether the List &amp; Label
        /// instance is set up.
        /// </summary>
        public rptGeorgia_PurchasedWater(bool InitListLabel) : base(InitListLabel) { }

        #endregion
        // ************************************************************************
        #region Report Specific Overrides

        public override string ReportState { get { return "GA"; } }
        /// <summary>
        /// Also written into the new report source as the ReportType text and shown in the designer
        /// window title.
        /// </summary>
        public override string ReportDesc { get { return "Georgia Purchased Water"; } }
        public override string ReportGroup { get { return "";} }
        /// <summary>
        /// Written into the Properties/Editor node of each new report source.
        /// </summary>
        public override string ReportEditor { get { return "rptGeorgia_PurchasedWater.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Georgia_PurchasedWater; } }
        /// <summary>
        /// Written into the Properties/ReleaseNumber node of each new report source.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }
        /// <summary>
        /// Matches the single form returned by GetVerifyForms.
        /// </summary>
        public override int VerifyFormsCount { get { return 1; } }

        /// <summary>
        /// Only one column dialog, frmColumn1, is offered, which matches the single C1 section
        /// created in GetNewReportSource.
        /// </summary>
        public override List<object>        GetSetupDialogs()
        {
            return new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmReporting(),
                new frmColumn1()             
            };
        }
        
        /// <summary>
        /// Regions are keyed by the same dialog names that GetToolTip switches on. Every rectangle
        /// is moved right by Shift pixels while its y values stay unchanged. For example,
        /// frmColumn1's corners (36,151) and (87,379) become (86,151) and (137,379).
        /// </summary>
        public override Dictionary<string, Rectangle[]>     GetNavigationRegions()
        {
            // Horizontal offset added to both x coordinates of every region below.
            int Shift = 50;
            Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();
            Regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(9 + Shift, 14), new Point(288 + Shift, 118)) });

            Regions.Add("frmReporting", new Rectangle[]     { RectangleFromPoints(new Point(158 + Shift, 300), new Point(278 + Shift, 383)) });
            Regions.Add("frmColumn1", new Rectangle[]       { RectangleFromPoints(new Point(36 + Shift, 151), new Point(87 + Shift, 379)) });
            // This rectangle spans nearly the whole navigation image, so it overlaps all of the
            // other regions.
            Regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + Shift, 1), new Point(299 + Shift, 399)) });

            return Regions;
        }
        
        /// <summary>
        /// Builds the tooltip text for a navigation page. The first line is a readable title, and a
        /// page name the switch does not know is returned as is. Column pages also get a second
        /// line naming the configured data point, or "[blank]".
        /// </summary>
        public override string              GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string tt = PageName;
            // Stays 0 for non-column pages, which skips the data-point lookup below.
            int columnNum = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    tt = "General Properties";
                    break;

                case "frmGeneralInformation":
                    tt = "General Information";
                    break;

                case "frmReporting":
                    tt = "Reporting";
                    break;

                // Each column case sets columnNum to its column number, which picks the C{n}.*
                // nodes read below.
                case "frmColumn1":
                    tt = "Raw Water Treated (Gallons)";
                    columnNum = 1;
                    break;

                // GetNewReportSource creates only the C1 nodes, so for columns 2 to 6 the lookup
                // below finds nothing and "[blank]" is appended.
                case "frmColumn2":
                    tt = "Treated Water Pumped to Dist. System (Gallons)";
                    columnNum = 2;
                    break;

                case "frmColumn3":
                    tt = "Amount of Flouride Used (lb or gal)";
                    columnNum = 3;
                    break;

                case "frmColumn4":
                    tt = "Chlorine Free Available (mg/l)";
                    columnNum = 4;
                    break;

                case "frmColumn5":
                    tt = "Fluoride (mg/l)";
                    columnNum = 5;
                    break;

                case "frmColumn6":
                    tt = "pH Value (S.U.)";
                    columnNum = 6;
                    break;
            }

            // No second line is added when there is no document or when the page is not a column
            // page.
            if (ReportSource != null && columnNum > 0)
            {
                XmlNode SectionsNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (SectionsNode != null)
                {
                    // With columnNum 1 this selects "C1.FacName" directly under Sections; the same
                    // pattern gives the LocName and ParName nodes.
                    XmlNode FacNode = SectionsNode.SelectSingleNode(string.Format("C{0}.FacName", columnNum));
                    XmlNode LocNode = SectionsNode.SelectSingleNode(string.Format("C{0}.LocName", columnNum));
                    XmlNode ParNode = SectionsNode.SelectSingleNode(string.Format("C{0}.ParName", columnNum));

                    // All three nodes must exist; if any one is missing the tooltip shows
                    // "[blank]".
                    if (FacNode != null && LocNode != null && ParNode != null)
                    {
                        FLP flp = new FLP(FacNode.InnerText, LocNode.InnerText, ParNode.InnerText);
                        string lp = flp.ToString();
                        // The three texts may be present but produce only whitespace through FLP,
                        // which also counts as blank.
                        if (!string.IsNullOrWhiteSpace(lp))
                        {
                            tt += "\n" + lp;
                        }
                        else
                        {
                            tt += "\n[blank]";
                        }
                    }
                    else
                    {
                        tt += "\n[blank]";
                    }
                }
                else
                {
                    tt += "\n[blank]";
                }
            }

            return tt;
        }

        /// <summary>
        /// Creates the empty settings document for a new report. It holds Properties (type,
        /// release, editor, template file) and Data. Data contains GeneralProperties with defaults,
        /// empty GeneralInformation and Reporting fields, the C1 section nodes, and a comment slot
        /// for every possible day of every month. GetVariables and GetFields read these exact
        /// paths.
        /// </summary>
        public override XmlDocument         GetNewReportSource()
        {
            XmlDocument ReportSource = new XmlDocument();
            XmlNode rootNode = ReportSource.CreateElement("CyvaRix");

            XmlNode propertiesSection = ReportSource.CreateElement("Properties");

            XmlNode subNode = ReportSource.CreateElement("ReportType");
            subNode.InnerText = ReportDesc;
            propertiesSection.AppendChild(subNode);

            subNode = ReportSource.CreateElement("ReleaseNumber");
            subNode.InnerText = ReleaseNum.ToString();
            propertiesSection.AppendChild(subNode);

            subNode = ReportSource.CreateElement("Editor");
            subNode.InnerText = ReportEditor;
            propertiesSection.AppendChild(subNode);

            subNode = ReportSource.CreateElement("Template");
            subNode.InnerText = "rptGeorgia_PurchasedWater.lst";
            propertiesSection.AppendChild(subNode);

            rootNode.AppendChild(propertiesSection);

            XmlNode dataSection = ReportSource.CreateElement("Data");

            subNode = ReportSource.CreateElement("GeneralProperties");

            XmlNode subNode2 = ReportSource.CreateElement("LessThanType");
            // Stored as the literal hex text shown; nothing in this class reads it back.
            subNode2.InnerText = "0x0FFF0F3F";
            subNode.AppendChild(subNode2);

            subNode2 = ReportSource.CreateElement("PageSizePercent");
            subNode2.InnerText = "100";
            subNode.AppendChild(subNode2);

            subNode2 = ReportSource.CreateElement("PageXOffset");
            subNode2.InnerText = "0";
            subNode.AppendChild(subNode2);

            subNode2 = ReportSource.CreateElement("PageYOffset");
            subNode2.InnerText = "0";
            subNode.AppendChild(subNode2);

            dataSection.AppendChild(subNode);

            subNode = ReportSource.CreateElement("GeneralInformation");
            subNode.AppendChild(ReportSource.CreateElement("SystemName"));
            subNode.AppendChild(ReportSource.CreateElement("WSID"));
            subNode.AppendChild(ReportSource.CreateElement("County"));
            subNode.AppendChild(ReportSource.CreateElement("PWSource1Name"));
            subNode.AppendChild(ReportSource.CreateElement("PWSource2Name"));
            subNode.AppendChild(ReportSource.CreateElement("PWSource3Name"));
            subNode.AppendChild(ReportSource.CreateElement("PWSource4Name"));
            subNode.AppendChild(ReportSource.CreateElement("Source1WSID"));
            subNode.AppendChild(ReportSource.CreateElement("Source2WSID"));
            subNode.AppendChild(ReportSource.CreateElement("Source3WSID"));
            subNode.AppendChild(ReportSource.CreateElement("Source4WSID"));
            subNode.AppendChild(ReportSource.CreateElement("RegionalOffice"));

            dataSection.AppendChild(subNode);

            subNode = ReportSource.CreateElement("Reporting");
            subNode.AppendChild(ReportSource.CreateElement("PrintName"));
            subNode.AppendChild(ReportSource.CreateElement("Title"));
            subNode.AppendChild(ReportSource.CreateElement("CertClass"));
            subNode.AppendChild(ReportSource.CreateElement("AreaCode"));
            subNode.AppendChild(ReportSource.CreateElement("PhoneExchange"));
            subNode.AppendChild(ReportSource.CreateElement("PhoneNumber"));

            dataSection.AppendChild(subNode);

            subNode = ReportSource.CreateElement("Sections");
            // A single column section: its facility, location, parameter and decimal-places nodes
            // are the ones read by GetFields and GenerateFieldData.
            subNode.AppendChild(ReportSource.CreateElement("C1.FacName"));
            subNode.AppendChild(ReportSource.CreateElement("C1.LocName"));
            subNode.AppendChild(ReportSource.CreateElement("C1.ParName"));
            subNode.AppendChild(ReportSource.CreateElement("C1.Decimal"));
            dataSection.AppendChild(subNode);

            subNode = ReportSource.CreateElement("Comments");
            // Builds twelve month elements, each holding one R{n}.Comment child per day.
            for (int i = 1; i <= 12; i++)
            {
                // The current year is used only to build a date for month i; the element name
                // comes from casting the month to Months.
                DateTime temp = new DateTime(DateTime.Today.Year, i, 1);
                subNode2 = ReportSource.CreateElement(string.Format("{0}", (rptGeorgia_PurchasedWater.Months)temp.Month));
                int days = temp.LengthOfMonth();
                // Gives February a 29th slot even when the current year is not a leap year.
                // GetFields looks up R{Position}.Comment for every day of the report month, so in
                // a leap-year February it needs R29.Comment to exist.
                if (i == 2 && days == 28) { days++; }
                for (int j = 1; j <= days; j++)
                {
                    subNode2.AppendChild(ReportSource.CreateElement(string.Format("R{0}.Comment", j)));
                }
                subNode.AppendChild(subNode2);
            }
            dataSection.AppendChild(subNode);

            rootNode.AppendChild(dataSection);
            ReportSource.AppendChild(rootNode);

            return ReportSource;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the report's template. The current month's
        /// variables and a position 0 sample row are registered first so the designer knows every
        /// name. Nothing happens without a report source, and a missing template is logged and
        /// reported to the user.
        /// </summary>
        public override void                DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template file is expected in an "lst" folder next to the executable.
                string Template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(Template))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer needs values only to learn the variable names and types, so
                        // the current month up to today serves as a sample.
                        LLDataItemCollection varColl = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(varColl, LL);

                        // Position 0 makes GetFields return format-only sample values, so no data
                        // has to be loaded through GenerateFieldData first.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List,  Template);

                        // The wait cursor is reset both here and in the catch block, so it is
                        // cleared on success and on failure alike.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also aborts the List & Label print job. Aborts, license
                        // errors and missing entry points are not shown as errors, while any other
                        // exception is shown with the template path.
                        if (ex is LL_User_Aborted_Exception) { LL.Core.LlPrintAbort(); }
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        {
                            // Backslashes in the template path are turned into forward slashes
                            // before the path goes into the message.
                            ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Print, Template.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Always removes the designer's side files with the same base name as the
                        // template. File.Delete does not throw when a file is absent.
                        File.Delete(Path.ChangeExtension(Template, ".~lst"));
                        File.Delete(Path.ChangeExtension(Template, ".lsp"));
                        File.Delete(Path.ChangeExtension(Template, ".lsv"));
                        File.Delete(Path.ChangeExtension(Template, ".ll"));
                    }
                }
                else
                {
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, Template));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", Template), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the print map for one month. An unset ReportDate means the current month and an
        /// unset PrintDate means today. For example, any date inside a 30-day month becomes that
        /// month's first day and gives rows 1 to 30. Any exception is logged and the partly filled
        /// map is still returned.
        /// </summary>
        public override ReportMap           GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap Map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // Moving to the first of the month keeps day-by-day building independent of the
                // day that was passed in.
                ReportDate = (ReportDate == default(DateTime)) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    string Template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(Template);

                    Map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Must come before the row loop, because GetFields reads the tda this call
                    // fills.
                    GenerateFieldData(ReportDate);
                    for (int i = 1; i <= ReportDate.LengthOfMonth(); i++)
                    {
                        Map.AddFieldsRow(GetFields(ReportDate, i));
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Error in rptGeorgia_PurchasedWater::GetReportMap() - " + ex.ToString());
                }
            }
            return Map;
        }

        /// <summary>
        /// Maps the GeneralInformation and Reporting nodes to List &amp; Label variables of the
        /// same names. If a node is missing, SelectSingleNode returns null and reading InnerText
        /// throws; GetReportMap and DesignReport catch that.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection Variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Keeping the first 8 characters of the yyyyMMddHHmm text leaves yyyyMMdd, the form
            // that Date_yyyymmdd expects.
            Variables.Add(new LLDataItem("ReportDate", ReportDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));
            Variables.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));

            Variables.Add(new LLDataItem("SystemName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemName").InnerText));
            Variables.Add(new LLDataItem("WSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/WSID").InnerText));
            Variables.Add(new LLDataItem("County", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
            Variables.Add(new LLDataItem("PWSource1Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSource1Name").InnerText));
            Variables.Add(new LLDataItem("PWSource2Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSource2Name").InnerText));
            Variables.Add(new LLDataItem("PWSource3Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSource3Name").InnerText));
            Variables.Add(new LLDataItem("PWSource4Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSource4Name").InnerText));
            Variables.Add(new LLDataItem("Source1WSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Source1WSID").InnerText));
            Variables.Add(new LLDataItem("Source2WSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Source2WSID").InnerText));
            Variables.Add(new LLDataItem("Source3WSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Source3WSID").InnerText));
            Variables.Add(new LLDataItem("Source4WSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Source4WSID").InnerText));
            Variables.Add(new LLDataItem("RegionalOffice", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/RegionalOffice").InnerText));

            Variables.Add(new LLDataItem("PrintName", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PrintName").InnerText));
            Variables.Add(new LLDataItem("Title", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Title").InnerText));
            Variables.Add(new LLDataItem("CertClass", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CertClass").InnerText));
            Variables.Add(new LLDataItem("AreaCode", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
            Variables.Add(new LLDataItem("PhoneExchange", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PhoneExchange").InnerText));
            Variables.Add(new LLDataItem("PhoneNumber", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PhoneNumber").InnerText));

            return Variables;
        }

        /// <summary>
        /// Position 0 returns a format-only sample row for the designer. Any other Position is a
        /// day of ReportDate's month and returns that day's C1.Daily value and Remarks comment.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == 0)
            {
                TypedData temp = new TypedData(0.0);
                string dec = "CyvaRix/Data/Sections/C1.Decimal";
                // If parsing fails, TryParse leaves 0, and a negative value keeps the sample's own
                // decimal places.
                var decResult = 0;
                int.TryParse(ReportSource.SelectSingleNode(dec).InnerText, out decResult);
                if (decResult >= 0) { temp.DecimalPlaces = decResult; }
                Fields.Add(new LLDataItem("C1.Daily", temp.ToString()));
                Fields.Add(new LLDataItem("Remarks", "Comments"));
            }
            else
            {
                // Position must be a valid day of ReportDate's month; the DateTime constructor
                // throws if it is not, for example 31 in a 30-day month.
                DateTime day = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                
                string fac, loc, par;

                // Each of the six passes reads the C1 nodes and adds one C1.Daily item, which is
                // empty when the data point is not valid or no value exists for the day.
                for (int i = 1; i <= 6; i++)
                {
                    string node = "CyvaRix/Data/Sections/C1.FacName";
                    fac = ReportSource.SelectSingleNode(node).InnerText;
                    node = "CyvaRix/Data/Sections/C1.LocName";
                    loc = ReportSource.SelectSingleNode(node).InnerText;
                    node = "CyvaRix/Data/Sections/C1.ParName";
                    par = ReportSource.SelectSingleNode(node).InnerText;
                    if (dataLP.IsValidLP(fac, loc, par))
                    {
                        // Matches on the day of the month only. This relies on tda holding just
                        // the report month, which GenerateFieldData ensures. If several entries
                        // share the day, the first one wins.
                        TypedData result = tda.FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (result != null)
                        {
                            // Get conversion factor 
                            double factor = 1.0;
                            // Parameters found in userVars.FlowParNames are scaled by their stored
                            // factor times one million; all others keep 1.0. For example, a stored
                            // 0.25 with factor 1 prints as 250000.
                            if (userVars.FlowParNames.ContainsKey(par))
                            {
                                factor = userVars.FlowParNames[par];
                                factor = factor * 1000000;
                            }

                            int decPlace; 
                            // Decimal text that is missing or not numeric falls back to 0 places.
                            // Unlike the position 0 branch, a parsed negative value is used as is.
                            if (!int.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Sections/C1.Decimal"), out decPlace))
                            {
                                decPlace = 0;
                            }

                            result = new TypedData(result.Value * factor) { DecimalPlaces = decPlace };
                            // A value that TypedData reports as blank prints as an empty cell
                            // rather than formatted text.
                            Fields.Add(new LLDataItem("C1.Daily", (result.IsBlank()) ? string.Empty : result.ToString()));
                        }
                        else
                        {
                            Fields.Add(new LLDataItem("C1.Daily", string.Empty));
                        }
                    }
                    else
                    {
                        Fields.Add(new LLDataItem("C1.Daily", string.Empty));
                    }
                }

                // Looks up the comment slot for this month and day, for example
                // Comments/March/R5.Comment. If the slot is missing, InnerText throws on null.
                string comment = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Comments/{0}/R{1}.Comment", (rptGeorgia_PurchasedWater.Months)ReportDate.Month, Position)).InnerText;
                Fields.Add(new LLDataItem("Remarks", comment));
            }

            return Fields;
        }

        /// <summary>
        /// Fills tda with one value per day for the configured C1 data point over ReportDate's
        /// month. Hourly data points are averaged into daily values; other data points are loaded
        /// at daily range directly.
        /// </summary>
        private void                        GenerateFieldData(DateTime ReportDate)
        {
            string node = "CyvaRix/Data/Sections/C1.FacName";
            string fac = ReportSource.SelectSingleNode(node).InnerText;
            node = "CyvaRix/Data/Sections/C1.LocName";
            string loc = ReportSource.SelectSingleNode(node).InnerText;
            node = "CyvaRix/Data/Sections/C1.ParName";
            string par = ReportSource.SelectSingleNode(node).InnerText;

            // get data
            if (dataLP.IsHourlyLP(fac, loc, par)) // hourly
            {
                // OR-ing Default with itself leaves Default.
                TypedData.GenericMethod method = TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default;
                var where = new dataFormula.Context(fac, loc, par, ReportDate, method);
                where.PriorTo = ReportDate.LastOfMonth().AddDays(1);
                TypedDataArray dailyList = new TypedDataArray(dataData.Range.MonthHourly, where, false, false); 
                // Replaces the old array so values from an earlier report month cannot be matched
                // by GetFields.
                tda = new TypedDataArray();

                // Days with no hourly readings get no entry, so GetFields leaves those days blank.
                for (int day = 1; day <= ReportDate.LengthOfMonth(); day++)
                {
                    if (dailyList.Any(x => x.Source.DateTime.DateHourly().Day == day))
                    {
                        var tempList = new TypedDataArray();
                        tempList.AddRange(dailyList.Where(x => x.Source.DateTime.DateHourly().Day == day));
                        // The day's hourly readings are averaged into one value. Its timestamp is
                        // taken from the first reading's DateHourly() date, so GetFields can match
                        // it by day.
                        TypedData td = new TypedData(tempList.Avg());
                        td.Source.DateTime = tempList[0].Source.DateTime.DateHourly();
                        tda.Add(td);
                    }
                }
            }
            else // daily
            {
                TypedData.GenericMethod method = TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default;
                var where = new dataFormula.Context(fac, loc, par, ReportDate, method);
                where.PriorTo = ReportDate.LastOfMonth().AddDays(1);
                // Daily data is used as loaded, and GetFields matches it by the day of each
                // entry's own timestamp.
                tda = new TypedDataArray(dataData.Range.Daily, where, false, false);
            }
        }

        /// <summary>
        /// No conversion is performed; the method reports success for any input.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            return true;
        }

        /// <summary>
        /// A single comments check form, built on the print map and this report's ID.
        /// </summary>
        public override List<Form>          GetVerifyForms(ReportMap Map)
        {
            return new List<Form>
            {
                new frmVerifyComments(Map, ReportID)
            };
        }

        #endregion
        // ************************************************************************
    }
}
