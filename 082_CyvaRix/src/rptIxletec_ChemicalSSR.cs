/*
 * Builds a monthly list report of chemical sample results, and an XML export of the same rows.
 * GenerateData walks every Section of the XML report source and reads one daily value for each day
 * of the report month. It then adds sampling-location and sampling-parameter details from the
 * database and stores each record in sampleDataList. GetReportMap and DesignReport call
 * GenerateData first and then GetVariables and GetFields, which read that shared list by 1-based
 * position, so GenerateData must run before any GetFields call. GetExportData later reads the
 * finished ReportMap by field name and writes one XML row per usable result. ConvertReport uses
 * CreateNewFLPNode to fill the Sections element that GenerateData reads.
 */
using ZendeLia;
using static ZendeLia.dataFormula;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Plugs into the baseReport framework through the overrides below. Each GenerateData call
    /// clears and refills the one sampleDataList, so every map built from the same instance reads
    /// whatever the latest call left there.
    /// </summary>
    public class rptIxletec_ChemicalSSR : baseReport
    {
        #region Constructors

        public rptIxletec_ChemicalSSR() : base() { }

        /// <summary>
        /// Forwards InitListLabel unchanged to the matching baseReport constructor.
        /// </summary>
        public rptIxletec_ChemicalSSR(bool InitListLabel) : base(InitListLabel) { }

        #endregion

        #region Abstract member overrides
        /// <summary>
        /// Fixed metadata read by the framework. ReportDesc also becomes the ReportType element of
        /// a new report source and part of the designer window title in DesignReport. ReportEditor
        /// becomes the Editor element.
        /// </summary>
        public override string ReportState { get { return "OH"; } }
        public override string ReportDesc { get { return "Ixletec Chemical SSR"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptIxletec_ChemicalSSR.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Ixletec_ChemicalSSR; } }
        /// <summary>
        /// Written as text into the ReleaseNumber element by GetNewReportSource.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return true; } }
        /// <summary>
        /// Matches the area GetNavigationRegions divides up: before its 50-pixel vertical offset,
        /// its rectangles stay within x 1..399 and y 1..299.
        /// </summary>
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }

        /// <summary>
        /// Only entry 0 is used. GetExportData passes it to BuildFileName together with the report
        /// date to name the single exported file.
        /// </summary>
        public override string[] ExportFileNames { get { return new string[] { "CHEM_SSR_%Y-%m-%d.xml"}; } }

        #endregion

        /// <summary>
        /// Shared state between GenerateData, which clears, fills and sorts it, and GetReportMap
        /// and GetFields, which read it by position. The reference is readonly, but the contents
        /// change on every GenerateData call.
        /// </summary>
        readonly List<SampleData> sampleDataList = new List<SampleData>();

        /// <summary>
        /// Column names of the SamplingLoc table. GenerateData joins them into a SELECT list and
        /// then reads each column back from the first row by the same name, so an entry here must
        /// match both the table and the name read later.
        /// </summary>
        readonly string[] samplingLocPoints = { "ID", "SampleNum", "PwsIDNum", "FacCode", "SampPointID", "SampTime", "SampleType", "SampLocType", "Comments" };
        /// <summary>
        /// Column names of the SamplingPar table, joined into the second SELECT in GenerateData.
        /// The stored column DataQualReslt ends up in the DataQuality property.
        /// </summary>
        readonly string[] samplingParPoints = { "AnalyteCode", "AnalCompDate", "AnalCompTime", "DataQualReslt", "DataQualReas", "MethodNum", "AnalyticalLab", "AnalystNumber", "QCDate" };
        /// <summary>
        /// Analyte codes that make GetExportData tag a row with SampleRuleCode "PB". The test is a
        /// substring test, so any analyte code containing one of these strings also matches.
        /// </summary>
        readonly string[] PB_AnalyteCodes = { "1022", "1030", "4370", "4372", "5000" };

        #region baseReport functions

        /// <summary>
        /// The class names of these three forms are the same strings used as keys in
        /// GetNavigationRegions and as cases in GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object> { new frmGeneralProperties(),
                                      new frmGeneralInformation(),
                                      new frmLPs() };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int iOffsetY = 50; // offset to move regions down to accomodate for buttons at the top
            Dictionary<string, Rectangle[]> retVal = new Dictionary<string, Rectangle[]>();
            // Each region is built from its top-left and bottom-right corners. For example, with
            // the offset the General Information box runs from (12, 87) to (100, 121).
            retVal.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(12, 37 + iOffsetY), new Point(100, 71 + iOffsetY)) });
            retVal.Add("frmLPs", new Rectangle[] { RectangleFromPoints(new Point(11, 79 + iOffsetY), new Point(390, 275 + iOffsetY)) });

            // General Properties
            retVal.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + iOffsetY), new Point(399, 299 + iOffsetY)) });
            
            // The General Properties rectangle runs from y 51 to 349, so it covers nearly the
            // whole image and overlaps both smaller regions.
            return retVal;
        }

        /// <summary>
        /// Maps a setup page name to its display caption. ReportSource and MousePosition are not
        /// consulted, and an unknown page name is returned unchanged.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string retVal = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    retVal = "General Properties";
                    break;
                case "frmGeneralInformation":
                    retVal = "General Information";
                    break;
                case "frmLPs":
                    retVal = "Sampling Locations";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Builds the empty XML skeleton of a new report: a CyvaRix root holding Properties (type,
        /// release, editor, template) and Data (GeneralProperties, GeneralInformation and an empty
        /// Sections element). GenerateData, GetVariables and ConvertReport later find these nodes
        /// by the exact paths created here, so renaming an element breaks them.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument retVal = new XmlDocument();

            // Create xml document
            XmlNode root = retVal.CreateElement("CyvaRix");

            // Add properties node
            XmlNode props = retVal.CreateElement("Properties");

            // Report Type
            XmlNode subNode = retVal.CreateElement("ReportType");
            subNode.InnerText = ReportDesc;
            props.AppendChild(subNode);

            // Release Number
            subNode = retVal.CreateElement("ReleaseNumber");
            subNode.InnerText = ReleaseNum.ToString();
            props.AppendChild(subNode);

            // Editor
            subNode = retVal.CreateElement("Editor");
            subNode.InnerText = ReportEditor;
            props.AppendChild(subNode);

            // Template
            subNode = retVal.CreateElement("Template");
            // The template name stored here is the one DesignReport and GetReportMap look up in
            // the lst folder through GetTemplate.
            subNode.InnerText = "rptIxletec_ChemicalSSR.lst";
            props.AppendChild(subNode);

            root.AppendChild(props);

            // Add data node
            XmlNode data = retVal.CreateElement("Data");

            // Add general properties node
            XmlNode genProps = retVal.CreateElement("GeneralProperties");

            // Add less than type value
            XmlNode ltType = retVal.CreateElement("LessThanType");
            // This text is handed unchanged to ReportHelpers.GetGenericMethod for every section in
            // GenerateData; its meaning is defined there.
            ltType.InnerText = "0x0FFF0F3F";
            genProps.AppendChild(ltType);

            // Add general properties sub items
            XmlNode genPropItem = retVal.CreateElement("PageSizePercent");
            // Page scale and offsets start at 100 and 0. ConvertReport may overwrite them from the
            // old tPercent, tOffsetX and tOffsetY records.
            genPropItem.InnerText = "100";
            genProps.AppendChild(genPropItem);
            genPropItem = retVal.CreateElement("PageXOffset");
            genPropItem.InnerText = "0";
            genProps.AppendChild(genPropItem);
            genPropItem = retVal.CreateElement("PageYOffset");
            genPropItem.InnerText = "0";
            genProps.AppendChild(genPropItem);
            data.AppendChild(genProps);

            // Add general information node
            XmlNode genInfo = retVal.CreateElement("GeneralInformation");

            // Add certification number
            genInfo.AppendChild(retVal.CreateElement("LabCertNumber"));
            // LabCertNumber starts empty. GetVariables exposes it as the LabID variable, which
            // GetExportData copies into the LabID element, and ConvertReport may fill it from
            // tLabID.
            data.AppendChild(genInfo);

            // Add Sections node
            XmlNode sections = retVal.CreateElement("Sections");

            // Sections starts with no children. Each Section later added by a caller of
            // CreateNewFLPNode becomes one facility/location/parameter series in GenerateData.
            data.AppendChild(sections);
            root.AppendChild(data);

            // Append root to document
            retVal.AppendChild(root);

            return retVal;
        }

        /// <summary>
        /// Returns null when there is no report source or no FLP, or when building the node throws.
        /// Otherwise it returns a Section element with FacName, LocName, ParName, LocDescription
        /// and Decimal children, which are the exact names GenerateData reads back.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode retVal = null;
            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    // The element belongs to ReportSource but is not attached here; the caller
                    // must append it, as ConvertReport does under Sections.
                    retVal = ReportSource.CreateElement("Section");

                    XmlNode subNode = null;

                    // Add Facility
                    subNode = ReportSource.CreateElement("FacName");
                    subNode.InnerText = FLPToCreate.FacName;
                    retVal.AppendChild(subNode);

                    // Add Location
                    subNode = ReportSource.CreateElement("LocName");
                    subNode.InnerText = FLPToCreate.LocName;
                    retVal.AppendChild(subNode);

                    // Add Parameter
                    subNode = ReportSource.CreateElement("ParName");
                    subNode.InnerText = FLPToCreate.ParName;
                    retVal.AppendChild(subNode);

                    // Add Location description
                    subNode = ReportSource.CreateElement("LocDescription");
                    subNode.InnerText = FLPToCreate.LocDesc;
                    retVal.AppendChild(subNode);

                    // Add Decimal
                    subNode = ReportSource.CreateElement("Decimal");
                    // Stored as text. GenerateData parses it back with int.TryParse and falls back
                    // to 0 decimals if that fails.
                    subNode.InnerText = FLPToCreate.Decimal.ToString();
                    retVal.AppendChild(subNode);
                }
                catch
                {
                    // Any failure discards the partly built element, so callers get either a
                    // complete Section or null.
                    return null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Turns a filled ReportMap into one XML document and returns it as a single dictionary
        /// entry keyed by the export file name. Only rows whose DataQuality starts with 'A' and has
        /// a Result, or starts with 'R' and has a DataQualReas, are written.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            string fileName = this.BuildFileName(ExportFileNames[0], ReportDate, null);

            // MinValue means no date was given; both dates fall back to the current time before
            // they are formatted below.
            if (PrintDate == DateTime.MinValue) PrintDate = DateTime.Now;
            if (ReportDate == DateTime.MinValue) ReportDate = DateTime.Now;


            Dictionary<string, string> retVal = new Dictionary<string, string>();
            LLDataItemCollection col = map.Variables;
            XmlDocument xmlDoc = new XmlDocument();

            XmlNode rootNode = xmlDoc.CreateElement("report");
            XmlNode subNode;
            XmlAttribute subAtt;

            subAtt = xmlDoc.CreateAttribute("datetime");
            // The datetime attribute always records the moment of export, not PrintDate.
            subAtt.InnerText = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now);

            XmlAttribute idAtt = xmlDoc.CreateAttribute("id");
            idAtt.InnerText = "rptIxletec_ChemicalSSR";

            rootNode.Attributes.Append(subAtt);
            rootNode.Attributes.Append(idAtt);
            subNode = xmlDoc.CreateElement("EndDate");
            // EndDate is midnight on the last day of ReportDate's month: a report date anywhere in
            // a 30-day month gives day 30.
            subNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(
                new DateTime(ReportDate.Year, ReportDate.Month, DateTimeEx.LengthOfMonth(ReportDate)));
            rootNode.AppendChild(subNode);

            subNode = xmlDoc.CreateElement("PrintDate");
            subNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(PrintDate);
            rootNode.AppendChild(subNode);

            subNode = xmlDoc.CreateElement("ReportDate");
            subNode.InnerText = DateTimeEx.ToYYYYMMDDHHMM(ReportDate);
            rootNode.AppendChild(subNode);

            subNode = xmlDoc.CreateElement("LabID");
            // LabID comes from the map variables that GetVariables filled from LabCertNumber.
            subNode.InnerText = col["LabID"].Value;
            rootNode.AppendChild(subNode);


            // Counts only rows actually written, so skipped records leave no gaps in the row ids.
            int index = 0;
            // Outer loop over the lists of field rows in the map. The break at its end stops it
            // after the first list.
            foreach(List<LLDataItemCollection> fields in map.Fields) { 
              
                foreach (LLDataItemCollection field in fields)
                {
                    string strResult = string.Empty;
                    bool bEntered = true;
                    bool bIndLt = false;

                    // A DataQuality beginning with 'A' exports the Result value, and a non-empty
                    // LtIndicator turns on the extra less-than elements further down.
                    if (!string.IsNullOrEmpty(field["DataQuality"].Value) && field["DataQuality"].Value[0] == 'A')
                    {
                        bEntered = true;
                        strResult = field["Result"].Value;
                        if (!string.IsNullOrEmpty(field["LtIndicator"].Value))
                            bIndLt = true;
                    }
                    else if (!string.IsNullOrEmpty(field["DataQuality"].Value) && field["DataQuality"].Value[0] == 'R')
                    {
                        // A DataQuality beginning with 'R' exports no result; DataQualReas becomes
                        // the value that decides whether the row is written.
                        bEntered = false;
                        strResult = field["DataQualReas"].Value;
                    }

                    // Skips any record whose DataQuality is empty or starts with another letter,
                    // and any 'A' row with an empty Result or 'R' row with an empty reason.
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        subNode = xmlDoc.CreateElement("row");

                        subAtt = xmlDoc.CreateAttribute("id");
                        // Zero-padded to four digits, so the eighth written row gets id "0007".
                        subAtt.InnerText = string.Format("{0:D4}", index);
                        subNode.Attributes.Append(subAtt);

                        // A parameter name containing "lead" or "copper" in any case, or an
                        // analyte code matching PB_AnalyteCodes, gets "PB". For example, "Copper,
                        // Total" gives PB, while any name and code without these matches gets
                        // "GE".
                        if (field["ParName"].Value.ToLower().Contains("lead") || field["ParName"].Value.ToLower().Contains("copper") ||
                            PB_AnalyteCodes.Any(field["AnalyteCode"].Value.Contains))
                        {
                            // Add SampleRuleCode node
                            XmlNode analChildNode = xmlDoc.CreateElement("SampleRuleCode");
                            analChildNode.InnerText = "PB";
                            subNode.AppendChild(analChildNode);
                        }
                        else
                        {
                            // Add SampleRuleCode node
                            XmlNode analChildNode = xmlDoc.CreateElement("SampleRuleCode");
                            analChildNode.InnerText = "GE";
                            subNode.AppendChild(analChildNode);
                        }

                        // Add Analysis Complete Date node
                        XmlNode dateChildNode = xmlDoc.CreateElement("AnalysisCompDate");
                        dateChildNode.InnerText = field["AnalCompDate"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add Analysis Complete Time node
                        dateChildNode = xmlDoc.CreateElement("AnalysisCompTime");
                        dateChildNode.InnerText = field["AnalCompTime"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add Analyst Number node
                        dateChildNode = xmlDoc.CreateElement("AnalystNumber");
                        dateChildNode.InnerText = field["AnalystNumber"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add AnalyteCode node
                        dateChildNode = xmlDoc.CreateElement("AnalyteCode");
                        dateChildNode.InnerText = field["AnalyteCode"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add AnalyticalLab node
                        dateChildNode = xmlDoc.CreateElement("AnalyticalLab");
                        dateChildNode.InnerText = field["AnalyticalLab"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add DataQuality node
                        dateChildNode = xmlDoc.CreateElement("DataQuality");
                        // Only the first character is written. This cannot fail on an empty value,
                        // because reaching this point requires a non-empty DataQuality.
                        dateChildNode.InnerText = field["DataQuality"].Value[0].ToString();
                        subNode.AppendChild(dateChildNode);

                        // Add DataQualReas node
                        dateChildNode = xmlDoc.CreateElement("DataQualReas");
                        // The reason is exported only for 'R' rows; 'A' rows always get an empty
                        // DataQualReas element.
                        dateChildNode.InnerText = bEntered ? "" : field["DataQualReas"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add Date node
                        dateChildNode = xmlDoc.CreateElement("Date");
                        dateChildNode.InnerText = field["Date"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add LocDesc node
                        dateChildNode = xmlDoc.CreateElement("LocDesc");
                        dateChildNode.InnerText = field["LocDesc"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add MethodNum node
                        dateChildNode = xmlDoc.CreateElement("MethodNum");
                        dateChildNode.InnerText = field["MethodNum"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add ParName node
                        dateChildNode = xmlDoc.CreateElement("ParName");
                        dateChildNode.InnerText = field["ParName"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add Units node
                        dateChildNode = xmlDoc.CreateElement("Units");
                        dateChildNode.InnerText = field["Units"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add QCDate node
                        dateChildNode = xmlDoc.CreateElement("QCDate");
                        dateChildNode.InnerText = field["QCDate"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Only 'A' rows with a non-empty LtIndicator reach this block. They get a
                        // fixed "<", the code "MRL" and qualifier "Y", whatever text LtIndicator
                        // itself held.
                        if (bIndLt)
                        {
                            // Add LtIndicator node
                            dateChildNode = xmlDoc.CreateElement("LtIndicator");
                            dateChildNode.InnerText = "<";
                            subNode.AppendChild(dateChildNode);

                            // Add DetectionLimitTypeCode node
                            dateChildNode = xmlDoc.CreateElement("DetectionLimitTypeCode");
                            dateChildNode.InnerText = "MRL";
                            subNode.AppendChild(dateChildNode);

                            // Add MeasurementQualifier node
                            dateChildNode = xmlDoc.CreateElement("MeasurementQualifier");
                            dateChildNode.InnerText = "Y";
                            subNode.AppendChild(dateChildNode);
                        }

                        // Add Result node
                        dateChildNode = xmlDoc.CreateElement("Result");
                        // 'R' rows always get an empty Result element, even though the map may
                        // hold a value.
                        dateChildNode.InnerText = bEntered ? field["Result"].Value : "";
                        subNode.AppendChild(dateChildNode);

                        // Add smpComments node
                        dateChildNode = xmlDoc.CreateElement("smpComments");
                        dateChildNode.InnerText = field["smpComments"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add smpFacCode node
                        dateChildNode = xmlDoc.CreateElement("smpFacCode");
                        dateChildNode.InnerText = field["smpFacCode"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add smpPwsIDNum node
                        dateChildNode = xmlDoc.CreateElement("smpPwsIDNum");
                        dateChildNode.InnerText = field["smpPwsIDNum"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add smpSampleNum node
                        dateChildNode = xmlDoc.CreateElement("smpSampleNum");
                        dateChildNode.InnerText = field["smpSampleNum"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add smpSampleType node
                        dateChildNode = xmlDoc.CreateElement("smpSampleType");
                        dateChildNode.InnerText = field["smpSampleType"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add smpSampLocType node
                        dateChildNode = xmlDoc.CreateElement("smpSampLocType");
                        dateChildNode.InnerText = field["smpSampLocType"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add smpSampPointID node
                        dateChildNode = xmlDoc.CreateElement("smpSampPointID");
                        dateChildNode.InnerText = field["smpSampPointID"].Value;
                        subNode.AppendChild(dateChildNode);

                        // Add smpSampleTime node
                        dateChildNode = xmlDoc.CreateElement("smpSampleTime");
                        // The map field is named smpSampTime, as GetFields adds it, while the
                        // exported element is smpSampleTime.
                        dateChildNode.InnerText = field["smpSampTime"].Value;
                        subNode.AppendChild(dateChildNode);

                        rootNode.AppendChild(subNode);
                        // The index advances only after the row is appended, keeping ids
                        // consecutive.
                        index++;
                    }
                }
                break;
            }

            xmlDoc.AppendChild(rootNode);

            // The document has no XML declaration; InnerXml therefore starts directly with the
            // report element.
            retVal.Add(fileName, xmlDoc.InnerXml);
            return retVal;
        }
        #endregion

        #region Report printing and creation functions

        /// <summary>
        /// Opens the List &amp; Label layout designer for the template, feeding it variables and
        /// one blank field row built from the current month so that every field name is available
        /// for design. Nothing happens when there is no report source.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Print report
            if (ReportSource != null)
            {
                // The template is expected in an lst folder next to the running executable.
                String templateFilename = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                if (File.Exists(templateFilename))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // GenerateData is still run so the variables and the database lookups
                        // behave as in a real run, even though only a blank field row is passed
                        // on.
                        GenerateData(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today));

                        LLDataItemCollection vars = GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        // Position 0 is outside 1..Count, so GetFields returns its blank row with
                        // every field name and empty values.
                        LLDataItemCollection fields = GetFields(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(fields, LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, templateFilename);
                        // The cursor is reset only after the designer call returns; the catch
                        // block does the same on failure.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // Restores the cursor first, so an error dialog is not shown under a wait
                        // cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort is passed back to the engine as a print abort.
                        if (ex is LL_User_Aborted_Exception)
                            ((ListLabel)LL).Core.LlPrintAbort();

                        // Errors are shown to the user except for user aborts, license violations
                        // and missing entry points, which are dropped silently. Backslashes in the
                        // path are shown as forward slashes.
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templateFilename.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // Runs on success and failure alike, removing side files the engine may
                        // leave next to the template under the same base name.
                        File.Delete(Path.ChangeExtension(templateFilename, ".~lst"));
                        File.Delete(Path.ChangeExtension(templateFilename, ".lsp"));
                        File.Delete(Path.ChangeExtension(templateFilename, ".lsv"));
                        File.Delete(Path.ChangeExtension(templateFilename, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown in a dialog.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, templateFilename));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", templateFilename), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the printable map: template path, variables, then one field row per record in
        /// sampleDataList. Any exception is logged and the partly filled map is still returned.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap retVal = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // set report dates
                ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // ReportDate is moved to the first day of its month, or of the current month when
                // MinValue was passed; PrintDate falls back to today.
                PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;

                try
                {
                    String templateFilename = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    retVal.SetLSTPath(templateFilename);

                    // Get report data
                    GenerateData(ReportDate);

                    // Add report variables
                    retVal.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Add fields rows
                    if (sampleDataList.Count > 0)
                    {
                        // Positions run 1..Count because GetFields treats its Position as 1-based.
                        for (int i = 1; i <= sampleDataList.Count; i++)
                        {
                            retVal.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    }
                    else
                    {
                        // With no records, one blank row with position -1 is added so the map
                        // still has a field row.
                        retVal.AddFieldsRow(GetFields(ReportDate, -1));
                    }
                    // Reached only when nothing above threw.
                    retVal.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // The error is logged, not shown, and the caller still gets a map.
                    ErrorHandler.WriteError(String.Format("Error in rptIxletec_ChemicalSSR::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Refills sampleDataList for the month of ReportDate. First it collects one record per day
        /// that has a value, for each Section. Then it sorts all records by date and fills each
        /// with the first matching SamplingLoc and SamplingPar rows from the database.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            // Clears records from any earlier call, so repeated map builds do not pile up rows.
            sampleDataList.Clear();

            // Report data needs to break down into a complex data collection
            int parameterCount = this.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            // XPath positions are 1-based, so loop index i addresses Section[i + 1].
            for (int i = 0; i < parameterCount; i++)
            {
                // Get the data for this flp
                var dataArray = new TypedDataArray();
                // Every Section must contain FacName, LocName, LocDescription, ParName and
                // Decimal; a missing child makes SelectSingleNode return null and the InnerText
                // read throws.
                string facName = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (i + 1).ToString() + "]/FacName").InnerText;
                string locName = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (i + 1).ToString() + "]/LocName").InnerText;
                string locDesc = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (i + 1).ToString() + "]/LocDescription").InnerText;
                string parName = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (i + 1).ToString() + "]/ParName").InnerText;

                string units = "";
                // Units are looked up once per section by parameter name and shared by every
                // record of that section.
                using (Sql currentSql = new Sql())
                    units = currentSql.ReadString("SELECT Units FROM \"Parameter\" WHERE ParName = @parName",
                                                   new SqlParams("@parName", parName, SqlDbType.NVarChar));

                string sensDecimal = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (i + 1).ToString() + "]/Decimal").InnerText;
                int decimalCount = 0;
                // A Decimal that is not an integer, or empty, gives 0 decimal places.
                if (!int.TryParse(sensDecimal, out decimalCount))
                    decimalCount = 0;

                // The LessThanType text from GeneralProperties is turned into the method passed to
                // each section's Context.
                var tgenericmethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                Context con = new Context(facName, locName, parName, ReportDate, tgenericmethod);
                // PriorTo is the first day of the next month, so the daily range covers the whole
                // report month.
                con.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                dataArray = new TypedDataArray(ZendeLia.dataData.Range.Daily, con, false, false);
                // The day loop runs up to the month length, e.g. 1..28 for a 28-day month, and
                // builds that calendar date for each day.
                for (int day = 1; day <= ZendeLia.DateTimeEx.LengthOfMonth(ReportDate); day++)
                {
                    DateTime currCalDate = new DateTime(ReportDate.Year, ReportDate.Month, day);
                    if (dataArray.Any(x => x.Source.DateTime.Day == day))
                    {
                        // If the array holds several values on one day, only the first is used.
                        TypedData td = dataArray.FirstOrDefault(x => x.Source.DateTime.Day == day);
                        // Blank values produce no record, so days without data leave no row.
                        if (!td.IsBlank())
                        {
                            // The decimal places are set before GetResult formats the value.
                            td.DecimalPlaces = decimalCount;

                            // add the sample data to the list
                            SampleData sampleDataRecord = new SampleData(facName, locName, locDesc, parName, decimalCount, currCalDate)
                            {
                                SampleCollectionDate = DateTimeEx.ToYYYYMMDDHHMM(currCalDate).Substring(0, 8),
                                LtIndicator = GetLtIndicator(td),
                                Result = GetResult(td),
                                ParUnits = units
                            };

                            sampleDataList.Add(sampleDataRecord);
                        }
                    }
                }
            }

            // Records are sorted by Date only via SampleData.CompareTo. List.Sort is not stable,
            // so records of different sections on the same day may come out in any order.
            sampleDataList.Sort();

            // add sample data
            using (Sql currentSql = new Sql())
            {
                // One Sql connection serves both lookups for every record.
                foreach (SampleData sdata in sampleDataList)
                {
                    // add site sample data
                    StringBuilder tmpSrb = new StringBuilder();
                    bool bFirstValue = true;
                    // Joins the column names into "ID, SampleNum, PwsIDNum, ..." without a leading
                    // comma: the first name goes in bare and each later one gets ", " before it.
                    foreach (string strPoint in samplingLocPoints)
                    {
                        if (bFirstValue)
                        {
                            tmpSrb.Append(strPoint);
                            bFirstValue = false;
                        }
                        else
                        {
                            tmpSrb.Append(String.Format(", {0}", strPoint));
                        }
                    }

                    // add sample data
                    string smpCmd = "SELECT " + tmpSrb.ToString() + " FROM \"SamplingLoc\" WHERE LocName = @locName AND LocDate = @locDate";
                    // The location date is matched as a Julian integer computed from the record's
                    // calendar date.
                    ZendeLiaSqlParam[] smpSqlParams = { new ZendeLiaSqlParam("@locName", (string)sdata.LocName, SqlDbType.NVarChar, false),
                                                      new ZendeLiaSqlParam("@locDate", DateTimeEx.ToJulian(sdata.Date), SqlDbType.Int, false) };
                    DataTable smpSrdr = currentSql.ReadDataTable(smpCmd, new SqlParams(smpSqlParams));
                    // When no SamplingLoc row matches, the record keeps no location or parameter
                    // details, and the SamplingPar lookup is skipped.
                    if (smpSrdr.Rows.Count > 0)
                    {
                        // Only the first matching row is used. ID and SampTime are cast straight
                        // to int, while the text columns use as string and become null for
                        // non-string values.
                        sdata.LocRecID = (int)smpSrdr.Rows[0]["ID"];
                        sdata.LabSampleNumber = smpSrdr.Rows[0]["SampleNum"] as string;
                        sdata.PwsIDNumber = smpSrdr.Rows[0]["PwsIDNum"] as string;
                        sdata.FacCode = smpSrdr.Rows[0]["FacCode"] as string;
                        sdata.SampPointID = smpSrdr.Rows[0]["SampPointID"] as string;
                        // SampTime is stored as an integer and is converted to a TimeSpan before
                        // formatting.
                        sdata.SampleTime = Int32Ex.ToTimeSpan((int)smpSrdr.Rows[0]["SampTime"]).ToString(null, true);
                        sdata.SampleType = smpSrdr.Rows[0]["SampleType"] as string;
                        sdata.SampLocType = smpSrdr.Rows[0]["SampLocType"] as string;
                        sdata.Comments = smpSrdr.Rows[0]["Comments"] as string;

                        // add parameter sample data
                        StringBuilder parSrb = new StringBuilder();
                        bFirstValue = true;
                        foreach (string strPoint in samplingParPoints)
                        {
                            if (bFirstValue)
                            {
                                parSrb.Append(strPoint);
                                bFirstValue = false;
                            }
                            else
                            {
                                parSrb.Append(String.Format(", {0}", strPoint));
                            }
                        }
                        // Parameter details are found by parameter name together with the ID of
                        // the location row just read.
                        string smpParCmd = "SELECT " + parSrb.ToString() + " FROM \"SamplingPar\" WHERE ParName = @parName AND IDRef = @idRef";
                        ZendeLiaSqlParam[] smpParSqlParams = { new ZendeLiaSqlParam("@parName", sdata.ParName, SqlDbType.NVarChar, false),
                                                             new ZendeLiaSqlParam("@idRef", sdata.LocRecID, SqlDbType.Int, false) };
                        DataTable smpParSrdr = currentSql.ReadDataTable(smpParCmd, new SqlParams(smpParSqlParams));
                        if (smpParSrdr.Rows.Count > 0)
                        {
                            // QCDate and AnalCompDate are stored as integers. A value that
                            // converts to DateTime.MinValue leaves the property unset; otherwise
                            // its YYYYMMDD part is kept.
                            DateTime dtTmp = Int32Ex.ToDateTime((int)smpParSrdr.Rows[0]["QCDate"]);
                            if (dtTmp != DateTime.MinValue)
                                sdata.QCDate = DateTimeEx.ToYYYYMMDDHHMM((DateTime)dtTmp).Substring(0, 8);

                            dtTmp = Int32Ex.ToDateTime((int)smpParSrdr.Rows[0]["AnalCompDate"]);
                            if (dtTmp != DateTime.MinValue)
                                sdata.AnalCompDate = DateTimeEx.ToYYYYMMDDHHMM((DateTime)dtTmp).Substring(0, 8);
                            sdata.AnalyteCode = smpParSrdr.Rows[0]["AnalyteCode"] as string;
                            sdata.AnalCompTime = Int32Ex.ToTimeSpan((int)smpParSrdr.Rows[0]["AnalCompTime"]).ToString(null, true);
                            // The stored column DataQualReslt becomes DataQuality, whose first
                            // letter later decides whether GetExportData writes the row.
                            sdata.DataQuality = smpParSrdr.Rows[0]["DataQualReslt"] as string;
                            sdata.DataQualReas = smpParSrdr.Rows[0]["DataQualReas"] as string;
                            sdata.MethodNum = smpParSrdr.Rows[0]["MethodNum"] as string;
                            sdata.AnalyticalLab = smpParSrdr.Rows[0]["AnalyticalLab"] as string;
                            sdata.AnalystNumber = smpParSrdr.Rows[0]["AnalystNumber"] as string;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a daily value into its printed text. Data, GreaterThan, TextNote and Time use
        /// TypedData.ToString, while LessThan, Date and any other type use the raw Value.
        /// </summary>
        private string GetResult(TypedData td)
        {
            switch (td.Type)
            {
                case TypedData.DataType.Data: return td.ToString();
                case TypedData.DataType.GreaterThan: return td.ToString();
                // The less-than marker is carried separately in LtIndicator, so the result here is
                // just the value.
                case TypedData.DataType.LessThan: return td.Value.ToString();
                case TypedData.DataType.TextNote: return td.ToString();
                case TypedData.DataType.Date: return td.Value.ToString();
                case TypedData.DataType.Time: return td.ToString();
                default: return td.Value.ToString();
            }
        }

        /// <summary>
        /// Returns "&lt;" for LessThan values and an empty string for every other type.
        /// </summary>
        private string GetLtIndicator(TypedData td)
        {
            if (td.Type != TypedData.DataType.LessThan)
                return "";

            return "<";
        }
        #endregion

        #region Data manipulation
        /// <summary>
        /// Provides the report-level variables ReportDate, PrintDate and LabID. Both dates are
        /// passed as YYYYMMDD text typed as dates.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection retVal = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // The report date is always reduced to the first day of its month.
            DateTime reportDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // The first eight characters of the YYYYMMDDHHMM form give the YYYYMMDD text the date
            // type expects.
            retVal.Add(new LLDataItem("ReportDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM((DateTime)reportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            retVal.Add(new LLDataItem("PrintDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM((DateTime)PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // LabID is read from the LabCertNumber element created by GetNewReportSource.
            retVal.Add(new LLDataItem("LabID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabCertNumber")));

            return retVal;
        }

        /// <summary>
        /// Returns one field row. Positions 1..Count map to sampleDataList entries, and any other
        /// position gives a blank row with the same 23 field names. Both branches must use
        /// identical names, because the layout and GetExportData look fields up by name.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Report data needs to break down into complex data collections
            LLDataItemCollection col = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position > 0 && Position <= sampleDataList.Count)
            {
                // Position is 1-based, so position 1 reads list entry 0.
                SampleData sdata = sampleDataList[Position - 1];
                // AnalCompDate, Date and QCDate are the only fields typed as dates; all hold
                // YYYYMMDD text or are empty.
                col.Add(new LLDataItem("AnalCompDate", (String)sdata.AnalCompDate, LlFieldType.Date_yyyyMMdd));
                col.Add(new LLDataItem("AnalCompTime", (String)sdata.AnalCompTime));
                col.Add(new LLDataItem("AnalystNumber", (String)sdata.AnalystNumber));
                col.Add(new LLDataItem("AnalyteCode", (String)sdata.AnalyteCode));
                col.Add(new LLDataItem("AnalyticalLab", (String)sdata.AnalyticalLab));
                col.Add(new LLDataItem("DataQuality", (String)sdata.DataQuality));
                col.Add(new LLDataItem("DataQualReas", (String)sdata.DataQualReas));
                col.Add(new LLDataItem("Date", (String)sdata.SampleCollectionDate, LlFieldType.Date_yyyyMMdd));
                col.Add(new LLDataItem("LocDesc", (String)sdata.LocDescription));
                col.Add(new LLDataItem("MethodNum", (String)sdata.MethodNum));
                col.Add(new LLDataItem("ParName", (String)sdata.ParName));
                col.Add(new LLDataItem("Units", (String)sdata.ParUnits));
                col.Add(new LLDataItem("QCDate", (String)sdata.QCDate, LlFieldType.Date_yyyyMMdd));
                col.Add(new LLDataItem("LtIndicator", (String)sdata.LtIndicator));
                col.Add(new LLDataItem("Result", (String)sdata.Result));
                col.Add(new LLDataItem("smpComments", (String)sdata.Comments));
                col.Add(new LLDataItem("smpFacCode", (String)sdata.FacCode));
                col.Add(new LLDataItem("smpPwsIDNum", (String)sdata.PwsIDNumber));
                col.Add(new LLDataItem("smpSampleNum", (String)sdata.LabSampleNumber));
                col.Add(new LLDataItem("smpSampleType", (String)sdata.SampleType));
                col.Add(new LLDataItem("smpSampLocType", (String)sdata.SampLocType));
                col.Add(new LLDataItem("smpSampPointID", (String)sdata.SampPointID));
                col.Add(new LLDataItem("smpSampTime", (String)sdata.SampleTime));
            }
            else
            {
                // Blanks
                col.Add(new LLDataItem("AnalCompDate", "", LlFieldType.Date_yyyyMMdd));
                col.Add(new LLDataItem("AnalCompTime", ""));
                col.Add(new LLDataItem("AnalystNumber", ""));
                col.Add(new LLDataItem("AnalyteCode", ""));
                col.Add(new LLDataItem("AnalyticalLab", ""));
                col.Add(new LLDataItem("DataQuality", ""));
                col.Add(new LLDataItem("DataQualReas", ""));
                col.Add(new LLDataItem("Date", "", LlFieldType.Date_yyyyMMdd));
                col.Add(new LLDataItem("LocDesc", ""));
                col.Add(new LLDataItem("MethodNum", ""));
                col.Add(new LLDataItem("ParName", ""));
                col.Add(new LLDataItem("Units", ""));
                col.Add(new LLDataItem("QCDate", "", LlFieldType.Date_yyyyMMdd));
                col.Add(new LLDataItem("LtIndicator", ""));
                col.Add(new LLDataItem("Result", ""));
                col.Add(new LLDataItem("smpComments", ""));
                col.Add(new LLDataItem("smpFacCode", ""));
                col.Add(new LLDataItem("smpPwsIDNum", ""));
                col.Add(new LLDataItem("smpSampleNum", ""));
                col.Add(new LLDataItem("smpSampleType", ""));
                col.Add(new LLDataItem("smpSampLocType", ""));
                col.Add(new LLDataItem("smpSampPointID", ""));
                col.Add(new LLDataItem("smpSampTime", ""));
            }

            return col;
        }

        /// <summary>
        /// Copies settings from an older record-based report source into this XML source. Each
        /// value is copied only where both the target node and the old record exist, and one
        /// Section is appended per old section. It returns true on every path that does not throw.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool bRetVal = true;

            XmlNode generalProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (generalProperties != null)
            {
                XmlNode genData = generalProperties.SelectSingleNode("PageSizePercent");
                // Missing old records leave the defaults from GetNewReportSource in place.
                if (genData != null && OldReportSource.ContainsName("tPercent"))
                    genData.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                genData = generalProperties.SelectSingleNode("PageXOffset");
                if (genData != null && OldReportSource.ContainsName("tOffsetX"))
                    genData.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                genData = generalProperties.SelectSingleNode("PageYOffset");
                if (genData != null && OldReportSource.ContainsName("tOffsetY"))
                    genData.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            XmlNode generalInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (generalInformation != null)
            {
                XmlNode genData = generalInformation.SelectSingleNode("LabCertNumber");
                if (genData != null && OldReportSource.ContainsName("tLabID"))
                    genData.InnerText = OldReportSource.GetRecByName("tLabID").Value;
            }

            XmlNode sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (sections != null)
            {
                int secCount = 0;
                // A missing or non-numeric tSections count parses to 0, and no sections are added.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out secCount);
                for (int i = 1; i <= secCount; i++)
                {
                    string strLocName = "";
                    string strParName = "";
                    string strLocDesc = "";
                    int iDecimal = 0;

                    // Get location name
                    string sRecordName = String.Format("_Location.{0:D3}", i);
                    // Old records are numbered with three digits, so section 7 reads
                    // "_Location.007", "_Parameter.007", "tLocDesc.007" and "_Format.007".
                    if (OldReportSource.ContainsName(sRecordName))
                        strLocName = OldReportSource.GetRecByName(sRecordName).Value;
                    // Get parameter name
                    sRecordName = String.Format("_Parameter.{0:D3}", i);
                    if (OldReportSource.ContainsName(sRecordName))
                        strParName = OldReportSource.GetRecByName(sRecordName).Value;
                    // Get description
                    sRecordName = String.Format("tLocDesc.{0:D3}", i);
                    if (OldReportSource.ContainsName(sRecordName))
                        strLocDesc = OldReportSource.GetRecByName(sRecordName).Value;
                    // Get decimal
                    sRecordName = String.Format("_Format.{0:D3}", i);
                    if (OldReportSource.ContainsName(sRecordName))
                        int.TryParse(OldReportSource.GetRecByName(sRecordName).Value, out iDecimal);

                    // The facility name is always set. The ListType switch decides which other
                    // parts the section keeps: location lists keep location and description, and
                    // any other list type except Facility also keeps the parameter.
                    FLP tFLP = new FLP(FacName, "", "");
                    switch (ListType)
                    {
                        case ZendeLia.ReportListType.Facility:
                            tFLP.FacName = FacName;
                            break;
                        case ReportListType.Location:
                            tFLP.LocName = strLocName;
                            tFLP.LocDesc = strLocDesc;
                            break;
                        default:
                            tFLP.LocName = strLocName;
                            tFLP.LocDesc = strLocDesc;
                            tFLP.ParName = strParName;
                            break;
                    }
                    tFLP.Decimal = iDecimal;

                    // The new Section is built through CreateNewFLPNode so it has the child names
                    // GenerateData reads.
                    XmlNode tSection = CreateNewFLPNode(tFLP);
                    sections.AppendChild(tSection);
                }
            }

            return bRetVal;
        }

        #endregion
        
        /// <summary>
        /// One dated result for a facility/location/parameter, plus the sampling details
        /// GenerateData adds from the database. Records are ordered by Date alone.
        /// </summary>
        class SampleData : IComparable<SampleData>
        {
            /// <summary>
            /// Date is the calendar day of the value and the only sort key; it also supplies the
            /// Julian date used to find the SamplingLoc row.
            /// </summary>
            public DateTime Date { get; set; }
            public string FacName { get; private set; }
            public string LocName { get; private set; }
            public string LocDescription { get; private set; }
            public string ParName { get; private set; }
            public int ParDecimal { get; private set; }
            public string ParUnits { get; set; }
            public int LocRecID { get; set; }

            public string LabSampleNumber { get; set; }
            public string PwsIDNumber { get; set; }
            public string FacCode { get; set; }
            public string SampPointID { get; set; }
            /// <summary>
            /// Holds the YYYYMMDD form of Date, exported as the Date field.
            /// </summary>
            public string SampleCollectionDate { get; set; }
            public string SampleTime { get; set; }
            public string SampleType { get; set; }
            public string SampLocType { get; set; }
            public string PbCuLocType { get; set; }
            public string PbCuAddressLoc { get; set; }
            public string Comments { get; set; }

            public string AnalyteCode { get; set; }
            public string AnalCompDate { get; set; }
            public string AnalCompTime { get; set; }
            public string DataQuality { get; set; }
            public string DataQualReas { get; set; }
            public string MethodNum { get; set; }
            public string AnalyticalLab { get; set; }
            public string AnalystNumber { get; set; }
            public string QCDate { get; set; }

            public string LtIndicator { get; set; }
            public string Result { get; set; }

            /// <summary>
            /// Sets the identifying values; everything else is filled afterward by GenerateData.
            /// </summary>
            public SampleData( string facName, string locName, string locDesc, string parName, int parDecimal, DateTime date)
            {
                FacName = facName;
                LocName = locName;
                LocDescription = locDesc;
                ParName = parName;
                ParDecimal = parDecimal;
                Date = date;
            }

            /// <summary>
            /// Compares by Date only, so records on the same day compare equal whatever their
            /// location or parameter.
            /// </summary>
            public int CompareTo (SampleData obj)
            {
                return Date.CompareTo(obj.Date);
            }
        }
    }
}
