/*
 * Defines a monthly report with fourteen configurable data columns, built on baseReport and driven
 * by an XML report source. GetNewReportSource builds that XML with GeneralProperties,
 * GeneralInformation and C1 to C14 nodes. The setup dialogs, navigation regions and tooltips are
 * all keyed by the same dialog names. GetReportMap normalizes the dates and adds month-level
 * variables from GetVariables (count, average, maximum and minimum per column). It then calls
 * GenerateData to load one daily TypedDataArray per column into the shared tda field, and asks
 * GetFields for one row per day, so GetFields depends on GenerateData having run for the same
 * month. DesignReport opens the template in the List & Label designer with sample data, and
 * ConvertReport copies values from an older record collection into the current XML.
 */
#region Using Directives

using ZendeLia;
using ZendeLia.SharedResources.Properties;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using static ZendeLia.DateTimeEx;
using static ZendeLia.ReportHelpers;
using static ZendeLia.XmlNodeEx;
using static ZendeLia.dataFormula;
using static ZendeLia.dataParameter;
using static System.Convert;
using CombitListLabel = combit.ListLabel20;

#endregion
namespace CyvaRix
{
	#region Namespace: CyvaRix
   	public class rptSellaNex_TricklingFilter4 : baseReport
	{
		#region Fields: Private
		/// <summary>
		/// One daily TypedDataArray per column: index 0 holds column C1 and index 13 holds C14.
		/// GenerateData fills the entries and GetFields reads them. The entries stay null until
		/// GenerateData runs, so GetFields with a positive Position needs GenerateData to have run
		/// first for the same month.
		/// </summary>
		private ZendeLia.TypedDataArray[] tda = new ZendeLia.TypedDataArray[14];
		#endregion

        #region Constructors: Public
        /// <summary>
        /// Provides an instance of this report object to the main application.
        /// </summary>
        public rptSellaNex_TricklingFilter4() : base()
		{
		}

		/// <summary>
		/// Provides an instance of this report object for initialization other than the main application.
		/// </summary>
		public rptSellaNex_TricklingFilter4(bool InitListLabel) : base(InitListLabel)
		{
		}
        #endregion

		#region Properties: Public
		/// <summary>
		/// The state this report belongs to, e.g. Rhode Island is RI.
		/// </summary>
		public override string ReportState { get { return "IN"; } }

		/// <summary>
		/// A description of what this report contains.
		/// </summary>
		public override string ReportDesc { get { return "SellaNex Trickling Filter4"; } }

		/// <summary>
		/// A group of reports this report belongs to, e.g LTMR.
		/// </summary>
		public override string ReportGroup { get { return ""; } }

		/// <summary>
		/// The name of this class.
		/// </summary>
		public override string ReportEditor { get { return "rptSellaNex_TricklingFilter4.dll"; } }

		/// <summary>
		/// The rpt type of this object.
		/// </summary>
		public override object ReportType { get { return ReportTypeWastewater.SellaNex_TricklingFilter4; } }

		/// <summary>
		/// Integer representing the release of Operator10 this report is meant to work with.
		/// </summary>
		public override int ReleaseNum { get { return 2500; } }

		/// <summary>
		/// Indicates a custom report not designed by ZendeLia and usually designed specifically for the agency.
		/// </summary>
		public override bool IsCustom { get { return false; } }

		/// <summary>
		/// Indicates that the report is a list.
		/// </summary>
		public override bool IsListStyle { get { return false; } }

		/// <summary>
		/// The size of the nav image file.
		/// </summary>
		public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }

		/// <summary>
		/// The guidance file containing any information the user may need.
		/// </summary>
		public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }

		/// <summary>
		/// The image file that is displayed to the user.
		/// </summary>
		public override System.Drawing.Image NavImageResource { get { return Properties.Resources.NavImage; } }
		#endregion

        #region Methods: Public
        /// <summary>
        /// Returns the collection of setup dialogs used to modify the report source.
        /// </summary>
        /// <returns></returns>
        public override List<object> GetSetupDialogs()
        {
            // Each dialog class name here matches a string key in GetNavigationRegions and a case
            // in GetToolTip. Adding or renaming a column dialog means updating all three places.
            return new List<object>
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
				new frmColumnGeneral10(),
				new frmColumnGeneral11(),
				new frmColumnGeneral12(),
				new frmColumnGeneral13(),
				new frmColumnGeneral14(),
            };
        }
		
		/// <summary>
		/// Returns a dictionary of regions containing the names of the setup dialog to go to when clicked. 
		/// </summary>
		/// <returns></returns>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// The offset shifts every x-coordinate right by 50, while the y-coordinates stay as
			// written. For example, column 1 spans x 100 to 116 after the shift. Adjacent columns
			// share an edge: column 1 ends at 116 and column 2 starts there. Columns 1 to 5 start
			// at y 64, columns 6 to 14 start at y 59, and all of them end at y 292.
			int offset = 50;

			Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
			regions.Add("frmGeneralInformation", new Rectangle[] {RectangleFromPoints(new Point(35 + offset, 36), new Point(96 + offset, 48))});
			regions.Add("frmColumnGeneral1", new Rectangle[] {RectangleFromPoints(new Point(50 + offset, 64), new Point(66 + offset, 292))});
			regions.Add("frmColumnGeneral2", new Rectangle[] {RectangleFromPoints(new Point(66 + offset, 64), new Point(81 + offset, 292))});
			regions.Add("frmColumnGeneral3", new Rectangle[] {RectangleFromPoints(new Point(81 + offset, 64), new Point(96 + offset, 292))});
			regions.Add("frmColumnGeneral4", new Rectangle[] {RectangleFromPoints(new Point(96 + offset, 64), new Point(111 + offset, 292))});
			regions.Add("frmColumnGeneral5", new Rectangle[] {RectangleFromPoints(new Point(111 + offset, 64), new Point(126 + offset, 292))});
			regions.Add("frmColumnGeneral6", new Rectangle[] {RectangleFromPoints(new Point(126 + offset, 59), new Point(141 + offset, 292))});
			regions.Add("frmColumnGeneral7", new Rectangle[] {RectangleFromPoints(new Point(141 + offset, 59), new Point(156 + offset, 292))});
			regions.Add("frmColumnGeneral8", new Rectangle[] {RectangleFromPoints(new Point(156 + offset, 59), new Point(171 + offset, 292))});
			regions.Add("frmColumnGeneral9", new Rectangle[] {RectangleFromPoints(new Point(171 + offset, 59), new Point(187 + offset, 292))});
			regions.Add("frmColumnGeneral10", new Rectangle[] {RectangleFromPoints(new Point(187 + offset, 59), new Point(202 + offset, 292))});
			regions.Add("frmColumnGeneral11", new Rectangle[] {RectangleFromPoints(new Point(202 + offset, 59), new Point(217 + offset, 292))});
			regions.Add("frmColumnGeneral12", new Rectangle[] {RectangleFromPoints(new Point(217 + offset, 59), new Point(232 + offset, 292))});
			regions.Add("frmColumnGeneral13", new Rectangle[] {RectangleFromPoints(new Point(232 + offset, 59), new Point(247 + offset, 292))});
			regions.Add("frmColumnGeneral14", new Rectangle[] {RectangleFromPoints(new Point(247 + offset, 59), new Point(262 + offset, 292))});
			// The GeneralProperties region spans x 51 to 349 and y 1 to 399, so it covers every
			// other region added above.
			regions.Add("frmGeneralProperties", new Rectangle[] {RectangleFromPoints(new Point(1 + offset, 1), new Point(299 + offset, 399))});
			return regions;
		}
		
		/// <summary>
		/// Returns the tooltip to display for each section of the navigation image.
		/// </summary>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// Starting from PageName means any name not listed below is returned unchanged as the
			// tooltip text.
			string tooltip = PageName;
			switch (PageName)
			{
				case "frmGeneralProperties":
					tooltip = "General Properties";
					break;
				case "frmGeneralInformation":
					tooltip = "General Information";
					break;
				case "frmColumnGeneral1":
					tooltip = "Primary Sludge - Gal. x 1000";
					break;
			    case "frmColumnGeneral2":
			        tooltip = "Secondary Sludge - Gal. x 1000";
			        break;
			    case "frmColumnGeneral3":
			        tooltip = "pH";
			        break;
			    case "frmColumnGeneral4":
			        tooltip = "Gas Production Cubic Ft. x 1000";
			        break;
			    case "frmColumnGeneral5":
			        tooltip = "Temperature - F";
			        break;
			    case "frmColumnGeneral6":
			        tooltip = "Supernatant Withdrawn hrs. or Gal. x 1000";
			        break;
			    case "frmColumnGeneral7":
			        tooltip = "Supernatant BOD5 mg/l or NH3-N mg/l";
			        break;
			    case "frmColumnGeneral8":
			        tooltip = "Total Solids in Incoming Sludge - %";
			        break;
			    case "frmColumnGeneral9":
			        tooltip = "Total Solids in Digested Sludge - %";
			        break;
			    case "frmColumnGeneral10":
			        tooltip = "Volatile Solids in Incoming Sludge - %";
			        break;
			    case "frmColumnGeneral11":
			        tooltip = "Volatile Solids in Digested Sludge - %";
			        break;
			    case "frmColumnGeneral12":
			        tooltip = "Digested Sludge Withdrawn hrs. or Gal. x 1000";
			        break;
			    case "frmColumnGeneral13":
			        // Columns 13 and 14 show placeholder text because GetNewReportSource gives
			        // them empty headers.
			        tooltip = "[user defined]";
			        break;
			    case "frmColumnGeneral14":
			        tooltip = "[user defined]";
			        break;
			}
			return tooltip;
		}

		/// <summary>
		/// Gets a fresh copy of the report source.
		/// </summary>
		/// <returns></returns>
		public override XmlDocument GetNewReportSource()
		{
			// The document is built in memory with a CyvaRix root. That root holds a Properties
			// node (report description, release number, editor and template file name) and a Data
			// node with all the editable settings.
			XmlDocument source = new XmlDocument();

			// create skeleton
			XmlNode root = source.CreateElement(@"CyvaRix");
			XmlNode props = source.CreateElement(@"Properties");
			XmlNode node = source.CreateElement(@"ReportType");
			node.InnerText = ReportDesc;
			props.AppendChild(node);
			node = source.CreateElement(@"ReleaseNumber");
			node.InnerText = ReleaseNum.ToString();
			props.AppendChild(node);
			node = source.CreateElement(@"Editor");
			node.InnerText = ReportEditor;
			props.AppendChild(node);
			node = source.CreateElement(@"Template");
			node.InnerText = @"rptSellaNex_TricklingFilter4.lst";
			props.AppendChild(node);
			root.AppendChild(props);
			XmlNode data = source.CreateElement(@"Data");

            // general
            node = source.CreateElement(@"GeneralProperties");
            XmlNode subNode = source.CreateElement(@"LessThanType");
            // The default LessThanType is stored as text. GenerateData and GetVariables later pass
            // it to GetGenericMethod to choose how values are treated.
            subNode.InnerText = @"0x0FFF0F3F";
            node.AppendChild(subNode);
            subNode = source.CreateElement(@"PageSizePercent");
            subNode.InnerText = @"100";
            node.AppendChild(subNode);
            subNode = source.CreateElement(@"PageXOffset");
            subNode.InnerText = @"0";
            node.AppendChild(subNode);
            subNode = source.CreateElement(@"PageYOffset");
            subNode.InnerText = @"0";
            node.AppendChild(subNode);
            data.AppendChild(node);

            // The GeneralInformation children start empty. GetVariables and ConvertReport address
            // them by path, so they must exist even without content.
            node = source.CreateElement(@"GeneralInformation");
			node.AppendChild(source.CreateElement(@"FacilityName"));
			node.AppendChild(source.CreateElement(@"PermitNumber"));
			node.AppendChild(source.CreateElement(@"NumPage"));
			node.AppendChild(source.CreateElement(@"NumPageOf"));
			data.AppendChild(node);
            // columns
            for (int Position = 1; Position <= 14; Position++)
			{
				// Each column node C1 to C14 gets empty FacName, LocName and ParName, a default
				// Header and a Decimal of 0. GetVariables, GenerateData, GetFields and
				// ConvertReport all use the same "CyvaRix/Data/C{n}" paths, so renaming any of
				// these elements breaks them.
				node = source.CreateElement(String.Format(@"C{0}", Position));
				node.AppendChild(source.CreateElement(@"FacName"));
				node.AppendChild(source.CreateElement(@"LocName"));
				node.AppendChild(source.CreateElement(@"ParName"));
				subNode = source.CreateElement(@"Header");
                switch (Position)
				{
				    // The loop only produces positions 1 to 14, so this default branch is not
				    // reached. The case order inside a C# switch does not affect which branch
				    // matches.
				    default: subNode.InnerText = ""; break;
				    // The \r\n pairs split each header into two lines of text.
				    case 1: subNode.InnerText = "Primary Sludge\r\nGal. x 1000"; break;
				    case 2: subNode.InnerText = "Secondary Sludge\r\nGal. x 1000"; break;
				    case 3: subNode.InnerText = "pH"; break;
				    case 4: subNode.InnerText = "Gas Production\r\nCubic Ft. x 1000"; break;
				    case 5: subNode.InnerText = "Temperature - F"; break;
				    case 6: subNode.InnerText = "Supernatant Withdrawn\r\nhrs. or Gal. x 1000"; break;
				    case 7: subNode.InnerText = "Supernatant BOD5 mg/l\r\nor NH3-N mg/l"; break;
				    case 8: subNode.InnerText = "Total Solids in Incoming\r\nSludge - %"; break;
				    case 9: subNode.InnerText = "Total Solids in Digested\r\nSludge - %"; break;
				    case 10: subNode.InnerText = "Volatile Solids in Incoming\r\nSludge - %"; break;
				    case 11: subNode.InnerText = "Volatile Solids in Digested\r\nSludge - %"; break;
				    case 12: subNode.InnerText = "Digested Sludge Withdrawn\r\nhrs. or Gal. x 1000"; break;
				    case 13: subNode.InnerText = ""; break;
				    case 14: subNode.InnerText = ""; break;
				}
				node.AppendChild(subNode);
				subNode = source.CreateElement(@"Decimal");
				subNode.InnerText = @"0";
				node.AppendChild(subNode);
				data.AppendChild(node);
			}            

			// Data is attached after all column nodes are added. The root is appended to the
			// document last, giving the document its single root element.
			root.AppendChild(data);
			source.AppendChild(root);

			return source;
		}
		
		/// <summary>
		/// This method discovers the file and launches it in the Report Designer.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			// When ReportSource is null the method does nothing, and no error is shown.
			if (ReportSource != null)
			{
				// The template path is the executable's folder, then an "lst" subfolder, then the
				// name returned by GetTemplate. GetReportMap builds the same path the same way.
				string filePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"lst"), GetTemplate());

				if (File.Exists(filePath))
				{
					try 
					{
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

                        // The designer gets sample data for the current month. Variables cover the
                        // first of the month through today, and GetFields with Position 0 fills
                        // each C{n}.Daily with "0" without reading tda, so GenerateData is not
                        // needed here.
                        LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						AddVariablesToLL(variables, LL);
						AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
						((CombitListLabel.ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format(@"Operator10® Reporting - {0}", ReportDesc), CombitListLabel.LlProject.List, filePath);

						// The cursor is reset separately here and in the catch block, so both
						// paths leave the application without the wait cursor.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception exc)
					{
                        Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

                        // A user abort is forwarded to LlPrintAbort. User aborts, license
                        // violations and EntryPointNotFoundException are not shown to the user.
                        // Any other exception is displayed with the template path written with
                        // forward slashes.
                        if (exc is CombitListLabel.LL_User_Aborted_Exception)
						{
							((CombitListLabel.ListLabel)LL).Core.LlPrintAbort();
						}
						if (!(exc is CombitListLabel.LL_User_Aborted_Exception) && !(exc is CombitListLabel.LL_LicenseViolation_Exception) &&
							!(exc is EntryPointNotFoundException))
						{
							ErrorHandler.Show(String.Format(Resources.err_Print, filePath.Replace('\\','/')), exc);
						}
					}
					finally 
					{
						// The companion files are derived from the template path by changing its
						// extension: "name.lst" becomes name.~lst, name.lsp, name.lsv and name.ll.
						// File.Delete does not throw when a file is absent, so this cleanup runs
						// even when the designer created none of them.
						File.Delete(Path.ChangeExtension(filePath, @".~lst"));
						File.Delete(Path.ChangeExtension(filePath, @".lsp"));
						File.Delete(Path.ChangeExtension(filePath, @".lsv"));
						File.Delete(Path.ChangeExtension(filePath, @".ll"));
					}
				}
				else
				{
					// A missing template is both logged with a timestamp and a tab separator, and
					// reported to the user in a dialog.
					ErrorHandler.WriteError(String.Format(@"{0}	Cannot print report, template file not found: {1}",DateTime.Now,filePath)); 
					ErrorHandler.Show(String.Format(@"Cannot find the template file: {0}", filePath), @"Cannot Print Report");
				}
			}
		}

		/// <summary>
        /// Fills out the rptSellaNexTricklingFilter class with variables and fields
        /// to allow it to run the report.
        /// </summary>
        /// <param name="ReportDate">The month and year to generate the report.</param>
        /// <param name="PrintDate">The date the report is printed.</param>
        /// <returns></returns>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			// The map is returned in every case. When ReportSource is null it carries only the
			// report name; when an exception occurs it holds whatever was added before the
			// failure.
			ReportMap map = new ReportMap(ReportName);

			if (ReportSource != null)
			{
				// DateTime.MinValue means no date was given, so the current month is used. Any
				// other ReportDate is moved to the first of its month, so a date on the 17th
				// becomes day 1 of the same month. PrintDate likewise defaults to today.
				ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
				PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

				try
				{
					string filePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"lst"), GetTemplate());

					map.SetLSTPath(filePath);
					map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // GenerateData must run before the loop below, because GetFields reads the tda
                    // entries it fills.
                    GenerateData(ReportDate);
					
					// One fields row is added per day of the month: a 30-day month yields
					// Positions 1 to 30. Positions 0 and -1 are never used here.
					int len = DateTimeEx.LengthOfMonth(ReportDate);
					for (int pos = 1; pos <= len; pos++)
					{
						map.AddFieldsRow(GetFields(ReportDate, pos));
					}
					map.FillToFooter = true;
				}
				catch (Exception exc)
				{
					// Errors are only logged, not rethrown, so the caller cannot tell a failed map
					// from a complete one except by its contents.
					ErrorHandler.WriteError(String.Format(@"Error in rptSellaNex_TricklingFilter4::GetReportMap() - {0}", exc.ToString())); 
				}
			}

			return map;
		}
		
        /// <summary>
        /// For each column, reads the FacName, LocName and ParName text from the report source and
        /// builds a Context for the report month. The Context uses the LessThanType from
        /// GeneralProperties and sets PriorTo to the day after the month's last day. The method
        /// then stores a daily TypedDataArray in tda, where column n lands at index n-1. For a
        /// 30-day month, PriorTo is day 1 of the following month. A missing column node makes
        /// SelectSingleNode return null, and reading InnerText then throws. GetReportMap catches
        /// and logs that exception.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            for (int i = 0; i < 14; i++)
            {
				string facility = ReportSource.SelectSingleNode(String.Format(@"CyvaRix/Data/C{0}/FacName", i + 1)).InnerText;
				string location = ReportSource.SelectSingleNode(String.Format(@"CyvaRix/Data/C{0}/LocName", i + 1)).InnerText;
                string parameter = ReportSource.SelectSingleNode(String.Format(@"CyvaRix/Data/C{0}/ParName", i + 1)).InnerText;

                // The LessThanType is read and converted on every iteration, but it is the same
                // value for every column.
                TypedData.GenericMethod lessThanType = GetGenericMethod(ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
				Context context = new Context(facility, location, parameter, ReportDate, lessThanType);
                context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                tda[i] = new TypedDataArray(ZendeLia.dataData.Range.Daily, context, false, false);
            }
        }
		
        /// <summary>
        /// Fills out this report with variables to give the information details about the report.
        /// </summary>
        /// <param name="ReportDate">The month and year to generate the report.</param>
        /// <param name="PrintDate">The date the report is printed.</param>
        /// <returns></returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            
			// The month's first day is rebuilt here, so a mid-month ReportDate still reports the
			// whole month. Only the first eight characters of ToYYYYMMDDHHMM's text are passed on,
			// typed as a current-culture date string.
			DateTime first = new DateTime(ReportDate.Year, ReportDate.Month, 1);
			variables.Add(new LLDataItem(@"ReportDate", DateTimeEx.ToYYYYMMDDHHMM(first).Substring(0, 8), CombitListLabel.LlFieldType.DateStringCurrentCulture));
			variables.Add(new LLDataItem(@"PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), CombitListLabel.LlFieldType.DateStringCurrentCulture));
			
			variables.Add(new LLDataItem(@"FacilityName", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/FacilityName")));
			variables.Add(new LLDataItem(@"PermitNumber", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/PermitNumber")));
			variables.Add(new LLDataItem(@"NumPage", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/NumPage")));
			variables.Add(new LLDataItem(@"NumPageOf", ReportSource.SelectNodeTextOrReportError(@"CyvaRix/Data/GeneralInformation/NumPageOf")));
			
			// Every column adds the variables C{n}.FacName, LocName, ParName, Header, Count, Avg,
			// Max and Min. The template can then refer to all fourteen columns even when some are
			// not configured.
			for (int i = 1; i <= 14; i++)
			{
				string fac = ReportSource.SelectNodeTextOrReportError(String.Format(@"CyvaRix/Data/C{0}/FacName", i));
				string loc = ReportSource.SelectNodeTextOrReportError(String.Format(@"CyvaRix/Data/C{0}/LocName", i));
				string par = ReportSource.SelectNodeTextOrReportError(String.Format(@"CyvaRix/Data/C{0}/ParName", i));
				string dec = ReportSource.SelectNodeTextOrReportError(String.Format(@"CyvaRix/Data/C{0}/Decimal", i));

				TypedData.GenericMethod lessThanType = GetGenericMethod(ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

				variables.Add(new LLDataItem(String.Format(@"C{0}.FacName", i), fac));
				variables.Add(new LLDataItem(String.Format(@"C{0}.LocName", i), loc));
				variables.Add(new LLDataItem(String.Format(@"C{0}.ParName", i), par));
                // An empty or non-numeric Decimal value falls back to 0 decimal places. For
                // example, "" gives 0 and "2" gives 2.
                if (!Int32.TryParse(dec, out int decimals))
                {
                    decimals = 0;
                }
                variables.Add(new LLDataItem(String.Format(@"C{0}.Header", i), ReportSource.SelectNodeTextOrReportError(String.Format(@"CyvaRix/Data/C{0}/Header", i))));
                Context context;
                // The statistics are computed only when dataLP.IsValidLP accepts the facility,
                // location and parameter names. Otherwise Count, Avg and Max stay blank and are
                // emitted as empty text.
                bool isParameterLP = dataLP.IsValidLP(fac, loc, par);
                // IsFecal adds 1 to the base of 768, giving 769 for a fecal parameter and 768
                // otherwise. The result is appended as the last argument of the m_avg, m_max and
                // m_min formulas.
                int fecalqualifier = IsFecal(par) ? 1 : 0;
                fecalqualifier += 768;
				TypedData val = TypedData.Blank;

                // Count - (int)
                context = new Context(fac, loc, par, first, lessThanType);
                val = TypedData.Blank;
                if (isParameterLP)
                {
                    // The count is always shown with 0 decimal places, whatever the column's
                    // Decimal setting.
                    val = dataFormula.GetValue(@"m_count(lp(~,~),0,0)", context, true, false);
                    val.DecimalPlaces = 0;
                }
                variables.Add(new LLDataItem(String.Format(@"C{0}.Count", i), val.IsBlank() ? String.Empty : val.ToString()));

                // Avg
                context = new Context(fac, loc, par, first, lessThanType);
                val = TypedData.Blank;
                if (isParameterLP)
                {
                    // The formula text is assembled by string concatenation. With a non-fecal
                    // parameter it reads "m_avg(lp(~,~),0,0,0,768)".
                    val = dataFormula.GetValue(@"m_avg(lp(~,~),0,0,0," + fecalqualifier + @")", context, true, false);
                    val.DecimalPlaces = decimals;
                }
                variables.Add(new LLDataItem(String.Format(@"C{0}.Avg", i), val.IsBlank() ? String.Empty : val.ToString()));

                // Max
                context = new Context(fac, loc, par, first, lessThanType);
                val = TypedData.Blank;
                if (isParameterLP)
                {
                    val = dataFormula.GetValue(@"m_max(lp(~,~),0,0,0," + fecalqualifier + @")", context, true, false);
                    val.DecimalPlaces = decimals;
                }
                variables.Add(new LLDataItem(String.Format(@"C{0}.Max", i), val.IsBlank() ? String.Empty : val.ToString()));

                // Min - for min, we want all the parameters to get the true min
                context = new Context(fac, loc, par, first, TypedData.GenericMethod.Value);
                val = TypedData.Blank;
                if (isParameterLP)
                {
                    val = dataFormula.GetValue(@"m_min(lp(~,~),0,0,0," + fecalqualifier + @")", context, true, false);
                    val.DecimalPlaces = decimals;
                }
                variables.Add(new LLDataItem(String.Format(@"C{0}.Min", i), val.ToString()));
			}			
			
			return variables;
        }
		
        /// <summary>
        /// Fills out this report with fields to give report information.
        /// </summary>
        /// <param name="ReportDate">The month and year to generate the report.</param>
        /// <param name="Position">The number of days to loop through.</param>
        /// <returns></returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

			// Position selects the row content. A value of -1 gives empty strings, 0 gives "0" for
			// every column (the sample row DesignReport uses), and a positive value is a day of
			// the report month read from tda.
			if (Position == -1)
			{
				for (int i = 1; i <= 14; i++)
				{
                    // Daily
                    fields.Add(new LLDataItem(String.Format(@"C{0}.Daily", i), String.Empty));
				}
			}
			else if (Position == 0)
			{
				for (int i = 1; i <= 14; i++)
				{
                    // Daily
                    fields.Add(new LLDataItem(String.Format(@"C{0}.Daily", i), @"0"));
				}
			}
			else
			{
				// Building the date throws ArgumentOutOfRangeException when Position exceeds the
				// month length, for example 31 in a 30-day month, or when Position is below -1.
				// GetReportMap keeps Position within LengthOfMonth.
				DateTime date = new DateTime(ReportDate.Year, ReportDate.Month, Position);

				for (int i = 1; i <= 14; i++)
				{
                    // The Decimal setting is read again for every column on every day, and a bad
                    // value falls back to 0.
                    if (!Int32.TryParse(ReportSource.SelectNodeTextOrReportError(String.Format(@"CyvaRix/Data/C{0}/Decimal", i)), out int decimals))
                    {
                        decimals = 0;
                    }
					// The first entry in the column's array whose day of month equals Position
					// supplies the value. When no entry matches, the cell is written as empty
					// text.
					TypedData val = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
					if (val != null)
					{
						val.DecimalPlaces = decimals;
						fields.Add(new LLDataItem(String.Format(@"C{0}.Daily", i), val.IsBlank() ? String.Empty : val.ToString()));
					}
					else
					{
						fields.Add(new LLDataItem(String.Format(@"C{0}.Daily", i), String.Empty));
					}
				}
			}

			return fields;
        }
		
		/// <summary>
		/// Converts an existing report source to the new format.
		/// </summary>
		/// <param name="FacName"></param>
		/// <param name="OldReportSource"></param>
		/// <returns></returns>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
            bool rtn = true;

			// Each setting is overwritten only when its current node exists and the old collection
			// contains the matching record name; otherwise the existing value is kept. The
			// mappings are _LTType to LessThanType, tPercent to PageSizePercent, tOffsetX to
			// PageXOffset and tOffsetY to PageYOffset.
			XmlNode node = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
			if (node != null)
			{
				XmlNode subNode = node.SelectSingleNode(@"LessThanType");
				if (subNode != null && OldReportSource.ContainsName(@"_LTType"))
				{
					subNode.InnerText = OldReportSource.GetRecByName(@"_LTType").Value;
				}
				subNode = node.SelectSingleNode(@"PageSizePercent");
				if (subNode != null && OldReportSource.ContainsName(@"tPercent"))
				{
					subNode.InnerText = OldReportSource.GetRecByName(@"tPercent").Value;
				}
				subNode = node.SelectSingleNode(@"PageXOffset");
				if (subNode != null && OldReportSource.ContainsName(@"tOffsetX"))
				{
					subNode.InnerText = OldReportSource.GetRecByName(@"tOffsetX").Value;
				}
				subNode = node.SelectSingleNode(@"PageYOffset");
				if (subNode != null && OldReportSource.ContainsName(@"tOffsetY"))
				{
					subNode.InnerText = OldReportSource.GetRecByName(@"tOffsetY").Value;
				}
			}

			// The general information fields map from tFacility, tPermitNum, tNumPage and
			// tNumPageOf, with the same rule: a value is copied only when both the node and the
			// old record exist.
			node = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
			if (node != null)
			{
				XmlNode subNode;
				subNode = node.SelectSingleNode(@"FacilityName");
				if (subNode != null && OldReportSource.ContainsName(@"tFacility"))
				{
					subNode.InnerText = OldReportSource.GetRecByName(@"tFacility").Value;
				}
				subNode = node.SelectSingleNode(@"PermitNumber");
				if (subNode != null && OldReportSource.ContainsName(@"tPermitNum"))
				{
					subNode.InnerText = OldReportSource.GetRecByName(@"tPermitNum").Value;
				}
				subNode = node.SelectSingleNode(@"NumPage");
				if (subNode != null && OldReportSource.ContainsName(@"tNumPage"))
				{
					subNode.InnerText = OldReportSource.GetRecByName(@"tNumPage").Value;
				}
				subNode = node.SelectSingleNode(@"NumPageOf");
				if (subNode != null && OldReportSource.ContainsName(@"tNumPageOf"))
				{
					subNode.InnerText = OldReportSource.GetRecByName(@"tNumPageOf").Value;
				}
			}

			// For each column, the old _C{n}.Location and _C{n}.Parameter records are read,
			// defaulting to empty text. They are then combined with FacName according to ListType.
			for (int i = 1; i <= 14; i++)
			{
				node = ReportSource.SelectSingleNode(String.Format(@"CyvaRix/Data/C{0}", i));
				if (node != null)
				{
					string tempLocation = String.Empty, tempParameter = String.Empty;
					string fieldKey = String.Format(@"_C{0}.Location", i);
					if (OldReportSource.ContainsName(fieldKey))
					{
						tempLocation = OldReportSource.GetRecByName(fieldKey).Value;
					}
					fieldKey = String.Format(@"_C{0}.Parameter", i);
					if (OldReportSource.ContainsName(fieldKey))
					{
						tempParameter = OldReportSource.GetRecByName(fieldKey).Value;
					}
                    // ListType decides how much of the name triple is filled in. Facility needs
                    // only FacName. Location needs FacName and a location. Any other type needs
                    // all three values. When the needed values are missing, the FLP from the
                    // parameterless constructor is used. For example, a Location list with no old
                    // location record keeps that default FLP.
                    FLP f = new FLP();
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!String.IsNullOrEmpty(FacName))
                            {
                                f = new FLP(FacName, String.Empty, String.Empty);
                            }
                            break;

                        case ReportListType.Location:
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(tempLocation))
                            {
                                f = new FLP(FacName, tempLocation, String.Empty);
                            }
                            break;

                        default:
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(tempLocation) && !String.IsNullOrEmpty(tempParameter))
                            {
                                f = new FLP(FacName, tempLocation, tempParameter);
                            }
                            break;
                    }

					XmlNode subNode;
					// Unlike the header and decimal settings, FacName, LocName and ParName are
					// overwritten whenever their nodes exist, even when no old records were found.
					subNode = node.SelectSingleNode(@"FacName");
					if (subNode != null)
					{
						subNode.InnerText = f.FacName;
					}

					subNode = node.SelectSingleNode(@"LocName");
					if (subNode != null)
					{
						subNode.InnerText = f.LocName;
					}

					subNode = node.SelectSingleNode(@"ParName");
					if (subNode != null)
					{
						subNode.InnerText = f.ParName;
					}

					subNode = node.SelectSingleNode(@"Header");
					// The column header comes from the old tC{n}.Parameter record, and the current
					// header is kept when that record is absent.
					fieldKey = String.Format(@"tC{0}.Parameter", i);
					if (subNode != null && OldReportSource.ContainsName(fieldKey))
					{
						subNode.InnerText = OldReportSource.GetRecByName(fieldKey).Value;
					}
					subNode = node.SelectSingleNode(@"Decimal");
					fieldKey = String.Format(@"_C{0}.Format", i);
					if (subNode != null && OldReportSource.ContainsName(fieldKey))
					{
						// A non-empty old _C{n}.Format value passes through RemoveAllExcept with
						// the digit characters before being stored. An empty value stores 0, and a
						// missing record leaves the current Decimal unchanged.
						string decimals = OldReportSource.GetRecByName(fieldKey).Value;
						if (!String.IsNullOrEmpty(decimals))
						{
							subNode.InnerText = decimals.RemoveAllExcept("0123456789".ToCharArray());
						}
						else
						{
							subNode.InnerText = @"0";
						}
					}
				}
			}

            return rtn;
        }
        #endregion
    }
	#endregion
}
