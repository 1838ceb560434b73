/*
 * Describes a non-list water report and supplies everything the host needs to run it. It exposes
 * fixed metadata, three setup dialogs with clickable areas on a navigation image, and one verify
 * form. It builds a default XML source with empty or zeroed fields. The same XML element paths are
 * later read back into report variables. Those variables feed both the List & Label designer
 * (DesignReport) and the report map (GetReportMap) through GetVariables, so the element names
 * written in GetNewReportSource and the paths read in GetVariables must stay in step.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;
namespace CyvaRix
{
public class rptBellanex_SWTR_Supplemental : ZendeLia.baseReport
{
public rptBellanex_SWTR_Supplemental() : base()
{
}
public rptBellanex_SWTR_Supplemental(bool InitListLabel) : base(InitListLabel)
{
}
public override string ReportState
{
get
{
return "WA";
}
}
public override string ReportDesc
{
get
{
return "Bellanex SWTR Supplemental";
}
}

public override string ReportGroup
{
get
{
return "WA SWTR";
}
}

public override string ReportEditor
{
get
{
return "rptBellanex_SWTR_Supplemental.dll";
}
}

public override object ReportType
{
get
{
return ReportTypeWater.Bellanex_SWTR_Supplemental;
}
}

/// <summary>
/// Copied into the ReleaseNumber element of every new report source.
/// </summary>
public override int ReleaseNum
{
get
{
return 2500;
}
}

public override bool IsCustom
{
get
{
return false;
}
}

public override bool IsListStyle
{
get
{
return false;
}
}

/// <summary>
/// The coordinates in GetNavigationRegions are given against this 300 by 400 image size.
/// </summary>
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

/// <summary>
/// Matches the single form that GetVerifyForms returns.
/// </summary>
public override int VerifyFormsCount
{
get
{
return 1;
}
}

/// <summary>
/// The dialog type names double as the page keys used by GetNavigationRegions and GetToolTip.
/// </summary>
public override List<object> GetSetupDialogs()
{
return new List<object>() {new frmGeneralProperties(), new frmGeneralInformation(), new frmQuestions()};
}

public override Dictionary<string, Rectangle[]> GetNavigationRegions()
{
// Shifts every x coordinate right by 50 and leaves y alone. For example, the first General
// Information rectangle runs from (86,67) to (313,93).
int Offset = 50;
Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();
Regions.Add("frmGeneralInformation", new Rectangle[] {RectangleFromPoints(new Point(36 + Offset, 67), new Point(263 + Offset, 93)), RectangleFromPoints(new Point(36 + Offset, 344), new Point(263 + Offset, 350)), RectangleFromPoints(new Point(168 + Offset, 350), new Point(263 + Offset, 363))});
Regions.Add("frmQuestions", new Rectangle[] {RectangleFromPoints(new Point(36 + Offset, 106), new Point(263 + Offset, 119)), RectangleFromPoints(new Point(36 + Offset, 157), new Point(263 + Offset, 209))});
// Covers nearly the whole image, with x from 51 to 349 and y from 1 to 399.
Regions.Add("frmGeneralProperties", new Rectangle[] {RectangleFromPoints(new Point(1 + Offset, 1), new Point(299 + Offset, 399))});
return Regions;
}

public override string GetToolTip(System.Xml.XmlDocument ReportSource, string PageName, Point MousePosition)
{
// Any page name not matched below is returned unchanged as its own tooltip.
string Message = PageName;
switch (PageName)
{
case "frmGeneralProperties": 
    Message = "General Properties";
    break;
case "frmGeneralInformation": 
    Message = "General Information";
    break;
case "frmQuestions": 
    Message = "Turbidity Monitoring Questions";
    break;
}
return Message;
}

/// <summary>
/// Produces a CyvaRix root with two sections: Properties describes the report, and Data holds the
/// user-edited values.
/// </summary>
public override System.Xml.XmlDocument GetNewReportSource()
{
System.Xml.XmlDocument ReportSource = new System.Xml.XmlDocument();
System.Xml.XmlNode Root = ReportSource.CreateElement("CyvaRix");
System.Xml.XmlNode Properties = ReportSource.CreateElement("Properties");
System.Xml.XmlNode Node = ReportSource.CreateElement("ReportType");
Node.InnerText = this.ReportDesc;
Properties.AppendChild(Node);
Node = ReportSource.CreateElement("ReleaseNumber");
Node.InnerText = this.ReleaseNum.ToString();
Properties.AppendChild(Node);
Node = ReportSource.CreateElement("Editor");
Node.InnerText = this.ReportEditor;
Properties.AppendChild(Node);
Node = ReportSource.CreateElement("Template");
Node.InnerText = "rptBellanex_SWTR_Supplemental.lst";
Properties.AppendChild(Node);
Root.AppendChild(Properties);
Properties = ReportSource.CreateElement("Data");
System.Xml.XmlNode General = ReportSource.CreateElement("GeneralProperties");
XmlNode GeneralChild = ReportSource.CreateElement("PageSizePercent");
// These defaults reach the template as the Percent, OffsetX and OffsetY variables.
GeneralChild.InnerText = "100";
General.AppendChild(GeneralChild);
GeneralChild = ReportSource.CreateElement("PageXOffset");
GeneralChild.InnerText = "0";
General.AppendChild(GeneralChild);
GeneralChild = ReportSource.CreateElement("PageYOffset");
GeneralChild.InnerText = "0";
General.AppendChild(GeneralChild);
Properties.AppendChild(General);
General = ReportSource.CreateElement("GeneralInformation");
// These elements are created empty so that the lookups in GetVariables find them and yield empty
// strings.
General.AppendChild(ReportSource.CreateElement("SystemID"));
General.AppendChild(ReportSource.CreateElement("TreatmentPlantNum"));
General.AppendChild(ReportSource.CreateElement("SystemName"));
General.AppendChild(ReportSource.CreateElement("County"));
General.AppendChild(ReportSource.CreateElement("SubmittedBy"));
General.AppendChild(ReportSource.CreateElement("CertificationNumber"));
General.AppendChild(ReportSource.CreateElement("TelephoneNumber"));
Properties.AppendChild(General);
General = ReportSource.CreateElement("Questions");
GeneralChild = ReportSource.CreateElement("Question1");
// Each of the five questions starts at "0".
GeneralChild.InnerText = "0";
General.AppendChild(GeneralChild);
GeneralChild = ReportSource.CreateElement("Question2");
GeneralChild.InnerText = "0";
General.AppendChild(GeneralChild);
GeneralChild = ReportSource.CreateElement("Question3");
GeneralChild.InnerText = "0";
General.AppendChild(GeneralChild);
GeneralChild = ReportSource.CreateElement("Question4");
GeneralChild.InnerText = "0";
General.AppendChild(GeneralChild);
GeneralChild = ReportSource.CreateElement("Question5");
GeneralChild.InnerText = "0";
General.AppendChild(GeneralChild);
Properties.AppendChild(General);
Root.AppendChild(Properties);
ReportSource.AppendChild(Root);
return ReportSource;
}

public override void DesignReport(IntPtr WindowHandle)
{
// With no report source loaded, the method returns without doing anything.
if (ReportSource != null)
{
// The template is expected in an "lst" folder next to the executable.
string LSTFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
if (File.Exists(LSTFile))
{
try
{
Application.UseWaitCursor = true;
Cursor.Current = Cursors.WaitCursor;
// Gives the designer sample variable values covering the first of the current month through today.
ZendeLia.LLDataItemCollection Variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
AddVariablesToLL(Variables, LL);
((ListLabel)LL).Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + ReportDesc, combit.ListLabel20.LlProject.List, LSTFile);
Cursor.Current = Cursors.Default;
Application.UseWaitCursor = false;
}
catch (Exception ex)
{
// The cursor is restored here as well as in the try block, because the finally block does not
// reset it.
Cursor.Current = Cursors.Default;
Application.UseWaitCursor = false;
// A user abort also ends the pending List & Label job.
if ((ex as LL_User_Aborted_Exception) != null)
{
((ListLabel)LL).Core.LlPrintAbort();
}
// User aborts, licence violations and missing entry points are dropped silently; every other error
// is shown with the template path.
if ((ex as LL_User_Aborted_Exception) == null && (ex as LL_LicenseViolation_Exception) == null && (ex as EntryPointNotFoundException) == null)
{
ErrorHandler.Show(string.Format(global::ZendeLia.SharedResources.Properties.Resources.err_Print, LSTFile.Replace('\\', '/')), ex);
}
}
finally
{
// Runs after both success and failure, removing the side files named after the template with other
// extensions. File.Delete does not throw when such a file is absent.
File.Delete(Path.ChangeExtension(LSTFile, ".~lst"));
File.Delete(Path.ChangeExtension(LSTFile, ".lsp"));
File.Delete(Path.ChangeExtension(LSTFile, ".lsv"));
File.Delete(Path.ChangeExtension(LSTFile, ".ll"));
}
}
else
{
// The missing template is both logged with a timestamp and shown to the user.
ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LSTFile));
ErrorHandler.Show("Cannot find the template file: " + LSTFile, "Cannot Print Report", null);
}
}
}

public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
{
ZendeLia.ReportMap Map = new ZendeLia.ReportMap(this.ReportName);
if (ReportSource != null)
{
// A default DateTime counts as unset. The report date is then forced to the first of its month, so
// a mid-month date becomes day one of that month.
ReportDate = ReportDate == new DateTime() ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
PrintDate = PrintDate == new DateTime() ? DateTime.Today : PrintDate;
// A failure here is only logged, and the map is returned with whatever was set before the error.
try
{
string LSTFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
Map.SetLSTPath(LSTFile);
Map.AddVariables(GetVariables(ReportDate, PrintDate));
}
catch (Exception ex)
{
ErrorHandler.WriteError(string.Format("Error in rptBellanex_SWTR_Supplemental::GetReportMap():\n{0}", ex));
}
}
return Map;
}

public override ZendeLia.LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
{
ZendeLia.LLDataItemCollection Variables = new ZendeLia.LLDataItemCollection(LLDataItemCollectionType.Variables);
// Keeps the first eight characters of the formatted date, matching the yyyymmdd field type.
Variables.Add(new ZendeLia.LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyymmdd));
Variables.Add(new ZendeLia.LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyymmdd));
// Every node read here must exist in the source. Documents made by GetNewReportSource contain all
// of them.
Variables.Add(new ZendeLia.LLDataItem("Percent", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText));
Variables.Add(new ZendeLia.LLDataItem("OffsetX", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset").InnerText));
Variables.Add(new ZendeLia.LLDataItem("OffsetY", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset").InnerText));
Variables.Add(new ZendeLia.LLDataItem("SystemID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemID").InnerText));
Variables.Add(new ZendeLia.LLDataItem("TreatmentPlantNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/TreatmentPlantNum").InnerText));
Variables.Add(new ZendeLia.LLDataItem("SystemName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemName").InnerText));
Variables.Add(new ZendeLia.LLDataItem("County", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
Variables.Add(new ZendeLia.LLDataItem("SubmittedBy", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SubmittedBy").InnerText));
Variables.Add(new ZendeLia.LLDataItem("CertificationNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertificationNumber").InnerText));
Variables.Add(new ZendeLia.LLDataItem("TelephoneNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/TelephoneNumber").InnerText));
Variables.Add(new ZendeLia.LLDataItem("Question1", ReportSource.SelectSingleNode("CyvaRix/Data/Questions/Question1").InnerText));
Variables.Add(new ZendeLia.LLDataItem("Question2", ReportSource.SelectSingleNode("CyvaRix/Data/Questions/Question2").InnerText));
Variables.Add(new ZendeLia.LLDataItem("Question3", ReportSource.SelectSingleNode("CyvaRix/Data/Questions/Question3").InnerText));
Variables.Add(new ZendeLia.LLDataItem("Question4", ReportSource.SelectSingleNode("CyvaRix/Data/Questions/Question4").InnerText));
Variables.Add(new ZendeLia.LLDataItem("Question5", ReportSource.SelectSingleNode("CyvaRix/Data/Questions/Question5").InnerText));
return Variables;
}

/// <summary>
/// Always empty, because this report has no per-row fields.
/// </summary>
public override ZendeLia.LLDataItemCollection GetFields(DateTime ReportDate, int Position)
{
return new ZendeLia.LLDataItemCollection(LLDataItemCollectionType.Fields);
}

/// <summary>
/// The verify form is built from the map, so it sees the variables that GetReportMap added.
/// </summary>
public override List<System.Windows.Forms.Form> GetVerifyForms(ZendeLia.ReportMap Map)
{
return new List<Form>() {new frmQuestions(Map)};
}

/// <summary>
/// Reports success without reading the old source.
/// </summary>
public override bool ConvertReport(string FacName, ZendeLia.RptSrcRecColl OldReportSource)
{
return true;
}

}
}
