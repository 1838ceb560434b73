/*
 * Describes the New Jersey DMR submittal report: its fixed descriptive properties, its four setup
 * dialogs and their clickable areas on the navigation image, its default XML report source, and
 * the step that turns that XML into List & Label variables for designing and printing.
 * GetNewReportSource builds the CyvaRix/Properties and CyvaRix/Data tree. The setup dialogs edit
 * nodes under Data. GetVariables and ConvertReport read and write the same node paths, so those
 * paths must stay in step with the ones created here. DesignReport and GetReportMap both find the
 * layout file in an "lst" folder beside the executable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using Drawing = System.Drawing;

namespace CyvaRix
{
    public class rptNewJersey_DMR_Submit : baseReport
    {
        #region Constructor

        public rptNewJersey_DMR_Submit()
        { }

        /// <summary>
        /// Passes InitListLabel straight to the base constructor; the parameterless constructor
        /// uses the base default.
        /// </summary>
        public rptNewJersey_DMR_Submit(bool InitListLabel)
            : base(InitListLabel)
        { }

        #endregion Constructor

        #region Properties

        public override string ReportState => "NJ";

        /// <summary>
        /// Used as the ReportType text of a new report source and in the designer window title.
        /// </summary>
        public override string ReportDesc => "New Jersey DMR Submit";

        public override string ReportGroup => "";

        /// <summary>
        /// Written into the Editor node of every new report source.
        /// </summary>
        public override string ReportEditor => "rptNewJersey_DMR_Submit.dll";

        public override object ReportType => ReportTypeWastewater.NewJersey_DMR_Submit;

        /// <summary>
        /// Written as the text "2500" into the ReleaseNumber node of a new report source.
        /// </summary>
        public override int ReleaseNum => 2500;

        public override bool IsCustom => false;

        public override bool IsListStyle => false;

        /// <summary>
        /// The navigation regions below are laid out in this 400 by 300 pixel space.
        /// </summary>
        public override Drawing.Size NavImageSize => new Drawing.Size(400, 300);

        #endregion Properties

        #region Resource Properties

        public override byte[] GuidanceResource { get => Resources.Guidance; }

        public override Drawing.Image NavImageResource { get => Resources.NavImage; }

        /// <summary>
        /// Matches the single form returned by GetVerifyForms.
        /// </summary>
        public override int VerifyFormsCount { get => 1; }

        #endregion Resource Properties

        #region Methods

        /// <summary>
        /// Returns fresh dialog instances on each call, in this order; the class names double as
        /// the keys used by GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>
                {
                    new frmGeneralProperties(),
                    new frmGeneralInformation(),
                    new frmAddresses(),
                    new frmSignatures()
                };
        }

        public override Dictionary<string, Drawing.Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted down by 50 pixels. For example, the addresses box spans y 76
            // to 117 before the shift and y 126 to 167 after it.
            int offsetOurSave = 50;
            Dictionary<string, Drawing.Rectangle[]> nav = new Dictionary<string, Drawing.Rectangle[]>();
            nav.Add("frmGeneralInformation", new Drawing.Rectangle[] { RectangleFromPoints(new Drawing.Point(26, 26 + offsetOurSave), new Drawing.Point(370, 71 + offsetOurSave)) });
            nav.Add("frmAddresses", new Drawing.Rectangle[] { RectangleFromPoints(new Drawing.Point(26, 76 + offsetOurSave), new Drawing.Point(370, 117 + offsetOurSave)) });
            nav.Add("frmSignatures", new Drawing.Rectangle[] { RectangleFromPoints(new Drawing.Point(26, 206 + offsetOurSave), new Drawing.Point(370, 286 + offsetOurSave)) });
            // The general-properties area runs from (1, 51) to (399, 349), so it covers the other
            // three regions as well.
            nav.Add("frmGeneralProperties", new Drawing.Rectangle[] { RectangleFromPoints(new Drawing.Point(1, 1 + offsetOurSave), new Drawing.Point(399, 299 + offsetOurSave)) });
            return nav;
        }

        /// <summary>
        /// ReportSource and MousePosition are not used. A page name without a case here is returned
        /// unchanged as its own tip.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Drawing.Point MousePosition)
        {
            string Tip = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    Tip = "General Properties";
                    break;

                case "frmGeneralInformation":
                    Tip = "General Information";
                    break;

                case "frmAddresses":
                    Tip = "Addresses";
                    break;

                case "frmSignatures":
                    Tip = "Signatures";
                    break;
            }

            return Tip;
        }

        /// <summary>
        /// Builds the default document in memory: user-entered fields start as empty elements. Page
        /// size starts at "100", both offsets at "0", Months at "1", and the NoDischarge and
        /// Attachment flags at "0". The root is attached to the document only after the whole tree
        /// under it is complete.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument newDoc = new XmlDocument();
            XmlNode newRoot = newDoc.CreateElement("CyvaRix");

            XmlNode newProp = newDoc.CreateElement("Properties");
            XmlNode newPropChild = newDoc.CreateElement("ReportType");
            newPropChild.InnerText = ReportDesc;
            newProp.AppendChild(newPropChild);
            newPropChild = newDoc.CreateElement("ReleaseNumber");
            newPropChild.InnerText = ReleaseNum.ToString();
            newProp.AppendChild(newPropChild);
            newPropChild = newDoc.CreateElement("Editor");
            newPropChild.InnerText = ReportEditor;
            newProp.AppendChild(newPropChild);
            newPropChild = newDoc.CreateElement("Template");
            // The layout file name stored with the report.
            newPropChild.InnerText = "rptNewJersey_DMR_Submit.lst";
            newProp.AppendChild(newPropChild);
            newRoot.AppendChild(newProp);

            XmlNode newData = newDoc.CreateElement("Data");
            XmlNode newDataChild = newDoc.CreateElement("GeneralProperties");
            XmlNode newDataGChild = newDoc.CreateElement("PageSizePercent");
            newDataGChild.InnerText = "100";
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("PageXOffset");
            newDataGChild.InnerText = "0";
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("PageYOffset");
            newDataGChild.InnerText = "0";
            newDataChild.AppendChild(newDataGChild);
            newData.AppendChild(newDataChild);
            newDataChild = newDoc.CreateElement("GeneralInformation");
            newDataGChild = newDoc.CreateElement("FormTitle");
            newDataGChild.InnerText = "Residuals DMR Submittal Form";
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("PINumber");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("PermitNumber");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("Months");
            newDataGChild.InnerText = "1";
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("MonitoredLocation");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("Region");
            newDataChild.AppendChild(newDataGChild);
            newData.AppendChild(newDataChild);
            newDataChild = newDoc.CreateElement("Addresses");
            newDataGChild = newDoc.CreateElement("Permittee");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("Activity");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("Recipient");
            newDataChild.AppendChild(newDataGChild);
            newData.AppendChild(newDataChild);
            newDataChild = newDoc.CreateElement("Signatures");
            newDataGChild = newDoc.CreateElement("NoDischarge");
            newDataGChild.InnerText = "0";
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("Attachment");
            newDataGChild.InnerText = "0";
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("NameTitle");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("Grade");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("Phone");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("AltNameTitle");
            newDataChild.AppendChild(newDataGChild);
            newDataGChild = newDoc.CreateElement("AltPhone");
            newDataChild.AppendChild(newDataGChild);
            newData.AppendChild(newDataChild);
            newRoot.AppendChild(newData);

            newDoc.AppendChild(newRoot);

            return newDoc;
        }

        // Function to design report.
        public override void DesignReport(IntPtr WindowHandle)
        {
            // With no report source loaded, the method returns without doing anything.
            if (ReportSource != null)
            {
                // Resolves to <folder of the executable>\lst\<name from GetTemplate>.
                string path = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(path))
                {
                    try
                    {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        // The designer gets sample variables for the span from the first of the
                        // current month to today.
                        LLDataItemCollection reportData = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                        // The variables are handed to LL before the layout is opened.
                        AddVariablesToLL(reportData, LL);

                        // List & Label call to open layout.
                        LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, path);

                        // The wait cursor is reset here and again in the catch block, because the
                        // finally block does not reset it.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;

                        // A user abort also calls LlPrintAbort before the error filter below.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            // Abort printing.
                            LL.Core.LlPrintAbort();
                        }

                        // Ignore user aborts and licensing
                        if (!(ex is LL_User_Aborted_Exception)
                            && !(ex is LL_LicenseViolation_Exception)
                            && !(ex is EntryPointNotFoundException))
                        {
                            // User aborts, license violations and missing entry points are passed
                            // over silently. Any other error, including one thrown by GetVariables
                            // when a data node is missing, is shown with the template path written
                            // using forward slashes.
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, path.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Clean out temp files for printing
                        File.Delete(Path.ChangeExtension(path, ".~lst"));
                        // The work files that share the template's name are removed after every
                        // attempt, whether it succeeded or failed. File.Delete does not throw when
                        // a file is absent.
                        File.Delete(Path.ChangeExtension(path, ".lsp"));
                        File.Delete(Path.ChangeExtension(path, ".lsv"));
                        File.Delete(Path.ChangeExtension(path, ".ll"));
                    }
                }
                else
                {
                    // A missing template is logged with a timestamp and reported to the user;
                    // nothing is opened.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, path));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", path), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Returns a map named after the report even when ReportSource is null; in that case the
        /// map has no template path and no variables.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // DateTime.MinValue means "not given": the report date then becomes the first of
                // the current month. Any other report date is moved back to the first of its own
                // month, so the 17th becomes the 1st.
                ReportDate = ReportDate.Equals(DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // A missing print date falls back to today and is not shifted to the first of the
                // month.
                PrintDate = PrintDate.Equals(DateTime.MinValue) ? DateTime.Today : PrintDate;

                try
                {
                    string path = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(path);
                    map.AddVariables(GetVariables(ReportDate, PrintDate));
                }
                catch (Exception ex)
                {
                    // Any failure is only logged, for example a missing data node in GetVariables.
                    // Whatever was set on the map before the failure stays in the returned map.
                    ErrorHandler.WriteError(String.Format("Error in rptNewJersey_DMR_Submit::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return map;
        }

        /// <summary>
        /// Reads from ReportSource directly. A null source, or a missing node on any of the paths,
        /// throws a NullReferenceException, which the callers above catch.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection dataMap = new LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);

            // Only the first eight characters of the ToYYYYMMDDHHMM text are kept, and they are
            // passed as an eight-character date field.
            dataMap.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date8 | LlFieldType.Alpha));
            dataMap.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date8 | LlFieldType.Alpha));

            dataMap.Add(new LLDataItem("FormTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle").InnerText));
            dataMap.Add(new LLDataItem("PINumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PINumber").InnerText));
            dataMap.Add(new LLDataItem("PermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            // Months, NoDischarge and Attachment are passed as integers. All the other fields are
            // passed as plain text.
            dataMap.Add(new LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Months").InnerText, LlFieldType.NumericInt));
            dataMap.Add(new LLDataItem("MonitoredLocation", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/MonitoredLocation").InnerText));
            dataMap.Add(new LLDataItem("Region", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Region").InnerText));

            dataMap.Add(new LLDataItem("Permittee", ReportSource.SelectSingleNode("CyvaRix/Data/Addresses/Permittee").InnerText));
            dataMap.Add(new LLDataItem("Activity", ReportSource.SelectSingleNode("CyvaRix/Data/Addresses/Activity").InnerText));
            dataMap.Add(new LLDataItem("Recipient", ReportSource.SelectSingleNode("CyvaRix/Data/Addresses/Recipient").InnerText));

            dataMap.Add(new LLDataItem("NoDischarge", ReportSource.SelectSingleNode("CyvaRix/Data/Signatures/NoDischarge").InnerText, LlFieldType.NumericInt));
            dataMap.Add(new LLDataItem("Attachment", ReportSource.SelectSingleNode("CyvaRix/Data/Signatures/Attachment").InnerText, LlFieldType.NumericInt));
            dataMap.Add(new LLDataItem("NameTitle", ReportSource.SelectSingleNode("CyvaRix/Data/Signatures/NameTitle").InnerText));
            dataMap.Add(new LLDataItem("Grade", ReportSource.SelectSingleNode("CyvaRix/Data/Signatures/Grade").InnerText));
            dataMap.Add(new LLDataItem("Phone", ReportSource.SelectSingleNode("CyvaRix/Data/Signatures/Phone").InnerText));
            dataMap.Add(new LLDataItem("AltNameTitle", ReportSource.SelectSingleNode("CyvaRix/Data/Signatures/AltNameTitle").InnerText));
            dataMap.Add(new LLDataItem("AltPhone", ReportSource.SelectSingleNode("CyvaRix/Data/Signatures/AltPhone").InnerText));            

            return dataMap;
        }

        /// <summary>
        /// Fills the default source created by GetNewReportSource from an older record collection.
        /// Each target node is overwritten only when both the node exists and the old collection
        /// holds a record with the matching name; otherwise the default text stays. FacName is not
        /// read, ReportSource must already be set, and the method returns true on every path that
        /// finishes.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool Success = true;

            // General properties
            XmlNode propertyGroup = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (propertyGroup != null)
            {
                // Old record names map to new nodes: tPercent to PageSizePercent, tOffsetX to
                // PageXOffset, and tOffsetY to PageYOffset.
                XmlNode propertyNode = propertyGroup.SelectSingleNode("PageSizePercent");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tPercent"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                propertyNode = propertyGroup.SelectSingleNode("PageXOffset");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tOffsetX"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                propertyNode = propertyGroup.SelectSingleNode("PageYOffset");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tOffsetY"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            // General Information
            propertyGroup = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (propertyGroup != null)
            {
                // Here tFormTitle, tPInum, tPermNum, nMonths, tMonLoc and tRegion feed the
                // general-information nodes in that order.
                XmlNode propertyNode = propertyGroup.SelectSingleNode("FormTitle");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tFormTitle"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;
                propertyNode = propertyGroup.SelectSingleNode("PINumber");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tPInum"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tPInum").Value;
                propertyNode = propertyGroup.SelectSingleNode("PermitNumber");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tPermNum"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tPermNum").Value;
                propertyNode = propertyGroup.SelectSingleNode("Months");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("nMonths"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("nMonths").Value;
                propertyNode = propertyGroup.SelectSingleNode("MonitoredLocation");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tMonLoc"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tMonLoc").Value;
                propertyNode = propertyGroup.SelectSingleNode("Region");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tRegion"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tRegion").Value;
            }

            // Addresses
            propertyGroup = ReportSource.SelectSingleNode("CyvaRix/Data/Addresses");
            if (propertyGroup != null)
            {
                // Here tPermittee, tActivity and tRecipient fill the three address nodes.
                XmlNode propertyNode = propertyGroup.SelectSingleNode("Permittee");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tPermittee"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tPermittee").Value;
                propertyNode = propertyGroup.SelectSingleNode("Activity");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tActivity"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tActivity").Value;
                propertyNode = propertyGroup.SelectSingleNode("Recipient");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tRecipient"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tRecipient").Value;
            }

            // Signatures
            propertyGroup = ReportSource.SelectSingleNode("CyvaRix/Data/Signatures");
            if (propertyGroup != null)
            {
                // Here nNoDis and nAttach carry the two flags, and the t-prefixed records carry
                // the signature texts.
                XmlNode propertyNode = propertyGroup.SelectSingleNode("NoDischarge");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("nNoDis"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("nNoDis").Value;
                propertyNode = propertyGroup.SelectSingleNode("Attachment");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("nAttach"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("nAttach").Value;
                propertyNode = propertyGroup.SelectSingleNode("NameTitle");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tNameTitle"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;
                propertyNode = propertyGroup.SelectSingleNode("Grade");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tGrade"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tGrade").Value;
                propertyNode = propertyGroup.SelectSingleNode("Phone");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tPhone"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                propertyNode = propertyGroup.SelectSingleNode("AltNameTitle");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tAltNTitle"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tAltNTitle").Value;
                propertyNode = propertyGroup.SelectSingleNode("AltPhone");
                if (propertyNode != null)
                    if (OldReportSource.ContainsName("tAltPhone"))
                        propertyNode.InnerText = OldReportSource.GetRecByName("tAltPhone").Value;
            }

            return Success;
        }

        /// <summary>
        /// Returns one check form built on the given map, which matches VerifyFormsCount.
        /// </summary>
        public override List<System.Windows.Forms.Form> GetVerifyForms(ReportMap Map)
        {
            return new List<System.Windows.Forms.Form>
                {
                    new frmVerifyChecks(Map)
               };
        }

        #endregion Methods
    }
}
