/*
 * Builds a list-style nutrient loading report: for every configured section it totals monthly and
 * year-to-date nitrogen and phosphorus loads, multiplies them by factors stored in the report's
 * XML, and flags the totals against six row limits. GetNewReportSource creates the XML skeleton,
 * CreateNewFLPNode produces one Section holding twelve empty month entries for the current year,
 * and ConvertReport fills both from an older record collection. GetVariables reads that XML and
 * turns it into List & Label variables. Sections with an empty FacilityID use the month values
 * stored in the section, while the others compute loads from stored daily data through
 * GetMonthLoadingTotal. GetReportMap and DesignReport hand those variables to printing and to the
 * designer, and GetVerifyForms adds a loading entry form only when such a stored-value section
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Report plug-in derived from baseReport; the only state its methods share is
    /// base.ReportSource, an XmlDocument whose elements all sit under CyvaRix/Data and are located
    /// by fixed XPath strings, so element names here must match GetNewReportSource and
    /// CreateNewFLPNode exactly.
    /// </summary>
    public class rptVirginia_NutrientExchAgg : baseReport
    {
        /// <summary>
        /// English month names in calendar order, so index j stands for month j+1. They serve as
        /// element names under each Year/_yyyy node and are compared with the invariant-culture
        /// month name in GetVariables, so their spelling must match both CreateNewFLPNode's
        /// elements and that culture's names.
        /// </summary>
        private static string[] Months = new string[]
        {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"
        };

        /// <summary>
        /// Two-letter state code under which this report is grouped.
        /// </summary>
        public override string ReportState => "VA";

        public override string ReportDesc => "Virginia Nutrient Exch Agg";

        public override string ReportGroup => "";

        /// <summary>
        /// Editor assembly name; GetNewReportSource also writes it into Properties/Editor.
        /// </summary>
        public override string ReportEditor => "rptVirginia_NutrientExchAgg.dll";

        /// <summary>
        /// Enum value identifying this report among the wastewater report types.
        /// </summary>
        public override object ReportType => ReportTypeWastewater.Virginia_NutrientExchAgg;

        /// <summary>
        /// Release number written into Properties/ReleaseNumber of every new report source.
        /// </summary>
        public override int ReleaseNum => 2500;

        public override bool IsCustom => false;

        /// <summary>
        /// Marks the report as list-style; DesignReport opens the template as an LlProject.List to
        /// match.
        /// </summary>
        public override bool IsListStyle => true;

        /// <summary>
        /// Pixel size of the navigation image; the rectangles from GetNavigationRegions are laid
        /// out on this surface.
        /// </summary>
        public override Size NavImageSize => new Size(400, 300);

        public override byte[] GuidanceResource => Properties.Resources.Guidance;

        public override Image NavImageResource => Properties.Resources.NavImage;

        /// <summary>
        /// Declares the report's list type as FLP, matching the facility, location and parameter
        /// names each Section stores.
        /// </summary>
        public override ReportListType ListType => ReportListType.FLP;

        public override bool RequiresVerifyRefresh => true;

        /// <summary>
        /// GetVerifyForms returns either one or two forms, so two is the largest list it can
        /// produce.
        /// </summary>
        public override int VerifyFormsCount => 2;

        public rptVirginia_NutrientExchAgg()
        {
        }

        /// <summary>
        /// Passes InitListLabel straight through to baseReport, which decides whether the List
        /// &amp; Label instance is set up.
        /// </summary>
        public rptVirginia_NutrientExchAgg(bool InitListLabel)
                    : base(InitListLabel)
        {
        }

        /// <summary>
        /// Five setup dialogs; their class names double as the page keys used by
        /// GetNavigationRegions and GetToolTip, so renaming one dialog means changing all three
        /// places.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>
        {
        new frmGeneralProperties(),
        new frmGeneralInformation(),
        new frmReporting(),
        new frmRowHeaders(),
        new frmParameterSetup()
        };
        }

        /// <summary>
        /// Maps each setup dialog name to its clickable rectangles on the navigation image.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every y coordinate is shifted down by this offset; for example
            // frmGeneralInformation's region runs from (12, 81) to (384, 117). The
            // frmGeneralProperties region spans almost the whole image and therefore overlaps the
            // others.
            int offset = 50;
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>
        {
        { "frmGeneralInformation", new Rectangle[1] { RectangleFromPoints(new Point(12, 31 + offset), new Point(384, 67 + offset)) } },
        {
        "frmReporting",
                   new Rectangle[2]
        {
            RectangleFromPoints(new Point(12, 223 + offset), new Point(385, 237 + offset)),
            RectangleFromPoints(new Point(160, 237 + offset), new Point(337, 290 + offset))
        }
            },
        {
        "frmRowHeaders",
                   new Rectangle[1] { RectangleFromPoints(new Point(12, 88 + offset), new Point(78, 189 + offset)) }
            },
        {
        "frmParameterSetup",
                   new Rectangle[1] { RectangleFromPoints(new Point(143, 88 + offset), new Point(179, 189 + offset)) }
            },
        {
        "frmGeneralProperties",
                   new Rectangle[1] { RectangleFromPoints(new Point(1, 1 + offset), new Point(397, 297 + offset)) }
            }
    };
            return regions;
        }

        /// <summary>
        /// Returns a readable caption for a setup page; any page name not listed comes back
        /// unchanged as its own tooltip. The document and mouse position are not consulted.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string toolTip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    toolTip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    toolTip = "General Information";
                    break;
                case "frmReporting":
                    toolTip = "Reporting and Comments";
                    break;
                case "frmRowHeaders":
                    toolTip = "F:L:P Header and Limit Values";
                    break;
                case "frmParameterSetup":
                    toolTip = "Facility, Nitrogen FLP, and Phosphorus FLP Definitions";
                    break;
            }

            return toolTip;
        }

        /// <summary>
        /// Creates the empty report document: Properties identifies type, release, editor and
        /// template, while Data holds GeneralProperties, GeneralInformation, Reporting, six Row
        /// nodes and an empty Sections list that GetVariables later reads by fixed paths.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode newChild = xmlDocument.CreateElement("CyvaRix");
            XmlNode xmlNode = xmlDocument.CreateElement("Properties");
            XmlNode xmlNode2 = xmlDocument.CreateElement("ReportType");
            xmlNode2.InnerText = ReportDesc;
            xmlNode.AppendChild(xmlNode2);
            xmlNode2 = xmlDocument.CreateElement("ReleaseNumber");
            xmlNode2.InnerText = ReleaseNum.ToString();
            xmlNode.AppendChild(xmlNode2);
            xmlNode2 = xmlDocument.CreateElement("Editor");
            xmlNode2.InnerText = ReportEditor;
            xmlNode.AppendChild(xmlNode2);
            xmlNode2 = xmlDocument.CreateElement("Template");
            // Template file name; DesignReport and GetReportMap look for the template under the
            // lst folder beside the executable.
            xmlNode2.InnerText = "rptVirginia_NutrientExchAgg.lst";
            xmlNode.AppendChild(xmlNode2);
            newChild.AppendChild(xmlNode);
            XmlNode xmlNode3 = xmlDocument.CreateElement("Data");
            XmlNode xmlNode4 = xmlDocument.CreateElement("GeneralProperties");
            XmlNode newChild2 = xmlDocument.CreateElement("LessThanType");
            // Stored as text and read back in GetMonthLoadingTotal through
            // ReportHelpers.GetGenericMethod to choose how stored daily values are treated.
            newChild2.InnerText = "0x0FFF0F3F";
            xmlNode4.AppendChild(newChild2);
            newChild2 = xmlDocument.CreateElement("PageSizePercent");
            newChild2.InnerText = "100";
            xmlNode4.AppendChild(newChild2);
            newChild2 = xmlDocument.CreateElement("PageXOffset");
            newChild2.InnerText = "0";
            xmlNode4.AppendChild(newChild2);
            newChild2 = xmlDocument.CreateElement("PageYOffset");
            newChild2.InnerText = "0";
            xmlNode4.AppendChild(newChild2);
            // Both factors start empty. An empty string fails double.TryParse in GetVariables,
            // which leaves the factor at 0 rather than NaN, so loads then come out as 0 until a
            // numeric factor is entered.
            newChild2 = xmlDocument.CreateElement("NitrogenFactor");
            newChild2.InnerText = "";
            xmlNode4.AppendChild(newChild2);
            newChild2 = xmlDocument.CreateElement("PhosphorusFactor");
            newChild2.InnerText = "";
            xmlNode4.AppendChild(newChild2);
            xmlNode3.AppendChild(xmlNode4);
            xmlNode4 = xmlDocument.CreateElement("GeneralInformation");
            // General information fields start empty; GetVariables reads each by path, so all
            // seven elements must exist.
            xmlNode4.AppendChild(xmlDocument.CreateElement("Name"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("PermitNumber"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("Address"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("DischargeNumber"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("PermitDate"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("Location"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("RegionalOffice"));
            xmlNode3.AppendChild(xmlNode4);
            xmlNode4 = xmlDocument.CreateElement("Reporting");
            // Reporting fields read by GetVariables for signature and remark variables; Comment
            // feeds the Remark variable.
            xmlNode4.AppendChild(xmlDocument.CreateElement("Comment"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("CertificateNumber"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("AreaCode"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("Telephone"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("OperatorName"));
            xmlNode4.AppendChild(xmlDocument.CreateElement("OfficerName"));
            xmlNode3.AppendChild(xmlNode4);
            // Creates Row1 through Row6, each with an empty Header and a Limit of "NL". "NL" does
            // not parse as a number, so the matching Ex flag is printed empty until a numeric
            // limit is entered.
            for (int i = 1; i <= 6; i++)
            {
                xmlNode4 = xmlDocument.CreateElement(string.Format("Row{0}", i));
                xmlNode4.AppendChild(xmlDocument.CreateElement("Header"));
                newChild2 = xmlDocument.CreateElement("Limit");
                newChild2.InnerText = "NL";
                xmlNode4.AppendChild(newChild2);
                xmlNode3.AppendChild(xmlNode4);
            }
            // Sections starts empty; section nodes from CreateNewFLPNode are appended here by the
            // caller.
            xmlNode3.AppendChild(xmlDocument.CreateElement("Sections"));
            newChild.AppendChild(xmlNode3);
            xmlDocument.AppendChild(newChild);
            return xmlDocument;
        }

        /// <summary>
        /// Builds, but does not attach, one Section node for the given FLP; the caller appends it
        /// under Sections. Returns null when there is no report source, no FLP, or when any step
        /// throws.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode xmlNode = null;
            if (base.ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    string facName = FLPToCreate.FacName;
                    // A missing facility name is replaced with baseReport.EmptyFac for the
                    // displayed FacName; FacilityDir below is still called with the raw FLP name.
                    if (string.IsNullOrEmpty(facName))
                    {
                        facName = baseReport.EmptyFac;
                    }

                    // Whatever text this produces decides later which branch GetVariables takes
                    // for the section: an empty FacilityID means month values stored in the
                    // section are used, anything else means loads are computed from stored daily
                    // data.
                    string facilityId = dataFacility.FacilityDir(FLPToCreate.FacName, null, null);

                    XmlElement section = base.ReportSource.CreateElement("Section");
                    XmlElement xmlElement = null;
                    xmlElement = base.ReportSource.CreateElement("FacName");
                    xmlElement.InnerText = facName;
                    _ = section.AppendChild(xmlElement);
                    xmlElement = base.ReportSource.CreateElement("FacilityID");
                    xmlElement.InnerText = facilityId;
                    _ = section.AppendChild(xmlElement);
                    // Nitrogen and phosphorus facility, location and parameter names start empty;
                    // ConvertReport or the setup dialogs fill them in.
                    _ = section.AppendChild(base.ReportSource.CreateElement("NFacName"));
                    _ = section.AppendChild(base.ReportSource.CreateElement("NLocName"));
                    _ = section.AppendChild(base.ReportSource.CreateElement("NParName"));
                    _ = section.AppendChild(base.ReportSource.CreateElement("PFacName"));
                    _ = section.AppendChild(base.ReportSource.CreateElement("PLocName"));
                    _ = section.AppendChild(base.ReportSource.CreateElement("PParName"));
                    // QL flags start at "0" (off). GetVariables turns any nonzero integer into on,
                    // and then reads the QL value beside it.
                    xmlElement = base.ReportSource.CreateElement("IsQLNitrogen");
                    xmlElement.InnerText = "0";
                    _ = section.AppendChild(xmlElement);
                    _ = section.AppendChild(base.ReportSource.CreateElement("QLNitrogenValue"));
                    xmlElement = base.ReportSource.CreateElement("IsQLPhosphorus");
                    xmlElement.InnerText = "0";
                    _ = section.AppendChild(xmlElement);
                    _ = section.AppendChild(base.ReportSource.CreateElement("QLPhosphorusValue"));

                    // Year is the container; its child carries the year because GetVariables looks
                    // up Year/_yyyy for the report's year.
                    xmlElement = base.ReportSource.CreateElement("Year");
                    // An XML element name cannot begin with a digit, so the year is prefixed with
                    // an underscore, giving "_" followed by the four-digit year, the same key
                    // GetVariables builds. Only the current year is created here.
                    XmlElement yearNode = base.ReportSource.CreateElement("_" + DateTime.Now.Year);

                    // Each of the twelve months gets empty Nitrogen and Phosphorus children.
                    // GetVariables selects Month/Nitrogen and Month/Phosphorus for every month up
                    // to the report month, so a month left out here would have no node to read.
                    XmlElement monthNode = base.ReportSource.CreateElement("January");
                    XmlElement valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("February");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("March");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("April");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("May");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("June");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("July");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("August");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("September");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("October");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("November");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);
                    monthNode = base.ReportSource.CreateElement("December");
                    valueNode = base.ReportSource.CreateElement("Nitrogen");
                    _ = monthNode.AppendChild(valueNode);
                    valueNode = base.ReportSource.CreateElement("Phosphorus");
                    _ = monthNode.AppendChild(valueNode);
                    _ = yearNode.AppendChild(monthNode);

                    // Year goes into the section only after all twelve months are attached to the
                    // year node.
                    _ = xmlElement.AppendChild(yearNode);
                    _ = section.AppendChild(xmlElement);

                    // Only reached when every step above succeeded; the catch below discards any
                    // partially built node.
                    xmlNode = section;
                }
                catch
                {
                    xmlNode = null;
                }
            }

            return xmlNode;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on this report's template, first registering current
        /// variables so fields can be placed with sample values; does nothing when there is no
        /// report source.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (base.ReportSource != null)
            {
                // The template is expected in an lst folder next to the executable, under the name
                // returned by GetTemplate().
                string templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(templatePath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Sample variables span from the first of the current month to today, so
                        // the designer shows the running month's loads.
                        LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(variables, LL);
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, templatePath);
                        // The wait cursor is reset on both the success path and the error path,
                        // because the designer call may throw.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort is passed on to List & Label so it can end the aborted job.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }

                        // User aborts, license violations and a missing native entry point end
                        // silently; any other error is shown with the template path written using
                        // forward slashes.
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templatePath.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Working files that List & Label may leave beside the template are
                        // removed whether the designer succeeded or failed; File.Delete does not
                        // throw when a file is absent.
                        File.Delete(Path.ChangeExtension(templatePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(templatePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both written to the error log with a timestamp and
                    // shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templatePath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", templatePath), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Builds the print map: template path plus variables for the report month. Errors are
        /// logged and the map is still returned, possibly without its path or variables.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap reportMap = new ReportMap(ReportName);
            if (base.ReportSource != null)
            {
                // A default date means "this month"; any other date is moved back to the first of
                // its month, so a mid-month date reports its whole month.
                ReportDate = ((!(ReportDate == default(DateTime))) ? DateTimeEx.FirstOfMonth(ReportDate) : DateTimeEx.FirstOfMonth(DateTime.Today));
                // With no print date given, today is used.
                PrintDate = ((PrintDate == default(DateTime)) ? DateTime.Today : PrintDate);
                try
                {
                    string tEMPLATE_LST_PATH = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    reportMap.SetLSTPath(tEMPLATE_LST_PATH);
                    reportMap.AddVariables(GetVariables(ReportDate, PrintDate));
                }
                catch (Exception ex)
                {
                    // Failures are logged only, so a caller receives a map that may lack variables
                    // rather than an exception.
                    ErrorHandler.WriteError(string.Format("Error in rptVirginia_NutrientExchAgg::GetReportMap() - {0}", ex));
                }
            }

            return reportMap;
        }

        /// <summary>
        /// Shows the loading entry form modally on the current report source; the source is
        /// replaced and saved only when the user confirms with OK and the form reports changes.
        /// </summary>
        private void getLoadingData(DateTime ReportDate)
        {
            using (frmLoadingEntry loadingEntry = new frmLoadingEntry())
            {
                loadingEntry.ReportSource = base.ReportSource;
                loadingEntry.ReportDate = ReportDate;
                if (loadingEntry.ShowDialog() == DialogResult.OK && loadingEntry.HasChanges)
                {
                    base.ReportSource = loadingEntry.ReportSource;
                    SaveReportSource();
                }
            }
        }

        /// <summary>
        /// Produces every List &amp; Label variable for one report month: header fields, row
        /// headers and limits, monthly and year-to-date loads, exceedance flags and reporting
        /// fields. Loads are summed across all sections, each contribution being a nitrogen or
        /// phosphorus amount times the matching factor.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Invariant culture gives English month names, so this text matches entries of Months
            // exactly and picks out the report month in the loops below.
            string monthName = ReportDate.ToString("MMMM", CultureInfo.InvariantCulture);
            // Matches the "_" plus year element name created by CreateNewFLPNode.
            string yearKey = "_" + ReportDate.Year;
            // NaN means "nothing contributed yet": the first contribution assigns, later ones add.
            // If no section contributes, the total stays NaN and that value is what the matching
            // variable carries.
            double monthLoadN = double.NaN;
            double monthLoadP = double.NaN;
            double ytdLoadN = double.NaN;
            double ytdLoadP = double.NaN;
            // A missing or non-numeric factor leaves the out value at 0, so contributions then add
            // 0 instead of being skipped.
            _ = double.TryParse(base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NitrogenFactor").InnerText, out var nitrogenFactor);
            _ = double.TryParse(base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PhosphorusFactor").InnerText, out var phosphorusFactor);
            // XPath positions are 1-based, hence i starts at 1 and runs up to the section count.
            for (int i = 1; i <= base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count; i++)
            {
                XmlNode xmlNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + i + "]");
                if (xmlNode == null)
                {
                    continue;
                }

                string facId = string.Empty;
                XmlNode xmlNode2 = xmlNode.SelectSingleNode("FacilityID");
                if (xmlNode2 != null)
                {
                    facId = xmlNode2.InnerText;
                }

                // Sections without a FacilityID hold their monthly amounts directly in
                // Year/_yyyy/Month nodes.
                if (string.IsNullOrEmpty(facId))
                {
                    XmlNode xmlNode3 = xmlNode.SelectSingleNode("Year/" + yearKey);
                    // A section with no entry for the report's year contributes nothing.
                    if (xmlNode3 == null)
                    {
                        continue;
                    }

                    // Walks January up to the report month; for a report month of March, j takes
                    // 0, 1 and 2. Every visited month adds to year-to-date, and only the report
                    // month adds to the month total.
                    for (int j = 0; j < ReportDate.Month; j++)
                    {
                        XmlNode xmlNode4 = xmlNode3.SelectSingleNode(Months[j] + "/Nitrogen");
                        XmlNode xmlNode5 = xmlNode3.SelectSingleNode(Months[j] + "/Phosphorus");
                        // Only whole-number text counts; an empty value or text such as "12.5"
                        // fails int.TryParse and that month is skipped.
                        if (int.TryParse(xmlNode4.InnerText, out var nitrogenValue) && !double.IsNaN(nitrogenFactor))
                        {
                            if (string.Compare(monthName, Months[j]) == 0)
                            {
                                if (double.IsNaN(monthLoadN))
                                {
                                    monthLoadN = nitrogenValue * nitrogenFactor;
                                }
                                else
                                {
                                    monthLoadN += nitrogenValue * nitrogenFactor;
                                }
                            }

                            if (double.IsNaN(ytdLoadN))
                            {
                                ytdLoadN = nitrogenValue * nitrogenFactor;
                            }
                            else
                            {
                                ytdLoadN += nitrogenValue * nitrogenFactor;
                            }
                        }

                        if (int.TryParse(xmlNode5.InnerText, out var phosphorusValue) && !double.IsNaN(phosphorusFactor))
                        {
                            if (string.Compare(monthName, Months[j]) == 0)
                            {
                                if (double.IsNaN(monthLoadP))
                                {
                                    // The monthly phosphorus contribution is rounded to a whole
                                    // number as it is added, while the year-to-date contribution
                                    // below is added unrounded; every total is rounded again after
                                    // the loop.
                                    monthLoadP = (int)Math.Round(phosphorusValue * phosphorusFactor, 0);
                                }
                                else
                                {
                                    monthLoadP += (int)Math.Round(phosphorusValue * phosphorusFactor, 0);
                                }
                            }

                            if (double.IsNaN(ytdLoadP))
                            {
                                ytdLoadP = phosphorusValue * phosphorusFactor;
                            }
                            else
                            {
                                ytdLoadP += phosphorusValue * phosphorusFactor;
                            }
                        }
                    }
                }
                else
                {
                    // Sections with a FacilityID compute each month's load from stored daily data
                    // using the nitrogen and phosphorus FLP names kept in the section.
                    DateTime startDate = new DateTime(ReportDate.Year, 1, 1);
                    string nFacName = xmlNode.SelectSingleNode("NFacName").InnerText;
                    string nLocName = xmlNode.SelectSingleNode("NLocName").InnerText;
                    string nParName = xmlNode.SelectSingleNode("NParName").InnerText;
                    string pFacName = xmlNode.SelectSingleNode("PFacName").InnerText;
                    string pLocName = xmlNode.SelectSingleNode("PLocName").InnerText;
                    string pParName = xmlNode.SelectSingleNode("PParName").InnerText;
                    int qlFlag = 0;
                    bool isQLNitrogen;
                    double qlNitrogenValue;
                    // A parseable flag turns QL handling on when nonzero; a QL value that fails to
                    // parse leaves 0. An unparseable flag turns QL off and leaves the value NaN.
                    if (int.TryParse(xmlNode.SelectSingleNode("IsQLNitrogen").InnerText, out qlFlag))
                    {
                        isQLNitrogen = qlFlag != 0;
                        double.TryParse(xmlNode.SelectSingleNode("QLNitrogenValue").InnerText, out qlNitrogenValue);
                    }
                    else
                    {
                        isQLNitrogen = false;
                        qlNitrogenValue = double.NaN;
                    }

                    bool isQLPhosphorus;
                    double qlPhosphorusValue;
                    if (int.TryParse(xmlNode.SelectSingleNode("IsQLPhosphorus").InnerText, out qlFlag))
                    {
                        isQLPhosphorus = qlFlag != 0;
                        double.TryParse(xmlNode.SelectSingleNode("QLPhosphorusValue").InnerText, out qlPhosphorusValue);
                    }
                    else
                    {
                        isQLPhosphorus = false;
                        qlPhosphorusValue = double.NaN;
                    }

                    // Same month range as the branch above: one loading total per month from
                    // January to the report month.
                    for (int k = 0; k < ReportDate.Month; k++)
                    {
                        // Each pass moves the start date to the first of month k+1, which
                        // GetMonthLoadingTotal expands to that whole month.
                        startDate = new DateTime(ReportDate.Year, k + 1, 1);
                        if (!double.IsNaN(nitrogenFactor))
                        {
                            TypedData nitrogenTotal = GetMonthLoadingTotal(startDate, nFacName, nLocName, nParName, isQLNitrogen, qlNitrogenValue);
                            // A Blank total means no usable data for that month and it adds
                            // nothing.
                            if (nitrogenTotal != TypedData.Blank)
                            {
                                if (string.Compare(monthName, Months[k]) == 0)
                                {
                                    if (double.IsNaN(monthLoadN))
                                    {
                                        monthLoadN = nitrogenTotal.Value * nitrogenFactor;
                                    }
                                    else
                                    {
                                        monthLoadN += nitrogenTotal.Value * nitrogenFactor;
                                    }
                                }

                                if (double.IsNaN(ytdLoadN))
                                {
                                    ytdLoadN = nitrogenTotal.Value * nitrogenFactor;
                                }
                                else
                                {
                                    ytdLoadN += nitrogenTotal.Value * nitrogenFactor;
                                }
                            }
                        }

                        // This continue must stay the last thing before the phosphorus work,
                        // because it skips the rest of the pass when the phosphorus factor is NaN.
                        if (double.IsNaN(phosphorusFactor))
                        {
                            continue;
                        }

                        TypedData phosphorusTotal = GetMonthLoadingTotal(startDate, pFacName, pLocName, pParName, isQLPhosphorus, qlPhosphorusValue);
                        if (phosphorusTotal != TypedData.Blank)
                        {
                            if (string.Compare(monthName, Months[k]) == 0)
                            {
                                if (double.IsNaN(monthLoadP))
                                {
                                    monthLoadP = phosphorusTotal.Value * phosphorusFactor;
                                }
                                else
                                {
                                    monthLoadP += phosphorusTotal.Value * phosphorusFactor;
                                }
                            }

                            if (double.IsNaN(ytdLoadP))
                            {
                                ytdLoadP = phosphorusTotal.Value * phosphorusFactor;
                            }
                            else
                            {
                                ytdLoadP += phosphorusTotal.Value * phosphorusFactor;
                            }
                        }
                    }
                }
            }

            // Final totals become whole numbers. Math.Round's default rounds halves to even, so
            // 1234.5 becomes 1234 and 1235.5 becomes 1236; NaN totals are left untouched.
            if (!double.IsNaN(monthLoadN))
            {
                monthLoadN = (int)Math.Round(monthLoadN, 0);
            }

            if (!double.IsNaN(monthLoadP))
            {
                monthLoadP = (int)Math.Round(monthLoadP, 0);
            }

            if (!double.IsNaN(ytdLoadN))
            {
                ytdLoadN = (int)Math.Round(ytdLoadN, 0);
            }

            if (!double.IsNaN(ytdLoadP))
            {
                ytdLoadP = (int)Math.Round(ytdLoadP, 0);
            }

            LLDataItemCollection lLDataItemCollection = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // ToYYYYMMDDHHMM gives year, month, day, hour and minute digits; the first eight
            // characters form the yyyymmdd text that LlFieldType.Date_Yyyymmdd expects.
            lLDataItemCollection.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_Yyyymmdd));
            lLDataItemCollection.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_Yyyymmdd));
            lLDataItemCollection.Add(new LLDataItem("Name", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name").InnerText));
            lLDataItemCollection.Add(new LLDataItem("PermitNum", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            lLDataItemCollection.Add(new LLDataItem("Address", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
            lLDataItemCollection.Add(new LLDataItem("DischargeNum", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DischargeNumber").InnerText));
            lLDataItemCollection.Add(new LLDataItem("PermitDate", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitDate").InnerText));
            lLDataItemCollection.Add(new LLDataItem("Location", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
            lLDataItemCollection.Add(new LLDataItem("RegionalOffice", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/RegionalOffice").InnerText));
            // Limits are read once as text: Row1 and Row4 apply to the monthly nitrogen and
            // phosphorus loads, and the other rows are compared with year-to-date loads as chosen
            // below.
            string limit1 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Row1/Limit").InnerText;
            string limit2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Row2/Limit").InnerText;
            string limit3 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Row3/Limit").InnerText;
            string limit4 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Row4/Limit").InnerText;
            string limit5 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Row5/Limit").InnerText;
            string limit6 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Row6/Limit").InnerText;
            lLDataItemCollection.Add(new LLDataItem("R1.Header", base.ReportSource.SelectSingleNode("CyvaRix/Data/Row1/Header").InnerText));
            lLDataItemCollection.Add(new LLDataItem("R1.Limit", limit1));
            lLDataItemCollection.Add(new LLDataItem("R2.Header", base.ReportSource.SelectSingleNode("CyvaRix/Data/Row2/Header").InnerText));
            lLDataItemCollection.Add(new LLDataItem("R2.Limit", limit2));
            lLDataItemCollection.Add(new LLDataItem("R3.Header", base.ReportSource.SelectSingleNode("CyvaRix/Data/Row3/Header").InnerText));
            lLDataItemCollection.Add(new LLDataItem("R3.Limit", limit3));
            lLDataItemCollection.Add(new LLDataItem("R4.Header", base.ReportSource.SelectSingleNode("CyvaRix/Data/Row4/Header").InnerText));
            lLDataItemCollection.Add(new LLDataItem("R4.Limit", limit4));
            lLDataItemCollection.Add(new LLDataItem("R5.Header", base.ReportSource.SelectSingleNode("CyvaRix/Data/Row5/Header").InnerText));
            lLDataItemCollection.Add(new LLDataItem("R5.Limit", limit5));
            lLDataItemCollection.Add(new LLDataItem("R6.Header", base.ReportSource.SelectSingleNode("CyvaRix/Data/Row6/Header").InnerText));
            lLDataItemCollection.Add(new LLDataItem("R6.Limit", limit6));
            lLDataItemCollection.Add(new LLDataItem("MonLoadN", monthLoadN.ToString()));
            lLDataItemCollection.Add(new LLDataItem("MonLoadP", monthLoadP.ToString()));
            // Ex flags are "1" when the load is above a numeric limit, "0" when it is not, and
            // empty when the limit text is not a number. A NaN load compares false, so it yields
            // "0"; for example a limit of 500 and MonLoadN 612 gives Ex1 "1".
            if (double.TryParse(limit1, out var limit))
            {
                if (monthLoadN > limit)
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex1", "1"));
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex1", "0"));
                }
            }
            else
            {
                lLDataItemCollection.Add(new LLDataItem("Ex1", ""));
            }

            if (double.TryParse(limit4, out limit))
            {
                if (monthLoadP > limit)
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex4", "1"));
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex4", "0"));
                }
            }
            else
            {
                lLDataItemCollection.Add(new LLDataItem("Ex4", ""));
            }

            // In December the year-to-date totals also serve as the annual totals, and rows 3 and
            // 6 are compared with them.
            if (ReportDate.Month == 12)
            {
                lLDataItemCollection.Add(new LLDataItem("ANNLoadN", ytdLoadN.ToString()));
                lLDataItemCollection.Add(new LLDataItem("ANNLoadP", ytdLoadP.ToString()));
                lLDataItemCollection.Add(new LLDataItem("YTDLoadN", ytdLoadN.ToString()));
                lLDataItemCollection.Add(new LLDataItem("YTDLoadP", ytdLoadP.ToString()));
                // In December, rows 2 and 5 only record "0" when their limit is numeric; no
                // comparison is made for them.
                if (double.TryParse(limit2, out limit))
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex2", "0"));
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex2", ""));
                }

                if (double.TryParse(limit5, out limit))
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex5", "0"));
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex5", ""));
                }

                if (double.TryParse(limit3, out limit))
                {
                    if (ytdLoadN > limit)
                    {
                        lLDataItemCollection.Add(new LLDataItem("Ex3", "1"));
                    }
                    else
                    {
                        lLDataItemCollection.Add(new LLDataItem("Ex3", "0"));
                    }
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex3", ""));
                }

                if (double.TryParse(limit6, out limit))
                {
                    if (ytdLoadP > limit)
                    {
                        lLDataItemCollection.Add(new LLDataItem("Ex6", "1"));
                    }
                    else
                    {
                        lLDataItemCollection.Add(new LLDataItem("Ex6", "0"));
                    }
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex6", ""));
                }
            }
            else
            {
                lLDataItemCollection.Add(new LLDataItem("ANNLoadN", ""));
                lLDataItemCollection.Add(new LLDataItem("ANNLoadP", ""));
                lLDataItemCollection.Add(new LLDataItem("YTDLoadN", ytdLoadN.ToString()));
                lLDataItemCollection.Add(new LLDataItem("YTDLoadP", ytdLoadP.ToString()));
                if (double.TryParse(limit3, out limit))
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex3", "0"));
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex3", ""));
                }

                if (double.TryParse(limit6, out limit))
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex6", "0"));
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex6", ""));
                }

                if (double.TryParse(limit2, out limit))
                {
                    if (ytdLoadN > limit)
                    {
                        lLDataItemCollection.Add(new LLDataItem("Ex2", "1"));
                    }
                    else
                    {
                        lLDataItemCollection.Add(new LLDataItem("Ex2", "0"));
                    }
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex2", ""));
                }

                if (double.TryParse(limit5, out limit))
                {
                    if (ytdLoadP > limit)
                    {
                        lLDataItemCollection.Add(new LLDataItem("Ex5", "1"));
                    }
                    else
                    {
                        lLDataItemCollection.Add(new LLDataItem("Ex5", "0"));
                    }
                }
                else
                {
                    lLDataItemCollection.Add(new LLDataItem("Ex5", ""));
                }
            }

            lLDataItemCollection.Add(new LLDataItem("CertificateNumber", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CertificateNumber").InnerText));
            lLDataItemCollection.Add(new LLDataItem("AreaCode", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
            lLDataItemCollection.Add(new LLDataItem("Telephone", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Telephone").InnerText));
            lLDataItemCollection.Add(new LLDataItem("OperatorName", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/OperatorName").InnerText));
            lLDataItemCollection.Add(new LLDataItem("OfficerName", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/OfficerName").InnerText));
            lLDataItemCollection.Add(new LLDataItem("Remark", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Comment").InnerText));
            // With no sections at all, the Sections variable is still reported as 1.
            int sectionCount = base.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            lLDataItemCollection.Add(new LLDataItem("Sections", (sectionCount == 0) ? "1" : sectionCount.ToString(), LlFieldType.Numeric));
            return lLDataItemCollection;
        }

        /// <summary>
        /// Returns one month's loading for an FLP: each day's value is combined with two per-day
        /// values from dataFormula and a fixed constant, rounded, and the daily average is
        /// multiplied by the number of daily entries in the location's flow data for that month.
        /// </summary>
        private TypedData GetMonthLoadingTotal(DateTime StartDate, string FacName, string LocName, string ParName, bool isQLParameter, double QLValue)
        {
            // Any day in the month is moved back to the first, so the whole month is covered.
            if (StartDate.Day != 1)
            {
                StartDate = new DateTime(StartDate.Year, StartDate.Month, 1);
            }

            // PriorTo is the first of the following month, so the range runs from the first day up
            // to, but not including, the next month.
            DateTime priorTo = StartDate.AddMonths(1);
            // QL parameters use the fixed generic method value; all others use the method derived
            // from GeneralProperties/LessThanType. The range is the whole calendar month, taken
            // day by day.
            TypedDataArray typedDataArray = new TypedDataArray(dataData.Range.Daily, new dataFormula.Context(FacName, LocName, ParName, StartDate, isQLParameter ? (TypedData.GenericMethod)16191 : ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText))
            {
                DataRangeType = dataFormula.Context.RangeType.Monthly,
                MonthRule = DateTimeEx.MonthRule.FirstOfMonthWholeMonth,
                PriorTo = priorTo
            });
            // With QL handling on, any daily value below the QL value is replaced by half of it;
            // for example a QL of 0.10 turns a stored 0.04 into 0.05. The new TypedData is built
            // from the old one so its other details carry over.
            if (isQLParameter)
            {
                for (int i = 0; i < typedDataArray.Count; i++)
                {
                    if (typedDataArray[i].Value < QLValue)
                    {
                        typedDataArray[i] = new TypedData(typedDataArray[i], QLValue * 0.5);
                    }
                }
            }

            // Flow data is loaded for the same facility and location over the same month; only its
            // count of entries is used, as the multiplier at the end.
            string flowParName = dataFormula.FlowParName(FacName, LocName);
            dataFormula.Context context = new dataFormula.Context(FacName, LocName, flowParName, StartDate, (TypedData.GenericMethod)16191);
            context.PriorTo = priorTo;
            TypedDataArray typedDataArray2 = new TypedDataArray(dataData.Range.Daily, context);
            for (int j = 0; j < typedDataArray.Count; j++)
            {
                // The two dataFormula lookups are evaluated at each entry's own date, so every day
                // uses its own values.
                TypedData value = dataFormula.GetValue("lp(!,~)", new dataFormula.Context(FacName, LocName, ParName, typedDataArray[j].Source.DateTime, (TypedData.GenericMethod)16191));
                TypedData typedData = new TypedData(typedDataArray[j].Value * value.Value);
                TypedData value2 = dataFormula.GetValue("lp(~,!)", new dataFormula.Context(FacName, LocName, ParName, typedDataArray[j].Source.DateTime, (TypedData.GenericMethod)16191));
                // The first product and the second value are each rounded to two places (halves
                // away from zero), multiplied by 8.3438, and rounded to a whole number. Example: a
                // product of 3.456 becomes 3.46, a value of 1.234 becomes 1.23; 3.46 × 1.23 ×
                // 8.3438 is about 35.51, stored as 36.
                TypedData typedData2 = new TypedData(Math.Round(typedData.Value, 2, MidpointRounding.AwayFromZero) * Math.Round(value2.Value, 2, MidpointRounding.AwayFromZero) * 8.3438);
                typedDataArray[j] = new TypedData(Math.Round(typedData2.Value, 0, MidpointRounding.AwayFromZero));
            }

            // The daily average times the flow entry count is formatted with no decimal places and
            // turned back into a TypedData; for example an average of 36 with 30 flow entries
            // gives 1080.
            return new TypedData(new TypedData(typedDataArray.Avg() * (double)typedDataArray2.Count)
            {
                DecimalPlaces = 0
            }.ToString());
        }

        /// <summary>
        /// Copies values from an older record collection, matched by record name, into the current
        /// report source. A field changes only when both its XML node and its record exist. The
        /// result is always true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool result = true;
            XmlNode xmlNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (xmlNode != null)
            {
                // Page size and x and y offsets come from the tPercent, tOffsetX and tOffsetY
                // records.
                XmlNode xmlNode2 = xmlNode.SelectSingleNode("PageSizePercent");
                if (xmlNode2 != null && OldReportSource.ContainsName("tPercent"))
                {
                    xmlNode2.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                xmlNode2 = xmlNode.SelectSingleNode("PageXOffset");
                if (xmlNode2 != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    xmlNode2.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                xmlNode2 = xmlNode.SelectSingleNode("PageYOffset");
                if (xmlNode2 != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    xmlNode2.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }

                // Factors are copied as raw text; GetVariables parses them later, so non-numeric
                // text ends up as a factor of 0.
                xmlNode2 = xmlNode.SelectSingleNode("NitrogenFactor");
                if (xmlNode2 != null && OldReportSource.ContainsName("_NDelFact"))
                {
                    xmlNode2.InnerText = OldReportSource.GetRecByName("_NDelFact").Value;
                }

                xmlNode2 = xmlNode.SelectSingleNode("PhosphorusFactor");
                if (xmlNode2 != null && OldReportSource.ContainsName("_PDelFact"))
                {
                    xmlNode2.InnerText = OldReportSource.GetRecByName("_PDelFact").Value;
                }

                xmlNode2 = xmlNode.SelectSingleNode("AllowComments");
                if (xmlNode2 != null && OldReportSource.ContainsName("tRemark_"))
                {
                    xmlNode2.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                }
            }

            xmlNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (xmlNode != null)
            {
                XmlNode xmlNode3 = xmlNode.SelectSingleNode("Name");
                if (xmlNode3 != null && OldReportSource.ContainsName("tName"))
                {
                    xmlNode3.InnerText = OldReportSource.GetRecByName("tName").Value;
                }

                xmlNode3 = xmlNode.SelectSingleNode("PermitNumber");
                if (xmlNode3 != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    xmlNode3.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }

                xmlNode3 = xmlNode.SelectSingleNode("Address");
                if (xmlNode3 != null && OldReportSource.ContainsName("tAddress"))
                {
                    xmlNode3.InnerText = OldReportSource.GetRecByName("tAddress").Value;
                }

                xmlNode3 = xmlNode.SelectSingleNode("DischargeNumber");
                if (xmlNode3 != null && OldReportSource.ContainsName("tDischargeNum"))
                {
                    xmlNode3.InnerText = OldReportSource.GetRecByName("tDischargeNum").Value;
                }

                xmlNode3 = xmlNode.SelectSingleNode("PermitDate");
                if (xmlNode3 != null && OldReportSource.ContainsName("dPermitDate"))
                {
                    // A non-blank permit date is parsed and rewritten as a short date in the
                    // current culture; a blank one clears the field.
                    string value = OldReportSource.GetRecByName("dPermitDate").Value;
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        DateTime dateTime = StringEx.ToDateTime(value);
                        xmlNode3.InnerText = dateTime.ToShortDateString();
                    }
                    else
                    {
                        xmlNode3.InnerText = "";
                    }
                }

                xmlNode3 = xmlNode.SelectSingleNode("Location");
                if (xmlNode3 != null && OldReportSource.ContainsName("tLocation"))
                {
                    xmlNode3.InnerText = OldReportSource.GetRecByName("tLocation").Value;
                }

                xmlNode3 = xmlNode.SelectSingleNode("RegionalOffice");
                if (xmlNode3 != null && OldReportSource.ContainsName("tRegionalOffice"))
                {
                    xmlNode3.InnerText = OldReportSource.GetRecByName("tRegionalOffice").Value;
                }
            }

            xmlNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (xmlNode != null)
            {
                // Reporting fields come from records whose names differ from the XML names, for
                // example tCertNum into CertificateNumber.
                XmlNode xmlNode4 = xmlNode.SelectSingleNode("Comment");
                if (xmlNode4 != null && OldReportSource.ContainsName("tRemark"))
                {
                    xmlNode4.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                }

                xmlNode4 = xmlNode.SelectSingleNode("CertificateNumber");
                if (xmlNode4 != null && OldReportSource.ContainsName("tCertNum"))
                {
                    xmlNode4.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }

                xmlNode4 = xmlNode.SelectSingleNode("AreaCode");
                if (xmlNode4 != null && OldReportSource.ContainsName("tPhoneArea"))
                {
                    xmlNode4.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value;
                }

                xmlNode4 = xmlNode.SelectSingleNode("Telephone");
                if (xmlNode4 != null && OldReportSource.ContainsName("tPhone"))
                {
                    xmlNode4.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }

                xmlNode4 = xmlNode.SelectSingleNode("OperatorName");
                if (xmlNode4 != null && OldReportSource.ContainsName("tOperTitle"))
                {
                    xmlNode4.InnerText = OldReportSource.GetRecByName("tOperTitle").Value;
                }

                xmlNode4 = xmlNode.SelectSingleNode("OfficerName");
                if (xmlNode4 != null && OldReportSource.ContainsName("tNameTitle"))
                {
                    xmlNode4.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;
                }
            }

            // Row headers and limits are copied from records named tR1.Header, tR1.Limit and so on
            // up to row 6; a missing row node is skipped.
            for (int i = 1; i <= 6; i++)
            {
                xmlNode = base.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Row{0}", i));
                if (xmlNode == null)
                {
                    continue;
                }

                XmlNode xmlNode5 = xmlNode.SelectSingleNode("Header");
                string recname = string.Format("tR{0}.Header", i);
                if (xmlNode5 != null && OldReportSource.ContainsName(recname))
                {
                    xmlNode5.InnerText = OldReportSource.GetRecByName(recname).Value;
                }

                xmlNode5 = xmlNode.SelectSingleNode("Limit");
                recname = string.Format("tR{0}.Limit", i);
                if (xmlNode5 != null && OldReportSource.ContainsName(recname))
                {
                    xmlNode5.InnerText = OldReportSource.GetRecByName(recname).Value;
                }
            }

            // Sections are rebuilt only when the Sections node and a tSections record both exist;
            // a count that fails to parse becomes 0 and adds no sections.
            XmlNode xmlNode6 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (xmlNode6 != null && OldReportSource.ContainsName("tSections"))
            {
                // Existing Section nodes are kept; each converted section is appended after them.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out var sectionCount);
                for (int j = 1; j <= sectionCount; j++)
                {
                    string facName = "";
                    string locName = "";
                    string parName = "";
                    // Per-section records carry a three-digit index, so section 7 reads
                    // "_Facility.007", "_LocN.007" and so on.
                    string recname2 = $"_Facility.{j:D3}";
                    if (OldReportSource.ContainsName(recname2))
                    {
                        facName = OldReportSource.GetRecByName(recname2).Value;
                    }

                    // Each section starts as a fresh node from CreateNewFLPNode using only the
                    // facility name; the location and parameter given to the FLP are empty.
                    XmlNode xmlNode7 = CreateNewFLPNode(new FLP(facName, "", ""));
                    XmlNode xmlNode8 = xmlNode7.SelectSingleNode("NLocName");
                    recname2 = $"_LocN.{j:D3}";
                    if (xmlNode8 != null && OldReportSource.ContainsName(recname2))
                    {
                        // The assignment writes the node's text and keeps the same value locally
                        // for the check below.
                        locName = (xmlNode8.InnerText = OldReportSource.GetRecByName(recname2).Value);
                    }

                    xmlNode8 = xmlNode7.SelectSingleNode("NParName");
                    recname2 = $"_ParN.{j:D3}";
                    if (xmlNode8 != null && OldReportSource.ContainsName(recname2))
                    {
                        parName = (xmlNode8.InnerText = OldReportSource.GetRecByName(recname2).Value);
                    }

                    // The nitrogen facility name is filled in only when both the nitrogen location
                    // and parameter were found and are not empty; otherwise NFacName stays empty.
                    if (!string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                    {
                        xmlNode8 = xmlNode7.SelectSingleNode("NFacName");
                        if (xmlNode8 != null)
                        {
                            xmlNode8.InnerText = facName;
                        }
                    }

                    // Both locals are cleared so phosphorus is judged on its own records, not on
                    // leftover nitrogen values.
                    locName = parName = "";
                    xmlNode8 = xmlNode7.SelectSingleNode("PLocName");
                    recname2 = $"_LocP.{j:D3}";
                    if (xmlNode8 != null && OldReportSource.ContainsName(recname2))
                    {
                        locName = (xmlNode8.InnerText = OldReportSource.GetRecByName(recname2).Value);
                    }

                    xmlNode8 = xmlNode7.SelectSingleNode("PParName");
                    recname2 = $"_ParP.{j:D3}";
                    if (xmlNode8 != null && OldReportSource.ContainsName(recname2))
                    {
                        parName = (xmlNode8.InnerText = OldReportSource.GetRecByName(recname2).Value);
                    }

                    if (!string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                    {
                        xmlNode8 = xmlNode7.SelectSingleNode("PFacName");
                        if (xmlNode8 != null)
                        {
                            xmlNode8.InnerText = facName;
                        }
                    }

                    // QL flags and values are copied as raw text; GetVariables later treats any
                    // nonzero integer flag as on.
                    xmlNode8 = xmlNode7.SelectSingleNode("IsQLNitrogen");
                    recname2 = $"_IsQLN.{j:D3}";
                    if (xmlNode8 != null && OldReportSource.ContainsName(recname2))
                    {
                        xmlNode8.InnerText = OldReportSource.GetRecByName(recname2).Value;
                    }

                    xmlNode8 = xmlNode7.SelectSingleNode("QLNitrogenValue");
                    recname2 = $"_QLN.{j:D3}";
                    if (xmlNode8 != null && OldReportSource.ContainsName(recname2))
                    {
                        xmlNode8.InnerText = OldReportSource.GetRecByName(recname2).Value;
                    }

                    xmlNode8 = xmlNode7.SelectSingleNode("IsQLPhosphorus");
                    recname2 = $"_IsQLP.{j:D3}";
                    if (xmlNode8 != null && OldReportSource.ContainsName(recname2))
                    {
                        xmlNode8.InnerText = OldReportSource.GetRecByName(recname2).Value;
                    }

                    xmlNode8 = xmlNode7.SelectSingleNode("QLPhosphorusValue");
                    recname2 = $"_QLP.{j:D3}";
                    if (xmlNode8 != null && OldReportSource.ContainsName(recname2))
                    {
                        xmlNode8.InnerText = OldReportSource.GetRecByName(recname2).Value;
                    }

                    // The section only becomes part of the report once appended here;
                    // CreateNewFLPNode leaves attaching to the caller.
                    xmlNode6.AppendChild(xmlNode7);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the forms shown when verifying a print. The comments form always comes first;
        /// the loading entry form is added as a second form only when at least one section has an
        /// empty FacilityID, the same test GetVariables uses to choose stored month values.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            bool hasManualSection = false;
            int sectionCount = base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
            for (int i = 1; i <= sectionCount; i++)
            {
                // A section without a FacilityID element is not counted here; only one whose
                // element exists with empty text is.
                XmlNode xmlNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + i + "]/FacilityID");
                if (xmlNode != null && string.IsNullOrEmpty(xmlNode.InnerText))
                {
                    hasManualSection = true;
                }
            }

            List<Form> list = new List<Form>(new frmVerifyComments[1]
            {
            new frmVerifyComments(Map)
            });
            if (hasManualSection)
            {
                // Built from the map and this report's ID, so entries made on the form apply to
                // this report.
                list.Add(new frmLoadingEntry(Map, base.ReportID));
            }

            return list;
        }
    }
}
