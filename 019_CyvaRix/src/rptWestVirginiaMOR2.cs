/*
 * Builds a monthly report page of ten daily columns plus filter statistics, all driven by an XML
 * report source. GetNewReportSource creates the empty XML layout, ConvertReport fills it from an
 * older record collection, and the setup forms, navigation regions and tooltips describe its
 * editing pages. To design or print, LoadDataArrays first reads one month of daily values into the
 * shared fields tdaArrays and dictCol3. GetVariables and GetFields then only read those fields, so
 * LoadDataArrays must run for the same month before either of them. Column 2 holds the lowest
 * daily value across all Sections for one parameter, and column 3 holds the description of the
 * section that supplied it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Data.SqlClient;
using System.Data;
using combit.ListLabel20;
using ZendeLia;
namespace CyvaRix
{
  public class rptWestVirginiaMOR2 : baseReport
  {
    /// <summary>
    /// One daily value array per column, indexed by column number minus one. LoadDataArrays
    /// replaces the whole array on each call. Index 1 holds the minimum series built from all
    /// Sections. Index 2 is created empty and stays empty, because column 3 is text kept in
    /// dictCol3.
    /// </summary>
    TypedDataArray[] tdaArrays = new TypedDataArray[10];
    /// <summary>
    /// Maps each day of the loaded month to the LocDesc of the section that gave that day's lowest
    /// column 2 value, or to an empty string when no section had a value. LoadDataArrays clears and
    /// refills it, and GetFields reads it for column 3.
    /// </summary>
    Dictionary<DateTime, string> dictCol3 = new Dictionary<DateTime, string>();

    public rptWestVirginiaMOR2()
      : base()
    {
    }

    public rptWestVirginiaMOR2(bool InitListLabel)
      : base(InitListLabel)
    {
    }

    #region baseReport Overrides
    public override string ReportState
    {
      get { return "WV"; }
    }

    public override string ReportDesc
    {
      get { return "West Virginia MOR Page 2"; }
    }

    public override string ReportGroup
    {
      get { return "West Virginia MOR"; }
    }

    public override string ReportEditor
    {
      get { return "rptWestVirginiaMOR2.dll"; }
    }

    public override object ReportType
    {
      get { return ReportTypeWater.WestVirginia_MOR_Page2; }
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

    public override bool LocationsOnly
    {
      get { return true; }
    }

    public override ReportListType ListType
    {
      get { return ReportListType.FLP; }
    }

    /// <summary>
    /// The dialogs are added in page order. The string keys used in GetNavigationRegions and
    /// GetToolTip mirror these form type names, so renaming a form means changing those keys as
    /// well.
    /// </summary>
    public override List<object> GetSetupDialogs()
    {
      List<object> lst = new List<object>();

      lst.Add(new frmGeneralProperties());
      lst.Add(new frmGeneralInformation());
      lst.Add(new frmCol1());
      lst.Add(new frmCol2());
      lst.Add(new frmCol3());
      lst.Add(new frmCol4());
      lst.Add(new frmCol5());
      lst.Add(new frmCol6());
      lst.Add(new frmCol7());
      lst.Add(new frmCol8());
      lst.Add(new frmCol9());
      lst.Add(new frmCol10());
      lst.Add(new frmFiltering());

      return lst;
    }

    public override Size NavImageSize
    {
      get { return new System.Drawing.Size(400, 300); }
    }
    public override byte[] GuidanceResource
    {
      get { return Properties.Resources.Guidance; }
    }
    public override System.Drawing.Image NavImageResource
    {
      get { return Properties.Resources.NavImage; }
    }

    public override int VerifyFormsCount
    {
      get { return 1; }
    }

    /// <summary>
    /// Each column's region runs from its left x to the next column's left x, so the strips touch
    /// without overlapping. Every y value is shifted down by offset. For example, frmCol1 goes from
    /// (55, 97) to (70, 272). frmGeneralProperties covers nearly the whole 400 by 300 image, so it
    /// overlaps all the other regions.
    /// </summary>
    public override Dictionary<string, Rectangle[]> GetNavigationRegions()
    {
      int offset = 50;
      Dictionary<string, Rectangle[]> dict = new Dictionary<string, Rectangle[]>();

      dict.Add("frmGeneralInformation", new Rectangle[]{
        RectangleFromPoints(new Point(37, 4+offset), new Point(362, 23+offset)),
        RectangleFromPoints(new Point(37, 241+offset), new Point(251, 269+offset)),
      });

      dict.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(55, 47+offset), new Point(70, 222+offset)) });
      dict.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(70, 47+offset), new Point(94, 222+offset)) });
      dict.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(94, 47+offset), new Point(150, 222+offset)) });
      dict.Add("frmCol4", new Rectangle[] { RectangleFromPoints(new Point(150, 47+offset), new Point(169, 222+offset)) });
      dict.Add("frmCol5", new Rectangle[] { RectangleFromPoints(new Point(169, 47+offset), new Point(189, 222+offset)) });
      dict.Add("frmCol6", new Rectangle[] { RectangleFromPoints(new Point(189, 47+offset), new Point(210, 222+offset)) });
      dict.Add("frmCol7", new Rectangle[] { RectangleFromPoints(new Point(210, 47+offset), new Point(230, 222+offset)) });
      dict.Add("frmCol8", new Rectangle[] { RectangleFromPoints(new Point(230, 47+offset), new Point(252, 222+offset)) });
      dict.Add("frmCol9", new Rectangle[] { RectangleFromPoints(new Point(252, 47+offset), new Point(269, 222+offset)) });
      dict.Add("frmCol10", new Rectangle[] { RectangleFromPoints(new Point(269, 47+offset), new Point(286, 222+offset)) });
      dict.Add("frmFiltering", new Rectangle[] { RectangleFromPoints(new Point(252, 234+offset), new Point(362, 279+offset)) });

      dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1+offset), new Point(397, 297+offset)) });

      return dict;
    }

    /// <summary>
    /// Starts from a fixed caption for the page and, for column pages, appends what is currently
    /// configured. For columns 1 and 4 to 10, that is the FLP text from ColumnN. For column 2, it
    /// is the CL2ResParameter text. For column 3, it is a count of Sections. "[blank]" is appended
    /// whenever a node or value is missing.
    /// </summary>
    public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
    {
      string ret = PageName;
      int iCol = 0;

      switch (PageName)
      {
        case "frmGeneralProperties": ret = "General Properties"; break;
        case "frmGeneralInformation": ret = "General Information"; break;
        case "frmCol1": iCol = 1; ret = string.Concat("Chlorine Residual (mg/L), Plant (Free)\n"); break;
        case "frmCol2": iCol = 2; ret = string.Concat("Chlorine Residual (mg/L), System (Total)\n"); break;
        case "frmCol3": iCol = 3; ret = string.Concat("Chlorine Residual (mg/L), Sampling Location of System Chlorine Residual\n"); break;
        case "frmCol4": iCol = 4; ret = string.Concat("Chlorine Residual (mg/L), Sampler Initials\n"); break;
        case "frmCol5": iCol = 5; ret = string.Concat("Turbidity (NTU), Raw\n"); break;
        case "frmCol6": iCol = 6; ret = string.Concat("Turbidity (NTU), Settled\n"); break;
        case "frmCol7": iCol = 7; ret = string.Concat("Turbidity (NTU), Finished\n"); break;
        case "frmCol8": iCol = 8; ret = string.Concat("pH (S.U.), Raw\n"); break;
        case "frmCol9": iCol = 9; ret = string.Concat("pH (S.U.), Settled\n"); break;
        case "frmCol10": iCol = 10; ret = string.Concat("pH (S.U.), Finished\n"); break;
        case "frmFiltering": ret = "Filtering"; break;
      }

      // Skipped when there is no source document and for the non-column pages, which leave iCol at
      // 0. In those cases only the caption is returned.
      if (ReportSource != null && iCol > 0)
      {
        // Columns 2 and 3 have no ColumnN node in the source layout, so they take the branches
        // below instead.
        if (iCol == 1 || iCol > 3)
        {
          XmlNode node = ReportSource.SelectSingleNode(string.Concat("CyvaRix/Data/Column", iCol.ToString()));
          if (node != null)
          {
            XmlNode facNode = node.SelectSingleNode("FacName");
            XmlNode locNode = node.SelectSingleNode("LocName");
            XmlNode parNode = node.SelectSingleNode("ParName");
            if (facNode != null && locNode != null && parNode != null)
            {
              string strPL = new FLP(facNode.InnerText, locNode.InnerText, parNode.InnerText).ToString();
              // The FLP text is used even when only some of its three names are filled in. Only a
              // text that is entirely whitespace is replaced by "[blank]".
              ret += string.IsNullOrWhiteSpace(strPL) ? "[blank]" : strPL;
            }
            else
            {
              ret += "[blank]";
            }
          }
          else
          {
            ret += "[blank]";
          }
        }
        else if (iCol == 2)
        {
          XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CL2ResParameter");
          if (node != null && !string.IsNullOrEmpty(node.InnerText))
          {
            ret += node.InnerText;
          }
          else
          {
            ret += "[blank]";
          }
        }
        else if (iCol == 3)
        {
          // The count picks singular or plural wording. With 1 section the result is "1 Location",
          // with 3 sections it is "3 Locations", and with none it is "0 Locations".
          int count = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
          ret += count == 1 ? "1 Location" : count.ToString() + " Locations";
        }
      }

      return ret;
    }

    /// <summary>
    /// Builds the empty source document that the rest of the class reads by fixed paths:
    /// CyvaRix/Properties and CyvaRix/Data, with GeneralProperties, GeneralInformation, Filtering,
    /// the column nodes, Sections and Comments. Paths used later with InnerText directly, such as
    /// the Filtering names and the ColumnN names, depend on these nodes existing.
    /// </summary>
    public override XmlDocument GetNewReportSource()
    {
      XmlDocument doc = new XmlDocument();
      XmlNode root = doc.CreateElement("CyvaRix");
      XmlNode node1 = doc.CreateElement("Properties");
      XmlNode node2 = doc.CreateElement("ReportType");
      XmlNode node3;
      node2.InnerText = ReportDesc;
      node1.AppendChild(node2);

      node2 = doc.CreateElement("ReleaseNumber");
      node2.InnerText = ReleaseNum.ToString();
      node1.AppendChild(node2);

      node2 = doc.CreateElement("Editor");
      node2.InnerText = ReportEditor;
      node1.AppendChild(node2);

      node2 = doc.CreateElement("Template");
      node2.InnerText = "rptWestVirginiaMOR2.lst";
      node1.AppendChild(node2);

      root.AppendChild(node1);

      node1 = doc.CreateElement("Data");

      // General Properties
      node2 = doc.CreateElement("GeneralProperties");

      node3 = doc.CreateElement("LessThanType");
      // Default value copied as is. ConvertReport may overwrite it from the old _LTType record.
      node3.InnerText = "0xFFFFFF3F";
      node2.AppendChild(node3);

      node3 = doc.CreateElement("PageSizePercent");
      node3.InnerText = "100";
      node2.AppendChild(node3);

      node3 = doc.CreateElement("PageXOffset");
      node3.InnerText = "0";
      node2.AppendChild(node3);

      node3 = doc.CreateElement("PageYOffset");
      node3.InnerText = "0";
      node2.AppendChild(node3);

      node1.AppendChild(node2);

      // General Information
      node2 = doc.CreateElement("GeneralInformation");

      node3 = doc.CreateElement("PWSIDNumber");
      node2.AppendChild(node3);

      node3 = doc.CreateElement("Operator");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("CertNumber");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("DateExp");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("CertClass");
      node2.AppendChild(node3);

      node3 = doc.CreateElement("PageNumber");
      // Fixed page numbering for this page within its group. ConvertReport may overwrite it from
      // tNumPage.
      node3.InnerText = "2";
      node2.AppendChild(node3);

      node3 = doc.CreateElement("PageOf");
      node3.InnerText = "3";
      node2.AppendChild(node3);

      node3 = doc.CreateElement("CL2ResParameter");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("CL2ResDecimal");
      // Default number of decimals for columns 2 and 3. GetDecimalsForColumn reads it for both of
      // those columns.
      node3.InnerText = "2";
      node2.AppendChild(node3);

      node1.AppendChild(node2);

      // Filtering
      node2 = doc.CreateElement("Filtering");
      node3 = doc.CreateElement("NumFilters");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("FilterArea");
      node2.AppendChild(node3);

      node3 = doc.CreateElement("OperateHrsFacName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("OperateHrsLocName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("OperateHrsParName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("FilterGalsFacName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("FilterGalsLocName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("FilterGalsParName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("NumFiltersFacName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("NumFiltersLocName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("NumFiltersParName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("WashGalsFacName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("WashGalsLocName");
      node2.AppendChild(node3);
      node3 = doc.CreateElement("WashGalsParName");
      node2.AppendChild(node3);

      node1.AppendChild(node2);

      // Columns
      for (int i = 1; i <= 10; i++)
      {
        // Columns 2 and 3 get no ColumnN node. Their values come from CL2ResParameter and the
        // Sections list instead.
        if (i != 2 && i != 3)
        {
          node2 = doc.CreateElement(string.Format("Column{0}", i));

          node3 = doc.CreateElement("FacName");
          node2.AppendChild(node3);
          node3 = doc.CreateElement("LocName");
          node2.AppendChild(node3);
          node3 = doc.CreateElement("ParName");
          node2.AppendChild(node3);
          node3 = doc.CreateElement("Decimal");
          // Column 4 starts at 0 decimals. The other columns start empty, which
          // GetDecimalsForColumn also turns into 0.
          node3.InnerText = (i == 4) ? "0" : "";
          node2.AppendChild(node3);

          node1.AppendChild(node2);
        }
      }

      // FLPs
      node1.AppendChild(doc.CreateElement("Sections"));

      // Comments
      node2 = doc.CreateElement("Comments");
      // One comment node per possible day of the month, from R1.Comment to R31.Comment. GetFields
      // picks the one whose number matches the day it is filling.
      for (int i = 1; i <= 31; i++)
      {
        node2.AppendChild(doc.CreateElement(string.Format("R{0}.Comment", i)));
      }
      node1.AppendChild(node2);

      root.AppendChild(node1);
      doc.AppendChild(root);
      return doc;
    }

    /// <summary>
    /// Creates a detached Section element. The caller must append it under Sections. LocDesc starts
    /// out equal to the location name, and the parameter name is not stored. Returns null when the
    /// source document or the FLP is null, or when building the node throws.
    /// </summary>
    public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
    {
      XmlNode sect = null;

      if (ReportSource != null && FLPToCreate != null)
      {
        try
        {
          string strFac = FLPToCreate.FacName;
          string strLoc = FLPToCreate.LocName;

          sect = ReportSource.CreateElement("Section");

          XmlNode elem = null;

          elem = ReportSource.CreateElement("FacName");
          elem.InnerText = strFac;
          sect.AppendChild(elem);

          elem = ReportSource.CreateElement("LocName");
          elem.InnerText = strLoc;
          sect.AppendChild(elem);

          elem = ReportSource.CreateElement("LocDesc");
          elem.InnerText = strLoc;
          sect.AppendChild(elem);
        }
        catch { return null; }
      }

      return sect;
    }

    /// <summary>
    /// ItemID is zero based while XPath positions are one based, so ItemID 0 selects Section[1].
    /// The section and its three child nodes must exist, because their InnerText is read directly.
    /// When both names are present, the location part is shown as location, then " - ", then
    /// description. If either is empty, an empty FLP's text is returned.
    /// </summary>
    public override string GetFLPDisplayText(XmlDocument ReportSource, int ItemID)
    {
      XmlNode section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
      string strFac = section.SelectSingleNode("FacName").InnerText;
      string strLoc = section.SelectSingleNode("LocName").InnerText;
      string strDesc = section.SelectSingleNode("LocDesc").InnerText;

      if (!string.IsNullOrEmpty(strFac) && !string.IsNullOrEmpty(strLoc))
        return new FLP(strFac, string.Format("{0} - {1}", strLoc, strDesc), "").ToString();
      else
        return new FLP().ToString();
    }

    public override void DesignReport(IntPtr WindowHandle)
    {
      if (ReportSource != null)
      {
        // The template is expected in an lst folder next to the executable. For example, the
        // default template resolves to that folder plus the file name that GetTemplate returns.
        string strTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

        if (File.Exists(strTemplate))
        {
          try
          {
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;

            // Loads the current month so the designer has real variables and fields to show. The
            // arrays must be loaded before GetVariables and GetFields read them.
            LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));

            LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
            AddVariablesToLL(variables, LL);

            // Position 0 asks GetFields for the field definition row rather than the values for a
            // day.
            LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
            AddFieldsToLL(fields, LL);

            LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, strTemplate);

            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
          }
          catch (Exception ex)
          {
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;

            // A user abort also stops the print job. Aborts, license violations and missing entry
            // points are left out of the error dialog.
            if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
              LL.Core.LlPrintAbort();

            if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) &&
                !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) &&
                !(ex is EntryPointNotFoundException))
              ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, strTemplate.Replace('\\', '/')), ex);
          }
          finally // Delete all other extensions
          {
            File.Delete(Path.ChangeExtension(strTemplate, ".~lst"));
            File.Delete(Path.ChangeExtension(strTemplate, ".lsp"));
            File.Delete(Path.ChangeExtension(strTemplate, ".lsv"));
            File.Delete(Path.ChangeExtension(strTemplate, ".ll"));
          }
        }
        else
        {
          ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, strTemplate));
          ErrorHandler.Show(string.Format("Cannot find the template file: {0}", strTemplate), "Cannot Print Report");
        }
      }
    }

    /// <summary>
    /// Always returns a map. If the source is missing, or if loading throws, the map comes back
    /// with whatever was added before the error, and the error is only written to the log.
    /// </summary>
    public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
    {
      ReportMap map = new ReportMap(ReportName);
      if (ReportSource != null)
      {
        // The report date is always moved to the first of its month. A default date means the
        // current month, and a default print date means today.
        ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
        PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

        try
        {
          string strLST = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
          map.SetLSTPath(strLST);

          LoadDataArrays(ReportDate);

          map.AddVariables(GetVariables(ReportDate, PrintDate));
          // One fields row per day, with Position equal to the day number. A 30 day month adds
          // rows 1 to 30, and a 31 day month adds 31.
          for (int Position = 1; Position <= DateTimeEx.LengthOfMonth(ReportDate); Position++)
            map.AddFieldsRow(GetFields(ReportDate, Position));
        }
        catch (Exception ex)
        {
          ErrorHandler.WriteError(string.Format("Error in rptWestVirginiaMOR2::GetReportMap() - {0}", ex.ToString()));
        }
      }
      return map;
    }

    /// <summary>
    /// Returns the page level values. These are the header texts, two filter statistics computed
    /// from monthly formula results, and the sum and average of each numeric column taken from the
    /// arrays filled by LoadDataArrays.
    /// </summary>
    public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
    {
      LLDataItemCollection lst = new LLDataItemCollection(LLDataItemCollectionType.Variables);
      DateTime firstOfRepMonth = new DateTime(ReportDate.Year, ReportDate.Month, 1);

      // Only the first 8 characters of the formatted date are kept, so the hour and minute part is
      // dropped.
      lst.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(firstOfRepMonth).Substring(0, 8), LlFieldType.DatatypeDatetime));
      lst.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.DatatypeDatetime));

      lst.Add(new LLDataItem("PWSIDNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSIDNumber")));
      lst.Add(new LLDataItem("PageNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PageNumber")));
      lst.Add(new LLDataItem("PageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PageOf")));
      lst.Add(new LLDataItem("Operator", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Operator")));
      lst.Add(new LLDataItem("CertNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CertNumber")));
      lst.Add(new LLDataItem("ExpDate", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DateExp")));
      lst.Add(new LLDataItem("CertClass", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CertClass")));

      string strNumFilters = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Filtering/NumFilters");
      lst.Add(new LLDataItem("NumberFilters", strNumFilters));
      
      lst.Add(new LLDataItem("FilterArea", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Filtering/FilterArea")));

      TypedData dV0 = TypedData.Blank;
      TypedData dV1 = TypedData.Blank;
      TypedData dV2 = TypedData.Blank;
      // Kept blank when NumFilters is empty, which later skips the average filter run calculation.
      TypedData dNumFilters = string.IsNullOrEmpty(strNumFilters) ? TypedData.Blank : new TypedData(strNumFilters);

      // These Filtering name nodes must exist, because InnerText is read without a null check.
      // Paths starting with // match them anywhere in the document.
      string strFacName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/OperateHrsFacName").InnerText;
      string strLocName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/OperateHrsLocName").InnerText;
      string strParName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/OperateHrsParName").InnerText;

      // The formula is evaluated only when the three names form a valid combination. Otherwise the
      // value stays blank.
      if (dataLP.IsValidLP(strFacName, strLocName, strParName))
        dV1 = dataFormula.GetValue("M_SUM(lp(~,~), 0)", new dataFormula.Context(strFacName, strLocName, strParName, ReportDate, TypedData.GenericMethod.Default), true, false);

      strFacName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/NumFiltersFacName").InnerText;
      strLocName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/NumFiltersLocName").InnerText;
      strParName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/NumFiltersParName").InnerText;

      if (dataLP.IsValidLP(strFacName, strLocName, strParName))
        dV2 = dataFormula.GetValue("M_SUM(lp(~,~), 0)", new dataFormula.Context(strFacName, strLocName, strParName, ReportDate, TypedData.GenericMethod.Default), true, false);

      // All three inputs must be present, or the field is output empty. For example, 600 from the
      // first formula, 30 from the second and 4 filters gives 600 / 30 * 4 = 80, shown with no
      // decimals.
      if (!dV1.IsBlank() && !dV2.IsBlank() && !dNumFilters.IsBlank())
      {
        dV0 = new TypedData(((dV1 / dV2) * dNumFilters));
        dV0.DecimalPlaces = 0;
        lst.Add(new LLDataItem("AvgFilterRun", dV0.IsBlank() ? string.Empty : dV0.ToString()));
      }
      else
        lst.Add(new LLDataItem("AvgFilterRun", string.Empty));

      TypedData dV3 = TypedData.Blank;
      TypedData dV4 = TypedData.Blank;

      strFacName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/FilterGalsFacName").InnerText;
      strLocName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/FilterGalsLocName").InnerText;
      strParName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/FilterGalsParName").InnerText;

      if (dataLP.IsValidLP(strFacName, strLocName, strParName))
        dV3 = dataFormula.GetValue("M_SUM(lp(~,~), 0)", new dataFormula.Context(strFacName, strLocName, strParName, ReportDate, TypedData.GenericMethod.Default), true, false);

      strFacName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/WashGalsFacName").InnerText;
      strLocName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/WashGalsLocName").InnerText;
      strParName = ReportSource.SelectSingleNode("//CyvaRix/Data/Filtering/WashGalsParName").InnerText;

      if (dataLP.IsValidLP(strFacName, strLocName, strParName))
        dV4 = dataFormula.GetValue("M_SUM(lp(~,~), 0)", new dataFormula.Context(strFacName, strLocName, strParName, ReportDate, TypedData.GenericMethod.Default), true, false);

      // Both totals must be present. For example, 45000 backwash against 1500000 filtered gives
      // 45000 / 1500000 * 100, shown as 3.00 with two decimals.
      if (!dV3.IsBlank() && !dV4.IsBlank())
      {
        dV0 = new TypedData(((dV4 / dV3) * 100));
        dV0.DecimalPlaces = 2;
        lst.Add(new LLDataItem("PercentBackwash", dV0.IsBlank() ? string.Empty : dV0.ToString()));
      }
      else
        lst.Add(new LLDataItem("PercentBackwash", string.Empty));

      // Columns 3 and 4 get no sum or average variables. Every other column gets both, empty when
      // its array is missing or the result is null.
      for (int i = 1; i <= 10; i++)
      {
        if (i != 3 && i != 4)
        {
          if (tdaArrays[i - 1] != null)
          {
            dV0 = tdaArrays[i - 1].Sum();
            if (dV0 != null)
            {
              dV0.DecimalPlaces = GetDecimalsForColumn(i);
              lst.Add(new LLDataItem(string.Format("C{0}.Sum", i), dV0.IsBlank() ? string.Empty : dV0.ToString()));
            }
            else
              lst.Add(new LLDataItem(string.Format("C{0}.Sum", i), string.Empty));

            dV0 = tdaArrays[i - 1].Avg();
            if (dV0 != null)
            {
              dV0.DecimalPlaces = GetDecimalsForColumn(i);
              lst.Add(new LLDataItem(string.Format("C{0}.Avg", i), dV0.IsBlank() ? string.Empty : dV0.ToString()));
            }
            else
              lst.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
          }
          else
          {
            lst.Add(new LLDataItem(string.Format("C{0}.Sum", i), string.Empty));
            lst.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
          }
        }
      }

      return lst;
    }

    /// <summary>
    /// Position 0 returns the field definitions, with text samples for columns 3 and 4 and "0" for
    /// the other columns. Any other Position is a day of ReportDate's month and returns that day's
    /// values and comment. ReportDate must contain that day, or building the date throws.
    /// </summary>
    public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
    {
      LLDataItemCollection lst = new LLDataItemCollection(LLDataItemCollectionType.Fields);
        
      if (Position == 0)
      {
        for (int i = 1; i <= 10; i++)
        {
          if (i == 3 || i == 4)
            lst.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Format("tCol{0:D2}", i)));
          else
            lst.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
        }
        lst.Add(new LLDataItem("Comments", "tComment"));
      }
      else
      {
        DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, Position);
        for (int i = 1; i <= 10; i++)
        {
          if (i == 3)
          {
            // Column 3 text comes from dictCol3, which is keyed by the date with no time part, the
            // same way LoadDataArrays stores it.
            if (dictCol3.ContainsKey(dt))
              lst.Add(new LLDataItem(string.Format("C{0}.Daily", i), dictCol3[dt]));
            else
              lst.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
          }
          else
          {
            // Takes the first value whose source date falls on this day of the month, and only the
            // day number is compared. The array must already exist, so LoadDataArrays must have
            // run.
            TypedData dv = tdaArrays[i - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));
            if (dv != null)
            {
              dv.DecimalPlaces = GetDecimalsForColumn(i);
              lst.Add(new LLDataItem(string.Format("C{0}.Daily", i), dv.IsBlank() ? string.Empty : dv.ToString()));
            }
            else
              lst.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
          }
        }

        // The comment node is chosen by day number, so day 7 reads R7.Comment.
        string strComment = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Comments/R{0}.Comment", dt.Day));
        lst.Add(new LLDataItem("Comments", strComment));
      }

      return lst;
    }

    #endregion

    #region Utility Functions
    /// <summary>
    /// Rebuilds tdaArrays and dictCol3 for the month of ReportDate. Each column with a valid name
    /// combination gets its daily values up to the end of that month. Column 2 instead gets, for
    /// each day, the smallest value across all Sections, and column 3 records which section that
    /// was.
    /// </summary>
    public void LoadDataArrays(DateTime ReportDate)
    {
      string strFac = "";
      string strLoc = "";
      string strPar = "";

      // Both shared fields are reset first, so nothing is left over from a month loaded earlier.
      tdaArrays = new TypedDataArray[10];
      dictCol3.Clear();

      for (int i = 1; i <= 10; i++)
      {
        TypedData dv = TypedData.Blank;

        switch (i)
        {
          case 2:
            //CL2ResParameter      
            tdaArrays[i - 1] = new TypedDataArray();
            // Also creates column 3's array here so that it is never null. Column 3 itself gets no
            // values, because its text goes to dictCol3.
            tdaArrays[i] = new TypedDataArray();

            // One parameter name applies to every section. Only the facility and location change
            // from section to section.
            strPar = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CL2ResParameter");

            Dictionary<int, string> dictDesc = new Dictionary<int, string>();
            XmlNodeList sections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
            if (sections.Count > 0)
            {
              // Create an array for each FLP 
              TypedDataArray[] arr = new TypedDataArray[sections.Count];
              for (int z = 1; z <= sections.Count; z++)
              {
                // Just initialize the TypedDataArray up front (when adding the dv to the array below we don't know if the dv is blank so there will be a null pointer exception)
                arr[z - 1] = new TypedDataArray();

                XmlNode sect = sections[z - 1];

                if (sect != null)
                {
                  strFac = sect.SelectNodeTextOrReportError("FacName");
                  strLoc = sect.SelectNodeTextOrReportError("LocName");

                  // Keys are the one based section positions, so the description can be looked up
                  // again in the per day loop below.
                  if (!dictDesc.ContainsKey(z))
                    dictDesc.Add(z, sect.SelectNodeTextOrReportError("LocDesc"));

                  if (dataLP.IsValidLP(strFac, strLoc, strPar))
                  {
                    dataFormula.Context ctx = new dataFormula.Context(strFac, strLoc, strPar, ReportDate, TypedData.GenericMethod.Default);
                    // PriorTo is set to the first day of the following month, which limits the
                    // loaded values to the end of the report month.
                    ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    arr[z -1] = new TypedDataArray(dataData.Range.Daily, ctx, false, false);
                  }
                }
              }

              // Only runs when at least one section exists. With none, column 2's array stays
              // empty and dictCol3 gets no entries.
              for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
              {
                string strDescription = "";
                TypedData dvMin = TypedData.Blank;

                for (int z = 1; z <= sections.Count; z++)
                {
                  TypedData dV = arr[z-1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(day));
                  if (dV != null)
                  {
                    // A strict less than keeps the earliest section when values tie. For example,
                    // if section 1 has 0.8 and section 2 has 0.4 on day 5, day 5 gets 0.4 and
                    // section 2's description.
                    if (dvMin.IsBlank() || dV.Value < dvMin.Value)
                    {
                      dvMin = dV;

                      if (dictDesc.ContainsKey(z))
                        strDescription = dictDesc[z]; 
                    }
                  }
                }

                DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, day);
                // The date is set to the plain day so that GetFields can find this entry by day
                // number.
                dvMin.Source.DateTime = dt;

                tdaArrays[i-1].Add(dvMin);

                // A day with no value in any section gets no description, even if an earlier
                // section had set one.
                if (dvMin.IsBlank())
                  strDescription = "";

                if (dictCol3.ContainsKey(dt))
                  dictCol3[dt] = strDescription;
                else
                  dictCol3.Add(dt, strDescription);
              }
            }
            break;
          case 3:
            // special case handled above
            break;
          default:
            tdaArrays[i - 1] = new TypedDataArray();
            // The ColumnN name nodes must exist, because InnerText is read directly. When the
            // names are not a valid combination, the column keeps the empty array created above.
            strFac = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
            strLoc = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
            strPar = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;
            if (dataLP.IsValidLP(strFac, strLoc, strPar))
            {
              dataFormula.Context ctx = new dataFormula.Context(strFac, strLoc, strPar, ReportDate, TypedData.GenericMethod.Default);
              ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
              tdaArrays[i - 1] = new TypedDataArray(dataData.Range.Daily, ctx, false, false);
            }
            break;
        }
      }
    }

    /// <summary>
    /// Columns 2 and 3 share CL2ResDecimal, and the other columns read their own Decimal node. A
    /// missing node, empty text or text that is not a number gives 0, because TryParse leaves the
    /// value at 0. Negative values are raised to 0, so "-1" also becomes 0.
    /// </summary>
    private int GetDecimalsForColumn(int Column)
    {
      int iDecimals = 0;

      XmlNode nDecimal = null;
      if (Column == 2 || Column == 3)
        nDecimal = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CL2ResDecimal");
      else
        nDecimal = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/Decimal", Column));

      if (nDecimal != null)
        int.TryParse(nDecimal.InnerText, out iDecimals);

      if (iDecimals < 0)
        iDecimals = 0;

      return iDecimals;
    }

    /// <summary>
    /// Copies values from the older record collection into the current source by fixed record
    /// names. A node is written only when both the node and its record exist. Facility names always
    /// come from the FacName argument. bOk is never set to false, so the result is true whenever
    /// the method returns.
    /// </summary>
    public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
    {
      bool bOk = true;

      XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
      if (node != null)
      {
        XmlNode node1 = node.SelectSingleNode("LessThanType");
        if (node1 != null && OldReportSource.ContainsName("_LTType"))
          node1.InnerText = OldReportSource.GetRecByName("_LTType").Value;

        node1 = node.SelectSingleNode("PageSizePercent");
        if (node1 != null && OldReportSource.ContainsName("tPercent"))
          node1.InnerText = OldReportSource.GetRecByName("tPercent").Value;

        node1 = node.SelectSingleNode("PageXOffset");
        if (node1 != null && OldReportSource.ContainsName("tOffsetX"))
          node1.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

        node1 = node.SelectSingleNode("PageYOffset");
        if (node1 != null && OldReportSource.ContainsName("tOffsetY"))
          node1.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
      }

      node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
      if (node != null)
      {
        XmlNode node1 = node.SelectSingleNode("PWSIDNumber");
        if (node1 != null && OldReportSource.ContainsName("tPWSID"))
          node1.InnerText = OldReportSource.GetRecByName("tPWSID").Value;

        node1 = node.SelectSingleNode("Operator");
        if (node1 != null && OldReportSource.ContainsName("tOperator"))
          node1.InnerText = OldReportSource.GetRecByName("tOperator").Value;

        node1 = node.SelectSingleNode("CertNumber");
        if (node1 != null && OldReportSource.ContainsName("tCertNum"))
          node1.InnerText = OldReportSource.GetRecByName("tCertNum").Value;

        node1 = node.SelectSingleNode("DateExp");
        if (node1 != null && OldReportSource.ContainsName("dExpDate"))
        {
          DateTime Exp = OldReportSource.GetRecByName("dExpDate").Value.ToDateTime();
          // A default date from the old record leaves DateExp unchanged.
          if (Exp != default(DateTime))
            node1.InnerText = Exp.ToShortDateString();
        }

        node1 = node.SelectSingleNode("CertClass");
        if (node1 != null && OldReportSource.ContainsName("tCertClass"))
          node1.InnerText = OldReportSource.GetRecByName("tCertClass").Value;

        node1 = node.SelectSingleNode("PageNumber");
        if (node1 != null && OldReportSource.ContainsName("tNumPage"))
          node1.InnerText = OldReportSource.GetRecByName("tNumPage").Value;

        node1 = node.SelectSingleNode("PageOf");
        if (node1 != null && OldReportSource.ContainsName("tNumPageOf"))
          node1.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;

        node1 = node.SelectSingleNode("CL2ResParameter");
        if (node1 != null && OldReportSource.ContainsName("_ParClRes"))
          node1.InnerText = OldReportSource.GetRecByName("_ParClRes").Value;

        node1 = node.SelectSingleNode("CL2ResDecimal");
        if (node1 != null && OldReportSource.ContainsName("_ParClFmt"))
        {
          string strClFmt = OldReportSource.GetRecByName("_ParClFmt").Value;
          if (!string.IsNullOrEmpty(strClFmt))
            node1.InnerText = strClFmt.RemoveAllExcept("0123456789".ToCharArray());
          else
            node1.InnerText = "0";
        }
      }

      node = ReportSource.SelectSingleNode("CyvaRix/Data/Filtering");
      if (node != null)
      {
        XmlNode node1 = node.SelectSingleNode("NumFilters");
        if (node1 != null && OldReportSource.ContainsName("tNumFilters"))
          node1.InnerText = OldReportSource.GetRecByName("tNumFilters").Value;

        node1 = node.SelectSingleNode("FilterArea");
        if (node1 != null && OldReportSource.ContainsName("tFilterArea"))
          node1.InnerText = OldReportSource.GetRecByName("tFilterArea").Value;

        node1 = node.SelectSingleNode("OperateHrsFacName");
        // The facility comes from FacName, but it is written only when the matching parameter
        // record exists.
        if (node1 != null && OldReportSource.ContainsName("_ParOper"))
          node1.InnerText = FacName;

        node1 = node.SelectSingleNode("OperateHrsLocName");
        if (node1 != null && OldReportSource.ContainsName("_LocOper"))
          node1.InnerText = OldReportSource.GetRecByName("_LocOper").Value;

        node1 = node.SelectSingleNode("OperateHrsParName");
        if (node1 != null && OldReportSource.ContainsName("_ParOper"))
          node1.InnerText = OldReportSource.GetRecByName("_ParOper").Value;

        node1 = node.SelectSingleNode("FilterGalsFacName");
        if (node1 != null && OldReportSource.ContainsName("_ParFilt"))
          node1.InnerText = FacName;

        node1 = node.SelectSingleNode("FilterGalsLocName");
        if (node1 != null && OldReportSource.ContainsName("_LocFilt"))
          node1.InnerText = OldReportSource.GetRecByName("_LocFilt").Value;

        node1 = node.SelectSingleNode("FilterGalsParName");
        if (node1 != null && OldReportSource.ContainsName("_ParFilt"))
          node1.InnerText = OldReportSource.GetRecByName("_ParFilt").Value;

        node1 = node.SelectSingleNode("NumFiltersFacName");
        if (node1 != null && OldReportSource.ContainsName("_ParNum"))
          node1.InnerText = FacName;

        node1 = node.SelectSingleNode("NumFiltersLocName");
        if (node1 != null && OldReportSource.ContainsName("_LocNum"))
          node1.InnerText = OldReportSource.GetRecByName("_LocNum").Value;

        node1 = node.SelectSingleNode("NumFiltersParName");
        if (node1 != null && OldReportSource.ContainsName("_ParNum"))
          node1.InnerText = OldReportSource.GetRecByName("_ParNum").Value;

        node1 = node.SelectSingleNode("WashGalsFacName");
        if (node1 != null && OldReportSource.ContainsName("_ParWash"))
          node1.InnerText = FacName;

        node1 = node.SelectSingleNode("WashGalsLocName");
        if (node1 != null && OldReportSource.ContainsName("_LocWash"))
          node1.InnerText = OldReportSource.GetRecByName("_LocWash").Value;

        node1 = node.SelectSingleNode("WashGalsParName");
        if (node1 != null && OldReportSource.ContainsName("_ParWash"))
          node1.InnerText = OldReportSource.GetRecByName("_ParWash").Value;
      }

      for (int i = 1; i <= 10; i++)
      {
        // Columns 2 and 3 have no ColumnN node, so they are skipped, the same as in
        // GetNewReportSource.
        if (i != 2 && i != 3)
        {
        node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}", i));
        if (node != null)
        {
          XmlNode node1 = node.SelectSingleNode("FacName");
          // The facility is written whenever this column's parameter record exists, and the value
          // is taken from FacName.
          string strRecName = string.Format("_C{0}.Parameter", i);
          if (node1 != null && OldReportSource.ContainsName(strRecName))
            node1.InnerText = FacName;

          node1 = node.SelectSingleNode("LocName");
          strRecName = string.Format("_C{0}.Location", i);
          if (node1 != null && OldReportSource.ContainsName(strRecName))
            node1.InnerText = OldReportSource.GetRecByName(strRecName).Value;

          node1 = node.SelectSingleNode("ParName");
          strRecName = string.Format("_C{0}.Parameter", i);
          if (node1 != null && OldReportSource.ContainsName(strRecName))
            node1.InnerText = OldReportSource.GetRecByName(strRecName).Value;

          node1 = node.SelectSingleNode("Decimal");
          strRecName = string.Format("_C{0}.Format", i);
          if (node1 != null && OldReportSource.ContainsName(strRecName))
          {
            string strFormat = OldReportSource.GetRecByName(strRecName).Value;
            if (!string.IsNullOrEmpty(strFormat))
              node1.InnerText = strFormat.RemoveAllExcept("0123456789".ToCharArray());
            else
              node1.InnerText = "0";
          }
        }
      }
      }
      node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
      if (node != null)
      {
        for (int i = 1; i<= 31; i++)
        {
          XmlNode node1 = node.SelectSingleNode(string.Format("R{0}.Comment", i));
          // Old remark names are zero based with two digits, so R1.Comment reads _Remarks00 and
          // R31.Comment reads _Remarks30.
          string strRecName = string.Format("_Remarks{0:D2}", i - 1);
          if (node1 != null && OldReportSource.ContainsName(strRecName))
            node1.InnerText = OldReportSource.GetRecByName(strRecName).Value;
        }
      }

      XmlNode Sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
      if (Sections != null)
      {
        // Now, add the Sections with data...
        int iSections = 0;
        // The tSections record is read without a ContainsName check, so it must be present. If its
        // value is not a number, iSections stays 0 and no sections are added.
        int.TryParse(OldReportSource.GetRecByName("tSections").Value, out iSections);
        string strFac = FacName;

        for (int i = 1; i <= iSections; i++)
        {
          string strLoc = "";
          string strPar = "";
          string strDesc = "";

          // Old section records are numbered with three digits starting at 001, so section 1 reads
          // _Location.001 and _LocDesc.001.
          string strRecName = string.Format("_Location.{0:D3}", i);

          if (OldReportSource.ContainsName(strRecName))
            strLoc = OldReportSource.GetRecByName(strRecName).Value;

          strRecName = string.Format("_LocDesc.{0:D3}", i);

          if (OldReportSource.ContainsName(strRecName))
            strDesc = OldReportSource.GetRecByName(strRecName).Value;

          FLP flp = new FLP();
          // Without both a facility and a location, the section is built from an empty FLP. The
          // parameter is always left empty.
          if (!string.IsNullOrEmpty(strFac) && !string.IsNullOrEmpty(strLoc))
            flp = new FLP(strFac, strLoc, strPar);

          XmlNode sect = CreateNewFLPNode(flp);

          // Replaces the location name that CreateNewFLPNode put in LocDesc with the old
          // description, which may be empty.
          XmlNode node1 = sect.SelectSingleNode("LocDesc");
          if (node1 != null)
            node1.InnerText = strDesc;

          Sections.AppendChild(sect);
        }
      }

      return bOk;
    }

    public override List<Form> GetVerifyForms(ReportMap Map)
    {
      // Returns one form, in line with VerifyFormsCount.
      return new List<Form>() { new frmVerifyComments(Map) };
    }

    #endregion
  }
}
