/*
 * Builds the Florida DMR Part A wastewater report on top of baseReport and the List & Label print
 * engine. All of its settings live in the XML document held in base.ReportSource.
 * GetNewReportSource creates that document's skeleton, the setup dialogs fill it, and
 * CreateNewFLPNode makes one Section element for each facility, location and parameter row. At
 * print time GetReportMap calls GetVariables once for page-level values and GetFields once per
 * Section. GetFields turns each column's formula name into formula text through GetFormula,
 * evaluates it with dataFormula and counts permit exceedances. ConvertReport copies settings from
 * an older flat record collection into the same XML layout.
 */
using ZendeLia;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Instances keep their report state only in base.ReportSource. Every method that reads it
	/// assumes the element paths created by GetNewReportSource and CreateNewFLPNode, so renaming an
	/// element in one place means renaming it in all the readers too.
	/// </summary>
	public class rptFloridaDMRA : baseReport
	{
		/// <summary>
		/// A public choice list. Nothing in this class checks stored ReportFrequency text against
		/// it, and ConvertReport copies the old tReport value as it is, so text outside this list
		/// can still end up in a report source and be printed.
		/// </summary>
		public static readonly string[] ReportFrequencies = new string[3]
		{
			"Monthly",
			"Quarterly",
			"Annually"
		};

		/// <summary>
		/// Index 0 is the empty entry that ConvertReport writes when the old template name matches
		/// none of the known names. ConvertReport picks indexes 1 through 6 by template name, so
		/// inserting or reordering entries changes which office a converted report receives.
		/// </summary>
		public static readonly string[] Offices = new string[7]
		{
			"",
			"Central",
			"Northeast",
			"Northwest",
			"South",
			"Southeast",
			"Southwest"
		};

		/// <summary>
		/// A public list of sampling frequency texts, beginning with an empty entry. GetFields
		/// prints FreqSample and FreqPermit as stored, without checking them against this list. In
		/// FreqSample any "~" is replaced by the data count at print time, so a stored value can
		/// differ from every entry here.
		/// </summary>
		public static readonly string[] Frequencies = new string[97]
		{
			"",
			"Not Applicable",
			"1/10 DAYS",
			"1/11 DAYS",
			"1/12 DAYS",
			"1/13 DAYS",
			"1/14 DAYS",
			"1/2 DAYS",
			"1/2 YEARS",
			"1/3 DAYS",
			"1/4 DAYS",
			"1/5 DAYS",
			"1/5 YEARS",
			"1/6 DAYS",
			"1/6 MONTHS",
			"1/60 DAYS",
			"1/8 DAYS",
			"1/9 DAYS",
			"1/BATCH",
			"1/BEFORE DIS",
			"1/CHL OCCUSS",
			"1/CONTINUOUS",
			"1/DA WHDSCH",
			"1/DAY",
			"1/DSCH",
			"1/DSCHMTH",
			"1/DSCHQTR",
			"1/DSCHWK",
			"1/END PERMIT",
			"1/HOUR",
			"1/INSTANT",
			"1/MONTH",
			"1/NOT APPLI",
			"1/NOT REPTED",
			"1/OCCUR",
			"1/QUARTER",
			"1/RAIN EV",
			"1/SEE PERMIT",
			"1/SHIFT",
			"1/WEEK",
			"1/WEEK DAYS",
			"1/WH DISCHAR",
			"1/WH MONITOR",
			"1/YEAR",
			"10/MONTH",
			"11/MONTH",
			"12/DAY",
			"12/MONTH",
			"13/MONTH",
			"14/MONTH",
			"15/MONTH",
			"16/DAY",
			"16/MONTH",
			"17/MONTH",
			"18/DAY",
			"18/MONTH",
			"19/MONTH",
			"2/DAY",
			"2/HOUR",
			"2/MONTH",
			"2/QUARTER",
			"2/WEEK",
			"2/YEAR",
			"20/MONTH",
			"21/MONTH",
			"22/MONTH",
			"23/MONTH",
			"24/HOUR",
			"24/MONTH",
			"25/MONTH",
			"26/MONTH",
			"27/MONTH",
			"28/MONTH",
			"29/MONTH",
			"3/DAY",
			"3/MONTH",
			"3/QUARTER",
			"3/WEEK",
			"4/DAY",
			"4/HOUR",
			"4/MONTH",
			"4/QUARTER",
			"4/WEEK",
			"5/DAY",
			"5/MONTH",
			"5/QUARTER",
			"5/WEEK",
			"6/DAY",
			"6/MONTH",
			"6/QUARTER",
			"6/WEEK",
			"60/HOUR",
			"7/MONTH",
			"8/DAY",
			"8/MONTH",
			"9/DAY",
			"9/MONTH"
		};

		/// <summary>
		/// A public list of sample type codes, beginning with an empty entry. As with Frequencies,
		/// stored values are not checked against it, and a "~" in TypeSample is replaced by the
		/// data count when GetFields builds the Type field.
		/// </summary>
		public static readonly string[] SampleTypes = new string[36]
		{
			"",
			"*****",
			"ASBSTR",
			"CALCUL",
			"COMP-8",
			"COMP12",
			"COMP16",
			"COMP24",
			"COMP72",
			"COMPDC",
			"COMPFP",
			"COMPSC",
			"COMPTP",
			"CONTIN",
			"CORSAM",
			"DOCUM",
			"ESTIMA",
			"GRAB",
			"GRAB-4",
			"INSITU",
			"INSTAN",
			"MATHCL",
			"MEASRD",
			"METER",
			"NOT AP",
			"PMPCRV",
			"PMPLOG",
			"PRACKS",
			"RCORDR",
			"SGAUGE",
			"SWNET",
			"T24",
			"THERMR",
			"TOTALZ",
			"UNKNOW",
			"VISUAL"
		};

		/// <summary>
		/// Display names of the built-in formulas. This array, ReportFormulas and ReportViolations
		/// are parallel: the entries at index n in all three belong together. GetFormula finds n by
		/// an exact, case-sensitive string match on the name. ConvertReport stores
		/// ReportFormulaNames[index - 1] for old one-based sample indexes, so the order of this
		/// array is part of the stored data format and must not change.
		/// </summary>
		public static string[] ReportFormulaNames = new string[28]
		{
			"Minimum",
			"Min Weekly Avg (Continuous)",
			"Min Weekly Avg (Sat Rule)",
			"Min Weekly Avg (Wed Rule)",
			"Min Weekly Avg (1st of Month)",
			"Min Weekly Avg (Full Weeks)",
			"Minimum (Hourly Values)",
			"Average",
			"Avg Weekly Avg (Continuous)",
			"Avg Weekly Avg (Sat Rule)",
			"Avg Weekly Avg (Wed Rule)",
			"Avg Weekly Avg (1st of Month)",
			"Avg Weekly Avg (Full Weeks)",
			"Average (Hourly Values)",
			"Maximum",
			"Max Weekly Avg (Continuous)",
			"Max Weekly Avg (Sat Rule)",
			"Max Weekly Avg (Wed Rule)",
			"Max Weekly Avg (1st of Month)",
			"Max Weekly Avg (Full Weeks)",
			"Maximum (Hourly Values)",
			"Sum",
			"Average (Lower Limit)",
			"Average (Hourly Lower Limit)",
			"Avg % Removal (Lower Limit)",
			"Three Mo Avg Dly Flow (TMADF)",
			"TMADF Percent of Capacity",
			"Percent Less Than Detection"
		};

		/// <summary>
		/// Formula templates evaluated to get the printed value of a column. Each contains %%name%%
		/// placeholders from ReportReplacableItems, which GetFormula fills in. For example, the
		/// Average entry at index 7, with loading marker "##", months offset 768 and fecal flag
		/// 1025, becomes "m_avg(lp(~,##~),768,0,0,1025)". The literal numeric arguments between the
		/// placeholders are passed through unchanged.
		/// </summary>
		public static string[] ReportFormulas = new string[28]
		{
			"m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%)",
			"m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%)",
			"m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%)",
			"m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%)",
			"m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,5,%%FecalFlag%%)",
			"m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%)",
			"m_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,5,%%FecalFlag%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%)",
			"m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%)",
			"m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%)",
			"m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%)",
			"m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%)",
			"m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,5,%%FecalFlag%%)",
			"m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%)",
			"m_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%)",
			"m_sum(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%)",
			"m_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%)",
			"m_rem(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1)",
			"y_avgm(lp(~,%%LoadingFlag%%~),-2,3,%%FecalFlag%%)",
			"mul(div(y_avgm(lp(~,%%LoadingFlag%%~),-2,3,%%FecalFlag%%),nonzero(%%MaxFlow%%)),100)",
			"mul(option(snc_mind(lp(~,%%LoadingFlag%%~),0,0,0,%%FecalFlag%%,.00000000000001,%%MonthsOffset%%),1,BLANK,1),100)"
		};

		/// <summary>
		/// Exceedance templates, one for each formula name at the same index. Most repeat the
		/// matching value formula with %%PermitLimit%% added as a last argument. The rest compare
		/// %%SampleValue%%, the already formatted printed value, against the limit. GetFields adds
		/// any non-blank result of the evaluated text to the row's exceedance total.
		/// </summary>
		public static string[] ReportViolations = new string[28]
		{
			"v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%PermitLimit%%)",
			"v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%PermitLimit%%)",
			"v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,5,%%FecalFlag%%,%%PermitLimit%%)",
			"v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%PermitLimit%%)",
			"v_min(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%PermitLimit%%)",
			"v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%PermitLimit%%)",
			"v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,5,%%FecalFlag%%,%%PermitLimit%%)",
			"v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%PermitLimit%%)",
			"v_avg(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,1,%%FecalFlag%%,%%PermitLimit%%)",
			"v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,2,%%FecalFlag%%,%%PermitLimit%%)",
			"v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,5,%%FecalFlag%%,%%PermitLimit%%)",
			"v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,1,6,%%FecalFlag%%,%%PermitLimit%%)",
			"v_max(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%PermitLimit%%)",
			"gt(val(%%SampleValue%%),%%PermitLimit%%)",
			"v_mav(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,0,0,%%FecalFlag%%,%%PermitLimit%%)",
			"v_mav(lp(~,%%LoadingFlag%%~),%%MonthsOffset%%,2,0,%%FecalFlag%%,%%PermitLimit%%)",
			"lt(val(%%SampleValue%%),%%PermitLimit%%)",
			"gt(val(%%SampleValue%%),%%PermitLimit%%)",
			"gt(val(%%SampleValue%%),%%PermitLimit%%)",
			"lt(val(%%SampleValue%%),%%PermitLimit%%)"
		};

		/// <summary>
		/// Placeholder tokens in a fixed order. GetFormula pairs them by position with the
		/// replacement values it builds, so the order must stay: loading marker, months offset,
		/// fecal flag, calc type, permit limit, sample value, max flow. Moving a token here without
		/// moving its value there would fill the wrong data into every formula.
		/// </summary>
		public static string[] ReportReplacableItems = new string[7]
		{
			"%%LoadingFlag%%",
			"%%MonthsOffset%%",
			"%%FecalFlag%%",
			"%%CalcType%%",
			"%%PermitLimit%%",
			"%%SampleValue%%",
			"%%MaxFlow%%"
		};

		/// <summary>
		/// The state code and the values below identify this report to the shared report framework.
		/// They are fixed per class and do not depend on the report source.
		/// </summary>
		public override string ReportState
		{
			get
			{
				return "FL";
			}
		}

		/// <summary>
		/// GetNewReportSource writes this into Properties/ReportType. DesignReport also uses it in
		/// the designer window title.
		/// </summary>
		public override string ReportDesc
		{
			get
			{
				return "Florida DMR Part A";
			}
		}

		public override string ReportGroup
		{
			get
			{
				return "FL DMR";
			}
		}

		/// <summary>
		/// Copied into Properties/Editor when GetNewReportSource builds a new report source.
		/// </summary>
		public override string ReportEditor
		{
			get
			{
				return "rptFloridaDMRA.dll";
			}
		}

		public override object ReportType
		{
			get
			{
				return ReportTypeWastewater.Florida_DMR_PartA;
			}
		}

		/// <summary>
		/// Written as text into Properties/ReleaseNumber of each new report source, so documents
		/// created by this class carry this number.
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
				return true;
			}
		}

		/// <summary>
		/// The coordinates in GetNavigationRegions are given on an image of this size, plus a fixed
		/// vertical shift of 50 pixels.
		/// </summary>
		public override Size NavImageSize
		{
			get
			{
				return new Size(400, 300);
			}
		}

		public override byte[] GuidanceResource
		{
			get
			{
				return global::CyvaRix.Properties.Resources.Guidance;
			}
		}

		public override global::System.Drawing.Image NavImageResource
		{
			get
			{
				return global::CyvaRix.Properties.Resources.NavImage;
			}
		}

		/// <summary>
		/// Must agree with the two forms that GetVerifyForms returns.
		/// </summary>
		public override int VerifyFormsCount
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// Turns a formula name, or raw formula text, into formula text that can be evaluated. It
		/// looks up built-in names first; for those, formulaType selects the value template or the
		/// violation template and the placeholders are filled. If that gives no text and a facility
		/// is given, it queries the facility's own formula table by name. If the text is still
		/// empty, it returns the input unchanged, so formula text typed by the user passes straight
		/// through. An empty FacilityNameOrDir skips the database step.
		/// </summary>
		public static string GetFormula(ReportingFormula.FormulaType formulaType, string FormulaNameOrText, string FacilityNameOrDir, string Loading, string Months, string IsFecal, string CalcType, string PermitLimit, string SampleValue, string MaxFlow)
		{
			string text = "";
			// The Contains check skips the loop for custom names. The loop then recovers the
			// position, because only the index links the three parallel arrays.
			if (StringArrayEx.Contains(ReportFormulaNames, FormulaNameOrText))
			{
				int formulaIndex = 0;
				string[] reportFormulaNames = ReportFormulaNames;
				// formulaIndex counts the entries passed so far. If two entries had the same name,
				// the first one would win.
				foreach (string formulaName in reportFormulaNames)
				{
					if (formulaName.Equals(FormulaNameOrText))
					{
						// A Months value that does not parse leaves monthsOffset at 0. The formula then
						// gets "0" as its months offset rather than the raw text.
						int.TryParse(Months, out var monthsOffset);
						// A formulaType other than Formula or Violation leaves text empty. The
						// call then falls through to the database lookup and, failing that,
						// returns the name itself.
						switch (formulaType)
						{
						case ReportingFormula.FormulaType.Formula:
							// Seven values, in the same order as ReportReplacableItems, so the Nth
							// token is replaced by the Nth value.
							text = StringEx.Replace(ReportFormulas[formulaIndex], ReportReplacableItems, new string[7]
							{
								Loading,
								monthsOffset.ToString(),
								IsFecal,
								CalcType,
								PermitLimit,
								SampleValue,
								MaxFlow
							});
							break;
						case ReportingFormula.FormulaType.Violation:
							// No violation template contains %%MaxFlow%%. The values here end with
							// SampleValue, which the comparison-style templates use as the
							// formatted printed number.
							text = StringEx.Replace(ReportViolations[formulaIndex], ReportReplacableItems, new string[6]
							{
								Loading,
								monthsOffset.ToString(),
								IsFecal,
								CalcType,
								PermitLimit,
								SampleValue
							});
							break;
						}
						// Leaves the foreach right after the first match, so the index is never
						// advanced past the matched entry.
						break;
					}
					formulaIndex++;
				}
			}
			// Custom formulas are stored per facility. The table name is the facility directory
			// followed by "_Formula", quoted as an identifier with any embedded double quote
			// doubled. The formula name itself goes in as a bound parameter.
			if (string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(FacilityNameOrDir))
			{
				using Sql sql = new Sql();
				// If the connection does not open, text stays empty and the method returns the
				// original name.
				if (sql.ConnectionOpen)
				{
					string cmd = $"SELECT Parsed FROM \"{dataFacility.FacilityDir(FacilityNameOrDir, sql)?.Replace("\"", "\"\"")}_Formula\" WHERE FormulaName = @formulaText";
					text = sql.ReadString(cmd, new SqlParams("@formulaText", FormulaNameOrText));
				}
			}
			// If neither lookup produced text, the caller gets FormulaNameOrText back, and
			// GetFields then evaluates that string directly as a formula.
			return !string.IsNullOrEmpty(text) ? text : FormulaNameOrText;
		}

		public rptFloridaDMRA()
		{
		}

		public rptFloridaDMRA(bool InitListLabel)
			: base(InitListLabel)
		{
		}

		/// <summary>
		/// Returns new dialog instances on every call, in this order. Each dialog name matches a
		/// key in GetNavigationRegions and a case in GetToolTip, so the three lists stay in step; a
		/// dialog added in one place needs matching entries in the other two.
		/// </summary>
		public override List<object> GetSetupDialogs()
		{
			return new List<object>
			{
				new frmGeneralProperties(),
				new frmGeneralInformation(),
				new frmReporting(),
				new frmRowSetup(),
				new frmLoading1(),
				new frmLoading2(),
				new frmUnits1(),
				new frmConcentration1(),
				new frmConcentration2(),
				new frmConcentration3(),
				new frmUnits2(),
				new frmFreqType(),
				new frmComments()
			};
		}

		/// <summary>
		/// Maps each dialog name to clickable areas on the navigation image. Each area is given by
		/// two corner points that RectangleFromPoints turns into a rectangle, and yOffset adds 50
		/// to every y value. For example, frmLoading1 spans x 110 to 141 and y 132 to 267.
		/// Neighbouring value columns share their edge x values, such as 141 between frmLoading1
		/// and frmLoading2. frmGeneralInformation and frmReporting each have two areas.
		/// </summary>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			int yOffset = 50;
			Dictionary<string, Rectangle[]> dictionary = new Dictionary<string, Rectangle[]>();
			dictionary.Add("frmGeneralInformation", new Rectangle[2]
			{
				RectangleFromPoints(new Point(26, 30 + yOffset), new Point(163, 78 + yOffset)),
				RectangleFromPoints(new Point(284, 30 + yOffset), new Point(369, 70 + yOffset))
			});
			dictionary.Add("frmReporting", new Rectangle[2]
			{
				RectangleFromPoints(new Point(163, 30 + yOffset), new Point(284, 78 + yOffset)),
				RectangleFromPoints(new Point(26, 235 + yOffset), new Point(327, 252 + yOffset))
			});
			dictionary.Add("frmRowSetup", new Rectangle[1]
			{
				RectangleFromPoints(new Point(26, 82 + yOffset), new Point(87, 217 + yOffset))
			});
			dictionary.Add("frmLoading1", new Rectangle[1]
			{
				RectangleFromPoints(new Point(110, 82 + yOffset), new Point(141, 217 + yOffset))
			});
			dictionary.Add("frmLoading2", new Rectangle[1]
			{
				RectangleFromPoints(new Point(141, 82 + yOffset), new Point(172, 217 + yOffset))
			});
			dictionary.Add("frmUnits1", new Rectangle[1]
			{
				RectangleFromPoints(new Point(172, 82 + yOffset), new Point(191, 217 + yOffset))
			});
			dictionary.Add("frmConcentration1", new Rectangle[1]
			{
				RectangleFromPoints(new Point(191, 82 + yOffset), new Point(222, 217 + yOffset))
			});
			dictionary.Add("frmConcentration2", new Rectangle[1]
			{
				RectangleFromPoints(new Point(222, 82 + yOffset), new Point(253, 217 + yOffset))
			});
			dictionary.Add("frmConcentration3", new Rectangle[1]
			{
				RectangleFromPoints(new Point(253, 82 + yOffset), new Point(284, 217 + yOffset))
			});
			dictionary.Add("frmUnits2", new Rectangle[1]
			{
				RectangleFromPoints(new Point(284, 82 + yOffset), new Point(303, 217 + yOffset))
			});
			dictionary.Add("frmFreqType", new Rectangle[1]
			{
				RectangleFromPoints(new Point(312, 82 + yOffset), new Point(370, 217 + yOffset))
			});
			dictionary.Add("frmComments", new Rectangle[1]
			{
				RectangleFromPoints(new Point(25, 254 + yOffset), new Point(370, 279 + yOffset))
			});
			// Added last, with a rectangle that overlaps every other area on the image.
			dictionary.Add("frmGeneralProperties", new Rectangle[1]
			{
				RectangleFromPoints(new Point(1, 1 + yOffset), new Point(399, 299 + yOffset))
			});
			return dictionary;
		}

		/// <summary>
		/// Gives a readable title for each dialog name. A page name that matches no case is
		/// returned unchanged.
		/// </summary>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			string text = PageName;
			switch (PageName)
			{
			case "frmGeneralProperties":
				text = "General Properties";
				break;
			case "frmGeneralInformation":
				text = "General Information";
				break;
			case "frmReporting":
				text = "Reporting";
				break;
			case "frmRowSetup":
				text = "F:L:P Definition";
				break;
			case "frmLoading1":
				text = "Value Column 1";
				break;
			case "frmLoading2":
				text = "Value Column 2";
				break;
			case "frmUnits1":
				text = "Units Column 1";
				break;
			case "frmConcentration1":
				text = "Value Column 3";
				break;
			case "frmConcentration2":
				text = "Value Column 4";
				break;
			case "frmConcentration3":
				text = "Value Column 5";
				break;
			case "frmUnits2":
				text = "Units Column 2";
				break;
			case "frmFreqType":
				text = "Reporting Frequency and Type";
				break;
			case "frmComments":
				text = "Comments";
				break;
			}
			return text;
		}

		/// <summary>
		/// Builds the empty settings document for a new report. GetVariables, GetFields,
		/// CreateNewFLPNode and ConvertReport select exactly these element names and paths.
		/// GetVariables reads the InnerText of each one without a null check, so removing or
		/// renaming an element here makes printing throw. Flag elements start as the text "0" or
		/// "1", because GetVariables treats only the exact text "1" as true.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlNode newChild = xmlDocument.CreateElement("CyvaRix");
			XmlNode xmlNode = xmlDocument.CreateElement("Properties");
			XmlNode xmlNode2 = xmlDocument.CreateElement("ReportType");
			xmlNode2.InnerText = ReportDesc;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement("ReleaseNumber");
			xmlNode2.InnerText = ReleaseNum.ToString();
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement("Editor");
			xmlNode2.InnerText = ReportEditor;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement("Template");
			xmlNode2.InnerText = "rptFloridaDMRA.lst";
			xmlNode.AppendChild(xmlNode2);
			newChild.AppendChild(xmlNode);
			xmlNode = xmlDocument.CreateElement("Data");
			xmlNode2 = xmlDocument.CreateElement("GeneralProperties");
			// GetFields passes this setting to ReportHelpers.GetGenericMethod, which chooses the
			// evaluation method for value formulas and reports whether less-than results come back
			// as text notes. ConvertReport overwrites it from the old _LTType record.
			XmlNode xmlNode3 = xmlDocument.CreateElement("LessThanType");
			xmlNode3.InnerText = "0x0FFF0F3F";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("PageSizePercent");
			xmlNode3.InnerText = "100";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("PageXOffset");
			xmlNode3.InnerText = "0";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("PageYOffset");
			xmlNode3.InnerText = "0";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("DefaultTextSample");
			// CreateNewFLPNode copies the three default texts into each Section it builds: the
			// sample default into each NoDataText, the permit default into each Permit, and the
			// units default into UnitsSample and UnitsPermit. Changing them later does not rewrite
			// sections that already exist.
			xmlNode3.InnerText = "****";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("DefaultTextPermit");
			xmlNode3.InnerText = "****";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("DefaultTextUnits");
			xmlNode3.InnerText = "****";
			xmlNode2.AppendChild(xmlNode3);
			// MaxFlow starts empty. GetFields then substitutes "0" for the %%MaxFlow%%
			// placeholder.
			xmlNode3 = xmlDocument.CreateElement("MaxFlow");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("MailTo");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement("GeneralInformation");
			xmlNode3 = xmlDocument.CreateElement("Name");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Address");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Facility");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Location");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("County");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Office");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("ReportFrequency");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Program");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement("Reporting");
			xmlNode3 = xmlDocument.CreateElement("NoDischarge");
			xmlNode3.InnerText = "0";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Resubmit");
			xmlNode3.InnerText = "0";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("PermitNumber");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("ShowLimit");
			xmlNode3.InnerText = "1";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Limit");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("ShowClassSize");
			xmlNode3.InnerText = "1";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("ClassSize");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("ShowMonGroup");
			xmlNode3.InnerText = "1";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("MonGroup");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("ShowMonGroupDesc");
			xmlNode3.InnerText = "1";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("MonGroupDesc");
			xmlNode2.AppendChild(xmlNode3);
			// Months starts at "1", which GetFields turns into a months offset of 0. Only values
			// above 1 produce a nonzero offset.
			xmlNode3 = xmlDocument.CreateElement("Months");
			xmlNode3.InnerText = "1";
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("NameTitleOfficer");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Signature");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("AreaCode");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode3 = xmlDocument.CreateElement("Telephone");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode.AppendChild(xmlNode2);
			// Sections starts with no children; CreateNewFLPNode and ConvertReport supply Section
			// elements. GetReportMap and GetVariables still count one section when it is empty.
			xmlNode3 = xmlDocument.CreateElement("Sections");
			xmlNode.AppendChild(xmlNode3);
			xmlNode2 = xmlDocument.CreateElement("Comments");
			xmlNode3 = xmlDocument.CreateElement("Comment");
			xmlNode2.AppendChild(xmlNode3);
			xmlNode.AppendChild(xmlNode2);
			newChild.AppendChild(xmlNode);
			xmlDocument.AppendChild(newChild);
			return xmlDocument;
		}

		/// <summary>
		/// Builds a Section element for one facility, location and parameter, but does not attach
		/// it. It returns null when there is no report source or no FLP, and also when any step
		/// throws, for example when GeneralProperties is absent. Callers append the result to
		/// CyvaRix/Data/Sections themselves, as ConvertReport does. The child element names must
		/// match the paths GetFields selects.
		/// </summary>
		public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
		{
			XmlNode sectionNode = null;
			if (base.ReportSource != null && FLPToCreate != null)
			{
				try
				{
					XmlNode generalProperties = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
					string defaultPermitText = generalProperties.SelectNodeTextOrReportError("DefaultTextPermit");
					string defaultSampleText = generalProperties.SelectNodeTextOrReportError("DefaultTextSample");
					string defaultUnitsText = generalProperties.SelectNodeTextOrReportError("DefaultTextUnits");
					string facName = FLPToCreate.FacName;
					string locName = FLPToCreate.LocName;
					string parName = FLPToCreate.ParName;
					// The FLP's decimal count seeds both Units1/Decimal and Units2/Decimal.
					// GetFields formats both loading columns with Units1 and the three
					// concentration columns with Units2.
					int decimalPlaces = FLPToCreate.Decimal;
					sectionNode = base.ReportSource.CreateElement("Section");
					XmlNode newChild = null;
					XmlNode newChild2 = null;
					newChild = base.ReportSource.CreateElement("FacName");
					newChild.InnerText = facName;
					sectionNode.AppendChild(newChild);
					newChild = base.ReportSource.CreateElement("LocName");
					newChild.InnerText = locName;
					sectionNode.AppendChild(newChild);
					newChild = base.ReportSource.CreateElement("ParName");
					newChild.InnerText = parName;
					sectionNode.AppendChild(newChild);
					sectionNode.AppendChild(base.ReportSource.CreateElement("Header"));
					sectionNode.AppendChild(base.ReportSource.CreateElement("ParameterCode"));
					sectionNode.AppendChild(base.ReportSource.CreateElement("MonitoringSite"));
					// Loading1 and Loading2 get a CalcType element that the concentration columns
					// lack. GetFields maps CalcType "1", "2" and "3" to a loading marker for the
					// formula.
					for (int i = 1; i <= 2; i++)
					{
						newChild = base.ReportSource.CreateElement($"Loading{i}");
						newChild.AppendChild(base.ReportSource.CreateElement("Formula"));
						newChild.AppendChild(base.ReportSource.CreateElement("CalcType"));
						newChild2 = base.ReportSource.CreateElement("Permit");
						newChild2.InnerText = defaultPermitText;
						newChild.AppendChild(newChild2);
						newChild.AppendChild(base.ReportSource.CreateElement("PermitText"));
						newChild2 = base.ReportSource.CreateElement("NoDataText");
						newChild2.InnerText = defaultSampleText;
						newChild.AppendChild(newChild2);
						newChild.AppendChild(base.ReportSource.CreateElement("LessThan"));
						newChild.AppendChild(base.ReportSource.CreateElement("LessThanText"));
						sectionNode.AppendChild(newChild);
					}
					newChild = base.ReportSource.CreateElement("Units1");
					newChild2 = base.ReportSource.CreateElement("Decimal");
					newChild2.InnerText = decimalPlaces.ToString();
					newChild.AppendChild(newChild2);
					newChild2 = base.ReportSource.CreateElement("UnitsSample");
					newChild2.InnerText = defaultUnitsText;
					newChild.AppendChild(newChild2);
					newChild2 = base.ReportSource.CreateElement("UnitsPermit");
					newChild2.InnerText = defaultUnitsText;
					newChild.AppendChild(newChild2);
					newChild.AppendChild(base.ReportSource.CreateElement("Units1Text"));
					sectionNode.AppendChild(newChild);
					// Concentration1 to Concentration3 become print columns C3 to C5 in GetFields.
					for (int j = 1; j <= 3; j++)
					{
						newChild = base.ReportSource.CreateElement($"Concentration{j}");
						newChild.AppendChild(base.ReportSource.CreateElement("Formula"));
						newChild2 = base.ReportSource.CreateElement("Permit");
						newChild2.InnerText = defaultPermitText;
						newChild.AppendChild(newChild2);
						newChild.AppendChild(base.ReportSource.CreateElement("PermitText"));
						newChild2 = base.ReportSource.CreateElement("NoDataText");
						newChild2.InnerText = defaultSampleText;
						newChild.AppendChild(newChild2);
						newChild.AppendChild(base.ReportSource.CreateElement("LessThan"));
						newChild.AppendChild(base.ReportSource.CreateElement("LessThanText"));
						sectionNode.AppendChild(newChild);
					}
					// Holds the sample and permit frequency and type texts that GetFields prints
					// as Freq, Type, PermitFreq and PermitType.
					newChild = base.ReportSource.CreateElement("FreqType");
					newChild.AppendChild(base.ReportSource.CreateElement("FreqSample"));
					newChild.AppendChild(base.ReportSource.CreateElement("FreqPermit"));
					newChild.AppendChild(base.ReportSource.CreateElement("TypeSample"));
					newChild.AppendChild(base.ReportSource.CreateElement("TypePermit"));
					sectionNode.AppendChild(newChild);
					newChild = base.ReportSource.CreateElement("Units2");
					newChild2 = base.ReportSource.CreateElement("Decimal");
					newChild2.InnerText = decimalPlaces.ToString();
					newChild.AppendChild(newChild2);
					newChild2 = base.ReportSource.CreateElement("UnitsSample");
					newChild2.InnerText = defaultUnitsText;
					newChild.AppendChild(newChild2);
					newChild2 = base.ReportSource.CreateElement("UnitsPermit");
					newChild2.InnerText = defaultUnitsText;
					newChild.AppendChild(newChild2);
					newChild.AppendChild(base.ReportSource.CreateElement("UnitsCode"));
					sectionNode.AppendChild(newChild);
				}
				catch
				{
					// Any exception discards the half-built element; the caller gets null, not a
					// partial section.
					return null;
				}
			}
			return sectionNode;
		}

		/// <summary>
		/// Opens the List &amp; Label layout designer on the template in the "lst" folder next to
		/// the executable. Before opening it, the method registers the variables and one sample row
		/// of fields so the designer can offer them. The sample row is computed for the period from
		/// the first of the current month to today, for section position 0. Nothing happens when
		/// there is no report source. A missing template is logged and shown as an error.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (base.ReportSource != null)
			{
				string path = Path.Combine(Path.Combine(Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
				if (File.Exists(path))
				{
					try
					{
						global::System.Windows.Forms.Application.UseWaitCursor = true;
						global::System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
						// The real date range and section 0 give the designer actual values
						// instead of empty fields, so this call can run formulas against stored
						// data.
						LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						AddVariablesToLL(variables, base.LL);
						LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
						AddFieldsToLL(fields, base.LL);
						((ListLabel)base.LL).Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}", LlProject.List, path);
						global::System.Windows.Forms.Cursor.Current = Cursors.Default;
						global::System.Windows.Forms.Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						global::System.Windows.Forms.Cursor.Current = Cursors.Default;
						global::System.Windows.Forms.Application.UseWaitCursor = false;
						// A user abort is passed on to the engine. Abort, license and
						// missing-entry-point exceptions are not shown; any other error is shown
						// with the template path written with forward slashes.
						if (ex is LL_User_Aborted_Exception)
						{
							((ListLabel)base.LL).Core.LlPrintAbort();
						}
						if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
						{
							ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, path.Replace('\\', '/')), ex);
						}
					}
					finally
					{
						// The finally block runs after success or failure and removes files with
						// the template's base name and these extensions, for example "x.lst"
						// becomes "x.~lst". File.Delete raises no error when such a file does not
						// exist.
						File.Delete(Path.ChangeExtension(path, ".~lst"));
						File.Delete(Path.ChangeExtension(path, ".lsp"));
						File.Delete(Path.ChangeExtension(path, ".lsv"));
						File.Delete(Path.ChangeExtension(path, ".ll"));
					}
				}
				else
				{
					ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {path}");
					string message = $"Cannot find the template file: {path}";
					string caption = "Cannot Print Report";
					bool? iserror = default(bool?);
					ErrorHandler.Show(message, caption, iserror);
				}
			}
		}

		/// <summary>
		/// Assembles what the print engine needs for one report month: the template path, the page
		/// variables, and one field row per section. Exceptions are logged, and the partly filled
		/// map is still returned rather than thrown.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap reportMap = new ReportMap(base.ReportName);
			if (base.ReportSource != null)
			{
				// Passing default(DateTime) means the current month. Any other date moves to the
				// first of its own month, so every day of a month gives the same report.
				ReportDate = ((!(ReportDate == default(DateTime))) ? DateTimeEx.FirstOfMonth(ReportDate) : DateTimeEx.FirstOfMonth(DateTime.Today));
				PrintDate = ((!(PrintDate == default(DateTime))) ? PrintDate : DateTime.Today);
				try
				{
					// The same template location that DesignReport opens.
					string path = Path.Combine(Path.Combine(Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
					reportMap.SetLSTPath(path);
					reportMap.AddVariables(GetVariables(ReportDate, PrintDate));
					reportMap.FillToFooter = true;
					// There is always at least one row. With no sections, GetFields runs once for
					// position 0 with a null section node. Otherwise there is one row per Section,
					// in document order.
					int count = base.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
					if (count < 1)
					{
						count = 1;
					}
					checked
					{
						int lastIndex = count - 1;
						for (int i = 0; i <= lastIndex; i++)
						{
							reportMap.AddFieldsRow(GetFields(ReportDate, i));
						}
					}
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError("Error in rptFloridaDMRA::GetReportMap() - " + ex);
				}
			}
			return reportMap;
		}

		/// <summary>
		/// Collects page-level values from GeneralProperties, GeneralInformation, Reporting and
		/// Comments. Each SelectSingleNode result is dereferenced directly, so a missing element
		/// throws NullReferenceException, which GetReportMap logs. The Show flags, NoDischarge and
		/// Resubmit are exported as "1" or "0" booleans, and only the exact text "1" counts as
		/// true: "true" or " 1" print as false.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			checked
			{
				LLDataItemCollection lLDataItemCollection = new LLDataItemCollection(LLDataItemCollectionType.Variables);
				// Keeps the first eight characters of the formatted date, the date part without
				// hours and minutes, to match the yyyymmdd field type.
				lLDataItemCollection.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
				lLDataItemCollection.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
				lLDataItemCollection.Add(new LLDataItem("DefaultTextSample", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextSample").InnerText));
				lLDataItemCollection.Add(new LLDataItem("DefaultTextPermit", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextPermit").InnerText));
				lLDataItemCollection.Add(new LLDataItem("DefaultTextUnits", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits").InnerText));
				lLDataItemCollection.Add(new LLDataItem("MaxFlow", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/MaxFlow").InnerText));
				lLDataItemCollection.Add(new LLDataItem("MailTo", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/MailTo").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Name", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Address", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Facility", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Location", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
				lLDataItemCollection.Add(new LLDataItem("County", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Office", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Office").InnerText));
				lLDataItemCollection.Add(new LLDataItem("ReportFrequency", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportFrequency").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Program", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Program").InnerText));
				lLDataItemCollection.Add(new LLDataItem("NoDischarge", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NoDischarge").InnerText.Equals("1") ? "1" : "0", LlFieldType.Boolean));
				lLDataItemCollection.Add(new LLDataItem("Resubmit", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Resubmit").InnerText.Equals("1") ? "1" : "0", LlFieldType.Boolean));
				lLDataItemCollection.Add(new LLDataItem("PermitNum", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PermitNumber").InnerText));
				lLDataItemCollection.Add(new LLDataItem("ShowLimit", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ShowLimit").InnerText.Equals("1") ? "1" : "0", LlFieldType.Boolean));
				lLDataItemCollection.Add(new LLDataItem("Limit", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Limit").InnerText));
				lLDataItemCollection.Add(new LLDataItem("ShowClassSize", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ShowClassSize").InnerText.Equals("1") ? "1" : "0", LlFieldType.Boolean));
				lLDataItemCollection.Add(new LLDataItem("ClassSize", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ClassSize").InnerText));
				lLDataItemCollection.Add(new LLDataItem("ShowMonGroup", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ShowMonGroup").InnerText.Equals("1") ? "1" : "0", LlFieldType.Boolean));
				lLDataItemCollection.Add(new LLDataItem("MonGroup", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonGroup").InnerText));
				lLDataItemCollection.Add(new LLDataItem("ShowMonGroupDesc", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ShowMonGroupDesc").InnerText.Equals("1") ? "1" : "0", LlFieldType.Boolean));
				lLDataItemCollection.Add(new LLDataItem("MonGroupDesc", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonGroupDesc").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Months", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText));
				lLDataItemCollection.Add(new LLDataItem("NameTitle", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NameTitleOfficer").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Signature", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Signature").InnerText));
				lLDataItemCollection.Add(new LLDataItem("PhoneArea", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Phone", base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Telephone").InnerText));
				lLDataItemCollection.Add(new LLDataItem("Comment", base.ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
				// Counts the Section elements and reports "1" when there are none, which matches
				// GetReportMap always producing at least one row.
				int sectionCount = base.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
				string sectionsText = (sectionCount != 0) ? sectionCount.ToString() : "1";
				lLDataItemCollection.Add(new LLDataItem("Sections", sectionsText, LlFieldType.Boolean));
				return lLDataItemCollection;
			}
		}

		/// <summary>
		/// Builds one row of fields for the section at Position. Columns C1 and C2 come from
		/// Loading1 and Loading2, and C3 to C5 from Concentration1 to Concentration3. For each
		/// column the stored alternative texts and the permit are exported next to the computed
		/// Sample. After the five columns come Ex, the exceedance total, then DataCount and the
		/// frequency and type texts. A row that fails the name check gets the same field names with
		/// empty values.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			checked
			{
				LLDataItemCollection lLDataItemCollection = new LLDataItemCollection(LLDataItemCollectionType.Fields);
				XmlNodeList xmlNodeList = base.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
				// Position indexes the section list. An empty list gives a null node, and every
				// later read checks for null before touching it.
				XmlNode xmlNode = (xmlNodeList.Count <= 0) ? null : xmlNodeList[Position];
				// Only a Months value above 1 is used, multiplied by 256: "3" gives 768. "1", "0",
				// negative or non-numeric text gives 0, and so does a null section node. The
				// result is passed as text to every formula in the row.
				if (int.TryParse((xmlNode == null) ? string.Empty : base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText, out var monthsOffset) && monthsOffset > 1)
				{
					monthsOffset *= 256;
				}
				else
				{
					monthsOffset = 0;
				}
				// An empty MaxFlow becomes "0" before it fills %%MaxFlow%% in the TMADF percent
				// formula.
				string maxFlow = ((xmlNode != null) ? base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/MaxFlow").InnerText : string.Empty);
				if (string.IsNullOrEmpty(maxFlow))
				{
					maxFlow = "0";
				}
				string facName = ((xmlNode != null) ? xmlNode.SelectSingleNode("FacName").InnerText : string.Empty);
				string locName = ((xmlNode != null) ? xmlNode.SelectSingleNode("LocName").InnerText : string.Empty);
				string parName = ((xmlNode != null) ? xmlNode.SelectSingleNode("ParName").InnerText : string.Empty);
				// When IsValidLP rejects the three names, every field is still added with empty
				// text, under the same names as the normal branch, so the template finds every
				// field in every row.
				if (!dataLP.IsValidLP(facName, locName, parName))
				{
					lLDataItemCollection.Add(new LLDataItem("FacName", ""));
					lLDataItemCollection.Add(new LLDataItem("LocName", ""));
					lLDataItemCollection.Add(new LLDataItem("ParName", ""));
					lLDataItemCollection.Add(new LLDataItem("Header", ""));
					lLDataItemCollection.Add(new LLDataItem("ParCode", ""));
					lLDataItemCollection.Add(new LLDataItem("MonSite", ""));
					lLDataItemCollection.Add(new LLDataItem("C1.AltText1", ""));
					lLDataItemCollection.Add(new LLDataItem("C1.AltLT", ""));
					lLDataItemCollection.Add(new LLDataItem("C1.AltText2", ""));
					lLDataItemCollection.Add(new LLDataItem("C1.Permit", ""));
					lLDataItemCollection.Add(new LLDataItem("C1.PermitText", ""));
					lLDataItemCollection.Add(new LLDataItem("C1.Sample", ""));
					lLDataItemCollection.Add(new LLDataItem("C2.AltText1", ""));
					lLDataItemCollection.Add(new LLDataItem("C2.AltLT", ""));
					lLDataItemCollection.Add(new LLDataItem("C2.AltText2", ""));
					lLDataItemCollection.Add(new LLDataItem("C2.Permit", ""));
					lLDataItemCollection.Add(new LLDataItem("C2.PermitText", ""));
					lLDataItemCollection.Add(new LLDataItem("C2.Sample", ""));
					lLDataItemCollection.Add(new LLDataItem("Units1Sample", ""));
					lLDataItemCollection.Add(new LLDataItem("Units1Permit", ""));
					lLDataItemCollection.Add(new LLDataItem("C3.AltText1", ""));
					lLDataItemCollection.Add(new LLDataItem("C3.AltLT", ""));
					lLDataItemCollection.Add(new LLDataItem("C3.AltText2", ""));
					lLDataItemCollection.Add(new LLDataItem("C3.Permit", ""));
					lLDataItemCollection.Add(new LLDataItem("C3.PermitText", ""));
					lLDataItemCollection.Add(new LLDataItem("C3.Sample", ""));
					lLDataItemCollection.Add(new LLDataItem("C4.AltText1", ""));
					lLDataItemCollection.Add(new LLDataItem("C4.AltLT", ""));
					lLDataItemCollection.Add(new LLDataItem("C4.AltText2", ""));
					lLDataItemCollection.Add(new LLDataItem("C4.Permit", ""));
					lLDataItemCollection.Add(new LLDataItem("C4.PermitText", ""));
					lLDataItemCollection.Add(new LLDataItem("C4.Sample", ""));
					lLDataItemCollection.Add(new LLDataItem("C5.AltText1", ""));
					lLDataItemCollection.Add(new LLDataItem("C5.AltLT", ""));
					lLDataItemCollection.Add(new LLDataItem("C5.AltText2", ""));
					lLDataItemCollection.Add(new LLDataItem("C5.Permit", ""));
					lLDataItemCollection.Add(new LLDataItem("C5.PermitText", ""));
					lLDataItemCollection.Add(new LLDataItem("C5.Sample", ""));
					lLDataItemCollection.Add(new LLDataItem("Units2Sample", ""));
					lLDataItemCollection.Add(new LLDataItem("Units2Permit", ""));
					lLDataItemCollection.Add(new LLDataItem("Ex", ""));
					lLDataItemCollection.Add(new LLDataItem("DataCount", ""));
					lLDataItemCollection.Add(new LLDataItem("Freq", ""));
					lLDataItemCollection.Add(new LLDataItem("Type", ""));
					lLDataItemCollection.Add(new LLDataItem("PermitFreq", ""));
					lLDataItemCollection.Add(new LLDataItem("PermitType", ""));
				}
				else
				{
					lLDataItemCollection.Add(new LLDataItem("FacName", facName));
					lLDataItemCollection.Add(new LLDataItem("LocName", locName));
					lLDataItemCollection.Add(new LLDataItem("ParName", parName));
					// Unparsable decimal text leaves 0. Units1 decimals apply to C1 and C2, Units2
					// decimals to C3 to C5.
					int.TryParse((xmlNode == null) ? "0" : xmlNode.SelectSingleNode("Units1/Decimal").InnerText, out var units1Decimals);
					int.TryParse((xmlNode == null) ? "0" : xmlNode.SelectSingleNode("Units2/Decimal").InnerText, out var units2Decimals);
					lLDataItemCollection.Add(new LLDataItem("Header", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Header").InnerText));
					lLDataItemCollection.Add(new LLDataItem("ParCode", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("ParameterCode").InnerText));
					lLDataItemCollection.Add(new LLDataItem("MonSite", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("MonitoringSite").InnerText));
					// Starts at numeric zero and adds up exceedances from all five columns. One Ex
					// value is printed for the whole row.
					TypedData exceedanceTotal = new TypedData(0.0);
					bool lessThanTypeIsText;
					// lessThanTypeIsText says whether less-than results arrive as text notes.
					// Value formulas use the returned method; violation formulas always use
					// GenericMethod.Default.
					TypedData.GenericMethod genericMethod = ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out lessThanTypeIsText);
					string noDataText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading1/NoDataText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C1.AltText1", noDataText));
					string lessThan = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading1/LessThan").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C1.AltLT", lessThan));
					string lessThanText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading1/LessThanText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C1.AltText2", lessThanText));
					// C1.Permit exports the user's text as typed. The formula placeholder gets the
					// re-parsed number, so "10.0" prints as "10.0" but reaches the formula as
					// "10".
					string permitLimit = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading1/Permit").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C1.Permit", permitLimit));
					// The permit text is normalised through double parsing so that formulas see a
					// plain number. When it does not parse, permitIsNumber stays false, the permit
					// placeholder becomes null, and no exceedance is counted for this column.
					bool permitIsNumber = double.TryParse(permitLimit, out var permitValue);
					permitLimit = (permitIsNumber ? permitValue.ToString() : null);
					lLDataItemCollection.Add(new LLDataItem("C1.PermitText", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Loading1/PermitText").InnerText));
					// CalcType "1", "2" and "3" map to "##", "&&" and "@@". Anything else,
					// including empty, gives an empty marker, so "lp(~,%%LoadingFlag%%~)" becomes
					// "lp(~,~)". ConvertReport applies the reverse mapping.
					string loadingMarker = string.Empty;
					if (xmlNode != null)
					{
						switch (xmlNode.SelectSingleNode("Loading1/CalcType").InnerText)
						{
						case "1":
							loadingMarker = "##";
							break;
						case "2":
							loadingMarker = "&&";
							break;
						case "3":
							loadingMarker = "@@";
							break;
						}
					}
					TypedData formulaValue = null;
					// The fecal flag is 1 when dataParameter.IsFecal accepts the parameter and 0
					// otherwise, plus 1024, so formulas receive "1025" or "1024".
					bool isFecal = dataParameter.IsFecal(parName);
					int fecalFlag = (isFecal ? 1 : 0);
					fecalFlag += 1024;
					string formulaName = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading1/Formula").InnerText : string.Empty);
					string valueFormula;
					if (!string.IsNullOrEmpty(formulaName))
					{
						// The five value columns share one pattern. Look up the column's formula,
						// evaluate it against stored data for this facility, location and
						// parameter, then choose the printed text. The order is blank first, then
						// below the less-than threshold, then text-type less-than values, then the
						// plain value. Any exceedance is added into the running total in
						// exceedanceTotal.
						valueFormula = GetFormula(ReportingFormula.FormulaType.Formula, formulaName, facName, loadingMarker, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, string.Empty, maxFlow);
					}
					else
					{
						valueFormula = null;
					}
					// Without all three names no data is looked up and the sample prints empty.
					// With the names but no formula, the column's no-data text is printed instead.
					if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
					{
						if (!string.IsNullOrEmpty(valueFormula))
						{
							formulaValue = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod), true, false);
							// The decimal count is set before the value becomes text, so it
							// applies to the printed sample and to the SampleValue later passed to
							// the violation formula.
							formulaValue.DecimalPlaces = units1Decimals;
							if (formulaValue.IsBlank())
							{
								lLDataItemCollection.Add(new LLDataItem("C1.Sample", noDataText));
							}
							else if (formulaValue < new TypedData(lessThan))
							{
								lLDataItemCollection.Add(new LLDataItem("C1.Sample", lessThanText));
							}
							else if (lessThanTypeIsText && formulaValue.Type == TypedData.DataType.TextNote)
							{
								// Replace changes every "~" in the text, not only the leading one;
								// "~0.5" becomes "<0.5".
								string sampleText = formulaValue.ToString();
								if (sampleText.StartsWith("~"))
								{
									sampleText = sampleText.Replace("~", "<");
								}
								lLDataItemCollection.Add(new LLDataItem("C1.Sample", sampleText));
							}
							else
							{
								lLDataItemCollection.Add(new LLDataItem("C1.Sample", formulaValue.ToString()));
							}
							// Exceedances count only when the permit parsed as a number. A custom
							// formula adds 1 when its numeric value is strictly above the permit:
							// 12.5 against 10 adds 1, and exactly 10 adds nothing.
							if (permitIsNumber)
							{
								// The same exact-name test GetFormula uses decides whether a
								// violation template exists for this column.
								if (ReportFormulaNames.FirstOrDefault((string x) => x.Equals(formulaName)) != null)
								{
									// The violation formula receives formulaValue as text, already
									// formatted with the column's decimal places.
									string violationFormula = GetFormula(ReportingFormula.FormulaType.Violation, formulaName, facName, loadingMarker, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, formulaValue.ToString(), maxFlow);
									TypedData exceedance = dataFormula.GetValue(violationFormula, new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
									// A blank result leaves the total unchanged. Any other result,
									// including zero, is added.
									if (exceedance != TypedData.Blank)
									{
										exceedanceTotal += exceedance;
									}
								}
								else if (formulaValue.IsNumber() && formulaValue.Value > permitValue)
								{
									exceedanceTotal += new TypedData(1.0);
								}
							}
						}
						else
						{
							lLDataItemCollection.Add(new LLDataItem("C1.Sample", noDataText));
						}
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem("C1.Sample", string.Empty));
					}
					// The second loading column repeats the C1 steps with the Loading2 elements
					// and its own CalcType marker.
					noDataText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading2/NoDataText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C2.AltText1", noDataText));
					lessThan = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading2/LessThan").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C2.AltLT", lessThan));
					lessThanText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading2/LessThanText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C2.AltText2", lessThanText));
					permitLimit = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading2/Permit").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C2.Permit", permitLimit));
					permitIsNumber = double.TryParse(permitLimit, out permitValue);
					permitLimit = (permitIsNumber ? permitValue.ToString() : null);
					lLDataItemCollection.Add(new LLDataItem("C2.PermitText", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Loading2/PermitText").InnerText));
					loadingMarker = string.Empty;
					if (xmlNode != null)
					{
						switch (xmlNode.SelectSingleNode("Loading2/CalcType").InnerText)
						{
						case "1":
							loadingMarker = "##";
							break;
						case "2":
							loadingMarker = "&&";
							break;
						case "3":
							loadingMarker = "@@";
							break;
						}
					}
					formulaValue = null;
					formulaName = ((xmlNode != null) ? xmlNode.SelectSingleNode("Loading2/Formula").InnerText : string.Empty);
					if (!string.IsNullOrEmpty(formulaName))
					{
						valueFormula = GetFormula(ReportingFormula.FormulaType.Formula, formulaName, facName, loadingMarker, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, string.Empty, maxFlow);
					}
					else
					{
						valueFormula = null;
					}
					if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
					{
						if (!string.IsNullOrEmpty(valueFormula))
						{
							formulaValue = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod), true, false);
							// Loading2 is formatted with the Units1 decimal count, the same as
							// Loading1.
							formulaValue.DecimalPlaces = units1Decimals;
							if (formulaValue.IsBlank())
							{
								lLDataItemCollection.Add(new LLDataItem("C2.Sample", noDataText));
							}
							else if (formulaValue < new TypedData(lessThan))
							{
								lLDataItemCollection.Add(new LLDataItem("C2.Sample", lessThanText));
							}
							else if (lessThanTypeIsText && formulaValue.Type == TypedData.DataType.TextNote)
							{
								string sampleText = formulaValue.ToString();
								if (sampleText.StartsWith("~"))
								{
									sampleText = sampleText.Replace("~", "<");
								}
								lLDataItemCollection.Add(new LLDataItem("C2.Sample", sampleText));
							}
							else
							{
								lLDataItemCollection.Add(new LLDataItem("C2.Sample", formulaValue.ToString()));
							}
							if (permitIsNumber)
							{
								if (ReportFormulaNames.FirstOrDefault((string x) => x.Equals(formulaName)) != null)
								{
									string violationFormula = GetFormula(ReportingFormula.FormulaType.Violation, formulaName, facName, loadingMarker, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, formulaValue.ToString(), maxFlow);
									TypedData exceedance = dataFormula.GetValue(violationFormula, new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
									if (exceedance != TypedData.Blank)
									{
										exceedanceTotal += exceedance;
									}
								}
								else if (formulaValue.IsNumber() && formulaValue.Value > permitValue)
								{
									exceedanceTotal += new TypedData(1.0);
								}
							}
						}
						else
						{
							lLDataItemCollection.Add(new LLDataItem("C2.Sample", noDataText));
						}
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem("C2.Sample", string.Empty));
					}
					// The Units1 texts follow the two loading columns they describe.
					lLDataItemCollection.Add(new LLDataItem("Units1Sample", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Units1/UnitsSample").InnerText));
					lLDataItemCollection.Add(new LLDataItem("Units1Permit", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Units1/UnitsPermit").InnerText));
					// Concentration columns have no CalcType, so their formulas get no loading
					// marker, and they are formatted with the Units2 decimal count.
					noDataText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration1/NoDataText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C3.AltText1", noDataText));
					lessThan = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration1/LessThan").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C3.AltLT", lessThan));
					lessThanText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration1/LessThanText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C3.AltText2", lessThanText));
					permitLimit = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration1/Permit").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C3.Permit", permitLimit));
					permitIsNumber = double.TryParse(permitLimit, out permitValue);
					permitLimit = (permitIsNumber ? permitValue.ToString() : null);
					lLDataItemCollection.Add(new LLDataItem("C3.PermitText", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Concentration1/PermitText").InnerText));
					formulaValue = null;
					formulaName = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration1/Formula").InnerText : string.Empty);
					if (!string.IsNullOrEmpty(formulaName))
					{
						valueFormula = GetFormula(ReportingFormula.FormulaType.Formula, formulaName, facName, null, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, string.Empty, maxFlow);
					}
					else
					{
						valueFormula = null;
					}
					if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
					{
						if (!string.IsNullOrEmpty(valueFormula))
						{
							formulaValue = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod), true, false);
							formulaValue.DecimalPlaces = units2Decimals;
							if (formulaValue.IsBlank())
							{
								lLDataItemCollection.Add(new LLDataItem("C3.Sample", noDataText));
							}
							else if (formulaValue < new TypedData(lessThan))
							{
								lLDataItemCollection.Add(new LLDataItem("C3.Sample", lessThanText));
							}
							else if (lessThanTypeIsText && formulaValue.Type == TypedData.DataType.TextNote)
							{
								string sampleText = formulaValue.ToString();
								if (sampleText.StartsWith("~"))
								{
									sampleText = sampleText.Replace("~", "<");
								}
								lLDataItemCollection.Add(new LLDataItem("C3.Sample", sampleText));
							}
							else
							{
								lLDataItemCollection.Add(new LLDataItem("C3.Sample", formulaValue.ToString()));
							}
							if (permitIsNumber)
							{
								if (ReportFormulaNames.FirstOrDefault((string x) => x.Equals(formulaName)) != null)
								{
									string violationFormula = GetFormula(ReportingFormula.FormulaType.Violation, formulaName, facName, null, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, formulaValue.ToString(), maxFlow);
									TypedData exceedance = dataFormula.GetValue(violationFormula, new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
									if (exceedance != TypedData.Blank)
									{
										exceedanceTotal += exceedance;
									}
								}
								else if (formulaValue.IsNumber() && formulaValue.Value > permitValue)
								{
									exceedanceTotal += new TypedData(1.0);
								}
							}
						}
						else
						{
							lLDataItemCollection.Add(new LLDataItem("C3.Sample", noDataText));
						}
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem("C3.Sample", string.Empty));
					}
					// C4 is filled from Concentration2 with the same steps as C3.
					noDataText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration2/NoDataText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C4.AltText1", noDataText));
					lessThan = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration2/LessThan").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C4.AltLT", lessThan));
					lessThanText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration2/LessThanText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C4.AltText2", lessThanText));
					permitLimit = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration2/Permit").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C4.Permit", permitLimit));
					permitIsNumber = double.TryParse(permitLimit, out permitValue);
					permitLimit = (permitIsNumber ? permitValue.ToString() : null);
					lLDataItemCollection.Add(new LLDataItem("C4.PermitText", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Concentration2/PermitText").InnerText));
					formulaValue = null;
					formulaName = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration2/Formula").InnerText : string.Empty);
					if (!string.IsNullOrEmpty(formulaName))
					{
						valueFormula = GetFormula(ReportingFormula.FormulaType.Formula, formulaName, facName, string.Empty, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, string.Empty, maxFlow);
					}
					else
					{
						valueFormula = null;
					}
					if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
					{
						if (!string.IsNullOrEmpty(valueFormula))
						{
							formulaValue = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod), true, false);
							formulaValue.DecimalPlaces = units2Decimals;
							if (formulaValue.IsBlank())
							{
								lLDataItemCollection.Add(new LLDataItem("C4.Sample", noDataText));
							}
							else if (formulaValue < new TypedData(lessThan))
							{
								lLDataItemCollection.Add(new LLDataItem("C4.Sample", lessThanText));
							}
							else if (lessThanTypeIsText && formulaValue.Type == TypedData.DataType.TextNote)
							{
								string sampleText = formulaValue.ToString();
								if (sampleText.StartsWith("~"))
								{
									sampleText = sampleText.Replace("~", "<");
								}
								lLDataItemCollection.Add(new LLDataItem("C4.Sample", sampleText));
							}
							else
							{
								lLDataItemCollection.Add(new LLDataItem("C4.Sample", formulaValue.ToString()));
							}
							if (permitIsNumber)
							{
								if (ReportFormulaNames.FirstOrDefault((string x) => x.Equals(formulaName)) != null)
								{
									string violationFormula = GetFormula(ReportingFormula.FormulaType.Violation, formulaName, facName, null, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, formulaValue.ToString(), maxFlow);
									TypedData exceedance = dataFormula.GetValue(violationFormula, new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
									if (exceedance != TypedData.Blank)
									{
										exceedanceTotal += exceedance;
									}
								}
								else if (formulaValue.IsNumber() && formulaValue.Value > permitValue)
								{
									exceedanceTotal += new TypedData(1.0);
								}
							}
						}
						else
						{
							lLDataItemCollection.Add(new LLDataItem("C4.Sample", noDataText));
						}
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem("C4.Sample", string.Empty));
					}
					// C5 is filled from Concentration3 with the same steps as C3.
					noDataText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration3/NoDataText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C5.AltText1", noDataText));
					lessThan = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration3/LessThan").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C5.AltLT", lessThan));
					lessThanText = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration3/LessThanText").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C5.AltText2", lessThanText));
					permitLimit = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration3/Permit").InnerText : string.Empty);
					lLDataItemCollection.Add(new LLDataItem("C5.Permit", permitLimit));
					permitIsNumber = double.TryParse(permitLimit, out permitValue);
					permitLimit = (permitIsNumber ? permitValue.ToString() : null);
					lLDataItemCollection.Add(new LLDataItem("C5.PermitText", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Concentration3/PermitText").InnerText));
					formulaValue = null;
					formulaName = ((xmlNode != null) ? xmlNode.SelectSingleNode("Concentration3/Formula").InnerText : string.Empty);
					if (!string.IsNullOrEmpty(formulaName))
					{
						valueFormula = GetFormula(ReportingFormula.FormulaType.Formula, formulaName, facName, string.Empty, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, string.Empty, maxFlow);
					}
					else
					{
						valueFormula = null;
					}
					if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
					{
						if (!string.IsNullOrEmpty(valueFormula))
						{
							formulaValue = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, genericMethod), true, false);
							formulaValue.DecimalPlaces = units2Decimals;
							if (formulaValue.IsBlank())
							{
								lLDataItemCollection.Add(new LLDataItem("C5.Sample", noDataText));
							}
							else if (formulaValue < new TypedData(lessThan))
							{
								lLDataItemCollection.Add(new LLDataItem("C5.Sample", lessThanText));
							}
							else if (lessThanTypeIsText && formulaValue.Type == TypedData.DataType.TextNote)
							{
								string sampleText = formulaValue.ToString();
								if (sampleText.StartsWith("~"))
								{
									sampleText = sampleText.Replace("~", "<");
								}
								lLDataItemCollection.Add(new LLDataItem("C5.Sample", sampleText));
							}
							else
							{
								lLDataItemCollection.Add(new LLDataItem("C5.Sample", formulaValue.ToString()));
							}
							if (permitIsNumber)
							{
								if (ReportFormulaNames.FirstOrDefault((string x) => x.Equals(formulaName)) != null)
								{
									string violationFormula = GetFormula(ReportingFormula.FormulaType.Violation, formulaName, facName, null, monthsOffset.ToString(), fecalFlag.ToString(), "0", permitLimit, formulaValue.ToString(), maxFlow);
									TypedData exceedance = dataFormula.GetValue(violationFormula, new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
									if (exceedance != TypedData.Blank)
									{
										exceedanceTotal += exceedance;
									}
								}
								else if (formulaValue.IsNumber() && formulaValue.Value > permitValue)
								{
									exceedanceTotal += new TypedData(1.0);
								}
							}
						}
						else
						{
							lLDataItemCollection.Add(new LLDataItem("C5.Sample", noDataText));
						}
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem("C5.Sample", string.Empty));
					}
					// The Units2 texts follow the three concentration columns they describe.
					lLDataItemCollection.Add(new LLDataItem("Units2Sample", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Units2/UnitsSample").InnerText));
					lLDataItemCollection.Add(new LLDataItem("Units2Permit", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("Units2/UnitsPermit").InnerText));
					string exceedanceText;
					// Ex shows the total summed over all five columns, or empty text when the
					// total is blank.
					if (!exceedanceTotal.IsBlank())
					{
						exceedanceText = exceedanceTotal.ToString();
					}
					else
					{
						exceedanceText = string.Empty;
					}
					lLDataItemCollection.Add(new LLDataItem("Ex", exceedanceText));
					// Reset so that, when the names are missing, DataCount, Freq and Type get
					// empty text instead of the last column's value.
					formulaValue = null;
					if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
					{
						// The count formula is built by concatenation: an offset of 768 gives
						// "...m_count(lp(~,~),768))". The ishr test chooses between the two count
						// functions. It is evaluated with GenericMethod.Default.
						formulaValue = dataFormula.GetValue("if(ishr(lp(~,~)),m_counth(lp(~,~)," + monthsOffset + "),m_count(lp(~,~)," + monthsOffset + "))", new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
					}
					lLDataItemCollection.Add(new LLDataItem("DataCount", (formulaValue != null) ? formulaValue.ToString() : string.Empty));
					// A "~" in FreqSample or TypeSample is replaced by the count text, so
					// "~/MONTH" with a count of 22 prints "22/MONTH". With no count the "~" is
					// removed, leaving "/MONTH". PermitFreq and PermitType print as stored.
					lLDataItemCollection.Add(new LLDataItem("Freq", ((xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("FreqType/FreqSample").InnerText).Replace("~", (formulaValue == null) ? "" : formulaValue.ToString())));
					lLDataItemCollection.Add(new LLDataItem("Type", ((xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("FreqType/TypeSample").InnerText).Replace("~", (formulaValue == null) ? "" : formulaValue.ToString())));
					lLDataItemCollection.Add(new LLDataItem("PermitFreq", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("FreqType/FreqPermit").InnerText));
					lLDataItemCollection.Add(new LLDataItem("PermitType", (xmlNode == null) ? string.Empty : xmlNode.SelectSingleNode("FreqType/TypePermit").InnerText));
				}
				return lLDataItemCollection;
			}
		}

		/// <summary>
		/// Copies settings from an older flat record collection, keyed by names such as "tName" or
		/// "_C1.Sample.001", into an XML document that already has this class's layout. A value is
		/// copied only when both the target element and the old record exist, so missing records
		/// keep the GetNewReportSource defaults. Sections are created with CreateNewFLPNode and
		/// appended one per old section. The method returns true in every case.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool result = true;
			XmlNode groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (groupNode != null)
			{
				XmlNode settingNode = groupNode.SelectSingleNode("LessThanType");
				if (settingNode != null && OldReportSource.ContainsName("_LTType"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				settingNode = groupNode.SelectSingleNode("PageSizePercent");
				if (settingNode != null && OldReportSource.ContainsName("tPercent"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				settingNode = groupNode.SelectSingleNode("PageXOffset");
				if (settingNode != null && OldReportSource.ContainsName("tOffsetX"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				settingNode = groupNode.SelectSingleNode("PageYOffset");
				if (settingNode != null && OldReportSource.ContainsName("tOffsetY"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
				settingNode = groupNode.SelectSingleNode("DefaultTextSample");
				if (settingNode != null && OldReportSource.ContainsName("_DefaultSample"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("_DefaultSample").Value;
				}
				settingNode = groupNode.SelectSingleNode("DefaultTextPermit");
				if (settingNode != null && OldReportSource.ContainsName("_DefaultPermit"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("_DefaultPermit").Value;
				}
				settingNode = groupNode.SelectSingleNode("DefaultTextUnits");
				if (settingNode != null && OldReportSource.ContainsName("_DefaultUnits"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("_DefaultUnits").Value;
				}
				settingNode = groupNode.SelectSingleNode("MaxFlow");
				if (settingNode != null && OldReportSource.ContainsName("tMaxFlow"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tMaxFlow").Value;
				}
				settingNode = groupNode.SelectSingleNode("MailTo");
				if (settingNode != null && OldReportSource.ContainsName("tMailTo"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tMailTo").Value;
				}
			}
			groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (groupNode != null)
			{
				XmlNode settingNode = groupNode.SelectSingleNode("Name");
				if (settingNode != null && OldReportSource.ContainsName("tName"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tName").Value;
				}
				settingNode = groupNode.SelectSingleNode("Address");
				if (settingNode != null && OldReportSource.ContainsName("tAddress"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tAddress").Value;
				}
				settingNode = groupNode.SelectSingleNode("Facility");
				if (settingNode != null && OldReportSource.ContainsName("tFacility"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}
				settingNode = groupNode.SelectSingleNode("Location");
				if (settingNode != null && OldReportSource.ContainsName("tLocation"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tLocation").Value;
				}
				settingNode = groupNode.SelectSingleNode("County");
				if (settingNode != null && OldReportSource.ContainsName("tCounty"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tCounty").Value;
				}
				// Office is derived from the old template name, not copied. "rpt_fl04e" takes the
				// old tDistrict text. Six other names map to Offices 1 to 6. Any other name gives
				// the empty Offices[0], and so does "rpt_fl04e" without a tDistrict record,
				// because it falls through the remaining comparisons.
				settingNode = groupNode.SelectSingleNode("Office");
				if (settingNode != null && OldReportSource.ContainsName("tDefaultTemplate"))
				{
					string templateName = OldReportSource.GetRecByName("tDefaultTemplate").Value;
					if (templateName.Equals("rpt_fl04e") && OldReportSource.ContainsName("tDistrict"))
					{
						settingNode.InnerText = OldReportSource.GetRecByName("tDistrict").Value;
					}
					else if (templateName.Equals("rpt_fl04c"))
					{
						settingNode.InnerText = Offices[1];
					}
					else if (templateName.Equals("rpt_fl04ne"))
					{
						settingNode.InnerText = Offices[2];
					}
					else if (templateName.Equals("rpt_fl04nw"))
					{
						settingNode.InnerText = Offices[3];
					}
					else if (templateName.Equals("rpt_fl04"))
					{
						settingNode.InnerText = Offices[4];
					}
					else if (templateName.Equals("rpt_fl04se"))
					{
						settingNode.InnerText = Offices[5];
					}
					else if (templateName.Equals("rpt_fl04sw"))
					{
						settingNode.InnerText = Offices[6];
					}
					else
					{
						settingNode.InnerText = Offices[0];
					}
				}
				settingNode = groupNode.SelectSingleNode("ReportFrequency");
				if (settingNode != null && OldReportSource.ContainsName("tReport"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tReport").Value;
				}
				settingNode = groupNode.SelectSingleNode("Program");
				if (settingNode != null && OldReportSource.ContainsName("tGroup"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tGroup").Value;
				}
			}
			groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
			if (groupNode != null)
			{
				XmlNode settingNode = groupNode.SelectSingleNode("NoDischarge");
				if (settingNode != null && OldReportSource.ContainsName("tNoDischarge"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tNoDischarge").Value;
				}
				settingNode = groupNode.SelectSingleNode("PermitNumber");
				if (settingNode != null && OldReportSource.ContainsName("tPermitNum"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
				}
				settingNode = groupNode.SelectSingleNode("Limit");
				if (settingNode != null && OldReportSource.ContainsName("tLimit"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tLimit").Value;
				}
				settingNode = groupNode.SelectSingleNode("ClassSize");
				if (settingNode != null && OldReportSource.ContainsName("tClassSize"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tClassSize").Value;
				}
				settingNode = groupNode.SelectSingleNode("MonGroup");
				if (settingNode != null && OldReportSource.ContainsName("tMonGrpNum"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tMonGrpNum").Value;
				}
				settingNode = groupNode.SelectSingleNode("MonGroupDesc");
				if (settingNode != null && OldReportSource.ContainsName("tMonGrpDesc"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tMonGrpDesc").Value;
				}
				settingNode = groupNode.SelectSingleNode("Months");
				if (settingNode != null && OldReportSource.ContainsName("tMonths"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tMonths").Value;
				}
				settingNode = groupNode.SelectSingleNode("NameTitleOfficer");
				if (settingNode != null && OldReportSource.ContainsName("tNameTitle"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;
				}
				settingNode = groupNode.SelectSingleNode("Signature");
				if (settingNode != null && OldReportSource.ContainsName("tSignature"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tSignature").Value;
				}
				settingNode = groupNode.SelectSingleNode("AreaCode");
				if (settingNode != null && OldReportSource.ContainsName("tPhoneArea"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value;
				}
				settingNode = groupNode.SelectSingleNode("Telephone");
				if (settingNode != null && OldReportSource.ContainsName("tPhone"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tPhone").Value;
				}
			}
			XmlNode sectionsNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
			if (sectionsNode != null)
			{
				string facilityName = FacName;
				// Unparsable section count text leaves 0, so no sections are created. Section i
				// reads keys with a three-digit number: i = 7 reads "_Location.007".
				int.TryParse(OldReportSource.GetRecByName("tSections").Value, out var sectionCount);
				checked
				{
					for (int i = 1; i <= sectionCount; i++)
					{
						string locName = "";
						string parName = "";
						string key = $"_Location.{i:D3}";
						if (OldReportSource.ContainsName(key))
						{
							locName = OldReportSource.GetRecByName(key).Value;
						}
						key = $"_Parameter.{i:D3}";
						if (OldReportSource.ContainsName(key))
						{
							parName = OldReportSource.GetRecByName(key).Value;
						}
						FLP fLP = new FLP();
						// ListType decides how many of the names the FLP receives. If a required
						// name is empty, the default FLP from new FLP() is passed on instead.
						switch (ListType)
						{
						case ReportListType.Facility:
							if (!string.IsNullOrEmpty(facilityName))
							{
								fLP = new FLP(facilityName, "", "");
							}
							break;
						case ReportListType.Location:
							if (!string.IsNullOrEmpty(facilityName) && !string.IsNullOrEmpty(locName))
							{
								fLP = new FLP(facilityName, locName, "");
							}
							break;
						default:
							if (!string.IsNullOrEmpty(facilityName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
							{
								fLP = new FLP(facilityName, locName, parName);
							}
							break;
						}
						XmlNode sectionNode = CreateNewFLPNode(fLP);
						XmlNode childNode = sectionNode.SelectSingleNode("Header");
						key = $"tParameter.{i:D3}";
						if (childNode != null && OldReportSource.ContainsName(key))
						{
							childNode.InnerText = OldReportSource.GetRecByName(key).Value;
						}
						childNode = sectionNode.SelectSingleNode("ParameterCode");
						key = $"tParCode.{i:D3}";
						if (childNode != null && OldReportSource.ContainsName(key))
						{
							childNode.InnerText = OldReportSource.GetRecByName(key).Value;
						}
						childNode = sectionNode.SelectSingleNode("MonitoringSite");
						key = $"tMonSite.{i:D3}";
						if (childNode != null && OldReportSource.ContainsName(key))
						{
							childNode.InnerText = OldReportSource.GetRecByName(key).Value;
						}
						childNode = sectionNode.SelectSingleNode("FreqType");
						XmlNode settingNode = childNode.SelectSingleNode("FreqSample");
						key = $"tFreq.{i:D3}";
						if (settingNode != null && OldReportSource.ContainsName(key))
						{
							settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
						}
						settingNode = childNode.SelectSingleNode("TypeSample");
						key = $"tType.{i:D3}";
						if (settingNode != null && OldReportSource.ContainsName(key))
						{
							settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
						}
						settingNode = childNode.SelectSingleNode("FreqPermit");
						key = $"tPermitFreq.{i:D3}";
						if (settingNode != null && OldReportSource.ContainsName(key))
						{
							settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
						}
						settingNode = childNode.SelectSingleNode("TypePermit");
						key = $"tPermitType.{i:D3}";
						if (settingNode != null && OldReportSource.ContainsName(key))
						{
							settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
						}
						// j runs 1 to 5 and maps to Loading1, Loading2 and Concentration1 to 3,
						// matching C1 to C5 in GetFields. Concentrations use j - 2, so j = 4 gives
						// Concentration2.
						for (int j = 1; j < 6; j++)
						{
							childNode = ((j >= 3) ? sectionNode.SelectSingleNode($"Concentration{j - 2}") : sectionNode.SelectSingleNode($"Loading{j}"));
							key = $"_C{j}.SampleIndex.{i:D3}";
							// A positive SampleIndex is one-based into ReportFormulaNames: 8 gives
							// "Average". Zero or less takes the custom text from "_C{j}.Sample". A
							// missing or unparsable index leaves Formula empty.
							if (OldReportSource.ContainsName(key) && int.TryParse(OldReportSource.GetRecByName(key).Value, out var sampleIndex))
							{
								settingNode = childNode.SelectSingleNode("Formula");
								if (sampleIndex > 0)
								{
									if (settingNode != null)
									{
										settingNode.InnerText = ReportFormulaNames[sampleIndex - 1];
									}
								}
								else
								{
									key = $"_C{j}.Sample.{i:D3}";
									if (OldReportSource.ContainsName(key) && settingNode != null)
									{
										settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
									}
								}
							}
							// Old loading markers map back to CalcType codes. Any unrecognised
							// marker becomes "0", which GetFields treats as no marker.
							if (j < 3)
							{
								settingNode = childNode.SelectSingleNode("CalcType");
								key = $"_C{j}.Loading.{i:D3}";
								if (settingNode != null && OldReportSource.ContainsName(key))
								{
									string loadingMarker = OldReportSource.GetRecByName(key).Value;
									if (loadingMarker.Equals("##"))
									{
										settingNode.InnerText = "1";
									}
									else if (loadingMarker.Equals("&&"))
									{
										settingNode.InnerText = "2";
									}
									else if (loadingMarker.Equals("@@"))
									{
										settingNode.InnerText = "3";
									}
									else
									{
										settingNode.InnerText = "0";
									}
								}
							}
							settingNode = childNode.SelectSingleNode("Permit");
							key = $"tC{j}.Permit.{i:D3}";
							if (settingNode != null && OldReportSource.ContainsName(key))
							{
								settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
							}
							settingNode = childNode.SelectSingleNode("PermitText");
							key = $"tC{j}.PermitText.{i:D3}";
							if (settingNode != null && OldReportSource.ContainsName(key))
							{
								settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
							}
							settingNode = childNode.SelectSingleNode("NoDataText");
							key = $"_C{j}.AltText1.{i:D3}";
							if (settingNode != null && OldReportSource.ContainsName(key))
							{
								settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
							}
							settingNode = childNode.SelectSingleNode("LessThan");
							key = $"_C{j}.AltLT.{i:D3}";
							if (settingNode != null && OldReportSource.ContainsName(key))
							{
								settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
							}
							settingNode = childNode.SelectSingleNode("LessThanText");
							key = $"_C{j}.AltText2.{i:D3}";
							if (settingNode != null && OldReportSource.ContainsName(key))
							{
								settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
							}
							// Only the loading passes fill units: j = 1 writes Units1 and j = 2
							// writes Units2, from tUnits{j} for UnitsSample and tUnits{j}Text for
							// UnitsPermit.
							if (j < 3)
							{
								childNode = sectionNode.SelectSingleNode($"Units{j}");
								settingNode = childNode.SelectSingleNode("UnitsSample");
								key = $"tUnits{j}.{i:D3}";
								if (settingNode != null && OldReportSource.ContainsName(key))
								{
									settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
								}
								settingNode = childNode.SelectSingleNode("UnitsPermit");
								key = $"tUnits{j}Text.{i:D3}";
								if (settingNode != null && OldReportSource.ContainsName(key))
								{
									settingNode.InnerText = OldReportSource.GetRecByName(key).Value;
								}
								settingNode = childNode.SelectSingleNode("Decimal");
								key = $"_Format{j}.{i:D3}";
								if (settingNode != null && OldReportSource.ContainsName(key))
								{
									string decimalFormat = OldReportSource.GetRecByName(key).Value;
									// The old format text is reduced to its digits before storing.
									// An empty format stores "0".
									if (!string.IsNullOrEmpty(decimalFormat))
									{
										settingNode.InnerText = StringEx.RemoveAllExcept(decimalFormat, "0123456789".ToCharArray());
									}
									else
									{
										settingNode.InnerText = "0";
									}
								}
							}
						}
						sectionsNode.AppendChild(sectionNode);
					}
				}
			}
			// The old tRemark record becomes the single Comment element.
			groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
			if (groupNode != null)
			{
				XmlNode settingNode = groupNode.SelectSingleNode("Comment");
				if (settingNode != null && OldReportSource.ContainsName("tRemark"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tRemark").Value;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns two new forms, both built on the same report map, matching VerifyFormsCount.
		/// </summary>
		public override List<Form> GetVerifyForms(ReportMap Map)
		{
			return new List<Form>
			{
				new frmVerifyExceptions(Map),
				new frmVerifyComments(Map)
			};
		}
	}
}
