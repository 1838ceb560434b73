/*
 * Defines a ten-column monthly Pennsylvania process-control wastewater report for the List & Label
 * engine. GetNewReportSource builds the XML that every other method reads: general properties,
 * general information and Column1 to Column10, each holding facility, location, parameter, decimal
 * places and header. LoadDataArrays reads each column's daily values for the month into tdaArrays,
 * and GetFields then pulls one day's values from those arrays. Because of that shared state,
 * DesignReport and GetReportMap both call LoadDataArrays before requesting any field rows.
 * ConvertReport copies values from an older record collection into an already created XML source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class rptPennsylvania_ProcessControl : baseReport
	{
		public override string ReportState => "PA";
		public override string ReportDesc => "Pennsylvania Process Control";
		public override string ReportGroup => "";
		public override string ReportEditor => "rptPennsylvania_ProcessControl.dll";
		/// <summary>
		/// ReleaseNum and ReportEditor are written into the Properties block of every new source by
		/// GetNewReportSource.
		/// </summary>
		public override Object ReportType => ReportTypeWastewater.Pennsylvania_ProcessControl;
		public override int ReleaseNum => 2500;

		public override bool IsCustom => false;
		public override bool IsListStyle => false;
		public override Size NavImageSize => new Size(400, 300);
		public override byte[] GuidanceResource => Properties.Resources.Guidance;
		public override Image NavImageResource => Properties.Resources.NavImage;

		/// <summary>
		/// Holds one array per column, where column i sits at index i - 1. LoadDataArrays replaces
		/// it wholesale, and GetFields reads it, so day rows are empty until a load has run.
		/// </summary>
		private TypedDataArray[] tdaArrays = new TypedDataArray[10];

		public rptPennsylvania_ProcessControl() : base() { }
		public rptPennsylvania_ProcessControl(bool InitListLabel) : base(InitListLabel) { }

		/// <summary>
		/// Returns the setup forms. Their class names match the keys used by GetNavigationRegions
		/// and the cases in GetToolTip.
		/// </summary>
		public override List<Object> GetSetupDialogs()
		{
			List<Object> ret = new List<Object>()
			{
				new frmGeneralProperties()
				, new frmGeneralInformation()
				, new frmCol1()
				, new frmCol2()
				, new frmCol3()
				, new frmCol4()
				, new frmCol5()
				, new frmCol6()
				, new frmCol7()
				, new frmCol8()
				, new frmCol9()
				, new frmCol10()
			};

			return ret;
		}

		/// <summary>
		/// Maps each form name to its clickable area on the navigation image. Every y coordinate is
		/// shifted down by dy.
		/// </summary>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			int dy = 50;
			Dictionary<string, Rectangle[]> ret = new Dictionary<string, Rectangle[]>();
			ret.Add("frmGeneralInformation", new Rectangle[] {
				RectangleFromPoints(new Point(16, 29 + dy), new Point(385, 55 + dy))
				, RectangleFromPoints(new Point(32, 267 + dy), new Point(358, 282 + dy))
			});
			// Example with dy = 50: frmCol1 spans x 27 to 55 and y 122 to 277. The ten column
			// regions sit side by side, and each one starts where the previous one ends.
			ret.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(27, 72 + dy), new Point(55, 227 + dy)) });
			ret.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(55, 72 + dy), new Point(84, 227 + dy)) });
			ret.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(84, 72 + dy), new Point(112, 227 + dy)) });
			ret.Add("frmCol4", new Rectangle[] { RectangleFromPoints(new Point(112, 72 + dy), new Point(144, 227 + dy)) });
			ret.Add("frmCol5", new Rectangle[] { RectangleFromPoints(new Point(144, 72 + dy), new Point(179, 227 + dy)) });
			ret.Add("frmCol6", new Rectangle[] { RectangleFromPoints(new Point(179, 72 + dy), new Point(221, 227 + dy)) });
			ret.Add("frmCol7", new Rectangle[] { RectangleFromPoints(new Point(221, 72 + dy), new Point(262, 227 + dy)) });
			ret.Add("frmCol8", new Rectangle[] { RectangleFromPoints(new Point(262, 72 + dy), new Point(305, 227 + dy)) });
			ret.Add("frmCol9", new Rectangle[] { RectangleFromPoints(new Point(305, 72 + dy), new Point(353, 227 + dy)) });
			ret.Add("frmCol10", new Rectangle[] { RectangleFromPoints(new Point(353, 72 + dy), new Point(391, 227 + dy)) });
			// The 16 pixel adjustments widen the general-properties area past the image content on
			// every side, giving (1, 51) to (399, 349).
			ret.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(17 - 16, 17 - 16 + dy), new Point(383 + 16, 283 + 16 + dy)) });
			return ret;
		}

		/// <summary>
		/// Builds hover text from the page name. For column pages it appends the column's facility,
		/// location and parameter text, read from the source.
		/// </summary>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// Any page name not listed below is returned unchanged as the tooltip.
			string tt = PageName;
			int col = 0;

			switch (PageName)
			{
				case "frmGeneralProperties":
					tt = "General Properties";
					break;
				case "frmGeneralInformation":
					tt = "General Information";
					break;
				// Columns 1 to 5 are labelled Influent and columns 6 to 10 Process Control. The
				// number stored in col selects the Column node read below.
				case "frmCol1":
					tt = "Influent - "; col = 1;
					break;
				case "frmCol2":
					tt = "Influent - "; col = 2;
					break;
				case "frmCol3":
					tt = "Influent - "; col = 3;
					break;
				case "frmCol4":
					tt = "Influent - "; col = 4;
					break;
				case "frmCol5":
					tt = "Influent - "; col = 5;
					break;
				case "frmCol6":
					tt = "Process Control - "; col = 6;
					break;
				case "frmCol7":
					tt = "Process Control - "; col = 7;
					break;
				case "frmCol8":
					tt = "Process Control - "; col = 8;
					break;
				case "frmCol9":
					tt = "Process Control - "; col = 9;
					break;
				case "frmCol10":
					tt = "Process Control - "; col = 10;
					break;
			}

			// With no source, a column page shows only its label, for example "Influent - ", with
			// no suffix. Non-column pages keep col at 0 and skip this block.
			if (ReportSource != null && col > 0)
			{
				XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + col.ToString());
				if (column != null)
				{
					XmlNode facName = column.SelectSingleNode("FacName");
					XmlNode locName = column.SelectSingleNode("LocName");
					XmlNode parName = column.SelectSingleNode("ParName");
					// All three name nodes must exist. If any is missing, or FLP formats to blank
					// text, the tooltip ends in "[blank]".
					if (facName != null && locName != null && parName != null)
					{
						string lp = new FLP(facName.InnerText, locName.InnerText, parName.InnerText).ToString();
						tt += string.IsNullOrWhiteSpace(lp) ? "[blank]" : lp;
					}
					else
						tt += "[blank]";
				}
				else
					tt += "[blank]";
			}

			return tt;
		}

		/// <summary>
		/// Creates the empty source for a new report. The element names here are the XPath targets
		/// used by GetVariables, LoadDataArrays, GetDecimalsForColumn and ConvertReport.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument ret = new XmlDocument();
			XmlNode root = ret.CreateElement("CyvaRix");
			XmlNode properties = ret.CreateElement("Properties");
			XmlNode node;
			node = ret.CreateElement("ReportType");
			node.InnerText = ReportDesc;
			properties.AppendChild(node);
			node = ret.CreateElement("ReleaseNumber");
			node.InnerText = ReleaseNum.ToString();
			properties.AppendChild(node);
			node = ret.CreateElement("Editor");
			node.InnerText = ReportEditor;
			properties.AppendChild(node);
			node = ret.CreateElement("Template");
			node.InnerText = "rptPennsylvania_ProcessControl.lst";
			properties.AppendChild(node);
			root.AppendChild(properties);

			XmlNode data = ret.CreateElement("Data");
			XmlNode obj;
			node = ret.CreateElement("GeneralProperties");
			obj = ret.CreateElement("LessThanType");
			obj.InnerText = "0xFFFFFF3F";
			node.AppendChild(obj);
			obj = ret.CreateElement("PageSizePercent");
			obj.InnerText = "100";
			node.AppendChild(obj);
			obj = ret.CreateElement("PageXOffset");
			obj.InnerText = "0";
			node.AppendChild(obj);
			obj = ret.CreateElement("PageYOffset");
			obj.InnerText = "0";
			node.AppendChild(obj);
			data.AppendChild(node);
			node = ret.CreateElement("GeneralInformation");
			node.AppendChild(ret.CreateElement("FacilityName"));
			node.AppendChild(ret.CreateElement("Municipality"));
			node.AppendChild(ret.CreateElement("County"));
			node.AppendChild(ret.CreateElement("Watershed"));
			node.AppendChild(ret.CreateElement("PermitNumber"));
			node.AppendChild(ret.CreateElement("PermitExpDate"));
			node.AppendChild(ret.CreateElement("PreparedBy"));
			node.AppendChild(ret.CreateElement("Title"));
			data.AppendChild(node);
			// Creates Column1 to Column10. Each starts with empty name nodes and an empty Decimal,
			// and GetDecimalsForColumn reads an empty Decimal as 0 places.
			for (int i = 1; i <= 10; i++)
			{
				node = ret.CreateElement(string.Format("Column{0}", i));
				node.AppendChild(ret.CreateElement("FacName"));
				node.AppendChild(ret.CreateElement("LocName"));
				node.AppendChild(ret.CreateElement("ParName"));
				obj = ret.CreateElement("Decimal");
				obj.InnerText = "";
				node.AppendChild(obj);

				string header = "";
				// Only columns 1 to 8 get a default header. Columns 9 and 10 keep an empty Header
				// element, which the user can fill later. The \r\n puts the unit on a second line.
				switch (i)
				{
					case 1:
						header = "Flow\r\n(MGD)";
						break;
					case 2:
						header = "BOD5\r\n(mg/l)";
						break;
					case 3:
						header = "BOD5\r\n(lbs)";
						break;
					case 4:
						header = "TSS\r\n(mg/l)";
						break;
					case 5:
						header = "TSS\r\n(lbs)";
						break;
					case 6:
						header = "Aeration MLSS\r\n(mg/l)";
						break;
					case 7:
						header = "Aeration DO\r\n(mg/l)";
						break;
					case 8:
						header = "Sludge Wasted\r\n(gallons)";
						break;
				}
				obj = ret.CreateElement("Header");
				obj.InnerText = header;
				node.AppendChild(obj);
				data.AppendChild(node);
			}
			root.AppendChild(data);
			ret.AppendChild(root);
			return ret;
		}

		/// <summary>
		/// Opens the List &amp; Label designer on the template in the lst folder beside the
		/// executable. The current month supplies the sample data.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (ReportSource != null)
			{
				string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
				if (File.Exists(template))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;
						// The data arrays must be loaded before fields are requested. GetFields
						// with Position 0 then supplies "0" placeholders for all ten daily fields
						// so the designer knows them.
						LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));
						LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						AddVariablesToLL(vars, LL);
						AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
						((combit.ListLabel20.ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, template);
						// The wait cursor is reset here and again in the catch block, so it clears
						// whether the designer returns normally or throws.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

					}
					catch (Exception ex)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
						// A user abort ends the pending print job. Aborts, licence violations and
						// EntryPointNotFoundException are then not shown to the user.
						if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
						{
							((combit.ListLabel20.ListLabel)LL).Core.LlPrintAbort();
						}
						if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) && !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
						{
							ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, template.Replace('\\', '/')), ex);
						}
					}
					finally
					{
						// Removes the files that sit beside the template under the same name with
						// the .~lst, .lsp, .lsv and .ll extensions. This runs after both success
						// and failure.
						File.Delete(Path.ChangeExtension(template, ".~lst"));
						File.Delete(Path.ChangeExtension(template, ".lsp"));
						File.Delete(Path.ChangeExtension(template, ".lsv"));
						File.Delete(Path.ChangeExtension(template, ".ll"));
					}
				}
				else
				{
					// A missing template is both logged with a timestamp and shown in a message
					// box.
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, template));
					ErrorHandler.Show(string.Format("Cannot find the template file: {0}", template), "Cannot Print Report", null);
				}
			}
		}

		/// <summary>
		/// Builds the printable map for one month. It holds the header variables plus one field row
		/// per calendar day.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			var ret = new ReportMap(ReportName);
			if (ReportSource != null)
			{
				// A MinValue report date means the current month; any other date is moved back to
				// the first of its month. A MinValue print date means today.
				ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
				PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

				try
				{
					string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					ret.SetLSTPath(template);
					LoadDataArrays(ReportDate);
					ret.AddVariables(GetVariables(ReportDate, PrintDate));
					// One row per day, for example 29 rows for February 2024. Each row asks
					// GetFields for that day number, so LoadDataArrays must have run above.
					for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
					{
						var dataRow = GetFields(ReportDate, i);
						ret.AddFieldsRow(dataRow);
					}
					ret.FillToFooter = true;
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(string.Format("Error in rptPennsylvania_ProcessControl::GetReportMap() - {0}", ex.ToString()));
				}
			}
			return ret;
		}

		/// <summary>
		/// Supplies the report-level variables. These are the date stamps, the general information
		/// text, and for each column its header plus a monthly average and maximum.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			var vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
			DateTime reportStart = new DateTime(ReportDate.Year, ReportDate.Month, 1);
			// ToYYYYMMDDHHMM gives a yyyyMMddHHmm string; the first 8 characters keep only the
			// yyyyMMdd date part that the Date_yyyyMMdd type expects.
			vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(reportStart).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
			vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_yyyyMMdd));
			vars.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
			vars.Add(new LLDataItem("Municipality", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Municipality")));
			vars.Add(new LLDataItem("County", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/County")));
			vars.Add(new LLDataItem("Watershed", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Watershed")));
			vars.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
			vars.Add(new LLDataItem("PermitExpDate", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitExpDate")));
			vars.Add(new LLDataItem("PreparedBy", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PreparedBy")));
			vars.Add(new LLDataItem("Title", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Title")));

			// The Column nodes and their name and Header children must exist, as
			// GetNewReportSource creates them. A missing node would fail when InnerText is read.
			for (int i = 1; i <= 10; i++)
			{
				TypedData data = null;
				string facility = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
				string location = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
				string parameter = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;
				string header = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/Header", i)).InnerText;

				vars.Add(new LLDataItem(string.Format("C{0}.Header", i), header));
				// An invalid facility, location and parameter combination still defines C{i}.Avg
				// and C{i}.Max, but as empty strings. This means the template always finds all
				// thirty column variables.
				if (dataLP.IsValidLP(facility, location, parameter))
				{
					string formula = "M_AVG(LP(~,~),0,0,0,0)";
					// Unlike LoadDataArrays, this uses the same generic method string for the
					// summary values of every column.
					TypedData.GenericMethod gm = ReportHelpers.GetGenericMethod("0xFFFF0F3F");
					dataFormula.Context context = new dataFormula.Context(facility, location, parameter, ReportDate, gm);
					data = dataFormula.GetValue(formula, context, true, false);
					if (data != null)
					{
						// The column's decimal setting is applied before formatting. A blank
						// result is written as an empty string rather than its text form.
						data.DecimalPlaces = GetDecimalsForColumn(i);
						vars.Add(new LLDataItem(string.Format("C{0}.Avg", i), data.IsBlank() ? string.Empty : data.ToString()));
					}
					else
					{
						vars.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
					}

					// A fresh context is built for the maximum rather than reusing the one passed
					// to the average formula.
					formula = "M_MAX(LP(~,~),0,0,0,0)";
					context = new dataFormula.Context(facility, location, parameter, ReportDate, gm);
					data = dataFormula.GetValue(formula, context, true, false);
					if (data != null)
					{
						data.DecimalPlaces = GetDecimalsForColumn(i);
						vars.Add(new LLDataItem(string.Format("C{0}.Max", i), data.IsBlank() ? string.Empty : data.ToString()));
					}
					else
					{
						vars.Add(new LLDataItem(string.Format("C{0}.Max", i), string.Empty));
					}
				}
				else
				{
					vars.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
					vars.Add(new LLDataItem(string.Format("C{0}.Max", i), string.Empty));
				}
			}

			return vars;
		}

		/// <summary>
		/// Returns the ten C{i}.Daily fields. Position 0 gives "0" placeholders for design, -1
		/// gives empty values, and any other value is a day of the month.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			var flds = new LLDataItemCollection(LLDataItemCollectionType.Fields);
			if (Position == 0)
			{
				for (int i = 1; i <= 10; i++)
				{
					flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
				}
			}
			else if (Position == -1)
			{
				for (int i = 1; i <= 10; i++)
				{
					flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
				}
			}
			else
			{
				// Any other Position must be a valid day for ReportDate's month; otherwise the
				// DateTime constructor throws.
				DateTime day = new DateTime(ReportDate.Year, ReportDate.Month, Position);
				for (int i = 1; i <= 10; i++)
				{
					if (tdaArrays[i - 1] != null)
					{
						// The first entry whose source date falls on that day is used. A column
						// with no entry for the day prints empty.
						TypedData data = tdaArrays[i-1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));
						if (data != null)
						{
							data.DecimalPlaces = GetDecimalsForColumn(i);
							flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), data.IsBlank() ? string.Empty : data.ToString()));
						}
						else
							flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
					}
					else
						flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
				}
			}

			return flds;
		}

		/// <summary>
		/// Rebuilds all ten arrays for the month of ReportDate. It reads each column's names from
		/// the source and loads daily values only for valid combinations.
		/// </summary>
		public void LoadDataArrays(DateTime ReportDate)
		{
			tdaArrays = new TypedDataArray[10];
			for (int i = 1; i <= 10; i++)
			{
				// Every slot gets an empty array first. Columns with invalid names therefore
				// produce empty daily fields instead of stale data from an earlier month.
				tdaArrays[i - 1] = new TypedDataArray();
				string facility = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
				string location = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
				string parameter = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

				if (dataLP.IsValidLP(facility, location, parameter))
				{
					TypedData.GenericMethod gm = ReportHelpers.GetGenericMethod("0xFFFF0F3F");
					// Columns 4 and 8 are loaded with a different generic method string from the
					// other eight columns.
					if (i == 4 || i == 8)
						gm = ReportHelpers.GetGenericMethod("0xFFFFFE3F");
					dataFormula.Context context = new dataFormula.Context(facility, location, parameter, ReportDate, gm);
					// The cutoff is the first day of the next month, so the range covers the whole
					// month. For example, a March 2024 report reads values before 1 April 2024.
					context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
					tdaArrays[i - 1] = new TypedDataArray(dataData.Range.Daily, context, true, false);
				}
			}
		}

		/// <summary>
		/// Reads the Decimal setting for a column. A missing node, empty text or unparsable text
		/// yields 0, because TryParse leaves 0 on failure, and negative values are raised to 0.
		/// </summary>
		private int GetDecimalsForColumn(int Column)
		{
			int dec = 0;
			XmlNode column = null;

			column = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/Decimal", Column));
			if (column != null)
			{
				int.TryParse(column.InnerText, out dec);
			}
			if (dec < 0) dec = 0;

			return dec;
		}

		/// <summary>
		/// Fills an existing XML source from an older record collection. Each node is overwritten
		/// only when both the node and the matching old record name exist; otherwise the current
		/// value stays.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool success = true;
			XmlNode generalProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (generalProperties != null)
			{
				XmlNode node = generalProperties.SelectSingleNode("LessThanType");
				if (node != null && OldReportSource.ContainsName("_LTType"))
				{
					node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				node = generalProperties.SelectSingleNode("PageSizePercent");
				if (node != null && OldReportSource.ContainsName("tPercent"))
				{
					node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				node = generalProperties.SelectSingleNode("PageXOffset");
				if (node != null && OldReportSource.ContainsName("tOffsetX"))
				{
					node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				node = generalProperties.SelectSingleNode("PageYOffset");
				if (node != null && OldReportSource.ContainsName("tOffsetY"))
				{
					node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}

			XmlNode generalInfo = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (generalInfo != null)
			{
				XmlNode node = generalInfo.SelectSingleNode("FacilityName");
				if (node != null && OldReportSource.ContainsName("tFacility"))
				{
					node.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}
				node = generalInfo.SelectSingleNode("Municipality");
				if (node != null && OldReportSource.ContainsName("tMunicipality"))
				{
					node.InnerText = OldReportSource.GetRecByName("tMunicipality").Value;
				}
				node = generalInfo.SelectSingleNode("County");
				if (node != null && OldReportSource.ContainsName("tCounty"))
				{
					node.InnerText = OldReportSource.GetRecByName("tCounty").Value;
				}
				node = generalInfo.SelectSingleNode("Watershed");
				if (node != null && OldReportSource.ContainsName("tWatershed"))
				{
					node.InnerText = OldReportSource.GetRecByName("tWatershed").Value;
				}
				node = generalInfo.SelectSingleNode("PermitNumber");
				if (node != null && OldReportSource.ContainsName("tPermitNum"))
				{
					node.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
				}
				node = generalInfo.SelectSingleNode("PermitExpDate");
				if (node != null && OldReportSource.ContainsName("tPermitExp"))
				{
					// The old text is parsed with DateTime.TryParse first, then with the
					// ToDateTime extension. The node is written only when the result lies strictly
					// between MinValue and MaxValue, using the short date format of the current
					// culture.
					string s = OldReportSource.GetRecByName("tPermitExp").Value;
					DateTime d;
					if (!DateTime.TryParse(s, out d)) d = s.ToDateTime();
					if (d > DateTime.MinValue && d < DateTime.MaxValue)
						node.InnerText = d.ToShortDateString();
				}
				node = generalInfo.SelectSingleNode("PreparedBy");
				if (node != null && OldReportSource.ContainsName("tPreparedBy"))
				{
					node.InnerText = OldReportSource.GetRecByName("tPreparedBy").Value;
				}
				node = generalInfo.SelectSingleNode("Title");
				if (node != null && OldReportSource.ContainsName("tTitle"))
				{
					node.InnerText = OldReportSource.GetRecByName("tTitle").Value;
				}
			}

			for (int i = 1; i <= 10; i++)
			{
				XmlNode column = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}", i));
				if (column != null)
				{
					XmlNode node = column.SelectSingleNode("FacName");
					// Old records are numbered one higher than the XML columns, so Column1 takes
					// its values from the _C2 records.
					string colName = string.Format("_C{0}.Parameter", i + 1);
					if (OldReportSource.ContainsName(colName))
					{
						string val = OldReportSource.GetRecByName(colName).Value;
						// The facility is set to the FacName argument only when the old parameter
						// text is non-empty. ParName, however, is overwritten with the old value
						// even when that value is empty.
						if (node != null && !string.IsNullOrEmpty(val))
						{
							node.InnerText = FacName;
						}
						node = column.SelectSingleNode("ParName");
						if (node != null && OldReportSource.ContainsName(colName))
						{
							node.InnerText = val;
						}
					}

					node = column.SelectSingleNode("LocName");
					colName = string.Format("_C{0}.Location", i + 1);
					if (node != null && OldReportSource.ContainsName(colName))
					{
						node.InnerText = OldReportSource.GetRecByName(colName).Value;
					}

					node = column.SelectSingleNode("Decimal");
					colName = string.Format("_C{0}.Format", i + 1);
					if (node != null && OldReportSource.ContainsName(colName))
					{
						// A non-empty old format string is reduced to its digit characters before
						// being stored. An empty format is stored as "0".
						string val = OldReportSource.GetRecByName(colName).Value;
						if (!string.IsNullOrEmpty(val))
						{
							node.InnerText = val.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
							node.InnerText = "0";
					}

					node = column.SelectSingleNode("Header");
					colName = string.Format("_C{0}.Header", i + 1);
					if (node != null && OldReportSource.ContainsName(colName))
					{
						node.InnerText = OldReportSource.GetRecByName(colName).Value;
					}
				}
			}

			return success;
		}
	}
}
