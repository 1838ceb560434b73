/*
 * Defines an eleven-column monthly water quality report for the List & Label engine.
 * GetNewReportSource builds the default XML settings: general properties, general information, and
 * one C1 to C11 node per column, each naming a facility, location and parameter. GenerateData
 * loads one month of values per column into the shared tda array. GetVariables and GetFields read
 * that array, so GenerateData must run before them, which is the order DesignReport and
 * GetReportMap use. ConvertReport copies values from an older record collection into the nodes
 * that GetNewReportSource creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using System.IO;

using ZendeLia;
using static ZendeLia.dataFormula;
using ZendeLia.SharedResources.Properties;
using combit.ListLabel20;

namespace CyvaRix
{
	/// <summary>
	/// Report definition whose setup forms, navigation regions and tooltips all use the same page
	/// names, from frmGeneralProperties through frmColumnGeneral11.
	/// </summary>
	public class rptKentuckyMOR_Page5WaterQuality : baseReport
	{
		public override string ReportState { get { return "KY"; } }
		public override string ReportDesc { get { return "Kentucky MOR Page 5 Water Quality"; } }
		public override string ReportGroup { get { return ""; } }
		public override string ReportEditor { get { return "rptKentuckyMOR_Page5WaterQuality.dll"; } }
		public override object ReportType { get { return ReportTypeWater.Kentucky_MOR_Page5WaterQuality; } }
		/// <summary>
		/// GetNewReportSource writes this value into the ReleaseNumber element, along with
		/// ReportDesc and ReportEditor.
		/// </summary>
		public override int ReleaseNum { get { return 2500; } }
		public override bool IsCustom { get { return false; } }
		public override bool IsListStyle { get { return false; } }
		public override Size NavImageSize { get { return new Size(300, 400); } }
		public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
		public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

		/// <summary>
		/// Holds one array per report column, where column Ci is tda[i - 1]. Its entries stay null
		/// until GenerateData runs, so GetVariables and GetFields with a day position would throw a
		/// NullReferenceException if called first.
		/// </summary>
		TypedDataArray[] tda = new TypedDataArray[11];

		public rptKentuckyMOR_Page5WaterQuality() : base() { }
		public rptKentuckyMOR_Page5WaterQuality(bool InitListLabel) : base(InitListLabel) { }

		/// <summary>
		/// Returns the thirteen setup forms. Their class names match the keys in
		/// GetNavigationRegions and the cases in GetToolTip.
		/// </summary>
		public override List<object> GetSetupDialogs()
		{
			return new List<object>() { new frmGeneralProperties(), new frmGeneralInformation(),
				new frmColumnGeneral1(), new frmColumnGeneral2(), new frmColumnGeneral3(), new frmColumnGeneral4(),
				new frmColumnGeneral5(), new frmColumnGeneral6(), new frmColumnGeneral7(), new frmColumnGeneral8(),
				new frmColumnGeneral9(), new frmColumnGeneral10(), new frmColumnGeneral11()
			};
		}

		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Shifts every x coordinate right by 50. For example, frmColumnGeneral1 spans x 78 to
			// 100 and y 82 to 345.
			int xOffset = 50;
			Dictionary<string, Rectangle[]> dict = new Dictionary<string, Rectangle[]>();

			dict.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(160 + xOffset, 11), new Point(289 + xOffset, 47)) });
			dict.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(28 + xOffset, 82),  new Point(50 + xOffset, 345)) });
			dict.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(50 + xOffset, 82),  new Point(72 + xOffset, 345)) });
			dict.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(72 + xOffset, 82),  new Point(95 + xOffset, 345)) });
			dict.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(95 + xOffset, 82),  new Point(117 + xOffset, 345)) });
			dict.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(117 + xOffset, 82),  new Point(139 + xOffset, 345)) });
			dict.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(139 + xOffset, 82),  new Point(161 + xOffset, 345)) });
			dict.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(161 + xOffset, 82),  new Point(183 + xOffset, 345)) });
			dict.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(183 + xOffset, 82),  new Point(205 + xOffset, 345)) });
			// Column 9 is wider than the others (35 units against 22), and column 10 starts 4
			// units after column 9 ends.
			dict.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(205 + xOffset, 82),  new Point(240 + xOffset, 345)) });
			dict.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(244 + xOffset, 82),  new Point(266 + xOffset, 345)) });
			dict.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(266 + xOffset, 82),  new Point(289 + xOffset, 345)) });
			// The general properties region covers the whole image, so it overlaps every other
			// region.
			dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + xOffset, 1), new Point(299 + xOffset, 399)) });

			return dict;
		}

		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// Unknown page names fall through the switch unchanged, and their index stays 0, so
			// they skip the XML lookup below.
			string tip = PageName;
			int index = 0;

			switch (PageName) {
				case "frmGeneralProperties":
					tip = "General Properties"; break;
				case "frmGeneralInformation":
					tip = "General Information"; break;
				case "frmColumnGeneral1":
					tip = "Fluoride, Raw"; index = 1; break;
				case "frmColumnGeneral2":
					tip = "Fluoride, Tap"; index = 2; break;
				case "frmColumnGeneral3":
					tip = "Iron, Raw"; index = 3; break;
				case "frmColumnGeneral4":
					tip = "Iron, Tap"; index = 4; break;
				case "frmColumnGeneral5":
					tip = "Manganese, Raw"; index = 5; break;
				case "frmColumnGeneral6":
					tip = "Manganese, Tap"; index = 6; break;
				case "frmColumnGeneral7":
					tip = "[User Defined], Raw"; index = 7; break;
				case "frmColumnGeneral8":
					tip = "[User Defined], Tap"; index = 8; break;
				case "frmColumnGeneral9":
					tip = "Lowest Daily Chlorine Residual"; index = 9; break;
				case "frmColumnGeneral10":
					tip = "Rainfall, Inches"; index = 10; break;
				case "frmColumnGeneral11":
				// CASEFORADDINGTEXT shares the column 11 label and index.
				case "CASEFORADDINGTEXT":
					tip = "Water Temp. Degrees"; index = 11; break;
			}
			// For pages frmColumnGeneral1 to 11, adds a second line with the column's facility,
			// location and parameter text. For example, frmColumnGeneral3 with all three child
			// nodes present gives "Iron, Raw\n" followed by the FLP string. "[blank]" appears when
			// the C node or any child is missing, or when the FLP string is empty or whitespace.
			if (ReportSource != null && index > 0) {
				XmlNode colNode = ReportSource.SelectSingleNode("CyvaRix/Data/C" + index.ToString());
				if (colNode != null) {
					XmlNode facNode = colNode.SelectSingleNode("FacName");
					XmlNode locNode = colNode.SelectSingleNode("LocName");
					XmlNode parNode = colNode.SelectSingleNode("ParName");
					if (facNode != null && locNode != null && parNode != null) {
						string flp = new FLP(facNode.InnerText, locNode.InnerText, parNode.InnerText).ToString();
						if (!String.IsNullOrWhiteSpace(flp))
						{
							tip += "\n" + flp;
						} else {
							tip += "\n[blank]";
						}
					} else {
						tip += "\n[blank]";
					}
				} else {
					tip += "\n[blank]";
				}
			}

			return tip;
		}

		/// <summary>
		/// Builds the default report source. GenerateData, GetVariables and ConvertReport look up
		/// these node paths, and GenerateData reads them with no null check.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument doc = new XmlDocument();
			XmlNode root, child, node;

			root = doc.CreateElement("CyvaRix");
			child = doc.CreateElement("Properties");
			node = doc.CreateElement("ReportType");
			node.InnerText = ReportDesc;
			child.AppendChild(node);
			node = doc.CreateElement("ReleaseNumber");
			node.InnerText = ReleaseNum.ToString();
			child.AppendChild(node);
			node = doc.CreateElement("Editor");
			node.InnerText = ReportEditor;
			child.AppendChild(node);
			node = doc.CreateElement("Template");
			node.InnerText = "rptKentuckyMOR_Page5WaterQuality.lst";
			child.AppendChild(node);

			root.AppendChild(child);
			child = doc.CreateElement("Data");

			node = doc.CreateElement("GeneralProperties");
			XmlNode subNode = doc.CreateElement("LessThanType");
			// GenerateData and GetVariables read this value through ReportHelpers.GetGenericMethod
			// to choose how less-than values are handled.
			subNode.InnerText = "0x0FFF0F3F";
			node.AppendChild(subNode);
			subNode = doc.CreateElement("PageSizePercent");
			subNode.InnerText = "100";
			node.AppendChild(subNode);
			subNode = doc.CreateElement("PageXOffset");
			subNode.InnerText = "0";
			node.AppendChild(subNode);
			subNode = doc.CreateElement("PageYOffset");
			subNode.InnerText = "0";
			node.AppendChild(subNode);
			child.AppendChild(node);

			node = doc.CreateElement("GeneralInformation");
			node.AppendChild(doc.CreateElement("PWSID"));
			node.AppendChild(doc.CreateElement("PlantID"));
			subNode = doc.CreateElement("ChlorFreeTotal");
			subNode.InnerText = "0";
			node.AppendChild(subNode);
			subNode = doc.CreateElement("DisChlor");
			subNode.InnerText = "0";
			node.AppendChild(subNode);
			subNode = doc.CreateElement("DegreesFC");
			subNode.InnerText = "0";
			node.AppendChild(subNode);
			// The defaults mark this as page 5 of 11.
			subNode = doc.CreateElement("NumPage");
			subNode.InnerText = "5";
			node.AppendChild(subNode);
			subNode = doc.CreateElement("NumPageOf");
			subNode.InnerText = "11";
			node.AppendChild(subNode);
			child.AppendChild(node);

			// Creates nodes C1 to C11. Only C7, the user-defined column, gets a Header node. C10
			// and C11 default to 1 decimal place; all other columns default to 2.
			for (int i = 1; i <= 11; i++) {
				node = doc.CreateElement(string.Format("C{0}", i));
				node.AppendChild(doc.CreateElement("FacName"));
				node.AppendChild(doc.CreateElement("LocName"));
				node.AppendChild(doc.CreateElement("ParName"));
				if (i == 7) { // User Defined
					node.AppendChild(doc.CreateElement("Header"));
				}
				subNode = doc.CreateElement("Decimal");
				subNode.InnerText = i >= 10 /* RainFall/TempF */ ? "1" : "2";
				node.AppendChild(subNode);
				child.AppendChild(node);
			}

			root.AppendChild(child);
			doc.AppendChild(root);

			return doc;
		}

		/// <summary>
		/// Opens the layout designer on the template in the lst folder beside the executable. It
		/// first fills sample variables and fields from the current month so the designer has data
		/// to show.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (ReportSource != null)
			{
				string lst = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
				if (File.Exists(lst))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

						// Must come before GetVariables, because GetVariables reads the tda arrays
						// filled here.
						GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));
						LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						AddVariablesToLL(vars, LL);
						// Position 0 makes every column's Daily field "0", without reading tda.
						LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
						AddFieldsToLL(fields, LL);

						((ListLabel)LL).Core.LlDefineLayout(
							WindowHandle,
							string.Format("Operator10® Reporting - {0}", ReportDesc),
							LlProject.List,
							lst
						);
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

						// A user abort also calls LlPrintAbort. Aborts, license violations and
						// missing entry points are not shown to the user; any other exception is
						// reported with the template path.
						if (ex is LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();
						if (!(ex is LL_User_Aborted_Exception  || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
						{
							ErrorHandler.Show(string.Format(Resources.err_Print, lst.Replace('\\', '/')), ex);
						}
					}
					finally
					// Remove temporary files
					{
						// Runs whether the designer succeeded or failed. Each file name comes from
						// the template path with a changed extension, and File.Delete does not
						// throw when the file is absent.
						File.Delete(Path.ChangeExtension(lst, "~lst"));
						File.Delete(Path.ChangeExtension(lst, "lsp"));
						File.Delete(Path.ChangeExtension(lst, "lsv"));
						File.Delete(Path.ChangeExtension(lst, "ll"));
					}
				} else {
					// A missing template is both written to the error log and shown in a dialog.
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lst));
					ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lst), "Cannot Print Report", null);
				}
			}
		}

		/// <summary>
		/// Builds the print map: template path, report variables, then exactly 31 field rows. Any
		/// exception is only logged, so the caller may receive a partly filled map.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap map = new ReportMap(ReportName);
			if (ReportSource != null)
			{
				// A default ReportDate means the first of the current month; any other date is
				// moved to the first of its month. A default PrintDate means today.
				ReportDate = (ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
				PrintDate = (PrintDate == default(DateTime) ? DateTime.Today : PrintDate);

				try
				{
					// Set LST Path
					string lst = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					map.SetLSTPath(lst);
					GenerateData(ReportDate);
					// Add Variables
					map.AddVariables(GetVariables(ReportDate, PrintDate));

					// Add a row of fields for each day of the month
					for (int day = 1; day <= 31; day++)
					{
						// Days past the month's end get blank rows (-1), so every month yields 31
						// rows. For February 2023, which has 28 days, rows 29 to 31 are blank.
						if (day > DateTimeEx.LengthOfMonth(ReportDate))
						{
							map.AddFieldsRow(GetFields(ReportDate, -1));
						} else {
							map.AddFieldsRow(GetFields(ReportDate, day));
						}
					}
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page5WaterQuality::GetReportMap() - {0}", ex.ToString()));
				}
			}
			return map;
		}

		/// <summary>
		/// Replaces tda with fresh data for the month of ReportDate, using each column's stored
		/// facility, location and parameter.
		/// </summary>
		void GenerateData(DateTime ReportDate)
		{
			tda = new TypedDataArray[11];
			for (int i = 1; i <= 11; i++)
			{
				// SelectSingleNode returns null for a missing node, so a report source without
				// these nodes throws a NullReferenceException here.
				string FacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
				string LocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
				string ParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;
				TypedData.GenericMethod gm = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
				// Get Data
				Context ctx = new Context(FacName, LocName, ParName, ReportDate, gm);
				// Sets PriorTo to the day after the last of the month, which is the first day of
				// the next month.
				ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
				// Only column 9 whose FLP is hourly takes this path. Every other column, including
				// a non-hourly column 9, gets daily values.
				if (i == 9 && dataLP.IsHourlyLP(FacName, LocName, ParName)) // Use the lowest hourly value for the day
				{
					TypedDataArray tdaHourly = new TypedDataArray(dataData.Range.Hourly, ctx, false, false);
					tda[i - 1] = new TypedDataArray();
					for(int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
					{
						// Groups hourly readings by the day of their DateHourly timestamp. A day
						// with no readings gets no entry, so it shows blank in GetFields.
						if (tdaHourly.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
						{
							TypedDataArray tmpTda = new TypedDataArray();
							tmpTda.AddRange(tdaHourly.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
							// Stores the day's minimum. The date comes from DateHourly of the
							// day's first reading, so GetFields can match it by day number.
							TypedData td = new TypedData(tmpTda.Min());
							td.Source.DateTime = DateTimeEx.DateHourly(tmpTda[0].Source.DateTime);
							tda[i - 1].Add(td);
						}
					}
				} else {
					tda[i - 1] = new TypedDataArray(dataData.Range.Daily, ctx, false, false);
				}
			}
		}

		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
			// Forces day 1. Taking the first 8 characters of the yyyymmddhhmm string gives the
			// yyyymmdd form that the date field type expects.
			DateTime rptDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);
			vars.Add(new LLDataItem("ReportDate", rptDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));
			vars.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyymmdd));

			vars.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
			vars.Add(new LLDataItem("PlantID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantID")));
			string DisChlor = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DisChlor");
			vars.Add(new LLDataItem("DisChlor", DisChlor, LlFieldType.Numeric));
			vars.Add(new LLDataItem("FreeTotal", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/ChlorFreeTotal"), LlFieldType.Numeric));
			vars.Add(new LLDataItem("DegreesFC", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DegreesFC"), LlFieldType.Numeric));
			vars.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
			vars.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

			for (int i = 1; i <= 11; i++)
			{
				string FacName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", i));
				string LocName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", i));
				string ParName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", i));
				string strDecPlaces = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i));
				TypedData.GenericMethod gm = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

				vars.Add(new LLDataItem(string.Format("C{0}.FacName", i), FacName));
				vars.Add(new LLDataItem(string.Format("C{0}.LocName", i), LocName));
				vars.Add(new LLDataItem(string.Format("C{0}.ParName", i), ParName));

				int decPlaces;
				// A Decimal value that is missing or not numeric means 0 decimal places.
				if (!int.TryParse(strDecPlaces, out decPlaces)) decPlaces = 0;

				// Set variables
				if (i == 9) { // Display Min, NumRead, and numLess
					TypedData td = tda[i - 1].Min();
					td.DecimalPlaces = decPlaces;
					vars.Add(new LLDataItem(string.Format("C{0}.Min", i), td.IsBlank() ? "" : td.ToString()));

					int numRead = tda[i - 1].Count;
					vars.Add(new LLDataItem(string.Format("C{0}.NumRead", i), (numRead > 0 ? numRead.ToString() : "0")));
					int numLess = 0;
					// When DisChlor is "1", readings below 0.5 are counted into numLess2 and
					// numLess1 is empty. Otherwise readings below 0.2 go into numLess1. For
					// example, values 0.3, 0.6 and 0.1 give numLess2 = "2" when DisChlor is "1",
					// and numLess1 = "1" otherwise.
					if (string.Compare(DisChlor, "1") == 0) { // Cl2 is different rule, other chlorine derivatives use Cl2
						foreach (TypedData td3 in tda[i - 1]) {
							if (td3.Value < 0.5) numLess++;
						}
						vars.Add(new LLDataItem(string.Format("C{0}.numLess1", i), ""));
						vars.Add(new LLDataItem(string.Format("C{0}.numLess2", i), (numLess > 0 ? numLess.ToString() : "0")));
					} else {
						foreach (TypedData td4 in tda[i - 1]) {
							if (td4.Value < 0.2) numLess++;
						}
						vars.Add(new LLDataItem(string.Format("C{0}.numLess1", i), (numLess > 0 ? numLess.ToString() : "0")));
						vars.Add(new LLDataItem(string.Format("C{0}.numLess2", i), ""));
					}
				} else if (i == 10) { // Display Total
					// Rainfall is totalled rather than averaged; a blank result gives an empty
					// string.
					TypedData td2 = tda[i - 1].Sum();
					td2.DecimalPlaces = decPlaces;
					vars.Add(new LLDataItem(string.Format("C{0}.Total", i), td2.IsBlank() ? "" : td2.ToString()));
				} else { // Display Avg
					if (i == 7) { // User Defined column also has a Header text
						vars.Add(new LLDataItem(string.Format("C{0}.Header", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Header", i))));
					}
					// All remaining columns (1 to 8 and 11) report their monthly average.
					TypedData td1 = tda[i - 1].Avg();
					td1.DecimalPlaces = decPlaces;
					vars.Add(new LLDataItem(string.Format("C{0}.Avg", i), td1.IsBlank() ? "" : td1.ToString()));
				}
			}

			return vars;
		}

		/// <summary>
		/// Position -1 gives blank fields and Position 0 gives "0" placeholders; neither reads tda.
		/// Any other value is a day of the month, and each column's value for that day is read from
		/// tda.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
			if (Position == -1) {
				for (int i = 1; i <= 11; i++) fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
			} else if (Position == 0) {
				for (int i = 1; i <= 11; i++) fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
			} else {
				// The DateTime constructor throws ArgumentOutOfRangeException when Position
				// exceeds the month's length. GetReportMap avoids this by passing -1 for those
				// days.
				DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, Position);
				for (int i = 1; i <= 11; i++) // All columns
				{
					string strDecPlaces = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i));
					int decPlaces;
					if (!int.TryParse(strDecPlaces, out decPlaces)) decPlaces = 0;

					// Matches on day number alone. Setting DecimalPlaces changes the entry stored
					// in tda itself.
					TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
					if (td != default(TypedData)) {
						td.DecimalPlaces = decPlaces;
						fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), (td.IsBlank() ? string.Empty : td.ToString())));
					} else {
						fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
					}
				}
			}

			return fields;
		}

		/// <summary>
		/// Copies settings from an older record collection into the current report source. A value
		/// is copied only when both the XML node and the old record name exist. The method returns
		/// true on every path.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool success = true;

			XmlNode tmpNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (tmpNode != null)
			{
				XmlNode subNode = tmpNode.SelectSingleNode("LessThanType");
				if (subNode != null) {
					if (OldReportSource.ContainsName("_LTType")) subNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				subNode = tmpNode.SelectSingleNode("PageSizePercent");
				if (subNode != null) {
					if (OldReportSource.ContainsName("tPercent")) subNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				subNode = tmpNode.SelectSingleNode("PageXOffset");
				if (subNode != null) {
					if (OldReportSource.ContainsName("tOffsetX")) subNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				subNode = tmpNode.SelectSingleNode("PageYOffset");
				if (subNode != null) {
					if (OldReportSource.ContainsName("tOffsetY")) subNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}

			tmpNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (tmpNode != null)
			{
				XmlNode subNode = tmpNode.SelectSingleNode("PWSID");
				if (subNode != null) {
					if (OldReportSource.ContainsName("tPWSID")) subNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
				}
				subNode = tmpNode.SelectSingleNode("PlantID");
				if (subNode != null) {
					if (OldReportSource.ContainsName("tPlantID")) subNode.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
				}
				subNode = tmpNode.SelectSingleNode("ChlorFreeTotal");
				if (subNode != null) {
					if (OldReportSource.ContainsName("nFreeTotal")) subNode.InnerText = OldReportSource.GetRecByName("nFreeTotal").Value;
				}
				subNode = tmpNode.SelectSingleNode("DisChlor");
				if (subNode != null) {
					if (OldReportSource.ContainsName("nDisChlor")) subNode.InnerText = OldReportSource.GetRecByName("nDisChlor").Value;
				}
				subNode = tmpNode.SelectSingleNode("DegreesFC");
				if (subNode != null) {
					if (OldReportSource.ContainsName("nDegreesFC")) subNode.InnerText = OldReportSource.GetRecByName("nDegreesFC").Value;
				}
				subNode = tmpNode.SelectSingleNode("NumPage");
				if (subNode != null) {
					if (OldReportSource.ContainsName("tNumPage")) subNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
				}
				subNode = tmpNode.SelectSingleNode("NumPageOf");
				if (subNode != null) {
					if (OldReportSource.ContainsName("tNumPageOf")) subNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
				}
			}

			// For each column, reads the old location and parameter names, then writes the FLP
			// parts into the FacName, LocName and ParName nodes.
			for (int i = 1; i <= 11; i++)
			{
				tmpNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", i));
				if (tmpNode != null)
				{
					string lType = "";
					string pType = "";
					string oldFieldLoc = string.Format("_C{0}.Location", i);
					if (OldReportSource.ContainsName(oldFieldLoc)) {
						lType = OldReportSource.GetRecByName(oldFieldLoc).Value;
					}
					string oldFieldPar = string.Format("_C{0}.Parameter", i);
					if (OldReportSource.ContainsName(oldFieldPar)) {
						pType = OldReportSource.GetRecByName(oldFieldPar).Value;
					}

					FLP flp = new FLP();
					// ListType decides how many FLP parts are filled. If any required part is
					// empty, the default-constructed FLP's names are written instead, which
					// replaces the column's existing values.
					switch (ListType) {
						case ReportListType.Facility:
							if (!String.IsNullOrEmpty(FacName)) {
								flp = new FLP(FacName, "", "");
							}
							break;
						case ReportListType.Location:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(lType)) {
								flp = new FLP(FacName, lType, "");
							}
							break;
						default:
							if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(lType) && !String.IsNullOrEmpty(pType)) {
								flp = new FLP(FacName, lType, pType);
							}
							break;
					}

					XmlNode subNode = tmpNode.SelectSingleNode("FacName");
					if (subNode != null) subNode.InnerText = flp.FacName;
					subNode = tmpNode.SelectSingleNode("LocName");
					if (subNode != null) subNode.InnerText = flp.LocName;
					subNode = tmpNode.SelectSingleNode("ParName");
					if (subNode != null) subNode.InnerText = flp.ParName;

					if (i == 7) { // User-Defined
						subNode = tmpNode.SelectSingleNode("Header");
						oldFieldLoc = string.Format("_C{0}.Header", i);
						if (subNode != null && OldReportSource.ContainsName(oldFieldLoc)) {
							subNode.InnerText = OldReportSource.GetRecByName(oldFieldLoc).Value;
						}
					}

					subNode = tmpNode.SelectSingleNode("Decimal");
					oldFieldLoc = string.Format("_C{0}.Format", i);
					if (subNode != null && OldReportSource.ContainsName(oldFieldLoc)) {
						string f = OldReportSource.GetRecByName(oldFieldLoc).Value;
						if (!string.IsNullOrEmpty(f)) {
							// Keeps only digits from the old format string, so "x12" becomes "12".
							// An empty old format sets 0 decimal places.
							subNode.InnerText = f.RemoveAllExcept("0123456789".ToCharArray());
						} else {
							subNode.InnerText = "0";
						}
					}
				}
			}

			return success;
		}
	}
}
