/*
 * Builds a monthly report for the List & Label engine. It creates the blank XML settings document,
 * lists the setup wizard pages with their clickable image regions and tool tips, converts older
 * record-based settings into that XML, and turns the settings plus stored data into report
 * variables and one field row per day. Printing runs through GetReportMap, which first calls
 * GenerateData to fill the shared tda array for the chosen month, then calls GetVariables once and
 * GetFields once per day; both of those read tda, so GenerateData must come first. The XML holds
 * sixteen data columns C1–C16, two removal blocks R1–R2 and one flow block, and every XPath in the
 * class depends on the element names that GetNewReportSource creates. Columns 2, 4, 6, 8, 10, 12
 * and 14 are computed per day from a formula, while the other nine columns read daily values
 * straight from stored data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using combit.ListLabel20;

using ZendeLia;
using m_ctx = ZendeLia.dataFormula.Context;
using m_flp = ZendeLia.FLP;
using ZendeLia.SharedResources;
using err = ZendeLia.ErrorHandler;
using m_fe = ZendeLia.dataFormula;
using m_h = ZendeLia.ReportHelpers;
using m_lp = ZendeLia.dataLP;
using m_p = ZendeLia.dataParameter;
using m_sr = ZendeLia.SharedResources.Properties.Resources;
using m_td = ZendeLia.TypedData;
using m_tda = ZendeLia.TypedDataArray;

namespace CyvaRix
{
	///
	/// Monthly sequencing batch reactor report
	///
	public class rptSellaNex_SeqBatchReactor3 : baseReport
	{
		public override string ReportState { get { return "IN"; } }
		public override string ReportDesc { get { return "SellaNex SeqBatch Reactor3"; } }
		public override string ReportGroup { get { return ""; } }
		/// <summary>
		/// GetNewReportSource copies this file name into the Properties/Editor node of each new
		/// report source.
		/// </summary>
		public override string ReportEditor { get { return "rptSellaNex_SeqBatchReactor3.dll"; } }

		/// <summary>
		/// Identifies this report among the wastewater report types handled by the base class.
		/// </summary>
		public override object ReportType { get { return ZendeLia.ReportTypeWastewater.SellaNex_SeqBatchReactor3; } }
		/// <summary>
		/// GetNewReportSource writes this number as text into Properties/ReleaseNumber, so a new
		/// value reaches only documents built after the change.
		/// </summary>
		public override int ReleaseNum { get { return 2500; } }

		public override bool IsCustom { get { return false; } }
		public override bool IsListStyle { get { return false; } }

		/// <summary>
		/// The navigation regions returned by GetNavigationRegions are laid out in this 300 by 400
		/// image space, with y values from 1 to 399.
		/// </summary>
		public override Size NavImageSize { get { return new Size(300, 400); } }
		public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
		public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

		/// <summary>
		/// Holds one TypedDataArray per data column, where column n is stored at index n - 1.
		/// GenerateData replaces the whole array for each report month, and GetVariables and
		/// GetFields read it afterwards. Until GenerateData runs, every slot is null.
		/// </summary>
		TypedDataArray[] tda = new TypedDataArray[16];

		///
		/// Load the properties and functions for the ZendeLia.rptSellaNex_SeqBatchReactor3 report
		///
		public rptSellaNex_SeqBatchReactor3()
			: base()
		{
		}

		///
		/// Load the properties and functions for the ZendeLia.rptSellaNex_SeqBatchReactor3 report
		///
		public rptSellaNex_SeqBatchReactor3(bool InitListLabel)
			: base(InitListLabel)
		{
		}

		///
		/// Returns a populated List containing a Wizard settings form for each page.
		///
		public override List<object> GetSetupDialogs()
		{
			// Gives fourteen wizard pages. Their class names are the keys used by
			// GetNavigationRegions and GetToolTip, so renaming or adding a page means updating all
			// three places.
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
				new frmOverallTreatment1(),
				new frmOverallTreatment2(),
				new frmMonthlyFlow(),
			};
		}

		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Moves every region 50 units to the right. For example, frmColumnGeneral1 spans x 85
			// to 120 and y 108 to 292.
			const int X_OFF = 50;
			var map = new Dictionary<string, Rectangle[]>();
			// Each key maps to an array of rectangles built from two corner points. Every entry
			// here holds a single rectangle.
			map.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(18 + X_OFF, 37), new Point(85 + X_OFF, 49)) });
			
			// The nine column pages sit side by side across the same y band, 108 to 292. Each one
			// starts at the x where the previous one ends.
			map.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(35 + X_OFF, 108), new Point(70 + X_OFF, 292)) });
			map.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(70 + X_OFF, 108), new Point(100 + X_OFF, 292)) });
			map.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(100 + X_OFF, 108), new Point(130 + X_OFF, 292)) });
			map.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(130 + X_OFF, 108), new Point(161 + X_OFF, 292)) });
			map.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(161 + X_OFF, 108), new Point(191 + X_OFF, 292)) });
			map.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(191 + X_OFF, 108), new Point(221 + X_OFF, 292)) });
			map.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(221 + X_OFF, 108), new Point(251 + X_OFF, 292)) });
			map.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(251 + X_OFF, 108), new Point(266 + X_OFF, 292)) });
			map.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(266 + X_OFF, 108), new Point(279 + X_OFF, 292)) });
			// The two removal pages and the monthly flow page share a strip lower in the image.
			// The flow region is slightly taller, from y 322 to 353.
			map.Add("frmOverallTreatment1", new Rectangle[] { RectangleFromPoints(new Point(85 + X_OFF, 327), new Point(146 + X_OFF, 337)) });
			map.Add("frmOverallTreatment2", new Rectangle[] { RectangleFromPoints(new Point(146 + X_OFF, 327), new Point(206 + X_OFF, 337)) });
			map.Add("frmMonthlyFlow", new Rectangle[] { RectangleFromPoints(new Point(206 + X_OFF, 322), new Point(251 + X_OFF, 353)) });

			// This region covers nearly the whole image height, so it overlaps every other region
			// defined above.
			map.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + X_OFF, 1), new Point(299 + X_OFF, 399)) });

			return map;
		}

		///
		/// Returns the tool tip text for the navigation region of the given page
		///
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// An unrecognised page name is returned unchanged as its own tip.
			string tip = PageName;
			switch (PageName)
			{
				case "frmGeneralProperties": tip = "General Properties"; break;
				case "frmGeneralInformation": tip = "General Information"; break;
				case "frmColumnGeneral1": tip = "Effluent Flow Rate"; break;
				case "frmColumnGeneral2": tip = "CBOD5 - mg/l"; break;
				case "frmColumnGeneral3": tip = "CBOD5 - lbs"; break;
				case "frmColumnGeneral4": tip = "Susp. Solids - mg/l"; break;
				case "frmColumnGeneral5": tip = "Susp. Solids - lbs"; break;
				case "frmColumnGeneral6": tip = "Ammonia - mg/l"; break;
				case "frmColumnGeneral7": tip = "Ammonia - lbs"; break;
				case "frmColumnGeneral8": tip = "[user defined]"; break;
				case "frmColumnGeneral9": tip = "[user defined]"; break;
				// Both removal pages show the same two-line tip. The \n breaks it into two lines.
				case "frmOverallTreatment1": tip = "Monthly Removal\nOverall Treatment"; break;
				case "frmOverallTreatment2": tip = "Monthly Removal\nOverall Treatment"; break;
				case "frmMonthlyFlow": tip = "Monthly Flow"; break;
			}
			return tip;
		}

		///
		/// Creates and returns a new report source blank XmlDocument for this report
		///
		public override XmlDocument GetNewReportSource()
		{
			// Builds the full element tree that the XPath lookups in GenerateData, GetVariables,
			// GetFields and ConvertReport expect. That means a CyvaRix root holding a Properties
			// block and a Data block.
			XmlDocument doc = new XmlDocument();

			XmlNode root = doc.CreateElement("CyvaRix");
			XmlNode settings = doc.CreateElement("Properties");

			XmlNode name = doc.CreateElement("ReportType");
			name.InnerText = ReportDesc;
			settings.AppendChild(name);

			XmlNode release = doc.CreateElement("ReleaseNumber");
			release.InnerText = ReleaseNum.ToString();
			settings.AppendChild(release);

			XmlNode editor = doc.CreateElement("Editor");
			editor.InnerText = ReportEditor;
			settings.AppendChild(editor);

			XmlNode template = doc.CreateElement("Template");
			// Names the .lst template file. DesignReport and GetReportMap resolve it through
			// GetTemplate under the lst folder beside the executable.
			template.InnerText = "rptSellaNex_SeqBatchReactor3.lst";
			settings.AppendChild(template);

			root.AppendChild(settings);

			XmlNode data = doc.CreateElement("Data");

			#region General Properties
			XmlNode genprop = doc.CreateElement("GeneralProperties");
			{
				XmlNode ltType = doc.CreateElement("LessThanType");
				// Default LessThanType text. GenerateData, GetVariables and GetFields pass this
				// text to ReportHelpers.GetGenericMethod to get the GenericMethod placed in each
				// formula context.
				ltType.InnerText = "0x0FFF0F3F";
				genprop.AppendChild(ltType);
				// The page size and offset values start at 100 and 0. ConvertReport may overwrite
				// them from older records.
				XmlNode PageSizePercent = doc.CreateElement("PageSizePercent");
				PageSizePercent.InnerText = "100";
				genprop.AppendChild(PageSizePercent);
				XmlNode PageXOffset = doc.CreateElement("PageXOffset");
				PageXOffset.InnerText = "0";
				genprop.AppendChild(PageXOffset);
				XmlNode PageYOffset = doc.CreateElement("PageYOffset");
				PageYOffset.InnerText = "0";
				genprop.AppendChild(PageYOffset);
			}
			data.AppendChild(genprop);
			#endregion General Properties

			#region General Information
			// GeneralInformation gets only four empty children. GetVariables reads all four as
			// report variables.
			XmlNode geninfon = doc.CreateElement("GeneralInformation");
			{
				XmlNode FacilityName = doc.CreateElement("FacilityName");
				geninfon.AppendChild(FacilityName);
				XmlNode PermitNumber = doc.CreateElement("PermitNumber");
				geninfon.AppendChild(PermitNumber);
				XmlNode NumPage = doc.CreateElement("NumPage");
				geninfon.AppendChild(NumPage);
				XmlNode NumPageOf = doc.CreateElement("NumPageOf");
				geninfon.AppendChild(NumPageOf);
			}
			data.AppendChild(geninfon);
			#endregion General Information

			#region Columns
			// Creates C1 through C16, each with empty facility, location and parameter names, a
			// default header and Decimal set to 0. Odd-numbered columns hold daily values, and the
			// even column after each holds its per-day formula result.
			for (int colID = 1; colID <= 16; colID++)
			{
				XmlNode column = doc.CreateElement(string.Format("C{0}", colID));
				{
					XmlNode FacName = doc.CreateElement("FacName");
					column.AppendChild(FacName);
					XmlNode LocName = doc.CreateElement("LocName");
					column.AppendChild(LocName);
					XmlNode ParName = doc.CreateElement("ParName");
					column.AppendChild(ParName);
					XmlNode Header = doc.CreateElement("Header");
					// Columns 15 and 16 start with an empty header, the same as the default
					// branch.
					switch (colID)
					{
						default: Header.InnerText = ""; break;
						case 1: Header.InnerText = "Effluent Flow Rate\r\n(MGD)"; break;
						case 2: Header.InnerText = "Effluent Flow\r\nWeekly Average"; break;
						case 3: Header.InnerText = "CBOD5 - mg/l"; break;
						case 4: Header.InnerText = "CBOD5 - mg/l\r\nWeekly Average"; break;
						case 5: Header.InnerText = "CBOD5 - lbs"; break;
						case 6: Header.InnerText = "CBOD5 - lbs/day\r\nWeekly Average"; break;
						case 7: Header.InnerText = "Susp. Solids - mg/l"; break;
						case 8: Header.InnerText = "Susp. Solids - mg/l\r\nWeekly Average"; break;
						case 9: Header.InnerText = "Susp. Solids - lbs"; break;
						case 10: Header.InnerText = "Susp. Solids - lbs/day\r\nWeekly Average"; break;
						case 11: Header.InnerText = "Ammonia - mg/l"; break;
						case 12: Header.InnerText = "Ammonia - mg/l\r\nWeekly Average"; break;
						case 13: Header.InnerText = "Ammonia - lbs"; break;
						case 14: Header.InnerText = "Ammonia - lbs/day\r\nWeekly Average"; break;
						case 15: Header.InnerText = ""; break;
						case 16: Header.InnerText = ""; break;
					}
					column.AppendChild(Header);
					// Decimal holds the number of decimal places. Readers parse it with
					// int.TryParse and fall back to 0.
					XmlNode Decimal = doc.CreateElement("Decimal");
					Decimal.InnerText = "0";
					column.AppendChild(Decimal);
				}
				data.AppendChild(column);
			}
			#endregion Columns

			#region Reductions
			// Creates R1 and R2. Each has two influent/effluent pairs of facility, location and
			// parameter names, with a decimal count per pair. GetVariables turns each pair into
			// one percent-removal value.
			for (int redID = 1; redID <= 2; redID++)
			{
				XmlNode reduction = doc.CreateElement(string.Format("R{0}", redID));
				{
					XmlNode FacNameInf1 = doc.CreateElement("FacNameInf1");
					reduction.AppendChild(FacNameInf1);
					XmlNode LocNameInf1 = doc.CreateElement("LocNameInf1");
					reduction.AppendChild(LocNameInf1);
					XmlNode ParNameInf1 = doc.CreateElement("ParNameInf1");
					reduction.AppendChild(ParNameInf1);
					XmlNode FacNameEff1 = doc.CreateElement("FacNameEff1");
					reduction.AppendChild(FacNameEff1);
					XmlNode LocNameEff1 = doc.CreateElement("LocNameEff1");
					reduction.AppendChild(LocNameEff1);
					XmlNode ParNameEff1 = doc.CreateElement("ParNameEff1");
					reduction.AppendChild(ParNameEff1);
					XmlNode Decimal1 = doc.CreateElement("Decimal1");
					Decimal1.InnerText = "0";
					reduction.AppendChild(Decimal1);

					XmlNode FacNameInf2 = doc.CreateElement("FacNameInf2");
					reduction.AppendChild(FacNameInf2);
					XmlNode LocNameInf2 = doc.CreateElement("LocNameInf2");
					reduction.AppendChild(LocNameInf2);
					XmlNode ParNameInf2 = doc.CreateElement("ParNameInf2");
					reduction.AppendChild(ParNameInf2);
					XmlNode FacNameEff2 = doc.CreateElement("FacNameEff2");
					reduction.AppendChild(FacNameEff2);
					XmlNode LocNameEff2 = doc.CreateElement("LocNameEff2");
					reduction.AppendChild(LocNameEff2);
					XmlNode ParNameEff2 = doc.CreateElement("ParNameEff2");
					reduction.AppendChild(ParNameEff2);
					XmlNode Decimal2 = doc.CreateElement("Decimal2");
					Decimal2.InnerText = "0";
					reduction.AppendChild(Decimal2);
				}
				data.AppendChild(reduction);
			}
			#endregion Reductions

			#region Flow
			// The flow elements sit directly under Data, not inside a group. GetVariables reads
			// them by those exact paths.
			XmlNode flow = doc.CreateElement("FlowFacName");
			data.AppendChild(flow);
			flow = doc.CreateElement("FlowLocName");
			data.AppendChild(flow);
			flow = doc.CreateElement("FlowParName");
			data.AppendChild(flow);
			flow = doc.CreateElement("FlowDecimal");
			flow.InnerText = "0";
			data.AppendChild(flow);
			// FlowDesign starts empty. While it stays empty, GetVariables writes blank Flow.Sample
			// and Flow.Percent values without running any flow formula.
			flow = doc.CreateElement("FlowDesign");
			data.AppendChild(flow);
			#endregion Flow

			root.AppendChild(data);
			doc.AppendChild(root);

			return doc;
		}

		///
		/// Launch the report designer
		///
		/// The parent form window handle
		public override void DesignReport(IntPtr WindowHandle)
		{
			// With no report source loaded, nothing happens at all.
			if (ReportSource != null)
			{
				// The template path is the lst subfolder of the executable's folder joined with
				// the name from GetTemplate.
				string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

				if (File.Exists(lstPath))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

						// initialize the label variables
						LLDataItemCollection vars = GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						// Sample variables cover the current month, from its first day through
						// today. GenerateData is not called here, so the tda-based even columns
						// show empty count, max and min unless an earlier print on this instance
						// filled tda.
						AddVariablesToLL(vars, LL);

						// initialize the label fields
						AddFieldsToLL(GetFields(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

						((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, lstPath);

						// The wait cursor is reset on both the success path and the catch path,
						// because the finally block only deletes files.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

						// A user abort also ends the engine's print job. Aborts, license
						// violations and missing entry points are then kept from the user, and any
						// other exception is shown with the template path in forward slashes.
						if (ex is LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();
						if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException)) ErrorHandler.Show(string.Format(m_sr.err_Print, lstPath.Replace('\\', '/')), ex);
					}
					finally
					{
						// Removes files with the listed extensions that sit beside the template.
						// This runs whether the designer succeeded or failed.
						File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
						File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
						File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
						File.Delete(Path.ChangeExtension(lstPath, ".ll"));
					}
				}
				else
				{
					// A missing template is both logged with a timestamp and shown to the user.
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
					ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstPath), "Cannot Print Report", null);
				}
			}
		}

		///
		/// Creates and returns a ReportMap object that holds the path to report template and the parameters and fields to be inserted
		///
		/// The month and year to print
		/// The date the report was actually printed
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			// The map is returned even when the report source is null or an exception occurs. In
			// that case it holds only what was added before the failure.
			ReportMap map = new ReportMap(ReportName);

			if (ReportSource != null)
			{
				// A default ReportDate means the current month. Any other date is moved to the
				// first of its month, so a date on the 17th becomes the 1st of that month.
				ReportDate = ReportDate == default(DateTime) ? ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today) : ZendeLia.DateTimeEx.FirstOfMonth(ReportDate);
				// A default PrintDate becomes today. Any other value passes through unchanged.
				PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
				try
				{
					// Built the same way as in DesignReport, from the executable folder, the lst
					// subfolder and GetTemplate.
					string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

					// set report path
					map.SetLSTPath(lstPath);

					// get the data
					GenerateData(ReportDate);

					// get the variables
					map.AddVariables(GetVariables(ReportDate, PrintDate));

					// get the fields
					for (int iFields = 1; iFields <= ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); iFields++)
					{
						// Adds one field row per day, using Position 1 through the month length. A
						// 31-day month gives 31 rows, and GetFields reads tda for each of them.
						map.AddFieldsRow(GetFields(ReportDate, iFields));
					}
					// Asks the map to fill rows down to the footer after the daily rows.
					map.FillToFooter = true;
				}
				catch (Exception ex)
				{
					// Failures are only written to the error log and are not shown to the user.
					// Printing continues with a partially filled map.
					ErrorHandler.WriteError(string.Format("Error in rptSellaNex_SeqBatchReactor3::GetReportMap() - {0}", ex.ToString()));
				}
			}

			return map;
		}

		/// <summary>
		/// Fills tda for the month of ReportDate. The seven even columns get one formula result per
		/// day, and the other nine columns get the stored daily values for the month. GetVariables
		/// and GetFields depend on this having run for the same month.
		/// </summary>
		private void GenerateData(DateTime ReportDate)
		{
			// A fresh array drops every result from the previous month before the new one is
			// built.
			tda = new TypedDataArray[16];

			// Column numbers run from 1 to 16. Each result goes to tda[colID - 1].
			for (int colID = 1; colID <= 16; colID++)
			{
				switch (colID)
				{
					case 2:
					case 4:
					case 6:
					case 8:
					case 10:
					case 12:
					case 14:
						// Even columns get exactly one entry per day of the month, stored in day
						// order. A day that cannot be computed still gets a Blank entry, so the
						// positions stay aligned with the days.
						tda[colID - 1] = new TypedDataArray();
						for (int iDay = 1; iDay <= ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); iDay++)
						{
							// ReportDate is already the first of the month when called from
							// GetReportMap, so only its year and month are used here.
							DateTime day = new DateTime(ReportDate.Year, ReportDate.Month, iDay);
							#region Calculated Fields

							// The column's facility, location and parameter names are read again
							// for every day. They do not change within the loop.
							string facA = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", colID)).InnerText;
							string locA = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", colID)).InnerText;
							string parA = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", colID)).InnerText;

							// need to validate the FacLocPar before doing ANY calculations!
							if (m_lp.IsValidLP(facA, locA, parA))
							{
								m_td.GenericMethod method = m_h.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
								// Evaluates a conditional formula for the column's data on this
								// day. The formula has an empty else branch, so many days give a
								// blank result. GetFields runs the same formula string, so the two
								// copies must be changed together.
								m_td res = m_fe.GetValue("if(or(and(equal(dow(),7),gt(dom(),3)),and(gt(dow(),3),equal(dom(),lom()))),d_avg(lp(~,~),sub(1,dow()),7),)", new m_ctx(facA, locA, parA, day, method), true, false);
								if (res != null)
								{
									// Non-null results are stored as returned, including blank
									// ones. A null result is replaced by Blank.
									tda[colID - 1].Add(res);
								}
								else
								{
									tda[colID - 1].Add(m_td.Blank);
								}
							}
							else
							{
								// An invalid name set fills the day with Blank so the array still
								// has one entry per day.
								tda[colID - 1].Add(m_td.Blank);
							}
							#endregion Calculated Fields
						}
						break;
					default:
						{
							#region Monthly Data
							// Every column other than the seven even ones goes through this
							// branch, including columns 15 and 16.
							string facName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", colID)).InnerText;
							string locName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", colID)).InnerText;
							string parName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", colID)).InnerText;
							m_td.GenericMethod monthMethod = m_h.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
							// The context starts at the first of the report month and uses the
							// configured GenericMethod.
							m_ctx monthContext = new m_ctx(facName, locName, parName, ReportDate, monthMethod);
							// PriorTo is set to the day after the month's last day. For a 30-day
							// month that is day 30 plus one, the first of the following month.
							monthContext.PriorTo = ZendeLia.DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
							// Loads daily-range data through the context. GetFields later picks
							// each day's entry by matching the day of its source date.
							tda[colID - 1] = new TypedDataArray(ZendeLia.dataData.Range.Daily, monthContext, false, false);
							#endregion Monthly Data
						}
						break;
				}
			}
		}

		///
		/// Creates and returns an LLDataItemCollection object that maps all variables to be passed into ListLabel
		///
		/// The report date
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			// Collects every report-level variable for the template: the dates, the general
			// information, the count, average, max and min of each column, the removal percentages
			// and the flow figures.
			LLDataItemCollection values = new LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);
			// Only the year and month of ReportDate are used. Every monthly formula context below
			// starts on the first day.
			DateTime month = new DateTime(ReportDate.Year, ReportDate.Month, 1);
			#region Report
			// Keeps the first eight characters of the ToYYYYMMDDHHMM text, which drops the
			// trailing hour and minute digits.
			values.Add(new LLDataItem("ReportDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(month).Substring(0, 8), LlFieldType.Date | LlFieldType.Format));
			values.Add(new LLDataItem("PrintDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date | LlFieldType.Format));
			#endregion Report

			#region General Information
			// These four values come straight from the GeneralInformation nodes.
			values.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
			values.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
			values.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
			values.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));
			#endregion General Information

			#region Columns
			string facA, locA, parA, DecimalS;
			int Decimal;
			m_ctx generalC;
			// The LessThanType method is looked up once and shared by every context in this
			// method, except the column minimum, which uses GenericMethod.Default.
			m_td.GenericMethod method = m_h.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
			for (int colID = 1; colID <= 16; colID++)
			{
				#region Calculated Fields
				facA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", colID));
				locA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", colID));
				parA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", colID));
				// Each column's names, decimal text and header are published as C{n}.FacName,
				// C{n}.LocName, C{n}.ParName and C{n}.Header, whether or not the names are valid.
				DecimalS = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", colID));
				values.Add(new LLDataItem(string.Format("C{0}.FacName", colID), facA));
				values.Add(new LLDataItem(string.Format("C{0}.LocName", colID), locA));
				values.Add(new LLDataItem(string.Format("C{0}.ParName", colID), parA));
				// A missing or non-numeric Decimal becomes 0 places. For example, "2" gives two
				// places and "x" gives 0.
				if (!int.TryParse(DecimalS, out Decimal))
				{
					Decimal = 0;
				}
				values.Add(new LLDataItem(string.Format("C{0}.Header", colID), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Header", colID))));
				generalC = new m_ctx(facA, locA, parA, month, method);
				// Validity is checked once per column. An invalid set skips every formula and
				// leaves each statistic as an empty string.
				bool valid = m_lp.IsValidLP(facA, locA, parA);
				m_td tdR = m_td.Blank;

				switch (colID)
				{
					default:
						{
							// The last formula argument is 769 when IsFecal reports the parameter
							// as fecal and 768 otherwise. The same value is passed to the average,
							// maximum and minimum formulas.
							int fecalArg = m_p.IsFecal(parA) ? 1 : 0;
							fecalArg += 768;

							// count
							if (valid)
							{
								// The count is always shown with zero decimal places, whatever the
								// column's Decimal setting.
								tdR = m_fe.GetValue("m_count(lp(~,~),0,0)", generalC, true, false);
								tdR.DecimalPlaces = 0;
							}
							// A blank result is published as an empty string rather than as the
							// text of Blank. The same pattern is used for every statistic.
							values.Add(new LLDataItem(string.Format("C{0}.Count", colID), tdR.IsBlank() ? string.Empty : tdR.ToString()));
							// average
							generalC = new m_ctx(facA, locA, parA, month, method);
							tdR = m_td.Blank;
							if (valid)
							{
								tdR = m_fe.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", fecalArg), generalC, true, false);
								tdR.DecimalPlaces = Decimal;
							}
							values.Add(new LLDataItem(string.Format("C{0}.Avg", colID), tdR.IsBlank() ? string.Empty : tdR.ToString()));
							// maximum
							generalC = new m_ctx(facA, locA, parA, month, method);
							tdR = m_td.Blank;
							if (valid)
							{
								tdR = m_fe.GetValue(string.Format("m_max(lp(~,~),0,0,0,{0})", fecalArg), generalC, true, false);
								tdR.DecimalPlaces = Decimal;
							}
							values.Add(new LLDataItem(string.Format("C{0}.Max", colID), tdR.IsBlank() ? string.Empty : tdR.ToString()));
							// minimum
							generalC = new m_ctx(facA, locA, parA, month, m_td.GenericMethod.Default);
							tdR = m_td.Blank;
							if (valid)
							{
								tdR = m_fe.GetValue(string.Format("m_min(lp(~,~),0,0,0,{0})", fecalArg), generalC, true, false);
								tdR.DecimalPlaces = Decimal;
							}
							values.Add(new LLDataItem(string.Format("C{0}.Min", colID), tdR.IsBlank() ? string.Empty : tdR.ToString()));
							break;
						}
					case 2:
					case 4:
					case 6:
					case 8:
					case 10:
					case 12:
					case 14:
						try
						{
							// If GenerateData has not run on this instance, the slot is null and
							// all three values are empty. Otherwise the slot holds the last month
							// generated, which may differ from ReportDate if the two calls were
							// not made for the same month.
							if (tda != null && tda.Length > 0 && tda[colID - 1] != null)
							{
								if (valid)
								{
									// The count includes only entries that are non-null, not blank
									// and numeric, so days where the formula gave nothing are left
									// out. A count of 0 is published as an empty string.
									int count = 0;
									foreach (m_td td in tda[colID - 1])
									{
										if (td != null && !td.IsBlank() && td.IsNumber()) count++;
									}
									// Max and Min are taken over all the per-day entries
									// GenerateData stored for this column, and the column's
									// decimal places are applied to the results. No average is
									// published for these columns.
									m_td max = tda[colID - 1].Max();
									max.DecimalPlaces = Decimal;
									m_td min = tda[colID - 1].Min();
									min.DecimalPlaces = Decimal;
									values.Add(new LLDataItem(string.Format("C{0}.Count", colID), count > 0 ? count.ToString() : string.Empty));
									values.Add(new LLDataItem(string.Format("C{0}.Max", colID), max.IsBlank() ? string.Empty : max.ToString()));
									values.Add(new LLDataItem(string.Format("C{0}.Min", colID), min.IsBlank() ? string.Empty : min.ToString()));
								}
								else
								{
									values.Add(new LLDataItem(string.Format("C{0}.Count", colID), ""));
									values.Add(new LLDataItem(string.Format("C{0}.Max", colID), ""));
									values.Add(new LLDataItem(string.Format("C{0}.Min", colID), ""));
								}
							}
							else
							{
								values.Add(new LLDataItem(string.Format("C{0}.Count", colID), ""));
								values.Add(new LLDataItem(string.Format("C{0}.Max", colID), ""));
								values.Add(new LLDataItem(string.Format("C{0}.Min", colID), ""));
							}
						}
						catch (Exception)
						{
							// Any exception while reading the array gives the column three empty
							// values instead of stopping the report.
							values.Add(new LLDataItem(string.Format("C{0}.Count", colID), ""));
							values.Add(new LLDataItem(string.Format("C{0}.Max", colID), ""));
							values.Add(new LLDataItem(string.Format("C{0}.Min", colID), ""));
						}
						break;
				}
				#endregion Calculated Fields
			}
			#endregion Columns

			#region Reductions
			// Each removal block reads four name sets: the first influent and effluent pair, A and
			// B, and the second pair, C and D.
			for (int redID = 1; redID <= 2; redID++)
			{
				facA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/FacNameInf1", redID));
				locA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/LocNameInf1", redID));
				parA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/ParNameInf1", redID));
				m_flp A = new m_flp(facA, locA, parA);
				facA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/FacNameEff1", redID));
				locA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/LocNameEff1", redID));
				parA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/ParNameEff1", redID));
				m_flp B = new m_flp(facA, locA, parA);
				facA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/FacNameInf2", redID));
				locA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/LocNameInf2", redID));
				parA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/ParNameInf2", redID));
				m_flp C = new m_flp(facA, locA, parA);
				facA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/FacNameEff2", redID));
				locA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/LocNameEff2", redID));
				parA = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/ParNameEff2", redID));
				m_flp D = new m_flp(facA, locA, parA);
				// Decimal1 and Decimal2 set the decimal places for the two percentages and fall
				// back to 0 when they cannot be parsed.
				int Decimal1;
				DecimalS = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/Decimal1", redID));
				if (!int.TryParse(DecimalS, out Decimal1))
				{
					Decimal1 = 0;
				}
				int Decimal2;
				DecimalS = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/R{0}/Decimal2", redID));
				if (!int.TryParse(DecimalS, out Decimal2))
				{
					Decimal2 = 0;
				}
				#region Calculated Fields
				// A percentage needs both its influent and its effluent name sets to be valid.
				// Otherwise R{n}.C1.Sample is empty.
				if (m_lp.IsValidLP(A.FacName, A.LocName, A.ParName) && m_lp.IsValidLP(B.FacName, B.LocName, B.ParName))
				{
					// The formula flag here is only "1" for a fecal parameter or "0", without the
					// 768 added in the column statistics.
					string fecalArg = "0";
					if (m_p.IsFecal(A.ParName)) fecalArg = "1";
					generalC = new m_ctx(A.FacName, A.LocName, A.ParName, month, method);
					m_td inf1 = m_fe.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", fecalArg), generalC, true, false);
					fecalArg = "0";
					if (m_p.IsFecal(B.ParName)) fecalArg = "1";
					generalC = new m_ctx(B.FacName, B.LocName, B.ParName, month, method);
					m_td eff1 = m_fe.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", fecalArg), generalC, true, false);
					if (inf1 != null && !inf1.IsBlank() && eff1 != null && !eff1.IsBlank())
					{
						// Percent removal is 100 times influent minus effluent, divided by
						// influent, using the two monthly averages. For example, an influent
						// average of 200 and an effluent average of 20 give 100 * 180 / 200 = 90.
						m_td value1 = new m_td(((100 * (inf1.Value - eff1.Value)) / inf1.Value));
						value1.DecimalPlaces = Decimal1;
						values.Add(new LLDataItem(string.Format("R{0}.C1.Sample", redID), value1.IsBlank() ? string.Empty : value1.ToString()));
					}
					else
					{
						// A blank or null average on either side gives an empty value rather than
						// a percentage.
						values.Add(new LLDataItem(string.Format("R{0}.C1.Sample", redID), ""));
					}
				}
				else
				{
					values.Add(new LLDataItem(string.Format("R{0}.C1.Sample", redID), ""));
				}
				// The second pair follows the same steps and publishes R{n}.C2.Sample with
				// Decimal2.
				if (m_lp.IsValidLP(C.FacName, C.LocName, C.ParName) && m_lp.IsValidLP(D.FacName, D.LocName, D.ParName))
				{
					string fecalArg = "0";
					if (m_p.IsFecal(C.ParName)) fecalArg = "1";
					generalC = new m_ctx(C.FacName, C.LocName, C.ParName, month, method);
					m_td inf2 = m_fe.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", fecalArg), generalC, true, false);
					fecalArg = "0";
					if (m_p.IsFecal(D.ParName)) fecalArg = "1";
					generalC = new m_ctx(D.FacName, D.LocName, D.ParName, month, method);
					m_td eff2 = m_fe.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", fecalArg), generalC, true, false);
					if (inf2 != null && !inf2.IsBlank() && eff2 != null && !eff2.IsBlank())
					{
						m_td value2 = new m_td(((100 * (inf2.Value - eff2.Value)) / inf2.Value));
						value2.DecimalPlaces = Decimal2;
						values.Add(new LLDataItem(string.Format("R{0}.C2.Sample", redID), value2.IsBlank() ? string.Empty : value2.ToString()));
					}
					else
					{
						values.Add(new LLDataItem(string.Format("R{0}.C2.Sample", redID), ""));
					}
				}
				else
				{
					values.Add(new LLDataItem(string.Format("R{0}.C2.Sample", redID), ""));
				}
				#endregion Calculated Fields
			}
			#endregion Reductions

			#region Flow
			// The FlowDesign text controls whether any flow value is calculated. When it is empty,
			// both flow variables are empty.
			string Value = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowDesign");

			if (!string.IsNullOrEmpty(Value))
			{
				facA = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowFacName");
				locA = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowLocName");
				parA = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowParName");
				DecimalS = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/FlowDecimal");
				if (!int.TryParse(DecimalS, out Decimal))
				{
					Decimal = 0;
				}
				#region Calculated Fields
				generalC = new m_ctx(facA, locA, parA, month, method);
				m_td tdR = m_td.Blank;
				if (m_lp.IsValidLP(facA, locA, parA))
				{
					// Flow.Sample is the monthly sum of the flow data, rounded to the FlowDecimal
					// places.
					tdR = m_fe.GetValue("m_sum(lp(~,~),0,0)", generalC, true, false);
					tdR.DecimalPlaces = Decimal;
				}
				values.Add(new LLDataItem("Flow.Sample", tdR.IsBlank() ? string.Empty : tdR.ToString()));

				tdR = m_td.Blank;
				if (m_lp.IsValidLP(facA, locA, parA))
				{
					// The FlowDesign text is inserted into the formula exactly as written. The
					// result is the monthly average divided by that design value, times 100. For
					// example, an average of 1.5 with a design of 2 gives 75.
					tdR = m_fe.GetValue(string.Format("mul(div(m_avg(lp(~,~),0,0,0,0),{0}),100)", Value), generalC, true, false);
					tdR.DecimalPlaces = 0;
				}
				// The percentage has zero decimal places and gets a trailing % sign, so 75 is
				// shown as "75%".
				values.Add(new LLDataItem("Flow.Percent", tdR.IsBlank() ? string.Empty : string.Format("{0}%", tdR.ToString())));
				#endregion Calculated Fields
			}
			else
			{
				values.Add(new LLDataItem("Flow.Sample", ""));
				values.Add(new LLDataItem("Flow.Percent", ""));
			}
			#endregion Flow


			return values;
		}

		///
		/// Creates and returns an LLDataItemCollection object that maps all fields to be passed into ListLabel
		///
		/// The report date
		/// The day of the month the following data is for (-1 or 0 = sums and averages)
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			// Builds one row of per-day fields, one C{n}.Daily value for each of the sixteen
			// columns. Position selects an empty summary row, a zero placeholder row, or a real
			// day of the month.
			LLDataItemCollection values = new LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Fields);

			// Position -1 produces a row where every column is an empty string.
			if (Position == -1)//summary
			{
				for (int colID = 1; colID <= 16; colID++)
				{
					#region Calculated Fields
					values.Add(new LLDataItem(string.Format("C{0}.Daily", colID), ""));
					#endregion Calculated Fields
				}
			}
			else if (Position == 0)
			{
				// Position 0 fills every column with "0" and does not read tda. DesignReport uses
				// this row as sample data.
				for (int colID = 1; colID <= 16; colID++)
				{
					#region Calculated Fields
					values.Add(new LLDataItem(string.Format("C{0}.Daily", colID), "0"));
					#endregion Calculated Fields
				}
			}
			else
			{
				// Any other Position is treated as a day number in the report month. A value past
				// the month's length makes the DateTime constructor throw.
				DateTime day = new DateTime(ReportDate.Year, ReportDate.Month, Position);
				for (int colID = 1; colID <= 16; colID++)
				{
					switch (colID)
					{
						case 2:
						case 4:
						case 6:
						case 8:
						case 10:
						case 12:
						case 14:
							#region Calculated Fields

							string facA = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", colID)).InnerText;
							string locA = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", colID)).InnerText;
							string parA = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", colID)).InnerText;

							// need to validate the FacLocPar before doing ANY calculations!
							if (m_lp.IsValidLP(facA, locA, parA))
							{
								int Decimal;
								string DecimalS = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", colID));
								if (!int.TryParse(DecimalS, out Decimal))
								{
									Decimal = 0;
								}
								m_td.GenericMethod method = m_h.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
								// The seven even columns run the same formula as GenerateData
								// again for this day instead of reading tda. The result is then
								// formatted with the column's decimal places.
								m_td res = m_fe.GetValue("if(or(and(equal(dow(),7),gt(dom(),3)),and(gt(dow(),3),equal(dom(),lom()))),d_avg(lp(~,~),sub(1,dow()),7),)", new m_ctx(facA, locA, parA, day, method), true, false);
								if (res != null)
								{
									res.DecimalPlaces = Decimal;
									values.Add(new LLDataItem(string.Format("C{0}.Daily", colID), res.IsBlank() ? string.Empty : res.ToString()));
								}
								else
								{
									values.Add(new LLDataItem(string.Format("C{0}.Daily", colID), string.Empty));
								}
							}
							else
							{
								values.Add(new LLDataItem(string.Format("C{0}.Daily", colID), string.Empty));
							}
							#endregion Calculated Fields
							break;
						default:
							#region Calculated Fields
							int Decimal1;
							string DecimalS1 = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", colID));
							if (!int.TryParse(DecimalS1, out Decimal1))
							{
								Decimal1 = 0;
							}

							// Picks the stored entry whose source date falls on this day. tda must
							// already hold this column's data from GenerateData, and a day with no
							// stored reading gives an empty field.
							m_td tdRes = tda[colID - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
							if (tdRes != null)
							{
								tdRes.DecimalPlaces = Decimal1;
								values.Add(new LLDataItem(string.Format("C{0}.Daily", colID), tdRes.IsBlank() ? string.Empty : tdRes.ToString()));
							}
							else
							{
								values.Add(new LLDataItem(string.Format("C{0}.Daily", colID), string.Empty));
							}
							#endregion Calculated Fields
							break;
					}
				}
			}
			return values;
		}
		///
		/// Converts the old RptSrcRecColl report source into the XmlDocument ReportSource
		///
		/// The parent facility name
		/// The original report source
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			// Copies settings from an older record collection into the current XML, one lookup
			// name at a time. Success is returned as true on every path.
			bool Success = true;

			// Each value is copied only when its XML node exists and the old collection contains
			// the matching name. Otherwise the node keeps its current text.
			XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (node != null)
			{
				XmlNode name = node.SelectSingleNode("LessThanType");
				if (name != null && OldReportSource.ContainsName("_LTType"))
				{
					name.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				name = node.SelectSingleNode("PageSizePercent");
				if (name != null && OldReportSource.ContainsName("tPercent"))
				{
					name.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				name = node.SelectSingleNode("PageXOffset");
				if (name != null && OldReportSource.ContainsName("tOffsetX"))
				{
					name.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				name = node.SelectSingleNode("PageYOffset");
				if (name != null && OldReportSource.ContainsName("tOffsetY"))
				{
					name.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}
			// In a document from GetNewReportSource, GeneralInformation holds only FacilityName,
			// PermitNumber, NumPage and NumPageOf. The other lookups in this block find no node
			// and copy nothing.
			node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (node != null)
			{
				XmlNode name = node.SelectSingleNode("FacilityName");
				if (name != null && OldReportSource.ContainsName("tFacility"))
				{
					name.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}
				name = node.SelectSingleNode("PermitNumber");
				if (name != null && OldReportSource.ContainsName("tPermitNum"))
				{
					name.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
				}
				name = node.SelectSingleNode("DesignFlow");
				if (name != null && OldReportSource.ContainsName("tDesignFlow"))
				{
					name.InnerText = OldReportSource.GetRecByName("tDesignFlow").Value;
				}
				name = node.SelectSingleNode("Phone");
				if (name != null && OldReportSource.ContainsName("tPhone"))
				{
					name.InnerText = OldReportSource.GetRecByName("tPhone").Value;
				}
				name = node.SelectSingleNode("Operator");
				if (name != null && OldReportSource.ContainsName("tOperator"))
				{
					name.InnerText = OldReportSource.GetRecByName("tOperator").Value;
				}
				name = node.SelectSingleNode("Class");
				if (name != null && OldReportSource.ContainsName("tClass"))
				{
					name.InnerText = OldReportSource.GetRecByName("tClass").Value;
				}
				name = node.SelectSingleNode("CertNumber");
				if (name != null && OldReportSource.ContainsName("tCertNum"))
				{
					name.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
				}
				name = node.SelectSingleNode("ExpireDate");
				if (name != null && OldReportSource.ContainsName("tExpDate"))
				{
					name.InnerText = OldReportSource.GetRecByName("tExpDate").Value;
				}
				name = node.SelectSingleNode("EMail");
				if (name != null && OldReportSource.ContainsName("tEMail"))
				{
					name.InnerText = OldReportSource.GetRecByName("tEMail").Value;
				}
				name = node.SelectSingleNode("NumPage");
				if (name != null && OldReportSource.ContainsName("tNumPage"))
				{
					name.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
				}
				name = node.SelectSingleNode("NumPageOf");
				if (name != null && OldReportSource.ContainsName("tNumPageOf"))
				{
					name.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
				}
			}
			// Converts columns C1 through C16 using the old _C{n}.Location and _C{n}.Parameter
			// records.
			for (int i = 1; i <= 16; i++)
			{
				node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", (object)i));
				if (node != null)
				{
					// Both names reset to empty for each column. A column without old records
					// therefore gets empty names rather than the values of the previous column.
					string tempLocation = "";
					string tempParameter = "";
					string strAlias = string.Format("_C{0}.Location", i);
					if (OldReportSource.ContainsName(strAlias))
					{
						tempLocation = OldReportSource.GetRecByName(strAlias).Value;
					}
					strAlias = string.Format("_C{0}.Parameter", i);
					if (OldReportSource.ContainsName(strAlias))
					{
						tempParameter = OldReportSource.GetRecByName(strAlias).Value;
					}
					m_flp fieldData1 = new m_flp();
					// The list type decides how many names are kept. Location keeps only the
					// facility, Parameter keeps the facility and location, and any other type
					// needs all three. If a required part is empty, the names stay as an empty
					// FLP.
					switch (ListType)
					{
						case ReportListType.Location:
							{
								if (!string.IsNullOrEmpty(FacName))
								{
									fieldData1 = new m_flp(FacName, "", "");
								}
								break;
							}

						case ReportListType.Parameter:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation))
								{
									fieldData1 = new m_flp(FacName, tempLocation, "");
								}
								break;
							}

						default:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation) && !string.IsNullOrEmpty(tempParameter))
								{
									fieldData1 = new m_flp(FacName, tempLocation, tempParameter);
								}
								break;
							}
					}
					XmlNode child = node.SelectSingleNode("FacName");
					if (child != null)
					{
						child.InnerText = fieldData1.FacName;
					}

					child = node.SelectSingleNode("LocName");
					if (child != null)
					{
						child.InnerText = fieldData1.LocName;
					}

					child = node.SelectSingleNode("ParName");
					if (child != null)
					{
						child.InnerText = fieldData1.ParName;
					}
					child = node.SelectSingleNode("Header");
					// The header comes from a tC{n}.Parameter record, with a t prefix, while the
					// names come from _C{n} records.
					strAlias = string.Format("tC{0}.Parameter", (object)i);
					if (child != null && OldReportSource.ContainsName(strAlias))
					{
						child.InnerText = OldReportSource.GetRecByName(strAlias).Value;
					}
					child = node.SelectSingleNode("Decimal");
					// An empty old format writes 0. Otherwise only the digit characters listed are
					// kept, and GetVariables later parses the result with int.TryParse.
					strAlias = string.Format("_C{0}.Format", (object)i);
					if (child != null && OldReportSource.ContainsName(strAlias))
					{
						string tempFormat = OldReportSource.GetRecByName(strAlias).Value;
						if (!string.IsNullOrEmpty(tempFormat))
						{
							child.InnerText = tempFormat.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
						{
							child.InnerText = "0";
						}
					}
				}
			}

			// Each removal block converts four name sets in order: influent 1, effluent 1,
			// influent 2 and effluent 2.
			for (int i1 = 1; i1 <= 2; i1++)
			{
				node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/R{0}", (object)i1));
				if (node != null)
				{
					// These two temporaries are reset only once per block. If a later alias is
					// missing, it keeps the location or parameter read for the set before it.
					string tempLocation = "";
					string tempParameter = "";
					string alias = string.Format("_R{0}.C1.Location1", i1);
					if (OldReportSource.ContainsName(alias))
					{
						tempLocation = OldReportSource.GetRecByName(alias).Value;
					}
					alias = string.Format("_R{0}.C1.Parameter1", i1);
					if (OldReportSource.ContainsName(alias))
					{
						tempParameter = OldReportSource.GetRecByName(alias).Value;
					}
					m_flp fieldData1 = new m_flp();
					switch (ListType)
					{
						case ReportListType.Location:
							{
								if (!string.IsNullOrEmpty(FacName))
								{
									fieldData1 = new m_flp(FacName, "", "");
								}
								break;
							}

						case ReportListType.Parameter:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation))
								{
									fieldData1 = new m_flp(FacName, tempLocation, "");
								}
								break;
							}

						default:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation) && !string.IsNullOrEmpty(tempParameter))
								{
									fieldData1 = new m_flp(FacName, tempLocation, tempParameter);
								}
								break;
							}
					}
					XmlNode child = node.SelectSingleNode("FacNameInf1");
					if (child != null)
					{
						child.InnerText = fieldData1.FacName;
					}

					child = node.SelectSingleNode("LocNameInf1");
					if (child != null)
					{
						child.InnerText = fieldData1.LocName;
					}

					child = node.SelectSingleNode("ParNameInf1");
					if (child != null)
					{
						child.InnerText = fieldData1.ParName;
					}
					// For example, if _R1.C1.Location2 is absent, the effluent 1 location stays
					// equal to the influent 1 location read above.
					alias = string.Format("_R{0}.C1.Location2", i1);
					if (OldReportSource.ContainsName(alias))
					{
						tempLocation = OldReportSource.GetRecByName(alias).Value;
					}
					alias = string.Format("_R{0}.C1.Parameter2", i1);
					if (OldReportSource.ContainsName(alias))
					{
						tempParameter = OldReportSource.GetRecByName(alias).Value;
					}
					// A new FLP is created before each set, so names from the previous set are not
					// reused when the list-type checks fail.
					fieldData1 = new m_flp();
					switch (ListType)
					{
						case ReportListType.Location:
							{
								if (!string.IsNullOrEmpty(FacName))
								{
									fieldData1 = new m_flp(FacName, "", "");
								}
								break;
							}

						case ReportListType.Parameter:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation))
								{
									fieldData1 = new m_flp(FacName, tempLocation, "");
								}
								break;
							}

						default:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation) && !string.IsNullOrEmpty(tempParameter))
								{
									fieldData1 = new m_flp(FacName, tempLocation, tempParameter);
								}
								break;
							}
					}
					child = node.SelectSingleNode("FacNameEff1");
					if (child != null)
					{
						child.InnerText = fieldData1.FacName;
					}

					child = node.SelectSingleNode("LocNameEff1");
					if (child != null)
					{
						child.InnerText = fieldData1.LocName;
					}

					child = node.SelectSingleNode("ParNameEff1");
					if (child != null)
					{
						child.InnerText = fieldData1.ParName;
					}
					// The C1 format fills Decimal1. It follows the same rule as the column
					// decimals: empty becomes 0, otherwise only the listed digits are kept.
					child = node.SelectSingleNode("Decimal1");
					alias = string.Format("_R{0}.C1.Format", i1);
					if (child != null && OldReportSource.ContainsName(alias))
					{
						string tempFormat = OldReportSource.GetRecByName(alias).Value;
						if (!string.IsNullOrEmpty(tempFormat))
						{
							child.InnerText = tempFormat.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
						{
							child.InnerText = "0";
						}
					}
					alias = string.Format("_R{0}.C2.Location1", i1);
					if (OldReportSource.ContainsName(alias))
					{
						tempLocation = OldReportSource.GetRecByName(alias).Value;
					}
					alias = string.Format("_R{0}.C2.Parameter1", i1);
					if (OldReportSource.ContainsName(alias))
					{
						tempParameter = OldReportSource.GetRecByName(alias).Value;
					}
					fieldData1 = new m_flp();
					switch (ListType)
					{
						case ReportListType.Location:
							{
								if (!string.IsNullOrEmpty(FacName))
								{
									fieldData1 = new m_flp(FacName, "", "");
								}
								break;
							}

						case ReportListType.Parameter:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation))
								{
									fieldData1 = new m_flp(FacName, tempLocation, "");
								}
								break;
							}

						default:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation) && !string.IsNullOrEmpty(tempParameter))
								{
									fieldData1 = new m_flp(FacName, tempLocation, tempParameter);
								}
								break;
							}
					}
					child = node.SelectSingleNode("FacNameInf2");
					if (child != null)
					{
						child.InnerText = fieldData1.FacName;
					}

					child = node.SelectSingleNode("LocNameInf2");
					if (child != null)
					{
						child.InnerText = fieldData1.LocName;
					}

					child = node.SelectSingleNode("ParNameInf2");
					if (child != null)
					{
						child.InnerText = fieldData1.ParName;
					}
					alias = string.Format("_R{0}.C2.Location2", i1);
					if (OldReportSource.ContainsName(alias))
					{
						tempLocation = OldReportSource.GetRecByName(alias).Value;
					}
					alias = string.Format("_R{0}.C2.Parameter2", i1);
					if (OldReportSource.ContainsName(alias))
					{
						tempParameter = OldReportSource.GetRecByName(alias).Value;
					}
					fieldData1 = new m_flp();
					switch (ListType)
					{
						case ReportListType.Location:
							{
								if (!string.IsNullOrEmpty(FacName))
								{
									fieldData1 = new m_flp(FacName, "", "");
								}
								break;
							}

						case ReportListType.Parameter:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation))
								{
									fieldData1 = new m_flp(FacName, tempLocation, "");
								}
								break;
							}

						default:
							{
								if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(tempLocation) && !string.IsNullOrEmpty(tempParameter))
								{
									fieldData1 = new m_flp(FacName, tempLocation, tempParameter);
								}
								break;
							}
					}
					child = node.SelectSingleNode("FacNameEff2");
					if (child != null)
					{
						child.InnerText = fieldData1.FacName;
					}

					child = node.SelectSingleNode("LocNameEff2");
					if (child != null)
					{
						child.InnerText = fieldData1.LocName;
					}

					child = node.SelectSingleNode("ParNameEff2");
					if (child != null)
					{
						child.InnerText = fieldData1.ParName;
					}
					// The C2 format fills Decimal2 for the second percentage.
					child = node.SelectSingleNode("Decimal2");
					alias = string.Format("_R{0}.C2.Format", i1);
					if (child != null && OldReportSource.ContainsName(alias))
					{
						string tempFormat = OldReportSource.GetRecByName(alias).Value;
						if (!string.IsNullOrEmpty(tempFormat))
						{
							child.InnerText = tempFormat.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
						{
							child.InnerText = "0";
						}
					}
				}
			}

			// The flow names follow the same list-type rules as the columns and removal blocks.
			string location = "";
			string parameter = "";

			string flowAlias = "_Flow.Location";
			if (OldReportSource.ContainsName(flowAlias))
			{
				location = OldReportSource.GetRecByName(flowAlias).Value;
			}

			flowAlias = "_Flow.Parameter";
			if (OldReportSource.ContainsName(flowAlias))
			{
				parameter = OldReportSource.GetRecByName(flowAlias).Value;
			}
			m_flp FlowData = new m_flp();
			switch (ListType)
			{
				case ReportListType.Location:
					{
						if (!string.IsNullOrEmpty(FacName))
						{
							FlowData = new m_flp(FacName, "", "");
						}
						break;
					}

				case ReportListType.Parameter:
					{
						if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(location))
						{
							FlowData = new m_flp(FacName, location, "");
						}
						break;
					}

				default:
					{
						if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(location) && !string.IsNullOrEmpty(parameter))
						{
							FlowData = new m_flp(FacName, location, parameter);
						}
						break;
					}
			}
			// The flow nodes are looked up directly under CyvaRix/Data, which is where
			// GetNewReportSource puts them.
			node = ReportSource.SelectSingleNode("CyvaRix/Data");
			XmlNode node1 = node.SelectSingleNode("FlowFacName");
			if (node1 != null)
			{
				node1.InnerText = FlowData.FacName;
			}
			node1 = node.SelectSingleNode("FlowLocName");
			if (node1 != null)
			{
				node1.InnerText = FlowData.LocName;
			}
			node1 = node.SelectSingleNode("FlowParName");
			if (node1 != null)
			{
				node1.InnerText = FlowData.ParName;
			}
			// FlowDesign is copied without any change. GetVariables inserts this text into the
			// flow percentage formula.
			node1 = node.SelectSingleNode("FlowDesign");
			flowAlias = "_Flow.Design";
			if (node1 != null && OldReportSource.ContainsName(flowAlias))
			{
				node1.InnerText = OldReportSource.GetRecByName(flowAlias).Value;
			}
			node1 = node.SelectSingleNode("FlowDecimal");
			flowAlias = "_Flow.Format";
			if (node1 != null && OldReportSource.ContainsName(flowAlias))
			{
				// FlowDecimal is converted the same way as the column and removal decimal
				// settings.
				string tempFormat = OldReportSource.GetRecByName(flowAlias).Value;
				if (!string.IsNullOrEmpty(tempFormat))
				{
					node1.InnerText = tempFormat.RemoveAllExcept("0123456789".ToCharArray());
				}
				else
				{
					node1.InnerText = "0";
				}
			}

			return Success;
		}
	}
}
