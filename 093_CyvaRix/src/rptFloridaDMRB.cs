/*
 * Defines a Florida DMR Part B wastewater report that builds its XML report source, feeds the List
 * & Label engine, and copies old report settings into the new layout. GetNewReportSource creates
 * the Properties and Data skeleton with an empty Sections list, and CreateNewFLPNode and
 * ConvertReport add Section elements to it. Before a print or design run, GenerateData fills the
 * shared _tdaArray with one daily data array per Section for the report month. GetVariables and
 * GetFields then read that array by section position, so GenerateData has to run before them. Up
 * to 99 sections map to variable and field prefixes C01 through C99.
 */
using ZendeLia;
using static ZendeLia.dataFormula;
using ZendeLia.SharedResources;
using combit.ListLabel20;
using combit.ListLabel20.DataProviders;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Report definition: its overrides describe identity, setup pages and navigation, and its data
	/// methods turn each Section of the report source into C-prefixed variables and daily fields.
	/// </summary>
	public class rptFloridaDMRB : baseReport
	{
		/// <summary>
		/// Holds one slot per section position, with index equal to position minus one, so
		/// Section[1] is slot 0. GenerateData fills it; a null slot means there is no section at
		/// that position or the run is in design mode, and GetVariables then reports blank totals
		/// for it.
		/// </summary>
		private TypedDataArray[] _tdaArray;

		public override string ReportState { get { return "FL"; } }

		public override string ReportDesc { get { return "Florida DMR Part B"; } }

		public override string ReportGroup { get { return "FL DMR"; } }

		public override string ReportEditor { get { return "rptFloridaDMRB.dll"; } }

		public override object ReportType { get { return ReportTypeWastewater.Florida_DMR_PartB; } }

		/// <summary>
		/// Written into the ReleaseNumber element of every new report source.
		/// </summary>
		public override int ReleaseNum { get { return 2501; } }

		public override bool IsCustom { get { return false; } }

		public override bool IsListStyle { get { return true; } }

		public override Size NavImageSize { get { return new Size(200, 250); } }

		public override byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }

		public override Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }

		/// <summary>
		/// Matches the fixed 99-slot data array and the 1..99 loops in GenerateData, GetVariables
		/// and GetFields.
		/// </summary>
		public override int SectionMaximum { get { return 99; } }

		public rptFloridaDMRB()
		{
		}

		/// <summary>
		/// Only this constructor allocates the 99-slot data array that GenerateData, GetVariables
		/// and GetFields index into.
		/// </summary>
		public rptFloridaDMRB(bool InitListLabel)
			: base(InitListLabel)
		{
			_tdaArray = new TypedDataArray[99];
		}

		public override List<object> GetSetupDialogs()
		{
			// The dialog type names here are the same keys used by GetNavigationRegions and
			// GetToolTip.
			return new List<object>() { new frmGeneralProperties(), new frmGeneralInformation(), new frmParameters(), new frmPlantStaffing() };
		}

		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Every region is shifted 50 pixels right, so the parameters box corners (9,71) and
			// (288,314) become (59,71) and (338,314).
			int offset = 50;
			Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
			regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(9 + offset, 17), new Point(288 + offset, 71)) });
			regions.Add("frmParameters", new Rectangle[] { RectangleFromPoints(new Point(9 + offset, 71), new Point(288 + offset, 314)) });
			regions.Add("frmPlantStaffing", new Rectangle[] { RectangleFromPoints(new Point(8 + offset, 331), new Point(288 + offset, 369)) });
			// This region spans almost the whole navigation image, so it overlaps the other three
			// regions.
			regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offset, 1), new Point(299 + offset, 399)) });

			return regions;
		}

		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// Any page name not listed below falls through and is returned unchanged as its own
			// tip.
			string tip = PageName;
			switch (PageName)
			{
				case "frmGeneralProperties":
					tip = "General Properties";
					break;
				case "frmGeneralInformation":
					tip = "General Information";
					break;
				case "frmParameters":
					tip = "F:L:P Definitions";
					break;
				case "frmPlantStaffing":
					tip = "Plant Staffing";
					break;
				default:
					break;
			}
			return tip;
		}

		/// <summary>
		/// Builds a blank report document with a Properties block (report description, release,
		/// editor, template file) and a Data block holding defaults, empty general information
		/// fields, and an empty Sections list.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument rptSource = new XmlDocument();
			XmlNode CyvaRix = rptSource.CreateElement("CyvaRix");
			XmlNode Properties = rptSource.CreateElement("Properties");
			XmlNode ptyNode;
			// Build properties
			ptyNode = rptSource.CreateElement("ReportType");
			ptyNode.InnerText = this.ReportDesc;
			Properties.AppendChild(ptyNode);
			ptyNode = rptSource.CreateElement("ReleaseNumber");
			ptyNode.InnerText = this.ReleaseNum.ToString();
			Properties.AppendChild(ptyNode);
			ptyNode = rptSource.CreateElement("Editor");
			ptyNode.InnerText = this.ReportEditor;
			Properties.AppendChild(ptyNode);
			ptyNode = rptSource.CreateElement("Template");
			ptyNode.InnerText = "rptFloridaDMRB.lst";
			Properties.AppendChild(ptyNode);
			// Attach
			CyvaRix.AppendChild(Properties);

			// Build data elements
			XmlNode Data = rptSource.CreateElement("Data");
			XmlNode GenProps = rptSource.CreateElement("GeneralProperties");
			XmlNode prop;
			// -------------------------------------------------------
			// Build general properties data settings
			prop = rptSource.CreateElement("LessThanType");
			// Default less-than setting. GenerateData passes this text to
			// ReportHelpers.GetGenericMethod for every section, and ConvertReport may replace it
			// with the old _LTType value.
			prop.InnerText = "0x0FFF0F3F";
			GenProps.AppendChild(prop);

			prop = rptSource.CreateElement("PageSizePercent");
			prop.InnerText = "100";
			GenProps.AppendChild(prop);

			prop = rptSource.CreateElement("PageXOffset");
			prop.InnerText = "0";
			GenProps.AppendChild(prop);

			prop = rptSource.CreateElement("PageYOffset");
			prop.InnerText = "0";
			GenProps.AppendChild(prop);

			Data.AppendChild(GenProps);
			// -------------------------------------------------------
			// Build report specific data settings
			XmlNode GenInfo = rptSource.CreateElement("GeneralInformation");
			// Empty elements are created up front because GetVariables reads InnerText from each
			// of these paths without a null check, so a missing element would throw there.
			GenInfo.AppendChild(rptSource.CreateElement("PermitNumber"));
			GenInfo.AppendChild(rptSource.CreateElement("Facility"));

			GenInfo.AppendChild(rptSource.CreateElement("Class1"));
			GenInfo.AppendChild(rptSource.CreateElement("Class2"));
			GenInfo.AppendChild(rptSource.CreateElement("Class3"));
			GenInfo.AppendChild(rptSource.CreateElement("Class4"));
			GenInfo.AppendChild(rptSource.CreateElement("CertNum1"));
			GenInfo.AppendChild(rptSource.CreateElement("CertNum2"));
			GenInfo.AppendChild(rptSource.CreateElement("CertNum3"));
			GenInfo.AppendChild(rptSource.CreateElement("CertNum4"));
			GenInfo.AppendChild(rptSource.CreateElement("Name1"));
			GenInfo.AppendChild(rptSource.CreateElement("Name2"));
			GenInfo.AppendChild(rptSource.CreateElement("Name3"));
			GenInfo.AppendChild(rptSource.CreateElement("Name4"));

			XmlNode _loopIndex;

			// Default shift titles. ConvertReport overwrites them when the old source has tTitle1
			// to tTitle4.
			_loopIndex = rptSource.CreateElement("Title1");
			_loopIndex.InnerText = "Day Shift Operator";
			GenInfo.AppendChild(_loopIndex);

			_loopIndex = rptSource.CreateElement("Title2");
			_loopIndex.InnerText = "Evening Shift Operator";
			GenInfo.AppendChild(_loopIndex);

			_loopIndex = rptSource.CreateElement("Title3");
			_loopIndex.InnerText = "Night Shift Operator";
			GenInfo.AppendChild(_loopIndex);

			_loopIndex = rptSource.CreateElement("Title4");
			_loopIndex.InnerText = "Lead Shift Operator";
			GenInfo.AppendChild(_loopIndex);

			Data.AppendChild(GenInfo);

			// Starts empty; each Section added later takes the next position, which becomes its C
			// number and its _tdaArray slot.
			Data.AppendChild(rptSource.CreateElement("Sections"));

			// Attach
			CyvaRix.AppendChild(Data);

			// Add to new document
			rptSource.AppendChild(CyvaRix);

			return rptSource;
		}

		/// <summary>
		/// Builds a detached Section element that the caller must append. It returns null when
		/// ReportSource or the FLP is null, or when anything inside fails. The parameter name is
		/// stored twice, as ParName, which GenerateData uses for the data lookup, and as
		/// ParameterName, which GetVariables shows as PName. ParameterCode and MonitoringSiteID
		/// start empty.
		/// </summary>
		public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
		{
			if (ReportSource != null && FLPToCreate != null)
			{
				try
				{
					XmlElement NewEle = ReportSource.CreateElement("Section");
					XmlElement ChildEle;

					ChildEle = ReportSource.CreateElement("FacName");
					ChildEle.InnerText = FLPToCreate.FacName;
					NewEle.AppendChild(ChildEle);

					ChildEle = ReportSource.CreateElement("LocName");
					ChildEle.InnerText = FLPToCreate.LocName;
					NewEle.AppendChild(ChildEle);

					ChildEle = ReportSource.CreateElement("ParName");
					ChildEle.InnerText = FLPToCreate.ParName;
					NewEle.AppendChild(ChildEle);

					ChildEle = ReportSource.CreateElement("ParameterName");
					ChildEle.InnerText = FLPToCreate.ParName;
					NewEle.AppendChild(ChildEle);
					NewEle.AppendChild(ReportSource.CreateElement("ParameterCode"));
					NewEle.AppendChild(ReportSource.CreateElement("MonitoringSiteID"));

					ChildEle = ReportSource.CreateElement("Units");
					ChildEle.InnerText = FLPToCreate.Units;
					NewEle.AppendChild(ChildEle);

					ChildEle = ReportSource.CreateElement("Decimals");
					// Stored as text; every reader parses it with int.TryParse, which falls back
					// to 0 decimals when parsing fails.
					ChildEle.InnerText = FLPToCreate.Decimal.ToString();
					NewEle.AppendChild(ChildEle);

					return NewEle;
				}
				catch
				{
				}
			}
			return null;
		}

		/// <summary>
		/// Opens the layout designer on the template in the lst folder next to the executable. It
		/// prepares design-mode data, variables for the current month up to today, and Position 0
		/// field definitions so the designer can list every name.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (ReportSource != null)
			{
				string strTemplate = Path.Combine(Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
				if (File.Exists(strTemplate))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;
						// Design mode sets every slot to null, so the Total and Avg variables come
						// out blank and no database data is read.
						GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today), true);
						LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						AddVariablesToLL(vars, LL);
						// Position 0 yields zero placeholders for all 99 C##.Daily fields without
						// touching _tdaArray.
						AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
						LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, strTemplate);
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (System.Exception ex)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
						// A user abort also cancels the engine's job. Abort, license and missing
						// entry point errors are swallowed without a message; any other error is
						// shown with the template path.
						if (ex is LL_User_Aborted_Exception)
						{
							LL.Core.LlPrintAbort();
						}
						if (!(ex is LL_User_Aborted_Exception) &&
							!(ex is LL_LicenseViolation_Exception) &&
							!(ex is EntryPointNotFoundException))
						{
							ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, strTemplate.Replace('\\', '/')), ex);
						}
					}
					finally
					{
						// Runs on both success and failure, removing the side files the designer
						// derives from the template name, e.g. template x.lst gives x.~lst, x.lsp,
						// x.lsv and x.ll.
						File.Delete(Path.ChangeExtension(strTemplate, ".~lst"));
						File.Delete(Path.ChangeExtension(strTemplate, ".lsp"));
						File.Delete(Path.ChangeExtension(strTemplate, ".lsv"));
						File.Delete(Path.ChangeExtension(strTemplate, ".ll"));
					}
				}
				else
				{
					// A missing template is logged and reported to the user, and the designer is
					// not opened.
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, strTemplate));
					ErrorHandler.Show(String.Format("Cannot find the template file: {0}", strTemplate), "Cannot Print Report");
				}
			}
		}

		/// <summary>
		/// Builds the print map for one month. A default DateTime for either argument means the
		/// current month or today. Any other report date is snapped to the first of its month, so
		/// the 17th becomes the 1st.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap rptMap = new ReportMap(ReportName);
			if (ReportSource != null)
			{
				ReportDate = (ReportDate == new DateTime() ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
				PrintDate = (PrintDate == new DateTime() ? DateTime.Today : PrintDate);
				try
				{
					string strTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					rptMap.SetLSTPath(strTemplate);
					GenerateData(ReportDate, false);
					rptMap.AddVariables(GetVariables(ReportDate, PrintDate));
					// Adds one field row per calendar day, 28 to 31 rows, and passes the day
					// number as Position to GetFields.
					for (int ctr = 1; ctr <= DateTimeEx.LengthOfMonth(ReportDate); ctr++)
					{
						rptMap.AddFieldsRow(GetFields(ReportDate, ctr));
					}
				}
				catch (Exception ex)
				{
					// Errors are only logged, and the partly filled map is still returned to the
					// caller.
					ErrorHandler.WriteError(string.Format("Error in rptFloridaDMRB::GetReportMap() - {0}", ex.ToString()));
				}
			}
			return rptMap;
		}

		/// <summary>
		/// Refreshes every slot of _tdaArray for the month of ReportDate. In design mode all 99
		/// slots are cleared; otherwise each existing Section gets a daily array and each missing
		/// position gets null.
		/// </summary>
		private void GenerateData(DateTime ReportDate, bool DesignMode)
		{
			for (int indSect = 1; indSect <= 99; indSect++)
			{
				if (DesignMode)
				{
					_tdaArray[indSect - 1] = null;
				}
				else
				{
					// XPath positions are 1-based, so Section[indSect] lines up with slot indSect
					// - 1.
					XmlNode sect = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + indSect.ToString() + "]");
					if (sect != null)
					{
						string facName = sect.SelectSingleNode("FacName").InnerText;
						string locName = sect.SelectSingleNode("LocName").InnerText;
						string parName = sect.SelectSingleNode("ParName").InnerText;
						bool isZero;
						// The less-than setting is read from GeneralProperties for each section,
						// so all sections share one method.
						TypedData.GenericMethod LT = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out isZero);
						Context pdmsCntxt = new Context(facName, locName, parName, ReportDate, LT, false);
						// Set to the day after the month's last day, e.g. for a 30-day month the
						// bound is the 1st of the next month.
						pdmsCntxt.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
						TypedDataArray tda = new TypedDataArray(dataData.Range.Daily, pdmsCntxt, true, true);
						_tdaArray[indSect - 1] = tda;
					}
					else
					{
						_tdaArray[indSect - 1] = null;
					}
				}
			}
		}

		/// <summary>
		/// Supplies the header variables plus, for each of the 99 positions, the name, code,
		/// monitoring point, units, monthly Total and monthly Avg. It reads totals from _tdaArray,
		/// so it must follow GenerateData for the same month.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

			// Shared Properties
			vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), (LlFieldType)67108871));
			vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), (LlFieldType)67108871));
			vars.Add(new LLDataItem("PermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
			vars.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
			vars.Add(new LLDataItem("Class1", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Class1").InnerText));
			vars.Add(new LLDataItem("Class2", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Class2").InnerText));
			vars.Add(new LLDataItem("Class3", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Class3").InnerText));
			vars.Add(new LLDataItem("Class4", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Class4").InnerText));
			vars.Add(new LLDataItem("CertNum1", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNum1").InnerText));
			vars.Add(new LLDataItem("CertNum2", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNum2").InnerText));
			vars.Add(new LLDataItem("CertNum3", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNum3").InnerText));
			vars.Add(new LLDataItem("CertNum4", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNum4").InnerText));
			vars.Add(new LLDataItem("Name1", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name1").InnerText));
			vars.Add(new LLDataItem("Name2", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name2").InnerText));
			vars.Add(new LLDataItem("Name3", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name3").InnerText));
			vars.Add(new LLDataItem("Name4", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name4").InnerText));
			vars.Add(new LLDataItem("Title1", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Title1").InnerText));
			vars.Add(new LLDataItem("Title2", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Title2").InnerText));
			vars.Add(new LLDataItem("Title3", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Title3").InnerText));
			vars.Add(new LLDataItem("Title4", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Title4").InnerText));
			// The Sections variable gives the template the count of existing Section elements.
			XmlNodeList _sections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
			vars.Add(new LLDataItem("Sections", _sections.Count.ToString()));

			// Specific Properties
			for (int _index = 1; _index <= 99; _index++)
			{
				// Sections
				XmlNode _section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + _index.ToString() + "]");
				// Names use two-digit positions, so position 7 produces C07.PName, C07.Total and
				// so on.
				if (_section != null)
				{
					int _dec;
					// If Decimals is not a number, _dec stays 0 and totals print with no decimals.
					int.TryParse(_section.SelectSingleNode("Decimals").InnerText, out _dec);
					vars.Add(new LLDataItem(String.Format("C{0:D2}.PName", _index), _section.SelectSingleNode("ParameterName").InnerText));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.PCode", _index), _section.SelectSingleNode("ParameterCode").InnerText));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.MonPt", _index), _section.SelectSingleNode("MonitoringSiteID").InnerText));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.Units", _index), _section.SelectSingleNode("Units").InnerText));

					// Sum and Avg come from the section's daily array for the month; a null slot
					// yields TypedData.Blank.
					TypedData tdSum = _tdaArray[_index - 1] == null ? TypedData.Blank : _tdaArray[_index - 1].Sum();
					tdSum.DecimalPlaces = _dec;
					vars.Add(new LLDataItem(String.Format("C{0:D2}.Total", _index), tdSum.ToString()));

					TypedData tdAvg = _tdaArray[_index - 1] == null ? TypedData.Blank : _tdaArray[_index - 1].Avg();
					tdAvg.DecimalPlaces = _dec;
					vars.Add(new LLDataItem(String.Format("C{0:D2}.Avg", _index), tdAvg.ToString()));
				}
				else
				{
					// Positions without a section still define their variables as empty strings,
					// so any template reference to C01 through C99 resolves.
					vars.Add(new LLDataItem(String.Format("C{0:D2}.PName", _index), ""));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.PCode", _index), ""));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.SCode", _index), ""));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.MonPt", _index), ""));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.Units", _index), ""));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.Total", _index), ""));
					vars.Add(new LLDataItem(String.Format("C{0:D2}.Avg", _index), ""));
				}
			}
			return vars;
		}

		/// <summary>
		/// Position 0 returns field definitions for the designer; positions 1 and up are days of
		/// the ReportDate month and return that day's value for every section.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			LLDataItemCollection flds = new LLDataItemCollection(LLDataItemCollectionType.Fields);

			if (Position == 0)
			{
				// Offering field names
				for (int indSect = 1; indSect <= 99; indSect++)
				{
					// The placeholder is zero, given the section's decimal count so the designer
					// sees the field with its configured precision.
					TypedData tdOut = new TypedData(0.0);
					XmlNode _section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + indSect.ToString() + "]");
					if (_section != null)
					{
						int _dec;
						int.TryParse(_section.SelectSingleNode("Decimals").InnerText, out _dec);
						tdOut.DecimalPlaces = _dec;
					}
					else
					{
						tdOut.DecimalPlaces = 0;
					}
					flds.Add(new LLDataItem(String.Format("C{0:D2}.Daily", indSect), tdOut.ToString()));
				}
			}
			else
			{
				// 28-31 days
				DateTime rptDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
				for (int indSect = 1; indSect <= 99; indSect++)
				{
					TypedData tdOut = TypedData.Blank;
					XmlNode _section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + indSect.ToString() + "]");
					if (_section != null)
					{
						// Set decimals and units
						tdOut = _tdaArray[indSect - 1].GetElementByDateTime(rptDate);
						if (tdOut != null)
						{
							int _dec;
							int.TryParse(_section.SelectSingleNode("Decimals").InnerText, out _dec);
							tdOut.DecimalPlaces = _dec;
						}
					}
					flds.Add(new LLDataItem(String.Format("C{0:D2}.Daily", indSect), tdOut == null ? "" : tdOut.ToString()));
				}
			}
			return flds;
		}

		/// <summary>
		/// Copies settings from an old record collection into the current report source. Each
		/// target node is updated only if it exists and the old collection holds the matching name;
		/// anything else keeps its default. The method returns true in every path shown.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool converted = true;

			XmlNode GenProps = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (GenProps != null)
			{
				XmlNode ndGP;
				ndGP = GenProps.SelectSingleNode("LessThanType");
				if (ndGP != null && OldReportSource.ContainsName("_LTType"))
				{
					ndGP.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				ndGP = GenProps.SelectSingleNode("PageSizePercent");
				if (ndGP != null && OldReportSource.ContainsName("tPercent"))
				{
					ndGP.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				ndGP = GenProps.SelectSingleNode("PageXOffset");
				if (ndGP != null && OldReportSource.ContainsName("tOffsetX"))
				{
					ndGP.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				ndGP = GenProps.SelectSingleNode("PageYOffset");
				if (ndGP != null && OldReportSource.ContainsName("tOffsetY"))
				{
					ndGP.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}

			XmlNode GenInfs = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (GenInfs != null)
			{
				XmlNode ndGI;
				ndGI = GenInfs.SelectSingleNode("PermitNumber");
				if (ndGI != null && OldReportSource.ContainsName("tPermitNum"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Facility");
				if (ndGI != null && OldReportSource.ContainsName("tFacility"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Class1");
				if (ndGI != null && OldReportSource.ContainsName("tClass1"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tClass1").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Class2");
				if (ndGI != null && OldReportSource.ContainsName("tClass2"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tClass2").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Class3");
				if (ndGI != null && OldReportSource.ContainsName("tClass3"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tClass3").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Class4");
				if (ndGI != null && OldReportSource.ContainsName("tClass4"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tClass4").Value;
				}
				ndGI = GenInfs.SelectSingleNode("CertNum1");
				if (ndGI != null && OldReportSource.ContainsName("tCertNum1"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tCertNum1").Value;
				}
				ndGI = GenInfs.SelectSingleNode("CertNum2");
				if (ndGI != null && OldReportSource.ContainsName("tCertNum2"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tCertNum2").Value;
				}
				ndGI = GenInfs.SelectSingleNode("CertNum3");
				if (ndGI != null && OldReportSource.ContainsName("tCertNum3"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tCertNum3").Value;
				}
				ndGI = GenInfs.SelectSingleNode("CertNum4");
				if (ndGI != null && OldReportSource.ContainsName("tCertNum4"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tCertNum4").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Name1");
				if (ndGI != null && OldReportSource.ContainsName("tName1"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tName1").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Name2");
				if (ndGI != null && OldReportSource.ContainsName("tName2"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tName2").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Name3");
				if (ndGI != null && OldReportSource.ContainsName("tName3"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tName3").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Name4");
				if (ndGI != null && OldReportSource.ContainsName("tName4"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tName4").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Title1");
				if (ndGI != null && OldReportSource.ContainsName("tTitle1"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tTitle1").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Title2");
				if (ndGI != null && OldReportSource.ContainsName("tTitle2"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tTitle2").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Title3");
				if (ndGI != null && OldReportSource.ContainsName("tTitle3"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tTitle3").Value;
				}
				ndGI = GenInfs.SelectSingleNode("Title4");
				if (ndGI != null && OldReportSource.ContainsName("tTitle4"))
				{
					ndGI.InnerText = OldReportSource.GetRecByName("tTitle4").Value;
				}
			}

			XmlNode Sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
			if (Sections != null)
			{
				string _factype = FacName;
				int _numsect = 0;
				// tSections gives the old section count; if it does not parse, _numsect stays 0
				// and no sections are added.
				int.TryParse(OldReportSource.GetRecByName("tSections").Value, out _numsect);
				for (int _sect = 1; _sect <= _numsect; _sect++)
				{
					string _locType = "";
					string _parType = "";
					// Old keys use three-digit section numbers, e.g. section 7 reads _Locat.007
					// and _Param.007.
					string _rdKey = String.Format("_Locat.{0:D3}", _sect);
					if (OldReportSource.ContainsName(_rdKey))
					{
						_locType = OldReportSource.GetRecByName(_rdKey).Value;
					}
					_rdKey = String.Format("_Param.{0:D3}", _sect);
					if (OldReportSource.ContainsName(_rdKey))
					{
						_parType = OldReportSource.GetRecByName(_rdKey).Value;
					}
					FLP flp = new FLP();
					// ListType decides which parts the FLP needs: facility only, facility and
					// location, or all three. When a needed part is empty, the default FLP from
					// new FLP() is used instead.
					switch (ListType)
					{
						case ReportListType.Facility:
							if (!string.IsNullOrEmpty(_factype))
							{
								flp = new FLP(_factype, "", "");
							}
							break;
						case ReportListType.Location:
							if (!string.IsNullOrEmpty(_factype) && !string.IsNullOrEmpty(_locType))
							{
								flp = new FLP(_factype, _locType, "");
							}
							break;
						default:
							if (!string.IsNullOrEmpty(_factype) && !string.IsNullOrEmpty(_locType) && !string.IsNullOrEmpty(_parType))
							{
								flp = new FLP(_factype, _locType, _parType);
							}
							break;
					} // End Switch
					// Sections are appended in old section order, so each old section number
					// becomes the same position and C number here.
					Sections.AppendChild(CreateNewFLPNode(flp));
				}
			}
			return converted;
		}
	}
}
