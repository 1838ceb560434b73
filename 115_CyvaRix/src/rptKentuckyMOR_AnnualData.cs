/*
 * Defines the Kentucky MOR annual data report as a fixed set of setup pages, each tied to one
 * section under CyvaRix/Data in the report's XML source. GetNewReportSource builds that XML with
 * page defaults and empty fields, and the setup dialogs and navigation regions present the pages
 * for editing. GetVariables reads every field back into a List & Label variable collection.
 * DesignReport and GetReportMap both call GetVariables and point at the template under the
 * executable's lst folder, so both depend on every element path GetVariables reads being present.
 * ConvertReport fills the same XML from an older record collection, using a separate set of old
 * record names.
 */
#region Namespaces
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
#endregion

namespace CyvaRix
{
    /// <summary>
    /// Kentucky MOR annual data report. Settings live in ReportSource XML under CyvaRix/Data, are
    /// edited through the setup dialogs, and are fed to a List &amp; Label template as variables.
    /// </summary>
    public class rptKentuckyMOR_AnnualData : baseReport
    {

        /// <summary>
        /// Both constructors only hand off to baseReport. The second forwards InitListLabel
        /// unchanged, and this class declares no fields of its own to set up.
        /// </summary>
        public rptKentuckyMOR_AnnualData()
        {
        }
        public rptKentuckyMOR_AnnualData(Boolean InitListLabel) : base(InitListLabel)
        {
        }

        public override String ReportState
        {
            // Every identity getter from here to NavImageResource returns a constant or a
            // resource, so they hold no state and give the same answer on each call.
            get { return "KY"; }
        }
        public override String ReportDesc
        {
            // ReportDesc is also copied into Properties/ReportType of each new source and used in
            // the designer window title built in DesignReport.
            get { return "Kentucky MOR Annual Data"; }
        }
        public override String ReportGroup
        {
            // Returns an empty string, not null, for the group.
            get { return ""; }
        }
        public override String ReportEditor
        {
            // This is also the text written into Properties/Editor by GetNewReportSource.
            get { return "rptKentuckyMOR_AnnualData.dll"; }
        }
        public override Object ReportType
        {
            get { return ReportTypeWater.Kentucky_MOR_AnnualData; }
        }
        public override Int32 ReleaseNum
        {
            // ReleaseNum is written as text into Properties/ReleaseNumber by GetNewReportSource,
            // so a new source records "2500".
            get { return 2500; }
        }
        public override Boolean IsCustom
        {
            // IsCustom and IsListStyle below both report false.
            get { return false; }
        }
        public override Boolean IsListStyle
        {
            get { return false; }
        }
        public override Size NavImageSize
        {
            // Returns a new Size of 300 by 400 on each call.
            get { return new Size(300, 400); }
        }
        public override byte[] GuidanceResource
        {
            // Both resource getters hand back the members of the project's Properties.Resources
            // directly and do no caching here.
            get { return Resources.Guidance; }
        }
        public override Image NavImageResource
        {
            get { return Resources.NavImage; }
        }

        public override List<Object> GetSetupDialogs()
        {
            // Builds nine fresh dialog instances on each call, with frmGeneralProperties first.
            // The same nine names appear as the keys in GetNavigationRegions and as the cases in
            // GetToolTip.
            return new List<Object>() { new frmGeneralProperties(), new frmGeneralInformation(), new frmSystemPopulations(),
                                        new frmContactInfoWS(), new frmContactInfoPA(), new frmContactInfoPB(),
                                        new frmContactInfoPC(), new frmContactInfoDist(), new frmContactInfoMOR() };
        }
        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted right by xOffset, while y values stay as written. For
            // example, frmContactInfoWS's corner points (81, 206) and (140, 280) become (131, 206)
            // and (190, 280).
            Int32 xOffset = 50;
            // Dictionary.Add throws ArgumentException on a repeated key, so each page name may be
            // added only once.
            Dictionary<String, Rectangle[]> tReturn = new Dictionary<String, Rectangle[]>();
            // Each page gets a one-element Rectangle array built from a pair of corner points.
            // General information sits at x 155–274 and y 22–52 before the offset, which is
            // 205–324 after it.
            tReturn.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(155 + xOffset, 22), new Point(274 + xOffset, 52)) });
            tReturn.Add("frmSystemPopulations", new Rectangle[] { RectangleFromPoints(new Point(26 + xOffset, 98), new Point(274 + xOffset, 191)) });
            // The six contact pages form two rows of three. WS, PA and PB use y 206–280, and PC,
            // Dist and MOR use y 287–353. The columns are x 81–140, 154–209 and 214–273 before the
            // offset in both rows.
            tReturn.Add("frmContactInfoWS", new Rectangle[] { RectangleFromPoints(new Point(81 + xOffset, 206), new Point(140 + xOffset, 280)) });
            tReturn.Add("frmContactInfoPA", new Rectangle[] { RectangleFromPoints(new Point(154 + xOffset, 206), new Point(209 + xOffset, 280)) });
            tReturn.Add("frmContactInfoPB", new Rectangle[] { RectangleFromPoints(new Point(214 + xOffset, 206), new Point(273 + xOffset, 280)) });
            tReturn.Add("frmContactInfoPC", new Rectangle[] { RectangleFromPoints(new Point(81 + xOffset, 287), new Point(140 + xOffset, 353)) });
            tReturn.Add("frmContactInfoDist", new Rectangle[] { RectangleFromPoints(new Point(154 + xOffset, 287), new Point(209 + xOffset, 353)) });
            tReturn.Add("frmContactInfoMOR", new Rectangle[] { RectangleFromPoints(new Point(214 + xOffset, 287), new Point(273 + xOffset, 353)) });
            // frmGeneralProperties is added last, and its rectangle of x 51–349 and y 1–399 after
            // the offset encloses every other region. Which page wins where regions overlap is
            // left to the code that reads this dictionary.
            tReturn.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + xOffset, 1), new Point(299 + xOffset, 399)) });
            return tReturn;
        }
        public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            // Starting from PageName means any name not matched below comes back unchanged; for
            // example, "frmOther" yields "frmOther".
            String tReturn = PageName;
            switch (PageName)
            {
                // Each case maps one dialog name from GetSetupDialogs to the caption shown for its
                // region.
                case "frmGeneralProperties":
                    tReturn = "General Properties";
                    break;
                case "frmGeneralInformation":
                    tReturn = "System Information";
                    break;
                case "frmSystemPopulations":
                    tReturn = "System Populations/Meters";
                    break;
                // The contact captions follow one pattern: a shared prefix plus the role of the
                // section, such as Plant A or MOR Contact.
                case "frmContactInfoWS":
                    tReturn = "Contact Information - Water System Manager/Superintendent";
                    break;
                case "frmContactInfoPA":
                    tReturn = "Contact Information - Plant A";
                    break;
                case "frmContactInfoPB":
                    tReturn = "Contact Information - Plant B";
                    break;
                case "frmContactInfoPC":
                    tReturn = "Contact Information - Plant C";
                    break;
                case "frmContactInfoDist":
                    tReturn = "Contact Information - Distribution";
                    break;
                case "frmContactInfoMOR":
                    tReturn = "Contact Information - MOR Contact";
                    break;
            }
            return tReturn;
        }
        public override XmlDocument GetNewReportSource()
        {
            // Builds a fresh document with a CyvaRix root, a Properties block describing the
            // report and a Data block holding one section per setup page. Only GeneralProperties
            // gets values; every other field is created empty.
            XmlDocument tReturn = new XmlDocument();
            // tType is reused as a cursor, first for each Properties child and then for each Data
            // section. tChild is used only for the valued GeneralProperties children.
            XmlNode tRoot, tProperties, tType, tData, tChild;
            tRoot = tReturn.CreateElement("CyvaRix");
                // Indentation mirrors the XML nesting. Nodes are filled before being attached to
                // their parents, which works because every node is created by tReturn.
                tProperties = tReturn.CreateElement("Properties");
                    tType = tReturn.CreateElement("ReportType");
                    tType.InnerText = ReportDesc;
                    tProperties.AppendChild(tType);
                    tType = tReturn.CreateElement("ReleaseNumber");
                    tType.InnerText = ReleaseNum.ToString();
                    tProperties.AppendChild(tType);
                    tType = tReturn.CreateElement("Editor");
                    tType.InnerText = ReportEditor;
                    tProperties.AppendChild(tType);
                    tType = tReturn.CreateElement("Template");
                    // The template file name is stored here as plain text. DesignReport and
                    // GetReportMap build their path from GetTemplate() instead of reading this
                    // element.
                    tType.InnerText = "rptKentuckyMOR_AnnualData.lst";
                    tProperties.AppendChild(tType);
                tRoot.AppendChild(tProperties);
                tData = tReturn.CreateElement("Data");
                    // The defaults are page scale "100" and both offsets "0", all stored as text.
                    // ConvertReport may overwrite them from the tPercent, tOffsetX and tOffsetY
                    // records.
                    tType = tReturn.CreateElement("GeneralProperties"); //------------------------------------------------------
                    tChild = tReturn.CreateElement("PageSizePercent");
                    tChild.InnerText = "100";
                    tType.AppendChild(tChild);
                    tChild = tReturn.CreateElement("PageXOffset");
                    tChild.InnerText = "0";
                    tType.AppendChild(tChild);
                    tChild = tReturn.CreateElement("PageYOffset");
                    tChild.InnerText = "0";
                    tType.AppendChild(tChild);
                    tData.AppendChild(tType);
                    // These element names must match the XPath strings in GetVariables and
                    // ConvertReport exactly. GetVariables reads InnerText without a null check, so
                    // dropping or renaming an element here makes it throw NullReferenceException.
                    tType = tReturn.CreateElement("GeneralInformation"); //-----------------------------------------------------
                    tType.AppendChild(tReturn.CreateElement("PWSID"));
                    tType.AppendChild(tReturn.CreateElement("PlantID"));
                    tType.AppendChild(tReturn.CreateElement("AgencyInt"));
                    tData.AppendChild(tType);
                    // The section name is SystemPopulation, singular, even though its dialog and
                    // caption use the plural. Both GetVariables and ConvertReport query this
                    // singular spelling.
                    tType = tReturn.CreateElement("SystemPopulation"); //-------------------------------------------------------
                    tType.AppendChild(tReturn.CreateElement("MetersResidential"));
                    tType.AppendChild(tReturn.CreateElement("MetersCommercial"));
                    tType.AppendChild(tReturn.CreateElement("MetersIndustrial"));
                    tType.AppendChild(tReturn.CreateElement("SystemPop"));
                    tType.AppendChild(tReturn.CreateElement("TotalPop"));
                    // Eight PWSIDn/Metersn pairs follow, with n from 1 to 8. Each is created empty
                    // and read back under the same name.
                    tType.AppendChild(tReturn.CreateElement("PWSID1"));
                    tType.AppendChild(tReturn.CreateElement("Meters1"));
                    tType.AppendChild(tReturn.CreateElement("PWSID2"));
                    tType.AppendChild(tReturn.CreateElement("Meters2"));
                    tType.AppendChild(tReturn.CreateElement("PWSID3"));
                    tType.AppendChild(tReturn.CreateElement("Meters3"));
                    tType.AppendChild(tReturn.CreateElement("PWSID4"));
                    tType.AppendChild(tReturn.CreateElement("Meters4"));
                    tType.AppendChild(tReturn.CreateElement("PWSID5"));
                    tType.AppendChild(tReturn.CreateElement("Meters5"));
                    tType.AppendChild(tReturn.CreateElement("PWSID6"));
                    tType.AppendChild(tReturn.CreateElement("Meters6"));
                    tType.AppendChild(tReturn.CreateElement("PWSID7"));
                    tType.AppendChild(tReturn.CreateElement("Meters7"));
                    tType.AppendChild(tReturn.CreateElement("PWSID8"));
                    tType.AppendChild(tReturn.CreateElement("Meters8"));
                    tData.AppendChild(tType);
                    // The six contact sections below all carry the same seven children, in the
                    // same order: Name, Title, OfficePhone, CellPhone, AltPhone, Address and
                    // EMail.
                    tType = tReturn.CreateElement("ContactInfoWS"); //-------------------------------------------------------
                    tType.AppendChild(tReturn.CreateElement("Name"));
                    tType.AppendChild(tReturn.CreateElement("Title"));
                    tType.AppendChild(tReturn.CreateElement("OfficePhone"));
                    tType.AppendChild(tReturn.CreateElement("CellPhone"));
                    tType.AppendChild(tReturn.CreateElement("AltPhone"));
                    tType.AppendChild(tReturn.CreateElement("Address"));
                    tType.AppendChild(tReturn.CreateElement("EMail"));
                    tData.AppendChild(tType);
                    tType = tReturn.CreateElement("ContactInfoPA"); //-------------------------------------------------------
                    tType.AppendChild(tReturn.CreateElement("Name"));
                    tType.AppendChild(tReturn.CreateElement("Title"));
                    tType.AppendChild(tReturn.CreateElement("OfficePhone"));
                    tType.AppendChild(tReturn.CreateElement("CellPhone"));
                    tType.AppendChild(tReturn.CreateElement("AltPhone"));
                    tType.AppendChild(tReturn.CreateElement("Address"));
                    tType.AppendChild(tReturn.CreateElement("EMail"));
                    tData.AppendChild(tType);
                    tType = tReturn.CreateElement("ContactInfoPB"); //-------------------------------------------------------
                    tType.AppendChild(tReturn.CreateElement("Name"));
                    tType.AppendChild(tReturn.CreateElement("Title"));
                    tType.AppendChild(tReturn.CreateElement("OfficePhone"));
                    tType.AppendChild(tReturn.CreateElement("CellPhone"));
                    tType.AppendChild(tReturn.CreateElement("AltPhone"));
                    tType.AppendChild(tReturn.CreateElement("Address"));
                    tType.AppendChild(tReturn.CreateElement("EMail"));
                    tData.AppendChild(tType);
                    tType = tReturn.CreateElement("ContactInfoPC"); //-------------------------------------------------------
                    tType.AppendChild(tReturn.CreateElement("Name"));
                    tType.AppendChild(tReturn.CreateElement("Title"));
                    tType.AppendChild(tReturn.CreateElement("OfficePhone"));
                    tType.AppendChild(tReturn.CreateElement("CellPhone"));
                    tType.AppendChild(tReturn.CreateElement("AltPhone"));
                    tType.AppendChild(tReturn.CreateElement("Address"));
                    tType.AppendChild(tReturn.CreateElement("EMail"));
                    tData.AppendChild(tType);
                    tType = tReturn.CreateElement("ContactInfoDist"); //-----------------------------------------------------
                    tType.AppendChild(tReturn.CreateElement("Name"));
                    tType.AppendChild(tReturn.CreateElement("Title"));
                    tType.AppendChild(tReturn.CreateElement("OfficePhone"));
                    tType.AppendChild(tReturn.CreateElement("CellPhone"));
                    tType.AppendChild(tReturn.CreateElement("AltPhone"));
                    tType.AppendChild(tReturn.CreateElement("Address"));
                    tType.AppendChild(tReturn.CreateElement("EMail"));
                    tData.AppendChild(tType);
                    tType = tReturn.CreateElement("ContactInfoMOR"); //-------------------------------------------------------
                    tType.AppendChild(tReturn.CreateElement("Name"));
                    tType.AppendChild(tReturn.CreateElement("Title"));
                    tType.AppendChild(tReturn.CreateElement("OfficePhone"));
                    tType.AppendChild(tReturn.CreateElement("CellPhone"));
                    tType.AppendChild(tReturn.CreateElement("AltPhone"));
                    tType.AppendChild(tReturn.CreateElement("Address"));
                    tType.AppendChild(tReturn.CreateElement("EMail"));
                    tData.AppendChild(tType);
                tRoot.AppendChild(tData);
            // The root is attached last, giving a document with a single CyvaRix element. The
            // paths used elsewhere all start CyvaRix/Data/... from it.
            tReturn.AppendChild(tRoot);
            return tReturn;
        }
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing when ReportSource is null, because GetVariables reads every value from
            // it.
            if (this.ReportSource != null)
            {
                // The template path is the executable's folder, then lst, then the name from
                // GetTemplate(). For example, folder D and template T give D\lst\T.
                String templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                // A missing template skips the designer entirely and goes to the error branch
                // below. Nothing is deleted in that case, because the finally block belongs to
                // this branch.
                if (File.Exists(templatePath))
                {
                    try
                    {
                        // The wait cursor is turned on before the variables are built and cleared
                        // on both the success path and the catch path. The finally block does not
                        // reset it.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Design-time data spans from FirstOfMonth of today to today, so the
                        // designer previews with the current month rather than any saved report
                        // date.
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        // The variables are registered on LL before LlDefineLayout opens the
                        // designer, so they are in place when it starts.
                        this.AddVariablesToLL(vars, this.LL);
                        ((ListLabel)this.LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, templatePath);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort calls LlPrintAbort and is then swallowed without a message.
                        if (e is LL_User_Aborted_Exception) ((ListLabel)this.LL).Core.LlPrintAbort();
                        // User aborts, license violations and EntryPointNotFoundException are not
                        // shown to the user. Every other exception is reported through
                        // ErrorHandler with the template path, after turning its backslashes into
                        // forward slashes.
                        if (!(e is LL_User_Aborted_Exception) && !(e is LL_LicenseViolation_Exception) && !(e is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templatePath.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Path.ChangeExtension swaps only the last extension, so T.lst yields
                        // T.~lst, T.lsp, T.lsv and T.ll beside the template. File.Delete does not
                        // throw for an absent file, so these run after success, abort or error
                        // alike.
                        File.Delete(Path.ChangeExtension(templatePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(templatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(templatePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged, as a timestamp, a tab and the path, and
                    // shown in a dialog titled "Cannot Print Report".
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templatePath));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", templatePath), "Cannot Print Report", null);
                }
            }
        }
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created with ReportName before any checks, so a null ReportSource yields
            // a map carrying only that name.
            ReportMap tReturn = new ReportMap(this.ReportName);
            if (this.ReportSource != null)
            {
                // default(DateTime) stands for "no date given", and ReportDate then falls back to
                // FirstOfMonth of today. A supplied ReportDate also passes through FirstOfMonth,
                // so a date on day 17 is replaced by that helper's result for the same month.
                // PrintDate keeps its own day and only falls back to today.
                ReportDate = (ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
                PrintDate = (PrintDate == default(DateTime) ? DateTime.Today : PrintDate);
                // Failures are only logged, and the map is still returned. If GetVariables throws
                // after SetLSTPath, the map carries a template path but no variables.
                try
                {
                    // The path is built the same way as in DesignReport, but here it is not
                    // checked for existence before being stored.
                    String templatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    tReturn.SetLSTPath(templatePath);
                    tReturn.AddVariables(GetVariables(ReportDate, PrintDate));
                }
                catch (Exception EX)
                {
                    // The full exception text, including its stack, goes to the error log prefixed
                    // with the class and method name. Nothing is shown to the user.
                    ErrorHandler.WriteError(String.Format("Error in rptKentuckyMOR_AnnualData::GetReportMap() - {0}", EX.ToString()));
                }
            }
            return tReturn;
        }
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Builds the flat variable list the template reads: two dates first, then one value
            // per field of every Data section, in section order. It needs ReportSource loaded and
            // every element created by GetNewReportSource present. A missing element makes
            // SelectSingleNode return null and the InnerText access throw.
            LLDataItemCollection tReturn = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Only the first 8 characters of the ToYYYYMMDDHHMM result are kept, which is the
            // year-month-day part matching Date_yyyymmdd. The hour and minute digits are dropped,
            // so both dates reach the template as whole days.
            tReturn.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            tReturn.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

            // Values are passed as raw element text with no parsing or validation. Counts and
            // populations therefore arrive in the same text form the XML holds, and fields never
            // filled in stay empty.
            tReturn.Add(new LLDataItem("PWSID", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSID").InnerText));
            tReturn.Add(new LLDataItem("PlantID", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantID").InnerText));
            tReturn.Add(new LLDataItem("AgencyInt", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AgencyInt").InnerText));
            // Meter totals and populations keep their XML element names as variable names.
            tReturn.Add(new LLDataItem("MetersResidential", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/MetersResidential").InnerText));
            tReturn.Add(new LLDataItem("MetersCommercial", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/MetersCommercial").InnerText));
            tReturn.Add(new LLDataItem("MetersIndustrial", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/MetersIndustrial").InnerText));
            tReturn.Add(new LLDataItem("SystemPop", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/SystemPop").InnerText));
            tReturn.Add(new LLDataItem("TotalPop", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/TotalPop").InnerText));
            // The eight numbered pairs also keep their XML names, so the template sees PWSID1 to
            // PWSID8 and Meters1 to Meters8.
            tReturn.Add(new LLDataItem("PWSID1", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/PWSID1").InnerText));
            tReturn.Add(new LLDataItem("Meters1", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/Meters1").InnerText));
            tReturn.Add(new LLDataItem("PWSID2", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/PWSID2").InnerText));
            tReturn.Add(new LLDataItem("Meters2", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/Meters2").InnerText));
            tReturn.Add(new LLDataItem("PWSID3", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/PWSID3").InnerText));
            tReturn.Add(new LLDataItem("Meters3", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/Meters3").InnerText));
            tReturn.Add(new LLDataItem("PWSID4", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/PWSID4").InnerText));
            tReturn.Add(new LLDataItem("Meters4", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/Meters4").InnerText));
            tReturn.Add(new LLDataItem("PWSID5", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/PWSID5").InnerText));
            tReturn.Add(new LLDataItem("Meters5", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/Meters5").InnerText));
            tReturn.Add(new LLDataItem("PWSID6", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/PWSID6").InnerText));
            tReturn.Add(new LLDataItem("Meters6", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/Meters6").InnerText));
            tReturn.Add(new LLDataItem("PWSID7", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/PWSID7").InnerText));
            tReturn.Add(new LLDataItem("Meters7", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/Meters7").InnerText));
            tReturn.Add(new LLDataItem("PWSID8", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/PWSID8").InnerText));
            tReturn.Add(new LLDataItem("Meters8", this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation/Meters8").InnerText));
            // Contact variables append the section code to the field name, for example
            // ContactInfoWS/Name becomes NameWS. This keeps the seven shared field names distinct
            // across the six contact sections.
            tReturn.Add(new LLDataItem("NameWS", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoWS/Name").InnerText));
            tReturn.Add(new LLDataItem("TitleWS", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoWS/Title").InnerText));
            tReturn.Add(new LLDataItem("OfficePhoneWS", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoWS/OfficePhone").InnerText));
            tReturn.Add(new LLDataItem("CellPhoneWS", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoWS/CellPhone").InnerText));
            tReturn.Add(new LLDataItem("AltPhoneWS", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoWS/AltPhone").InnerText));
            tReturn.Add(new LLDataItem("AddressWS", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoWS/Address").InnerText));
            tReturn.Add(new LLDataItem("EMailWS", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoWS/EMail").InnerText));
            // The remaining contact sections repeat the same seven lookups with their own suffix:
            // PA, PB, PC, Dist and MOR.
            tReturn.Add(new LLDataItem("NamePA", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPA/Name").InnerText));
            tReturn.Add(new LLDataItem("TitlePA", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPA/Title").InnerText));
            tReturn.Add(new LLDataItem("OfficePhonePA", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPA/OfficePhone").InnerText));
            tReturn.Add(new LLDataItem("CellPhonePA", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPA/CellPhone").InnerText));
            tReturn.Add(new LLDataItem("AltPhonePA", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPA/AltPhone").InnerText));
            tReturn.Add(new LLDataItem("AddressPA", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPA/Address").InnerText));
            tReturn.Add(new LLDataItem("EMailPA", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPA/EMail").InnerText));
            tReturn.Add(new LLDataItem("NamePB", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPB/Name").InnerText));
            tReturn.Add(new LLDataItem("TitlePB", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPB/Title").InnerText));
            tReturn.Add(new LLDataItem("OfficePhonePB", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPB/OfficePhone").InnerText));
            tReturn.Add(new LLDataItem("CellPhonePB", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPB/CellPhone").InnerText));
            tReturn.Add(new LLDataItem("AltPhonePB", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPB/AltPhone").InnerText));
            tReturn.Add(new LLDataItem("AddressPB", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPB/Address").InnerText));
            tReturn.Add(new LLDataItem("EMailPB", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPB/EMail").InnerText));
            tReturn.Add(new LLDataItem("NamePC", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPC/Name").InnerText));
            tReturn.Add(new LLDataItem("TitlePC", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPC/Title").InnerText));
            tReturn.Add(new LLDataItem("OfficePhonePC", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPC/OfficePhone").InnerText));
            tReturn.Add(new LLDataItem("CellPhonePC", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPC/CellPhone").InnerText));
            tReturn.Add(new LLDataItem("AltPhonePC", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPC/AltPhone").InnerText));
            tReturn.Add(new LLDataItem("AddressPC", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPC/Address").InnerText));
            tReturn.Add(new LLDataItem("EMailPC", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPC/EMail").InnerText));
            tReturn.Add(new LLDataItem("NameDist", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoDist/Name").InnerText));
            tReturn.Add(new LLDataItem("TitleDist", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoDist/Title").InnerText));
            tReturn.Add(new LLDataItem("OfficePhoneDist", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoDist/OfficePhone").InnerText));
            tReturn.Add(new LLDataItem("CellPhoneDist", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoDist/CellPhone").InnerText));
            tReturn.Add(new LLDataItem("AltPhoneDist", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoDist/AltPhone").InnerText));
            tReturn.Add(new LLDataItem("AddressDist", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoDist/Address").InnerText));
            tReturn.Add(new LLDataItem("EMailDist", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoDist/EMail").InnerText));
            tReturn.Add(new LLDataItem("NameMOR", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoMOR/Name").InnerText));
            tReturn.Add(new LLDataItem("TitleMOR", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoMOR/Title").InnerText));
            tReturn.Add(new LLDataItem("OfficePhoneMOR", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoMOR/OfficePhone").InnerText));
            tReturn.Add(new LLDataItem("CellPhoneMOR", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoMOR/CellPhone").InnerText));
            tReturn.Add(new LLDataItem("AltPhoneMOR", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoMOR/AltPhone").InnerText));
            tReturn.Add(new LLDataItem("AddressMOR", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoMOR/Address").InnerText));
            tReturn.Add(new LLDataItem("EMailMOR", this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoMOR/EMail").InnerText));

            // The collection is returned in the order the items were added, with no sorting or
            // de-duplication here.
            return tReturn;
        }

        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // tReturn starts true and no line below changes it, so callers always receive true.
            // Failures surface only as exceptions, for example from a null ReportSource.
            Boolean tReturn = true;
            // Copies values from an older record collection into the already built ReportSource,
            // pairing one old record name with each XML element. SelectSingleNode is called on
            // ReportSource without a null check, so a source must be loaded before this runs.
            XmlNode tGeneral = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (tGeneral != null)
            {
                XmlNode tChild;
                tChild = tGeneral.SelectSingleNode("PageSizePercent");
                // A value is written only when the target element exists and OldReportSource
                // contains that name. Otherwise the element keeps what it had, such as the 100/0/0
                // page defaults from GetNewReportSource.
                if (tChild != null && OldReportSource.ContainsName("tPercent")) tChild.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                tChild = tGeneral.SelectSingleNode("PageXOffset");
                if (tChild != null && OldReportSource.ContainsName("tOffsetX")) tChild.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                tChild = tGeneral.SelectSingleNode("PageYOffset");
                if (tChild != null && OldReportSource.ContainsName("tOffsetY")) tChild.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }
            // Old names are paired with new elements line by line rather than by a rule. Here
            // tPWSID, tPlantID and tAgencyInt feed PWSID, PlantID and AgencyInt.
            XmlNode tInfo = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if(tInfo != null)
            {
                XmlNode tChild;
                tChild = tInfo.SelectSingleNode("PWSID");
                if (tChild != null && OldReportSource.ContainsName("tPWSID")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                tChild = tInfo.SelectSingleNode("PlantID");
                if (tChild != null && OldReportSource.ContainsName("tPlantID")) tChild.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                tChild = tInfo.SelectSingleNode("AgencyInt");
                if (tChild != null && OldReportSource.ContainsName("tAgencyInt")) tChild.InnerText = OldReportSource.GetRecByName("tAgencyInt").Value;
            }
            // A section absent from ReportSource is skipped whole, leaving its old records unused.
            XmlNode tSys = this.ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation");
            if (tSys != null)
            {
                XmlNode tChild;
                // Meter and population records use short old names. tMeterRes, tMeterComm and
                // tMeterInd feed the three meter totals, and tSysPop and tTotPop feed SystemPop
                // and TotalPop.
                tChild = tSys.SelectSingleNode("MetersResidential");
                if (tChild != null && OldReportSource.ContainsName("tMeterRes")) tChild.InnerText = OldReportSource.GetRecByName("tMeterRes").Value;
                tChild = tSys.SelectSingleNode("MetersCommercial");
                if (tChild != null && OldReportSource.ContainsName("tMeterComm")) tChild.InnerText = OldReportSource.GetRecByName("tMeterComm").Value;
                tChild = tSys.SelectSingleNode("MetersIndustrial");
                if (tChild != null && OldReportSource.ContainsName("tMeterInd")) tChild.InnerText = OldReportSource.GetRecByName("tMeterInd").Value;
                tChild = tSys.SelectSingleNode("SystemPop");
                if (tChild != null && OldReportSource.ContainsName("tSysPop")) tChild.InnerText = OldReportSource.GetRecByName("tSysPop").Value;
                tChild = tSys.SelectSingleNode("TotalPop");
                if (tChild != null && OldReportSource.ContainsName("tTotPop")) tChild.InnerText = OldReportSource.GetRecByName("tTotPop").Value;
                // The numbered pairs map by index: tPWSIDn goes to PWSIDn and tMetersn to Metersn,
                // for n from 1 to 8.
                tChild = tSys.SelectSingleNode("PWSID1");
                if (tChild != null && OldReportSource.ContainsName("tPWSID1")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID1").Value;
                tChild = tSys.SelectSingleNode("Meters1");
                if (tChild != null && OldReportSource.ContainsName("tMeters1")) tChild.InnerText = OldReportSource.GetRecByName("tMeters1").Value;
                tChild = tSys.SelectSingleNode("PWSID2");
                if (tChild != null && OldReportSource.ContainsName("tPWSID2")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID2").Value;
                tChild = tSys.SelectSingleNode("Meters2");
                if (tChild != null && OldReportSource.ContainsName("tMeters2")) tChild.InnerText = OldReportSource.GetRecByName("tMeters2").Value;
                tChild = tSys.SelectSingleNode("PWSID3");
                if (tChild != null && OldReportSource.ContainsName("tPWSID3")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID3").Value;
                tChild = tSys.SelectSingleNode("Meters3");
                if (tChild != null && OldReportSource.ContainsName("tMeters3")) tChild.InnerText = OldReportSource.GetRecByName("tMeters3").Value;
                tChild = tSys.SelectSingleNode("PWSID4");
                if (tChild != null && OldReportSource.ContainsName("tPWSID4")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID4").Value;
                tChild = tSys.SelectSingleNode("Meters4");
                if (tChild != null && OldReportSource.ContainsName("tMeters4")) tChild.InnerText = OldReportSource.GetRecByName("tMeters4").Value;
                tChild = tSys.SelectSingleNode("PWSID5");
                if (tChild != null && OldReportSource.ContainsName("tPWSID5")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID5").Value;
                tChild = tSys.SelectSingleNode("Meters5");
                if (tChild != null && OldReportSource.ContainsName("tMeters5")) tChild.InnerText = OldReportSource.GetRecByName("tMeters5").Value;
                tChild = tSys.SelectSingleNode("PWSID6");
                if (tChild != null && OldReportSource.ContainsName("tPWSID6")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID6").Value;
                tChild = tSys.SelectSingleNode("Meters6");
                if (tChild != null && OldReportSource.ContainsName("tMeters6")) tChild.InnerText = OldReportSource.GetRecByName("tMeters6").Value;
                tChild = tSys.SelectSingleNode("PWSID7");
                if (tChild != null && OldReportSource.ContainsName("tPWSID7")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID7").Value;
                tChild = tSys.SelectSingleNode("Meters7");
                if (tChild != null && OldReportSource.ContainsName("tMeters7")) tChild.InnerText = OldReportSource.GetRecByName("tMeters7").Value;
                tChild = tSys.SelectSingleNode("PWSID8");
                if (tChild != null && OldReportSource.ContainsName("tPWSID8")) tChild.InnerText = OldReportSource.GetRecByName("tPWSID8").Value;
                tChild = tSys.SelectSingleNode("Meters8");
                if (tChild != null && OldReportSource.ContainsName("tMeters8")) tChild.InnerText = OldReportSource.GetRecByName("tMeters8").Value;
            }
            // Each contact section uses one old-name pattern with its section code as suffix.
            // tName and tTitle keep their field names; tOffice, tCell, tAfterHours, tMail and
            // tEMail feed OfficePhone, CellPhone, AltPhone, Address and EMail. For example,
            // tAfterHoursWS fills ContactInfoWS/AltPhone.
            XmlNode tWS = this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoWS");
            if (tWS != null)
            {
                XmlNode tChild;
                tChild = tWS.SelectSingleNode("Name");
                if (tChild != null && OldReportSource.ContainsName("tNameWS")) tChild.InnerText = OldReportSource.GetRecByName("tNameWS").Value;
                tChild = tWS.SelectSingleNode("Title");
                if (tChild != null && OldReportSource.ContainsName("tTitleWS")) tChild.InnerText = OldReportSource.GetRecByName("tTitleWS").Value;
                tChild = tWS.SelectSingleNode("OfficePhone");
                if (tChild != null && OldReportSource.ContainsName("tOfficeWS")) tChild.InnerText = OldReportSource.GetRecByName("tOfficeWS").Value;
                tChild = tWS.SelectSingleNode("CellPhone");
                if (tChild != null && OldReportSource.ContainsName("tCellWS")) tChild.InnerText = OldReportSource.GetRecByName("tCellWS").Value;
                tChild = tWS.SelectSingleNode("AltPhone");
                if (tChild != null && OldReportSource.ContainsName("tAfterHoursWS")) tChild.InnerText = OldReportSource.GetRecByName("tAfterHoursWS").Value;
                tChild = tWS.SelectSingleNode("Address");
                if (tChild != null && OldReportSource.ContainsName("tMailWS")) tChild.InnerText = OldReportSource.GetRecByName("tMailWS").Value;
                tChild = tWS.SelectSingleNode("EMail");
                if (tChild != null && OldReportSource.ContainsName("tEMailWS")) tChild.InnerText = OldReportSource.GetRecByName("tEMailWS").Value;
            }
            // Same mapping as the WS block with the PA suffix, so tMailPA fills
            // ContactInfoPA/Address.
            XmlNode tPA = this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPA");
            if (tPA != null)
            {
                XmlNode tChild;
                tChild = tPA.SelectSingleNode("Name");
                if (tChild != null && OldReportSource.ContainsName("tNamePA")) tChild.InnerText = OldReportSource.GetRecByName("tNamePA").Value;
                tChild = tPA.SelectSingleNode("Title");
                if (tChild != null && OldReportSource.ContainsName("tTitlePA")) tChild.InnerText = OldReportSource.GetRecByName("tTitlePA").Value;
                tChild = tPA.SelectSingleNode("OfficePhone");
                if (tChild != null && OldReportSource.ContainsName("tOfficePA")) tChild.InnerText = OldReportSource.GetRecByName("tOfficePA").Value;
                tChild = tPA.SelectSingleNode("CellPhone");
                if (tChild != null && OldReportSource.ContainsName("tCellPA")) tChild.InnerText = OldReportSource.GetRecByName("tCellPA").Value;
                tChild = tPA.SelectSingleNode("AltPhone");
                if (tChild != null && OldReportSource.ContainsName("tAfterHoursPA")) tChild.InnerText = OldReportSource.GetRecByName("tAfterHoursPA").Value;
                tChild = tPA.SelectSingleNode("Address");
                if (tChild != null && OldReportSource.ContainsName("tMailPA")) tChild.InnerText = OldReportSource.GetRecByName("tMailPA").Value;
                tChild = tPA.SelectSingleNode("EMail");
                if (tChild != null && OldReportSource.ContainsName("tEMailPA")) tChild.InnerText = OldReportSource.GetRecByName("tEMailPA").Value;
            }
            // Same mapping with the PB suffix; a record present for PA but not PB leaves the PB
            // field as it was.
            XmlNode tPB = this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPB");
            if (tPB != null)
            {
                XmlNode tChild;
                tChild = tPB.SelectSingleNode("Name");
                if (tChild != null && OldReportSource.ContainsName("tNamePB")) tChild.InnerText = OldReportSource.GetRecByName("tNamePB").Value;
                tChild = tPB.SelectSingleNode("Title");
                if (tChild != null && OldReportSource.ContainsName("tTitlePB")) tChild.InnerText = OldReportSource.GetRecByName("tTitlePB").Value;
                tChild = tPB.SelectSingleNode("OfficePhone");
                if (tChild != null && OldReportSource.ContainsName("tOfficePB")) tChild.InnerText = OldReportSource.GetRecByName("tOfficePB").Value;
                tChild = tPB.SelectSingleNode("CellPhone");
                if (tChild != null && OldReportSource.ContainsName("tCellPB")) tChild.InnerText = OldReportSource.GetRecByName("tCellPB").Value;
                tChild = tPB.SelectSingleNode("AltPhone");
                if (tChild != null && OldReportSource.ContainsName("tAfterHoursPB")) tChild.InnerText = OldReportSource.GetRecByName("tAfterHoursPB").Value;
                tChild = tPB.SelectSingleNode("Address");
                if (tChild != null && OldReportSource.ContainsName("tMailPB")) tChild.InnerText = OldReportSource.GetRecByName("tMailPB").Value;
                tChild = tPB.SelectSingleNode("EMail");
                if (tChild != null && OldReportSource.ContainsName("tEMailPB")) tChild.InnerText = OldReportSource.GetRecByName("tEMailPB").Value;
            }
            // Same mapping with the PC suffix.
            XmlNode tPC = this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoPC");
            if (tPC != null)
            {
                XmlNode tChild;
                tChild = tPC.SelectSingleNode("Name");
                if (tChild != null && OldReportSource.ContainsName("tNamePC")) tChild.InnerText = OldReportSource.GetRecByName("tNamePC").Value;
                tChild = tPC.SelectSingleNode("Title");
                if (tChild != null && OldReportSource.ContainsName("tTitlePC")) tChild.InnerText = OldReportSource.GetRecByName("tTitlePC").Value;
                tChild = tPC.SelectSingleNode("OfficePhone");
                if (tChild != null && OldReportSource.ContainsName("tOfficePC")) tChild.InnerText = OldReportSource.GetRecByName("tOfficePC").Value;
                tChild = tPC.SelectSingleNode("CellPhone");
                if (tChild != null && OldReportSource.ContainsName("tCellPC")) tChild.InnerText = OldReportSource.GetRecByName("tCellPC").Value;
                tChild = tPC.SelectSingleNode("AltPhone");
                if (tChild != null && OldReportSource.ContainsName("tAfterHoursPC")) tChild.InnerText = OldReportSource.GetRecByName("tAfterHoursPC").Value;
                tChild = tPC.SelectSingleNode("Address");
                if (tChild != null && OldReportSource.ContainsName("tMailPC")) tChild.InnerText = OldReportSource.GetRecByName("tMailPC").Value;
                tChild = tPC.SelectSingleNode("EMail");
                if (tChild != null && OldReportSource.ContainsName("tEMailPC")) tChild.InnerText = OldReportSource.GetRecByName("tEMailPC").Value;
            }
            // Same mapping with the Dist suffix, so tOfficeDist fills ContactInfoDist/OfficePhone.
            XmlNode tDist = this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoDist");
            if (tDist != null)
            {
                XmlNode tChild;
                tChild = tDist.SelectSingleNode("Name");
                if (tChild != null && OldReportSource.ContainsName("tNameDist")) tChild.InnerText = OldReportSource.GetRecByName("tNameDist").Value;
                tChild = tDist.SelectSingleNode("Title");
                if (tChild != null && OldReportSource.ContainsName("tTitleDist")) tChild.InnerText = OldReportSource.GetRecByName("tTitleDist").Value;
                tChild = tDist.SelectSingleNode("OfficePhone");
                if (tChild != null && OldReportSource.ContainsName("tOfficeDist")) tChild.InnerText = OldReportSource.GetRecByName("tOfficeDist").Value;
                tChild = tDist.SelectSingleNode("CellPhone");
                if (tChild != null && OldReportSource.ContainsName("tCellDist")) tChild.InnerText = OldReportSource.GetRecByName("tCellDist").Value;
                tChild = tDist.SelectSingleNode("AltPhone");
                if (tChild != null && OldReportSource.ContainsName("tAfterHoursDist")) tChild.InnerText = OldReportSource.GetRecByName("tAfterHoursDist").Value;
                tChild = tDist.SelectSingleNode("Address");
                if (tChild != null && OldReportSource.ContainsName("tMailDist")) tChild.InnerText = OldReportSource.GetRecByName("tMailDist").Value;
                tChild = tDist.SelectSingleNode("EMail");
                if (tChild != null && OldReportSource.ContainsName("tEMailDist")) tChild.InnerText = OldReportSource.GetRecByName("tEMailDist").Value;
            }
            // Same mapping with the MOR suffix, which completes the six contact sections.
            XmlNode tMOR = this.ReportSource.SelectSingleNode("CyvaRix/Data/ContactInfoMOR");
            if (tMOR != null)
            {
                XmlNode tChild;
                tChild = tMOR.SelectSingleNode("Name");
                if (tChild != null && OldReportSource.ContainsName("tNameMOR")) tChild.InnerText = OldReportSource.GetRecByName("tNameMOR").Value;
                tChild = tMOR.SelectSingleNode("Title");
                if (tChild != null && OldReportSource.ContainsName("tTitleMOR")) tChild.InnerText = OldReportSource.GetRecByName("tTitleMOR").Value;
                tChild = tMOR.SelectSingleNode("OfficePhone");
                if (tChild != null && OldReportSource.ContainsName("tOfficeMOR")) tChild.InnerText = OldReportSource.GetRecByName("tOfficeMOR").Value;
                tChild = tMOR.SelectSingleNode("CellPhone");
                if (tChild != null && OldReportSource.ContainsName("tCellMOR")) tChild.InnerText = OldReportSource.GetRecByName("tCellMOR").Value;
                tChild = tMOR.SelectSingleNode("AltPhone");
                if (tChild != null && OldReportSource.ContainsName("tAfterHoursMOR")) tChild.InnerText = OldReportSource.GetRecByName("tAfterHoursMOR").Value;
                tChild = tMOR.SelectSingleNode("Address");
                if (tChild != null && OldReportSource.ContainsName("tMailMOR")) tChild.InnerText = OldReportSource.GetRecByName("tMailMOR").Value;
                tChild = tMOR.SelectSingleNode("EMail");
                if (tChild != null && OldReportSource.ContainsName("tEMailMOR")) tChild.InnerText = OldReportSource.GetRecByName("tEMailMOR").Value;
            }
            return tReturn;
        }
    }
}
