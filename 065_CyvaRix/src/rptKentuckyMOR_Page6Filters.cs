/*
 * Builds and serves a report source made of eleven numbered columns, C1 to C11, each tied to a
 * facility, location and parameter, plus general properties and page information kept in one XML
 * document. GetNewReportSource creates the default XML, ConvertReport fills it from an older
 * record collection, and the setup dialogs and tooltips let the user edit and inspect it. For
 * design or printing, GenerateData first loads one month of daily values per column into tda.
 * GetVariables then reads tda for totals, averages and filter details, and GetFields reads it for
 * one row per day. Both hand their results to List & Label, either directly in the designer or
 * through a ReportMap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;

using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
	public class rptKentuckyMOR_Page6Filters : baseReport
	{
		#region class declarations
		/// <summary>
		/// One daily data array per column, where column C{n} lives at index n-1. GenerateData
		/// replaces the whole array, and GetVariables and GetFields index into it, so they need
		/// GenerateData to have run for the same month or they read null entries.
		/// </summary>
		private TypedDataArray[] tda = new TypedDataArray[11];
		#endregion

		#region control variables
		public override string ReportState { get { return "KY"; } }
		public override string ReportDesc { get { return "Kentucky MOR Page 6 Filters"; } }
		public override string ReportGroup { get { return ""; } }
		/// <summary>
		/// Written into the Editor node of a new report source, just as ReportDesc and ReleaseNum
		/// fill ReportType and ReleaseNumber.
		/// </summary>
		public override string ReportEditor { get { return "rptKentuckyMOR_Page6Filters.dll"; } }
		public override object ReportType { get { return ReportTypeWater.Kentucky_MOR_Page6Filters; } }
		public override int ReleaseNum { get { return 2500; } }
		public override bool IsCustom { get { return false; } }
		public override bool IsListStyle { get { return false; } }
		public override Size NavImageSize { get { return new Size(300, 400); } }
		public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
		public override Image NavImageResource { get { return Properties.Resources.NavImage; } }
		#endregion

		#region class constructors/destructors
		public rptKentuckyMOR_Page6Filters() : base() { }
		public rptKentuckyMOR_Page6Filters(bool InitListLabel) : base(InitListLabel) { }
		#endregion

		#region setup and navigation dialogs
		public override List<object> GetSetupDialogs()
		{
			// Thirteen dialogs: the two general forms, then one per column. Their class names
			// match the string keys used in GetNavigationRegions and GetToolTip.
			return new List<object>
			{
				new frmGeneralProperties(), new frmGeneralInformation(),
				new frmColumnGeneral1(), new frmColumnGeneral2(), new frmColumnGeneral3(),
				new frmColumnGeneral4(), new frmColumnGeneral5(), new frmColumnGeneral6(),
				new frmColumnGeneral7(), new frmColumnGeneral8(), new frmColumnGeneral9(),
				new frmColumnGeneral10(), new frmColumnGeneral11()
			};
		}

		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Shifts every region 50 pixels to the right within the 300 by 400 navigation image;
			// for example, column 1 spans x 74 to 103 and y 85 to 362.
			int offsetX = 50;

			Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
			regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(161 + offsetX, 28), new Point(292 + offsetX, 61)) });
			// The column regions sit side by side, each starting where the previous one ends, and
			// all share the same vertical band from 85 to 362.
			regions.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point( 24 + offsetX, 85), new Point( 53 + offsetX, 362)) });
			regions.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point( 53 + offsetX, 85), new Point( 82 + offsetX, 362)) });
			regions.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point( 82 + offsetX, 85), new Point(101 + offsetX, 362)) });
			regions.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(101 + offsetX, 85), new Point(130 + offsetX, 362)) });
			regions.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(130 + offsetX, 85), new Point(149 + offsetX, 362)) });
			regions.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(149 + offsetX, 85), new Point(178 + offsetX, 362)) });
			regions.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(178 + offsetX, 85), new Point(197 + offsetX, 362)) });
			regions.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(197 + offsetX, 85), new Point(226 + offsetX, 362)) });
			regions.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(226 + offsetX, 85), new Point(245 + offsetX, 362)) });
			regions.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(245 + offsetX, 85), new Point(274 + offsetX, 362)) });
			regions.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(274 + offsetX, 85), new Point(292 + offsetX, 362)) });
            // This region covers almost the whole image and so overlaps every other region.
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offsetX, 1), new Point(299 + offsetX, 399)) });

			return regions;
		}

		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// Unknown page names fall through the switch with the raw name as tooltip and idx 0,
			// so no site line is added.
			string tt = PageName;
			int idx = 0;

			switch (PageName)
			{
				case "frmGeneralProperties": tt = "General Properties"; break;
				case "frmGeneralInformation": tt = "General Information"; break;
				// idx matches the C{n} element number for the column page, which is used below to
				// look up its site.
				case "frmColumnGeneral1": tt = "Total Wash Water, Gallons"; idx = 1; break;
				case "frmColumnGeneral2": tt = "Wash Water 1, Gallons"; idx = 2; break;
				case "frmColumnGeneral3": tt = "Filt Run 1, Hrs"; idx = 3; break;
				case "frmColumnGeneral4": tt = "Wash Water 2, Gallons"; idx = 4; break;
				case "frmColumnGeneral5": tt = "Filt Run 2, Hrs"; idx = 5; break;
				case "frmColumnGeneral6": tt = "Wash Water 3, Gallons"; idx = 6; break;
				case "frmColumnGeneral7": tt = "Filt Run 3, Hrs"; idx = 7; break;
				case "frmColumnGeneral8": tt = "Wash Water 4, Gallons"; idx = 8; break;
				case "frmColumnGeneral9": tt = "Filt Run 4, Hrs"; idx = 9; break;
                case "frmColumnGeneral10": tt = "Wash Water 5, Gallons"; idx = 10; break;
                case "frmColumnGeneral11": tt = "Filt Run 5, Hrs"; idx = 11; break;
			}
			// Only column pages add a second line, which is either the site text or "[blank]" when
			// the column node, any of its three name nodes, or the combined text is missing.
			if (ReportSource != null && idx > 0) // Column specific site
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C" + idx.ToString());
				if (node != null)
				{
					XmlNode nodeFac = node.SelectSingleNode("FacName");
					XmlNode nodeLoc = node.SelectSingleNode("LocName");
					XmlNode nodePar = node.SelectSingleNode("ParName");

					// All three name nodes must exist before a site is built; if any one is
					// missing the tooltip shows "[blank]" rather than a partial site.
					if (nodeFac != null && nodeLoc != null && nodePar != null)
					{
						string site = (new FLP(nodeFac.InnerText, nodeLoc.InnerText, nodePar.InnerText)).ToString();
						if (!string.IsNullOrWhiteSpace(site))
							tt += "\n" + site;
						else
							tt += "\n[blank]";
					}
					else
						tt += "\n[blank]";
				}
				else
					tt += "\n[blank]";
			}

			return tt;
		}
		#endregion

		#region report source functions
		/// <summary>
		/// Creates the default XML for a new report: a Properties section describing the report and
		/// its template, and a Data section holding general properties, page information and the
		/// eleven column nodes read by every other method here.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlNode nodeRoot = xmlDoc.CreateElement("CyvaRix");
			XmlNode nodeProp = xmlDoc.CreateElement("Properties");

			// <ReportType></ReportType>
			XmlNode node = xmlDoc.CreateElement("ReportType");
			node.InnerText = ReportDesc;
			nodeProp.AppendChild(node);

			// <ReleaseNumber></ReleaseNumber>
			node = xmlDoc.CreateElement("ReleaseNumber");
			node.InnerText = ReleaseNum.ToString();
			nodeProp.AppendChild(node);

			// <Editor>xxx.dll</Editor>
			node = xmlDoc.CreateElement("Editor");
			node.InnerText = ReportEditor;
			nodeProp.AppendChild(node);

			// <Template>X.lst</Template>
			node = xmlDoc.CreateElement("Template");
			node.InnerText = "rptKentuckyMOR_Page6Filters.lst";
			nodeProp.AppendChild(node);
			nodeRoot.AppendChild(nodeProp);

			// <Data>
			XmlNode nodeData = xmlDoc.CreateElement("Data");
			{
				// <GeneralProperties>
				XmlNode nodeSub = xmlDoc.CreateElement("GeneralProperties");
				{
					// <LessThanType>0x0FFF0F3F</LessThanType>
					XmlNode subSub = xmlDoc.CreateElement("LessThanType");
					// Stored as text and later passed through ReportHelpers.GetGenericMethod by
					// GenerateData and GetVariables to pick the method applied to the data.
					subSub.InnerText = "0x0FFF0F3F";
					nodeSub.AppendChild(subSub);

					// <PageSizePercent>100</PageSizePercent>
					subSub = xmlDoc.CreateElement("PageSizePercent");
					subSub.InnerText = "100";
					nodeSub.AppendChild(subSub);

					// <PageXOffset>0</PageXOffset>
					subSub = xmlDoc.CreateElement("PageXOffset");
					subSub.InnerText = "0";
					nodeSub.AppendChild(subSub);

					// <PageYOffset>0</PageYOffset>
					subSub = xmlDoc.CreateElement("PageYOffset");
					subSub.InnerText = "0";
					nodeSub.AppendChild(subSub);
				}
				nodeData.AppendChild(nodeSub);

				// <GeneralInformation>
				nodeSub = xmlDoc.CreateElement("GeneralInformation");
				{
					// <PWSID></PWSID>
					nodeSub.AppendChild(xmlDoc.CreateElement("PWSID"));

					// <PlantID></PlantID>
					nodeSub.AppendChild(xmlDoc.CreateElement("PlantID"));

					// <NumPage>6</NumPage>
					XmlNode subSub = xmlDoc.CreateElement("NumPage");
					// Default page numbering, page 6 of 11. GetVariables reads these back as the
					// NumPage and NumPageOf variables.
					subSub.InnerText = "6";
					nodeSub.AppendChild(subSub);

                    // <NumPageOf>11</NumPageOf>
                    subSub = xmlDoc.CreateElement("NumPageOf");
					subSub.InnerText = "11";
					nodeSub.AppendChild(subSub);
				}
				nodeData.AppendChild(nodeSub);

				// <C1>, <C2>, etc.
				for (int idx = 1; idx <= 11; idx++)
				{
					// Element names C1 to C11 are the keys that GenerateData, GetVariables,
					// GetFields and ConvertReport build with the same "C{0}" format.
					nodeSub = xmlDoc.CreateElement(string.Format("C{0}", idx));
					{
                        // <FacName></FacName>
                        nodeSub.AppendChild(xmlDoc.CreateElement("FacName"));

                        // <LocName></LocName>
                        nodeSub.AppendChild(xmlDoc.CreateElement("LocName"));

                        // <ParName></ParName>
                        nodeSub.AppendChild(xmlDoc.CreateElement("ParName"));

                        //<FilterNumber></FilterNumber>
                        //<FilterArea></FilterArea>
                        switch (idx)
                        {
                            // Only the even columns 2 to 10 get filter number and area nodes,
                            // which is the same set that GetVariables and ConvertReport read and
                            // write.
                            case 2:
                            case 4:
                            case 6:
                            case 8:
                            case 10:
                                nodeSub.AppendChild(xmlDoc.CreateElement("FilterNumber"));
                                nodeSub.AppendChild(xmlDoc.CreateElement("FilterArea"));
                                break;
                        }

						// <Decimal>0</Decimal>
						// <DecimalAvg>0</DecimalAvg>
						switch (idx)
						{
							// Odd columns 3 to 11 default to 2 decimal places for daily values and
							// totals and 3 for the average; C1 and the even columns default to 0
							// for both.
							case 3: case 5: case 7: case 9: case 11:
								XmlNode subSub = xmlDoc.CreateElement("Decimal");
								subSub.InnerText = "2";
								nodeSub.AppendChild(subSub);
								subSub = xmlDoc.CreateElement("DecimalAvg");
								subSub.InnerText = "3";
								nodeSub.AppendChild(subSub);
								break;
							default:
								subSub = xmlDoc.CreateElement("Decimal");
								subSub.InnerText = "0";
								nodeSub.AppendChild(subSub);
								subSub = xmlDoc.CreateElement("DecimalAvg");
								subSub.InnerText = "0";
								nodeSub.AppendChild(subSub);
								break;
						}
					}
					nodeData.AppendChild(nodeSub);
				}
			}
			nodeRoot.AppendChild(nodeData);
			xmlDoc.AppendChild(nodeRoot);

			return xmlDoc;
		}
		#endregion

		#region virtual function implementations
		/// <summary>
		/// Opens the List &amp; Label designer on the template in the "lst" folder beside the
		/// executable. It loads the current month's data and registers the variables plus one row
		/// of sample fields, so the designer shows real totals with every daily field set to "0".
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (ReportSource != null)
			{
				// Set the LST path
				string pathLST = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
				if (File.Exists(pathLST))
				{
                    try
                    {
                        // The wait cursor is reset on both the success and the exception path, so
                        // it never stays on after the designer closes.
                        System.Windows.Forms.Application.UseWaitCursor = true;
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

						GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));
						LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						AddVariablesToLL(variables, LL);
						// Position 0 makes GetFields return "0" for every column instead of
						// reading a day from tda.
						AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

						// Define the report layout
						((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, pathLST);

						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						System.Windows.Forms.Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						System.Windows.Forms.Application.UseWaitCursor = false;

						// A user abort also calls LlPrintAbort. User aborts, license violations
						// and missing entry points are not shown; any other error is shown with
						// the template path written using forward slashes.
						if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
							((ListLabel)LL).Core.LlPrintAbort();
						if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) &&
							!(ex is combit.ListLabel20.LL_LicenseViolation_Exception) &&
							!(ex is EntryPointNotFoundException))
						{
							ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, pathLST.Replace('\\', '/')), ex);
						}
					}
					finally
					{
						// Removes the side files that sit next to the template and share its name
						// with other extensions. This runs whether the designer succeeded or
						// failed.
						File.Delete(Path.ChangeExtension(pathLST, ".~lst"));
						File.Delete(Path.ChangeExtension(pathLST, ".lsp"));
						File.Delete(Path.ChangeExtension(pathLST, ".lsv"));
						File.Delete(Path.ChangeExtension(pathLST, ".ll"));
					}
				}
				else
				{
					// With no template the error is logged with a timestamp and shown, and the
					// designer is never opened.
					ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, pathLST));
					ErrorHandler.Show(string.Format("Cannot find the template file: {0}", pathLST), "Cannot Print Report");
				}
			}
		}

		/// <summary>
		/// Builds the printable map for one month. It returns a map named after the report even
		/// when the report source is null or an error occurs; errors are logged and whatever was
		/// added before the failure stays in the map.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap rmap = new ReportMap(ReportName);

			if (ReportSource != null)
			{
				// Any report date is moved to the first of its month, and a default date means the
				// current month; for example, 20 March becomes 1 March. A default print date
				// becomes today.
				ReportDate = (ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
				PrintDate = (PrintDate == default(DateTime) ? DateTime.Today : PrintDate);

				try
				{
					// Set the LST path
					string pathLST = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
					rmap.SetLSTPath(pathLST);

					// Add the variables
					GenerateData(ReportDate);
					rmap.AddVariables(GetVariables(ReportDate, PrintDate));

					// Always adds 31 rows so the layout has a fixed length. Days past the end of
					// the month get blank rows; for a 30-day month, row 31 uses Position -1.
					for (int dayOfMonth = 1; dayOfMonth <= 31; dayOfMonth++)
					{
						if (dayOfMonth > DateTimeEx.LengthOfMonth(ReportDate))
							rmap.AddFieldsRow(GetFields(ReportDate, -1));
						else
							rmap.AddFieldsRow(GetFields(ReportDate, dayOfMonth));
					}
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_Page6Filters::GetReportMap() - {0}", ex.ToString()));
				}
			}
			return rmap;
		}
		#endregion

		#region private supporting functions
		/// <summary>
		/// Reads each column's facility, location and parameter names, which must exist as child
		/// nodes, and builds a context for the report month with the method chosen by LessThanType.
		/// It then loads a daily TypedDataArray into tda[n-1] for column C{n}.
		/// </summary>
		private void GenerateData(DateTime ReportDate)
		{
			// Initialize the data arrays
			tda = new TypedDataArray[11];
			for (int idx = 1; idx <= 11; idx++)
			{
				string fName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", idx)).InnerText;
				string lName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", idx)).InnerText;
				string pName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", idx)).InnerText;
				TypedData.GenericMethod ltType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
				dataFormula.Context ctx = new dataFormula.Context(fName, lName, pName, ReportDate, ltType);

				// Set to the first day after the report month; for example, a 1 March report date
				// gives 31 March plus one day, which is 1 April.
				ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
				tda[idx - 1] = new TypedDataArray(dataData.Range.Daily, ctx, false, false);
			}
		}

		/// <summary>
		/// Produces the page-level variables: the report and print dates, the page information, and
		/// for each column its site names, its monthly total and average, and, for even columns,
		/// the filter number and area. It reads tda, so GenerateData must run first.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			LLDataItemCollection lldic = new LLDataItemCollection(LLDataItemCollectionType.Variables);

			DateTime dtReport = new DateTime(ReportDate.Year, ReportDate.Month, 1);
			// The report date is cut to the first of its month, and only the first eight
			// characters of the formatted value are kept for the yyyymmdd date field.
			lldic.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(dtReport).Substring(0, 8), LlFieldType.Date_yyyymmdd));
			lldic.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
			lldic.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
			lldic.Add(new LLDataItem("PlantID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PlantID")));
			lldic.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
			lldic.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

			for (int idx = 1; idx <= 11; idx++)
			{
				// General Parameter Site Values
				string fName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", idx));
				string lName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", idx));
				string pName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", idx));
				string pDecimal = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", idx));
                TypedData.GenericMethod gm = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

				lldic.Add(new LLDataItem(string.Format("C{0}.FacName", idx), fName));
				lldic.Add(new LLDataItem(string.Format("C{0}.LocName", idx), lName));
				lldic.Add(new LLDataItem(string.Format("C{0}.ParName", idx), pName));

                int tempDP;
				// A missing or non-numeric Decimal value falls back to 0 places; DecimalAvg is
				// handled the same way below.
				if (!int.TryParse(pDecimal, out tempDP)) tempDP = 0;
				TypedData td = tda[idx - 1].Sum();
                td.DecimalPlaces = tempDP;
				// A blank sum is sent as an empty string, so a column with no data prints nothing
				// instead of a formatted blank value.
				lldic.Add(new LLDataItem(string.Format("C{0}.Total", idx), (td.IsBlank() ? "" : td.ToString())));

				if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/DecimalAvg", idx)), out tempDP)) tempDP = 0;
				// The average uses DecimalAvg rather than Decimal, so with the defaults an odd
				// column shows totals to 2 places and averages to 3.
				td = tda[idx - 1].Avg();
				td.DecimalPlaces = tempDP;
				lldic.Add(new LLDataItem(string.Format("C{0}.Avg", idx), (td.IsBlank() ? "" : td.ToString())));

                //<FiltNo></FiltNo>
                //<Area></Area>
                switch (idx)
                {
                    case 2:
                    case 4:
                    case 6:
                    case 8:
                    case 10:
                        lldic.Add(new LLDataItem(string.Format("C{0}.FiltNo", idx), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FilterNumber", idx))));
                        lldic.Add(new LLDataItem(string.Format("C{0}.Area", idx), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FilterArea", idx))));
                        break;
                }
            }

			return lldic;
		}

		/// <summary>
		/// Returns one row of daily fields, C1.Daily to C11.Daily. Position -1 gives empty strings
		/// for padding days, 0 gives "0" for designer sample data, and any other value is treated
		/// as a day of the report month.
		/// </summary>
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			LLDataItemCollection lldic = new LLDataItemCollection(LLDataItemCollectionType.Fields);

			if (Position == -1) // Empty fields
			{
				for (int idx = 1; idx <= 11; idx++)
				{
					lldic.Add(new LLDataItem(string.Format("C{0}.Daily", idx), ""));
				}
			}
			else if (Position == 0) // Zero Fields
			{
				for (int idx = 1; idx <= 11; idx++)
				{
					lldic.Add(new LLDataItem(string.Format("C{0}.Daily", idx), "0"));
				}
			}
			else // data
			{
				// Position must be a valid day of ReportDate's month, since DateTime throws
				// otherwise; GetReportMap passes -1 for days beyond the month end.
				DateTime current = new DateTime(ReportDate.Year, ReportDate.Month, Position);
				for (int idx = 1; idx <= 11; idx++)
				{
					int tempDP;
					// Decimal places are read again for every day and column, with 0 used when the
					// value is missing or not a number.
					if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", idx)), out tempDP)) tempDP = 0;
					// Matches on the day number only, so tda must have been loaded by GenerateData
					// for the same month. A day with no value, or a blank value, produces an empty
					// field.
					TypedData td = tda[idx - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
					if (td != null)
					{
						td.DecimalPlaces = tempDP;
						lldic.Add(new LLDataItem(string.Format("C{0}.Daily", idx), (td.IsBlank() ? string.Empty : td.ToString())));
					}
					else
						lldic.Add(new LLDataItem(string.Format("C{0}.Daily", idx), string.Empty));
				}
			}

			return lldic;
		}

		/// <summary>
		/// Copies values from an older record collection into the current XML, record name by
		/// record name. A value is written only when both the XML node and the named record exist;
		/// otherwise the node is left unchanged. The method returns true.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool b = true;

			XmlNode nodeData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (nodeData != null)
			{
				XmlNode node = nodeData.SelectSingleNode("LessThanType");
				if (node != null && OldReportSource.ContainsName("_LTType"))
					node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				node = nodeData.SelectSingleNode("PageSizePercent");
				if (node != null && OldReportSource.ContainsName("tPercent"))
					node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				node = nodeData.SelectSingleNode("PageXOffset");
				if (node != null && OldReportSource.ContainsName("tOffsetX"))
					node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				node = nodeData.SelectSingleNode("PageYOffset");
				if (node != null && OldReportSource.ContainsName("tOffsetY"))
					node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
			}

			nodeData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (nodeData != null)
			{
				XmlNode node = nodeData.SelectSingleNode("PWSID");
				if (node != null && OldReportSource.ContainsName("tPWSID"))
					node.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
				node = nodeData.SelectSingleNode("PlantID");
				if (node != null && OldReportSource.ContainsName("tPlantID"))
					node.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
				node = nodeData.SelectSingleNode("NumPage");
				if (node != null && OldReportSource.ContainsName("tNumPage"))
					node.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
				node = nodeData.SelectSingleNode("NumPageOf");
				if (node != null && OldReportSource.ContainsName("tNumPageOf"))
					node.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
			}

			for (int idx = 1; idx <= 11; idx++)
			{
				nodeData = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", idx));
				if (nodeData != null)
				{
					string pLocation = "";
					string pParameter = "";
					// Old records are named per column, for example "_C3.Location" and
					// "_C3.Parameter"; absent records leave these strings empty.
					string tag = string.Format("_C{0}.Location", idx);
					if (OldReportSource.ContainsName(tag))
						pLocation = OldReportSource.GetRecByName(tag).Value;
					tag = string.Format("_C{0}.Parameter", idx);
					if (OldReportSource.ContainsName(tag))
						pParameter = OldReportSource.GetRecByName(tag).Value;

					// The site depends on ListType: Facility uses only FacName, Location also
					// needs the location, and any other type needs all three parts. When a
					// required part is empty, the default FLP is kept instead.
					FLP f = new FLP();
					switch (this.ListType)
					{
						case ReportListType.Facility:
							if (!string.IsNullOrEmpty(FacName)) f = new FLP(FacName, "", "");
							break;
						case ReportListType.Location:
							if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(pLocation)) f = new FLP(FacName, pLocation, "");
							break;
						default: // ReportListType.FacilityLocationParameter
							if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(pLocation) && !string.IsNullOrEmpty(pParameter)) f = new FLP(FacName, pLocation, pParameter);
							break;
					}

					// All three name nodes are written from f on every call, so an earlier site is
					// replaced even when the default FLP is used.
					XmlNode node = nodeData.SelectSingleNode("FacName");
					if (node != null) node.InnerText = f.FacName;

					node = nodeData.SelectSingleNode("LocName");
					if (node != null) node.InnerText = f.LocName;

					node = nodeData.SelectSingleNode("ParName");
					if (node != null) node.InnerText = f.ParName;

                    // Filter details are copied only for the even columns that GetNewReportSource
                    // gives FilterNumber and FilterArea nodes, from records named like
                    // "tC2.FiltNo" and "tC2.Area".
                    switch (idx)
                    {
                        case 2:
                        case 4:
                        case 6:
                        case 8:
                        case 10:
						    node = nodeData.SelectSingleNode("FilterNumber");
						    tag = string.Format("tC{0}.FiltNo", idx);
						    if (node != null && OldReportSource.ContainsName(tag))
							    node.InnerText = OldReportSource.GetRecByName(tag).Value;
						    node = nodeData.SelectSingleNode("FilterArea");
						    tag = string.Format("tC{0}.Area", idx);
						    if (node != null && OldReportSource.ContainsName(tag))
							    node.InnerText = OldReportSource.GetRecByName(tag).Value;
                            break;
                    }
                }
			}

			return b;
		}
		#endregion
	}
}
