/*
 * Builds a monthly summary report that takes no measurements itself. It reads the editor name and
 * report ID of up to four other saved reports from its XML report source, builds a ReportMap for
 * each, and copies chosen variables from them into its own List & Label variables, along with
 * plant identity fields and check-box flags. GetNewReportSource creates the XML skeleton that the
 * setup dialogs, GetVariables and ConvertReport read and write by path. GetReportMap must fill the
 * four page-map fields through GetRemoteReportMap before it calls GetVariables, because
 * GetVariables reads those fields. DesignReport sets a flag so GetVariables gives the designer
 * placeholder text, and ConvertReport fills the skeleton from an older named-record source.
 */
using System;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix 
{
	/// <summary>
	/// Summary sheet whose totals come from four linked page reports (pages 1, 5, 8 and 10) rather
	/// than from its own data queries; the linked reports are found through the Page*ReportEditor
	/// and Page*ReportID nodes under GeneralInformation.
	/// </summary>
	public class rptKentuckyMOR_PlantSummarySheet : baseReport
	{
		/// <summary>
		/// True only while DesignReport is running; GetVariables checks it to choose between
		/// placeholder values and values read from the page maps.
		/// </summary>
		bool isDesignMode = false;
		/// <summary>
		/// Map of the report linked as page 1, set by GetRemoteReportMap and read by GetVariables
		/// for the flow values; it stays null if no valid editor and ID were configured.
		/// </summary>
		ReportMap pg1Map;
		/// <summary>
		/// Map of the report linked as page 5, the source of the Cl2 variables in GetVariables.
		/// </summary>
		ReportMap pg5Map;
		/// <summary>
		/// Map of the report linked as page 8, the source of the HoursOper and NTU variables in
		/// GetVariables.
		/// </summary>
		ReportMap pg8Map;
		/// <summary>
		/// Map of the report linked as page 10, the source of the Chlorine and Chlorite variables
		/// in GetVariables.
		/// </summary>
		ReportMap pg10Map;

		#region Base Report Properties
		public override string ReportState { get { return "KY"; } }
		public override string ReportDesc { get { return "Kentucky MOR Plant Summary Sheet"; } }
		public override string ReportGroup { get { return ""; } }
		public override string ReportEditor { get { return "rptKentuckyMOR_PlantSummarySheet.dll"; } }
		/// <summary>
		/// Identifies this report to the framework through the water report type enumeration.
		/// </summary>
		public override object ReportType { get { return ReportTypeWater.Kentucky_MOR_PlantSummarySheet; } }
		/// <summary>
		/// Written into the ReleaseNumber node of every new report source by GetNewReportSource.
		/// </summary>
		public override int ReleaseNum { get { return 2500; } }
		public override bool IsCustom { get { return false; } }
		public override bool IsListStyle { get { return false; } }
		#endregion

		#region Resource Properties
		public override Size NavImageSize { get { return new Size (300, 400); } }
		public override byte[] GuidanceResource { get { return (byte[])Properties.Resources.Guidance; } }
		/// <summary>
		/// Picture shown in the setup splitter; the rectangles from GetNavigationRegions are placed
		/// in its coordinates.
		/// </summary>
		public override System.Drawing.Image NavImageResource { get { return (System.Drawing.Image)Properties.Resources.NavImage; } }
		#endregion

		/// <summary>
		/// Kept equal to the number of forms that GetVerifyForms returns, which is one.
		/// </summary>
		public override int VerifyFormsCount { get { return 1; } }

		#region Constructors
		public rptKentuckyMOR_PlantSummarySheet():base()
		{
		}
		/// <summary>
		/// Passes the flag on to the base class, which decides whether the List &amp; Label engine
		/// is set up.
		/// </summary>
		public rptKentuckyMOR_PlantSummarySheet(bool InitListLabel) : base(InitListLabel)
		{
		}
		#endregion

		#region SetupDialog Overrides
		/// <summary>
		/// The order here pairs each dialog with its place in the navigation image, so adding a
		/// dialog means placing it in this list by position and also adding its rectangle in
		/// GetNavigationRegions.
		/// </summary>
		public override List<object> GetSetupDialogs ()
		{
			//The Setup dialogs must be returned in the same order that they appear from left to right in the splitter navigation image.
			return new List<object>() { new frmGeneralProperties(), new frmGeneralInformation() };
		}
		/// <summary>
		/// Maps each setup dialog's type name to the clickable areas of the navigation image, with
		/// the x coordinates shifted by ImageOffset.
		/// </summary>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions ()
		{
			// All x coordinates are moved right by 50 pixels. For example, the properties area
			// runs from (1,1) to (299,399) before the shift and from (51,1) to (349,399) after it.
			int ImageOffset = 50;
			Dictionary<string, Rectangle[]> Dict = new Dictionary<string, Rectangle[]> ();
			// This area, (60,29) to (341,347) after the shift, lies wholly inside the properties
			// area added on the next line, so a click point can fall in both.
			Dict.Add ("frmGeneralInformation", new Rectangle[] { RectangleFromPoints (new Point (10 + ImageOffset, 29), new Point (291 + ImageOffset, 347)) });
			Dict.Add ("frmGeneralProperties", new Rectangle[] { RectangleFromPoints (new Point (1 + ImageOffset, 1), new Point (299 + ImageOffset, 399)) });
			return Dict;
		}
		/// <summary>
		/// Gives a display label for a navigation page name; names not listed in the switch come
		/// back unchanged as their own tooltip.
		/// </summary>
		public override string GetToolTip (XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// Default tooltip is the page name itself, used when no case below matches.
			string Tip = PageName;
			switch(PageName)
			{
				case "frmGeneralProperties":
					Tip = "General Information";
					break;
				case "frmGeneralInformation":
					Tip = "General Properties";
					break;
			}
			return Tip;
		}
		#endregion

		#region Methods
		#region GetNewReportSource
		/// <summary>
		/// Builds an empty report source: a CyvaRix root holding Properties (assigned facility,
		/// type description, release, editor DLL, template file) and Data. Data has three groups:
		/// GeneralProperties with its page layout defaults, GeneralInformation with plant identity
		/// and the four linked page slots, and Reporting with the check-box flags. Every XPath used
		/// elsewhere in this class points into this structure.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument ret = new XmlDocument ();
			XmlNode RootNode = ret.CreateElement ("CyvaRix");
			XmlNode ChildNode = ret.CreateElement ("Properties");
			ChildNode.AppendChild(ret.CreateElement ("AssignedFacility"));
			XmlNode GrandChildNode = ret.CreateElement ("ReportType");
			GrandChildNode.InnerText = this.ReportDesc;
			ChildNode.AppendChild (GrandChildNode);
			GrandChildNode = ret.CreateElement ("ReleaseNumber");
			GrandChildNode.InnerText = this.ReleaseNum.ToString ();
			ChildNode.AppendChild (GrandChildNode);
			GrandChildNode = ret.CreateElement ("Editor");
            GrandChildNode.InnerText = this.ReportEditor;
			ChildNode.AppendChild (GrandChildNode);
			GrandChildNode = ret.CreateElement ("Template");
			// Template file name; DesignReport and GetReportMap look for their template in the
			// "lst" folder next to the executable.
			GrandChildNode.InnerText = "rptKentuckyMOR_PlantSummarySheet.lst";
			ChildNode.AppendChild (GrandChildNode);
			RootNode.AppendChild (ChildNode);
			
			//Add the MainData node for the report-specific data.
			ChildNode = ret.CreateElement ("Data");
			// Page layout defaults: 100 percent size and zero X and Y offsets. ConvertReport may
			// overwrite these values.
			GrandChildNode = ret.CreateElement ("GeneralProperties");
			XmlNode GGChildNode = ret.CreateElement("LessThanType");
			// Stored as text exactly as written; ConvertReport overwrites it from the old source's
			// _LTType record when one is present.
			GGChildNode.InnerText = "0x0FFF0F3F";
			GrandChildNode.AppendChild (GGChildNode);
			GGChildNode = ret.CreateElement("PageSizePercent");
			GGChildNode.InnerText = "100";
			GrandChildNode.AppendChild (GGChildNode);
			GGChildNode = ret.CreateElement("PageXOffset");
			GGChildNode.InnerText = "0";
			GrandChildNode.AppendChild (GGChildNode);
			GGChildNode = ret.CreateElement("PageYOffset");
			GGChildNode.InnerText = "0";
			GrandChildNode.AppendChild (GGChildNode);
			ChildNode.AppendChild (GrandChildNode);
			// Plant identity nodes, then an ID, an editor and a name slot for each linked page.
			// GetRemoteReportMap needs both the editor and a whole-number ID before it will use a
			// page.
			GrandChildNode = ret.CreateElement ("GeneralInformation");
			GrandChildNode.AppendChild (ret.CreateElement ("PWSID"));
			GrandChildNode.AppendChild (ret.CreateElement ("PlantID"));
			GrandChildNode.AppendChild (ret.CreateElement ("PWSName"));
			GrandChildNode.AppendChild (ret.CreateElement ("AgencyInt"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page1ReportID"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page1ReportEditor"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page1ReportName"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page5ReportID"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page5ReportEditor"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page5ReportName"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page8ReportID"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page8ReportEditor"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page8ReportName"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page10ReportID"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page10ReportEditor"));
			GrandChildNode.AppendChild (ret.CreateElement ("Page10ReportName"));
			ChildNode.AppendChild (GrandChildNode);
			// Empty flag nodes; GetVariables passes each one to List & Label as a Boolean variable
			// with the same name.
			GrandChildNode = ret.CreateElement ("Reporting");
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt1"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt2"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt3"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt4"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt5"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt6"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt7"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt8"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckIndFilt9"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckCombFilt1"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckEntryPoint1"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckEntryPoint2"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckChlorine1"));
			GrandChildNode.AppendChild (ret.CreateElement ("ckChlorite1"));
			ChildNode.AppendChild (GrandChildNode);
			RootNode.AppendChild (ChildNode);

			// The root is attached only after its whole tree is built, so the returned document
			// always has this single root.
			ret.AppendChild (RootNode);
			return ret;
		}
		#endregion

		#region DesignReport
		/// <summary>
		/// Opens the List &amp; Label designer on this report's template. Variables come from the
		/// current month up to today, and fields start on the first of this month. Nothing happens
		/// when no report source is loaded.
		/// </summary>
		public override void DesignReport (IntPtr WindowHandle)
		{
			if (this.ReportSource != null) {
				// Makes GetVariables, called just below, return placeholder strings in place of
				// the linked page values, since no page maps are built in design mode.
				isDesignMode = true;
				// Template is looked up as <exe folder>/lst/<template name>; when the file is
				// missing, the else branch below logs and shows an error and the designer is not
				// opened.
				string TemplateFile = Path.Combine (Path.Combine (Path.GetDirectoryName (Application.ExecutablePath), "lst"), GetTemplate ());
				if (File.Exists (TemplateFile)) {
					try {
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

						// Variables and fields are registered with the engine before the designer
						// opens, so the designer can list them for the template.
						LLDataItemCollection Vars = GetVariables (DateTimeEx.FirstOfMonth (DateTime.Today), DateTime.Today);
						// The designer works on the template file itself; the finally block then
						// removes side files with the same base name.
						AddVariablesToLL (Vars, this.LL);
						AddFieldsToLL (GetFields (DateTimeEx.FirstOfMonth (DateTime.Today), 0), this.LL);

						((ListLabel)this.LL).Core.LlDefineLayout (WindowHandle, String.Format ("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, TemplateFile);

						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					} catch (Exception ex) {
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
						// A user cancel is passed to LlPrintAbort so any print job already started
						// is ended.
						if (ex is LL_User_Aborted_Exception) {
							((ListLabel)this.LL).Core.LlPrintAbort ();	//Just in case something was already started
						}
						// User cancels, license violations and missing native entry points are not
						// shown to the user; every other exception opens an error dialog naming
						// the template path with forward slashes.
						if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException)) {
							ErrorHandler.Show (String.Format (ZendeLia.SharedResources.Properties.Resources.err_Print, TemplateFile.Replace ('\\', '/')), ex);
						}
					} finally {
						// Runs on both success and failure; File.Delete does not throw when the
						// named file is absent, so only a locked or protected file would make this
						// cleanup fail.
						File.Delete (Path.ChangeExtension (TemplateFile, ".~lst"));	//Cleanup images, pdf files, etc.
                        File.Delete (Path.ChangeExtension (TemplateFile, ".lsp"));
                        File.Delete (Path.ChangeExtension (TemplateFile, ".lsv"));
						File.Delete (Path.ChangeExtension (TemplateFile, ".ll"));
					}
				} else {
					ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, TemplateFile));
					ErrorHandler.Show (String.Format ("Cannot find the template file: {0}", TemplateFile), "Cannot Print Report", null);
				}
				// Cleared after the whole branch, so later GetVariables calls read the real page
				// maps again.
				isDesignMode = false;
			}
		}
		#endregion

		#region GetReportMap
		/// <summary>
		/// Builds the map used for printing: it sets the template path, loads the four linked page
		/// maps, then adds this report's variables. Any exception is only logged, and the map is
		/// returned with whatever was set up to that point.
		/// </summary>
		public override ReportMap GetReportMap (DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap Map = new ReportMap (this.ReportName);
			if (this.ReportSource != null) {
				// A default ReportDate means the current month. Any other date is moved to day 1
				// of its month, so a mid-month date gives the same report as the 1st.
				ReportDate = (ReportDate == default (DateTime)) ? DateTimeEx.FirstOfMonth (DateTime.Today) : DateTimeEx.FirstOfMonth (ReportDate);
				// A default PrintDate becomes today; any other value is kept unchanged, time part
				// included.
				PrintDate = (PrintDate == default (DateTime)) ? DateTime.Today : PrintDate;
				try {
					string TemplatePath = Path.Combine (Path.Combine (Path.GetDirectoryName (Application.ExecutablePath), "lst"), GetTemplate ());
					Map.SetLSTPath (TemplatePath);
					// Must come before GetVariables on the next line, because GetVariables reads
					// the pg1/pg5/pg8/pg10 fields that this call sets.
					GetRemoteReportMap (ReportDate, PrintDate);
					Map.AddVariables (GetVariables (ReportDate, PrintDate));
				} catch (Exception ex) {
					ErrorHandler.WriteError (String.Format ("Error in rptKentuckyMOR_PlantSummarySheet::GetReportMap() - {0}", ex.ToString ()));
				}
			}
			return Map;
		}
		//We need to check to make sure there are Report Source nodes to process for the current printing Facility.
		void GetRemoteReportMap (DateTime ReportDate, DateTime PrintDate)
		{
			// Page 1 is loaded only when its editor text is not empty and its ID parses as an int;
			// an ID such as "12" passes, while "" or "abc" skips the page and leaves pg1Map as it
			// was.
			string ReportEditor = XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/Page1ReportEditor");
			string ReportID = XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/Page1ReportID");
			int ReportIdInt;
			if (!String.IsNullOrEmpty (ReportEditor) && int.TryParse (ReportID, out ReportIdInt)) {
				// The linked report is created from its editor name, set up with the stored ID,
				// and asked for its map with the same dates as this report; the using block
				// disposes it once the map has been taken.
				using (baseReport r = baseReport.GetReportInstance (ReportEditor)) {
					//Properly initialize and get report map
					r.Init (ReportIdInt);
					pg1Map = r.GetReportMap (ReportDate, PrintDate);
				}
			}

			// The same steps as for page 1, with the Page5 nodes feeding pg5Map.
			ReportEditor = XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/Page5ReportEditor");
			ReportID = XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/Page5ReportID");
			int ReportIdInt2;
			if (!String.IsNullOrEmpty (ReportEditor) && int.TryParse (ReportID, out ReportIdInt2)) {
				using (baseReport r = baseReport.GetReportInstance (ReportEditor)) {
					//Properly initialize and get report map
					r.Init (ReportIdInt2);
					pg5Map = r.GetReportMap (ReportDate, PrintDate);
				}
			}

			// The same steps, with the Page8 nodes feeding pg8Map.
			ReportEditor = XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/Page8ReportEditor");
			ReportID = XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/Page8ReportID");
			int ReportIdInt3;
			if (!String.IsNullOrEmpty (ReportEditor) && int.TryParse (ReportID, out ReportIdInt3)) {
				using (baseReport r = baseReport.GetReportInstance (ReportEditor)) {
					//Properly initialize and get report map
					r.Init (ReportIdInt3);
					pg8Map = r.GetReportMap (ReportDate, PrintDate);
				}
			}

			// The same steps, with the Page10 nodes feeding pg10Map.
			ReportEditor = XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/Page10ReportEditor");
			ReportID = XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/Page10ReportID");
			int ReportIdInt4;
			if (!String.IsNullOrEmpty (ReportEditor) && int.TryParse (ReportID, out ReportIdInt4)) {
				using (baseReport r = baseReport.GetReportInstance (ReportEditor)) {
					//Properly initialize and get report map
					r.Init (ReportIdInt4);
					pg10Map = r.GetReportMap (ReportDate, PrintDate);
				}
			}
		}
		#endregion

		#region GetVariables
		/// <summary>
		/// Builds this report's List &amp; Label variables: report and print dates, plant identity
		/// text, Boolean flags from the Reporting nodes, and the summary values. Summary variables
		/// are always added under the same names; in design mode they hold placeholder text,
		/// otherwise they are copied from the linked page maps, or left empty when a map or one of
		/// its variables is missing.
		/// </summary>
		public override LLDataItemCollection GetVariables (DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection Vars = new LLDataItemCollection (LLDataItemCollectionType.Variables);

			// Drops the day and time, so the ReportDate variable always holds the 1st of the
			// report month.
			DateTime Date = new DateTime (ReportDate.Year, ReportDate.Month, 1);
			// Takes the first 8 characters of the YYYYMMDDHHMM string, the year, month and day, to
			// match the yyyymmdd date field type.
			Vars.Add (new LLDataItem ("ReportDate", DateTimeEx.ToYYYYMMDDHHMM (Date).Substring (0, 8), LlFieldType.Date_yyyymmdd));
			Vars.Add (new LLDataItem ("PrintDate", DateTimeEx.ToYYYYMMDDHHMM (PrintDate).Substring (0, 8), LlFieldType.Date_yyyymmdd));
			Vars.Add (new LLDataItem ("PWSID", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/PWSID")));
			Vars.Add (new LLDataItem ("PlantID", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/PlantID")));
			Vars.Add (new LLDataItem ("PWSName", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/PWSName")));
			Vars.Add (new LLDataItem ("AgencyInt", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/GeneralInformation/AgencyInt")));

			// Each flag's stored text is passed unchanged with the Boolean field type; an empty
			// node from a new report source is passed as an empty string.
			Vars.Add (new LLDataItem ("ckIndFilt1", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt1"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckIndFilt2", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt2"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckIndFilt3", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt3"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckIndFilt4", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt4"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckIndFilt5", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt5"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckIndFilt6", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt6"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckIndFilt7", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt7"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckIndFilt8", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt8"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckIndFilt9", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckIndFilt9"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckCombFilt1", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckCombFilt1"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckEntryPoint1", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckEntryPoint1"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckEntryPoint2", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckEntryPoint2"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckChlorine1", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckChlorine1"), LlFieldType.Boolean));
			Vars.Add (new LLDataItem ("ckChlorite1", XmlNodeEx.SelectNodeTextOrReportError (this.ReportSource, "CyvaRix/Data/Reporting/ckChlorite1"), LlFieldType.Boolean));

			// Design mode has no page maps, so each summary variable holds a "t"-prefixed copy of
			// its own name that the designer can display.
			if (isDesignMode) {
				Vars.Add (new LLDataItem ("FlowTotalGal", "tFlowTotalGal"));
				Vars.Add (new LLDataItem ("FlowAvgGal", "tFlowAvgGal"));
				Vars.Add (new LLDataItem ("GPDMax", "tGPDMax"));
				Vars.Add (new LLDataItem ("NumDaysOper", "tNumDaysOper"));
				Vars.Add (new LLDataItem ("Cl2Min", "tCl2Min"));
				Vars.Add (new LLDataItem ("Cl2Free", "tCl2Free"));
				Vars.Add (new LLDataItem ("Cl2Comb", "tCl2Comb"));
				Vars.Add (new LLDataItem ("Cl2LowCount", "tCl2LowCount"));
				Vars.Add (new LLDataItem ("HoursOper", "tHoursOper"));
				Vars.Add (new LLDataItem ("NTUCnt", "tNTUCnt"));
				Vars.Add (new LLDataItem ("NTUMaxMax", "tNTUMaxMax"));
				Vars.Add (new LLDataItem ("NTUGTp1", "tNTUGTp1"));
				Vars.Add (new LLDataItem ("NTUGTp3", "tNTUGTp3"));
				Vars.Add (new LLDataItem ("NTUGT1Conv", "tNTUGT1Conv"));
				Vars.Add (new LLDataItem ("NTUGT1SS", "tNTUGT1SS"));
				Vars.Add (new LLDataItem ("NTUGT5", "tNTUGT5"));
				Vars.Add (new LLDataItem ("ChlorineCount", "tChlorineCount"));
				Vars.Add (new LLDataItem ("ChlorineMax", "tChlorineMax"));
				Vars.Add (new LLDataItem ("ChlorineNumEx", "tChlorineNumEx"));
				Vars.Add (new LLDataItem ("ChloriteCount", "tChloriteCount"));
				Vars.Add (new LLDataItem ("ChloriteMax", "tChloriteMax"));
				Vars.Add (new LLDataItem ("ChloriteNumEx", "tChloriteNumEx"));
			} else {
				// Page 1 supplies the C1 totals. When any of these variables is missing, the
				// matching variable is added empty, so the template always finds the name.
				if (pg1Map != null) {
					LLDataItem Item = pg1Map.GetVariable ("C1.Total");
					if (Item != null) {
						// Only the item's Value is copied; its field type from the child map is
						// not passed on.
						Vars.Add (new LLDataItem ("FlowTotalGal", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("FlowTotalGal", ""));
					}
					Item = pg1Map.GetVariable ("C1.Avg");
					if (Item != null) {
						Vars.Add (new LLDataItem ("FlowAvgGal", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("FlowAvgGal", ""));
					}
					Item = pg1Map.GetVariable ("C1.Max");
					if (Item != null) {
						Vars.Add (new LLDataItem ("GPDMax", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("GPDMax", ""));
					}
					Item = pg1Map.GetVariable ("C1.NumDays");
					if (Item != null) {
						Vars.Add (new LLDataItem ("NumDaysOper", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("NumDaysOper", ""));
					}
				} else {
					Vars.Add (new LLDataItem ("FlowTotalGal", ""));
					Vars.Add (new LLDataItem ("FlowAvgGal", ""));
					Vars.Add (new LLDataItem ("GPDMax", ""));
					Vars.Add (new LLDataItem ("NumDaysOper", ""));
				}
				// Page 5 supplies the C9 values, renamed to this report's Cl2 variables; for
				// example, C9.NumLess1 becomes Cl2Free.
				if (pg5Map != null) {
					LLDataItem Item = pg5Map.GetVariable ("C9.Min");
					if (Item != null) {
						Vars.Add (new LLDataItem ("Cl2Min", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("Cl2Min", ""));
					}
					Item = pg5Map.GetVariable ("C9.NumLess1");
					if (Item != null) {
						Vars.Add (new LLDataItem ("Cl2Free", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("Cl2Free", ""));
					}
					Item = pg5Map.GetVariable ("C9.NumLess2");
					if (Item != null) {
						Vars.Add (new LLDataItem ("Cl2Comb", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("Cl2Comb", ""));
					}
					Item = pg5Map.GetVariable ("C9.NumRead");
					if (Item != null) {
						Vars.Add (new LLDataItem ("Cl2LowCount", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("Cl2LowCount", ""));
					}
				} else {
					Vars.Add (new LLDataItem ("Cl2Min", ""));
					Vars.Add (new LLDataItem ("Cl2Free", ""));
					Vars.Add (new LLDataItem ("Cl2Comb", ""));
					Vars.Add (new LLDataItem ("Cl2LowCount", ""));
				}
				// Page 8 mixes one column value (C1.Sum, renamed HoursOper) with NTU values whose
				// names are the same in both reports.
				if (pg8Map != null) {
					LLDataItem Item = pg8Map.GetVariable ("C1.Sum");
					if (Item != null) {
						Vars.Add (new LLDataItem ("HoursOper", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("HoursOper", ""));
					}
					Item = pg8Map.GetVariable ("NTUCnt");
					if (Item != null) {
						Vars.Add (new LLDataItem ("NTUCnt", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("NTUCnt", ""));
					}
					Item = pg8Map.GetVariable ("NTUMaxMax");
					if (Item != null) {
						Vars.Add (new LLDataItem ("NTUMaxMax", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("NTUMaxMax", ""));
					}
					Item = pg8Map.GetVariable ("NTUGTp1");
					if (Item != null) {
						Vars.Add (new LLDataItem ("NTUGTp1", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("NTUGTp1", ""));
					}
					Item = pg8Map.GetVariable ("NTUGTp3");
					if (Item != null) {
						Vars.Add (new LLDataItem ("NTUGTp3", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("NTUGTp3", ""));
					}
					Item = pg8Map.GetVariable ("NTUGT1Conv");
					if (Item != null) {
						Vars.Add (new LLDataItem ("NTUGT1Conv", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("NTUGT1Conv", ""));
					}
					Item = pg8Map.GetVariable ("NTUGT1SS");
					if (Item != null) {
						Vars.Add (new LLDataItem ("NTUGT1SS", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("NTUGT1SS", ""));
					}
					Item = pg8Map.GetVariable ("NTUGT5");
					if (Item != null) {
						Vars.Add (new LLDataItem ("NTUGT5", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("NTUGT5", ""));
					}
				} else {
					Vars.Add (new LLDataItem ("HoursOper", ""));
					Vars.Add (new LLDataItem ("NTUCnt", ""));
					Vars.Add (new LLDataItem ("NTUMaxMax", ""));
					Vars.Add (new LLDataItem ("NTUGTp1", ""));
					Vars.Add (new LLDataItem ("NTUGTp3", ""));
					Vars.Add (new LLDataItem ("NTUGT1Conv", ""));
					Vars.Add (new LLDataItem ("NTUGT1SS", ""));
					Vars.Add (new LLDataItem ("NTUGT5", ""));
				}
				// Page 10 supplies two groups: C1 values become the Chlorine variables and C3
				// values become the Chlorite variables.
				if (pg10Map != null) {
					LLDataItem Item = pg10Map.GetVariable ("C1.Count");
					if (Item != null) {
						Vars.Add (new LLDataItem ("ChlorineCount", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("ChlorineCount", ""));
					}
					Item = pg10Map.GetVariable ("C1.Max");
					if (Item != null) {
						Vars.Add (new LLDataItem ("ChlorineMax", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("ChlorineMax", ""));
					}
					Item = pg10Map.GetVariable ("C1.NumEx");
					if (Item != null) {
						Vars.Add (new LLDataItem ("ChlorineNumEx", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("ChlorineNumEx", ""));
					}
					Item = pg10Map.GetVariable ("C3.Count");
					if (Item != null) {
						Vars.Add (new LLDataItem ("ChloriteCount", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("ChloriteCount", ""));
					}
					Item = pg10Map.GetVariable ("C3.Max");
					if (Item != null) {
						Vars.Add (new LLDataItem ("ChloriteMax", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("ChloriteMax", ""));
					}
					Item = pg10Map.GetVariable ("C3.NumEx");
					if (Item != null) {
						Vars.Add (new LLDataItem ("ChloriteNumEx", Item.Value));
					} else {
						Vars.Add (new LLDataItem ("ChloriteNumEx", ""));
					}
				} else {
					Vars.Add (new LLDataItem ("ChlorineCount", ""));
					Vars.Add (new LLDataItem ("ChlorineMax", ""));
					Vars.Add (new LLDataItem ("ChlorineNumEx", ""));
					Vars.Add (new LLDataItem ("ChloriteCount", ""));
					Vars.Add (new LLDataItem ("ChloriteMax", ""));
					Vars.Add (new LLDataItem ("ChloriteNumEx", ""));
				}
			}
			return Vars;
		}
		#endregion

		#region ConvertReport
		/// <summary>
		/// Moves settings from an older name/value record collection into the current XML source. A
		/// node is written only when it exists and the old collection holds the matching record.
		/// Linked pages named in the old source are looked up by report name in the facility's
		/// report list. The method returns true whenever it finishes; exceptions are not caught
		/// here.
		/// </summary>
		public override bool ConvertReport (string FacName, RptSrcRecColl OldReportSource)
		{
			bool ret = true;
			//Process the GeneralProperties.
			XmlNode TmpParent = this.ReportSource.SelectSingleNode ("CyvaRix/Data/GeneralProperties");
			if (TmpParent != null) {
				XmlNode TmpChild = TmpParent.SelectSingleNode ("LessThanType");
				if (TmpChild != null && OldReportSource.ContainsName ("_LTType")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("_LTType").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("PageSizePercent");
				if (TmpChild != null && OldReportSource.ContainsName ("tPercent")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("tPercent").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("PageXOffset");
				if (TmpChild != null && OldReportSource.ContainsName ("tOffsetX")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("tOffsetX").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("PageYOffset");
				if (TmpChild != null && OldReportSource.ContainsName ("tOffsetY")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("tOffsetY").Value;
				}
			}
			//Process and save changes to the Report Source - General Information
			TmpParent = this.ReportSource.SelectSingleNode ("CyvaRix/Data/GeneralInformation");
			if (TmpParent != null) {
				XmlNode TmpChild;
				// The cover page does not become a linked page. Its report is found by name,
				// created and set up, and its PWSID, PlantID, PWSName and AgencyInt are copied
				// into this report's GeneralInformation once, at conversion time.
				if (OldReportSource.ContainsName ("_CoverPage")) {
					string ReportName = OldReportSource.GetRecByName ("_CoverPage").Value;
					if (!String.IsNullOrEmpty (ReportName)) {
						dataReporting RptList = new dataReporting (FacName);
						// The facility's report list is fetched again for each page record found
						// below, since every block builds its own list.
						DataTable Reports = RptList.GetList (false);
						string Editor = "";
						string ID = "";
						foreach (DataRow dr in Reports.Rows) {
							// Case-sensitive exact match on ReportName; rows whose ReportName is
							// not a string become null and do not match a non-empty name.
							if (dr.Table.Columns.Contains ("ReportName") && string.Compare (dr ["ReportName"] as string, ReportName, false) == 0) {
								//Report Name matches, get the Editor and ReportID and we're done
								if (dr.Table.Columns.Contains ("Editor")) {
									Editor = dr ["Editor"] as string;
									// The loop stops only once both Editor and ReportID are read;
									// a matching row with no ReportID column leaves ID empty, and
									// the search goes on.
									if (dr.Table.Columns.Contains ("ReportID")) {
										ID = dr ["ReportID"].ToString ();
										break;
									}
								}
							}
						}
						int ID_Int;
						// Both a whole-number ID and a non-empty editor are needed; otherwise the
						// identity fields keep their current text.
						if (!String.IsNullOrEmpty (ID) && int.TryParse (ID, out ID_Int) && !String.IsNullOrEmpty (Editor)) {
							// An int that parsed cannot be below Int32.MinValue, so this test only
							// excludes an ID equal to Int32.MinValue.
							if (ID_Int > Int32.MinValue) {
								// The instance here is only set up to read its ReportSource; it is
								// not disposed, unlike the instances in GetRemoteReportMap.
								baseReport r1 = baseReport.GetReportInstance (Editor);
								r1.Init (ID_Int);
								TmpChild = TmpParent.SelectSingleNode ("PWSID");
								if (TmpChild != null) {
									TmpChild.InnerText = XmlNodeEx.SelectNodeTextOrReportError (r1.ReportSource, "CyvaRix/Data/GeneralInformation/PWSID");
								}
								TmpChild = TmpParent.SelectSingleNode ("PlantID");
								if (TmpChild != null) {
									TmpChild.InnerText = XmlNodeEx.SelectNodeTextOrReportError (r1.ReportSource, "CyvaRix/Data/GeneralInformation/PlantID");
								}
								TmpChild = TmpParent.SelectSingleNode ("PWSName");
								if (TmpChild != null) {
									TmpChild.InnerText = XmlNodeEx.SelectNodeTextOrReportError (r1.ReportSource, "CyvaRix/Data/GeneralInformation/PWSName");
								}
								TmpChild = TmpParent.SelectSingleNode ("AgencyInt");
								if (TmpChild != null) {
									TmpChild.InnerText = XmlNodeEx.SelectNodeTextOrReportError (r1.ReportSource, "CyvaRix/Data/GeneralInformation/AgencyInt");
								}
								r1 = null;
							}
						}
					}
				}
				// Chemicals page record: the matching report's editor, ID and the old name are
				// stored in the Page1 slots, which GetRemoteReportMap later reads.
				if (OldReportSource.ContainsName ("_ChemicalsPage")) {
					string ReportName = OldReportSource.GetRecByName ("_ChemicalsPage").Value;
					if (!String.IsNullOrEmpty (ReportName)) {
						dataReporting RptList = new dataReporting (FacName);
						DataTable Reports = RptList.GetList (false);
						foreach (DataRow dr in Reports.Rows) {
							if (dr.Table.Columns.Contains ("ReportName") && string.Compare (dr ["ReportName"] as string, ReportName, false) == 0) {
								//Report Name matches, get the Editor and ReportID and we're done
								if (dr.Table.Columns.Contains ("Editor")) {
									TmpChild = TmpParent.SelectSingleNode ("Page1ReportEditor");
									if (TmpChild != null) {
										// Editor text is written as soon as the Editor column
										// exists, even if the ReportID column is missing and the
										// loop keeps searching.
										TmpChild.InnerText = (dr ["Editor"] as string);
									}
									if (dr.Table.Columns.Contains ("ReportID")) {
										TmpChild = TmpParent.SelectSingleNode ("Page1ReportID");
										if (TmpChild != null) {
											TmpChild.InnerText = dr ["ReportID"].ToString ();
										}
										TmpChild = TmpParent.SelectSingleNode ("Page1ReportName");
										if (TmpChild != null) {
											TmpChild.InnerText = ReportName;
										}
										break;
									}
								}
							}
						}
					}
				}
				// Water page record goes to the Page5 slots, in the same way as the chemicals
				// page.
				if (OldReportSource.ContainsName ("_WaterPage")) {
					string ReportName = OldReportSource.GetRecByName ("_WaterPage").Value;
					if (!String.IsNullOrEmpty (ReportName)) {
						dataReporting RptList = new dataReporting (FacName);
						DataTable Reports = RptList.GetList (false);
						foreach (DataRow dr in Reports.Rows) {
							if (dr.Table.Columns.Contains ("ReportName") && string.Compare (dr ["ReportName"] as string, ReportName, false) == 0) {
								//Report Name matches, get the Editor and ReportID and we're done
								if (dr.Table.Columns.Contains ("Editor")) {
									TmpChild = TmpParent.SelectSingleNode ("Page5ReportEditor");
									if (TmpChild != null) {
										TmpChild.InnerText = (dr ["Editor"] as string);
									}
									if (dr.Table.Columns.Contains ("ReportID")) {
										TmpChild = TmpParent.SelectSingleNode ("Page5ReportID");
										if (TmpChild != null) {
											TmpChild.InnerText = dr ["ReportID"].ToString ();
										}
										TmpChild = TmpParent.SelectSingleNode ("Page5ReportName");
										if (TmpChild != null) {
											TmpChild.InnerText = ReportName;
										}
										break;
									}
								}
							}
						}
					}
				}
				// Turbidity page record goes to the Page8 slots.
				if (OldReportSource.ContainsName ("_TurbidityPage")) {
					string ReportName = OldReportSource.GetRecByName ("_TurbidityPage").Value;
					if (!String.IsNullOrEmpty (ReportName)) {
						dataReporting RptList = new dataReporting (FacName);
						DataTable Reports = RptList.GetList (false);
						foreach (DataRow dr in Reports.Rows) {
							if (dr.Table.Columns.Contains ("ReportName") && string.Compare (dr ["ReportName"] as string, ReportName, false) == 0) {
								//Report Name matches, get the Editor and ReportID and we're done
								if (dr.Table.Columns.Contains ("Editor")) {
									TmpChild = TmpParent.SelectSingleNode ("Page8ReportEditor");
									if (TmpChild != null) {
										TmpChild.InnerText = (dr ["Editor"] as string);
									}
									if (dr.Table.Columns.Contains ("ReportID")) {
										TmpChild = TmpParent.SelectSingleNode ("Page8ReportID");
										if (TmpChild != null) {
											TmpChild.InnerText = dr ["ReportID"].ToString ();
										}
										TmpChild = TmpParent.SelectSingleNode ("Page8ReportName");
										if (TmpChild != null) {
											TmpChild.InnerText = ReportName;
										}
										break;
									}
								}
							}
						}
					}
				}
				// Chlorite page record goes to the Page10 slots.
				if (OldReportSource.ContainsName ("_ChloritePage")) {
					string ReportName = OldReportSource.GetRecByName ("_ChloritePage").Value;
					if (!String.IsNullOrEmpty (ReportName)) {
						dataReporting RptList = new dataReporting (FacName);
						DataTable Reports = RptList.GetList (false);
						foreach (DataRow dr in Reports.Rows) {
							if (dr.Table.Columns.Contains ("ReportName") && string.Compare (dr ["ReportName"] as string, ReportName, false) == 0) {
								//Report Name matches, get the Editor and ReportID and we're done
								if (dr.Table.Columns.Contains ("Editor")) {
									TmpChild = TmpParent.SelectSingleNode ("Page10ReportEditor");
									if (TmpChild != null) {
										TmpChild.InnerText = (dr ["Editor"] as string);
									}
									if (dr.Table.Columns.Contains ("ReportID")) {
										TmpChild = TmpParent.SelectSingleNode ("Page10ReportID");
										if (TmpChild != null) {
											TmpChild.InnerText = dr ["ReportID"].ToString ();
										}
										TmpChild = TmpParent.SelectSingleNode ("Page10ReportName");
										if (TmpChild != null) {
											TmpChild.InnerText = ReportName;
										}
										break;
									}
								}
							}
						}
					}
				}
			}
			//Process and save changes to the Report Source - Reporting
			TmpParent = this.ReportSource.SelectSingleNode ("CyvaRix/Data/Reporting");
			// Check-box flags: old records nCkIF1 to nCkIF9, nCkCF1, nCkEP1, nCkEP2, nCkCD1 and
			// nCkCE1 go to the same-numbered Reporting nodes, and their text is copied unchanged.
			if (TmpParent != null) {
				XmlNode TmpChild = TmpParent.SelectSingleNode ("ckIndFilt1");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF1")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF1").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckIndFilt2");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF2")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF2").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckIndFilt3");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF3")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF3").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckIndFilt4");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF4")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF4").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckIndFilt5");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF5")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF5").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckIndFilt6");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF6")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF6").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckIndFilt7");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF7")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF7").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckIndFilt8");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF8")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF8").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckIndFilt9");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkIF9")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkIF9").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckCombFilt1");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkCF1")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkCF1").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckEntryPoint1");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkEP1")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkEP1").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckEntryPoint2");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkEP2")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkEP2").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckChlorine1");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkCD1")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkCD1").Value;
				}
				TmpChild = TmpParent.SelectSingleNode ("ckChlorite1");
				if (TmpChild != null && OldReportSource.ContainsName ("nCkCE1")) {
					TmpChild.InnerText = OldReportSource.GetRecByName ("nCkCE1").Value;
				}
			}
			// ret is set to true at the start and is not changed anywhere in this method.
			return ret;
		}
		#endregion

		#region GetVerifyForms
		/// <summary>
		/// Returns the one verification form, built on the map produced for printing; the count
		/// matches VerifyFormsCount.
		/// </summary>
		public override List<Form> GetVerifyForms (ReportMap Map)
		{
			return new List<Form> { new frmVerifyChecks (Map) };
		}
		#endregion
		#endregion
	}
}
