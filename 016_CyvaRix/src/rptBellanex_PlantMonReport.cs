/*
 * Builds a monthly list-style report of up to 18 parameter columns, keeping its settings in an XML
 * document and printing through the ListLabel engine. GetNewReportSource creates the empty
 * settings tree, CreateNewFLPNode builds one Section element per facility, location and parameter,
 * and ConvertReport fills both from an older name/value record collection. At print time
 * GetReportMap moves the date to the first of the month and runs GenerateData to load one daily
 * value array per section into _dataArrays. It then adds header variables from GetVariables and 31
 * day rows from GetFields, which reads those arrays, so GenerateData has to run before any day row
 * is built. Each section's Type1 and Type2 values index the parallel AvgType and FormulaType
 * tables to choose a label and a summary formula.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.Drawing;

using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
	public class rptBellanex_PlantMonReport : baseReport
	{
		#region Common items.

		public override System.String ReportState
		{ get { return "WA"; } }
		public override System.String ReportDesc
		{ get { return "Bellanex Plant Monitoring Report"; } }
		public override System.String ReportGroup
		{ get { return ""; } }
		public override System.String ReportEditor
		{ get { return "rptBellanex_PlantMonReport.dll"; } }
		public override object ReportType
		{ get { return ReportTypeWastewater.Bellanex_PlantMonReport; } }

		public override System.Int32 ReleaseNum
		{ get { return 2500; } }
		public override System.Boolean IsCustom
		{ get { return false; } }
		public override System.Boolean IsListStyle
		{ get { return true; } }
		public override System.Drawing.Size NavImageSize
		{ get { return new Size(300, 400); } }

		#endregion
		#region Resources

		public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
		public override System.Drawing.Image NavImageResource { get { return Properties.Resources.NavImage; } }

		#endregion
		#region private Fields

		/// <summary>
		/// Upper bound on report columns: GenerateData, GetVariables and GetFields each loop over
		/// exactly this many slots, named C01 to C18 in the template variables.
		/// </summary>
		private const System.Int32 _maxSections = 18;

		#endregion
		#region public readonly Fields

		public override int SectionMaximum { get { return _maxSections; } }

		#endregion
		#region private TypedDataArray[] _dataArrays

		/// <summary>
		/// One daily value array per column slot, rebuilt by GenerateData for the report month and
		/// read by GetFields; slots with no matching section are null after GenerateData runs.
		/// </summary>
		private TypedDataArray[] _dataArrays = new TypedDataArray[_maxSections];

		#endregion
		#region public string[] AvgType

		/// <summary>
		/// Short labels indexed by a section's Type1 or Type2 value, 0 to 8; index 0 is the empty
		/// no-type entry, and index 7 (Avg % Removal in AvgTypeText) carries the same AVG code as
		/// index 1.
		/// </summary>
		public static string[] AvgType = new string[]{
			""
			, "AVG", "AVW", "GEM", "GM7", "MAX", "MIN", "AVG"
			, "SUM"
		};
		/// <summary>
		/// Display names in the same index order as AvgType and FormulaType, so entry n of each
		/// array describes the same calculation type.
		/// </summary>
		public static string[] AvgTypeText = new string[]{
			"-none-"
			, "Average", "Max Weekly Avg", "Geometric Mean", "Max 7-Day G Mean"
			, "Maximum", "Minimum", "Avg % Removal"
			, "Sum"
		};

		#endregion
		#region public string[] FormulaType

		/// <summary>
		/// Summary formulas in the same index order as AvgType; GetVariables evaluates the entries
		/// chosen by Type1 and Type2. Only entry 7 has {0} and {1} placeholders, which GetVariables
		/// fills through String.Format with the section's second location and parameter.
		/// </summary>
		public static string[] FormulaType = new string[]{
			""
			, "m_avg(lp(~,~),0,0,0,0)", "m_max(lp(~,~),0,1,2,0)", "m_gmean(lp(~,~),0)", "m_max(lp(~,~),0,1,2,1)"
			, "m_max(lp(~,~),0,0,0,0)", "m_min(lp(~,~),0,0,0,0)", "pct_rem(m_avg(lp(~,~),0,0,0,0),m_avg(lp({0},{1}),0,0,0,0))"
			, "m_sum(lp(~,~),0)"
		};

		#endregion
		#region Constructors

		public rptBellanex_PlantMonReport()
		{
		}
		public rptBellanex_PlantMonReport(System.Boolean InitListLabel)
			: base(InitListLabel)
		{
		}

		#endregion
		#region public override List<object> GetSetupDialogs()

		/// <summary>
		/// Returns a new instance of each of the three setup dialogs on every call; their class
		/// names are the page keys that GetNavigationRegions and GetToolTip use.
		/// </summary>
		public override List<object> GetSetupDialogs()
		{
			return new List<object>()
			{
				new frmGeneralProperties()
				, new frmGeneralInformation()
				, new frmParameters()
			};
		}

		#endregion
		#region public override Dictionary<String, Rectangle[]> GetNavigationRegions()

		/// <summary>
		/// Returns the clickable rectangles on the navigation image, keyed by the same page names
		/// that GetToolTip handles.
		/// </summary>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Every x coordinate below is shifted right by this amount, while the y coordinates
			// are used as written.
			const Int32 MoveRight = 50;

			Dictionary<String, Rectangle[]> NavRegions = new Dictionary<string, Rectangle[]>();
			// General Information has two areas: corners (65,22) to (334,51) at the top and
			// (65,316) to (334,365) lower down.
			NavRegions.Add("frmGeneralInformation", new Rectangle[]{ RectangleFromPoints(new Point(MoveRight + 15, 22), new Point(MoveRight + 284, 51))
				, RectangleFromPoints(new Point(MoveRight + 15, 316), new Point(MoveRight + 284, 365)) });
			// Parameters covers the band between those two areas, from (65,56) to (334,311).
			NavRegions.Add("frmParameters", new Rectangle[]{ RectangleFromPoints(new Point(MoveRight + 15, 56), new Point(MoveRight + 284, 311)) });
			// General Properties spans (51,1) to (349,399), so its rectangle also contains both of
			// the other pages' areas.
			NavRegions.Add("frmGeneralProperties", new Rectangle[]{ RectangleFromPoints(new Point(MoveRight + 1, 1), new Point(MoveRight + 299, 399)) });

			return NavRegions;
		}

		#endregion
		#region public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)

		/// <summary>
		/// Maps a setup page name to its display title; any other name is returned unchanged as the
		/// tip.
		/// </summary>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			String TipToShow = PageName;
			switch (PageName)
			{
				case "frmGeneralProperties":
					TipToShow = "General Properties"; break;
				case "frmGeneralInformation":
					TipToShow = "General Information"; break;
				case "frmParameters":
					TipToShow = "Parameter Definition"; break;
			}
			return TipToShow;
		}

		#endregion
		#region Report Source and GetMap Methods

		#region public override XmlDocument GetNewReportSource()

		/// <summary>
		/// Builds the empty settings document for a new report. Later XPath lookups use the element
		/// names created here ("CyvaRix/Data/...") and ConvertReport writes into them, so the
		/// names must match.
		/// </summary>
		public override System.Xml.XmlDocument GetNewReportSource()
		{
			//<CyvaRix>
			System.Xml.XmlDocument ReportSource = new System.Xml.XmlDocument();
			System.Xml.XmlNode RootDataNode = ReportSource.CreateElement("CyvaRix");
			//<Properties>
			System.Xml.XmlNode propertiesNode = ReportSource.CreateElement("Properties");
			//<ReportType>
			System.Xml.XmlNode reportTypeNode = ReportSource.CreateElement("ReportType");
			reportTypeNode.InnerText = this.ReportDesc;
			propertiesNode.AppendChild(reportTypeNode);
			//<ReleaseNumber>
			reportTypeNode = ReportSource.CreateElement("ReleaseNumber");
			reportTypeNode.InnerText = this.ReleaseNum.ToString();
			propertiesNode.AppendChild(reportTypeNode);
			//<Editor>
			reportTypeNode = ReportSource.CreateElement("Editor");
			reportTypeNode.InnerText = this.ReportEditor;
			propertiesNode.AppendChild(reportTypeNode);
			//<Template>
			reportTypeNode = ReportSource.CreateElement("Template");
			reportTypeNode.InnerText = "rptBellanex_PlantMonReport.lst";
			propertiesNode.AppendChild(reportTypeNode);
			//</Template>
			RootDataNode.AppendChild(propertiesNode);
			//</Properties>
			//<Data>
			System.Xml.XmlNode dataNode = ReportSource.CreateElement("Data");
			//<GeneralProperties>
			System.Xml.XmlNode generalPropertiesNode = ReportSource.CreateElement("GeneralProperties");
			//<LessThanType>
			System.Xml.XmlNode typeNode = ReportSource.CreateElement("LessThanType");
			// GenerateData and GetVariables read this node with SelectSingleNode(...).InnerText
			// and pass the text to ReportHelpers.GetGenericMethod, so the node has to be present
			// for printing.
			typeNode.InnerText = "0x0FFF0F3F";
			generalPropertiesNode.AppendChild(typeNode);
			//</LessThanType>
			//<PageSizePercent>
			typeNode = ReportSource.CreateElement("PageSizePercent");
			typeNode.InnerText = "100";
			generalPropertiesNode.AppendChild(typeNode);
			//</PageSizePercent>
			//<PageXOffset>
			typeNode = ReportSource.CreateElement("PageXOffset");
			typeNode.InnerText = "0";
			generalPropertiesNode.AppendChild(typeNode);
			//</PageXOffset>
			//<PageYOffset>
			typeNode = ReportSource.CreateElement("PageYOffset");
			typeNode.InnerText = "0";
			generalPropertiesNode.AppendChild(typeNode);
			//</PageYOffset>
			dataNode.AppendChild(generalPropertiesNode);
			//</GeneralProperties>
			//<GeneralInformation>
			System.Xml.XmlNode generalInformationNode = ReportSource.CreateElement("GeneralInformation");
			//<PermitNumber>
			System.Xml.XmlNode contentNode = ReportSource.CreateElement("PermitNumber");
			generalInformationNode.AppendChild(contentNode);
			//</PermitNumber>
			//<Facility>
			contentNode = ReportSource.CreateElement("Facility");
			generalInformationNode.AppendChild(contentNode);
			//</Facility>
			//<Receiving>
			contentNode = ReportSource.CreateElement("Receiving");
			generalInformationNode.AppendChild(contentNode);
			//</Receiving>
			//<PlantType>
			contentNode = ReportSource.CreateElement("PlantType");
			generalInformationNode.AppendChild(contentNode);
			//</PlantType>
			//<County>
			contentNode = ReportSource.CreateElement("County");
			generalInformationNode.AppendChild(contentNode);
			//</County>
			//<Operator>
			contentNode = ReportSource.CreateElement("Operator");
			generalInformationNode.AppendChild(contentNode);
			//</Operator>
			//<Population>
			contentNode = ReportSource.CreateElement("Population");
			generalInformationNode.AppendChild(contentNode);
			//</Population>
			//<NameTitle>
			contentNode = ReportSource.CreateElement("NameTitle");
			generalInformationNode.AppendChild(contentNode);
			//</NameTitle>
			//<MailTo>
			contentNode = ReportSource.CreateElement("MailTo");
			generalInformationNode.AppendChild(contentNode);
			//</MailTo>
			dataNode.AppendChild(generalInformationNode);
			//</GeneralInformation>
			//<Sections>
			System.Xml.XmlNode sectionsNode = ReportSource.CreateElement("Sections");
			// Sections starts empty; Section elements come from CreateNewFLPNode and are appended
			// by callers such as ConvertReport.
			dataNode.AppendChild(sectionsNode);
			//</Sections>
			RootDataNode.AppendChild(dataNode);
			//</Data>
			ReportSource.AppendChild(RootDataNode);
			//</CyvaRix>
			return ReportSource;
		}

		#endregion
		#region public override XmlNode CreateNewFLPNode(FLP FLPToCreate)

		/// <summary>
		/// Builds a detached Section element for one facility, location and parameter; the caller
		/// must append it under Sections itself, as ConvertReport does. Returns null when
		/// ReportSource or the FLP is null, or when building throws.
		/// </summary>
		public override System.Xml.XmlNode CreateNewFLPNode(FLP FLPToCreate)
		{
			System.Xml.XmlNode sectionNode = null;
			if (ReportSource != null && FLPToCreate != null)
			{
				try
				{
					String FacilityName = FLPToCreate.FacName;
					String LocationName = FLPToCreate.LocName;
					String ParameterName = FLPToCreate.ParName;
					// The header starts out as the parameter name alone; ConvertReport may
					// overwrite it from an old tHeader record.
					String HeaderText = String.Format("{0}", ParameterName);
					Int32 Decimals = FLPToCreate.Decimal;
					//<Section>
					sectionNode = ReportSource.CreateElement("Section");
					//<Facility>
					System.Xml.XmlNode sectionChildNode = ReportSource.CreateElement("FacName");
					sectionChildNode.InnerText = FacilityName;
					sectionNode.AppendChild(sectionChildNode);
					//</Facility>
					//<Location>
					sectionChildNode = ReportSource.CreateElement("LocName");
					sectionChildNode.InnerText = LocationName;
					sectionNode.AppendChild(sectionChildNode);
					//</Location>
					//<Parameter>
					sectionChildNode = ReportSource.CreateElement("ParName");
					sectionChildNode.InnerText = ParameterName;
					sectionNode.AppendChild(sectionChildNode);
					//</Parameter>
					//<Facility2>
					sectionChildNode = ReportSource.CreateElement("FacName2");
					// The second point stays empty here; GenerateData and GetVariables read it
					// only when Type1 or Type2 is 7.
					sectionChildNode.InnerText = "";
					sectionNode.AppendChild(sectionChildNode);
					//</Facility2>
					//<Location2>
					sectionChildNode = ReportSource.CreateElement("LocName2");
					sectionChildNode.InnerText = "";
					sectionNode.AppendChild(sectionChildNode);
					//</Location2>
					//<Parameter2>
					sectionChildNode = ReportSource.CreateElement("ParName2");
					sectionChildNode.InnerText = "";
					sectionNode.AppendChild(sectionChildNode);
					//</Parameter2>
					//<Header>
					sectionChildNode = ReportSource.CreateElement("Header");
					sectionChildNode.InnerText = HeaderText;
					sectionNode.AppendChild(sectionChildNode);
					//</Header>
					//<Decimals>
					sectionChildNode = ReportSource.CreateElement("Decimal");
					sectionChildNode.InnerText = Decimals.ToString();
					sectionNode.AppendChild(sectionChildNode);
					//</Decimals>
					//<Subsection>
					sectionChildNode = ReportSource.CreateElement("Subsection");
					sectionChildNode.InnerText = "";
					sectionNode.AppendChild(sectionChildNode);
					//</Subsection>
					//<MPID>
					sectionChildNode = ReportSource.CreateElement("MPID");
					sectionChildNode.InnerText = "";
					sectionNode.AppendChild(sectionChildNode);
					//</MPID>
					//<Permit>
					sectionChildNode = ReportSource.CreateElement("Permit");
					sectionChildNode.InnerText = "";
					sectionNode.AppendChild(sectionChildNode);
					//</Permit>
					//<Limit>
					sectionChildNode = ReportSource.CreateElement("Limit");
					sectionChildNode.InnerText = "";
					sectionNode.AppendChild(sectionChildNode);
					//</Limit>
					//<Units>
					sectionChildNode = ReportSource.CreateElement("Units");
					sectionChildNode.InnerText = FLPToCreate.Units;
					sectionNode.AppendChild(sectionChildNode);
					//</Units>
					//<Type>
					sectionChildNode = ReportSource.CreateElement("Type1");
					// Type1 and Type2 start at 0, the no-type entry of AvgType and FormulaType.
					sectionChildNode.InnerText = "0";
					sectionNode.AppendChild(sectionChildNode);
					//</Type>
					//<Type>
					sectionChildNode = ReportSource.CreateElement("Type2");
					sectionChildNode.InnerText = "0";
					sectionNode.AppendChild(sectionChildNode);
					//</Type>
				}
				catch
				{
					// Any failure while building discards the partly built element and returns
					// null rather than a half-filled Section.
					return null;
				}
			}
			return sectionNode;
		}

		#endregion

		#endregion
		#region DesignReport(IntPtr WindowHandle)

		/// <summary>
		/// Opens the ListLabel layout designer on this report's template. Variables cover the
		/// current month up to today and the fields come from GetFields with Position 0, so the
		/// designer sees every field name without GenerateData having run. Does nothing when
		/// ReportSource is null.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (ReportSource != null)
			{
				// The template is looked up in an lst folder next to the executable, using the
				// name GetTemplate returns; a missing file is logged and reported instead of
				// opening the designer.
				String TemplatePath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
				if (System.IO.File.Exists(TemplatePath))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

						// GetVariables evaluates each section's formulas for the current month
						// here, so opening the designer runs those calculations as well.
						LLDataItemCollection Variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

						AddVariablesToLL(Variables, this.LL);
						AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), this.LL);

						((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, TemplatePath);

						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception err)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
						// A user abort also aborts the ListLabel job; user aborts, license
						// violations and a missing native entry point are not shown to the user as
						// errors.
						if (err is combit.ListLabel20.LL_User_Aborted_Exception)
							((ListLabel)this.LL).Core.LlPrintAbort();
						if (!((err is combit.ListLabel20.LL_User_Aborted_Exception) || (err is combit.ListLabel20.LL_LicenseViolation_Exception) || (err is System.EntryPointNotFoundException)))
							ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, TemplatePath.Replace('\\', '/')), err);
					}
					finally
					{
						// Deletes the files that share the template's name with extensions .~lst,
						// .lsp, .lsv and .ll, whether or not the designer succeeded; File.Delete
						// does not throw when a file is absent.
						System.IO.File.Delete(System.IO.Path.ChangeExtension(TemplatePath, ".~lst"));
						System.IO.File.Delete(System.IO.Path.ChangeExtension(TemplatePath, ".lsp"));
						System.IO.File.Delete(System.IO.Path.ChangeExtension(TemplatePath, ".lsv"));
						System.IO.File.Delete(System.IO.Path.ChangeExtension(TemplatePath, ".ll"));
					}

				}
				else
				{
					ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, TemplatePath));
					ErrorHandler.Show(String.Format("Cannot find the template file: {0}", TemplatePath), "Cannot Print Report", null);
				}
			}
		}

		#endregion
		#region public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)

		/// <summary>
		/// Builds the print map for one month: template path, variables and exactly 31 field rows.
		/// A null ReportSource gives an empty map, and any exception is logged with the partly
		/// filled map still returned.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap Map = new ReportMap(base.ReportName);
			if (ReportSource != null)
			{
				// Default dates fall back to this month and today. ReportDate is always moved to
				// the 1st, so a date on the 17th becomes the 1st of that month, which GenerateData
				// and GetFields use as the base for day dates.
				ReportDate = (ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
				PrintDate = (PrintDate == default(DateTime) ? DateTime.Today : PrintDate);

				try
				{
					String LSTPath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					Map.SetLSTPath(LSTPath);

					// Fills _dataArrays for this month; it must come before the GetFields calls
					// below, which read those arrays.
					GenerateData(ReportDate);

					Map.AddVariables(GetVariables(ReportDate, PrintDate));
					// The row count is fixed at 31: in a 30-day month rows 1 to 30 carry data and
					// row 31 is an empty -1 row, so the template always gets 31 rows.
					for (Int32 index = 1; index <= 31; index++)
					{
						if (index > DateTimeEx.LengthOfMonth(ReportDate))
							Map.AddFieldsRow(GetFields(ReportDate, -1));
						else
							Map.AddFieldsRow(GetFields(ReportDate, index));
					}
				}
				catch (Exception err)
				{
					// Errors are only written to the log, and no dialog is shown here.
					ErrorHandler.WriteError(String.Format("Error in rptBellanex_PlantMonReport::GetReportMap() - {0}", err.ToString()));
				}
			}
			return Map;
		}

		#endregion
		#region private void GenerateData(DateTime ReportDate)

		/// <summary>
		/// Loads one daily value array per section for the month of ReportDate. GetReportMap passes
		/// a date already moved to the 1st, and the per-day loop builds each day's date from its
		/// year and month.
		/// </summary>
		private void GenerateData(DateTime ReportDate)
		{
			// Replacing the array drops the previous run's data, so slots past the section count
			// are null again; GetFields reads only slots within the count.
			_dataArrays = new TypedDataArray[_maxSections];
			System.Xml.XmlNodeList SectionList = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
			Int32 sectCount = SectionList.Count;
			// All 18 slots are visited, but only those backed by a Section get data; with 20
			// sections, sections 19 and 20 get no array.
			for (Int32 index = 1; index <= _maxSections; index++)
			{
				if (index <= sectCount)
				{
					String FacName = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Sections/Section[{0}]/FacName", index));
					String LocName = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Sections/Section[{0}]/LocName", index));
					String ParName = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Sections/Section[{0}]/ParName", index));
					String suseType1 = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Sections/Section[{0}]/Type1", index));
					String suseType2 = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Sections/Section[{0}]/Type2", index));
					Int32 useType1;
					// Only a comparison with 7 follows, so an unparsable type becomes 0 and any
					// other number passes through unchanged.
					if (!Int32.TryParse(suseType1, out useType1))
						useType1 = 0;
					Int32 useType2;
					if (!Int32.TryParse(suseType2, out useType2))
						useType2 = 0;

					// The LessThanType text from GeneralProperties becomes the method passed to
					// every formula context, so one setting applies to all sections.
					TypedData.GenericMethod lessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

					if (dataLP.IsValidLP(FacName, LocName, ParName))
					{
						// Percent removal (type 7) in either column replaces the plain daily
						// readings with a per-day percent-removal value computed against the
						// section's second point.
						if (useType1 == 7 || useType2 == 7)
						{
							_dataArrays[index - 1] = new TypedDataArray();
							String FacName2 = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Sections/Section[{0}]/FacName2", index));
							String LocName2 = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Sections/Section[{0}]/LocName2", index));
							String ParName2 = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Sections/Section[{0}]/ParName2", index));
							// One pass per calendar day of the month, so a 30-day month gives 30
							// formula evaluations for this section.
							for (Int32 day = 1; day <= ReportDate.LengthOfMonth(); day++)
							{
								DateTime QueryDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
								dataFormula.Context TContext = new dataFormula.Context(FacName, LocName, ParName, QueryDate, lessThanType);
								// The second point is written as facility:location,parameter;
								// FacName2 P, LocName2 Q and ParName2 R give
								// pct_rem(lp(~,~),lp(P:Q,R)).
								TypedData TValue = dataFormula.GetValue(String.Format("pct_rem(lp(~,~),lp({0}:{1},{2}))", FacName2, LocName2, ParName2), TContext, true, false);
								if (TValue != null && !TValue.IsBlank())
								{
									TValue.Source.DateTime = QueryDate;
									_dataArrays[index - 1].Add(TValue);
								}
								else
								{
									// Days without a value still get an entry, a blank stamped
									// with its date, so the array holds one item per day of the
									// month.
									TValue = TypedData.Blank;
									TValue.Source.DateTime = QueryDate;
									_dataArrays[index - 1].Add(TValue);
								}
							}
						}
						else
						{
							dataFormula.Context TContext = new dataFormula.Context(FacName, LocName, ParName, ReportDate, lessThanType);
							// PriorTo is the day after the month's last day; for a 31-day month
							// that is the 1st of the next month.
							TContext.PriorTo = ReportDate.LastOfMonth().AddDays(1);
							_dataArrays[index - 1] = new TypedDataArray(dataData.Range.Daily, TContext, false, false);
						}
					}
					else
					{
						// An invalid point still gets an empty array rather than null, so
						// GetFields finds no entry for any day and prints blanks for that column.
						_dataArrays[index - 1] = new TypedDataArray();
					}
				}
			}
		}

		#endregion
		#region public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)

		/// <summary>
		/// Builds the report-level variables: dates, page settings, general information, and ten
		/// C-variables for each of the 18 column slots. Summary values are evaluated here from the
		/// settings and do not read _dataArrays, so GenerateData is not needed first.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection Variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
			// Keeps the first eight characters of the stamp, the yyyymmdd part that the
			// Date_yyyymmdd field type expects.
			Variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
			Variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
			Variables.Add(new LLDataItem("Percent", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageSizePercent")));
			Variables.Add(new LLDataItem("OffsetX", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageXOffset")));
			Variables.Add(new LLDataItem("OffsetY", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/PageYOffset")));
			// General Information
			Variables.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
			Variables.Add(new LLDataItem("Facility", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Facility")));
			Variables.Add(new LLDataItem("Receiving", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Receiving")));
			Variables.Add(new LLDataItem("PlantType", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantType")));
			Variables.Add(new LLDataItem("County", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/County")));
			Variables.Add(new LLDataItem("Operator", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Operator")));
			Variables.Add(new LLDataItem("Population", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Population")));
			Variables.Add(new LLDataItem("NameTitle", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NameTitle")));
			Variables.Add(new LLDataItem("MailTo", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/MailTo")));
			// Shared Items
			TypedData.GenericMethod lessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
			dataFormula.Context TContext;
			// Sections
			System.Xml.XmlNodeList SectionList = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
			Int32 sectCount = SectionList.Count;
			for (Int32 index = 1; index <= _maxSections; index++)
			{
				// Slots past the section count still get all ten C-variables, empty, so the
				// template can refer to C01 through C18 for any section count; slot 4 gives names
				// such as C04.Header.
				if (index > sectCount)
				{
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.Header", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.SubSec", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.MPID", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.Total", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.PTLabel", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.PCalc", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.Permit", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.LTLabel", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.LCalc", index), ""));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.Limit", index), ""));
				}
				else
				{
					// XPath positions are 1-based like index, so Section[1] is the first section.
					System.Xml.XmlNode Section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + index.ToString() + "]");
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.Header", index), Section.SelectNodeTextOrReportError("Header")));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.SubSec", index), Section.SelectNodeTextOrReportError("Subsection")));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.MPID", index), Section.SelectNodeTextOrReportError("MPID")));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.Permit", index), Section.SelectNodeTextOrReportError("Permit")));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.Limit", index), Section.SelectNodeTextOrReportError("Limit")));
					String suseType1 = Section.SelectNodeTextOrReportError("Type1");
					String suseType2 = Section.SelectNodeTextOrReportError("Type2");
					String useDecimal = Section.SelectNodeTextOrReportError("Decimal");
					Int32 useType1;
					// A value that is missing, not a number, negative or past the last type falls
					// back to 0, which means no calculation and an empty label.
					if (!Int32.TryParse(suseType1, out useType1) || (useType1 < 0) || (useType1 >= AvgType.Length))
						useType1 = 0;
					Int32 useType2;
					if (!Int32.TryParse(suseType2, out useType2) || (useType2 < 0) || (useType2 >= AvgType.Length))
						useType2 = 0;
					Int32 UseDecimals;
					if (!Int32.TryParse(useDecimal, out UseDecimals))
						UseDecimals = 0;
					// Labels show the short code for each type: Type1 2 gives AVW, while Type2 7
					// gives AVG, the same code as type 1.
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.PTLabel", index), AvgType[useType1]));
					Variables.Add(new LLDataItem(String.Format("C{0:D2}.LTLabel", index), AvgType[useType2]));
					String pCalcFormula = FormulaType[useType1];
					String lCalcFormula = FormulaType[useType2];
					String cFacName = Section.SelectNodeTextOrReportError("FacName");
					String cLocName = Section.SelectNodeTextOrReportError("LocName");
					String cParName = Section.SelectNodeTextOrReportError("ParName");
					// Fills the placeholders of the percent-removal formula: LocName2 X and
					// ParName2 Y give pct_rem(m_avg(lp(~,~),0,0,0,0),m_avg(lp(X,Y),0,0,0,0)).
					if (useType1 == 7)
					{
						String cLocName2 = Section.SelectNodeTextOrReportError("LocName2");
						String cParName2 = Section.SelectNodeTextOrReportError("ParName2");
						pCalcFormula = String.Format(pCalcFormula, cLocName2, cParName2);
					}
					if (useType2 == 7)
					{
						String cLocName2 = Section.SelectNodeTextOrReportError("LocName2");
						String cParName2 = Section.SelectNodeTextOrReportError("ParName2");
						lCalcFormula = String.Format(lCalcFormula, cLocName2, cParName2);
					}
					// All three calculations run against ReportDate, which GetReportMap has
					// already moved to the first of the month.
					TContext = new dataFormula.Context(cFacName, cLocName, cParName, ReportDate, lessThanType);
					TypedData pValue = TypedData.Blank;
					TypedData lValue = TypedData.Blank;
					TypedData tValue = TypedData.Blank;
					// Calculations run only for a valid point; otherwise all three values stay
					// blank and their variables come out empty.
					if (dataLP.IsValidLP(cFacName, cLocName, cParName))
					{
						pValue = dataFormula.GetValue(pCalcFormula, TContext, true, false);
						lValue = dataFormula.GetValue(lCalcFormula, TContext, true, false);
						// Total is always the monthly sum, whatever Type1 and Type2 select.
						tValue = dataFormula.GetValue("m_sum(lp(~,~),0)", TContext, true, false);
					}
					// Each result is formatted with the section's Decimal setting before
					// conversion to text; a null or blank result becomes an empty string.
					if (pValue != null && !pValue.IsBlank())
					{
						pValue.DecimalPlaces = UseDecimals;
						Variables.Add(new LLDataItem(String.Format("C{0:D2}.PCalc", index), pValue.ToString()));
					}
					else
					{
						Variables.Add(new LLDataItem(String.Format("C{0:D2}.PCalc", index), ""));
					}
					if (lValue != null && !lValue.IsBlank())
					{
						lValue.DecimalPlaces = UseDecimals;
						Variables.Add(new LLDataItem(String.Format("C{0:D2}.LCalc", index), lValue.ToString()));
					}
					else
					{
						Variables.Add(new LLDataItem(String.Format("C{0:D2}.LCalc", index), ""));
					}
					if (tValue != null && !tValue.IsBlank())
					{
						tValue.DecimalPlaces = UseDecimals;
						Variables.Add(new LLDataItem(String.Format("C{0:D2}.Total", index), tValue.ToString()));
					}
					else
					{
						Variables.Add(new LLDataItem(String.Format("C{0:D2}.Total", index), ""));
					}
				}
			}
			// Sections reports the number of Section elements, which can be larger than the 18
			// slots filled above.
			Variables.Add(new LLDataItem("Sections", SectionList.Count.ToString(), LlFieldType.Text));
			return Variables;
		}

		#endregion
		#region public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)

		/// <summary>
		/// Builds one row of C01.Daily to C18.Daily fields. Position chooses the row kind: -1 gives
		/// an empty filler row, 0 a row of zeros, and 1 to 31 that day of ReportDate's month, read
		/// from _dataArrays, which GenerateData must have filled for the same month.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
		{
			LLDataItemCollection Fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
			if (Position == -1)
			{
				for (Int32 colIndex = 1; colIndex <= _maxSections; colIndex++)
				{
					Fields.Add(new LLDataItem(String.Format("C{0:D2}.Daily", colIndex), ""));
				}
			}
			else if (Position == 0)
			{
				// Zeros give the layout designer a value for every field name without loading
				// data; DesignReport asks for this row.
				for (Int32 colIndex = 1; colIndex <= _maxSections; colIndex++)
				{
					Fields.Add(new LLDataItem(String.Format("C{0:D2}.Daily", colIndex), "0"));
				}
			}
			else
			{
				// Position must be a real day of ReportDate's month or the DateTime constructor
				// throws; GetReportMap sends -1 for days past the month's end.
				DateTime QueryDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
				System.Xml.XmlNodeList SectionList = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
				Int32 sectCount = SectionList.Count;
				for (Int32 colIndex = 1; colIndex <= _maxSections; colIndex++)
				{
					if (colIndex <= sectCount)
					{
						Int32 useDecimals;
						// Decimal is read again for each column and falls back to 0 when it is
						// missing or not a number.
						if (!Int32.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + colIndex.ToString() + "]").SelectNodeTextOrReportError("Decimal"), out useDecimals))
							useDecimals = 0;
						// Matches on day of month only and takes the first entry for that day; a
						// slot with no entry for the day prints blank.
						TypedData TValue = _dataArrays[colIndex - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
						if (TValue != null)
						{
							TValue.DecimalPlaces = useDecimals;
							Fields.Add(new LLDataItem(String.Format("C{0:D2}.Daily", colIndex), TValue.IsBlank() ? "" : TValue.ToString()));
						}
						else
						{
							Fields.Add(new LLDataItem(String.Format("C{0:D2}.Daily", colIndex), ""));
						}
					}
					else
					{
						Fields.Add(new LLDataItem(String.Format("C{0:D2}.Daily", colIndex), ""));
					}
				}
			}
			return Fields;
		}
		#endregion

		#region public override bool ConvertReport(String FacName, RptSrcRecColl OldReportSource)

		/// <summary>
		/// Copies settings from an older name/value record collection into the current
		/// ReportSource, which must already have the layout from GetNewReportSource. Each value is
		/// written only when both the target node and the named record exist, so anything missing
		/// keeps its default. Sections are rebuilt from indexed records and appended, and the
		/// method returns true whenever it completes.
		/// </summary>
		public override bool ConvertReport(String FacName, RptSrcRecColl OldReportSource)
		{
			Boolean rtnValue = true;
			System.Xml.XmlNode tempNode;

			// GeneralProperties
			tempNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (tempNode != null)
			{
				System.Xml.XmlNode innerNode = tempNode.SelectSingleNode("LessThanType");
				if (innerNode != null && OldReportSource.ContainsName("_LTType"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				innerNode = tempNode.SelectSingleNode("PageSizePercent");
				if (innerNode != null && OldReportSource.ContainsName("tPercent"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				innerNode = tempNode.SelectSingleNode("PageXOffset");
				if (innerNode != null && OldReportSource.ContainsName("tOffsetX"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				innerNode = tempNode.SelectSingleNode("PageYOffset");
				if (innerNode != null && OldReportSource.ContainsName("tOffsetY"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}
			// GeneralInformation
			tempNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (tempNode != null)
			{
				System.Xml.XmlNode innerNode = tempNode.SelectSingleNode("PermitNumber");
				if (innerNode != null && OldReportSource.ContainsName("tPermit"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tPermit").Value;
				}
				innerNode = tempNode.SelectSingleNode("Facility");
				if (innerNode != null && OldReportSource.ContainsName("tFacility"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}
				innerNode = tempNode.SelectSingleNode("Receiving");
				if (innerNode != null && OldReportSource.ContainsName("tReceiving"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tReceiving").Value;
				}
				innerNode = tempNode.SelectSingleNode("PlantType");
				if (innerNode != null && OldReportSource.ContainsName("tPlantType"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tPlantType").Value;
				}
				innerNode = tempNode.SelectSingleNode("County");
				if (innerNode != null && OldReportSource.ContainsName("tCounty"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tCounty").Value;
				}
				innerNode = tempNode.SelectSingleNode("Operator");
				if (innerNode != null && OldReportSource.ContainsName("tOperator"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tOperator").Value;
				}
				innerNode = tempNode.SelectSingleNode("Population");
				if (innerNode != null && OldReportSource.ContainsName("tPopulation"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tPopulation").Value;
				}
				innerNode = tempNode.SelectSingleNode("NameTitle");
				if (innerNode != null && OldReportSource.ContainsName("tNameTitle"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;
				}
				innerNode = tempNode.SelectSingleNode("MailTo");
				// MailTo is filled from the tOffice record.
				if (innerNode != null && OldReportSource.ContainsName("tOffice"))
				{
					innerNode.InnerText = OldReportSource.GetRecByName("tOffice").Value;
				}
			}
			// Sections
			tempNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
			if (tempNode != null && OldReportSource.ContainsName("tSections"))
			{
				String fac = FacName;
				Int32 sCount;
				// If tSections is not a number, TryParse leaves sCount at 0 and no sections are
				// added.
				Int32.TryParse(OldReportSource.GetRecByName("tSections").Value, out sCount);
				for (Int32 index = 1; index <= sCount; index++)
				{
					String loc = "";
					String par = "";
					// Old record names carry a three-digit index: index 5 reads _Locat.005 and
					// _Param.005.
					String qName = String.Format("_Locat.{0:D3}", index);
					if (OldReportSource.ContainsName(qName))
						loc = OldReportSource.GetRecByName(qName).Value;
					qName = String.Format("_Param.{0:D3}", index);
					if (OldReportSource.ContainsName(qName))
						par = OldReportSource.GetRecByName(qName).Value;
					FLP NewFLP = new FLP();
					// ListType decides which parts of the point are required: facility only,
					// facility and location, or all three. The facility is always the FacName
					// argument, and when a required part is empty the section keeps a default FLP.
					switch (base.ListType)
					{
						case ReportListType.Facility:
							if (!String.IsNullOrEmpty(fac))
								NewFLP = new FLP(fac, "", "");
							break;
						case ReportListType.Location:
							if (!String.IsNullOrEmpty(fac) && !String.IsNullOrEmpty(loc))
								NewFLP = new FLP(fac, loc, "");
							break;
						default:
							if (!String.IsNullOrEmpty(fac) && !String.IsNullOrEmpty(loc) && !String.IsNullOrEmpty(par))
								NewFLP = new FLP(fac, loc, par);
							break;
					}
					// CreateNewFLPNode supplies the defaults, such as the header set to the
					// parameter name, and the records below overwrite them.
					System.Xml.XmlNode newNode = CreateNewFLPNode(NewFLP);
					System.Xml.XmlNode tempNode2 = newNode.SelectSingleNode("FacName2");
					qName = String.Format("_Param2.{0:D3}", index);
					// The second facility is taken from the FacName argument and is written only
					// when a _Param2 record exists for this index.
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = FacName;
					}
					tempNode2 = newNode.SelectSingleNode("LocName2");
					qName = String.Format("_Locat2.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					tempNode2 = newNode.SelectSingleNode("ParName2");
					qName = String.Format("_Param2.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					tempNode2 = newNode.SelectSingleNode("Header");
					qName = String.Format("tHeader.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					tempNode2 = newNode.SelectSingleNode("Decimal");
					qName = String.Format("_Format.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						String value = OldReportSource.GetRecByName(qName).Value;
						// Only digits are kept, so F2 becomes 2; an empty or whitespace value
						// becomes 0.
						if (!String.IsNullOrWhiteSpace(value))
							tempNode2.InnerText = value.RemoveAllExcept("0123456789".ToCharArray());
						else
							tempNode2.InnerText = "0";
					}
					tempNode2 = newNode.SelectSingleNode("Subsection");
					qName = String.Format("tSubSec.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					tempNode2 = newNode.SelectSingleNode("MPID");
					qName = String.Format("tMPID.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					tempNode2 = newNode.SelectSingleNode("Units");
					qName = String.Format("tUnits.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					tempNode2 = newNode.SelectSingleNode("Permit");
					qName = String.Format("tPermit.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					tempNode2 = newNode.SelectSingleNode("Limit");
					qName = String.Format("tLimit.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					// Type codes are copied as text without a range check; GetVariables maps
					// out-of-range values to 0, and GenerateData only tests for 7.
					tempNode2 = newNode.SelectSingleNode("Type1");
					qName = String.Format("_PType.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					tempNode2 = newNode.SelectSingleNode("Type2");
					qName = String.Format("_LType.{0:D3}", index);
					if (tempNode2 != null && OldReportSource.ContainsName(qName))
					{
						tempNode2.InnerText = OldReportSource.GetRecByName(qName).Value;
					}
					// Sections are appended in index order, so old index n becomes the Section[n]
					// that GenerateData and GetVariables read.
					tempNode.AppendChild(newNode);
				}
			}
			return rtnValue;
		}
	
		#endregion
	}

}
