/*
 * Describes one monthly report to the reporting host and supplies its data to the ListLabel
 * engine. GetNewReportSource builds the XML source that the setup dialogs edit. GenerateData reads
 * that source's Columns section and loads one month of daily values per column into _tdaList,
 * keyed by column number 1 to 16 with 13 skipped. GetVariables turns that cache, together with the
 * GeneralProperties, GeneralInformation and Notes sections, into report-level variables, and
 * GetFields turns it into one row per day. GetReportMap and DesignReport both call GenerateData
 * first, because the other two methods only read the cache it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
    public class rptBellanex_SWTR_Disinfection : baseReport
    {
        #region Properties
        /// <summary>
        /// Fixed identifying values for the host; ReportDesc, ReleaseNum and ReportEditor are also
        /// copied into the Properties section by GetNewReportSource.
        /// </summary>
        public override string ReportState
        {
            get { return "WA"; }
        }

        public override string ReportDesc
        {
            get { return "Bellanex SWTR Disinfection"; }
        }

        public override string ReportGroup
        {
            get { return "WA SWTR"; }
        }

        public override string ReportEditor
        {
            get { return "rptBellanex_SWTR_Disinfection.dll"; }
        }

        public override Object ReportType
        {
            get { return ReportTypeWater.Bellanex_SWTR_Disinfection; }
        }

        public override int ReleaseNum
        {
            get { return 2500; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        public override bool IsListStyle
        {
            get { return false; }
        }

        /// <summary>
        /// Size of the navigation image on which GetNavigationRegions places its clickable areas.
        /// </summary>
        public override System.Drawing.Size NavImageSize
        {
            get { return new System.Drawing.Size(400, 300); }
        }

        public override byte[] GuidanceResource
        {
            get { return CyvaRix.Properties.Resources.Guidance; }
        }

        public override System.Drawing.Image NavImageResource
        {
            get { return CyvaRix.Properties.Resources.NavImage; }
        }

        /// <summary>
        /// Equals the number of forms that GetVerifyForms returns.
        /// </summary>
        public override int VerifyFormsCount
        {
            get { return 2; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Daily data per report column, keyed by column number. GenerateData clears and refills
        /// it, and GetVariables, GetFields and GetReportMap only read it, so they see stale or
        /// empty data unless GenerateData ran first for the wanted month.
        /// </summary>
        private Dictionary<int, TypedDataArray> _tdaList = new Dictionary<int, TypedDataArray>();

        public rptBellanex_SWTR_Disinfection()
            : base()
        {
        }

        public rptBellanex_SWTR_Disinfection(bool InitListLabel)
            : base(InitListLabel)
        {
        }

        /// <summary>
        /// Returns one dialog per section of the source: general properties, general information,
        /// and the fifteen column forms Col01 to Col16 without Col13.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<Object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmCol01(),
                new frmCol02(),
                new frmCol03(),
                new frmCol04(),
                new frmCol05(),
                new frmCol06(),
                new frmCol07(),
                new frmCol08(),
                new frmCol09(),
                new frmCol10(),
                new frmCol11(),
                new frmCol12(),
                new frmCol14(),
                new frmCol15(),
                new frmCol16()
            };
        }

        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // Every y coordinate below is shifted down by this amount. For example, frmCol01 spans
            // x 44 to 64 and y 131 to 287.
            int offset = 50;
            Dictionary<String, Rectangle[]> list = new Dictionary<String, Rectangle[]>();

            // General information has two separate areas on the image, so its array holds two
            // rectangles.
            list.Add("frmGeneralInformation", new Rectangle[] { 
                RectangleFromPoints(new Point(27, 35 + offset), new Point(346, 70 + offset)),
                RectangleFromPoints(new Point(219, 261 + offset), new Point(346, 276 + offset))
            });
            list.Add("frmCol01", new Rectangle[] { RectangleFromPoints(new Point(44, 81 + offset), new Point(64, 237 + offset)) });
            list.Add("frmCol02", new Rectangle[] { RectangleFromPoints(new Point(64, 81 + offset), new Point(82, 237 + offset)) });
            list.Add("frmCol03", new Rectangle[] { RectangleFromPoints(new Point(82, 81 + offset), new Point(98, 237 + offset)) });
            list.Add("frmCol04", new Rectangle[] { RectangleFromPoints(new Point(98, 81 + offset), new Point(116, 237 + offset)) });
            list.Add("frmCol05", new Rectangle[] { RectangleFromPoints(new Point(117, 81 + offset), new Point(136, 237 + offset)) });
            list.Add("frmCol06", new Rectangle[] { RectangleFromPoints(new Point(137, 81 + offset), new Point(155, 237 + offset)) });
            list.Add("frmCol07", new Rectangle[] { RectangleFromPoints(new Point(155, 81 + offset), new Point(173, 237 + offset)) });
            list.Add("frmCol08", new Rectangle[] { RectangleFromPoints(new Point(173, 81 + offset), new Point(191, 237 + offset)) });
            list.Add("frmCol09", new Rectangle[] { RectangleFromPoints(new Point(192, 81 + offset), new Point(211, 237 + offset)) });
            list.Add("frmCol10", new Rectangle[] { RectangleFromPoints(new Point(212, 81 + offset), new Point(231, 237 + offset)) });
            list.Add("frmCol11", new Rectangle[] { RectangleFromPoints(new Point(232, 81 + offset), new Point(249, 237 + offset)) });
            list.Add("frmCol12", new Rectangle[] { RectangleFromPoints(new Point(250, 81 + offset), new Point(275, 237 + offset)) });
            list.Add("frmCol14", new Rectangle[] { RectangleFromPoints(new Point(293, 81 + offset), new Point(310, 237 + offset)) });
            list.Add("frmCol15", new Rectangle[] { RectangleFromPoints(new Point(311, 81 + offset), new Point(328, 237 + offset)) });
            list.Add("frmCol16", new Rectangle[] { RectangleFromPoints(new Point(329, 81 + offset), new Point(346, 237 + offset)) });
            // This region spans almost the whole image and is added after all of the smaller
            // regions.
            list.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + offset), new Point(399, 299 + offset)) });

            return list;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // A page name without a case below is returned unchanged as its own tooltip.
            string ToolTip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    ToolTip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ToolTip = "General Information";
                    break;
                case "frmCol01":
                    ToolTip = "Peak Hour Flow (gpm)";
                    break;
                case "frmCol02":
                    ToolTip = "Water Temp (C)";
                    break;
                case "frmCol03":
                    ToolTip = "pH";
                    break;
                case "frmCol04":
                    ToolTip = "Chlorine Residual (mg/L)";
                    break;
                case "frmCol05":
                    ToolTip = "Tank Level (ft)";
                    break;
                case "frmCol06":
                    ToolTip = "Contact Time (minutes)";
                    break;
                case "frmCol07":
                    ToolTip = "Calculated CT";
                    break;
                case "frmCol08":
                    ToolTip = "Required CT";
                    break;
                case "frmCol09":
                    ToolTip = "Inact Ratio";
                    break;
                case "frmCol10":
                    ToolTip = "No. of Samples Collected";
                    break;
                case "frmCol11":
                    ToolTip = "Lowest Daily Residual (mg/L)";
                    break;
                case "frmCol12":
                    ToolTip = "Duration less than 0.2 mg/L (hours)";
                    break;
                case "frmCol14":
                    ToolTip = "No. of Sites Sampled";
                    break;
                case "frmCol15":
                    ToolTip = "Minimum Residual (mg/L)";
                    break;
                case "frmCol16":
                    ToolTip = "No. of Samples Residual Not Detected";
                    break;
            }


            return ToolTip;
        }

        public override XmlDocument GetNewReportSource()
        {
            // Builds a new source with a CyvaRix root holding Properties and Data. The element
            // paths created here are the ones read back by GenerateData, GetVariables, GetFields
            // and the notes dialog, so renaming any of them breaks those reads.
            XmlDocument Source = new XmlDocument();
            XmlNode RptNode = Source.CreateElement("CyvaRix");

            #region Properties

            XmlNode PropertiesNode = Source.CreateElement("Properties");

            XmlNode ReportNode = Source.CreateElement("ReportType");
            ReportNode.InnerText = this.ReportDesc;
            PropertiesNode.AppendChild(ReportNode);

            ReportNode = Source.CreateElement("ReleaseNumber");
            ReportNode.InnerText = this.ReleaseNum.ToString();
            PropertiesNode.AppendChild(ReportNode);

            ReportNode = Source.CreateElement("Editor");
            ReportNode.InnerText = this.ReportEditor;
            PropertiesNode.AppendChild(ReportNode);

            ReportNode = Source.CreateElement("Template");
            ReportNode.InnerText = "rptBellanex_SWTR_Disinfection.lst";
            PropertiesNode.AppendChild(ReportNode);

            RptNode.AppendChild(PropertiesNode);
            #endregion Properties

            #region Data
            XmlNode DataNode = Source.CreateElement("Data");

            ReportNode = Source.CreateElement("GeneralProperties");
            // Default page scale and offsets; GetVariables passes them on as Percent, OffsetX and
            // OffsetY.
            XmlNode GeneralProperties = Source.CreateElement("PageSizePercent");
            GeneralProperties.InnerText = "100";
            ReportNode.AppendChild(GeneralProperties);

            GeneralProperties = Source.CreateElement("PageXOffset");
            GeneralProperties.InnerText = "0";
            ReportNode.AppendChild(GeneralProperties);

            GeneralProperties = Source.CreateElement("PageYOffset");
            GeneralProperties.InnerText = "0";
            ReportNode.AppendChild(GeneralProperties);

            GeneralProperties = Source.CreateElement("LessThanType");
            // GenerateData passes this text to ReportHelpers.GetGenericMethod, so it must stay in
            // a form that method accepts.
            GeneralProperties.InnerText = "0x0FFF0F3F";
            ReportNode.AppendChild(GeneralProperties);

            DataNode.AppendChild(ReportNode);

            // Created empty. GetVariables reads InnerText from each of these paths directly, so
            // every child must exist.
            ReportNode = Source.CreateElement("GeneralInformation");
            ReportNode.AppendChild(Source.CreateElement("PWSID"));
            ReportNode.AppendChild(Source.CreateElement("PWSName"));
            ReportNode.AppendChild(Source.CreateElement("County"));
            ReportNode.AppendChild(Source.CreateElement("SubmittedBy"));
            ReportNode.AppendChild(Source.CreateElement("SourceID"));
            ReportNode.AppendChild(Source.CreateElement("SourceName"));
            ReportNode.AppendChild(Source.CreateElement("CertificationNumber"));
            ReportNode.AppendChild(Source.CreateElement("PlantID"));
            ReportNode.AppendChild(Source.CreateElement("TelephoneNumber"));
            ReportNode.AppendChild(Source.CreateElement("PopulationServed"));
            ReportNode.AppendChild(Source.CreateElement("MinGrabSamplesReq"));
            ReportNode.AppendChild(Source.CreateElement("ResidualContinuous"));
            ReportNode.AppendChild(Source.CreateElement("OverallTreatmentReq"));
            ReportNode.AppendChild(Source.CreateElement("FiltRemovalCredit"));
            ReportNode.AppendChild(Source.CreateElement("ReqDisinfectionReduction"));
            
            DataNode.AppendChild(ReportNode);

            ReportNode = Source.CreateElement("Columns");
            // Add each data column node here
            for (int i = 1; i < 17; i++)
            {
                // Column 13 is never created. For i = 5 the element is named Col05, so the source
                // ends up with fifteen column elements, each holding facility, location, parameter
                // and decimal settings.
                if (i != 13)
                {
                    XmlNode nodeColumn = Source.CreateElement(String.Format("Col{0:D2}", i));
                    nodeColumn.AppendChild(Source.CreateElement("FacName"));
                    nodeColumn.AppendChild(Source.CreateElement("LocName"));
                    nodeColumn.AppendChild(Source.CreateElement("ParName"));
                    nodeColumn.AppendChild(Source.CreateElement("Decimals"));
                    ReportNode.AppendChild(nodeColumn);
                }
            }

            DataNode.AppendChild(ReportNode);
            
            // A single Note element is created; the notes dialog and the Notes variable both read
            // it by this path.
            ReportNode = Source.CreateElement("Notes");
            ReportNode.AppendChild(Source.CreateElement("Note"));
            DataNode.AppendChild(ReportNode);

            RptNode.AppendChild(DataNode);
            #endregion Data

            Source.AppendChild(RptNode);

            return Source;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing when no source is loaded.
            if (ReportSource != null)
            {
                // The template is looked up in a lst folder beside the executable, under the name
                // GetTemplate returns.
                string listPath = System.IO.Path.Combine(
                    System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath),
                                           "lst"),
                    GetTemplate());

                if (File.Exists(listPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer is fed data for the current month: daily values from its
                        // first day, and variables spanning from that day up to today.
                        GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));

                        LLDataItemCollection varDataCollection = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today),
                                                                 DateTime.Today);
                        AddVariablesToLL(varDataCollection, LL);

                        // A day of -1 makes GetFields return one record with every CNN.Result
                        // field blank, so the designer sees the field names without needing a real
                        // date.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1), LL);

                        // Opens the ListLabel designer as a list project on the template, owned by
                        // the given window.
                        LL.Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + ReportDesc, LlProject.List, listPath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                        
                    catch (Exception ex)
                    {
                        // The cursor is reset here as well as at the end of the try block, because
                        // an exception skips that reset.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                        {
                            // A user abort also tells the engine to abort printing.
                            LL.Core.LlPrintAbort();
                        }

                        // User aborts, license violations and missing entry points are not shown
                        // to the user; any other error is shown with the template path, its
                        // backslashes turned into forward slashes.
                        if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception) &&
                            !(ex is combit.ListLabel20.LL_LicenseViolation_Exception) &&
                            !(ex is System.EntryPointNotFoundException))
                        {
                            ZendeLia.ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, listPath.Replace('\\', '/')),
                                                     ex);
                        }
                    }
                    finally
                    {
                        // Cleanup
                        File.Delete(Path.ChangeExtension(listPath, ".~lst"));
                        // Along with the .~lst delete above, removes the engine's side files that
                        // share the template's name, whether or not the designer succeeded.
                        File.Delete(Path.ChangeExtension(listPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(listPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(listPath, ".ll"));

                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}",
                                            DateTime.Now, listPath));
                    ErrorHandler.Show(@"Cannot find the template file: " + listPath, @"Cannot Print Report");
                }
            }
        }

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created even when no source is loaded, in which case it is returned
            // without a template path, variables or rows.
            ReportMap Map = new ReportMap(base.ReportName);

            if (ReportSource != null)
            {
                // A MinValue date means the current month is used. Any other date is moved to the
                // first of its month, so 17 March becomes 1 March.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

                try
                {
                    string listPath = System.IO.Path.Combine(
                                        System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), 
                                                               "lst"),
                                        GetTemplate());

                    Map.SetLSTPath(listPath);

                    GenerateData(ReportDate);

                    Map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Adds one field row per day of the month, from day 1 to the month's length,
                    // so a February in a leap year gives 29 rows.
                    for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                    {
                        Map.AddFieldsRow(GetFields(ReportDate, day));
                    }

                    // If the map holds a variable named C9.Count, its value is replaced with the
                    // element count of column 9's data.
                    if (_tdaList.ContainsKey(9))
                    {
                        LLDataItem item = Map.GetVariable("C9.Count");
                        
                        if (item != null)
                        {
                            item.Value = _tdaList[9].Count.ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged, and the map is returned with whatever had been added
                    // up to that point.
                    ErrorHandler.WriteError(String.Format("Error in rptBellanex_SWTR_Disinfection::GetReportMap():\n{0}", ex));
                }

            }

            return Map;
        }

        /// <summary>
        /// Loads the month's data for each configured report column.
        /// </summary>
        private void GenerateData(DateTime reportDate)
        {
            // Cleared first so that the columns of a previously generated month do not remain.
            _tdaList.Clear();

            #region Columns
            XmlNode ReportSource = this.ReportSource.SelectSingleNode("CyvaRix/Data/Columns");

            if (ReportSource != null)
            {

                for (int i = 1; i < 17; i++)
                {
                    if (i != 13)
                    {
                        // Looked up by the same CNN names that GetNewReportSource creates, so each
                        // of these columns has to be present in the source.
                        XmlNode nodeColumn = ReportSource.SelectSingleNode(String.Format("Col{0:D2}", i));

                        String FacName = nodeColumn.SelectSingleNode("FacName").InnerText;
                        String LocName = nodeColumn.SelectSingleNode("LocName").InnerText;
                        String ParName = nodeColumn.SelectSingleNode("ParName").InnerText;

                        // A column whose facility, location and parameter names are not valid
                        // still gets an entry, holding an empty array. As long as the Columns node
                        // exists, every column except 13 ends up with a key.
                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            // The less-than handling is read from GeneralProperties once for each
                            // valid column.
                            TypedData.GenericMethod lessThanMethod = ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                            if (i == 10) //Col10 only
                            {
                                // For column 10 alone, the Default flag is combined into the
                                // method taken from the source.
                                lessThanMethod |= TypedData.GenericMethod.Default;
                            }

                            dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, reportDate, lessThanMethod, false);
                            // Limits the context to dates before the day after
                            // DateTimeEx.LastOfMonth(reportDate).
                            context.PriorTo = DateTimeEx.LastOfMonth(reportDate).AddDays(1);

                            // Column 9 passes false as the third constructor argument, and every
                            // other column passes true.
                            TypedDataArray tda = new TypedDataArray(dataData.Range.Daily, context, i != 9 ? true : false, true);

                            _tdaList.Add(i, tda);
                        }
                        else
                        {
                            _tdaList.Add(i, new TypedDataArray());
                        }
                    }
                }
            }
            #endregion Columns

        }


        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Keeps the first eight characters of each formatted date, which the items below
            // declare as Date_yyyyMMdd.
            String gsReportDate = DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8);
            String sPrintDate = DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8);

            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            vars.Add(new LLDataItem("ReportDate", gsReportDate, LlFieldType.Date_yyyyMMdd | LlFieldType.Text));
            vars.Add(new LLDataItem("PrintDate", sPrintDate, LlFieldType.Date_yyyyMMdd | LlFieldType.Text));

            // Each path must exist, since InnerText is read from the lookup result directly; a
            // source built by GetNewReportSource has all of them.
            vars.Add(new LLDataItem("Percent", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText));
            vars.Add(new LLDataItem("OffsetX", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset").InnerText));
            vars.Add(new LLDataItem("OffsetY", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset").InnerText));
            
            vars.Add(new LLDataItem("PWSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSID").InnerText));
            vars.Add(new LLDataItem("PWSName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSName").InnerText));
            vars.Add(new LLDataItem("County", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
            vars.Add(new LLDataItem("SubmittedBy", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SubmittedBy").InnerText));
            vars.Add(new LLDataItem("SourceID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SourceID").InnerText));
            vars.Add(new LLDataItem("SourceName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SourceName").InnerText));
            vars.Add(new LLDataItem("CertificationNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertificationNumber").InnerText));
            vars.Add(new LLDataItem("PlantID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantID").InnerText));
            vars.Add(new LLDataItem("TelephoneNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/TelephoneNumber").InnerText));
            vars.Add(new LLDataItem("PopulationServed", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PopulationServed").InnerText));
            vars.Add(new LLDataItem("MinGrabSamplesReq", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/MinGrabSamplesReq").InnerText));
            vars.Add(new LLDataItem("ResidualContinuous", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ResidualContinuous").InnerText));
            vars.Add(new LLDataItem("OverallTreatmentReq", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OverallTreatmentReq").InnerText));
            vars.Add(new LLDataItem("FiltRemovalCredit", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FiltRemovalCredit").InnerText));
            vars.Add(new LLDataItem("ReqDisinfectionReduction", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReqDisinfectionReduction").InnerText));

            vars.Add(new LLDataItem("Notes", ReportSource.SelectSingleNode("CyvaRix/Data/Notes/Note").InnerText));

            for (int i = 1; i < 17; i++)
            {
                // Stays 0 when the column element is missing, as for column 13, and also when its
                // Decimals text is empty or not an integer, because TryParse writes 0 when it
                // fails.
                int decSetting = 0;

                XmlNode ColumnSource = ReportSource.SelectSingleNode(@"CyvaRix/Data/Columns");

                if (ColumnSource != null)
                {
                    XmlNode node = ColumnSource.SelectSingleNode(String.Format("Col{0:D2}", i));

                    if (node != null)
                    {
                        Int32.TryParse(node.SelectSingleNode("Decimals").InnerText, out decSetting);
                    }
                }

                #region Sum
                // Totals exist only for columns 10, 11, 12, 14 and 16. A column without a cache
                // entry still gets its CNN.Total variable, set to empty text, so the template
                // always finds it.
                if (i == 10 || i == 11 || i == 12 || i == 14 || i == 16)
                {
                    if (_tdaList.ContainsKey(i))
                    {
                        TypedData sum = _tdaList[i].Sum();
                        sum.DecimalPlaces = decSetting;
                        vars.Add(new LLDataItem(String.Format("C{0:D2}.Total", i), sum.ToString()));
                    }
                    else
                    {
                        vars.Add(new LLDataItem(String.Format("C{0:D2}.Total", i), ""));
                    }
                }
                #endregion

                #region Count
                // Element counts are produced for columns 9, 11 and 12.
                if (i == 9 || i == 11 || i == 12)
                {
                    if (_tdaList.ContainsKey(i))
                    {
                        vars.Add(new LLDataItem(String.Format("C{0:D2}.Count", i), _tdaList[i].Count.ToString()));
                    }
                    else
                    {
                        vars.Add(new LLDataItem(String.Format("C{0:D2}.Count", i), ""));
                    }
                }
                #endregion

                #region Min/Max/Avg.
                // Minimum and maximum cover columns 1 to 11 and 14 to 16. Column 12 gets only its
                // total and count, and column 13 gets no variables at all.
                if ((i < 12 || i > 13))
                {
                    if (_tdaList.ContainsKey(i))
                    {
                        TypedData min = _tdaList[i].Min();
                        min.DecimalPlaces = decSetting;

                        vars.Add(new LLDataItem(String.Format("C{0:D2}.Minimum", i), min.ToString()));

                        TypedData max = _tdaList[i].Max();
                        max.DecimalPlaces = decSetting;

                        vars.Add(new LLDataItem(String.Format("C{0:D2}.Maximum", i), max.ToString()));
                        
                        // Column 10 gets minimum and maximum but no average, both when it has data
                        // and when it does not.
                        if (i != 10)
                        {
                            TypedData avg = _tdaList[i].Avg();
                            avg.DecimalPlaces = decSetting;

                            vars.Add(new LLDataItem(String.Format("C{0:D2}.Average", i), avg.ToString()));
                        }
                    }
                    else
                    {
                        vars.Add(new LLDataItem(String.Format("C{0:D2}.Minimum", i), ""));
                        vars.Add(new LLDataItem(String.Format("C{0:D2}.Maximum", i), ""));
                        
                        if (i != 10)
                        {
                            vars.Add(new LLDataItem(String.Format("C{0:D2}.Average", i), ""));
                        }
                    }
                }
                #endregion
            }

            #region Inact Ratios
            if (_tdaList.ContainsKey(9))
            {
                // Counts the days on which column 9's value is below 1.
                vars.Add(new LLDataItem("DaysInactRatio", _tdaList[9].Where(x => x.Value < 1).Count().ToString()));
            }
            else
            {
                vars.Add(new LLDataItem("DaysInactRatio", ""));
            }
            #endregion

            return vars;

        }
        
        public override LLDataItemCollection GetFields(DateTime ReportDate, int dayOfMonth)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // A day of -1 produces a blank record with all sixteen CNN.Result fields, C13
            // included.
            if (dayOfMonth == -1) // Send a Blank Record
            {
                for (int i = 1; i < 17; i++)
                {
                    fields.Add(new LLDataItem(String.Format("C{0:D2}.Result", i), ""));
                }
            }
            else
            {
                XmlNode columnSource = ReportSource.SelectSingleNode("CyvaRix/Data/Columns");

                if (columnSource != null)
                {
                    // dayOfMonth must be a valid day of ReportDate's month, or this constructor
                    // throws; GetReportMap only passes 1 up to the month's length.
                    DateTime fieldDateMonth = new DateTime(ReportDate.Year, ReportDate.Month, dayOfMonth);

                    for (int i = 1; i < 17; i++)
                    {
                        // Column 13, a column without a cache entry, and a date without a value
                        // all produce the text of TypedData.Blank.
                        TypedData td = TypedData.Blank;

                        if (i != 13)
                        {
                            if (_tdaList.ContainsKey(i))
                            {
                                int decSetting = 0;

                                Int32.TryParse(columnSource.SelectSingleNode(String.Format("Col{0:D2}", i) + "/Decimals").InnerText, out decSetting);

                                TypedData tmp = _tdaList[i].GetElementByDateTime(fieldDateMonth);

                                if (tmp != null)
                                {
                                    td = tmp;
                                    // The column's Decimals setting is applied to the value
                                    // returned for this date before it is turned into text.
                                    td.DecimalPlaces = decSetting;
                                }
                            }
                        }

                        fields.Add(new LLDataItem(String.Format("C{0:D2}.Result", i), td.ToString()));
                    }
                }
            }
            return fields;
        }
        
        public override bool ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            // Reports success without reading or changing anything.
            return true;
        }

        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // Both verify forms are built on the same report map.
            List<Form> Forms = new List<Form>() { new frmVerifyNotifications(Map), new frmVerifyNotes(Map) };
            return Forms;
        }
        #endregion Methods

    }
}
