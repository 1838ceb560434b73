/*
 * Builds the BioSolids summary report for one facility and biosolid location chosen in the
 * report's XML source. It produces per-parameter totals in pounds and kilograms over a span of
 * months, plus an optional list of land applications with computed dry tons. GetNewReportSource
 * creates the XML skeleton whose Reporting and GeneralProperties nodes every later read depends
 * on. GetReportMap resets TotalLorbelio, takes header variables from GetVariables, then takes rows
 * from the bool overload of GetFields, which sets TotalLorbelio to the row count before it is
 * written back as a variable. DesignReport instead feeds the List & Label designer the same
 * variables and the placeholder fields from the Int32 overload.
 */
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class rptBiosolidsSummary : baseReport
    {
        #region Public Properties
        public override String ReportState
        {
            get { return ""; }
        }

        public override String ReportDesc
        {
            get { return "BioSolids - BioSolids Summary Report"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        public override String ReportEditor
        {
            // Copied into the Editor element of every report source made by GetNewReportSource.
            get { return "rptBiosolidsSummary.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeBioSolids.Bio_BiosolidsSummary; }
        }

        public override Int32 ReleaseNum
        {
            // Copied as text into the ReleaseNumber element of new report sources.
            get { return 2501; }
        }

        public override Boolean IsCustom
        {
            get { return false; }
        }

        public override Boolean IsListStyle
        {
            get { return false; }
        }

        public override Size NavImageSize
        {
            get { return new Size(400, 300); }
        }

        public override byte[] GuidanceResource
        {
            get { return Resources.Guidance; }
        }

        public override Image NavImageResource
        {
            get { return Resources.NavImage; }
        }
        #endregion
        #region Private Properties
        /// <summary>
        /// Row count shared between GetFields and GetReportMap: the bool overload of GetFields sets
        /// it to the number of parameter rows, and both GetFields overloads set it to 1 when they
        /// emit a placeholder row. GetReportMap reads it after the rows are built.
        /// </summary>
        TypedData TotalLorbelio = new TypedData(0);
        #endregion
        #region Constructors
        public rptBiosolidsSummary() : base() { }
        /// <summary>
        /// The flag is passed unchanged to baseReport.
        /// </summary>
        public rptBiosolidsSummary(Boolean InitListLabel) : base(InitListLabel) { }
        #endregion

        #region Public Methods
        public override List<Object> GetSetupDialogs()
        {
            // The dialog names match the keys used by GetNavigationRegions and the page names
            // handled by GetToolTip.
            return new List<Object>
            {
                new frmGeneralProperties(),
                new frmBiosolid()
            };
        }

        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // Horizontal shift added to every x coordinate below. For example, the first
            // frmBiosolid box spans x 72 to 198 rather than 22 to 148.
            int buttonColInc = 50;

            Dictionary<string, Rectangle[]> NavRegions = new Dictionary<string, Rectangle[]>();
            // frmBiosolid owns two separate areas of the navigation image, so its entry holds two
            // rectangles.
            NavRegions.Add("frmBiosolid", new Rectangle[] { RectangleFromPoints(new Point(22 + buttonColInc, 63), new Point(148 + buttonColInc, 140)),
                                                            RectangleFromPoints(new Point(24 + buttonColInc, 162), new Point(274 + buttonColInc, 280)) });
            // The general properties area spans almost the whole image height and width, shifted
            // by the same offset.
            NavRegions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + buttonColInc, 1), new Point(299 + buttonColInc, 399)) });
            return NavRegions;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // The tooltip depends only on PageName. An unrecognised page name is returned as its
            // own tooltip.
            string toolTipText = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    toolTipText = "General Properties";
                    break;
                case "frmBiosolid":
                    toolTipText = "BioSolid";
                    break;
            }
            return toolTipText;
        }

        public override XmlDocument GetNewReportSource()
        {
            // Every element created here is later read by GetVariables or GetFields through
            // SelectSingleNode(...).InnerText. If an element is removed, SelectSingleNode returns
            // null and those reads fail.
            XmlDocument newReportSource = new XmlDocument();
            XmlNode rootNode = newReportSource.CreateElement("CyvaRix");
            XmlNode propertiesNode = newReportSource.CreateElement("Properties");
            XmlNode element = newReportSource.CreateElement("ReportType");
            element.InnerText = this.ReportDesc;
            propertiesNode.AppendChild(element);
            element = newReportSource.CreateElement("ReleaseNumber");
            element.InnerText = this.ReleaseNum.ToString();
            propertiesNode.AppendChild(element);
            element = newReportSource.CreateElement("Editor");
            element.InnerText = this.ReportEditor;
            propertiesNode.AppendChild(element);
            element = newReportSource.CreateElement("Template");
            element.InnerText = "rptBiosolidsSummary.lst";
            propertiesNode.AppendChild(element);
            rootNode.AppendChild(propertiesNode);

            // GeneralProperties holds page layout settings. ReportTitle, Comment and
            // BeginningPageNum start empty, and GetVariables passes their text straight to the
            // template.
            XmlNode dataNode = newReportSource.CreateElement("Data");
            XmlNode gpNode = newReportSource.CreateElement("GeneralProperties");
            gpNode.AppendChild(newReportSource.CreateElement("ReportTitle"));
            gpNode.AppendChild(newReportSource.CreateElement("Comment"));
            XmlNode pageSizePercentEl = newReportSource.CreateElement("PageSizePercent");
            pageSizePercentEl.InnerText = "100";
            gpNode.AppendChild(pageSizePercentEl);
            XmlNode pageXOffsetEl = newReportSource.CreateElement("PageXOffset");
            pageXOffsetEl.InnerText = "0";
            gpNode.AppendChild(pageXOffsetEl);
            XmlNode pageYOffsetEl = newReportSource.CreateElement("PageYOffset");
            pageYOffsetEl.InnerText = "0";
            gpNode.AppendChild(pageYOffsetEl);
            gpNode.AppendChild(newReportSource.CreateElement("BeginningPageNum"));
            dataNode.AppendChild(gpNode);
            XmlNode brNode = newReportSource.CreateElement("Reporting");
            XmlNode msNode = newReportSource.CreateElement("MonthsReported");
            // One month is the default span. GetVariables and GetFields also fall back to 1 when
            // this text does not parse.
            msNode.InnerText = "1";
            brNode.AppendChild(msNode);
            brNode.AppendChild(newReportSource.CreateElement("FacName"));
            brNode.AppendChild(newReportSource.CreateElement("LocName"));
            // Zero decimals by default. The text is parsed into the DecimalPlaces used for every
            // total and conversion.
            XmlNode ddEl = newReportSource.CreateElement("DecimalPrecision");
            ddEl.InnerText = "0";
            brNode.AppendChild(ddEl);
            // Only the exact text "1" turns on the application list in GetFields, so the default
            // "0" leaves it off.
            XmlNode iaEl = newReportSource.CreateElement("IncludeAppList");
            iaEl.InnerText = "0";
            brNode.AppendChild(iaEl);
            dataNode.AppendChild(brNode);

            rootNode.AppendChild(dataNode);
            newReportSource.AppendChild(rootNode);

            return newReportSource;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a loaded report source nothing happens, because the variable and field
            // builders read their settings from it.
            if (this.ReportSource != null)
            {
                // The template is looked up in an "lst" folder beside the executable, under the
                // name returned by GetTemplate.
                string tplFileName = System.IO.Path.Combine(
                                        System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"),
                                        this.GetTemplate());

                if (File.Exists(tplFileName))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer gets sample data for the month containing today, so
                        // ReportDate is the first of the current month.
                        DateTime PrintDate = DateTime.Today;
                        DateTime ReportDate = ZendeLia.DateTimeEx.FirstOfMonth(PrintDate);

                        // Variables are built before the fields, so the TotalLorbelio variable
                        // carries whatever value the field held at this point.
                        LLDataItemCollection vars = GetVariables(ReportDate, PrintDate);
                        this.AddVariablesToLL(vars, LL);

                        // Position -1 selects the placeholder overload of GetFields, which shows
                        // field names such as tFacName in the designer. It also sets TotalLorbelio
                        // to 1.
                        this.AddFieldsToLL(this.GetFields(ReportDate, -1), LL);

                        // Opens the List & Label layout designer on the template, owned by the
                        // given window.
                        LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, tplFileName);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // The wait cursor is cleared on both paths because the finally block does
                        // not reset it.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort ends the pending print job and shows no message.
                        if (ex is LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();

                        // User aborts, license violations and EntryPointNotFoundException are
                        // passed over silently. Any other error is shown with the template path
                        // written with forward slashes.
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, tplFileName.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // These delete the files that share the template's base name but carry the
                        // extensions .~lst, .lsp, .lsv and .ll. File.Delete does not throw when
                        // such a file is absent.
                        File.Delete(Path.ChangeExtension(tplFileName, ".~lst"));
                        File.Delete(Path.ChangeExtension(tplFileName, ".lsp"));
                        File.Delete(Path.ChangeExtension(tplFileName, ".lsv"));
                        File.Delete(Path.ChangeExtension(tplFileName, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, tplFileName));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", tplFileName), "Cannot Print Report");
                }
            }
        }

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // When there is no report source, the map is returned with only its name.
            ReportMap rm = new ReportMap(this.ReportName);
            if (this.ReportSource != null)
            {
                // A default DateTime means "not given" and becomes the first of the current month.
                // Any other date is moved to the first of its own month, so a mid-month date still
                // covers whole months.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
                try
                {
                    string tplFileName = System.IO.Path.Combine(
                        System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"),
                        GetTemplate());
                    rm.SetLSTPath(tplFileName);

                    // The reset must come before GetVariables, so the TotalLorbelio variable
                    // starts at 0 until it is overwritten below.
                    TotalLorbelio = new TypedData(0);

                    rm.AddVariables(GetVariables(ReportDate, PrintDate));

                    List<LLDataItemCollection> fields = new List<LLDataItemCollection>();
                    // With one argument this call resolves to the bool overload with EmptyRow
                    // false. The Int32 overload needs an explicit Position.
                    foreach (LLDataItemCollection row in this.GetFields(ReportDate))
                    {
                        fields.Add(row);
                    }
                    // If the first pass yields no rows, a second pass with EmptyRow set to true is
                    // appended instead.
                    if (fields.Count < 1)
                    {
                        foreach (LLDataItemCollection row in this.GetFields(ReportDate, true))
                        {
                            fields.Add(row);
                        }
                    }

                    foreach (LLDataItemCollection row in fields)
                    {
                        rm.AddFieldsRow(row);
                    }

                    // At this point TotalLorbelio holds the row count set by GetFields, so this
                    // replaces the earlier value added by GetVariables.
                    rm.SetVariableValue("TotalLorbelio", TotalLorbelio.ToString());

                }
                catch (Exception ex)
                {
                    // Errors are only logged, so a failure part way through returns a map with
                    // whatever variables and rows were already added.
                    ErrorHandler.WriteError($"Error in rptBiosolidsSummary::GetReportMap() - {ex.ToString()}");
                }
            }
            return rm;
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // The first eight characters of the yyyyMMddHHmm text give the yyyyMMdd form the
            // Date_yyyyMMdd type expects.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            vars.Add(new LLDataItem("ReportTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/ReportTitle").InnerText));
            vars.Add(new LLDataItem("BeginningPageNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/BeginningPageNum").InnerText));
            vars.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Comment").InnerText));

            // Unparsable text gives one month. Zero or negative values parse normally and are
            // passed on unchanged to the totals below.
            int iMonths = 1;
            string sMonths = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonthsReported").InnerText;
            if (!Int32.TryParse(sMonths, out iMonths)) iMonths = 1;
            vars.Add(new LLDataItem("MonthsReported", iMonths.ToString()));
            vars.Add(new LLDataItem("IncludeAppList", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IncludeAppList").InnerText, LlFieldType.Text));

            // This reads the field's current value. GetReportMap and DesignReport differ in what
            // that value is at this moment.
            vars.Add(new LLDataItem("TotalLorbelio", TotalLorbelio.ToString().ToString(), LlFieldType.Text));

            // On parse failure TryParse leaves iDecimals at 0. However, the raw text sDecimals,
            // not the parsed number, is what goes into the DecimalPrecision variable.
            int iDecimals = 0;
            string sDecimals = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DecimalPrecision").InnerText;
            int.TryParse(sDecimals, out iDecimals);

            string fname = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FacName").InnerText;
            string locname = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LocName").InnerText;

            vars.Add(new LLDataItem("FacName", fname));
            vars.Add(new LLDataItem("Site", locname));
            vars.Add(new LLDataItem("DecimalPrecision", sDecimals));


            // Every variable name below is added on both branches, so the template always finds
            // the same set. An invalid facility and location pair gets empty strings.
            if (dataLocation.IsValidLocation(fname, locname))
            {
                string bioDesc = dataLocation.GetDescription(fname, locname);
                vars.Add(new LLDataItem("BiosolidDesc", bioDesc));
                vars.Add(new LLDataItem("BiosolidName", locname + " - " + bioDesc));
                string bioType = "";
                using (Sql sql = new Sql())
                {
                    SqlParams bioSqlParams = new SqlParams(new ZendeLiaSqlParam("@bioSiteName", locname));
                    string cmdText = $"SELECT Detail" +
                                     $" FROM \"{dataFacility.FacilityDir(fname, null)}_Location\"" +
                                     $" WHERE LocName = @bioSiteName";
                    // Detail is a binary column in the facility's own Location table. Its table
                    // name is built from the facility directory plus "_Location".
                    byte[] det = sql.ReadByteArray(cmdText, bioSqlParams);
                    // The array is pinned so that its address stays fixed while
                    // Marshal.PtrToStructure copies the bytes into a BioSolidDetail. The handle is
                    // freed right after.
                    GCHandle h = GCHandle.Alloc(det, GCHandleType.Pinned);
                    dataLocation.BioSolidDetail bioDet = (dataLocation.BioSolidDetail)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(dataLocation.BioSolidDetail));
                    h.Free();
                    // The numeric BioType is cast to LocBioType, and the enum member name becomes
                    // the displayed type.
                    bioType = ((dataLocation.LocBioType)bioDet.BioType).ToString();
                }
                vars.Add(new LLDataItem("BiosolidType", bioType));
                // Each total covers ReportDate up to, but not including, the date iMonths later. A
                // blank result, such as a parameter that is not valid for the location, is shown
                // as an empty string.
                TypedData tdTest = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), fname, locname, "~W_TONS", iDecimals);
                vars.Add(new LLDataItem("TotalTonsWet", tdTest.IsBlank() ? "" : tdTest.ToString()));
                tdTest = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), fname, locname, "~W_MTONS", iDecimals);
                vars.Add(new LLDataItem("TotalMetricTonsWet", tdTest.IsBlank() ? "" : tdTest.ToString()));
                tdTest = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), fname, locname, "~TONS", iDecimals);
                vars.Add(new LLDataItem("TotalTonsDry", tdTest.IsBlank() ? "" : tdTest.ToString()));
                tdTest = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), fname, locname, "~MTONS", iDecimals);
                vars.Add(new LLDataItem("TotalMetricTonsDry", tdTest.IsBlank() ? "" : tdTest.ToString()));
            }
            else
            {
                vars.Add(new LLDataItem("BiosolidDesc", ""));
                vars.Add(new LLDataItem("BiosolidName", ""));
                vars.Add(new LLDataItem("BiosolidType", ""));
                vars.Add(new LLDataItem("TotalTonsWet", ""));
                vars.Add(new LLDataItem("TotalMetricTonsWet", ""));
                vars.Add(new LLDataItem("TotalTonsDry", ""));
                vars.Add(new LLDataItem("TotalMetricTonsDry", ""));
            }

            return vars;
        }

        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // Position -1 is the designer case: every field's value is its own placeholder name.
            // AppSum fields stay empty so the date type can still be declared.
            if (Position == -1)
            {
                fields.Add(new LLDataItem("LineType", "tLineType", LlFieldType.Text));
                fields.Add(new LLDataItem("FacName", "tFacName"));
                fields.Add(new LLDataItem("LocName", "tLocName"));
                fields.Add(new LLDataItem("ParName", "tParName"));
                fields.Add(new LLDataItem("Pounds", "tPounds"));
                fields.Add(new LLDataItem("Kiliograms", "tKiliograms"));
                fields.Add(new LLDataItem("AppSum.Date", "", LlFieldType.Date_yyyyMMdd));
                fields.Add(new LLDataItem("AppSum.BioSite", ""));
                fields.Add(new LLDataItem("AppSum.Trips", ""));
                fields.Add(new LLDataItem("AppSum.Amount", ""));
                fields.Add(new LLDataItem("AppSum.Units", ""));
                fields.Add(new LLDataItem("AppSum.DryTons", ""));
                fields.Add(new LLDataItem("AppSum.DryMetricTons", ""));
                TotalLorbelio = new TypedData(1);
            }
            else
            {
                // Any other position gives one blank parameter row with LineType "0".
                fields.Add(new LLDataItem("LineType", "0", LlFieldType.Text));
                fields.Add(new LLDataItem("FacName", ""));
                fields.Add(new LLDataItem("LocName", ""));
                fields.Add(new LLDataItem("ParName", ""));
                fields.Add(new LLDataItem("Pounds", ""));
                fields.Add(new LLDataItem("Kiliograms", ""));
                fields.Add(new LLDataItem("AppSum.Date", "", LlFieldType.Date_yyyyMMdd));
                fields.Add(new LLDataItem("AppSum.BioSite", ""));
                fields.Add(new LLDataItem("AppSum.Trips", ""));
                fields.Add(new LLDataItem("AppSum.Amount", ""));
                fields.Add(new LLDataItem("AppSum.Units", ""));
                fields.Add(new LLDataItem("AppSum.DryTons", ""));
                fields.Add(new LLDataItem("AppSum.DryMetricTons", ""));
            }
            return fields;
        }

        /// <summary>
        /// Returns one row per parameter with LineType "0", followed, when IncludeAppList is "1",
        /// by application rows with LineType "1". If there are no applications, a single empty
        /// application row follows instead. Every row carries the same field set in the same order
        /// as the Int32 overload.
        /// </summary>
        public List<LLDataItemCollection> GetFields(DateTime ReportDate, bool EmptyRow = false)
        {
            List<LLDataItemCollection> fields = new List<LLDataItemCollection>();

            int iMonths = 1;
            // Months and decimals are parsed with the same fallbacks as in GetVariables, so the
            // header totals and the row totals use the same span and precision.
            string sMonths = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/MonthsReported").InnerText;
            if (!Int32.TryParse(sMonths, out iMonths)) iMonths = 1;

            int iDecimals = 0;
            string sDecimals = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DecimalPrecision").InnerText;
            int.TryParse(sDecimals, out iDecimals);

            string fname = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FacName").InnerText;
            string locname = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LocName").InnerText;

            if (dataLocation.IsValidLocation(fname, locname))
            {
                // The Metric option decides which unit the stored totals are in. The other unit is
                // derived from it below.
                bool bMetric = Sql.GetOptionBoolean("Metric");
                using (Sql sql = new Sql())
                {
                    string FacDir = dataFacility.FacilityDir(fname);
                    // Parameter names starting with '~' are excluded; the totals read through
                    // names such as ~W_TONS in GetVariables start with '~'. Rows come in ParName
                    // order.
                    DataTable table = sql.ReadDataTable("SELECT ParName FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName NOT LIKE '~%' ORDER BY ParName", new SqlParams(new ZendeLiaSqlParam("@facDir", FacDir), new ZendeLiaSqlParam("@locName", locname)));
                    int iRows = 0;
                    foreach (DataRow row in table.Rows)
                    {
                        LLDataItemCollection parItems = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                        parItems.Add(new LLDataItem("LineType", "0", LlFieldType.Text));
                        string parName = row["ParName"] as string;
                        parItems.Add(new LLDataItem("FacName", fname));
                        parItems.Add(new LLDataItem("LocName", locname));
                        parItems.Add(new LLDataItem("ParName", parName));

                        // Each parameter's total is read from a companion parameter made by
                        // prefixing "~B". For example, a parameter named X is totalled from ~BX.
                        string biosolPar = "~B" + parName;
                        TypedData parValue = GetReportTotalForFLP(ReportDate, ReportDate.AddMonths(iMonths), fname, locname, biosolPar, iDecimals);
                        // A blank total leaves both weight columns empty rather than showing zero.
                        if (parValue.IsBlank())
                        {
                            parItems.Add(new LLDataItem("Pounds", ""));
                            parItems.Add(new LLDataItem("Kiliograms", ""));
                        }
                        else
                        {
                            if (bMetric)
                            {
                                // In metric mode the stored value is kilograms. Pounds are derived
                                // from it: 10 becomes 22.046226218, then shown with iDecimals
                                // places.
                                parItems.Add(new LLDataItem("Kiliograms", parValue.ToString()));
                                parValue = new TypedData(parValue.Value * 2.2046226218);
                                parValue.DecimalPlaces = iDecimals;
                                parItems.Add(new LLDataItem("Pounds", parValue.ToString()));
                            }
                            else
                            {
                                parItems.Add(new LLDataItem("Pounds", parValue.ToString()));
                                // Otherwise the stored value is pounds and kilograms are derived:
                                // 10 becomes about 4.536 before rounding to iDecimals.
                                parValue = new TypedData(parValue.Value * 0.45359237001003544);
                                parValue.DecimalPlaces = iDecimals;
                                parItems.Add(new LLDataItem("Kiliograms", parValue.ToString()));
                            }
                        }
                        parItems.Add(new LLDataItem("AppSum.Date", "", LlFieldType.Date_yyyyMMdd));
                        parItems.Add(new LLDataItem("AppSum.BioSite", ""));
                        parItems.Add(new LLDataItem("AppSum.Trips", ""));
                        parItems.Add(new LLDataItem("AppSum.Amount", ""));
                        parItems.Add(new LLDataItem("AppSum.Units", ""));
                        parItems.Add(new LLDataItem("AppSum.DryTons", ""));
                        parItems.Add(new LLDataItem("AppSum.DryMetricTons", ""));
                        fields.Add(parItems);
                        iRows++;
                    }
                    // Counts parameter rows only; application rows added below do not change it.
                    // With no parameters it becomes 0, which leads GetReportMap to ask for a
                    // second pass.
                    TotalLorbelio = new TypedData(iRows);

                    if (ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IncludeAppList").InnerText.Equals("1"))
                    {
                        // Unlike the totals, this span is clamped to at least one month. The end
                        // is the first of the month after the span, so MonthsReported 3 covers
                        // three whole months from ReportDate.
                        DateTime endDate = DateTimeEx.FirstOfMonth(ReportDate.AddMonths(iMonths < 1 ? 1 : iMonths));
                        // The table name is the facility directory plus "_BioApp", and the
                        // facility name is placed into the select list as a literal after
                        // StringEx.SqlSafe. Only the biosolid and the dates are bound parameters.
                        string appSql = String.Format("SELECT '{1}' as FacName, \"Date\", BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, MethodType" +
                                                      " FROM \"{0}_BioApp\"" +
                                                      " WHERE BioSolid = @bioSolid AND \"Date\" >= @StartDate AND \"Date\" < @EndDate" +
                                                      " ORDER BY BioSiteName, \"Date\"", FacDir, StringEx.SqlSafe(fname));
                        // The dates are compared as yyyyMMdd text, which sorts in the same order
                        // as the dates themselves. The end date is excluded.
                        SqlParams appParams = new SqlParams(new ZendeLiaSqlParam("@bioSolid", locname), new ZendeLiaSqlParam("@StartDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8)), new ZendeLiaSqlParam("@EndDate", DateTimeEx.ToYYYYMMDDHHMM(endDate).Substring(0, 8)));
                        DataTable dtApps = sql.ReadDataTable(appSql, appParams);
                        // A null row produces a LineType "1" row with empty application columns,
                        // so the template still receives an application line.
                        if (dtApps.Rows.Count < 1)
                        {
                            fields.Add(GetApplicationsRowDataColumns(null, iDecimals));
                            return fields;
                        }

                        foreach (DataRow row in dtApps.Rows)
                        {
                            fields.Add(GetApplicationsRowDataColumns(row, iDecimals));
                        }
                        return fields;
                    }
                }
            }
            else
            {
                // An invalid facility and location pair yields one blank parameter row.
                // TotalLorbelio becomes 1 to count it.
                LLDataItemCollection parItems = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                parItems.Add(new LLDataItem("LineType", "0", LlFieldType.Text));
                parItems.Add(new LLDataItem("FacName", ""));
                parItems.Add(new LLDataItem("LocName", ""));
                parItems.Add(new LLDataItem("ParName", ""));
                parItems.Add(new LLDataItem("Pounds", ""));
                parItems.Add(new LLDataItem("Kiliograms", ""));
                parItems.Add(new LLDataItem("AppSum.Date", "", LlFieldType.Date_yyyyMMdd));
                parItems.Add(new LLDataItem("AppSum.BioSite", ""));
                parItems.Add(new LLDataItem("AppSum.Trips", ""));
                parItems.Add(new LLDataItem("AppSum.Amount", ""));
                parItems.Add(new LLDataItem("AppSum.Units", ""));
                parItems.Add(new LLDataItem("AppSum.DryTons", ""));
                parItems.Add(new LLDataItem("AppSum.DryMetricTons", ""));
                fields.Add(parItems);
                TotalLorbelio = new TypedData(1);
            }
            return fields;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sums the daily values of one facility, location and parameter from beginDate up to, but
        /// not including, endDate, with the given decimal places. Callers treat the Blank result
        /// for an invalid combination as an empty cell.
        /// </summary>
        private TypedData GetReportTotalForFLP(DateTime beginDate, DateTime endDate, string facName, string locName, string parName, int dec)
        {
            if (dataLP.IsValidLP(facName, locName, parName))
            {
                // PriorTo is set after construction to bound the range. The TypedDataArray below
                // is built over that range at daily resolution.
                var context = new dataFormula.Context(facName, locName, parName, beginDate, TypedData.GenericMethod.Default, false);
                context.PriorTo = endDate;
                var TotalValues = new TypedDataArray(dataData.Range.Daily, context, true, true);
                TypedData tmpResult = TotalValues.Sum();
                tmpResult.DecimalPlaces = dec;
                return tmpResult;
            }
            else
                return TypedData.Blank;
        }

        /// <summary>
        /// Builds one LineType "1" row. The parameter columns are always empty. Passing null leaves
        /// all application columns empty as well; otherwise they are filled from one _BioApp row.
        /// </summary>
        private LLDataItemCollection GetApplicationsRowDataColumns(DataRow row, int iDecimals)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            fields.Add(new LLDataItem("LineType", "1", LlFieldType.Text));
            fields.Add(new LLDataItem("FacName", ""));
            fields.Add(new LLDataItem("LocName", ""));
            fields.Add(new LLDataItem("ParName", ""));
            fields.Add(new LLDataItem("Pounds", ""));
            fields.Add(new LLDataItem("Kiliograms", ""));
            if (row == null)
            {
                fields.Add(new LLDataItem("AppSum.Date", "", LlFieldType.Date_yyyyMMdd));
                fields.Add(new LLDataItem("AppSum.BioSite", ""));
                fields.Add(new LLDataItem("AppSum.Trips", ""));
                fields.Add(new LLDataItem("AppSum.Amount", ""));
                fields.Add(new LLDataItem("AppSum.Units", ""));
                fields.Add(new LLDataItem("AppSum.DryTons", ""));
                fields.Add(new LLDataItem("AppSum.DryMetricTons", ""));
            }
            else
            {
                fields.Add(new LLDataItem("FacName", (string)row["FacName"]));

                // The date text is passed on unchanged to AppSum.Date. It is also parsed to fix
                // the date at which the biosolid properties are looked up.
                string sDate = (string)row["Date"];
                DateTime appDate = StringEx.ToDateTime(sDate);
                fields.Add(new LLDataItem("AppSum.Date", sDate, LlFieldType.Date_yyyyMMdd));
                string bioSite = (string)row["BioSolid"];
                short methodType = (short)row["MethodType"];
                TypedData trips = new TypedData(row["Trips"]);
                TypedData applied = new TypedData(row["Applied"]);
                applied.DecimalPlaces = iDecimals;
                dataBioApp.BioApplicationType appliedType = (dataBioApp.BioApplicationType)(short)row["AppliedType"];

                String MoistureContent;
                userVars.ParNames.TryGetValue("Par70318", out MoistureContent); //Moisture Content
                String SpecificGravity;
                userVars.ParNames.TryGetValue("Par72013", out SpecificGravity); //Sp Gravity

                // A blank density falls back to 1, so volume units are converted as if the
                // specific gravity were 1.
                TypedData bioDensity = GetBioValue(new dataFormula.Context((string)row["FacName"], bioSite, SpecificGravity, appDate, TypedData.GenericMethod.Default));
                if (bioDensity.IsBlank())  bioDensity = new TypedData(1);

                // The looked-up value is divided by 100 before the blank check. When it is blank,
                // the fallback is 1.
                TypedData bioMoisture = GetBioValue(new dataFormula.Context((string)row["FacName"], bioSite, MoistureContent, appDate, TypedData.GenericMethod.Default)) / 100;
                if (bioMoisture.IsBlank()) bioMoisture = new TypedData(1);

                TypedData tdApplied = GetCalcAppliedTons((short)row["AppliedType"], applied, bioDensity);
                // Example: 10 trips of 5 tons each, with a looked-up value of 20 giving 0.2,
                // yields 10 × 5 × 0.2 = 10 dry tons.
                TypedData drytons = trips * tdApplied * bioMoisture;
                drytons.DecimalPlaces = iDecimals;
                // The metric figure is the dry tons multiplied by 0.90718, so 10 gives 9.0718
                // before rounding to iDecimals.
                TypedData drymetrictons = drytons * 0.90718;
                drymetrictons.DecimalPlaces = iDecimals;

                fields.Add(new LLDataItem("AppSum.BioSite", (string)row["BioSiteName"]));
                fields.Add(new LLDataItem("AppSum.Trips", trips.IsBlank() ? "" : trips.ToString()));
                fields.Add(new LLDataItem("AppSum.Amount", applied.IsBlank() ? "" : applied.ToString()));
                fields.Add(new LLDataItem("AppSum.Units", appliedType.GetDescription()));
                fields.Add(new LLDataItem("AppSum.DryTons", drytons.IsBlank() ? "" : drytons.ToString()));
                fields.Add(new LLDataItem("AppSum.DryMetricTons", drymetrictons.IsBlank() ? "" : drymetrictons.ToString()));
            }

            return fields;
        }

        /// <summary>
        /// Converts one applied amount into tons according to its unit. An unrecognised unit
        /// returns Blank, which makes the computed dry tons blank as well.
        /// </summary>
        private TypedData GetCalcAppliedTons(int appliedType, TypedData applied, TypedData specGravity)
        {
            TypedData tdResult = TypedData.Blank;
            switch (appliedType)
            {
                case (int)dataBioApp.BioApplicationType.Tons:
                    tdResult = applied;
                    break;
                case (int)dataBioApp.BioApplicationType.Pounds:
                    // For example, 4000 becomes 2.
                    tdResult = applied / 2000;
                    break;
                case (int)dataBioApp.BioApplicationType.Gallons:
                    // For example, 1000 gallons at specific gravity 1 gives 1000 × 8.34 / 2000 =
                    // 4.17.
                    tdResult = (applied * specGravity) * 8.34d / 2000;
                    break;
                case (int)dataBioApp.BioApplicationType.MetricTons:
                    // For example, 1 becomes 1 / 0.45359 / 2 ≈ 1.1023. The Kilograms case gives
                    // the same result for 1000.
                    tdResult = applied / 0.45359 / 2;
                    break;
                case (int)dataBioApp.BioApplicationType.Kilograms:
                    tdResult = applied / 0.45359 / 2000;
                    break;
                case (int)dataBioApp.BioApplicationType.Liters:
                    tdResult = applied * specGravity / 0.45359 / 2000;
                    break;
                case (int)dataBioApp.BioApplicationType.CubicYards:
                    // The 27 turns cubic yards into cubic feet. dataFormula.CUFT_GAL then scales
                    // that to gallons before the same per-gallon factor used for the Gallons case.
                    tdResult = applied * specGravity * 27 * dataFormula.CUFT_GAL * 8.34d / 2000;
                    break;
                default:
                    break;
            }

            return tdResult;
        }

        /// <summary>
        /// The LP record's HourlyType picks which formula reads the value at the context's date. A
        /// missing connection leaves type at Int32.MinValue, which falls through to Blank.
        /// </summary>
        private TypedData GetBioValue(dataFormula.Context context)
        {
            Int32 type = Int32.MinValue;
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // The names are joined into the SQL text after StringEx.SqlSafe rather than
                    // bound as parameters.
                    type = sql.ReadInt("SELECT CAST(HourlyType AS INTEGER) FROM LP WHERE FacDir = '" + StringEx.SqlSafe(dataFacility.FacilityDir(context.FacName, sql)) + "' AND LocName = '" + StringEx.SqlSafe(context.LocName) + "' AND ParName = '" + StringEx.SqlSafe(context.ParName) + "'");
                }
            }
            switch (type)
            {
                // Type 0 yields Blank. Types 1 to 3 each use their own formula over the same LP
                // reference.
                case 0:
                    return TypedData.Blank;

                case 1:
                    return dataFormula.GetValue("LP(~,~)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));

                case 2:
                    return dataFormula.GetValue("M_AVG(LP(~,~),0,0,0,0)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));

                case 3:
                    return dataFormula.GetValue("D_NEXT(LP(~,~),0,0)", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
            }
            // Types 4 and above pass type - 3 as the last argument of D_LASTN, so type 5 passes 2.
            // Negative types other than the initial value also end in Blank.
            if (type >= 4)
            {
                return dataFormula.GetValue("D_LASTN(LP(~,~),0,0," + (type - 3).ToString() + ")", new dataFormula.Context(context.FacName, context.LocName, context.ParName, context.DateTime, context.DataMethod));
            }
            return TypedData.Blank;
        }

        public override Boolean ConvertReport(String FacName, RptSrcRecColl OldSourceRecs)
        {
            // Returns true without reading or changing the old records.
            return true;
        }
        #endregion
    }
}
