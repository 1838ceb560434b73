/*
 * Defines one report type for the reporting host, built on the List & Label library. Constant
 * property overrides identify the report. Two setup dialogs are paired by name with clickable
 * regions on a navigation image and with tooltips. GetNewReportSource builds the default XML
 * report source, and GetVariables reads it back by fixed XPath paths, so the element layout in the
 * two methods must stay in step. DesignReport and GetReportMap do nothing useful until
 * ReportSource is set, and both feed GetVariables: the first opens the layout designer on a
 * template in the "lst" folder beside the executable, and the second records that template path
 * and the variables for automated runs.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using combit.ListLabel20;
using ZendeLia;
using ZendeLia.SharedResources;


namespace CyvaRix
  {
  /// <summary>
  /// Summary description for rptBellanex_SWTR_Submittal.
  /// </summary>
  public class rptBellanex_SWTR_Submittal : baseReport
    {
      #region properties


      #region public string ReportState

      /// <summary>
      /// Fixed metadata for the host; each of these overrides returns a constant and ignores
      /// instance state.
      /// </summary>
      public override string ReportState
      {
        get
        {
          return "WA";
        }
      }
      #endregion


      #region public string ReportDesc

      /// <summary>
      /// Besides describing the report, this text goes into the ReportType element of every new
      /// report source and into the designer window title in DesignReport.
      /// </summary>
      public override string ReportDesc
      {
        get
        {
          return "Bellanex SWTR Submittal";
        }
      }
      #endregion


      #region public string ReportGroup

      public override string ReportGroup
      {
        get
        {
          return "WA SWTR";
        }
      }
      #endregion


      #region public string ReportEditor

      public override string ReportEditor
      {
        get
        {
          // Written into the Editor element by GetNewReportSource.
          return "rptBellanex_SWTR_Submittal.dll";
        }
      }
      #endregion


      #region public object ReportType

      public override object ReportType
      {
        get
        {
          return ReportTypeWater.Bellanex_SWTR_Submittal;
        }
      }
      #endregion


      #region public int ReleaseNum

      public override int ReleaseNum
      {
        get
        {
          // Stored as the text "2500" in the ReleaseNumber element of each new report source.
          return 2500;
        }
      }
      #endregion


      #region public bool IsCustom

      public override bool IsCustom
      {
        get
        {
          return false;
        }
      }
      #endregion


      #region public bool IsListStyle

      public override bool IsListStyle
      {
        get
        {
          return false;
        }
      }
      #endregion


      #region public Size NavImageSize

      public override System.Drawing.Size NavImageSize
      {
        get
        {
          // Pixel size of the navigation image that the rectangles from GetNavigationRegions are
          // drawn against.
          return new Size(300, 400);
        }
      }
      #endregion


      #region public byte[] GuidanceResource

      public override byte[] GuidanceResource
      {
        get
        {
          return Properties.Resources.Guidance;
        }
      }
      #endregion


      #region public Image NavImageResource

      public override System.Drawing.Image NavImageResource
      {
        get
        {
          return Properties.Resources.NavImage;
        }
      }
      #endregion


      #endregion //properties


      #region public rptBellanex_SWTR_Submittal()

      /// <summary>
      /// public constructor for the rptBellanex_SWTR_Submittal report.
      /// </summary>
      public rptBellanex_SWTR_Submittal()
        : base()
      {
      }
      #endregion public rptBellanex_SWTR_Submittal()


      #region public rptBellanex_SWTR_Submittal(bool InitListLabel)

      /// <summary>
      /// public constructor for the rptBellanex_SWTR_Submittal report.
      /// </summary>
      public rptBellanex_SWTR_Submittal(bool InitListLabel)
        : base(InitListLabel)
      {
      }
      #endregion public rptBellanex_SWTR_Submittal(bool InitListLabel)


      #region public override List<object> GetSetupDialogs()

      /// <summary>
      /// The type names of these two dialogs match the keys used in GetNavigationRegions and
      /// GetToolTip, so renaming a dialog means updating all three methods.
      /// </summary>
      public override List<object> GetSetupDialogs()
      {
        List<object> Dialogs = new List<object>();

        Dialogs.Add(new frmGeneralProperties());
        Dialogs.Add(new frmGeneralInformation());
        return Dialogs;
      }
      #endregion


      #region public override Dictionary<string,Rectangle[]> GetNavigationRegions()

      public override Dictionary<string, Rectangle[]> GetNavigationRegions()
      {
        // Every region is shifted 50 pixels right; for example, the General Information corners
        // (16,179) and (237,343) become (66,179) and (287,343).
        int DeltaX = 50;
        Dictionary<string, Rectangle[]> Regions = new Dictionary<string, System.Drawing.Rectangle[]>();
        Regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(16 + DeltaX, 179), new Point(237 + DeltaX, 343)) });
        // This rectangle spans the whole image area, so it encloses the General Information
        // rectangle added above.
        Regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + DeltaX, 1), new Point(299 + DeltaX, 399)) });
        return Regions;
      }
      #endregion


      #region GetToolTip(string PageName, Point MousePosition)

      public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
      {
        // Unknown page names fall through the switch and are returned unchanged as their own
        // tooltip.
        string ToolTip = PageName;

        switch (PageName)
        {
          case "frmGeneralProperties":
            ToolTip = "General Properties";
            break;
          case "frmGeneralInformation":
            ToolTip = "General Information";
            break;
        }
        return ToolTip;
      }
      #endregion


      #region GetNewReportSource()

      public override XmlDocument GetNewReportSource()
      {
        XmlDocument NewReportSource = new XmlDocument();
        // The root is named CyvaRix because every XPath in GetVariables starts with
        // "CyvaRix/Data/...".
        XmlNode Node = NewReportSource.CreateElement("CyvaRix");
        XmlNode Child;

        XmlNode ChildProp = NewReportSource.CreateElement("Properties");

        Child = NewReportSource.CreateElement("ReportType");
        Child.InnerText = ReportDesc;
        ChildProp.AppendChild(Child);

        Child = NewReportSource.CreateElement("ReleaseNumber");
        Child.InnerText = ReleaseNum.ToString();
        ChildProp.AppendChild(Child);

        Child = NewReportSource.CreateElement("Editor");
        Child.InnerText = ReportEditor;
        ChildProp.AppendChild(Child);

        // The template file name is stored in the source next to the release and editor values.
        Child = NewReportSource.CreateElement("Template");
        Child.InnerText = "rptBellanex_SWTR_Submittal.lst";
        ChildProp.AppendChild(Child);

        Node.AppendChild(ChildProp);

        XmlNode ChildData = NewReportSource.CreateElement("Data");

        //GeneralProperties
        Child = NewReportSource.CreateElement("GeneralProperties");
        // Default page layout is full size with no offset; GetVariables passes these strings
        // unchanged as Percent, OffsetX and OffsetY.
        XmlNode Child2 = NewReportSource.CreateElement("PageSizePercent");
        Child2.InnerText = "100";
        Child.AppendChild(Child2);

        Child2 = NewReportSource.CreateElement("PageXOffset");
        Child2.InnerText = "0";
        Child.AppendChild(Child2);

        Child2 = NewReportSource.CreateElement("PageYOffset");
        Child2.InnerText = "0";
        Child.AppendChild(Child2);
        ChildData.AppendChild(Child);
        //GeneralProperties

        Child = NewReportSource.CreateElement("GeneralInformation");
        // These elements are created empty rather than left out. SelectSingleNode returns null for
        // a missing node, so reading .InnerText in GetVariables would throw.
        Child.AppendChild(NewReportSource.CreateElement("PWSName"));
        Child.AppendChild(NewReportSource.CreateElement("PWSID"));
        Child.AppendChild(NewReportSource.CreateElement("SubmittedBy"));
        Child.AppendChild(NewReportSource.CreateElement("SubmitterTitle"));
        Child.AppendChild(NewReportSource.CreateElement("ContactName"));
        Child.AppendChild(NewReportSource.CreateElement("OfficePhone"));
        Child.AppendChild(NewReportSource.CreateElement("CellPhone"));
        Child.AppendChild(NewReportSource.CreateElement("EmailAddress"));

        // All six page-inclusion flags start as "0" and are read back as the Include* variables.
        Child2 = NewReportSource.CreateElement("IncludedPages");

        XmlNode Child3 = NewReportSource.CreateElement("Summary");
        Child3.InnerText = "0";
        Child2.AppendChild(Child3);
        Child3 = NewReportSource.CreateElement("Fluoride");
        Child3.InnerText = "0";
        Child2.AppendChild(Child3);
        Child3 = NewReportSource.CreateElement("Supplemental");
        Child3.InnerText = "0";
        Child2.AppendChild(Child3);
        Child3 = NewReportSource.CreateElement("CTDetermination");
        Child3.InnerText = "0";
        Child2.AppendChild(Child3);
        Child3 = NewReportSource.CreateElement("SWTRDistribution");
        Child3.InnerText = "0";
        Child2.AppendChild(Child3);
        Child3 = NewReportSource.CreateElement("SWTRMonthly");
        Child3.InnerText = "0";
        Child2.AppendChild(Child3);

        Child.AppendChild(Child2);

        ChildData.AppendChild(Child);

        Node.AppendChild(ChildData);

        // The finished root becomes the document element only after the whole tree is built.
        NewReportSource.AppendChild(Node);
        return NewReportSource;
      }
      #endregion


      #region DesignReport()

      public override void DesignReport(IntPtr WindowHandle)
      {
        string lstPath;

        // Check to make sure the ReportSource has been
        // been sent down from the user's workstation
        //
        if (ReportSource != null)
        {
          // First, let's make sure we have a template to
          // print from. If we don't we abort mission...
          //
          lstPath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
          // With no ReportSource the method returns silently. With a source but no template at the
          // combined path, it logs and shows an error instead of opening the designer.
          if (File.Exists(lstPath))
          {
            try
            {
              LLDataItemCollection VarsNFlds;

              // The wait cursor is reset in both the success path and the catch, because there is
              // no reset in the finally block.
              Application.UseWaitCursor = true;
              Cursor.Current = Cursors.WaitCursor;

              // The designer gets sample values: the report date is the first of the current month
              // and the print date is today, so a session started on the 17th uses the 1st and the
              // 17th.
              VarsNFlds = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
              AddVariablesToLL(VarsNFlds, LL);

              // Field definitions are registered alongside the variables so the designer can offer
              // them when editing the layout.
              AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1), LL);

              ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + ReportDesc, LlProject.List, lstPath);

              Cursor.Current = Cursors.Default;
              Application.UseWaitCursor = false;
            }

            catch (Exception err)
            {
              Cursor.Current = Cursors.Default;
              Application.UseWaitCursor = false;

              // A user abort inside List & Label is answered by telling the print engine to abort.
              if (err is LL_User_Aborted_Exception)
              {
                ((ListLabel)LL).Core.LlPrintAbort();
              }

              // User aborts, license violations and missing native entry points are swallowed
              // without a message; any other exception is shown with the template path.
              if (!(err is LL_User_Aborted_Exception)         &&
                  !(err is LL_LicenseViolation_Exception)     &&
                  !(err is EntryPointNotFoundException)         )
              {
                // Backslashes in the path are turned into forward slashes before the path is
                // placed in the formatted error text.
                ErrorHandler.Show(string.Format(global::ZendeLia.SharedResources.Properties.Resources.err_Print,
                                                                  lstPath.Replace('\\', '/')),
                                                                                               err);
              }
            }
            finally
            {
              // We don't need any of these old workspace files for print...
              File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
              // These deletes run after every designer session, including failed ones, and remove
              // files that share the template's name but use workspace extensions. File.Delete
              // does not throw when a file is absent.
              File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
              File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
              File.Delete(Path.ChangeExtension(lstPath, ".ll"));
            }
          }
          else
          {
            // The log entry carries a timestamp and a tab before the message, and the user also
            // gets a dialog.
            ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
            ErrorHandler.Show("Cannot find the template file: " + lstPath, "Cannot Print Report", null);
          }
        }
      }
      #endregion


      #region GetReportMap()

      /// <summary>
      /// return a record class that contains all of
      /// the information about this report, to be
      /// used in the automation processes
      /// </summary>
      /// <returns></returns>
      public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
      {
        // The map is created first and always returned. When ReportSource is null or an exception
        // occurs, it comes back without a template path or variables.
        ReportMap Rpt = new ReportMap(ReportName);
        string lstPath;

        // Check to make sure the ReportSource has been
        // been sent down from the user's workstation
        //
        if (ReportSource != null)
        {
          // DateTime.MinValue means no date was supplied. In every case the report date is moved
          // to the first of its month, so a date on the 20th becomes the 1st.
          if (ReportDate == DateTime.MinValue)
          {
            ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
          }
          else
          {
            ReportDate = DateTimeEx.FirstOfMonth(ReportDate);
          }

          // Unlike the report date, a supplied print date is used exactly as given.
          if (PrintDate == DateTime.MinValue)
          {
            PrintDate = DateTime.Today;
          }
          
          try
          {
            // Application.StartupPath is the executable's folder, so this resolves the same "lst"
            // location that DesignReport uses.
            lstPath = Path.Combine(Path.Combine(Application.StartupPath, "lst"), GetTemplate());
            Rpt.SetLSTPath(lstPath);
            Rpt.AddVariables(GetVariables(ReportDate, PrintDate));
          }
          catch(System.Exception err)
          {
            // Errors are only logged, not rethrown, so callers receive a partly filled map; a
            // report source missing one of the nodes GetVariables expects ends up here.
            ErrorHandler.WriteError(string.Format("Error in rptBellanex_SWTR_Submittal::GetReportMap():\n{0}", err));
          }
        }
        return Rpt;
      }
      #endregion public ReportMap GetReportMap()


      #region public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)

      public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
      {
        // Variables only; the fields used by the designer are added separately in DesignReport.
        LLDataItemCollection VarsNFlds = new LLDataItemCollection(LLDataItemCollectionType.Variables);

        // Report Date
        VarsNFlds.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

        // Print Date
        VarsNFlds.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

        // Page Attributes
        VarsNFlds.Add(new LLDataItem("Percent", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText));
        // Page values are passed as raw strings from the XML, with no numeric parsing or range
        // check here.
        VarsNFlds.Add(new LLDataItem("OffsetX", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset").InnerText));
        VarsNFlds.Add(new LLDataItem("OffsetY", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset").InnerText));

        // Each lookup requires the node to exist; a report source missing any of these elements
        // throws NullReferenceException at the .InnerText access.
        VarsNFlds.Add(new LLDataItem("PWSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSID").InnerText));
        VarsNFlds.Add(new LLDataItem("PWSName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSName").InnerText));
        VarsNFlds.Add(new LLDataItem("SubmittedBy", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SubmittedBy").InnerText));
        VarsNFlds.Add(new LLDataItem("SubmitterTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SubmitterTitle").InnerText));
        VarsNFlds.Add(new LLDataItem("ContactName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ContactName").InnerText));
        VarsNFlds.Add(new LLDataItem("OfficePhone", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OfficePhone").InnerText));
        VarsNFlds.Add(new LLDataItem("CellPhone", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CellPhone").InnerText));
        VarsNFlds.Add(new LLDataItem("EmailAddress", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/EmailAddress").InnerText));

        // Each flag's stored text (created as "0") is passed through unchanged under an
        // Include-prefixed variable name.
        VarsNFlds.Add(new LLDataItem("IncludeSummary", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/IncludedPages/Summary").InnerText));
        VarsNFlds.Add(new LLDataItem("IncludeFluoride", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/IncludedPages/Fluoride").InnerText));
        VarsNFlds.Add(new LLDataItem("IncludeSupplemental", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/IncludedPages/Supplemental").InnerText));
        VarsNFlds.Add(new LLDataItem("IncludeCTDetermination", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/IncludedPages/CTDetermination").InnerText));
        VarsNFlds.Add(new LLDataItem("IncludeSWTRDistribution", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/IncludedPages/SWTRDistribution").InnerText));
        VarsNFlds.Add(new LLDataItem("IncludeSWTRMonthly", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/IncludedPages/SWTRMonthly").InnerText));
        return VarsNFlds;
      }
      #endregion public LLDataItemCollection GetVariables()


      #region ConvertReport()

      /// <summary>
      /// Returns true without reading either argument, so nothing is converted from the older
      /// record collection.
      /// </summary>
      public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
      {
        return true;
      }
      #endregion
    }
}
