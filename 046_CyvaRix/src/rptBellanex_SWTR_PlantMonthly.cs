/*
 * Produces a monthly plant report for the ZendeLia report framework from an XML ReportSource,
 * whose default skeleton GetNewReportSource builds. GenerateData must run first. It reads the 29
 * column definitions and loads one daily series for each queried column of the chosen month into
 * _tdaList. GetVariables then turns those series and the header settings into one-off variables:
 * totals, averages and a turbidity summary. GetFields returns one row per day, and within each row
 * it computes columns 20, 21 and 23 from that row's readings in columns 14 to 19. GetReportMap
 * runs this sequence for printing, and DesignReport runs it for the current month before opening
 * the List & Label designer.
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
using static ZendeLia.dataData;
using static ZendeLia.dataFormula;

namespace CyvaRix
{
    /// <summary>
    /// Report plug-in whose overrides supply the base report class with metadata, setup dialogs, a
    /// navigation map and the data for the template.
    /// </summary>
    public class rptBellanex_SWTR_PlantMonthly : ZendeLia.baseReport
    {
        #region Properties
        public override string ReportState { get { return "WA"; } }
        public override string ReportDesc { get { return "Bellanex SWTR Plant Monthly"; } }
        public override string ReportGroup { get { return "WA SWTR"; } }
        public override string ReportEditor { get { return "rptBellanex_SWTR_PlantMonthly.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Bellanex_SWTR_PlantMonthly; } }
        public override int ReleaseNum { get { return 2501; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(400, 300); } }
        public override byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
        public override System.Drawing.Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }
        /// <summary>
        /// Matches the two forms that GetVerifyForms returns.
        /// </summary>
        public override int VerifyFormsCount { get { return 2; } }
        #endregion

        #region Constructors
        public rptBellanex_SWTR_PlantMonthly() { }

        public rptBellanex_SWTR_PlantMonthly(bool InitListLabel) : base(InitListLabel) { }
        #endregion

        #region Setup
        /// <summary>
        /// No dialog exists for columns 15 to 21 or 23. GetNewReportSource still creates XML for
        /// all of them, and GenerateData still queries 15 to 19 and 23.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<Object>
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
                new frmCol13(),
                new frmCol14(),
                new frmCol22(),
                new frmCol24(),
                new frmCol25(),
                new frmCol26(),
                new frmCol27(),
                new frmCol28(),
                new frmCol29()
            };
        }
        #endregion

        #region Navigation
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every region's y values shift down by this amount, so each column region spans y 113
            // to 281.
            int offs = 50;

            Dictionary<string, Rectangle[]> map = new Dictionary<string, Rectangle[]>();
            // General Information gets two rectangles, the only entry with more than one.
            map.Add("frmGeneralInformation", new Rectangle[2] { RectangleFromPoints(new Point(14, 35 + offs), new Point(179, 60 + offs)),
                                                                RectangleFromPoints(new Point(216, 254 + offs), new Point(286, 262 + offs)) });
            // Column regions sit side by side, each one's right x equal to the next one's left x.
            // For example, frmCol01 covers x 22 to 37 and frmCol02 starts at 37.
            map.Add("frmCol01", new Rectangle[] { RectangleFromPoints(new Point(22, 63 + offs), new Point(37, 231 + offs)) });
            map.Add("frmCol02", new Rectangle[] { RectangleFromPoints(new Point(37, 63 + offs), new Point(49, 231 + offs)) });
            map.Add("frmCol03", new Rectangle[] { RectangleFromPoints(new Point(49, 63 + offs), new Point(62, 231 + offs)) });
            map.Add("frmCol04", new Rectangle[] { RectangleFromPoints(new Point(62, 63 + offs), new Point(72, 231 + offs)) });
            map.Add("frmCol05", new Rectangle[] { RectangleFromPoints(new Point(72, 63 + offs), new Point(81, 231 + offs)) });
            map.Add("frmCol06", new Rectangle[] { RectangleFromPoints(new Point(81, 63 + offs), new Point(90, 231 + offs)) });
            map.Add("frmCol07", new Rectangle[] { RectangleFromPoints(new Point(90, 63 + offs), new Point(101, 231 + offs)) });
            map.Add("frmCol08", new Rectangle[] { RectangleFromPoints(new Point(101, 63 + offs), new Point(113, 231 + offs)) });
            map.Add("frmCol09", new Rectangle[] { RectangleFromPoints(new Point(113, 63 + offs), new Point(123, 231 + offs)) });
            map.Add("frmCol10", new Rectangle[] { RectangleFromPoints(new Point(123, 63 + offs), new Point(134, 231 + offs)) });
            map.Add("frmCol11", new Rectangle[] { RectangleFromPoints(new Point(134, 63 + offs), new Point(145, 231 + offs)) });
            map.Add("frmCol12", new Rectangle[] { RectangleFromPoints(new Point(145, 63 + offs), new Point(157, 231 + offs)) });
            map.Add("frmCol13", new Rectangle[] { RectangleFromPoints(new Point(157, 63 + offs), new Point(167, 231 + offs)) });
            // frmCol14's region is 69 units wide, against roughly 10 to 15 for the other columns.
            // No entry covers x 236 to 248 or 260 to 273.
            map.Add("frmCol14", new Rectangle[] { RectangleFromPoints(new Point(167, 63 + offs), new Point(236, 231 + offs)) });
            map.Add("frmCol22", new Rectangle[] { RectangleFromPoints(new Point(248, 63 + offs), new Point(260, 231 + offs)) });
            map.Add("frmCol24", new Rectangle[] { RectangleFromPoints(new Point(273, 63 + offs), new Point(284, 231 + offs)) });
            map.Add("frmCol25", new Rectangle[] { RectangleFromPoints(new Point(284, 63 + offs), new Point(295, 231 + offs)) });
            map.Add("frmCol26", new Rectangle[] { RectangleFromPoints(new Point(295, 63 + offs), new Point(305, 231 + offs)) });
            map.Add("frmCol27", new Rectangle[] { RectangleFromPoints(new Point(305, 63 + offs), new Point(316, 231 + offs)) });
            map.Add("frmCol28", new Rectangle[] { RectangleFromPoints(new Point(316, 63 + offs), new Point(327, 231 + offs)) });
            map.Add("frmCol29", new Rectangle[] { RectangleFromPoints(new Point(327, 63 + offs), new Point(340, 231 + offs)) });
            // With the offset this spans (1, 51) to (399, 349), so it overlaps every other region.
            map.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + offs), new Point(399, 299 + offs)) });
            return map;
        }

        /// <summary>
        /// Returns a caption for a setup page name and falls back to the name itself for any page
        /// not listed. frmCol21 and frmCol23 have captions even though GetSetupDialogs creates no
        /// such forms.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            switch (PageName)
            {
                case "frmGeneralProperties":
                    return "General Properties";
                case "frmGeneralInformation":
                    return "General Information";
                case "frmCol01":
                    return "Water Treated in 1000 gals";
                case "frmCol02":
                    return "Total Hours of Operation";
                case "frmCol03":
                    return "Filter Backwash Total in 1000 gal";
                case "frmCol04":
                    return "Chlorine Used (lbs)";
                case "frmCol05":
                    return "Alum Used (lbs)";
                case "frmCol06":
                    return "Polymer Used (lbs)";
                case "frmCol07":
                    return "Filter Aid Used (lbs)";
                case "frmCol08":
                    return "Soda Ash Used (lbs)";
                case "frmCol09":
                    return "Ozone Used (lbs)";
                case "frmCol10":
                    return "Chemical Used (lbs)";
                case "frmCol11":
                    return "Chemical Used (lbs)";
                case "frmCol12":
                    return "Raw Turbidity (NTU)";
                case "frmCol13":
                    return "Settled Turbidity (NTU)";
                case "frmCol14":
                    return "Combined Filter Effluent Turbidity - 4 hour samples (NTU)";
                case "frmCol21":
                    return "No. of Samples > 0.3 NTU";
                case "frmCol22":
                    return "Max CFE Turbidity (NTU)";
                case "frmCol23":
                    return "% NTU Reduction";
                case "frmCol24":
                    return "Raw Water Temperature (C)";
                case "frmCol25":
                    return "Raw pH";
                case "frmCol26":
                    return "Final pH";
                case "frmCol27":
                    return "Raw Water Total Alkalinity as CaCO3 (mg/L)";
                case "frmCol28":
                    return "Finished Water Total Alkalinity as CaCO3 (mg/L)";
                case "frmCol29":
                    return "Finished Water Calcium Hardness as CaCO3 (mg/L)";
            }
            return PageName;
        }

        /// <summary>
        /// Creates a new ReportSource (configuration parameters for this report).
        /// </summary>
        /// <returns>New ReportSource.</returns>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateElement(
                                "CyvaRix");	// root node name

            // General report settings (always present)
            XmlNode properties = doc.CreateElement(
                                    "Properties");

            // Report Type
            XmlNode type = doc.CreateElement("ReportType");
            type.InnerText = this.ReportDesc;
            properties.AppendChild(type);

            // Release Number
            XmlNode release = doc.CreateElement("ReleaseNumber");
            release.InnerText = this.ReleaseNum.ToString();
            properties.AppendChild(release);

            // Report Editor
            XmlNode editor = doc.CreateElement("Editor");
            editor.InnerText = this.ReportEditor;
            properties.AppendChild(editor);

            // ListLabel Template for Paper Printing
            XmlNode lst = doc.CreateElement("Template");
            lst.InnerText = "rptBellanex_SWTR_PlantMonthly.lst";
            properties.AppendChild(lst);

            // Assemble the General report settings
            root.AppendChild(properties);

            // Report settings (unique to each report)
            XmlNode data = doc.CreateElement("Data");

            //  General Properties
            XmlNode generalProps = doc.CreateElement("GeneralProperties");

            // Default page scaling is 100 percent with no offset. GetVariables passes these values
            // through as raw text named Percent, OffsetX and OffsetY.
            XmlNode percent = doc.CreateElement("PageSizePercent");
            percent.InnerText = "100";
            generalProps.AppendChild(percent);
            XmlNode offsetX = doc.CreateElement("PageXOffset");
            offsetX.InnerText = "0";
            generalProps.AppendChild(offsetX);
            XmlNode offsetY = doc.CreateElement("PageYOffset");
            offsetY.InnerText = "0";
            generalProps.AppendChild(offsetY);

            // Left empty. GenerateData passes its text to ReportHelpers.GetGenericMethod to get
            // the GenericMethod for every queried column's Context.
            generalProps.AppendChild(doc.CreateElement("LessThanType"));

            data.AppendChild(generalProps);

            // General Information
            XmlNode genInfo = doc.CreateElement("GeneralInformation");

            // Empty placeholders that GetVariables reads one for one. If one is missing,
            // SelectSingleNode returns null and the InnerText access there throws.
            genInfo.AppendChild(doc.CreateElement("PWSID"));
            genInfo.AppendChild(doc.CreateElement("PWSName"));
            genInfo.AppendChild(doc.CreateElement("SourceID"));
            genInfo.AppendChild(doc.CreateElement("SourceName"));
            genInfo.AppendChild(doc.CreateElement("County"));
            genInfo.AppendChild(doc.CreateElement("PlantID"));
            genInfo.AppendChild(doc.CreateElement("SubmittedBy"));

            data.AppendChild(genInfo);

            // Columns
            XmlNode columns = doc.CreateElement("Columns");
            // Creates Col01 to Col29, including the computed columns 20, 21 and 23, because
            // GetFields reads FacName, LocName, ParName and Decimals from every one of the 29.
            for (int i = 1; i < 30; i++)
            {
                // D2 pads to two digits, so i = 7 gives Col07, matching the names that
                // GenerateData and GetFields build the same way.
                XmlNode col = doc.CreateElement(string.Format("Col{0:D2}", i));

                col.AppendChild(doc.CreateElement("FacName"));
                col.AppendChild(doc.CreateElement("LocName"));
                col.AppendChild(doc.CreateElement("ParName"));

                if (i == 10 || i == 11) // Two Chemical Columns
                {
                    // Only these two columns get a Header element, and GetFields reads Header only
                    // for them.
                    col.AppendChild(doc.CreateElement("Header"));
                }

                col.AppendChild(doc.CreateElement("Decimals"));

                columns.AppendChild(col);
            }

            data.AppendChild(columns);

            // Verify Screen
            XmlNode verifyData = doc.CreateElement("VerifyData");

            // Left empty here and copied out unchanged by GetVariables under the same names.
            verifyData.AppendChild(doc.CreateElement("DidContinuousFail"));
            verifyData.AppendChild(doc.CreateElement("ContinuousTurbidity"));
            verifyData.AppendChild(doc.CreateElement("WeeklyGrabVerification"));
            verifyData.AppendChild(doc.CreateElement("MaxVariationNTU"));
            verifyData.AppendChild(doc.CreateElement("AnthraciteDesignSpec"));
            verifyData.AppendChild(doc.CreateElement("SandDesignSpec"));
            verifyData.AppendChild(doc.CreateElement("GarnetDesignSpec"));
            verifyData.AppendChild(doc.CreateElement("LastInspectionDate"));
            verifyData.AppendChild(doc.CreateElement("NumFiltersMediaLoss"));

            data.AppendChild(verifyData);


            // Assemble all the report settings
            root.AppendChild(data);
            doc.AppendChild(root);

            return doc;
        }
        #endregion

        #region Report
        /// <summary>
        /// Opens the List &amp; Label designer on this report's template after defining the current
        /// month's variables and a blank field row.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a ReportSource the method does nothing.
            if (ReportSource != null)
            {
                // The template is looked up in an lst folder next to the executable.
                string template = Path.Combine(
                        Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"),
                        GetTemplate());

                if (File.Exists(template))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // set up and call report engine
                        GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));
                        // GenerateData must run before this call, because the totals, averages and
                        // turbidity summary in GetVariables come from _tdaList.
                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        // A dayOfMonth of -1 makes GetFields return the all-blank row, which
                        // defines every field name without looking up any day's data.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1), LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle,
                            "Operator10® Reporting - " + ReportDesc,
                            LlProject.List, template);


                        // The cursor is restored here on success and again in the catch block,
                        // because an exception skips these lines.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also cancels the running print job through LlPrintAbort.
                        if (e is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }

                        // Aborts, licence violations and missing entry points end silently. Any
                        // other exception is shown with the template path, its backslashes turned
                        // into forward slashes.
                        if (!(e is LL_User_Aborted_Exception) &&
                            !(e is LL_LicenseViolation_Exception) &&
                            !(e is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print,
                                template.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Delete files that ListLabel creates during processing.
                        File.Delete(Path.ChangeExtension(template, ".~lst"));
                        // File.Delete does not throw for a file that does not exist, so none of
                        // these deletions needs an existence check.
                        File.Delete(Path.ChangeExtension(template, ".lsp"));
                        File.Delete(Path.ChangeExtension(template, ".lsv"));
                        File.Delete(Path.ChangeExtension(template, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user.
                    ErrorHandler.WriteError(
                        String.Format("{0}\tCannot print report, template file not found: {1}",
                                                                    DateTime.Now, template));
                    ErrorHandler.Show("Cannot find the template file: " +
                                template, "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the print map for one month: the variables once, then one fields row per calendar
        /// day.
        /// </summary>
        public override ReportMap GetReportMap(System.DateTime ReportDate, System.DateTime PrintDate)
        {
            ReportMap Map = new ZendeLia.ReportMap(base.ReportName);
            if (ReportSource != null)
            {
                // Any date is moved to the first day of its month, and DateTime.MinValue stands
                // for the current month. A PrintDate of MinValue means today.
                ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;

                try
                {
                    string lstFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(lstFile);

                    GenerateData(ReportDate);

                    Map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Rows run from day 1 to the month's length, so a 30-day month gives 30 rows.
                    // GetFields relies on this range to build valid dates.
                    for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                    {
                        Map.AddFieldsRow(GetFields(ReportDate, day));
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged, so the caller may receive a map with its LST path
                    // set but some variables or rows missing.
                    ErrorHandler.WriteError(String.Format("Error in rptBellanex_SWTR_PlantMonthly::GetReportMap():\n{0}", ex));
                }
            }

            return Map;
        }

        /// <summary>
        /// Rebuilds _tdaList with one daily series per queried column for the month of reportDate.
        /// GetVariables and GetFields read it, so it must run first for the same month.
        /// </summary>
        private void GenerateData(DateTime reportDate)
        {
            // Clearing is required because Dictionary.Add throws on a duplicate key, so a second
            // run without it would fail.
            _tdaList.Clear();

            XmlNode columns = ReportSource.SelectSingleNode("CyvaRix/Data/Columns");
            // Without a Columns node _tdaList stays empty, and GetVariables then emits zeros and
            // empty totals.
            if (columns != null)
            {
                for (int i = 1; i < 30; i++)
                {
                    if (i != 20 && i != 21) // Average CFE and # over 0.3 are calculated, not queried
                    {
                        // Each of the 27 queried column nodes must exist with FacName, LocName and
                        // ParName. Otherwise SelectSingleNode returns null and the InnerText
                        // access throws.
                        XmlNode col = columns.SelectSingleNode(string.Format("Col{0:D2}", i));
                        string facName = col.SelectSingleNode("FacName").InnerText;
                        string locName = col.SelectSingleNode("LocName").InnerText;
                        string parName = col.SelectSingleNode("ParName").InnerText;

                        // An invalid column gets an empty TypedDataArray instead of no entry. This
                        // keeps keys 1 to 19 and 22 to 29 present, so the direct indexing of 14 to
                        // 19 in GetVariables does not throw. Column 23 is queried here even though
                        // GetFields computes its daily value.
                        if (dataLP.IsValidLP(facName, locName, parName))
                        {
                            TypedData.GenericMethod gm = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                            Context c = new Context(facName, locName, parName, reportDate, gm, false);
                            // PriorTo is set to the day after LastOfMonth, which is the first day
                            // of the following month.
                            c.PriorTo = DateTimeEx.LastOfMonth(reportDate).AddDays(1);

                            // Built with Range.Daily. GetFields later picks each day's element
                            // with GetElementByDateTime.
                            _tdaList.Add(i, new TypedDataArray(Range.Daily, c, true, true));
                        }
                        else
                        {
                            _tdaList.Add(i, new TypedDataArray());
                        }
                    }
                }
            }
        }

        #region Variables
        /// <summary>
        /// Gets the fields that have variable locations (i.e. they don't repeat) for this report.
        /// </summary>
        /// <param name="ReportDate">Date for which to gather information.</param>
        /// <param name="PrintDate">Date the report is printed.</param>
        /// <returns>List of variable fields.</returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Only the first eight characters of the yyyymmddhhmm string are kept, which is the
            // date part that Date_yyyymmdd takes.
            fields.Add(new LLDataItem("ReportDate",
                DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            fields.Add(new LLDataItem("PrintDate",
                DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            fields.Add(new LLDataItem("Percent",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText));
            fields.Add(new LLDataItem("OffsetX",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset").InnerText));
            fields.Add(new LLDataItem("OffsetY",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset").InnerText));
            fields.Add(new LLDataItem("PWSID",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSID").InnerText));
            fields.Add(new LLDataItem("PWSName",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSName").InnerText));
            fields.Add(new LLDataItem("SourceID",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SourceID").InnerText));
            fields.Add(new LLDataItem("SourceName",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SourceName").InnerText));
            fields.Add(new LLDataItem("County",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
            fields.Add(new LLDataItem("PlantID",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantID").InnerText));
            fields.Add(new LLDataItem("SubmittedBy",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SubmittedBy").InnerText));

            fields.Add(new LLDataItem("DidContinuousFail",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/DidContinuousFail").InnerText));
            fields.Add(new LLDataItem("ContinuousTurbidity",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/ContinuousTurbidity").InnerText));
            fields.Add(new LLDataItem("WeeklyGrabVerification",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/WeeklyGrabVerification").InnerText));
            fields.Add(new LLDataItem("MaxVariationNTU",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/MaxVariationNTU").InnerText));
            fields.Add(new LLDataItem("AnthraciteDesignSpec",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/AnthraciteDesignSpec").InnerText));
            fields.Add(new LLDataItem("SandDesignSpec",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SandDesignSpec").InnerText));
            fields.Add(new LLDataItem("GarnetDesignSpec",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/GarnetDesignSpec").InnerText));
            fields.Add(new LLDataItem("LastInspectionDate",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/LastInspectionDate").InnerText));
            fields.Add(new LLDataItem("NumFiltersMediaLoss",
                ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/NumFiltersMediaLoss").InnerText));

            // Decimals are read only for columns 1 to 14, 20, 21 and 23 to 29, so 15 to 19 and 22
            // keep 0. A missing node leaves 0, and so does unparsable text, because TryParse sets
            // its out argument to 0 on failure.
            for (int i = 1; i < 30; i++)
            {
                Int32 decimals = 0;
                if ((i <= 14 || i == 20 || i == 21 || i > 22))
                {
                    XmlNode dec = ReportSource.SelectSingleNode(
                        string.Format("CyvaRix/Data/Columns/Col{0:D2}/Decimals", i));
                    if (dec != null)
                    {
                        Int32.TryParse(dec.InnerText, out decimals);
                    }
                }

                // Totals cover columns 1 to 11 and 21. GenerateData never adds key 21, so
                // C21.Total is always the empty string. Any other missing key also yields an empty
                // total.
                if (i < 12 || i == 21)
                {
                    // Totals
                    if (_tdaList.ContainsKey(i))
                    {
                        // The sum of the month's daily values, formatted with the column's decimal
                        // places.
                        TypedData td = _tdaList[i].Sum();
                        td.DecimalPlaces = decimals;
                        fields.Add(new LLDataItem(String.Format("C{0:D2}.Total", i), td.ToString()));
                    }
                    else
                    {
                        fields.Add(new LLDataItem(String.Format("C{0:D2}.Total", i), ""));
                    }
                }
                // Averages cover columns 1 to 13, 20 and 23 to 29. Column 20 is never a key, so
                // its average is empty. Column 23's average comes from its queried series, not
                // from the per-day values that GetFields computes.
                if (i < 14 || i == 20 || i > 22)
                {
                    // Averages
                    if (_tdaList.ContainsKey(i))
                    {
                        TypedData td = _tdaList[i].Avg();
                        td.DecimalPlaces = decimals;
                        fields.Add(new LLDataItem(String.Format("C{0:D2}.Average", i), td.ToString()));
                    }
                    else
                    {
                        fields.Add(new LLDataItem(String.Format("C{0:D2}.Average", i), ""));
                    }
                }
            }

            // _tdaList is empty when GenerateData has not filled it, for example when there is no
            // Columns node. Otherwise keys 14 to 19 always exist.
            if (_tdaList.Count > 0)
            {
                #region Turbidity Performance Summary
                Int32 NumCFESamples = 0;
                Int32 NumCFESamplesExceed = 0;
                Int32 DaysCFEExceed = 0;
                // Counts are pooled over the six CFE columns 14 to 19: every sample, samples above
                // 0.3, and values of 1.05 or more, which feed DaysCFEExceed.
                for (int i = 14; i <= 19; i++)
                {
                    NumCFESamples += _tdaList[i].Count;
                    NumCFESamplesExceed += _tdaList[i].Count(x => x.Value > 0.3);
                    DaysCFEExceed += _tdaList[i].Count(x => x.Value >= 1.05);
                }

                fields.Add(new LLDataItem("NumCFESamples", NumCFESamples.ToString()));
                fields.Add(new LLDataItem("NumCFESamplesExceed", NumCFESamplesExceed.ToString()));

                // The share of samples at or below 0.3, as a percentage. For example, 180 samples
                // with 9 above 0.3 give (1 - 9/180) × 100 = 95. Zero samples yield 0 rather than a
                // division by zero.
                double TurbidityPerformancePct = NumCFESamples > 0
                    ? (1.0 - ((double)NumCFESamplesExceed / (double)NumCFESamples)) * 100.0
                    : 0.0;
                // Math.Round with 0 digits rounds halves to even, so 92.5 prints as 92 and 93.5 as
                // 94.
                fields.Add(new LLDataItem("TurbidityPerformancePct", Math.Round(TurbidityPerformancePct, 0).ToString()));

                fields.Add(new LLDataItem("DaysCFEExceed", DaysCFEExceed.ToString()));
                #endregion
            }
            else
            {
                // The same four variable names are defined with zeros, so the template finds them
                // even without data.
                fields.Add(new LLDataItem("NumCFESamples", "0"));
                fields.Add(new LLDataItem("NumCFESamplesExceed", "0"));
                fields.Add(new LLDataItem("TurbidityPerformancePct", "0"));
                fields.Add(new LLDataItem("DaysCFEExceed", "0"));
            }

            return fields;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Gets the information for a single row of fields using the provided report date
        /// and day of month.  Use a dayOfMonth of -1 to get a blank row.
        /// </summary>
        /// <param name="ReportDate">Date for which to gather information.</param>
        /// <param name="dayOfMonth">Day of the month for which to gather information.</param>
        /// <returns>List of fields ready for the report engine.</returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 dayOfMonth)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // Blank row with the same field names as a data row, all empty: C10 and C11 headers,
            // C01 to C29 results and C30.Remark.
            if (dayOfMonth == -1) // create blanks
            {
                for (int i = 1; i < 30; i++)
                {
                    // Headers
                    if (i == 10 || i == 11)
                    {
                        fields.Add(new LLDataItem(string.Format("C{0:D2}.Header", i), ""));
                    }

                    // Results
                    fields.Add(new LLDataItem(string.Format("C{0:D2}.Result", i), ""));
                }

                fields.Add(new LLDataItem("C30.Remark", ""));
            }
            else
            {
                // Without a Columns node the row comes back with no fields at all, not even
                // C30.Remark.
                XmlNode columns = ReportSource.SelectSingleNode("CyvaRix/Data/Columns");
                if (columns != null)
                {
                    // cfeSamples collects this row's readings from columns 14 to 19. Columns 20,
                    // 21 and 23 read it, so the loop must reach them after 19.
                    TypedDataArray cfeSamples = new TypedDataArray();
                    // Columns 14 to 19 all display with column 14's decimal places.
                    Int32 decimals4CFESamples = 0;
                    for (int i = 1; i < 30; i++)
                    {
                        XmlNode col = columns.SelectSingleNode(string.Format("Col{0:D2}", i));
                        string facName = col.SelectSingleNode("FacName").InnerText;
                        string locName = col.SelectSingleNode("LocName").InnerText;
                        string parName = col.SelectSingleNode("ParName").InnerText;

                        // Headers
                        if (i == 10 || i == 11)
                        {
                            fields.Add(new LLDataItem(string.Format("C{0:D2}.Header", i),
                                                   col.SelectSingleNode("Header").InnerText));
                        }

                        // Results
                        TypedData oneResult = TypedData.Blank;
                        Int32 decimalPlaces = 0;
                        // TryParse leaves 0 when the text is empty or not a number.
                        Int32.TryParse(col.SelectSingleNode("Decimals").InnerText, out decimalPlaces);

                        if (i == 14) // first CFE column
                        {
                            decimals4CFESamples = decimalPlaces;
                        }

                        // Keys 20 and 21 never exist in _tdaList, so they and column 23 are named
                        // here explicitly to reach the computed branches.
                        if (_tdaList.ContainsKey(i) || i == 20 || i == 21 || i == 23)
                        {
                            // dayOfMonth must be a real day of ReportDate's month, or the DateTime
                            // constructor throws ArgumentOutOfRangeException.
                            DateTime dateToFind = new DateTime(ReportDate.Year, ReportDate.Month, dayOfMonth);
                            if (i == 20)
                            {
                                // The average of this day's CFE readings, shown with column 14's
                                // decimals.
                                oneResult = cfeSamples.Avg();
                                oneResult.DecimalPlaces = decimals4CFESamples;
                            }
                            else if (i == 21)
                            {
                                // The number of this day's CFE readings above 0.3. For example,
                                // readings 0.1, 0.35 and 0.4 give 2.
                                oneResult = new TypedData(cfeSamples.Count(x => x.Value > 0.3));
                                oneResult.DecimalPlaces = 0;
                            }
                            else if (i == 23)
                            {
                                // Percent reduction from column 12's reading for the day to the
                                // day's average CFE reading. For example, raw 5.0 with a CFE
                                // average of 0.1 gives (5.0 - 0.1) / 5.0 × 100 = 98.0, shown with
                                // one decimal.
                                TypedData maxRawTurb = _tdaList[12].GetElementByDateTime(dateToFind);
                                if (maxRawTurb != null)
                                {
                                    TypedData rawTurb = (maxRawTurb == null ? TypedData.Blank : maxRawTurb);
                                    oneResult = new TypedData(((rawTurb.Value - cfeSamples.Avg().Value) / rawTurb.Value) * 100);
                                }
                                else
                                {
                                    // A day without a column 12 reading leaves this cell blank.
                                    oneResult = TypedData.Blank;
                                }
                                oneResult.DecimalPlaces = 1;
                            }
                            else
                            {
                                // A day with no element keeps the initial TypedData.Blank.
                                TypedData td = _tdaList[i].GetElementByDateTime(dateToFind);
                                if (td != null)
                                {
                                    oneResult = td;
                                }

                                if (oneResult != null)
                                {
                                    // CFE readings are added to cfeSamples for the computed
                                    // columns and shown with column 14's decimals rather than
                                    // their own.
                                    if (i >= 14 && i <= 19)
                                    {
                                        cfeSamples.Add(oneResult);
                                        oneResult.DecimalPlaces = decimals4CFESamples;
                                    }
                                    else
                                    {
                                        oneResult.DecimalPlaces = decimalPlaces;
                                    }
                                }
                            }
                        }

                        // Each of the 29 columns adds one Result field, formatted through
                        // TypedData.ToString.
                        fields.Add(new LLDataItem(String.Format("C{0:D2}.Result", i), oneResult.ToString()));
                    }

                    fields.Add(new LLDataItem("C30.Remark", ""));
                }
            }

            return fields;
        }
        #endregion

        /// <summary>
        /// Returns true without reading its arguments, so converting an old report source always
        /// reports success.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            return true;
        }

        /// <summary>
        /// Two verify forms, matching VerifyFormsCount, each built on the same ReportMap.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>
            {
                new frmVerifyData(Map),
                new frmVerifyComments(Map)
            };
        }
        #endregion

        /// <summary>
        /// Daily series keyed by column number. GenerateData rebuilds this instance state, and
        /// GetVariables and GetFields read it, so those two see whichever month was generated last.
        /// </summary>
        private Dictionary<int, TypedDataArray> _tdaList = new Dictionary<int, TypedDataArray>();
    }
}
