/*
 * Turns an XML report definition into a monthly List & Label report with fifteen daily data
 * columns, averages for columns 1 to 8 and loadings for columns 2, 4, 6 and 8. GetNewReportSource
 * builds the definition; the setup pages, navigation regions and tool tips let the user fill in
 * each column's facility, location and parameter. Printing and designing both call LoadDataArrays
 * before GetVariables and GetFields, because those two read only the tdaArrays and tdaLoadings
 * that LoadDataArrays fills. Column 0 holds hourly flow averaged to one value per day, and each
 * loading is that daily flow multiplied by the matching column's daily value. ConvertReport copies
 * settings from an older keyed record collection into the XML definition.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;
using ZendeLia.SharedResources.Properties;
using static ZendeLia.dataFormula;

namespace CyvaRix
{

    /// <summary>
    /// Report type that plugs into baseReport; the overrides below supply its metadata, setup pages
    /// and data.
    /// </summary>
    public class rptTeldeRa_FOR3: baseReport
    {
        /// <summary>
        /// Fixed metadata read through the baseReport overrides; ReportDesc, ReleaseNum and
        /// ReportEditor are also written into a new definition by GetNewReportSource.
        /// </summary>
        public override string ReportState => "NY";
        public override string ReportDesc => "TeldeRa FOR3";
        public override string ReportGroup => "FOR";
        public override string ReportEditor => "rptTeldeRa_FOR3.dll";
        public override object ReportType => ReportTypeWastewater.TeldeRa_FOR3;
        public override int ReleaseNum => 2500;
        public override bool IsCustom => false;
        public override bool IsListStyle => false;
        public override Size NavImageSize => new Size(300, 400);
        public override byte[] GuidanceResource => Properties.Resources.Guidance;
        public override Image NavImageResource => Properties.Resources.NavImage;

        /// <summary>
        /// Slot 0 holds the daily-averaged flow and slots 1 to 15 hold the report columns; every
        /// slot stays null until LoadDataArrays runs.
        /// </summary>
        private TypedDataArray[] tdaArrays = new TypedDataArray[16];
        /// <summary>
        /// One loading array per even column: index 0 for column 2, 1 for column 4, 2 for column 6
        /// and 3 for column 8.
        /// </summary>
        private TypedDataArray[] tdaLoadings = new TypedDataArray[4];

        public rptTeldeRa_FOR3()
        {
        }

        public rptTeldeRa_FOR3(bool InitListLabel) : base(InitListLabel)
        {
        }

        /// <summary>
        /// The page object names must match the keys used in GetNavigationRegions and GetToolTip so
        /// that a click or hover on the image leads to the right page.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            // here we create the sequence of setup pages to edit the various settings we need
            return new List<object>
            {
				new frmGeneralProperties(),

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
            };
        }

        /// <summary>
        /// Maps each setup page name to the area of the navigation image that opens it; the column
        /// strips share the same top and bottom and sit side by side.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every point is shifted by these offsets, so moving the image content only needs a
            // change here.
            int offsetX = 0;
            int offsetY = 50;

            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();

            // With offsetY 50, frmCol1 spans x 42 to 63 and y 121 to 295; each next column starts
            // at the previous one's right edge.
            regions.Add("frmCol1", new[] { RectangleFromPoints(new Point(42 + offsetX, 71 + offsetY), new Point(63 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol2", new[] { RectangleFromPoints(new Point(63 + offsetX, 71 + offsetY), new Point(85 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol3", new[] { RectangleFromPoints(new Point(85 + offsetX, 71 + offsetY), new Point(106 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol4", new[] { RectangleFromPoints(new Point(106 + offsetX, 71 + offsetY), new Point(126 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol5", new[] { RectangleFromPoints(new Point(126 + offsetX, 71 + offsetY), new Point(148 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol6", new[] { RectangleFromPoints(new Point(148 + offsetX, 71 + offsetY), new Point(169 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol7", new[] { RectangleFromPoints(new Point(169 + offsetX, 71 + offsetY), new Point(189 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol8", new[] { RectangleFromPoints(new Point(189 + offsetX, 71 + offsetY), new Point(211 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol9", new[] { RectangleFromPoints(new Point(211 + offsetX, 71 + offsetY), new Point(235 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol10", new[] { RectangleFromPoints(new Point(235 + offsetX, 71 + offsetY), new Point(259 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol11", new[] { RectangleFromPoints(new Point(259 + offsetX, 71 + offsetY), new Point(283 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol12", new[] { RectangleFromPoints(new Point(283 + offsetX, 71 + offsetY), new Point(307 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol13", new[] { RectangleFromPoints(new Point(307 + offsetX, 71 + offsetY), new Point(332 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol14", new[] { RectangleFromPoints(new Point(332 + offsetX, 71 + offsetY), new Point(356 + offsetX, 245 + offsetY)) });
            regions.Add("frmCol15", new[] { RectangleFromPoints(new Point(356 + offsetX, 71 + offsetY), new Point(380 + offsetX, 245 + offsetY)) });

            // General properties cover nearly the whole image, so the column regions overlap it.
            regions.Add("frmGeneralProperties", new[] { RectangleFromPoints(new Point(1 + offsetX, 1 + offsetY), new Point(399 + offsetX, 299 + offsetY)) });

            return regions;
        }

        /// <summary>
        /// Builds hover text from the page name, adding the chosen facility, location and parameter
        /// for column pages.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // figure out the tool tip we want to show
            string mouseoverText = PageName;
            // Stays 0 for non-column pages, which keeps the XML lookup below from running.
            int colnum = 0;

            // An unknown page name falls through and returns the page name unchanged.
            switch (PageName)
            {
                case "frmGeneralProperties": mouseoverText = "General Properties"; break;
                case "frmGeneralInformation": mouseoverText = "General Information"; break;
                case "frmCol1":
                case "frmCol2":
                case "frmCol3":
                case "frmCol4":
                case "frmCol5":
                case "frmCol6":
                case "frmCol7":
                case "frmCol8":
                case "frmCol9":
                case "frmCol10":
                case "frmCol11":
                case "frmCol12":
                case "frmCol13":
                case "frmCol14":
                case "frmCol15":
                    // figure out which parameter was selected and use it to update the tool tip
                    switch (PageName)
                    {
                        case "frmCol1": mouseoverText = "Sample Type, Influent\n"; colnum = 1; break;
                        case "frmCol2": mouseoverText = "Sample Type, Effluent\n"; colnum = 2; break;
                        case "frmCol3": mouseoverText = "Sample Type, Influent\n"; colnum = 3; break;
                        case "frmCol4": mouseoverText = "Sample Type, Effluent\n"; colnum = 4; break;
                        case "frmCol5": mouseoverText = "Sample Type, Influent\n"; colnum = 5; break;
                        case "frmCol6": mouseoverText = "Sample Type, Effluent\n"; colnum = 6; break;
                        case "frmCol7": mouseoverText = "Sample Type, Influent\n"; colnum = 7; break;
                        case "frmCol8": mouseoverText = "Sample Type, Effluent\n"; colnum = 8; break;
                        case "frmCol9": mouseoverText = "Recirculation Rate (M.G.D.)\n"; colnum = 9; break;
                        case "frmCol10": mouseoverText = "Media Effluent Settleable Solids (ml/l)\n"; colnum = 10; break;
                        case "frmCol11": mouseoverText = "Mixed Liquor S.S. (MLSS) (mg/l)\n"; colnum = 11; break;
                        case "frmCol12": mouseoverText = "Settleable Sludge Volume (SSV), 5 Minutes (ml/l)\n"; colnum = 12; break;
                        case "frmCol13": mouseoverText = "Settleable Sludge Volume (SSV), 30 Minutes (ml/l)\n"; colnum = 13; break;
                        case "frmCol14": mouseoverText = "Return Act. Sludge (RAS) (M.G.D.)\n"; colnum = 14; break;
                        case "frmCol15": mouseoverText = "Waste Act. Sludge (WAS) (lbs/day)\n"; colnum = 15; break;
                    }

                    // For a column page the label gets the column's FLP text appended, or
                    // "[blank]" when the column node, any of its three child nodes, or the
                    // resulting text is missing or empty.
                    if ((ReportSource != null) && (colnum > 0))
                    {
                        // Column numbers here match the ColumnN elements created in
                        // GetNewReportSource.
                        XmlNode nodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + colnum.ToString());

                        if (nodeColumn != null)
                        {
                            XmlNode nodeFacName = nodeColumn.SelectSingleNode("FacName");
                            XmlNode nodeLocName = nodeColumn.SelectSingleNode("LocName");
                            XmlNode nodeParName = nodeColumn.SelectSingleNode("ParName");

                            if ((nodeFacName != null) && (nodeLocName != null) && (nodeParName != null))
                            {
                                string strLP = new FLP(nodeFacName.InnerText, nodeLocName.InnerText, nodeParName.InnerText).ToString();

                                mouseoverText += string.IsNullOrWhiteSpace(strLP) ? "[blank]" : strLP;
                            }
                            else { mouseoverText += "[blank]"; }
                        }
                        else { mouseoverText += "[blank]"; }
                    }
                    break;
            }

            return mouseoverText;
        }

        /// <summary>
        /// Builds an empty definition whose paths are the ones read by LoadDataArrays,
        /// GetVariables, GetToolTip and ConvertReport.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            // use new command to build an XML document from scratch
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateElement("CyvaRix");
            XmlNode properties = doc.CreateElement("Properties");

            XmlNode ReportType = doc.CreateElement("ReportType");
            ReportType.InnerText = ReportDesc;
            properties.AppendChild(ReportType);

            XmlNode RelNum = doc.CreateElement("ReleaseNumber");
            RelNum.InnerText = ReleaseNum.ToString();
            properties.AppendChild(RelNum);

            XmlNode editor = doc.CreateElement("Editor");
            editor.InnerText = ReportEditor;
            properties.AppendChild(editor);

            XmlNode template = doc.CreateElement("Template");
            template.InnerText = "rptTeldeRa_FOR3.lst";
            properties.AppendChild(template);

			root.AppendChild(properties);

            XmlNode datanode = doc.CreateElement("Data");
			XmlNode generalPropertiesNode = doc.CreateElement("GeneralProperties");

			XmlNode lessThanType = doc.CreateElement("LessThanType");
			// Default less-than type, kept as the text that ConvertReport may later overwrite.
			lessThanType.InnerText = "0xFFFFFF3F";
			generalPropertiesNode.AppendChild(lessThanType);

			XmlNode pageSize = doc.CreateElement("PageSizePercent");
			pageSize.InnerText = "100";
			generalPropertiesNode.AppendChild(pageSize);

			XmlNode pageX = doc.CreateElement("PageXOffset");
			pageX.InnerText = "0";
			generalPropertiesNode.AppendChild(pageX);

			XmlNode pageY = doc.CreateElement("PageYOffset");
			pageY.InnerText = "0";
			generalPropertiesNode.AppendChild(pageY);

			datanode.AppendChild(generalPropertiesNode);

            // Creates sixteen columns, Column0 through Column15; Column0 is the flow source used
            // for loadings. LoadDataArrays reads InnerText of all three child nodes directly, so
            // each one has to exist.
            for (int i = 0; i <= 15; i++)
            {
                XmlNode column = doc.CreateElement(string.Format("Column{0}", i));
                column.AppendChild(doc.CreateElement("FacName"));
                column.AppendChild(doc.CreateElement("LocName"));
                column.AppendChild(doc.CreateElement("ParName"));
                datanode.AppendChild(column);
            }

            root.AppendChild(datanode);
            doc.AppendChild(root);

            return doc;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template, first defining variables and header
        /// fields from the current month's data so the designer lists their names.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
				// first, let's get the stuff we need to init the report 
				string strLSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

				// When the template is missing, the designer is not opened; the error is logged
				// and shown instead.
				if (File.Exists(strLSTPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Loads data before GetVariables, which reads the arrays filled by this
                        // call.
                        LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                        AddVariablesToLL(vars, LL);
                        // Position 0 yields the header field set, one C{i}.Daily per column with
                        // the value "0".
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        // Blocks while the designer window is open; the cursor is reset on both
                        // the normal and the exception path.
                        LL.Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {ReportDesc}", LlProject.List, strLSTPath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

						// A user abort is passed to LlPrintAbort; abort, license violation and
						// EntryPointNotFoundException are not shown to the user, while all other
						// exceptions are.
						if (e is LL_User_Aborted_Exception)
						{
							LL.Core.LlPrintAbort();
						}

						// filter out listlabel exceptions that are from the user viewer closing
						if (!(e is LL_User_Aborted_Exception) && (!(e is LL_LicenseViolation_Exception)) && (!(e is EntryPointNotFoundException)))
                        {
                            // The template path is shown with forward slashes inside the formatted
                            // error message.
                            ErrorHandler.Show(string.Format(Resources.err_Print, strLSTPath.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Erase the scratch and def files
                        File.Delete(Path.ChangeExtension(strLSTPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(strLSTPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(strLSTPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(strLSTPath, ".ll"));
                    }
                }
                else
                {
                    // Logs a tab-separated timestamped line before showing the message box.
                    ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {strLSTPath}");
                    ErrorHandler.Show($"Cannot find the template file: {strLSTPath}", "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the printable map: variables once, then one field row per day of the month.
        /// Without a ReportSource it returns the empty map.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap rptMap = new ReportMap(ReportName);

            // if we are not initialized, return an empty map
            if (this.ReportSource != null)
            {
                // Default Report Date fields
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // A default ReportDate becomes the first of the current month, and any other date
                // is moved to the first of its month; a default PrintDate becomes today.
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    string strTemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    rptMap.SetLSTPath(strTemplatePath);

                    // Must run before GetVariables and GetFields, which only read the arrays
                    // filled here.
                    LoadDataArrays(ReportDate);
                    rptMap.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Rows run from day 1 to the month's length, for example 1 to 30 for a 30-day
                    // month, so every day gets a row even when it has no data.
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                    {
                        rptMap.AddFieldsRow(GetFields(ReportDate, i));
                    }

					// set the report to print through the last line fo the page
					rptMap.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Errors are only logged, so the caller gets whatever map was built up to the
                    // failure.
                    ErrorHandler.WriteError($"Error in rptTeldeRa_FOR3::GetReportMap() - {ex.ToString()}");
                }
            }

            return rptMap;
        }

        /// <summary>
        /// Fills tdaArrays for columns 0 to 15 and tdaLoadings for the month of ReportDate;
        /// afterwards every slot in both arrays is non-null, possibly empty.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            // Replaces any data from an earlier month so no stale values survive.
            this.tdaArrays = new TypedDataArray[16];

            // fill the colum arrays
            for (int colNum = 0; colNum <= 15; colNum++)
            {
                // pull report definition
                string facName = ReportSource.SelectSingleNode($"CyvaRix/Data/Column{colNum}/FacName").InnerText;
                string locName = ReportSource.SelectSingleNode($"CyvaRix/Data/Column{colNum}/LocName").InnerText;
                string parName = ReportSource.SelectSingleNode($"CyvaRix/Data/Column{colNum}/ParName").InnerText;

                // Column 0 is used only when its LP is valid and hourly; any other case leaves it
                // empty, which leaves all loadings empty too.
                if (colNum == 0)
                {
                    // only process column one if it has an hourly LP
                    this.tdaArrays[colNum] = new TypedDataArray();
                    if (dataLP.IsValidLP(facName, locName, parName))
                    {
                        if (dataLP.IsHourlyLP(facName, locName, parName))
                        {
                            // PriorTo is the first day of the next month, so the query covers the
                            // whole report month.
                            Context context = new Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default)
                            {
                                PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1)
                            };

                            // Fetches the raw hourly values for the month, which are then grouped
                            // by day below.
                            TypedDataArray tdaRaw = new TypedDataArray(dataData.Range.Hourly, context, false, false);

                            // iterate the days in the month
                            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                            {
                                // if we have records for this day
                                if (tdaRaw.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                                {
                                    // create a daily average
                                    TypedDataArray tda = new TypedDataArray();
                                    // Collects the hourly values of one day; for example 24 hourly
                                    // readings of one day become one entry holding their average.
                                    tda.AddRange(tdaRaw.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));

                                    TypedData data = new TypedData(tda.Avg());
                                    // The daily entry takes its date from the day's first hourly
                                    // record so the day lookups below can match it.
                                    data.Source.DateTime = DateTimeEx.DateHourly(tda[0].Source.DateTime);

                                    tdaArrays[colNum].Add(data);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Columns 1 to 15 load daily values only for a valid LP that is not hourly;
                    // hourly or invalid LPs give an empty array.
                    if (dataLP.IsValidLP(facName, locName, parName) && (!(dataLP.IsHourlyLP(facName, locName, parName))))
                    {
                        var context = new Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default)
                        {
                            PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1)
                        };

                        tdaArrays[colNum] = new TypedDataArray(dataData.Range.Daily, context, false, false);
                    }
                    else
                    {
                        tdaArrays[colNum] = new TypedDataArray();
                    }
                }
            }

            // fill the loading arrays
            this.tdaLoadings = new TypedDataArray[4];
            // Each loading array is created empty so GetVariables can average it even when no
            // loading was computed.
            tdaLoadings[0] = new TypedDataArray();
            tdaLoadings[1] = new TypedDataArray();
            tdaLoadings[2] = new TypedDataArray();
            tdaLoadings[3] = new TypedDataArray();

            for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
            {
                TypedData flow = TypedData.Blank;
                // An empty flow array leaves flow as TypedData.Blank, so that day is skipped.
                if (this.tdaArrays[0].Count > 0)
                {
                    flow = this.tdaArrays[0].FirstOrDefault(x => x.Source.DateTime.Day == day);
                }

                // Only process if FLOW is OK
                if (flow != null && !flow.IsBlank())
                {
                    // Loop i 1 to 4 picks columns 2, 4, 6 and 8, and stores the result at index i
                    // minus 1.
                    for (int i = 1; i <= 4; i++)
                    {
                        int col = i * 2;
                        TypedData concentration = TypedData.Blank;

                        if (this.tdaArrays[col].Count > 0)
                        {
                            concentration = this.tdaArrays[col].FirstOrDefault(x => x.Source.DateTime.Day == day);

                            if (concentration != null)
                            {
                                if (!concentration.IsBlank())
                                {
                                    // Example: a flow of 1.5 and a column-4 value of 20 give 1.5 ×
                                    // 20 × 8.34 = 250.2, stored in tdaLoadings[1]. A day without
                                    // both values adds nothing.
                                    TypedData loading = new TypedData(flow * concentration * 8.34);
                                    // The loading uses the decimal places of its concentration
                                    // column, so column 4 loadings show one decimal.
                                    loading.DecimalPlaces = GetDecimalsForColumn(col);

                                    tdaLoadings[i - 1].Add(loading);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds report date, print date, C1.Avg to C8.Avg, and C{c}.AvgQtyLd for even c, all taken
        /// from arrays already filled by LoadDataArrays.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // define holder for the variables the report needs
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            TypedData dataAvg = null;

            // Forces the first of the month; the first eight characters of the YYYYMMDDHHMM text
            // are the year, month and day.
            DateTime dtRptDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // Month of needed data
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(dtRptDate).Substring(0, 8), LlFieldType.SingleText));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.SingleText));

            // iterate the box values
            for (int c = 1; c <= 8; c++)
            {
                string strFacName = ReportSource.SelectSingleNode($"CyvaRix/Data/Column{c}/FacName").InnerText;
                string strLocName = ReportSource.SelectSingleNode($"CyvaRix/Data/Column{c}/LocName").InnerText;
                string strParName = ReportSource.SelectSingleNode($"CyvaRix/Data/Column{c}/ParName").InnerText;

                // An invalid LP gives an empty average even if the array holds data; blank
                // averages also become empty strings.
                if (dataLP.IsValidLP(strFacName, strLocName, strParName))
                {
                    // get the average of the data array
                    var columnData = this.tdaArrays[c];

                    // The slot is null only if LoadDataArrays has not run since construction.
                    if (columnData != null)
                    {
                        dataAvg = columnData.Avg();
                        dataAvg.DecimalPlaces = GetDecimalsForColumn(c);

                        vars.Add(new LLDataItem($"C{c}.Avg", (dataAvg.IsBlank()) ? string.Empty : dataAvg.ToString()));
                    }
                    else
                    {
                        vars.Add(new LLDataItem($"C{c}.Avg", string.Empty));
                    }

                }
                else
                {
                    vars.Add(new LLDataItem($"C{c}.Avg", string.Empty));
                }

                // Only even columns 2, 4, 6 and 8 get a loading average; for example c = 6 reads
                // tdaLoadings[2].
                int[] ColumnMap = { 2, 4, 6, 8 };
                if (ColumnMap.Contains(c))
                {
                    if (dataLP.IsValidLP(strFacName, strLocName, strParName))
                    {
                        // get the average of the loading array
                        var loadingData = this.tdaLoadings[(c / 2) - 1];

                        if (loadingData != null)
                        {
                            dataAvg = loadingData.Avg();
                            dataAvg.DecimalPlaces = GetDecimalsForColumn(c);

                            vars.Add(new LLDataItem($"C{c}.AvgQtyLd", (dataAvg.IsBlank()) ? string.Empty : dataAvg.ToString()));
                        }
                        else
                        {
                            vars.Add(new LLDataItem($"C{c}.AvgQtyLd", string.Empty));
                        }

                    }
                    else
                    {
                        vars.Add(new LLDataItem($"C{c}.AvgQtyLd", string.Empty));
                    }
                }
            }

            return vars;
        }

        /// <summary>
        /// Position 0 gives the header fields, -1 the footer fields, and any other value is read as
        /// a day of the month.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // define holder for the fields of data the report needs
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // if we're asking for the header, add the headers
            if (Position == 0)
            {
                // Header values are "0", which lets the designer see each C{i}.Daily field.
                for (int i = 1; i <= 15; i++)
                {
                    fields.Add(new LLDataItem($"C{i}.Daily", "0"));
                }
            }

            // if we're asking for the footer, add the footers
            else if (Position == -1)
            {
                // Footer rows carry empty strings for all fifteen columns.
                for (int i = 1; i <= 15; i++)
                {
                    fields.Add(new LLDataItem($"C{i}.Daily", ""));
                }
            }

            // otherwise, we're asking for a specific row of data
            else
            {
                // derive what the date of the record should be
                DateTime dtRecord = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                // iterate the data row
                for (int i = 1; i <= 15; i++)
                {
                    // Column 0 (flow) is never printed as a field; only columns 1 to 15 are.
                    var columnData = this.tdaArrays[i];
                    if (columnData != null)
                    {
                        // scan the data array for a record that would go in this position
                        var data = columnData.FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));
                        // A day with no record, or with a blank record, prints an empty string;
                        // decimal places are set per column before formatting.
                        if (data != null)
                        {
                            data.DecimalPlaces = GetDecimalsForColumn(i);

                            // there was a record in the array, add it to the report
                            fields.Add(new LLDataItem($"C{i}.Daily", (data.IsBlank()) ? "" : data.ToString()));
                        }
                        else
                        {
                            // no record in the array, add an empty one
                            fields.Add(new LLDataItem($"C{i}.Daily", string.Empty));
                        }
                    }
                    else
                    {
                        // no record in the array, add an empty one
                        fields.Add(new LLDataItem($"C{i}.Daily", string.Empty));
                    }
                }
            }

            return fields;
        }

        /// <summary>
        /// Maps a column number to its display decimals; for example column 6 gives 2 and column 15
        /// gives 1.
        /// </summary>
        private int GetDecimalsForColumn(int Column)
        {
            int intDecimals = 0;

            switch (Column)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 15:
                    intDecimals = 1;
                    break;

                case 5:
                case 6:
                case 7:
                case 8:
                case 14:
                    intDecimals = 2;
                    break;

                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                // Columns 9 to 13 and any other number, including 0, use no decimals.
                default:
                    intDecimals = 0;
                    break;
            }

            return intDecimals;
        }

        /// <summary>
        /// Copies values from an older keyed record collection into the current XML definition and
        /// returns true on every path.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool blnOK = true;

            // Get general Properties
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (node != null)
            {
                XmlNode subNode = node.SelectSingleNode("LessThanType");
                // Each general property is overwritten only when both its XML node and the
                // matching old record exist; otherwise it keeps its current text.
                if ((subNode != null) && (OldReportSource.ContainsName("_LTType")))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                subNode = node.SelectSingleNode("PageSizePercent");
                if ((subNode != null) && (OldReportSource.ContainsName("tPercent")))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                subNode = node.SelectSingleNode("PageXOffset");
                if ((subNode != null) && (OldReportSource.ContainsName("tOffsetX")))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                subNode = node.SelectSingleNode("PageYOffset");
                if ((subNode != null) && (OldReportSource.ContainsName("tOffsetY")))
                {
                    subNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            // Covers Column0 to Column15, reading old records named _C{i}.Parameter and
            // _C{i}.Location.
            for (int i = 0; i <= 15; i++)
            {
                node = ReportSource.SelectSingleNode($"CyvaRix/Data/Column{i}");
                if (node != null)
                {
                    XmlNode subNode = node.SelectSingleNode("FacName");
                    string strRec = $"_C{i}.Parameter";
                    if ((subNode != null) && (OldReportSource.ContainsName(strRec)))
                    {
                        // The facility name comes from the FacName argument, written whenever the
                        // column's _C{i}.Parameter record exists.
                        subNode.InnerText = FacName;
                    }
                    subNode = node.SelectSingleNode("LocName");
                    strRec = $"_C{i}.Location";
                    if ((subNode != null) && (OldReportSource.ContainsName(strRec)))
                    {
                        // Location and parameter text come straight from the old record values.
                        subNode.InnerText = OldReportSource.GetRecByName(strRec).Value;
                    }
                    subNode = node.SelectSingleNode("ParName");
                    strRec = $"_C{i}.Parameter";
                    if ((subNode != null) && (OldReportSource.ContainsName(strRec)))
                    {
                        subNode.InnerText = OldReportSource.GetRecByName(strRec).Value;
                    }
                }
            }

            return blnOK;
        }

    }
}
