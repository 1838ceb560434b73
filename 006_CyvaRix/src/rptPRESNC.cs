/*
 * Builds the pretreatment SNC list report: it creates and converts the XML report definition,
 * supplies List & Label variables and fields, and computes one row per limit exceedance or per
 * checked month for each selected sampling point and parameter. GetReportMap normalises the dates,
 * then calls GenerateData, which fills the shared prelimitDataRows list. Only after that does it
 * call GetFields once per row, which reads that list by position. DesignReport skips GenerateData
 * and passes position -2 so the designer sees placeholder field names. GenerateData scans a
 * six-month window that starts at the report month, using the limit in force for each month.
 */
using ZendeLia;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
   /// <summary>
   /// Report plug-in whose ReportSource XML holds general properties, general information, comment
   /// text and one Section element per selected location. Its row data lives in prelimitDataRows
   /// between a GenerateData call and the GetFields calls that read it.
   /// </summary>
   public class rptPRESNC : baseReport
   {
      /// <summary>
      /// One output line of the report. GenerateData fills a per-location template, clones it per
      /// limit record, sets the month and line type, then clones it again for each exceedance or
      /// no-exceedance row. The aggregation step later overwrites the count properties on every row
      /// of a parameter.
      /// </summary>
      public class SNCRow
      {
         /// <summary>
         /// The declared order matters: GenerateData casts its loop index 0, 1 and 2 to these
         /// values, and both result sorts order by this enum, so maximum rows come before minimum
         /// rows, which come before monthly rows.
         /// </summary>
         public enum LineTypes { Maximum, Minimum, Monthly }
         public LineTypes LnType { get; set; }
         public bool IsConventional { get; set; }
         public bool IsTRC { get; set; }
         public bool IsValidLocation { get; set; }
         public bool IsValidIncludeLocaiton { get; set; }
         public bool IsViolation { get; set; }
         public DateTime Date { get; set; }
         public DateTime EffDate { get; set; }
         public DateTime ExDate { get; set; }
         /// <summary>
         /// Before aggregation this holds the number of daily values found in one month.
         /// Aggregation replaces it with the sum over all months that had data.
         /// </summary>
         public int DailyCount { get; set; }
         public int Decimals { get; set; }
         public int ExCount { get; set; }
         public int IndustryTotal { get; set; }
         public int MonthAvgCount { get; set; }
         /// <summary>
         /// Month position inside the six-month window: 0 is the report month and 5 is the last
         /// month. The value -1 means no month has been assigned yet.
         /// </summary>
         public int Offset { get; set; }
         /// <summary>
         /// One-based order in which a parameter's first limit record was read for a location. The
         /// final sort uses it, so rows keep the ParName order the query returned.
         /// </summary>
         public int ParameterIndex { get; set; }
         /// <summary>
         /// After aggregation this holds the daily value total plus the count of months with data.
         /// For example, 7 values spread over 2 months gives 9.
         /// </summary>
         public int TotalMonthCount { get; set; }
         public int TRCCount { get; set; }
         public string Ex { get; set; }
         public string Facility { get; set; }
         public string Location { get; set; }
         public string LocationDescription { get; set; }
         public string IncludeFacility { get; set; }
         public string IncludeLocation { get; set; }
         public string Industry { get; set; }
         public string IndustryDescription { get; set; }
         public string Parameter { get; set; }
         public string ParameterDescription { get; set; }
         public string Units { get; set; }
         public TypedData Limit { get; set; }
         public TypedData LowLimit { get; set; }
         public TypedData MonLimit { get; set; }
         public TypedData TRCLimit { get; set; }
         public TypedData TRCLowLimit { get; set; }
         public TypedData TRCMonLimit { get; set; }

         /// <summary>
         /// The DateTime fields start at default(DateTime), which equals DateTime.MinValue.
         /// GetFields tests for that value to print empty dates on rows that never got an effective
         /// or exceedance date.
         /// </summary>
         public SNCRow()
         {
            IsConventional = false;
            IsTRC = false;
            IsValidLocation = false;
            IsValidIncludeLocaiton = false;
            IsViolation = false;
            Date = new DateTime();
            EffDate = new DateTime();
            ExDate = new DateTime();            
            TotalMonthCount = 0;
            DailyCount = 0;
            Decimals = 0;
            ExCount = 0;
            IndustryTotal = 0;
            MonthAvgCount = 0;
            Offset = -1;
            ParameterIndex = -1;
            TRCCount = 0;
            Limit = TypedData.Blank;
            LowLimit = TypedData.Blank;
            MonLimit = TypedData.Blank;
            TRCLimit = TypedData.Blank;
            TRCLowLimit = TypedData.Blank;
            TRCMonLimit = TypedData.Blank;
         }

         /// <summary>
         /// Copies every public property by reflection through plain assignment. Value-type
         /// properties become independent, but any reference-typed value ends up shared between the
         /// original and the copy.
         /// </summary>
         public SNCRow Clone()
         {
            SNCRow reVal = new SNCRow();
            foreach (System.Reflection.PropertyInfo pi in typeof(SNCRow).GetProperties()) pi.SetValue(reVal, pi.GetValue(this, null), null);
            return reVal;
         }
      }

      public static string[] Months = { "1", "2", "3", "6", "12" };
      /// <summary>
      /// Holds the computed rows for the last GenerateData call. GenerateData clears it first, and
      /// GetFields and GetReportMap index into it.
      /// </summary>
      List<SNCRow> prelimitDataRows = new List<SNCRow>();

      public rptPRESNC() : base() 
      { 
      }
      public rptPRESNC(bool InitListLabel) : base(InitListLabel)
      {
      }

      public override string ReportState { get { return ""; } }
      public override string ReportDesc { get { return "Pretreatment SNC Report"; } }
      public override string ReportGroup { get { return ""; } }
      public override string ReportEditor { get { return "rptPRESNC.dll"; } }
      public override object ReportType { get { return ReportTypePretreatment.Pre_SNC; } }

      /// <summary>
      /// Written into the ReleaseNumber element of every new report source.
      /// </summary>
      public override int ReleaseNum { get { return 2500; } }

      public override bool IsCustom { get { return false; } }
      public override bool IsListStyle { get { return true; } }
      public override Size NavImageSize { get { return new Size(400, 300); } }
      public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
      public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

      public override bool LocationsOnly { get { return true; } }
      public override dataLocation.LocType LocationType { get { return dataLocation.LocType.PreSampPoint; } }
      public override ReportListType ListType { get { return ReportListType.Location; } }

      #region Dialog Routines
      /// <summary>
      /// The class names of these pages are the same keys that GetNavigationRegions and GetToolTip
      /// switch on.
      /// </summary>
      public override List<object> GetSetupDialogs()
      {
         return new List<object> { new frmGeneralProperties(), new frmGeneralInformation(), new frmLocations(), new frmComments() };
      }

      /// <summary>
      /// Maps each setup page to its hover area on the navigation image. The general properties
      /// area spans nearly the whole image, so the smaller areas must take precedence wherever the
      /// caller resolves overlaps.
      /// </summary>
      public override Dictionary<string, Rectangle[]> GetNavigationRegions()
      {
         int offsetX = 50; // Allows the user to hover from "Location" in the right pane to "Location" in the left pane
         Dictionary<string, Rectangle[]> rects = new Dictionary<string, Rectangle[]>();
         rects.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(11 + offsetX, 26), new Point(288 + offsetX, 60)) });
         rects.Add("frmLocations", new Rectangle[] { RectangleFromPoints(new Point(11 + offsetX, 82), new Point(288 + offsetX, 333)) });
         rects.Add("frmComments", new Rectangle[] { RectangleFromPoints(new Point(12 + offsetX, 342), new Point(288 + offsetX, 366)) });
         rects.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offsetX, 1), new Point(299 + offsetX, 399)) });
         return rects;
      }

      /// <summary>
      /// Any page name not listed here is returned unchanged as its own tooltip.
      /// </summary>
      public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
      {
         string reVal = PageName;
         switch (PageName)
         {
            case "frmGeneralProperties": reVal = "General Properties"; break;
            case "frmGeneralInformation": reVal = "General Information"; break;
            case "frmLocations": reVal = "Locations"; break;
            case "frmComments": reVal = "Comments"; break;
         }
         return reVal;
      }
      #endregion

      #region BaseReport Implementation
      /// <summary>
      /// Creates the default definition that every other method reads through absolute paths under
      /// CyvaRix/Data. GetVariables and GenerateData read InnerText on these nodes directly, so
      /// each one they query has to exist.
      /// </summary>
      public override XmlDocument GetNewReportSource()
      {
         XmlDocument reVal = new XmlDocument();
         XmlNode root = reVal.CreateElement("CyvaRix");
         XmlNode tempRootNode;
         XmlNode properties = reVal.CreateElement("Properties");
         XmlNode type = reVal.CreateElement("ReportType");
         type.InnerText = ReportDesc;
         properties.AppendChild(type);
         type = reVal.CreateElement("ReleaseNumber");
         type.InnerText = this.ReleaseNum.ToString();
         properties.AppendChild(type);
         type = reVal.CreateElement("Editor");
         type.InnerText = this.ReportEditor;
         properties.AppendChild(type);
         type = reVal.CreateElement("Template");
         type.InnerText = "rptPRESNC.lst";
         properties.AppendChild(type);
         root.AppendChild(properties);
         properties = reVal.CreateElement("Data");
         tempRootNode = reVal.CreateElement("GeneralProperties");
         XmlNode newChild = reVal.CreateElement("PageSizePercent");
         newChild.InnerText = "100";
         tempRootNode.AppendChild(newChild);
         newChild = reVal.CreateElement("PageXOffset");
         newChild.InnerText = "0";
         tempRootNode.AppendChild(newChild);
         newChild = reVal.CreateElement("PageYOffset");
         newChild.InnerText = "0";
         tempRootNode.AppendChild(newChild);
         newChild = reVal.CreateElement("AllowComment");
         newChild.InnerText = "1";
         tempRootNode.AppendChild(newChild);
         // A value of "1" makes GenerateData total counts across all line types of a parameter.
         // Any other value makes it total each line type on its own.
         newChild = reVal.CreateElement("CJP");
         newChild.InnerText = "0";
         tempRootNode.AppendChild(newChild);
         newChild = reVal.CreateElement("LessThanType");
         // GenerateData passes this stored text to ReportHelpers.GetGenericMethod to choose how
         // less-than values are handled in the data reads.
         newChild.InnerText = "0x0FFF0F3F";
         tempRootNode.AppendChild(newChild);
         properties.AppendChild(tempRootNode);
         tempRootNode = reVal.CreateElement("GeneralInformation");
         tempRootNode.AppendChild(reVal.CreateElement("ReportName"));
         tempRootNode.AppendChild(reVal.CreateElement("Facility"));
         tempRootNode.AppendChild(reVal.CreateElement("Header"));
         tempRootNode.AppendChild(reVal.CreateElement("ViolationLabel"));
         tempRootNode.AppendChild(reVal.CreateElement("BeginningPageNum"));
         properties.AppendChild(tempRootNode);
         // Starts empty; CreateNewFLPNode builds the Section children that get appended here.
         properties.AppendChild(reVal.CreateElement("Sections"));
         tempRootNode = reVal.CreateElement("Comments");
         tempRootNode.AppendChild(reVal.CreateElement("Comment"));
         properties.AppendChild(tempRootNode);
         root.AppendChild(properties);
         reVal.AppendChild(root);
         return reVal;
      }

      /// <summary>
      /// Builds a detached Section element owned by ReportSource; the caller must append it. The
      /// method returns null when there is no report source, no FLP, or any exception occurs while
      /// building it.
      /// </summary>
      public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
      {
         XmlNode reVal = null;
         if ((this.ReportSource != null) && (FLPToCreate != null))
            try
            {
               reVal = this.ReportSource.CreateElement("Section");
               XmlNode child = null;
               child = this.ReportSource.CreateElement("FacName"); child.InnerText = FLPToCreate.FacName; reVal.AppendChild(child);
               child = this.ReportSource.CreateElement("LocName"); child.InnerText = FLPToCreate.LocName; reVal.AppendChild(child);
               child = this.ReportSource.CreateElement("LocDesc"); child.InnerText = FLPToCreate.LocDesc; reVal.AppendChild(child);
               // The include facility and location start blank. ConvertReport, or whatever edits
               // the section, fills them later, and GenerateData treats a pair that fails
               // IsValidLocation as "no included data".
               child = this.ReportSource.CreateElement("IncludeFacName"); child.InnerText = ""; reVal.AppendChild(child);
               child = this.ReportSource.CreateElement("IncludeLocName"); child.InnerText = ""; reVal.AppendChild(child);
            }
            catch
            {
               reVal = null;
            }
         return reVal;
      }

      /// <summary>
      /// Opens the List &amp; Label designer on the template without running GenerateData. It
      /// registers variables for the current month and placeholder fields so the designer knows
      /// every field name.
      /// </summary>
      public override void DesignReport(IntPtr WindowHandle)
      {
         if (this.ReportSource != null)
         {
            DateTime tempReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
            DateTime tempPrintDate = DateTime.Today;
            // Templates are resolved from the lst folder beside the executable.
            string tempFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
            if (File.Exists(tempFile))
            {
               try
               {
                  Application.UseWaitCursor = true;
                  Cursor.Current = Cursors.WaitCursor;
                  LLDataItemCollection tempVars = this.GetVariables(tempReportDate, tempPrintDate);
                  this.AddVariablesToLL(tempVars, this.LL);
                  // Position -2 is out of range and is not -1, so GetFields returns placeholder
                  // names such as tFacName instead of blanks.
                  this.AddFieldsToLL(this.GetFields(tempReportDate, -2), this.LL);
                  this.LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, tempFile);
               }
               catch (Exception ex)
               {
                  Cursor.Current = Cursors.Default;
                  Application.UseWaitCursor = false;
                  if (ex is LL_User_Aborted_Exception) this.LL.Core.LlPrintAbort();
                  // A user cancel aborts the print job silently. License and entry-point errors
                  // are also left unreported, and only other exceptions get an error dialog.
                  if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException)) ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, tempFile.Replace('\\', '/')), ex);
               }
               finally
               {
                  Cursor.Current = Cursors.Default;
                  Application.UseWaitCursor = false;
                  // Removes the side files that sit next to the template with these extensions.
                  // This runs whether the designer succeeded or failed.
                  File.Delete(Path.ChangeExtension(tempFile, "~lst"));
                  File.Delete(Path.ChangeExtension(tempFile, "lsp"));
                  File.Delete(Path.ChangeExtension(tempFile, "lsv"));
                  File.Delete(Path.ChangeExtension(tempFile, "ll"));
               }
            }
            else
            {
               // The message is written to the error log and also shown to the user.
               ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, tempFile));
               ErrorHandler.Show(string.Format("Cannot find the template file: {0}", tempFile), "Cannot Print Report");
            }
         }
      }

      /// <summary>
      /// Produces the printable data set. Any exception is logged and the partially filled map is
      /// still returned, so callers can get variables without rows.
      /// </summary>
      public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
      {
         ReportMap reVal = new ReportMap(this.ReportName);
         if (this.ReportSource != null)
         {
            // A DateTime.MinValue report date means the current month. Any other date is moved to
            // the first of its month, so 17 March becomes 1 March, and the six-month window then
            // starts on a month boundary.
            ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
            PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;
            try
            {
               string tempTempl = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
               reVal.SetLSTPath(tempTempl);
               // GenerateData must run before the GetFields loop, because GetFields reads
               // prelimitDataRows by index.
               GenerateData(ReportDate);
               reVal.AddVariables(GetVariables(ReportDate, PrintDate));
               if (prelimitDataRows.Count > 0)
               {                  
                  for (int i = 0; i < prelimitDataRows.Count; i++)
                     reVal.AddFieldsRow(GetFields(ReportDate, i));
               }
               else
                  reVal.AddFieldsRow(GetFields(ReportDate, -1));
            }
            catch (Exception ex)
            { ErrorHandler.WriteError(string.Format("Error in rptPRESNC::GetReportMap() - {0}", ex.ToString())); }
         }
         return reVal;
      }

      #region IConvertReport Members
      /// <summary>
      /// Copies settings from the older record format into the current XML by record name. A
      /// setting is copied only when both its node and its record exist.
      /// </summary>
      public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
      {
         // An empty record set, or a missing GeneralProperties, GeneralInformation or Comments
         // node, makes the conversion report failure.
         if (OldSourceRecs.Count <= 0) return false;
         XmlNode generalPropertiesNode = this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
         if (generalPropertiesNode == null) return false;
         XmlNode tempNode = generalPropertiesNode.SelectSingleNode("PageSizePercent");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tPercent")) tempNode.InnerText = OldSourceRecs.GetRecByName("tPercent").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("PageXOffset");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tOffsetX")) tempNode.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("PageYOffset");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tOffsetY")) tempNode.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("AllowComment");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tRemark_")) tempNode.InnerText = OldSourceRecs.GetRecByName("tRemark_").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("CJP");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tCJP")) tempNode.InnerText = OldSourceRecs.GetRecByName("tCJP").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("LessThanType");
         if ((tempNode != null) && OldSourceRecs.ContainsName("_LTType")) tempNode.InnerText = OldSourceRecs.GetRecByName("_LTType").Value;
         generalPropertiesNode = this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
         if (generalPropertiesNode == null) return false;
         tempNode = generalPropertiesNode.SelectSingleNode("ReportName");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tName")) tempNode.InnerText = OldSourceRecs.GetRecByName("tName").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("Facility");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tFacility")) tempNode.InnerText = OldSourceRecs.GetRecByName("tFacility").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("Header");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tHeader")) tempNode.InnerText = OldSourceRecs.GetRecByName("tHeader").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("ViolationLabel");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tVioLabel")) tempNode.InnerText = OldSourceRecs.GetRecByName("tVioLabel").Value;
         tempNode = generalPropertiesNode.SelectSingleNode("BeginningPageNum");
         if ((tempNode != null) && OldSourceRecs.ContainsName("tNumPage"))
         {
            string tempNum = OldSourceRecs.GetRecByName("tNumPage").Value;
            // The starting page number is kept only when it consists solely of digits; otherwise
            // it is cleared.
            tempNode.InnerText = StringEx.ContainsOnlyDigits(tempNum) ? tempNum : "";
         }
         XmlNode locNode = this.ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");
         if (locNode != null)
         {
            string tempFac = FacName;
            // If the section count does not parse, TryParse leaves it at 0 and no sections are
            // added.
            int numSections; int.TryParse(OldSourceRecs.GetRecByName("tSections").Value, out numSections);
            for (int i = 1; i <= numSections; i++)
            {
               string tempLocName = "";
               string tempLocDesc = "";
               string tempKey = String.Format("_Location.{0:D3}", i);
               // Sections are numbered from 1 with three-digit keys, such as _Location.001. A
               // missing key stops the conversion with false, but sections already appended stay
               // in the document.
               if (!OldSourceRecs.ContainsName(tempKey)) return false;
               tempLocName = OldSourceRecs.GetRecByName(tempKey).Value;
               tempLocDesc = dataLocation.GetDescription(FacName, tempLocName);
               FLP tempFLP = new FLP(tempFac, tempLocName, "");
               tempFLP.LocDesc = tempLocDesc;
               XmlNode newNode = this.CreateNewFLPNode(tempFLP);
               XmlNode child = newNode.SelectSingleNode("IncludeLocName");
               tempKey = String.Format("tLocation2.{0:D3}", i);
               // The second location of each section is kept only when a facility name was given
               // and the location is valid for that facility. The include facility is then set to
               // that same facility.
               if ((child != null) && (!String.IsNullOrEmpty(tempFac)) && OldSourceRecs.ContainsName(tempKey))
               {
                  tempLocName = OldSourceRecs.GetRecByName(tempKey).Value;
                  if (dataLocation.IsValidLocation(FacName, tempLocName))
                  {
                     child.InnerText = tempLocName;
                     child = newNode.SelectSingleNode("IncludeFacName");
                     if (child != null) child.InnerText = tempFac;
                  }
               }
               locNode.AppendChild(newNode);
            }
         }
         generalPropertiesNode = this.ReportSource.SelectSingleNode(@"CyvaRix/Data/Comments");
         if (generalPropertiesNode == null) return false;
         tempNode = generalPropertiesNode.SelectSingleNode("Comment");
         if ((tempNode != null) && OldSourceRecs.ContainsName("_Remark")) tempNode.InnerText = OldSourceRecs.GetRecByName("_Remark").Value;
         // Reaching this point means every required node was found, whether or not each optional
         // record existed.
         return true;
      }
      #endregion

      /// <summary>
      /// Reads each variable straight from the report source, so the general information and
      /// general properties nodes created by GetNewReportSource must be present.
      /// </summary>
      public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
      {
         LLDataItemCollection reVal = new LLDataItemCollection(LLDataItemCollectionType.Variables);
         // ToYYYYMMDDHHMM returns a stamp whose first 8 characters are the date part, matching the
         // yyyyMMdd field type.
         reVal.Add(new ZendeLia.LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
         reVal.Add(new ZendeLia.LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
         reVal.Add(new ZendeLia.LLDataItem("ReportName", this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/ReportName").InnerText));
         reVal.Add(new ZendeLia.LLDataItem("Facility", this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/Facility").InnerText));
         reVal.Add(new ZendeLia.LLDataItem("Header", this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/Header").InnerText));
         reVal.Add(new ZendeLia.LLDataItem("ViolationLabel", this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/ViolationLabel").InnerText));
         reVal.Add(new ZendeLia.LLDataItem("BeginningPageNum", this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/BeginningPageNum").InnerText));
         reVal.Add(new ZendeLia.LLDataItem("AllowComments", this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/AllowComment").InnerText));
         reVal.Add(new ZendeLia.LLDataItem("CJP", this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/CJP").InnerText));
         // The comment text is passed only when AllowComment is exactly "1"; otherwise an empty
         // Comment variable is still defined so the template always finds it.
         if (this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/AllowComment").InnerText.Equals("1"))
             reVal.Add(new ZendeLia.LLDataItem("Comment", this.ReportSource.SelectSingleNode(@"CyvaRix/Data/Comments/Comment").InnerText));
         else
            reVal.Add(new ZendeLia.LLDataItem("Comment", ""));
         // The template receives the number of Section elements as text.
         reVal.Add(new ZendeLia.LLDataItem("Sections", this.ReportSource.SelectNodes(@"CyvaRix/Data/Sections/Section").Count.ToString()));
         return reVal;
      }

      /// <summary>
      /// Returns one row of fields. A position inside prelimitDataRows yields that row's values, -1
      /// yields empty values, and any other out-of-range position yields placeholder text for the
      /// designer.
      /// </summary>
      public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
      {
         LLDataItemCollection reVal = new LLDataItemCollection(LLDataItemCollectionType.Fields);
         // Position -1 comes from GetReportMap when there are no rows. Position -2 comes from
         // DesignReport.
         if ((Position < 0) || (Position >= prelimitDataRows.Count))
         {
            reVal.Add(new ZendeLia.LLDataItem("FacName", Position == -1 ? "" : "tFacName"));
            reVal.Add(new ZendeLia.LLDataItem("LocName", Position == -1 ? "" : "tLocName"));
            reVal.Add(new ZendeLia.LLDataItem("LocDesc", Position == -1 ? "" : "tLocDesc"));
            reVal.Add(new ZendeLia.LLDataItem("LocName2", Position == -1 ? "" : "tLocName2"));
            reVal.Add(new ZendeLia.LLDataItem("EffDate", Position == -1 ? "" : "tEffDate", LlFieldType.Date_yyyyMMdd));
            reVal.Add(new ZendeLia.LLDataItem("ExDate", Position == -1 ? "" : "tExDate", LlFieldType.Date_yyyyMMdd));
            reVal.Add(new ZendeLia.LLDataItem("Decimal", Position == -1 ? "" : "tDecimal", LlFieldType.Numeric));
            reVal.Add(new ZendeLia.LLDataItem("LineType", Position == -1 ? "" : "tLineType", LlFieldType.Numeric));
            reVal.Add(new ZendeLia.LLDataItem("Offset", Position == -1 ? "" : "tOffset", LlFieldType.Numeric));
            reVal.Add(new ZendeLia.LLDataItem("Ex", Position == -1 ? "" : "tEx"));
            reVal.Add(new ZendeLia.LLDataItem("IndDesc", Position == -1 ? "" : "tIndDesc"));
            reVal.Add(new ZendeLia.LLDataItem("Industry", Position == -1 ? "" : "tIndustry"));
            reVal.Add(new ZendeLia.LLDataItem("Limit", Position == -1 ? "" : "tLimit"));
            reVal.Add(new ZendeLia.LLDataItem("LowLimit", Position == -1 ? "" : "tLowLimit"));
            reVal.Add(new ZendeLia.LLDataItem("MonLimit", Position == -1 ? "" : "tMonLimit"));
            reVal.Add(new ZendeLia.LLDataItem("TRCLimit", Position == -1 ? "" : "tTRCLimit"));
            reVal.Add(new ZendeLia.LLDataItem("TRCLowLimit", Position == -1 ? "" : "tTRCLowLimit"));
            reVal.Add(new ZendeLia.LLDataItem("TRCMonLimit", Position == -1 ? "" : "tTRCMonLimit"));
            reVal.Add(new ZendeLia.LLDataItem("Param", Position == -1 ? "" : "tParam"));
            reVal.Add(new ZendeLia.LLDataItem("ParDesc", Position == -1 ? "" : "tParDesc"));
            reVal.Add(new ZendeLia.LLDataItem("Units", Position == -1 ? "" : "tUnits"));
            reVal.Add(new ZendeLia.LLDataItem("ExCount", Position == -1 ? "" : "tExCount", LlFieldType.Numeric));
            reVal.Add(new ZendeLia.LLDataItem("TRCCount", Position == -1 ? "" : "tCntTotal", LlFieldType.Numeric));
            reVal.Add(new ZendeLia.LLDataItem("DailyCount", Position == -1 ? "" : "tDailyCnt", LlFieldType.Numeric));
            reVal.Add(new ZendeLia.LLDataItem("MonthAvgCount", Position == -1 ? "" : "tDailyTotal", LlFieldType.Numeric));
            reVal.Add(new ZendeLia.LLDataItem("TotalMonthCount", Position == -1 ? "" : "tMAvTotal", LlFieldType.Numeric));
            reVal.Add(new ZendeLia.LLDataItem("IsViolation", Position == -1 ? "" : "tIsViolation", LlFieldType.Boolean));
            reVal.Add(new ZendeLia.LLDataItem("IsTRC", Position == -1 ? "" : "tIsTRC", LlFieldType.Boolean));
            return reVal;
         }
         reVal.Add(new ZendeLia.LLDataItem("FacName", prelimitDataRows[Position].Facility));
         reVal.Add(new ZendeLia.LLDataItem("LocName", prelimitDataRows[Position].Location));
         reVal.Add(new ZendeLia.LLDataItem("LocDesc", prelimitDataRows[Position].LocationDescription));
         reVal.Add(new ZendeLia.LLDataItem("LocName2", prelimitDataRows[Position].IncludeLocation));
         // Dates still at their constructor default, DateTime.MinValue, become empty strings
         // instead of a formatted year-one date.
         reVal.Add(new ZendeLia.LLDataItem("EffDate", (prelimitDataRows[Position].EffDate == DateTime.MinValue ? "" : DateTimeEx.ToYYYYMMDDHHMM(prelimitDataRows[Position].EffDate).Substring(0, 8)), LlFieldType.Date_yyyyMMdd));
         reVal.Add(new ZendeLia.LLDataItem("ExDate", (prelimitDataRows[Position].ExDate == DateTime.MinValue ? "" : DateTimeEx.ToYYYYMMDDHHMM(prelimitDataRows[Position].ExDate).Substring(0, 8)), LlFieldType.Date_yyyyMMdd));
         reVal.Add(new ZendeLia.LLDataItem("Decimal", prelimitDataRows[Position].Decimals.ToString(), LlFieldType.Numeric));
         // The line type is sent as its enum number: 0 for maximum, 1 for minimum and 2 for
         // monthly.
         reVal.Add(new ZendeLia.LLDataItem("LineType", ((int)prelimitDataRows[Position].LnType).ToString(), LlFieldType.Numeric));
         reVal.Add(new ZendeLia.LLDataItem("Offset", prelimitDataRows[Position].Offset.ToString(), LlFieldType.Numeric));
         reVal.Add(new ZendeLia.LLDataItem("Ex", prelimitDataRows[Position].Ex));
         reVal.Add(new ZendeLia.LLDataItem("IndDesc", prelimitDataRows[Position].IndustryDescription));
         reVal.Add(new ZendeLia.LLDataItem("IndTotal", prelimitDataRows[Position].IndustryTotal.ToString()));
         reVal.Add(new ZendeLia.LLDataItem("Industry", prelimitDataRows[Position].Industry));
         reVal.Add(new ZendeLia.LLDataItem("Limit", prelimitDataRows[Position].Limit.ToString()));
         // A blank optional limit prints as empty text rather than as whatever a blank TypedData
         // would turn into as a string.
         reVal.Add(new ZendeLia.LLDataItem("LowLimit", (prelimitDataRows[Position].LowLimit.IsBlank() ? "" : prelimitDataRows[Position].LowLimit.ToString())));
         reVal.Add(new ZendeLia.LLDataItem("MonLimit", (prelimitDataRows[Position].MonLimit.IsBlank() ? "" : prelimitDataRows[Position].MonLimit.ToString())));
         reVal.Add(new ZendeLia.LLDataItem("TRCLimit", (prelimitDataRows[Position].TRCLimit.IsBlank() ? "" : prelimitDataRows[Position].TRCLimit.ToString())));
         reVal.Add(new ZendeLia.LLDataItem("TRCLowLimit", (prelimitDataRows[Position].TRCLowLimit.IsBlank() ? "" : prelimitDataRows[Position].TRCLowLimit.ToString())));
         reVal.Add(new ZendeLia.LLDataItem("TRCMonLimit", (prelimitDataRows[Position].TRCMonLimit.IsBlank() ? "" : prelimitDataRows[Position].TRCMonLimit.ToString())));
         reVal.Add(new ZendeLia.LLDataItem("Param", prelimitDataRows[Position].Parameter));
         reVal.Add(new ZendeLia.LLDataItem("ParDesc", prelimitDataRows[Position].ParameterDescription));
         reVal.Add(new ZendeLia.LLDataItem("Units", prelimitDataRows[Position].Units));
         reVal.Add(new ZendeLia.LLDataItem("ExCount", prelimitDataRows[Position].ExCount.ToString(), LlFieldType.Numeric));
         reVal.Add(new ZendeLia.LLDataItem("TRCCount", prelimitDataRows[Position].TRCCount.ToString(), LlFieldType.Numeric));
         reVal.Add(new ZendeLia.LLDataItem("DailyCount", prelimitDataRows[Position].DailyCount.ToString(), LlFieldType.Numeric));
         reVal.Add(new ZendeLia.LLDataItem("MonthAvgCount", prelimitDataRows[Position].MonthAvgCount.ToString(), LlFieldType.Numeric));
         reVal.Add(new ZendeLia.LLDataItem("TotalMonthCount", prelimitDataRows[Position].TotalMonthCount.ToString(), LlFieldType.Numeric));
         reVal.Add(new ZendeLia.LLDataItem("IsViolation", prelimitDataRows[Position].IsViolation.ToString(), LlFieldType.Boolean));
         reVal.Add(new ZendeLia.LLDataItem("IsTRC", prelimitDataRows[Position].IsTRC.ToString(), LlFieldType.Boolean));
         return reVal;
      }
      #endregion

      #region Core Methods
      /// <summary>
      /// Rebuilds prelimitDataRows from scratch. For each section with a valid location, it reads
      /// the location's industry and the limit records, then checks six months of daily data
      /// against each limit. It then totals the counts per parameter and appends the sorted rows.
      /// </summary>
      private void GenerateData(DateTime ReportDate)
      {
         prelimitDataRows.Clear();
         // Read once here, this setting chooses between combined and per-line-type totals for
         // every parameter.
         bool includeCJP = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/CJP").InnerText.Equals("1");

         // Sets the window length. The offset loops in the aggregation also run over 0 to 5, which
         // matches this value of 6.
         int historyMonths = 6;
         TypedData.GenericMethod lessThan = ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
         
         TypedDate beginReportDate = new TypedDate(ReportDate);
         // The window runs from the report month up to, but not including, six months later. For a
         // 1 January report date, this end is 1 July.
         TypedDate endReportDate = new TypedDate(ReportDate.AddMonths(historyMonths));

         // Process the locations, parameters, and effective dates that are defined for this report.
         foreach (XmlNode reportLocation in this.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section"))
         {
            // This per-section template carries the location and industry details. Every parameter
            // row starts as a clone of it.
            SNCRow snc = new SNCRow();
            snc.Facility = reportLocation.SelectSingleNode("FacName").InnerText;
            snc.Location = reportLocation.SelectSingleNode("LocName").InnerText;
            snc.LocationDescription = reportLocation.SelectSingleNode("LocDesc").InnerText;
            snc.IncludeFacility = reportLocation.SelectSingleNode("IncludeFacName").InnerText;
            snc.IncludeLocation = reportLocation.SelectSingleNode("IncludeLocName").InnerText;
            // Both checks happen up front. An invalid main location skips the whole section, and
            // an invalid include pair only turns off included data.
            snc.IsValidIncludeLocaiton = dataLocation.IsValidLocation(snc.IncludeFacility, snc.IncludeLocation);
            snc.IsValidLocation = dataLocation.IsValidLocation(snc.Facility, snc.Location);

            /** GET TOP LEVEL DATA ABOUT THIS SECTION (FAC, LOCATION, INDUSTRY) **/

            if (snc.IsValidLocation)
            {
               // One connection serves every query for this section and is disposed when the
               // section is done.
               using (Sql sql = new Sql())
               {
                  // Get the directory associated with the current facility
                  string currFacilityDir = sql.ReadString("SELECT Directory FROM Facility WHERE FacName = @facName", new SqlParams("@facName", snc.Facility, SqlDbType.NVarChar));

                  // Get industry number associate with location
                  string indLocQuery = string.Format("SELECT Detail FROM {0}_Location WHERE LocName = @locName AND LocType = @locType", currFacilityDir);
                  SqlParams indLocSqlBinds = new SqlParams(
                     new ZendeLiaSqlParam("@locType", (Int32)dataLocation.LocType.PreSampPoint, SqlDbType.SmallInt),
                     new ZendeLiaSqlParam("@locName", snc.Location));
                  object detail = sql.ReadObject(indLocQuery, indLocSqlBinds);
                  if (detail != null)
                  {
                     // Detail marshall
                     GCHandle gcHandle = GCHandle.Alloc((byte[])detail, GCHandleType.Pinned);
                     dataLocation.PreSampPointDetail indDetail = (dataLocation.PreSampPointDetail)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(dataLocation.PreSampPointDetail));
                     snc.Industry = indDetail.PreIndustry;
                     gcHandle.Free();

                     // Get the industry description for the industry associated with the location
                     indLocQuery = string.Format("SELECT FullName FROM {0}_PreIndustry WHERE IndustryName = @indName", currFacilityDir);
                     // The industry name taken from the detail record is used to look up its full
                     // description.
                     snc.IndustryDescription = sql.ReadString(indLocQuery, new SqlParams("@indName", snc.Industry, SqlDbType.NVarChar));
                  }

                  // For this location the query returns every limit record that starts before the
                  // window end, except records made obsolete by a newer record for the same
                  // parameter that started before the window begin. What remains is the limit in
                  // force on the first day, plus any limit changes inside the window. The rows
                  // come grouped by parameter, newest first.
                  string query = string.Format("SELECT ParName, EffectiveDate AS '~EffectiveDate', Detail FROM {0}_PreLimit AS t1 " +
                                    "WHERE t1.LimitType = @limitType AND t1.LocName = @locName AND t1.EffectiveDate < @effDateEnd AND " +
                                                "NOT EXISTS(SELECT * FROM {0}_PreLimit AS t WHERE t.LocName = t1.LocName AND t.ParName = t1.ParName AND " +
                                                                  "LimitType = @limitType AND t.EffectiveDate > t1.EffectiveDate AND t.EffectiveDate < @effDateBegin)" +
                                    "ORDER BY ParName, EffectiveDate DESC", currFacilityDir);
                  SqlParams sqlBinds = new SqlParams(
                     new ZendeLiaSqlParam("@limitType", (Int32)dataPreLimit.LimitType.PreLimit, SqlDbType.SmallInt),
                     new ZendeLiaSqlParam("@locName", snc.Location),
                     new ZendeLiaSqlParam("@effDateEnd", endReportDate.Value, SqlDbType.Int),
                     new ZendeLiaSqlParam("@effDateBegin", beginReportDate.Value, SqlDbType.Int));
                  DataTable dt = sql.ReadDataTable(query, sqlBinds);

                  // The added columns receive values decoded from each row's Detail bytes. The raw
                  // ~EffectiveDate and Detail columns are dropped once decoding is done.
                  dt.Columns.Add("EffectiveDate", typeof(TypedDate)).DefaultValue = TypedDate.Blank;
                  dt.Columns.Add("LowLimit", typeof(Double));
                  dt.Columns.Add("Limit", typeof(Double));
                  dt.Columns.Add("MonthLimit", typeof(Double));
                  dt.Columns.Add("SamplingFrequency", typeof(Int32));
                  dt.Columns.Add("SamplingPeriod", typeof(dataPreLimit.SamplingPeriod));

                  foreach (DataRow dr in dt.Rows)
                  {
                     // The raw integer date is wrapped as a TypedDate so it can later be compared
                     // with the window dates.
                     dr["EffectiveDate"] = new TypedDate(dr["~EffectiveDate"]);
                     GCHandle gcHandle = GCHandle.Alloc((byte[])dr["Detail"], GCHandleType.Pinned);
                     dataPreLimit.LimitDetail limDet = (dataPreLimit.LimitDetail)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(dataPreLimit.LimitDetail));
                     gcHandle.Free();
                     // MinValue in the decoded struct marks a field that was never set, and such
                     // fields leave the column null.
                     if (limDet.SamplingFrequency != Int32.MinValue)
                        dr["SamplingFrequency"] = limDet.SamplingFrequency;
                     if ((limDet.LowLimit != Double.MinValue))
                        dr["LowLimit"] = limDet.LowLimit;
                     if ((limDet.Limit != Double.MinValue))
                        dr["Limit"] = limDet.Limit;
                     if ((limDet.MonthLimit != Double.MinValue))
                        dr["MonthLimit"] = limDet.MonthLimit;
                     dr["SamplingPeriod"] = limDet.SamplingPeriod;
                     // Values equal to the blank TypedData value are also turned into DBNull, so
                     // later code needs only one DBNull test per limit.
                     if (dr["SamplingFrequency"].Equals(TypedData.Blank.Value))
                        dr["SamplingFrequency"] = DBNull.Value;
                     if (dr["LowLimit"].Equals(TypedData.Blank.Value))
                        dr["LowLimit"] = DBNull.Value;
                     if (dr["Limit"].Equals(TypedData.Blank.Value))
                        dr["Limit"] = DBNull.Value;
                     if (dr["MonthLimit"].Equals(TypedData.Blank.Value))
                        dr["MonthLimit"] = DBNull.Value;

                  }
                  // These columns can be removed only after the loop above, because the loop reads
                  // them for every row.
                  dt.Columns.Remove("~EffectiveDate");
                  dt.Columns.Remove("Detail");

                  /** GET SECTION DATA FOR EACH RECORD FROM SPECIFIED EFFECTIVE DATE ONWARDS **/

                  TypedDate effectiveDate = endReportDate;
                  TypedDate tempEndReportDate = endReportDate;
                  TypedDate tempBeginReportDate = beginReportDate;

                  String lastParameter = "";
                  // This counter is local to each section, so parameter numbering restarts at 1
                  // for every location.
                  int parameterProcessed = 0;
                  List<SNCRow> resultsTable = new List<SNCRow>();
                  // Rows arrive grouped by parameter with the newest effective date first. The
                  // first row of each group sets effectiveDate, and each older row for the same
                  // parameter only fills the months before the next newer row's date.
                  foreach (DataRow dr in dt.Rows)
                  {
                     List<SNCRow> parameterResult = new List<SNCRow>();
                     // A fresh clone is made for each limit record, so limits, decimals and the
                     // month offset never leak between records.
                     SNCRow snc1 = snc.Clone();
                     TypedDate currEffDate = new TypedDate(dr["EffectiveDate"]);
                     snc1.Parameter = dr["ParName"] as String;
                     // A new parameter name marks the first, newest record of a group. It gets the
                     // next index and resets effectiveDate, while older records of the same
                     // parameter share that index.
                     if (!snc1.Parameter.Equals(lastParameter))
                     {
                        lastParameter = snc1.Parameter;
                        snc1.ParameterIndex = ++parameterProcessed;
                        effectiveDate = currEffDate;
                     }
                     else
                        snc1.ParameterIndex = parameterProcessed;
                     // Get Param Description
                     sqlBinds = new SqlParams(
                        new ZendeLiaSqlParam("@facDir", currFacilityDir, SqlDbType.NVarChar),
                        new ZendeLiaSqlParam("@locName", snc1.Location, SqlDbType.NVarChar),
                        new ZendeLiaSqlParam("@parName", snc1.Parameter, SqlDbType.NVarChar));
                     // The description, decimals and units are looked up in LP by facility
                     // directory, location and parameter, all with the same three bind values.
                     snc1.ParameterDescription = sql.ReadString("SELECT Description FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", sqlBinds);

                     // Get Decimal and Units
                     snc1.Decimals = sql.ReadInt("SELECT ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", sqlBinds);
                     snc1.Units = sql.ReadString("SELECT Units FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", sqlBinds);

                     // Determine if this is a Conventional parameter
                     sqlBinds = new SqlParams(
                        new ZendeLiaSqlParam("@parName", snc1.Parameter, SqlDbType.NVarChar),
                        new ZendeLiaSqlParam("@unitType", (int)dataChemical.ChemicalType.Conventional, SqlDbType.Int));
                     // A parameter counts as conventional only when exactly one matching chemical
                     // row has the conventional unit type.
                     snc1.IsConventional = sql.ReadInt(string.Format("SELECT Count(*) FROM {0}_Chemical WHERE ParName = @parName AND CAST(UnitType AS INTEGER) = @unitType", currFacilityDir), sqlBinds) == 1;

                     // Get Limits
                     snc1.Limit = dr["Limit"] != DBNull.Value ? new TypedData(dr["Limit"]) : TypedData.Blank;
                     // Conventional parameters get a 1.4 multiplier and all others get 1.2. For
                     // example, a limit of 10 gives a TRC limit of 14 or 12, and a blank limit
                     // gives a blank TRC limit.
                     snc1.TRCLimit = snc1.Limit.IsBlank() ? TypedData.Blank : snc1.IsConventional ? new TypedData(snc1.Limit * 1.4) : new TypedData(snc1.Limit * 1.2);
                     snc1.LowLimit = dr["LowLimit"] != DBNull.Value ? new TypedData(dr["LowLimit"]) : TypedData.Blank;
                     // The low TRC limit divides by the same multipliers, so a low limit of 6
                     // gives about 4.29 for conventional parameters or 5 otherwise.
                     snc1.TRCLowLimit = snc1.LowLimit.IsBlank() ? TypedData.Blank : snc1.IsConventional ? new TypedData(snc1.LowLimit / 1.4) : new TypedData(snc1.LowLimit / 1.2);
                     snc1.MonLimit = dr["MonthLimit"] != DBNull.Value ? new TypedData(dr["MonthLimit"]) : TypedData.Blank;
                     snc1.TRCMonLimit = snc1.MonLimit.IsBlank() ? TypedData.Blank : snc1.IsConventional ? new TypedData(snc1.MonLimit * 1.4) : new TypedData(snc1.MonLimit * 1.2);
                     // The integer effective date is stored as a DateTime for the EffDate field.
                     snc1.EffDate = Int32Ex.ToDateTime(currEffDate.Value);

                     // Walks the window backwards one month at a time. With a 1 January report
                     // date and a 1 July end, j=1 covers 1 June to 1 July with offset 5, and j=6
                     // covers 1 January to 1 February with offset 0. The loop stops once a month
                     // ends on or before this record's effective date. For an older record, any
                     // month ending after the newer record's effective date is skipped, because
                     // the newer record covers that month.
                     for (int j = 1; j <= historyMonths; j++)
                     {
                        snc1.Offset = historyMonths - j;
                        tempBeginReportDate = new TypedDate(Int32Ex.ToDateTime(endReportDate.Value).AddMonths(-j));
                        tempEndReportDate = new TypedDate(Int32Ex.ToDateTime(endReportDate.Value).AddMonths(-(j - 1)));
                        
                        // Ensure we are not processing months that end before the current effective date
                        if (tempEndReportDate <= currEffDate)
                           break;
                        // We need check if this parameter has more than one effective date for this location. The first effective date, regardless of changes,
                        // needs to process all dates, while if there is another effective date (ie. change), all old effective dates
                        // beyond that one need to be ignored (because they would be processed against improper limits).
                        
                        // Ignore if in the middle of processing this parameter (i.e., there is more than one effective date for this location and parameter)
                        if ((currEffDate != effectiveDate) && (effectiveDate < tempEndReportDate))
                           continue; // do not get data for dates in the middle of a parameter, while processing the first parameter, because it has already been captured.
                        
                        // Daily data from the include location is gathered only when that location
                        // is valid. It is attached to the main context only if at least one value
                        // was found.
                        TypedDataArray includedData = new TypedDataArray();
                        if (snc1.IsValidIncludeLocaiton)
                        {
                           dataFormula.Context _fContext = new dataFormula.Context(snc1.IncludeFacility, snc1.IncludeLocation, snc1.Parameter, Int32Ex.ToDateTime(tempBeginReportDate.Value), lessThan);
                           _fContext.PriorTo = Int32Ex.ToDateTime(tempEndReportDate.Value);
                           includedData = new TypedDataArray(dataData.Range.Daily, _fContext, false, false);
                        }
                        // The data read covers the month from its first day up to the PriorTo
                        // bound, which is the first day of the next month. The chosen less-than
                        // handling is passed along too.
                        dataFormula.Context fContext = new dataFormula.Context(snc1.Facility, snc1.Location, snc1.Parameter, Int32Ex.ToDateTime(tempBeginReportDate.Value), lessThan);
                        fContext.PriorTo = Int32Ex.ToDateTime(tempEndReportDate.Value);
                        if (includedData.Count > 0)
                           fContext.IncludedData = includedData;
                        TypedDataArray tempDrawData = new TypedDataArray(dataData.Range.Daily, fContext, false, false);
                        // Order data by sample date
                        try
                        {
                           // Sorting by sample time gives exceedance rows a chronological order.
                           // If the sort throws, the values keep the order in which they were
                           // read.
                           tempDrawData = new TypedDataArray(tempDrawData.OrderBy(x => x.Source.DateTime));
                        }
                        catch { }
                        // Set before the line-type loop, so every row cloned for this month
                        // carries the month's value count.
                        snc1.DailyCount = tempDrawData.Count;
                        // The three passes produce rows for the maximum, minimum and
                        // monthly-average checks. Inside the switch, continue skips to the next
                        // pass when that pass has no limit to test.
                        for (int flt = 0; flt < 3; flt++)
                        {
                           snc1.LnType = (SNCRow.LineTypes)flt;
                           // The count restarts for each line type within each month, so ExCount
                           // on an exceedance row numbers that row among its month and line type.
                           int exCount = 0; // reset count for each iteration
                           // Determine what data to process & count decimals
                           switch (flt)
                           {
                              case 0: // Maximum Daily 
                                 // Determine maximum decimal length
                                 if (!snc1.Limit.IsBlank())
                                 {
                                    string tempDecStr = snc1.Limit.Value.ToString();
                                    // Counts the characters from the decimal point to the end of
                                    // the limit's text, the point included. For example, 2.25 has
                                    // 4 characters with the point at index 1, giving 3, and a
                                    // value with no point gives 0. Because snc1 is reused across
                                    // months and passes, Decimals can only grow.
                                    int tempDec = tempDecStr.Length - (tempDecStr.IndexOf('.') != -1 ? tempDecStr.IndexOf('.') : tempDecStr.Length);
                                    if (tempDec > snc1.Decimals)
                                       snc1.Decimals = tempDec;
                                 }
                                 if (!snc1.TRCLimit.IsBlank())
                                 {
                                    string tempDecStr = snc1.TRCLimit.Value.ToString();
                                    int tempDec = tempDecStr.Length - (tempDecStr.IndexOf('.') != -1 ? tempDecStr.IndexOf('.') : tempDecStr.Length);
                                    if (tempDec > snc1.Decimals)
                                       snc1.Decimals = tempDec;
                                 }

                                 // Validate the row (and determine if criteria is met for processing)
                                 if (snc1.Limit.IsBlank()) continue;
                                 // There is at least one record to test
                                 foreach (TypedData td in tempDrawData)
                                 {
                                    // Add if violation
                                    if (td.IsNumber() && td > snc1.Limit)
                                    {
                                       exCount++;
                                       // Every exceedance becomes its own row, dated at the sample
                                       // time and carrying the measured value as text.
                                       SNCRow snc2 = snc1.Clone();
                                       snc2.IsViolation = true;
                                       snc2.ExDate = td.Source.DateTime;
                                       snc2.Ex = td.ToString();
                                       snc2.ExCount = exCount;
                                       snc2.Date = snc2.ExDate;
                                       // An exceedance is also marked TRC when it goes above the
                                       // raised TRC limit.
                                       snc2.IsTRC = td > snc1.TRCLimit;
                                       parameterResult.Add(snc2);
                                    }
                                 }
                                 // A month and line type with no exceedances still yield one row
                                 // dated at the month start. That keeps the month, and its value
                                 // count, visible for the totals.
                                 if (exCount == 0)
                                 {
                                    SNCRow snc2 = snc1.Clone();
                                    snc2.IsViolation = false;
                                    snc2.Date = Int32Ex.ToDateTime(tempBeginReportDate.Value);
                                    parameterResult.Add(snc2);
                                 }
                                 break;
                              case 1: // Minimum Daily
                                 // Determine maximum decimal length
                                 if (!snc1.Limit.IsBlank())
                                 {
                                    string tempDecStr = snc1.Limit.Value.ToString();
                                    int tempDec = tempDecStr.Length - (tempDecStr.IndexOf('.') != -1 ? tempDecStr.IndexOf('.') : tempDecStr.Length);
                                    if (tempDec > snc1.Decimals)
                                       snc1.Decimals = tempDec;
                                 }
                                 if (!snc1.TRCLimit.IsBlank())
                                 {
                                    string tempDecStr = snc1.TRCLimit.Value.ToString();
                                    int tempDec = tempDecStr.Length - (tempDecStr.IndexOf('.') != -1 ? tempDecStr.IndexOf('.') : tempDecStr.Length);
                                    if (tempDec > snc1.Decimals)
                                       snc1.Decimals = tempDec;
                                 }
                                 
                                 // Validate the row (and determine if criteria is met for processing)
                                 if (snc1.LowLimit.IsBlank()) continue;
                                 // There is at least one record to test
                                 foreach (TypedData td in tempDrawData)
                                 {
                                    // Add if violation
                                    if (td.IsNumber() && td < snc1.LowLimit)
                                    {
                                       exCount++;
                                       SNCRow snc2 = snc1.Clone();
                                       snc2.IsViolation = true;
                                       snc2.ExDate = td.Source.DateTime;
                                       snc2.Ex = td.ToString();
                                       snc2.ExCount = exCount;
                                       snc2.Date = snc2.ExDate;
                                       // For the minimum check, TRC means the value is below the
                                       // lowered TRC low limit.
                                       snc2.IsTRC = td < snc1.TRCLowLimit;
                                       parameterResult.Add(snc2);
                                    }
                                 }
                                 if (exCount == 0)
                                 {
                                    SNCRow snc2 = snc1.Clone();
                                    snc2.IsViolation = false;
                                    snc2.Date = Int32Ex.ToDateTime(tempBeginReportDate.Value);
                                    parameterResult.Add(snc2);
                                 }
                                 break;
                              case 2: // Monthly Average
                                 // Determine maximum decimal length
                                 if (!snc1.Limit.IsBlank())
                                 {
                                    string tempDecStr = snc1.Limit.Value.ToString();
                                    int tempDec = tempDecStr.Length - (tempDecStr.IndexOf('.') != -1 ? tempDecStr.IndexOf('.') : tempDecStr.Length);
                                    if (tempDec > snc1.Decimals)
                                       snc1.Decimals = tempDec;
                                 }
                                 if (!snc1.TRCLimit.IsBlank())
                                 {
                                    string tempDecStr = snc1.TRCLimit.Value.ToString();
                                    int tempDec = tempDecStr.Length - (tempDecStr.IndexOf('.') != -1 ? tempDecStr.IndexOf('.') : tempDecStr.Length);
                                    if (tempDec > snc1.Decimals)
                                       snc1.Decimals = tempDec;
                                 }
                                 // The monthly check runs only when a monthly limit exists. It
                                 // tests the average of all daily values in the month, so it adds
                                 // at most one exceedance row per month.
                                 if (!snc1.MonLimit.IsBlank())
                                 {
                                    if (tempDrawData.Count > 0)
                                    {
                                       // The average covers every value in the month. Only a
                                       // numeric average is compared with the monthly limit.
                                       TypedData td = tempDrawData.Avg();
                                       if (td.IsNumber() && td > snc1.MonLimit)
                                       {
                                          exCount++;
                                          SNCRow snc2 = snc1.Clone();
                                          snc2.IsViolation = true;
                                          snc2.ExDate = Int32Ex.ToDateTime(tempBeginReportDate.Value);
                                          snc2.Ex = td.ToString();
                                          snc2.ExCount = exCount;
                                          snc2.Date = snc2.ExDate;
                                          snc2.IsTRC = td > snc1.TRCMonLimit;
                                          parameterResult.Add(snc2);
                                       }
                                    }

                                    // A month with no values, or with an average within the limit,
                                    // gets a single non-exceedance row.
                                    if (exCount == 0)
                                    {
                                       SNCRow snc2 = snc1.Clone();
                                       snc2.IsViolation = false;
                                       snc2.Date = Int32Ex.ToDateTime(tempBeginReportDate.Value);
                                       parameterResult.Add(snc2);
                                    }
                                 }
                                 break;
                           }
                        }
                     }

                     // Recording this record's date lets the next, older record of the same
                     // parameter skip the months this one already covered.
                     effectiveDate = currEffDate;

                     // Rows are ordered by line type and then by date before totals are applied,
                     // so the final sort only needs to group by parameter.
                     if (parameterResult.Count > 0)
                     {
                        // Sort our results
                        parameterResult = parameterResult.OrderBy(x => x.LnType).ThenBy(x => x.Date).ToList();                        
                        // Add in count values
                        if (includeCJP)
                        {
                           // The count takes the DailyCount of the first row at each offset that
                           // had data. For example, months with 4, 0 and 3 values give monCnt 2
                           // and dailyCnt 7, so TotalMonthCount becomes 9.
                           int monCnt = 0, dailyCnt = 0;
                           for (int off = 0; off < 6; off++)
                           {
                              List<SNCRow> _data = parameterResult.FindAll(x => (x.Offset == off && x.DailyCount > 0));
                              if ((_data != null) && _data.Count > 0)
                              {
                                 monCnt++; dailyCnt += _data[0].DailyCount;
                              }
                           }
                           // Every row of the parameter gets the same totals, replacing the
                           // per-month DailyCount and the running ExCount set earlier.
                           parameterResult.ForEach(x => { x.MonthAvgCount = monCnt; });
                           parameterResult.ForEach(x => { x.DailyCount = dailyCnt; });
                           parameterResult.ForEach(x => { x.TotalMonthCount = dailyCnt + monCnt; });
                           int exTotal = 0;
                           // ExCount becomes the number of exceedance rows across all line types
                           // and months. TRCCount is counted the same way from rows marked TRC.
                           List<SNCRow> _temp = parameterResult.FindAll(x => (x.IsViolation));
                           if (_temp != null) exTotal = _temp.Count;
                           parameterResult.ForEach(x => { x.ExCount = exTotal; });
                           exTotal = 0;
                           _temp = parameterResult.FindAll(x => (x.IsTRC));
                           if (_temp != null) exTotal = _temp.Count;
                           parameterResult.ForEach(x => { x.TRCCount = exTotal; });
                        }
                        else // Include each line type as a stat line (Daily Max, Daily Min, Monthly Average)
                        {
                           // Without CJP the same month and exceedance totals are worked out
                           // separately for the maximum, minimum and monthly rows. Each line type
                           // then carries its own statistics.
                           foreach (SNCRow.LineTypes lineType in Enum.GetValues(typeof(SNCRow.LineTypes)))
                           {
                              List<SNCRow> lineData = parameterResult.FindAll(x => (x.LnType == lineType));
                              if ((lineData != null) && (lineData.Count > 0))
                              {
                                 int monCnt = 0, dailyCnt = 0;
                                 for (int off = 0; off < 6; off++)
                                 {
                                    List<SNCRow> _data = lineData.FindAll(x => (x.Offset == off && x.DailyCount > 0));
                                    if ((_data != null) && _data.Count > 0)
                                    {
                                       monCnt++; dailyCnt += _data[0].DailyCount;
                                    }
                                 }
                                 lineData.ForEach(x => { x.MonthAvgCount = monCnt; });
                                 lineData.ForEach(x => { x.DailyCount = dailyCnt; });
                                 lineData.ForEach(x => { x.TotalMonthCount = dailyCnt + monCnt; });
                                 int exTotal = 0;
                                 List<SNCRow> _temp = lineData.FindAll(x => (x.IsViolation));
                                 if (_temp != null) exTotal = _temp.Count;
                                 lineData.ForEach(x => { x.ExCount = exTotal; });
                                 exTotal = 0;
                                 _temp = lineData.FindAll(x => (x.IsTRC));
                                 if (_temp != null) exTotal = _temp.Count;
                                 lineData.ForEach(x => { x.TRCCount = exTotal; });
                              }
                           }
                        }
                        // Rows for all parameters of this location are collected before the single
                        // final sort.
                        resultsTable.AddRange(parameterResult);
                     }
                  }

                  if (resultsTable.Count > 0)
                  {
                     // Rows are grouped by parameter in the order parameters were first read, then
                     // by line type and date. Each location's rows are appended after those of
                     // earlier sections.
                     prelimitDataRows.AddRange(resultsTable.OrderBy(x => x.ParameterIndex).ThenBy(x => x.LnType).ThenBy(x => x.Date).ToList());
                  }
               }
            }
         }
      }
      #endregion
   }
}
