/*
 * Builds a monthly coliform and chlorine sample report for water-sampling locations, feeding a
 * List & Label print layout and an XML export. Each call to GetReportMap or DesignReport first
 * runs GenerateData, which fills the shared sampleDataList from the XML report source and the LIMS
 * database. GetVariables and GetFields then turn that list into report variables and one field row
 * per record, with 1-based positions. GetExportData walks a finished ReportMap and writes its rows
 * as XML. GetNewReportSource, CreateNewFLPNode and ConvertReport build and upgrade the report
 * source whose node paths GenerateData later reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using static ZendeLia.dataData;
using static ZendeLia.dataFormula;
using combit.ListLabel20;

namespace CyvaRix {
   /// <summary>
   /// Report class whose overrides supply the setup dialogs, navigation regions, report source
   /// layout, data generation, print map, designer entry and XML export for the monthly sample
   /// report.
   /// </summary>
   public class rptIxletec_MicroSSR : baseReport {
      #region Variables ----------------------------------
      /// <summary>
      /// Replaced by a new array sized to the section count on every GenerateData call, so the
      /// initial length of 10 has no effect on any run that generates data.
      /// </summary>
      TypedDataArray[] tda = new TypedDataArray[10];

      /// <summary>
      /// Shared between GenerateData, which clears and refills it, and GetFields and GetReportMap,
      /// which index it. GetFields sees stale or empty data unless GenerateData ran first for the
      /// same month.
      /// </summary>
      List<SampleData> sampleDataList = new List<SampleData>();

      // 9 points
      string[] samplingLocPoints  = new string[] {
         "ID",          // 0
         "SampleNum",   // 1
         "LabCert",     // 2
         "PwsIDNum",    // 3
         "SampTime",    // 4
         "Employee",    // 5
         "CollPhone",   // 6
         "SampleType",  // 7
         "Comments"     // 8
      };

      // 9 points
      string[] samplingParPoints = new string[] {
         "PreviousNum",    // 0
         "AnalStartDate",  // 1
         "AnalStartTime",  // 2
         "AnalCompDate",   // 3
         "AnalCompTime",   // 4
         "DataQualReslt",  // 5
         "MethodNum",      // 6
         "AnalystNumber",  // 7
         "AnalyteCode"     // 8
      };

      /// <summary>
      /// One sample record per location per day with a coliform reading. Its facility, location and
      /// parameter settings are fixed by the constructor, while the LIMS-derived fields are filled
      /// afterward and stay null when no matching database row exists.
      /// </summary>
      private class SampleData {
         public DateTime Date           { get; set; }
         public string   FacName        { get; private set; }
         public string   LocName        { get; private set; }
         public string   LocDescription { get; private set; }

         public string ColiformParName { get; private set; }
         public string FreeCl2ParName  { get; private set; }
         public int    FreeCl2Decimal  { get; private set; }
         public string TotalCl2ParName { get; private set; }
         public int    TotalCl2Decimal { get; private set; }

         public int    LocRecID          { get; set; }
         public string LabSampleNumber   { get; set; }
         public string LabCertNumber     { get; set; }
         public string PwsIDNumber       { get; set; }
         public string SampleCollectionDate  { get; set; }
         public string SampleTime        { get; set; }
         public string SampleCollector   { get; set; }
         public string PhoneNumber       { get; set; }
         public string SampleType        { get; set; }
         public string PreviousNumber    { get; set; }
         public string AnalyteCode       { get; set; }
         public string AnalysisStartDate { get; set; }
         public string AnalysisStartTime { get; set; }
         public string AnalysisCompDate  { get; set; }
         public string AnalysisCompTime  { get; set; }
         public string DataQualityResult { get; set; }
         public string AnalysisMethod    { get; set; }

         public int    ColiformPresence  { get; set; } // -1 = absent, 0 = no reading, 1 = present
         public string FreeCl2           { get; set; }
         public string TotalCl2          { get; set; }
         public string Comments          { get; set; }
         public string AnalystNumber     { get; set; }

         /// <summary>
         /// Copies the section and parameter settings read from the report source. Only the date
         /// stays settable after construction.
         /// </summary>
         public SampleData(string facName, string locName, string locDesc, string coliformPar, string freeCl2Par, int freeCl2Decimal, string totalCl2Par, int totalCl2Decimal, DateTime date) {
            FacName        = facName;
            LocName        = locName;
            LocDescription = locDesc;

            ColiformParName = coliformPar;
            FreeCl2ParName  = freeCl2Par;
            FreeCl2Decimal  = freeCl2Decimal;
            TotalCl2ParName = totalCl2Par;
            TotalCl2Decimal = totalCl2Decimal;
            Date            = date;
         }
      }
      #endregion

      #region Properties --------------------------------
      public override string ReportState {
         get { return "OH"; }
      }
      public override string ReportDesc {
         get { return "Ixletec Micro SSR"; }
      }
      public override string ReportGroup {
         get { return ""; }
      }
      public override string ReportEditor {
         get { return "rptIxletec_MicroSSR.dll"; }
      }
      public override object ReportType {
         get { return ReportTypeWater.Ixletec_MicroSSR; }
      }
      public override int ReleaseNum {
         get { return 2500; }
      }
      public override bool IsCustom {
         get { return false; }
      }
      public override bool IsListStyle {
         get { return true; }
      }
      /// <summary>
      /// Together with ListType, these restrict section entries to facility-plus-location pairs.
      /// ConvertReport switches on ListType, so it takes the Location branch.
      /// </summary>
      public override bool LocationsOnly {
         get { return true; }
      }

      public override ReportListType ListType {
         get { return ReportListType.Location; }
      }
      public override Size NavImageSize {
         get { return new Size(400, 300); }
      }
      public override byte[] GuidanceResource {
         get { return Properties.Resources.Guidance; }
      }
      public override Image NavImageResource {
         get { return Properties.Resources.NavImage; }
      }
      /// <summary>
      /// One export file per report. GetExportData passes this pattern and the report date to
      /// BuildFileName to build the key of the returned dictionary.
      /// </summary>
      public override string[] ExportFileNames {
         get { return new string[] { "MICRO_SSR_%Y-%m-%d.xml" }; }
      }
      #endregion

      #region Ctor --------------------------------------
      public rptIxletec_MicroSSR() {
      }
      public rptIxletec_MicroSSR(bool InitListLabel)
         : base(InitListLabel) {
      }
      #endregion

      /// <summary>
      /// The dialog order is the setup page order. Each dialog's class name matches a key used by
      /// GetNavigationRegions and GetToolTip.
      /// </summary>
      public override List<Object> GetSetupDialogs() {
         return new List<object>(new Object[] { new frmGeneralProperties(), new frmGeneralInformation(), new frmLocations(), new frmParameters() });
      }

      /// <summary>
      /// Maps each setup page name to clickable areas on the navigation image. Each rectangle is
      /// built from its top-left and bottom-right points, and every Y coordinate is shifted down by
      /// the same offset.
      /// </summary>
      public override Dictionary<string, Rectangle[]> GetNavigationRegions() {
         int offsetY = 50;
         Dictionary<string, Rectangle[]> regionList = new Dictionary<string, Rectangle[]>();
         regionList.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(10, 53 + offsetY), new Point(84, 88 + offsetY)) });
         regionList.Add("frmLocations", new Rectangle[] { RectangleFromPoints(new Point(10, 114 + offsetY), new Point(182, 263 + offsetY)) });
         regionList.Add("frmParameters", new Rectangle[] { RectangleFromPoints(new Point(183, 114 + offsetY), new Point(390, 263 + offsetY)) });
         regionList.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + offsetY), new Point(399, 299 + offsetY)) });
         return regionList;
      }

      /// <summary>
      /// Page names not listed here fall through the default case, so the tooltip is the raw page
      /// name.
      /// </summary>
      public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition) {
         string result = PageName;

         switch (PageName) {
            case "frmGeneralProperties":
               result = "General Properties";
               break;
            case "frmGeneralInformation":
               result = "General Information";
               break;
            case "frmLocations":
               result = "Sampling Locations";
               break;
            case "frmParameters":
               result = "Sampling Parameters";
               break;
            default:
               break;
         }

         return result;
      }
      /// <summary>
      /// Builds the empty report source. GenerateData and GetVariables later read these exact paths
      /// with SelectSingleNode, so renaming or dropping a node here breaks report generation for
      /// new reports.
      /// </summary>
      public override XmlDocument GetNewReportSource() {
         XmlDocument newRptSrc = new XmlDocument();
         XmlNode reportSrc = newRptSrc.CreateElement("CyvaRix");
         XmlNode properties = newRptSrc.CreateElement("Properties");
         // Create properties nodes
         XmlNode temp = newRptSrc.CreateElement("ReportType");
         temp.InnerText = ReportDesc;
         properties.AppendChild(temp);

         temp = newRptSrc.CreateElement("ReleaseNumber");
         temp.InnerText = ReleaseNum.ToString();
         properties.AppendChild(temp);

         temp = newRptSrc.CreateElement("Editor");
         temp.InnerText = ReportEditor;
         properties.AppendChild(temp);

         temp = newRptSrc.CreateElement("Template");
         temp.InnerText = "rptIxletec_MicroSSR.lst";
         properties.AppendChild(temp);
         
         reportSrc.AppendChild(properties);

         XmlNode data = newRptSrc.CreateElement("Data");
         // Create general properties node
         XmlNode generalProperties = newRptSrc.CreateElement("GeneralProperties");
         // Default less-than setting. GenerateData passes this text to
         // ReportHelpers.GetGenericMethod to choose how readings are handled.
         XmlNode genericValue = newRptSrc.CreateElement("LessThanType");
         genericValue.InnerText = "0x0FFF0F3F";
         generalProperties.AppendChild(genericValue);

         genericValue = newRptSrc.CreateElement("PageSizePercent");
         genericValue.InnerText = "100";
         generalProperties.AppendChild(genericValue);

         genericValue = newRptSrc.CreateElement("PageXOffset");
         genericValue.InnerText = "0";
         generalProperties.AppendChild(genericValue);

         genericValue = newRptSrc.CreateElement("PageYOffset");
         genericValue.InnerText = "0";
         generalProperties.AppendChild(genericValue);

         data.AppendChild(generalProperties);

         // Holds the lab certification number that GetVariables exposes as the LabID variable.
         XmlNode generalInfo = newRptSrc.CreateElement("GeneralInformation");
         generalInfo.AppendChild(newRptSrc.CreateElement("LabCertNumber"));
         data.AppendChild(generalInfo);

         // Names the three sampled parameters and the decimal places for the two chlorine values.
         // Both decimal counts start at "0", which is also what GenerateData uses when the text
         // does not parse as an integer.
         XmlNode lorbelio = newRptSrc.CreateElement("Parameters");
         XmlNode par = newRptSrc.CreateElement("FreeCl2ParName");
         lorbelio.AppendChild(par);
         par = newRptSrc.CreateElement("FreeCl2Decimal");
         par.InnerText = "0";
         lorbelio.AppendChild(par);
         par = newRptSrc.CreateElement("TotalCl2ParName");
         lorbelio.AppendChild(par);
         par = newRptSrc.CreateElement("TotalCl2Decimal");
         par.InnerText = "0";
         lorbelio.AppendChild(par);
         par = newRptSrc.CreateElement("ColiformParName");
         lorbelio.AppendChild(par);
         data.AppendChild(lorbelio);

         // Starts empty. Section nodes from CreateNewFLPNode are appended here, and their document
         // order sets the 1-based indexes used elsewhere.
         data.AppendChild(newRptSrc.CreateElement("Sections"));

         reportSrc.AppendChild(data);

         newRptSrc.AppendChild(reportSrc);

         return newRptSrc;
      }
      /// <summary>
      /// Creates one detached Section element holding the facility, location and location
      /// description of the given entry. It returns null when there is no report source, no entry,
      /// or when building the element throws. The caller must append the result to Sections.
      /// </summary>
      public override XmlNode CreateNewFLPNode(FLP FLPToCreate) {
         XmlNode newNode = null;

         if ((ReportSource != null) && (FLPToCreate != null)) {
            try {
               string facName  = FLPToCreate.FacName;
               string locName  = FLPToCreate.LocName;
               string locDesc  = FLPToCreate.LocDesc;

               newNode = ReportSource.CreateElement("Section");
               XmlNode temp = null;

               temp = ReportSource.CreateElement("FacName");
               temp.InnerText = facName;
               newNode.AppendChild(temp);

               temp = ReportSource.CreateElement("LocName");
               temp.InnerText = locName;
               newNode.AppendChild(temp);

               temp = ReportSource.CreateElement("LocDescription");
               temp.InnerText = locDesc;
               newNode.AppendChild(temp);
            }
            catch {
               return null;
            }
         }

         return newNode;
      }
      /// <summary>
      /// ItemID is zero-based while XPath positions are 1-based, so ItemID 0 selects Section[1]. A
      /// section with an empty facility or location name shows the text of an empty FLP instead of
      /// the combined label.
      /// </summary>
      public override string GetFLPDisplayText(XmlDocument ReportSource, int ItemID) {
         XmlNode sectionNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
         string facName        = sectionNode.SelectSingleNode("FacName").InnerText;
         string locName        = sectionNode.SelectSingleNode("LocName").InnerText;
         string locDescription = sectionNode.SelectSingleNode("LocDescription").InnerText;

         if (!String.IsNullOrEmpty(facName) && !String.IsNullOrEmpty(locName)) {
            // The location label is the name and description joined by " - ". A location named
            // Well 3 with description North gives "Well 3 - North".
            return new FLP(facName, String.Format("{0} - {1}", locName, locDescription), "").ToString();
         } else {
            return new FLP().ToString();
         }
      }
      /// <summary>
      /// Writes the rows of an already built ReportMap as one XML document and returns it keyed by
      /// file name. The file name is built before the MinValue defaults below are applied, so it
      /// uses the report date as passed in.
      /// </summary>
      public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate) {
         string fileName = BuildFileName(ExportFileNames[0], ReportDate, null);

         // Set a default print date
         if (PrintDate == DateTime.MinValue) {
            PrintDate = DateTime.Now;
         }

         // Set a default report date
         if (ReportDate == DateTime.MinValue) {
            ReportDate = DateTime.Now;
         }

         // Start the xml document to be exported
         Dictionary<string, string> result = new Dictionary<string, string>();
         // LabID and Remark are read from the map's variables by name, and the indexer is used
         // directly with no existence check.
         LLDataItemCollection vars = map.Variables;
         XmlDocument d = new XmlDocument();
         XmlNode reportNode = d.CreateElement("report");

         XmlAttribute attr = d.CreateAttribute("datetime");
         // The report's datetime attribute is the time of export, not the report or print date.
         attr.InnerText = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now);
         reportNode.Attributes.Append(attr);

         attr = d.CreateAttribute("id");
         attr.InnerText = "rptIxletec_MicroSSR";
         reportNode.Attributes.Append(attr);

         XmlNode node;
         node = d.CreateElement("EndDate");
         // EndDate is midnight on the last day of the report month. A report date in a 30-day
         // month gives day 30 of that month.
         node.InnerText = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(ReportDate.Year, ReportDate.Month, DateTimeEx.LengthOfMonth(ReportDate)));
         reportNode.AppendChild(node);

         node = d.CreateElement("PrintDate");
         node.InnerText = DateTimeEx.ToYYYYMMDDHHMM(PrintDate);
         reportNode.AppendChild(node);

         node = d.CreateElement("ReportDate");
         node.InnerText = DateTimeEx.ToYYYYMMDDHHMM(ReportDate);
         reportNode.AppendChild(node);

         node = d.CreateElement("LabID");
         node.InnerText = vars["LabID"].Value;
         reportNode.AppendChild(node);

         // Add a row for each sample that has data
         List<LLDataItemCollection>[] rows = map.Fields.ToArray();
         int i = 0;
         foreach (List<LLDataItemCollection> field in rows) {
            foreach (LLDataItemCollection row in field) {
               // Rows whose FreeCl2 and TotColi values are both empty are skipped. A row built by
               // GetFields from a real record always has a non-empty TotColi, because it holds
               // "-1" or "1", so only placeholder rows are dropped.
               if (!String.IsNullOrEmpty(row["FreeCl2"].Value + row["TotColi"].Value)) {
                  node = d.CreateElement("row");

                  attr = d.CreateAttribute("id");
                  // Row ids count exported rows only, padded to four digits. The third written row
                  // gets "0002" even when skipped rows came before it.
                  attr.InnerText = String.Format("{0:D4}", i);
                  node.Attributes.Append(attr);

                  XmlNode child;
                  child = d.CreateElement("AnalCompDate");
                  child.InnerText = row["AnalCompDate"].Value;
                  node.AppendChild(child);


                  child = d.CreateElement("AnalCompTime");
                  child.InnerText = row["AnalCompTime"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("AnalStartDate");
                  child.InnerText = row["AnalStartDate"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("Date");
                  child.InnerText = row["Date"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("AnalystNumber");
                  child.InnerText = row["AnalystNumber"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("AnalyteCode");
                  child.InnerText = row["AnalyteCode"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("DataQualReslt");
                  child.InnerText = row["DataQualResult"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("LocDesc");
                  child.InnerText = row["LocDesc"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("MethodNum");
                  child.InnerText = row["MethodNum"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("PreviousNum");
                  child.InnerText = row["PreviousNum"].Value;
                  node.AppendChild(child);

                  // Each child is copied under its own element name from the matching field. Some
                  // XML names differ from the field names, such as DataQualReslt from
                  // DataQualResult and smpCollPhone from smpCollectorPhone.
                  child = d.CreateElement("PreviousNum");
                  child.InnerText = row["PreviousNum"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("FreeCl2");
                  child.InnerText = row["FreeCl2"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("TotColi");
                  child.InnerText = row["TotColi"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("TotCl2");
                  child.InnerText = row["TotCl2"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("smpCollPhone");
                  child.InnerText = row["smpCollectorPhone"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("smpComments");
                  child.InnerText = row["smpComments"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("smpEmployee");
                  child.InnerText = row["smpEmployee"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("smpLabCert");
                  child.InnerText = row["smpLabCert"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("smpPwsIDNum");
                  child.InnerText = row["smpPwsIDNum"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("smpSampleNum");
                  child.InnerText = row["smpSampleNum"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("smpSampleType");
                  child.InnerText = row["smpSampleType"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("smpSampleTime");
                  child.InnerText = row["smpSampleTime"].Value;
                  node.AppendChild(child);

                  child = d.CreateElement("AnalystNumber");
                  child.InnerText = row["AnalystNumber"].Value;
                  node.AppendChild(child);

                  reportNode.AppendChild(node);
                  ++i;
               }
            }

            break;
         }

         // Remark is written after all rows, so it is the last child of the report element.
         node = d.CreateElement("Remark");
         node.InnerText = vars["Remark"].Value;
         reportNode.AppendChild(node);

         d.AppendChild(reportNode);

         // InnerXml has no XML declaration, so the export string starts directly with the report
         // element.
         result.Add(fileName, d.InnerXml);

         return result;
      }
      /// <summary>
      /// Opens the List &amp; Label designer on the template in the lst folder next to the
      /// executable. It runs GenerateData and GetVariables for the current month first, so the
      /// designer shows real variable values.
      /// </summary>
      public override void DesignReport(IntPtr WindowHandle) {
         if (ReportSource != null) {
            string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
            if (File.Exists(template)) {
               try {
                  // Wait cursor
                  Application.UseWaitCursor = true;
                  // The wait cursor is reset on both the success and the exception paths. The
                  // finally block only handles file cleanup.
                  Cursor.Current = Cursors.WaitCursor;

                  // Generate everything
                  GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));
                  // Only day 1 of the current month is passed as the report date, while the print
                  // date is today.
                  LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                  AddVariablesToLL(variables, LL);

                  // Design
                  LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1);
                  // Position -1 fails the range check in GetFields, so the designer receives the
                  // empty-row field set. That gives every field name and type but no sample
                  // values.
                  AddFieldsToLL(fields, LL);

                  ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, template);

                  // Reset the cursor
                  Cursor.Current = Cursors.Default;
                  Application.UseWaitCursor = false;
               }
               catch (Exception e) {
                  // Reset the cursor
                  Cursor.Current = Cursors.Default;
                  Application.UseWaitCursor = false;

                  // When the user aborts, the print job is aborted as well. Error reporting below
                  // skips the abort and licence exceptions, and also skips
                  // EntryPointNotFoundException.
                  if (e is LL_User_Aborted_Exception) {
                     ((ListLabel)LL).Core.LlPrintAbort();
                  }

                  if ((!(e is LL_User_Aborted_Exception)) && (!(e is LL_LicenseViolation_Exception)) && (!(e is EntryPointNotFoundException))) {
                     ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, template.Replace('\\', '/')), e);
                  }
               }
               finally {
                  // Deletes files next to the template that share its name but use other
                  // extensions. This runs whether designing succeeded or threw.
                  File.Delete(Path.ChangeExtension(template, ".~lst"));
                  File.Delete(Path.ChangeExtension(template, ".lsp"));
                  File.Delete(Path.ChangeExtension(template, ".lsv"));
                  File.Delete(Path.ChangeExtension(template, ".ll"));
               }
            } else {
               // A missing template is both logged with a timestamp and shown to the user, and the
               // designer is not opened.
               ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, template));
               ErrorHandler.Show(String.Format("Cannot find the template file: {0}", template), "Cannot Print Report");
            }
         }
      }
      /// <summary>
      /// Builds the print map for one month. With no report source it returns an empty named map.
      /// Any exception during generation is logged, and the map is returned in whatever state it
      /// reached.
      /// </summary>
      public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate) {
         ReportMap map = new ReportMap(ReportName);

         if (ReportSource != null) {
            // Correct report and print dates if we have to
            ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
            // Report dates are always moved to day 1 of their month. A default print date becomes
            // today, while any other print date is kept as passed.
            PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

            try {
               // Get the path to the .lst file
               String template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
               // The template path is set before data generation, so it is already in place when a
               // later step throws.
               map.SetLSTPath(template);

               // Generate everything
               GenerateData(ReportDate);
               map.AddVariables(GetVariables(ReportDate, PrintDate));
               // Positions run from 1 to Count because GetFields treats Position as 1-based. Three
               // records give field rows 1, 2 and 3.
               if (sampleDataList.Count > 0) {
                  for (int i = 1; i <= sampleDataList.Count; i++) {
                     map.AddFieldsRow(GetFields(ReportDate, i));
                  }
               } else {
                  // With no records, one empty row is added at position 0 so the layout still gets
                  // every field defined.
                  map.AddFieldsRow(GetFields(ReportDate, 0));
               }

               // Fill to footer
               map.FillToFooter = true;
            }
            catch (Exception e) {
               // The error is logged only, not shown, so a failed LIMS lookup or cast leaves a
               // partly filled map with no message to the user.
               ErrorHandler.WriteError(String.Format("Error in rptIxletec_MicroSSR::GetReportMap() - {0}", e.ToString()));
            }
         }

         return map;
      }

      #region Helpers -----------------------------------
      /// <summary>
      /// Rebuilds sampleDataList for the month of ReportDate. It first finds days with a coliform
      /// reading for each valid section, then reads chlorine values for those days, then fills
      /// sample and analysis details from the SamplingLoc and SamplingPar tables.
      /// </summary>
      private void GenerateData(DateTime ReportDate) {
         // One day past the value LastOfMonth returns. It is set as PriorTo on every context so
         // data lookups are bounded by the month.
         DateTime end = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
         // All parameter and section nodes are read with SelectSingleNode(...).InnerText. A report
         // source missing any of them throws here, before any record is built.
         int count = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;

         TypedData.GenericMethod ltType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

         // Parameters
         string coliformPar = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/ColiformParName").InnerText;
         string freeCl2Par = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/FreeCl2ParName").InnerText;
         string freeCl2Dec = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/FreeCl2Decimal").InnerText;
         string totalCl2Par = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/TotalCl2ParName").InnerText;
         string totalCl2Dec = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/TotalCl2Decimal").InnerText;

         int freeCl2Dp, totalCl2Dp;
         // TryParse leaves the decimal count at 0 on unparsable text, so an empty or non-numeric
         // setting prints with no decimals.
         Int32.TryParse(freeCl2Dec, out freeCl2Dp);
         Int32.TryParse(totalCl2Dec, out totalCl2Dp);

         sampleDataList.Clear();
         tda = new TypedDataArray[count];
         // Keyed by the 1-based section index so the daily loop can use the same index in its
         // Section[j] XPath. Sections with a blank facility or location name get no entry and
         // never produce records.
         Dictionary<int, TypedDataArray> coliformLocs = new Dictionary<int, TypedDataArray>();
         for (int i = 1; i <= count; i++) {
            XmlNode sectionNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + i.ToString() + "]");
            string facName = sectionNode.SelectSingleNode("FacName").InnerText;
            string locName = sectionNode.SelectSingleNode("LocName").InnerText;

            if (!String.IsNullOrWhiteSpace(facName) && !String.IsNullOrWhiteSpace(locName)) {
               Context c = new Context(facName, locName, coliformPar, ReportDate, ltType);
               c.PriorTo = end;
               // One daily coliform array per valid section covers the whole month. The chlorine
               // arrays, by contrast, are created per record further down.
               coliformLocs.Add(i, new TypedDataArray(Range.Daily, c, false, false));
            }
         }

         // Days form the outer loop and sections the inner one, so the list is ordered by date and
         // then by section order within each day.
         for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++) {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            DateTime d = new DateTime(ReportDate.Year, ReportDate.Month, i);
            for (int j = 1; j <= count; j++) {
               if (coliformLocs.ContainsKey(j)) {
                  // A null element means no coliform data on that day for that section, and no
                  // record is created.
                  TypedData tda = coliformLocs[j].GetElementByDateTime(d);

                  // Only look at days with data
                  if (tda != null) {
                     // Get info from sections node
                     XmlNode sectionNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + j.ToString() + "]");
                     string facName          = sectionNode.SelectSingleNode("FacName").InnerText;
                     string locName          = sectionNode.SelectSingleNode("LocName").InnerText;
                     string locDescription   = sectionNode.SelectSingleNode("LocDescription").InnerText;

                     SampleData record = new SampleData(facName, locName, locDescription, coliformPar, freeCl2Par, freeCl2Dp, totalCl2Par, totalCl2Dp, d);
                     // A coliform value of exactly 0 becomes -1 (absent). Any other value,
                     // including negative ones, becomes 1 (present).
                     record.ColiformPresence = (tda.Value == 0) ? -1 : 1;
                     // The first eight characters of the YYYYMMDDHHMM text give the collection
                     // date as YYYYMMDD.
                     record.SampleCollectionDate = DateTimeEx.ToYYYYMMDDHHMM(record.Date).Substring(0, 8);

                     Context freeCl2Context = new Context(facName, locName, freeCl2Par, ReportDate, ltType);
                     freeCl2Context.PriorTo = end;
                     // Free chlorine is only read on days that already have a coliform reading. A
                     // missing or blank value leaves FreeCl2 null.
                     tda = new TypedDataArray(Range.Daily, freeCl2Context, false, false).GetElementByDateTime(d);
                     if (tda != null && tda != null) {
                        if (!tda.IsBlank()) {
                           // The decimal count is set on the element just before ToString, so the
                           // configured places shape the printed text.
                           tda.DecimalPlaces = freeCl2Dp;
                           record.FreeCl2 = tda.ToString();
                        }
                     }

                     Context totalCl2Context = new Context(facName, locName, totalCl2Par, ReportDate, ltType);
                     totalCl2Context.PriorTo = end;
                     tda = new TypedDataArray(Range.Daily, totalCl2Context, false, false).GetElementByDateTime(d);
                     if (tda != null && tda != null) {
                        if (!tda.IsBlank()) {
                           tda.DecimalPlaces = totalCl2Dp;
                           record.TotalCl2 = tda.ToString();
                        }
                     }

                     // Added even when both chlorine values are missing, since the coliform
                     // reading alone qualifies the record.
                     sampleDataList.Add(record);
                  }
               }
            }

            sw.Stop();
         }

         // Read the sampling location and parameter details for each record
         using (var lims = new Sql()) {
            // When no database connection is open, every LIMS-derived field of every record stays
            // null.
            if (lims != null && lims.ConnectionOpen) {
               foreach (SampleData record in sampleDataList) {
                  // Joins the column list with ", ", giving "ID, SampleNum, LabCert, ..." in array
                  // order. The column names are fixed strings, while the location name and date
                  // are bound as parameters.
                  StringBuilder query = new StringBuilder();
                  bool first = true;
                  foreach (string point in samplingLocPoints) {
                     if (first) {
                        query.Append(point);
                        first = false;
                     } else {
                        query.Append(String.Format(", {0}", point));
                     }
                  }

                  // The date is matched as the Julian number of the record's date, so the
                  // SamplingLoc row must be stored with that same encoding.
                  string cmd = "SELECT " + query.ToString() + " FROM SamplingLoc WHERE LocName = @locName AND LocDate = @locDate";
                  SqlParams par = new SqlParams(new ZendeLiaSqlParam[] {
                     new ZendeLiaSqlParam("@locName", record.LocName, SqlDbType.NVarChar),
                     new ZendeLiaSqlParam("@locDate", DateTimeEx.ToJulian(record.Date), SqlDbType.Int) }
                  );

                  DataTable samplingLoc = lims.ReadDataTable(cmd, par);

                  // When several rows match, only the first is used. When none match, the record
                  // keeps null LIMS fields and no SamplingPar lookup is made.
                  if (samplingLoc.Rows.Count > 0) {
                     // Extract values
                     record.LocRecID            = (int)samplingLoc.Rows[0]["ID"];
                     record.LabSampleNumber     = samplingLoc.Rows[0]["SampleNum"] as string;
                     record.LabCertNumber       = samplingLoc.Rows[0]["LabCert"] as string;
                     record.PwsIDNumber         = samplingLoc.Rows[0]["PwsIDNum"] as string;
                     record.SampleTime          = TimeSpanEx.ToString(Int32Ex.ToTimeSpan((int)samplingLoc.Rows[0]["SampTime"]), null, true);
                     record.SampleCollector     = samplingLoc.Rows[0]["Employee"] as string;
                     record.PhoneNumber         = samplingLoc.Rows[0]["CollPhone"] as string;
                     record.SampleType          = samplingLoc.Rows[0]["SampleType"] as string;
                     record.Comments            = samplingLoc.Rows[0]["Comments"] as string;

                     StringBuilder sampParQuery = new StringBuilder();
                     first = true;
                     foreach (string point in samplingParPoints) {
                        if (first) {
                           sampParQuery.Append(point);
                           first = false;
                        } else {
                           sampParQuery.Append(String.Format(", {0}", point));
                        }
                     }

                     // Analysis details are looked up by the coliform parameter name and the
                     // SamplingLoc row ID, so chlorine analysis rows are never read.
                     string sampPar = "SELECT " + sampParQuery.ToString() + " FROM SamplingPar WHERE ParName = @parName AND IDRef = @idRef";
                     SqlParams parPar = new SqlParams(new ZendeLiaSqlParam[] {
                        new ZendeLiaSqlParam("@parName", record.ColiformParName, SqlDbType.NVarChar),
                        new ZendeLiaSqlParam("@idRef", record.LocRecID, SqlDbType.Int)
                     });

                     DataTable samplingPar = lims.ReadDataTable(sampPar, parPar);
                     if (samplingPar.Rows.Count > 0) {
                        record.PreviousNumber      = samplingPar.Rows[0]["PreviousNum"] as string;
                        // Dates are written as YYYYMMDD only when the converted value is not
                        // default(DateTime). Otherwise the field stays null and prints empty.
                        DateTime temp = Int32Ex.ToDateTime((int)samplingPar.Rows[0]["AnalStartDate"]);
                        if (temp != default(DateTime)) {
                           DateTime adv = temp;
                           record.AnalysisStartDate   = DateTimeEx.ToYYYYMMDDHHMM(adv).Substring(0, 8);
                        }
                        temp = Int32Ex.ToDateTime((int)samplingPar.Rows[0]["AnalCompDate"]);
                        if (temp != default(DateTime)) {
                           DateTime adv = temp;
                           record.AnalysisCompDate    = DateTimeEx.ToYYYYMMDDHHMM(adv).Substring(0, 8);
                        }
                        // Both times are cast from int and formatted through TimeSpanEx, as the
                        // sample time is above.
                        record.AnalysisStartTime   = TimeSpanEx.ToString(Int32Ex.ToTimeSpan((int)samplingPar.Rows[0]["AnalStartTime"]), null, true);
                        record.AnalysisCompTime    = TimeSpanEx.ToString(Int32Ex.ToTimeSpan((int)samplingPar.Rows[0]["AnalCompTime"]), null, true);
                        record.DataQualityResult   = samplingPar.Rows[0]["DataQualReslt"] as string;
                        record.AnalysisMethod      = samplingPar.Rows[0]["MethodNum"] as string;
                        record.AnalystNumber       = samplingPar.Rows[0]["AnalystNumber"] as string;
                        record.AnalyteCode         = samplingPar.Rows[0]["AnalyteCode"] as string;
                     }
                  }
               }
            }
         }
      }
      #endregion

      #region Report Data --------------------------------
      /// <summary>
      /// Supplies the report-level variables. ReportDate and PrintDate are typed as dates and
      /// passed as their YYYYMMDD text.
      /// </summary>
      public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate) {
         LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);

         // Forces day 1, so any date in the month gives the same ReportDate variable.
         DateTime temp = new DateTime(ReportDate.Year, ReportDate.Month, 1);

         result.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(temp).Substring(0, 8), LlFieldType.Date_yyyymmdd));
         result.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
         // LabID comes from the GeneralInformation node. GetExportData later reads this same
         // variable back by name.
         result.Add(new LLDataItem("LabID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/LabCertNumber")));

         return result;
      }
      /// <summary>
      /// Returns one row of fields. Positions 1 to Count map to sampleDataList[Position - 1], and
      /// any other position, such as 0 or -1, yields a row with every field empty. Both branches
      /// define the same names and types, so the layout sees a stable field set.
      /// </summary>
      public override LLDataItemCollection GetFields(DateTime ReportDate, int Position) {
         // Create collection
         LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Fields);

         // Valid rows
         if (Position > 0 && Position <= sampleDataList.Count) {
            // The ordering described in GenerateData carries over here, so position 1 is the
            // earliest day's first section.
            SampleData record = sampleDataList[Position - 1];
            result.Add(new LLDataItem("AnalCompDate", record.AnalysisCompDate, LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("AnalCompTime", record.AnalysisCompTime));
            result.Add(new LLDataItem("AnalStartDate", record.AnalysisStartDate, LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("AnalStartTime", record.AnalysisStartTime));
            result.Add(new LLDataItem("AnalystNumber", record.AnalystNumber));
            result.Add(new LLDataItem("AnalyteCode", record.AnalyteCode));
            result.Add(new LLDataItem("DataQualResult", record.DataQualityResult));
            result.Add(new LLDataItem("Date", record.SampleCollectionDate, LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("FreeCl2", record.FreeCl2));
            result.Add(new LLDataItem("LocDesc", record.LocDescription));
            result.Add(new LLDataItem("MethodNum", record.AnalysisMethod));
            result.Add(new LLDataItem("PreviousNum", record.PreviousNumber));
            result.Add(new LLDataItem("smpCollectorPhone", record.PhoneNumber));
            result.Add(new LLDataItem("smpComments", record.Comments));
            result.Add(new LLDataItem("smpEmployee", record.SampleCollector));
            result.Add(new LLDataItem("smpLabCert", record.LabCertNumber));
            result.Add(new LLDataItem("smpPwsIDNum", record.PwsIDNumber));
            result.Add(new LLDataItem("smpSampleNum", record.LabSampleNumber));
            result.Add(new LLDataItem("smpSampleType", record.SampleType));
            result.Add(new LLDataItem("smpSampleTime", record.SampleTime));
            result.Add(new LLDataItem("TotCl2", record.TotalCl2));
            // Passes "-1" or "1" typed as Boolean. A record never yields "0" here, because
            // GenerateData only maps readings to -1 or 1.
            result.Add(new LLDataItem("TotColi", record.ColiformPresence.ToString(), LlFieldType.Boolean));
         } else { // Empty row
            // The empty row keeps the typed date and Boolean fields with empty values, so the
            // layout gets field types even when there is no data.
            result.Add(new LLDataItem("AnalCompDate", "", LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("AnalCompTime", ""));
            result.Add(new LLDataItem("AnalStartDate", "", LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("AnalStartTime", ""));
            result.Add(new LLDataItem("AnalystNumber", ""));
            result.Add(new LLDataItem("AnalyteCode", ""));
            result.Add(new LLDataItem("DataQualResult", ""));
            result.Add(new LLDataItem("Date", "", LlFieldType.Date_yyyymmdd));
            result.Add(new LLDataItem("FreeCl2", ""));
            result.Add(new LLDataItem("LocDesc", ""));
            result.Add(new LLDataItem("MethodNum", ""));
            result.Add(new LLDataItem("PreviousNum", ""));
            result.Add(new LLDataItem("smpCollectorPhone", ""));
            result.Add(new LLDataItem("smpComments", ""));
            result.Add(new LLDataItem("smpEmployee", ""));
            result.Add(new LLDataItem("smpLabCert", ""));
            result.Add(new LLDataItem("smpPwsIDNum", ""));
            result.Add(new LLDataItem("smpSampleNum", ""));
            result.Add(new LLDataItem("smpSampleType", ""));
            result.Add(new LLDataItem("smpSampleTime", ""));
            result.Add(new LLDataItem("TotCl2", ""));
            result.Add(new LLDataItem("TotColi", "", LlFieldType.Boolean));
         }

         return result;
      }
      #endregion
      #region Backwards Compatibility -------------------
      /// <summary>
      /// Copies settings from a record-based source into the current XML source. Each value is
      /// copied only when both the target node and the old record exist, so anything missing keeps
      /// its value from GetNewReportSource. It returns true in every path shown.
      /// </summary>
      public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource) {
         bool result = true;

         // Set nodes that are always there
         XmlNode cNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
         // Each old record name is paired with one node: _LTType, tPercent, tOffsetX and tOffsetY
         // fill the general properties, and tLabID fills LabCertNumber.
         if (cNode != null) {
            XmlNode subCNode = cNode.SelectSingleNode("LessThanType");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("_LTType")) {
                  subCNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
               }
            }

            subCNode = cNode.SelectSingleNode("PageSizePercent");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("tPercent")) {
                  subCNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
               }
            }

            subCNode = cNode.SelectSingleNode("PageXOffset");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("tOffsetX")) {
                  subCNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
               }
            }

            subCNode = cNode.SelectSingleNode("PageYOffset");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("tOffsetY")) {
                  subCNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
               }
            }
         }

         cNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
         if (cNode != null) {
            XmlNode subCNode = cNode.SelectSingleNode("LabCertNumber");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("tLabID")) {
                  subCNode.InnerText = OldReportSource.GetRecByName("tLabID").Value;
               }
            }
         }

         cNode = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");
         if (cNode != null) {
            XmlNode subCNode = cNode.SelectSingleNode("FreeCl2ParName");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("_FreeCl2Par")) {
                  subCNode.InnerText = OldReportSource.GetRecByName("_FreeCl2Par").Value;
               }
            }

            // A present but empty old format record sets the decimal count to "0". Otherwise the
            // format text is passed through StringEx.RemoveAllExcept with the ten digit
            // characters, and the result is stored.
            subCNode = cNode.SelectSingleNode("FreeCl2Decimal");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("_FreeCl2Fmt")) {
                  string fmt = OldReportSource.GetRecByName("_FreeCl2Fmt").Value;
                  if (!String.IsNullOrEmpty(fmt)) {
                     subCNode.InnerText = StringEx.RemoveAllExcept(fmt, "0123456789".ToCharArray());
                  } else {
                     subCNode.InnerText = "0";
                  }
               }
            }

            subCNode = cNode.SelectSingleNode("TotalCl2ParName");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("_TotCl2Par")) {
                  subCNode.InnerText = OldReportSource.GetRecByName("_TotCl2Par").Value;
               }
            }

            subCNode = cNode.SelectSingleNode("TotalCl2Decimal");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("_TotCl2Fmt")) {
                  string fmt = OldReportSource.GetRecByName("_TotCl2Fmt").Value;
                  if (!String.IsNullOrEmpty(fmt)) {
                     subCNode.InnerText = StringEx.RemoveAllExcept(fmt, "0123456789".ToCharArray());
                  } else {
                     subCNode.InnerText = "0";
                  }
               }
            }

            subCNode = cNode.SelectSingleNode("ColiformParName");
            if (subCNode != null) {
               if (OldReportSource.ContainsName("_TotColiPar")) {
                  subCNode.InnerText = OldReportSource.GetRecByName("_TotColiPar").Value;
               }
            }
         }

         cNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
         if (cNode != null) {
            string fac = FacName;

            int numRows;
            // An unparsable or missing section count leaves numRows at 0, so no sections are
            // added.
            Int32.TryParse(OldReportSource.GetRecByName("tSections").Value, out numRows);
            for (int i = 1; i <= numRows; i++) {
               string fam = "", loc = "";
               // Old records are numbered with three digits, so section 5 reads "_Location.005"
               // and later "tLocDesc.005".
               string testLoc = String.Format("_Location.{0:D3}", i);
               if (OldReportSource.ContainsName(testLoc)) {
                  loc = OldReportSource.GetRecByName(testLoc).Value;
               }

               FLP flp = new FLP();
               // ListType is Location here, so a section needs both a facility and a location
               // name. Without them an empty FLP is used, and its section node carries empty names
               // that GenerateData skips. The family name is never filled, so the default branch
               // would keep the empty FLP.
               switch (ListType) {
                  case ReportListType.Facility:
                     if (!String.IsNullOrEmpty(fac)) {
                        flp = new FLP(fac, "", "");
                     }
                     break;
                  case ReportListType.Location:
                     if (!String.IsNullOrEmpty(fac) && !String.IsNullOrEmpty(loc)) {
                        flp = new FLP(fac, loc, "");
                     }
                     break;
                  default:
                     if (!String.IsNullOrEmpty(fac) && !String.IsNullOrEmpty(loc) && !(String.IsNullOrEmpty(fam))) {
                        flp = new FLP(fac, loc, fam);
                     }
                     break;
               }

               // Built through the same method as new sections, so converted and new sections
               // share one node layout.
               XmlNode sectionNode = CreateNewFLPNode(flp);
               XmlNode locDesc = sectionNode.SelectSingleNode("LocDescription");
               testLoc = String.Format("tLocDesc.{0:D3}", i);
               // The description is set only after the node is built, because CreateNewFLPNode
               // fills it from an FLP that carries no description.
               if (locDesc != null && OldReportSource.ContainsName(testLoc)) {
                  locDesc.InnerText = OldReportSource.GetRecByName(testLoc).Value;
               }

               // Sections are appended in old record order, which sets their 1-based indexes for
               // GenerateData and GetFLPDisplayText.
               cNode.AppendChild(sectionNode);
            }
         }

         return result;
      }
      #endregion
   }
}
