/*
 * Defines a monthly report that lists one daily value per configured channel for each day of a
 * month, built on List & Label and driven by an XML report source. GetNewReportSource builds a
 * blank source, and ConvertReport or the setup dialogs fill it with general information and
 * Section entries (facility, location, parameter). GetReportMap calls GenerateData to load one
 * TypedDataArray per section into tda, then adds header variables and one fields row per day.
 * GetExportData reads the same tda arrays and the map's variables to write an XML export, so
 * GenerateData must run for the same source before that call or before GetFields with a real day.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CyvaRix
{
  public class rptMichigan_DailyDMR : baseReport
  {
    #region BaseReportOverrides

    /// <summary>
    /// One TypedDataArray per Section, indexed by section position minus one. It starts with a
    /// single null slot and is replaced by GenerateData, which GetFields (for a real day) and
    /// GetExportData both depend on.
    /// </summary>
    private TypedDataArray[] tda = new TypedDataArray[1];

    public rptMichigan_DailyDMR()
    {
    }

    public rptMichigan_DailyDMR(bool InitListLabel) : base(InitListLabel)
    {
    }

    /// <summary>
    /// The three setup pages. Their type names are the same strings used as keys in
    /// GetNavigationRegions and as cases in GetToolTip.
    /// </summary>
    public override List<object> GetSetupDialogs()
    {
      return new List<object>() { new frmGeneralProperties(), new frmGeneralInformation(), new frmRowSetup() };
    }

    public override string ReportState
    {
      get { return "MI"; }
    }

    public override string ReportDesc
    {
      get { return "Michigan Daily DMR"; }
    }

    public override string ReportGroup
    {
      get { return ""; }
    }

    public override string ReportEditor
    {
      get { return "rptMichigan_DailyDMR.dll"; }
    }

    public override object ReportType
    {
      get { return ReportTypeWastewater.Michigan_Daily_DMR; }
    }

    public override int ReleaseNum
    {
      get { return 2500; }
    }

    public override bool IsCustom
    {
      get { return false; }
    }

    public override bool IsListStyle
    {
      get { return true; }
    }

    public override System.Drawing.Size NavImageSize
    {
      get { return new System.Drawing.Size(400, 300); }
    }

    public override byte[] GuidanceResource
    {
      get { return Properties.Resources.Guidance; }
    }

    public override Image NavImageResource
    {
      get { return Properties.Resources.NavImage; }
    }

    public override string[] ExportFileNames
    {
      // Only the first entry is used, passed to BuildFileName in GetExportData together with the
      // first ExportIncludeNames entry; that method decides how the percent tokens expand.
      get { return new string[] { "%i.xml" }; }
    }

    public override string[] ExportIncludeNames
    {
      get { return new string[] { "DMR_PartB_%Y_%#m.xml" }; }
    }

    public override bool Export_MatchXMLDate
    {
      get { return true; }
    }

    public override Dictionary<string, Rectangle[]> GetNavigationRegions()
    {
      // Every region is shifted down by this offset; for example, the first General Information
      // rectangle spans y from 59 to 90.
      int extra = 50;
      Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
      regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(15, 9 + extra), new Point(355, 40 + extra)),
                                                             RectangleFromPoints(new Point(17, 265 + extra), new Point(381, 282 + extra)) });
      regions.Add("frmRowSetup", new Rectangle[] { RectangleFromPoints(new Point(83, 43 + extra), new Point(381, 265 + extra)) });
      // The General Properties region covers x 1 to 399 and y 51 to 349, the whole image width, so
      // it overlaps both other pages' regions.
      regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + extra), new Point(399, 299 + extra)) });
      return regions;
    }

    /// <summary>
    /// Any page name not listed below is returned unchanged as its own tooltip.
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
        case "frmRowSetup":
          toolTip = "F:L:P Definition";
          break;
      }
      return toolTip;
    }

    /// <summary>
    /// Builds an empty source with a Properties block and a Data block. The Data block holds
    /// GeneralProperties defaults, empty GeneralInformation fields and an empty Sections list.
    /// These element names are the XPath targets later read by GetVariables, GenerateData,
    /// GetFields and ConvertReport, so renaming one here breaks those lookups.
    /// </summary>
    public override XmlDocument GetNewReportSource()
    {
      XmlDocument doc = new XmlDocument();

      //<CyvaRix>
      XmlNode parent = doc.CreateElement("CyvaRix");

      //<Properties>
      XmlNode child2 = doc.CreateElement("Properties");

      //<ReportType>Michigan Daily DMR</ReportType>
      XmlNode child3 = doc.CreateElement("ReportType");
      child3.InnerText = this.ReportDesc;
      child2.AppendChild(child3);

      //<ReleaseNumber>2500</ReleaseNumber>
      child3 = doc.CreateElement("ReleaseNumber");
      // Written from ReleaseNum, so the stored number follows that property's value.
      child3.InnerText = this.ReleaseNum.ToString();
      child2.AppendChild(child3);

      //<Editor>rptMichigan_DailyDMR.dll</Editor>
      child3 = doc.CreateElement("Editor");
      child3.InnerText = this.ReportEditor;
      child2.AppendChild(child3);

      //<Template>rptMichigan_DailyDMR.lst</Template>
      child3 = doc.CreateElement("Template");
      child3.InnerText = "rptMichigan_DailyDMR.lst";
      child2.AppendChild(child3);

      parent.AppendChild(child2);

      //<Data>
      child2 = doc.CreateElement("Data");

      //<GeneralProperties>
      XmlNode child3a = doc.CreateElement("GeneralProperties");

      XmlNode child4 = doc.CreateElement("LessThanType");
      // This text is later handed to ReportHelpers.GetGenericMethod by GenerateData, and
      // ConvertReport may overwrite it from the old _LTType record.
      child4.InnerText = "0x0FFF0F3F";
      child3a.AppendChild(child4);
      child4 = doc.CreateElement("PageSizePercent");
      child4.InnerText = "100";
      child3a.AppendChild(child4);
      child4 = doc.CreateElement("PageXOffset");
      child4.InnerText = "0";
      child3a.AppendChild(child4);
      child4 = doc.CreateElement("PageYOffset");
      child4.InnerText = "0";
      child3a.AppendChild(child4);

      child2.AppendChild(child3a);

      //<GeneralInformation>
      child3 = doc.CreateElement("GeneralInformation");
      // Every one of these elements must exist, because GetVariables reads InnerText from each
      // SelectSingleNode result without a null check.
      child3.AppendChild(doc.CreateElement("MonitoringPoint"));
      child3.AppendChild(doc.CreateElement("Phone"));
      child3.AppendChild(doc.CreateElement("Signature"));
      child3.AppendChild(doc.CreateElement("Permittee"));
      child3.AppendChild(doc.CreateElement("Address"));
      child3.AppendChild(doc.CreateElement("Facility"));
      child3.AppendChild(doc.CreateElement("Location"));
      child3.AppendChild(doc.CreateElement("PermitNumber"));
      child3.AppendChild(doc.CreateElement("District"));
      child3.AppendChild(doc.CreateElement("County"));
      child3.AppendChild(doc.CreateElement("Title"));
      child2.AppendChild(child3);

      //<Sections />
      child2.AppendChild(doc.CreateElement("Sections"));

      parent.AppendChild(child2);
      doc.AppendChild(parent);

      return doc;
    }
    /// <summary>
    /// Builds a Section element for one facility/location/parameter, with ParameterName defaulting
    /// to ParName and ParameterCode and StageCode left empty. The element is created in
    /// ReportSource but not attached; the caller appends it to Sections. It returns null when
    /// ReportSource or the FLP is null, or when any step throws.
    /// </summary>
    public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
    {
      XmlNode newFLP = null;

      if (this.ReportSource != null && FLPToCreate != null)
      {
        try
        {
          string facName = FLPToCreate.FacName;
          string locName = FLPToCreate.LocName;
          string paramName = FLPToCreate.ParName;
          string units = FLPToCreate.Units;
          int dec = FLPToCreate.Decimal;

          newFLP = ReportSource.CreateElement("Section");

          XmlNode child = null;
          child = ReportSource.CreateElement("FacName");
          child.InnerText = facName;
          newFLP.AppendChild(child);

          child = ReportSource.CreateElement("LocName");
          child.InnerText = locName;
          newFLP.AppendChild(child);

          child = ReportSource.CreateElement("ParName");
          child.InnerText = paramName;
          newFLP.AppendChild(child);

          child = ReportSource.CreateElement("ParameterCode");
          newFLP.AppendChild(child);

          child = ReportSource.CreateElement("Units");
          child.InnerText = units;
          newFLP.AppendChild(child);

          child = ReportSource.CreateElement("Decimal");
          child.InnerText = dec.ToString();
          newFLP.AppendChild(child);

          child = ReportSource.CreateElement("ParameterName");
          child.InnerText = paramName;
          newFLP.AppendChild(child);

          // StageCode starts empty and is filled later by the row setup or by ConvertReport from
          // the tSCode records.
          newFLP.AppendChild(ReportSource.CreateElement("StageCode"));
          newFLP.AppendChild(child);
        }
        catch
        {
          return null;
        }
      }

      return newFLP;
    }

    /// <summary>
    /// Produces a single-entry dictionary mapping the built file name to the export XML text.
    /// Header values come from map.Variables, so the map must come from GetReportMap with the
    /// variable names GetVariables creates. Daily values come from tda, so GenerateData must
    /// already have run for at least as many sections as ReportSource now holds.
    /// </summary>
    public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
    {
      string FileName = BuildFileName(ExportFileNames[0], ReportDate, ExportIncludeNames[0]);
      // MinValue is treated as "not given" and replaced with the current time.
      if (PrintDate == DateTime.MinValue)
      {
        PrintDate = DateTime.Now;
      }

      Dictionary<string, string> returnData = new Dictionary<string, string>();

      LLDataItemCollection vars = map.Variables;
      XmlDocument doc = new XmlDocument();

      XmlNode root = doc.CreateElement("report");
      XmlNode childNode, childNode2, childNode3;

      XmlAttribute dateAttribute = doc.CreateAttribute("datetime");
      // The root's datetime attribute uses the current time, while the PrintDate element below
      // uses the PrintDate argument.
      dateAttribute.InnerText = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now);
      XmlAttribute idAttribute = doc.CreateAttribute("id");
      idAttribute.InnerText = "rptMichigan_DailyDMR";
      root.Attributes.Append(dateAttribute);
      root.Attributes.Append(idAttribute);

      childNode = doc.CreateElement("EndDate");
      // Builds the last day of the report month; for a 30-day month this is day 30 of ReportDate's
      // month and year.
      childNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(ReportDate.Year, ReportDate.Month, ReportDate.LengthOfMonth()));
      root.AppendChild(childNode);

      childNode = doc.CreateElement("PrintDate");
      childNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(PrintDate);
      root.AppendChild(childNode);

      childNode = doc.CreateElement("ReportDate");
      childNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(ReportDate);
      root.AppendChild(childNode);

      childNode = doc.CreateElement("MonitorPt");
      // Variable keys must match those added by GetVariables; some output element names differ
      // from their keys, such as MailAddr from MailAddress and FacAddr from FacilityAddress.
      childNode.InnerText = vars["MonitoringPoint"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("Phone");
      childNode.InnerText = vars["Phone"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("Signature");
      childNode.InnerText = vars["Signature"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("Permittee");
      childNode.InnerText = vars["Permittee"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("MailAddr");
      childNode.InnerText = vars["MailAddress"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("Facility");
      childNode.InnerText = vars["Facility"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("FacAddr");
      childNode.InnerText = vars["FacilityAddress"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("PermitNum");
      childNode.InnerText = vars["PermitNumber"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("District");
      childNode.InnerText = vars["District"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("County");
      childNode.InnerText = vars["County"].Value;
      root.AppendChild(childNode);
      childNode = doc.CreateElement("Title");
      childNode.InnerText = vars["Title"].Value;
      root.AppendChild(childNode);

      // how many channels in the report?
      int chanCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;

      for (int col = 1; col <= chanCount; col++)
      {
        // Channel tags are C followed by the column zero-padded to two digits: column 7 gives C07
        // and column 12 gives C12. These match the variable prefixes GetVariables creates.
        string cName = string.Format("C{0:D2}", col);

        childNode = doc.CreateElement(cName);

        childNode2 = doc.CreateElement("MonPt");
        childNode2.InnerText = vars[string.Format("C{0:D2}.MonitoringPoint", col)].Value;
        childNode.AppendChild(childNode2);

        childNode2 = doc.CreateElement("PName");
        childNode2.InnerText = vars[string.Format("C{0:D2}.ParameterName", col)].Value;
        childNode.AppendChild(childNode2);

        childNode2 = doc.CreateElement("PCode");
        childNode2.InnerText = vars[string.Format("C{0:D2}.ParameterCode", col)].Value;
        childNode.AppendChild(childNode2);

        childNode2 = doc.CreateElement("SCode");
        childNode2.InnerText = vars[string.Format("C{0:D2}.StageCode", col)].Value;
        childNode.AppendChild(childNode2);

        childNode2 = doc.CreateElement("Units");
        childNode2.InnerText = vars[string.Format("C{0:D2}.Units", col)].Value;
        childNode.AppendChild(childNode2);

        childNode2 = doc.CreateElement("Daily");

        // how many days in the report?
        for (int theDay = 1; theDay <= ReportDate.LengthOfMonth(); theDay++)
        {
          // Takes the first entry in this channel's array whose source day-of-month equals theDay.
          // Only the day number is compared, and the result is null when no entry has that day.
          TypedData day = (from x in this.tda[col - 1]
                           where x.Source.DateTime.Day == theDay
                           select x).FirstOrDefault();

          childNode3 = doc.CreateElement("row");
          idAttribute = doc.CreateAttribute("id");
          // Row ids are the zero-based day index in four digits: day 1 gives 0000 and day 31 gives
          // 0030.
          idAttribute.InnerText = string.Format("{0:D4}", (theDay - 1));
          childNode3.Attributes.Append(idAttribute);

          if (day != null)
          {
            int dec;
            // Decimal places are read from this section's Decimal element on every day; an empty
            // or non-numeric value gives 0.
            if (!int.TryParse(this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/Decimal", col)), out dec))
            {
              dec = 0;
            }
            // Setting DecimalPlaces before ToString makes the exported text use this section's
            // precision.
            day.DecimalPlaces = dec;

            // Blank entries and days with no entry both export as an empty row.
            childNode3.InnerText = day.IsBlank() ? string.Empty : day.ToString();
          }
          else
          {
            childNode3.InnerText = "";
          }
          childNode2.AppendChild(childNode3);
        }

        childNode.AppendChild(childNode2);

        root.AppendChild(childNode);
      }

      doc.AppendChild(root);
      returnData.Add(FileName, doc.InnerXml);
      return returnData;
    }

    /// <summary>
    /// Opens the List &amp; Label designer on the template in the lst folder beside the executable.
    /// Variables span the first of the current month to today. Fields use the int.MinValue
    /// placeholder row, so designing needs neither GenerateData nor tda. The finally block deletes
    /// the .~lst, .lsp, .lsv and .ll files next to the template whether or not the designer
    /// succeeded.
    /// </summary>
    public override void DesignReport(IntPtr WindowHandle)
    {
      if (this.ReportSource != null)
      {
        string TemplateFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
        if (File.Exists(TemplateFilePath))
        {
          try
          {
            // use wait cursor so that users know what is happening during possibly long operations
            Application.UseWaitCursor = true;
            // The wait cursor is reset in both the success path and the catch block, so every exit
            // leaves the default cursor.
            Cursor.Current = Cursors.WaitCursor;

            //variables go in data space 0
            LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
            AddVariablesToLL(vars, this.LL);

            //fields go in data space 1
            LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), int.MinValue);
            AddFieldsToLL(fields, this.LL);

            //show designer dialog
            ((ListLabel)this.LL).Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {this.ReportDesc}", LlProject.List, TemplateFilePath);
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
          }
          catch (Exception ex)
          {
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
            // When the user aborts, the print job is also aborted on the List & Label core.
            if (ex is LL_User_Aborted_Exception)
            {
              ((ListLabel)this.LL).Core.LlPrintAbort();
            }
            // Only exceptions other than user abort, license violation or a missing entry point
            // reach the error dialog; those three end quietly after the cursor reset.
            if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
            {
              // Backslashes in the path are turned into forward slashes before it goes into the
              // message.
              ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, TemplateFilePath.Replace('\\', '/')), ex);
            }
          }
          finally
          {
            File.Delete(Path.ChangeExtension(TemplateFilePath, ".~lst"));
            File.Delete(Path.ChangeExtension(TemplateFilePath, ".lsp"));
            File.Delete(Path.ChangeExtension(TemplateFilePath, ".lsv"));
            File.Delete(Path.ChangeExtension(TemplateFilePath, ".ll"));
          }
        }
        else
        {
          // A missing template is both written to the error log with a timestamp and shown to the
          // user, and no designer is opened.
          ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, TemplateFilePath));
          ErrorHandler.Show(string.Format("Cannot find the template file: {0}", TemplateFilePath), "Cannot Print Report", null);
        }
      }
    }

    /// <summary>
    /// Returns an empty map when there is no report source. Otherwise ReportDate is moved to the
    /// first of its month (or the current month if unset), and PrintDate defaults to today.
    /// GenerateData runs first so GetFields can read tda. Any exception is only logged, so the
    /// caller may receive a map filled up to the point of failure.
    /// </summary>
    public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
    {
      ReportMap map = new ReportMap(this.ReportName);
      if (this.ReportSource != null)
      {
        //first day of the month in either proper arg or today
        ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
        PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;
        try
        {
          GenerateData(ReportDate);

          // Same template location as DesignReport: a lst folder next to the executable, joined
          // with GetTemplate's file name.
          string TemplateFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
          map.SetLSTPath(TemplateFilePath);

          LLDataItemCollection vars = GetVariables(ReportDate, PrintDate);
          map.AddVariables(vars);

          // One fields row per day of the report month: a 30-day month gives rows for positions 1
          // to 30, each holding that day's value per channel.
          for (int i = 1; i <= ReportDate.LengthOfMonth(); i++)
          {
            map.AddFieldsRow(GetFields(ReportDate, i));
          }
          map.FillToFooter = true;
        }
        catch (Exception error)
        {
          ErrorHandler.WriteError(string.Format("Error in rptMichigan_DailyDMR::GetReportMap() - {0}", error.ToString()));
        }
      }
      return map;
    }

    #region Private methods

    /// <summary>
    /// Rebuilds tda with one daily-range array per Section, in Section order. A Section missing
    /// FacName, LocName or ParName throws on InnerText; when called from GetReportMap, that error
    /// is caught and logged there.
    /// </summary>
    private void GenerateData(DateTime ReportDate)
    {
      // how many channels in the report?
      int chanCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
      //one typed data array per column
      tda = new TypedDataArray[chanCount];
      // XPath positions are 1-based while tda is 0-based, hence col - 1 below.
      for (int col = 1; col <= chanCount; col++)
      {
        string FacName = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + col.ToString() + "]/FacName").InnerText;
        string LocName = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + col.ToString() + "]/LocName").InnerText;
        string ParName = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + col.ToString() + "]/ParName").InnerText;

        // The LessThanType setting is global, so every section gets the same generic method; it is
        // re-read on each pass.
        TypedData.GenericMethod Method = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

        // The context starts at ReportDate, the first of the month, and PriorTo is then set to the
        // day after the month's last day. For a 30-day month that is the first day of the
        // following month.
        dataFormula.Context Ctx = new dataFormula.Context(FacName, LocName, ParName, ReportDate, Method);
        //go through the end of the report month plus one day
        Ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

        tda[col - 1] = new TypedDataArray(dataData.Range.Daily, Ctx, false, false);
      }
    }

    #endregion

    #region List Specific BaseReport Overrides

    /// <summary>
    /// Builds the header variables from GeneralInformation, two date-only values, and CurrentPage
    /// fixed at 1. It then adds exactly 70 channel slots of five variables each, so the template
    /// can refer to C01 through C70 whatever the section count. Slots past the section count hold
    /// empty strings, and Sections gives the real count as a number.
    /// </summary>
    public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
    {
      LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

      // Keeps the first eight characters of the YYYYMMDDHHMM string, the year-month-day part, to
      // match the Date_YMD type.
      vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_YMD));
      vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YMD));

      string monitorPt = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/MonitoringPoint").InnerText;
      vars.Add(new LLDataItem("MonitoringPoint", monitorPt));
      vars.Add(new LLDataItem("Phone", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Phone").InnerText));
      vars.Add(new LLDataItem("Signature", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Signature").InnerText));
      vars.Add(new LLDataItem("Permittee", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Permittee").InnerText));
      vars.Add(new LLDataItem("MailAddress", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
      vars.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
      vars.Add(new LLDataItem("FacilityAddress", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
      vars.Add(new LLDataItem("PermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
      vars.Add(new LLDataItem("District", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/District").InnerText));
      vars.Add(new LLDataItem("County", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
      vars.Add(new LLDataItem("Title", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Title").InnerText));

      vars.Add(new LLDataItem("CurrentPage", "1"));

      // how many channels in the report?
      int numChannels = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
      const int maxChannels = 70;

      for (int i = 1; i <= maxChannels; i++)
      {
        if (i <= numChannels)
        {
          // Every channel shares the single report-wide monitoring point instead of a per-section
          // value.
          vars.Add(new LLDataItem(string.Format("C{0:D2}.MonitoringPoint", i), monitorPt));

          // Per-channel text comes from the matching Section by position; for i = 3 the path is
          // Section[3].
          vars.Add(new LLDataItem(string.Format("C{0:D2}.ParameterCode", i), this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/ParameterCode", i))));
          vars.Add(new LLDataItem(string.Format("C{0:D2}.ParameterName", i), this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/ParameterName", i))));
          vars.Add(new LLDataItem(string.Format("C{0:D2}.StageCode", i), this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/StageCode", i))));
          vars.Add(new LLDataItem(string.Format("C{0:D2}.Units", i), this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/Units", i))));
        }
        else
        {
          vars.Add(new LLDataItem(string.Format("C{0:D2}.MonitoringPoint", i), String.Empty));
          vars.Add(new LLDataItem(string.Format("C{0:D2}.ParameterCode", i), String.Empty));
          vars.Add(new LLDataItem(string.Format("C{0:D2}.ParameterName", i), String.Empty));
          vars.Add(new LLDataItem(string.Format("C{0:D2}.StageCode", i), String.Empty));
          vars.Add(new LLDataItem(string.Format("C{0:D2}.Units", i), String.Empty));
        }
      }
      vars.Add(new LLDataItem("Sections", string.Format("{0}", numChannels), LlFieldType.Numeric));

      return vars;
    }

    /// <summary>
    /// Returns one row of 70 Daily fields. Position int.MinValue means a design-time placeholder:
    /// every channel gets "0" and tda is not touched. Any other Position is a day of the month,
    /// looked up in tda, which GenerateData must have filled. Channels past the section count get
    /// an empty string.
    /// </summary>
    public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
    {
      LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

      // how many channels in the report?
      int numChannels = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
      const int maxChannels = 70;

      if (Position == int.MinValue)
      {
        for (int i = 1; i <= maxChannels; i++)
        {
          fields.Add(new LLDataItem(string.Format("C{0:D2}.Daily", i), "0"));
        }
      }
      else
      {
        for (int i = 1; i <= maxChannels; i++)
        {
          if (i > numChannels)
          {
            fields.Add(new LLDataItem(string.Format("C{0:D2}.Daily", i), ""));
          }
          else
          {
            int dec;
            // Same decimal rule as the export: an unparsable or missing Decimal falls back to 0
            // places.
            if (!int.TryParse(this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/Section[{0}]/Decimal", i)), out dec))
            {
              dec = 0;
            }

            // Matches by day-of-month only, as in GetExportData; null when the channel has no
            // entry for that day.
            TypedData day = (from x in tda[i - 1]
                             where x.Source.DateTime.Day == Position
                             select x).FirstOrDefault();
            if (day != null)
            {
              day.DecimalPlaces = dec;

              // Blank values become empty strings so the template shows nothing for that day and
              // channel.
              fields.Add(new LLDataItem(string.Format("C{0:D2}.Daily", i), day.IsBlank() ? "" : day.ToString()));
            }
            else
            {
              fields.Add(new LLDataItem(string.Format("C{0:D2}.Daily", i), ""));
            }
          }
        }
      }

      return fields;
    }
    #endregion

    #endregion

    /// <summary>
    /// Copies settings from an older record collection into the current ReportSource, which should
    /// already have the GetNewReportSource layout. Each value is copied only when both the target
    /// node and the named old record exist, so absent records leave the defaults in place. Sections
    /// are appended as new Section nodes in old-record order, and the method returns true in every
    /// path that completes.
    /// </summary>
    public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
    {
      bool success = true;

      // General properties
      XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
      if (node != null)
      {
        XmlNode child = node.SelectSingleNode("LessThanType");
        if (child != null && OldReportSource.ContainsName("_LTType"))
        {
          child.InnerText = OldReportSource.GetRecByName("_LTType").Value;
        }
        child = node.SelectSingleNode("PageSizePercent");
        if (child != null && OldReportSource.ContainsName("tPercent"))
        {
          child.InnerText = OldReportSource.GetRecByName("tPercent").Value;
        }
        child = node.SelectSingleNode("PageXOffset");
        if (child != null && OldReportSource.ContainsName("tOffsetX"))
        {
          child.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
        }
        child = node.SelectSingleNode("PageYOffset");
        if (child != null && OldReportSource.ContainsName("tOffsetY"))
        {
          child.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
        }
      }

      node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
      if (node != null)
      {
        XmlNode child = node.SelectSingleNode("MonitoringPoint");
        if (child != null && OldReportSource.ContainsName("tMonitorPt"))
        {
          child.InnerText = OldReportSource.GetRecByName("tMonitorPt").Value;
        }
        child = node.SelectSingleNode("Phone");
        if (child != null && OldReportSource.ContainsName("tPhone"))
        {
          child.InnerText = OldReportSource.GetRecByName("tPhone").Value;
        }
        child = node.SelectSingleNode("Signature");
        if (child != null && OldReportSource.ContainsName("tSignature"))
        {
          child.InnerText = OldReportSource.GetRecByName("tSignature").Value;
        }
        child = node.SelectSingleNode("Permittee");
        if (child != null && OldReportSource.ContainsName("tPermittee"))
        {
          child.InnerText = OldReportSource.GetRecByName("tPermittee").Value;
        }
        child = node.SelectSingleNode("Address");
        if (child != null && OldReportSource.ContainsName("tMailAddr"))
        {
          child.InnerText = OldReportSource.GetRecByName("tMailAddr").Value;
        }
        child = node.SelectSingleNode("Facility");
        if (child != null && OldReportSource.ContainsName("tFacility"))
        {
          child.InnerText = OldReportSource.GetRecByName("tFacility").Value;
        }
        child = node.SelectSingleNode("Location");
        if (child != null && OldReportSource.ContainsName("tFacAddr"))
        {
          child.InnerText = OldReportSource.GetRecByName("tFacAddr").Value;
        }
        child = node.SelectSingleNode("PermitNumber");
        if (child != null && OldReportSource.ContainsName("tPermitNum"))
        {
          child.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
        }
        child = node.SelectSingleNode("District");
        if (child != null && OldReportSource.ContainsName("tDistrict"))
        {
          child.InnerText = OldReportSource.GetRecByName("tDistrict").Value;
        }
        child = node.SelectSingleNode("County");
        if (child != null && OldReportSource.ContainsName("tCounty"))
        {
          child.InnerText = OldReportSource.GetRecByName("tCounty").Value;
        }
        child = node.SelectSingleNode("Title");
        if (child != null && OldReportSource.ContainsName("tTitle"))
        {
          child.InnerText = OldReportSource.GetRecByName("tTitle").Value;
        }
      }

      node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
      if (node != null)
      {
        string FacilityName = FacName;
        int sections;
        // When tSections does not parse as an integer, sections stays 0 and no Section nodes are
        // added.
        int.TryParse(OldReportSource.GetRecByName("tSections").Value, out sections);
        for (int sec = 1; sec <= sections; sec++)
        {
          string locat = "";
          string param = "";

          string recName;
          // Old per-section record names use a three-digit suffix: section 5 reads _Locat.005 and
          // _Param.005.
          recName = string.Format("_Locat.{0:D3}", sec);
          if (OldReportSource.ContainsName(recName))
          {
            locat = OldReportSource.GetRecByName(recName).Value;
          }
          recName = string.Format("_Param.{0:D3}", sec);
          if (OldReportSource.ContainsName(recName))
          {
            param = OldReportSource.GetRecByName(recName).Value;
          }

          // ListType decides which levels must be present: Facility needs only the facility,
          // Location needs facility and location, and any other type needs all three. If a
          // required name is empty, the empty FLP built here is used instead.
          FLP flp = new FLP();
          switch (ListType)
          {
            case ReportListType.Facility:
              if (!string.IsNullOrEmpty(FacilityName))
              {
                flp = new FLP(FacilityName, "", "");
              }
              break;
            case ReportListType.Location:
              if (!string.IsNullOrEmpty(FacilityName) && !string.IsNullOrEmpty(locat))
              {
                flp = new FLP(FacilityName, locat, "");
              }
              break;
            default:
              if (!string.IsNullOrEmpty(FacilityName) && !string.IsNullOrEmpty(locat) && !string.IsNullOrEmpty(param))
              {
                flp = new FLP(FacilityName, locat, param);
              }
              break;
          }

          XmlNode newFLP = CreateNewFLPNode(flp);

          // ParameterName starts as the parameter name from CreateNewFLPNode and is replaced by
          // the old tPName record when one exists.
          XmlNode child0 = newFLP.SelectSingleNode("ParameterName");
          recName = string.Format("tPName.{0:D3}", sec);
          if (child0 != null && OldReportSource.ContainsName(recName))
          {
            child0.InnerText = OldReportSource.GetRecByName(recName).Value;
          }
          child0 = newFLP.SelectSingleNode("Units");
          recName = string.Format("tUnits.{0:D3}", sec);
          if (child0 != null && OldReportSource.ContainsName(recName))
          {
            child0.InnerText = OldReportSource.GetRecByName(recName).Value;
          }
          child0 = newFLP.SelectSingleNode("Decimal");
          recName = string.Format("_Format.{0:D3}", sec);
          if (child0 != null && OldReportSource.ContainsName(recName))
          {
            string oldFormat = OldReportSource.GetRecByName(recName).Value;
            if (!string.IsNullOrEmpty(oldFormat))
            {
              // Keeps only the digits 0 to 9 from the old format text, so a value such as F2
              // becomes 2. GetFields and GetExportData later parse that number as the decimal
              // places.
              child0.InnerText = oldFormat.RemoveAllExcept("0123456789".ToCharArray());
            }
            else
            {
              // An empty old format means zero decimal places.
              child0.InnerText = "0";
            }
          }
          child0 = newFLP.SelectSingleNode("ParameterCode");
          recName = string.Format("ParCode.{0:D3}", sec);
          if (child0 != null && OldReportSource.ContainsName(recName))
          {
            child0.InnerText = OldReportSource.GetRecByName(recName).Value;
          }
          child0 = newFLP.SelectSingleNode("StageCode");
          recName = string.Format("tSCode.{0:D3}", sec);
          if (child0 != null && OldReportSource.ContainsName(recName))
          {
            child0.InnerText = OldReportSource.GetRecByName(recName).Value;
          }

          // Sections are appended in loop order, so Section[sec] in the XPath lookups used
          // elsewhere refers to the section converted from suffix sec.
          node.AppendChild(newFLP);
        }
      }

      return success;
    }


  }
}
