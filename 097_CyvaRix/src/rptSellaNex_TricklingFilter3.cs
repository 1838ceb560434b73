/*
 * Turns this report's XML settings and stored plant data into List & Label variables and one field
 * row per day. It can also build a fresh settings document and fill it from setup dialogs or from
 * an older record collection. The settings hold 16 columns, five removal rows and one flow block.
 * GetReportMap drives printing: it fixes the month, calls GenerateData to fill the shared tda
 * array, then asks GetVariables for the page-wide values and GetFields once for each day. The
 * weekly summaries in GetVariables and the daily values of the non-weekly columns in GetFields
 * read tda, so GenerateData must run for the same month before them. DesignReport instead feeds
 * variables and a position-0 sample row to the List & Label designer, and ConvertReport copies old
 * values into an already built ReportSource.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;

namespace CyvaRix
{
	/// <summary>
	/// Report plug-in for the Indiana monthly operating report for trickling filter plants. It has
	/// 16 data columns (C1..C16), 5 removal rows (R1..R5) and one flow block, all stored under
	/// CyvaRix/Data in ReportSource.
	/// </summary>
	public class rptSellaNex_TricklingFilter3 : baseReport
	{
		public override string ReportState
		{
			get { return "IN"; }
		}

		public override string ReportDesc
		{
			// ReportDesc is also written into the ReportType node of a new source and used in the
			// designer window title.
			get { return "SellaNex Trickling Filter3"; }
		}

		public override string ReportGroup
		{
			get { return ""; }
		}

		public override string ReportEditor
		{
			// GetNewReportSource stores this name in the Editor node of every new document.
			get { return "rptSellaNex_TricklingFilter3.dll"; }
		}

		public override object ReportType
		{
			get { return ReportTypeWastewater.SellaNex_TricklingFilter3; }
		}
		public override int ReleaseNum
		{
			// GetNewReportSource writes this number as text into the ReleaseNumber node.
			get { return 2500; }
		}

		public override bool IsCustom
		{
			get { return false; }
		}

		public override bool IsListStyle
		{
			get { return false; }
		}

		public override Size NavImageSize
		{
			get { return new Size(300, 400); }
		}

		public override byte[] GuidanceResource
		{
			get { return Resources.Guidance; }
		}

		public override Image NavImageResource
		{
			get { return Resources.NavImage; }
		}

		/// <summary>
		/// Holds the daily data of one month per column, at index col - 1 for C1 to C16.
		/// GenerateData replaces the whole array, and GetVariables and GetFields read it
		/// afterwards. Until GenerateData first runs, all 16 entries are null.
		/// </summary>
		TypedDataArray[] tda = new TypedDataArray[16];

		public rptSellaNex_TricklingFilter3() : base()
		{ }

		/// <summary>
		/// Passes the flag straight to the base class; the parameterless constructor relies on the
		/// base default instead.
		/// </summary>
		public rptSellaNex_TricklingFilter3(bool InitListLabel)
			: base(InitListLabel)
		{ }

		public override List<object> GetSetupDialogs()
		{
			// The type name of each form here is also the page name used as a key in
			// GetNavigationRegions and in GetToolTip's switch, so a new dialog needs matching
			// entries in both. There are nine column forms for sixteen data columns.
			return new List<object>()
			{
				new frmGeneralProperties(),
				new frmGeneralInformation(),
				new frmColumnGeneral1(),
				new frmColumnGeneral2(),
				new frmColumnGeneral3(),
				new frmColumnGeneral4(),
				new frmColumnGeneral5(),
				new frmColumnGeneral6(),
				new frmColumnGeneral7(),
				new frmColumnGeneral8(),
				new frmColumnGeneral9(),
				new frmPrimaryTreatment(),
				new frmSecondaryTreatment(),
				new frmTertiaryTreatment(),
				new frmOverallTreatment1(),
				new frmOverallTreatment2(),
				new frmMonthlyFlow()
			};
		}

		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Maps each setup page name to an array holding one rectangle, built from a top-left
			// and a bottom-right corner point.
			Dictionary<string, Rectangle[]> rects = new Dictionary<string, Rectangle[]>();

			// Every x coordinate is shifted right by 50 and y is used as given. For example,
			// frmColumnGeneral1 runs from x 82 to 117 and from y 64 to 293.
			int xOffset = 50;
			rects.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(21 + xOffset, 36), new Point(97 + xOffset, 48)) });
			// The nine column regions share the band y 64 to 293 and sit side by side, each
			// starting at the x where the previous one ends.
			rects.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(32 + xOffset, 64), new Point(67 + xOffset, 293)) });
			rects.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(67 + xOffset, 64), new Point(97 + xOffset, 293)) });
			rects.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(97 + xOffset, 64), new Point(127 + xOffset, 293)) });
			rects.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(127 + xOffset, 64), new Point(157 + xOffset, 293)) });
			rects.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(157 + xOffset, 64), new Point(188 + xOffset, 293)) });
			rects.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(188 + xOffset, 64), new Point(218 + xOffset, 293)) });
			rects.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(218 + xOffset, 64), new Point(248 + xOffset, 293)) });
			rects.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(248 + xOffset, 64), new Point(263 + xOffset, 293)) });
			rects.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(263 + xOffset, 64), new Point(276 + xOffset, 293)) });
			// The four single-treatment regions stack in thin bands about five pixels high between
			// y 332 and 353, all from x 132 to 192 after the shift.
			rects.Add("frmPrimaryTreatment", new Rectangle[] { RectangleFromPoints(new Point(82 + xOffset, 332), new Point(142 + xOffset, 337)) });
			rects.Add("frmSecondaryTreatment", new Rectangle[] { RectangleFromPoints(new Point(82 + xOffset, 337), new Point(142 + xOffset, 343)) });
			rects.Add("frmTertiaryTreatment", new Rectangle[] { RectangleFromPoints(new Point(82 + xOffset, 343), new Point(142 + xOffset, 348)) });
			rects.Add("frmOverallTreatment1", new Rectangle[] { RectangleFromPoints(new Point(82 + xOffset, 348), new Point(142 + xOffset, 353)) });
			// The second overall-treatment region covers the whole height of that block, from x
			// 192 to 253.
			rects.Add("frmOverallTreatment2", new Rectangle[] { RectangleFromPoints(new Point(142 + xOffset, 332), new Point(203 + xOffset, 353)) });
			rects.Add("frmMonthlyFlow", new Rectangle[] { RectangleFromPoints(new Point(203 + xOffset, 322), new Point(248 + xOffset, 353)) });
			// The General Properties rectangle spans nearly the whole image and so overlaps every
			// other region.
			rects.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + xOffset, 1), new Point(299 + xOffset, 399)) });
			return rects;
		}

		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// A page name not listed in the switch is returned unchanged as its own tooltip. The
			// result depends only on PageName, and \n splits the removal tooltips into two lines.
			string name = PageName;
			switch (PageName)
			{
				case "frmGeneralProperties": name = "General Properties"; break;
				case "frmGeneralInformation": name = "General Information"; break;
				case "frmColumnGeneral1": name = "Effluent Flow Rate"; break;
				case "frmColumnGeneral2": name = "CBOD5 - mg/l"; break;
				case "frmColumnGeneral3": name = "CBOD5 - lbs"; break;
				case "frmColumnGeneral4": name = "Susp. Solids - mg/l"; break;
				case "frmColumnGeneral5": name = "Susp. Solids - lbs"; break;
				case "frmColumnGeneral6": name = "Ammonia - mg/l"; break;
				case "frmColumnGeneral7": name = "Ammonia - lbs"; break;
				// Pages 8 and 9 get a placeholder label instead of a fixed parameter name.
				case "frmColumnGeneral8": name = "[user defined]"; break;
				case "frmColumnGeneral9": name = "[user defined]"; break;
				case "frmPrimaryTreatment": name = "Monthly Removal\nPrimary Treatment"; break;
				case "frmSecondaryTreatment": name = "Monthly Removal\nSecondary Treatment"; break;
				case "frmTertiaryTreatment": name = "Monthly Removal\nTertiary Treatment"; break;
				case "frmOverallTreatment1": name = "Monthly Removal\nOverall Treatment"; break;
				case "frmOverallTreatment2": name = "Monthly Removal\nOverall Treatment"; break;
				case "frmMonthlyFlow": name = "Monthly Flow"; break;
			}

			return name;
		}

		public override XmlDocument GetNewReportSource()
		{
			// Builds the default document: root CyvaRix, a Properties block describing the report,
			// and a Data block holding every setting the other methods read by XPath, such as
			// CyvaRix/Data/C3/Header.
			XmlDocument xd = new XmlDocument();
			XmlNode xrt, xn, xi;

			xrt = xd.CreateElement("CyvaRix");

			xn = xd.CreateElement("Properties");

			xi = xd.CreateElement("ReportType");
			xi.InnerText = ReportDesc;
			xn.AppendChild(xi);

			xi = xd.CreateElement("ReleaseNumber");
			xi.InnerText = ReleaseNum.ToString();
			xn.AppendChild(xi);

			xi = xd.CreateElement("Editor");
			xi.InnerText = ReportEditor;
			xn.AppendChild(xi);

			// DesignReport and GetReportMap join the result of GetTemplate with the lst folder
			// beside the executable to find the layout file.
			xi = xd.CreateElement("Template");
			xi.InnerText = "rptSellaNex_TricklingFilter3.lst";
			xn.AppendChild(xi);

			xrt.AppendChild(xn);

			xn = xd.CreateElement("Data");

			XmlNode xgp = xd.CreateElement("GeneralProperties");

			// LessThanType is kept as text. ReportHelpers.GetGenericMethod converts it each time a
			// formula context is built, and ConvertReport can replace it from the old _LTType
			// record.
			XmlNode xlt2 = xd.CreateElement("LessThanType");
			xlt2.InnerText = "0x0FFF0F3F";
			xgp.AppendChild(xlt2);

			// Page size starts at 100 and both offsets at 0. ConvertReport can overwrite them from
			// the old tPercent, tOffsetX and tOffsetY records.
			XmlNode xps = xd.CreateElement("PageSizePercent");
			xps.InnerText = "100";
			xgp.AppendChild(xps);

			XmlNode xpx = xd.CreateElement("PageXOffset");
			xpx.InnerText = "0";
			xgp.AppendChild(xpx);

			XmlNode xpy = xd.CreateElement("PageYOffset");
			xpy.InnerText = "0";
			xgp.AppendChild(xpy);

			xn.AppendChild(xgp);

			// A new document gets only these four information elements. The other names
			// ConvertReport looks for, such as Phone or Operator, are not created here, so its
			// null checks skip them.
			XmlNode xgi = xd.CreateElement("GeneralInformation");
			xgi.AppendChild(xd.CreateElement("FacilityName"));
			xgi.AppendChild(xd.CreateElement("PermitNumber"));
			xgi.AppendChild(xd.CreateElement("NumPage"));
			xgi.AppendChild(xd.CreateElement("NumPageOf"));
			xn.AppendChild(xgi);

			// Each column C1 to C16 gets an empty facility, location and parameter, a header and a
			// Decimal of 0. GenerateData, GetVariables and GetFields read these by their exact
			// element names, so renaming one breaks those XPath lookups.
			for (int col = 1; col <= 16; col++)
			{
				XmlNode xcc = xd.CreateElement(string.Format("C{0}", col));

				xcc.AppendChild(xd.CreateElement("FacName"));
				xcc.AppendChild(xd.CreateElement("LocName"));
				xcc.AppendChild(xd.CreateElement("ParName"));

				XmlNode xrh = xd.CreateElement("Header");
				// Even columns 2 to 14 carry a weekly-average header next to the odd column before
				// them. These are the columns the other methods compute with the weekly formula
				// instead of reading stored daily values.
				switch (col)
				{
					default: xrh.InnerText = ""; break;
					case 1: xrh.InnerText = "Effluent Flow Rate\r\n(MGD)"; break;
					case 2: xrh.InnerText = "Effluent Flow\r\nWeekly Average"; break;
					case 3: xrh.InnerText = "CBOD5 - mg/l"; break;
					case 4: xrh.InnerText = "CBOD5 - mg/l\r\nWeekly Average"; break;
					case 5: xrh.InnerText = "CBOD5 - lbs"; break;
					case 6: xrh.InnerText = "CBOD5 - lbs/day\r\nWeekly Average"; break;
					case 7: xrh.InnerText = "Susp. Solids - mg/l"; break;
					case 8: xrh.InnerText = "Susp. Solids - mg/l\r\nWeekly Average"; break;
					case 9: xrh.InnerText = "Susp. Solids - lbs"; break;
					case 10: xrh.InnerText = "Susp. Solids - lbs/day\r\nWeekly Average"; break;
					case 11: xrh.InnerText = "Ammonia - mg/l"; break;
					case 12: xrh.InnerText = "Ammonia - mg/l\r\nWeekly Average"; break;
					case 13: xrh.InnerText = "Ammonia - lbs"; break;
					case 14: xrh.InnerText = "Ammonia - lbs/day\r\nWeekly Average"; break;
					case 15: xrh.InnerText = ""; break;
					case 16: xrh.InnerText = ""; break;
				}
				xcc.AppendChild(xrh);

				XmlNode xdt = xd.CreateElement("Decimal");
				xdt.InnerText = "0";
				xcc.AppendChild(xdt);

				xn.AppendChild(xcc);
			}

			// Each removal row R1 to R5 holds two influent/effluent triples, one pair per removal
			// column, each with its own decimal count. GetVariables reports them as R{n}.C1.Sample
			// and R{n}.C2.Sample.
			for (int row = 1; row <= 5; row++)
			{
				XmlNode xrr = xd.CreateElement(string.Format("R{0}", row));

				xrr.AppendChild(xd.CreateElement("FacNameInf1"));
				xrr.AppendChild(xd.CreateElement("LocNameInf1"));
				xrr.AppendChild(xd.CreateElement("ParNameInf1"));
				xrr.AppendChild(xd.CreateElement("FacNameEff1"));
				xrr.AppendChild(xd.CreateElement("LocNameEff1"));
				xrr.AppendChild(xd.CreateElement("ParNameEff1"));
				XmlNode xfd1 = xd.CreateElement("Decimal1");
				xfd1.InnerText = "0";
				xrr.AppendChild(xfd1);

				xrr.AppendChild(xd.CreateElement("FacNameInf2"));
				xrr.AppendChild(xd.CreateElement("LocNameInf2"));
				xrr.AppendChild(xd.CreateElement("ParNameInf2"));
				xrr.AppendChild(xd.CreateElement("FacNameEff2"));
				xrr.AppendChild(xd.CreateElement("LocNameEff2"));
				xrr.AppendChild(xd.CreateElement("ParNameEff2"));
				XmlNode xfd2 = xd.CreateElement("Decimal2");
				xfd2.InnerText = "0";
				xrr.AppendChild(xfd2);

				xn.AppendChild(xrr);
			}

			// The flow elements sit directly under Data, not in a child element. FlowDesign starts
			// empty, so Flow.Sample and Flow.Percent stay blank until it is set.
			xn.AppendChild(xd.CreateElement("FlowFacName"));
			xn.AppendChild(xd.CreateElement("FlowLocName"));
			xn.AppendChild(xd.CreateElement("FlowParName"));
			XmlNode xfdd = xd.CreateElement("FlowDecimal");
			xfdd.InnerText = "0";
			xn.AppendChild(xfdd);
			xn.AppendChild(xd.CreateElement("FlowDesign"));

			xrt.AppendChild(xn);

			xd.AppendChild(xrt);

			return xd;
		}

		public override void DesignReport(IntPtr WindowHandle)
		{
			// Opens the List & Label designer on the template; when ReportSource is null nothing
			// happens.
			if (ReportSource != null)
			{
				// The path is <executable folder>\lst\<template>. If that file is missing, the
				// else branch logs the problem and shows a message instead of opening the
				// designer.
				string strLSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

				if (File.Exists(strLSTPath))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

						// The designer's variables cover the current month up to today.
						// GenerateData is not called here, so the weekly columns read tda as left
						// by any earlier GetReportMap call; null entries end in the catch inside
						// GetVariables, which writes blank Count, Max and Min.
						LLDataItemCollection lldic_variables = GetVariables(
								ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						AddVariablesToLL(lldic_variables, LL);

						// Position 0 makes GetFields return "0" for every C{n}.Daily, which gives
						// the designer one row with every field name defined.
						LLDataItemCollection lldic_fields = GetFields(
								ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today),
								0); /* sample field only */
						AddFieldsToLL(lldic_fields, LL);

						((ListLabel)LL).Core.LlDefineLayout(WindowHandle,
							string.Format("Operator10® Reporting - {0}", ReportDesc),
							LlProject.List, strLSTPath);

						// The wait cursor is reset in both try and catch rather than in finally,
						// so a change to either path must keep its reset.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

						// A user abort also cancels the List & Label job. Aborts, license
						// violations and missing entry points are kept silent; any other exception
						// is shown with the template path written with forward slashes.
						if (ex is LL_User_Aborted_Exception)
							((ListLabel)LL).Core.LlPrintAbort();

						if (!(ex is LL_User_Aborted_Exception) &&
							!(ex is LL_LicenseViolation_Exception) &&
							!(ex is EntryPointNotFoundException))
							ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print,
								strLSTPath.Replace('\\', '/')), ex);
					}
					finally
					{
						// Removes side files that share the template's base name. File.Delete does
						// not throw when a file is absent, so this runs even when the designer
						// never created them.
						File.Delete(Path.ChangeExtension(strLSTPath, ".~lst"));
						File.Delete(Path.ChangeExtension(strLSTPath, ".lsp"));
						File.Delete(Path.ChangeExtension(strLSTPath, ".lsv"));
						File.Delete(Path.ChangeExtension(strLSTPath, ".ll"));
					}
				}
				else
				{
					// Writes a tab-separated timestamped line to the error log before showing the
					// dialog.
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}",
						DateTime.Now, strLSTPath));
					ErrorHandler.Show(string.Format("Cannot find the template file: {0}", strLSTPath),
						"Cannot Print Report", null);
				}
			}
		}

		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			// Produces the print map for one month: the variables once, then one field row for
			// each day.
			ReportMap map = new ReportMap(ReportName);

			if (ReportSource != null)
			{
				// A default ReportDate means the current month, and any other date is moved to the
				// first of its month, so 17 March becomes 1 March. A default PrintDate becomes
				// today.
				ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) :
						DateTimeEx.FirstOfMonth(ReportDate);

				PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

				try
				{
					string strCurrentDir = Path.GetDirectoryName(Application.ExecutablePath);
					string strLSTPath = Path.Combine(Path.Combine(strCurrentDir, "lst"), GetTemplate());

					map.SetLSTPath(strLSTPath);

					// Must run before GetVariables and GetFields, which read the tda array it
					// fills for this month.
					GenerateData(ReportDate);

					map.AddVariables(GetVariables(ReportDate, PrintDate));

					// There is one row per day: a 30-day month gives Positions 1 to 30, and
					// GetFields turns each Position into the date with that day number.
					for (int position = 1;
						position <= DateTimeEx.LengthOfMonth(ReportDate);
						position++)
					{
						map.AddFieldsRow(GetFields(ReportDate, position));
					}

					map.FillToFooter = true;
				}
				catch (Exception ex)
				{
					// Nothing is rethrown, so callers receive the map with whatever was added
					// before the failure.
					ErrorHandler.WriteError(string.Format("Error in rptSellaNex_TricklingFilter3::GetReportMap() - {0}", ex.ToString()));
				}
			}

			return map;
		}

		// Generates data for report - averages and formulas
		private void GenerateData(DateTime ReportDate)
		{
			// The array is replaced on each call, so no entries from an earlier month survive. All
			// 16 slots are filled unless a lookup throws first.
			tda = new TypedDataArray[16];

			for (int col = 1; col <= 16; col++)
			{
				switch (col)
				{
					// For weekly columns the formula is evaluated for every day of the month,
					// giving exactly one entry per day in day order. Days without a valid
					// location/parameter, or with a null result, get TypedData.Blank so the count
					// stays equal to the month's length.
					case 2: case 4: case 6: case 8: case 10: case 12: case 14:
						tda[col - 1] = new TypedDataArray();
						for (int position = 1; position <= DateTimeEx.LengthOfMonth(ReportDate); position++)
						{
							DateTime date = new DateTime(ReportDate.Year, ReportDate.Month, position);
							// SelectSingleNode returns null for a missing element and reading
							// InnerText then throws. Here that escapes to GetReportMap, which logs
							// it.
							string strFacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", col)).InnerText;
							string strLocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", col)).InnerText;
							string strParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", col)).InnerText;

							if (dataLP.IsValidLP(strFacName, strLocName, strParName))
							{
								TypedData.GenericMethod ltMethod = ReportHelpers.GetGenericMethod(
									ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

								// The same formula text is evaluated again per day in GetFields
								// for display, while these stored results feed only the weekly
								// Count, Max and Min variables. Both copies must be changed
								// together.
								TypedData colTD = dataFormula.GetValue("if(or(and(equal(dow(),7),gt(dom(),3)),and(gt(dow(),3),equal(dom(),lom()))),d_avg(lp(~,~),sub(1,dow()),7),)", new dataFormula.Context(
									strFacName,
									strLocName,
									strParName,
									date,
									ltMethod));

								if (colTD != null)
								{
									tda[col - 1].Add(colTD);
								}
								else
								{
									tda[col - 1].Add(TypedData.Blank);
								}
							}
							else
							{
								tda[col - 1].Add(TypedData.Blank);
							}
						}
						break;

					// Other columns, the odd ones 1 to 13 plus 15 and 16, load the stored daily
					// values for the whole month in one call instead of through per-day formulas.
					default:
						string strColFacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", col)).InnerText;
						string strColLocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", col)).InnerText;
						string strColParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", col)).InnerText;

						TypedData.GenericMethod colMethod = ReportHelpers.GetGenericMethod(
							ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

						dataFormula.Context colContext = new dataFormula.Context(strColFacName, strColLocName, strColParName, ReportDate, colMethod);
						// PriorTo is the day after the month's last day; for a March report it is
						// 1 April, so the daily range ends with the month.
						colContext.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

						// GetFields later finds entries in this array by day of month.
						tda[col - 1] = new TypedDataArray(dataData.Range.Daily, colContext, false, false);
						break;
				}
			}
		}

		// Returns values that appear on the quality report, which are not in the list
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			// Builds the page-wide values: dates, general information, per-column summaries,
			// removal percentages and flow. Every summary covers the calendar month of ReportDate,
			// whatever day of that month is passed.
			LLDataItemCollection llDataItemCollection =
				new LLDataItemCollection(LLDataItemCollectionType.Variables);

			// Every formula context below gets dt, the first of the month, so all the monthly
			// formulas see the same month.
			DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, 1);

			// Add the real values first
			llDataItemCollection.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(dt).Substring(0, 8), LlFieldType.Date_yyyymmdd));
			// Only the first eight characters of the formatted text are kept, to match the
			// Date_yyyymmdd field type.
			llDataItemCollection.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
			llDataItemCollection.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
			llDataItemCollection.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
			llDataItemCollection.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
			llDataItemCollection.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

			// Read once and reused for every context except the Minimum one in the non-weekly
			// column branch.
			TypedData.GenericMethod ltMethod = ReportHelpers.GetGenericMethod(
				ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

			// Add the calculated values
			for (int col = 1; col <= 16; col++)
			{
				// Unlike GenerateData and GetFields, which call SelectSingleNode(...).InnerText,
				// this method reads every setting through SelectNodeTextOrReportError.
				string strFacName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", col));
				string strLocName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", col));
				string strParName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", col));
				string strFormat = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", col));

				llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.FacName", col), strFacName));
				llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.LocName", col), strLocName));
				llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.ParName", col), strParName));

				// A missing or non-numeric Decimal gives 0 places, so "2" gives 2 and "abc" gives
				// 0. Removal rows and flow use the same fallback.
				int decimals;
				if (!int.TryParse(strFormat, out decimals))
					decimals = 0;

				llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Header", col), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Header", col))));

				dataFormula.Context context = new dataFormula.Context(strFacName, strLocName, strParName, dt, ltMethod);

				bool isValidLP = dataLP.IsValidLP(strFacName, strLocName, strParName);

				TypedData typedData = TypedData.Blank;

				switch (col)
				{
					// Weekly columns get Count, Max and Min but no Avg variable. Their figures
					// come from the per-day values that GenerateData stored in tda.
					case 2: case 4: case 6: case 8: case 10: case 12: case 14: // Weekly Avg
						try
						{
							// When tda[col - 1] is null, as before any GenerateData call,
							// enumerating it throws and the catch below writes the three blanks.
							if (tda != null && tda.Length > 0)
							{
								if (isValidLP)
								{
									// Only non-null, non-blank numeric entries are counted, and a
									// month without any gives an empty string rather than 0.
									int iCount = 0;
									foreach (TypedData d in tda[col - 1])
									{
										if (d != null && !d.IsBlank() && d.IsNumber())
											iCount++;
									}
									// DecimalPlaces is set on the Max and Min results before
									// ToString, so both print with the column's decimal count.
									TypedData tdMax = tda[col - 1].Max();
									tdMax.DecimalPlaces = decimals;
									TypedData tdMin = tda[col - 1].Min();
									tdMin.DecimalPlaces = decimals;

									llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Count", col), (iCount > 0 ? iCount.ToString() : string.Empty)));
									llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Max", col), (tdMax.IsBlank() ? string.Empty : tdMax.ToString())));
									llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Min", col), (tdMin.IsBlank() ? string.Empty : tdMin.ToString())));
								}
								else
								{
									llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Count", col), ""));
									llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Max", col), ""));
									llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Min", col), ""));
								}
							}
						}
						catch (Exception)
						{
							llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Count", col), ""));
							llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Max", col), ""));
							llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Min", col), ""));
						}
						break;

					default: // Count, Average, Minimum, Maximum
						// The last formula argument is 768, plus 1 when the parameter is fecal, so
						// the formula text ends in ",768)" or ",769)".
						int iType = dataParameter.IsFecal(strParName) ? 1 : 0;
						iType += 0x300;

						// Count
						if (isValidLP)
						{
							// Count always prints with 0 decimals. When the column has no valid
							// location/parameter, each summary stays TypedData.Blank and is
							// written as an empty string.
							typedData = dataFormula.GetValue("m_count(lp(~,~),0,0)", context);
							typedData.DecimalPlaces = 0;
						}
						llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Count", col),
							typedData.IsBlank() ? string.Empty : typedData.ToString()));

						// Average
						context = new dataFormula.Context(strFacName, strLocName, strParName, dt, ltMethod);
						typedData = TypedData.Blank;
						if (isValidLP)
						{
							typedData = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", iType), context);
							typedData.DecimalPlaces = decimals;
						}
						llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Avg", col),
							typedData.IsBlank() ? string.Empty : typedData.ToString()));

						// Maximum
						context = new dataFormula.Context(strFacName, strLocName, strParName, dt, ltMethod);
						typedData = TypedData.Blank;
						if (isValidLP)
						{
							typedData = dataFormula.GetValue(string.Format("m_max(lp(~,~),0,0,0,{0})", iType), context);
							typedData.DecimalPlaces = decimals;
						}
						llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Max", col),
							typedData.IsBlank() ? string.Empty : typedData.ToString()));

						// Minimum
						context = new dataFormula.Context(strFacName, strLocName, strParName, dt, (TypedData.GenericMethod)0x3F3F);
						typedData = TypedData.Blank;
						if (isValidLP)
						{
							typedData = dataFormula.GetValue(string.Format("m_min(lp(~,~),0,0,0,{0})", iType), context);
							typedData.DecimalPlaces = decimals;
						}
						llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Min", col),
							typedData.IsBlank() ? string.Empty : typedData.ToString()));
						break;
				}
			}

			// Treatment section
			for (int row = 1; row <= 5; row++)
			{
				// Column 1 - Influent/Effluent

				string strFacNameInf = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/FacNameInf1", row));
				// Each row reads four facility/location/parameter triples: influent and effluent
				// for removal column 1, then the same for removal column 2.
				string strLocNameInf = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/LocNameInf1", row));
				string strParNameInf = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/ParNameInf1", row));
				FLP inf = new FLP(strFacNameInf, strLocNameInf, strParNameInf);

				string strFacNameEff = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/FacNameEff1", row));
				string strLocNameEff = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/LocNameEff1", row));
				string strParNameEff = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/ParNameEff1", row));
				FLP eff = new FLP(strFacNameEff, strLocNameEff, strParNameEff);

				// Column 2 - Influent/Effluent

				string strFacNameInf2 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/FacNameInf2", row));
				string strLocNameInf2 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/LocNameInf2", row));
				string strParNameInf2 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/ParNameInf2", row));
				FLP inf2 = new FLP(strFacNameInf2, strLocNameInf2, strParNameInf2);

				string strFacNameEff2 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/FacNameEff2", row));
				string strLocNameEff2 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/LocNameEff2", row));
				string strParNameEff2 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/ParNameEff2", row));
				FLP eff2 = new FLP(strFacNameEff2, strLocNameEff2, strParNameEff2);

				// Each removal column has its own decimal count, with the same fallback to 0 for
				// unreadable text.
				string strDecimal1 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/Decimal1", row));
				int decimal1;
				if (!int.TryParse(strDecimal1, out decimal1))
					decimal1 = 0;

				string strDecimal2 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/Decimal2", row));
				int decimal2;
				if (!int.TryParse(strDecimal2, out decimal2))
					decimal2 = 0;

				// A removal value needs both the influent and the effluent triple to be valid;
				// otherwise R{n}.C1.Sample is an empty string.
				if (dataLP.IsValidLP(inf.FacName, inf.LocName, inf.ParName) &&
						dataLP.IsValidLP(eff.FacName, eff.LocName, eff.ParName))
				{
					// Unlike the column summaries, the last m_avg argument here is just 0 or 1,
					// for non-fecal or fecal, without 768 added.
					string strInfFecal = "0";
					if (dataParameter.IsFecal(inf.ParName))
						strInfFecal = "1";

					dataFormula.Context context = new dataFormula.Context(strFacNameInf, strLocNameInf, strParNameInf, dt, ltMethod);
					TypedData infTD = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", strInfFecal), context);

					string strEffFecal = "0";
					if (dataParameter.IsFecal(eff.ParName))
						strEffFecal = "1";

					context = new dataFormula.Context(strFacNameEff, strLocNameEff, strParNameEff, dt, ltMethod);
					TypedData effTD = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", strEffFecal), context);

					if (infTD != null && !infTD.IsBlank() && effTD != null && !effTD.IsBlank())
					{
						// Percent removal comes from the two monthly averages: influent 200 and
						// effluent 30 give (200 - 30) / 200 * 100 = 85, printed with Decimal1
						// places.
						TypedData percentRemoval = new TypedData((infTD.Value - effTD.Value) / infTD.Value * 100.0);
						percentRemoval.DecimalPlaces = decimal1;
						llDataItemCollection.Add(new LLDataItem(string.Format("R{0}.C1.Sample", row),
							percentRemoval.IsBlank() ? string.Empty : percentRemoval.ToString()));
					}
					else
						llDataItemCollection.Add(new LLDataItem(string.Format("R{0}.C1.Sample", row), ""));
				}
				else
					llDataItemCollection.Add(new LLDataItem(string.Format("R{0}.C1.Sample", row), ""));

				// The second removal column repeats the same steps with the Inf2/Eff2 triples and
				// Decimal2.
				if (dataLP.IsValidLP(inf2.FacName, inf2.LocName, inf2.ParName) &&
						dataLP.IsValidLP(eff2.FacName, eff2.LocName, eff2.ParName))
				{
					string strInfFecal = "0";
					if (dataParameter.IsFecal(inf2.ParName))
						strInfFecal = "1";

					dataFormula.Context context = new dataFormula.Context(strFacNameInf2, strLocNameInf2, strParNameInf2, dt, ltMethod);
					TypedData inf2TD = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", strInfFecal), context);

					string strEffFecal = "0";
					if (dataParameter.IsFecal(eff2.ParName))
						strEffFecal = "1";

					context = new dataFormula.Context(strFacNameEff2, strLocNameEff2, strParNameEff2, dt, ltMethod);
					TypedData eff2TD = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", strEffFecal), context);

					if (inf2TD != null && !inf2TD.IsBlank() && eff2TD != null && !eff2TD.IsBlank())
					{
						TypedData percent2Removal = new TypedData((inf2TD.Value - eff2TD.Value) / inf2TD.Value * 100.0);
						percent2Removal.DecimalPlaces = decimal2;
						llDataItemCollection.Add(new LLDataItem(string.Format("R{0}.C2.Sample", row),
							percent2Removal.IsBlank() ? string.Empty : percent2Removal.ToString()));
					}
					else
						llDataItemCollection.Add(new LLDataItem(string.Format("R{0}.C2.Sample", row), ""));
				}
				else
					llDataItemCollection.Add(new LLDataItem(string.Format("R{0}.C2.Sample", row), ""));
			}

			// Flow column

			string strIndDes = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowDesign");
			// Flow values are computed only when FlowDesign has text, and that text goes verbatim
			// into the percent formula as the divisor.
			if (!string.IsNullOrEmpty(strIndDes))
			{
				string strFacName = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowFacName");
				string strLocName = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowLocName");
				string strParName = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowParName");
				string strFormat = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowDecimal");

				int decimals;
				if (!int.TryParse(strFormat, out decimals))
					decimals = 0;

				dataFormula.Context context = new dataFormula.Context(strFacName, strLocName, strParName, dt, ltMethod);

				TypedData totalFlow = TypedData.Blank;
				if (dataLP.IsValidLP(strFacName, strLocName, strParName))
				{
					// Flow.Sample is the monthly sum, printed with FlowDecimal places.
					totalFlow = dataFormula.GetValue("m_sum(lp(~,~),0,0)",
						context);
					totalFlow.DecimalPlaces = decimals;
				}
				llDataItemCollection.Add(new LLDataItem("Flow.Sample",
					totalFlow.IsBlank() ? string.Empty : totalFlow.ToString()));

				totalFlow = TypedData.Blank;
				if (dataLP.IsValidLP(strFacName, strLocName, strParName))
				{
					// Flow.Percent is the monthly average divided by the design value, times 100,
					// with no decimals and a % sign; an average of 0.8 with design "1.0" gives
					// "80%".
					totalFlow = dataFormula.GetValue(
						string.Format("mul(div(m_avg(lp(~,~),0,0,0,0),{0}),100)", strIndDes),
						context);
					totalFlow.DecimalPlaces = 0;
				}
				llDataItemCollection.Add(new LLDataItem("Flow.Percent",
					totalFlow.IsBlank() ? string.Empty : string.Format("{0}%", totalFlow.ToString())));
			}
			else
			{
				llDataItemCollection.Add(new LLDataItem("Flow.Sample", ""));
				llDataItemCollection.Add(new LLDataItem("Flow.Percent", ""));
			}

			return llDataItemCollection;
		}

		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			// Returns one field row. Position -1 gives empty strings for all 16 columns, 0 gives
			// "0" for all of them (used by DesignReport), and 1 up to the month's length gives
			// that day's values. A Position beyond the month's last day, or below -1, makes the
			// DateTime constructor throw.
			LLDataItemCollection llDataItemCollection =
				new LLDataItemCollection(LLDataItemCollectionType.Fields);

			if (Position == -1)
			{
				for (int col = 1; col <= 16; col++)
				{
					llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col), ""));
				}
			}
			else if (Position == 0)
			{
				for (int col = 1; col <= 16; col++)
				{
					// Need a total fields row
					llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col), string.Format("0")));
				}
			}
			else
			{
				// Position is the day of the month, so Position 5 with a March ReportDate gives 5
				// March.
				DateTime date = new DateTime(ReportDate.Year, ReportDate.Month, Position);

				for (int col = 1; col <= 16; col++)
				{
					switch (col)
					{
						// Weekly columns are recomputed here for the single date rather than read
						// from tda, and they use the column's Decimal setting.
						case 2: case 4: case 6: case 8: case 10: case 12: case 14:
							string strFacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", col)).InnerText;
							string strLocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", col)).InnerText;
							string strParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", col)).InnerText;

							if (dataLP.IsValidLP(strFacName, strLocName, strParName))
							{
								string strFormat = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", col));

								int decimals;
								if (!int.TryParse(strFormat, out decimals))
									decimals = 0;

								TypedData.GenericMethod ltMethod = ReportHelpers.GetGenericMethod(
									ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

								TypedData colTD = dataFormula.GetValue("if(or(and(equal(dow(),7),gt(dom(),3)),and(gt(dow(),3),equal(dom(),lom()))),d_avg(lp(~,~),sub(1,dow()),7),)", new dataFormula.Context(
									strFacName,
									strLocName,
									strParName,
									date,
									ltMethod));

								// A null formula result prints as an empty cell, just like a blank
								// one.
								if (colTD != null)
								{
									colTD.DecimalPlaces = decimals;
									llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col),
										colTD.IsBlank() ? string.Empty : colTD.ToString()));
								}
								else
								{
									llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col),
										string.Empty));
								}
							}
							else
							{
								llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col),
									string.Empty));
							}
							break;

						default:
							string strFormat2 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", col));

							int decimals2;
							if (!int.TryParse(strFormat2, out decimals2))
								decimals2 = 0;

							// Parse the tda
							TypedData td = tda[col - 1].FirstOrDefault(x => (x.Source.DateTime.Day == Position));
							if (td != null)
							{
								td.DecimalPlaces = decimals2;

								llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col),
									td.IsBlank() ? string.Empty : td.ToString()));
							}
							else
							{
								llDataItemCollection.Add(new LLDataItem(string.Format("C{0}.Daily", col),
									string.Empty));
							}
							break;
					}
				}
			}

			return llDataItemCollection;
		}

		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			// Nothing below sets this to false, so the method returns true whenever it completes
			// without an exception.
			bool blnConverted = true;
			XmlNode xn;

			// ReportSource must already hold the new layout; each old value is written only when
			// both the target element and the old record exist.
			xn = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (xn != null)
			{
				XmlNode xn2;

				xn2 = xn.SelectSingleNode("LessThanType");
				// Old record names map onto new elements one by one, for example _LTType to
				// LessThanType and tPercent to PageSizePercent.
				if (xn2 != null && OldReportSource.ContainsName("_LTType"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}

				xn2 = xn.SelectSingleNode("PageSizePercent");
				if (xn2 != null && OldReportSource.ContainsName("tPercent"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}

				xn2 = xn.SelectSingleNode("PageXOffset");
				if (xn2 != null && OldReportSource.ContainsName("tOffsetX"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}

				xn2 = xn.SelectSingleNode("PageYOffset");
				if (xn2 != null && OldReportSource.ContainsName("tOffsetY"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}

			xn = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (xn != null)
			{
				XmlNode xn2;

				xn2 = xn.SelectSingleNode("FacilityName");
				if (xn2 != null && OldReportSource.ContainsName("tFacility"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}

				xn2 = xn.SelectSingleNode("PermitNumber");
				if (xn2 != null && OldReportSource.ContainsName("tPermitNum"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
				}

				// A document built by GetNewReportSource has no DesignFlow, Phone, Operator,
				// Class, CertNumber, ExpireDate or EMail element, so for it these copies are
				// skipped.
				xn2 = xn.SelectSingleNode("DesignFlow");
				if (xn2 != null && OldReportSource.ContainsName("tDesignFlow"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tDesignFlow").Value;
				}

				xn2 = xn.SelectSingleNode("Phone");
				if (xn2 != null && OldReportSource.ContainsName("tPhone"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tPhone").Value;
				}

				xn2 = xn.SelectSingleNode("Operator");
				if (xn2 != null && OldReportSource.ContainsName("tOperator"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tOperator").Value;
				}

				xn2 = xn.SelectSingleNode("Class");
				if (xn2 != null && OldReportSource.ContainsName("tClass"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tClass").Value;
				}

				xn2 = xn.SelectSingleNode("CertNumber");
				if (xn2 != null && OldReportSource.ContainsName("tCertNum"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
				}

				xn2 = xn.SelectSingleNode("ExpireDate");
				if (xn2 != null && OldReportSource.ContainsName("tExpDate"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tExpDate").Value;
				}

				xn2 = xn.SelectSingleNode("EMail");
				if (xn2 != null && OldReportSource.ContainsName("tEMail"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tEMail").Value;
				}
				xn2 = xn.SelectSingleNode("NumPage");
				if (xn2 != null && OldReportSource.ContainsName("tNumPage"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
				}
				xn2 = xn.SelectSingleNode("NumPageOf");
				if (xn2 != null && OldReportSource.ContainsName("tNumPageOf"))
				{
					xn2.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
				}
			}

			// Columns
			for (int i = 1; i <= 16; i++)
			{
				xn = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/C{0}", i));
				if (xn != null)
				{
					string strLocName = "";
					string strParName = "";

					// Only location and parameter come from the old records; the facility is
					// always the FacName argument.
					string uniqueID = String.Format("_C{0}.Location", i);
					if (OldReportSource.ContainsName(uniqueID))
						strLocName = OldReportSource.GetRecByName(uniqueID).Value;
					uniqueID = String.Format("_C{0}.Parameter", i);
					if (OldReportSource.ContainsName(uniqueID))
						strParName = OldReportSource.GetRecByName(uniqueID).Value;

					FLP flp = new FLP();

					//create fac, loc, and param based on ListTypes
					switch (this.ListType)
					{
						case ReportListType.Facility:
							if (!String.IsNullOrEmpty(FacName))
								flp = new FLP(FacName, "", "");
							break;
						case ReportListType.Location:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName))
								flp = new FLP(FacName, strLocName, "");
							break;
						default:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName) && !String.IsNullOrEmpty(strParName))
								flp = new FLP(FacName, strLocName, strParName);
							break;
					}

					XmlNode xn2;


					xn2 = xn.SelectSingleNode("FacName");
					if (xn2 != null)
						xn2.InnerText = flp.FacName;

					xn2 = xn.SelectSingleNode("LocName");
					if (xn2 != null)
						xn2.InnerText = flp.LocName;

					xn2 = xn.SelectSingleNode("ParName");
					if (xn2 != null)
						xn2.InnerText = flp.ParName;

					xn2 = xn.SelectSingleNode("Header");
					// The header text comes from the old tC{i}.Parameter record.
					uniqueID = String.Format("tC{0}.Parameter", i);
					if (xn2 != null && OldReportSource.ContainsName(uniqueID))
						xn2.InnerText = OldReportSource.GetRecByName(uniqueID).Value;

					xn2 = xn.SelectSingleNode("Decimal");
					uniqueID = String.Format("_C{0}.Format", i);
					if (xn2 != null && OldReportSource.ContainsName(uniqueID))
					{
						string strDecimal = OldReportSource.GetRecByName(uniqueID).Value;
						if (!String.IsNullOrEmpty(strDecimal))
						{
							// Old format text is passed through RemoveAllExcept with the ten digit
							// characters before being stored. An empty old value stores "0", and a
							// missing record leaves the existing Decimal untouched.
							xn2.InnerText = strDecimal.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
							xn2.InnerText = "0";
					}
				}
			}

			// Rows
			for (int i = 1; i <= 5; i++)
			{
				xn = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/R{0}", i));
				if (xn != null)
				{
					string strLocName = "";
					string strParName = "";

					// Old rows name their ends Location1/Parameter1 and Location2/Parameter2 for
					// each removal column. C1 end 1 becomes Inf1, C1 end 2 becomes Eff1, C2 end 1
					// becomes Inf2 and C2 end 2 becomes Eff2.
					string uniqueID = String.Format("_R{0}.C1.Location1", i);
					if (OldReportSource.ContainsName(uniqueID))
						strLocName = OldReportSource.GetRecByName(uniqueID).Value;
					uniqueID = String.Format("_R{0}.C1.Parameter1", i);
					if (OldReportSource.ContainsName(uniqueID))
						strParName = OldReportSource.GetRecByName(uniqueID).Value;

					FLP flp = new FLP();

					//create fac, loc, and param based on ListTypes
					switch (this.ListType)
					{
						case ReportListType.Facility:
							if (!String.IsNullOrEmpty(FacName))
								flp = new FLP(FacName, "", "");
							break;
						case ReportListType.Location:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName))
								flp = new FLP(FacName, strLocName, "");
							break;
						default:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName) && !String.IsNullOrEmpty(strParName))
								flp = new FLP(FacName, strLocName, strParName);
							break;
					}

					XmlNode xn2;


					xn2 = xn.SelectSingleNode("FacNameInf1");
					if (xn2 != null)
						xn2.InnerText = flp.FacName;

					xn2 = xn.SelectSingleNode("LocNameInf1");
					if (xn2 != null)
						xn2.InnerText = flp.LocName;

					xn2 = xn.SelectSingleNode("ParNameInf1");
					if (xn2 != null)
						xn2.InnerText = flp.ParName;

					// strLocName and strParName are not cleared between the four lookups, so a
					// missing record leaves the value read for the previous end in place.
					uniqueID = String.Format("_R{0}.C1.Location2", i);
					if (OldReportSource.ContainsName(uniqueID))
						strLocName = OldReportSource.GetRecByName(uniqueID).Value;
					uniqueID = String.Format("_R{0}.C1.Parameter2", i);
					if (OldReportSource.ContainsName(uniqueID))
						strParName = OldReportSource.GetRecByName(uniqueID).Value;

					flp = new FLP();

					//create fac, loc, and param based on ListTypes
					switch (this.ListType)
					{
						case ReportListType.Facility:
							if (!String.IsNullOrEmpty(FacName))
								flp = new FLP(FacName, "", "");
							break;
						case ReportListType.Location:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName))
								flp = new FLP(FacName, strLocName, "");
							break;
						default:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName) && !String.IsNullOrEmpty(strParName))
								flp = new FLP(FacName, strLocName, strParName);
							break;
					}

					xn2 = xn.SelectSingleNode("FacNameEff1");
					if (xn2 != null)
						xn2.InnerText = flp.FacName;

					xn2 = xn.SelectSingleNode("LocNameEff1");
					if (xn2 != null)
						xn2.InnerText = flp.LocName;

					xn2 = xn.SelectSingleNode("ParNameEff1");
					if (xn2 != null)
						xn2.InnerText = flp.ParName;

					xn2 = xn.SelectSingleNode("Decimal1");
					// The format filtering and its "0" fallback match the column Decimal handling
					// above.
					uniqueID = String.Format("_R{0}.C1.Format", i);
					if (xn2 != null && OldReportSource.ContainsName(uniqueID))
					{
						string strDecimal = OldReportSource.GetRecByName(uniqueID).Value;
						if (!String.IsNullOrEmpty(strDecimal))
						{
							xn2.InnerText = strDecimal.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
							xn2.InnerText = "0";
					}

					uniqueID = String.Format("_R{0}.C2.Location1", i);
					if (OldReportSource.ContainsName(uniqueID))
						strLocName = OldReportSource.GetRecByName(uniqueID).Value;
					uniqueID = String.Format("_R{0}.C2.Parameter1", i);
					if (OldReportSource.ContainsName(uniqueID))
						strParName = OldReportSource.GetRecByName(uniqueID).Value;

					flp = new FLP();

					//create fac, loc, and param based on ListTypes
					switch (this.ListType)
					{
						case ReportListType.Facility:
							if (!String.IsNullOrEmpty(FacName))
								flp = new FLP(FacName, "", "");
							break;
						case ReportListType.Location:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName))
								flp = new FLP(FacName, strLocName, "");
							break;
						default:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName) && !String.IsNullOrEmpty(strParName))
								flp = new FLP(FacName, strLocName, strParName);
							break;
					}

					xn2 = xn.SelectSingleNode("FacNameInf2");
					if (xn2 != null)
						xn2.InnerText = flp.FacName;

					xn2 = xn.SelectSingleNode("LocNameInf2");
					if (xn2 != null)
						xn2.InnerText = flp.LocName;

					xn2 = xn.SelectSingleNode("ParNameInf2");
					if (xn2 != null)
						xn2.InnerText = flp.ParName;

					uniqueID = String.Format("_R{0}.C2.Location2", i);
					if (OldReportSource.ContainsName(uniqueID))
						strLocName = OldReportSource.GetRecByName(uniqueID).Value;
					uniqueID = String.Format("_R{0}.C2.Parameter2", i);
					if (OldReportSource.ContainsName(uniqueID))
						strParName = OldReportSource.GetRecByName(uniqueID).Value;

					flp = new FLP();

					//create fac, loc, and param based on ListTypes
					switch (this.ListType)
					{
						case ReportListType.Facility:
							if (!String.IsNullOrEmpty(FacName))
								flp = new FLP(FacName, "", "");
							break;
						case ReportListType.Location:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName))
								flp = new FLP(FacName, strLocName, "");
							break;
						default:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strLocName) && !String.IsNullOrEmpty(strParName))
								flp = new FLP(FacName, strLocName, strParName);
							break;
					}

					xn2 = xn.SelectSingleNode("FacNameEff2");
					if (xn2 != null)
						xn2.InnerText = flp.FacName;

					xn2 = xn.SelectSingleNode("LocNameEff2");
					if (xn2 != null)
						xn2.InnerText = flp.LocName;

					xn2 = xn.SelectSingleNode("ParNameEff2");
					if (xn2 != null)
						xn2.InnerText = flp.ParName;

					xn2 = xn.SelectSingleNode("Decimal2");
					uniqueID = String.Format("_R{0}.C2.Format", i);
					if (xn2 != null && OldReportSource.ContainsName(uniqueID))
					{
						string strDecimal = OldReportSource.GetRecByName(uniqueID).Value;
						if (!String.IsNullOrEmpty(strDecimal))
						{
							xn2.InnerText = strDecimal.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
							xn2.InnerText = "0";
					}
				}
			}

			// The flow block follows the same ListType rules as the columns, with _Flow.Location
			// and _Flow.Parameter as its sources.
			string strFlowLocName = "";
			string strFlowParName = "";

			string strUniqueId = "_Flow.Location";
			if (OldReportSource.ContainsName(strUniqueId))
				strFlowLocName = OldReportSource.GetRecByName(strUniqueId).Value;
			strUniqueId = "_Flow.Parameter";
			if (OldReportSource.ContainsName(strUniqueId))
				strFlowParName = OldReportSource.GetRecByName(strUniqueId).Value;

			FLP flpFlow = new FLP();

			// Create fac, loc, and param based on ListTypes
			switch (this.ListType)
			{
				case ReportListType.Facility:
					if (!String.IsNullOrEmpty(FacName))
						flpFlow = new FLP(FacName, "", "");
					break;
				case ReportListType.Location:
					if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strFlowLocName))
						flpFlow = new FLP(FacName, strFlowLocName, "");
					break;
				default:
					if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(strFlowLocName) && !String.IsNullOrEmpty(strFlowParName))
						flpFlow = new FLP(FacName, strFlowLocName, strFlowParName);
					break;
			}

			// This assumes CyvaRix/Data exists. If it does not, xn is null and the next
			// SelectSingleNode throws.
			xn = this.ReportSource.SelectSingleNode("CyvaRix/Data");

			XmlNode xn3;

			xn3 = xn.SelectSingleNode("FlowFacName");
			if (xn3 != null)
				xn3.InnerText = flpFlow.FacName;

			xn3 = xn.SelectSingleNode("FlowLocName");
			if (xn3 != null)
				xn3.InnerText = flpFlow.LocName;

			xn3 = xn.SelectSingleNode("FlowParName");
			if (xn3 != null)
				xn3.InnerText = flpFlow.ParName;

			xn3 = xn.SelectSingleNode("FlowDesign");
			strUniqueId = "_Flow.Design";
			// FlowDesign is copied verbatim with no digit filtering, unlike FlowDecimal, and
			// GetVariables later places this text inside a formula.
			if (xn3 != null && OldReportSource.ContainsName(strUniqueId))
				xn3.InnerText = OldReportSource.GetRecByName(strUniqueId).Value;

			xn3 = xn.SelectSingleNode("FlowDecimal");
			strUniqueId = "_Flow.Format";
			if (xn3 != null && OldReportSource.ContainsName(strUniqueId))
			{
				string strDecimal = OldReportSource.GetRecByName(strUniqueId).Value;
				if (!String.IsNullOrEmpty(strDecimal))
				{
					// The same digit-only filtering as the column and row decimals; an empty old
					// value stores "0".
					xn3.InnerText = strDecimal.RemoveAllExcept("0123456789".ToCharArray());
				}
				else
					xn3.InnerText = "0";
			}
			return blnConverted;
		}
	}
}
