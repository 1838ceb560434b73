/*
 * Defines a Pennsylvania lead and copper report on top of baseReport. It builds a default XML
 * report source, copies old named records into it, and supplies the setup dialogs along with their
 * hit regions on a navigation image. It also turns the stored settings and computed lead and
 * copper statistics into named variables for a List & Label template. GetVariables is the hub:
 * both GetReportMap and DesignReport call it, and it reads the same XML paths that
 * GetNewReportSource creates and that ConvertReport and the dialogs fill. frmComments edits the
 * single Comments/Comment node of that source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;
using CyvaRix.Properties;
using DateTimeEx = ZendeLia.DateTimeEx;
using XmlNodeEx = ZendeLia.XmlNodeEx;

namespace CyvaRix {
	public class rptPennsylvania_SDWA_PbCu : baseReport {
		/// <summary>
		/// Field type given to the three date variables (ReportDate, PrintDate, LastDate) built in
		/// GetVariables. The raw number is cast straight into the library enum.
		/// </summary>
		private const combit.ListLabel20.LlFieldType DateFieldType = (combit.ListLabel20.LlFieldType)67108871;

		/// <summary>
		/// Order matters: GetNewReportSource defaults to index 0. GetVariables derives the month
		/// span only from the first letter, so an 'A' start gives 12 months, a 'T' start gives 36
		/// and anything else keeps 6.
		/// </summary>
		public static readonly string[] ReportingPeriods =  {
			"Six-month",
			"Annual",
			"Triennial"
		};

		/// <summary>
		/// Entries are stored whole in the XML, but GetVariables sends only the first character, so
		/// "S=Special" becomes "S". Index 4, "(blank)", is compared by position and becomes an
		/// empty string, so moving that entry changes what counts as blank.
		/// </summary>
		public static readonly string[] ReportingReasons =  {
			"I=Initial",
			"F=Follow-up",
			"R=Routine/Reduced",
			"S=Special",
			"(blank)"
		};

		/// <summary>
		/// Method codes for lead. GetVariables copies the stored PbMethod text to the template as
		/// it is, without comparing it to this list.
		/// </summary>
		public static readonly string[] PbMethods =  {
			"125",
			"126",
			"170"
		};

		/// <summary>
		/// Method codes for copper, handled like PbMethods but through the CuMethod element.
		/// </summary>
		public static readonly string[] CuMethods =  {
			"101",
			"125",
			"126",
			"169",
			"170"
		};

		public override string ReportState => "PA";

		public override string ReportDesc => "Pennsylvania SDWA-PbCu Lead Copper";

		public override string ReportGroup => "";

		public override string ReportEditor => "rptPennsylvania_SDWA_PbCu.dll";

		public override object ReportType => ReportTypeWater.Pennsylvania_SDWA_PbCu;

		/// <summary>
		/// Written as text into Properties/ReleaseNumber of every new report source.
		/// </summary>
		public override int ReleaseNum => 2500;

		public override bool IsCustom => false;

		public override bool IsListStyle => false;

		public override Size NavImageSize => new Size(300, 400);

		public override byte[] GuidanceResource => Resources.Guidance;

		public override Image NavImageResource => Resources.NavImage;

		/// <summary>
		/// Gives one verify form when GeneralProperties/AllowComments is exactly "1" and none
		/// otherwise. The same flag decides whether GetVariables passes the comment text.
		/// </summary>
		public override int VerifyFormsCount => ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments")
			.Equals("1") ? 1 : 0;

		public rptPennsylvania_SDWA_PbCu() { }

		public rptPennsylvania_SDWA_PbCu(bool InitListLabel)
			: base(InitListLabel) { }

		/// <summary>
		/// Each dialog's class name matches a key used by GetNavigationRegions and GetToolTip, so a
		/// renamed dialog needs its key updated in both.
		/// </summary>
		public override List<object> GetSetupDialogs() {
			List<object> forms = new List<object>();

			forms.Add(new frmGeneralProperties());
			forms.Add(new frmGeneralInformation());
			forms.Add(new frmParameters());
			forms.Add(new frmComments());

			return forms;
		}

		/// <summary>
		/// Coordinates are navigation-image pixels, each shifted right by xMargin. For example, the
		/// first General Information box runs from (58,68) to (233,140). General Information owns
		/// two boxes, one above and one below the Sampling box. The General Properties box spans
		/// almost the whole height, so it overlaps every other region.
		/// </summary>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions() {
			int xMargin = 50;
			Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
			regions.Add("frmGeneralInformation",
			            new [] {
				                   RectangleFromPoints(new Point(8 + xMargin, 68), new Point(183 + xMargin, 140)),
				                   RectangleFromPoints(new Point(8 + xMargin, 223), new Point(291 + xMargin, 241))
			                   });
			regions.Add("frmParameters",
			            new [] {RectangleFromPoints(new Point(8 + xMargin, 140), new Point(291 + xMargin, 223))});

			regions.Add("frmComments",
			            new [] {RectangleFromPoints(new Point(8 + xMargin, 264), new Point(291 + xMargin, 324))});
			regions.Add("frmGeneralProperties",
			            new [] {RectangleFromPoints(new Point(1 + xMargin, 1), new Point(299 + xMargin, 399))});


			return regions;
		}

		/// <summary>
		/// Maps a dialog name to its display title, and an unknown name comes back unchanged as its
		/// own tip. The document and mouse position are not read.
		/// </summary>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition) {
			string tip = PageName;

			switch (PageName) {
				case "frmGeneralProperties":
					tip = "General Properties";
					break;

				case "frmGeneralInformation":
					tip = "General Information";
					break;

				case "frmParameters":
					tip = "Sampling";
					break;

				case "frmComments":
					tip = "Comments";
					break;
			}

			return tip;
		}

		/// <summary>
		/// Builds the skeleton whose element names GetVariables, ConvertReport and the dialogs
		/// address by exact XPath. Renaming an element here means renaming it in each of those
		/// strings too.
		/// </summary>
		public override XmlDocument GetNewReportSource() {
			XmlDocument source = new XmlDocument();
			XmlNode node;

			XmlNode reportNode = source.CreateElement("CyvaRix");

			// Report Properties
			XmlNode propertyNode = source.CreateElement("Properties");

			node = source.CreateElement("ReportType");
			node.InnerText = ReportDesc;
			propertyNode.AppendChild(node);

			node = source.CreateElement("ReleaseNumber");
			node.InnerText = ReleaseNum.ToString();
			propertyNode.AppendChild(node);

			node = source.CreateElement("Editor");
			node.InnerText = ReportEditor;
			propertyNode.AppendChild(node);

			node = source.CreateElement("Template");
			node.InnerText = "rptPennsylvania_SDWA_PbCu.lst";
			propertyNode.AppendChild(node);

			reportNode.AppendChild(propertyNode);

			// Report Data
			XmlNode dataNode = source.CreateElement("Data");

			// GeneralProperties Dialog
			XmlNode formNode = source.CreateElement("GeneralProperties");

			// Kept as text and overwritten by ConvertReport when the old source holds an _LTType
			// record.
			node = source.CreateElement("LessThanType");
			node.InnerText = "0x0FFF0F3F";
			formNode.AppendChild(node);

			node = source.CreateElement("PageSizePercent");
			node.InnerText = "100";
			formNode.AppendChild(node);

			node = source.CreateElement("PageXOffset");
			node.InnerText = "0";
			formNode.AppendChild(node);

			node = source.CreateElement("PageYOffset");
			node.InnerText = "0";
			formNode.AppendChild(node);

			// Comments start enabled, and "1" is the only value GetVariables and VerifyFormsCount
			// treat as on.
			node = source.CreateElement("AllowComments");
			node.InnerText = "1";
			formNode.AppendChild(node);

			dataNode.AppendChild(formNode);

			// General Information
			formNode = source.CreateElement("GeneralInformation");

			// Empty elements are created on purpose: ConvertReport and frmComments.UpdateData
			// write only into nodes that already exist, and GetVariables reads every one of these
			// paths.
			formNode.AppendChild(source.CreateElement("PWSName"));
			formNode.AppendChild(source.CreateElement("PWSAddress"));
			formNode.AppendChild(source.CreateElement("PWSPhone"));
			formNode.AppendChild(source.CreateElement("PWSID"));
			formNode.AppendChild(source.CreateElement("LabName"));
			formNode.AppendChild(source.CreateElement("LabPhone"));
			formNode.AppendChild(source.CreateElement("LabID"));

			dataNode.AppendChild(formNode);

			// Parameters Dialog
			formNode = source.CreateElement("Parameters");

			// Defaults to the first entries of the shared arrays, "Six-month" here and "I=Initial"
			// for Reason.
			node = source.CreateElement("Period");
			node.InnerText = ReportingPeriods[0];
			formNode.AppendChild(node);

			formNode.AppendChild(source.CreateElement("SamplesRequired"));

			node = source.CreateElement("Reason");
			node.InnerText = ReportingReasons[0];
			formNode.AppendChild(node);

			// Each analyte keeps facility, location and parameter names apart. GetVariables
			// combines them into an FLP and checks them with dataLP.IsValidLP before any
			// calculation.
			formNode.AppendChild(source.CreateElement("PbFacName"));
			formNode.AppendChild(source.CreateElement("PbLocName"));
			formNode.AppendChild(source.CreateElement("PbParName"));
			formNode.AppendChild(source.CreateElement("PbMethod"));

			formNode.AppendChild(source.CreateElement("CuFacName"));
			formNode.AppendChild(source.CreateElement("CuLocName"));
			formNode.AppendChild(source.CreateElement("CuParName"));
			formNode.AppendChild(source.CreateElement("CuMethod"));

			dataNode.AppendChild(formNode);

			// Comment Dialog
			formNode = source.CreateElement("Comments");

			formNode.AppendChild(source.CreateElement("Comment"));

			dataNode.AppendChild(formNode);

			reportNode.AppendChild(dataNode);

			source.AppendChild(reportNode);

			return source;
		}

		/// <summary>
		/// Opens the template designer for this report. Without a report source it does nothing.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle) {
			if (ReportSource is null)
				return;

			// The template is looked up in an lst folder beside the executable. A missing file is
			// logged and shown instead of opening the designer.
			string path = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"),
			                           GetTemplate());
			if (File.Exists(path)) {
				try {
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;

					// Sample values span the first of the current month to today, so fields have
					// data while the layout is designed.
					LLDataItemCollection llDefs =
						GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
					// Variables are registered on LL before LlDefineLayout is handed the window,
					// title and template path.
					AddVariablesToLL(llDefs, LL);

					((combit.ListLabel20.ListLabel)LL).Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}",
					                                                      combit.ListLabel20.LlProject.List, path);
					Cursor.Current = Cursors.Default;
					Application.UseWaitCursor = false;
				} catch (Exception ex) {
					// Cursor state is restored before any error handling, so a failure does not
					// leave the wait cursor showing.
					Cursor.Current = Cursors.Default;
					Application.UseWaitCursor = false;
					// A user abort is passed to LlPrintAbort. Aborts, license violations and
					// missing entry points are then dropped silently, and only other errors reach
					// the user, with the path shown using forward slashes.
					if (ex is combit.ListLabel20.LL_User_Aborted_Exception) {
						((combit.ListLabel20.ListLabel)LL).Core.LlPrintAbort();
					}

					if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) &&
					    !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) &&
					    !(ex is EntryPointNotFoundException))
						ErrorHandler.Show(
							string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print,
							              path.Replace('\\', '/')), ex);
				} finally {
					// Clean up temporary files
					File.Delete(Path.ChangeExtension(path, ".~lst"));
					// Runs whether or not the designer succeeded. File.Delete does not throw for
					// an absent file in an existing folder, so each side file next to the template
					// is removed only if present.
					File.Delete(Path.ChangeExtension(path, ".lsp"));
					File.Delete(Path.ChangeExtension(path, ".lsv"));
					File.Delete(Path.ChangeExtension(path, ".ll"));
				}
			} else {
				// Logged with a timestamp and a tab-separated message, then also shown in a
				// dialog.
				ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {path}");
				ErrorHandler.Show("Cannot find the template file: " + path, "Cannot Print Report", null);
			}
		}

		/// <summary>
		/// Always returns a map named after the report. With no source the map stays empty, and if
		/// building the path or variables throws, the error is only logged and the map comes back
		/// without them.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate) {
			ReportMap map = new ReportMap(ReportName);

			if (ReportSource is null)
				return map;

			// The report date is reduced to the first of its month, so the 15th becomes the 1st,
			// and the default value stands for the current month. A default print date becomes
			// today.
			if (ReportDate == default(DateTime))
				ReportDate = DateTime.Today.FirstOfMonth();
			else
				ReportDate = ReportDate.FirstOfMonth();

			if (PrintDate == default(DateTime))
				PrintDate = DateTime.Today;

			try {
				string path = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"),
				                           GetTemplate());
				map.SetLSTPath(path);
				map.AddVariables(GetVariables(ReportDate, PrintDate));
			} catch (Exception e) {
				ErrorHandler.WriteError("Error in rptPennsylvania_SDWA_PbCu::GetReportMap() - " +
				                        e);
			}

			return map;
		}

		/// <summary>
		/// Produces every template variable from the report source in this order: fixed codes,
		/// General Information text, the comment, the reason code, the period and its month count,
		/// lead and copper statistics over one shared window, and finally the larger sample count
		/// and latest sample date across both analytes.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate) {
			LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

			DateTime firstOfMonth = ReportDate.FirstOfMonth();
			// Only the first eight characters of the formatted stamp are passed, together with
			// DateFieldType.
			vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(firstOfMonth).Substring(0, 8),
			                        DateFieldType));
			vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8),
			                        DateFieldType));

			// General Information
			vars.Add(new LLDataItem("PWSName",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/GeneralInformation/PWSName")));
			vars.Add(new LLDataItem("PWSAddress",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/GeneralInformation/PWSAddress")));
			vars.Add(new LLDataItem("PWSPhone",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/GeneralInformation/PWSPhone")));
			vars.Add(new LLDataItem("PWSID",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/GeneralInformation/PWSID")));
			vars.Add(new LLDataItem("LabName",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/GeneralInformation/LabName")));
			vars.Add(new LLDataItem("LabPhone",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/GeneralInformation/LabPhone")));
			vars.Add(new LLDataItem("LabID",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/GeneralInformation/LabID")));
			// These four values are fixed and do not depend on the report source.
			vars.Add(new LLDataItem("SampleType", "D"));
			vars.Add(new LLDataItem("Trans", "09"));

			vars.Add(new LLDataItem("ParamID", "5000"));
			vars.Add(new LLDataItem("ParamName", "LEAD &\r\nCOPPER"));

			vars.Add(new LLDataItem("AllowComments",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/GeneralProperties/AllowComments")));
			// With comments off the variable still exists but is empty, so the template always
			// finds a Comment field.
			if (ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments")
				    .Equals("1"))
				vars.Add(new LLDataItem("Comment",
				                        ReportSource.SelectNodeTextOrReportError(
					                        "CyvaRix/Data/Comments/Comment")));
			else
				vars.Add(new LLDataItem("Comment", ""));

			vars.Add(new LLDataItem("SamplesRequired",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/Parameters/SamplesRequired")));

			// Reasons are stored with their description, so only the leading code letter is sent;
			// for example, "R=Routine/Reduced" yields "R".
			string reason = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/Reason");
			// PDH does not want the qualifer code for blank
			vars.Add(new LLDataItem("Reason",
			                        reason.Equals(ReportingReasons[4]) ? "" : reason.Substring(0, 1)));

			string period =
				ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Parameters/Period");
			vars.Add(new LLDataItem("Period", period));

			// convert string to number of months
			int monthCount = 6; // Six-month
			// Only the first character is tested, so "Annual" gives 12, "Triennial" gives 36 and
			// any other text keeps the six-month default.
			if (period[0] == 'A') monthCount = 12; // Annual
			if (period[0] == 'T') monthCount = 36; // Triennial
			vars.Add(new LLDataItem("Months", monthCount.ToString()));

			// Lead
			FLP lp =
				new FLP(
					ReportSource.SelectNodeTextOrReportError(
						"CyvaRix/Data/Parameters/PbFacName"),
					ReportSource.SelectNodeTextOrReportError(
						"CyvaRix/Data/Parameters/PbLocName"),
					ReportSource.SelectNodeTextOrReportError(
						"CyvaRix/Data/Parameters/PbParName"));

			vars.Add(new LLDataItem("PbFacName", lp.FacName));
			vars.Add(new LLDataItem("PbLocName", lp.LocName));
			vars.Add(new LLDataItem("PbParName", lp.ParName));
			vars.Add(new LLDataItem("PbMethod",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/Parameters/PbMethod")));

			// Copper
			FLP cuLp = new FLP(
				ReportSource.SelectNodeTextOrReportError(
					"CyvaRix/Data/Parameters/CuFacName"),
				ReportSource.SelectNodeTextOrReportError(
					"CyvaRix/Data/Parameters/CuLocName"),
				ReportSource.SelectNodeTextOrReportError(
					"CyvaRix/Data/Parameters/CuParName"));
			vars.Add(new LLDataItem("CuFacName", cuLp.FacName));
			vars.Add(new LLDataItem("CuLocName", cuLp.LocName));
			vars.Add(new LLDataItem("CuParName", cuLp.ParName));
			vars.Add(new LLDataItem("CuMethod",
			                        ReportSource.SelectNodeTextOrReportError(
				                        "CyvaRix/Data/Parameters/CuMethod")));

			// One variable is reused for the lead query, the copper query and the final max()
			// formula, each time with a freshly built context.
			dataFormula.Context context;
			// 90th Percentile calcs
			TypedData data90 = TypedData.Blank;
			TypedData countPb = TypedData.Blank;
			TypedData lastPb = TypedData.Blank;
			string exPb = "";

			// When the lead facility, location and parameter do not form a valid triple, every
			// lead value stays blank. Pb90 and CountPb then print as empty strings and PbEx stays
			// empty.
			if (dataLP.IsValidLP(lp.FacName, lp.LocName, lp.ParName)) {
				context =
					new dataFormula.Context(lp.FacName,
					                        lp.LocName, lp.ParName, firstOfMonth,
					                        TypedData.GenericMethod.Default, false);
				// The window runs from firstOfMonth up to PriorTo, monthCount months later, so an
				// annual period ends twelve months after the report month's first day. The same
				// monthCount is also written into each formula string, so both must change
				// together.
				context.PriorTo = firstOfMonth.AddMonths(monthCount);

				countPb =
					dataFormula.GetValue(
						$"m_count(lp(~,~),0,{monthCount})",
						context, true, false);

				data90 = dataFormula.GetValue(
					$"m_pct(lp(~,~),0,0,0,90,{monthCount})",
					context, true, false);
				// Only a percentile strictly above 0.015 is flagged with "X"; exactly 0.015 is
				// not.
				if (!data90.IsBlank() && data90.Value > 0.015) exPb = "X";

				// Not printed directly; it is kept to compare with the copper result when LastDate
				// is chosen.
				lastPb =
					dataFormula.GetValue(
						$"d_last(lp(~,~),sum({monthCount},256),-1)",
						context, true, false);
			}

			// Precision is set after the queries, so the printed lead percentile uses three
			// decimals and the count none, whether or not a value was found.
			data90.DecimalPlaces = 3;
			countPb.DecimalPlaces = 0;

			vars.Add(new LLDataItem("Pb90", data90.IsBlank() ? "" : data90.ToString()));
			vars.Add(new LLDataItem("CountPb", countPb.IsBlank() ? "" : countPb.ToString()));
			vars.Add(new LLDataItem("PbEx", exPb));

			// Action Level calcs
			TypedData data90Cu = TypedData.Blank;
			TypedData countCu = TypedData.Blank;
			TypedData countMax = TypedData.Blank;
			TypedData lastCu = TypedData.Blank;
			DateTime maxDate = default(DateTime);
			string exCu = "";

			// Follows the same steps as the lead block, but is gated on the copper triple and uses
			// the same window.
			if (dataLP.IsValidLP(cuLp.FacName, cuLp.LocName, cuLp.ParName)) {
				context =
					new dataFormula.Context(cuLp.FacName,
					                        cuLp.LocName, cuLp.ParName, firstOfMonth,
					                        TypedData.GenericMethod.Default, false);
				context.PriorTo = firstOfMonth.AddMonths(monthCount);

				countCu =
					dataFormula.GetValue(
						$"m_count(lp(~,~),0,{monthCount})",
						context, true, false);
				data90Cu = dataFormula.GetValue(
					$"m_pct(lp(~,~),0,0,0,90,{monthCount})",
					context, true, false);
				// Copper is tested against its 1.3 action level, while its result is printed with one
				// decimal place instead of three. Changing either the threshold or the precision
				// affects which copper results get flagged.
				if (!data90Cu.IsBlank() && data90Cu.Value > 1.3) exCu = "X";

				lastCu =
					dataFormula.GetValue(
						$"d_last(lp(~,~),sum({monthCount},256),-1)",
						context, true, false);
			}

			data90Cu.DecimalPlaces = 1;
			countCu.DecimalPlaces = 0;
			countMax.DecimalPlaces = 0;

			vars.Add(new LLDataItem("Cu90", data90Cu.IsBlank() ? "" : data90Cu.ToString()));
			vars.Add(new LLDataItem("CountCu", countCu.IsBlank() ? "" : countCu.ToString()));
			vars.Add(new LLDataItem("CuEx", exCu));
			// A context with empty names is used only to evaluate max() over the two counts as
			// text. A blank count contributes nothing, so counts 20 and 15 give "max(20,15)".
			context = new dataFormula.Context("", "", "", firstOfMonth,
			                                  TypedData.GenericMethod.Default, false);
			context.PriorTo = firstOfMonth.AddMonths(monthCount);
			countMax = dataFormula.GetValue("max(" + (countPb.IsBlank() ? "" : countPb.ToString()) + "," +
			                                (countCu.IsBlank() ? "" : countCu.ToString()) + ")",
			                                context, true, false);

			// The later of the two last-sample results is chosen by comparing their numeric
			// values, and copper wins a tie.
			TypedData maxLastDate = lastPb.Value > lastCu.Value ? lastPb : lastCu;
			if (!maxLastDate.IsBlank()) {
				// The chosen value is used as a day offset from PriorTo: a value of 1 maps to
				// PriorTo itself and 3 to two days after it.
				maxDate = context.PriorTo
				                 .AddDays(maxLastDate.Value - 1);
			}

			// Unlike the other counts, a blank maximum prints "0". LastDate stays empty when
			// maxDate keeps its default because no last-sample value was found.
			vars.Add(new LLDataItem("CountMax", countMax.IsBlank() ? "0" : countMax.ToString()));
			vars.Add(new LLDataItem("LastDate", maxDate.Equals(default(DateTime))
				                        ? ""
				                        : DateTimeEx.ToYYYYMMDDHHMM(maxDate).Substring(0, 8),
			                        DateFieldType));


			return vars;
		}

		/// <summary>
		/// Copies old named records into matching nodes of the current report source. A field
		/// changes only when both its node and its named record exist; otherwise the value from
		/// GetNewReportSource stays. Returns true in every case.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource) {
			bool converted = true;

			XmlNode formNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

			if (formNode != null) {
				XmlNode node = formNode.SelectSingleNode("LessThanType");
				if (node != null && OldReportSource.ContainsName("_LTType"))
					node.InnerText = OldReportSource.GetRecByName("_LTType").Value;

				node = formNode.SelectSingleNode("PageSizePercent");
				if (node != null && OldReportSource.ContainsName("tPercent"))
					node.InnerText = OldReportSource.GetRecByName("tPercent").Value;

				node = formNode.SelectSingleNode("PageXOffset");
				if (node != null && OldReportSource.ContainsName("tOffsetX"))
					node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

				node = formNode.SelectSingleNode("PageYOffset");
				if (node != null && OldReportSource.ContainsName("tOffsetY"))
					node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;

				node = formNode.SelectSingleNode("AllowComments");
				if (node != null && OldReportSource.ContainsName("tRemark_"))
					node.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
			}

			formNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

			if (formNode != null) {
				XmlNode node = formNode.SelectSingleNode("PWSName");
				if (node != null && OldReportSource.ContainsName("tName"))
					node.InnerText = OldReportSource.GetRecByName("tName").Value;

				node = formNode.SelectSingleNode("PWSAddress");
				if (node != null && OldReportSource.ContainsName("tAddress"))
					node.InnerText = OldReportSource.GetRecByName("tAddress").Value;

				node = formNode.SelectSingleNode("PWSPhone");
				if (node != null && OldReportSource.ContainsName("tPhone"))
					node.InnerText = OldReportSource.GetRecByName("tPhone").Value;

				node = formNode.SelectSingleNode("PWSID");
				if (node != null && OldReportSource.ContainsName("tPWSID"))
					node.InnerText = OldReportSource.GetRecByName("tPWSID").Value;

				node = formNode.SelectSingleNode("LabName");
				if (node != null && OldReportSource.ContainsName("tLabName"))
					node.InnerText = OldReportSource.GetRecByName("tLabName").Value;

				node = formNode.SelectSingleNode("LabPhone");
				if (node != null && OldReportSource.ContainsName("tLabPhone"))
					node.InnerText = OldReportSource.GetRecByName("tLabPhone").Value;

				node = formNode.SelectSingleNode("LabID");
				if (node != null && OldReportSource.ContainsName("tLabID"))
					node.InnerText = OldReportSource.GetRecByName("tLabID").Value;
			}

			formNode = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");

			if (formNode != null) {
				XmlNode node = formNode.SelectSingleNode("Period");
				if (node != null && OldReportSource.ContainsName("tPeriod"))
					node.InnerText = OldReportSource.GetRecByName("tPeriod").Value;

				node = formNode.SelectSingleNode("SamplesRequired");
				if (node != null && OldReportSource.ContainsName("tRequired"))
					node.InnerText = OldReportSource.GetRecByName("tRequired").Value;

				node = formNode.SelectSingleNode("Reason");
				if (node != null && OldReportSource.ContainsName("_Reason"))
					node.InnerText = OldReportSource.GetRecByName("_Reason").Value;

				node = formNode.SelectSingleNode("PbFacName");
				// The facility name is not taken from the old source. The FacName argument is
				// written only when the old lead parameter record exists and is non-empty, so a
				// report without a lead parameter keeps an empty facility.
				if (node != null &&
				    OldReportSource.ContainsName("tParPb") &&
				    !String.IsNullOrEmpty(OldReportSource.GetRecByName("tParPb").Value))
					node.InnerText = FacName;

				node = formNode.SelectSingleNode("PbLocName");
				if (node != null && OldReportSource.ContainsName("tLocPb"))
					node.InnerText = OldReportSource.GetRecByName("tLocPb").Value;

				node = formNode.SelectSingleNode("PbParName");
				if (node != null && OldReportSource.ContainsName("tParPb"))
					node.InnerText = OldReportSource.GetRecByName("tParPb").Value;

				node = formNode.SelectSingleNode("PbMethod");
				if (node != null && OldReportSource.ContainsName("tMethodPb"))
					node.InnerText = OldReportSource.GetRecByName("tMethodPb").Value;

				node = formNode.SelectSingleNode("CuFacName");
				// Same rule for copper, keyed on the tParCu record.
				if (node != null &&
				    OldReportSource.ContainsName("tParCu") &&
				    !String.IsNullOrEmpty(OldReportSource.GetRecByName("tParCu").Value))
					node.InnerText = FacName;

				node = formNode.SelectSingleNode("CuLocName");
				if (node != null && OldReportSource.ContainsName("tLocCu"))
					node.InnerText = OldReportSource.GetRecByName("tLocCu").Value;

				node = formNode.SelectSingleNode("CuParName");
				if (node != null && OldReportSource.ContainsName("tParCu"))
					node.InnerText = OldReportSource.GetRecByName("tParCu").Value;

				node = formNode.SelectSingleNode("CuMethod");
				if (node != null && OldReportSource.ContainsName("tMethodCu"))
					node.InnerText = OldReportSource.GetRecByName("tMethodCu").Value;
			}

			formNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");

			if (formNode != null) {
				XmlNode node = formNode.SelectSingleNode("Comment");
				if (node != null && OldReportSource.ContainsName("_Remark"))
					node.InnerText = OldReportSource.GetRecByName("_Remark").Value;
			}

			return converted;
		}

		/// <summary>
		/// Returns a single comment verification form built from the map and this report's
		/// ReportID.
		/// </summary>
		public override List<Form> GetVerifyForms(ReportMap Map) {
			List<Form> forms = new List<Form>();
			forms.Add(new frmVerifyComments(Map, ReportID));

			return forms;
		}
	} // class

	/// <summary>
	/// Setup dialog for the report comment. It loads Comments/Comment into a line-limited text box,
	/// writes the text back on UpdateData, and marks itself dirty on edits made outside loading.
	/// </summary>
	public class frmComments : baseReportDialog {
		IContainer components = null;
		ZendeLiaTextBoxMultiLineLimit txtComments;
		Label lblComments;

		public frmComments() {
			InitializeComponent();

			// The handler is attached after InitializeComponent, so setting up the control does
			// not reach it.
			txtComments.TextChanged += OnUpdate;
		}

		/// <summary>
		/// Loads the data in the specified XmlDocument into the UI controls
		/// </summary>
		/// <param name="ReportSource">XmlDocument containing the data.</param>
		public override void LoadData(XmlDocument ReportSource, int ItemID) {
			if (ReportSource != null) {
				// IsLoadingData is raised around the assignment so the TextChanged it causes does
				// not mark the dialog dirty.
				IsLoadingData = true;
				// Comment
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
				if (node != null) {
					txtComments.Text =
						node.SelectNodeTextOrReportError("Comment");
				} // if

				IsLoadingData = false;
			} // if
		} // LoadData()

		/// <summary>
		/// Puts control data into the Xml Document passed in with ReportSource.
		/// </summary>
		/// <param name="ReportSource">XmlDocument to update.</param>
		/// <returns>XmlDocument that has been updated with control data.</returns>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
			// Writes only into an existing Comment node; when the node is missing nothing is
			// created and the document comes back unchanged. A null document is returned as null.
			if (ReportSource != null) {
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
				if (node != null) {
					node.InnerText = txtComments.Text;
				} // if
			} // if

			return ReportSource;
		} // UpdateData()

		public override void Clear() {
			// Clearing a box that held text raises TextChanged, so unless IsLoadingData is set,
			// Clear marks the dialog dirty.
			txtComments.Text = null;
		} // Clear()

		/// <summary>
		/// An edit counts as a change only when it happens outside LoadData.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e) {
			if (!IsLoadingData)
				IsDirty = true;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a label above a multiline comment box that accepts Enter and is capped at four
		/// lines, on a borderless form without a control box.
		/// </summary>
		private void InitializeComponent() {
			this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblComments = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// txtComments
			//
			this.txtComments.AcceptsReturn = true;
			this.txtComments.Location = new System.Drawing.Point(15, 50);
			this.txtComments.MaxLines = 4;
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(345, 64);
			this.txtComments.TabIndex = 0;
			//
			// lblComments
			//
			this.lblComments.AutoSize = true;
			this.lblComments.Location = new System.Drawing.Point(12, 9);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(56, 13);
			this.lblComments.TabIndex = 0;
			this.lblComments.Text = "Comments";
			//
			// frmComments
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblComments);
			this.Controls.Add(this.txtComments);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmComments";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmComments";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	} // class
} // namespace
