/*
 * Describes a list-style report definition. It builds a new XML report source, adds one XML
 * section for each facility/location/parameter row, and converts old name/value records into that
 * layout. It then turns the XML into List & Label variables (header values, one set per report)
 * and fields (one set per section row). GetNewReportSource must create every element path that
 * GetVariables and GetFields later read, and CreateNewFLPNode must create the child elements that
 * GetFields reads for each column. GetReportMap and DesignReport are the two consumers: they pair
 * the variables with one fields row per section and hand them to the template file kept under the
 * executable's "lst" folder. The report's settings dialogs, the navigation image regions, the
 * tooltips and the verification forms all share the same page-name strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.IO;
using combit.ListLabel20;

using ZendeLia;
using ZendeLia.SharedResources;

namespace CyvaRix
{
	#region Public Classes

	/// <summary>
	/// Each override supplies report-specific data to baseReport. Every data method reads
	/// this.ReportSource, so it must be loaded before GetVariables, GetFields, CreateNewFLPNode or
	/// ConvertReport is called.
	/// </summary>
	public class rptIowaDMR : baseReport
	{
		#region Public Properties

		/// <summary>
		/// State code that this report definition is listed under.
		/// </summary>
		public override string ReportState
		{
			get
			{
				return "IA";
			}
		}

		public override string ReportDesc
		{
			get
			{
				return "Iowa DMR";
			}
		}

		public override string ReportGroup
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Written into the Properties/Editor element of every new report source that
		/// GetNewReportSource builds.
		/// </summary>
		public override string ReportEditor
		{
			get
			{
				return "rptIowaDMR.dll";
			}
		}

		/// <summary>
		/// Enum value that identifies this report among the wastewater report types.
		/// </summary>
		public override object ReportType
		{
			get
			{
				return ReportTypeWastewater.Iowa_DMR;
			}
		}

		/// <summary>
		/// Stored as text in Properties/ReleaseNumber when a new report source is built, so 2500
		/// becomes "2500".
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
		/// The coordinates in GetNavigationRegions are laid out against this 400 by 300 size.
		/// </summary>
		public override System.Drawing.Size NavImageSize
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
				return CyvaRix.Properties.Resources.Guidance;
			}
		}

		public override System.Drawing.Image NavImageResource
		{
			get
			{
				return CyvaRix.Properties.Resources.NavImage;
			}
		}

		/// <summary>
		/// Must agree with the number of forms that GetVerifyForms returns, which is two.
		/// </summary>
		public override int VerifyFormsCount
		{
			get
			{
				return 2;
			}
		}

		#endregion Public Properties

		#region Constructors

		public rptIowaDMR() : base() { }
		/// <summary>
		/// The flag is passed straight to the base constructor; this class adds no setup of its
		/// own.
		/// </summary>
		public rptIowaDMR(bool InitListLabel) :base(InitListLabel) { }

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Builds a new list of thirteen dialog instances on each call. Each class name here is
		/// also a key in GetNavigationRegions and a case in GetToolTip, so a dialog added here
		/// needs an entry in both places.
		/// </summary>
		public override List<object> GetSetupDialogs()
		{
			List<object> dialogs = new List<object>();

			dialogs.Add(new frmGeneralProperties());
			dialogs.Add(new frmGeneralInformation());
			dialogs.Add(new frmReporting());
			dialogs.Add(new frmRowSetup());
			dialogs.Add(new frmLoading1());
			dialogs.Add(new frmLoading2());
			dialogs.Add(new frmUnits1());
			dialogs.Add(new frmConcentration1());
			dialogs.Add(new frmConcentration2());
			dialogs.Add(new frmConcentration3());
			dialogs.Add(new frmUnits2());
			dialogs.Add(new frmFreqType());
			dialogs.Add(new frmComments());

			return dialogs;
		}

		/// <summary>
		/// Maps each setup page name to the clickable areas for it on the navigation image. A page
		/// can own several rectangles; for example, frmGeneralInformation has three and
		/// frmReporting has three. Every y coordinate is shifted down by tOffsetY.
		/// </summary>
		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Vertical shift added to every point below. For example, the frmRowSetup corners
			// (16,53) and (86,235) become (16,103) and (86,285).
			Int32 tOffsetY = 50;
			Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();

			//gFrmGeneralInformation
			Regions.Add("frmGeneralInformation", new Rectangle[]{
				RectangleFromPoints(new Point(15, 0 + tOffsetY), new Point(165, 53 + tOffsetY)),
				RectangleFromPoints(new Point(165, 0 + tOffsetY), new Point(385, 32 + tOffsetY)),
				RectangleFromPoints(new Point(350, 280 + tOffsetY), new Point(385, 298 + tOffsetY))
				});

			//frmReporting
			Regions.Add("frmReporting", new Rectangle[]{
				RectangleFromPoints(new Point(165, 0 + 32 + tOffsetY), new Point(385, 53 + tOffsetY)),
				RectangleFromPoints(new Point(16, 236 + tOffsetY),    new Point(104, 263 + tOffsetY)),
				RectangleFromPoints(new Point(302, 236 + tOffsetY),   new Point(345, 263 + tOffsetY))
				});

			//frmRowSetup
			Regions.Add("frmRowSetup", new Rectangle[]{
				RectangleFromPoints(new Point(16, 53 + tOffsetY), new Point(86, 235 + tOffsetY))
				});

			//frmLoading1
			Regions.Add("frmLoading1", new Rectangle[]{
				RectangleFromPoints(new Point(118, 62 + tOffsetY), new Point(152, 235 + tOffsetY))
				});

			//frmLoading2
			Regions.Add("frmLoading2", new Rectangle[]{
				RectangleFromPoints(new Point(152, 62 + tOffsetY), new Point(187, 235 + tOffsetY))
				});

			//frmUnits1
			Regions.Add("frmUnits1", new Rectangle[]{
				RectangleFromPoints(new Point(187, 62 + tOffsetY), new Point(208, 235 + tOffsetY))
				});

			//frmConcentration1
			Regions.Add("frmConcentration1", new Rectangle[]{
				RectangleFromPoints(new Point(208, 62 + tOffsetY), new Point(243, 235 + tOffsetY))
				});

			//frmConcentration2
			Regions.Add("frmConcentration2", new Rectangle[]{
				RectangleFromPoints(new Point(243, 62 + tOffsetY), new Point(278, 235 + tOffsetY))
				});

			//frmConcentration3
			Regions.Add("frmConcentration3", new Rectangle[]{
				RectangleFromPoints(new Point(278, 62 + tOffsetY), new Point(314, 235 + tOffsetY))
				});

			//frmUnits2
			Regions.Add("frmUnits2", new Rectangle[]{
				RectangleFromPoints(new Point(314, 62 + tOffsetY), new Point(335, 235 + tOffsetY))
				});

			//frmFreqType
			Regions.Add("frmFreqType", new Rectangle[]{
				RectangleFromPoints(new Point(346, 53 + tOffsetY), new Point(385, 235 + tOffsetY))
				});

			//frmComments
			Regions.Add("frmComments", new Rectangle[]{
				RectangleFromPoints(new Point(15, 264 + tOffsetY), new Point(350, 288 + tOffsetY))
				});

			// Covers the whole image area, from (1,51) to (399,349) after the offset, so it
			// overlaps every other region listed above.
			Regions.Add("frmGeneralProperties", new Rectangle[]{RectangleFromPoints(new Point(2 - 1, 2 - 1 + tOffsetY), new Point(400 - 1, 300 - 1 + tOffsetY))});

			return Regions;
		}

		/// <summary>
		/// Returns a display caption for a navigation page. ReportSource and MousePosition are not
		/// used, so the result depends only on PageName.
		/// </summary>
		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// Any page name not matched below is returned unchanged as its own caption.
			string labelText = PageName;
			switch (PageName)
			{
				case "frmGeneralProperties":
					labelText = "General Properties";
					break;
				case "frmGeneralInformation":
					labelText = "General Information";
					break;
				case "frmReporting":
					labelText = "Reporting";
					break;
				case "frmRowSetup":
					labelText = "F:L:P Definition";
					break;
				case "frmLoading1":
					labelText = "Value Column 1";
					break;
				case "frmLoading2":
					labelText = "Value Column 2";
					break;
				case "frmUnits1":
					labelText = "Units Column 1";
					break;
				case "frmConcentration1":
					labelText = "Value Column 3";
					break;
				case "frmConcentration2":
					labelText = "Value Column 4";
					break;
				case "frmConcentration3":
					labelText = "Value Column 5";
					break;
				case "frmUnits2":
					labelText = "Units Column 2";
					break;
				case "frmFreqType":
					labelText = "Reporting Frequency and Type";
					break;
				case "frmComments":
					labelText = "Comments";
					break;
			}
			return labelText;
		}

		#endregion Public Methods

		#region Virtual Methods
		#region Report Document

		/// <summary>
		/// Builds an empty report source: a CyvaRix root with Properties (type, release, editor,
		/// template) and Data (general properties, general information, reporting, an empty
		/// Sections list and comments). GetVariables and GetFields read these paths with
		/// SelectSingleNode(...).InnerText. SelectSingleNode returns null for a missing path, so
		/// every element created here must stay present.
		/// </summary>
		public override XmlDocument GetNewReportSource()
		{
			XmlDocument Doc = new XmlDocument();
			XmlNode CyvaRix = Doc.CreateElement("CyvaRix");	//root node

			// properties
			XmlNode Properties = Doc.CreateElement("Properties");

			// ReportType holds the description text, not the ReportType enum value.
			XmlNode Node = Doc.CreateElement("ReportType");
			Node.InnerText = this.ReportDesc;
			Properties.AppendChild(Node);
			Node = Doc.CreateElement("ReleaseNumber");
			Node.InnerText = this.ReleaseNum.ToString();
			Properties.AppendChild(Node);

			Node = Doc.CreateElement("Editor");
			Node.InnerText = this.ReportEditor;
			Properties.AppendChild(Node);

			// The template file name is written as a literal here, apart from the ReportEditor
			// property.
			Node = Doc.CreateElement("Template");
			Node.InnerText = "rptIowaDMR.lst";
			Properties.AppendChild(Node);

			CyvaRix.AppendChild(Properties);

			// data
			XmlNode Data = Doc.CreateElement("Data");

			//gFrmGeneralProperties
			XmlNode GenProp = Doc.CreateElement("GeneralProperties");

			// GetFields passes this text to ReportHelpers.GetGenericMethod, which yields both the
			// value method and the flag that controls tilde-to-less-than replacement.
			Node = Doc.CreateElement("LessThanType");
			Node.InnerText = "0x0FFF0F3F";
			GenProp.AppendChild(Node);

			Node = Doc.CreateElement("PageSizePercent");
			Node.InnerText = "100";
			GenProp.AppendChild(Node);

			Node = Doc.CreateElement("PageXOffset");
			Node.InnerText = "0";
			GenProp.AppendChild(Node);

			Node = Doc.CreateElement("PageYOffset");
			Node.InnerText = "0";
			GenProp.AppendChild(Node);

			// These three defaults are copied into every new section by CreateNewFLPNode: the
			// sample text becomes each column's NoDataText, the permit text each column's Permit,
			// and the units text each UnitsCode.
			Node = Doc.CreateElement("DefaultTextSample");
			Node.InnerText = "****";
			GenProp.AppendChild(Node);

			Node = Doc.CreateElement("DefaultTextPermit");
			Node.InnerText = "****";
			GenProp.AppendChild(Node);

			// Starts with a carriage return and line feed, so the default units code in every new
			// section begins with a line break before the asterisks.
			Node = Doc.CreateElement("DefaultTextUnits");
			Node.InnerText = "\r\n****";
			GenProp.AppendChild(Node);

			Data.AppendChild(GenProp);

			//gFrmGeneralInformation
			XmlNode GenInfo = Doc.CreateElement("GeneralInformation");
			// Empty placeholders that ConvertReport or the setup dialogs fill in. GetVariables
			// reads each of them, so none may be omitted.
			GenInfo.AppendChild(Doc.CreateElement("Name"));
			GenInfo.AppendChild(Doc.CreateElement("PermitNumber"));
			GenInfo.AppendChild(Doc.CreateElement("Address"));
			GenInfo.AppendChild(Doc.CreateElement("DischargeNumber"));
			GenInfo.AppendChild(Doc.CreateElement("Facility"));
			GenInfo.AppendChild(Doc.CreateElement("FormTitle"));
			GenInfo.AppendChild(Doc.CreateElement("Location"));
			GenInfo.AppendChild(Doc.CreateElement("Header"));
			GenInfo.AppendChild(Doc.CreateElement("Attention"));
			GenInfo.AppendChild(Doc.CreateElement("PageNumber"));

			Data.AppendChild(GenInfo);

			//gFrmReporting
			XmlNode Reporting = Doc.CreateElement("Reporting");

			// Stored as text "0" and passed unchanged as the NoDischarge variable.
			Node = Doc.CreateElement("NoDischarge");
			Node.InnerText = "0";
			Reporting.AppendChild(Node);

			// GetFields turns this into monthCount. "1" results in 0, and only values above 1 are
			// multiplied by 256.
			Node = Doc.CreateElement("Months");
			Node.InnerText = "1";
			Reporting.AppendChild(Node);

			Reporting.AppendChild(Doc.CreateElement("NameTitleOfficer"));
			Reporting.AppendChild(Doc.CreateElement("AreaCode"));
			Reporting.AppendChild(Doc.CreateElement("Telephone"));

			Data.AppendChild(Reporting);

			//gFrmRowSetup
			Data.AppendChild(Doc.CreateElement("Sections"));

			//gFrmComments
			XmlNode Comments = Doc.CreateElement("Comments");

			// Single Comment element, read as the Comment variable. The Sections element added
			// just above starts empty and receives nodes built by CreateNewFLPNode.
			Comments.AppendChild(Doc.CreateElement("Comment"));

			Data.AppendChild(Comments);

			CyvaRix.AppendChild(Data);

			Doc.AppendChild(CyvaRix);

			return Doc;
		}

		/// <summary>
		/// Builds, but does not attach, a Section element in ReportSource for one facility,
		/// location and parameter. The caller appends it under Data/Sections, as ConvertReport
		/// does. Child order is FacName, LocName, ParName, Header, Loading1, Loading2, Units1,
		/// Concentration1 to 3, Units2 and FreqType. GetFields reads each of these by path.
		/// </summary>
		public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
		{
			XmlNode NewSection = null;

			// With no report source or no FLP, the method returns null without reporting anything.
			if (this.ReportSource != null && FLPToCreate != null)
			{
				try
				{
					//get the F:L:P
					XmlNode N = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
					// The section defaults come from the GeneralProperties block that
					// GetNewReportSource creates, so that block must exist before any section is
					// built.
					string matrix = XmlNodeEx.SelectNodeTextOrReportError(N, "DefaultTextPermit");
					string sample = XmlNodeEx.SelectNodeTextOrReportError(N, "DefaultTextSample");
					string units = XmlNodeEx.SelectNodeTextOrReportError(N, "DefaultTextUnits");
					string facility = FLPToCreate.FacName;
					string location = FLPToCreate.LocName;
					string parameter = FLPToCreate.ParName;
					int decimals = FLPToCreate.Decimal;

					// Created by the owning document so that it can later be appended there; it is
					// not linked in yet.
					NewSection = this.ReportSource.CreateElement("Section");

					//FLP Node
					XmlNode FLP = null;
					XmlNode Sub = null;

					//Facility
					Sub = this.ReportSource.CreateElement("FacName");
					Sub.InnerText = facility;
					NewSection.AppendChild(Sub);

					//Location
					Sub = this.ReportSource.CreateElement("LocName");
					Sub.InnerText = location;
					NewSection.AppendChild(Sub);

					//Parameter
					Sub = this.ReportSource.CreateElement("ParName");
					Sub.InnerText = parameter;
					NewSection.AppendChild(Sub);

					//Header Node
					NewSection.AppendChild(this.ReportSource.CreateElement("Header"));

					// Builds the two Loading columns, Loading1 and Loading2, with identical
					// structure. They differ from the Concentration columns only in having a
					// CalcType element.
					for (int i = 1; i <= 2; i++)
					{

						FLP = this.ReportSource.CreateElement(string.Format("Loading{0}", i));

						// GetFields maps CalcType "1", "2" and "3" to an encode type for the
						// formula. Any other value, including the empty default, gives an empty
						// encode type.
						FLP.AppendChild(this.ReportSource.CreateElement("Formula"));
						FLP.AppendChild(this.ReportSource.CreateElement("CalcType"));
						Sub = this.ReportSource.CreateElement("Permit");
						Sub.InnerText = matrix;
						FLP.AppendChild(Sub);
						FLP.AppendChild(this.ReportSource.CreateElement("PermitText"));
						Sub = this.ReportSource.CreateElement("NoDataText");
						Sub.InnerText = sample;
						FLP.AppendChild(Sub);
						FLP.AppendChild(this.ReportSource.CreateElement("LessThan"));
						FLP.AppendChild(this.ReportSource.CreateElement("LessThanText"));
						NewSection.AppendChild(FLP);
					}

					//Units node (1 for Loading, 1 for Conc)
					FLP = this.ReportSource.CreateElement("Units1");
					// The FLP's Decimal value is written into both Units1 and Units2. GetFields
					// uses Units1/Decimal for the two Loading columns and Units2/Decimal for the
					// three Concentration columns.
					Sub = this.ReportSource.CreateElement("Decimal");
					Sub.InnerText = decimals.ToString();
					FLP.AppendChild(Sub);
					Sub = this.ReportSource.CreateElement("UnitsCode");
					Sub.InnerText = units;
					FLP.AppendChild(Sub);

					NewSection.AppendChild(FLP);

					// Builds Concentration1, Concentration2 and Concentration3 without a CalcType
					// element. GetFields therefore never reads a calc type for these columns.
					for (int i = 1; i <= 3; i++)
					{
						FLP = this.ReportSource.CreateElement(string.Format("Concentration{0}", i));

						FLP.AppendChild(this.ReportSource.CreateElement("Formula"));
						Sub = this.ReportSource.CreateElement("Permit");
						Sub.InnerText = matrix;
						FLP.AppendChild(Sub);
						FLP.AppendChild(this.ReportSource.CreateElement("PermitText"));
						Sub = this.ReportSource.CreateElement("NoDataText");
						Sub.InnerText = sample;
						FLP.AppendChild(Sub);
						FLP.AppendChild(this.ReportSource.CreateElement("LessThan"));
						FLP.AppendChild(this.ReportSource.CreateElement("LessThanText"));
						NewSection.AppendChild(FLP);
					}

					// Second units block, placed after the concentration columns. It carries the
					// same decimal value and default units code as Units1.
					FLP = this.ReportSource.CreateElement("Units2");
					Sub = this.ReportSource.CreateElement("Decimal");
					Sub.InnerText = decimals.ToString();
					FLP.AppendChild(Sub);
					Sub = this.ReportSource.CreateElement("UnitsCode");
					Sub.InnerText = units;
					FLP.AppendChild(Sub);

					NewSection.AppendChild(FLP);

					//Frequency, type node
					FLP = this.ReportSource.CreateElement("FreqType");

					// Empty frequency and type texts. In FreqSample and TypeSample, every "~" is
					// later replaced by the data count.
					FLP.AppendChild(this.ReportSource.CreateElement("FreqSample"));
					FLP.AppendChild(this.ReportSource.CreateElement("FreqPermit"));
					FLP.AppendChild(this.ReportSource.CreateElement("TypeSample"));
					FLP.AppendChild(this.ReportSource.CreateElement("TypePermit"));
					
					NewSection.AppendChild(FLP);
				}
				catch
				{
					// Any exception while reading defaults or building nodes discards the partly
					// built section and yields null to the caller.
					return null;
				}
			}

			return NewSection;
		}

		/// <summary>
		/// Opens the List &amp; Label layout designer on the template file, with sample variables
		/// for the current month and the first section's fields. It does nothing when no report
		/// source is loaded.
		/// </summary>
		public override void DesignReport(IntPtr WindowHandle)
		{
			if (this.ReportSource != null)
			{
				// get the filename of the LST
				String rptFileName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

				// When the template is missing, the error is logged and shown, and the designer is
				// never opened.
				if (System.IO.File.Exists(rptFileName))
				{
					try
					{
						// The wait cursor is reset on both the success path and the exception path
						// below.
						Application.UseWaitCursor = true;
						Cursor.Current = Cursors.WaitCursor;

						// variables
						LLDataItemCollection variables = this.GetVariables(DateTimeEx.FirstOfMonth(System.DateTime.Today), System.DateTime.Today);
						// Sample variables cover the first day of the current month through today,
						// so the designer shows realistic data.
						this.AddVariablesToLL(variables, LL);

						// fields
						LLDataItemCollection fields = this.GetFields(DateTimeEx.FirstOfMonth(System.DateTime.Today), 0);
						// Position 0 selects the first section. With no sections, GetFields uses
						// empty strings for facility, location and parameter.
						AddFieldsToLL(fields, LL);

						((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, rptFileName);

						// The designer call returns only after the user closes it, so the cursor
						// stays busy for the whole session.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

						// On a user abort, the pending print job is also aborted so that the
						// engine is not left mid-print.
						if (ex is LL_User_Aborted_Exception)
						{
							((ListLabel)LL).Core.LlPrintAbort();
						}
						// User abort, license violation and missing entry point exceptions are
						// handled silently. Any other exception is reported with the template
						// path, and its backslashes are shown as forward slashes.
						if (!(ex is LL_User_Aborted_Exception ||
							ex is LL_LicenseViolation_Exception ||
							ex is EntryPointNotFoundException))
						{
							ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, rptFileName.Replace(@"\", @"/")), ex);
						}
					}
					finally
					{
						// Deletes the side files with the same base name as the template, whether
						// or not the designer succeeded. File.Delete does not throw when one of
						// them does not exist.
						File.Delete(Path.ChangeExtension(rptFileName, ".~lst"));
						File.Delete(Path.ChangeExtension(rptFileName, ".lsp"));
						File.Delete(Path.ChangeExtension(rptFileName, ".lsv"));
						File.Delete(Path.ChangeExtension(rptFileName, ".ll"));
					}
				}
				else
				{
					// The log line starts with the current time and a tab; then a dialog shows the
					// missing path.
					ZendeLia.ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, rptFileName));
					ZendeLia.ErrorHandler.Show(string.Format("Cannot find the template file: {0}", rptFileName), "Cannot Print Report", null);
				}
			}
		}

		/// <summary>
		/// Builds the print map for one reporting month: the template path, one variables set, and
		/// one fields row per section. On failure, the map is still returned, without the parts
		/// that were not added.
		/// </summary>
		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			ReportMap Map = new ReportMap(this.ReportName);

			if (this.ReportSource != null)
			{
				// The report date is moved to the first of its month, and a default date means the
				// current month. For example, any day in a month maps to day 1 of that month. The
				// print date defaults to today.
				ReportDate = (ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));	//must be the first of the month for DMR calculations
				PrintDate = (PrintDate == default(DateTime) ? DateTime.Today : PrintDate);

				try
				{
					string LSTFilesPath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());

					// Uses the same "lst" folder beside the executable that DesignReport uses.
					Map.SetLSTPath(LSTFilesPath);
					Map.AddVariables(this.GetVariables(ReportDate, PrintDate));
					XmlNodeList sections = this.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
					// A report with no sections still gets one row. GetFields(ReportDate, 0) then
					// produces that row, with blanks when facility, location and parameter are
					// empty.
					int count = sections.Count;
					if (count < 1) { count = 1; }

					// Row i uses the i-th Section, in document order, so the printed order follows
					// the order of the Sections children.
					for (int i = 0; i < count; i++)
					{
						Map.AddFieldsRow(GetFields(ReportDate, i));
					}
					// Sets FillToFooter on the map; this is the only place the flag is set.
					Map.FillToFooter = true;
				}
				catch (Exception ex)
				{
					// Errors are logged, not shown, and the caller receives a partial map.
					ErrorHandler.WriteError(string.Format("Error in rptIowaDMR::GetReportMap() - {0}", ex.ToString()));
				}
			}
			return Map;
		}

		#endregion Report Document
		#region Report Data

		/// <summary>
		/// Builds the report-level variables from the fixed XML paths that GetNewReportSource
		/// creates. Names here can differ from element names (PermitNum reads PermitNumber,
		/// FormHeader reads Header, Attn reads Attention), and templates refer to the variable
		/// names.
		/// </summary>
		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			// Build return
			LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

			// Keeps only the leading eight characters of ToYYYYMMDDHHMM, that is, the date digits
			// without time, which matches the Date_yyyyMMdd field type.
			variables.Add(new LLDataItem("ReportDate",					DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));	//No time without dashes
			variables.Add(new LLDataItem("PrintDate",					DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

			//gFrmGeneralProperties
			variables.Add(new LLDataItem("DefaultTextSample",			ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextSample").InnerText));
			// Each of these lookups dereferences InnerText directly, so a report source missing
			// one of these elements will throw here.
			variables.Add(new LLDataItem("DefaultTextPermit",			ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextPermit").InnerText));
			variables.Add(new LLDataItem("DefaultTextUnits",			ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits").InnerText));

			//gFrmGeneralInformation
			variables.Add(new LLDataItem("Name",						ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name").InnerText));
			variables.Add(new LLDataItem("PermitNum",					ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
			variables.Add(new LLDataItem("Address",						ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
			variables.Add(new LLDataItem("DischargeNum",				ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DischargeNumber").InnerText));
			variables.Add(new LLDataItem("Facility",					ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
			variables.Add(new LLDataItem("FormTitle",					ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle").InnerText));
			variables.Add(new LLDataItem("Location",					ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
			variables.Add(new LLDataItem("FormHeader",					ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));
			variables.Add(new LLDataItem("Attn",						ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Attention").InnerText));

			// Passed as an integer field type although it is stored as text. An empty PageNumber
			// stays an empty string here.
			variables.Add(new LLDataItem("NumPage",						ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText,	LlFieldType.Numeric_Integer));

			//gFrmReporting
			variables.Add(new LLDataItem("NoDischarge",					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NoDischarge").InnerText));
			// Passed as raw text, unlike GetFields, which converts it to monthCount.
			variables.Add(new LLDataItem("Months",						ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText));
			variables.Add(new LLDataItem("NameTitle",					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NameTitleOfficer").InnerText));
			variables.Add(new LLDataItem("PhoneArea",					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
			variables.Add(new LLDataItem("Phone",						ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Telephone").InnerText));

			//gFrmComments
			variables.Add(new LLDataItem("Comment",						ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));

			// Counts sections with a "//" path, but GetReportMap uses a relative path; both find
			// the same Section elements under the CyvaRix root.
			int secNum = this.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
			// Reports at least 1, which matches GetReportMap printing one row even when there are
			// no sections.
			variables.Add(new LLDataItem("Sections", (secNum == 0 ? "1" : secNum.ToString()), LlFieldType.Numeric_Integer));

			return variables;
		}

		//Position = Row Number
		public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
		{
			// Builds one fields row for the section at Position, where Position is the row index
			// into Data/Sections. Each of the five value columns C1 to C5 gets its alternate texts
			// and permit, plus a computed Sample. The row also gets units, an exceedance count, a
			// data count and the frequency and type texts.
			LLDataItemCollection retFields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

			//frmRowSetup
			XmlNodeList sectionNodes = this.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
			// With no sections at all, SectionNode is null and every value below falls back to an
			// empty string.
			XmlNode SectionNode = sectionNodes.Count == 0 ? null : sectionNodes[Position];

			// Months is report-wide but is read only when a section exists, so a missing section
			// gives an empty months string and then a monthCount of 0.
			string months			= SectionNode == null ? string.Empty : this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText;
			string facility			= SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("FacName").InnerText;
			string location			= SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("LocName").InnerText;
			string parameter		= SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("ParName").InnerText;
			
			//Check for empty set
			if (!dataLP.IsValidLP(facility, location, parameter))
			{
				// Emits exactly the same field names as the populated branch, each blank, so the
				// template sees a consistent field set for empty rows.
				retFields.Add(new LLDataItem("FacName", ""));
				retFields.Add(new LLDataItem("LocName", ""));
				retFields.Add(new LLDataItem("ParName", ""));
				retFields.Add(new LLDataItem("Header", ""));
				retFields.Add(new LLDataItem("C1.AltText1", ""));
				retFields.Add(new LLDataItem("C1.AltLT", ""));
				retFields.Add(new LLDataItem("C1.AltText2", ""));
				retFields.Add(new LLDataItem("C1.Permit", ""));
				retFields.Add(new LLDataItem("C1.PermitText", ""));
				retFields.Add(new LLDataItem("C1.Sample", ""));
				retFields.Add(new LLDataItem("C2.AltText1", ""));
				retFields.Add(new LLDataItem("C2.AltLT", ""));
				retFields.Add(new LLDataItem("C2.AltText2", ""));
				retFields.Add(new LLDataItem("C2.Permit", ""));
				retFields.Add(new LLDataItem("C2.PermitText", ""));
				retFields.Add(new LLDataItem("C2.Sample", ""));
				retFields.Add(new LLDataItem("Units1", ""));
				retFields.Add(new LLDataItem("C3.AltText1", ""));
				retFields.Add(new LLDataItem("C3.AltLT", ""));
				retFields.Add(new LLDataItem("C3.AltText2", ""));
				retFields.Add(new LLDataItem("C3.Permit", ""));
				retFields.Add(new LLDataItem("C3.PermitText", ""));
				retFields.Add(new LLDataItem("C3.Sample", ""));
				retFields.Add(new LLDataItem("C4.AltText1", ""));
				retFields.Add(new LLDataItem("C4.AltLT", ""));
				retFields.Add(new LLDataItem("C4.AltText2", ""));
				retFields.Add(new LLDataItem("C4.Permit", ""));
				retFields.Add(new LLDataItem("C4.PermitText", ""));
				retFields.Add(new LLDataItem("C4.Sample", ""));
				retFields.Add(new LLDataItem("C5.AltText1", ""));
				retFields.Add(new LLDataItem("C5.AltLT", ""));
				retFields.Add(new LLDataItem("C5.AltText2", ""));
				retFields.Add(new LLDataItem("C5.Permit", ""));
				retFields.Add(new LLDataItem("C5.PermitText", ""));
				retFields.Add(new LLDataItem("C5.Sample", ""));
				retFields.Add(new LLDataItem("Units2", ""));
				retFields.Add(new LLDataItem("Ex", ""));
				retFields.Add(new LLDataItem("DataCount", ""));
				retFields.Add(new LLDataItem("Freq", ""));
				retFields.Add(new LLDataItem("Type", ""));
				retFields.Add(new LLDataItem("PermitFreq", ""));
				retFields.Add(new LLDataItem("PermitType", ""));
			}
			else
			{
				// A failed parse leaves monthCount at 0. Only counts above 1 are scaled: "3" gives
				// 3 × 256 = 768, while "1", "0" or text give 0. This value is passed as text to
				// every formula and to the data count query.
				int monthCount;
				int.TryParse(months, out monthCount);
				if (monthCount > 1)
				{
					monthCount *= 256;
				}
				else { monthCount = 0; }

				retFields.Add(new LLDataItem("FacName", facility));
				retFields.Add(new LLDataItem("LocName", location));
				retFields.Add(new LLDataItem("ParName", parameter));
				int dec1;
				// dec1 comes from Units1 and drives the decimal places of C1 and C2. dec2 comes
				// from Units2 and drives C3 to C5. A non-numeric entry gives 0.
				int.TryParse(SectionNode == null ? "0" : SectionNode.SelectSingleNode("Units1/Decimal").InnerText, out dec1);
				int dec2;
				int.TryParse(SectionNode == null ? "0" : SectionNode.SelectSingleNode("Units2/Decimal").InnerText, out dec2);
				retFields.Add(new LLDataItem("Header", SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Header").InnerText));

				// Exceedances accumulate across all five columns, so the Ex field holds the total
				// for the row.
				TypedData Ex = new TypedData(0d);

				bool lessThanType;
				// Method is used to evaluate each displayed column value, and lessThanType enables
				// the "~" to "<" rewrite of text notes. Exceedance re-evaluations below use
				// GenericMethod.Default instead of Method.
				TypedData.GenericMethod Method = ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out lessThanType);

				//Value 1
				string noData = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading1/NoDataText").InnerText;
				// The alternate texts and permit are added as fields exactly as stored, before any
				// parsing, so the template can print them verbatim.
				retFields.Add(new LLDataItem("C1.AltText1",	noData));
				string ltea = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading1/LessThan").InnerText;
				retFields.Add(new LLDataItem("C1.AltLT",	ltea));
				string ltet = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading1/LessThanText").InnerText;
				retFields.Add(new LLDataItem("C1.AltText2", ltet));
				// pm starts as the raw permit text. Only the normalized copy below is passed into
				// the formula.
				string pm = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading1/Permit").InnerText;
				retFields.Add(new LLDataItem("C1.Permit",	pm));
				double res;
				// A numeric permit is rewritten through double, so "30.0" becomes "30".
				// Non-numeric text becomes null. isNumber also decides, further down, whether
				// exceedances are counted for this column.
				bool isNumber = double.TryParse(pm, out res);
				if (isNumber)
				{
					pm = res.ToString();
				}
				else
				{
					pm = null;
				}
				retFields.Add(new LLDataItem("C1.PermitText",		SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading1/PermitText").InnerText));
				// CalcType "1", "2" and "3" select "##", "&&" and "@@" respectively. Any other
				// value leaves the encode type empty. This mapping is repeated only for Loading2
				// below.
				string encodeType = string.Empty;
				if (SectionNode != null)
				{
					switch (SectionNode.SelectSingleNode("Loading1/CalcType").InnerText)
					{
						case "1":
							encodeType = "##";
							break;

						case "2":
							encodeType = "&&";
							break;

						case "3":
							encodeType = "@@";
							break;
					}
				}

				TypedData val = null;
				// Set once from the section's parameter and reused in every formula built for this
				// row.
				string isFecal = "0";
				if (dataParameter.IsFecal(parameter))
				{
					isFecal = "1";
				}
				string formula = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading1/Formula").InnerText;
				string finalFormula = null;
				if (!string.IsNullOrEmpty(formula))
				{
					// Expands the stored formula with the row context: facility, encode type,
					// month count, fecal flag, "0", normalized permit and an empty trailing
					// argument. An empty stored formula leaves finalFormula null, and the column
					// then shows its no-data text.
					finalFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula,
						formula, facility, encodeType, monthCount.ToString(), isFecal, "0", pm, string.Empty);
				}
				else
				{
					finalFormula = null;
				}
				// Without a full facility, location and parameter, the column Sample is blank
				// rather than the no-data text.
				if (!string.IsNullOrEmpty(facility) &&
					!string.IsNullOrEmpty(location) &&
					!string.IsNullOrEmpty(parameter))
				{
					if (!string.IsNullOrEmpty(finalFormula))
					{
						// Evaluated for the report month with the configured method. The result
						// must be non-null, since DecimalPlaces is set on it straight away.
						val = dataFormula.GetValue(finalFormula, new dataFormula.Context(facility, location, parameter, ReportDate, Method), true, false);
						// Decimal places are set before any ToString call below, so each displayed
						// value uses the units block's precision.
						val.DecimalPlaces = dec1;
						// The display rule is checked in order: blank gives the no-data text;
						// below the LessThan threshold gives the less-than text; a text note, when
						// lessThanType is set, gets "~" replaced by "<"; otherwise the value's own
						// text is shown.
						if (val.IsBlank())
						{
							retFields.Add(new LLDataItem("C1.Sample", noData));
						}
						else if (val < (new TypedData(ltea)))
						{
							retFields.Add(new LLDataItem("C1.Sample", ltet));
						}
						else if (lessThanType & val.Type == TypedData.DataType.TextNote)
						{
							// Replace swaps every "~" in the note, not only the leading one, so
							// "~5" becomes "<5".
							string s = val.ToString();
							if (s.StartsWith("~"))
							{
								s = s.Replace("~", "<");
							}
							retFields.Add(new LLDataItem("C1.Sample", s));
						}
						else
						{
							retFields.Add(new LLDataItem("C1.Sample", val.ToString()));
						}
						// Exceedances are counted only when the permit parsed as a number.
						if (isNumber)
						{
							// Named statistical formulas count exceedances through a second
							// evaluation, which receives the displayed value as its last argument.
							// Direct formulas fall through to a simple comparison with the permit.
							if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formula)) != null)
							{
								TypedData damnCount = dataFormula.GetValue(ReportingFormula.GetFormula(
									ReportingFormula.FormulaType.Formula, formula, facility, encodeType,
									monthCount.ToString(), isFecal, "0", pm, val.ToString()
									), new dataFormula.Context(facility, location, parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
								// A blank count adds nothing; any other result is added to the row
								// total.
								if (damnCount != TypedData.Blank)
								{
									Ex = Ex + damnCount;
								}
							}
							else if (val.IsNumber() && val.Value > res)
							{
								// For a direct formula, a numeric result above the permit counts
								// as one. For example, permit "30" and result 42 add 1, while a
								// result of exactly 30 adds nothing.
								Ex = Ex + new TypedData(1d);
							}
						}

					}
					else
					{
						// A row with a full facility, location and parameter but no formula for
						// this column shows the no-data text.
						retFields.Add(new LLDataItem("C1.Sample", noData));
					}
				}
				else
				{
					// Without a complete facility, location and parameter, this column is left
					// empty.
					retFields.Add(new LLDataItem("C1.Sample", string.Empty));
				}
				
				//Value 2
				noData = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading2/NoDataText").InnerText;
				// Loading2 repeats the Loading1 steps for column C2, including the CalcType-driven
				// encode type and Units1 precision.
				retFields.Add(new LLDataItem("C2.AltText1", noData));
				ltea = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading2/LessThan").InnerText;
				retFields.Add(new LLDataItem("C2.AltLT", ltea));
				ltet = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading2/LessThanText").InnerText;
				retFields.Add(new LLDataItem("C2.AltText2", ltet));
				pm = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading2/Permit").InnerText;
				retFields.Add(new LLDataItem("C2.Permit", pm));
				isNumber = double.TryParse(pm, out res);
				if (isNumber)
				{
					pm = res.ToString();
				}
				else
				{
					pm = null;
				}
				retFields.Add(new LLDataItem("C2.PermitText", SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading2/PermitText").InnerText));
				encodeType = string.Empty;
				if (SectionNode != null)
				{
					switch (SectionNode.SelectSingleNode("Loading2/CalcType").InnerText)
					{
						case "1":
							encodeType = "##";
							break;

						case "2":
							encodeType = "&&";
							break;

						case "3":
							encodeType = "@@";
							break;
					}
				}

				// Cleared so that nothing from C1 carries into this column's evaluation.
				val = null;
				formula = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Loading2/Formula").InnerText;

				if (!string.IsNullOrEmpty(formula))
				{
					finalFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula,
						formula, facility, encodeType, monthCount.ToString(), isFecal, "0", pm, string.Empty);
				}
				else
				{
					finalFormula = null;
				}

				if (!string.IsNullOrEmpty(facility) &&
					!string.IsNullOrEmpty(location) &&
					!string.IsNullOrEmpty(parameter))
				{
					if (!string.IsNullOrEmpty(finalFormula))
					{
						val = dataFormula.GetValue(finalFormula, new dataFormula.Context(facility, location, parameter, ReportDate, Method), true, false);
						// C2 also uses dec1, because both Loading columns share the Units1 block.
						val.DecimalPlaces = dec1;
						if (val.IsBlank())
						{
							retFields.Add(new LLDataItem("C2.Sample", noData));
						}
						else if ((val < (new TypedData(ltea))))
						{
							retFields.Add(new LLDataItem("C2.Sample", ltet));
						}
						else if (lessThanType & val.Type == TypedData.DataType.TextNote)
						{
							string s = val.ToString();
							if (s.StartsWith("~"))
							{
								s = s.Replace("~", "<");
							}
							retFields.Add(new LLDataItem("C2.Sample", s));
						}
						else
						{
							retFields.Add(new LLDataItem("C2.Sample", val.ToString()));
						}
						if (isNumber)
						{
							if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formula)) != null)
							{
								TypedData damnCount = dataFormula.GetValue(ReportingFormula.GetFormula(
									ReportingFormula.FormulaType.Formula, formula, facility, encodeType,
									monthCount.ToString(), isFecal, "0", pm, val.ToString()
									), new dataFormula.Context(facility, location, parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
								if (damnCount != TypedData.Blank)
								{
									Ex = Ex + damnCount;
								}
							}
							else if (val.IsNumber() && val.Value > res)
							{
								Ex = Ex + new TypedData(1d);
							}
						}
					}
					else
					{
						retFields.Add(new LLDataItem("C2.Sample", noData));
					}
				}
				else
				{
					retFields.Add(new LLDataItem("C2.Sample", string.Empty));
				}
				// Units1 is emitted between C2 and C3, matching the Loading/Units/Concentration
				// order of the section.
				retFields.Add(new LLDataItem("Units1",		SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Units1/UnitsCode").InnerText));
				
				//Concentration 1
				noData = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration1/NoDataText").InnerText;
				// Concentration1 fills column C3. It has no CalcType, so no encode type is passed.
				retFields.Add(new LLDataItem("C3.AltText1", noData));
				ltea = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration1/LessThan").InnerText;
				retFields.Add(new LLDataItem("C3.AltLT", ltea));
				ltet = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration1/LessThanText").InnerText;
				retFields.Add(new LLDataItem("C3.AltText2", ltet));
				pm = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration1/Permit").InnerText;
				retFields.Add(new LLDataItem("C3.Permit", pm));
				isNumber = double.TryParse(pm, out res);
				if (isNumber)
				{
					pm = res.ToString();
				}
				else
				{
					pm = null;
				}
				retFields.Add(new LLDataItem("C3.PermitText", SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration1/PermitText").InnerText));

				val = null;
				formula = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration1/Formula").InnerText;
				// Concentration formulas pass null as the encode type here, while C4 and C5 pass
				// an empty string.
				if (!string.IsNullOrEmpty(formula))
				{
					finalFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula,
						formula, facility, null, monthCount.ToString(), isFecal, "0", pm, string.Empty);
				}
				else
				{
					finalFormula = null;
				}
				if (!string.IsNullOrEmpty(facility) &&
					!string.IsNullOrEmpty(location) &&
					!string.IsNullOrEmpty(parameter))
				{
					if (!string.IsNullOrEmpty(finalFormula))
					{
						val = dataFormula.GetValue(finalFormula, new dataFormula.Context(facility, location, parameter, ReportDate, Method), true, false);
						// The three Concentration columns take their decimal places from Units2.
						val.DecimalPlaces = dec2;
						if (val.IsBlank())
						{
							retFields.Add(new LLDataItem("C3.Sample", noData));
						}
						else if ((val < (new TypedData(ltea))))
						{
							retFields.Add(new LLDataItem("C3.Sample", ltet));
						}
						else if (lessThanType & val.Type == TypedData.DataType.TextNote)
						{
							string s = val.ToString();
							if (s.StartsWith("~"))
							{
								s = s.Replace("~", "<");
							}
							retFields.Add(new LLDataItem("C3.Sample", s));
						}
						else
						{
							retFields.Add(new LLDataItem("C3.Sample", val.ToString()));
						}
						if (isNumber)
						{
							if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formula)) != null)
							{
								TypedData damnCount = dataFormula.GetValue(ReportingFormula.GetFormula(
									ReportingFormula.FormulaType.Formula, formula, facility, null,
									monthCount.ToString(), isFecal, "0", pm, val.ToString()
									), new dataFormula.Context(facility, location, parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
								if (damnCount != TypedData.Blank)
								{
									Ex = Ex + damnCount;
								}
							}
							else if (val.IsNumber() && val.Value > res)
							{
								Ex = Ex + new TypedData(1d);
							}
						}
					}
					else
					{
						retFields.Add(new LLDataItem("C3.Sample", noData));
					}
				}
				else
				{
					retFields.Add(new LLDataItem("C3.Sample", string.Empty));
				}
				
				//Concentration 2
				noData = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration2/NoDataText").InnerText;
				// Concentration2 fills column C4 with the same rules as C3.
				retFields.Add(new LLDataItem("C4.AltText1", noData));
				ltea = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration2/LessThan").InnerText;
				retFields.Add(new LLDataItem("C4.AltLT", ltea));
				ltet = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration2/LessThanText").InnerText;
				retFields.Add(new LLDataItem("C4.AltText2", ltet));
				pm = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration2/Permit").InnerText;
				retFields.Add(new LLDataItem("C4.Permit", pm));
				isNumber = double.TryParse(pm, out res);
				if (isNumber)
				{
					pm = res.ToString();
				}
				else
				{
					pm = null;
				}
				retFields.Add(new LLDataItem("C4.PermitText", SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration2/PermitText").InnerText));

				val = null;
				formula = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration2/Formula").InnerText;
				
				if (!string.IsNullOrEmpty(formula))
				{
					// An empty string takes the encode type argument here, while the exceedance
					// call further down passes null.
					finalFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula,
						formula, facility, string.Empty, monthCount.ToString(), isFecal, "0", pm, string.Empty);
				}
				else
				{
					finalFormula = null;
				}
				if (!string.IsNullOrEmpty(facility) && !string.IsNullOrEmpty(location) && !string.IsNullOrEmpty(parameter))
				{
					if (!string.IsNullOrEmpty(finalFormula))
					{
						val = dataFormula.GetValue(finalFormula, new dataFormula.Context(facility, location, parameter, ReportDate, Method), true, false);
						val.DecimalPlaces = dec2;
						if (val.IsBlank())
						{
							retFields.Add(new LLDataItem("C4.Sample", noData));
						}
						else if ((val < (new TypedData(ltea))))
						{
							retFields.Add(new LLDataItem("C4.Sample", ltet));
						}
						else if (lessThanType & val.Type == TypedData.DataType.TextNote)
						{
							string s = val.ToString();
							if (s.StartsWith("~"))
							{
								s = s.Replace("~", "<");
							}
							retFields.Add(new LLDataItem("C4.Sample", s));
						}
						else
						{
							retFields.Add(new LLDataItem("C4.Sample", val.ToString()));
						}
						if (isNumber)
						{
							if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formula)) != null)
							{
								TypedData damnCount = dataFormula.GetValue(ReportingFormula.GetFormula(
									ReportingFormula.FormulaType.Formula, formula, facility, null,
									monthCount.ToString(), isFecal, "0", pm, val.ToString()
									), new dataFormula.Context(facility, location, parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
								if (damnCount != TypedData.Blank)
								{
									Ex = Ex + damnCount;
								}
							}
							else if (val.IsNumber() && val.Value > res)
							{
								Ex = Ex + new TypedData(1d);
							}
						}
					}
					else
					{
						retFields.Add(new LLDataItem("C4.Sample", noData));
					}
				}
				else
				{
					retFields.Add(new LLDataItem("C4.Sample", string.Empty));
				}
				
				//Concentration 3
				noData = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration3/NoDataText").InnerText;
				// Concentration3 fills column C5, the last value column, which feeds the row's
				// exceedance total.
				retFields.Add(new LLDataItem("C5.AltText1", noData));
				ltea = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration3/LessThan").InnerText;
				retFields.Add(new LLDataItem("C5.AltLT", ltea));
				ltet = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration3/LessThanText").InnerText;
				retFields.Add(new LLDataItem("C5.AltText2", ltet));
				pm = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration3/Permit").InnerText;
				retFields.Add(new LLDataItem("C5.Permit", pm));
				isNumber = double.TryParse(pm, out res);
				if (isNumber)
				{
					pm = res.ToString();
				}
				else
				{
					pm = null;
				}
				retFields.Add(new LLDataItem("C5.PermitText", SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration3/PermitText").InnerText));
				
				val = null;
				formula = SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Concentration3/Formula").InnerText;
				if (!string.IsNullOrEmpty(formula))
				{
					finalFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula,
						formula, facility, string.Empty, monthCount.ToString(), isFecal, "0", pm, string.Empty);
				}
				else
				{
					finalFormula = null;
				}
				
				if (!string.IsNullOrEmpty(facility) && !string.IsNullOrEmpty(location) && !string.IsNullOrEmpty(parameter))
				{
					if (!string.IsNullOrEmpty(finalFormula))
					{
						val = dataFormula.GetValue(finalFormula, new dataFormula.Context(facility, location, parameter, ReportDate, Method), true, false);
						val.DecimalPlaces = dec2;
						if (val.IsBlank())
						{
							retFields.Add(new LLDataItem("C5.Sample", noData));
						}
						else if ((val < (new TypedData(ltea))))
						{
							retFields.Add(new LLDataItem("C5.Sample", ltet));
						}
						else if (lessThanType & val.Type == TypedData.DataType.TextNote)
						{
							string s = val.ToString();
							if (s.StartsWith("~"))
							{
								s = s.Replace("~", "<");
							}
							retFields.Add(new LLDataItem("C5.Sample", s));
						}
						else
						{
							retFields.Add(new LLDataItem("C5.Sample", val.ToString()));
						}
						if (isNumber)
						{
							if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formula)) != null)
							{
								TypedData damnCount = dataFormula.GetValue(ReportingFormula.GetFormula(
									ReportingFormula.FormulaType.Formula, formula, facility, null,
									monthCount.ToString(), isFecal, "0", pm, val.ToString()
									), new dataFormula.Context(facility, location, parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
								if (damnCount != TypedData.Blank)
								{
									Ex = Ex + damnCount;
								}
							}
							else if (val.IsNumber() && val.Value > res)
							{
								Ex = Ex + new TypedData(1d);
							}
						}
					}
					else
					{
						retFields.Add(new LLDataItem("C5.Sample", noData));
					}
				}
				else
				{
					retFields.Add(new LLDataItem("C5.Sample", string.Empty));
				}
				// Units2 closes the value columns. The Ex field that follows is the sum over C1 to
				// C5, or empty when the total is blank.
				retFields.Add(new LLDataItem("Units2", SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("Units2/UnitsCode").InnerText));
				
				//Exceedences
				retFields.Add(new LLDataItem("Ex", Ex.IsBlank() ? string.Empty : Ex.ToString()));

				//Data Count
				val = null;
				
				// The data count is computed only for a complete facility, location and parameter.
				// Otherwise val stays null and DataCount is empty.
				if (!string.IsNullOrEmpty(facility) && !string.IsNullOrEmpty(location) && !string.IsNullOrEmpty(parameter))
				{
					// Both placeholders receive the same monthCount. For example, with Months "3",
					// both become 768; with Months "1", both become 0. The formula is evaluated
					// with the default method, independent of LessThanType.
					val = dataFormula.GetValue(string.Format("if(ishr(lp(~,~)),m_counth(lp(~,~),{0}),m_count(lp(~,~),{1}))", monthCount, monthCount), new dataFormula.Context(facility, location, parameter, ReportDate, TypedData.GenericMethod.Default), true, false);
				}
				
				// In the Freq and Type texts that follow, every "~" becomes the data count, so
				// "~/month" with a count of 20 prints "20/month". With no count, the tilde is
				// removed.
				retFields.Add(new LLDataItem("DataCount",		val != null ? val.ToString() : string.Empty));
				
				//FreqType
				retFields.Add(new LLDataItem("Freq",			SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("FreqType/FreqSample").InnerText.Replace("~", val != null ? val.ToString() : String.Empty)));
				retFields.Add(new LLDataItem("Type",			SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("FreqType/TypeSample").InnerText.Replace("~", val != null ? val.ToString() : String.Empty)));
				// The permit frequency and permit type are passed through as stored, with no
				// substitution.
				retFields.Add(new LLDataItem("PermitFreq",		SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("FreqType/FreqPermit").InnerText));
				retFields.Add(new LLDataItem("PermitType",		SectionNode == null ? string.Empty : SectionNode.SelectSingleNode("FreqType/TypePermit").InnerText));
			}

			// Every path returns a collection. Without a section, the populated branch still uses
			// empty strings instead of reading XML.
			return retFields;
		}

		/// <summary>
		/// Fills the current report source from an old name/value record collection. Each target
		/// element is overwritten only when it exists and the old collection has the matching name,
		/// so absent names keep the defaults from GetNewReportSource. It then builds and appends
		/// seven new sections, one per old row number.
		/// </summary>
		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			bool ret = true;

			// GetNewReportSource must have run first; when a block is missing, its whole group of
			// copies is skipped.
			XmlNode N = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (N != null)
			{
				//frmGeneralProperties
				XmlNode N2 = N.SelectSingleNode("LessThanType");
				// Each copy follows the same guard pattern: the element must exist and the old
				// name must be present, and the old text then replaces the default.
				if (N2 != null && OldReportSource.ContainsName("_LTType"))
				{
					N2.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				N2 = N.SelectSingleNode("PageSizePercent");
				if (N2 != null && OldReportSource.ContainsName("tPercent"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				N2 = N.SelectSingleNode("PageXOffset");
				if (N2 != null && OldReportSource.ContainsName("tOffsetX"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				N2 = N.SelectSingleNode("PageYOffset");
				if (N2 != null && OldReportSource.ContainsName("tOffsetY"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
				N2 = N.SelectSingleNode("DefaultTextSample");
				if (N2 != null && OldReportSource.ContainsName("_DefaultSample"))
				{
					N2.InnerText = OldReportSource.GetRecByName("_DefaultSample").Value;
				}
				N2 = N.SelectSingleNode("DefaultTextPermit");
				if (N2 != null && OldReportSource.ContainsName("_DefaultPermit"))
				{
					N2.InnerText = OldReportSource.GetRecByName("_DefaultPermit").Value;
				}
				N2 = N.SelectSingleNode("DefaultTextUnits");
				if (N2 != null && OldReportSource.ContainsName("_DefaultUnits"))
				{
					N2.InnerText = OldReportSource.GetRecByName("_DefaultUnits").Value;
				}
			}

			//frmGeneralInformation
			N = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			// Maps the old general information names, most of them prefixed with "t", onto the
			// elements that GetVariables reads.
			if (N != null)
			{
				XmlNode N2 = N.SelectSingleNode("Name");
				if (N2 != null && OldReportSource.ContainsName("tName"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tName").Value;
				}
				N2 = N.SelectSingleNode("PermitNumber");
				if (N2 != null && OldReportSource.ContainsName("tPermitNum"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
				}
				N2 = N.SelectSingleNode("Address");
				if (N2 != null && OldReportSource.ContainsName("tAddress"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tAddress").Value;
				}
				N2 = N.SelectSingleNode("DischargeNumber");
				if (N2 != null && OldReportSource.ContainsName("tDischargeNum"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tDischargeNum").Value;
				}
				N2 = N.SelectSingleNode("Facility");
				if (N2 != null && OldReportSource.ContainsName("tFacility"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tFacility").Value;
				}
				N2 = N.SelectSingleNode("FormTitle");
				if (N2 != null && OldReportSource.ContainsName("tFormTitle"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;
				}
				N2 = N.SelectSingleNode("Location");
				if (N2 != null && OldReportSource.ContainsName("tLocation"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tLocation").Value;
				}
				N2 = N.SelectSingleNode("Header");
				if (N2 != null && OldReportSource.ContainsName("tFormHeader"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tFormHeader").Value;
				}
				N2 = N.SelectSingleNode("Attention");
				if (N2 != null && OldReportSource.ContainsName("tAttn"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tAttn").Value;
				}
				N2 = N.SelectSingleNode("PageNumber");
				if (N2 != null && OldReportSource.ContainsName("tNumPage"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
				}
			}

			//frmReporting
			N = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
			if (N != null)
			{
				XmlNode N2 = N.SelectSingleNode("NoDischarge");
				if (N2 != null && OldReportSource.ContainsName("tNoDischarge"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tNoDischarge").Value;
				}
				N2 = N.SelectSingleNode("Months");
				if (N2 != null && OldReportSource.ContainsName("tMonths"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tMonths").Value;
				}
				N2 = N.SelectSingleNode("NameTitleOfficer");
				if (N2 != null && OldReportSource.ContainsName("tNameTitle"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;
				}
				N2 = N.SelectSingleNode("AreaCode");
				if (N2 != null && OldReportSource.ContainsName("tPhoneArea"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value;
				}
				N2 = N.SelectSingleNode("Telephone");
				if (N2 != null && OldReportSource.ContainsName("tPhone"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tPhone").Value;
				}
			}

			// Sections are appended to whatever Sections already holds; nothing is cleared first.
			XmlNode Sections = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
			if (Sections != null)
			{
				//frmRowSetup
				string facName = FacName;
				// Runs for i from 1 to 7 and appends a section on every pass, whether or not the
				// old collection had a row with that number.
				for (int i = 1; i < 8; i++)	//might have between 1 and 7 FLPs
				{
					string locName = "";
					string parName = "";
				
					// Old row data uses "_R{i}." names for computed settings and "tR{i}." names
					// for texts, for example "_R3.Location" and "tR3.Freq".
					string test = string.Format("_R{0}.Location", i);
					if (OldReportSource.ContainsName(test))
					{
						locName = OldReportSource.GetRecByName(test).Value;
					}

					test = string.Format("_R{0}.Parameter", i);
					if (OldReportSource.ContainsName(test))
					{
						parName = OldReportSource.GetRecByName(test).Value;
					}

					// ListType decides how much of facility, location and parameter is needed. If
					// the required parts are empty, the default FLP from the parameterless
					// constructor is kept.
					FLP FLPToCreate = new FLP();
					switch (this.ListType)
					{
						case ReportListType.Facility:
							if (!string.IsNullOrEmpty(facName))
							{
								FLPToCreate = new FLP(facName, "", "");
							}
							break;
						case ReportListType.Location:
							if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName))
							{
								FLPToCreate = new FLP(facName, locName, "");
							}
							break;
						case ReportListType.FLP:
						default:
							if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
							{
								FLPToCreate = new FLP(facName, locName, parName);
							}
							break;
					}

					// The new section takes its defaults from GeneralProperties, which were
					// already converted above, so the old default texts flow into every row.
					XmlNode FLPNode = this.CreateNewFLPNode(FLPToCreate);

					// The section header text comes from the old row's "tR{i}.Parameter" entry.
					XmlNode Section = FLPNode.SelectSingleNode("Header");
					test = string.Format("tR{0}.Parameter", i);
					if (Section != null && OldReportSource.ContainsName(test))
					{
						Section.InnerText = OldReportSource.GetRecByName(test).Value;
					}
					
					// The four frequency and type texts are copied from tR{i}.Freq, Type,
					// PermitFreq and PermitType.
					Section = FLPNode.SelectSingleNode("FreqType");
					XmlNode N2 = Section.SelectSingleNode("FreqSample");
					test = string.Format("tR{0}.Freq", i);
					if (N2 != null && OldReportSource.ContainsName(test))
					{
						N2.InnerText = OldReportSource.GetRecByName(test).Value;
					}
					N2 = Section.SelectSingleNode("TypeSample");
					test = string.Format("tR{0}.Type", i);
					if (N2 != null && OldReportSource.ContainsName(test))
					{
						N2.InnerText = OldReportSource.GetRecByName(test).Value;
					}
					N2 = Section.SelectSingleNode("FreqPermit");
					test = string.Format("tR{0}.PermitFreq", i);
					if (N2 != null && OldReportSource.ContainsName(test))
					{
						N2.InnerText = OldReportSource.GetRecByName(test).Value;
					}
					N2 = Section.SelectSingleNode("TypePermit");
					test = string.Format("tR{0}.PermitType", i);
					if (N2 != null && OldReportSource.ContainsName(test))
					{
						N2.InnerText = OldReportSource.GetRecByName(test).Value;
					}
					
					// j numbers the old columns: 1 and 2 map to Loading1 and Loading2, and 3 to 5
					// map to Concentration1 to 3. For example, j = 4 maps to Concentration2.
					for (int j = 1; j < 6; j++)	//Loading 1, Loading 2, Conc 1, Conc 2, Conc 3
					{
						if (j < 3)
						{
							Section = FLPNode.SelectSingleNode(string.Format("Loading{0}", j));
						}
						else
						{
							Section = FLPNode.SelectSingleNode(string.Format("Concentration{0}", j - 2));
						}

						// Without a parsable SampleIndex, the Formula element keeps its empty
						// default.
						test = string.Format("_R{0}.C{1}.SampleIndex", i, j);
						int index;
						
						if (OldReportSource.ContainsName(test) && int.TryParse(OldReportSource.GetRecByName(test).Value, out index))
						{
							N2 = Section.SelectSingleNode("Formula");
							if (index > 0)
							{	//Stat
								if (N2 != null)
								{
									// A positive index selects a named formula, one-based. For
									// example, index 1 gives ReportFormulaNames[0].
									N2.InnerText = ReportingFormula.ReportFormulaNames[index - 1];
								}
							}
							else
							{	//Direct
								// An index of 0 or below means the old row stored the formula text
								// directly under "_R{i}.C{j}.Sample".
								test = string.Format("_R{0}.C{1}.Sample", i, j);
								if (OldReportSource.ContainsName(test) && N2 != null)
								{
									N2.InnerText = OldReportSource.GetRecByName(test).Value;
								}
							}
						}

						// Only the two Loading columns carry a CalcType, matching
						// CreateNewFLPNode.
						if (j < 3)
						{   //Loading
							N2 = Section.SelectSingleNode("CalcType");
							test = string.Format("_R{0}.C{1}.Type", i, j);
							if (N2 != null && OldReportSource.ContainsName(test))
							{
								N2.InnerText = OldReportSource.GetRecByName(test).Value;
							}
						}

						// The permit and permit text come from "tR" names, while the alternate
						// texts and the less-than threshold come from "_R" names.
						N2 = Section.SelectSingleNode("Permit");
						test = string.Format("tR{0}.C{1}.Permit", i, j);
						if (N2 != null && OldReportSource.ContainsName(test))
						{
							N2.InnerText = OldReportSource.GetRecByName(test).Value;
						}
						N2 = Section.SelectSingleNode("PermitText");
						test = string.Format("tR{0}.C{1}.PermitText", i, j);
						if (N2 != null && OldReportSource.ContainsName(test))
						{
							N2.InnerText = OldReportSource.GetRecByName(test).Value;
						}
						N2 = Section.SelectSingleNode("NoDataText");
						test = string.Format("_R{0}.C{1}.AltText1", i, j);
						if (N2 != null && OldReportSource.ContainsName(test))
						{
							N2.InnerText = OldReportSource.GetRecByName(test).Value;
						}
						N2 = Section.SelectSingleNode("LessThan");
						test = string.Format("_R{0}.C{1}.AltLT", i, j);
						if (N2 != null && OldReportSource.ContainsName(test))
						{
							N2.InnerText = OldReportSource.GetRecByName(test).Value;
						}
						N2 = Section.SelectSingleNode("LessThanText");
						test = string.Format("_R{0}.C{1}.AltText2", i, j);
						if (N2 != null && OldReportSource.ContainsName(test))
						{
							N2.InnerText = OldReportSource.GetRecByName(test).Value;
						}

						// Old units are indexed by j, so column 1 feeds Units1 and column 2 feeds
						// Units2, even though Units2 sits after the concentration columns.
						if (j < 3)
						{
							Section = FLPNode.SelectSingleNode(string.Format("Units{0}", j));
							test = string.Format("tR{0}.Units{1}", i, j);
							N2 = Section.SelectSingleNode("UnitsCode");
							if (N2 != null && OldReportSource.ContainsName(test))
							{
								N2.InnerText = OldReportSource.GetRecByName(test).Value;
							}

							test = string.Format("_R{0}.Format{1}", i, j);
							N2 = Section.SelectSingleNode("Decimal");
							if (N2 != null && OldReportSource.ContainsName(test))
							{
								// The old format string is passed through RemoveAllExcept with the
								// ten digit characters, and the result is stored as Decimal, which
								// GetFields later parses.
								string formatz = OldReportSource.GetRecByName(test).Value;
								if (!string.IsNullOrEmpty(formatz))
								{
									N2.InnerText = formatz.RemoveAllExcept("0123456789".ToCharArray());
								}
								else
								{
									// An empty old format sets the decimal count to "0".
									N2.InnerText = "0";
								}
							}
						}
					} //End Loading 1, Loading 2, Conc 1, Conc 2, Conc 3

					// Appended last, after all columns are filled, so Sections gets the finished
					// node.
					Sections.AppendChild(FLPNode);
				} //End FLP ( for i )
			}

			// The old "tRemark" entry becomes the single report comment.
			N = this.ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
			if (N != null)
			{
				XmlNode N2 = N.SelectSingleNode("Comment");
				if (N2 != null && OldReportSource.ContainsName("tRemark"))
				{
					N2.InnerText = OldReportSource.GetRecByName("tRemark").Value;
				}
			}

			// No code path changes ret, so a completed call returns true.
			return ret;
		}

		#endregion Report Data
		#region Report Verification

		/// <summary>
		/// Returns the two verification forms counted by VerifyFormsCount, both built on the same
		/// ReportMap.
		/// </summary>
		public override List<Form> GetVerifyForms(ReportMap Map)
		{
			List<Form> forms = new List<Form>();

			forms.Add(new frmVerifyExceptions(Map));
			forms.Add(new frmVerifyComments(Map));

			return forms;
		}

		#endregion Report Verification
		#endregion Virtual Methods
	}

	#endregion Public Classes
}
