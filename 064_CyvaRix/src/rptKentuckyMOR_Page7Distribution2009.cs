/*
 * Builds a list-style monthly report for List & Label (combit): two configured daily parameter
 * series plus combined and free chlorine readings for each distribution section, grouped into
 * North, South, East and West columns. Settings live in an XML report source, created by
 * GetNewReportSource and edited through the setup dialogs. GenerateData must run first: it fills
 * the ten-slot tda array and the NumDays text. GetVariables then turns those arrays into monthly
 * summaries and GetFields into one row per day. DesignReport and GetReportMap both follow this
 * order, and ConvertReport copies older name/value settings into the XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using combit.ListLabel20;

using ZendeLia;
using dataData=ZendeLia.dataData;

namespace CyvaRix
{
	public partial class rptKentuckyMOR_Page7Distribution : baseReport
	{
		/// <summary>
		/// The fixed report identity and host settings. VerifyFormsCount is 1, matching the single
		/// form that GetVerifyForms returns, and ListType is Location, which picks the branch
		/// ConvertReport uses when it rebuilds sections.
		/// </summary>
		public override string ReportState { get { return "KY"; } }
		public override string ReportDesc { get { return "Kentucky MOR Page 7 Distribution"; } }
		public override string ReportGroup { get { return ""; } }
		public override string ReportEditor { get { return "rptKentuckyMOR_Page7Distribution.dll"; } }
		public override object ReportType { get { return ReportTypeWater.Kentucky_MOR_Page7Distribution; } }
		public override int ReleaseNum { get { return 2500; } }
		public override bool IsCustom { get { return false; } }
		public override bool IsListStyle { get { return true; } }
		public override bool LocationsOnly { get { return true; } }
		public override ReportListType ListType { get { return ZendeLia.ReportListType.Location; } }
		public override Size NavImageSize { get { return new Size(300, 400); } }
		public override byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
		public override Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }
		public override int VerifyFormsCount { get { return 1; } }
		/// <summary>
		/// Ten value series shared by GenerateData, GetVariables and GetFields: slots 0 and 1 hold
		/// the C1 and C2 daily series, and slots 2/3, 4/5, 6/7 and 8/9 hold combined/free chlorine
		/// for North, South, East and West in that order. It is replaced whole on each GenerateData
		/// call.
		/// </summary>
		private TypedDataArray[] tda = new TypedDataArray[10];
		/// <summary>
		/// Count of days with at least one direction reading, written by GenerateData as text and
		/// passed out as the NumDays variable. It stays empty until GenerateData has run.
		/// </summary>
		private string NumDays = "";

		/// <summary>
		/// Creates a new rptKentuckyMOR_Page7Distribution
		/// </summary>
		public rptKentuckyMOR_Page7Distribution() : base()
		{

		}

		/// <summary>
		/// Creates a new rptKentuckyMOR_Page7Distribution
		/// </summary>
		/// <param name="InitListLabel">Whether or not to initialize ListLabel</param>
		public rptKentuckyMOR_Page7Distribution(bool InitListLabel) : base(InitListLabel)
		{

		}

		/// <summary>
		/// Dictionary list of form names and form instances
		/// </summary>
		/// <returns>Dictionary list of report setup dialogs</returns>
		public override List<object> GetSetupDialogs()
		{
			// The form class names here are the same keys used by GetNavigationRegions and
			// GetToolTip, so a renamed or added dialog needs matching entries in both.
			return new List<object> {
				new frmGeneralProperties(),
				new frmGeneralInformation(),
				new frmChemicalsAdded(),
				new frmLocations(),
				new frmChlorineResiduals()

			};
		}

		/// <summary>
		/// Dictionary list of formnames and rectangles
		/// </summary>
		/// <returns>Returns dictionary list of report navigation regions</returns>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Every X coordinate below is shifted right by this amount; Y coordinates are used as
			// written. For example the frmChemicalsAdded region runs from X 83 to 137 once the
			// offset is added.
			int SetupTabOffsetX = 50;

			Dictionary<string, Rectangle[]> _Dict = new Dictionary<string, Rectangle[]>();
			// frmGeneralInformation is the only page given two separate clickable regions.
			_Dict.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(170 + SetupTabOffsetX, 35), new Point(280 + SetupTabOffsetX, 68)), RectangleFromPoints(new Point(182 + SetupTabOffsetX, 343), new Point(263 + SetupTabOffsetX, 370)) });
			_Dict.Add("frmChemicalsAdded", new Rectangle[] { RectangleFromPoints(new Point(33 + SetupTabOffsetX, 88), new Point(87 + SetupTabOffsetX, 312)) });
			_Dict.Add("frmLocations", new Rectangle[] { RectangleFromPoints(new Point(99 + SetupTabOffsetX, 131), new Point(280 + SetupTabOffsetX, 312)) });
			_Dict.Add("frmChlorineResiduals", new Rectangle[] { RectangleFromPoints(new Point(99 + SetupTabOffsetX, 75), new Point(280 + SetupTabOffsetX, 111)) });
			// frmGeneralProperties spans the full navigation image area (300 by 400, shifted by
			// the offset), so it overlaps every other region.
			_Dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + SetupTabOffsetX, 1), new Point(299 + SetupTabOffsetX, 399)) });

			return _Dict;
		}

		/// <summary>
		/// Gets text to display in the tooltip for the picture box at a certain position
		/// </summary>
		/// <param name="ReportSource">Represents report XML document</param>
		/// <param name="PageName">The page name over which we want to display a tooltip</param>
		/// <param name="MousePosition">The position of the mouse over the navigation picturebox</param>
		/// <returns>The string to display in the tooltip for the given position along with an offset</returns>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// A page name with no case below is returned unchanged as its own tooltip text.
			string _return = PageName;
		
			switch (PageName)
			{
				case "frmGeneralProperties":
					_return = "General Properties";
					break;
				case "frmGeneralInformation":
					_return = "General Information";
					break;
				case "frmChemicalsAdded":
					_return = "Chemicals Added";
					break;
				case "frmLocations":
					_return = "Locations";
					break;
				case "frmChlorineResiduals":
					_return = "Chlorine Residuals (ppm)";
					break;
			}

			return _return;
		}

		/// <summary>
		/// Creates a new default report source XML document
		/// </summary>
		/// <returns>A default report source XML document</returns>
		public override XmlDocument GetNewReportSource()
		{
			// Builds the default XML skeleton. GenerateData, GetVariables and ConvertReport look
			// up these exact element paths under CyvaRix/Data, so a renamed element here must be
			// renamed in those lookups too.
			XmlDocument _newXml = new XmlDocument();
			XmlNode _rootNode = _newXml.CreateElement("CyvaRix");

			XmlNode _propertiesNode = _newXml.CreateElement("Properties");
			XmlNode _type = _newXml.CreateElement("ReportType");
			_type.InnerText = this.ReportDesc;
			_propertiesNode.AppendChild(_type);
			_type = _newXml.CreateElement("ReleaseNumber");
			_type.InnerText = this.ReleaseNum.ToString();
			_propertiesNode.AppendChild(_type);
			_type = _newXml.CreateElement("Editor");
			_type.InnerText = this.ReportEditor;
			_propertiesNode.AppendChild(_type);
			_type = _newXml.CreateElement("Template");
			// The template file name, which the base class presumably resolves through
			// GetTemplate; DesignReport and GetReportMap join that name with the lst folder beside
			// the executable.
			_type.InnerText = "rptKentuckyMOR_Page7Distribution.lst";
			_propertiesNode.AppendChild(_type);

			_rootNode.AppendChild(_propertiesNode);

			XmlNode _dataNode = _newXml.CreateElement("Data");

			XmlNode _generalPropertiesNode = _newXml.CreateElement("GeneralProperties");
			XmlNode _generalProperty = _newXml.CreateElement("LessThanType");
			// Default less-than handling, converted by ReportHelpers.GetGenericMethod in
			// GenerateData and copied over from _LTType by ConvertReport.
			_generalProperty.InnerText = "0x0FFF0F3F";
			_generalPropertiesNode.AppendChild(_generalProperty);
			_generalProperty = _newXml.CreateElement("PageSizePercent");
			_generalProperty.InnerText = "100";
			_generalPropertiesNode.AppendChild(_generalProperty);
			_generalProperty = _newXml.CreateElement("PageXOffset");
			_generalProperty.InnerText = "0";
			_generalPropertiesNode.AppendChild(_generalProperty);
			_generalProperty = _newXml.CreateElement("PageYOffset");
			_generalProperty.InnerText = "0";
			_generalPropertiesNode.AppendChild(_generalProperty);
			_dataNode.AppendChild(_generalPropertiesNode);

			XmlNode _generalInformationNode = _newXml.CreateElement("GeneralInformation");
			// These five start empty; CLComb and CLFree later hold the parameter names queried for
			// combined and free chlorine, and DisChlor is passed out as a Boolean variable.
			_generalInformationNode.AppendChild(_newXml.CreateElement("PWSID"));
			_generalInformationNode.AppendChild(_newXml.CreateElement("PlantID"));
			_generalInformationNode.AppendChild(_newXml.CreateElement("DisChlor"));
			_generalInformationNode.AppendChild(_newXml.CreateElement("CLComb"));
			_generalInformationNode.AppendChild(_newXml.CreateElement("CLFree"));
			XmlNode _generalProperties = _newXml.CreateElement("NumPage");
			// The page is numbered 7 of 11 by default; both values can be changed in the XML and
			// are sent to the template unchanged.
			_generalProperties.InnerText = "7";
			_generalInformationNode.AppendChild(_generalProperties);
			_generalProperties = _newXml.CreateElement("NumPageOf");
			_generalProperties.InnerText = "11";
			_generalInformationNode.AppendChild(_generalProperties);
			_dataNode.AppendChild(_generalInformationNode);

			// Creates C1 and C2, the two single-series columns. Their Decimal value of 1 sets how
			// many decimals the daily, total and average values are printed with.
			for (int i = 1; i <= 2; i++)
			{
				XmlNode _facilityNode = _newXml.CreateElement(string.Format("C{0}", i));
				_facilityNode.AppendChild(_newXml.CreateElement("FacName"));
				_facilityNode.AppendChild(_newXml.CreateElement("LocName"));
				_facilityNode.AppendChild(_newXml.CreateElement("ParName"));
				_generalProperties = _newXml.CreateElement("Decimal");
				_generalProperties.InnerText = "1";
				_facilityNode.AppendChild(_generalProperties);
				_dataNode.AppendChild(_facilityNode);
			}

			// Sections starts empty and gets one Section child per location added by the user or
			// by ConvertReport.
			_dataNode.AppendChild(_newXml.CreateElement("Sections"));

			_rootNode.AppendChild(_dataNode);
			_newXml.AppendChild(_rootNode);

			return _newXml;
		}
		public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
		{
			// Builds a detached Section element with FacName, LocName and an NSEW direction preset
			// to North; the caller appends it. It returns null when there is no report source, no
			// FLP, or when building the element throws.
			XmlNode _new = null;
			if (ReportSource != null && FLPToCreate != null)
			{
				try
				{
					string _FacName, _LocName;
					_FacName = FLPToCreate.FacName; _LocName = FLPToCreate.LocName;
					_new = ReportSource.CreateElement("Section");
					XmlNode _part = null;
					_part = ReportSource.CreateElement("FacName");
					_part.InnerText = _FacName;
					_new.AppendChild(_part);
					_part = ReportSource.CreateElement("LocName");
					_part.InnerText = _LocName;
					_new.AppendChild(_part);
					_part = ReportSource.CreateElement("NSEW");
					_part.InnerText = "North";
					_new.AppendChild(_part);
				}
				catch
				{
					return null;
				}
			}
			return _new;
		}
		public override bool CanAdd(FLP FLPToAdd)
		{
			// Returns false when a section with the same facility and location already exists,
			// compared case-insensitively with EqualsNoCase. The parameter name plays no part, so
			// one location can be listed only once whatever its parameter.
			bool _can = false;
			XmlNodeList _sectionNodes = this.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
			foreach (XmlNode _sectionNode in _sectionNodes)
			{
				if (_sectionNode != null)
				{
					string _FacName = "", _LocName = "";
					XmlNode _partNode = _sectionNode.SelectSingleNode("FacName");
					if (_partNode != null) { _FacName = _partNode.InnerText; }
					_partNode = _sectionNode.SelectSingleNode("LocName");
					if (_partNode != null) { _LocName = _partNode.InnerText; }
					if (FLPToAdd.FacName.EqualsNoCase(_FacName) && FLPToAdd.LocName.EqualsNoCase(_LocName)) { _can = true; }
				}
			}
			return !_can;
		}
		public override string GetFLPDisplayText(XmlDocument ReportSource, int ItemID)
		{
			// ItemID is zero-based while XPath positions start at 1, so ItemID 0 selects
			// Section[1].
			XmlNode _locationNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
			string _facName = _locationNode.SelectSingleNode("FacName").InnerText;
			string _locName = _locationNode.SelectSingleNode("LocName").InnerText;
			string _NSEW = _locationNode.SelectSingleNode("NSEW").InnerText;

			if (!string.IsNullOrEmpty(_facName) && !string.IsNullOrEmpty(_locName))
			{
				// The direction is appended to the location text, e.g. a South section at location
				// L shows as "L   (South)" (three spaces). A section missing either name falls
				// back to an empty FLP's text.
				return (new FLP(_facName, string.Format("{0}   ({1})", _locName, _NSEW), "")).ToString();
			}
			return (new FLP()).ToString();
		}
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (this.ReportSource != null)
			{
				// Template path is the executable's folder, then lst, then the template name;
				// GetReportMap builds the same path.
				string _TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
				if (File.Exists(_TemplatePath))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

						// Design mode always previews the current month: data is generated from
						// the first of this month, and fields are sent with Position 0, which
						// gives every column a "0" placeholder instead of a real day.
						GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));

						LLDataItemCollection _vars = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						this.AddVariablesToLL(_vars, this.LL);
						this.AddFieldsToLL(this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), this.LL);
						this.LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, _TemplatePath);

						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

						// A user abort is passed on to LlPrintAbort. Aborts, license violations
						// and EntryPointNotFoundException are not shown to the user; any other
						// error is shown with the template path written using forward slashes.
						if (ex is combit.ListLabel20.LL_User_Aborted_Exception) { this.LL.Core.LlPrintAbort(); }
						if ((!(ex is combit.ListLabel20.LL_User_Aborted_Exception)) && (!(ex is combit.ListLabel20.LL_LicenseViolation_Exception)) && (!(ex is System.EntryPointNotFoundException)))
						{
							ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, _TemplatePath.Replace('\\', '/')), ex);
						}
					}
					finally
					{
						// Runs whether design succeeded or not, removing the .~lst, .lsp, .lsv and
						// .ll files that share the template's base name.
						File.Delete(Path.ChangeExtension(_TemplatePath, ".~lst"));
						File.Delete(Path.ChangeExtension(_TemplatePath, ".lsp"));
						File.Delete(Path.ChangeExtension(_TemplatePath, ".lsv"));
						File.Delete(Path.ChangeExtension(_TemplatePath, ".ll"));
					}
				}
				else
				{
					// A missing template is written to the error log with a timestamp and also
					// shown in a dialog, and the designer is not opened.
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, _TemplatePath));
					ErrorHandler.Show(string.Format("Cannot find the template file: {0}", _TemplatePath), "Cannot Print Report");
				}
			}
		}
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap _Map = new ReportMap(this.ReportName);

			if (this.ReportSource != null)
			{
				// A MinValue report date means the current month; any other date is moved to the
				// first of its month, so every report covers a whole calendar month. A MinValue
				// print date becomes today.
				ReportDate = ((ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
				PrintDate = ((PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate);

				try
				{
					string _TemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
					_Map.SetLSTPath(_TemplatePath);

					GenerateData(ReportDate);

					_Map.AddVariables(this.GetVariables(ReportDate, PrintDate));
					// Always adds 31 rows so the template has a fixed layout; days beyond the
					// month's end get blank rows. In a 30-day month, row 31 is built with Position
					// -1.
					for (int i = 1; i <= 31; i++)
					{
						if (i > DateTimeEx.LengthOfMonth(ReportDate))
						{
							_Map.AddFieldsRow(GetFields(ReportDate, -1));
						}
						else
						{
							_Map.AddFieldsRow(GetFields(ReportDate, i));
						}
					}
				}
				catch (Exception ex)
				{
					// Errors are only logged, so the caller gets back a map that may be partly
					// filled.
					ZendeLia.ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page7Distribution::GetReportMap() - {0}", ex.ToString()));
				}
			}
			return _Map;
		}
		private void GenerateData(DateTime ReportDate)
		{
			// Resets all ten slots. Slots 2 to 9 start as empty arrays to be filled day by day
			// below, and slots 0 and 1 are built in the next loop.
			tda = new TypedDataArray[10];
			tda[2] = new TypedDataArray();
			tda[3] = new TypedDataArray();
			tda[4] = new TypedDataArray();
			tda[5] = new TypedDataArray();
			tda[6] = new TypedDataArray();
			tda[7] = new TypedDataArray();
			tda[8] = new TypedDataArray();
			tda[9] = new TypedDataArray();

			// C1 and C2 are each loaded as a daily series through a data context for their own
			// facility, location and parameter, using the report's less-than method.
			for (int i = 1; i <= 2; i++)
			{
				string FacName = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
				string LocName = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
				string ParName = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;

				// The LessThanType text from GeneralProperties is turned into the method passed to
				// the data context.
				TypedData.GenericMethod Method = ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
				dataFormula.Context Con = new dataFormula.Context(FacName, LocName, ParName, ReportDate, Method);
				// PriorTo is the day after the last of the month, so for a 30-day month it is the
				// 1st of the next month.
				Con.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
				tda[i - 1] = new TypedDataArray(dataData.Range.Daily, Con, false, false);
			}

			// The two chlorine parameter names are shared by every section; sections do not pick
			// their own.
			string parFree = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CLFree").InnerText;
			string parComb = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CLComb").InnerText;

			// Sections are grouped by their NSEW text. Each FLP is given the combined-chlorine
			// name as its parameter, but the queries below select both parameters.
			List<FLP> _NorthFLP = new List<FLP>();
			List<FLP> _SouthFLP = new List<FLP>();
			List<FLP> _EastFLP = new List<FLP>();
			List<FLP> _WestFLP = new List<FLP>();

			XmlNodeList _sectionNodes = this.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
			foreach (XmlNode _sectionNode in _sectionNodes)
			{
				string _facName = _sectionNode.SelectSingleNode("FacName").InnerText;
				string _locName = _sectionNode.SelectSingleNode("LocName").InnerText;
				string _dir = _sectionNode.SelectSingleNode("NSEW").InnerText;

				// Sections without both a facility and a location name are skipped entirely.
				if (!string.IsNullOrEmpty(_facName) && !string.IsNullOrEmpty(_locName))
				{
					switch (_dir)
					{
						case "North":
							_NorthFLP.Add(new FLP(_facName, _locName, parComb));
							break;
						case "South":
							_SouthFLP.Add(new FLP(_facName, _locName, parComb));
							break;
						case "East":
							_EastFLP.Add(new FLP(_facName, _locName, parComb));
							break;
						case "West":
							_WestFLP.Add(new FLP(_facName, _locName, parComb));
							break;
						// Any direction text other than the four exact, case-sensitive names is
						// counted as North.
						default:
							_NorthFLP.Add(new FLP(_facName, _locName, parComb));
							break;
					}
				}
			}

			// One DataSet per direction, each holding one table per facility, named after that
			// facility.
			DataSet _ds0n = new DataSet();
			DataSet _ds0s = new DataSet();
			DataSet _ds0e = new DataSet();
			DataSet _ds1w = new DataSet();

			// One connection serves all four direction queries. Each direction block sends one
			// query per distinct facility and covers all of that facility's locations in that
			// direction.
			using (Sql _Sql = new Sql())
			{
				foreach (string facName in _NorthFLP.Select(f => f.FacName).Distinct())
				{
					string[] locNames = _NorthFLP.Where(l => l.FacName == facName).Select(l => l.LocName).Distinct().ToArray();
					List<ZendeLiaSqlParam> _params = new List<ZendeLiaSqlParam>();
					// Each location name becomes its own parameter, @loc0, @loc1 and so on, so two
					// locations give "IN (@loc0,@loc1)".
					string[] _locParams = new string[locNames.Length];
					for (int p = 0; p < locNames.Length; p++)
					{
						_locParams[p] = string.Format("@loc{0}", p);
						_params.Add(new ZendeLiaSqlParam(_locParams[p], locNames[p], SqlDbType.NVarChar));
					}
					string locSql = string.Join(",", _locParams);
					// The {0} in the table name is left for dataFacility.FacilitySql, which is
					// given the facility name. RIGHT(DateTime,4) = '0000' keeps only stored times
					// whose last four characters, the HHMM part, are 0000, and rows whose value
					// equals the blank marker are left out.
					string sql = "SELECT * FROM \"{0}Data\" WHERE LocName IN (" + locSql + ") AND ParName IN (@parFree,@parComb) AND DateTime >= @date1 AND DateTime < @date2 AND RIGHT(DateTime,4) = '0000' AND Value != @blank";
					_params.Add(new ZendeLiaSqlParam("@parFree", parFree, SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@parComb", parComb, SqlDbType.NVarChar));
					// The range is half-open: from the first of the month up to but not including
					// the first of the next month, both written as YYYYMMDDHHMM text to match the
					// stored DateTime column.
					_params.Add(new ZendeLiaSqlParam("@date1", ReportDate.FirstOfMonth().ToYYYYMMDDHHMM(), SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@date2", ReportDate.FirstOfMonth().AddMonths(1).ToYYYYMMDDHHMM(), SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@blank", TypedData.Blank.Value, SqlDbType.Float));
					SqlParams prms = new SqlParams(_params.ToArray());
					DataTable _dt = _Sql.ReadDataTable(ZendeLia.dataFacility.FacilitySql(sql, facName, _Sql), prms);
					// Only facilities that returned rows get a table, so a later lookup of a
					// facility with no rows gets no table and lands in that loop's catch.
					if (_dt.Rows.Count > 0)
					{
						_dt.TableName = facName;
						_ds0n.Tables.Add(_dt);
					}
				}
				foreach (string facName in _SouthFLP.Select(f => f.FacName).Distinct())
				{
					string[] locNames = _SouthFLP.Where(l => l.FacName == facName).Select(l => l.LocName).Distinct().ToArray();
					List<ZendeLiaSqlParam> _params = new List<ZendeLiaSqlParam>();
					string[] _locParams = new string[locNames.Length];
					for (int p = 0; p < locNames.Length; p++)
					{
						_locParams[p] = string.Format("@loc{0}", p);
						_params.Add(new ZendeLiaSqlParam(_locParams[p], locNames[p], SqlDbType.NVarChar));
					}
					string locSql = string.Join(",", _locParams);
					string sql = "SELECT * FROM \"{0}Data\" WHERE LocName IN (" + locSql + ") AND ParName IN (@parFree,@parComb) AND DateTime >= @date1 AND DateTime < @date2 AND RIGHT(DateTime,4) = '0000' AND Value != @blank";
					_params.Add(new ZendeLiaSqlParam("@parFree", parFree, SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@parComb", parComb, SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@date1", ReportDate.FirstOfMonth().ToYYYYMMDDHHMM(), SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@date2", ReportDate.FirstOfMonth().AddMonths(1).ToYYYYMMDDHHMM(), SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@blank", TypedData.Blank.Value, SqlDbType.Float));
					SqlParams prms = new SqlParams(_params.ToArray());
					DataTable _dt = _Sql.ReadDataTable(ZendeLia.dataFacility.FacilitySql(sql, facName, _Sql), prms);
					if (_dt.Rows.Count > 0)
					{
						_dt.TableName = facName;
						_ds0s.Tables.Add(_dt);
					}
				}
				foreach (string facName in _EastFLP.Select(f => f.FacName).Distinct())
				{
					string[] locNames = _EastFLP.Where(l => l.FacName == facName).Select(l => l.LocName).Distinct().ToArray();
					List<ZendeLiaSqlParam> _params = new List<ZendeLiaSqlParam>();
					string[] _locParams = new string[locNames.Length];
					for (int p = 0; p < locNames.Length; p++)
					{
						_locParams[p] = string.Format("@loc{0}", p);
						_params.Add(new ZendeLiaSqlParam(_locParams[p], locNames[p], SqlDbType.NVarChar));
					}
					string locSql = string.Join(",", _locParams);
					string sql = "SELECT * FROM \"{0}Data\" WHERE LocName IN (" + locSql + ") AND ParName IN (@parFree,@parComb) AND DateTime >= @date1 AND DateTime < @date2 AND RIGHT(DateTime,4) = '0000' AND Value != @blank";
					_params.Add(new ZendeLiaSqlParam("@parFree", parFree, SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@parComb", parComb, SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@date1", ReportDate.FirstOfMonth().ToYYYYMMDDHHMM(), SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@date2", ReportDate.FirstOfMonth().AddMonths(1).ToYYYYMMDDHHMM(), SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@blank", TypedData.Blank.Value, SqlDbType.Float));
					SqlParams prms = new SqlParams(_params.ToArray());
					DataTable _dt = _Sql.ReadDataTable(ZendeLia.dataFacility.FacilitySql(sql, facName, _Sql), prms);
					if (_dt.Rows.Count > 0)
					{
						_dt.TableName = facName;
						_ds0e.Tables.Add(_dt);
					}
				}
				foreach (string facName in _WestFLP.Select(f => f.FacName).Distinct())
				{
					string[] locNames = _WestFLP.Where(l => l.FacName == facName).Select(l => l.LocName).Distinct().ToArray();
					List<ZendeLiaSqlParam> _params = new List<ZendeLiaSqlParam>();
					string[] _locParams = new string[locNames.Length];
					for (int p = 0; p < locNames.Length; p++)
					{
						_locParams[p] = string.Format("@loc{0}", p);
						_params.Add(new ZendeLiaSqlParam(_locParams[p], locNames[p], SqlDbType.NVarChar));
					}
					string locSql = string.Join(",", _locParams);
					string sql = "SELECT * FROM \"{0}Data\" WHERE LocName IN (" + locSql + ") AND ParName IN (@parFree,@parComb) AND DateTime >= @date1 AND DateTime < @date2 AND RIGHT(DateTime,4) = '0000' AND Value != @blank";
					_params.Add(new ZendeLiaSqlParam("@parFree", parFree, SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@parComb", parComb, SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@date1", ReportDate.FirstOfMonth().ToYYYYMMDDHHMM(), SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@date2", ReportDate.FirstOfMonth().AddMonths(1).ToYYYYMMDDHHMM(), SqlDbType.NVarChar));
					_params.Add(new ZendeLiaSqlParam("@blank", TypedData.Blank.Value, SqlDbType.Float));
					SqlParams prms = new SqlParams(_params.ToArray());
					DataTable _dt = _Sql.ReadDataTable(ZendeLia.dataFacility.FacilitySql(sql, facName, _Sql), prms);
					if (_dt.Rows.Count > 0)
					{
						_dt.TableName = facName;
						_ds1w.Tables.Add(_dt);
					}
				}
			}

			// For each day, each direction adds at most one combined and one free entry, dated
			// that day, to its pair of arrays.
			for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
			{
				DateTime tempDate = new DateTime(ReportDate.Year, ReportDate.Month, day);

				//north combined and free chlorine data
				foreach (FLP _flp in _NorthFLP)
				{
					try
					{
						// Finds that location's rows at midnight of the day. Single quotes in the
						// location name are doubled because the name sits inside a quoted literal
						// of the filter expression.
						DataRow[] _drss = _ds0n.Tables[_flp.FacName].Select(string.Format("LocName = '{0}' AND DateTime = '{1}'", _flp.LocName.Replace("'", "''"), tempDate.ToYYYYMMDDHHMM()));
						// A section with no rows for the day adds nothing, and the next section in
						// the same direction is tried.
						if (_drss != null && _drss.Length > 0)
						{
							// If more than one row has the parameter, the first one is used; a
							// parameter with no row becomes a blank dated that day, so once a
							// section has any row both arrays get an entry.
							var comb = _drss.Where(d => d["ParName"] as string == parComb).Select(d => d["Value"]).FirstOrDefault();
							var free = _drss.Where(d => d["ParName"] as string == parFree).Select(d => d["Value"]).FirstOrDefault();

							if (comb != null)
							{
								TypedData td = new TypedData(comb);
								td.Source.DateTime = tempDate;
								tda[2].Add(td);
							}
							else
							{
								TypedData td = TypedData.Blank;
								td.Source.DateTime = tempDate;
								tda[2].Add(td);
							}

							if (free != null)
							{
								TypedData td = new TypedData(free);
								td.Source.DateTime = tempDate;
								tda[3].Add(td);
							}
							else
							{
								TypedData td = TypedData.Blank;
								td.Source.DateTime = tempDate;
								tda[3].Add(td);
							}
							// The first section with data for the day supplies it, and the
							// remaining sections in this direction are not read for that day.
							break;
						}
					}
					catch
					{
						// Reached when the facility has no result table, among other failures; the
						// same blank instance goes into both arrays. The blank is recorded only
						// for the last section, so a later section can still supply the day.
						if (_NorthFLP.IndexOf(_flp) < _NorthFLP.Count - 1) { continue; }
						TypedData td = TypedData.Blank;
						td.Source.DateTime = tempDate;
						tda[2].Add(td);
						tda[3].Add(td);
					}
				}

				//south combined and free chlorine data
				foreach (FLP _flp in _SouthFLP)
				{
					// Same per-day rule as the North loop, writing to slots 4 (combined) and 5
					// (free).
					try
					{
						DataRow[] _drss = _ds0s.Tables[_flp.FacName].Select(string.Format("LocName = '{0}' AND DateTime = '{1}'", _flp.LocName.Replace("'", "''"), tempDate.ToYYYYMMDDHHMM()));
						if (_drss != null && _drss.Length > 0)
						{
							var comb = _drss.Where(d => d["ParName"] as string == parComb).Select(d => d["Value"]).FirstOrDefault();
							var free = _drss.Where(d => d["ParName"] as string == parFree).Select(d => d["Value"]).FirstOrDefault();

							if (comb != null)
							{
								TypedData td = new TypedData(comb);
								td.Source.DateTime = tempDate;
								tda[4].Add(td);
							}
							else
							{
								TypedData td = TypedData.Blank;
								td.Source.DateTime = tempDate;
								tda[4].Add(td);
							}

							if (free != null)
							{
								TypedData td = new TypedData(free);
								td.Source.DateTime = tempDate;
								tda[5].Add(td);
							}
							else
							{
								TypedData td = TypedData.Blank;
								td.Source.DateTime = tempDate;
								tda[5].Add(td);
							}
							break;
						}
					}
					catch
					{
						// As in the North handler, a failure is only turned into a blank when this
						// is the last South section.
						if (_SouthFLP.IndexOf(_flp) < _SouthFLP.Count - 1) { continue; }
						TypedData td = TypedData.Blank;
						td.Source.DateTime = tempDate;
						tda[4].Add(td);
						tda[5].Add(td);
					}
				}

				//east combined and free chlorine data
				foreach (FLP _flp in _EastFLP)
				{
					// Same per-day rule as the North loop, writing to slots 6 (combined) and 7
					// (free).
					try
					{
						DataRow[] _drss = _ds0e.Tables[_flp.FacName].Select(string.Format("LocName = '{0}' AND DateTime = '{1}'", _flp.LocName.Replace("'", "''"), tempDate.ToYYYYMMDDHHMM()));
						if (_drss != null && _drss.Length > 0)
						{
							var comb = _drss.Where(d => d["ParName"] as string == parComb).Select(d => d["Value"]).FirstOrDefault();
							var free = _drss.Where(d => d["ParName"] as string == parFree).Select(d => d["Value"]).FirstOrDefault();

							if (comb != null)
							{
								TypedData td = new TypedData(comb);
								td.Source.DateTime = tempDate;
								tda[6].Add(td);
							}
							else
							{
								TypedData td = TypedData.Blank;
								td.Source.DateTime = tempDate;
								tda[6].Add(td);
							}

							if (free != null)
							{
								TypedData td = new TypedData(free);
								td.Source.DateTime = tempDate;
								tda[7].Add(td);
							}
							else
							{
								TypedData td = TypedData.Blank;
								td.Source.DateTime = tempDate;
								tda[7].Add(td);
							}
							break;
						}
					}
					catch
					{
						// A failed lookup is skipped unless this is the last East section, which
						// records one blank in both arrays.
						if (_EastFLP.IndexOf(_flp) < _EastFLP.Count - 1) { continue; }
						TypedData td = TypedData.Blank;
						td.Source.DateTime = tempDate;
						tda[6].Add(td);
						tda[7].Add(td);
					}
				}

				//west combined and free chlorine data
				foreach (FLP _flp in _WestFLP)
				{
					// Same per-day rule as the North loop, writing to slots 8 (combined) and 9
					// (free).
					try
					{
						DataRow[] _drss = _ds1w.Tables[_flp.FacName].Select(string.Format("LocName = '{0}' AND DateTime = '{1}'", _flp.LocName.Replace("'", "''"), tempDate.ToYYYYMMDDHHMM()));
						if (_drss != null && _drss.Length > 0)
						{
							var comb = _drss.Where(d => d["ParName"] as string == parComb).Select(d => d["Value"]).FirstOrDefault();
							var free = _drss.Where(d => d["ParName"] as string == parFree).Select(d => d["Value"]).FirstOrDefault();

							if (comb != null)
							{
								TypedData td = new TypedData(comb);
								td.Source.DateTime = tempDate;
								tda[8].Add(td);
							}
							else
							{
								TypedData td = TypedData.Blank;
								td.Source.DateTime = tempDate;
								tda[8].Add(td);
							}

							if (free != null)
							{
								TypedData td = new TypedData(free);
								td.Source.DateTime = tempDate;
								tda[9].Add(td);
							}
							else
							{
								TypedData td = TypedData.Blank;
								td.Source.DateTime = tempDate;
								tda[9].Add(td);
							}
							break;
						}
					}
					catch
					{
						// A failed lookup is skipped unless this is the last West section, which
						// records one blank in both arrays.
						if (_WestFLP.IndexOf(_flp) < _WestFLP.Count - 1) { continue; }
						TypedData td = TypedData.Blank;
						td.Source.DateTime = tempDate;
						tda[8].Add(td);
						tda[9].Add(td);
					}
				}
			}

			// Counts the days on which any direction array, slots 2 to 9, holds a non-blank value;
			// C1 and C2 are not counted. Each day counts once however many directions report it,
			// so readings only on days 1 to 20 give "20".
			int intReportedDays = 0;
			for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
			{
				TypedData vals = TypedData.Blank;

				for (int i = 2; i <= 9; i++)
				{
					vals = tda[i].FirstOrDefault(x => x.Value != TypedData.Blank && x.Source.DateTime.Day == day);
					if (vals != null && vals != TypedData.Blank )
					{
						intReportedDays++;
						break;
					}
				}
			}

			// Stored as text for GetVariables, and so only current after GenerateData has run for
			// the same month.
			NumDays = string.Format("{0}", intReportedDays);
		}
		/// <summary>
		/// Depends on tda and NumDays from a prior GenerateData call; calling it first would read
		/// empty or old arrays.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection _vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
			DateTime _date = new DateTime(ReportDate.Year, ReportDate.Month, 1);
			// Only the first eight characters of YYYYMMDDHHMM are kept, so the template gets
			// YYYYMMDD dates; the report date is always the first of its month.
			_vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(_date).Substring(0, 8), LlFieldType.UserFormat | LlFieldType.UserFormatDate));
			_vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.UserFormat | LlFieldType.UserFormatDate));
			_vars.Add(new LLDataItem("PWSID", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
			_vars.Add(new LLDataItem("PlantID", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantID")));
			_vars.Add(new LLDataItem("NumPage", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
			_vars.Add(new LLDataItem("NumPageOf", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));


			string _discl = this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DisChlor");
			// The raw DisChlor text is passed out as a Boolean and is also tested below to choose
			// which monthly less-than count is filled in.
			_vars.Add(new LLDataItem("DisChlor", _discl, LlFieldType.Boolean));
			_vars.Add(new LLDataItem("NumDays", NumDays));

			// int.MaxValue marks "no minimum yet"; if no direction produces a non-blank minimum,
			// MonCombMin or MonFreeMin comes out empty instead of that number.
			double _overallCombMin = int.MaxValue;
			double _overallFreeMin = int.MaxValue;
			int _overallCombCount = 0; int _overallFreeCount = 0;
			int _overallCombLT = 0; int _overallFreeLT = 0;
			// Runs once per tda slot, so the cases below line up with the slot layout: 0 and 1 are
			// the C columns, then combined and free pairs for North, South, East and West.
			for (int i = 0; i < 10; i++)
			{
				switch (i)
				{
					case 0:
					case 1:
						{
							string _fname = this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", i + 1));
							string _lname = this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", i + 1));
							string _pname = this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", i + 1));
							string _decimal = this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i + 1));

							_vars.Add(new LLDataItem(string.Format("C{0}.FacName", i + 1), _fname));
							_vars.Add(new LLDataItem(string.Format("C{0}.LocName", i + 1), _lname));
							_vars.Add(new LLDataItem(string.Format("C{0}.ParName", i + 1), _pname));

							int _local;
							// A Decimal setting that is not an integer gives 0 decimal places for
							// the total and average.
							if (!int.TryParse(_decimal, out _local)) { _local = 0; }

							// Total and average of the whole month's series; a blank result is
							// passed out as an empty string instead of a formatted value.
							var total = tda[i].Sum();
							total.DecimalPlaces = _local;
							_vars.Add(new LLDataItem(string.Format("C{0}.Total", i + 1), (total.IsBlank() ? "" : total.ToString())));

							var average = tda[i].Avg();
							average.DecimalPlaces = _local;
							_vars.Add(new LLDataItem(string.Format("C{0}.Avg", i + 1), (average.IsBlank() ? "" : average.ToString())));
						}
						break;

					case 2:
					case 3:
						{
							// Direction averages and minimums are always shown with two decimals,
							// whatever the C column settings say.
							var average = tda[i].Avg();
							average.DecimalPlaces = 2;
							_vars.Add(new LLDataItem(string.Format("North.{0}", (i == 2 ? "CLCombAvg" : "CLFreeAvg")), (average.IsBlank() ? "" : average.ToString())));

							var min = tda[i].Min();
							min.DecimalPlaces = 2;
							_vars.Add(new LLDataItem(string.Format("North.{0}", (i == 2 ? "CLCombMin" : "CLFreeMin")), (min.IsBlank() ? "" : min.ToString())));

							// A non-blank minimum lowers the monthly minimum for its kind;
							// combined and free minimums are tracked separately across all four
							// directions.
							if (!min.IsBlank())
							{
								if (i == 2)
								{
									if (min.Value < _overallCombMin) { _overallCombMin = min.Value; }
								}
								else
								{
									if (min.Value < _overallFreeMin) { _overallFreeMin = min.Value; }
								}
							}

							// Counts the entries that are not TypedData.Blank and, of those, the
							// ones under the limit: below 0.5 for combined and below 0.2 for free.
							// Combined readings of 0.4 and 0.6 give a count of 2 and a less-than
							// count of 1.
							int _count = 0;
							int _lt = 0;
							foreach (TypedData td in tda[i])
							{
								if (td != TypedData.Blank)
								{
									_count++;
									if (td.Value < (i == 2 ? 0.5 : 0.2)) { _lt++; }
								}
							}
							_vars.Add(new LLDataItem(string.Format("North.{0}", (i == 2 ? "CLCombCnt" : "CLFreeCnt")), _count.ToString()));
							_vars.Add(new LLDataItem(string.Format("North.{0}", (i == 2 ? "CLCombLT" : "CLFreeLT")), _lt.ToString()));

							// The direction's counts are added to the monthly totals for its kind.
							if (i == 2)
							{
								_overallCombCount += _count;
								_overallCombLT += _lt;
							}
							else
							{
								_overallFreeCount += _count;
								_overallFreeLT += _lt;
							}
						}
						break;

					case 4:
					case 5:
						{
							// Same summary as the North case, using slot 4 for combined and slot 5
							// for free.
							var average = tda[i].Avg();
							average.DecimalPlaces = 2;
							_vars.Add(new LLDataItem(string.Format("South.{0}", (i == 4 ? "CLCombAvg" : "CLFreeAvg")), (average.IsBlank() ? "" : average.ToString())));

							var min = tda[i].Min();
							min.DecimalPlaces = 2;
							_vars.Add(new LLDataItem(string.Format("South.{0}", (i == 4 ? "CLCombMin" : "CLFreeMin")), (min.IsBlank() ? "" : min.ToString())));

							if (!min.IsBlank())
							{
								if (i == 4)
								{
									if (min.Value < _overallCombMin) { _overallCombMin = min.Value; }
								}
								else
								{
									if (min.Value < _overallFreeMin) { _overallFreeMin = min.Value; }
								}
							}

							int _count = 0;
							int _lt = 0;
							foreach (TypedData td in tda[i])
							{
								if (td != TypedData.Blank)
								{
									_count++;
									if (td.Value < (i == 4 ? 0.5 : 0.2)) { _lt++; }
								}
							}
							_vars.Add(new LLDataItem(string.Format("South.{0}", (i == 4 ? "CLCombCnt" : "CLFreeCnt")), _count.ToString()));
							_vars.Add(new LLDataItem(string.Format("South.{0}", (i == 4 ? "CLCombLT" : "CLFreeLT")), _lt.ToString()));

							if (i == 4)
							{
								_overallCombCount += _count;
								_overallCombLT += _lt;
							}
							else
							{
								_overallFreeCount += _count;
								_overallFreeLT += _lt;
							}
						}
						break;

					case 6: case 7:
						{
							// Same summary as the North case, using slot 6 for combined and slot 7
							// for free.
							var average = tda[i].Avg();
							average.DecimalPlaces = 2;
							_vars.Add(new LLDataItem(string.Format("East.{0}", (i == 6 ? "CLCombAvg" : "CLFreeAvg")), (average.IsBlank() ? "" : average.ToString())));

							var min = tda[i].Min();
							min.DecimalPlaces = 2;
							_vars.Add(new LLDataItem(string.Format("East.{0}", (i == 6 ? "CLCombMin" : "CLFreeMin")), (min.IsBlank() ? "" : min.ToString())));

							if (!min.IsBlank())
							{
								if (i == 6)
								{
									if (min.Value < _overallCombMin) { _overallCombMin = min.Value; }
								}
								else
								{
									if (min.Value < _overallFreeMin) { _overallFreeMin = min.Value; }
								}
							}

							int _count = 0;
							int _lt = 0;
							foreach (TypedData td in tda[i])
							{
								if (td != TypedData.Blank)
								{
									_count++;
									if (td.Value < (i == 6 ? 0.5 : 0.2)) { _lt++; }
								}
							}
							_vars.Add(new LLDataItem(string.Format("East.{0}", (i == 6 ? "CLCombCnt" : "CLFreeCnt")), _count.ToString()));
							_vars.Add(new LLDataItem(string.Format("East.{0}", (i == 6 ? "CLCombLT" : "CLFreeLT")), _lt.ToString()));

							if (i == 6)
							{
								_overallCombCount += _count;
								_overallCombLT += _lt;
							}
							else
							{
								_overallFreeCount += _count;
								_overallFreeLT += _lt;
							}
						}
						break;

					case 8:
					case 9:
						{
							// Same summary as the North case, using slot 8 for combined and slot 9
							// for free.
							var average = tda[i].Avg();
							average.DecimalPlaces = 2;
							_vars.Add(new LLDataItem(string.Format("West.{0}", (i == 8 ? "CLCombAvg" : "CLFreeAvg")), (average.IsBlank() ? "" : average.ToString())));

							var min = tda[i].Min();
							min.DecimalPlaces = 2;
							_vars.Add(new LLDataItem(string.Format("West.{0}", (i == 8 ? "CLCombMin" : "CLFreeMin")), (min.IsBlank() ? "" : min.ToString())));

							if (!min.IsBlank())
							{
								if (i == 8)
								{
									if (min.Value < _overallCombMin) { _overallCombMin = min.Value; }
								}
								else
								{
									if (min.Value < _overallFreeMin) { _overallFreeMin = min.Value; }
								}
							}

							int _count = 0;
							int _lt = 0;
							foreach (TypedData td in tda[i])
							{
								if (td != TypedData.Blank)
								{
									_count++;
									if (td.Value < (i == 8 ? 0.5 : 0.2)) { _lt++; }
								}
							}
							_vars.Add(new LLDataItem(string.Format("West.{0}", (i == 8 ? "CLCombCnt" : "CLFreeCnt")), _count.ToString()));
							_vars.Add(new LLDataItem(string.Format("West.{0}", (i == 8 ? "CLCombLT" : "CLFreeLT")), _lt.ToString()));

							if (i == 8)
							{
								_overallCombCount += _count;
								_overallCombLT += _lt;
							}
							else
							{
								_overallFreeCount += _count;
								_overallFreeLT += _lt;
							}
						}
						break;
				}
			}

			// Monthly minimums use a fixed "0.00" format, e.g. 0.3 becomes "0.30".
			_vars.Add(new LLDataItem("MonCombMin", (_overallCombMin == int.MaxValue ? "" : _overallCombMin.ToString("0.00"))));
			_vars.Add(new LLDataItem("MonFreeMin", (_overallFreeMin == int.MaxValue ? "" : _overallFreeMin.ToString("0.00"))));
			_vars.Add(new LLDataItem("MonCombCnt", _overallCombCount.ToString()));
			_vars.Add(new LLDataItem("MonFreeCnt", _overallFreeCount.ToString()));
			// Only one monthly less-than count is filled in: combined when DisChlor is exactly
			// "1", free otherwise, and the other is left empty.
			if (string.Compare(_discl, "1") == 0)
			{
				_vars.Add(new LLDataItem("MonCombLT", _overallCombLT.ToString()));
				_vars.Add(new LLDataItem("MonFreeLT", ""));
			}
			else
			{
				_vars.Add(new LLDataItem("MonCombLT", ""));
				_vars.Add(new LLDataItem("MonFreeLT", _overallFreeLT.ToString()));
			}
		
			return _vars;
		}
		/// <summary>
		/// Position picks the row kind: -1 is an empty filler row past the month's end, 0 a row of
		/// "0" placeholders for the designer, and any other value a day of the month. Every kind
		/// gives the same ten field names.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			LLDataItemCollection _fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

			if (Position == -1)
			{
				for (int i = 0; i < 10; i++)
				{
					switch (i)
					{
						case 0:
						case 1:
							_fields.Add(new LLDataItem(string.Format("C{0}.Daily", i + 1), ""));
							break;

						case 2:
						case 3:
							_fields.Add(new LLDataItem(string.Format("North.{0}", (i == 2 ? "CLComb" : "CLFree")), ""));
							break;

						case 4:
						case 5:
							_fields.Add(new LLDataItem(string.Format("South.{0}", (i == 4 ? "CLComb" : "CLFree")), ""));
							break;

						case 6:
						case 7:
							_fields.Add(new LLDataItem(string.Format("East.{0}", (i == 6 ? "CLComb" : "CLFree")), ""));
							break;

						case 8:
						case 9:
							_fields.Add(new LLDataItem(string.Format("West.{0}", (i == 8 ? "CLComb" : "CLFree")), ""));
							break;
					}
				}
			}
			else if (Position == 0)
			{
				// Placeholder row used only by DesignReport, so each field has a sample value in
				// the layout editor.
				for (int i = 0; i < 10; i++)
				{
					switch (i)
					{
						case 0:
						case 1:
							_fields.Add(new LLDataItem(string.Format("C{0}.Daily", i + 1), "0"));
							break;

						case 2:
						case 3:
							_fields.Add(new LLDataItem(string.Format("North.{0}", (i == 2 ? "CLComb" : "CLFree")), "0"));
							break;

						case 4:
						case 5:
							_fields.Add(new LLDataItem(string.Format("South.{0}", (i == 4 ? "CLComb" : "CLFree")), "0"));
							break;

						case 6:
						case 7:
							_fields.Add(new LLDataItem(string.Format("East.{0}", (i == 6 ? "CLComb" : "CLFree")), "0"));
							break;

						case 8:
						case 9:
							_fields.Add(new LLDataItem(string.Format("West.{0}", (i == 8 ? "CLComb" : "CLFree")), "0"));
							break;
					}
				}
			}
			else
			{
				// Position must be a valid day of ReportDate's month here, or the DateTime
				// constructor throws; GetReportMap only passes such values.
				DateTime _date = new DateTime(ReportDate.Year, ReportDate.Month, Position);
				for (int k = 0; k < 10; k++)
				{
					// Takes the first entry in each series dated on this day of the month; days
					// with no entry give null, shown as an empty field.
					TypedData _vals = tda[k].FirstOrDefault(x => x.Source.DateTime.Day == Position);
					// Direction fields use two decimals; the C columns replace this with their own
					// Decimal setting below.
					int _local = 2;
					if (_vals != null) { _vals.DecimalPlaces = _local; }
			
					switch (k)
					{
						case 0:
						case 1:
							// A C column Decimal value that is not an integer gives 0 decimal
							// places.
							if (!int.TryParse(this.ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", k + 1)), out _local))
							{
								_local = 0;
							}
							if (_vals != null)
							{
								_vals.DecimalPlaces = _local;
								_fields.Add(new LLDataItem(string.Format("C{0}.Daily", k + 1), (_vals.IsBlank() ? "" : _vals.ToString())));
							}
							else
							{
								_fields.Add(new LLDataItem(string.Format("C{0}.Daily", k + 1), ""));
							}
							break;

						case 2:
						case 3:
							if (_vals != null)
							{
								_fields.Add(new LLDataItem(string.Format("North.{0}", (k == 2 ? "CLComb" : "CLFree")), (_vals.IsBlank() ? "" : _vals.ToString())));
							}
							else
							{
								_fields.Add(new LLDataItem(string.Format("North.{0}", (k == 2 ? "CLComb" : "CLFree")), ""));
							}
							break;

						case 4:
						case 5:
							if (_vals != null)
							{
								_fields.Add(new LLDataItem(string.Format("South.{0}", (k == 4 ? "CLComb" : "CLFree")), (_vals.IsBlank() ? "" : _vals.ToString())));
							}
							else
							{
								_fields.Add(new LLDataItem(string.Format("South.{0}", (k == 4 ? "CLComb" : "CLFree")), ""));
							}
							break;

						case 6:
						case 7:
							if (_vals != null)
							{
								_fields.Add(new LLDataItem(string.Format("East.{0}", (k == 6 ? "CLComb" : "CLFree")), (_vals.IsBlank() ? "" : _vals.ToString())));
							}
							else
							{
								_fields.Add(new LLDataItem(string.Format("East.{0}", (k == 6 ? "CLComb" : "CLFree")), ""));
							}
							break;

						case 8:
						case 9:
							if (_vals != null)
							{
								_fields.Add(new LLDataItem(string.Format("West.{0}", (k == 8 ? "CLComb" : "CLFree")), (_vals.IsBlank() ? "" : _vals.ToString())));
							}
							else
							{
								_fields.Add(new LLDataItem(string.Format("West.{0}", (k == 8 ? "CLComb" : "CLFree")), ""));
							}
							break;
					}
				}
			}
			return _fields;
		}
		/// <summary>
		/// Copies settings from the older record collection into the current XML by record name. A
		/// value is written only when both the XML node and the named record exist, so anything
		/// missing keeps its default.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool ok = true;
			XmlNode _generalPropertiesNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (_generalPropertiesNode != null)
			{
				XmlNode _propertyNode = _generalPropertiesNode.SelectSingleNode("LessThanType");
				if (_propertyNode != null && OldReportSource.ContainsName("_LTType")) { _propertyNode.InnerText = OldReportSource.GetRecByName("_LTType").Value; }
				_propertyNode = _generalPropertiesNode.SelectSingleNode("PageSizePercent");
				if (_propertyNode != null && OldReportSource.ContainsName("tPercent")) { _propertyNode.InnerText = OldReportSource.GetRecByName("tPercent").Value; }
				_propertyNode = _generalPropertiesNode.SelectSingleNode("PageXOffset");
				if (_propertyNode != null && OldReportSource.ContainsName("tOffsetX")) { _propertyNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value; }
				_propertyNode = _generalPropertiesNode.SelectSingleNode("PageYOffset");
				if (_propertyNode != null && OldReportSource.ContainsName("tOffsetY")) { _propertyNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value; }
			}

			XmlNode _generalInfoNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (_generalInfoNode != null)
			{
				XmlNode _propertyNode = _generalInfoNode.SelectSingleNode("PWSID");
				if (_propertyNode != null && OldReportSource.ContainsName("tPWSID")) { _propertyNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value; }
				_propertyNode = _generalInfoNode.SelectSingleNode("PlantID");
				if (_propertyNode != null && OldReportSource.ContainsName("tPlantID")) { _propertyNode.InnerText = OldReportSource.GetRecByName("tPlantID").Value; }
				_propertyNode = _generalInfoNode.SelectSingleNode("DisChlor");
				if (_propertyNode != null && OldReportSource.ContainsName("nDisChlor")) { _propertyNode.InnerText = OldReportSource.GetRecByName("nDisChlor").Value; }
				_propertyNode = _generalInfoNode.SelectSingleNode("CLComb");
				if (_propertyNode != null && OldReportSource.ContainsName("_CLCombPar")) { _propertyNode.InnerText = OldReportSource.GetRecByName("_CLCombPar").Value; }
				_propertyNode = _generalInfoNode.SelectSingleNode("CLFree");
				if (_propertyNode != null && OldReportSource.ContainsName("_CLFreePar")) { _propertyNode.InnerText = OldReportSource.GetRecByName("_CLFreePar").Value; }
				_propertyNode = _generalInfoNode.SelectSingleNode("NumPage");
				if (_propertyNode != null && OldReportSource.ContainsName("tNumPage")) { _propertyNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value; }
				_propertyNode = _generalInfoNode.SelectSingleNode("NumPageOf");
				if (_propertyNode != null && OldReportSource.ContainsName("tNumPageOf")) { _propertyNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value; }
			}

			// C1 and C2 use the FacName argument plus the old location and parameter records. If
			// any of the three is empty, an empty FLP is written, which replaces all three names.
			for (int idx = 1; idx <= 2; idx++)
			{
				XmlNode _multipleFacilitiesNode = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", idx));
				if (_multipleFacilitiesNode != null)
				{
					string _locName = "";
					string _parName = "";

					string _oldStyleItemName = string.Format("_C{0}.Location", idx);
					if (OldReportSource.ContainsName(_oldStyleItemName)) { _locName = OldReportSource.GetRecByName(_oldStyleItemName).Value; }

					_oldStyleItemName = string.Format("_C{0}.Parameter", idx);
					if (OldReportSource.ContainsName(_oldStyleItemName)) { _parName = OldReportSource.GetRecByName(_oldStyleItemName).Value; }

					FLP _flp = new FLP();
					if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(_locName) && !string.IsNullOrEmpty(_parName))
					{
						_flp = new FLP(FacName, _locName, _parName);
					}

					XmlNode _part = _multipleFacilitiesNode.SelectSingleNode("FacName");
					if (_part != null) { _part.InnerText = _flp.FacName; }
					_part = _multipleFacilitiesNode.SelectSingleNode("LocName");
					if (_part != null) { _part.InnerText = _flp.LocName; }
					_part = _multipleFacilitiesNode.SelectSingleNode("ParName");
					if (_part != null) { _part.InnerText = _flp.ParName; }
				}
			}

			// New sections are appended after any Section elements already present.
			XmlNode _sectionsNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
			if (_sectionsNode != null)
			{
				string _facName = FacName;

				int _count = 0;
				// tSections gives the number of old sections; text that does not parse as an
				// integer leaves the count at 0, so no sections are added.
				int.TryParse(OldReportSource.GetRecByName("tSections").Value, out _count);
				for (int i = 1; i <= _count; i++)
				{
					string _locName = "";
					string _parName = "";
					// Old section records are numbered with three digits, so section 7 reads
					// _Location.007.
					string _oldStyleItemName = string.Format("_Location.{0:D3}", i);
					if (OldReportSource.ContainsName(_oldStyleItemName)) { _locName = OldReportSource.GetRecByName(_oldStyleItemName).Value; }

					FLP _flp = new FLP();
					// With ListType set to Location, sections get the facility and location with
					// no parameter; either name being empty gives an empty FLP.
					switch (this.ListType)
					{
						case ZendeLia.ReportListType.Facility:
							if (!string.IsNullOrEmpty(_facName)) { _flp = new FLP(_facName, "", ""); }
							break;
						case ZendeLia.ReportListType.Location:
							if (!string.IsNullOrEmpty(_facName) && !string.IsNullOrEmpty(_locName)) { _flp = new FLP(_facName, _locName, ""); }
							break;
						default:
							if (!string.IsNullOrEmpty(_facName) && !string.IsNullOrEmpty(_locName) && !string.IsNullOrEmpty(_parName)) { _flp = new FLP(_facName, _locName, _parName); }
							break;
					}

					// The new section's direction starts as North and is replaced by the old
					// _ItemName record for that position when it exists, e.g. _ItemName.007 for
					// section 7.
					XmlNode _newNode = this.CreateNewFLPNode(_flp);
					XmlNode _part = _newNode.SelectSingleNode("NSEW");
					_oldStyleItemName = string.Format("_ItemName.{0:D3}", i);
					if (_part != null && OldReportSource.ContainsName(_oldStyleItemName)) { _part.InnerText = OldReportSource.GetRecByName(_oldStyleItemName).Value; }
					_sectionsNode.AppendChild(_newNode);
				}
			}

			return ok;
		}
		/// <summary>
		/// Returns one verification form built from the report map, matching VerifyFormsCount.
		/// </summary>
		public override List<Form> GetVerifyForms(ReportMap Map)
		{
			return new List<Form> {
				new frmVerifyNumDays(Map)
			};
		}
	}
}
