/*
 * Defines a report for a monthly surface-water treatment summary on top of baseReport.
 * GetNewReportSource creates the XML settings skeleton that the setup dialogs fill in.
 * GetVariables reads that same skeleton back through fixed XPaths, so element names in the two
 * methods must change together. For each configured summary parameter, GetVariables checks the
 * FacName/LocName/ParName triple with dataLP.IsValidLP and evaluates a formula against the report
 * date, while the VerifyData values are copied through as entered. GetReportMap and DesignReport
 * both call GetVariables: the first to fill a ReportMap beside the template path, the second to
 * open the List & Label designer with month-to-date values. Navigation regions and tooltips are
 * keyed on the dialog class names that GetSetupDialogs returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Linq;

using ZendeLia;
using ZendeLia.SharedResources;

namespace CyvaRix {
  /// <summary>
  /// Report plugin for the monthly Bellanex surface-water summary. It builds the XML report
  /// source, supplies setup pages and navigation hot spots, and turns the stored settings plus
  /// plant data into List &amp; Label variables.
  /// </summary>
  public class rptBellanex_SWTR_Summary : baseReport {

    public override string ReportState {
      get { return "WA"; }
    }
    public override string ReportDesc {
      get { return "Bellanex SWTR Summary"; }
    }
    public override string ReportGroup {
      get { return "WA SWTR"; }
    }
    /// <summary>
    /// Also written into the Editor element of every new report source built by GetNewReportSource.
    /// </summary>
    public override string ReportEditor {
      get { return "rptBellanex_SWTR_Summary.dll"; }
    }
    public override object ReportType {
      get { return ReportTypeWater.Bellanex_SWTR_Summary; }
    }
    /// <summary>
    /// Written as text into the ReleaseNumber element of every new report source.
    /// </summary>
    public override int ReleaseNum {
      get { return 2501; }
    }
    public override bool IsCustom {
      get { return false; }
    }
    public override bool IsListStyle {
      get { return false; }
    }
    /// <summary>
    /// Pixel size of the navigation image on which the rectangles from GetNavigationRegions are
    /// placed.
    /// </summary>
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
    /// Matches the single form that GetVerifyForms returns; the two must change together.
    /// </summary>
    public override int VerifyFormsCount {
      get { return 1; }
    }

    public rptBellanex_SWTR_Summary() : base() {
    }
    /// <summary>
    /// Passes the flag straight to the baseReport constructor, which decides what it controls.
    /// </summary>
    public rptBellanex_SWTR_Summary(bool InitListLabel) : base(InitListLabel) {
    }
    /// <summary>
    /// Returns new dialog instances on every call. Their class names are the string keys used by
    /// GetNavigationRegions and GetToolTip, so renaming a dialog means updating those strings too.
    /// </summary>
    public override List<object> GetSetupDialogs() {
      return new List<object>() {
        new frmGeneralProperties(), new frmGeneralInformation(), new frmSourceWater(),
        new frmFiltration(), new frmInactivationRatio(), new frmEntryPoint(),
        new frmDistributionResidual()
      };
    }

    /// <summary>
    /// Maps each dialog class name to one or more hot-spot rectangles on the navigation image, each
    /// given by two corner points.
    /// </summary>
    public override Dictionary<string, Rectangle[]> GetNavigationRegions() {
      // Added to every y coordinate below but to no x coordinate, so a point listed at y 32 ends
      // up at y 82.
      int shiftOffsetY = 50;
      // Dictionary.Add throws ArgumentException on a repeated key, so each page name can be
      // registered only once.
      Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
      // General Information is the only page with two hot spots: one near the top and one lower
      // down, at y 304 to 331 after the shift.
      regions.Add("frmGeneralInformation", new Rectangle[] {
        RectangleFromPoints(new Point(49, 32 + shiftOffsetY), new Point(329, 58 + shiftOffsetY)),
        RectangleFromPoints(new Point(49, 254 + shiftOffsetY), new Point(329, 281 + shiftOffsetY))
      });
      // The next five bands are stacked so that each starts where the previous one ends (y 60, 75,
      // 149, 165, 185 and 210 before the shift).
      regions.Add("frmSourceWater", new Rectangle[] {
        RectangleFromPoints(new Point(49, 60 + shiftOffsetY), new Point(328, 75+ shiftOffsetY))
      });
      regions.Add("frmFiltration", new Rectangle[] {
        RectangleFromPoints(new Point(49, 75 + shiftOffsetY), new Point(328, 149+ shiftOffsetY))
      });
      regions.Add("frmInactivationRatio", new Rectangle[] {
        RectangleFromPoints(new Point(49, 149 + shiftOffsetY), new Point(328, 165+ shiftOffsetY))
      });
      regions.Add("frmEntryPoint", new Rectangle[] {
        RectangleFromPoints(new Point(49, 165 + shiftOffsetY), new Point(328, 185+ shiftOffsetY))
      });
      regions.Add("frmDistributionResidual", new Rectangle[] {
        RectangleFromPoints(new Point(49, 185 + shiftOffsetY), new Point(328, 210+ shiftOffsetY))
      });
      // General Properties covers nearly the whole image, so it overlaps every other region listed
      // above.
      regions.Add("frmGeneralProperties", new Rectangle[] {
        RectangleFromPoints(new Point(1, 1 + shiftOffsetY), new Point(399, 299+ shiftOffsetY)) });
      return regions;
    }

    /// <summary>
    /// Any page name without a case falls through and is returned unchanged, so a new dialog still
    /// gets its class name as a tooltip.
    /// </summary>
    public override String GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition) {
      string strToolTip = PageName;
      switch (PageName) {
        case "frmGeneralProperties":
          strToolTip = "General Properties";
          break;
        case "frmGeneralInformation":
          strToolTip = "General Information";
          break;
        case "frmSourceWater":
          strToolTip = "Source (Raw) Water";
          break;
        case "frmFiltration":
          strToolTip = "Filtration";
          break;
        case "frmInactivationRatio":
          strToolTip = "Inactivation Ratio";
          break;
        case "frmEntryPoint":
          strToolTip = "Distribution Entry Point Samples";
          break;
        case "frmDistributionResidual":
          strToolTip = "Distribution System Residuals";
          break;
      }
      return strToolTip;
    }
    /// <summary>
    /// Builds the empty settings document for a new report: a CyvaRix root holding Properties
    /// (report identity and template) and Data (the values the dialogs fill in). GetVariables later
    /// reads nearly every element created here by a fixed XPath and uses its InnerText directly, so
    /// an element removed or renamed here must be changed there as well.
    /// </summary>
    public override XmlDocument GetNewReportSource() {
      XmlDocument doc = new XmlDocument();
      XmlNode nodeReport = doc.CreateElement("CyvaRix");
      XmlNode nodeProps = doc.CreateElement("Properties");
      XmlNode type = doc.CreateElement("ReportType");
      type.InnerText = this.ReportDesc;
      nodeProps.AppendChild(type);

      type = doc.CreateElement("ReleaseNumber");
      type.InnerText = this.ReleaseNum.ToString();
      nodeProps.AppendChild(type);

      type = doc.CreateElement("Editor");
      type.InnerText = this.ReportEditor;
      nodeProps.AppendChild(type);

      // Template file name for this report. DesignReport and GetReportMap look their template up
      // through GetTemplate in the lst folder beside the executable.
      type = doc.CreateElement("Template");
      type.InnerText = "rptBellanex_SWTR_Summary.lst";
      nodeProps.AppendChild(type);

      nodeReport.AppendChild(nodeProps);

      XmlNode nodeData = doc.CreateElement("Data");

      // Page scaling and offsets start at 100, 0 and 0. GetVariables exports them unchanged as
      // Percent, OffsetX and OffsetY.
      XmlNode nodeGenProps = doc.CreateElement("GeneralProperties");
      XmlNode nodeParam = doc.CreateElement("PageSizePercent");
      nodeParam.InnerText = "100";
      nodeGenProps.AppendChild(nodeParam);
      nodeParam = doc.CreateElement("PageXOffset");
      nodeParam.InnerText = "0";
      nodeGenProps.AppendChild(nodeParam);
      nodeParam = doc.CreateElement("PageYOffset");
      nodeParam.InnerText = "0";
      nodeGenProps.AppendChild(nodeParam);
      // Kept as stored text and handed to ReportHelpers.GetGenericMethod in GetVariables, whose
      // result goes into every formula evaluation.
      nodeParam = doc.CreateElement("LessThanType");
      nodeParam.InnerText = "0x0FFF0F3F";
      nodeGenProps.AppendChild(nodeParam);
      nodeData.AppendChild(nodeGenProps);

      // Identification fields start empty and are copied verbatim into template variables of the
      // same names.
      XmlNode nodeTDP = doc.CreateElement("GeneralInformation");
      nodeTDP.AppendChild(doc.CreateElement("PWSID"));
      nodeTDP.AppendChild(doc.CreateElement("PWSName"));
      nodeTDP.AppendChild(doc.CreateElement("SourceID"));
      nodeTDP.AppendChild(doc.CreateElement("SourceName"));
      nodeTDP.AppendChild(doc.CreateElement("PlantID"));
      nodeTDP.AppendChild(doc.CreateElement("County"));
      nodeTDP.AppendChild(doc.CreateElement("SubmittedBy"));
      nodeTDP.AppendChild(doc.CreateElement("CertificationNumber"));
      nodeTDP.AppendChild(doc.CreateElement("TelephoneNumber"));
      nodeData.AppendChild(nodeTDP);

      // Each summary parameter holds a FacName/LocName/ParName triple naming the data series it is
      // computed from. A triple that dataLP.IsValidLP rejects yields blank or empty variables
      // instead of a value.
      XmlNode nodeSummaryParams = doc.CreateElement("SummaryParameters");
      XmlNode node = doc.CreateElement("RawWaterFecalDensity");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);

      node = doc.CreateElement("RawWaterTurbidity");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);

      node = doc.CreateElement("HoursOfOperation");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      // Six CFETurbidity slots whose m_count results GetVariables adds into one total, so any of
      // them can be left unconfigured.
      node = doc.CreateElement("CFETurbidity1");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);

      node = doc.CreateElement("CFETurbidity2");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);

      node = doc.CreateElement("CFETurbidity3");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("CFETurbidity4");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("CFETurbidity5");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);

      node = doc.CreateElement("CFETurbidity6");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);

      node = doc.CreateElement("MaxCFETurbidity");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("AvgPctTurbReduction");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      // PrimaryCoagulant and FiltrationRate each carry one extra entered value (PrimaryCoagName,
      // ApprovedMaxFiltRate) that GetVariables copies through without calculation.
      node = doc.CreateElement("PrimaryCoagulant");
      node.AppendChild(doc.CreateElement("PrimaryCoagName"));
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("FiltrationRate");
      node.AppendChild(doc.CreateElement("ApprovedMaxFiltRate"));
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("TreatedFlowRate");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("InactivationRatio");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("TreatedWater");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("EntryPointDisinfectantSamples");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);
      
      node = doc.CreateElement("FlowToDistribution");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);

      node = doc.CreateElement("DistDisinfectionResidual");
      node.AppendChild(doc.CreateElement("FacName"));
      node.AppendChild(doc.CreateElement("LocName"));
      node.AppendChild(doc.CreateElement("ParName"));
      nodeSummaryParams.AppendChild(node);

      nodeData.AppendChild(nodeSummaryParams);

      // VerifyData children are entered values, not computed ones. GetVariables reads each one's
      // InnerText directly, so every child listed here must be present.
      XmlNode nodeVerify = doc.CreateElement("VerifyData");
      XmlNode nodeVerId = doc.CreateElement("NumRawTurbMeas");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("TurbPerfLimit");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("NumTurbExceedLimit");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("MaxAllowTurb");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("NumTurbExceedMax");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("EffTurbExceed");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("EffTurbExceed2Meas");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("UnfiltWaterProvided");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("CoagInUseAlways");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("NumDaysResBelow");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("NumDaysResBelow4Hour");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("NumSampNoResidual");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("AvgResidualWithColiform");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("NumComplaints");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("CertOpTakeAllSamples");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("TurbMeterCalibrated");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("DateLastCalibration");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("PrimaryStdExpDate");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("CriticalAlarmsTested");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("DateLastAlarmTest");
      nodeVerify.AppendChild(nodeVerId);
      nodeVerId = doc.CreateElement("CriticalAlarmRemarks");
      nodeVerify.AppendChild(nodeVerId);
      nodeData.AppendChild(nodeVerify);

      nodeReport.AppendChild(nodeData);
      // The root is attached to the document only after its whole subtree has been built.
      doc.AppendChild(nodeReport);

      return doc;
    }

    /// <summary>
    /// Opens the List &amp; Label designer on this report's template, with variables computed for
    /// the current month to date, so the layout can be edited against real values.
    /// </summary>
    public override void DesignReport(IntPtr WindowHandle) {
      // With no report source there are no settings to turn into variables, so the method does
      // nothing.
      if (this.ReportSource != null) {
        // The template is expected in an lst folder next to the executable, under the name
        // GetTemplate returns.
        string strFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
        if (File.Exists(strFilePath)) {
          try {
            // The wait cursor goes up before the variables are built, because GetVariables runs
            // database checks and formulas for every configured parameter.
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;

            // Report date is the first of the current month and print date is today, giving a
            // month-to-date range.
            LLDataItemCollection itemVars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
            // Variables are handed to LL before LlDefineLayout opens the designer.
            AddVariablesToLL(itemVars, LL);
            LL.Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + this.ReportDesc, combit.ListLabel20.LlProject.List, strFilePath);
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
          } catch (Exception exc) {
            // The cursor is reset here as well, because the reset lines in the try block are
            // skipped when an exception is thrown.
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;

            // A user abort is followed by LlPrintAbort. Aborts, license violations and missing
            // native entry points are not shown to the user; every other exception is.
            if (exc is combit.ListLabel20.LL_User_Aborted_Exception) LL.Core.LlPrintAbort();
            if (!(exc is combit.ListLabel20.LL_User_Aborted_Exception) &&
              !(exc is combit.ListLabel20.LL_LicenseViolation_Exception) &&
              !(exc is EntryPointNotFoundException)) {
              // Backslashes in the path are turned into forward slashes before the path is
              // formatted into the error text.
              ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, strFilePath.Replace('\\', '/')), exc);
            }
          } finally {
            // Companion files sharing the template's base name are removed whether the designer
            // succeeded or failed. File.Delete does not throw for a file that does not exist, so
            // any absent ones are simply skipped.
            File.Delete(Path.ChangeExtension(strFilePath, ".~lst"));
            File.Delete(Path.ChangeExtension(strFilePath, ".lsp"));
            File.Delete(Path.ChangeExtension(strFilePath, ".lsv"));
            File.Delete(Path.ChangeExtension(strFilePath, ".ll"));
          }
        } else {
          // A missing template is both written to the error log with a timestamp and shown in a
          // message box.
          ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}",
            System.DateTime.Now, strFilePath));
          ErrorHandler.Show("Cannot find the template file: " + strFilePath,
            "Cannot Print Report");
        }
      }
    }
    /// <summary>
    /// Builds the ReportMap that pairs the template path with the computed variables. Exceptions
    /// are logged, not rethrown, so the caller always receives a map, possibly without variables.
    /// </summary>
    public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate) {
      ReportMap Map = new ReportMap(this.ReportName);
      if (this.ReportSource != null) {
        // DateTime.MinValue means no date was given. The report date is always moved to the first
        // of its month, so any day selects its whole month. The print date defaults to today and
        // is otherwise kept as passed.
        ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
        PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;
        try {
          string filepath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
          // The path is set before the variables are computed, so the map still carries the
          // template path if GetVariables throws.
          Map.SetLSTPath(filepath);
          Map.AddVariables(GetVariables(ReportDate, PrintDate));
        } catch (Exception exc) {
          ErrorHandler.WriteError(String.Format("Error in rptBellanex_SWTR_Summary::GetReportMap():\n{0}",
            exc.ToString()));
        }
      }
      return Map;
    }
    /// <summary>
    /// Flattens the report source into template variables in a fixed order: dates and page
    /// settings, identification text, database-derived summaries inside one Sql scope, then the
    /// verify-data text. It needs ReportSource set and shaped like the output of
    /// GetNewReportSource.
    /// </summary>
    public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate) {
      LLDataItemCollection itemVars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
      LLDataItem item;

      // The first 8 characters of the ToYYYYMMDDHHMM stamp keep year, month and day and drop hour
      // and minute, matching the Date_yyyymmdd field type.
      item = new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyymmdd);
      itemVars.Add(item);
      item = new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyymmdd);
      itemVars.Add(item);
      // Page settings are passed on as the raw stored text, with no parsing.
      item = new LLDataItem("Percent", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("OffsetX", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("OffsetY", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset").InnerText);
      itemVars.Add(item);

      item = new LLDataItem("PWSID", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSID").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("PWSName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSName").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("SourceID", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SourceID").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("SourceName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SourceName").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("PlantID", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantID").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("County", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("SubmittedBy", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SubmittedBy").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("CertificationNumber", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertificationNumber").InnerText);
      itemVars.Add(item);
      item = new LLDataItem("TelephoneNumber", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/TelephoneNumber").InnerText);
      itemVars.Add(item);

      bool isListStyle;
      // Resolved once from the stored LessThanType text. The result is passed to every formula
      // evaluation and to the daily Context below.
      var lessThanGenericTest = ReportHelpers.GetGenericMethod(
        ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out isListStyle);

      XmlNode node;
      // One Sql instance serves every IsValidLP check and is disposed before the VerifyData
      // section, which reads only XML.
      using (Sql sql = new Sql()) {
        // val is reused by every section below, so sections that may skip their formula reset it
        // to TypedData.Blank first; otherwise a previous section's value could leak into their
        // variable.
        TypedData val;
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/RawWaterFecalDensity");
        if (node != null) {
          // A section node, once present, is expected to have all three child elements, because
          // their InnerText is read without a check.
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            // The m_max result for this triple and report date, with DecimalPlaces set to 0 before
            // it is turned into text.
            val = dataFormula.GetValue("m_max(lp(~,~),0,0,0,0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 0;
          }
          item = new LLDataItem("MaximumFecalDensity", val.ToString());
          itemVars.Add(item);
        }

        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/RawWaterTurbidity");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          // One triple feeds two variables: the m_count result with 0 decimals and the m_max
          // result with 2. An invalid triple still defines both, as empty strings, so the template
          // finds them either way.
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 0;
            item = new LLDataItem("NumDaysRawTurbMon", val.ToString());
            itemVars.Add(item);
            val = dataFormula.GetValue("m_max(lp(~,~),0,0,0,0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 2;
            item = new LLDataItem("MaxRawTurbTreated", val.ToString());
            itemVars.Add(item);
          } else {
            item = new LLDataItem("NumDaysRawTurbMon", "");
            itemVars.Add(item);
            item = new LLDataItem("MaxRawTurbTreated", "");
            itemVars.Add(item);
          }
        }

        // Hours of operation come from the m_count result for the configured series, not from a
        // stored hours value.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/HoursOfOperation");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            // The count is multiplied by 24, so a count of 30 becomes 720. A count that is not
            // above zero is left as it is.
            if (val > 0) val *= 24;
            val.DecimalPlaces = 0;
          }
          item = new LLDataItem("HoursOfOperation", val.ToString());
          itemVars.Add(item);
        }

        // NumFiltTurbMeas is a running total over the six CFETurbidity slots, so it starts from a
        // numeric zero, not Blank. A slot that is missing or fails IsValidLP adds nothing: counts
        // of 700, 700 and 0 give 1400.
        val = new TypedData(0.0);
        val.DecimalPlaces = 0;
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/CFETurbidity1");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            TypedData val2 = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val = val + val2;
          }
        }
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/CFETurbidity2");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            TypedData val2 = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val = val + val2;
          }
        }
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/CFETurbidity3");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            TypedData val2 = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val = val + val2;
          }
        }
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/CFETurbidity4");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            TypedData val2 = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val = val + val2;
          }
        }
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/CFETurbidity5");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            TypedData val2 = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val = val + val2;
          }
        }
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/CFETurbidity6");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            TypedData val2 = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val = val + val2;
          }
        }
        // Defined even when no slot is valid, in which case it carries the starting zero.
        item = new LLDataItem("NumFiltTurbMeas", val.ToString());
        itemVars.Add(item);

        // Same max pattern as the fecal-density section, except the value is shown with 3 decimals
        // instead of 0.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/MaxCFETurbidity");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_max(lp(~,~),0,0,0,0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 3;
          }
          item = new LLDataItem("MaxFiltWaterTurb", val.ToString());
          itemVars.Add(item);
        }

        // Uses the m_avg formula rather than m_max, with 2 decimals; an invalid triple leaves
        // AvgPctTurbReduc blank.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/AvgPctTurbReduction");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_avg(lp(~,~),0,0,0,0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 2;
          }
          item = new LLDataItem("AvgPctTurbReduc", val.ToString());
          itemVars.Add(item);
        }

        // Average and maximum dose come from the same triple, both with 2 decimals.
        // PrimaryCoagName is copied from the settings whether or not the triple is valid.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/PrimaryCoagulant");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_avg(lp(~,~),0,0,0,0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 2;
            item = new LLDataItem("AvgCoagDose", val.ToString());
            itemVars.Add(item);
            val = dataFormula.GetValue("m_max(lp(~,~),0,0,0,0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 2;
            item = new LLDataItem("MaxCoagDose", val.ToString());
            itemVars.Add(item);
          } else {
            item = new LLDataItem("AvgCoagDose", "");
            itemVars.Add(item);
            item = new LLDataItem("MaxCoagDose", "");
            itemVars.Add(item);
          }
          item = new LLDataItem("PrimaryCoagName", node.SelectSingleNode("PrimaryCoagName").InnerText);
          itemVars.Add(item);
        }

        // Computed maximum and entered approved rate are exported side by side; the approved rate
        // is the stored text and does not depend on the triple being valid.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/FiltrationRate");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_max(lp(~,~),0,0,0,0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 2;
          }
          item = new LLDataItem("MaxOperFiltRate", val.ToString());
          itemVars.Add(item);
          item = new LLDataItem("ApprovedMaxFiltRate", node.SelectSingleNode("ApprovedMaxFiltRate").InnerText);
          itemVars.Add(item);
        }

        // Maximum of the configured flow series with 2 decimals, blank when the triple is
        // rejected.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/TreatedFlowRate");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_max(lp(~,~),0,0,0,0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 2;
          }
          item = new LLDataItem("MaxFlowRateTreated", val.ToString());
          itemVars.Add(item);
        }
        
        // Unlike the other sections, this one reads the individual daily values through a Context
        // instead of one formula, so three figures come from a single fetch.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/InactivationRatio");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            dataFormula.Context ctx = new dataFormula.Context(facName, locName, parName, ReportDate, lessThanGenericTest);
            // Upper bound one month after ReportDate. With ReportDate on the first of a month, as
            // GetReportMap and DesignReport supply it, the bound falls on the first of the
            // following month.
            ctx.PriorTo = ReportDate.AddMonths(1);
            TypedDataArray vals = new TypedDataArray(dataData.Range.Daily, ctx, true, true);
            // The number of daily values returned, used as the count of days the ratio was
            // monitored.
            item = new LLDataItem("NumDaysCTMonitored", vals.Count.ToString());
            itemVars.Add(item);
            // Counts the days whose value is below 1.0. Daily values 1.2, 0.8, 0.9 and 1.5 give 2
            // here, and Min below gives 0.8.
            item = new LLDataItem("NumDaysInactBelow", vals.Count(x => x.Value < 1.0).ToString());
            itemVars.Add(item);
            val = vals.Min();
            val.DecimalPlaces = 2;
            item = new LLDataItem("LowestInactRatio", val.ToString());
            itemVars.Add(item);
          } else {
            item = new LLDataItem("NumDaysCTMonitored", "");
            itemVars.Add(item);
            item = new LLDataItem("NumDaysInactBelow", "");
            itemVars.Add(item);
            item = new LLDataItem("LowestInactRatio", "");
            itemVars.Add(item);
          }
        }

        // NumDaysWaterProduced is the m_count result of this series with 0 decimals, blank for an
        // invalid triple.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/TreatedWater");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 0;
          }
          item = new LLDataItem("NumDaysWaterProduced", val.ToString());
          itemVars.Add(item);
        }

        // Entry-point sample count uses the same m_count pattern and the same Blank fallback as
        // the section above.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/EntryPointDisinfectantSamples");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 0;
          }
          item = new LLDataItem("NumEntryPtResSamp", val.ToString());
          itemVars.Add(item);
        }

        // NumDaysWaterServed follows the same m_count pattern, reading the FlowToDistribution
        // triple.
        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/FlowToDistribution");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          val = TypedData.Blank;
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 0;
          }
          item = new LLDataItem("NumDaysWaterServed", val.ToString());
          itemVars.Add(item);
        }

        node = this.ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters/DistDisinfectionResidual");
        if (node != null) {
          string facName = node.SelectSingleNode("FacName").InnerText;
          string locName = node.SelectSingleNode("LocName").InnerText;
          string parName = node.SelectSingleNode("ParName").InnerText;
          // Two figures from one series: m_count gives NumDaysDisinfResMon and m_sum gives
          // NumDisinfResSamp, both with 0 decimals. An invalid triple defines both as empty
          // strings.
          if (dataLP.IsValidLP(facName, locName, parName, sql)) {
            val = dataFormula.GetValue("m_count(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 0;
            item = new LLDataItem("NumDaysDisinfResMon", val.ToString());
            itemVars.Add(item);
            val = dataFormula.GetValue("m_sum(lp(~,~),0)", facName, locName, parName, ReportDate, false, false, lessThanGenericTest);
            val.DecimalPlaces = 0;
            item = new LLDataItem("NumDisinfResSamp", val.ToString());
            itemVars.Add(item);
          } else {
            item = new LLDataItem("NumDaysDisinfResMon", "");
            itemVars.Add(item);
            item = new LLDataItem("NumDisinfResSamp", "");
            itemVars.Add(item);
          }
        }
      }
      // Verify values are exported exactly as entered, with no parsing or rounding. Each node must
      // exist, because its InnerText is read without a check.
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/NumRawTurbMeas");
      item = new LLDataItem("NumRawTurbMeas", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/TurbPerfLimit");
      item = new LLDataItem("TurbPerfLimit", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/NumTurbExceedLimit");
      item = new LLDataItem("NumTurbExceedLimit", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/MaxAllowTurb");
      item = new LLDataItem("MaxAllowTurb", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/NumTurbExceedMax");
      item = new LLDataItem("NumTurbExceedMax", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/EffTurbExceed");
      item = new LLDataItem("EffTurbExceed", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/EffTurbExceed2Meas");
      item = new LLDataItem("EffTurbExceed2Meas", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/UnfiltWaterProvided");
      item = new LLDataItem("UnfiltWaterProvided", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/CoagInUseAlways");
      item = new LLDataItem("CoagInUseAlways", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/NumDaysResBelow");
      item = new LLDataItem("NumDaysResBelow", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/NumDaysResBelow4Hour");
      item = new LLDataItem("NumDaysResBelow4Hour", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/NumSampNoResidual");
      item = new LLDataItem("NumSampNoResidual", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/AvgResidualWithColiform");
      item = new LLDataItem("AvgResidualWithColiform", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/NumComplaints");
      item = new LLDataItem("NumComplaints", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/CertOpTakeAllSamples");
      item = new LLDataItem("CertOpTakeAllSamples", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/TurbMeterCalibrated");
      item = new LLDataItem("TurbMeterCalibrated", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/DateLastCalibration");
      item = new LLDataItem("DateLastCalibration", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PrimaryStdExpDate");
      item = new LLDataItem("PrimaryStdExpDate", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/CriticalAlarmsTested");
      item = new LLDataItem("CriticalAlarmsTested", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/DateLastAlarmTest");
      item = new LLDataItem("DateLastAlarmTest", node.InnerText);
      itemVars.Add(item);
      node = this.ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/CriticalAlarmRemarks");
      item = new LLDataItem("CriticalAlarmRemarks", node.InnerText);
      itemVars.Add(item);

      return itemVars;
    }
    /// <summary>
    /// Reports success without touching the old source, so no conversion is done for this report.
    /// </summary>
    public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource) {
      return true;
    }
    /// <summary>
    /// Returns a single verify form built from the map and this report's ReportID, consistent with
    /// VerifyFormsCount.
    /// </summary>
    public override List<Form> GetVerifyForms(ReportMap Map) {
      return new List<Form> { new frmVerifyData(Map, ReportID) };
    }
  }
}
