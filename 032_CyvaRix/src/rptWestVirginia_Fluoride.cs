/*
 * Builds and fills a monthly fluoride report for the List & Label engine from an XML report
 * source. GetNewReportSource creates the XML layout: general settings, three configurable Column
 * nodes that each name a facility, location and parameter, and a Sections list of distribution
 * locations. LoadDataArrays reads that XML into the four daily arrays in tdaArrays for one month.
 * GetVariables and GetFields then turn those arrays into totals, averages, extremes and per-day
 * values, so both GetReportMap and DesignReport load the arrays first. ConvertReport copies values
 * from an older record collection keyed by name into the XML.
 */
using combit.ListLabel20;
using ZendeLia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace CyvaRix
{
public class rptWestVirginia_Fluoride : baseReport
{

public override string ReportState { get { return "WV"; } }
public override string ReportDesc { get { return "West Virginia Fluoride"; } }
public override string ReportGroup { get { return ""; } }
public override string ReportEditor { get { return "rptWestVirginia_Fluoride.dll"; } }
public override object ReportType { get { return ZendeLia.ReportTypeWater.WestVirginia_Fluoride; } }
public override int ReleaseNum { get { return 2500; } }
public override bool IsCustom { get { return false; } }
public override bool IsListStyle { get { return true; } }
public override bool LocationsOnly { get { return true; } }
public override ReportListType ListType { get { return ReportListType.Location; }}
public override Size NavImageSize { get { return new Size(300, 400); } }
public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
public override Image NavImageResource { get { return Properties.Resources.NavImage;  } }

#region constructors

public rptWestVirginia_Fluoride() : base()
{

}
	
public rptWestVirginia_Fluoride(bool InitListLabel) : base(InitListLabel)
{
	
}
#endregion


/// <summary>
/// Slots 0 to 3 hold the daily values for report columns 1 to 4. Until LoadDataArrays runs, every
/// slot is null, so GetVariables reports all blanks and GetFields cannot read daily values.
/// </summary>
private TypedDataArray[] tdaArrays = new TypedDataArray[4];

#region methods
public override List<object> GetSetupDialogs()
{
	// Each dialog name here matches a key in GetNavigationRegions and a case in GetToolTip, so
	// clicking a region and showing its tooltip both find the matching dialog.
	return new List<object>() {new frmGeneralProperties(),new frmGeneralInformation(), new frmCol1(), new frmCol2(), new frmCol3(), new frmCol4(), new frmCol5()};
}

public override Dictionary<string, Rectangle[]> GetNavigationRegions()
{
	// Shifts every region 50 pixels right, so the first column region spans x 103 to 161 rather
	// than 53 to 111.
	int leftOffset = 50;
	Dictionary<string, Rectangle[]> clickableRegions = new Dictionary<string, Rectangle[]>();
	clickableRegions.Add("frmGeneralInformation", new Rectangle[] {RectangleFromPoints(new Point(24 + leftOffset, 29), new Point(267 + leftOffset, 75)), 
	                                                              RectangleFromPoints(new Point(24 + leftOffset, 321), new Point(267 + leftOffset, 356))});
	// Columns 1 to 5 sit side by side over the same vertical band, y 95 to 295, and each one's
	// right edge is the next one's left edge.
	clickableRegions.Add("frmCol1", new Rectangle[] {RectangleFromPoints(new Point(53 + leftOffset, 95), new Point(111 + leftOffset, 295))});
	clickableRegions.Add("frmCol2", new Rectangle[] {RectangleFromPoints(new Point(111 + leftOffset, 95), new Point(142 + leftOffset, 295))});
	clickableRegions.Add("frmCol3", new Rectangle[] {RectangleFromPoints(new Point(142 + leftOffset, 95), new Point(208 + leftOffset, 295))});
    clickableRegions.Add("frmCol4", new Rectangle[] {RectangleFromPoints(new Point(208 + leftOffset, 95), new Point(238 + leftOffset, 295))});
    clickableRegions.Add("frmCol5", new Rectangle[] {RectangleFromPoints(new Point(238 + leftOffset, 95), new Point(267 + leftOffset, 295))});   
	// This region covers the whole navigation image, including every other region listed here.
	clickableRegions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + leftOffset, 1), new Point(299 + leftOffset, 399)) });
	return clickableRegions;
}

public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
{
	string ToolTipText = PageName;
	// A value of 0 means the page has no data to show, so only the plain title is returned. Values
	// 1 to 5 select which part of the report source gets appended below the title.
	int tipValue = 0;
	switch (PageName)
	{
		case "frmGeneralProperties":
			ToolTipText = "General Properties";
			break;
		case "frmGeneralInformation":
			ToolTipText = "General Information";
			break;
		case "frmCol1":
			ToolTipText = "Gallons of Water Treated" + "\n";
			tipValue = 1;
			break;
		case "frmCol2":
			ToolTipText = "Pounds/Gallons of Chemicals Used" + "\n";
			tipValue = 2;
			break;
		case "frmCol3":
			ToolTipText = "Analytical Results (mg/L), Plant Effluent" + "\n";
			tipValue = 3;
			break;
		case "frmCol4":
			ToolTipText = "Distribution System Locations" + "\n";
			tipValue = 4;
			break;
		case "frmCol5":
			ToolTipText = "Distribution System Parameter" + "\n";
			tipValue = 5;
			break;
		default:
			break;
	}

	if (ReportSource != null && tipValue > 0)
	{
		// For columns 1 to 3, the facility, location and parameter saved for that column are
		// shown. If the column node or any of its three children is missing, or the FLP text is
		// only whitespace, "[blank]" is shown instead.
		if (tipValue >= 1 && tipValue <= 3)
		{
			XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + tipValue.ToString());
			if (column != null)
			{
				XmlNode facName = column.SelectSingleNode("FacName");
				XmlNode locName = column.SelectSingleNode("LocName");
				XmlNode parName = column.SelectSingleNode("ParName");

				if (facName != null && locName != null && parName != null)
				{
					FLP flp = new FLP(facName.InnerText, locName.InnerText, parName.InnerText);
					string flpText = flp.ToString();
					ToolTipText += (string.IsNullOrWhiteSpace(flpText) ? "[blank]" : flpText);
				}
				else
				{
					ToolTipText += "[blank]";
				}
			}
			else
			{
				ToolTipText += "[blank]";
			}
		}
		else if (tipValue == 4)
		{
			// Column 4 has no single source, so the tooltip shows how many Section nodes exist,
			// for example "Distribution System Locations\n3 currently reported".
			int n = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
			ToolTipText += n + " currently reported";
		}
		else if (tipValue == 5)
		{
			XmlNode flParameter = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FluorideParameter");
			// If the FluorideParameter node is missing, nothing is appended and only the title is
			// returned. If the node is present but empty, "[blank]" is shown.
			if (flParameter != null)
			{
				ToolTipText += (string.IsNullOrEmpty(flParameter.InnerText) ? "[blank]" : flParameter.InnerText);
			}
		}
	}

	return ToolTipText;
}

public override XmlDocument GetNewReportSource()
{
	XmlDocument doc = new XmlDocument();
	// The root is named CyvaRix because every XPath in this class, such as CyvaRix/Data/Column1,
	// starts from that name.
	XmlNode OP10 = doc.CreateElement("CyvaRix");

	XmlNode properties = doc.CreateElement("Properties");
	XmlNode reportType = doc.CreateElement("ReportType");
	reportType.InnerText = ReportDesc;
	properties.AppendChild(reportType);
	reportType = doc.CreateElement("ReleaseNumber");
	reportType.InnerText = ReleaseNum.ToString();
	properties.AppendChild(reportType);
	reportType = doc.CreateElement("Editor");
	reportType.InnerText = ReportEditor;
	properties.AppendChild(reportType);
    reportType = doc.CreateElement("Template");
    reportType.InnerText = "rptWestVirginia_Fluoride.lst";
    properties.AppendChild(reportType);
	OP10.AppendChild(properties);

	XmlNode data = doc.CreateElement("Data");
	XmlNode generalProperties = doc.CreateElement("GeneralProperties");
	XmlNode ltType = doc.CreateElement("LessThanType");
	// These are the default general properties. ConvertReport later overwrites them when the older
	// source holds matching records.
	ltType.InnerText = "0xFFFFFF3F";
	generalProperties.AppendChild(ltType);
	XmlNode sizePct = doc.CreateElement("PageSizePercent");
	sizePct.InnerText = "100";
	generalProperties.AppendChild(sizePct);
	XmlNode offsetX = doc.CreateElement("PageXOffset");
	offsetX.InnerText = "0";
	generalProperties.AppendChild(offsetX);
	XmlNode offsetY = doc.CreateElement("PageYOffset");
	offsetY.InnerText = "0";
	generalProperties.AppendChild(offsetY);
	data.AppendChild(generalProperties);
	
	XmlNode generalInformation = doc.CreateElement("GeneralInformation");
	XmlNode systemType = doc.CreateElement("SystemType");
	// SystemType and FluorideDecimal start at "0" while the other fields start empty. GetVariables
	// reads each field through SelectNodeTextOrReportError, so every one of these nodes must
	// exist.
	systemType.InnerText = "0";
	generalInformation.AppendChild(systemType);
	generalInformation.AppendChild(doc.CreateElement("PWSIDNumber"));
	generalInformation.AppendChild(doc.CreateElement("SystemName"));
	generalInformation.AppendChild(doc.CreateElement("PhoneNumber"));
	generalInformation.AppendChild(doc.CreateElement("County"));
	generalInformation.AppendChild(doc.CreateElement("FluorideChem"));
	generalInformation.AppendChild(doc.CreateElement("Purity"));
	generalInformation.AppendChild(doc.CreateElement("Operator"));
	generalInformation.AppendChild(doc.CreateElement("CertNumber"));
	generalInformation.AppendChild(doc.CreateElement("DateExp"));
	generalInformation.AppendChild(doc.CreateElement("CertClass"));
	generalInformation.AppendChild(doc.CreateElement("FluorideParameter"));
	XmlNode flDecimal = doc.CreateElement("FluorideDecimal");
	flDecimal.InnerText = "0";
	generalInformation.AppendChild(flDecimal);
	data.AppendChild(generalInformation);

	// Creates Column1 to Column3, which LoadDataArrays reads by name. Column 4 has no node here
	// because it is built from Sections and the FluorideParameter field.
	for (int i = 1; i <= 3; i++)
	{
		XmlNode col = doc.CreateElement(string.Format("Column{0}", i));
		col.AppendChild(doc.CreateElement("FacName"));
		col.AppendChild(doc.CreateElement("LocName"));
		col.AppendChild(doc.CreateElement("ParName"));
		XmlNode colDec = doc.CreateElement("Decimal");
		// An empty Decimal fails int.TryParse in GetDecimalsForColumn, so the column is formatted
		// with 0 decimal places.
		colDec.InnerText = "";
		col.AppendChild(colDec);
		data.AppendChild(col);
	}

	// Starts empty. CreateNewFLPNode builds the Section children that go here, each holding a
	// facility and a location.
	data.AppendChild(doc.CreateElement("Sections"));

	OP10.AppendChild(data);
	doc.AppendChild(OP10);
	return doc;
}

public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
{
	XmlNode thisNode = null;
	// Returns null when there is no report source or no FLP, and also when building the node
	// throws. The element is created from ReportSource, so it can only be appended into that
	// document.
	if (ReportSource != null && FLPToCreate != null)
	{
		try
		{
			string facName = FLPToCreate.FacName;
			string locName = FLPToCreate.LocName;
			
			thisNode = ReportSource.CreateElement("Section");
			XmlNode thisPart = null;
			thisPart = ReportSource.CreateElement("FacName");
			thisPart.InnerText = facName;
			thisNode.AppendChild(thisPart);
			// The FLP's parameter name is not stored. Every section shares the parameter in
			// GeneralInformation/FluorideParameter, which LoadDataArrays uses for each section.
			thisPart = ReportSource.CreateElement("LocName");
			thisPart.InnerText = locName;
			thisNode.AppendChild(thisPart);
		}
		catch
		{
			return null;
		}
	}
	return thisNode;
}

public override void DesignReport(IntPtr WindowHandle)
{
    if (ReportSource != null)
    {
        // The template is looked up in an lst folder beside the running executable, under the name
        // returned by GetTemplate.
        string lstPath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
        if (System.IO.File.Exists(lstPath))
        {
            try
            {
                System.Windows.Forms.Application.UseWaitCursor = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The designer is fed the current month so it has real variables to show. Position
                // 0 in GetFields defines the C1 to C4 Daily field names with placeholder values
                // rather than one day's data.
                LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));
                LLDataItemCollection llVariables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                AddVariablesToLL(llVariables, LL);
                AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
                ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, lstPath);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.Application.UseWaitCursor = false;
                // When the user aborts, the print job is aborted. An abort, a license violation or
                // a missing entry point is not shown as an error, but any other exception opens
                // the print error dialog with the template path.
                if (ex is LL_User_Aborted_Exception) { ((ListLabel)LL).Core.LlPrintAbort(); }
                if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                {
                    ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), ex);
                }
            }
            finally
            {
                // Removes the working files that share the template's base name, whichever way the
                // designer ended. File.Delete does not throw when a file is missing.
                System.IO.File.Delete(System.IO.Path.ChangeExtension(lstPath, ".~lst"));
                System.IO.File.Delete(System.IO.Path.ChangeExtension(lstPath, ".lsp"));
                System.IO.File.Delete(System.IO.Path.ChangeExtension(lstPath, ".lsv"));
                System.IO.File.Delete(System.IO.Path.ChangeExtension(lstPath, ".ll"));
            }
        }
        else
        {
            ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
            ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstPath), "Cannot Print Report", null);
        }
    }
}

public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
{
	ReportMap aReportMap = new ReportMap(this.ReportName);

	if (ReportSource != null)
	{
		// DateTime.MinValue means no date was supplied, so the current month and today are used. A
		// supplied report date is always moved to the first of its month, for example 17 March
		// becomes 1 March.
		ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
		PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

		try
		{
			string lstPath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());
			aReportMap.SetLSTPath(lstPath);

			// The arrays must be loaded before GetVariables and GetFields, because both read
			// tdaArrays without reloading it.
			LoadDataArrays(ReportDate);

			aReportMap.AddVariables(this.GetVariables(ReportDate, PrintDate));
			// Adds one field row per day, with Position running from 1 to the month's length as
			// returned by DateTimeEx.LengthOfMonth. Each row carries the four Daily values for
			// that day.
			for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
			{
				aReportMap.AddFieldsRow(this.GetFields(ReportDate, i));
			}
		}
		catch (Exception ex)
		{
			// Errors are only logged, so the returned map may have its path and variables set but
			// only some of its rows.
			ZendeLia.ErrorHandler.WriteError(string.Format("Error in rptWestVirginia_Fluoride::GetReportMap() - {0}", ex.ToString()));
		}
	}
	return aReportMap;
}

public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
{
	LLDataItemCollection llVariables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
	DateTime ReportMonth = new DateTime(ReportDate.Year, ReportDate.Month, 1);

	// The month is reduced to its first day, and only the first eight characters of the formatted
	// text are kept to fit the yyyyMMdd field type.
	llVariables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportMonth).Substring(0,8) , LlFieldType.Date_yyyyMMdd));
	llVariables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
	llVariables.Add(new LLDataItem("SystemType", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/SystemType"), LlFieldType.Text));
	llVariables.Add(new LLDataItem("PWSIDNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSIDNumber")));
	llVariables.Add(new LLDataItem("SystemName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/SystemName")));
	llVariables.Add(new LLDataItem("PhoneNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PhoneNumber")));
	llVariables.Add(new LLDataItem("County", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/County")));
	llVariables.Add(new LLDataItem("FluorideChem", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FluorideChem")));
	llVariables.Add(new LLDataItem("Purity", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Purity")));
	llVariables.Add(new LLDataItem("Operator", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Operator")));
	llVariables.Add(new LLDataItem("CertNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CertNumber")));
	llVariables.Add(new LLDataItem("ExpDate", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/DateExp")));
	llVariables.Add(new LLDataItem("CertClass", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CertClass")));

    TypedData total = null;
    // Produces C1 to C4 Total and Avg, and for columns 3 and 4 only, Max and Min as well. When an
    // array is missing, its aggregate is null, or its aggregate is blank, the variable is still
    // added but empty, so the template always finds every name.
    for (int i = 1; i <= 4; i++)
	{
		if (tdaArrays[i - 1] != null)
		{
			total = tdaArrays[i - 1].Sum();
			if (total != (TypedData)null)
			{
				// DecimalPlaces is set on the aggregate before formatting, so ToString uses the
				// column's configured precision.
				total.DecimalPlaces = GetDecimalsForColumn(i);
                llVariables.Add(new LLDataItem(string.Format("C{0}.Total",i), (total.IsBlank() ? string.Empty : total.ToString())));
			}
			else
			{
				llVariables.Add(new LLDataItem(string.Format("C{0}.Total", i), string.Empty));
			}
			
			total = tdaArrays[i - 1].Avg();
			if (total != (TypedData)null)
			{
				total.DecimalPlaces = GetDecimalsForColumn(i);
				llVariables.Add(new LLDataItem(string.Format("C{0}.Avg", i), (total.IsBlank() ? string.Empty : total.ToString())));
			}
			else
			{
				llVariables.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
			}
			
			if (i == 3 || i == 4)
			{
				total = tdaArrays[i - 1].Max();
				if (total != (TypedData)null)
				{
					total.DecimalPlaces = GetDecimalsForColumn(i);
					llVariables.Add(new LLDataItem(string.Format("C{0}.Max", i), (total.IsBlank() ? string.Empty : total.ToString())));
				}
				else
				{
					llVariables.Add(new LLDataItem(string.Format("C{0}.Max", i), string.Empty));
				}
				
				total = tdaArrays[i - 1].Min();
				if (total != (TypedData)null)
				{
					total.DecimalPlaces = GetDecimalsForColumn(i);
					llVariables.Add(new LLDataItem(string.Format("C{0}.Min", i), (total.IsBlank() ? string.Empty : total.ToString())));
				}
				else
				{
					llVariables.Add(new LLDataItem(string.Format("C{0}.Min", i), string.Empty));
				}
			}
		}
		else
		{
			llVariables.Add(new LLDataItem(string.Format("C{0}.Total", i), string.Empty));
			llVariables.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
			if (i == 3 || i == 4)
			{
				llVariables.Add(new LLDataItem(string.Format("C{0}.Max", i), string.Empty));
				llVariables.Add(new LLDataItem(string.Format("C{0}.Min", i), string.Empty));
			}
		}
	}
	
	return llVariables;
}

public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
{
	LLDataItemCollection llFields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

	// Position 0 is the design-time call. It defines each Daily field with the placeholder "0" and
	// reads no data.
	if (Position == 0)
	    for (int i = 1; i <= 4; i++)
            llFields.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
	else
	{
		DateTime reportDay = new DateTime(ReportDate.Year, ReportDate.Month, Position);
		for (int i = 1; i <= 4; i++)
		{
			// Takes the first value whose source date falls on day Position, for example the entry
			// dated the 5th when Position is 5. A day with no entry, or a blank value, produces an
			// empty field.
			TypedData tdDaily = tdaArrays[i - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));
			if (tdDaily != (TypedData)null)
			{
				// This sets the precision on the stored array element itself, not on a copy made
				// for this call.
				tdDaily.DecimalPlaces = GetDecimalsForColumn(i);
				llFields.Add(new LLDataItem(string.Format("C{0}.Daily", i), (tdDaily.IsBlank() ? string.Empty : tdDaily.ToString())));
			}
			else
			{
				llFields.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
			}
		}
	}

	return llFields;
}

public void LoadDataArrays(DateTime ReportDate)
{
    string curFacName = "";
    string curLocName = "";
    string curParName = "";
    // Each call replaces all four arrays, so data from an earlier month never carries over. Every
    // slot ends up holding an array, possibly empty, once the loop finishes.
    tdaArrays = new TypedDataArray[4];
    for (int i = 1; i <= 4; i++)
    {
        TypedData TotalInc = TypedData.Blank;
        if (i != 4)
        {
            tdaArrays[i - 1] = new TypedDataArray();
            // These lookups call InnerText directly, so a report source without Column1 to Column3
            // makes this method throw.
            curFacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
            curLocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
            curParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

            // A facility, location and parameter that IsValidLP rejects leaves the column with an
            // empty array, which later shows as blank totals and days.
            if (dataLP.IsValidLP(curFacName, curLocName, curParName))
            {
                dataData.Range DateRange = dataData.Range.Daily;
                dataFormula.Context c = new dataFormula.Context(curFacName, curLocName, curParName, ReportDate, TypedData.GenericMethod.Default);
                // PriorTo is set to the day after the last of the month, so the daily range covers
                // the whole report month.
                c.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                tdaArrays[i - 1] = new TypedDataArray(DateRange, c);
            }
        }
        else
        {
            tdaArrays[i - 1] = new TypedDataArray();
            // Column 4 reads the same FluorideParameter at every section, each section supplying
            // only its facility and location.
            curParName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/FluorideParameter");
            XmlNodeList sections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
            // With no sections, column 4 stays an empty array.
            if (sections.Count > 0)
            {
                TypedDataArray[] aTdaArray = new TypedDataArray[sections.Count];
                for (int j = 1; j <= sections.Count; j++)
                {
                    aTdaArray[j - 1] = new TypedDataArray();
                    XmlNode section = sections[j - 1];
                    if (section != null)
                    {
                        curFacName = XmlNodeEx.SelectNodeTextOrReportError(section, "FacName");
                        curLocName = XmlNodeEx.SelectNodeTextOrReportError(section, "LocName");
                        if (dataLP.IsValidLP(curFacName, curLocName, curParName))
                        {
                            dataData.Range DateRange = dataData.Range.Daily;
                            dataFormula.Context c = new dataFormula.Context(curFacName, curLocName, curParName, ReportDate, TypedData.GenericMethod.Default);
                            c.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                            aTdaArray[j - 1] = new TypedDataArray(DateRange, c);
                        }
                    }
                }

                // For each day, one value is picked across all sections. If any value is below
                // 1.3, the highest of those is kept; if none is, the lowest is kept. For example
                // 0.8, 1.5 and 1.1 give 1.1, and 1.5 and 1.8 give 1.5. A value of exactly 1.3
                // counts as not below.
                for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                {
                    TypedData curHighest = TypedData.Blank;
                    for (int j = 1; j <= sections.Count; j++)
                    {
                        TypedData tdDaily = aTdaArray[j - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(day));
                        if (tdDaily != (TypedData)null)
                        {
                            if (curHighest.IsBlank())
                                curHighest = tdDaily;
                            else if (curHighest < 1.3 && tdDaily < 1.3)
                            {
                                if (tdDaily > curHighest)
                                    curHighest = tdDaily;
                            }
                            else
                            {
                                if (tdDaily < curHighest)
                                    curHighest = tdDaily;
                            }
                        }
                    }
                    // The chosen value's date is overwritten with that day of the report month, so
                    // GetFields can match it by day. A day where no section had data still adds a
                    // blank entry.
                    DateTime daysDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                    curHighest.Source.DateTime = daysDate;
                    tdaArrays[i - 1].Add(curHighest);
                }
            }
        }
    }
}

private int GetDecimalsForColumn(int Column)
{
    int decimalPlaces = 0;
    XmlNode decimalNode = null;
    // Column 4 takes its precision from FluorideDecimal, and columns 1 to 3 from their own Decimal
    // node.
    if (Column == 4)
    {
        decimalNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FluorideDecimal");
    }
    else
    {
        decimalNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/Decimal", Column));
    }
    if (decimalNode != null)
    {
        // A missing, empty or non-numeric value leaves decimalPlaces at 0, and a negative value is
        // raised to 0. For example "2" gives 2, and "" or "-1" gives 0.
        int.TryParse(decimalNode.InnerText, out decimalPlaces);
    }
    if (decimalPlaces < 0) decimalPlaces = 0;
    return decimalPlaces;
}

public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
{
	bool IsSuccessful = true;

	XmlNode generalProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
	if (generalProperties != null)
	{
		// Each setting is overwritten only when both the target node and the named old record
		// exist. Otherwise the default from GetNewReportSource stays.
		XmlNode tempNode = generalProperties.SelectSingleNode("LessThanType");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("_LTType"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
			}
		}
		tempNode = generalProperties.SelectSingleNode("PageSizePercent");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tPercent"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
			}
		}
		tempNode = generalProperties.SelectSingleNode("PageXOffset");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tOffsetX"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
			}
		}
		tempNode = generalProperties.SelectSingleNode("PageYOffset");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tOffsetY"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
			}
		}
	}
	
	XmlNode generalInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
	if (generalInformation != null)
	{
		XmlNode tempNode = generalInformation.SelectSingleNode("SystemType");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("nSysType"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("nSysType").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("PWSIDNumber");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tPWSID"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("SystemName");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tSysName"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tSysName").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("PhoneNumber");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tPhone"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tPhone").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("County");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tCounty"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tCounty").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("FluorideChem");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tFluChem"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tFluChem").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("Purity");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tPurity"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tPurity").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("Operator");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tOperator"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tOperator").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("CertNumber");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tCertNum"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("DateExp");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("dExpDate"))
			{
				// The old date is written back as a short date string. A value that converts to
				// DateTime.MinValue is skipped, so the node keeps its current text.
				DateTime DateExp = StringEx.ToDateTime(OldReportSource.GetRecByName("dExpDate").Value);
				if (DateExp != DateTime.MinValue)
				{
					tempNode.InnerText = DateExp.ToShortDateString();
				}
			}
		}
		tempNode = generalInformation.SelectSingleNode("CertClass");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("tCertClass"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("tCertClass").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("FluorideParameter");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("_ParFlRes"))
			{
				tempNode.InnerText = OldReportSource.GetRecByName("_ParFlRes").Value;
			}
		}
		tempNode = generalInformation.SelectSingleNode("FluorideDecimal");
		if (tempNode != null)
		{
			if (OldReportSource.ContainsName("_ParFlFmt"))
			{
				string fmt = OldReportSource.GetRecByName("_ParFlFmt").Value;
				if (!string.IsNullOrEmpty(fmt))
				{
					// Only the digit characters of the old format value are kept, so that
					// GetDecimalsForColumn can parse the result. An empty format becomes "0".
					tempNode.InnerText = StringEx.RemoveAllExcept(fmt, "0123456789".ToCharArray());
				}
				else
				{
					tempNode.InnerText = "0";
				}
			}
		}
	}

	for (int i = 1; i <= 3; i++)
	{
		XmlNode column = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}", i));
		if (column != null)
		{
			// FacName is filled from the method's FacName argument, not from an old record. It is
			// written only when the column's _C{n}.Parameter record exists, the same record that
			// supplies ParName.
			XmlNode param = column.SelectSingleNode("FacName");
			string oldRec = string.Format("_C{0}.Parameter",i);
			if (param != null)
			{
				if (OldReportSource.ContainsName(oldRec))
				{
					param.InnerText = FacName;
				}
			}
			param = column.SelectSingleNode("LocName");
			oldRec = string.Format("_C{0}.Location", i);
			if (param != null)
			{
				if (OldReportSource.ContainsName(oldRec))
				{
					param.InnerText = OldReportSource.GetRecByName(oldRec).Value;
				}
			}
			param = column.SelectSingleNode("ParName");
			oldRec = string.Format("_C{0}.Parameter", i);
			if (param != null)
			{
				if (OldReportSource.ContainsName(oldRec))
				{
					param.InnerText = OldReportSource.GetRecByName(oldRec).Value;
				}
			}
			param = column.SelectSingleNode("Decimal");
			oldRec = string.Format("_C{0}.Format", i);
			if (param != null)
			{
				if (OldReportSource.ContainsName(oldRec))
				{
					string fmt = OldReportSource.GetRecByName(oldRec).Value;
					if (!string.IsNullOrEmpty(fmt))
					{
						param.InnerText = StringEx.RemoveAllExcept(fmt, "0123456789".ToCharArray());
					}
					else
					{
						param.InnerText = "0";
					}
				}
			}
		}
	}

	XmlNode sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
	if (sections != null)
	{
		int iSections;
		// The section count comes from tSections. If that text is not a number, TryParse leaves
		// iSections at 0 and no sections are added.
		int.TryParse(OldReportSource.GetRecByName("tSections").Value, out iSections);
		string curFacName = FacName;
		for (int i = 1; i <= iSections; i++)
		{
			string curLocName = "";
			// Records are numbered with three digits, so section 7 reads _Location.007.
			string oldRec = string.Format("_Location.{0:D3}", i);
			if (OldReportSource.ContainsName(oldRec))
			{
				curLocName = OldReportSource.GetRecByName(oldRec).Value;
			}
			FLP newFlp = new FLP();
			// A section whose facility or location is empty is built from a default FLP. Otherwise
			// its parameter is left empty, because CreateNewFLPNode stores only the facility and
			// location anyway.
			if (!string.IsNullOrEmpty(curFacName) && !string.IsNullOrEmpty(curLocName))
			{
				newFlp = new FLP(curFacName, curLocName, "");
			}
			XmlNode aNewNode = CreateNewFLPNode(newFlp);
			sections.AppendChild(aNewNode);
		}
	}

	return IsSuccessful;
}

#endregion

}
}
