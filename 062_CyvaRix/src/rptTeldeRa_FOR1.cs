/*
 * Produces a monthly report that turns sixteen configured facility/location/parameter columns into
 * daily rows and month summary values for a List & Label template. The report settings live in an
 * XML report source. GetNewReportSource creates its layout, and the setup pages, tooltips and
 * ConvertReport read or fill it. LoadDataArrays reduces each column's stored data to daily values.
 * From the daily column 3 values it also derives the flow-weighted averages, percent removals and
 * loads of columns 13–16 and keeps them in instance fields. GetVariables and GetFields only read
 * that state, so LoadDataArrays must run first for the same month, as GetReportMap and
 * DesignReport do.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;


using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Monthly TeldeRa FOR1 wastewater report. It pulls one value per day for each of 16 columns,
	/// builds month summaries and flow-weighted averages, and feeds them to a List &amp; Label
	/// template.
	/// </summary>
	public class rptTeldeRa_FOR1 : baseReport
	{

    // Properties

    public override String ReportState
    {
      // These descriptive properties return fixed values. GetNewReportSource writes ReportDesc,
      // ReleaseNum and ReportEditor into each new report source, and DesignReport puts ReportDesc
      // in the designer window title.
      get
      {
        return "NY";
      }
    }

    public override String ReportDesc
    {
      get
      {
        return "TeldeRa FOR1";
      }
    }

    public override String ReportGroup
    {
      get
      {
        return "FOR";
      }
    }

    public override String ReportEditor
    {
      get
      {
        return "rptTeldeRa_FOR1.dll";
      }
    }

    public override Object ReportType
    {
      get
      {
        return ReportTypeWastewater.TeldeRa_FOR1;
      }
    }

    public override Int32 ReleaseNum
    {
      get
      {
        return 2500;
      }
    }

    public override Boolean IsCustom
    {
      get
      {
        return false;
      }
    }

    public override Boolean IsListStyle
    {
      get
      {
        return false;
      }
    }

    public override Size NavImageSize
    {
      get
      {
        return new Size(300, 400);
      }
    }

    public override byte[] GuidanceResource
    {
      get
      {
        return global::CyvaRix.Properties.Resources.Guidance;
      }
    }

    public override Image NavImageResource
    {
      get
      {
        return global::CyvaRix.Properties.Resources.NavImage;
      }
    }

    // Member Variables

    TypedDataArray[] tdaArrays = new TypedDataArray[16];

    /// <summary>
    /// tdaArrays holds column i's daily values at index i − 1. Its slots stay null until
    /// LoadDataArrays replaces the whole array. The fields here are the month results for columns
    /// 13–16. Only LoadDataArrays sets them and only GetVariables reads them. They start Blank, so
    /// GetVariables emits empty strings for them until a load has run.
    /// </summary>
    TypedData C13AvgQtyLd = TypedData.Blank;
    TypedData C13FWAvg = TypedData.Blank;

    TypedData C14FWAvg = TypedData.Blank;
    /// <summary>
    /// Both PctRem values are set to zero decimal places when LoadDataArrays computes them.
    /// </summary>
    TypedData C14PctRem = TypedData.Blank;

    TypedData C15AvgQtyLd = TypedData.Blank;
    TypedData C15FWAvg = TypedData.Blank;

    TypedData C16FWAvg = TypedData.Blank;
    TypedData C16PctRem = TypedData.Blank;

    // Constructors

    public rptTeldeRa_FOR1()
      : base()
    {
    }

    /// <summary>
    /// Passes the List &amp; Label initialisation flag straight to baseReport; no state of this
    /// class depends on it.
    /// </summary>
    public rptTeldeRa_FOR1(bool InitListLabel)
      : base(InitListLabel)
    {
    }

    // Methods

    public override List<Object> GetSetupDialogs()
    {
      // The setup pages in display order. Their type names are the keys that GetNavigationRegions
      // and GetToolTip use. No page is listed for columns 3, 4, 8 or 10, yet LoadDataArrays still
      // reads their FacName, LocName and ParName.
      return new List<Object>() 
        { 
          new frmGeneralProperties(),
          new frmGeneralInformation(),
          new frmCol1(),
          new frmCol2(),
          new frmCol5(),
          new frmCol6(),
          new frmCol7(),
          new frmCol9(),
          new frmCol11(),
          new frmCol12(),
          new frmCol13(),
          new frmCol14(),
          new frmCol15(),
          new frmCol16()
        };
    }

    public override Dictionary<String, Rectangle[]> GetNavigationRegions()
    {
      // x_offset and y_offset shift every rectangle together. With y_offset 50, each column strip
      // runs between the y values 115 and 286.
      Int32 x_offset = 00;
      Int32 y_offset = 50;

      Dictionary<String, Rectangle[]> regions = new Dictionary<String, Rectangle[]>();

      regions.Add(
        "frmGeneralInformation",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point( 18 + x_offset,  9 + y_offset), new Point(379 + x_offset,  42 + y_offset))
        });

      // The twelve column strips sit side by side, each starting at the x where the previous one
      // ends. For example, frmCol1 spans x 42 to 63 and frmCol2 spans 63 to 127.
      regions.Add(
        "frmCol1",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point( 42 + x_offset, 65 + y_offset), new Point( 63 + x_offset, 236 + y_offset))
        });
      regions.Add(
        "frmCol2",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point( 63 + x_offset, 65 + y_offset), new Point(127 + x_offset, 236 + y_offset))
        });

      regions.Add(
        "frmCol5",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(127 + x_offset, 65 + y_offset), new Point(147 + x_offset, 236 + y_offset))
        });
      regions.Add(
        "frmCol6",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(147 + x_offset, 65 + y_offset), new Point(169 + x_offset, 236 + y_offset))
        });

      regions.Add(
        "frmCol7",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(169 + x_offset, 65 + y_offset), new Point(210 + x_offset, 236 + y_offset))
        });
      regions.Add(
        "frmCol9",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(210 + x_offset, 65 + y_offset), new Point(253 + x_offset, 236 + y_offset))
        });

      regions.Add(
        "frmCol11",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(253 + x_offset, 65 + y_offset), new Point(274 + x_offset, 236 + y_offset))
        });
      regions.Add(
        "frmCol12",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(274 + x_offset, 65 + y_offset), new Point(295 + x_offset, 236 + y_offset))
        });

      regions.Add(
        "frmCol13",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(295 + x_offset, 65 + y_offset), new Point(316 + x_offset, 236 + y_offset))
        });
      regions.Add(
        "frmCol14",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(316 + x_offset, 65 + y_offset), new Point(337 + x_offset, 236 + y_offset))
        });

      regions.Add(
        "frmCol15",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(337 + x_offset, 65 + y_offset), new Point(358 + x_offset, 236 + y_offset))
        });
      regions.Add(
        "frmCol16",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(358 + x_offset, 65 + y_offset), new Point(379 + x_offset, 236 + y_offset))
        });

      // This region runs from (1, 51) to (399, 349), so it encloses every other region listed
      // here.
      regions.Add(
        "frmGeneralProperties",
        new Rectangle[] 
        { 
          RectangleFromPoints(new Point(  1 + x_offset,   1 + y_offset), new Point(399 + x_offset, 299 + y_offset))
        });

      return regions;
    }

    public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
    {
      // A page name that matches no case is returned unchanged. Column stays 0 for it, so no FLP
      // text is appended.
      String tip = PageName;
      Int32 column = 0;

      switch (PageName)
      {
        case "frmGeneralProperties":
          tip = "General Properties";
          break;

        case "frmGeneralInformation":
          tip = "General Information";
          break;

        case "frmCol1":
          // Each column label ends with a newline so the column's FLP text, or "[blank]", follows
          // on a second line.
          tip = "Daily Precipitation (in/day)\n";
          column = 1;
          break;

        case "frmCol2":
          tip = "Volume of Sewage Treated (MGD)\n";
          column = 2;
          break;

        case "frmCol5":
          tip = "Temperature, Influent (°C./°F.)\n";
          column = 5;
          break;

        case "frmCol6":
          tip = "Temperature, Effluent (°C./°F.)\n";
          column = 6;
          break;

        case "frmCol7":
          tip = "pH, Influent (S.U.)\n";
          column = 7;
          break;

        case "frmCol9":
          tip = "pH, Effluent (S.U.)\n";
          column = 9;
          break;

        case "frmCol11":
          tip = "Settleable Solids, Influent (ml/l)\n";
          column = 11;
          break;

        case "frmCol12":
          tip = "Settleable Solids, Effluent (ml/l)\n";
          column = 12;
          break;

        case "frmCol13":
          tip = "B.O.D. 5, Influent Type (ml/l)\n";
          column = 13;
          break;

        case "frmCol14":
          tip = "B.O.D. 5, Effluent Type (ml/l)\n";
          column = 14;
          break;

        case "frmCol15":
          tip = "Suspended Solids, Influent Type (ml/l)\n";
          column = 15;
          break;

        case "frmCol16":
          tip = "Suspended Solids, Effluent Type (ml/l)\n";
          column = 16;
          break;
      }

      // The FLP text is appended only for column pages and only when a report source exists. A
      // missing Column node, a missing FacName, LocName or ParName child, or an FLP whose ToString
      // is whitespace each appends "[blank]" instead.
      if ((ReportSource != null) && (column > 0))
      {
        XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + column.ToString());
        if (columnNode != null)
        {
          XmlNode facNameNode = columnNode.SelectSingleNode("FacName");
          XmlNode locNameNode = columnNode.SelectSingleNode("LocName");
          XmlNode parNameNode = columnNode.SelectSingleNode("ParName");

          if ((facNameNode != null) && (locNameNode != null) && (parNameNode != null))
          {
            FLP selectedLP = new FLP(facNameNode.InnerText, locNameNode.InnerText, parNameNode.InnerText);
            String selectedLpStr = selectedLP.ToString();
            tip += (String.IsNullOrWhiteSpace(selectedLpStr)) ? "[blank]" : selectedLpStr;
          }
          else
          {
            tip += "[blank]";
          }
        }
        else
        {
          tip += "[blank]";
        }
      }

      return tip;
    }

    public override XmlDocument GetNewReportSource()
    {
      // Builds the default report source. The CyvaRix root holds Properties (report type, release,
      // editor and template file name) and Data (general properties, general information and
      // Column1 to Column16).
      XmlDocument doc = new XmlDocument();

      XmlNode root = doc.CreateElement("CyvaRix");


      XmlNode node;
      XmlNode properties = doc.CreateElement("Properties");

      node = doc.CreateElement("ReportType");
      node.InnerText = ReportDesc;
      properties.AppendChild(node);

      node = doc.CreateElement("ReleaseNumber");
      node.InnerText = ReleaseNum.ToString();
      properties.AppendChild(node);

      node = doc.CreateElement("Editor");
      node.InnerText = ReportEditor;
      properties.AppendChild(node);

      node = doc.CreateElement("Template");
      node.InnerText = "rptTeldeRa_FOR1.lst";
      properties.AppendChild(node);

      root.AppendChild(properties);


      XmlNode data = doc.CreateElement("Data");

      XmlNode generalProperties = doc.CreateElement("GeneralProperties");
      // These are the page and less-than defaults; ConvertReport overwrites each one when a
      // matching legacy record exists.
      XmlNode halfMDLType = doc.CreateElement("LessThanType");
      halfMDLType.InnerText = "0xFFFFFF3F";
      generalProperties.AppendChild(halfMDLType);

      XmlNode pageSizePercent = doc.CreateElement("PageSizePercent");
      pageSizePercent.InnerText = "100";
      generalProperties.AppendChild(pageSizePercent);

      XmlNode pageXOffset = doc.CreateElement("PageXOffset");
      pageXOffset.InnerText = "0";
      generalProperties.AppendChild(pageXOffset);

      XmlNode pageYOffset = doc.CreateElement("PageYOffset");
      pageYOffset.InnerText = "0";
      generalProperties.AppendChild(pageYOffset);

      data.AppendChild(generalProperties);


      // The general information fields start empty; GetVariables publishes each one as a template
      // variable of the same name.
      XmlNode generalInfo = doc.CreateElement("GeneralInformation");
      generalInfo.AppendChild(doc.CreateElement("PermitNumber"));
      generalInfo.AppendChild(doc.CreateElement("FacilityName"));
      generalInfo.AppendChild(doc.CreateElement("FacilityOwner"));
      generalInfo.AppendChild(doc.CreateElement("Location"));
      data.AppendChild(generalInfo);


      // Every column gets empty FacName, LocName and ParName nodes. LoadDataArrays and
      // GetVariables read these without null checks, so all 16 columns must have them.
      for (Int32 i = 1; i <= 16; i++)
      {
        XmlNode col = doc.CreateElement(String.Format("Column{0}", i));
        col.AppendChild(doc.CreateElement("FacName"));
        col.AppendChild(doc.CreateElement("LocName"));
        col.AppendChild(doc.CreateElement("ParName"));

        // Only column 5 carries a CorF setting, defaulting to "0"; GetVariables publishes it as
        // C5.CorF.
        if (i == 5)
        {
          XmlNode corf = doc.CreateElement("CorF");
          corf.InnerText = "0";
          col.AppendChild(corf);
        }

        data.AppendChild(col);
      }

      root.AppendChild(data);
      doc.AppendChild(root);

      return doc;
    }

    public override void DesignReport(IntPtr WindowHandle)
    {
      // Without a report source this method does nothing. The template is taken from an lst folder
      // beside the executable, and a missing file is reported instead of opening the designer.
      if (ReportSource != null)
      {
        String templatePath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());

        if (System.IO.File.Exists(templatePath))
        {
          try
          {
            System.Windows.Forms.Application.UseWaitCursor = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // LoadDataArrays has to precede GetVariables, which reads the C13–C16 results it
            // computes. GetFields with Position 0 supplies every daily field as "0", so the
            // designer receives the field names.
            this.LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));
            this.AddVariablesToLL(GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today), LL);
            this.AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

            LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, templatePath);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;
          }
          catch (Exception ex)
          {
            // The cursor is reset here as well, because the reset on the success path is skipped
            // when an exception is thrown.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;

            if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
            {
              LL.Core.LlPrintAbort();
            }

            // A user abort, a license violation or a missing native entry point is not shown to
            // the user. Any other exception is shown with the template path, written with forward
            // slashes.
            if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) && !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
            {
              ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templatePath.Replace('\\', '/')), ex);
            }
          }
          finally
          {
            // These side files next to the template are deleted whether or not the designer
            // succeeded; File.Delete does not throw for a file that does not exist.
            System.IO.File.Delete(System.IO.Path.ChangeExtension(templatePath, ".~lst"));
            System.IO.File.Delete(System.IO.Path.ChangeExtension(templatePath, ".lsp"));
            System.IO.File.Delete(System.IO.Path.ChangeExtension(templatePath, ".lsv"));
            System.IO.File.Delete(System.IO.Path.ChangeExtension(templatePath, ".ll"));
          }
        }
        else
        {
          // A missing template is both logged with a timestamp and shown to the user.
          ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templatePath));
          ErrorHandler.Show(String.Format("Cannot find the template file: {0}", templatePath), "Cannot Print Report");
        }
      }
    }

    public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
    {
      // Without a report source the map is returned empty, carrying only the report name.
      ReportMap map = new ReportMap(this.ReportName);

      if (this.ReportSource != null)
      {
        // A DateTime.MinValue report date means the current month; any other date is moved to the
        // first of its month, so the 17th becomes the 1st. A MinValue print date becomes today.
        ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
        PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;

        try
        {
          String templatePath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
          map.SetLSTPath(templatePath);

          // The order matters: LoadDataArrays fills tdaArrays and the C13–C16 results that the
          // variables and every field row below are read from.
          this.LoadDataArrays(ReportDate);

          map.AddVariables(this.GetVariables(ReportDate, PrintDate));

          // Adds one field row per calendar day, 28 to 31 rows. A day without data still gets a
          // row, with empty strings in its fields.
          for (Int32 day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
          {
            map.AddFieldsRow(GetFields(ReportDate, day));
          }

          // Set only when the whole map was built. On an exception the map keeps whatever was
          // added before it, and the error is only logged.
          map.FillToFooter = true;
        }
        catch (Exception ex)
        {
          ErrorHandler.WriteError(String.Format("Error in rptTeldeRa_FOR1::GetReportMap() - {0}", ex.ToString()));
        }
      }

      return map;
    }

    public void LoadDataArrays(DateTime ReportDate)
    {
      // Replacing the whole array keeps a previous month's values from surviving. Every case below
      // assigns its own slot, so no element is null once the loop ends.
      tdaArrays = new TypedDataArray[16];

      for (Int32 i = 1; i <= 16; i++)
      {
        // This assumes the Column node and its three children exist. If one is missing,
        // SelectSingleNode returns null and the InnerText access throws.
        String facName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
        String locName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
        String parName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

        switch (i)
        {
          // These columns need a valid hourly FLP. The month's hourly values are grouped by day,
          // and each day keeps its maximum. Any other FLP leaves the column as an empty array.
          case 2:
          case 8:
          case 10:
          case 11:
          case 12:
          {
            this.tdaArrays[i - 1] = new TypedDataArray();
            if (dataLP.IsValidLP(facName, locName, parName) && dataLP.IsHourlyLP(facName, locName, parName))
            {
              dataFormula.Context context = new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
              context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

              TypedDataArray tda = new TypedDataArray(dataData.Range.Daily, context, false, false);

              // A day with no hourly value adds nothing, so the list can be shorter than the
              // month, and GetFields shows that day as empty. Example: 24 readings on day 5 whose
              // highest is 3.2 add one value, 3.2.
              for (Int32 day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
              {
                if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                {

                  TypedDataArray daysHours = new TypedDataArray();
                  daysHours.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                  TypedData tdMax = new TypedData(daysHours.Max());
                  // The daily value takes the DateHourly date of the group's first reading.
                  // GetFields and the flow loop below match on that date's Day.
                  tdMax.Source.DateTime = DateTimeEx.DateHourly(daysHours[0].Source.DateTime);

                  this.tdaArrays[i - 1].Add(tdMax);
                }
              }
            }
            break;
          }

          // Column 3 uses the same hourly grouping but keeps each day's average. These daily
          // averages are the flows for the column 13–16 calculations at the end of this method.
          case 3:
          {
            this.tdaArrays[i - 1] = new TypedDataArray();
            if (dataLP.IsValidLP(facName, locName, parName) && dataLP.IsHourlyLP(facName, locName, parName))
            {
              dataFormula.Context context = new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
              context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

              TypedDataArray tda = new TypedDataArray(dataData.Range.Daily, context, false, false);

              for (Int32 day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
              {
                if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                {

                  TypedDataArray daysHours = new TypedDataArray();
                  daysHours.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                  TypedData tdAvg = new TypedData(daysHours.Avg());
                  tdAvg.Source.DateTime = DateTimeEx.DateHourly(daysHours[0].Source.DateTime);

                  this.tdaArrays[i - 1].Add(tdAvg);
                }
              }
            }
            break;
          }

          // Columns 4, 7 and 9 use the same hourly grouping but keep each day's minimum.
          case 4:
          case 7:
          case 9:
          {
            this.tdaArrays[i - 1] = new TypedDataArray();
            if (dataLP.IsValidLP(facName, locName, parName) && dataLP.IsHourlyLP(facName, locName, parName))
            {
              dataFormula.Context context = new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
              context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

              TypedDataArray tda = new TypedDataArray(dataData.Range.Daily, context, false, false);

              for (Int32 day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
              {
                if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                {

                  TypedDataArray daysHours = new TypedDataArray();
                  daysHours.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                  TypedData tdMin = new TypedData(daysHours.Min());
                  tdMin.Source.DateTime = DateTimeEx.DateHourly(daysHours[0].Source.DateTime);

                  this.tdaArrays[i - 1].Add(tdMin);
                }
              }
            }
            break;
          }

          // These columns need an FLP that is valid and not hourly; its daily values are stored as
          // loaded, with no grouping. An invalid or hourly FLP leaves the column as an empty
          // array.
          case 1:
          case 5:
          case 6:
          case 13:
          case 14:
          case 15:
          case 16:
          {
            if (dataLP.IsValidLP(facName, locName, parName) && !dataLP.IsHourlyLP(facName, locName, parName))
            {
              dataFormula.Context context = new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
              context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

              this.tdaArrays[i - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
            }
            else
            {
              this.tdaArrays[i - 1] = new TypedDataArray();
            }
            break;
          }
        }
      }

      // tda13AvgQtyLd, tdaPollFlow, tda14FWAmts and tda15FWAmts collect the daily flow × value
      // products of columns 13, 14, 15 and 16, in that order.
      TypedDataArray tdaPollFlow = new TypedDataArray();
      TypedDataArray tda13AvgQtyLd = new TypedDataArray();
      TypedDataArray tda14FWAmts = new TypedDataArray();
      TypedDataArray tda15FWAmts = new TypedDataArray();
      // The column 3 values of the days that gave a product, one list per column 13–16. Each is
      // the divisor of that column's flow-weighted average.
      TypedDataArray tda13Flow = new TypedDataArray();
      TypedDataArray tda14Flow = new TypedDataArray();
      TypedDataArray tda15Flow = new TypedDataArray();
      TypedDataArray tda16Flow = new TypedDataArray();

      // The month sum of column 3 guards the averages below. tdTotalFlow is its daily average,
      // used for the loads.
      TypedData tdDays = tdaArrays[02].Clone().Sum();
      TypedData tdTotalFlow = tdaArrays[02].Clone().Avg();

      // Each day pairs the column 3 value with the same day's value in columns 13–16, matching by
      // day number. A day with no non-blank flow adds to no column. A column with no non-blank
      // value that day is skipped on its own, so each column averages over its own set of days.
      for (Int32 day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
      {
        TypedData tdPollFlow = TypedData.Blank;
        // FirstOrDefault returns null when no value has this day, which is why both null and
        // IsBlank are checked.
        if (tdaArrays[02].Count > 0) { tdPollFlow = tdaArrays[02].FirstOrDefault(x => x.Source.DateTime.Day == day); }

        if ((tdPollFlow != null) && !tdPollFlow.IsBlank())
        {
          TypedData tdWork = TypedData.Blank;
          if (tdaArrays[12].Count > 0)
          {
            tdWork = tdaArrays[12].FirstOrDefault(x => x.Source.DateTime.Day == day);
            if ((tdWork != null) && !tdWork.IsBlank())
            {
              // Example: flow 1.5 and a value of 200 add the product 300 here and the flow 1.5 to
              // tda13Flow.
              TypedData tdC13FWAmts = new TypedData(tdPollFlow * tdWork);
              tdC13FWAmts.DecimalPlaces = GetDecimalsForColumn(13);

              tda13AvgQtyLd.Add(tdC13FWAmts);
              tda13Flow.Add(tdPollFlow);
            }
          }

          if (tdaArrays[13].Count > 0)
          {
            tdWork = tdaArrays[13].FirstOrDefault(x => x.Source.DateTime.Day == day);
            if ((tdWork != null) && !tdWork.IsBlank())
            {
              TypedData tdC14FWAmts = new TypedData(tdPollFlow * tdWork);
              tdC14FWAmts.DecimalPlaces = GetDecimalsForColumn(14);

              tdaPollFlow.Add(tdC14FWAmts);
              tda14Flow.Add(tdPollFlow);
            }
          }

          if (tdaArrays[14].Count > 0)
          {
            tdWork = tdaArrays[14].FirstOrDefault(x => x.Source.DateTime.Day == day);
            if ((tdWork != null) && !tdWork.IsBlank())
            {
              TypedData tdC15FWAmts = new TypedData(tdPollFlow * tdWork);
              tdC15FWAmts.DecimalPlaces = GetDecimalsForColumn(15);

              tda14FWAmts.Add(tdC15FWAmts);
              tda15Flow.Add(tdPollFlow);
            }
          }

          if (tdaArrays[15].Count > 0)
          {
            tdWork = tdaArrays[15].FirstOrDefault(x => x.Source.DateTime.Day == day);
            if ((tdWork != null) && !tdWork.IsBlank())
            {
              TypedData tdC16FWAmts = new TypedData(tdPollFlow * tdWork);
              tdC16FWAmts.DecimalPlaces = GetDecimalsForColumn(16);

              tda15FWAmts.Add(tdC16FWAmts);
              tda16Flow.Add(tdPollFlow);
            }
          }
        }
      }

      // With no positive column 3 total, every C13–C16 result stays Blank instead of dividing by
      // zero.
      C13AvgQtyLd = TypedData.Blank;
      C13FWAvg = TypedData.Blank;
      C14FWAvg = TypedData.Blank;
      C14PctRem = TypedData.Blank;
      C15AvgQtyLd = TypedData.Blank;
      C15FWAvg = TypedData.Blank;
      C16FWAvg = TypedData.Blank;
      C16PctRem = TypedData.Blank;
      if (tdDays.Value > 0)
      {
        // Flow-weighted average = sum(flow × concentration) / sum(flow), over the days sampled.
        // Example: flows 1.0 and 3.0 with concentrations 100 and 200 give (100 + 600) / 4 = 175.
        // A column with no sampled day stays Blank.
        if (tda13Flow.Count > 0)
        {
          C13FWAvg = new TypedData(tda13AvgQtyLd.Sum().Value / tda13Flow.Sum().Value);
          C13FWAvg.DecimalPlaces = GetDecimalsForColumn(13);
        }

        if (tda14Flow.Count > 0)
        {
          C14FWAvg = new TypedData(tdaPollFlow.Sum().Value / tda14Flow.Sum().Value);
          C14FWAvg.DecimalPlaces = GetDecimalsForColumn(14);
        }

        if (tda15Flow.Count > 0)
        {
          C15FWAvg = new TypedData(tda14FWAmts.Sum().Value / tda15Flow.Sum().Value);
          C15FWAvg.DecimalPlaces = GetDecimalsForColumn(15);
        }

        if (tda16Flow.Count > 0)
        {
          C16FWAvg = new TypedData(tda15FWAmts.Sum().Value / tda16Flow.Sum().Value);
          C16FWAvg.DecimalPlaces = GetDecimalsForColumn(16);
        }

        // pct_rem is evaluated by the formula engine on an expression built from the two averages'
        // ToString text. For example, averages 180 and 12 give the expression pct_rem(180,12).
        C14PctRem = dataFormula.GetValue(String.Format("pct_rem({0},{1})", C13FWAvg, C14FWAvg), new dataFormula.Context());
        C14PctRem.DecimalPlaces = 0;

        C16PctRem = dataFormula.GetValue(String.Format("pct_rem({0},{1})", C15FWAvg, C16FWAvg), new dataFormula.Context());
        C16PctRem.DecimalPlaces = 0;

        // Each load multiplies a flow-weighted average by the month's average daily column 3 value
        // and by 8.34. C13AvgQtyLd uses C14FWAvg and C15AvgQtyLd uses C16FWAvg. Example: 12 × 1.5
        // × 8.34 = 150.12, set to zero decimal places.
        C13AvgQtyLd = new TypedData(C14FWAvg * tdTotalFlow * 8.34);
        C13AvgQtyLd.DecimalPlaces = 0;

        C15AvgQtyLd = new TypedData(C16FWAvg * tdTotalFlow * 8.34);
        C15AvgQtyLd.DecimalPlaces = 0;
      }
    }

    public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
    {
      // Builds the month-level values for the template. It reads tdaArrays and the C13–C16 fields,
      // so LoadDataArrays must already have run for the same month.
      LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

      // The report date is cut to the first of its month. Both dates are passed as the first eight
      // characters of ToYYYYMMDDHHMM, the YYYYMMDD part.
      DateTime reportDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

      variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(reportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YMD));
      variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YMD));

      variables.Add(new LLDataItem("PermitNumber", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/PermitNumber")));
      variables.Add(new LLDataItem("FacilityName", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/FacilityName")));
      variables.Add(new LLDataItem("FacilityOwner", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/FacilityOwner")));
      variables.Add(new LLDataItem("Location", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/Location")));

      TypedData tempTD = null;

      // Each column publishes its own summary: column 1 a Sum, columns 3, 5 and 6 an Avg, 7 and 9
      // a Min, and 8, 10, 11 and 12 a Max. Columns 2 and 4 publish nothing. A summary is an empty
      // string when the FLP is invalid, the array is null or the result is Blank.
      for (Int32 i = 1; i <= 16; i++)
      {
        // The FLP is read before the switch for every column, so all 16 Column nodes must exist,
        // even for columns 13–16, whose branches ignore it.
        String facName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
        String locName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
        String parName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

        switch (i)
        {
          case 1:
          {
            if (dataLP.IsValidLP(facName, locName, parName))
            {
              TypedDataArray tdaValues = tdaArrays[i - 1];
              if (tdaValues != null)
              {
                tempTD = tdaValues.Sum();
                tempTD.DecimalPlaces = GetDecimalsForColumn(i);

                variables.Add(new LLDataItem(String.Format("C{0}.Sum", i), (tempTD.IsBlank()) ? String.Empty : tempTD.ToString()));
              }
              else
              {
                variables.Add(new LLDataItem(String.Format("C{0}.Sum", i), String.Empty));
              }
            }
            else
            {
              variables.Add(new LLDataItem(String.Format("C{0}.Sum", i), String.Empty));
            }
            break;
          }

          case 3:
          case 5:
          case 6:
          {
            if (i == 5)
            {
              // C5.CorF is published whatever column 5's FLP is, taken as text straight from the
              // CorF node that GetNewReportSource creates.
              variables.Add(new LLDataItem(String.Format("C{0}.CorF", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/CorF", i)).InnerText, combit.ListLabel20.LlFieldType.Text));
            }

            if (dataLP.IsValidLP(facName, locName, parName))
            {
              TypedDataArray tdaValues = tdaArrays[i - 1];
              if (tdaValues != null)
              {
                tempTD = tdaValues.Avg();
                tempTD.DecimalPlaces = GetDecimalsForColumn(i);

                variables.Add(new LLDataItem(String.Format("C{0}.Avg", i), (tempTD.IsBlank()) ? String.Empty : tempTD.ToString()));
              }
              else
              {
                variables.Add(new LLDataItem(String.Format("C{0}.Avg", i), String.Empty));
              }
            }
            else
            {
              variables.Add(new LLDataItem(String.Format("C{0}.Avg", i), String.Empty));
            }
            break;
          }

          case 7:
          case 9:
          {
            if (dataLP.IsValidLP(facName, locName, parName))
            {
              TypedDataArray tdaValues = tdaArrays[i - 1];
              if (tdaValues != null)
              {
                tempTD = tdaValues.Min();
                tempTD.DecimalPlaces = GetDecimalsForColumn(i);

                variables.Add(new LLDataItem(String.Format("C{0}.Min", i), (tempTD.IsBlank()) ? String.Empty : tempTD.ToString()));
              }
              else
              {
                variables.Add(new LLDataItem(String.Format("C{0}.Min", i), String.Empty));
              }
            }
            else
            {
              variables.Add(new LLDataItem(String.Format("C{0}.Min", i), String.Empty));
            }
            break;
          }

          case 8:
          case 10:
          case 11:
          case 12:
          {
            if (dataLP.IsValidLP(facName, locName, parName))
            {
              TypedDataArray tdaValues = tdaArrays[i - 1];
              if (tdaValues != null)
              {
                tempTD = tdaValues.Max();
                tempTD.DecimalPlaces = GetDecimalsForColumn(i);

                variables.Add(new LLDataItem(String.Format("C{0}.Max", i), (tempTD.IsBlank()) ? String.Empty : tempTD.ToString()));
              }
              else
              {
                variables.Add(new LLDataItem(String.Format("C{0}.Max", i), String.Empty));
              }
            }
            else
            {
              variables.Add(new LLDataItem(String.Format("C{0}.Max", i), String.Empty));
            }
            break;
          }

          case 13:
          {
            // Columns 13–16 publish the results LoadDataArrays computed, without checking their
            // FLP here; a Blank result becomes an empty string.
            variables.Add(new LLDataItem(String.Format("C{0}.AvgQtyLd", i), (C13AvgQtyLd.IsBlank()) ? "" : C13AvgQtyLd.ToString()));
            variables.Add(new LLDataItem(String.Format("C{0}.FWAvg", i), (C13FWAvg.IsBlank()) ? "" : C13FWAvg.ToString()));
            break;
          }

          case 14:
          {
            variables.Add(new LLDataItem(String.Format("C{0}.FWAvg", i), (C14FWAvg.IsBlank()) ? "" : C14FWAvg.ToString()));
            variables.Add(new LLDataItem(String.Format("C{0}.PctRem", i), (C14PctRem.IsBlank()) ? "" : C14PctRem.ToString()));
            break;
          }

          case 15:
          {
            variables.Add(new LLDataItem(String.Format("C{0}.AvgQtyLd", i), (C15AvgQtyLd.IsBlank()) ? "" : C15AvgQtyLd.ToString()));
            variables.Add(new LLDataItem(String.Format("C{0}.FWAvg", i), (C15FWAvg.IsBlank()) ? "" : C15FWAvg.ToString()));
            break;
          }

          case 16:
          {
            variables.Add(new LLDataItem(String.Format("C{0}.FWAvg", i), (C16FWAvg.IsBlank()) ? "" : C16FWAvg.ToString()));
            variables.Add(new LLDataItem(String.Format("C{0}.PctRem", i), (C16PctRem.IsBlank()) ? "" : C16PctRem.ToString()));
            break;
          }
        }
      }

      return variables;
    }

    public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
    {
      // Position selects the row kind. 0 sets every C{i}.Daily to "0", -1 sets all of them to
      // empty strings, and any other value is taken as a day of the report month.
      LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

      if (Position == 0)
      {
        for (Int32 i = 1; i <= 16; i++)
        {
          fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), "0"));
        }
      }
      else if (Position == -1)
      {
        for (Int32 i = 1; i <= 16; i++)
        {
          fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), ""));
        }
      }
      else
      {
        // A day number outside the month makes this DateTime constructor throw, for example 31 in
        // a 30-day month; GetReportMap passes only 1 to the month's length.
        DateTime currentDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);

        for (Int32 i = 1; i <= 16; i++)
        {
          if (tdaArrays[i - 1] != null)
          {
            // The match uses only the day of the month, which is enough because LoadDataArrays
            // loads a single month. If a column held two values for one day, the first would win.
            TypedData tempTD = tdaArrays[i - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));
            if (tempTD != null)
            {
              tempTD.DecimalPlaces = GetDecimalsForColumn(i);
              fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), (tempTD.IsBlank()) ? "" : tempTD.ToString()));
            }
            else
            {
              fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
            }
          }
          else
          {
            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
          }
        }
      }

      return fields;
    }

    /// <summary>
    /// Display decimals per column: 2 for column 1, 3 for columns 2–4, 0 for columns 5, 6, 13 and
    /// 15, and 1 for every other column, such as 7, 14 or 16.
    /// </summary>
    private Int32 GetDecimalsForColumn(Int32 Column)
    {
      Int32 decimalPlaces = 1;

      switch (Column)
      {
        case 01:
        {
          decimalPlaces = 2;
          break;
        }

        case 02:
        case 03:
        case 04:
        {
          decimalPlaces = 3;
          break;
        }

        case 05:
        case 06:
        case 13:
        case 15:
        {
          decimalPlaces = 0;
          break;
        }
      }

      return decimalPlaces;
    }

    /// <summary>
    /// Copies settings from a legacy record collection into the current report source, matching
    /// records by name. A node is overwritten only when both it and its record exist, so anything
    /// absent keeps its current value. The method always returns true.
    /// </summary>
    public override Boolean ConvertReport(String FacName, RptSrcRecColl OldReportSource)
    {
      Boolean ret = true;

      XmlNode generalProperties = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
      if (generalProperties != null)
      {
        XmlNode subNode = generalProperties.SelectSingleNode("LessThanType");
        if ((subNode != null) && (OldReportSource.ContainsName("_LTType")))
        {
          subNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
        }

        subNode = generalProperties.SelectSingleNode("PageSizePercent");
        if ((subNode != null) && (OldReportSource.ContainsName("tPercent")))
        {
          subNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
        }

        subNode = generalProperties.SelectSingleNode("PageXOffset");
        if ((subNode != null) && (OldReportSource.ContainsName("tOffsetX")))
        {
          subNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
        }

        subNode = generalProperties.SelectSingleNode("PageYOffset");
        if ((subNode != null) && (OldReportSource.ContainsName("tOffsetY")))
        {
          subNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
        }
      }

      XmlNode generalInformation = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
      if (generalInformation != null)
      {
        XmlNode subNode = generalInformation.SelectSingleNode("PermitNumber");
        if ((subNode != null) && (OldReportSource.ContainsName("tPermitNo")))
        {
          subNode.InnerText = OldReportSource.GetRecByName("tPermitNo").Value;
        }

        subNode = generalInformation.SelectSingleNode("FacilityName");
        if ((subNode != null) && (OldReportSource.ContainsName("tFacility")))
        {
          subNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
        }

        subNode = generalInformation.SelectSingleNode("FacilityOwner");
        if ((subNode != null) && (OldReportSource.ContainsName("tOwner")))
        {
          subNode.InnerText = OldReportSource.GetRecByName("tOwner").Value;
        }

        subNode = generalInformation.SelectSingleNode("Location");
        if ((subNode != null) && (OldReportSource.ContainsName("tFacLoc")))
        {
          subNode.InnerText = OldReportSource.GetRecByName("tFacLoc").Value;
        }
      }

      for (Int32 i = 1; i <= 16; i++)
      {
        XmlNode columnNode = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}", i));
        if (columnNode != null)
        {
          // FacName takes the FacName argument rather than a record value. It is set whenever the
          // legacy source has a _C{i}.Parameter record, the same record that supplies ParName.
          XmlNode subNode = columnNode.SelectSingleNode("FacName");
          String recName = String.Format("_C{0}.Parameter", i);
          if ((subNode != null) && (OldReportSource.ContainsName(recName)))
          {
            subNode.InnerText = FacName;
          }

          subNode = columnNode.SelectSingleNode("LocName");
          recName = String.Format("_C{0}.Location", i);
          if ((subNode != null) && (OldReportSource.ContainsName(recName)))
          {
            subNode.InnerText = OldReportSource.GetRecByName(recName).Value;
          }

          subNode = columnNode.SelectSingleNode("ParName");
          recName = String.Format("_C{0}.Parameter", i);
          if ((subNode != null) && (OldReportSource.ContainsName(recName)))
          {
            subNode.InnerText = OldReportSource.GetRecByName(recName).Value;
          }

          // Only column 5 has a CorF node, and its legacy value comes from the single record
          // tC5.CorF.
          if (i == 5)
          {
            subNode = columnNode.SelectSingleNode("CorF");
            recName = String.Format("tC5.CorF");
            if ((subNode != null) && (OldReportSource.ContainsName(recName)))
            {
              subNode.InnerText = OldReportSource.GetRecByName(recName).Value;
            }
          }
        }
      }

      return ret;
    }
	}
}
