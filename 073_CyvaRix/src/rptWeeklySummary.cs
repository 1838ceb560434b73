using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

using combit.ListLabel20;
using System.Linq;

using CyvaRix.Properties;

namespace CyvaRix {
	/// <summary>
	/// Monthly list report in which each configured section becomes one column of daily readings.
	/// Columns run from 1 to MAXCOLS, and the template fields and variables are named with a
	/// three-digit column suffix, such as "Daily.001".
	/// </summary>
	public class rptWeeklySummary : baseReport {
		#region CONSTANTS
		/// <summary>
		/// This sets how many column slots are always emitted. The variables and fields for columns
		/// past the configured section count are still added with empty values, so the template can
		/// always find every name from .001 to .080.
		/// </summary>
		readonly int MAXCOLS = 80;
		#endregion

		#region Statics
		private string _sMonthType;
		/// <summary>
		/// This holds the parsed MonthType setting. GetVariables and LoadDataArrays both remap the
		/// value 4 to 6 before using it in the w_avg, w_max and w_min formulas.
		/// </summary>
		private int _iMonthType;
		/// <summary>
		/// This is the offset in days from the first of the month to the first reported day.
		/// LoadDataArrays sets it from the first valid section, and GetReportMap uses it as the
		/// lower bound of its row loop.
		/// </summary>
		private int _daysStartOffset;
		private int _daysEndOffset;
		/// <summary>
		/// This is the number of days between the start and end offsets, inclusive. It decides
		/// whether week 4 (more than 21 days) and week 5 (more than 28 days) are calculated and
		/// switched on in the template.
		/// </summary>
		private int _daysCount;
		#endregion

		#region Data Members, Accessors
		//
		//  These two execution arrays hold each days respective Max and Min days.  They are updated when LoadDataArrays is called.
		//
		private List<DateTime> _maxDay = new List<DateTime>();
		/// <summary>
		/// This list runs parallel to _maxDay and tda. Entry i-1 belongs to section i, and
		/// DateTime.MinValue is stored when a section has no valid LP or no result, so that index
		/// lookups stay aligned.
		/// </summary>
		private List<DateTime> _minDay = new List<DateTime>();
		//
		//  This execution array holds all data elements that this report is analyzing.  It is loaded when LoadDataArrays is called.
		//  Depending on the interval this array may have as many as 80 columns (TypedDataArray is the array data type).
		//
		private List<TypedDataArray> tda = new List<TypedDataArray>();

		public override string ReportState { get { return "Beta"; } }
		public override string ReportDesc { get { return "Weekly Summary Report"; } }
		public override string ReportGroup { get { return string.Empty; } }
		public override string ReportEditor { get { return "rptWeeklySummary.dll"; } }

		public override object ReportType { get { return ReportTypeWastewater.WeeklySummary; } }
		public override int ReleaseNum { get { return 2500; } }
		public override bool IsCustom { get { return false; } }
		public override bool IsListStyle { get { return true; } }
		public override Size NavImageSize { get { return new Size(300, 400); } }

		public override byte[] GuidanceResource { get { return Resources.Guidance; } }
		public override Image NavImageResource { get { return Resources.NavImage; } }

		/// <summary>
		/// The editor may add sections only up to the number of column slots the template fields
		/// provide.
		/// </summary>
		public override int SectionMaximum { get { return MAXCOLS; } }

		public override int VerifyFormsCount { get { return 1; } }
		#endregion

		#region Construction
		public rptWeeklySummary() : base() { }
		public rptWeeklySummary(bool InitListLabel) : base(InitListLabel) { }
		#endregion

		#region Report Methods
		//
		//  The setup dialog methods.
		//
		public override List<Object> GetSetupDialogs() {
			//
			//  Returns a collection of UI forms for setting up the report's initial
			//  report source.
			//
			return new List<Object>() {
				new frmGeneralProperties(),
				new frmGeneralInformation(),
				new frmParameters(),
				new frmComments()
			};
		}
		/// <summary>
		/// The rectangles are given in NavImage pixel coordinates, which are 300 by 400 to match
		/// NavImageSize, and each is shifted by X. frmGeneralProperties covers nearly the whole
		/// image, so it is added last.
		/// </summary>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions() {

			//  Create the correct X offset to this report layout.
			int X = 50;
			//
			//  Define the click regions for each of the UI forms that are accessable from the main edit screen.
			//
			Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();
			Regions.Add(
				"frmGeneralInformation", new Rectangle[]{
					RectangleFromPoints(new Point( 8 + X, 11), new Point(293 + X, 045))}
			);
			Regions.Add(
				"frmParameters", new Rectangle[]{
					RectangleFromPoints(new Point(34 + X, 067), new Point(293 + X, 304))}
			);
			Regions.Add(
				"frmComments", new Rectangle[]{
					RectangleFromPoints(new Point( 8 + X, 364), new Point(293 + X, 386))}
			);
			//  The clickable screen layout form is as wide as the whole screen and takes one form of the NavImage "frmGeneralProperties"
			Regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + X, 1), new Point(299 + X, 399)) });
			//  Return the collection for the calling report.  The calling report will bolt this collection to the report's
			//  base navigation regions and supply the whole dictionary of click regions to report editor, the edit screen.
			//
			return Regions;
		}

		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition) {
			//
			//  The purpose of this method is to return a user friendly string for on screen hints.
			//  When the user moves the mouse pointer over a hot part of the bittmap image, the tool tip
			//  is requested from the active report.  The tool tip is the friendly name of the bitmap part that
			//  the pointer is hovering over.
			//
			//  The parameter "PageName" is the name of the form to display when the user clicks on the
			//  hot spot of the image.
			string ToolTip = PageName;
			// An unknown page name falls through and is returned as the tip text unchanged.
			switch (PageName) {
				case "frmGeneralProperties": ToolTip = "General Properties"; break;
				case "frmGeneralInformation": ToolTip = "General Information"; break;
				case "frmParameters": ToolTip = "Parameter Definition"; break;
				case "frmComments": ToolTip = "Comments"; break;
			}
			return ToolTip;
		}
		/// <summary>
		/// This builds the default settings document. The element names here are the same paths
		/// that GetVariables, GetFields, LoadDataArrays and ConvertReport later select, so renaming
		/// one means changing every XPath that reads it.
		/// </summary>
		public override XmlDocument GetNewReportSource() {
			XmlDocument ReportSource = new XmlDocument();
			//
			//  Add the xml "CyvaRix" element.
			//
			XmlNode XmlRoot = ReportSource.CreateElement("CyvaRix");
			//
			//  Now create and add the report "Properties" elements that contains the type, release, editor, and report
			//  template.
			//
			XmlNode Properties = ReportSource.CreateElement("Properties");
			XmlNode ReportTypeElement = ReportSource.CreateElement("ReportType");
			ReportTypeElement.InnerText = this.ReportDesc;
			Properties.AppendChild(ReportTypeElement);
			//
			ReportTypeElement = ReportSource.CreateElement("ReleaseNumber");
			ReportTypeElement.InnerText = this.ReleaseNum.ToString();
			Properties.AppendChild(ReportTypeElement);
			//
			ReportTypeElement = ReportSource.CreateElement("Editor");
			ReportTypeElement.InnerText = this.ReportEditor;
			Properties.AppendChild(ReportTypeElement);
			//
			ReportTypeElement = ReportSource.CreateElement("Template");
			ReportTypeElement.InnerText = "rptWeeklySummary.lst";
			Properties.AppendChild(ReportTypeElement);
			//
			//  Add the Properties node to the CyvaRix node.
			//
			XmlRoot.AppendChild(Properties);
			//
			//  Create and add the "Data" node to the CyvaRix node.
			//
			XmlNode Data = ReportSource.CreateElement("Data");
			//
			//  Create and add the "GeneralProperties" node to the Data node.
			//
			XmlNode GeneralProperties = ReportSource.CreateElement("GeneralProperties");
			XmlNode DataOp = ReportSource.CreateElement("PageSizePercent");
			DataOp.InnerText = "100";
			GeneralProperties.AppendChild(DataOp);
			DataOp = ReportSource.CreateElement("PageXOffset");
			DataOp.InnerText = "0";
			GeneralProperties.AppendChild(DataOp);
			DataOp = ReportSource.CreateElement("PageYOffset");
			DataOp.InnerText = "0";
			GeneralProperties.AppendChild(DataOp);
			DataOp = ReportSource.CreateElement("AllowComments");
			DataOp.InnerText = "1";
			GeneralProperties.AppendChild(DataOp);
			// MonthType and LessThanType start empty. int.TryParse on an empty MonthType yields 0.
			GeneralProperties.AppendChild(ReportSource.CreateElement("MonthType"));
			GeneralProperties.AppendChild(ReportSource.CreateElement("LessThanType"));
			//
			//  Add GeneralProperties to the CyvaRix section
			//
			Data.AppendChild(GeneralProperties);
			//
			//  Create the "GeneralInformation" section of the report source and add the nodes that
			//  contain the report layouts version of the header and facility line of the report
			//  layout.
			//
			XmlNode GeneralInformation = ReportSource.CreateElement("GeneralInformation");
			XmlNode Header = ReportSource.CreateElement("Header");
			Header.InnerText = "Weekly Summary Report";
			GeneralInformation.AppendChild(Header);
			GeneralInformation.AppendChild(ReportSource.CreateElement("Facility"));
			//
			//  Add GeneralInformation to the CyvaRix section
			//
			Data.AppendChild(GeneralInformation);
			//
			//  Create the "Sections" section of the report source node.  Section nodes are added to this parent node.
			//  Typically the designer will create at least one section.
			//  Each section node contains a Facility, Location, and Parameter that will be pulled from the
			//  LP Permit Database and used in this report.
			//  Child nodes are then added to the section, they contain the name the user entered for header (override of
			//  the database value, a flag that indicates the use of an average value type, and a scale value that
			//  is applied prior to printing.
			//
			Data.AppendChild(ReportSource.CreateElement("Sections"));
			//
			//  Create and add the "Comments" section of the report source.  This node contains a child node that
			//  has the same name as the comment section of the report.
			//
			XmlNode Comments = ReportSource.CreateElement("Comments");
			//
			//  The report designer will create a new keyname when the first comment is placed on
			//  a report page via the UI.
			//
			Comments.AppendChild(ReportSource.CreateElement("Comment"));
			//
			//  Add Comments to the CyvaRix section
			//
			Data.AppendChild(Comments);
			//
			//  Append this as a child of root of the xml report source.
			//
			XmlRoot.AppendChild(Data);
			ReportSource.AppendChild(XmlRoot);
			return ReportSource;
		}
		/// <summary>
		/// This returns null when there is no report source or no FLP. ConvertReport dereferences
		/// the result without a null check.
		/// </summary>
		public override XmlNode CreateNewFLPNode(FLP FLPToCreate) {
			//  The report uses a collection of similar sections whose member data is used in the respective
			//  column of the report layout.
			//
			//  When a new section is added to the report settings and configuration, the report must be able to create
			//  a new section and all the nodes and attributes that are required for it to be valid.
			//  This method creates the new xml document node for a FLP Section (Facility, Location, Parameter).
			//
			//  This is the new xml source that will be added to the rest of the xml text.
			XmlNode NewSectionXmlElement = null;
			if(ReportSource != null && FLPToCreate != null) {
				try {
					//
					//  Load local variables with the corresponding FLP element that was supplied as a parameter to the method.
					//
					string FacilityName = FLPToCreate.FacName;
					string LocationName = FLPToCreate.LocName;
					string ParameterName = FLPToCreate.ParName;
					// The default column header is three lines: location, parameter and units,
					// separated by CRLF.
					string HeaderDefault = string.Format("{0}\r\n{1}\r\n{2}", LocationName, ParameterName, FLPToCreate.Units);
					// The FLP's Decimal value is stored as the column's decimal places, and
					// GetDecimalsForColumn reads it back.
					int ScaleFactor = FLPToCreate.Decimal;
					//
					//  Create the new Section node.
					//
					NewSectionXmlElement = ReportSource.CreateElement("Section");
					//
					//  Create and add the Facility node
					//
					XmlNode DataOp = ReportSource.CreateElement("FacName");
					DataOp.InnerText = FacilityName;
					NewSectionXmlElement.AppendChild(DataOp);
					DataOp = ReportSource.CreateElement("LocName");
					DataOp.InnerText = LocationName;
					NewSectionXmlElement.AppendChild(DataOp);
					DataOp = ReportSource.CreateElement("ParName");
					DataOp.InnerText = ParameterName;
					NewSectionXmlElement.AppendChild(DataOp);
					DataOp = ReportSource.CreateElement("Header");
					DataOp.InnerText = HeaderDefault;
					NewSectionXmlElement.AppendChild(DataOp);
					DataOp = ReportSource.CreateElement("AvgType");
					DataOp.InnerText = "Average";
					NewSectionXmlElement.AppendChild(DataOp);
					DataOp = ReportSource.CreateElement("Decimal");
					DataOp.InnerText = ScaleFactor.ToString();
					NewSectionXmlElement.AppendChild(DataOp);
				} catch {
					//  We had a null for a facility name passed in.
					return null;
				}
			}
			return NewSectionXmlElement;
		}
		#endregion

		#region Report Method Overrides
		/// <summary>
		/// This registers the variables and the header field set for the current month before
		/// opening the designer, so that every field name the template can use is known.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle) {
			//  Verify we are initialized and have a report source setup.
			if(ReportSource != null) {
				string TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
				if(File.Exists(TemplatePath)) {
					try {
						//
						//  Display wait cursor. The report can take a while to complete.
						//
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;
						//
						//  Get the variables for Label Star 
						//  Create the "this" month to current time variable
						//
						//  Fill in variables necessary for Label Star
						//
						LLDataItemCollection Variables = GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);
						AddVariablesToLL(Variables, LL);
						// int.MinValue asks GetFields for the header row, which lists every
						// column's field names with placeholder values.
						AddFieldsToLL(GetFields(DateTime.Today.FirstOfMonth(), int.MinValue), LL);
						//
						//  Print the designer screen.
						//
						LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, TemplatePath);
						//
						//  Restore Cursors
						//
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					} catch(Exception ex) {
						// Both cursor states are restored before the error is handled, so a
						// failure does not leave the wait cursor showing.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
						if(ex is LL_User_Aborted_Exception) {
							LL.Core.LlPrintAbort();
						}
						//
						//  Handle Exception
						//
						if(!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
							ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, TemplatePath.Replace(@"\", "/")), ex);
					} finally {
						//
						//  Housekeeping - from the Label Star Developer Guide.
						//
						File.Delete(Path.ChangeExtension(TemplatePath, ".~lst"));
						// Designer side files next to the template are removed after every design
						// session, including one that ends in an error.
						File.Delete(Path.ChangeExtension(TemplatePath, ".lsp"));
						File.Delete(Path.ChangeExtension(TemplatePath, ".lsv"));
						File.Delete(Path.ChangeExtension(TemplatePath, ".ll"));
					}
				} else {
					//
					//  We could not find the file that contained the report template needed to report this report source.
					//  Notify the user of the event and increment the error count of the host application.
					//
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, TemplatePath));
					ErrorHandler.Show(
						string.Format("Cannot find the template file: {0}", TemplatePath),
						"Cannot Print Report",
						null
					 );
				}
			}
		}
		/// <summary>
		/// The report date is moved back to the first of the month, and a default date falls back
		/// to today. A missing print date becomes today.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate) {
			//
			//  The idea of this method is to return what is expected in terms of paths to template file and
			//  to collections of both static variables and repeating rows of data.
			//
			//  Initialize an instance of a report map class to return, the base name is used to determine what kind of
			//  report map is required.
			ReportMap Map = new ReportMap(ReportName);
			if(ReportSource != null) {
				//  ReportDate (resource data) needs to be reported on the first of the month
				ReportDate = ReportDate == default(DateTime) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();   
				//  Ensure that we have a PrintDate that is reasonable
				PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
				try {
					//
					//  First add the List report template.
					//
					string TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					Map.SetLSTPath(TemplatePath);
					//
					//  Load the Data Arrays for this report so we can process the report date range ...
					//
					LoadDataArrays(ReportDate);
					//
					//  Add the static variables.
					//
					LLDataItemCollection Variables = GetVariables(ReportDate, PrintDate);
					Map.AddVariables(Variables);
					//
					//  Process the report source and collect the collections.  The report consists of single header lines
					//  and repeating rows of field data (static members of report that are replaced by set field names).
					//
					for (int Index = _daysStartOffset; Index <= _daysEndOffset; Index++) Map.AddFieldsRow(GetFields(ReportDate, Index));
				} catch(Exception ex) {
					// Any failure is only logged. The map that was partly filled so far is still
					// returned.
					ErrorHandler.WriteError(string.Format(@"Error in rptWeeklySummary::GetReportMap() - {0}", ex.ToString()));
				}
			}
			return Map;
		}
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate) {
			LLDataItemCollection Variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
			// ToYYYYMMDDHHMM is cut to its first 8 characters, yyyyMMdd, to match the
			// Date_yyyymmdd field type.
			Variables.Add(new LLDataItem("ReportDate", ReportDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));
			Variables.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));
			Variables.Add(new LLDataItem("Percent", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageSizePercent")));
			Variables.Add(new LLDataItem("OffsetX", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageXOffset")));
			Variables.Add(new LLDataItem("OffsetY", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageYOffset")));
			Variables.Add(new LLDataItem("Facility", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Facility")));
			Variables.Add(new LLDataItem("Header", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Header")));
			XmlNode nMonthType = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/MonthType");
			// If MonthType is empty or not a number, TryParse leaves 0. That value is then used
			// both as an index into ReportMonthAvgType and in the formula strings.
			int.TryParse(nMonthType.InnerText, out _iMonthType);
			if (_iMonthType > int.MinValue) {
				_sMonthType = ReportingFormula.ReportMonthAvgType[_iMonthType];
				//	Weekly summary is a special action for "week".
				if (_iMonthType == 4) _iMonthType = 6;
			}
			Variables.Add(new LLDataItem("MonthType", _iMonthType.ToString()));
			Variables.Add(new LLDataItem("ShowComments", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments")));
			Variables.Add(new LLDataItem("Comment", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Comments/Comment")));
			//
			//  Elements to turn on or off sections of the report (if there are more than 7 
			//  Weekly Summary Report actions)
			//
			Variables.Add(new LLDataItem("DoWeek4", _daysCount > 21 ? "1" : "0", LlFieldType.Numeric));
			Variables.Add(new LLDataItem("DoWeek5", _daysCount > 28 ? "1" : "0", LlFieldType.Numeric));
			//
			//  Process the list of sections.
			//
			int Max = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
			// All MAXCOLS column slots are always emitted. Columns past the section count get
			// empty values.
			for(int Index = 1; Index <= MAXCOLS; Index++) {
				if(Index > Max) {
					Variables.Add(new LLDataItem(string.Format(@"Header.{0}", Index.ToString("D3")), ""));
					Variables.Add(new LLDataItem(string.Format(@"Avg.{0}", Index.ToString("D3")), ""));
					Variables.Add(new LLDataItem(string.Format(@"Max.{0}", Index.ToString("D3")), ""));
					Variables.Add(new LLDataItem(string.Format(@"Min.{0}", Index.ToString("D3")), ""));
					Variables.Add(new LLDataItem(string.Format(@"Week1.{0}", Index.ToString("D3")), ""));
					Variables.Add(new LLDataItem(string.Format(@"Week2.{0}", Index.ToString("D3")), ""));
					Variables.Add(new LLDataItem(string.Format(@"Week3.{0}", Index.ToString("D3")), ""));
					Variables.Add(new LLDataItem(string.Format(@"Week4.{0}", Index.ToString("D3")), ""));
					Variables.Add(new LLDataItem(string.Format(@"Week5.{0}", Index.ToString("D3")), ""));

				} else if(Index <= Max) {
					// XPath positions start at 1, which matches Index.
					XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + Index.ToString() + "]");
					Variables.Add(new LLDataItem(string.Format(@"Header.{0}", Index.ToString("D3")), n.SelectNodeTextOrReportError("Header")));
					//
					//  Get the LP name for this column
					//
					string Facility = n.SelectNodeTextOrReportError("FacName");
					string Location = n.SelectNodeTextOrReportError("LocName");
					string Parameter = n.SelectNodeTextOrReportError("ParName");
					if(dataLP.IsValidLP(Facility, Location, Parameter)) {
						//
						//  Now calculate other static data here ...
						//
						string AverageType = n.SelectNodeTextOrReportError("AvgType");
						int DecimalPlaces;
						// A missing or non-numeric Decimal setting means 0 decimal places.
						if(!int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out DecimalPlaces)) DecimalPlaces = 0;
						// This yields -1 when the AvgType text is not in ReportAvgType, and that
						// -1 is passed into the formulas as it is.
						int AggregationIndex = Array.IndexOf(ReportingFormula.ReportAvgType, AverageType);
						//
						//  Load the report format, place the values for this LP setting.
						//
						//
						//  Each value is calculated within a new context.
						//
						TypedData Value;
						//
						//  Average row.
						//
						Value = ZendeLia.dataFormula.GetValue(string.Format("w_avg(lp(,),0,0,{0},{1})", _iMonthType, AggregationIndex), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						Value.DecimalPlaces = DecimalPlaces;
						Variables.Add(new LLDataItem(string.Format("Avg.{0}", Index.ToString("D3")), Value.ToString()));
						//
						//  Max Row.
						//
						Value = ZendeLia.dataFormula.GetValue(string.Format("w_max(lp(,),0,0,{0},{1})", _iMonthType, AggregationIndex), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						Value.DecimalPlaces = DecimalPlaces;
						Variables.Add(new LLDataItem(string.Format("Max.{0}", Index.ToString("D3")), Value.ToString()));
						//
						//  Min Row.
						//
						Value = ZendeLia.dataFormula.GetValue(string.Format("w_min(lp(,),0,0,{0},{1})", _iMonthType, AggregationIndex), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						Value.DecimalPlaces = DecimalPlaces;
						Variables.Add(new LLDataItem(string.Format("Min.{0}", Index.ToString("D3")), Value.ToString()));
						//
						//  Week Averages
						//
						Value = ZendeLia.dataFormula.GetValue(string.Format("w_avg(lp(,),0,1,{0},{1})", _iMonthType, AggregationIndex), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						Value.DecimalPlaces = DecimalPlaces;
						Variables.Add(new LLDataItem(string.Format("Week1.{0}", Index.ToString("D3")), Value.ToString()));
						//
						Value = ZendeLia.dataFormula.GetValue(string.Format("w_avg(lp(,),0,2,{0},{1})", _iMonthType, AggregationIndex), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						Value.DecimalPlaces = DecimalPlaces;
						Variables.Add(new LLDataItem(string.Format("Week2.{0}", Index.ToString("D3")), Value.ToString()));
						//
						Value = ZendeLia.dataFormula.GetValue(string.Format("w_avg(lp(,),0,3,{0},{1})", _iMonthType, AggregationIndex), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						Value.DecimalPlaces = DecimalPlaces;
						Variables.Add(new LLDataItem(string.Format("Week3.{0}", Index.ToString("D3")), Value.ToString()));
						//
						//  Week 4
						//
						if(_daysCount > 21) {
							Value = ZendeLia.dataFormula.GetValue(string.Format("w_avg(lp(,),0,4,{0},{1})", _iMonthType, AggregationIndex), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
							Value.DecimalPlaces = DecimalPlaces;
							Variables.Add(new LLDataItem(string.Format("Week4.{0}", Index.ToString("D3")), Value.ToString()));
						} else Variables.Add(new LLDataItem(string.Format("Week4.{0}", Index.ToString("D3")), ""));
						//
						//  Week 5
						//
						if(_daysCount > 28) {
							Value = ZendeLia.dataFormula.GetValue(string.Format("w_avg(lp(,),0,5,{0},{1})", _iMonthType, AggregationIndex), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
							Value.DecimalPlaces = DecimalPlaces;
							Variables.Add(new LLDataItem(string.Format("Week5.{0}", Index.ToString("D3")), Value.ToString()));
						} else Variables.Add(new LLDataItem(string.Format("Week5.{0}", Index.ToString("D3")), ""));
					} else {
						Variables.Add(new LLDataItem(string.Format(@"Avg.{0}", Index.ToString("D3")), ""));
						Variables.Add(new LLDataItem(string.Format(@"Max.{0}", Index.ToString("D3")), ""));
						Variables.Add(new LLDataItem(string.Format(@"Min.{0}", Index.ToString("D3")), ""));
						Variables.Add(new LLDataItem(string.Format(@"Week1.{0}", Index.ToString("D3")), ""));
						Variables.Add(new LLDataItem(string.Format(@"Week2.{0}", Index.ToString("D3")), ""));
						Variables.Add(new LLDataItem(string.Format(@"Week3.{0}", Index.ToString("D3")), ""));
						Variables.Add(new LLDataItem(string.Format(@"Week4.{0}", Index.ToString("D3")), ""));
						Variables.Add(new LLDataItem(string.Format(@"Week5.{0}", Index.ToString("D3")), ""));
					}
				}
			}
			//
			//  The static elements for the GetVariables call are calculate elements that are not normally
			//  available to the label star
			//
			Variables.Add(new LLDataItem("Sections", ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count.ToString(), LlFieldType.Numeric));

			return Variables;
		}
		/// <summary>
		/// Position int.MinValue returns the header field set. Any other Position is a day offset
		/// from the first of the month, giving one data row.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position) {
			//  Create the childrens collection
			LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
			if(Position == int.MinValue) {
				//
				//  Table Header
				//
				//  The table header consists of the section header fields returned.  This system variable
				//  returns the first day of the report month any whatever date is supplied as ReportDate.
				//
				Fields.Add(new LLDataItem("Date", ReportDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));
				for(int Index = 1; Index <= MAXCOLS; Index++) {
					Fields.Add(new LLDataItem(string.Format("FacName.{0}", Index.ToString("D3")), "tFacName"));
					Fields.Add(new LLDataItem(string.Format("LocName.{0}", Index.ToString("D3")), "tLocName"));
					Fields.Add(new LLDataItem(string.Format("ParName.{0}", Index.ToString("D3")), "tParName"));
					Fields.Add(new LLDataItem(string.Format("Daily.{0}", Index.ToString("D3")), "tDaily"));
					Fields.Add(new LLDataItem(string.Format("Super.{0}", Index.ToString("D3")), "tSuper"));
				}
			} else {
				//
				//  We need to get the data so that we can populate the values ....
				//
				//  Get the date that this Position is supposed to match from the first of the month and the 
				//  position that the parent row is supplying
				//
				DateTime theDate = ReportDate.FirstOfMonth().AddDays(Position);
				Fields.Add(new LLDataItem("Date", theDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));
				//
				//  Process the list of sections.
				//
				int Max = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
				for (int Index = 1; Index <= MAXCOLS; Index++) {
					if (Index > Max) {
						Fields.Add(new LLDataItem(string.Format(@"FacName.{0}", Index.ToString("D3")), ""));	//	Nothing
						Fields.Add(new LLDataItem(string.Format(@"LocName.{0}", Index.ToString("D3")), ""));	//	Nothing
						Fields.Add(new LLDataItem(string.Format(@"ParName.{0}", Index.ToString("D3")), ""));	//	Nothing
						Fields.Add(new LLDataItem(string.Format(@"Daily.{0}", Index.ToString("D3")), ""));		//	Nothing
						Fields.Add(new LLDataItem(string.Format(@"Super.{0}", Index.ToString("D3")), ""));		//	Nothing
					} else if (Index <= tda.Count) {
						//  Gather the information about this column
						TypedDataArray tda1 = tda[Index - 1];
						//
						//  Get the LP name for this column
						//
						string Facility = ReportSource.SelectNodeTextOrReportError(string.Format(@"CyvaRix/Data/Sections/Section[{0}]/FacName", Index));
						string Location = ReportSource.SelectNodeTextOrReportError(string.Format(@"CyvaRix/Data/Sections/Section[{0}]/LocName", Index));
						string Parameter = ReportSource.SelectNodeTextOrReportError(string.Format(@"CyvaRix/Data/Sections/Section[{0}]/ParName", Index));
						Fields.Add(new LLDataItem(string.Format("FacName.{0}", Index.ToString("D3")), Facility));	//	Facility
						Fields.Add(new LLDataItem(string.Format("LocName.{0}", Index.ToString("D3")), Location));	//	Location
						Fields.Add(new LLDataItem(string.Format("ParName.{0}", Index.ToString("D3")), Parameter));	//	Parameter
						//
						//  Logic used to determine Min and Max
						//  0 = Not max or min
						//  1 = Max
						//  2 = Min
						//
						string SuperResult = string.Empty;
						if (Index <= _maxDay.Count && _maxDay[Index - 1] == theDate) SuperResult = "1";
						// This check comes after the maximum check, so a day that is both the
						// maximum and the minimum, such as a column with a single value, is marked
						// "2".
						if (Index <= _minDay.Count && _minDay[Index - 1] == theDate) SuperResult = "2";
						//
						//  Find the value inside the report for the row (date), if there is none then
						//  put in an empty string
						//
						TypedData Value = tda1.FirstOrDefault(x => x.Source.DateTime.Date.Equals(theDate.Date));
						if (Value != null) {
							Value.DecimalPlaces = GetDecimalsForColumn(Index);
							Fields.Add(new LLDataItem(string.Format("Daily.{0}", Index.ToString("D3")), (Value.IsBlank() ? string.Empty : Value.ToString())));
						} else Fields.Add(new LLDataItem(string.Format("Daily.{0}", Index.ToString("D3")), string.Empty));
						//
						//  Finish off the row with the super (max min indicator)
						Fields.Add(new LLDataItem(string.Format("Super.{0}", Index.ToString("D3")), SuperResult));
					} else {
						Fields.Add(new LLDataItem(string.Format(@"FacName.{0}", Index.ToString("D3")), ""));
						Fields.Add(new LLDataItem(string.Format(@"LocName.{0}", Index.ToString("D3")), ""));
						Fields.Add(new LLDataItem(string.Format(@"ParName.{0}", Index.ToString("D3")), ""));
						Fields.Add(new LLDataItem(string.Format(@"Daily.{0}", Index.ToString("D3")), ""));
						Fields.Add(new LLDataItem(string.Format(@"Super.{0}", Index.ToString("D3")), ""));
					}
				}
			}
			return Fields;
		}
		#endregion

		#region Data Methods 
		/// <summary>
		/// This rebuilds tda, _maxDay and _minDay with exactly one entry per section, in section
		/// order. It also sets the day offsets and the day count from the first section with a
		/// valid LP.
		/// </summary>
		public void LoadDataArrays(DateTime ReportDate) {
			//
			//  Clear the typed array.
			//
			tda.Clear();
			//
			//  Clear Min and Max days
			//
			_maxDay.Clear();
			_minDay.Clear();
			//  Process the list of sections.
			//
			//  For the purposes of this report (loading the data arrays), we only deal with data Averages because only
			//  DAILY data is stored at this time ... at some point we need to have the monthly office assign a 
			//  manual value ...
			//
			int Max = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
			//
			//  The days start and end offset only needs to be determined once ...
			//
			bool bFirstPass = false;
			//
			for (int Index = 1; Index <= Max; Index++) {
				//
				//  Get the LP name for this column
				//
				string Facility = ReportSource.SelectNodeTextOrReportError(string.Format(@"CyvaRix/Data/Sections/Section[{0}]/FacName", Index));
				string Location = ReportSource.SelectNodeTextOrReportError(string.Format(@"CyvaRix/Data/Sections/Section[{0}]/LocName", Index));
				string Parameter = ReportSource.SelectNodeTextOrReportError(string.Format(@"CyvaRix/Data/Sections/Section[{0}]/ParName", Index));
				//
				//  Check to see if we have a valid LP first ...
				//
				if(dataLP.IsValidLP(Facility, Location, Parameter)) {
					//
					//  Get monthly reporting aggregation option
					//
					TypedData Value = TypedData.Blank;
					int.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/MonthType").InnerText, out _iMonthType);
					if(_iMonthType > int.MinValue) {
						_sMonthType = ReportingFormula.ReportMonthAvgType[_iMonthType];
						//	Weekly summary is a special action for "week".
						if(_iMonthType == 4) _iMonthType = 6;
					}
					//
					//  We need to know when the start of the month is and when the end of the month is.
					//  Find out what day of the month it is and format the doc accordingly.
					//
					string AverageType = ReportSource.SelectNodeTextOrReportError(string.Format(@"CyvaRix/Data/Sections/Section[{0}]/AvgType", Index));
					if(!bFirstPass) {
						//
						//  Get the First Day of the Month (day of the month offset) reference value from the Added
						//  Report Averaging formulas.
						//  Which day of the month (month average)
						Value = dataFormula.GetValue(string.Format("w_avg(lp(,),0,32,{0},0)", _iMonthType), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						_daysStartOffset = Value.ToInt32();
						//
						//  Get the Last Day of the Month (day of the month offset) reference value from the Added
						//  Report Averaging formulas.
						//  Which day of the month (month average)
						Value = dataFormula.GetValue(string.Format("w_avg(lp(,),0,33,{0},0)", _iMonthType), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						_daysEndOffset = Value.ToInt32();
						//
						//  Find out exactly how many days this view will spread across
						//
						Value = dataFormula.GetValue(string.Format("sum(mul(-1,{0}),{1},1)", _daysStartOffset, _daysEndOffset), new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
						_daysCount = Value.ToInt32();
						//
						//  Set the flag so we do not execute this again.
						//
						bFirstPass = true;
					}
					//
					//  Find the max and min for this column
					//
					DateTime mStart = ReportDate.FirstOfMonth().AddDays(_daysStartOffset);
					//
					//  Create a new context for calculating the max day.
					//
					dataFormula.Context MaxMinContext = new dataFormula.Context(Facility, Location, Parameter, ReportDate, TypedData.GenericMethod.Default);
					//
					//  Find which day is the maximum for this element
					//
					int AggregationIndex = Array.IndexOf(ReportingFormula.ReportAvgType, AverageType);
					Value = dataFormula.GetValue(string.Format("w_max(lp(~,~),0,34,{0},{1})", _iMonthType, AggregationIndex), MaxMinContext, true, false);
					// A blank result stores DateTime.MinValue. No row date equals it, so no day in
					// that column is marked.
					if (Value != TypedData.Blank) {
						DateTime theDay = mStart.AddDays(Value.ToInt32());
						_maxDay.Add(theDay);
					} else _maxDay.Add(DateTime.MinValue);
					//
					//  Find which day is the minimum for this element
					//
					Value = dataFormula.GetValue(string.Format("w_min(lp(~,~),0,34,{0},{1})", _iMonthType, AggregationIndex), MaxMinContext, true, false);
					if (Value != TypedData.Blank) {
						DateTime theDay = mStart.AddDays(Value.ToInt32());
						_minDay.Add(theDay);
					} else _minDay.Add(DateTime.MinValue);
					//
					//  The typed data array used in the decision data report uses column indexes where
					//  column 1 contains typed date objects and column 2 contains typed data element objects.
					//  For the purpose of this report it is not needed because column 1 is always a fixed width vs.
					//  dynamic ...
					//
					//  Create the base context object and add it to the TypedArray object.
					//
					dataFormula.Context Context = new dataFormula.Context(Facility, Location, Parameter, mStart, TypedData.GenericMethod.Default);
					// Context.PriorTo is taken from ReportDate plus the end offset plus one day,
					// which is one day past the last reported day when ReportDate is the first of
					// the month. GetReportMap always passes the first of the month.
					Context.PriorTo = ReportDate.AddDays(_daysEndOffset + 1);
					//  Execute the query obtain the decision data.
					tda.Add(new TypedDataArray(dataData.Range.Daily, Context, false, false));
					//
				} else {
					// Invalid sections still add one entry to each list, so that list index i-1
					// stays matched to section i.
					_maxDay.Add(DateTime.MinValue);
					_minDay.Add(DateTime.MinValue);
					tda.Add(new TypedDataArray());
				}
			}
		}
		private int GetDecimalsForColumn(int Column) {
			//
			//  For the parameter passed in, look it up in the report source and
			//  return the decimal that is assigned to the column (or zero).
			//
			int Decimals = 0;
			XmlNode Value = ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Sections/Section[{0}]/Decimal", Column));
			if(Value != null) {
				int.TryParse(Value.InnerText, out Decimals);
			}
			// A negative decimal count is raised to 0. A missing node or one that does not parse
			// also gives 0.
			if(Decimals < 0) Decimals = 0;
			return Decimals;
		}
		#endregion

		#region Convert Methods
		/// <summary>
		/// This copies values from the older record collection into the existing XML settings. Only
		/// nodes that already exist and keys that are present are overwritten, so the new defaults
		/// stay in place otherwise.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource) {
			//
			//  FacName: Passed in as the facility that was in the original settings of the AMX report's
			//           setup screen.
			//
			//
			System.Xml.XmlNode DataOp;
			System.Xml.XmlNode PropertiesPageDesign = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if(PropertiesPageDesign != null) {
				DataOp = PropertiesPageDesign.SelectSingleNode("LessThanType");
				if(DataOp != null) if(OldReportSource.ContainsName("_LTType")) DataOp.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				//
				DataOp = PropertiesPageDesign.SelectSingleNode("PageSizePercent");
				if(DataOp != null) if(OldReportSource.ContainsName("tPercent")) DataOp.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				//
				DataOp = PropertiesPageDesign.SelectSingleNode("PageXOffset");
				if(DataOp != null) if(OldReportSource.ContainsName("tOffsetX")) DataOp.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				//
				DataOp = PropertiesPageDesign.SelectSingleNode("PageYOffset");
				if(DataOp != null) if(OldReportSource.ContainsName("tOffsetY")) DataOp.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				//
				DataOp = PropertiesPageDesign.SelectSingleNode("DefaultTextSample");
				if(DataOp != null) if(OldReportSource.ContainsName("_DefaultSample")) DataOp.InnerText = OldReportSource.GetRecByName("_DefaultSample").Value;
				//
				DataOp = PropertiesPageDesign.SelectSingleNode("DefaultTextPermit");
				if(DataOp != null) if(OldReportSource.ContainsName("_DefaultPermit")) DataOp.InnerText = OldReportSource.GetRecByName("_DefaultPermit").Value;
				//
				DataOp = PropertiesPageDesign.SelectSingleNode("DefaultTextUnits");
				if(DataOp != null) if(OldReportSource.ContainsName("_DefaultUnits")) DataOp.InnerText = OldReportSource.GetRecByName("_DefaultUnits").Value;
				//
				DataOp = PropertiesPageDesign.SelectSingleNode("AllowComments");
				if(DataOp != null) if(OldReportSource.ContainsName("tRemark_")) DataOp.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
				//
				DataOp = PropertiesPageDesign.SelectSingleNode("MonthType");
				if(DataOp != null) if(OldReportSource.ContainsName("tMonthType")) DataOp.InnerText = OldReportSource.GetRecByName("tMonthType").Value;
			}
			//
			//  Handle the general information move
			//
			XmlNode GeneralInformationPageDesign = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if(GeneralInformationPageDesign != null) {
				DataOp = GeneralInformationPageDesign.SelectSingleNode("Header");
				if(DataOp != null) if(OldReportSource.ContainsName("tHeader")) DataOp.InnerText = OldReportSource.GetRecByName("tHeader").Value;
				//
				DataOp = GeneralInformationPageDesign.SelectSingleNode("Facility");
				if(DataOp != null) if(OldReportSource.ContainsName("tFacility")) DataOp.InnerText = OldReportSource.GetRecByName("tFacility").Value;
			}
			//
			//  Handle the column reports move over
			//
			XmlNode TextReportSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
			if(TextReportSections != null) {
				//
				//  Verify this property exists in the collection.  When upgrading a form, simply pass the collection
				//  of properties for the report upgrade.  Each report may have different
				//  properties to move.
				//
				if(OldReportSource.ContainsName("tSections")) {
					XmlNode n;
					string sFacName = FacName;
					int iSectionCount;
					int.TryParse(OldReportSource.GetRecByName("tSections").Value, out iSectionCount);
					// If tSections does not parse, the count is 0 and no sections are created.
					for(int iSection = 1; iSection <= iSectionCount; iSection++) {
						string sLocName = "";
						string sParName = "";
						string sIndex = string.Format(@"_Location.{0:D3}", iSection);
						if(OldReportSource.ContainsName(sIndex)) sLocName = OldReportSource.GetRecByName(sIndex).Value;
						sIndex = string.Format(@"_Parameter.{0:D3}", iSection);
						if(OldReportSource.ContainsName(sIndex)) sParName = OldReportSource.GetRecByName(sIndex).Value;
						//
						//  The current report (always assume that the file was in range and properly handle an out of range
						//  day's report) returns the report to the user with the a column per location with the value
						//  being the aggregated value for that week of the month.
						//
						//  Prior to upgrade in certain cases a single paramater and facility could be
						//  specified and all locations were returned with that paramater / facility setting ...
						//  For the upgraded report check the list type from the old report (exception, specific, etc ...) and
						//  set the upgraded report to the correct setting.
						//
						//  Send an array in, that may have one, some or or the FLP elements specified ...
						FLP f = new FLP();
						// How many FLP fields are filled depends on the list type. When a required
						// name is empty, the section is built from the default FLP.
						switch(ListType) {
							case ReportListType.Facility:
								if(!string.IsNullOrEmpty(sFacName)) f = new FLP(sFacName, "", "");
								break;
							case ReportListType.Location:
								if(!string.IsNullOrEmpty(sFacName) && !string.IsNullOrEmpty(sLocName)) f = new FLP(sFacName, sLocName, "");
								break; ;
							default:	//	AMX_RPT_LIST_TYPE_ALL
								if(!string.IsNullOrEmpty(sFacName) && !string.IsNullOrEmpty(sLocName) && !string.IsNullOrEmpty(sParName)) f = new FLP(sFacName, sLocName, sParName);
								break;
						}
						// The result is used without a null check, so a null from CreateNewFLPNode
						// would throw here.
						XmlNode thisNewSection = CreateNewFLPNode(f);
						//
						//  Override the column header of a daily value
						//
						XmlNode HeaderAttribute = thisNewSection.SelectSingleNode("Header");
						//
						sIndex = string.Format(@"_Header.{0:D3}", iSection);
						if(HeaderAttribute != null && OldReportSource.ContainsName(sIndex)) HeaderAttribute.InnerText = OldReportSource.GetRecByName(sIndex).Value;
						//
						//  Select the daily aggregation value type for the column
						//
						HeaderAttribute = thisNewSection.SelectSingleNode("AvgType");
						sIndex = string.Format(@"_AvgType.{0:D3}", iSection);
						if(HeaderAttribute != null && OldReportSource.ContainsName(sIndex)) HeaderAttribute.InnerText = OldReportSource.GetRecByName(sIndex).Value;
						//
						//  Set the format - decimals for the column
						//
						n = thisNewSection.SelectSingleNode("Decimal");
						sIndex = string.Format(@"_Format.{0:D3}", iSection);
						if(n != null && OldReportSource.ContainsName(sIndex)) {
							string xFormat = OldReportSource.GetRecByName(sIndex).Value;
							// Only the digits of the old format string are kept as the decimal
							// count. An empty format becomes 0.
							if(!string.IsNullOrEmpty(xFormat)) n.InnerText = StringEx.RemoveAllExcept(xFormat, "0123456789".ToCharArray());
							else n.InnerText = "0";
						}
						//
						//  After all the work has been done to populate this new section, it must be added back to the report ...
						//
						TextReportSections.AppendChild(thisNewSection);
					}
				}
			}
			//
			//  Handle any comment sections
			//
			PropertiesPageDesign = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
			if(PropertiesPageDesign != null) {
				//  Each of the comment sections have an inner text with its value.
				//  Find the description element in the comment section
				DataOp = PropertiesPageDesign.SelectSingleNode("Comment");
				if(DataOp != null) if(OldReportSource.ContainsName("tRemark")) DataOp.InnerText = OldReportSource.GetRecByName("tRemark").Value;
			}
			return true;
		}
		#endregion

		#region Verify Form
		public override List<Form> GetVerifyForms(ReportMap Map) {
			//
			//  The DLL GetVerifyForm can return zero or more forms,
			//  this new ack form 'GetAckForm1List' is preferred as
			//  it returns a list of forms.  This prevents (in theory at least)
			//  the form opening position sizing issue:
			//
			return new List<Form>() {
				new frmVerifyComments(Map)
			};
		}
		#endregion
	}
}
