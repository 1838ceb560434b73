/*
 * Builds the Pennsylvania SDWA-1 list report for List & Label. It creates and migrates the XML
 * report source that the setup dialogs edit, opens the layout designer, and turns each configured
 * sampling location into rows of daily results. GetReportMap drives printing: it adds header
 * variables from GetVariables, then calls the three-argument GetFields once per Section node in
 * document order. If no section yields data, it falls back to a single empty row from the other
 * GetFields overload. The stored Period index into months sets the span of the report, and the
 * contaminant's position in PAContaminants picks how the readings are filtered or reduced before
 * printing. Each kept non-blank value is then joined with its sampling location and parameter
 * records from the database to fill sample type, method number and analysis date.
 */
using ZendeLia;
using ZendeLia.SharedResources;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using static ZendeLia.dataData;

namespace CyvaRix {
   /// <summary>
   /// Report plugin whose identity properties below feed the Properties block of a new report
   /// source: ReportDesc becomes the ReportType text, ReleaseNum the ReleaseNumber text and
   /// ReportEditor the Editor text.
   /// </summary>
   public class rptPennsylvania_SDWA1 : baseReport {
      public override string ReportState         { get { return "PA"; } }
      public override string ReportDesc          { get { return "Pennsylvania SDWA-1"; } }
      public override string ReportGroup         { get { return ""; } }
      public override string ReportEditor        { get { return "rptPennsylvania_SDWA1.dll"; } }
      public override object ReportType          { get { return ReportTypeWater.Pennsylvania_SDWA1; } }
      public override int ReleaseNum            { get { return 2500; } }
      public override bool IsCustom             { get { return false; } }
      public override bool IsListStyle          { get { return true; } }
      public override bool LocationsOnly        { get { return true; } }

      /// <summary>
      /// Left unassigned, this readonly field holds 0. The Max Value branch of GetFields assigns it
      /// to readings of 10 or more, before the output loop resets the decimal places of every
      /// non-blank value.
      /// </summary>
      readonly int _AltFmt2; // To switch to 2 decimal places set this.   12/11/2014   Added
      /// <summary>
      /// Month counts selected by the stored Period index: Period 0 gives 1 month, 1 gives 3, 2
      /// gives 12 and 3 gives 36. ConvertReport maps an old month count back to its index in this
      /// array, so the order of the entries is part of the saved format.
      /// </summary>
      int[] months = new int[] { 1, 3, 12, 36 };
      /// <summary>
      /// Holds the period's month count times 256. GetFields overwrites it on each call and divides
      /// it back by 256, so a 12-month period stores 3072 and yields 12 again.
      /// </summary>
      int monthsAdd = 256;
      readonly string[] samplingLocPoints = new[] { "ID", "SampleNum", "LabCert", "PwsIDNum", "SampTime", "Employee", "CollPhone", "SampleType", "Comments" };
      readonly string[] samplingParPoints = new[] { "PreviousNum", "AnalStartDate", "AnalStartTime", "AnalCompDate", "AnalCompTime", "DataQualReslt", "MethodNum", "AnalystNumber", "AnalyteCode" };
      /// <summary>
      /// Formula evaluated once per day in the Min/Max Atmospheric branch of GetFields. A null,
      /// blank or zero result makes that day report its minimum reading; any other result makes it
      /// report its maximum.
      /// </summary>
      readonly string _MinMxFormula = "gt(v_dlym(lp(~,~),0,3,,.4),4)"; // 2014-12-15, replaces references to 9 with 4.
      /// <summary>
      /// Decimal places assigned in the Max Value branch to readings below 10. The output loop
      /// later sets every non-blank value to the contaminant's Decimals, whatever was assigned
      /// here.
      /// </summary>
      readonly int _AltFmt1 = 1; // To switch to 1 decimal place set this.   10/31/2012   Added

      public override ReportListType ListType { get { return ReportListType.Location; } }
      public override Size NavImageSize { get { return new Size(300, 400); } }
      public override byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
      public override Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }

      public rptPennsylvania_SDWA1() : base() { }
      public rptPennsylvania_SDWA1(bool InitListLabel) : base(InitListLabel) { }

      /// <summary>
      /// Setup pages in the order they are returned. Their class names are the keys used by
      /// GetNavigationRegions and GetToolTip.
      /// </summary>
      public override List<object> GetSetupDialogs() {
         return new List<object> { new frmGeneralProperties(), new frmGeneralInformation(), new frmLocations(), new frmParameters() };
      }

      /// <summary>
      /// Maps each setup page name to the areas of the navigation image that open it. Each pair of
      /// points is the top-left and bottom-right corner handed to RectangleFromPoints, and every x
      /// value is shifted right by xOffset.
      /// </summary>
      public override Dictionary<string, Rectangle[]> GetNavigationRegions() {
         int xOffset = 50;
         Dictionary<string, Rectangle[]> hotSpots = new Dictionary<string, Rectangle[]>();

         // form name, top left, bottom right
         hotSpots.Add("frmGeneralInformation", new[] {
            RectangleFromPoints(new Point(17 + xOffset, 60),  new Point(278 + xOffset, 86)),
            RectangleFromPoints(new Point(17 + xOffset, 86),  new Point(61 + xOffset, 111)),
            RectangleFromPoints(new Point(17 + xOffset, 324), new Point(278 + xOffset, 345)) });
         hotSpots.Add("frmLocations", new[] {
            RectangleFromPoints(new Point(50 + xOffset, 132),  new Point(83 + xOffset, 312)),
            RectangleFromPoints(new Point(115 + xOffset, 132), new Point(224 + xOffset, 312)),
            RectangleFromPoints(new Point(251 + xOffset, 132), new Point(278 + xOffset, 312)) });
         hotSpots.Add("frmParameters", new[] {
            RectangleFromPoints(new Point(61 + xOffset, 86),  new Point(209 + xOffset, 111)) });
         // This area spans nearly the whole navigation image, so it encloses every area listed
         // above for the other pages.
         hotSpots.Add("frmGeneralProperties", new[] {
            RectangleFromPoints(new Point(1 + xOffset, 1),  new Point(299 + xOffset, 399)) });

         return hotSpots;
      }

      /// <summary>
      /// Returns a readable title for a setup page name; a name not listed is returned unchanged.
      /// ReportSource and MousePosition are not consulted.
      /// </summary>
      public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition) {
         string ret = PageName;

         switch (PageName) {
            case "frmGeneralProperties": ret = "General Properties"; break;
            case "frmGeneralInformation": ret = "General Information"; break;
            case "frmLocations": ret = "Sampling Locations"; break;
            case "frmParameters": ret = "Sampling Parameter / Contaminent"; break;
         }

         return ret;
      }

      /// <summary>
      /// Creates the report source saved for a new report. It has a CyvaRix root with a Properties
      /// block naming the report, release, editor DLL and template file. The Data block holds
      /// GeneralProperties, GeneralInformation, Parameters and Sections children, whose paths
      /// GetVariables, GetFields and ConvertReport later read and write.
      /// </summary>
      public override XmlDocument GetNewReportSource() {
         XmlDocument xmlDoc = new XmlDocument();
         XmlNode xmlBase = xmlDoc.CreateElement("CyvaRix"), xmlProp = xmlDoc.CreateElement("Properties"), xmlType = xmlDoc.CreateElement("ReportType"),
            xmlRel = xmlDoc.CreateElement("ReleaseNumber"), xmlEditor = xmlDoc.CreateElement("Editor"), xmlTemplate = xmlDoc.CreateElement("Template");

         xmlType.InnerText = ReportDesc;
         xmlProp.AppendChild(xmlType);

         xmlRel.InnerText = ReleaseNum.ToString();
         xmlProp.AppendChild(xmlRel);

         xmlEditor.InnerText = ReportEditor;
         xmlProp.AppendChild(xmlEditor);

         xmlTemplate.InnerText = "rptPennsylvania_SDWA1.lst";
         xmlProp.AppendChild(xmlTemplate);

         xmlBase.AppendChild(xmlProp);

         ///////////////////////////////////////////////////////////////////////////////////////////////////////

         xmlProp = xmlDoc.CreateElement("Data");

         // Page layout defaults are 100 percent size and no X or Y offset. Period 0 selects the
         // first entry of months, a one-month report.
         XmlNode xmlGeneralProps = xmlDoc.CreateElement("GeneralProperties"),
            xmlLessThanType = xmlDoc.CreateElement("LessThanType"),
            xmlPageSizePercent = xmlDoc.CreateElement("PageSizePercent"),
            xmlPageXOffset = xmlDoc.CreateElement("PageXOffset"),
            xmlPageYOffset = xmlDoc.CreateElement("PageYOffset"),
            xmlPeriod = xmlDoc.CreateElement("Period");

         // Default text that GetFields passes through ReportHelpers.GetGenericMethod to build the
         // less-than handling for each formula context. ConvertReport replaces it with the old
         // _LTType value when one is present.
         xmlLessThanType.InnerText = "0x0FFF0F3F";
         xmlGeneralProps.AppendChild(xmlLessThanType);

         xmlPageSizePercent.InnerText = "100";
         xmlGeneralProps.AppendChild(xmlPageSizePercent);

         xmlPageXOffset.InnerText = "0";
         xmlGeneralProps.AppendChild(xmlPageXOffset);

         xmlPageYOffset.InnerText = "0";
         xmlGeneralProps.AppendChild(xmlPageYOffset);

         xmlPeriod.InnerText = "0";
         xmlGeneralProps.AppendChild(xmlPeriod);

         xmlProp.AppendChild(xmlGeneralProps);

         //////////////////////////////////////////////////////////////////////////////////////////
         xmlGeneralProps = xmlDoc.CreateElement("GeneralInformation");
         // These start empty. They are filled by the setup dialogs or by ConvertReport, and
         // GetVariables passes them to the template unchanged as text variables.
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("PWSName"));
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("PWSAddress"));
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("PWSPhone"));
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("PWSID"));
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("LabName"));
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("LabPhone"));
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("LabID"));
         xmlProp.AppendChild(xmlGeneralProps);
         //////////////////////////////////////////////////////////////////////////////////////////
         xmlGeneralProps = xmlDoc.CreateElement("Parameters");

         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("ParName"));

         // A new report starts with this contaminant name. GetFields looks the name up in
         // PAContaminants, and a name not found there is handled as a custom contaminant using
         // summation mode 5.
         XmlNode xmlGeneralPropsChild = xmlDoc.CreateElement("ContaminantName");
         xmlGeneralPropsChild.InnerText = "---GENERAL---";
         xmlGeneralProps.AppendChild(xmlGeneralPropsChild);

         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("ContaminantID"));
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("TransID"));
         xmlGeneralProps.AppendChild(xmlDoc.CreateElement("MCL"));

         // Decimal and IsDistribution both start as 0. GetFields treats only the exact text 1 in
         // IsDistribution as a distribution report.
         xmlGeneralPropsChild = xmlDoc.CreateElement("Decimal");
         xmlGeneralPropsChild.InnerText = "0";
         xmlGeneralProps.AppendChild(xmlGeneralPropsChild);

         xmlGeneralPropsChild = xmlDoc.CreateElement("IsDistribution");
         xmlGeneralPropsChild.InnerText = "0";
         xmlGeneralProps.AppendChild(xmlGeneralPropsChild);

         xmlProp.AppendChild(xmlGeneralProps);
         ///////////////////////////////////////////////////////////////////////////////
         xmlProp.AppendChild(xmlDoc.CreateElement("Sections"));
         xmlBase.AppendChild(xmlProp);
         xmlDoc.AppendChild(xmlBase);

         return xmlDoc;
      }

      /// <summary>
      /// Builds a Section element for one facility/location pair, created by ReportSource but not
      /// attached to it; the caller must append it, as ConvertReport does.
      /// </summary>
      public override XmlNode CreateNewFLPNode(FLP FLPToCreate) {
         XmlNode ret = null;

         // Without a report source or an input pair the method returns null, and any exception
         // while building also returns null instead of a partial node.
         if (ReportSource != null && FLPToCreate != null) {
            try {
               string p1, p2, p3, p4;
               p1 = FLPToCreate.FacName;
               p2 = FLPToCreate.LocName;
               p3 = FLPToCreate.LocDesc;
               // LocID2 always starts empty. ConvertReport fills it from the old tLocDesc2
               // entries, and GetFields prints it as LocDesc2.
               p4 = "";

               // The child names FacName, LocName, LocID1 and LocID2 are the names
               // GetFLPDisplayText and GetFields select by.
               ret = ReportSource.CreateElement("Section");
               XmlNode childNode = null;

               childNode = ReportSource.CreateElement("FacName");
               childNode.InnerText = p1;
               ret.AppendChild(childNode);

               childNode = ReportSource.CreateElement("LocName");
               childNode.InnerText = p2;
               ret.AppendChild(childNode);

               childNode = ReportSource.CreateElement("LocID1");
               childNode.InnerText = p3;
               ret.AppendChild(childNode);

               childNode = ReportSource.CreateElement("LocID2");
               childNode.InnerText = p4;
               ret.AppendChild(childNode);
            } catch {
               return null;
            }
         }

         return ret;
      }

      /// <summary>
      /// ItemID is zero-based while XPath positions start at 1, so item 0 reads Section[1]. The
      /// label joins LocName and LocID1 with a dash: LocName Well 3 and LocID1 Entry point give
      /// Well 3 - Entry point.
      /// </summary>
      public override string GetFLPDisplayText(XmlDocument ReportSource, int ItemID) {
         XmlNode SectionSource = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
         string facName, locName, locDesc;
         facName = SectionSource.SelectSingleNode("FacName").InnerText;
         locName = SectionSource.SelectSingleNode("LocName").InnerText;
         locDesc = SectionSource.SelectSingleNode("LocID1").InnerText;

         // A section missing either its facility or its location name is shown as an empty FLP
         // rather than a partial label.
         if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName)) {
            return new FLP(facName, string.Format("{0} - {1}", locName, locDesc), "").ToString();
         } else {
            return new FLP().ToString();
         }
      }

      /// <summary>
      /// Opens the List &amp; Label designer on the template in the lst folder beside the
      /// executable. It first loads sample variables for the current month and the placeholder
      /// field set, so fields can be laid out even without data.
      /// </summary>
      public override void DesignReport(IntPtr WindowHandle) {
         if (ReportSource != null) {
            //12/1/2012  Updated this code with modifications made to other 2011 A-14 reports.
            string templateFullName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
            // A missing template is logged with a tab-separated timestamp and also shown to the
            // user; the designer is not opened.
            if (File.Exists(templateFullName)) {
               try {
                  // The wait cursor is reset on both the success path and the exception path,
                  // since the designer call can throw.
                  Application.UseWaitCursor = true;
                  Cursor.Current = Cursors.WaitCursor;

                  LLDataItemCollection varItems = GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                  AddVariablesToLL(varItems, LL);

                  // Position -1 makes the two-argument GetFields return named placeholder values
                  // instead of empty strings.
                  LLDataItemCollection fieldItems = GetFields(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), -1);
                  AddFieldsToLL(fieldItems, LL);

                  LL.Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + ReportDesc, LlProject.List, templateFullName);

                  Cursor.Current = Cursors.Default;
                  Application.UseWaitCursor = false;
               } catch (Exception E) {
                  Cursor.Current = Cursors.Default;
                  Application.UseWaitCursor = false;
                  if (E is LL_User_Aborted_Exception) {
                     LL.Core.LlPrintAbort();
                  }

                  if (!(E is LL_User_Aborted_Exception || E is LL_LicenseViolation_Exception || E is System.EntryPointNotFoundException)) {
                     ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templateFullName.Replace('\\', '/')), E);
                  }
               } finally {
                  // Work files beside the template that share its name but carry the extensions
                  // .~lst, .lsp, .lsv and .ll are deleted whether or not the designer call
                  // succeeded. File.Delete does not throw when such a file does not exist.
                  File.Delete(Path.ChangeExtension(templateFullName, ".~lst"));
                  File.Delete(Path.ChangeExtension(templateFullName, ".lsp"));
                  File.Delete(Path.ChangeExtension(templateFullName, ".lsv"));
                  File.Delete(Path.ChangeExtension(templateFullName, ".ll"));
               }
            } else {
               ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templateFullName));
               // Could not find the requested file, so tell the user.
               ErrorHandler.Show(string.Format("Cannot find the template file: {0}", templateFullName), "Cannot Print Report");
            }
         }
      }

      /// <summary>
      /// Assembles the print data: the template path, the header variables, and one fields row per
      /// output entry from every section. Any exception is logged, and the map built up to that
      /// point is returned.
      /// </summary>
      public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate) {
         ReportMap ret = new ReportMap(ReportName);

         if (ReportSource != null) {
            // Elevate Report date to the first of the month.

            ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
            // An unset ReportDate becomes the first of the current month, and any other ReportDate
            // is moved to the first of its month. An unset PrintDate becomes today.
            PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;

            try {
               // Old 2011 Conversion, code added to find LST file (Adde4 for secondary reporting support)

               string lstFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
               ret.SetLSTPath(lstFilePath);

               ret.AddVariables(GetVariables(ReportDate, PrintDate));

               // Sections are numbered from 1 in XPath, so with three Section nodes GetFields is
               // called for positions 1, 2 and 3, and their rows are appended in that order.
               int sectionCount = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
               List<LLDataItemCollection> llCollSections = new List<LLDataItemCollection>();

               for (int SecPos = 1; SecPos <= sectionCount; SecPos++) {
                  llCollSections.AddRange(GetFields(SecPos, ReportDate));
               }

               // If no section produced a row, one row of empty field values is added so the list
               // still has a data row.
               if (llCollSections.Count < 1) {
                  llCollSections.Add(GetFields(ReportDate, 0));
               }

               foreach (LLDataItemCollection fields in llCollSections) {
                  ret.AddFieldsRow(fields);
               }

               ret.FillToFooter = true;
            } catch (Exception LastException) {
               ErrorHandler.WriteError(string.Format("Error in rptPennsylvania_SDWA1::GetReportMap() - {0}", LastException.ToString()));
            }
         }

         return ret;
      }

      /// <summary>
      /// Builds the header variables from the report date, print date, Period, and the
      /// GeneralInformation and Parameters text. Dates are passed as the first eight characters of
      /// the YYYYMMDDHHMM form, which is the day without its time.
      /// </summary>
      public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate) {
         LLDataItemCollection varItems = new LLDataItemCollection(LLDataItemCollectionType.Variables);
         DateTime datFirstOfMonth = DateTimeEx.FirstOfMonth(ReportDate);


         varItems.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(datFirstOfMonth).Substring(0, 8), LlFieldType.Date_YMD));   // 20180530 added for old A14
         varItems.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YMD));

         int period;
         // A Period that is not an integer falls back to 0, a one-month span.
         if (!int.TryParse(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/Period"), out period)) {
            period = 0;
         }
         // EndDate is the last day of the reporting span. With Period 1 (three months), it is the
         // day before the first of the month three months after ReportDate's month, which is the
         // last day of the third month.
         DateTime endDate = datFirstOfMonth.AddMonths(months[period]).AddDays(-1);
         varItems.Add(new LLDataItem("EndDate", DateTimeEx.ToYYYYMMDDHHMM(endDate).Substring(0, 8), LlFieldType.Date_YMD));  /* 20180817 added for old A14*/
         varItems.Add(new LLDataItem("Months", months[period].ToString(), LlFieldType.Numeric));

         // These values go to the template as text; Decimal and IsDistribution are not converted
         // here.
         varItems.Add(new LLDataItem("PWSName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSName")));
         varItems.Add(new LLDataItem("PWSAddress", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSAddress")));
         varItems.Add(new LLDataItem("PWSPhone", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSPhone")));
         varItems.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
         varItems.Add(new LLDataItem("LabName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabName")));
         varItems.Add(new LLDataItem("LabPhone", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabPhone")));
         varItems.Add(new LLDataItem("LabID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabID")));

         varItems.Add(new LLDataItem("ParName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/ParName")));
         varItems.Add(new LLDataItem("ContaminantName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/ContaminantName")));
         varItems.Add(new LLDataItem("ContaminantID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/ContaminantID")));
         varItems.Add(new LLDataItem("TransID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/TransID")));
         varItems.Add(new LLDataItem("MCL", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/MCL")));
         varItems.Add(new LLDataItem("Decimal", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/Decimal")));
         varItems.Add(new LLDataItem("IsDistribution", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/IsDistribution")));

         return varItems;
      }

      /// <summary>
      /// Produces the rows for one section. The section at Position (1-based) supplies the
      /// facility, location name and descriptions, and the Parameters block supplies the parameter
      /// and contaminant. Period sets a span of months[period] months from the first of
      /// ReportDate's month. Readings for the location are filtered or reduced by summation mode,
      /// missing days are filled, and each kept value becomes one fields row. The list stays empty
      /// when the location is not hourly or has no readings in the span.
      /// </summary>
      public List<LLDataItemCollection> GetFields(int Position, DateTime ReportDate, bool ForDesigner = false) {
         List<LLDataItemCollection> row = new List<LLDataItemCollection>();

         // ForDesigner returns a single row of placeholder values, using the same field names as
         // real rows.
         if (ForDesigner) {
            var item = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            item.Add(new LLDataItem("AnalysisDate", "dAnalysisDate", LlFieldType.Date_YMD));
            item.Add(new LLDataItem("LocDesc", "tLocDesc"));
            item.Add(new LLDataItem("LocDesc2", "tLocDesc2"));
            item.Add(new LLDataItem("MethodNum", "tMethodNum"));
            item.Add(new LLDataItem("Result", "tResult"));
            item.Add(new LLDataItem("ResultDate", "dResultDate", LlFieldType.Date_YMD));
            item.Add(new LLDataItem("ResultHour", "tResultHour"));
            item.Add(new LLDataItem("ResultMin", "tResultMin"));
            item.Add(new LLDataItem("smpSampleType", "tsmpSampleType"));
            row.Add(item);
            return row;
         } else {
            int period;
            // A Period that fails to parse leaves period at 0. An index outside months falls back
            // to 256, which is one month.
            int.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Period").InnerText, out period);
            if (period >= 0 && period < months.Length) {
               monthsAdd = months[period] * 256;
            } else {
               monthsAdd = 256;
            }

            // decimalsMax holds the month count again. With Period 2, monthsAdd is 12 × 256 =
            // 3072, decimalsMax is 12, and datEnd lies 12 months after datStart.
            int decimalsMax = monthsAdd / 256;

            DateTime datEnd = DateTimeEx.FirstOfMonth(ReportDate);
            DateTime datStart = DateTimeEx.FirstOfMonth(ReportDate);
            datEnd = datStart.AddMonths(decimalsMax);

            string validationCheck = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/ParName").InnerText;

            string contamName = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/ContaminantName").InnerText;
            // The contaminant's position in PAContaminants selects the summation mode below. A
            // name not in the list gets index -1 and a new PAContaminant carrying that name.
            var contaminant = PAContaminants.Contaminants.FirstOrDefault(c => c.Name == contamName);
            int contaminantInd = PAContaminants.Contaminants.FindIndex(c => c.Name == contamName);

            if (contaminantInd < 0) {
               contaminant = new PAContaminant(contamName);
            }
            // The report's MCL text replaces the contaminant's MCL, and a valid Decimal value
            // replaces its decimal places. A custom contaminant with no valid Decimal gets 0.
            contaminant.MCL = new TypedData(ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/MCL").InnerText);

            if (Int32.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/Parameters/Decimal").InnerText, out int decimals)) {
               contaminant.Decimals = decimals;
            } else if (contaminantInd < 0) {
               contaminant.Decimals = 0;
            }

            // Only the exact text 1 marks a distribution report. It matters only for contaminant
            // indices 1 through 4.
            bool isDistribution = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/IsDistribution").Equals("1");

            int paramSummationFlag = 5; // 1 = /MinMxAtm, 2 = /MinMxDist, 3 = /MaxValue, 4 = /MaxFlag, 5 = (Other)

            // Index 0, index 6, indices of 10 and above and unknown names (-1) all keep mode 5.
            // For example, index 3 gives mode 2 when IsDistribution is 1 and mode 1 otherwise, and
            // index 8 gives mode 4.
            if (contaminantInd > 0 && contaminantInd < 5) { // Minimum, Maximum Atmospheric, Distribution?
               paramSummationFlag = isDistribution ? 2 : 1;
            } else if (contaminantInd == 5) { // Max Value?
               paramSummationFlag = 3;
            } else if (contaminantInd > 6 && contaminantInd < 10) { // Turbidity Rule?
               paramSummationFlag = 4;
            }

            // Position is used directly as the 1-based XPath index. LocID1 and LocID2 become the
            // LocDesc and LocDesc2 values copied onto every row of this section.
            string facDir = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + Position.ToString() + "]/FacName").InnerText, // 20180531 removed external FacDir call
               locName = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + Position.ToString() + "]/LocName").InnerText,
               locDesc = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + Position.ToString() + "]/LocID1").InnerText,
               locDesc2 = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + Position.ToString() + "]/LocID2").InnerText;

            // Captured after the Decimal override, so every non-blank value printed below gets
            // these decimal places, whatever a branch of the switch assigned earlier.
            int nonBlankDecimals = contaminant.Decimals;

            // Only a location recorded hourly for the chosen parameter produces rows; otherwise
            // the empty list is returned.
            if (dataLP.IsHourlyLP(facDir, locName, validationCheck)) {
               TypedData.GenericMethod lessThanType = ReportHelpers.GetGenericMethod(
                  ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

               // The context covers this section and parameter from the start of the span, and
               // AllowDataSave is switched off.
               dataFormula.Context context = new dataFormula.Context(facDir, locName, validationCheck, datStart, lessThanType);
               context.AllowDataSave = false;

               // numOfDays is the length of the span, e.g. 31 for one month starting on the first
               // of a 31-day month. PriorTo becomes datStart plus that count, which equals datEnd,
               // and the gap-filling loop runs over the same count.
               double numOfDays = (datEnd - datStart).TotalDays;
               context.PriorTo = datStart.AddDays(numOfDays);

               TypedDataArray passthroughData = new TypedDataArray(Range.Daily, context, false, false);

               // With no readings in the span, no rows are produced at all, not even gap rows.
               if (passthroughData.Count > 0) {
                  TypedDataArray filteredData = new TypedDataArray(context);

                  // Each mode turns passthroughData into filteredData. Modes 2 and 3 keep only
                  // some readings, and the gap filling below adds a blank for any day left without
                  // an entry.
                  switch (paramSummationFlag) {
                     default: // 5 = other
                        // Mode 5 keeps every non-blank reading with the contaminant's decimal
                        // places. Blank readings are dropped, and their days are later filled as
                        // gaps.
                        foreach (var tmpData in passthroughData) {
                           if (!tmpData.IsBlank()) {
                              tmpData.DecimalPlaces = contaminant.Decimals;
                              filteredData.Add(tmpData);
                           }
                        }
                        break;
                     case 1: // Min/Max Atmospheric
                        {
                           DateTime prevDate = new DateTime();
                           foreach (var tmpData in passthroughData) {
                              // A day is processed when its day key differs from that of the
                              // previously processed reading; the key is the first eight
                              // characters of the hourly string. new DateTime() equals
                              // DateTime.MinValue, so the first reading always starts a day.
                              if (prevDate.Date == DateTime.MinValue.Date || DateTimeEx.ToStringHourly(prevDate.Date).Substring(0, 8) != DateTimeEx.ToStringHourly(tmpData.Source.DateTime).Substring(0, 8)) {
                                 prevDate = tmpData.Source.DateTime;
                                 // The formula runs in a fresh context dated that day, and its
                                 // result decides whether the day reports its minimum or its
                                 // maximum.
                                 TypedData minMaxType = dataFormula.GetValue(_MinMxFormula, new dataFormula.Context(facDir, locName, validationCheck, prevDate.Date, lessThanType));
                                 bool calcMin = minMaxType == null || minMaxType.Value == TypedData.Blank.Value || minMaxType.Value == 0;
                                 // filteredArray holds every reading of passthroughData whose day
                                 // key matches, blank ones included. The loop below seeds with the
                                 // first of them and then keeps the smaller or larger one by
                                 // TypedData comparison. That single value is added for the day.
                                 var filteredArray = passthroughData.Where(x => DateTimeEx.ToStringHourly(x.Source.DateTime).Substring(0, 8) == DateTimeEx.ToStringHourly(prevDate).Substring(0, 8));

                                 // Compare each value in the array to the first one and keep the smallest or the largest...
                                 if (calcMin) {
                                    bool isNotFirst = false;
                                    foreach (TypedData d in filteredArray) {
                                       if (isNotFirst) {
                                          if (d < minMaxType) {
                                             minMaxType = d;
                                          }
                                       } else {
                                          minMaxType = d;
                                          isNotFirst = true;
                                       }
                                    }
                                 } else {
                                    bool isNotFirst = false;
                                    foreach (TypedData d in filteredArray) {
                                       if (isNotFirst) {
                                          if (d > minMaxType) {
                                             minMaxType = d;
                                          }
                                       } else {
                                          minMaxType = d;
                                          isNotFirst = true;
                                       }
                                    }
                                 }
                                 filteredData.Add(minMaxType);
                              }
                           }
                        }
                        break;
                     case 2: // Min/Max Distribution
                        {
                           DateTime prevDate = DateTime.MinValue;
                           foreach (var tmpData in passthroughData) {
                              // Only the first non-blank reading of each calendar day is examined.
                              // It is kept, wrapped as new TypedData(tmpData, 0), only when it is
                              // below the contaminant's MCL. Days without a kept value get gap
                              // blanks, which mode 2 never prints.
                              if (prevDate.Date != tmpData.Source.DateTime.Date && !tmpData.IsBlank()) {
                                 prevDate = tmpData.Source.DateTime;
                                 tmpData.DecimalPlaces = contaminant.Decimals;

                                 if (tmpData < contaminant.MCL) {
                                    filteredData.Add(new TypedData(tmpData, 0));
                                 }
                              }
                           }
                        }
                        break;
                     case 3: // Max Value
                        foreach (var tmpData in passthroughData) {
                           // Every non-blank reading at or above the MCL is kept, several per day
                           // if present. Readings below 10 get _AltFmt1 decimal places and the
                           // others get _AltFmt2, before the output loop sets every non-blank
                           // value to nonBlankDecimals.
                           if (!tmpData.IsBlank() && tmpData.Value >= contaminant.MCL) {
                              // 2012-10-31: Adding support for 1 decimal place
                              tmpData.DecimalPlaces = tmpData.Value < 10 ? _AltFmt1 : _AltFmt2;
                              filteredData.Add(tmpData);
                           }
                        }
                        break;
                     case 4: // Turbidity Rule
                        // Every reading, blank or not, is kept. Those with a positive Value are
                        // wrapped as new TypedData(tmpData, 1), and all others as new
                        // TypedData(tmpData, 0).
                        foreach (var tmpData in passthroughData) {
                           tmpData.DecimalPlaces = contaminant.Decimals;
                           if (tmpData.Value > 0) {
                              filteredData.Add(new TypedData(tmpData, 1));
                           } else {
                              filteredData.Add(new TypedData(tmpData, 0));
                           }
                        }
                        break;
                  }

                  // Fill in any gaps...
                  List<DateTime> blankDates = new List<DateTime>();

                  // For each day from datStart through numOfDays days, a day with no entry in
                  // filteredData gets a blank value dated that day. The blank is inserted after
                  // all entries of earlier days, so date order holds, and its date is remembered
                  // in blankDates.
                  for (int j = 0; j < numOfDays; j++) {
                     var tmpDate = datStart.AddDays(j); // 20180818  This is correct

                     if (filteredData.FirstOrDefault(x => DateTimeEx.ToStringHourly(x.Source.DateTime).Substring(0, 8) == DateTimeEx.ToStringHourly(tmpDate.Date).Substring(0, 8)) == null) {
                        TypedData blankData = TypedData.Blank.WithSource(
                           new TypedData.DataSource(facDir, locName, validationCheck, tmpDate));

                        // insertAt counts the leading entries dated before the gap day. With
                        // entries on days 1, 2 and 4, a gap on day 3 is inserted at position 2.
                        int insertAt = filteredData.TakeWhile(x => x.Source.DateTime.Date < tmpDate.Date).Count();
                        filteredData.Insert(insertAt, blankData);

                        // Add to collection of blank dates to ignore later during output...
                        blankDates.Add(tmpDate);
                     }
                  }

                  // Non-blank values become full rows. Blank ones become placeholder rows only for
                  // gap days and only outside modes 2 and 3, so blanks produced by a reduction
                  // step are never printed.
                  foreach (var tmpData in filteredData) {
                     if (!tmpData.IsBlank()) {
                        tmpData.DecimalPlaces = nonBlankDecimals;
                        LLDataItemCollection llCollLocs = new LLDataItemCollection(LLDataItemCollectionType.Fields);

                        // A new Sql instance is created for each printed value. When no sampling
                        // location or parameter row matches, sample type, method number and
                        // analysis date stay empty strings.
                        using (Sql sql = new Sql()) {
                           string smpSampleType = "", mthAnalCompDate = "", mthMethodNum = "";
                           // The sampling location is matched on facility directory, location name
                           // and the Julian day of the value, taking at most one row. Its ID then
                           // selects at most one SamplingPar row for the same parameter name.
                           string sqlQuery = "SELECT TOP 1 ID, SampleType FROM SamplingLoc WHERE FacDir = @facDir AND LocName = @locName AND LocDate = @locDate";
                           SqlParams parms = new SqlParams(
                              new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(tmpData.Source.FacName), System.Data.SqlDbType.NVarChar),
                              new ZendeLiaSqlParam("@locName", tmpData.Source.LocName, System.Data.SqlDbType.NVarChar),
                              new ZendeLiaSqlParam("@locDate", DateTimeEx.ToJulian(tmpData.Source.DateTime), System.Data.SqlDbType.Int));
                           foreach (DataRow locRow in sql.ReadDataTable(sqlQuery, parms).Rows) {
                              int samLocID = (int)locRow["ID"];
                              smpSampleType = locRow["SampleType"] as string;

                              sqlQuery = "SELECT TOP 1 ID, MethodNum, AnalCompDate FROM SamplingPar WHERE IDRef = @id AND ParName = @parName";
                              parms = new SqlParams(
                                 new ZendeLiaSqlParam("@id", samLocID, System.Data.SqlDbType.Int),
                                 new ZendeLiaSqlParam("@parName", tmpData.Source.ParName, System.Data.SqlDbType.NVarChar));
                              foreach (DataRow row2 in sql.ReadDataTable(sqlQuery, parms).Rows) {
                                 int AnalCompDate = (int)row2["AnalCompDate"];

                                 // An AnalCompDate of 0 or less leaves AnalysisDate empty. A
                                 // positive one is converted from its stored integer form to the
                                 // eight-digit day.
                                 if (AnalCompDate > 0) mthAnalCompDate = DateTimeEx.ToYYYYMMDDHHMM(Int32Ex.ToDateTime(AnalCompDate)).Substring(0, 8);
                                 mthMethodNum = row2["MethodNum"] as string;
                              }
                           }
                           llCollLocs.Add(new LLDataItem("AnalysisDate", mthAnalCompDate, LlFieldType.Date_YMD));
                           llCollLocs.Add(new LLDataItem("LocDesc", locDesc));
                           llCollLocs.Add(new LLDataItem("LocDesc2", locDesc2));
                           llCollLocs.Add(new LLDataItem("MethodNum", mthMethodNum));
                           llCollLocs.Add(new LLDataItem("Result", tmpData.ToString()));
                           llCollLocs.Add(new LLDataItem("ResultDate", DateTimeEx.ToYYYYMMDDHHMM(tmpData.Source.DateTime).Substring(0, 8), LlFieldType.Date_YMD));
                           // Hour and minute are cut from the YYYYMMDDHHMM string at offsets 8 and
                           // 10, so a string ending in 1430 gives hour 14 and minute 30.
                           llCollLocs.Add(new LLDataItem("ResultHour", DateTimeEx.ToYYYYMMDDHHMM(tmpData.Source.DateTime).Substring(8, 2)));
                           llCollLocs.Add(new LLDataItem("ResultMin", DateTimeEx.ToYYYYMMDDHHMM(tmpData.Source.DateTime).Substring(10, 2)));
                           llCollLocs.Add(new LLDataItem("smpSampleType", smpSampleType));
                        }

                        row.Add(llCollLocs);
                     } else {
                        if (paramSummationFlag != 2 && paramSummationFlag != 3 && blankDates.Contains(tmpData.Source.DateTime.Date)) {
                           LLDataItemCollection llCollLocs = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                           llCollLocs.Add(new LLDataItem("AnalysisDate", "", LlFieldType.Date_YMD));
                           llCollLocs.Add(new LLDataItem("LocDesc", locDesc));
                           llCollLocs.Add(new LLDataItem("LocDesc2", locDesc2));
                           llCollLocs.Add(new LLDataItem("MethodNum", ""));
                           llCollLocs.Add(new LLDataItem("Result", ""));
                           llCollLocs.Add(new LLDataItem("ResultDate", DateTimeEx.ToYYYYMMDDHHMM(tmpData.Source.DateTime).Substring(0, 8), LlFieldType.Date_YMD));
                           llCollLocs.Add(new LLDataItem("ResultHour", ""));
                           llCollLocs.Add(new LLDataItem("ResultMin", ""));
                           // Gap rows keep the day and the location descriptions, leave every
                           // result field empty, and mark the sample type N.
                           llCollLocs.Add(new LLDataItem("smpSampleType", "N"));
                           row.Add(llCollLocs);
                        }
                     }
                  }
               }
            }
         }

         return row;
      }

      /// <summary>
      /// Returns one row holding every field name the template uses. Position -1 gives named
      /// placeholder values for the designer. Any other Position gives empty values, which
      /// GetReportMap uses as the single row when no section has data.
      /// </summary>
      public override LLDataItemCollection GetFields(DateTime ReportDate, int Position) {
         LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

         if (Position == -1) {   // Used by the designer when there is no data to correctly place the fields on the report canvas.
            fields.Add(new LLDataItem("AnalysisDate", "dAnalysisDate", LlFieldType.Date_YMD));
            fields.Add(new LLDataItem("LocDesc", "tLocDesc"));
            fields.Add(new LLDataItem("LocDesc2", "tLocDesc2"));
            fields.Add(new LLDataItem("MethodNum", "tMethodNum"));
            fields.Add(new LLDataItem("Result", "tResult"));
            fields.Add(new LLDataItem("ResultDate", "dResultDate", LlFieldType.Date_YMD));
            fields.Add(new LLDataItem("ResultHour", "tResultHour"));
            fields.Add(new LLDataItem("ResultMin", "tResultMin"));
            fields.Add(new LLDataItem("smpSampleType", "tsmpSampleType"));
         } else {
            fields.Add(new LLDataItem("AnalysisDate", "", LlFieldType.Date_YMD));
            fields.Add(new LLDataItem("LocDesc", ""));
            fields.Add(new LLDataItem("LocDesc2", ""));
            fields.Add(new LLDataItem("MethodNum", ""));
            fields.Add(new LLDataItem("Result", ""));
            fields.Add(new LLDataItem("ResultDate", "", LlFieldType.Date_YMD));
            fields.Add(new LLDataItem("ResultHour", ""));
            fields.Add(new LLDataItem("ResultMin", ""));
            fields.Add(new LLDataItem("smpSampleType", ""));
         }

         return fields;
      }

      /// <summary>
      /// Copies settings from an old record collection into the report source. Each value is
      /// written only into a node that already exists, as created by GetNewReportSource. Old names
      /// map one to one onto new nodes, e.g. tName to PWSName and _Parameter to ParName, and a
      /// missing old name leaves the current text. Sections are appended, one per old location, and
      /// the method returns true.
      /// </summary>
      public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource) {
         bool ret = true;

         XmlNode selItemA = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
         if (selItemA != null) {
            XmlNode selItem = selItemA.SelectSingleNode("LessThanType");
            if (selItem != null && OldReportSource.ContainsName("_LTType")) {
               selItem.InnerText = OldReportSource.GetRecByName("_LTType").Value;
            }

            selItem = selItemA.SelectSingleNode("PageSizePercent");
            if (selItem != null && OldReportSource.ContainsName("tPercent")) {
               selItem.InnerText = OldReportSource.GetRecByName("tPercent").Value;
            }

            selItem = selItemA.SelectSingleNode("PageXOffset");
            if (selItem != null && OldReportSource.ContainsName("tOffsetX")) {
               selItem.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
            }

            selItem = selItemA.SelectSingleNode("PageYOffset");
            if (selItem != null && OldReportSource.ContainsName("tOffsetY")) {
               selItem.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            // The old source stored a month count while the new one stores an index into months,
            // so 12 becomes 2 and 36 becomes 3. A count not in months, such as 6, or an unparsable
            // value becomes 0.
            selItem = selItemA.SelectSingleNode("Period");
            if (selItem != null && OldReportSource.ContainsName("nMonths")) {
               int newPeriod;
               int.TryParse(OldReportSource.GetRecByName("nMonths").Value, out newPeriod);

               if (months.Contains(newPeriod)) {
                  selItem.InnerText = Array.IndexOf(months, newPeriod).ToString();
               } else {
                  selItem.InnerText = "0";
               }
            }
         }

         selItemA = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
         if (selItemA != null) {
            XmlNode selItem = selItemA.SelectSingleNode("PWSName");
            if (selItem != null && OldReportSource.ContainsName("tName")) {
               selItem.InnerText = OldReportSource.GetRecByName("tName").Value;
            }

            selItem = selItemA.SelectSingleNode("PWSAddress");
            if (selItem != null && OldReportSource.ContainsName("tAddress")) {
               selItem.InnerText = OldReportSource.GetRecByName("tAddress").Value;
            }

            selItem = selItemA.SelectSingleNode("PWSPhone");
            if (selItem != null && OldReportSource.ContainsName("tPhone")) {
               selItem.InnerText = OldReportSource.GetRecByName("tPhone").Value;
            }

            selItem = selItemA.SelectSingleNode("PWSID");
            if (selItem != null && OldReportSource.ContainsName("tPWSID")) {
               selItem.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
            }

            selItem = selItemA.SelectSingleNode("LabName");
            if (selItem != null && OldReportSource.ContainsName("tLabName")) {
               selItem.InnerText = OldReportSource.GetRecByName("tLabName").Value;
            }

            selItem = selItemA.SelectSingleNode("LabPhone");
            if (selItem != null && OldReportSource.ContainsName("tLabPhone")) {
               selItem.InnerText = OldReportSource.GetRecByName("tLabPhone").Value;
            }

            selItem = selItemA.SelectSingleNode("LabID");
            if (selItem != null && OldReportSource.ContainsName("tLabID")) {
               selItem.InnerText = OldReportSource.GetRecByName("tLabID").Value;
            }
         }

         selItemA = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");
         if (selItemA != null) {
            XmlNode selItem = selItemA.SelectSingleNode("ParName");
            if (selItem != null && OldReportSource.ContainsName("_Parameter")) {
               selItem.InnerText = OldReportSource.GetRecByName("_Parameter").Value;
            }

            // tContamItem is an index into PAContaminants. When it is in range, the contaminant's
            // name, ID, TransID, MCL and decimal places are copied from the list; an out-of-range
            // index changes nothing. An unparsable value parses as 0 and selects the first entry.
            if (OldReportSource.ContainsName("tContamItem")) {
               int tmpContaminant;
               Int32.TryParse(OldReportSource.GetRecByName("tContamItem").Value, out tmpContaminant);
               if (tmpContaminant >= 0 && tmpContaminant < PAContaminants.Contaminants.Count) {
                  selItem = selItemA.SelectSingleNode("ContaminantName");
                  if (selItem != null) {
                     selItem.InnerText = PAContaminants.Contaminants[tmpContaminant].Name;
                  }

                  selItem = selItemA.SelectSingleNode("ContaminantID");
                  if (selItem != null) {
                     selItem.InnerText = PAContaminants.Contaminants[tmpContaminant].ContaminentID;
                  }

                  selItem = selItemA.SelectSingleNode("TransID");
                  if (selItem != null) {
                     selItem.InnerText = PAContaminants.Contaminants[tmpContaminant].TransID;
                  }

                  selItem = selItemA.SelectSingleNode("MCL");
                  if (selItem != null) {
                     selItem.InnerText = PAContaminants.Contaminants[tmpContaminant].MCL.ToString();
                  }

                  selItem = selItemA.SelectSingleNode("Decimal");
                  if (selItem != null) {
                     selItem.InnerText = PAContaminants.Contaminants[tmpContaminant].Decimals.ToString();
                  }
               }
            }

            selItem = selItemA.SelectSingleNode("IsDistribution");
            if (selItem != null && OldReportSource.ContainsName("tIsDistrib")) {
               selItem.InnerText = OldReportSource.GetRecByName("tIsDistrib").Value;
            }
         }

         // Old locations are numbered from 1 with three-digit keys, so location 7 reads
         // _Location.007, tLocDesc.007 and tLocDesc2.007. A missing _Location key gives an empty
         // location name.
         XmlNode sectionsNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

         if (sectionsNode != null) {
            string facName = FacName;
            int tmpSections;
            Int32.TryParse(OldReportSource.GetRecByName("tSections").Value, out tmpSections);

            for (int i = 1; i <= tmpSections; i++) {
               string locID = "";
               string OldItemKey = string.Format("_Location.{0:D3}", i);
               if (OldReportSource.ContainsName(OldItemKey)) {
                  locID = OldReportSource.GetRecByName(OldItemKey).Value;
               }

               // Each section is built by CreateNewFLPNode from the given facility and the old
               // location ID. The old descriptions, when present, then overwrite its LocID1 and
               // LocID2.
               FLP flp = new FLP(facName, locID, "");
               XmlNode sectionXmlNode = CreateNewFLPNode(flp);

               XmlNode childNode = sectionXmlNode.SelectSingleNode("LocID1");
               OldItemKey = string.Format("tLocDesc.{0:D3}", i);

               if (childNode != null && OldReportSource.ContainsName(OldItemKey)) {
                  childNode.InnerText = OldReportSource.GetRecByName(OldItemKey).Value;
               }

               childNode = sectionXmlNode.SelectSingleNode("LocID2");
               OldItemKey = string.Format("tLocDesc2.{0:D3}", i);

               if (childNode != null && OldReportSource.ContainsName(OldItemKey)) {
                  childNode.InnerText = OldReportSource.GetRecByName(OldItemKey).Value;
               }

               // Sections are appended after any already present, in old numbering order, which
               // fixes their print order in GetReportMap.
               sectionsNode.AppendChild(sectionXmlNode);
            }
         }

         return ret;
      }
   }
}
