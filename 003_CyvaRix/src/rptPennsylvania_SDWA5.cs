/*
 * Turns one Pennsylvania turbidity report into data for a List & Label template.
 * GetNewReportSource builds the default XML report source, and ConvertReport fills that same
 * element layout from an older record collection. GetVariables reads the inherited ReportSource
 * and queries monthly plant data to build the template variables. GetReportMap and DesignReport
 * both call GetVariables, and both look for the template in the "lst" folder beside the
 * executable. The first letter of Parameters/FilterType sets the turbidity thresholds and
 * indicator fields, and VerifyFormsCount applies the same letter test.
 */
#region References
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

using ZendeLia;
#endregion

namespace CyvaRix
{
	/// <summary>
	/// Report plugin derived from baseReport. The overridden properties describe the report to the
	/// host, and the methods work on the inherited ReportSource XML document.
	/// </summary>
	public class rptPennsylvania_SDWA5 : baseReport
	{
		public override string ReportState { get { return "PA"; } }
		public override string ReportDesc { get { return "Pennsylvania SDWA-5 Turbidity"; } }
		public override string ReportGroup { get { return ""; } }
		/// <summary>
		/// Written into the Editor element of every new report source.
		/// </summary>
		public override string ReportEditor { get { return "rptPennsylvania_SDWA5.dll"; } }
		public override object ReportType { get { return ReportTypeWater.Pennsylvania_SDWA5_Turbidity; } }
		/// <summary>
		/// Written as text into the ReleaseNumber element of every new report source.
		/// </summary>
		public override int ReleaseNum { get { return 2500; } }
		public override bool IsCustom { get { return false; } }
		public override bool IsListStyle { get { return false; } }
		/// <summary>
		/// Size of the navigation image; the rectangles from GetNavigationRegions are given in this
		/// image's pixel space.
		/// </summary>
		public override Size NavImageSize { get { return new Size(300, 400); } }
		public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
		public override Image NavImageResource { get { return Properties.Resources.NavImage; } }
		/// <summary>
		/// Reads the current ReportSource on every access, so the count changes as soon as
		/// FilterType is edited.
		/// </summary>
		public override int VerifyFormsCount
		{
			get
			{
				string ftype = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Parameters/FilterType");
				// Uses the same first-letter test as the IndFilter15 branch in GetVariables, so
				// the verify form count stays in step with which report fields are filled. An
				// empty FilterType gives no verify form.
				return (!string.IsNullOrEmpty(ftype) && (ftype[0] == 'C' || ftype[0] == 'D') ? 1 : 0);
			}
		}

		#region Constructor Methods
		public rptPennsylvania_SDWA5() : base() { }
		public rptPennsylvania_SDWA5(bool InitListLabel) : base(InitListLabel) { }
		#endregion Constructor Methods

		#region GetSetupDialogs Method
		/// <summary>
		/// The dialogs are returned in this order, and their class names match the keys used by
		/// GetNavigationRegions and GetToolTip.
		/// </summary>
		public override List<object> GetSetupDialogs()
		{
			List<object> dialogs = new List<object>();
			dialogs.Add(new frmGeneralProperties());
			dialogs.Add(new frmGeneralInformation());
			dialogs.Add(new frmParameters());
			return dialogs;
		}
		#endregion GetSetupDialogs Method

		#region GetNavigationRegions Method
		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Shifts every region right by 50 pixels; for example, the General Information region
			// runs from (60,57) to (339,119).
			const int offset = 50;
			Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
			regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(10 + offset, 57), new Point(289 + offset, 119)) });
			regions.Add("frmParameters", new Rectangle[] { RectangleFromPoints(new Point(10 + offset, 128), new Point(289 + offset, 180)) });
			// This region spans nearly the whole image height, so the two smaller regions lie
			// inside it.
			regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offset, 1), new Point(299 + offset, 399)) });
			return regions;
		}
		#endregion GetNavigationRegions

		#region GetToolTip Method
		/// <summary>
		/// The tip depends only on the page name; an unlisted page name is returned unchanged as
		/// its own tip.
		/// </summary>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			string tip = PageName;
			switch (PageName)
			{
				case "frmGeneralProperties": tip = "General Properties"; break;
				case "frmGeneralInformation": tip = "General Information"; break;
				case "frmParameters": tip = "Filtering"; break;
			}
			return tip;
		}
		#endregion GetToolTip Method

		#region GetNewReportSource Method
		/// <summary>
		/// Builds the skeleton that GetVariables and ConvertReport read through fixed paths under
		/// CyvaRix/Data, so a renamed element here must also be renamed in both of them.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument ReportSource = new XmlDocument();

			XmlNode tRoot = ReportSource.CreateElement("CyvaRix");

			//Build the Properties portion of the XML

			XmlNode tProperties = ReportSource.CreateElement("Properties");

			// One node variable is reused for each Properties child: it is created, given its text
			// and appended before being reassigned.
			XmlNode tType = ReportSource.CreateElement("ReportType");
			tType.InnerText = ReportDesc;
			tProperties.AppendChild(tType);

			tType = ReportSource.CreateElement("ReleaseNumber");
			tType.InnerText = ReleaseNum.ToString();
			tProperties.AppendChild(tType);

			tType = ReportSource.CreateElement("Editor");
			tType.InnerText = ReportEditor;
			tProperties.AppendChild(tType);

			tType = ReportSource.CreateElement("Template");
			// Template file name stored with the report; it is separate from the ReportEditor
			// value.
			tType.InnerText = "rptPennsylvania_SDWA5.lst";
			tProperties.AppendChild(tType);

			tRoot.AppendChild(tProperties);

			//Build the Data portion of the XML

			XmlNode tData = ReportSource.CreateElement("Data");

			XmlNode tGroup = ReportSource.CreateElement("GeneralProperties");
			XmlNode tTag = ReportSource.CreateElement("LessThanType");
			// Default less-than setting, kept as a string exactly as given.
			tTag.InnerText = "0x0FFF0F3F";
			tGroup.AppendChild(tTag);

			tTag = ReportSource.CreateElement("PageSizePercent");
			tTag.InnerText = "100";
			tGroup.AppendChild(tTag);

			tTag = ReportSource.CreateElement("PageXOffset");
			tTag.InnerText = "0";
			tGroup.AppendChild(tTag);

			tTag = ReportSource.CreateElement("PageYOffset");
			tTag.InnerText = "0";
			tGroup.AppendChild(tTag);
			tData.AppendChild(tGroup);

			tGroup = ReportSource.CreateElement("GeneralInformation");
			// Created empty; the setup dialogs or ConvertReport fill these in later.
			tGroup.AppendChild(ReportSource.CreateElement("PWSName"));
			tGroup.AppendChild(ReportSource.CreateElement("PWSAddress"));
			tGroup.AppendChild(ReportSource.CreateElement("PWSPhone"));
			tGroup.AppendChild(ReportSource.CreateElement("PWSID"));
			tGroup.AppendChild(ReportSource.CreateElement("FilterName"));
			tGroup.AppendChild(ReportSource.CreateElement("FilterID"));
			tData.AppendChild(tGroup);

			tGroup = ReportSource.CreateElement("Parameters");
			tGroup.AppendChild(ReportSource.CreateElement("HoursFacName"));
			tGroup.AppendChild(ReportSource.CreateElement("HoursLocName"));
			tGroup.AppendChild(ReportSource.CreateElement("HoursParName"));
			tGroup.AppendChild(ReportSource.CreateElement("TurbidityFacName"));
			tGroup.AppendChild(ReportSource.CreateElement("TurbidityLocName"));
			tGroup.AppendChild(ReportSource.CreateElement("TurbidityParName"));
			// Defaults to a type starting with 'S', so a new report uses the higher turbidity
			// thresholds in GetVariables and gets no verify form from VerifyFormsCount.
			XmlNode tParameter = ReportSource.CreateElement("FilterType");
			tParameter.InnerText = "S=Slow Sand";
			tGroup.AppendChild(tParameter);
			tData.AppendChild(tGroup);

			tRoot.AppendChild(tData);
			// The root is attached to the document only after the whole tree under it has been
			// built.
			ReportSource.AppendChild(tRoot);

			return ReportSource;
		}
		#endregion GetNewReportSource Method

		#region GetFLPDisplayText Method
		// Overriden to update the FLP list.
		public override string GetFLPDisplayText(XmlDocument ReportSource, int ItemID)
		{
			// ItemID counts from zero, but XPath positions count from one, so item 0 selects
			// Section[1]. The section and its FacName, LocName and LocID1 children must exist,
			// because InnerText is read from each one without a null check.
			XmlNode lp = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
			string FacName = lp.SelectSingleNode("FacName").InnerText;
			string LocName = lp.SelectSingleNode("LocName").InnerText;
			string LocID = lp.SelectSingleNode("LocID1").InnerText;

			// Only the facility and location names are tested. An empty LocID still gives text
			// such as "Intake - ", with nothing after the dash.
			if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(LocName))
			{
				// This returns a print-ready version of the section, showing
				// the names of facility and location
				return new FLP(FacName, string.Format("{0} - {1}", LocName, LocID), "").ToString();
			}
			else
			{
				// A section that lacks either name is shown as an empty FLP.
				return new FLP().ToString();
			}
		}
		#endregion GetFLPDisplayText Method

		#region DesignReport Method
		public override void DesignReport(IntPtr WindowHandle)
		{
			// With no report source loaded, nothing happens and no error is shown.
			if (ReportSource != null)
			{
				string tmplFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
				if (File.Exists(tmplFile))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

						// The designer is given live variables for the current month to date, so
						// the layout shows real sample values while it is edited.
						LLDataItemCollection tmpl = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

						AddVariablesToLL(tmpl, LL);

						((combit.ListLabel20.ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, tmplFile);

						// The cursor is restored here on success and again in the catch block,
						// because each path leaves the try block in a different way.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						// if there is a problem, make certain we restore everything
						Cursor.Current = Cursors.Default;
						// The exception is absorbed here and not rethrown, so the caller never
						// sees a designer failure.
						Application.UseWaitCursor = false;

						// check first for the user aborted error
						if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
						{
							((combit.ListLabel20.ListLabel)LL).Core.LlPrintAbort();
						}

						// A user abort, a license violation and a missing native entry point are
						// dropped without a message. Any other error is shown with the template
						// path, written with forward slashes.
						if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) &&
							!(ex is combit.ListLabel20.LL_LicenseViolation_Exception) &&
							!(ex is EntryPointNotFoundException))
						{
							ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, tmplFile.Replace('\\', '/')), ex);
						}
					}
					finally
					{
						// Deletes the designer's side files that share the template's name, on
						// every path through the try block. File.Delete does not throw when a file
						// is absent.
						File.Delete(Path.ChangeExtension(tmplFile, ".~lst"));
						File.Delete(Path.ChangeExtension(tmplFile, ".lsp"));
						File.Delete(Path.ChangeExtension(tmplFile, ".lsv"));
						File.Delete(Path.ChangeExtension(tmplFile, ".ll"));
					}
				}
				else
				{
					// The missing template is logged with a timestamp and also reported to the
					// user.
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, tmplFile));
					ErrorHandler.Show(string.Format("Cannot find the template file: {0}", tmplFile), "Cannot Print Report", null);
				}
			}
		}
		#endregion DesignReport Method

		#region GetReportMap Method
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			// The map always carries the report name, even when no source is loaded or an error
			// occurs.
			ReportMap map = new ReportMap(ReportName);
			if (ReportSource != null)
			{
				// we only want report containing data for the month
				ReportDate = (ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
				// A missing print date becomes today.
				PrintDate = (PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate);

				// we always print using the lst file in the "lst" directory
				// beside the executable program
				try
				{
					// Any exception from here on is only logged, so the returned map can lack its
					// template path or variables.
					string tmplFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					map.SetLSTPath(tmplFile);
					map.AddVariables(GetVariables(ReportDate, PrintDate));
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(string.Format("Error in rptPennsylvania_SDWA5::GetReportMap() - {0}", ex.ToString()));
				}
			}
			return map;
		}
		#endregion GetReportMap Method

		#region GetVariables Method
		/// <summary>
		/// Builds every template variable for one month. Each name is added exactly once whichever
		/// branches run, so the template always finds the same set of fields.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection List = new LLDataItemCollection(LLDataItemCollectionType.Variables);

			DateTime ReportMonth = DateTimeEx.FirstOfMonth(ReportDate);
			// The formatter gives year, month, day, hour and minute; the first 8 characters keep
			// only the date, as yyyymmdd.
			List.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportMonth).Substring(0, 8), combit.ListLabel20.LlFieldType.Date | combit.ListLabel20.LlFieldType.SubDateDoFormat));
			List.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date | combit.ListLabel20.LlFieldType.SubDateDoFormat));

			// General Information
			List.Add(new LLDataItem("PWSName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSName")));
			List.Add(new LLDataItem("PWSAddress", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSAddress")));
			List.Add(new LLDataItem("PWSPhone", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSPhone")));
			List.Add(new LLDataItem("PWSID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSID")));
			List.Add(new LLDataItem("FilterName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/FilterName")));
			List.Add(new LLDataItem("FilterID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/FilterID")));

			// Fixed value given to the template under the name "Trans".
			List.Add(new LLDataItem("Trans", "09"));

			// Parameters
			FLP Hours = new FLP(
				XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Parameters/HoursFacName"),
				XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Parameters/HoursLocName"),
				XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Parameters/HoursParName"));
			// The FLP's fields are passed on, not the raw XML text, so any normalising done by FLP
			// applies here.
			List.Add(new LLDataItem("HoursFacName", Hours.FacName));
			List.Add(new LLDataItem("HoursLocName", Hours.LocName));
			List.Add(new LLDataItem("HoursParName", Hours.ParName));

			FLP Turbidity = new FLP(
				XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Parameters/TurbidityFacName"),
				XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Parameters/TurbidityLocName"),
				XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Parameters/TurbidityParName"));
			List.Add(new LLDataItem("TurbidityFacName", Turbidity.FacName));
			List.Add(new LLDataItem("TurbidityLocName", Turbidity.LocName));
			List.Add(new LLDataItem("TurbidityParName", Turbidity.ParName));

			string FilterType = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Parameters/FilterType");
			List.Add(new LLDataItem("FilterType", FilterType));

			// These two strings are inserted as text into the v_max formulas below and are also
			// printed as template variables.
			string TurbLevelRequired = ".304999";	// default
			string TurbMax = "1.04999";				// default

			// A FilterType whose first letter is 'S' or 'E' moves both thresholds up one step,
			// e.g. "S=Slow Sand" gives 1.04999 and 2.04999. An empty type keeps the defaults.
			if (!string.IsNullOrEmpty(FilterType) && (FilterType[0] == 'S' || FilterType[0] == 'E'))
			{
				TurbLevelRequired = "1.04999";
				TurbMax = "2.04999";
			}

			string IndFilter15 = "";
			string IndTriggerExceed = "";
			// 'C' or 'D' sets these two indicators; every other type, including an empty one,
			// leaves them blank.
			if (!string.IsNullOrEmpty(FilterType) && (FilterType[0] == 'C' || FilterType[0] == 'D'))
			{
				IndFilter15 = "Y";
				IndTriggerExceed = "N";
			}

			string IndFilterExceed = "N";	//default
			string IndFilterInt = "";
			string IndFilterGrab = "";

			// Stays Blank when the hours location-parameter is not valid, which leaves
			// OperationHours empty.
			TypedData NumMeasures = TypedData.Blank;
			// get the report context frmo the facility,location,parameter, month
			if (dataLP.IsValidLP(Hours.FacName, Hours.LocName, Hours.ParName))
			{
				// NOTE: This assumes continuous instrument data
				dataFormula.Context context = new dataFormula.Context(Hours.FacName, Hours.LocName, Hours.ParName, ReportMonth, TypedData.GenericMethod.Default, false);
				// adjust the conmtext to the lastof data in the month
				context.PriorTo = ReportMonth.AddMonths(1);
				// get the data
				NumMeasures = dataFormula.GetValue("m_sum(lp(~,~),0)", context, true, false);
			}
			// Set on Blank as well, so it runs whichever branch was taken.
			NumMeasures.DecimalPlaces = 0;
			// Both dataFormula queries below use a context that starts at the report month and has
			// PriorTo set to the first of the next month, so only that month's data is used.
			List.Add(new LLDataItem("OperationHours", NumMeasures.IsBlank() ? "" : NumMeasures.ToString()));

			// With no valid turbidity location-parameter, the else branch adds the same five
			// variables as empty strings.
			if (dataLP.IsValidLP(Turbidity.FacName, Turbidity.LocName, Turbidity.ParName))
			{
				// get the report context frmo the facility,location,parameter, month
				dataFormula.Context context = new dataFormula.Context(Turbidity.FacName, Turbidity.LocName, Turbidity.ParName, ReportMonth, TypedData.GenericMethod.Default, false);
				// adjust the conmtext to the lastof data in the month
				context.PriorTo = ReportMonth.AddMonths(1);

				// NOTE: This assumes continuous instrument data
				TypedData NumTurbMeasures = dataFormula.GetValue("m_counth(lp(~,~),0)", context, true, false);
				// Whole-number output for the measurement count.
				NumTurbMeasures.DecimalPlaces = 0;
				List.Add(new LLDataItem("NumMeasures", NumTurbMeasures.IsBlank() ? "" : NumTurbMeasures.ToString()));

				//Calculated Fields
				TypedData NumLRViolations = dataFormula.GetValue(string.Format("v_max(lp(~,~),0,2,0,0,{0})", TurbLevelRequired), context, true, false);
				List.Add(new LLDataItem("NumLRViolations", NumLRViolations.IsBlank() ? "" : NumLRViolations.ToString()));

				// Same formula with the higher TurbMax threshold; a positive result sets
				// IndFilterExceed below.
				TypedData NumMTViolations = dataFormula.GetValue(string.Format("v_max(lp(~,~),0,2,0,0,{0})", TurbMax), context, true, false);
				List.Add(new LLDataItem("NumMTViolations", NumMTViolations.IsBlank() ? "" : NumMTViolations.ToString()));

				// NumOkay counts only measurements that did not pass the required-level threshold.
				TypedData NumOkay = new TypedData(NumTurbMeasures - NumLRViolations);
				List.Add(new LLDataItem("NumOkay", NumOkay.IsBlank() ? "" : NumOkay.ToString()));

				// Example: 712 okay out of 720 measurements gives 98.9 at one decimal place. When
				// the month has no turbidity measurements, the percentage is left blank.
				TypedData PercentOkay = NumTurbMeasures.Value > 0 ? new TypedData((NumOkay.Value * 100d) / NumTurbMeasures.Value) : TypedData.Blank;
				// One decimal place, e.g. 712 of 720 prints as 98.9.
				PercentOkay.DecimalPlaces = 1;
				List.Add(new LLDataItem("PlantPerfLevel", PercentOkay.IsBlank() ? "" : PercentOkay.ToString()));

				// IndFilterExceed stays "N" unless the maximum-threshold query returns a count
				// above zero.
				if (NumMTViolations.Value > 0)
					IndFilterExceed = "Y";
			}
			else
			{
				List.Add(new LLDataItem("NumMeasures", ""));
				List.Add(new LLDataItem("NumLRViolations", ""));
				List.Add(new LLDataItem("NumMTViolations", ""));
				List.Add(new LLDataItem("NumOkay", ""));
				List.Add(new LLDataItem("PlantPerfLevel", ""));
			}
			// These variables are added after both branches, so their values reflect the
			// FilterType tests and the turbidity results.
			List.Add(new LLDataItem("TurbLevelRequired", TurbLevelRequired));
			List.Add(new LLDataItem("TurbMax", TurbMax));
			List.Add(new LLDataItem("IndFilterExceed", IndFilterExceed));
			List.Add(new LLDataItem("IndFilter15", IndFilter15));
			// Never set anywhere in this method, so both always reach the template blank.
			List.Add(new LLDataItem("IndFilterInt", IndFilterInt));
			List.Add(new LLDataItem("IndFilterGrab", IndFilterGrab));
			List.Add(new LLDataItem("IndTriggerExceed", IndTriggerExceed));

			return List;
		}
		#endregion GetVariables Method

		#region ConvertReport Method
		/// <summary>
		/// Copies old named records into the matching elements of the current ReportSource. Each
		/// value is copied only when both the target element and the old record exist; otherwise
		/// the current value is kept. The result is always true.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool retVal = true;

			// General Properties
			XmlNode group = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (group != null)
			{
				XmlNode tag = group.SelectSingleNode("LessThanType");
				if (tag != null && OldReportSource.ContainsName("_LTType"))
					tag.InnerText = OldReportSource.GetRecByName("_LTType").Value;

				tag = group.SelectSingleNode("PageSizePercent");
				if (tag != null && OldReportSource.ContainsName("tPercent"))
					tag.InnerText = OldReportSource.GetRecByName("tPercent").Value;

				tag = group.SelectSingleNode("PageXOffset");
				if (tag != null && OldReportSource.ContainsName("tOffsetX"))
					tag.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

				tag = group.SelectSingleNode("PageYOffset");
				if (tag != null && OldReportSource.ContainsName("tOffsetY"))
					tag.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
			}

			// General Information
			group = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (group != null)
			{
				XmlNode tag = group.SelectSingleNode("PWSName");
				if (tag != null && OldReportSource.ContainsName("tName"))
					tag.InnerText = OldReportSource.GetRecByName("tName").Value;

				tag = group.SelectSingleNode("PWSAddress");
				if (tag != null && OldReportSource.ContainsName("tAddress"))
					tag.InnerText = OldReportSource.GetRecByName("tAddress").Value;

				tag = group.SelectSingleNode("PWSPhone");
				if (tag != null && OldReportSource.ContainsName("tPhone"))
					tag.InnerText = OldReportSource.GetRecByName("tPhone").Value;

				tag = group.SelectSingleNode("PWSID");
				if (tag != null && OldReportSource.ContainsName("tPWSID"))
					tag.InnerText = OldReportSource.GetRecByName("tPWSID").Value;

				tag = group.SelectSingleNode("FilterName");
				if (tag != null && OldReportSource.ContainsName("tFilterName"))
					tag.InnerText = OldReportSource.GetRecByName("tFilterName").Value;

				tag = group.SelectSingleNode("FilterID");
				if (tag != null && OldReportSource.ContainsName("tFilterID"))
					tag.InnerText = OldReportSource.GetRecByName("tFilterID").Value;
			}

			// Parameters
			group = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");
			if (group != null)
			{
				XmlNode tag = group.SelectSingleNode("FilterType");
				if (tag != null && OldReportSource.ContainsName("tFilterType"))
					tag.InnerText = OldReportSource.GetRecByName("tFilterType").Value;

				tag = group.SelectSingleNode("HoursFacName");
				// The old source holds no facility name, so the facility passed in is used, but
				// only when the old hours parameter record exists and is non-empty.
				if (tag != null && OldReportSource.ContainsName("tParHours") && !string.IsNullOrEmpty(OldReportSource.GetRecByName("tParHours").Value))
					tag.InnerText = FacName;

				tag = group.SelectSingleNode("HoursLocName");
				if (tag != null && OldReportSource.ContainsName("tLocHours"))
					tag.InnerText = OldReportSource.GetRecByName("tLocHours").Value;

				tag = group.SelectSingleNode("HoursParName");
				if (tag != null && OldReportSource.ContainsName("tParHours"))
					tag.InnerText = OldReportSource.GetRecByName("tParHours").Value;


				tag = group.SelectSingleNode("TurbidityFacName");
				// Same rule as for hours: the given facility is used only when the old turbidity
				// parameter is non-empty.
				if (tag != null && OldReportSource.ContainsName("tParTurb") && !string.IsNullOrEmpty(OldReportSource.GetRecByName("tParTurb").Value))
					tag.InnerText = FacName;

				tag = group.SelectSingleNode("TurbidityLocName");
				if (tag != null && OldReportSource.ContainsName("tLocTurb"))
					tag.InnerText = OldReportSource.GetRecByName("tLocTurb").Value;

				tag = group.SelectSingleNode("TurbidityParName");
				if (tag != null && OldReportSource.ContainsName("tParTurb"))
					tag.InnerText = OldReportSource.GetRecByName("tParTurb").Value;
			}
			return retVal;
		}
		#endregion ConvertReport Method

		#region GetVerifyForms
		/// <summary>
		/// One sampling verify form is built from the map that GetReportMap produced.
		/// </summary>
		public override List<Form> GetVerifyForms(ReportMap Map)
		{
			List<Form> verifyForms = new List<Form>();
			verifyForms.Add(new frmVerifySampling(Map));
			return verifyForms;
		}
		#endregion GetVerifyForms

	}
}
