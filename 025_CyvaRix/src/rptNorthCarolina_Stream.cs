/*
 * Defines the North Carolina stream report: fixed property overrides describe it,
 * GetNewReportSource builds its XML source, and the remaining methods read that source to feed
 * List & Label. The source has a GeneralProperties group, a GeneralInformation group and twenty
 * column nodes. LoadDataArrays fills tdaArrays with one month of daily data per column, and
 * GetFields reads that array by day number, so LoadDataArrays must run first. DesignReport and
 * GetReportMap both keep that order. GetVariables adds each column's header text and its optional
 * average, maximum and minimum. ConvertReport copies named records from an older source into the
 * XML nodes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Each setup page named in GetSetupDialogs also appears as a key in GetNavigationRegions and
	/// as a case in GetToolTip, so a page added or renamed in one place needs the same change in
	/// the others.
	/// </summary>
	public class rptNorthCarolina_Stream : baseReport
	{
		public override string ReportState
		{
			get
			{
				// Two-letter state code returned as this report's ReportState.
				return "NC";
			}
		}

		public override string ReportDesc
		{
			get
			{
				return "North Carolina Stream";
			}
		}

		public override string ReportGroup
		{
			get
			{
				// The report belongs to no group; callers get an empty string rather than null.
				return "";
			}
		}

		public override string ReportEditor
		{
			get
			{
				return "rptNorthCarolina_Stream.dll";
			}
		}

		public override object ReportType
		{
			get
			{
				return ReportTypeWastewater.NorthCarolina_Stream;
			}
		}

		/// <summary>
		/// Written into the Properties/ReleaseNumber node of every new source built by
		/// GetNewReportSource.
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
				return false;
			}
		}

		public override Size NavImageSize
		{
			get
			{
				// The navigation image size; the regions in GetNavigationRegions are laid out with
				// a horizontal offset of 50 on top of their base coordinates.
				return new Size(300, 400);
			}
		}

		public override byte[] GuidanceResource
		{
			get
			{
				return Properties.Resources.Guidance;
			}
		}

		public override Image NavImageResource
		{
			get
			{
				return Properties.Resources.NavImage;
			}
		}

		/// <summary>
		/// One slot per report column: index 0 holds Column1 and index 19 holds Column20. All 20
		/// slots start out null, and GetFields writes a blank for a null slot. LoadDataArrays
		/// replaces the whole array, so a later load never mixes with data from an earlier month.
		/// </summary>
		TypedDataArray[] tdaArrays = new TypedDataArray[20];

		public rptNorthCarolina_Stream()
			: base()
		{
		}

		public rptNorthCarolina_Stream(bool InitListLabel)
			: base(InitListLabel)
		{
		}

		public override List<object> GetSetupDialogs()
		{
			// The list order sets the order of the setup pages: general properties, general
			// information, then the twenty column pages.
			return new List<object>() 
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
				new frmCol15(),
				new frmCol16(),
				new frmCol17(),
				new frmCol18(),
				new frmCol19(),
				new frmCol20()
			};
		}

		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// x shifts every region right by 50 and y shifts them by nothing. For example, frmCol1
			// runs from (63,91) to (77,362).
			Int32 x = 50;
			Int32 y = 0;

			// Dictionary.Add throws on a duplicate key, so each page name may appear only once
			// here.
			Dictionary<string, Rectangle[]> navRegions = new Dictionary<string, Rectangle[]>();
			navRegions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(6 + x, 20 + y), new Point(287 + x, 67 + y)) });
			// The column strips share the band from y 91 to 362 and touch edge to edge, except for
			// a gap between frmCol10 (ending at 153+50=203) and frmCol11 (starting at 158+50=208).
			navRegions.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(13 + x, 91 + y), new Point(27 + x, 362 + y)) });
			navRegions.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(27 + x, 91 + y), new Point(41 + x, 362 + y)) });
			navRegions.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(41 + x, 91 + y), new Point(55 + x, 362 + y)) });
			navRegions.Add("frmCol4", new Rectangle[] { RectangleFromPoints(new Point(55 + x, 91 + y), new Point(69 + x, 362 + y)) });
			navRegions.Add("frmCol5", new Rectangle[] { RectangleFromPoints(new Point(69 + x, 91 + y), new Point(82 + x, 362 + y)) });
			navRegions.Add("frmCol6", new Rectangle[] { RectangleFromPoints(new Point(82 + x, 91 + y), new Point(101 + x, 362 + y)) });
			navRegions.Add("frmCol7", new Rectangle[] { RectangleFromPoints(new Point(101 + x, 91 + y), new Point(115 + x, 362 + y)) });
			navRegions.Add("frmCol8", new Rectangle[] { RectangleFromPoints(new Point(115 + x, 91 + y), new Point(128 + x, 362 + y)) });
			navRegions.Add("frmCol9", new Rectangle[] { RectangleFromPoints(new Point(128 + x, 91 + y), new Point(140 + x, 362 + y)) });
			navRegions.Add("frmCol10", new Rectangle[] { RectangleFromPoints(new Point(140 + x, 91 + y), new Point(153 + x, 362 + y)) });
			navRegions.Add("frmCol11", new Rectangle[] { RectangleFromPoints(new Point(158 + x, 91 + y), new Point(170 + x, 362 + y)) });
			navRegions.Add("frmCol12", new Rectangle[] { RectangleFromPoints(new Point(170 + x, 91 + y), new Point(184 + x, 362 + y)) });
			navRegions.Add("frmCol13", new Rectangle[] { RectangleFromPoints(new Point(184 + x, 91 + y), new Point(198 + x, 362 + y)) });
			navRegions.Add("frmCol14", new Rectangle[] { RectangleFromPoints(new Point(198 + x, 91 + y), new Point(212 + x, 362 + y)) });
			navRegions.Add("frmCol15", new Rectangle[] { RectangleFromPoints(new Point(212 + x, 91 + y), new Point(225 + x, 362 + y)) });
			navRegions.Add("frmCol16", new Rectangle[] { RectangleFromPoints(new Point(225 + x, 91 + y), new Point(244 + x, 362 + y)) });
			navRegions.Add("frmCol17", new Rectangle[] { RectangleFromPoints(new Point(244 + x, 91 + y), new Point(256 + x, 362 + y)) });
			navRegions.Add("frmCol18", new Rectangle[] { RectangleFromPoints(new Point(256 + x, 91 + y), new Point(269 + x, 362 + y)) });
			navRegions.Add("frmCol19", new Rectangle[] { RectangleFromPoints(new Point(269 + x, 91 + y), new Point(281 + x, 362 + y)) });
			navRegions.Add("frmCol20", new Rectangle[] { RectangleFromPoints(new Point(281 + x, 91 + y), new Point(294 + x, 362 + y)) });
			// Added last. Its rectangle, (51,1) to (349,399), encloses every other region, so
			// points in the 5-pixel gap or outside the strips fall only in this one.
			navRegions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + x, 1 + y), new Point(299 + x, 399 + y)) });
			return navRegions;
		}

		public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition)
		{
			// Any page name not matched below is returned unchanged as its own tooltip.
			string ret = PageName;
			Int32 column = 0;

			switch (PageName)
			{
				case "frmGeneralProperties":
					ret = "General Properties";
					break;
				case "frmGeneralInformation":
					ret = "General Information";
					break;
				case "frmCol1":
					// Columns 1 to 10 carry the "Upstream: " label and columns 11 to 20 carry
					// "Downstream: ", matching the two halves of the column layout built in
					// GetNewReportSource.
					ret = "Upstream: ";
					column = 1;
					break;
				case "frmCol2":
					ret = "Upstream: ";
					column = 2;
					break;
				case "frmCol3":
					ret = "Upstream: ";
					column = 3;
					break;
				case "frmCol4":
					ret = "Upstream: ";
					column = 4;
					break;
				case "frmCol5":
					ret = "Upstream: ";
					column = 5;
					break;
				case "frmCol6":
					ret = "Upstream: ";
					column = 6;
					break;
				case "frmCol7":
					ret = "Upstream: ";
					column = 7;
					break;
				case "frmCol8":
					ret = "Upstream: ";
					column = 8;
					break;
				case "frmCol9":
					ret = "Upstream: ";
					column = 9;
					break;
				case "frmCol10":
					ret = "Upstream: ";
					column = 10;
					break;
				case "frmCol11":
					ret = "Downstream: ";
					column = 11;
					break;
				case "frmCol12":
					ret = "Downstream: ";
					column = 12;
					break;
				case "frmCol13":
					ret = "Downstream: ";
					column = 13;
					break;
				case "frmCol14":
					ret = "Downstream: ";
					column = 14;
					break;
				case "frmCol15":
					ret = "Downstream: ";
					column = 15;
					break;
				case "frmCol16":
					ret = "Downstream: ";
					column = 16;
					break;
				case "frmCol17":
					ret = "Downstream: ";
					column = 17;
					break;
				case "frmCol18":
					ret = "Downstream: ";
					column = 18;
					break;
				case "frmCol19":
					ret = "Downstream: ";
					column = 19;
					break;
				case "frmCol20":
					ret = "Downstream: ";
					column = 20;
					break;
				case "CASEFORADDINGTEXT":
					if (ReportSource != null && column > 0)
					{
						XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + column.ToString());

						if (columnNode != null)
						{
							XmlNode headerNode = columnNode.SelectSingleNode("Header");

							if (headerNode != null && !String.IsNullOrWhiteSpace(headerNode.InnerText))
							{
								ret += headerNode.InnerText.Replace(new string[] { "\n", "\r" }, new string[] { " " }).Trim();
							}

							XmlNode facNameNode = columnNode.SelectSingleNode("FacName");
							XmlNode locNameNode = columnNode.SelectSingleNode("LocName");
							XmlNode parNameNode = columnNode.SelectSingleNode("ParName");

							if (facNameNode != null && locNameNode != null && parNameNode != null)
							{
								var exp = new FLP(facNameNode.InnerText, locNameNode.InnerText, parNameNode.InnerText);
								string show = exp.ToString();

								if (!String.IsNullOrWhiteSpace(show))
								{
									ret += "\n" + show;
								}
								else
								{
									ret += "\n[blank]";
								}
							}
							else
							{
								ret += "\n[blank]";
							}
						}
						else
						{
							ret += "\n[blank]";
						}
					}

					break;
			}

			return ret;
		}

		public override XmlDocument GetNewReportSource()
		{
			XmlDocument xmlSource = new XmlDocument();
			// The root element is named CyvaRix, and every XPath in this class starts with
			// CyvaRix/Data or a path below it.
			XmlNode xmlRoot = (XmlElement)xmlSource.CreateElement("CyvaRix");
			XmlNode xmlNode = null;

			// Also create the xml for the script
			XmlNode xmlProps = (XmlElement)xmlSource.CreateElement("Properties");
			xmlNode = (XmlElement)xmlSource.CreateElement("ReportType");
			xmlNode.InnerText = ReportDesc;
			xmlProps.AppendChild(xmlNode);
			xmlNode = (XmlElement)xmlSource.CreateElement("ReleaseNumber");
			xmlNode.InnerText = ReleaseNum.ToString();
			xmlProps.AppendChild(xmlNode);
			xmlNode = (XmlElement)xmlSource.CreateElement("Editor");
			xmlNode.InnerText = ReportEditor;
			xmlProps.AppendChild(xmlNode);
			xmlNode = (XmlElement)xmlSource.CreateElement("Template");
			// The List & Label template file name stored with the source. DesignReport and
			// GetReportMap look for the template in the lst folder beside the executable.
			xmlNode.InnerText = "rptNorthCarolina_Stream.lst";
			xmlProps.AppendChild(xmlNode);
			xmlRoot.AppendChild(xmlProps);

			// This is where the report xml starts
			XmlNode xmlData = (XmlElement)xmlSource.CreateElement("Data");
			xmlNode = (XmlElement)xmlSource.CreateElement("GeneralProperties");
			XmlNode xmlAdd = (XmlElement)xmlSource.CreateElement("LessThanType");
			// Default text for the less-than setting; ConvertReport overwrites it from the old
			// _LTType record when one exists.
			xmlAdd.InnerText = "0xFFFFFF3F";
			xmlNode.AppendChild(xmlAdd);
			xmlAdd = (XmlElement)xmlSource.CreateElement("PageSizePercent");
			xmlAdd.InnerText = "100";
			xmlNode.AppendChild(xmlAdd);
			xmlAdd = (XmlElement)xmlSource.CreateElement("PageXOffset");
			xmlAdd.InnerText = "0";
			xmlNode.AppendChild(xmlAdd);
			xmlAdd = (XmlElement)xmlSource.CreateElement("PageYOffset");
			xmlAdd.InnerText = "0";
			xmlNode.AppendChild(xmlAdd);
			xmlData.AppendChild(xmlNode);

			xmlNode = (XmlElement)xmlSource.CreateElement("GeneralInformation");
			// These elements are created empty so that later lookups of GeneralInformation
			// children find a node; ConvertReport fills them only when the node exists.
			xmlNode.AppendChild(xmlSource.CreateElement("PermitNumber"));
			xmlNode.AppendChild(xmlSource.CreateElement("DischargeNumber"));
			xmlNode.AppendChild(xmlSource.CreateElement("FacilityName"));
			xmlNode.AppendChild(xmlSource.CreateElement("County"));
			xmlNode.AppendChild(xmlSource.CreateElement("Upstream"));
			xmlNode.AppendChild(xmlSource.CreateElement("UpLocation"));
			xmlNode.AppendChild(xmlSource.CreateElement("Downstream"));
			xmlNode.AppendChild(xmlSource.CreateElement("DownLocation"));
			xmlData.AppendChild(xmlNode);

			// Every ColumnN node gets the same set of children: FacName, LocName, ParName,
			// Decimal, Header, ParamCode, Units, ShowAvg, ShowMax, ShowMin and SampType.
			// LoadDataArrays and GetVariables read .InnerText straight off SelectSingleNode
			// results, so a column missing any child they read would throw NullReferenceException.
			for (int i = 1; i <= 20; i++)
			{
				xmlNode = (XmlElement)xmlSource.CreateElement(String.Format("Column{0}", i));
				xmlNode.AppendChild(xmlSource.CreateElement("FacName"));
				xmlNode.AppendChild(xmlSource.CreateElement("LocName"));
				xmlNode.AppendChild(xmlSource.CreateElement("ParName"));

				xmlAdd = (XmlElement)xmlSource.CreateElement("Decimal");
				// An empty Decimal fails Int32.TryParse in GetDecimalsForColumn and yields 0
				// decimal places.
				xmlAdd.InnerText = "";
				xmlNode.AppendChild(xmlAdd);

				// Column i and column i+10 get the same preset header, code and units, one for the
				// upstream half and one for the downstream half. Columns 8 to 10 and 18 to 20 fall
				// to the default case with empty elements, which ConvertReport can fill from old
				// records.
				switch (i)
				{
					case 1:
					case 11:
						xmlAdd = (XmlElement)xmlSource.CreateElement("Header");
						// The time columns get an empty ParamCode element, unlike the other preset
						// columns.
						xmlAdd.InnerText = "Time 2400 Clock";
						xmlNode.AppendChild(xmlAdd);
						xmlNode.AppendChild(xmlSource.CreateElement("ParamCode"));
						xmlAdd = (XmlElement)xmlSource.CreateElement("Units");
						xmlAdd.InnerText = "HRS";
						xmlNode.AppendChild(xmlAdd);
						break;
					case 2:
					case 12:
						xmlAdd = (XmlElement)xmlSource.CreateElement("Header");
						// The header text holds a CR/LF line break, so the template can show it on
						// two lines.
						xmlAdd.InnerText = "Tempurature\r\n°Celcius";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("ParamCode");
						xmlAdd.InnerText = "00010";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("Units");
						xmlAdd.InnerText = "°C";
						xmlNode.AppendChild(xmlAdd);
						break;
					case 3:
					case 13:
						xmlAdd = (XmlElement)xmlSource.CreateElement("Header");
						xmlAdd.InnerText = "pH";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("ParamCode");
						xmlAdd.InnerText = "00400";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("Units");
						xmlAdd.InnerText = "UNITS";
						xmlNode.AppendChild(xmlAdd);
						break;
					case 4:
					case 14:
						xmlAdd = (XmlElement)xmlSource.CreateElement("Header");
						xmlAdd.InnerText = "BOD5, 20°C";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("ParamCode");
						xmlAdd.InnerText = "00310";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("Units");
						xmlAdd.InnerText = "mg/L";
						xmlNode.AppendChild(xmlAdd);
						break;
					case 5:
					case 15:
						xmlAdd = (XmlElement)xmlSource.CreateElement("Header");
						xmlAdd.InnerText = "Dissolved\r\nOxygen";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("ParamCode");
						xmlAdd.InnerText = "00300";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("Units");
						xmlAdd.InnerText = "mg/L";
						xmlNode.AppendChild(xmlAdd);
						break;
					case 6:
					case 16:
						xmlAdd = (XmlElement)xmlSource.CreateElement("Header");
						xmlAdd.InnerText = "Fecal Coliform\r\n(geometric mean)";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("ParamCode");
						xmlAdd.InnerText = "31616";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("Units");
						xmlAdd.InnerText = "#/100ml";
						xmlNode.AppendChild(xmlAdd);
						break;
					case 7:
					case 17:
						xmlAdd = (XmlElement)xmlSource.CreateElement("Header");
						xmlAdd.InnerText = "Conductivity";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("ParamCode");
						xmlAdd.InnerText = "00095";
						xmlNode.AppendChild(xmlAdd);
						xmlAdd = (XmlElement)xmlSource.CreateElement("Units");
						// Units text can also hold a line break, here splitting the unit across
						// two lines.
						xmlAdd.InnerText = "umhos/\r\ncm";
						xmlNode.AppendChild(xmlAdd);
						break;
					default:
						xmlNode.AppendChild(xmlSource.CreateElement("Header"));
						xmlNode.AppendChild(xmlSource.CreateElement("ParamCode"));
						xmlNode.AppendChild(xmlSource.CreateElement("Units"));
						break;
				}

				// Summaries start switched off. GetVariables computes a summary only when this
				// text is exactly "1".
				xmlAdd = (XmlElement)xmlSource.CreateElement("ShowAvg");
				xmlAdd.InnerText = "0";
				xmlNode.AppendChild(xmlAdd);
				xmlAdd = (XmlElement)xmlSource.CreateElement("ShowMax");
				xmlAdd.InnerText = "0";
				xmlNode.AppendChild(xmlAdd);
				xmlAdd = (XmlElement)xmlSource.CreateElement("ShowMin");
				xmlAdd.InnerText = "0";
				xmlNode.AppendChild(xmlAdd);
				// Created for every column with "0"; no method in this class reads SampType.
				xmlAdd = (XmlElement)xmlSource.CreateElement("SampType");
				xmlAdd.InnerText = "0";
				xmlNode.AppendChild(xmlAdd);
				xmlData.AppendChild(xmlNode);
			}

			xmlRoot.AppendChild(xmlData);
			xmlSource.AppendChild(xmlRoot);

			return xmlSource;
		}

		public override void DesignReport(IntPtr WindowHandle)
		{
			// Without a loaded source the designer is not opened and no message is shown.
			if (ReportSource != null)
			{
				// The template path is the executable's folder plus "lst" plus the template name
				// from GetTemplate. DesignReport and GetReportMap build it the same way.
				string sFilename = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

				if (System.IO.File.Exists(sFilename))
				{
					try
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;
						// The current month's data is loaded so the designer has real variables.
						// Fields use position 0, which gives "0" placeholders for C1.Daily through
						// C20.Daily rather than any day's values.
						LoadDataArrays(DateTime.Today.FirstOfMonth());
						var Vars = GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);
						AddVariablesToLL(Vars, LL);
						AddFieldsToLL(GetFields(DateTime.Today.FirstOfMonth(), 0), LL);
						((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, sFilename);
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception error)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

						if (error is LL_User_Aborted_Exception)
						{
							((ListLabel)LL).Core.LlPrintAbort();
						}

						if (!(error is LL_User_Aborted_Exception) && !(error is LL_LicenseViolation_Exception) && !(error is System.EntryPointNotFoundException))
						{
							ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, sFilename.Replace('\\', '/')), error);
						}
					}
					finally
					{
						System.IO.File.Delete(System.IO.Path.ChangeExtension(sFilename, ".~lst"));
						System.IO.File.Delete(System.IO.Path.ChangeExtension(sFilename, ".lsp"));
						System.IO.File.Delete(System.IO.Path.ChangeExtension(sFilename, ".lsv"));
						System.IO.File.Delete(System.IO.Path.ChangeExtension(sFilename, ".ll"));
					}
				}
				else
				{
					// A missing template is both written to the error log with a timestamp and
					// shown to the user.
					ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, sFilename));
					ErrorHandler.Show(string.Format("Cannot find the template file: {0}", sFilename), "Cannot Print Report", null);
				}
			}
		}

		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			// The map is returned even when ReportSource is null or an exception occurs, in which
			// case it holds only what was added before that point.
			ReportMap map = new ReportMap(ReportName);

			if (ReportSource != null)
			{
				// A default DateTime means "not given": the report date falls back to the first of
				// the current month and the print date to today. A given report date is always
				// moved to the first of its month, so a date on the 17th becomes the 1st.
				ReportDate = ReportDate == new DateTime() ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();
				PrintDate = PrintDate == new DateTime() ? DateTime.Today : PrintDate;

				try
				{
					string sFilename = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
					map.SetLSTPath(sFilename);

					// Must precede the field loop, because GetFields reads tdaArrays filled here
					// for the same month.
					LoadDataArrays(ReportDate);
					map.AddVariables(GetVariables(ReportDate, PrintDate));
					// One field row per calendar day, using positions 1 through the month's
					// length; a 30-day month gives 30 rows with positions 1 to 30.
					for (int i = 1; i <= ReportDate.LengthOfMonth(); i++)
					{
						map.AddFieldsRow(GetFields(ReportDate, i));
					}
					map.FillToFooter = true;
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(String.Format("Error in rptNorthCarolina_Stream::GetReportMap() - {0}", ex.ToString()));
				}
			}

			return map;
		}

		public void LoadDataArrays(DateTime ReportDate)
		{
			// A fresh array drops the previous month's data before the twenty columns are
			// reloaded.
			tdaArrays = new TypedDataArray[20];

			for (Int32 i = 1; i <= 20; i++)
			{
				// The slot is first given an empty array, so a column that fails the IsValidLP
				// check is non-null but empty, and GetFields writes a blank for each of its days.
				tdaArrays[i - 1] = new TypedDataArray();

				string sFacName, sLocName, sParName;

				// These lookups assume the three name nodes exist; a missing node makes .InnerText
				// throw NullReferenceException and aborts the load.
				sFacName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
				sLocName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
				sParName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

				if (dataLP.IsValidLP(sFacName, sLocName, sParName))
				{
					dataFormula.Context baseContext = new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, TypedData.GenericMethod.Default);
					// PriorTo is set to the day after the month's last day, the first of the next
					// month. For a 30-day month that is day 30 plus one, which bounds the data to
					// the report month.
					baseContext.PriorTo = ReportDate.LastOfMonth().AddDays(1);

					// Daily range: GetFields later picks one entry per day of month from this
					// array.
					tdaArrays[i - 1] = new TypedDataArray(dataData.Range.Daily, baseContext, false, false);
				}
			}
		}

		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection retColl = new LLDataItemCollection(LLDataItemCollectionType.Variables);
			// The report date is reduced to the first of its month, whatever day is passed in.
			DateTime begDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

			// Add any special variables
			retColl.Add(new LLDataItem("ReportDate", begDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));
			retColl.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));

			retColl.Add(new LLDataItem(
				"PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
			retColl.Add(new LLDataItem(
				"DischargeNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DischargeNumber")));
			retColl.Add(new LLDataItem(
				"FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
			retColl.Add(new LLDataItem(
				"County", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/County")));
			retColl.Add(new LLDataItem(
				"UpStream", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Upstream")));
			retColl.Add(new LLDataItem(
				"UpLoc", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/UpLocation")));
			retColl.Add(new LLDataItem(
				"DownStream", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Downstream")));
			retColl.Add(new LLDataItem(
				"DownLoc", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DownLocation")));

			// Shared across all columns and all three summaries; each GetValue call below
			// overwrites it.
			TypedData curValue = null;

			// Add the dynamic headers from the XML file.  Also, while we're looping, calc the summary values.
			for (Int32 i = 1; i <= 20; i++)
			{
				string sFacName, sLocName, sParName;

				sFacName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
				sLocName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
				sParName = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

				// Header, code and units variables are added for every column, even one whose
				// names fail IsValidLP. The template can therefore always show C1 through C20
				// headings.
				retColl.Add(new LLDataItem(
					String.Format("C{0}.ParamCode", i), 
					ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParamCode", i)).InnerText));
				retColl.Add(new LLDataItem(
					String.Format("C{0}.Header", i), 
					ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/Header", i)).InnerText));
				retColl.Add(new LLDataItem(
					String.Format("C{0}.Units", i), 
					ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/Units", i)).InnerText));

				// For each column, C{i}.Avg, C{i}.Max and C{i}.Min are each added exactly once, on
				// every path. They are empty when the flag is off, when the value is null or
				// blank, or when the names are not valid.
				if (dataLP.IsValidLP(sFacName, sLocName, sParName))
				{
					if (ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ShowAvg", i)).InnerText.Equals("1"))
					{
						// The method text's last argument changes from 0 to 1 for parameters that
						// dataParameter.IsFecal reports as fecal. The max and min blocks below
						// make the same switch.
						string method = "M_AVG(LP(~,~),0,0,0,0)";

						if (dataParameter.IsFecal(sParName))
						{
							method = "M_AVG(LP(~,~),0,0,0,1)";
						}

						TypedData.GenericMethod genMethod = ReportHelpers.GetGenericMethod("0x0FFF001D");
						// The context gets ReportDate as passed, not begDate. GetReportMap already
						// passes the first of the month, but DesignReport's value comes from
						// DateTime.Today.FirstOfMonth() as well.
						curValue = dataFormula.GetValue(method, new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, genMethod), true, false);

						if (curValue != null)
						{
							// Decimal places come from the column's Decimal node, so the summary
							// is rounded the same way as that column's daily values in GetFields.
							curValue.DecimalPlaces = GetDecimalsForColumn(i);
							retColl.Add(new LLDataItem(
								String.Format("C{0}.Avg", i), 
								curValue.IsBlank() ? String.Empty : curValue.ToString()));
						}
						else
						{
							retColl.Add(new LLDataItem(
								String.Format("C{0}.Avg", i), 
								String.Empty));
						}
					}
					else
					{
						retColl.Add(new LLDataItem(
							String.Format("C{0}.Avg", i), 
							String.Empty));
					}

					if (ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ShowMax", i)).InnerText.Equals("1"))
					{
						string method = "M_MAX(LP(~,~),0,0,0,0)";

						if (dataParameter.IsFecal(sParName))
						{
							method = "M_MAX(LP(~,~),0,0,0,1)";
						}

						TypedData.GenericMethod genMethod = ReportHelpers.GetGenericMethod("0x0FFF001D");
						curValue = dataFormula.GetValue(method, new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, genMethod), true, false);

						if (curValue != null)
						{
							curValue.DecimalPlaces = GetDecimalsForColumn(i);
							retColl.Add(new LLDataItem(
								String.Format("C{0}.Max", i), 
								curValue.IsBlank() ? String.Empty : curValue.ToString()));
						}
						else
						{
							retColl.Add(new LLDataItem(
								String.Format("C{0}.Max", i), 
								String.Empty));
						}
					}
					else
					{
						retColl.Add(new LLDataItem(
							String.Format("C{0}.Max", i), 
							String.Empty));
					}

					if (ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ShowMin", i)).InnerText.Equals("1"))
					{
						string method = "M_MIN(LP(~,~),0,0,0,0)";

						if (dataParameter.IsFecal(sParName))
						{
							method = "M_MIN(LP(~,~),0,0,0,1)";
						}

						TypedData.GenericMethod genMethod = ReportHelpers.GetGenericMethod("0x0FFF001D");
						curValue = dataFormula.GetValue(method, new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, genMethod), true, false);

						if (curValue != null)
						{
							curValue.DecimalPlaces = GetDecimalsForColumn(i);
							retColl.Add(new LLDataItem(
								String.Format("C{0}.Min", i), 
								curValue.IsBlank() ? String.Empty : curValue.ToString()));
						}
						else
						{
							retColl.Add(new LLDataItem(
								String.Format("C{0}.Min", i), 
								String.Empty));
						}
					}
					else
					{
						retColl.Add(new LLDataItem(
							String.Format("C{0}.Min", i), 
							String.Empty));
					}
				}
				else
				{
					retColl.Add(new LLDataItem(
						String.Format("C{0}.Avg", i), 
						String.Empty));
					retColl.Add(new LLDataItem(
						String.Format("C{0}.Max", i), 
						String.Empty));
					retColl.Add(new LLDataItem(
						String.Format("C{0}.Min", i), 
						String.Empty));
				}
			}

			return retColl;
		}

		public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
		{
			LLDataItemCollection retColl = new LLDataItemCollection(LLDataItemCollectionType.Fields);

			// Position 0 gives definition-only fields holding "0", which DesignReport uses.
			// Position -1 gives all-empty fields. Any other position is a day of the month.
			if (Position == 0)
			{
				for (Int32 i = 1; i <= 20; i++)
				{
					retColl.Add(new LLDataItem(String.Format("C{0}.Daily", i), "0"));
				}

				return retColl;
			}
			else if (Position == -1)
			{
				for (Int32 i = 1; i <= 20; i++)
				{
					retColl.Add(new LLDataItem(String.Format("C{0}.Daily", i), ""));
				}

				return retColl;
			}

			// A Position larger than the month's day count makes this DateTime constructor throw
			// ArgumentOutOfRangeException. GetReportMap only passes 1 to LengthOfMonth().
			DateTime curDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);

			for (Int32 i = 1; i <= 20; i++)
			{
				if (tdaArrays[i - 1] != null)
				{
					// The match uses only the day of month, so it relies on the array holding a
					// single month of data as LoadDataArrays sets it up. When two entries share a
					// day, the first one wins.
					TypedData curValue = tdaArrays[i - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));

					if (curValue != null)
					{
						string value = "";

						// A blank value is written through its own ToString, and continue moves on
						// to the next column. Other types pick up a prefix from the cases below,
						// and types not listed get none.
						switch (curValue.Type)
						{
							case TypedData.DataType.Blank:
								retColl.Add(new LLDataItem(String.Format("C{0}.Daily", i), curValue.ToString()));
								continue;
							case TypedData.DataType.Data:
							case TypedData.DataType.NonDetect:
								value = "<";
								break;
							case TypedData.DataType.GreaterThan:
								value = ">";
								break;
						}

						// The number is formatted through a new TypedData built from the value,
						// using the column's decimal places. A prefix set above stays in the
						// output even when the formatted number is blank.
						TypedData curValue2 = new TypedData(curValue.Value);
						curValue2.DecimalPlaces = GetDecimalsForColumn(i);
						value += curValue2.IsBlank() ? String.Empty : curValue2.ToString();

						retColl.Add(new LLDataItem(String.Format("C{0}.Daily", i), value));
					}
					else
					{
						retColl.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
					}
				}
				else
				{
					retColl.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
				}
			}

			return retColl;
		}

		/// <summary>
		/// Examples: "2" gives 2. "" or non-numeric text fails TryParse, which leaves 0. "-1"
		/// parses but is clamped to 0. A missing Decimal node also gives 0.
		/// </summary>
		private int GetDecimalsForColumn(int Column)
		{
			Int32 ret = 0;
			XmlNode xNode = null;

			xNode = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/Decimal", Column));

			if (xNode != null)
			{
				Int32.TryParse(xNode.InnerText, out ret);
			}

			if (ret < 0)
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Always returns true. Each value is copied only when both the target node and the old
		/// record by that name exist, so a missing node or record leaves the current default in
		/// place.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool ret = true;
			XmlNode xGroup = null;
			XmlNode xSection = null;

			xGroup = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

			if (xGroup != null)
			{
				xSection = xGroup.SelectSingleNode("LessThanType");

				if (xSection != null && OldReportSource.ContainsName("_LTType"))
				{
					// Old record names differ from the new node names; this table of pairs is the
					// only mapping between them.
					xSection.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}

				xSection = xGroup.SelectSingleNode("PageSizePercent");

				if (xSection != null && OldReportSource.ContainsName("tPercent"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}

				xSection = xGroup.SelectSingleNode("PageXOffset");

				if (xSection != null && OldReportSource.ContainsName("tOffsetX"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}

				xSection = xGroup.SelectSingleNode("PageYOffset");

				if (xSection != null && OldReportSource.ContainsName("tOffsetY"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}

			xGroup = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

			if (xGroup != null)
			{
				xSection = xGroup.SelectSingleNode("PermitNumber");

				if (xSection != null && OldReportSource.ContainsName("tNPDESNo"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tNPDESNo").Value;
				}

				xSection = xGroup.SelectSingleNode("DischargeNumber");

				if (xSection != null && OldReportSource.ContainsName("tDischargeNo"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tDischargeNo").Value;
				}

				xSection = xGroup.SelectSingleNode("FacilityName");

				if (xSection != null && OldReportSource.ContainsName("tFacility"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}

				xSection = xGroup.SelectSingleNode("County");

				if (xSection != null && OldReportSource.ContainsName("tCounty"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tCounty").Value;
				}

				xSection = xGroup.SelectSingleNode("Upstream");

				if (xSection != null && OldReportSource.ContainsName("tUpStream"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tUpStream").Value;
				}

				xSection = xGroup.SelectSingleNode("UpLocation");

				if (xSection != null && OldReportSource.ContainsName("tUpLoc"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tUpLoc").Value;
				}

				xSection = xGroup.SelectSingleNode("Downstream");

				if (xSection != null && OldReportSource.ContainsName("tDownStream"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tDownStream").Value;
				}

				xSection = xGroup.SelectSingleNode("DownLocation");

				if (xSection != null && OldReportSource.ContainsName("tDownLoc"))
				{
					xSection.InnerText = OldReportSource.GetRecByName("tDownLoc").Value;
				}
			}

			for (int i = 1; i <= 20; i++)
			{
				xGroup = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}", i));

				if (xGroup != null)
				{
					// FacName receives the FacName argument, not an old record value. The write
					// happens only when the column's _C{i}.Parameter record exists.
					xSection = xGroup.SelectSingleNode("FacName");
					String colName = string.Format("_C{0}.Parameter", i);

					if (xSection != null && OldReportSource.ContainsName(colName))
					{
						xSection.InnerText = FacName;
					}

					xSection = xGroup.SelectSingleNode("LocName");
					colName = String.Format("_C{0}.Location", i);

					if (xSection != null && OldReportSource.ContainsName(colName))
					{
						xSection.InnerText = OldReportSource.GetRecByName(colName).Value;
					}

					xSection = xGroup.SelectSingleNode("ParName");
					colName = String.Format("_C{0}.Parameter", i);

					if (xSection != null && OldReportSource.ContainsName(colName))
					{
						xSection.InnerText = OldReportSource.GetRecByName(colName).Value;
					}

					xSection = xGroup.SelectSingleNode("Decimal");
					colName = String.Format("_C{0}.Format", i);

					if (xSection != null && OldReportSource.ContainsName(colName))
					{
						string format = OldReportSource.GetRecByName(colName).Value;

						// A non-empty old format goes through RemoveAllExcept with the digits 0 to
						// 9. An empty or null format stores "0", which GetDecimalsForColumn reads
						// as zero places.
						if (!String.IsNullOrEmpty(format))
						{
							xSection.InnerText = format.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
						{
							xSection.InnerText = "0";
						}
					}

					// Header, code and units are copied only for columns 8 to 10 and 18 to 20.
					// These are the columns GetNewReportSource leaves empty. The header takes the
					// old Parameter record's text.
					if (i == 8 || i == 9 || i == 10 || i == 18 || i == 19 || i == 20)
					{
						xSection = xGroup.SelectSingleNode("Header");
						colName = String.Format("_C{0}.Parameter", i);

						if (xSection != null && OldReportSource.ContainsName(colName))
						{
							xSection.InnerText = OldReportSource.GetRecByName(colName).Value;
						}

						xSection = xGroup.SelectSingleNode("ParamCode");
						colName = String.Format("_C{0}.ParCode", i);

						if (xSection != null && OldReportSource.ContainsName(colName))
						{
							xSection.InnerText = OldReportSource.GetRecByName(colName).Value;
						}

						xSection = xGroup.SelectSingleNode("Units");
						colName = String.Format("_C{0}.Units", i);

						if (xSection != null && OldReportSource.ContainsName(colName))
						{
							xSection.InnerText = OldReportSource.GetRecByName(colName).Value;
						}
					}

					// Column 1 is skipped here, so its ShowAvg, ShowMax and ShowMin keep whatever
					// the source already holds, "0" in a freshly built source.
					if (i > 1)
					{
						xSection = xGroup.SelectSingleNode("ShowAvg");
						colName = String.Format("_C{0}.ShowAvg", i);

						if (xSection != null && OldReportSource.ContainsName(colName))
						{
							xSection.InnerText = OldReportSource.GetRecByName(colName).Value;
						}

						xSection = xGroup.SelectSingleNode("ShowMax");
						colName = String.Format("_C{0}.ShowMax", i);

						if (xSection != null && OldReportSource.ContainsName(colName))
						{
							xSection.InnerText = OldReportSource.GetRecByName(colName).Value;
						}

						xSection = xGroup.SelectSingleNode("ShowMin");
						colName = String.Format("_C{0}.ShowMin", i);

						if (xSection != null && OldReportSource.ContainsName(colName))
						{
							xSection.InnerText = OldReportSource.GetRecByName(colName).Value;
						}
					}
				}
			}

			return ret;
		}
	}
}
