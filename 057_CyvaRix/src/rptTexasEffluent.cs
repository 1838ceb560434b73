/*
 * Defines the Texas effluent wastewater report: it builds and edits an XML report source, turns
 * that source into data for a ListLabel layout, and converts settings from an older record-based
 * format. GetNewReportSource creates the skeleton document, and CreateNewFLPNode adds one Section
 * per facility/location/parameter. GetReportMap and DesignReport both read that document through
 * GetVariables for page-wide values and GetFields for one row per section. GetFields evaluates
 * each section's formula, exceedance count and sample count through dataFormula for the month of
 * the report date. The setup dialog names, navigation regions and tooltips all use the same
 * form-name strings as keys.
 */
using ZendeLia;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace CyvaRix  // Report Class Naming Convention = rpt + Rpt_Name. Please do not make any modification on the rpt prefix.
{
  // Report Class Name must be same as the Lidts_Type, but with the rpt prefix.
  public class rptTexasEffluent : baseReport
  {
    /// <summary>
    /// Generic method passed in the formula context when the section's reported Result is evaluated
    /// in GetFields.
    /// </summary>
    private const TypedData.GenericMethod ResultGenericMethod = (TypedData.GenericMethod)0x3FBF;
    /// <summary>
    /// Generic method passed in the formula context for the exceedance formula and the sample-count
    /// formula in GetFields.
    /// </summary>
    private const TypedData.GenericMethod CountGenericMethod = (TypedData.GenericMethod)0x3F3F;

    /// <summary>
    /// Frequency display texts, in order; entry 0 is an empty text, so a zero index shows nothing.
    /// </summary>
    public static string[] FrequencyText =
    {
        "",
        "01-NA",
        "02-CONT",
        "08-1/DAY",
        "11-2/WEEK",
        "12-PRTCOMP",
        "14-1/WEEK"
    };
    /// <summary>
    /// Sample type display texts, in order; as with FrequencyText, index 0 is empty.
    /// </summary>
    public static string[] SampleTypeText =
    {
        "",
        "01-NA",
        "03-GRABPKLOAD",
        "08-6-PRT COMP",
        "11-CONT",
        "  -DLY AVG",
        "  -DLY MAX",
        "  -IND GRAB",
        "  -DLY MIN",
        "  -GRAB",
        "  -3-PRT COMP",
        "  -12-PRTCOMP"
    };
    /// <summary>
    /// Report identity values; ReportDesc, ReleaseNum and ReportEditor are written into the
    /// Properties node of every new report source.
    /// </summary>
    public override string ReportState { get { return "TX"; } }
    public override string ReportDesc { get { return "Texas Effluent Report"; } }
    public override string ReportGroup { get { return ""; } }
    public override string ReportEditor { get { return "rptTexasEffluent.dll"; } }
    /// <summary>
    /// Puts the report in the wastewater Texas_Effluent category.
    /// </summary>
    public override object ReportType { get { return ReportTypeWastewater.Texas_Effluent; } }
    public override int ReleaseNum { get { return 2500; } }
    /// <summary>
    /// Check the report is default setting or zendelia customizing report.
    /// True value means the report is zendelia customizing report. and false means is default report setting.
    /// </summary>
    public override bool IsCustom { get { return false; } }
    /// <summary>
    /// Report geometry and resources; NavImageSize matches the 300 by 400 area that
    /// GetNavigationRegions maps over the navigation image.
    /// </summary>
    public override bool IsListStyle { get { return true; } }
    public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }
    public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
    public override Image NavImageResource { get { return Properties.Resources.NavImage; } }
    /// <summary>
    /// Must agree with GetVerifyForms, which returns two forms.
    /// </summary>
    public override int VerifyFormsCount { get { return 2; } }
    /// <summary>
    /// The parameterless constructor and the one taking InitListLabel both defer all setup to
    /// baseReport.
    /// </summary>
    public rptTexasEffluent() : base() { }
    public rptTexasEffluent(bool InitListLabel) : base(InitListLabel) { }
    /// <summary>
    /// Setup pages in display order; each form's type name is the key used by GetNavigationRegions
    /// and GetToolTip.
    /// </summary>
    public override List<object> GetSetupDialogs()
    {
      return new List<object>
      {
        new frmGeneralProperties(),
        new frmGeneralInformation(),
        new frmParameter(),
        new frmEffluentCondition(),
        new frmFreqType(),
        new frmComments(),
        new frmReporting()
      };
    }
    /// <summary>
    /// Maps each setup form name to its clickable area on the navigation image, so clicking that
    /// part of the picture opens the matching page.
    /// </summary>
    public override Dictionary<string, Rectangle[]> GetNavigationRegions()
    {
      // Horizontal shift added to every X coordinate; Y values are unchanged, so the General
      // Information box runs from (52,25) to (269,88).
      int offset = 50;
      Dictionary<string, Rectangle[]> nav = new Dictionary<string, Rectangle[]>();
      // Each region is built by RectangleFromPoints from its top-left and bottom-right corners.
      nav.Add(
        "frmGeneralInformation",
        new[] 
        { 
          RectangleFromPoints(
            new Point(2 + offset, 25), 
            new Point(219 + offset, 88)
          ) 
        });
      nav.Add(
        "frmParameter",
        new[]
        {
          RectangleFromPoints(
            new Point(2  + offset, 128),
            new Point(63 + offset, 331))
        });
      nav.Add(
        "frmEffluentCondition",
        new[]
        {
          RectangleFromPoints(
            new Point(96  + offset, 128), 
            new Point(182 + offset, 331))
        });
      nav.Add(
        "frmFreqType",
        new[]
        {
          RectangleFromPoints(
            new Point(194 + offset, 128),
            new Point(297 + offset, 331))
        });
      nav.Add(
        "frmComments",
        new[]
        {
          RectangleFromPoints(
            new Point(2   + offset, 331),
            new Point(297 + offset, 349))
        });
      nav.Add(
        "frmReporting",
        new[]
        {
          RectangleFromPoints(
            new Point(2   + offset, 349),
            new Point(253 + offset, 386))
        });
      // This region covers the full 300 by 400 image and so overlaps every other region listed
      // above.
      nav.Add(
        "frmGeneralProperties",
        new[]
        {
          RectangleFromPoints(
            new Point(  1 + offset,   1),
            new Point(300 + offset, 400))
        });
      return nav;
    }
    /// <summary>
    /// Returns a readable title for a setup page; the report source and mouse position are not
    /// used.
    /// </summary>
    public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
    {
      string toolTip = PageName;

      // Any page name not listed here is returned unchanged as its own tooltip.
      switch (PageName)
      {
        case "frmGeneralProperties": toolTip = "General Properties"; break;
        case "frmGeneralInformation": toolTip = "General Information"; break;
        case "frmParameter": toolTip = "F:L:P Definition"; break;
        case "frmEffluentCondition": toolTip = "Effluent Condition"; break;
        case "frmFreqType": toolTip = "Reporting Frequency and Type"; break;
        case "frmComments": toolTip = "Comments"; break;
        case "frmReporting": toolTip = "Reporting"; break;
      }

      return toolTip;
    }

    /// <summary>
    /// Prepare the XML document of the new report file. 
    /// </summary>
    /// <returns>New report source XML document.</returns>
    public override XmlDocument GetNewReportSource()
    {
      // Create XML document for report properties
      XmlDocument result = new XmlDocument();

      // Layout: CyvaRix/Properties holds report metadata, and CyvaRix/Data holds
      // GeneralProperties, GeneralInformation, Reporting, Sections and Comments. GetVariables,
      // GetFields and ConvertReport read these exact paths, so renaming a node breaks them.
      XmlNode rootReport = result.CreateElement("CyvaRix");
      {
        XmlNode props = result.CreateElement("Properties");
        {
          XmlNode newNode = result.CreateElement("ReportType");
          newNode.InnerText = ReportDesc;
          props.AppendChild(newNode);

          newNode = result.CreateElement("ReleaseNumber");
          newNode.InnerText = ReleaseNum.ToString();
          props.AppendChild(newNode);

          newNode = result.CreateElement("Editor");
          newNode.InnerText = ReportEditor;
          props.AppendChild(newNode);

          newNode = result.CreateElement("Template");
          newNode.InnerText = "rptTexasEffluent.lst";
          props.AppendChild(newNode);
        }
        rootReport.AppendChild(props);

        XmlNode data = result.CreateElement("Data");
        {
          XmlNode genProp = result.CreateElement("GeneralProperties");
          {
            XmlNode newNode = result.CreateElement("LessThanType");
            // Default less-than setting; GetFields passes this text to
            // ReportHelpers.GetGenericMethod, and ConvertReport may replace it with the old
            // _LTType value.
            newNode.InnerText = "0x0FFF0F3F";
            genProp.AppendChild(newNode);

            newNode = result.CreateElement("PageSizePercent");
            newNode.InnerText = "100";
            genProp.AppendChild(newNode);

            newNode = result.CreateElement("PageXOffset");
            newNode.InnerText = "0";
            genProp.AppendChild(newNode);

            newNode = result.CreateElement("PageYOffset");
            newNode.InnerText = "0";
            genProp.AppendChild(newNode);
          }
          data.AppendChild(genProp);

          XmlNode genInfo = result.CreateElement("GeneralInformation");
          {
            genInfo.AppendChild(result.CreateElement("Name"));
            genInfo.AppendChild(result.CreateElement("Address"));
            genInfo.AppendChild(result.CreateElement("Facility"));
            genInfo.AppendChild(result.CreateElement("PermitNumber"));
            genInfo.AppendChild(result.CreateElement("SYS"));
            genInfo.AppendChild(result.CreateElement("SET"));
            genInfo.AppendChild(result.CreateElement("EID"));
            genInfo.AppendChild(result.CreateElement("PageNumber"));
          }
          data.AppendChild(genInfo);

          XmlNode reporting = result.CreateElement("Reporting");
          {
            reporting.AppendChild(result.CreateElement("Operator"));
            reporting.AppendChild(result.CreateElement("Officer"));
            reporting.AppendChild(result.CreateElement("AreaCode"));
            reporting.AppendChild(result.CreateElement("PhonePrefix"));
            reporting.AppendChild(result.CreateElement("PhoneNumber"));
          }
          data.AppendChild(reporting);

          // Sections starts empty; one Section per F:L:P is added later through CreateNewFLPNode.
          data.AppendChild(result.CreateElement("Sections"));

          // A single Comment child is created because GetVariables reads
          // CyvaRix/Data/Comments/Comment directly.
          XmlNode comments = result.CreateElement("Comments");
          comments.AppendChild(result.CreateElement("Comment"));
          data.AppendChild(comments);
        }
        rootReport.AppendChild(data);
      }
      result.AppendChild(rootReport);
      return result;
    }
    /// <summary>
    /// Create a new F:L:P node for the report XML file.
    /// </summary>
    /// <param name="FLPToCreate">FLP object.</param>
    /// <returns>XML node with all of the child nodes required by the derived report.</returns>
    public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
    {
      // Returns null when there is no report source, when FLPToCreate is null, or when any step
      // below throws.
      XmlNode result = null;
      if (ReportSource != null && FLPToCreate != null)
      {
        try
        {
          string facilityName = FLPToCreate.FacName;
          string locationName = FLPToCreate.LocName;
          string parameterName = FLPToCreate.ParName;
          string units = FLPToCreate.Units;
          int decimals = FLPToCreate.Decimal;

          // Nodes are created by ReportSource itself because an XmlDocument only accepts children
          // that it created, so the returned Section can be appended into that document.
          result = ReportSource.CreateElement("Section");

          XmlNode tmpNode = null;
          XmlNode tmpNode2 = null;

          tmpNode = ReportSource.CreateElement("FacName");
          tmpNode.InnerText = facilityName;
          result.AppendChild(tmpNode);

          tmpNode = ReportSource.CreateElement("LocName");
          tmpNode.InnerText = locationName;
          result.AppendChild(tmpNode);

          tmpNode = ReportSource.CreateElement("ParName");
          tmpNode.InnerText = parameterName;
          result.AppendChild(tmpNode);

          // Header and the empty Formula, CalcType and Limit nodes are filled later by the setup
          // forms or by ConvertReport.
          result.AppendChild(ReportSource.CreateElement("Header"));

          tmpNode = ReportSource.CreateElement("EffluentCondition");
          {
            tmpNode.AppendChild(ReportSource.CreateElement("Formula"));
            tmpNode.AppendChild(ReportSource.CreateElement("CalcType"));
            tmpNode.AppendChild(ReportSource.CreateElement("Limit"));
            // Decimal and Units are pre-filled from the FLP's own settings, so a new section
            // reports values with the parameter's usual precision and units.
            tmpNode2 = ReportSource.CreateElement("Decimal");
            tmpNode2.InnerText = decimals.ToString();
            tmpNode.AppendChild(tmpNode2);
            tmpNode2 = ReportSource.CreateElement("Units");
            tmpNode2.InnerText = units;
            tmpNode.AppendChild(tmpNode2);
          }
          result.AppendChild(tmpNode);

          tmpNode = ReportSource.CreateElement("FreqType");
          {
            tmpNode.AppendChild(ReportSource.CreateElement("FreqSample"));
            tmpNode.AppendChild(ReportSource.CreateElement("FreqPermit"));
            tmpNode.AppendChild(ReportSource.CreateElement("TypeSample"));
            tmpNode.AppendChild(ReportSource.CreateElement("TypePermit"));
          }
          result.AppendChild(tmpNode);
        }
        catch
        {
          // Any exception here is swallowed, and the caller receives null instead of a partly
          // built section.
          return null;
        }
      }
      return result;
    }

    /// <summary>
    /// Run report and design report layout.
    /// </summary>
    public override void DesignReport(IntPtr WindowHandle)
    {
      // Opens the layout designer on the template in the "lst" folder next to the executable;
      // nothing happens when there is no report source.
      if (ReportSource != null)
      {
        // GetTemplate picks the file name, and the path resolves to <exe folder>\lst\<template>.
        string lstName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
        if (File.Exists(lstName))
        {
          try
          {
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;

            // Sample data covers the first of the current month through today, so the designer can
            // preview real variables.
            LLDataItemCollection llVariables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
            AddVariablesToLL(llVariables, this.LL);
            // Position -1 makes GetFields return only field definitions with placeholder values,
            // so no formulas are evaluated while designing.
            AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1), this.LL);

            // Starting the layout, this function will open layout window.
            ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + ReportDesc, LlProject.List, lstName);

            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
          }
          catch (Exception e)
          {
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
            // If the user cancels, the pending ListLabel job is aborted before the error is
            // handled.
            if (e is combit.ListLabel20.LL_User_Aborted_Exception) { ((ListLabel)LL).Core.LlPrintAbort(); }
            // User aborts, license violations and missing entry points are not shown to the user;
            // every other error is shown with the template path written using forward slashes.
            if (!(e is combit.ListLabel20.LL_User_Aborted_Exception || e is combit.ListLabel20.LL_LicenseViolation_Exception || e is EntryPointNotFoundException))
            {
              ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstName.Replace('\\', '/')), e);
            }
          }
          finally
          {
            // Runs whether or not the designer succeeded; it removes the side files that share the
            // template's name with these extensions.
            File.Delete(Path.ChangeExtension(lstName, ".~lst"));
            File.Delete(Path.ChangeExtension(lstName, ".lsp"));
            File.Delete(Path.ChangeExtension(lstName, ".lsv"));
            File.Delete(Path.ChangeExtension(lstName, ".ll"));
          }
        }
        else
        {
          // A missing template is written to the error log with a timestamp and also shown to the
          // user.
          ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstName));
          ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstName), "Cannot Print Report", null);
        }
      }
    }
    public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
    {
      // Builds the print map; with no report source the map is returned with only its name.
      ReportMap result = new ReportMap(ReportName);
      if (ReportSource != null)
      {
        // A default date means "now": ReportDate falls back to the first of the current month and
        // PrintDate to today, and any ReportDate given is moved to the first of its month.
        ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
        PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
        try
        {
          string lstName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

          result.SetLSTPath(lstName);
          result.AddVariables(GetVariables(ReportDate, PrintDate));
          // One field row per Section, in document order; GetFields uses the loop index as the
          // section position.
          int sections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
          // With no sections, one row is still added; GetFields then finds no section and fills
          // every field with empty text, so the page still prints.
          if (sections < 1) { sections = 1; }
          for (int i = 0; i < sections; i++) { result.AddFieldsRow(GetFields(ReportDate, i)); }
        }
        catch (Exception e)
        {
          // Errors are only logged, so the caller may receive a map whose variables or rows are
          // incomplete.
          ErrorHandler.WriteError(string.Format("Error in rptTexasEffluent::GetReportMap() - {0}", e.ToString()));
        }
      }
      return result;
    }
    public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
    {
      // Page-wide variables read from fixed node paths; every path must exist, since each
      // InnerText is read without a null check.
      LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);
      // The first eight characters of the YYYYMMDDHHMM text keep year, month and day and drop hour
      // and minute, matching the Date_YMD type.
      result.Add(new LLDataItem("ReportDate", ReportDate.ToYYYYMMDDHHMM().Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YMD));
      result.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YMD));
      result.Add(new LLDataItem("Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name").InnerText));
      result.Add(new LLDataItem("PermitNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
      result.Add(new LLDataItem("Address", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
      result.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
      result.Add(new LLDataItem("EID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/EID").InnerText));
      result.Add(new LLDataItem("SET", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SET").InnerText));
      result.Add(new LLDataItem("SYS", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SYS").InnerText));
      result.Add(new LLDataItem("NumPage", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText, combit.ListLabel20.LlFieldType.Numeric));
      result.Add(new LLDataItem("Operator", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Operator").InnerText));
      result.Add(new LLDataItem("Officer", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Officer").InnerText));
      result.Add(new LLDataItem("PhoneArea", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
      result.Add(new LLDataItem("Phone", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PhoneNumber").InnerText));
      result.Add(new LLDataItem("PhonePrefix", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PhonePrefix").InnerText));
      result.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
      int sections = ReportSource.SelectNodes(@"//CyvaRix/Data/Sections/Section").Count;
      // Reports at least one section, which matches the single blank row that GetReportMap adds
      // for an empty report.
      result.Add(new LLDataItem("Sections", sections == 0 ? "1" : sections.ToString(), combit.ListLabel20.LlFieldType.Numeric));

      return result;
    }
    public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
    {
      LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Fields);
      // Position -1 is definition-only mode, used by DesignReport; every field gets a placeholder
      // value named after it with a "t" prefix.
      if (Position == -1)
      {
        // This is for fields definition only, no actual data will be calculated
        result.Add(new LLDataItem("FacName", "tFacName"));
        result.Add(new LLDataItem("LocName", "tLocName"));
        result.Add(new LLDataItem("ParName", "tParName"));
        result.Add(new LLDataItem("Header", "tHeader"));
        result.Add(new LLDataItem("Limit", "tLimit"));
        result.Add(new LLDataItem("Result", "tResult"));
        result.Add(new LLDataItem("Units", "tUnits"));
        result.Add(new LLDataItem("Ex", "tEx"));
        result.Add(new LLDataItem("DataCount", "tDataCount"));
        result.Add(new LLDataItem("SampleFreq", "tSampleFreq"));
        result.Add(new LLDataItem("SampleType", "tSampleType"));
        result.Add(new LLDataItem("PermitFreq", "tPermitFreq"));
        result.Add(new LLDataItem("PermitType", "tPermitType"));
      }
      else
      {
        XmlNodeList sections = ReportSource.SelectNodes(@"//CyvaRix/Data/Sections/Section");
        // Position indexes the section list; when there are no sections, section stays null and
        // every section-based field below becomes empty text.
        XmlNode section = sections.Count == 0 ? null : sections[Position];
        // An empty lp text is substituted into every formula template built below.
        string lp = string.Empty;

        string facName = section == null ? string.Empty : section.SelectSingleNode("FacName").InnerText;
        string locName = section == null ? string.Empty : section.SelectSingleNode("LocName").InnerText;
        string parName = section == null ? string.Empty : section.SelectSingleNode("ParName").InnerText;
        result.Add(new LLDataItem("FacName", facName));
        result.Add(new LLDataItem("LocName", locName));
        result.Add(new LLDataItem("ParName", parName));

        // If the Decimal text is not a whole number, TryParse leaves decimals at 0.
        int decimals; int.TryParse(section == null ? "0" : section.SelectSingleNode("EffluentCondition/Decimal").InnerText, out decimals);
        result.Add(new LLDataItem("Header", section == null ? string.Empty : section.SelectSingleNode("Header").InnerText));
        TypedData dataEx = new TypedData(0d);
        string ex = null;
        bool UseLessThanValue;
        ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out UseLessThanValue);
        string strLimit = section == null ? string.Empty : section.SelectSingleNode("EffluentCondition/Limit").InnerText;
        result.Add(new LLDataItem("Limit", strLimit));
        // A numeric limit is rewritten through ToString into its normal number form; a non-numeric
        // limit becomes null and turns off the exceedance check below. For example, "30.0" becomes
        // "30".
        Double numLimit; bool isLimitNumber = Double.TryParse(strLimit, out numLimit);
        if (isLimitNumber) { strLimit = numLimit.ToString(); }
        else { strLimit = null; }
        string cType = string.Empty;
        if (section != null)
        {
          // CalcType values "1", "2" and "3" map to the tokens the formula templates expect; any
          // other value leaves the token empty.
          switch (section.SelectSingleNode("EffluentCondition/CalcType").InnerText)
          {
            case "1": cType = "##"; break;
            case "2": cType = "&&"; break;
            case "3": cType = "@@"; break;
          }
        }
        else
        {
          cType = string.Empty;
        }
        TypedData resultData = null;
        // The fecal flag is "1" only when dataParameter.IsFecal recognises the parameter name, and
        // it is passed into both the result and the exceedance formulas.
        string strFecal = "0";
        if (dataParameter.IsFecal(parName)) { strFecal = "1"; }
        string formulaText = section == null ? string.Empty : section.SelectSingleNode("EffluentCondition/Formula").InnerText;
        string formula = null;
        if (!string.IsNullOrEmpty(formulaText))
        {
          // "Count" is not one of the named formulas; it has its own m_count template, filled
          // through StringEx.Replace with the calc-type token and lp.
          if (formulaText.Equals("Count"))
          {
            formula = StringEx.Replace("m_count(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%)", ReportingFormula.ReportReplacableItems, new string[] { cType, lp });
          }
          else
          {
            // Every other formula name is expanded by ReportingFormula from the facility, calc
            // type, fecal flag and limit.
            formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, formulaText, facName, cType, lp, strFecal, "0", strLimit, string.Empty);
          }
        }
        else
        {
          formula = null;
        }
        // A result is evaluated only when facility, location and parameter are all set and a
        // formula exists; otherwise Result is empty text.
        if (!string.IsNullOrEmpty(facName)
         && !string.IsNullOrEmpty(locName)
         && !string.IsNullOrEmpty(parName))
        {
          if (!string.IsNullOrEmpty(formula))
          {
            // Evaluates the formula for the report month with ResultGenericMethod, then applies
            // the section's decimal places before the value is turned into text.
            resultData = dataFormula.GetValue(formula, new dataFormula.Context(facName, locName, parName, ReportDate, ResultGenericMethod), true, false);
            resultData.DecimalPlaces = decimals;
            // A blank result is shown as empty text rather than as TypedData's own text.
            if (resultData.IsBlank()) { result.Add(new LLDataItem("Result", string.Empty)); }
            else { result.Add(new LLDataItem("Result", resultData.ToString())); }
            // Find Ex
            if (isLimitNumber)
            {
              // Named formulas and "Count" get a separate violation formula whose value is added
              // to Ex. For any other formula text, Ex counts 1 when the numeric result is greater
              // than the limit.
              if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null || formulaText.Equals("Count"))
              {
                // The violation formula is built with the same calc type, lp, fecal flag and
                // limit; named formulas also receive the formatted result text.
                if (formulaText.Equals("Count")) { ex = StringEx.Replace("v_cnt(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,sum(%%FecalFlag%%,%%CalcType%%),0,%%PermitLimit%%)", ReportingFormula.ReportReplacableItems, new string[] { cType, lp, strFecal, "0", strLimit }); }
                else { ex = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation, formulaText, facName, cType, lp, strFecal, "0", strLimit, resultData.ToString()); }
                TypedData exceedResult = dataFormula.GetValue(ex, new dataFormula.Context(facName, locName, parName, ReportDate, CountGenericMethod), true, false);
                // A blank exceedance result is skipped, so Ex keeps its starting value of zero.
                if (exceedResult != TypedData.Blank) { dataEx += exceedResult; }
              }
              else if (resultData.IsNumber() && (resultData.Value > numLimit))
              {
                // The result is a plain number above the limit: one exceedance, so 31 against a
                // limit of 30 adds 1.
                dataEx += new TypedData(1d);
              }
            }
          }
          else { result.Add(new LLDataItem("Result", string.Empty)); }
        }
        else { result.Add(new LLDataItem("Result", string.Empty)); }
        // Units come from the section, not from the parameter, so values edited or converted into
        // the section are what get printed.
        result.Add(new LLDataItem("Units", section == null ? string.Empty : section.SelectSingleNode("EffluentCondition/Units").InnerText));
        // Ex holds the total exceedance count and is printed as empty text only when the
        // accumulated value is blank.
        result.Add(new LLDataItem("Ex", dataEx.IsBlank() ? string.Empty : dataEx.ToString()));
        resultData = null;
        // Counts the samples for the month: the hourly count is used when ishr reports hourly data
        // for the point, and the regular count is used otherwise.
        if (!string.IsNullOrEmpty(facName)
         && !string.IsNullOrEmpty(locName)
         && !string.IsNullOrEmpty(parName)) { resultData = dataFormula.GetValue("if(ishr(lp(~,~)),m_counth(lp(~,~),0),m_count(lp(~,~),0))", new dataFormula.Context(facName, locName, parName, ReportDate, CountGenericMethod), true, false); }
        // DataCount is "0" when facility, location or parameter is missing, because no count
        // formula runs.
        string sampleCount = (resultData == null) ? "0" : resultData.ToString();
        result.Add(new LLDataItem("DataCount", sampleCount));
        // A "~" in the frequency or type text is replaced by the sample count; for example,
        // "~/MONTH" with 12 samples prints as "12/MONTH". The permit texts below are printed as
        // entered.
        result.Add(new LLDataItem("SampleFreq", section == null ? string.Empty : section.SelectSingleNode("FreqType/FreqSample").InnerText.Replace("~", sampleCount)));
        result.Add(new LLDataItem("SampleType", section == null ? string.Empty : section.SelectSingleNode("FreqType/TypeSample").InnerText.Replace("~", sampleCount)));
        result.Add(new LLDataItem("PermitFreq", section == null ? string.Empty : section.SelectSingleNode("FreqType/FreqPermit").InnerText));
        result.Add(new LLDataItem("PermitType", section == null ? string.Empty : section.SelectSingleNode("FreqType/TypePermit").InnerText));
      }
      return result;
    }

    /// <summary>
    /// Convert general options from another release or state.
    /// </summary>
    /// <param name="FacName">Facility name by default.</param>
    /// <param name="OldReportSource">Old report data.</param>
    /// <returns>true if the convert was successful otherwise false.</returns>
    public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
    {
      // Always returns true; each old record is copied only when both the target node and the old
      // name exist, so missing values keep their defaults.
      bool result = true;
      XmlNode node = null, node2 = null;
      XmlNode childOfnode;

      // The GeneralProperties, GeneralInformation, Reporting and Comments blocks each map old
      // record names to the matching XML node, one field at a time.
      node = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
      if (node != null)
      {
        childOfnode = node.SelectSingleNode("LessThanType");
        // _LTType replaces the default less-than setting written by GetNewReportSource.
        if (childOfnode != null && OldReportSource.ContainsName("_LTType")) { childOfnode.InnerText = OldReportSource.GetRecByName("_LTType").Value; }
        childOfnode = node.SelectSingleNode("PageSizePercent");
        if (childOfnode != null && OldReportSource.ContainsName("tPercent")) { childOfnode.InnerText = OldReportSource.GetRecByName("tPercent").Value; }
        childOfnode = node.SelectSingleNode("PageXOffset");
        if (childOfnode != null && OldReportSource.ContainsName("tOffsetX")) { childOfnode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value; }
        childOfnode = node.SelectSingleNode("PageYOffset");
        if (childOfnode != null && OldReportSource.ContainsName("tOffsetY")) { childOfnode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value; }
      }

      node = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
      if (node != null)
      {
        childOfnode = node.SelectSingleNode("Name");
        if (childOfnode != null && OldReportSource.ContainsName("tName")) { childOfnode.InnerText = OldReportSource.GetRecByName("tName").Value; }
        childOfnode = node.SelectSingleNode("Address");
        if (childOfnode != null && OldReportSource.ContainsName("tAddress")) { childOfnode.InnerText = OldReportSource.GetRecByName("tAddress").Value; }
        childOfnode = node.SelectSingleNode("Facility");
        if (childOfnode != null && OldReportSource.ContainsName("tFacility")) { childOfnode.InnerText = OldReportSource.GetRecByName("tFacility").Value; }
        childOfnode = node.SelectSingleNode("PermitNumber");
        if (childOfnode != null && OldReportSource.ContainsName("tPermitNum")) { childOfnode.InnerText = OldReportSource.GetRecByName("tPermitNum").Value; }
        childOfnode = node.SelectSingleNode("DischargeNumber");
        if (childOfnode != null && OldReportSource.ContainsName("tDischargeNum")) { childOfnode.InnerText = OldReportSource.GetRecByName("tDischargeNum").Value; }
        childOfnode = node.SelectSingleNode("SYS");
        if (childOfnode != null && OldReportSource.ContainsName("tSYS")) { childOfnode.InnerText = OldReportSource.GetRecByName("tSYS").Value; }
        childOfnode = node.SelectSingleNode("SET");
        if (childOfnode != null && OldReportSource.ContainsName("tSET")) { childOfnode.InnerText = OldReportSource.GetRecByName("tSET").Value; }
        childOfnode = node.SelectSingleNode("EID");
        if (childOfnode != null && OldReportSource.ContainsName("tEID")) { childOfnode.InnerText = OldReportSource.GetRecByName("tEID").Value; }
        childOfnode = node.SelectSingleNode("PageNumber");
        if (childOfnode != null && OldReportSource.ContainsName("tNumPage")) { childOfnode.InnerText = OldReportSource.GetRecByName("tNumPage").Value; }
      }

      node = ReportSource.SelectSingleNode(@"CyvaRix/Data/Reporting");
      if (node != null)
      {
        childOfnode = node.SelectSingleNode("Operator");
        if (childOfnode != null && OldReportSource.ContainsName("tOperator")) { childOfnode.InnerText = OldReportSource.GetRecByName("tOperator").Value; }
        childOfnode = node.SelectSingleNode("Officer");
        if (childOfnode != null && OldReportSource.ContainsName("tOfficer")) { childOfnode.InnerText = OldReportSource.GetRecByName("tOfficer").Value; }
        childOfnode = node.SelectSingleNode("AreaCode");
        if (childOfnode != null && OldReportSource.ContainsName("tPhoneArea")) { childOfnode.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value; }
        childOfnode = node.SelectSingleNode("PhonePrefix");
        if (childOfnode != null && OldReportSource.ContainsName("tPhonePrefix")) { childOfnode.InnerText = OldReportSource.GetRecByName("tPhonePrefix").Value; }
        childOfnode = node.SelectSingleNode("PhoneNumber");
        if (childOfnode != null && OldReportSource.ContainsName("tPhone")) { childOfnode.InnerText = OldReportSource.GetRecByName("tPhone").Value; }
      }

      node = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");
      if (node != null)
      {
        FLP newFLP;
        string facilityName = FacName;
        // Builds eleven sections in old-record order, reading the _R1 to _R11 and tR1 to tR11
        // records. Each one is appended even when its FLP is empty.
        for (int section = 1; section <= 11; section++)
        {
          string parameterName = "";
          string locationName = "";
          string formatName = string.Format("_R{0}.Location", section);
          if (OldReportSource.ContainsName(formatName)) { locationName = OldReportSource.GetRecByName(formatName).Value; }
          formatName = string.Format("_R{0}.Parameter", section);
          if (OldReportSource.ContainsName(formatName)) { parameterName = OldReportSource.GetRecByName(formatName).Value; }
          newFLP = new FLP();
          // ListType decides how much of the F:L:P must be present: facility only, facility and
          // location, or all three. Otherwise an empty FLP is used.
          switch (ListType)
          {
            case ReportListType.Facility:
              if (!string.IsNullOrEmpty(facilityName)) { newFLP = new FLP(facilityName, "", ""); }
              break;
            case ReportListType.Location:
              if (!string.IsNullOrEmpty(facilityName)
               && !string.IsNullOrEmpty(locationName)) { newFLP = new FLP(facilityName, locationName, ""); }
              break;
            default:
              if (!string.IsNullOrEmpty(facilityName)
               && !string.IsNullOrEmpty(locationName)
               && !string.IsNullOrEmpty(parameterName)) { newFLP = new FLP(facilityName, locationName, parameterName); }
              break;
          }
          // The header and the effluent and frequency values of old section n are then copied into
          // the new section's child nodes.
          XmlNode newSection = CreateNewFLPNode(newFLP);
          XmlNode childNode = newSection.SelectSingleNode("Header");
          formatName = string.Format("tR{0}.Header", section);
          if (childNode != null && OldReportSource.ContainsName(formatName)) { childNode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
          childNode = newSection.SelectSingleNode("EffluentCondition");
          formatName = string.Format("_R{0}.FormulaIndex", section);
          // The old formula index picks the formula name; index 0, or an index that is not a
          // number, skips the named-formula lookup.
          int selectedIndex = 0;
          if (OldReportSource.ContainsName(formatName) && int.TryParse(OldReportSource.GetRecByName(formatName).Value, out selectedIndex))
          {
            childOfnode = childNode.SelectSingleNode("Formula");
            if (childOfnode != null && selectedIndex > 0)
            {
              // In the old numbering 23 meant Count and numbering began at 1. Index 5 becomes
              // ReportFormulaNames[4], and index 24 becomes ReportFormulaNames[22], because
              // entries after Count are shifted by one.
              if (selectedIndex == 23) { childOfnode.InnerText = "Count"; }
              else if (selectedIndex > 23) { childOfnode.InnerText = ReportingFormula.ReportFormulaNames[selectedIndex - 2]; }
              else { childOfnode.InnerText = ReportingFormula.ReportFormulaNames[selectedIndex - 1]; }
            }
            else
            {
              // With index 0, the old result text tR{n}.Result is copied into Formula as written.
              formatName = string.Format("tR{0}.Result", section);
              if (OldReportSource.ContainsName(formatName)) { childOfnode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
            }
          }
          childOfnode = childNode.SelectSingleNode("CalcType");
          formatName = string.Format("_R{0}.CalcType", section);
          if (childOfnode != null && OldReportSource.ContainsName(formatName)) { childOfnode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
          childOfnode = childNode.SelectSingleNode("Limit");
          formatName = string.Format("tR{0}.Limit", section);
          if (childOfnode != null && OldReportSource.ContainsName(formatName)) { childOfnode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
          childOfnode = childNode.SelectSingleNode("Decimal");
          // The old display format is reduced to its digits to give the decimal count, and an
          // empty format gives "0".
          formatName = string.Format("_R{0}.Format", section);
          if (childOfnode != null && OldReportSource.ContainsName(formatName))
          {
            string formatNumbers = OldReportSource.GetRecByName(formatName).Value;
            if (!string.IsNullOrEmpty(formatNumbers)) { childOfnode.InnerText = formatNumbers.RemoveAllExcept("0123456789".ToCharArray()); }
            else { childOfnode.InnerText = "0"; }
          }
          childOfnode = childNode.SelectSingleNode("Units");
          formatName = string.Format("tR{0}.Units", section);
          if (childOfnode != null && OldReportSource.ContainsName(formatName)) { childOfnode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
          childNode = newSection.SelectSingleNode("FreqType");
          childOfnode = childNode.SelectSingleNode("FreqSample");
          formatName = string.Format("tR{0}.SampleFreq", section);
          if (childOfnode != null && OldReportSource.ContainsName(formatName)) { childOfnode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
          childOfnode = childNode.SelectSingleNode("TypeSample");
          formatName = string.Format("tR{0}.SampleType", section);
          if (childOfnode != null && OldReportSource.ContainsName(formatName)) { childOfnode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
          childOfnode = childNode.SelectSingleNode("FreqPermit");
          formatName = string.Format("tR{0}.PermitFreq", section);
          if (childOfnode != null && OldReportSource.ContainsName(formatName)) { childOfnode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
          childOfnode = childNode.SelectSingleNode("TypePermit");
          formatName = string.Format("tR{0}.PermitType", section);
          if (childOfnode != null && OldReportSource.ContainsName(formatName)) { childOfnode.InnerText = OldReportSource.GetRecByName(formatName).Value; }
          // Appends the section after all of its fields are set, so the sections keep the order 1
          // to 11.
          node.AppendChild(newSection);
        }
      }

      node = ReportSource.SelectSingleNode(@"CyvaRix/Data/Comments");
      if (node != null)
      {
        childOfnode = node.SelectSingleNode("Comment");
        if (childOfnode != null && OldReportSource.ContainsName("tRemark")) { childOfnode.InnerText = OldReportSource.GetRecByName("tRemark").Value; }
      }

      // The result flag is never set to false.
      return result;
    }
    public override List<Form> GetVerifyForms(ReportMap Map)
    {
      // Returns the exceptions check and the comments check, both built from the same map;
      // VerifyFormsCount must stay equal to this count.
      return new List<Form> { new frmVerifyExceptions(Map), new frmVerifyComments(Map) };
    }
  }
}
