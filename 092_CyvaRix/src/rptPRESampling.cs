/*
 * Builds a sampling report for pretreatment sampling points. Report settings and the chosen
 * facility/location sections live in an XML report source, and the data rows go to the report
 * engine as variables and fields. GetNewReportSource creates the XML skeleton, and
 * CreateNewFLPNode and ConvertReport fill its Sections. GetReportMap normalises the dates and
 * calls GenerateData to rebuild the shared prelimitDataRows list. It then asks GetFields for one
 * field row per list index, so GetFields must follow GenerateData for the same report.
 * DesignReport opens the template editor with current-month variables and placeholder field values
 * instead of data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using ZendeLia;
using static ZendeLia.TypedData;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
  /// <summary>
  /// Supplies the baseReport overrides for this report: descriptive properties, setup dialogs and
  /// navigation hot spots, the XML source layout, and the variables and fields handed to the report
  /// engine.
  /// </summary>
  public class rptPRESampling : baseReport
  {
    /// <summary>
    /// Month-span choices as text; GenerateData itself accepts any Months value from 1 to 12 read
    /// from the report source.
    /// </summary>
    public static string[] Months = { "1", "2", "3", "6", "12" };

    //*****************************************
    #region Structures.
    public class PreSamplingRow
    {
      /// <summary>
      /// Set only on the summary row of each sample piece: the v_max formula result printed with no
      /// decimals, or "0" when the result is blank.
      /// </summary>
      public string Count { get; set; }
      /// <summary>
      /// Set only on exceedance rows: the value returned by the v_cntp call that adds 16 to the
      /// encoded sampling period.
      /// </summary>
      public string Ex { get; set; }
      public string Facility { get; set; }
      public string Location { get; set; }
      public string LocationDescription { get; set; }
      public string Industry { get; set; }
      public string IndustryDescription { get; set; }
      public string Parameter { get; set; }
      public string ParameterDescription { get; set; }
      public string Units { get; set; }

      /// <summary>
      /// Only sections that pass dataLocation.IsValidLocation are queried; an invalid section adds
      /// no rows at all.
      /// </summary>
      public bool IsValidLocation { get; set; }
      /// <summary>
      /// False on the summary row of a sample piece and true on each exceedance row, so the final
      /// sort puts a piece's summary before its exceedances.
      /// </summary>
      public bool IsViolation { get; set; }

      public int Decimals { get; set; }
      /// <summary>
      /// Filled on the sample before its exceedance rows are cloned, so those rows carry the count;
      /// the summary row is cloned earlier and keeps the constructor's 0.
      /// </summary>
      public int ExCount { get; set; }
      /// <summary>
      /// Number of violation rows in the section's combined list, written onto every row of that
      /// section.
      /// </summary>
      public int IndustryTotal { get; set; }
      /// <summary>
      /// Number of months in the piece of the span that one limit covers; passed as the last
      /// formula argument.
      /// </summary>
      public int MonthRange { get; set; }
      /// <summary>
      /// Whole months from the report month to the first month of the piece; 0 means the piece
      /// starts in the report month.
      /// </summary>
      public int Offset { get; set; }
      /// <summary>
      /// 1-based and bumped once per parameter by the outer loop; older limit rows of the same
      /// parameter share the index because the inner loop consumes them.
      /// </summary>
      public int ParameterIndex { get; set; }
      public int SamplingFrequency { get; set; }
      /// <summary>
      /// Kept only in the range 1 to 6; any other value, including a null column, becomes 0.
      /// </summary>
      public int SamplingPeriod { get; set; }
      
      public DateTime Date { get; set; }
      public DateTime EffDate { get; set; }
      public DateTime ExDate { get; set; }

      /// <summary>
      /// Rows start with DateTime.MinValue dates, which GetFields prints as empty dates; summary
      /// rows keep ExDate at that value.
      /// </summary>
      public PreSamplingRow()
      {
        IsValidLocation = false;
        IsViolation = false;

        Date = default(DateTime);
        EffDate = default(DateTime);
        ExDate = default(DateTime);

        ExCount = 0;
      }

      /// <summary>
      /// Copies every public property by reflection onto a new row. All of them are strings, bools,
      /// ints or DateTimes, so changing the clone never changes the source row.
      /// </summary>
      public PreSamplingRow Clone()
      {
        var ret = new PreSamplingRow();
        foreach (var prop in typeof(PreSamplingRow).GetProperties())
        {
          prop.SetValue(ret, prop.GetValue(this, null), null);
        }
        return ret;
      }
    }
    #endregion
    //*****************************************
    #region Members
    List<PreSamplingRow> prelimitDataRows = new List<PreSamplingRow>();
    #endregion
    //*********************************************************************************
    #region Constructors

    //***************************
    public rptPRESampling() : base()
    {
    }

    //***************************
    public rptPRESampling(bool InitListLabel) : base(InitListLabel)
    {
    }

    #endregion
    //*********************************************************************************
    #region Report Members

    //***************************
    public override String ReportState { get { return ""; } }
    /// <summary>
    /// Written as the ReportType text of a new report source and used in the designer window title.
    /// </summary>
    public override String ReportDesc { get { return "Pretreatment Sampling Report"; } }
    public override String ReportGroup { get { return ""; } }
    /// <summary>
    /// Written into the Editor element of a new report source.
    /// </summary>
    public override String ReportEditor { get { return "rptPRESampling.dll"; } }
    public override Object ReportType { get { return ReportTypePretreatment.Pre_Sampling; } }
    /// <summary>
    /// Written into the ReleaseNumber element of a new report source.
    /// </summary>
    public override Int32 ReleaseNum { get { return 2500; } }

    //***************************
    public override Boolean IsCustom { get { return false; } }
    /// <summary>
    /// Only the location list is used for sections: LocationsOnly is true and the list type is
    /// Location.
    /// </summary>
    public override Boolean IsListStyle { get { return true; } }
    public override Size NavImageSize { get { return new Size(400, 300); } }

    //***************************
    public override Byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
    public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

    //***************************
    public override Boolean LocationsOnly { get { return true; } }
    /// <summary>
    /// Restricts the locations to pretreatment sampling points; GenerateData queries location
    /// details with this same type value.
    /// </summary>
    public override dataLocation.LocType LocationType { get { return dataLocation.LocType.PreSampPoint; } }
    public override ReportListType ListType { get { return ReportListType.Location; } }

    //***************************
    public override List<object> GetSetupDialogs()
    {
      // Dialog names match the keys used by GetNavigationRegions and GetToolTip.
      var list = new List<object>();
      list.Add(new frmGeneralProperties());
      list.Add(new frmGeneralInformation());
      list.Add(new frmLocations());
      list.Add(new frmComments());
      return list;
    }

    //***************************
    public override Dictionary<string, Rectangle[]> GetNavigationRegions()
    {
      // Every region is shifted right by buttonWidth. For example, frmGeneralInformation spans
      // from (61,26) to (338,60) after the 50-pixel shift.
      int buttonWidth = 50;
      var regions = new Dictionary<string, Rectangle[]>();
      regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(11 + buttonWidth, 26), new Point(288 + buttonWidth, 60)) });
      regions.Add("frmLocations", new Rectangle[] { RectangleFromPoints(new Point(11 + buttonWidth, 82), new Point(288 + buttonWidth, 332)) });
      regions.Add("frmComments", new Rectangle[] { RectangleFromPoints(new Point(11 + buttonWidth, 343), new Point(288 + buttonWidth, 366)) });

      //Visiable background / title bar buttons.
      regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + buttonWidth, 1), new Point(299 + buttonWidth, 399)) });
      return regions;
    }

    //***************************
    public override string GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
    {
      // Page names not matched below fall through and return the page name itself as the tool tip.
      var toolTip = PageName;
      switch (PageName)
      {
        case "frmGeneralProperties":
          toolTip = "General Properties";
          break;
        case "frmGeneralInformation":
          toolTip = "General Information";
          break;
        case "frmLocations":
          toolTip = "Locations";
          break;
        case "frmComments":
          toolTip = "Comments";
          break;
      }
      return toolTip;
    }

    //***************************
    public override XmlDocument GetNewReportSource()
    {
      // Root CyvaRix holds Properties (type, release, editor, template) and Data
      // (GeneralProperties, GeneralInformation, an empty Sections, Comments). GenerateData,
      // GetVariables and ConvertReport read these exact paths.
      XmlDocument ret = new XmlDocument();
      XmlNode CyvaRix;
      XmlNode Properties;
      XmlNode Element;
      XmlNode Data;
      XmlNode GeneralProperties;
      XmlNode GeneralInformation;
      XmlNode Comments;

      CyvaRix = ret.CreateElement("CyvaRix");
      Properties = ret.CreateElement("Properties");

      Element = ret.CreateElement("ReportType");
      Element.InnerText = ReportDesc;
      Properties.AppendChild(Element);

      Element = ret.CreateElement("ReleaseNumber");
      Element.InnerText = ReleaseNum.ToString();
      Properties.AppendChild(Element);

      Element = ret.CreateElement("Editor");
      Element.InnerText = ReportEditor;
      Properties.AppendChild(Element);

      // Names the layout file for this report type.
      Element = ret.CreateElement("Template");
      Element.InnerText = "rptPRESampling.lst";
      Properties.AppendChild(Element);

      CyvaRix.AppendChild(Properties);

      Data = ret.CreateElement("Data");

      GeneralProperties = ret.CreateElement("GeneralProperties");

      Element = ret.CreateElement("PageSizePercent");
      Element.InnerText = "100";
      GeneralProperties.AppendChild(Element);
      Element = ret.CreateElement("PageXOffset");
      Element.InnerText = "0";
      GeneralProperties.AppendChild(Element);
      Element = ret.CreateElement("PageYOffset");
      Element.InnerText = "0";
      GeneralProperties.AppendChild(Element);
      Element = ret.CreateElement("AllowComment");
      Element.InnerText = "1";
      GeneralProperties.AppendChild(Element);
      // Default span of one month; GenerateData falls back to 1 for anything that is not an
      // integer from 1 to 12.
      Element = ret.CreateElement("Months");
      Element.InnerText = "1";
      GeneralProperties.AppendChild(Element);
      // GenerateData passes this text to ReportHelpers.GetGenericMethod and hands the result to
      // every formula context.
      Element = ret.CreateElement("LessThanType");
      Element.InnerText = "0x0FFF0F3F";
      GeneralProperties.AppendChild(Element);

      Data.AppendChild(GeneralProperties);

      GeneralInformation = ret.CreateElement("GeneralInformation");
      GeneralInformation.AppendChild(ret.CreateElement("ReportName"));
      GeneralInformation.AppendChild(ret.CreateElement("Facility"));
      GeneralInformation.AppendChild(ret.CreateElement("Header"));
      GeneralInformation.AppendChild(ret.CreateElement("BeginningPageNum"));

      Data.AppendChild(GeneralInformation);

      // Starts empty; Section nodes built by CreateNewFLPNode are appended here by the caller.
      Data.AppendChild(ret.CreateElement("Sections"));

      Comments = ret.CreateElement("Comments");
      Comments.AppendChild(ret.CreateElement("Comment"));

      Data.AppendChild(Comments);

      CyvaRix.AppendChild(Data);

      ret.AppendChild(CyvaRix);

      return ret;
    }

    //***************************
    public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
    {
      // Builds a detached Section element with FacName, LocName and LocDesc children, which
      // GenerateData reads back per section. It returns null when there is no report source, when
      // the FLP is null, or when building the element throws; the caller must append the result
      // itself.
      XmlNode Object = null;

      if ((ReportSource != null) && (FLPToCreate != null))
      {
        try
        {
          XmlNode Child = null;
          Object = ReportSource.CreateElement("Section");

          Child = ReportSource.CreateElement("FacName");
          Child.InnerText = FLPToCreate.FacName;
          Object.AppendChild(Child);

          Child = ReportSource.CreateElement("LocName");
          Child.InnerText = FLPToCreate.LocName;
          Object.AppendChild(Child);

          Child = ReportSource.CreateElement("LocDesc");
          Child.InnerText = FLPToCreate.LocDesc;
          Object.AppendChild(Child);
        }
        catch
        {
          return null;
        }
      }
      return Object;
    }

    //***************************
    public override void DesignReport(IntPtr WindowHandle)
    {
      if (ReportSource != null)
      {
        // The template is resolved as the executable's folder, then its lst subfolder, then the
        // template name.
        String LSTPath = Path.Combine(Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
        if (File.Exists(LSTPath))
        {
          try
          {
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;

            // The designer gets sample variables for the first of the current month through today,
            // so date variables show realistic values.
            LLDataItemCollection Variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today),
                                                                  DateTime.Today);
            AddVariablesToLL(Variables, LL);

            // Position -2 is outside the row list, so GetFields takes its placeholder branch.
            // Because it is not -1, each field gets its prefixed name, such as "tFacName" or
            // "dEffDate", rather than an empty string.
            AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -2 /* fields only */), LL);

            ((combit.ListLabel20.ListLabel)LL).Core.LlDefineLayout(WindowHandle,
                                            String.Format("Operator10® Reporting - {0}",
                                                          ReportDesc),
                                            combit.ListLabel20.LlProject.List,
                                            LSTPath);

            // The wait cursor is reset on both the success and the exception paths.
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
          }
          catch (Exception e)
          {
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;

            // A user abort is passed on to the engine so it stops the job.
            if (e is combit.ListLabel20.LL_User_Aborted_Exception)
              ((combit.ListLabel20.ListLabel)LL).Core.LlPrintAbort();

            // User aborts, licence violations and missing entry points end quietly; any other
            // error is shown with the template path written using forward slashes.
            if (!((e is combit.ListLabel20.LL_User_Aborted_Exception) ||
                  (e is combit.ListLabel20.LL_LicenseViolation_Exception) ||
                  (e is EntryPointNotFoundException)))
            {
              ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print,
                                              LSTPath.Replace('\\', '/')),
                               e);
            }
          }
          finally
          {
            // Files that share the template's base name but have other extensions are deleted
            // after every design session, whether or not it succeeded.
            File.Delete(Path.ChangeExtension(LSTPath, ".~lst"));
            File.Delete(Path.ChangeExtension(LSTPath, ".lsp"));
            File.Delete(Path.ChangeExtension(LSTPath, ".lsv"));
            File.Delete(Path.ChangeExtension(LSTPath, ".ll"));
          }
        }
        else
        {
          // A missing template is logged with a timestamp and a tab-separated message, then
          // reported to the user.
          ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}",
                                                DateTime.Now,
                                                LSTPath));

          ErrorHandler.Show(String.Format("Cannot find the template file: {0}", LSTPath), "Cannot Print Report");
        }
      }
    }

    //***************************
    public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
    {
      // set up the ReportMap
      ReportMap Map = new ReportMap(ReportName);

      // make sure there's a valid ReportSource before continuing
      if (ReportSource != null)
      {
        // set default dates
        ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
        // ReportDate is always moved to the first of its month (the 17th becomes the 1st), and a
        // default date means the current month; a default PrintDate means today.
        PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

        // generate the report
        try
        {
          // calculate the path to the template
          string template = Path.Combine(Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

          // set the LST file to be used
          Map.SetLSTPath(template);

          // get the data for the report
          GenerateData(ReportDate);

          // get the variables
          Map.AddVariables(GetVariables(ReportDate, PrintDate));

          // get the fields
          if (this.prelimitDataRows.Count > 0)
          {
            // One fields row per prepared data row, by index into prelimitDataRows.
            for (int i = 0; i < this.prelimitDataRows.Count; i++)
            {
              Map.AddFieldsRow(GetFields(ReportDate, i));
            }
          }
          else
          {
            // With no data rows, a single row of empty field values is still added so the template
            // has every field name.
            Map.AddFieldsRow(GetFields(ReportDate, -1 /* fields only */));
          }
        }
        catch (Exception e)
        {
          // Errors are logged only; the map is returned with whatever was added before the
          // failure.
          ErrorHandler.WriteError(string.Format("Error in rptPRESampling::GetReportMap() - {0}", e.ToString()));
        }
      }
      return Map;
    }

    //***************************
    void GenerateData(DateTime ReportDate)
    {
      // Rebuilds the row list from scratch on every call, so rows from an earlier report date are
      // dropped.
      this.prelimitDataRows.Clear();

      // A non-numeric Months value leaves 0 from TryParse, which the range check turns into 1.
      int months = 0;
      Int32.TryParse(ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/Months").InnerText, out months);
      if (months < 1 || months > 12) months = 1;
      // The less-than handling chosen in the report source is applied to every formula evaluated
      // below.
      var LookupMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

      // The span runs from the report month for the given number of months; with months = 3 and a
      // report date on the first of one month, the end falls on the first of the month three
      // later.
      var beginDate = new TypedDate(ReportDate);
      var endDate = new TypedDate(ReportDate.AddMonths(months));

      // get the sections from the report source doc, ie the Facility/Location combo
      foreach (XmlNode section in ReportSource.SelectNodes(@"CyvaRix/Data/Sections/Section"))
      {
        // Template row for the section; each parameter and limit row below starts as a clone of
        // it.
        PreSamplingRow psr = new PreSamplingRow();
        psr.Facility = section.SelectSingleNode("FacName").InnerText;
        psr.Location = section.SelectSingleNode("LocName").InnerText;
        psr.LocationDescription = section.SelectSingleNode("LocDesc").InnerText;
        psr.IsValidLocation = dataLocation.IsValidLocation(psr.Facility,
                                                           psr.Location);
        if (psr.IsValidLocation)
        {
          using (var sql = new Sql())
          {
            // The facility's Directory value prefixes the per-facility table names used in the
            // queries that follow.
            string facDir = sql.ReadString("SELECT Directory FROM Facility WHERE FacName = @facName",
                                            new SqlParams("@facName",
                                                          psr.Facility,
                                                          SqlDbType.NVarChar));

            // The location's Detail column is a binary blob that is read as a PreSampPointDetail
            // structure to get the industry name.
            var cmd = $"SELECT Detail FROM {facDir}_Location WHERE LocName = @locName AND LocType = @locType";

            var sqlParams = new SqlParams(new ZendeLiaSqlParam("@locType",
                                                                         (int)dataLocation.LocType.PreSampPoint,
                                                                         SqlDbType.SmallInt,
                                                                         false),
                                                      new ZendeLiaSqlParam("@locName",
                                                                         psr.Location));

            var blob = sql.ReadObject(cmd, sqlParams);
            if (blob != null)
            {
              // The byte array is pinned so its address stays fixed while Marshal.PtrToStructure
              // copies it into the structure; the handle is freed right after.
              var p = GCHandle.Alloc((Byte[])blob,
                                    GCHandleType.Pinned);
              var detail = Marshal.PtrToStructure(p.AddrOfPinnedObject(),
                                                  typeof(dataLocation.PreSampPointDetail));
              psr.Industry = ((dataLocation.PreSampPointDetail)detail).PreIndustry;
              p.Free();

              // The industry's full name comes from the facility's industry table, keyed by the
              // name found in the location detail.
              cmd = $"SELECT FullName FROM {facDir}_PreIndustry WHERE IndustryName = @indName";
              psr.IndustryDescription = sql.ReadString(cmd,
                                                  new SqlParams("@indName",
                                                            psr.Industry,
                                                            SqlDbType.NVarChar));
            }

            // Keeps limits of type 1 for this location that take effect before the span ends,
            // dropping any limit replaced by a later one effective on or before the span start.
            // With limit A before the span start, B inside the span and C after its end, rows come
            // back as B then A, since each parameter is listed newest first.
            cmd = $@"SELECT ParName, EffectiveDate AS '~EffectiveDate', Detail FROM {facDir}_PreLimit AS t1 WHERE t1.LimitType = @limitType AND t1.LocName = @locName AND t1.EffectiveDate < @effDateEnd AND NOT EXISTS(SELECT * FROM { facDir}_PreLimit AS t WHERE t.LocName = t1.LocName AND t.ParName = t1.ParName AND LimitType = @limitType AND t.EffectiveDate > t1.EffectiveDate AND t.EffectiveDate <= @effDateBegin) ORDER BY ParName, EffectiveDate DESC";

            sqlParams = new SqlParams(new ZendeLiaSqlParam("@limitType",
                                                                            1,                                                                                                                                                SqlDbType.SmallInt,
                                                                            false),
                                                         new ZendeLiaSqlParam("@locName",
                                                                            psr.Location),
                                                         new ZendeLiaSqlParam("@effDateEnd",
                                                                            endDate.Value,
                                                                            SqlDbType.Int,
                                                                            false),
                                                         new ZendeLiaSqlParam("@effDateBegin",
                                                                            beginDate.Value,
                                                                            SqlDbType.Int,
                                                                            false));

            // The raw effective date is read under an alias so a typed EffectiveDate column can
            // take the real name. The alias and the Detail blob are removed once each row has been
            // converted.
            var dt = sql.ReadDataTable(cmd, sqlParams);
            dt.Columns.Add("EffectiveDate", typeof(TypedDate)).DefaultValue = TypedDate.Blank;
            dt.Columns.Add("SamplingFrequency", typeof(int));
            dt.Columns.Add("SamplingPeriod", typeof(dataPreLimit.SamplingPeriod));

            foreach (DataRow dr in dt.Rows)
            {
              // Each row's Detail blob is unpinned right after it is copied into a LimitDetail
              // structure.
              dr["EffectiveDate"] = new TypedDate(dr["~EffectiveDate"]);

              var p = GCHandle.Alloc((Byte[])dr["Detail"], GCHandleType.Pinned);
              var detail = (dataPreLimit.LimitDetail)Marshal.PtrToStructure(p.AddrOfPinnedObject(),
                                                                            typeof(dataPreLimit.LimitDetail));
              p.Free();

              // Retrieve sampling frequency.
              if (detail.SamplingFrequency != Int32.MinValue)
                dr["SamplingFrequency"] = detail.SamplingFrequency;

              // Retrieve sampling period.
              dr["SamplingPeriod"] = detail.SamplingPeriod;

              // Prevent "blank".
              if (dr["SamplingFrequency"].Equals(Blank.Value))
                dr["SamplingFrequency"] = DBNull.Value;
            }

            // After these removals the table holds ParName, EffectiveDate, SamplingFrequency and
            // SamplingPeriod only.
            dt.Columns.Remove("~EffectiveDate");
            dt.Columns.Remove("Detail");

            // Flesh out list with variable "MonthLookback" and "ExIndex".

            // First load all points.
            var samples = new List<PreSamplingRow>();
            // The outer loop starts a new parameter; the inner while loop may advance i over older
            // rows of the same parameter so they are not visited twice.
            int parIndex = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
              var r = psr.Clone();
              var effDate = new TypedDate(dt.Rows[i]["EffectiveDate"]);

              // Get other data.
              r.Parameter = dt.Rows[i]["ParName"] as string;
              // Description, decimal places and units come from the LP table for the facility
              // directory, location and parameter, with the same parameter set reused for all
              // three reads.
              sqlParams = new SqlParams(new ZendeLiaSqlParam("@facDir",
                                                                            facDir,
                                                                            SqlDbType.NVarChar,
                                                                            false),
                                                        new ZendeLiaSqlParam("@locName",
                                                                            r.Location,
                                                                            SqlDbType.NVarChar,
                                                                            false),
                                                        new ZendeLiaSqlParam("@parName",
                                                                            r.Parameter,
                                                                            SqlDbType.NVarChar,
                                                                            false));

              r.ParameterDescription = sql.ReadString("SELECT Description FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName",
                                                      sqlParams);

              r.Decimals = sql.ReadInt("SELECT ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName",
                                       sqlParams);

              r.Units = sql.ReadString("SELECT Units FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName",
                                       sqlParams);

              // A null frequency becomes 0; a sampling period outside 1 to 6 is forced to 0.
              r.SamplingFrequency = dt.Rows[i]["SamplingFrequency"] != DBNull.Value ? (int)dt.Rows[i]["SamplingFrequency"] : 0;
              r.SamplingPeriod = dt.Rows[i]["SamplingPeriod"] != DBNull.Value ? (int)dt.Rows[i]["SamplingPeriod"] : 0;
              if (r.SamplingPeriod > 6 || r.SamplingPeriod < 1)
                r.SamplingPeriod = 0;

              r.EffDate = effDate.Value.ToDateTime();

              // Prepare output row by parameter.
              r.ParameterIndex = ++parIndex;

              // safe starting condition
              DateTime findDate = ReportDate.AddMonths(months - 1);
              // findDate starts at the last month of the span (the third month when months = 3).
              // lastPoint counts the months that the current limit covers while walking backward.
              int lastPoint = 1;

              // advance by month range to cover entire range of report
              int adv = 0;
              // Walks backward from the last month of the span and adds one sample per stretch of
              // months governed by a single limit, stopping at the report month or when no older
              // limit exists.
              while (true)
              {
                adv++;
                lastPoint = 1;

                // flesh out current parameter
                if (r.EffDate > findDate)
                {
                  // If there is no older limit, the months before the current limit get no sample.
                  if (i + 1 < dt.Rows.Count && r.Parameter.Equals(dt.Rows[i + 1]["ParName"] as string))
                  {
                    ++i;
                    // Cloning keeps the sample already added unchanged when the next older limit's
                    // values are written.
                    r = r.Clone();
                    effDate = new TypedDate(dt.Rows[i]["EffectiveDate"]);
                    r.EffDate = effDate.Value.ToDateTime();

                    r.SamplingFrequency = dt.Rows[i]["SamplingFrequency"] != DBNull.Value ? (int)dt.Rows[i]["SamplingFrequency"] : 0;
                    r.SamplingPeriod = dt.Rows[i]["SamplingPeriod"] != DBNull.Value ? (int)dt.Rows[i]["SamplingPeriod"] : 0;
                    if (r.SamplingPeriod > 6 || r.SamplingPeriod < 1)
                      r.SamplingPeriod = 0;
                  }
                  else
                    break;
                }

                // advance
                while (r.EffDate < findDate && findDate > ReportDate)
                {
                  // Each step back adds one month to the piece until findDate reaches the month
                  // the limit takes effect or the report month.
                  lastPoint++;
                  findDate = findDate.AddMonths(-1);
                }

                r.MonthRange = lastPoint;
                // Offset is the number of months from the report date to findDate. Example: with
                // months = 3 and a Jan 1 report date, findDate starts at Mar 1. A limit effective
                // Feb 15 steps findDate back to Feb 1, so MonthRange = 2 and Offset = 1.
                r.Offset = (findDate.Year - ReportDate.Year) * 12 + findDate.Month - ReportDate.Month;
                samples.Add(r);

                // The piece that reaches the report month is the last one.
                if (findDate <= ReportDate)
                  break;

                // The next piece ends in the month before the one just covered.
                findDate = findDate.AddMonths(-1); // next
              }
            }

            // Now get counts and ex's.
            List<PreSamplingRow> exceedances = new List<PreSamplingRow>();
            // Each sample produces one summary row and, when v_cntp reports a positive count, one
            // extra row per exceedance. Offset, MonthRange, sampling period and frequency are
            // passed as formula arguments, and the second v_max argument is 2 for hourly
            // parameters and 0 otherwise.
            foreach (var sample in samples)
            {
              // v_max(lpnamedate, power, monthsback, ltgt, cmpparname, exceeds, countthreshold)
              var v = dataFormula.GetValue($@"v_max(lp(~,~),{sample.Offset},{(dataLP.IsHourlyLP(sample.Facility, sample.Location, sample.Parameter) ? "2" : "0")},0,0,-1e+016,{sample.MonthRange})", 
                                           new dataFormula.Context(sample.Facility,
                                                                   sample.Location,
                                                                   sample.Parameter,
                                                                   ReportDate,
                                                                   LookupMethod),
                                           true,
                                           false);
              // Zero decimal places make ToString give a whole-number Count.
              v.DecimalPlaces = 0;

              // The summary row is cloned before ExCount is set on the sample, so it keeps ExCount
              // 0.
              var p = sample.Clone();
              p.IsViolation = false;
              p.Count = v.IsBlank() ? "0" : v.ToString();
              exceedances.Add(p);

              // v_cntp(lpnamedate, monthsback, sampperiod, sampfreq, monrange)
              v = dataFormula.GetValue($@"v_cntp(lp(~,~),{p.Offset},{p.SamplingPeriod},{p.SamplingFrequency},{p.MonthRange})", 
                                       new dataFormula.Context(sample.Facility,
                                                               sample.Location,
                                                               sample.Parameter,
                                                               ReportDate,
                                                               LookupMethod),
                                       true,
                                       false);

              // A null, blank or non-positive count adds no exceedance rows.
              if (v != null && !v.IsBlank() && v.Value > 0)
              {
                sample.ExCount = Convert.ToInt32(v.Value);
                for (int iEx = 1; iEx <= sample.ExCount; iEx++)
                {
                  p = sample.Clone();
                  p.IsViolation = true;

                  // Get date.
                  var sampPeriod = (int)p.SamplingPeriod + 256 * iEx + 8;
                  // Each call encodes the sampling period plus 256 times the exceedance number
                  // plus 8 for the date query. For example, period 3 and exceedance 2 give 3 + 512
                  // + 8 = 523 here, and 531 in the value query below.
                  v = dataFormula.GetValue($@"v_cntp(lp(~,~),{p.Offset},{sampPeriod},{p.SamplingFrequency},{p.MonthRange})", 
                                           new dataFormula.Context(sample.Facility,
                                                                   sample.Location,
                                                                   sample.Parameter,
                                                                   ReportDate,
                                                                   LookupMethod),
                                           true,
                                           false);
                  // The date result is a day count added to the report date.
                  p.ExDate = ReportDate.AddDays(v.Value);

                  // Get value.
                  sampPeriod = (int)p.SamplingPeriod + 256 * iEx + 16;
                  var v2 = dataFormula.GetValue($@"v_cntp(lp(~,~),{p.Offset},{sampPeriod},{p.SamplingFrequency},{p.MonthRange})", 
                                           new dataFormula.Context(sample.Facility,
                                                                   sample.Location,
                                                                   sample.Parameter,
                                                                   ReportDate,
                                                                   LookupMethod),
                                           true,
                                           false);
                  // The exceedance value is also printed with zero decimal places.
                  v2.DecimalPlaces = 0;
                  p.Ex = v2.ToString();

                  exceedances.Add(p);
                }
              }
            }

            // Retrieve industry statistics.
            if (exceedances.Count > 0)
            {
              // Counts the violation rows in this section's list and stamps that total on every
              // row of the section.
              int indTotal = 0;
              var y = exceedances.FindAll(x => x.IsViolation);
              if (y != null)
                indTotal = y.Count;

              exceedances.ForEach(x => x.IndustryTotal = indTotal);

              // Rows are ordered by parameter, then by limit effective date. The summary row comes
              // first because false sorts before true, and exceedances follow in date order.
              this.prelimitDataRows.AddRange(exceedances
                                              .OrderBy(x => x.ParameterIndex)
                                              .ThenBy(x => x.EffDate)
                                              .ThenBy(x => x.IsViolation)
                                              .ThenBy(x => x.ExDate)
                                              .ToList());
            }
          }
        }
      }
    }

    //***************************
    public override LLDataItemCollection GetVariables(DateTime ReportDate,
                                                      DateTime PrintDate)
    {
      // Date variables are passed as yyyyMMdd, the first eight characters of the ToYYYYMMDDHHMM
      // text.
      var Variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

      // set up report date - the date the report is generated for
      Variables.Add(new LLDataItem("ReportDate",
                                   DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8),
                                   combit.ListLabel20.LlFieldType.Date_yyyyMMdd));

      // set up print date - the date the report is printed
      Variables.Add(new LLDataItem("PrintDate",
                                   DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8),
                                   combit.ListLabel20.LlFieldType.Date_yyyyMMdd));

      // get the report name for the report
      Variables.Add(new LLDataItem("ReportName",
                                   ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportName").InnerText));

      // get the facility for the report (may / may not be valid)
      Variables.Add(new LLDataItem("Facility",
                                   ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));

      // get the header for the report
      Variables.Add(new LLDataItem("Header",
                                   ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));

      // get the beginnging page number for the report
      Variables.Add(new LLDataItem("BeginningPageNum",
                                   ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/BeginningPageNum").InnerText));

      // get the allow comments flag.
      Variables.Add(new LLDataItem("AllowComments",
                                    ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComment").InnerText));

      // Months is passed as raw text and is not clamped the way GenerateData clamps it.
      Variables.Add(new LLDataItem("Months",
                                    ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText));

      // get the comments for the report, if any
      if (ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComment").InnerText.Equals("1"))
      {
        // The comment text is included only when AllowComment is exactly "1"; otherwise an empty
        // Comment variable keeps the name defined.
        Variables.Add(new LLDataItem("Comment",
                                     ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
      }
      else
      {
        Variables.Add(new LLDataItem("Comment",
                                     ""));
      }

      // get the sections from the report source doc, ie the Facility/Location combo
      Variables.Add(new LLDataItem("Sections",
                                   ReportSource.SelectNodes(@"CyvaRix/Data/Sections/Section").Count.ToString()));

      return Variables;
    }

    //***************************
    public override LLDataItemCollection GetFields(DateTime ReportDate,
                                                   int Position)
    {
      // Any position outside the row list takes the placeholder branch: -1 gives empty values, and
      // any other position gives names prefixed with d for dates, n for numbers and t for the
      // rest.
      var Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

      // get the report data
      if ((Position < 0) || (Position >= prelimitDataRows.Count))
      {
        // fields-only / last row / invalid row
        Fields.Add(new LLDataItem("FacName", (Position == -1)  ? "" : "tFacName"));
        Fields.Add(new LLDataItem("LocName", (Position == -1) ? "" : "tLocName"));
        Fields.Add(new LLDataItem("LocDesc", (Position == -1) ? "" : "tLocDesc"));
        Fields.Add(new LLDataItem("EffDate", (Position == -1) ? "" : "dEffDate", combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
        Fields.Add(new LLDataItem("ExDate", (Position == -1) ? "" : "dExDate", combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
        Fields.Add(new LLDataItem("Decimal", (Position == -1) ? "" : "nDecimal", combit.ListLabel20.LlFieldType.Numeric));
        Fields.Add(new LLDataItem("Offset", (Position == -1) ? "" : "nOffset", combit.ListLabel20.LlFieldType.Numeric));
        Fields.Add(new LLDataItem("Count", (Position == -1) ? "" : "tCount"));
        Fields.Add(new LLDataItem("Ex", (Position == -1) ? "" : "tEx"));
        Fields.Add(new LLDataItem("ExCount", (Position == -1) ? "" : "tExCount"));
        Fields.Add(new LLDataItem("IndDesc", (Position == -1) ? "" : "tIndDesc"));
        Fields.Add(new LLDataItem("IndTotal", (Position == -1) ? "" : "tIndTotal"));
        Fields.Add(new LLDataItem("Industry", (Position == -1) ? "" : "tIndustry"));
        Fields.Add(new LLDataItem("IsViolation", (Position == -1) ? "" : "nIsViolation", combit.ListLabel20.LlFieldType.Numeric));
        Fields.Add(new LLDataItem("Param", (Position == -1) ? "" : "tParam"));
        Fields.Add(new LLDataItem("ParDesc", (Position == -1) ? "" : "tParDesc"));
        Fields.Add(new LLDataItem("SampFreq", (Position == -1) ? "" : "tSampFreq"));
        Fields.Add(new LLDataItem("SampPeriod", (Position == -1) ? "" : "tSampPeriod"));
        Fields.Add(new LLDataItem("Units", (Position == -1) ? "" : "tUnits"));
      }
      else
      {
        // valid row
        Fields.Add(new LLDataItem("FacName", prelimitDataRows[Position].Facility));
        Fields.Add(new LLDataItem("LocName", prelimitDataRows[Position].Location));
        Fields.Add(new LLDataItem("LocDesc", prelimitDataRows[Position].LocationDescription));
        // Dates still at DateTime.MinValue print as empty; others print as yyyyMMdd.
        Fields.Add(new LLDataItem("EffDate", (prelimitDataRows[Position].EffDate == DateTime.MinValue) ? "" : DateTimeEx.ToYYYYMMDDHHMM(prelimitDataRows[Position].EffDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
        Fields.Add(new LLDataItem("ExDate", (prelimitDataRows[Position].ExDate == DateTime.MinValue) ? "" : DateTimeEx.ToYYYYMMDDHHMM(prelimitDataRows[Position].ExDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
        Fields.Add(new LLDataItem("Decimal", prelimitDataRows[Position].Decimals.ToString(), combit.ListLabel20.LlFieldType.Numeric));
        Fields.Add(new LLDataItem("Offset", prelimitDataRows[Position].Offset.ToString(), combit.ListLabel20.LlFieldType.Numeric));
        Fields.Add(new LLDataItem("Count", prelimitDataRows[Position].Count));
        Fields.Add(new LLDataItem("Ex", prelimitDataRows[Position].Ex));
        Fields.Add(new LLDataItem("ExCount", prelimitDataRows[Position].ExCount.ToString()));
        Fields.Add(new LLDataItem("IndDesc", prelimitDataRows[Position].IndustryDescription));
        Fields.Add(new LLDataItem("IndTotal", prelimitDataRows[Position].IndustryTotal.ToString()));
        Fields.Add(new LLDataItem("Industry", prelimitDataRows[Position].Industry));
        // The flag is passed as a numeric 1 or 0.
        Fields.Add(new LLDataItem("IsViolation", prelimitDataRows[Position].IsViolation ? "1" : "0", combit.ListLabel20.LlFieldType.Numeric));
        Fields.Add(new LLDataItem("Param", prelimitDataRows[Position].Parameter));
        Fields.Add(new LLDataItem("ParDesc", prelimitDataRows[Position].ParameterDescription));
        Fields.Add(new LLDataItem("SampFreq", prelimitDataRows[Position].SamplingFrequency.ToString()));
        Fields.Add(new LLDataItem("SampPeriod", prelimitDataRows[Position].SamplingPeriod.ToString()));
        Fields.Add(new LLDataItem("Units", prelimitDataRows[Position].Units));
      }
      return Fields;
    }

    //***************************
    public override Boolean ConvertReport(String FacName, RptSrcRecColl OldSourceRecs)
    {
      // Copies values from older source records into the existing XML nodes, matching each record
      // by name. It returns false for an empty collection, for a missing GeneralProperties,
      // GeneralInformation or Comments node, or for a missing location record. Changes made before
      // such a return are kept.
      XmlNode     CyvaRix;
      XmlNode     Data;
      XmlNode     Sections;
      XmlNode     Comments;

      Int32       NumSections;
      int         i;

      if (OldSourceRecs.Count <= 0)
        return false;

      CyvaRix = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
      if (CyvaRix == null)
        return false;

      // Each setting is copied only when both the target node and a record of the expected name
      // exist; otherwise the default from GetNewReportSource stays.
      XmlNode Element = CyvaRix.SelectSingleNode("LessThanType");
      if ((Element != null) && OldSourceRecs.ContainsName("_LTType"))
        Element.InnerText = OldSourceRecs.GetRecByName("_LTType").Value;

      Element = CyvaRix.SelectSingleNode("PageSizePercent");
      if ((Element != null) && OldSourceRecs.ContainsName("tPercent"))
        Element.InnerText = OldSourceRecs.GetRecByName("tPercent").Value;

      Element = CyvaRix.SelectSingleNode("PageXOffset");
      if ((Element != null) && OldSourceRecs.ContainsName("tOffsetX"))
        Element.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value;

      Element = CyvaRix.SelectSingleNode("PageYOffset");
      if ((Element != null) && OldSourceRecs.ContainsName("tOffsetY"))
        Element.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value;

      Element = CyvaRix.SelectSingleNode("AllowComment");
      if ((Element != null) && OldSourceRecs.ContainsName("tRemark_"))
        Element.InnerText = OldSourceRecs.GetRecByName("tRemark_").Value;

      Element = CyvaRix.SelectSingleNode("Months");
      if ((Element != null) && OldSourceRecs.ContainsName("tMonths"))
        Element.InnerText = OldSourceRecs.GetRecByName("tMonths").Value;


      Data = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
      if (Data == null)
        return false;

      Element = Data.SelectSingleNode("ReportName");
      if ((Element != null) && OldSourceRecs.ContainsName("tName"))
        Element.InnerText = OldSourceRecs.GetRecByName("tName").Value;

      Element = Data.SelectSingleNode("Facility");
      if ((Element != null) && OldSourceRecs.ContainsName("tFacility"))
        Element.InnerText = OldSourceRecs.GetRecByName("tFacility").Value;

      Element = Data.SelectSingleNode("Header");
      if ((Element != null) && OldSourceRecs.ContainsName("tHeader"))
        Element.InnerText = OldSourceRecs.GetRecByName("tHeader").Value;

      Element = Data.SelectSingleNode("BeginningPageNum");
      if ((Element != null) && OldSourceRecs.ContainsName("tNumPage"))
      {
        var s = OldSourceRecs.GetRecByName("tNumPage").Value;
        // The beginning page number is kept only when it is all digits; otherwise it is cleared.
        Element.InnerText = StringEx.ContainsOnlyDigits(s) ? s : "";
      }

      // set up sections
      Sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
      if (Sections != null)
      {
        // A tSections value that does not parse leaves NumSections at 0, so no sections are added.
        Int32.TryParse(OldSourceRecs.GetRecByName("tSections").Value, out NumSections);

        for (i = 1; i <= NumSections; i++)
        {
          String LocName = "";
          String LocDesc = "";

          // Location records are numbered from 1 with three digits, so section 7 looks for
          // "_Location.007".
          var locName = $"_Location.{i:D3}";
          if (!OldSourceRecs.ContainsName(locName))
            return false;

          LocName = OldSourceRecs.GetRecByName(locName).Value;
          // The description is looked up for the given facility rather than taken from the old
          // records.
          LocDesc = dataLocation.GetDescription(FacName, LocName);

          var FLPToCreate = new FLP(FacName, LocName, "");
          FLPToCreate.LocDesc = LocDesc;

          // The Section node from CreateNewFLPNode is appended under Sections in record order.
          var Section = CreateNewFLPNode(FLPToCreate);
          Sections.AppendChild(Section);
        }
      }

      // set up comments
      Comments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
      if (Comments == null)
        return false;

      Element = Comments.SelectSingleNode("Comment");
      if ((Element != null) && OldSourceRecs.ContainsName("_Remark"))
        Element.InnerText = OldSourceRecs.GetRecByName("_Remark").Value;

      return true;
    }

    #endregion
  }
}
