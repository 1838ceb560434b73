/*
 * Builds and fills a fixed 15-column monthly report. It creates the default XML report source,
 * supplies the setup dialogs, the clickable regions on the preview image and the tooltips for
 * those regions, and turns the saved configuration plus stored data into report-engine variables
 * and per-day field rows. DesignReport and GetReportMap both call LoadDataArrays first, which
 * fills tdaArrays with each column's daily data for the report month. GetVariables then adds the
 * header values and the monthly average, maximum and minimum, and GetFields reads tdaArrays one
 * day at a time, so the arrays must be loaded for the same month before rows are requested.
 * ConvertReport copies settings from an older record collection into the XML nodes that
 * GetNewReportSource creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;
using Context = ZendeLia.dataFormula.Context;
using dataFormula = ZendeLia.dataFormula;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;

namespace CyvaRix
{
	public class rptNorthCarolina_Influent : baseReport
	{
		/// <summary>
		/// One daily data array per report column, where index = column number − 1. LoadDataArrays
		/// replaces the whole array, and GetFields reads it, so it only holds meaningful data after
		/// LoadDataArrays has run for the month being printed.
		/// </summary>
		private TypedDataArray[] tdaArrays = new TypedDataArray[15];
		public override string ReportState => "NC";

		public override string ReportDesc => "North Carolina Influent";

		public override string ReportGroup => "";

		/// <summary>
		/// Written into the Properties/Editor element of a new report source.
		/// </summary>
		public override string ReportEditor => "rptNorthCarolina_Influent.dll";

		public override object ReportType => ReportTypeWastewater.NorthCarolina_Influent;

		/// <summary>
		/// Written as text into the Properties/ReleaseNumber element of a new report source.
		/// </summary>
		public override int ReleaseNum => 2500;

		public override bool IsCustom => false;

		public override bool IsListStyle => false;

		public override Size NavImageSize => new Size(300, 400);

		public override byte[] GuidanceResource => Properties.Resources.Guidance;

		public override Image NavImageResource => Properties.Resources.NavImage;

		public rptNorthCarolina_Influent()
		{
		}

		/// <summary>
		/// Passes the flag straight to the base constructor; the parameterless constructor above
		/// leaves the base default in place.
		/// </summary>
		public rptNorthCarolina_Influent(bool InitListLabel)
			: base(InitListLabel)
		{
		}

		/// <summary>
		/// Each dialog's type name here matches a key in GetNavigationRegions and a case in
		/// GetToolTip, so adding or renaming a dialog means updating all three together.
		/// </summary>
		public override List<object> GetSetupDialogs()
		{
			return new List<object>
			{
				new frmGeneralProperties(),
				new frmGeneralInformation(),
				new frmCol1(),
				new frmCol2(),
				new frmCol3(),
				new frmCol4(),
				new frmCol5(),
				new frmCol6(),
				new frmCol7(),
				new frmCol8(),
				new frmCol9(),
				new frmCol10(),
				new frmCol11(),
				new frmCol12(),
				new frmCol13(),
				new frmCol14(),
				new frmCol15()
			};
		}

		/// <summary>
		/// Maps each setup page name to the rectangles on the navigation image that open it. The
		/// fifteen column regions are adjacent vertical strips from y 47 to y 355, each roughly
		/// 18–20 pixels wide, above which sits the general-information band. The general-properties
		/// rectangle spans nearly the whole image, so it overlaps every other region.
		/// </summary>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Added to every point below. For example, frmCol1 becomes (14+50, 47) to (33+50,
			// 355), i.e. (64, 47)–(83, 355).
			int xOffset = 50;
			int yOffset = 0;
			Dictionary<string, Rectangle[]> dictionary = new Dictionary<string, Rectangle[]>();
			dictionary.Add("frmGeneralInformation", new Rectangle[1]
			{
				RectangleFromPoints(new Point(10 + xOffset, 17 + yOffset), new Point(295 + xOffset, 37 + yOffset))
			});
			dictionary.Add("frmCol1", new Rectangle[1]
			{
				RectangleFromPoints(new Point(14 + xOffset, 47 + yOffset), new Point(33 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol2", new Rectangle[1]
			{
				RectangleFromPoints(new Point(33 + xOffset, 47 + yOffset), new Point(51 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol3", new Rectangle[1]
			{
				RectangleFromPoints(new Point(51 + xOffset, 47 + yOffset), new Point(70 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol4", new Rectangle[1]
			{
				RectangleFromPoints(new Point(70 + xOffset, 47 + yOffset), new Point(89 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol5", new Rectangle[1]
			{
				RectangleFromPoints(new Point(89 + xOffset, 47 + yOffset), new Point(108 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol6", new Rectangle[1]
			{
				RectangleFromPoints(new Point(108 + xOffset, 47 + yOffset), new Point(126 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol7", new Rectangle[1]
			{
				RectangleFromPoints(new Point(126 + xOffset, 47 + yOffset), new Point(145 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol8", new Rectangle[1]
			{
				RectangleFromPoints(new Point(145 + xOffset, 47 + yOffset), new Point(163 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol9", new Rectangle[1]
			{
				RectangleFromPoints(new Point(163 + xOffset, 47 + yOffset), new Point(182 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol10", new Rectangle[1]
			{
				RectangleFromPoints(new Point(182 + xOffset, 47 + yOffset), new Point(200 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol11", new Rectangle[1]
			{
				RectangleFromPoints(new Point(200 + xOffset, 47 + yOffset), new Point(220 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol12", new Rectangle[1]
			{
				RectangleFromPoints(new Point(220 + xOffset, 47 + yOffset), new Point(238 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol13", new Rectangle[1]
			{
				RectangleFromPoints(new Point(238 + xOffset, 47 + yOffset), new Point(257 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol14", new Rectangle[1]
			{
				RectangleFromPoints(new Point(257 + xOffset, 47 + yOffset), new Point(275 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmCol15", new Rectangle[1]
			{
				RectangleFromPoints(new Point(275 + xOffset, 47 + yOffset), new Point(293 + xOffset, 355 + yOffset))
			});
			dictionary.Add("frmGeneralProperties", new Rectangle[1]
			{
				RectangleFromPoints(new Point(1 + xOffset, 1 + yOffset), new Point(299 + xOffset, 399 + yOffset))
			});
			return dictionary;
		}

		/// <summary>
		/// Builds the hover text for a navigation region. The general pages get fixed titles. A
		/// column page looks up its Column{n} node and shows the header on one line, then a second
		/// line with the FLP text built from the facility, location and parameter names, or
		/// "[blank]" when those are missing or empty. Any other page name is returned unchanged.
		/// </summary>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			string result = PageName;
			int columnNumber = 0;
			switch (PageName)
			{
				case "frmGeneralProperties":
					result = "General Properties";
					break;
				case "frmGeneralInformation":
					result = "General Information";
					break;
				case "frmCol1":
					columnNumber = 1;
					break;
				case "frmCol2":
					columnNumber = 2;
					break;
				case "frmCol3":
					columnNumber = 3;
					break;
				case "frmCol4":
					columnNumber = 4;
					break;
				case "frmCol5":
					columnNumber = 5;
					break;
				case "frmCol6":
					columnNumber = 6;
					break;
				case "frmCol7":
					columnNumber = 7;
					break;
				case "frmCol8":
					columnNumber = 8;
					break;
				case "frmCol9":
					columnNumber = 9;
					break;
				case "frmCol10":
					columnNumber = 10;
					break;
				case "frmCol11":
					columnNumber = 11;
					break;
				case "frmCol12":
					columnNumber = 12;
					break;
				case "frmCol13":
					columnNumber = 13;
					break;
				case "frmCol14":
					columnNumber = 14;
					break;
				case "frmCol15":
					columnNumber = 15;
					break;
				// Leaves columnNumber at 0, so the page name itself is returned as the tooltip.
				case "CASEFORADDINGTEXT":
					break;
			}
			// With no report source, or for a non-column page, the text chosen by the switch is
			// returned as is.
			if (ReportSource != null && columnNumber > 0)
			{
				XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + columnNumber);
				if (columnNode != null)
				{
					// The page name is dropped once the column exists. An empty header therefore
					// yields a tooltip that starts with the line break, such as "\n[blank]".
					result = "";
					XmlNode headerNode = columnNode.SelectSingleNode("Header");
					if (headerNode != null && !string.IsNullOrWhiteSpace(headerNode.InnerText))
					{
						// Line breaks inside multi-line headers (e.g.
						// "Total\r\nSuspended\r\nSolids") are turned into spaces so the first
						// tooltip line stays on one line.
						result = StringEx.Replace(headerNode.InnerText, new string[2]
						{
							"\n",
							"\r"
						}, new string[1]
						{
							" "
						}).Trim();
					}
					XmlNode facNode = columnNode.SelectSingleNode("FacName");
					XmlNode locNode = columnNode.SelectSingleNode("LocName");
					XmlNode parNode = columnNode.SelectSingleNode("ParName");
					// All three names must exist as nodes before FLP is built; a missing node is
					// treated the same as a blank FLP.
					if (facNode != null && locNode != null && parNode != null)
					{
						string flpText = new FLP(facNode.InnerText, locNode.InnerText, parNode.InnerText).ToString();
						if (!string.IsNullOrWhiteSpace(flpText))
						{
							result = result + "\n" + flpText;
						}
						else
						{
							result += "\n[blank]";
						}
					}
					else
					{
						result += "\n[blank]";
					}
				}
				else
				{
					// Reached when the Column{n} node is absent. The result keeps the page name,
					// e.g. "frmCol4\n[blank]".
					result += "\n[blank]";
				}
			}
			return result;
		}

		/// <summary>
		/// Creates the initial XML for a new report: Properties identifies the report and its
		/// template, and Data holds general properties, empty general information and fifteen
		/// Column nodes. The other methods call InnerText on these paths without null checks, so
		/// every element created here is required by LoadDataArrays, GetVariables and GetFields.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlElement rootElement = (XmlElement)xmlDocument.AppendChild(xmlDocument.CreateElement("CyvaRix"));
			XmlElement partElement = (XmlElement)rootElement.AppendChild(xmlDocument.CreateElement("Properties"));
			XmlElement valueElement = (XmlElement)partElement.AppendChild(xmlDocument.CreateElement("ReportType"));
			valueElement.InnerText = ReportDesc;
			valueElement = (XmlElement)partElement.AppendChild(xmlDocument.CreateElement("ReleaseNumber"));
			valueElement.InnerText = ReleaseNum.ToString();
			valueElement = (XmlElement)partElement.AppendChild(xmlDocument.CreateElement("Editor"));
			valueElement.InnerText = ReportEditor;
			valueElement = (XmlElement)partElement.AppendChild(xmlDocument.CreateElement("Template"));
			// File name only. DesignReport and GetReportMap resolve the template through
			// GetTemplate() into the "lst" folder beside the executable.
			valueElement.InnerText = "rptNorthCarolina_Influent.lst";
			partElement = (XmlElement)rootElement.AppendChild(xmlDocument.CreateElement("Data"));
			XmlElement groupElement = (XmlElement)partElement.AppendChild(xmlDocument.CreateElement("GeneralProperties"));
			valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("LessThanType"));
			// Stored as text exactly as given here. ConvertReport may overwrite it with the old
			// "_LTType" record.
			valueElement.InnerText = "0xFFFFFF3F";
			valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("PageSizePercent"));
			valueElement.InnerText = "100";
			valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("PageXOffset"));
			valueElement.InnerText = "0";
			valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("PageYOffset"));
			valueElement.InnerText = "0";
			groupElement = (XmlElement)partElement.AppendChild(xmlDocument.CreateElement("GeneralInformation"));
			groupElement.AppendChild(xmlDocument.CreateElement("PermitNumber"));
			groupElement.AppendChild(xmlDocument.CreateElement("DischargeNumber"));
			groupElement.AppendChild(xmlDocument.CreateElement("FacilityName"));
			groupElement.AppendChild(xmlDocument.CreateElement("County"));
			// Each column gets the same element set: data-point names, Decimal,
			// Header/ParamCode/Units, then the ShowAvg/ShowMax/ShowMin flags and SampType, all "0"
			// so no statistics are shown until enabled.
			for (int i = 1; i <= 15; i++)
			{
				groupElement = (XmlElement)partElement.AppendChild(xmlDocument.CreateElement($"Column{i}"));
				groupElement.AppendChild(xmlDocument.CreateElement("FacName"));
				groupElement.AppendChild(xmlDocument.CreateElement("LocName"));
				groupElement.AppendChild(xmlDocument.CreateElement("ParName"));
				valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Decimal"));
				// An empty Decimal fails int.TryParse in GetDecimalsForColumn, so the column
				// formats with 0 decimal places until one is set.
				valueElement.InnerText = "";
				// C# matches cases by value, so the default listed first still only handles
				// columns 8–15, which get empty Header, ParamCode and Units.
				switch (i)
				{
					default:
						groupElement.AppendChild(xmlDocument.CreateElement("Header"));
						groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						groupElement.AppendChild(xmlDocument.CreateElement("Units"));
						break;
					case 1:
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Header"));
						valueElement.InnerText = "Time 2400 Clock";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Units"));
						valueElement.InnerText = "HRS";
						groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						break;
					case 2:
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Header"));
						valueElement.InnerText = "Composite Time";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Units"));
						valueElement.InnerText = "HRS";
						groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						break;
					case 3:
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Header"));
						valueElement.InnerText = "pH";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						valueElement.InnerText = "00400";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Units"));
						valueElement.InnerText = "UNITS";
						// Column 3 ends up with two ParamCode elements. SelectSingleNode in the
						// other methods returns the first, which holds "00400".
						groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						break;
					case 4:
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Header"));
						valueElement.InnerText = "Temperature\r\n°Celsius";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						valueElement.InnerText = "00010";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Units"));
						valueElement.InnerText = "°C";
						break;
					case 5:
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Header"));
						valueElement.InnerText = "BOD5, 20 °C";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						valueElement.InnerText = "00310";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Units"));
						valueElement.InnerText = "mg/L";
						break;
					case 6:
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Header"));
						valueElement.InnerText = "Ammonia\r\nNitrogen as N";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						valueElement.InnerText = "00610";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Units"));
						valueElement.InnerText = "mg/L";
						break;
					case 7:
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Header"));
						valueElement.InnerText = "Total\r\nSuspended\r\nSolids";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("ParamCode"));
						valueElement.InnerText = "00530";
						valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("Units"));
						valueElement.InnerText = "mg/L";
						break;
				}
				valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("ShowAvg"));
				valueElement.InnerText = "0";
				valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("ShowMax"));
				valueElement.InnerText = "0";
				valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("ShowMin"));
				valueElement.InnerText = "0";
				valueElement = (XmlElement)groupElement.AppendChild(xmlDocument.CreateElement("SampType"));
				valueElement.InnerText = "0";
			}
			return xmlDocument;
		}

		/// <summary>
		/// Opens the layout designer for this report's template with sample data. Data is loaded
		/// for the current month up to today, and the fields are declared with Position 0 so every
		/// column field carries the placeholder "0". Nothing happens when no report source is
		/// loaded.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (base.ReportSource == null)
			{
				return;
			}
			string path = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
			if (File.Exists(path))
			{
				try
				{
					// The wait cursor is reset both after the designer returns and in the catch
					// block, so it is cleared whether or not the designer throws.
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
					LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));
					LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
					AddVariablesToLL(variables, LL);
					LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
					AddFieldsToLL(fields, LL);
					LL.Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}", LlProject.List, path);
					Cursor.Current = Cursors.Default;
					Application.UseWaitCursor = false;
				}
				catch (Exception ex)
				{
					Cursor.Current = Cursors.Default;
					Application.UseWaitCursor = false;
					// A user abort also tells the engine to abort the job. Aborts, license
					// violations and missing entry points are swallowed without a message, and any
					// other error is shown with the template path written using forward slashes.
					if (ex is LL_User_Aborted_Exception)
					{
						LL.Core.LlPrintAbort();
					}
					if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
					{
						ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, path.Replace('\\', '/')), ex);
					}
				}
				finally
				{
					// Runs on success and failure alike and removes the side files with these
					// extensions that sit next to the template. File.Delete does not throw when a
					// file is absent, and the folder is known to exist because the template was
					// found there.
					File.Delete(Path.ChangeExtension(path, ".~lst"));
					File.Delete(Path.ChangeExtension(path, ".lsp"));
					File.Delete(Path.ChangeExtension(path, ".lsv"));
					File.Delete(Path.ChangeExtension(path, ".ll"));
				}
			}
			else
			{
				ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {path}");
				ErrorHandler.Show($"Cannot find the template file: {path}", "Cannot Print Report", null);
			}
		}

		/// <summary>
		/// Produces the printable map: one variable set plus one field row per day of the month.
		/// For a 30-day month, GetFields is called with positions 1 through 30. Any exception is
		/// logged and the partly filled map is still returned, and no source at all returns an
		/// empty map.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap reportMap = new ReportMap(ReportName);
			if (base.ReportSource != null)
			{
				// A default (unset) ReportDate means the current month. Any given date is moved to
				// the first of its month, so LoadDataArrays and the per-day loop see the whole
				// month.
				ReportDate = ((!(ReportDate == default(DateTime))) ? DateTimeEx.FirstOfMonth(ReportDate) : DateTimeEx.FirstOfMonth(DateTime.Today));
				PrintDate = ((!(PrintDate == default(DateTime))) ? PrintDate : DateTime.Today);
				try
				{
					string lSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					reportMap.SetLSTPath(lSTPath);
					LoadDataArrays(ReportDate);
					reportMap.AddVariables(GetVariables(ReportDate, PrintDate));
					for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
					{
						reportMap.AddFieldsRow(GetFields(ReportDate, i));
					}
					// The row list is set to fill the remaining space down to the footer, so short
					// months still fill the page layout.
					reportMap.FillToFooter = true;
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError($"Error in {"rptNorthCarolina_Influent"}::GetReportMap() - {ex.ToString()}");
				}
			}
			return reportMap;
		}

		/// <summary>
		/// Reloads every column's daily data for the month of ReportDate. Each slot starts as an
		/// empty TypedDataArray, so a slot is never null afterwards. Only columns whose
		/// facility/location/parameter form a valid data point, as checked by IsValidLP, get real
		/// data.
		/// </summary>
		public void LoadDataArrays(DateTime ReportDate)
		{
			tdaArrays = new TypedDataArray[15];
			for (int i = 1; i <= 15; i++)
			{
				tdaArrays[i - 1] = new TypedDataArray();
				// Assumes the Column{i} FacName, LocName and ParName nodes exist. A missing node
				// makes InnerText throw here, which GetReportMap catches and logs.
				string facName = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/FacName").InnerText;
				string locName = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/LocName").InnerText;
				string parName = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/ParName").InnerText;
				if (dataLP.IsValidLP(facName, locName, parName))
				{
					Context context = new Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
					// PriorTo is the day after the month's last day, i.e. the first of the next
					// month, which bounds the data to the report month.
					context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1.0);
					tdaArrays[i - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
				}
			}
		}

		/// <summary>
		/// Adds the report-level variables: both dates, the four general-information texts, and for
		/// each column its code, header, units, sample type and the three monthly statistics. Every
		/// column always gets C{i}.Avg, C{i}.Max and C{i}.Min, empty when the data point is invalid
		/// or the flag is off, so the designer sees the same variable set for every configuration.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection lLDataItemCollection = new LLDataItemCollection(LLDataItemCollectionType.Variables);
			// Any day in the month reports as the first; the yyyyMMddHHmm text is cut to its first
			// 8 characters to give yyyyMMdd for the date field type.
			DateTime firstOfMonth = new DateTime(ReportDate.Year, ReportDate.Month, 1);
			lLDataItemCollection.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(firstOfMonth).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
			lLDataItemCollection.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
			lLDataItemCollection.Add(new LLDataItem("PermitNumber", XmlNodeEx.SelectNodeTextOrReportError(base.ReportSource, "CyvaRix/Data/GeneralInformation/PermitNumber")));
			lLDataItemCollection.Add(new LLDataItem("DischargeNumber", XmlNodeEx.SelectNodeTextOrReportError(base.ReportSource, "CyvaRix/Data/GeneralInformation/DischargeNumber")));
			lLDataItemCollection.Add(new LLDataItem("FacilityName", XmlNodeEx.SelectNodeTextOrReportError(base.ReportSource, "CyvaRix/Data/GeneralInformation/FacilityName")));
			lLDataItemCollection.Add(new LLDataItem("County", XmlNodeEx.SelectNodeTextOrReportError(base.ReportSource, "CyvaRix/Data/GeneralInformation/County")));
			TypedData statistic = null;
			for (int i = 1; i <= 15; i++)
			{
				string facName = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/FacName").InnerText;
				string locName = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/LocName").InnerText;
				string parName = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/ParName").InnerText;
				lLDataItemCollection.Add(new LLDataItem($"C{i}.ParamCode", base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/ParamCode").InnerText));
				lLDataItemCollection.Add(new LLDataItem($"C{i}.Header", base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/Header").InnerText));
				lLDataItemCollection.Add(new LLDataItem($"C{i}.Units", base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/Units").InnerText));
				// The variable is published as C{i}.SamType while its value comes from the
				// SampType node.
				lLDataItemCollection.Add(new LLDataItem($"C{i}.SamType", base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/SampType").InnerText));
				if (dataLP.IsValidLP(facName, locName, parName))
				{
					// Only the exact text "1" enables a statistic; "0", empty or anything else
					// leaves it blank.
					if (base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/ShowAvg").InnerText.Equals("1"))
					{
						// For parameters that dataParameter.IsFecal reports as fecal, the last
						// formula argument changes from 0 to 1. The same switch is repeated for
						// the maximum and minimum.
						string formula = "M_AVG(LP(~,~),0,0,0,0)";
						if (dataParameter.IsFecal(parName))
						{
							formula = "M_AVG(LP(~,~),0,0,0,1)";
						}
						TypedData.GenericMethod genericMethod = ReportHelpers.GetGenericMethod("0x0FFF001D");
						// statistic is reassigned before every use, so a value from a previous
						// column cannot leak into this one.
						statistic = dataFormula.GetValue(formula, new Context(facName, locName, parName, ReportDate, genericMethod), true, false);
						if (statistic != null)
						{
							statistic.DecimalPlaces = GetDecimalsForColumn(i);
						}
						// Both a null result and a blank value print as an empty string; otherwise
						// the value is formatted with the column's decimal places.
						lLDataItemCollection.Add(new LLDataItem($"C{i}.Avg", (statistic == null) ? string.Empty : (statistic.IsBlank() ? string.Empty : statistic.ToString())));
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem($"C{i}.Avg", string.Empty));
					}
					if (base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/ShowMax").InnerText.Equals("1"))
					{
						string formula = "M_MAX(LP(~,~),0,0,0,0)";
						if (dataParameter.IsFecal(parName))
						{
							formula = "M_MAX(LP(~,~),0,0,0,1)";
						}
						TypedData.GenericMethod genericMethod = ReportHelpers.GetGenericMethod("0x0FFF001D");
						statistic = dataFormula.GetValue(formula, new Context(facName, locName, parName, ReportDate, genericMethod), true, false);
						if (statistic != null)
						{
							statistic.DecimalPlaces = GetDecimalsForColumn(i);
						}
						lLDataItemCollection.Add(new LLDataItem($"C{i}.Max", (statistic == null) ? string.Empty : (statistic.IsBlank() ? string.Empty : statistic.ToString())));
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem($"C{i}.Max", string.Empty));
					}
					if (base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}/ShowMin").InnerText.Equals("1"))
					{
						string formula = "M_MIN(LP(~,~),0,0,0,0)";
						if (dataParameter.IsFecal(parName))
						{
							formula = "M_MIN(LP(~,~),0,0,0,1)";
						}
						TypedData.GenericMethod genericMethod = ReportHelpers.GetGenericMethod("0x0FFF001D");
						statistic = dataFormula.GetValue(formula, new Context(facName, locName, parName, ReportDate, genericMethod), true, false);
						if (statistic != null)
						{
							statistic.DecimalPlaces = GetDecimalsForColumn(i);
						}
						lLDataItemCollection.Add(new LLDataItem($"C{i}.Min", (statistic == null) ? string.Empty : (statistic.IsBlank() ? string.Empty : statistic.ToString())));
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem($"C{i}.Min", string.Empty));
					}
				}
				else
				{
					lLDataItemCollection.Add(new LLDataItem($"C{i}.Avg", string.Empty));
					lLDataItemCollection.Add(new LLDataItem($"C{i}.Max", string.Empty));
					lLDataItemCollection.Add(new LLDataItem($"C{i}.Min", string.Empty));
				}
			}
			return lLDataItemCollection;
		}

		/// <summary>
		/// Returns one row of C1–C15.Daily fields. Position 0 gives the placeholder "0" for
		/// declaring fields in the designer, and −1 gives an empty row. Any other value is a day of
		/// the month, and its text is taken from tdaArrays.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
            LLDataItemCollection lLDataItemCollection = new LLDataItemCollection(LLDataItemCollectionType.Fields);
			if (Position == 0)
			{
				for (int i = 1; i <= 15; i++)
				{
					lLDataItemCollection.Add(new LLDataItem($"C{i}.Daily", "0"));
				}
			}
			else if (Position == -1)
			{
				for (int j = 1; j <= 15; j++)
				{
					lLDataItemCollection.Add(new LLDataItem($"C{j}.Daily", ""));
				}
			}
			else
			{
				new DateTime(ReportDate.Year, ReportDate.Month, Position);
				for (int k = 1; k <= 15; k++)
				{
					if (tdaArrays[k - 1] != null)
					{
						// Matches on the day number alone, so tdaArrays must hold only the report
						// month's data (as LoadDataArrays ensures) or another month's entry with
						// the same day could be picked. Only the first match is used.
						TypedData dailyValue = tdaArrays[k - 1].FirstOrDefault((TypedData x) => x.Source.DateTime.Day.Equals(Position));
						if (dailyValue != null)
						{
							string dailyText = "";
							switch (dailyValue.Type)
							{
								// Text notes are written verbatim and skip the rounding below;
								// continue moves straight to the next column.
								case TypedData.DataType.TextNote:
									lLDataItemCollection.Add(new LLDataItem($"C{k}.Daily", dailyValue.ToString()));
									continue;
								// Qualified values keep their "<" or ">" prefix, and the number
								// follows after rounding.
								case TypedData.DataType.LessThan:
									dailyText = "<";
									break;
								case TypedData.DataType.GreaterThan:
									dailyText = ">";
									break;
							}
							// The value is copied into a new TypedData so the column's decimal
							// places can be applied without changing the stored entry.
							TypedData roundedValue = new TypedData(dailyValue.Value);
							roundedValue.DecimalPlaces = GetDecimalsForColumn(k);
							dailyText += ((!roundedValue.IsBlank()) ? roundedValue.ToString() : string.Empty);
							lLDataItemCollection.Add(new LLDataItem($"C{k}.Daily", dailyText));
						}
						else
						{
							lLDataItemCollection.Add(new LLDataItem($"C{k}.Daily", string.Empty));
						}
					}
					else
					{
						lLDataItemCollection.Add(new LLDataItem($"C{k}.Daily", string.Empty));
					}
				}
			}
			return lLDataItemCollection;
		}

		/// <summary>
		/// Reads the column's Decimal setting. A missing node, empty or non-numeric text gives 0,
		/// and negative numbers are raised to 0. For example, "2" gives 2, "" gives 0 and "-3"
		/// gives 0.
		/// </summary>
		private int GetDecimalsForColumn(int Column)
		{
			int decimals = 0;
			XmlNode decimalNode = null;
			decimalNode = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{Column}/Decimal");
			if (decimalNode != null)
			{
				int.TryParse(decimalNode.InnerText, out decimals);
			}
			if (decimals < 0)
			{
				decimals = 0;
			}
			return decimals;
		}

		/// <summary>
		/// Copies settings from an older record collection into the current XML. A node is
		/// overwritten only when it exists and the old collection contains the matching key, so
		/// absent keys keep the defaults from GetNewReportSource. The shown code always returns
		/// true.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool result = true;
			XmlNode groupNode;
			if ((groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties")) != null)
			{
				XmlNode settingNode;
				if ((settingNode = groupNode.SelectSingleNode("LessThanType")) != null && OldReportSource.ContainsName("_LTType"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				if ((settingNode = groupNode.SelectSingleNode("PageSizePercent")) != null && OldReportSource.ContainsName("tPercent"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				if ((settingNode = groupNode.SelectSingleNode("PageXOffset")) != null && OldReportSource.ContainsName("tOffsetX"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				if ((settingNode = groupNode.SelectSingleNode("PageYOffset")) != null && OldReportSource.ContainsName("tOffsetY"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}
			if ((groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation")) != null)
			{
				XmlNode settingNode;
				if ((settingNode = groupNode.SelectSingleNode("PermitNumber")) != null && OldReportSource.ContainsName("tNPDESNo"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tNPDESNo").Value;
				}
				if ((settingNode = groupNode.SelectSingleNode("DischargeNumber")) != null && OldReportSource.ContainsName("tDischargeNo"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tDischargeNo").Value;
				}
				if ((settingNode = groupNode.SelectSingleNode("FacilityName")) != null && OldReportSource.ContainsName("tFacility"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}
				if ((settingNode = groupNode.SelectSingleNode("County")) != null && OldReportSource.ContainsName("tCounty"))
				{
					settingNode.InnerText = OldReportSource.GetRecByName("tCounty").Value;
				}
			}
			// Column i reads old keys numbered i+1 for location, parameter, header, code, units
			// and flags, but reads the format from key i. For example, Column3 reads
			// "_C4.Location" and "_C3.Format".
			for (int i = 1; i <= 15; i++)
			{
				if ((groupNode = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}")) != null)
				{
					XmlNode settingNode = groupNode.SelectSingleNode("FacName");
					string name = $"_C{i + 1}.Parameter";
					if (settingNode != null && OldReportSource.ContainsName(name))
					{
						// The facility is taken from the FacName argument, not from an old record,
						// and is set only when the matching old parameter key exists.
						settingNode.InnerText = FacName;
					}
					settingNode = groupNode.SelectSingleNode("LocName");
					name = $"_C{i + 1}.Location";
					if (settingNode != null && OldReportSource.ContainsName(name))
					{
						settingNode.InnerText = OldReportSource.GetRecByName(name).Value;
					}
					settingNode = groupNode.SelectSingleNode("ParName");
					name = $"_C{i + 1}.Parameter";
					if (settingNode != null && OldReportSource.ContainsName(name))
					{
						settingNode.InnerText = OldReportSource.GetRecByName(name).Value;
					}
					settingNode = groupNode.SelectSingleNode("Decimal");
					name = $"_C{i}.Format";
					if (settingNode != null && OldReportSource.ContainsName(name))
					{
						string legacyFormat = OldReportSource.GetRecByName(name).Value;
						if (!string.IsNullOrEmpty(legacyFormat))
						{
							// Keeps only the digits of the old format text. An empty old format
							// sets "0".
							settingNode.InnerText = StringEx.RemoveAllExcept(legacyFormat, "0123456789".ToCharArray());
						}
						else
						{
							settingNode.InnerText = "0";
						}
					}
					// Columns 1 and 2 take no header or statistic flags. Columns 3–7 keep their
					// preset headers, codes and units but take the flags, and columns 8–15 take
					// everything.
					if (i > 2)
					{
						if (i > 7)
						{
							settingNode = groupNode.SelectSingleNode("Header");
							// The header for columns 8–15 is filled from the old parameter record,
							// the same key that fills ParName above.
							name = $"_C{i + 1}.Parameter";
							if (settingNode != null && OldReportSource.ContainsName(name))
							{
								settingNode.InnerText = OldReportSource.GetRecByName(name).Value;
							}
							settingNode = groupNode.SelectSingleNode("ParamCode");
							name = $"_C{i + 1}.ParCode";
							if (settingNode != null && OldReportSource.ContainsName(name))
							{
								settingNode.InnerText = OldReportSource.GetRecByName(name).Value;
							}
							settingNode = groupNode.SelectSingleNode("Units");
							name = $"_C{i + 1}.Units";
							if (settingNode != null && OldReportSource.ContainsName(name))
							{
								settingNode.InnerText = OldReportSource.GetRecByName(name).Value;
							}
						}
						settingNode = groupNode.SelectSingleNode("ShowAvg");
						name = $"_C{i + 1}.ShowAvg";
						if (settingNode != null && OldReportSource.ContainsName(name))
						{
							settingNode.InnerText = OldReportSource.GetRecByName(name).Value;
						}
						settingNode = groupNode.SelectSingleNode("ShowMax");
						name = $"_C{i + 1}.ShowMax";
						if (settingNode != null && OldReportSource.ContainsName(name))
						{
							settingNode.InnerText = OldReportSource.GetRecByName(name).Value;
						}
						settingNode = groupNode.SelectSingleNode("ShowMin");
						name = $"_C{i + 1}.ShowMin";
						if (settingNode != null && OldReportSource.ContainsName(name))
						{
							settingNode.InnerText = OldReportSource.GetRecByName(name).Value;
						}
					}
				}
			}
			return result;
		}
	}
}
