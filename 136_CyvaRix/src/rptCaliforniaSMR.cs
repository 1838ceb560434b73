/*
 * Defines a list-style wastewater report. It keeps its settings in an XML report source and turns
 * daily results into rows for a List & Label template and a CSV export. GetNewReportSource builds
 * the XML skeleton, CreateNewFLPNode builds one Section per facility/location/parameter, and
 * ConvertReport fills both from an older flat record collection. GenerateReportData reads the
 * Sections whose facility, location and parameter are all filled, pulls daily values and matching
 * sampling-event records from the database, and emits one field row per value. GetReportMap packs
 * those rows with GetVariables' header values into a ReportMap, and DesignReport gives the
 * template designer a blank row so every field name is defined. GetExportData flattens the first
 * field table of a map into quoted comma-separated lines, using the name-to-code lists at the end
 * of the class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;
using CyvaRix.Properties;
using static ZendeLia.dataFormula;
using static ZendeLia.dataData;
using dataFacility = ZendeLia.dataFacility;

namespace CyvaRix
{
    /// <summary>
    /// Each override does one of three jobs: it describes the report (the fixed properties), edits
    /// its XML source (setup dialogs, navigation, new source, new sections, conversion, repair) or
    /// produces output from it (variables, field rows, map, export). ReportSource, LL, ListType,
    /// ReportName and helpers such as GetTemplate, RectangleFromPoints and RepairReportSource come
    /// from baseReport. CreateNewFLPNode, DesignReport and GetReportMap check ReportSource for null
    /// before touching it. GetVariables, GenerateReportData with a real date, and ConvertReport
    /// read it directly, so they need a loaded source.
    /// </summary>
    public class rptCaliforniaSMR : baseReport
    {
        #region Properties

        /// <summary>
        /// These identification values are constants with no instance state behind them, so every
        /// instance reports the same state key, description, editor DLL name, report type and
        /// release number. ReportDesc is also written into new sources as the ReportType element
        /// text and appears in the designer window title, so changing it changes both.
        /// </summary>
        public override string ReportState { get { return "CA"; } }
        public override string ReportDesc { get { return "California eSMR Report"; } }
        public override string ReportGroup { get { return ""; } }
        /// <summary>
        /// The editor DLL name is copied into the Editor element of each source built by
        /// GetNewReportSource. Sources made before a change keep the old text until something
        /// rewrites that element.
        /// </summary>
        public override string ReportEditor { get { return "rptCaliforniaSMR.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.California_eSMR; } }
        /// <summary>
        /// The release number is written into Properties/ReleaseNumber by GetNewReportSource and
        /// stamped over the stored number by UpdateReportSource. A source that passes through
        /// either path therefore records 2500. Raising it here is what lets UpdateReportSource tell
        /// newer stored sources from older ones, if the caller compares them.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        /// <summary>
        /// The report is list-style: DesignReport opens the template as LlProject.List, and
        /// GetReportMap adds one field row per daily result, so the template repeats its body once
        /// per row.
        /// </summary>
        public override bool IsListStyle { get { return true; } }
        /// <summary>
        /// This is the pixel size of the navigation picture. GetNavigationRegions gives its points
        /// in a horizontal span of 1 to 399 and shifts every vertical coordinate by 50.
        /// </summary>
        public override Size NavImageSize { get { return new Size(400, 300); } }
        public override Byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }
        /// <summary>
        /// Each get builds a new one-element array. GetExportData uses element 0, "cdf.csv", as the
        /// key of the single entry it returns, so renaming the string renames the exported file key
        /// for every caller of GetExportData.
        /// </summary>
        public override String[] ExportFileNames
        {
            get
            {
                return new String[] { "cdf.csv" };
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Both constructors forward to baseReport, and the bool overload passes InitListLabel
        /// through. DesignReport later casts LL to ListLabel and calls into its Core, so design
        /// needs an instance whose LL actually holds a ListLabel object.
        /// </summary>
        public rptCaliforniaSMR() : base() { }
        public rptCaliforniaSMR(bool InitListLabel) : base(InitListLabel) { }
        #endregion

        #region Public Methods

        /// <summary>
        /// Each call returns new form instances in this order: general properties, general
        /// information, F:L:P definition. Their type names are the string keys used by
        /// GetNavigationRegions and GetToolTip. Renaming a form class means changing those two
        /// string lists as well, or its page loses its regions and caption.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            // The list is typed as object, so callers must cast each entry to the form type they
            // expect. The order of the initializer is the order the dialogs are handed back.
            List<object> dialogs = new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmFLP()
            };

            return dialogs;
        }

        /// <summary>
        /// Maps each setup page key to the rectangles on the navigation image that belong to that
        /// page. The keys must equal the form type names returned by GetSetupDialogs. Every
        /// rectangle is built by RectangleFromPoints from two points whose y values have yOff
        /// added.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every vertical coordinate below gets 50 added. For example, the first General
            // Information region uses the points (6, 55) and (394, 94), from 5 + 50 and 44 + 50,
            // so changing yOff moves all regions up or down together.
            int yOff = 50;
            Dictionary<string, Rectangle[]> navRects = new Dictionary<string, Rectangle[]>();
            // General Information owns two regions, (6, 55)–(394, 94) and (6, 324)–(394, 345), and
            // both resolve to the same page key. Leading zeros such as 005 are ordinary decimal
            // literals in C#, not octal.
            navRects.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(6, 005 + yOff), new Point(394, 044 + yOff)),      // DischargerName - AdditionalNotes
                RectangleFromPoints(new Point(6, 274 + yOff), new Point(394, 295 + yOff))
            });                                                                                 // Sections
            // The F:L:P page has one region, from (6, 109) to (394, 317) after the offset.
            navRects.Add("frmFLP", new Rectangle[] {
                RectangleFromPoints(new Point(6, 059 + yOff), new Point(394, 267 + yOff))
            });                                                                                 // Sections
            // The General Properties region spans (1, 51) to (399, 349) after the offset, nearly
            // the full width of the image.
            navRects.Add("frmGeneralProperties", new Rectangle[] {
                RectangleFromPoints(new Point(01, 001 + yOff), new Point(399, 299 + yOff))
            });                                                                                 // GeneralProperties

            return navRects;
        }

        /// <summary>
        /// A switch maps the three page keys to display captions. Any other PageName, including an
        /// empty one, matches no case and is returned exactly as given, because tip starts out as
        /// PageName.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string tip = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    tip = "General Properties"; break;
                case "frmGeneralInformation":
                    tip = "General Information"; break;
                case "frmFLP":
                    tip = "F:L:P Definition"; break;
            }

            return tip;
        }

        /// <summary>
        /// Builds an empty source whose element names are the paths the rest of the class reads by
        /// XPath. CyvaRix/Properties identifies the report; CyvaRix/Data/GeneralProperties holds
        /// page scaling; CyvaRix/Data/GeneralInformation holds the header text read by
        /// GetVariables; CyvaRix/Data/Sections is where Section elements go. Renaming any element
        /// here breaks GetVariables, GenerateReportData and ConvertReport, which address them by
        /// literal path.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument rptSrc = new XmlDocument();
            // nodeAux and nodeTmp are reused for several groups. Each element is appended to its
            // parent before the variable is reassigned, so no element is lost.
            XmlNode nodeRoot, nodeProperties, nodeData, nodeAux;
            XmlNode nodeTmp;

            // The root is built while detached and attached to the document only at the end.
            // XmlDocument accepts a single document element, so appending a second root to rptSrc
            // would throw.
            nodeRoot = rptSrc.CreateElement("CyvaRix");
            //
            // Properties
            //
            nodeProperties = rptSrc.CreateElement("Properties");
            // ReportType stores the description text from ReportDesc, not the enum value returned
            // by the ReportType property.
            nodeTmp = rptSrc.CreateElement("ReportType");
            nodeTmp.InnerText = ReportDesc;
            nodeProperties.AppendChild(nodeTmp);

            // ReleaseNumber starts at the current ReleaseNum, so a freshly built source already
            // counts as up to date for UpdateReportSource's stamp.
            nodeTmp = rptSrc.CreateElement("ReleaseNumber");
            nodeTmp.InnerText = ReleaseNum.ToString();
            nodeProperties.AppendChild(nodeTmp);

            nodeTmp = rptSrc.CreateElement("Editor");
            nodeTmp.InnerText = ReportEditor;
            nodeProperties.AppendChild(nodeTmp);

            // This records the template file name in the new source. DesignReport and GetReportMap
            // find the file on disk through GetTemplate() inside the lst folder next to the
            // executable.
            nodeTmp = rptSrc.CreateElement("Template");
            nodeTmp.InnerText = "rptCaliforniaSMR.lst";
            nodeProperties.AppendChild(nodeTmp);

            nodeRoot.AppendChild(nodeProperties);

            //
            // Data
            //
            nodeData = rptSrc.CreateElement("Data");

            // GeneralProperties holds page scaling as text: 100 percent size and zero X and Y
            // offsets. ConvertReport overwrites these from tPercent, tOffsetX and tOffsetY when an
            // old source carries them.
            nodeAux = rptSrc.CreateElement("GeneralProperties");

            nodeTmp = rptSrc.CreateElement("PageSizePercent");
            nodeTmp.InnerText = "100";
            nodeAux.AppendChild(nodeTmp);

            nodeTmp = rptSrc.CreateElement("PageXOffset");
            nodeTmp.InnerText = "0";
            nodeAux.AppendChild(nodeTmp);

            nodeTmp = rptSrc.CreateElement("PageYOffset");
            nodeTmp.InnerText = "0";
            nodeAux.AppendChild(nodeTmp);

            // Only after its three children are in place is GeneralProperties added to Data, so
            // Data's child order is GeneralProperties, GeneralInformation, Sections.
            nodeData.AppendChild(nodeAux);

            // Nine empty header elements are created. GetVariables reads each by exact path and
            // takes InnerText of the result directly, so all nine must stay present in any source
            // it is given. ConvertReport fills them from the matching old records.
            nodeAux = rptSrc.CreateElement("GeneralInformation");
            nodeAux.AppendChild(rptSrc.CreateElement("DischargerName"));
            nodeAux.AppendChild(rptSrc.CreateElement("FacilityName"));
            nodeAux.AppendChild(rptSrc.CreateElement("OrderNumber"));
            nodeAux.AppendChild(rptSrc.CreateElement("DataEnteredBy"));
            nodeAux.AppendChild(rptSrc.CreateElement("QAPerformedBy"));
            nodeAux.AppendChild(rptSrc.CreateElement("AnalyticalLabName"));
            nodeAux.AppendChild(rptSrc.CreateElement("AnalyticalLabLocation"));
            nodeAux.AppendChild(rptSrc.CreateElement("AnalyticalLabContact"));
            nodeAux.AppendChild(rptSrc.CreateElement("AdditionalNotes"));

            nodeData.AppendChild(nodeAux);

            // Sections starts empty. GenerateReportData therefore produces no rows for a new
            // report, and GetReportMap then falls back to the single blank row until sections are
            // appended.
            nodeData.AppendChild(rptSrc.CreateElement("Sections"));

            nodeRoot.AppendChild(nodeData);

            // Attaching the finished root is the last step; until here the document has no
            // document element.
            rptSrc.AppendChild(nodeRoot);

            return rptSrc;
        }

        /// <summary>
        /// Writes one CSV line per row of the map's first field table. Each of the 59 columns,
        /// numbered 0–58 in the trailing comments, is wrapped in double quotes and followed by a
        /// comma, so every line ends with a comma and then \n. Row values are copied exactly as
        /// GenerateReportData stored them; constant columns hold fixed literals and the rest hold
        /// empty quotes.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            // The dictionary is keyed by export file name. It receives exactly one entry per call,
            // even when the map has no field tables at all.
            Dictionary<string, string> exportData = new Dictionary<string, string>();
            // One StringBuilder collects every row, so the cost grows linearly with the number of
            // daily results rather than with repeated string copies.
            System.Text.StringBuilder f = new System.Text.StringBuilder();

            // With no field tables the loop is skipped and "cdf.csv" maps to an empty string.
            if (map.Fields.Count > 0) 
            {
                // Only Fields[0] is exported, one line per row in the order GetReportMap added
                // them: section by section, and within a section in value order.
                for (int i = 0; i < map.Fields[0].Count; i++)
                {
                    // vars is indexed by field name. Every name read below is added by the
                    // sampling-event row, the plain row and the blank row of GenerateReportData,
                    // so any map built by GetReportMap supplies all of them.
                    LLDataItemCollection vars = map.Fields[0][i];

                    // The station code is the section's MonitoringLocationID. It fills column 0
                    // and is reused as the first part of the key in column 58.
                    string stationCode = vars["MonitoringLocationID"].Value;
                    string parameterName = vars["ParameterName"].Value;
                    // This variable holds the ParameterCode field, which GenerateReportData looked
                    // up from the section's ParameterName; it goes to column 30.
                    string analyticalMethodCode = vars["ParameterCode"].Value;
                    string dataType = vars["DataType"].Value;
                    // The detection limit, minimum level and reporting limit are kept as the plain
                    // text stored in the section. No numeric parsing happens, so whatever was
                    // typed is exported as is.
                    string methodDetectLimit = vars["MethodDetectionLimit"].Value;
                    string minimumLevel = vars["MinimumLevel"].Value;
                    string reportingLimit = vars["ReportingLimit"].Value;
                    string units = vars["Units"].Value;
                    // UnitCode is the code GenerateReportData took from UnitCodes, and it is the
                    // unit value exported in column 37. The Units name and Decimals are read here
                    // but do not appear among the written columns.
                    string unitCode = vars["UnitCode"].Value;
                    string decimals = vars["Decimals"].Value;

                    // Column 0 is the station code.
                    f.Append("\"" + stationCode + "\",");                                   //0
                    // Columns 1 and 2 hold the result date (the first eight characters of the
                    // ToYYYYMMDDHHMM text) and the hhmm sampling time. The time is empty when the
                    // row had no sampling event or a stored time of 0 or 0000.
                    f.Append("\"" + vars["ResultDate"].Value + "\",");                      //1
                    f.Append("\"" + vars["ResultTime"].Value + "\",");                      //2
                    // Columns 3, 4 and 5 are the same fixed literals on every row. Columns 6
                    // through 11 are empty on every row.
                    f.Append("\"N/A\",");                                                   //3
                    f.Append("\"N/A\",");                                                   //4
                    f.Append("\"W\",");                                                     //5
                    f.Append("\"\",");                                                      //6
                    f.Append("\"\",");                                                      //7
                    f.Append("\"\",");                                                      //8
                    f.Append("\"\",");                                                      //9
                    f.Append("\"\",");                                                      //10
                    f.Append("\"\",");                                                      //11
                    // Column 12 holds the section's AnalyticalMethod for rows matched to a
                    // sampling event, and is empty for rows built without one.
                    f.Append("\"" + vars["AnalyticalMethod"].Value + "\",");                //12
                    f.Append("\"\",");                                                      //13
                    f.Append("\"\",");                                                      //14
                    f.Append("\"\",");                                                      //15
                    f.Append("\"\",");                                                      //16
                    // Column 17 is the analysis completion date from SamplingPar.AnalCompDate, and
                    // column 19 the run number. Both are empty when the row had no sampling-event
                    // match or the database value was null.
                    f.Append("\"" + vars["SampleAnalysisDate"].Value + "\",");              //17
                    f.Append("\"\",");                                                      //18
                    f.Append("\"" + vars["RunNumber"].Value + "\",");                       //19
                    f.Append("\"\",");                                                      //20
                    f.Append("\"\",");                                                      //21
                    // Column 22 is the basis code from SamplingPar, empty under the same
                    // conditions as the run number. Columns 20, 21 and 23–28 are empty on every
                    // row.
                    f.Append("\"" + vars["BasisCode"].Value + "\",");                       //22
                    f.Append("\"\",");                                                      //23
                    f.Append("\"\",");                                                      //24
                    f.Append("\"\",");                                                      //25
                    f.Append("\"\",");                                                      //26
                    f.Append("\"\",");                                                      //27
                    f.Append("\"\",");                                                      //28
                    // Column 29 is the literal PR on every row, followed in column 30 by the
                    // parameter code derived from ParameterNames and ParameterCodes.
                    f.Append("\"PR\",");                                                    //29
                    f.Append("\"" + analyticalMethodCode + "\",");                          //30
                    // Column 31 is the result text from TypedData.ToString(), produced after
                    // DecimalPlaces was set from the section's Decimals. Column 32 is the modifier
                    // chosen in GenerateReportData: <, >, =, Daily or empty.
                    f.Append("\"" + vars["Result"].Value + "\",");                          //31
                    f.Append("\"" + vars["ResultTypeModifier"].Value + "\",");              //32
                    // Columns 33 and 34 copy the section's method detection limit and minimum
                    // level text unchanged.
                    f.Append("\"" + methodDetectLimit + "\",");                             //33
                    f.Append("\"" + minimumLevel + "\",");                                  //34
                    // Column 35 depends on the reporting limit. When the limit is empty or
                    // whitespace, that same blank text is written. When it has a value, the
                    // literal MRL is written instead, and the value itself appears in column 53.
                    // For example, a limit of 0.5 gives MRL in 35 and 0.5 in 53, while a blank
                    // limit leaves both columns blank.
                    if (string.IsNullOrWhiteSpace(reportingLimit))
                    {
                        f.Append("\"" + reportingLimit + "\",");                                //35
                    }
                    else
                    {
                        f.Append("\"MRL\",");                                                   //35 Required for reports with NAs.
                    }
                    
                    f.Append("\"\",");                                                      //36
                    // Column 37 carries the unit code, for example MG/L for a section whose Units
                    // is mg/L. Column 36 before it and columns 38–43 after it are empty.
                    f.Append("\"" + unitCode + "\",");                                      //37
                    f.Append("\"\",");                                                      //38
                    f.Append("\"\",");                                                      //39
                    f.Append("\"\",");                                                      //40
                    f.Append("\"\",");                                                      //41
                    f.Append("\"\",");                                                      //42
                    f.Append("\"\",");                                                      //43
                    // Column 44 is the QA code from SamplingPar, empty when the row had no
                    // sampling match. Columns 45 through 52 are empty on every row.
                    f.Append("\"" + vars["QACode"].Value + "\",");                          //44
                    f.Append("\"\",");                                                      //45
                    f.Append("\"\",");                                                      //46
                    f.Append("\"\",");                                                      //47
                    f.Append("\"\",");                                                      //48
                    f.Append("\"\",");                                                      //49
                    f.Append("\"\",");                                                      //50
                    f.Append("\"\",");                                                      //51
                    f.Append("\"\",");                                                      //52
                    // Column 53 carries the reporting limit text whether or not column 35 was
                    // replaced by MRL.
                    f.Append("\"" + reportingLimit + "\",");                                //53
                    // Columns 54 to 56 are the SamplingPar comment, the section's DataType text
                    // and the priority-review value, in that order. The comment and priority
                    // review are empty on rows without a sampling match.
                    f.Append("\"" + vars["Comment"].Value + "\",");                         //54
                    f.Append("\"" + dataType + "\",");                                      //55
                    f.Append("\"" + vars["PriorityReview"].Value + "\",");                  //56
                    f.Append("\"\",");                                                      //57
                    // Column 58 is a key made by concatenating three strings with no separator:
                    // station code, result date and analysis date. A station M1 with result date
                    // text R and analysis date text A gives M1RA. A row without a sampling match
                    // has an empty analysis date, so its key is only the station plus the result
                    // date.
                    f.Append("\"" + stationCode + vars["ResultDate"].Value + vars["SampleAnalysisDate"].Value + "\",");   //58
                    // Each row ends with a bare \n, not \r\n, right after the trailing comma of
                    // column 58.
                    f.Append("\n");                                                         //new row
                }
            }
            // The entry is added after the loop, so the key exists even for an empty map. Each
            // call creates a new dictionary, so repeated exports never hit a duplicate-key error.
            exportData.Add(ExportFileNames[0], f.ToString());
            return exportData;
        }

        /// <summary>
        /// Builds one Section element for an FLP, using ReportSource as the owner document, but
        /// does not attach it. The caller must append it under CyvaRix/Data/Sections of that same
        /// document, as ConvertReport does. Returns null when ReportSource or the FLP is null, or
        /// when any step inside the try throws.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            // newSection stays null unless both inputs are present, so the null guard and the
            // catch produce the same result for the caller.
            XmlNode newSection = null;

            // Casting to object compares the reference directly and bypasses any == operator FLP
            // may define, so a null FLP is detected without calling FLP code.
            if (ReportSource != null && (object)FLPToCreate != null)
            {
                try
                {
                    // The facility, location and parameter names become the FacName, LocName and
                    // ParName children. GenerateReportData needs all three to be non-blank before
                    // it queries any data, so an FLP with a blank location or parameter produces a
                    // section that yields no rows.
                    string facString = FLPToCreate.FacName;
                    string locString = FLPToCreate.LocName;
                    string parString = FLPToCreate.ParName;
                    string units = FLPToCreate.Units;
                    int decimals = FLPToCreate.Decimal;

                    // Elements are created from ReportSource because XmlNode.AppendChild rejects a
                    // node created by a different XmlDocument. A section built here can therefore
                    // only be inserted into ReportSource itself.
                    newSection = ReportSource.CreateElement("Section");
                    XmlNode tmpNode = null;

                    // The three name elements are written in a fixed order, FacName, LocName,
                    // ParName, which is the order GenerateReportData reads them. It reads them by
                    // name, so the order matters only to anyone viewing the XML.
                    tmpNode = ReportSource.CreateElement("FacName");
                    tmpNode.InnerText = facString;
                    newSection.AppendChild(tmpNode);

                    tmpNode = ReportSource.CreateElement("LocName");
                    tmpNode.InnerText = locString;
                    newSection.AppendChild(tmpNode);

                    tmpNode = ReportSource.CreateElement("ParName");
                    tmpNode.InnerText = parString;
                    newSection.AppendChild(tmpNode);
                    
                    // MonitoringLocationID starts as the location's LocDesc. ConvertReport may
                    // overwrite it from tMLocID.nnn, and GetExportData writes it as the station
                    // code.
                    tmpNode = ReportSource.CreateElement("MonitoringLocationID");
                    tmpNode.InnerText = FLPToCreate.LocDesc;
                    newSection.AppendChild(tmpNode);

                    // These five start empty and are later filled through the setup form or by
                    // ConvertReport. No ParameterCode or UnitCode element is created;
                    // GenerateReportData derives both codes on every run from ParameterName and
                    // Units through the static lists.
                    newSection.AppendChild(ReportSource.CreateElement("ParameterName"));
                    
                    newSection.AppendChild(ReportSource.CreateElement("DataType"));
                    
                    newSection.AppendChild(ReportSource.CreateElement("MethodDetectionLimit"));

                    newSection.AppendChild(ReportSource.CreateElement("MinimumLevel"));

                    newSection.AppendChild(ReportSource.CreateElement("ReportingLimit"));

                    // The unit is matched loosely. The loop walks Units in list order, keeps the
                    // first entry for which ContainsInsensitive returns true against the FLP's
                    // unit text, then stops; if nothing matches, the element stays empty. Storing
                    // the list's own spelling lets GenerateReportData's exact, case-insensitive
                    // Units lookup find a unit code later.
                    tmpNode = ReportSource.CreateElement("Units");
                    foreach (string uName in Units)
                    {
                        if (uName.ContainsInsensitive(units))
                        {
                            tmpNode.InnerText = uName;
                            break;
                        }
                    }

                    // The Units element is appended whether or not a match was found, so
                    // GenerateReportData can read it without a missing-node case.
                    newSection.AppendChild(tmpNode);

                    // Decimals comes from FLP.Decimal as an integer string. GenerateReportData
                    // parses it back with int.TryParse and applies it as DecimalPlaces to each
                    // value before formatting results.
                    tmpNode = ReportSource.CreateElement("Decimals");
                    tmpNode.InnerText = decimals.ToString();
                    newSection.AppendChild(tmpNode);                  

                    // Sampling events are on by default. With any value other than "1",
                    // GenerateReportData skips the SamplingLoc lookup and emits rows without lab
                    // metadata, analysis date or sampling time.
                    tmpNode = ReportSource.CreateElement("UseSamplingEvents");
                    tmpNode.InnerText = "1";
                    newSection.AppendChild(tmpNode);

                    // AnalyticalMethod starts empty. Its text reaches the output only on rows that
                    // matched a sampling event, where GetExportData writes it in column 12.
                    newSection.AppendChild(ReportSource.CreateElement("AnalyticalMethod"));
                }
                catch
                {
                    // Any exception while building discards the partly built node and returns null
                    // instead of propagating.
                    return null;
                }
            }

            return newSection;
        }



        /// <summary>
        /// Opens the List &amp; Label designer for the template in the lst folder beside the
        /// executable. Before opening it, it defines the header variables for the current month and
        /// the blank field row, so every variable and field name is available in the designer even
        /// when no data exists. Does nothing when ReportSource is null, and reports an error when
        /// the template file is missing.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The path is <executable folder>\lst\<GetTemplate()>. Nesting Path.Combine puts
                // exactly one separator between each part; GetReportMap builds the same path the
                // same way.
                string lstFile = System.IO.Path.Combine(
                                    System.IO.Path.Combine(
                                             System.IO.Path.GetDirectoryName(Application.ExecutablePath),
                                             "lst"
                                         ),
                                    GetTemplate());

                // Only an existing template reaches the try block and its cleanup. A missing file
                // goes to the else branch, which only reports.
                if (System.IO.File.Exists(lstFile))
                {
                    try
                    {
                        // The wait cursor is set before variables and fields are loaded and the
                        // layout is defined. Both the normal path and the catch reset it before
                        // the finally block runs.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Header variables use the first of the current month as report date and
                        // today as print date. GetReportMap applies the same defaults when it is
                        // given no dates.
                        LLDataItemCollection repVars = GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);
                        AddVariablesToLL(repVars, LL);

                        // default(DateTime) makes GenerateReportData return its single blank row
                        // without opening the database, so fields[0] exists here. LlDefineLayout
                        // then opens the designer on lstFile as a list project, titled with
                        // ReportDesc.
                        var fields = GenerateReportData(default(DateTime));
                        AddFieldsToLL(fields[0], LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, lstFile);

                        // The cursor is reset on the success path only after LlDefineLayout
                        // returns, which is when the designer has closed.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // The catch resets the cursor first, so error dialogs shown below appear
                        // with a normal cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also calls LlPrintAbort to end the List & Label job that
                        // the abort interrupted.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }

                        // User aborts, license violations and EntryPointNotFoundException are
                        // swallowed without a message. Any other exception is shown with the
                        // template path, its backslashes turned into forward slashes for display.
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) &&
                            !(ex is EntryPointNotFoundException))
                        {
                            // ErrorHandler.Show gets the formatted err_Print text plus the
                            // exception, so details of the exception are available alongside the
                            // path.
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstFile.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Cleanup the extra .lst file that is created when the report is printed.
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(lstFile, ".~lst"));

                        // Cleanup the .lsp file created when the report is printed.
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(lstFile, ".lsp"));

                        // Cleanup the .lsv file created when the report is printed.
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(lstFile, ".lsv"));

                        // Cleanup the .ll file created when the report is printed.
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(lstFile, ".ll"));
                    }
                }
                else
                {
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstFile));
                    // For a missing template, a tab-separated line with the current time and the
                    // path is logged, then shown to the user. No temporary files are deleted,
                    // because the finally block belongs only to the branch where the template
                    // exists.
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", lstFile), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Builds a ReportMap named ReportName holding the template path, the header variables and
        /// one field row per value for the report month. Returns an empty map when ReportSource is
        /// null. On an exception it logs the error and returns the map with whatever had been added
        /// before the failure.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created before the null check, so callers always receive a map object,
            // never null.
            ReportMap map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // The report date is moved to the first of its month, and defaults to the first of
                // the current month. A date on the 17th becomes day 1 of that month, and
                // GenerateReportData then covers day 1 through the last day of that month.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // The print date defaults to today and is otherwise used exactly as given; it only
                // reaches the header variables.
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    // This is the same template path DesignReport uses. SetLSTPath records it in
                    // the map before any variables or rows are added.
                    string lstFile = System.IO.Path.Combine(
                                        System.IO.Path.Combine(
                                                System.IO.Path.GetDirectoryName(Application.ExecutablePath),
                                                "lst"
                                            ),
                                        GetTemplate());

                    // Set report's variables in map
                    map.SetLSTPath(lstFile);
                    // Variables are added first, from GetVariables with the adjusted dates, so the
                    // template's ReportDate variable is the first of the month.
                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Add report data
                    List<LLDataItemCollection> fields = GenerateReportData(ReportDate);
                    // A month with no rows falls back to the blank row, so the template has at
                    // least one row of field values to bind, and GetExportData then writes one
                    // line of mostly empty columns.
                    if (fields.Count < 1) fields = GenerateReportData(default(DateTime));
                    // Rows are copied one by one in the order GenerateReportData produced them.
                    foreach (LLDataItemCollection row in fields)
                    {
                        map.AddFieldsRow(row);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged, tagged with the class and method name. The caller
                    // gets the partial map and no exception.
                    ErrorHandler.WriteError(string.Format("Error in rptCaliforniaSMR::GetReportMap() - {0}", ex.ToString()));
                }
            }

            // One return covers the null-source, success and failure paths.
            return map;
        }

        /// <summary>
        /// Builds the header variables: the two dates as eight-character Date_YMD values, and the
        /// nine GeneralInformation texts. It reads ReportSource directly with
        /// SelectSingleNode(...).InnerText, so it needs a non-null ReportSource containing every
        /// one of those elements; GetNewReportSource creates all nine.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // The collection is typed as Variables, so List & Label treats these as report-level
            // values, not per-row fields.
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Substring(0, 8) keeps the first eight characters of the ToYYYYMMDDHHMM text,
            // dropping the last four. Every date field in this class is trimmed the same way
            // before it is typed Date_YMD.
            vars.Add(new LLDataItem("ReportDate", ReportDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_YMD));
            vars.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_YMD));

            // Variable names equal the element names under GeneralInformation, so a renamed
            // element changes both the XPath here and the name the template must use.
            vars.Add(new LLDataItem("DischargerName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DischargerName").InnerText));
            vars.Add(new LLDataItem("FacilityName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacilityName").InnerText));
            vars.Add(new LLDataItem("OrderNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OrderNumber").InnerText));
            vars.Add(new LLDataItem("DataEnteredBy", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DataEnteredBy").InnerText));
            vars.Add(new LLDataItem("QAPerformedBy", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/QAPerformedBy").InnerText));
            vars.Add(new LLDataItem("AnalyticalLabName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AnalyticalLabName").InnerText));
            vars.Add(new LLDataItem("AnalyticalLabLocation", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AnalyticalLabLocation").InnerText));
            vars.Add(new LLDataItem("AnalyticalLabContact", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AnalyticalLabContact").InnerText));
            vars.Add(new LLDataItem("AdditionalNotes", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AdditionalNotes").InnerText));

            // The caller owns the returned collection; GetReportMap adds it to the map and
            // DesignReport passes it to AddVariablesToLL.
            return vars;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Produces the field rows for the month that starts at ReportDate. Each Section with
        /// facility, location and parameter filled yields one row per value returned for that FLP
        /// in the month. With sampling events enabled, a value whose date has a sampling record but
        /// not exactly one matching parameter record yields no row. With default(DateTime) it
        /// returns one blank row and never opens the database.
        /// </summary>
        private List<LLDataItemCollection> GenerateReportData(DateTime ReportDate)
        {
            // allFields collects rows from every section in section order. An empty list is
            // returned when no section qualifies or no values exist.
            List<LLDataItemCollection> allFields = new List<LLDataItemCollection>();

            // The blank row lists every field name, with both date fields typed Date_YMD, so the
            // designer and an empty report see the same field set as real data rows.
            if (ReportDate.Equals(default(DateTime)))
            {
                //return blank report when ReportDate is default
                LLDataItemCollection row = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                row.Add(new LLDataItem("FacName", ""));                 //0
                row.Add(new LLDataItem("LocName", ""));                 //1
                row.Add(new LLDataItem("ParName", ""));                 //2
                row.Add(new LLDataItem("MonitoringLocationID", ""));    //3
                row.Add(new LLDataItem("ParameterName", ""));           //4
                row.Add(new LLDataItem("ParameterCode", ""));           //5
                row.Add(new LLDataItem("DataType", ""));                //6
                row.Add(new LLDataItem("MethodDetectionLimit", ""));    //7
                row.Add(new LLDataItem("MinimumLevel", ""));            //8
                row.Add(new LLDataItem("ReportingLimit", ""));          //9
                row.Add(new LLDataItem("Units", ""));                   //10
                // UnitCode sits between Units and Decimals in this row as in the data rows, so all
                // three builders list the fields in the same order.
                row.Add(new LLDataItem("UnitCode", ""));
                row.Add(new LLDataItem("Decimals", ""));                //11
                row.Add(new LLDataItem("AnalyticalMethod", ""));        //12
                row.Add(new LLDataItem("SampleAnalysisDate", "", LlFieldType.Date_YMD));    //13
                row.Add(new LLDataItem("RunNumber", ""));               //14
                row.Add(new LLDataItem("BasisCode", ""));               //15
                row.Add(new LLDataItem("QACode", ""));                  //16
                row.Add(new LLDataItem("PriorityReview", ""));          //17
                row.Add(new LLDataItem("Comment", ""));                 //18
                row.Add(new LLDataItem("Result", ""));                  //19
                row.Add(new LLDataItem("ResultDate", "", LlFieldType.Date_YMD));            //20
                row.Add(new LLDataItem("ResultTime", ""));              //21
                row.Add(new LLDataItem("ResultTypeModifier", ""));      //22
                // Exactly one row is added and returned at once; nothing below this point runs for
                // the default date.
                allFields.Add(row);
                return allFields;
            }

            // One Sql connection serves all sections and all lookups. The using block disposes it
            // even when a query throws.
            using (Sql db = new Sql())
            {
                // Children whose names start with Section are counted, and each is then fetched by
                // its 1-based XPath position: i = 0 reads Section[1], i = 1 reads Section[2].
                int sectionCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/*[starts-with(name(), 'Section')]").Count;
                for (int i = 0; i < sectionCount; i++)
                {
                    // A null sectionNode is skipped rather than ending the loop, so later
                    // positions are still tried.
                    XmlNode sectionNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (i + 1) + "]");

                    // Make sure the FLP and sample element are selected
                    if (sectionNode != null)
                    {
                        string facString = sectionNode.SelectSingleNode("FacName").InnerText;
                        string locString = sectionNode.SelectSingleNode("LocName").InnerText;
                        string parString = sectionNode.SelectSingleNode("ParName").InnerText;

                        // A section with any of the three names blank or whitespace is skipped.
                        // This is how incomplete FLPs, such as those ConvertReport builds for
                        // Facility or Location lists, produce no rows.
                        if (!string.IsNullOrWhiteSpace(facString) && !string.IsNullOrWhiteSpace(locString) && !string.IsNullOrWhiteSpace(parString))
                        {
                            // The monitoring location and parameter name are read once per section
                            // and copied into every row the section yields.
                            string monitoringLocationID = sectionNode.SelectSingleNode("MonitoringLocationID").InnerText;
                            string parameterName = sectionNode.SelectSingleNode("ParameterName").InnerText;
                            string analyticalMethodCode = "";
                            int parameterIndex = -1;
                            // The parameter code comes from a case-insensitive exact match of
                            // ParameterName against ParameterNames; the matching index selects the
                            // entry in ParameterCodes. "benzene" matches "Benzene" and yields BZ,
                            // while a name that matches nothing leaves the code empty. The first
                            // match wins, so the two arrays must stay aligned entry for entry.
                            for (int ii = 0; ii < ParameterNames.Length; ii++)
                            {
                                if (ParameterNames[ii].EqualsNoCase(parameterName))
                                {
                                    parameterIndex = ii;
                                    break;
                                }
                            }
                            if (parameterIndex >= 0)
                            {
                                analyticalMethodCode = ParameterCodes[parameterIndex];
                            }
                            // These section values are text copied into rows unchanged. Only Units
                            // and Decimals are used for further work here.
                            string dataType = sectionNode.SelectSingleNode("DataType").InnerText;
                            string analyticalMethod = sectionNode.SelectSingleNode("AnalyticalMethod").InnerText;
                            string methodDetectLimit = sectionNode.SelectSingleNode("MethodDetectionLimit").InnerText;
                            string minimumLevel = sectionNode.SelectSingleNode("MinimumLevel").InnerText;
                            string reportingLimit = sectionNode.SelectSingleNode("ReportingLimit").InnerText;
                            string units = sectionNode.SelectSingleNode("Units").InnerText;
                            // unitCode stays empty when the section's Units text matches no list
                            // entry; column 37 of the export is then blank.
                            string unitCode = "";

                            // parameterIndex is reused for the unit lookup. Units and UnitCodes
                            // are paired the same way, so mg/L gives MG/L and SU gives PH UNITS.
                            parameterIndex = -1;
                            for (int ii = 0; ii < Units.Length; ii++)
                            {
                                if (Units[ii].EqualsNoCase(units))
                                {
                                    parameterIndex = ii;
                                    break;
                                }
                            }
                            if (parameterIndex >= 0)
                            {
                                unitCode = UnitCodes[parameterIndex];
                            }
                            // int.TryParse leaves decimalsNum at 0 on failure, so an empty or
                            // non-numeric Decimals applies zero decimal places to every value of
                            // the section.
                            string decimals = sectionNode.SelectSingleNode("Decimals").InnerText;
                            int decimalsNum;
                            int.TryParse(decimals, out decimalsNum);

                            // values is filled per section, so each section's results are
                            // independent of the others.
                            TypedDataArray values = new TypedDataArray();
                            // The context names the FLP and starts at ReportDate. PriorTo is the
                            // day after the month's last day, for example day 1 of the next month.
                            // Range.Daily values for that context are then added.
                            Context c = new Context(facString, locString, parString, ReportDate);
                            c.PriorTo = ReportDate.LastOfMonth().AddDays(1);
                            values.AddRange(Range.Daily, c);

                            // Every value gets the section's decimal count before any ToString
                            // call, so the Result text and the TextNote checks below see the
                            // formatted text.
                            values.ForEach(x => x.DecimalPlaces = decimalsNum);

                            // Each value is a candidate row, and j also picks the value whose date
                            // drives the sampling lookup.
                            for (int j = 0; j < values.Count; j++)
                            {
                                LLDataItemCollection row = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                                // sampID stays 0 unless the lookup below finds a sampling event,
                                // and 0 routes the value to the plain-row branch.
                                int sampID = 0;

                                // The sampling lookup runs only when the flag text is exactly "1".
                                // Any other text, including "true", skips it.
                                if (sectionNode.SelectSingleNode("UseSamplingEvents").InnerText.Equals("1"))
                                {
                                    // The parameters bind the facility directory, resolved by
                                    // dataFacility.FacilityDir on the same connection, the
                                    // location name, and the value's date converted with ToJulian.
                                    // That integer is what the query compares with
                                    // SamplingLoc.LocDate.
                                    SqlParams p = new SqlParams(new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(facString, db), System.Data.SqlDbType.NVarChar, false),
                                                                new ZendeLiaSqlParam("@locName", locString, System.Data.SqlDbType.NVarChar, false),
                                                                new ZendeLiaSqlParam("@locDate", values[j].Source.DateTime.ToJulian(), System.Data.SqlDbType.Int, false));

                                    // ReadInt returns the sampling event ID. Only a result above 0
                                    // counts as a match below.
                                    sampID = db.ReadInt("SELECT \"ID\" FROM SamplingLoc WHERE FacDir = @facDir AND LocName = @locName AND LocDate = @locDate", p);
                                }

                                if (sampID > 0)
                                {
                                    // The second query fetches the parameter records for that
                                    // event and the section's ParName.
                                    SqlParams p = new SqlParams(new ZendeLiaSqlParam("@idRef", sampID, System.Data.SqlDbType.Int, false),
                                                                new ZendeLiaSqlParam("@parName", parString, System.Data.SqlDbType.NVarChar, false));

                                    System.Data.DataTable dbSamples = db.ReadDataTable("SELECT * FROM SamplingPar WHERE IDRef = @idRef AND ParName = @parName", p);
                                    // Exactly one matching record is required. With none or with
                                    // several, dataRow is null and this value yields no row at
                                    // all, not even a plain one.
                                    System.Data.DataRow dataRow = (dbSamples.Rows.Count == 1) ? dbSamples.Rows[0] : null;
                                    if (dataRow != null)
                                    {
                                        // The first fourteen fields repeat the section-level
                                        // values; the rest come from dataRow, the value's date and
                                        // the sampling time.
                                        row.Add(new LLDataItem("FacName", facString));                                  //0
                                        row.Add(new LLDataItem("LocName", locString));                                  //1
                                        row.Add(new LLDataItem("ParName", parString));                                  //2
                                        row.Add(new LLDataItem("MonitoringLocationID", monitoringLocationID));          //3
                                        row.Add(new LLDataItem("ParameterName", parameterName));                        //4
                                        row.Add(new LLDataItem("ParameterCode", analyticalMethodCode));                 //5
                                        row.Add(new LLDataItem("DataType", dataType));                                  //6
                                        row.Add(new LLDataItem("MethodDetectionLimit", methodDetectLimit));             //7
                                        row.Add(new LLDataItem("MinimumLevel", minimumLevel));                          //8
                                        row.Add(new LLDataItem("ReportingLimit", reportingLimit));                      //9
                                        row.Add(new LLDataItem("Units", units));                                        //10
                                        row.Add(new LLDataItem("UnitCode", unitCode));                                  //11
                                        row.Add(new LLDataItem("Decimals", decimals));                                  //12
                                        row.Add(new LLDataItem("AnalyticalMethod", analyticalMethod));                  //13
                                        // AnalCompDate is read as an int and converted through
                                        // ToDateTime, then trimmed to eight characters. DBNull
                                        // becomes an empty string, and the same rule applies to
                                        // the run number, basis code, QA code, priority review and
                                        // comments.
                                        row.Add(new LLDataItem("SampleAnalysisDate", dataRow["AnalCompDate"] is DBNull ? "" : ((int)dataRow["AnalCompDate"]).ToDateTime().ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_YMD));
                                        row.Add(new LLDataItem("RunNumber", dataRow["RunNum"] is DBNull ? "" : dataRow["RunNum"].ToString()));
                                        row.Add(new LLDataItem("BasisCode", dataRow["BasisCode"] is DBNull ? "" : dataRow["BasisCode"].ToString()));
                                        row.Add(new LLDataItem("QACode", dataRow["QACode"] is DBNull ? "" : dataRow["QACode"].ToString()));
                                        row.Add(new LLDataItem("PriorityReview", dataRow["PriorityReview"] is DBNull ? "" : dataRow["PriorityReview"].ToString()));
                                        row.Add(new LLDataItem("Comment", dataRow["Comments"] is DBNull ? "" : dataRow["Comments"].ToString()));
                                        // ResultDate comes from the value's own date, not from the
                                        // sampling record, so it matches the date used for the
                                        // SamplingLoc lookup.
                                        row.Add(new LLDataItem("ResultDate", values[j].Source.DateTime.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_YMD));
                                        // A third query reads SampTime from the same SamplingLoc
                                        // row by ID. A result of 0 or less leaves ResultTime
                                        // empty.
                                        int sampTime = db.ReadInt("SELECT SampTime FROM SamplingLoc WHERE \"ID\" = @sampID", new SqlParams("@sampID", sampID, System.Data.SqlDbType.Int));
                                        if (sampTime > 0)
                                        {
                                            // The stored time is formatted as hhmm, and 0000 is
                                            // also written as empty. Midnight and a missing time
                                            // therefore both export as a blank column 2.
                                            var formattedTime = new ZendeLia.TypedTimeOfDay(sampTime).ToString("hhmm");
                                            row.Add(new LLDataItem("ResultTime", formattedTime.Equals("0000") ? "" : formattedTime)); //21
                                        }
                                        else
                                        {
                                            row.Add(new LLDataItem("ResultTime", ""));
                                        }

                                        // This is the result text after DecimalPlaces was applied;
                                        // GetExportData writes it in column 31.
                                        row.Add(new LLDataItem("Result", values[j].ToString()));                        //22
                                        // The modifier depends on the value type. LessThan gives
                                        // <, Data gives >, TextNote gives Daily only when the text
                                        // is nd or dnq in any letter case and otherwise empty, and
                                        // every other type gives =. The export writes it unchanged
                                        // in column 32.
                                        switch (values[j].Type)
                                        {
                                            case TypedData.DataType.LessThan:
                                                row.Add(new LLDataItem("ResultTypeModifier", "<"));                     //23
                                                break;

                                            case TypedData.DataType.Data:
                                                row.Add(new LLDataItem("ResultTypeModifier", ">"));                     //23
                                                break;

                                            case TypedData.DataType.TextNote:
                                                if (values[j].ToString().EqualsNoCase("nd") ||
                                                    values[j].ToString().EqualsNoCase("dnq"))
                                                {
                                                    row.Add(new LLDataItem("ResultTypeModifier", "Daily"));                 //23
                                                }
                                                else
                                                {
                                                    row.Add(new LLDataItem("ResultTypeModifier", ""));                      //23
                                                }
                                                break;

                                            default:
                                                row.Add(new LLDataItem("ResultTypeModifier", "="));                     //23
                                                break;
                                        }
                                        // The row is added only inside the one-record branch, so a
                                        // value that matched an event but not a single record
                                        // contributes nothing.
                                        allFields.Add(row);
                                    }
                                }
                                else
                                {
                                    // With no sampling event (flag off, or no SamplingLoc ID above
                                    // 0), the row keeps the section's FLP, naming and limit fields
                                    // plus the value's date and result. The lab fields,
                                    // AnalyticalMethod, ResultTime and ResultTypeModifier stay
                                    // empty.
                                    row.Add(new LLDataItem("FacName", facString));              //0
                                    row.Add(new LLDataItem("LocName", locString));              //1
                                    row.Add(new LLDataItem("ParName", parString));              //2
                                    row.Add(new LLDataItem("MonitoringLocationID", monitoringLocationID));              //3
                                    row.Add(new LLDataItem("ParameterName", parameterName));    //4
                                    row.Add(new LLDataItem("ParameterCode", analyticalMethodCode));     //5
                                    row.Add(new LLDataItem("DataType", dataType));              //6
                                    row.Add(new LLDataItem("MethodDetectionLimit", methodDetectLimit));  //7
                                    row.Add(new LLDataItem("MinimumLevel", minimumLevel));                          //8
                                    row.Add(new LLDataItem("ReportingLimit", reportingLimit));  //9
                                    row.Add(new LLDataItem("Units", units));                //10
                                    row.Add(new LLDataItem("UnitCode", unitCode));          //11
                                    row.Add(new LLDataItem("Decimals", decimals));          //12
                                    row.Add(new LLDataItem("AnalyticalMethod", ""));        //13
                                    row.Add(new LLDataItem("SampleAnalysisDate", "", LlFieldType.Date_YMD));            //14
                                    row.Add(new LLDataItem("RunNumber", ""));               //15
                                    row.Add(new LLDataItem("BasisCode", ""));               //16
                                    row.Add(new LLDataItem("QACode", ""));                  //17
                                    row.Add(new LLDataItem("PriorityReview", ""));          //18
                                    row.Add(new LLDataItem("Comment", ""));                 //19
                                    // The result date is still taken from the value, so rows
                                    // without a sampling event keep their place in date order
                                    // within the section.
                                    row.Add(new LLDataItem("ResultDate", values[j].Source.DateTime.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_YMD));            //20
                                    row.Add(new LLDataItem("ResultTime", ""));              //21
                                    row.Add(new LLDataItem("Result", values[j].ToString()));//22
                                    row.Add(new LLDataItem("ResultTypeModifier", ""));      //23
                                    allFields.Add(row);
                                }
                            }               
                        }
                    }
                }
            }
            // The rows are returned after the connection is disposed; they hold only strings, so
            // nothing depends on the open connection.
            return allFields;
        }

        /// <summary>
        /// Copies values from an older flat record collection into the current ReportSource, which
        /// must already have the structure GetNewReportSource creates. Each old record is looked up
        /// by name and copied only when both the target element and the record exist, so a missing
        /// record leaves the default in place. The method returns true in every case.
        /// </summary>
        public override bool ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            Boolean blnRtn = true;

            // General properties
            XmlNode properties = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // A missing GeneralProperties element skips the whole group without error; the same
            // guard protects GeneralInformation and Sections below.
            if (properties != null)
            {
                XmlNode tempNode = properties.SelectSingleNode("PageSizePercent");
                // tPercent, tOffsetX and tOffsetY map to PageSizePercent, PageXOffset and
                // PageYOffset, and are copied as text.
                if (tempNode != null && OldReportSource.ContainsName("tPercent"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                tempNode = properties.SelectSingleNode("PageXOffset");
                if (tempNode != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                tempNode = properties.SelectSingleNode("PageYOffset");
                if (tempNode != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            // General information
            XmlNode geninfo = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // The nine general-information records map one-to-one: tDischarger, tFacility,
            // tOrderNum, tDataEnterBy, tQAPerformBy, tLabName, tLabLocation, tLabContact and
            // tNotes go to the elements GetVariables reads.
            if (geninfo != null)
            {
                XmlNode tempNode = geninfo.SelectSingleNode("DischargerName");
                if (tempNode != null && OldReportSource.ContainsName("tDischarger"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tDischarger").Value;
                }
                tempNode = geninfo.SelectSingleNode("FacilityName");
                if (tempNode != null && OldReportSource.ContainsName("tFacility"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }
                tempNode = geninfo.SelectSingleNode("OrderNumber");
                if (tempNode != null && OldReportSource.ContainsName("tOrderNum"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tOrderNum").Value;
                }
                tempNode = geninfo.SelectSingleNode("DataEnteredBy");
                if (tempNode != null && OldReportSource.ContainsName("tDataEnterBy"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tDataEnterBy").Value;
                }
                tempNode = geninfo.SelectSingleNode("QAPerformedBy");
                if (tempNode != null && OldReportSource.ContainsName("tQAPerformBy"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tQAPerformBy").Value;
                }
                tempNode = geninfo.SelectSingleNode("AnalyticalLabName");
                if (tempNode != null && OldReportSource.ContainsName("tLabName"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tLabName").Value;
                }
                tempNode = geninfo.SelectSingleNode("AnalyticalLabLocation");
                if (tempNode != null && OldReportSource.ContainsName("tLabLocation"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tLabLocation").Value;
                }
                tempNode = geninfo.SelectSingleNode("AnalyticalLabContact");
                if (tempNode != null && OldReportSource.ContainsName("tLabContact"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tLabContact").Value;
                }
                tempNode = geninfo.SelectSingleNode("AdditionalNotes");
                if (tempNode != null && OldReportSource.ContainsName("tNotes"))
                {
                    tempNode.InnerText = OldReportSource.GetRecByName("tNotes").Value;
                }
            }

            // FLP sections
            XmlNode sections = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            // Sections are migrated only when the old source has tSections. Its value is the
            // section count; a non-numeric value parses to 0, so no sections are added.
            if (sections != null && OldReportSource.ContainsName("tSections"))
            {
                // Every section uses the facility passed in, not a per-section record. Only the
                // location and parameter come from the old source.
                string FName = FacName;
                int iSections;
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out iSections);

                // Old keys are 1-based with a three-digit, zero-padded suffix: for i = 7 the
                // location key is _Locat.007 and the parameter key _Param.007.
                for (int i = 1; i <= iSections; i++)
                {
                    // The location and parameter start empty each pass, so a missing record for
                    // one section never carries over the previous section's names.
                    string LocName = "";
                    string ParName = "";

                    string key = String.Format("_Locat.{0:D3}", i);
                    if (OldReportSource.ContainsName(key))
                    {
                        LocName = OldReportSource.GetRecByName(key).Value;
                    }
                    key = String.Format("_Param.{0:D3}", i);
                    if (OldReportSource.ContainsName(key))
                    {
                        ParName = OldReportSource.GetRecByName(key).Value;
                    }

                    // The names the FLP needs depend on ListType. Facility needs only the
                    // facility, Location also the location, and any other type all three. If a
                    // required name is empty, the parameterless FLP() from this line is kept.
                    var flp = new FLP();
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FName))
                            {
                                flp = new FLP(FName, "", "");
                            }
                            break;

                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FName) && !string.IsNullOrEmpty(LocName))
                            {
                                flp = new FLP(FName, LocName, "");
                            }
                            break;

                        default:
                            if (!string.IsNullOrEmpty(FName) && !string.IsNullOrEmpty(LocName) && !string.IsNullOrEmpty(ParName))
                            {
                                flp = new FLP(FName, LocName, ParName);
                            }
                            break;
                    }

                    // The new section is built against this.ReportSource and appended at the end
                    // of the loop body, so sections keep the old numbering order.
                    XmlNode newSection = CreateNewFLPNode(flp);
                    
                    // Per-section overrides all follow one pattern, keyed by a prefix plus the
                    // three-digit index: tMLocID, tPName, tPCode, tDType, tMthLim, tMinLev,
                    // tRptLim, tUName, tUCode and _Format. Each one is written only when the
                    // section has an element of that name and the old source has the key.
                    XmlNode tempNode = newSection.SelectSingleNode("MonitoringLocationID");
                    key = String.Format("tMLocID.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    
                    tempNode = newSection.SelectSingleNode("ParameterName");
                    key = String.Format("tPName.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    tempNode = newSection.SelectSingleNode("ParameterCode");
                    key = String.Format("tPCode.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    
                    tempNode = newSection.SelectSingleNode("DataType");
                    key = String.Format("tDType.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    
                    tempNode = newSection.SelectSingleNode("MethodDetectionLimit");
                    key = String.Format("tMthLim.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    
                    tempNode = newSection.SelectSingleNode("MinimumLevel");
                    key = String.Format("tMinLev.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    
                    tempNode = newSection.SelectSingleNode("ReportingLimit");
                    key = String.Format("tRptLim.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    
                    tempNode = newSection.SelectSingleNode("Units");
                    key = String.Format("tUName.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        // The old unit text replaces the one CreateNewFLPNode chose, without being
                        // matched against Units. GenerateReportData's exact lookup finds a unit
                        // code only if this text equals a Units entry, ignoring case.
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    
                    tempNode = newSection.SelectSingleNode("UnitCode");
                    key = String.Format("tUCode.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        tempNode.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                    
                    // Decimals keeps only the digit characters passed to RemoveAllExcept. An empty
                    // record sets 0, and a missing record keeps the decimal count CreateNewFLPNode
                    // took from the FLP.
                    tempNode = newSection.SelectSingleNode("Decimals");
                    key = String.Format("_Format.{0:D3}", i);
                    if (tempNode != null && OldReportSource.ContainsName(key))
                    {
                        String sDecimals = OldReportSource.GetRecByName(key).Value;
                        if (!string.IsNullOrEmpty(sDecimals))
                        {
                            tempNode.InnerText = sDecimals.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            tempNode.InnerText = "0";
                        }
                    }

                    // The section is appended even when its FLP came out with blank names. Such
                    // sections stay in the source but are skipped by GenerateReportData.
                    sections.AppendChild(newSection);
                }
            }

            // blnRtn is never changed, so callers cannot detect a partial conversion from the
            // return value.
            return blnRtn;
        }

        /// <summary>
        /// Upgrades a stored source. It throws ArgumentNullException on null, returns the original
        /// unchanged when releaseNum is 0 or less, and otherwise repairs a clone and stamps the
        /// current release number. It returns true in every non-throwing case; the result is
        /// delivered only through UpdatedSource.
        /// </summary>
        public override Boolean UpdateReportSource(XmlDocument OriginalSource, Int32 releaseNum, out XmlDocument UpdatedSource)
        {
            if (OriginalSource == null)
            {
                throw new ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument.");
            }

            // UpdatedSource starts as the original reference, which is what the caller receives
            // when no update runs; no copy is made in that case.
            UpdatedSource = OriginalSource;
            if (releaseNum > 0)
            {
                // Setting the ReportSource temporarily allows us to modify the 
                // XML document without changing the one that might be
                // being displayed on a form.
                this.ReportSource = (XmlDocument)OriginalSource.Clone();
                // RepairReportSource works on this.ReportSource, so the clone is assigned before
                // the call, and the repaired document is taken from its return value.
                XmlDocument updatedSource = RepairReportSource();
                // ReportSource is left null afterwards, whatever it held before the call.
                this.ReportSource = null;

                // ReleaseNumber is overwritten only when the element exists, so a source recorded
                // at an older release is stamped 2500. A repaired source without that element is
                // returned unstamped.
                XmlNode releaseNode = updatedSource.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                if (releaseNode != null)
                {
                    releaseNode.InnerText = this.ReleaseNum.ToString();
                }

                UpdatedSource = updatedSource;
            }

            return true;
        }
        #endregion

        #region Lists
        /// <summary>
        /// Parameter display names. The index of a case-insensitive exact match selects the code at
        /// the same index in ParameterCodes. Entry 0 is an empty string paired with an empty code.
        /// </summary>
        public static string[] ParameterNames =
        {
            "",
            "1,1,1,2-Tetrachloroethane",
            "1,1,1-Trichloroethane",
            "1,1,2,2-Tetrachloroethane",
            "1,1,2-Trichloro-1,2,2-Trifluoroethane",
            "1,1,2-Trichloroethane",
            "1,1-Dichloroethane",
            "1,1-Dichloroethylene",
            "1,2,3,4,6,7,8,9-Octachlorodibenzofuran",
            "1,2,3,4,6,7,8,9-Octachlorodibenzo-p-dioxin",
            "1,2,3,4,6,7,8-Heptachlorodibenzofuran",
            "1,2,3,4,6,7,8-Heptachlorodibenzo-p-dioxin",
            "1,2,3,4,7,8,9-Heptachlorodibenzofuran",
            "1,2,3,4,7,8-Hexachlorodibenzofuran",
            "1,2,3,4,7,8-Hexachlorodibenzo-p-dioxin",
            "1,2,3,6,7,8-Hexachlorodibenzofuran",
            "1,2,3,6,7,8-Hexachlorodibenzo-p-dioxin",
            "1,2,3,7,8,9-Hexachlorodibenzofuran",
            "1,2,3,7,8,9-Hexachlorodibenzo-p-dioxin",
            "1,2,3,7,8-Pentachlorodibenzofuran",
            "1,2,3,7,8-Pentachlorodibenzo-p-dioxin",
            "1,2,3-Trichloropropane",
            "1,2,4-Trichlorobenzene",
            "1,2-Dibromo-3-Chloropropane",
            "1,2-Dibromoethane",
            "1,2-Dichlorobenzene",
            "1,2-Dichloroethane",
            "1,2-Dichloroethylenes, Sum",
            "1,2-Dichloropropane",
            "1,2-Diphenylhydrazine",
            "1,3-Dichlorobenzene",
            "1,3-Dichloropropane",
            "1,3-Dichloropropylenes, Sum",
            "1,4-Dichlorobenzene",
            "2,3,4,5-Tetrachlorophenol",
            "2,3,4,6,7,8-Hexachlorodibenzofuran",
            "2,3,4,6-Tetrachlorophenol",
            "2,3,4,7,8-Pentachlorodibenzofuran",
            "2,3,7,8-TCDD (Dioxin)",
            "2,3,7,8-Tetrachlorodibenzofuran",
            "2,4,5-TP (Silvex)",
            "2,4,6-Trichlorophenol",
            "2,4-D",
            "2,4-DB",
            "2,4-DDD",
            "2,4-DDE",
            "2,4-DDT",
            "2,4-Dichlorophenol",
            "2,4-Dimethylphenol",
            "2,4-Dinitrophenol",
            "2,4-Dinitrotoluene",
            "2,6-Dichlorophenol",
            "2,6-Dinitrotoluene",
            "2-Chloroethylvinyl Ether",
            "2-Chloronaphthalene",
            "2-Chlorophenol",
            "2-Methyl-4,6-Dinitrophenol",
            "2-Nitrophenol",
            "3,3-Dichlorobenzidine",
            "3-Methyl-4-Chlorophenol",
            "4,4-DDD",
            "4,4-DDE",
            "4,4-DDT",
            "4-Bromophenyl Phenyl Ether",
            "4-Chlorophenyl Phenyl Ether",
            "4-Nitrophenol",
            "Acenaphthene",
            "Acenaphthylene",
            "Acetone",
            "Acrolein",
            "Acrylonitrile",
            "Acute Toxicity",
            "Adsorbable Organic Halides (AOX)",
            "Alachlor",
            "Aldrin",
            "Alkalinity, Bicarbonate (as CaCO3)",
            "Alkalinity, Carbonate (as CaCO3)",
            "Alkalinity, Total (as CaCO3)",
            "alpha-BHC",
            "alpha-Chlordane",
            "alpha-Endosulfan",
            "Aluminum, Dissolved",
            "Aluminum, Total",
            "Aluminum, Total Recoverable",
            "Aminocarb",
            "Ammonia, Total (as N)",
            "Ammonia, Unionized (as N)",
            "Anthracene",
            "Antimony, Dissolved",
            "Antimony, Total",
            "Antimony, Total Recoverable",
            "Arsenic (III), Dissolved",
            "Arsenic (III), Total Recoverable",
            "Arsenic, Dissolved",
            "Arsenic, Total",
            "Arsenic, Total Recoverable",
            "Asbestos",
            "Aspon",
            "Atrazine",
            "Azinphos-ethyl",
            "Azinphos-methyl",
            "Barban",
            "Barium, Dissolved",
            "Barium, Total",
            "Barium, Total Recoverable",
            "Bentazon",
            "Benzene",
            "Benzidine",
            "Benzo(a)anthracene",
            "Benzo(a)pyrene",
            "Benzo(b)fluoranthene",
            "Benzo(ghi)perylene",
            "Benzo(k)fluoranthene",
            "Benzoic Acid",
            "Beryllium, Dissolved",
            "Beryllium, Total",
            "Beryllium, Total Recoverable",
            "beta-BHC",
            "beta-Endosulfan",
            "BHC, Sum",
            "Bicarbonate Ion (as HCO3)",
            "Biochemical Oxygen Dem. (BOD) (5-day 20 Deg. C)",
            "Bis (2-Chloroethoxy) Methane",
            "Bis (2-Chloroethyl) Ether",
            "Bis (2-Chloroisopropyl) Ether",
            "Bis (2-Ethylhexyl) Phthalate",
            "Bis (chloromethyl) Ether",
            "BOD5 @ 20 Deg. C, Percent Removal",
            "Bolstar",
            "Boron, Dissolved",
            "Boron, Total",
            "Boron, Total Recoverable",
            "Bromoform",
            "Bromoxynil",
            "Butylbenzyl Phthalate",
            "Cadmium, Dissolved",
            "Cadmium, Total",
            "Cadmium, Total Recoverable",
            "Calcium, Dissolved",
            "Calcium, Total",
            "Calcium, Total Recoverable",
            "Carbaryl",
            "Carbofuran",
            "Carbon Tetrachloride",
            "Carb. Biochem. Oxygen Dem. (CBOD) (5-day 20° C)",
            "Carb. Bio. Oxy. Dem. (CBOD) (5-day 20° C), Pct Rem.",
            "Carbonate Ion (as CO3)",
            "Carbophenothion",
            "Chemical Oxygen Demand (COD)",
            "Chlordane",
            "Chlorfenvinphos",
            "Chloride",
            "Chlorine Usage",
            "Chlorine, Free Available",
            "Chlorine, Total Residual",
            "Chlorobenzene",
            "Chlorodibromomethane",
            "Chloroethane",
            "Chloroform",
            "Chlorophyll a",
            "Chlorpropham",
            "Chlorpyrifos",
            "Chlorpyrifos Methyl",
            "Chromium (III)",
            "Chromium (III) Dissolved",
            "Chromium (III) Total Recoverable",
            "Chromium (Total)",
            "Chromium (VI)",
            "Chromium (VI) Dissolved",
            "Chromium (VI) Total Recoverable",
            "Chromium, Dissolved",
            "Chromium, Total Recoverable",
            "Chronic Toxicity",
            "Chrysene",
            "cis-1,2-Dichloroethylene",
            "cis-1,3-Dichloropropylene",
            "cis-Nonachlor",
            "Cobalt, Total",
            "Cobalt, Total Recoverable",
            "Cobolt, Dissolved",
            "Color, ADMI",
            "Color, Pt-Co (filtered)",
            "Color, Pt-Co (unfiltered)",
            "Copper, Dissolved",
            "Copper, Total",
            "Copper, Total Recoverable",
            "Coumaphos",
            "Crotoxyphos",
            "Cyanide, Free Available",
            "Cyanide, Total (as CN)",
            "Cyclohexane",
            "Dalapon",
            "DDT/DDD/DDE, Sum of P,P & O,P Isomers",
            "delta-BHC",
            "Demeton",
            "Di (2-ethylhexyl) adipate",
            "Diazinon",
            "Dibenzo(a,h)anthracene",
            "Dicamba",
            "Dichlorobenzenes, Sum",
            "Dichlorobromomethane",
            "Dichlorodifluoromethane",
            "Dichlorofenthion",
            "Dichloroprop",
            "Dichlorvos",
            "Dicrotophos",
            "Didecyl Dimethyl Ammonium Chloride (DDAC)",
            "Dieldrin",
            "Diesel Oil",
            "Diethyl Phthalate",
            "Dimethoate",
            "Dimethyl Phthalate",
            "Di-n-butyl Phthalate",
            "Di-n-octyl Phthalate",
            "Dinoseb",
            "Dioxane",
            "Dioxathion",
            "Diquat",
            "Dissolved Oxygen",
            "Dissolved Oxygen, saturation",
            "Disulfoton",
            "Diuron",
            "Dyfonate",
            "E.coli",
            "Electrical Conductivity @ 25 Deg. C",
            "Endosulfan Sulfate",
            "Endosulfans, Sum",
            "Endothal",
            "Endrin",
            "Endrin Aldehyde",
            "Enterococci",
            "EPN",
            "Ethanol",
            "Ethion",
            "Ethoprop",
            "Ethylbenzene",
            "Ethyl-Tert Butyl Ether (ETBE)",
            "Fecal Coliform",
            "Fenitrothion",
            "Fensulfothion",
            "Fenthion",
            "Fenuron",
            "Flow",
            "Fluometuron",
            "Fluoranthene",
            "Fluorene",
            "Fluoride, Total",
            "Formaldehyde",
            "gamma-BHC",
            "gamma-Chlordane",
            "Gasoline",
            "Glyphosate, Total",
            "Halomethanes, Sum",
            "Hardness, Total (as CaCO3)",
            "Heptachlor",
            "Heptachlor Epoxide",
            "Hexachlorobenzene",
            "Hexachlorobutadiene",
            "Hexachlorocyclopentadiene",
            "Hexachloroethane",
            "Hydrazine",
            "Hydrocarbons, Petroleum",
            "Hydrocarbons, Total Chlorinated",
            "Hydrogen Peroxide",
            "Hydrogen Sulfide",
            "Indeno (1,2,3-cd) Pyrene",
            "Iron, Dissolved",
            "Iron, Total",
            "Iron, Total Recoverable",
            "Isophorone",
            "Isopropyl Ether",
            "Lead, Dissolved",
            "Lead, Organic",
            "Lead, Total",
            "Lead, Total Recoverable",
            "Leptophos",
            "Linuron",
            "Lithium, Total",
            "Magnesium, Dissolved",
            "Magnesium, Total",
            "Magnesium, Total Recoverable",
            "Malathion",
            "Manganese, Dissolved",
            "Manganese, Total",
            "Manganese, Total Recoverable",
            "MCPA",
            "MCPP",
            "Mercury, Dissolved",
            "Mercury, Total",
            "Mercury, Total Recoverable",
            "Merphos",
            "Methanol",
            "Methiocarb",
            "Methomyl",
            "Methoxychlor",
            "Methyl Bromide",
            "Methyl Chloride",
            "Methyl Mercury",
            "Methyl Parathion",
            "Methyl Tert-butyl Ether (MTBE)",
            "Methylene Blue Active Substances (MBAS)",
            "Methylene Chloride",
            "Methylhydrazine",
            "Mevinphos",
            "Mexacarbate",
            "Mirex",
            "Molinate",
            "Molybdenum, Dissolved",
            "Molybdenum, Total",
            "Molybdenum, Total Recoverable",
            "Monuron",
            "Naled",
            "Naphthalene",
            "Neburon",
            "Nickel, Dissolved",
            "Nickel, Total",
            "Nickel, Total Recoverable",
            "Nitrate, Total (as N)",
            "Nitrate, Total (as NO3)",
            "Nitrite Plus Nitrate (as N)",
            "Nitrite, Total (as N)",
            "Nitrite, Total (as NO2)",
            "Nitrobenzene",
            "Nitrogen, Total (as N)",
            "Nitrogen, Total Dissolved (as N)",
            "Nitrogen, Total Inorganic (as N)",
            "Nitrogen, Total Organic (as N)",
            "N-Nitrosodimethylamine",
            "N-Nitrosodi-n-Propylamine",
            "N-Nitrosodiphenylamine",
            "Oil and Grease",
            "Orthophosphate, Dissolved (as P)",
            "Orthophosphate, Total (as P)",
            "Oxamyl",
            "Oxychlordane",
            "Parathion",
            "PCB-1016",
            "PCB-1221",
            "PCB-1232",
            "PCB-1242",
            "PCB-1248",
            "PCB-1254",
            "PCB-1260",
            "p-Cresol ",
            "Pentachloroethane",
            "Pentachlorophenol",
            "Perchlorate",
            "pH",
            "Phenanthrene",
            "Phenol, Single Compound",
            "Phenols, Chlorinated",
            "Phenols, Non-chlorinated",
            "Phenols, Total",
            "Phorate",
            "Phosmet",
            "Phosphamidon",
            "Phosphate, Total (as P)",
            "Phosphate, Total (as PO4)",
            "Phosphorus, Dissolved (as P)",
            "Phosphorus, Total (as P)",
            "Phosphorus, Total Organic (as P)",
            "Phthalate Esters",
            "Picloram",
            "Polychlorinated Biphenyls (PCBs), Sum",
            "Polynuclear Aromatic Hydrocarbons (PAHs)",
            "Potassium Permanganate",
            "Potassium, Dissolved",
            "Potassium, Total Recoverable",
            "Propiconazole",
            "Propoxur",
            "Pyrene",
            "Radiation, Gross Alpha",
            "Radiation, Gross Beta",
            "Radioactivity",
            "Radium-226 + Radium-228",
            "Ronnel",
            "Salinity",
            "Selenium, Dissolved",
            "Selenium, Total",
            "Selenium, Total Recoverable",
            "Settleable Solids",
            "Siduron",
            "Silica, Dissolved (as SiO2)",
            "Silver, Dissolved",
            "Silver, Total",
            "Silver, Total Recoverable",
            "Simazine",
            "Sodium Bisulfite",
            "Sodium, %",
            "Sodium, Dissolved",
            "Sodium, Total",
            "Sodium, Total Recoverable",
            "Stirophos",
            "Strontium-90",
            "Styrene",
            "Sulfate, Total (as S)",
            "Sulfate, Total (as SO4)",
            "Sulfide, Dissolved (as S)",
            "Sulfide, Total (as S)",
            "Sulfite (as SO3)",
            "Sulfotepp",
            "Swep",
            "Tannin and Lignin",
            "TCDD Equivalents",
            "Temperature",
            "TEPP",
            "Terbufos",
            "Tert-Amyl Methyl Ether (TAME)",
            "Tert-Butyl Alcohol (TBA)",
            "Tetrachloroethylene",
            "Thallium, Total Recoverable",
            "Thiobencarb",
            "Thionazin",
            "Tin, Dissolved",
            "Tin, Total",
            "Tin, Total Recoverable",
            "Titanium, Dissolved",
            "Titanium, Total",
            "Titanium, Total Recoverable",
            "Tokuthion",
            "Toluene",
            "Total Coliform",
            "Total Dissolved Solids (TDS)",
            "Total Kjeldahl Nitrogen (TKN) (as N)",
            "Total Organic Carbon (TOC)",
            "Total Organic Halides",
            "Total Solids (TS)",
            "Total Suspended Solids (TSS)",
            "Total Suspended Solids (TSS), Net Value",
            "Total Suspended Solids (TSS), Percent Removal",
            "Total Trihalomethanes (TTHM)",
            "Toxaphene",
            "trans-1,2-Dichloroethylene",
            "trans-1,3-Dichloropropylene",
            "trans-Nonachlor",
            "Tributyltin (TBT)",
            "Trichloroethylene",
            "Trichlorofluoromethane",
            "Trichloronate",
            "Trichlorotrifluoroethane",
            "Tritium",
            "Turbidity",
            "Uranium",
            "Urea",
            "Vanadium, Dissolved",
            "Vanadium, Total",
            "Vanadium, Total Recoverable",
            "Vinyl Chloride",
            "Volatile Suspended Solids (VSS)",
            "Xylenes, Total",
            "Zinc, Dissolved",
            "Zinc, Total",
            "Zinc, Total Recoverable"
        };
        /// <summary>
        /// Codes aligned by index with ParameterNames. Several names share one code; the three
        /// aluminum forms all map to AL, so a code alone does not say which form was measured.
        /// Adding or removing an entry in one array without the other shifts every later pairing.
        /// </summary>
        public static string[] ParameterCodes =
           {
           "",
            "TC1112",
            "TCA111",
            "PCA",
            "FC113",
            "TCA112",
            "DCA11",
            "DCE11",
            "OCDF",
            "OCDD",
            "HPCDF1234678",
            "HPCDD1234678",
            "HPCDF1234789",
            "HXCDF123478",
            "HXCDD123478",
            "HXCDF123678",
            "HXCDD123678",
            "HXCDF123789",
            "HXCDD123789",
            "PECDF12378",
            "PECDD12378",
            "TCPR123",
            "TCB124",
            "DBCP",
            "EDB",
            "DCBZ12",
            "DCA12",
            "DCE12TOT",
            "DCPA12",
            "DPHY12",
            "DCBZ13",
            "DCPA13",
            "DCP13",
            "DCBZ14",
            "TCP2345",
            "HXCDF234678",
            "TCP2346",
            "PECDF23478",
            "TCDD2378",
            "TCDF2378",
            "SILVEX",
            "TCP246",
            "24D",
            "24DB",
            "DDD24",
            "DDE24",
            "DDT24",
            "DCP24",
            "DMP24",
            "DNP24",
            "DNT24",
            "DCP26",
            "DNT26",
            "CEVETH",
            "CNPH2",
            "CLPH2",
            "DN46M",
            "NTPH2",
            "DBZD33",
            "C4M3PH",
            "DDD44",
            "DDE44",
            "DDT44",
            "BPPE4",
            "CPPE4",
            "NTPH4",
            "ACNP",
            "ACNPY",
            "ACE",
            "ACRL",
            "ACRAMD",
            "ACUTETOX",
            "HALIDES",
            "ALACL",
            "ALDRIN",
            "ALKB",
            "ALKC",
            "ALK",
            "BHCALPHA",
            "CHLORDANEA",
            "ENDOSULFANA",
            "AL",
            "AL",
            "AL",
            "AMINOCARB",
            "NH3N",
            "NH3",
            "ANTH",
            "SB",
            "SB",
            "SB",
            "AS",
            "AS",
            "AS",
            "AS",
            "AS",
            "ASBESTOS",
            "ASPON",
            "ATRAZINE",
            "AZIPE",
            "AZIPM",
            "BARBAN",
            "BA",
            "BATOT",
            "BA",
            "BTZ",
            "BZ",
            "BZD",
            "BZAA",
            "BZAP",
            "BZBF",
            "BZGHIP",
            "BZKF",
            "BZACID",
            "BE",
            "BE",
            "BE",
            "BHCBETA",
            "ENDOSULFANB",
            "BHCTOTAL",
            "HCO3",
            "BOD5",
            "BECEM",
            "BIS2CEE",
            "BIS2CIE",
            "BIS2EHP",
            "BCME",
            "BOD5",
            "SULPROFOS",
            "B",
            "B",
            "B",
            "TBME",
            "BROXL",
            "BBP",
            "CD",
            "CD",
            "CD",
            "CA",
            "CA",
            "CA",
            "SEVIN",
            "CRBFN",
            "CTCL",
            "CBOD",
            "CBOD",
            "CO3",
            "CARBOPHENOTH",
            "COD",
            "CHLORDANE",
            "CVP",
            "CL",
            "CHLORINEU",
            "CL2",
            "CHLORINE",
            "CLBZ",
            "DBCME",
            "CLEA",
            "TCLME",
            "CHLOROPHYLLA",
            "CHLORPROPHAM",
            "CLPYRIFOS",
            "CLPYRIFOSME",
            "CR3",
            "CR3",
            "CR3",
            "CR",
            "CR6",
            "CR6",
            "CR6",
            "CR",
            "CR",
            "CHRONICTOX",
            "CHRYSENE",
            "DCE12C",
            "DCP13C",
            "NCC",
            "CO",
            "CO",
            "CO",
            "COLOR",
            "COLOR",
            "COLOR",
            "CU",
            "CU",
            "CU",
            "COUMAPHOS",
            "CROTOX",
            "CYNF",
            "CN",
            "CYHEXANE",
            "DALAPON",
            "DDTTOT",
            "BHCDELTA",
            "DEMETON",
            "DOA",
            "DIAZ",
            "DBAHA",
            "DICAMBA",
            "DCB",
            "BDCME",
            "FC12",
            "FENTHION2CL",
            "DCPROP",
            "DICHLORVOS",
            "BIDRIN",
            "DDAC",
            "DIELDRIN",
            "PHCD",
            "DEPH",
            "DIMETHAT",
            "DMPH",
            "DNBP",
            "DNOP",
            "DINOSEB",
            "DIOXANE14",
            "DIOXATHION",
            "DIQUAT",
            "DO",
            "OXYGEN",
            "DISUL",
            "DIURON",
            "FONOFOS",
            "ECOLI",
            "SC",
            "ENDOSULFANS",
            "ENDOSULFANT",
            "ENDOTHAL",
            "ENDRIN",
            "ENDRINALD",
            "ENTCOCCUS",
            "EPN",
            "ETHANOL",
            "ETHION",
            "ETHOPROP",
            "EBZ",
            "ETBE",
            "FCOLIFORM",
            "FENTROION",
            "FENSTHION",
            "FENTHION",
            "FENURON",
            "FLOW",
            "FLUOMETURON",
            "FLA",
            "FL",
            "F",
            "FORMALD",
            "BHCGAMMA",
            "CHLORDANEG",
            "PHCG",
            "GLYP",
            "THM",
            "HARD",
            "HEPTACHLOR",
            "HEPT-EPOX",
            "HCLBZ",
            "HCBU",
            "HCCP",
            "HCLEA",
            "HYDRAZINE",
            "TRPH",
            "CLHYD",
            "HPEROXIDE",
            "H2S",
            "INP123",
            "FE",
            "FE",
            "FE",
            "ISOP",
            "DIPE",
            "PB",
            "PBO",
            "PB",
            "PB",
            "LEPTO",
            "LINURON",
            "LI",
            "MG",
            "MG",
            "MG",
            "MALA",
            "MN",
            "MN",
            "MN",
            "MCPA",
            "MCPP",
            "HG",
            "HG",
            "HG",
            "MERPHOS",
            "MEOH",
            "METHIOCARB",
            "METHOMYL",
            "MTXYCL",
            "BRME",
            "CLME",
            "CH3HG",
            "PARAM",
            "MTBE",
            "MBAS",
            "MTLNCL",
            "MMH",
            "MEVINPHOS",
            "MEXACARBATE",
            "MIREX",
            "MOLINATE",
            "MO",
            "MO",
            "MO",
            "MONURON",
            "NALED",
            "NAPH",
            "NEBURON",
            "NI",
            "NI",
            "NI",
            "NO3N",
            "NO3",
            "NO3NO2N",
            "NO2N",
            "NO2",
            "NO2BZ",
            "TOTN",
            "N",
            "IN",
            "ON",
            "NNSM",
            "NNSPR",
            "NNSPH",
            "OILGREASE",
            "PORTHO",
            "PORTHO",
            "OXAMYL",
            "OCD",
            "PARAE",
            "PCB1016",
            "PCB1221",
            "PCB1232",
            "PCB1242",
            "PCB1248",
            "PCB1254",
            "PCB1260",
            "MEPH4",
            "PCLEA",
            "PCP",
            "PCATE",
            "PH",
            "PHAN",
            "PHENOL",
            "PHENOLC",
            "PHENOLNC",
            "TOTPHEN",
            "PHORATE",
            "PHOSMET",
            "PHOSPHAM",
            "PO4P",
            "PO4TOT",
            "P",
            "P",
            "PORG",
            "UNKPHLATE",
            "PICLORAM",
            "TOTPCB",
            "PAHTOT",
            "PERMANG",
            "K",
            "K",
            "PROPICON",
            "PROPOXUR",
            "PYR",
            "ALPHA",
            "BETA",
            "RADIOACT",
            "RA226228",
            "RONNEL",
            "SALINITY",
            "SE",
            "SE",
            "SE",
            "SETMAT",
            "SIDURON",
            "SIL",
            "AG",
            "AG",
            "AG",
            "SIMAZINE",
            "NAHSO3",
            "NA",
            "NA",
            "NA",
            "NA",
            "STIROFOS",
            "SR-90",
            "STY",
            "SO4S",
            "SO4",
            "DS",
            "S",
            "SO3",
            "SULFOTEP",
            "SWEP",
            "TAL",
            "TCDDEQUIVS",
            "TEMP",
            "TEPP",
            "TERBUFOS",
            "TAME",
            "TBA",
            "PCE",
            "TL",
            "THIOBENCARB",
            "ZINOPHOS",
            "SN",
            "SN",
            "SN",
            "TI",
            "TI",
            "TI",
            "TOKUTHION",
            "BZME",
            "COLIFORM",
            "TDS",
            "KN",
            "TOC",
            "TOX",
            "TSO",
            "TSS",
            "SS",
            "TSS",
            "THM ",
            "TOXAP",
            "DCE12T",
            "DCP13T",
            "NCT",
            "TBTSN",
            "TCE",
            "FC11",
            "CL3NATE",
            "3CLFLETHANE",
            "H-3",
            "TURB",
            "U",
            "UREA",
            "V",
            "V",
            "V",
            "VC",
            "VSS",
            "XYLENES",
            "ZN",
            "ZN",
            "ZN"
      };
        /// <summary>
        /// Choices for a section's DataType text. GenerateReportData copies the stored text into
        /// each row, and GetExportData writes it in column 55 without checking it against this
        /// list.
        /// </summary>
        public static string[] DataTypes =
            {
            "",
            "Single",
            "1-Hour Average (Mean)",
            "10% for 30 days",
            "10% for 60-Days",
            "11 Sample 90th Percentile",
            "11-Day Median",
            "11-Sample Median",
            "12-Month Average",
            "20% for 30 days",
            "20% of 20 consecutive samples",
            "24-hour Average",
            "3-Month Median",
            "3-Sample Average (Mean)",
            "3-Sample Median",
            "30-Day Average",
            "30-Day Average of Daily Averages",
            "30-Day Average of Daily Maximums",
            "30-Day Median",
            "4-Day Average (Mean)",
            "4-Day Average of Daily Averages",
            "4-Day Average of Daily Maximums",
            "4-Day Continuous Average",
            "5-Sample Median",
            "5-Year Moving Average",
            "50% of Monthly Means for a Calendar Year",
            "6-Month Median",
            "7-Day Average (Mean)",
            "7-Day Average of Daily Averages",
            "7-Day Average of Daily Maximums",
            "7-Day Median",
            "90% for a calendar year",
            "90% of a Minimum of 5 Samples in 30-Days",
            "90-Day 90%",
            "90-Day Mean",
            "Annual Average (Mean)",
            "Annual Average of Daily Averages",
            "Annual Average of Daily Maximums",
            "Annual Loading",
            "Annual Median",
            "Average Monthly (AMEL)",
            "Average Weekly (AWEL)",
            "Daily Average (Mean)",
            "Daily Discharge",
            "Daily Maximum",
            "Daily Minimum",
            "Delta from Background",
            "Geometric Mean of Minimum 5 Samples in 30-Days",
            "Instantaneous Maximum (IMAX)",
            "Instantaneous Minimum (IMIN)",
            "Log Mean of Minimum of 4 Samples in 30-Days",
            "Log Mean of Minimum of 5 Samples in 30-Days",
            "Log Mean of Samples in 30-Days",
            "Maximum Daily (MDEL)",
            "Mean of Monthly Mean",
            "Mean of a Minimum of 5 Samples in 30-Days",
            "Median of Minimum of 5 Samples in 30-Days",
            "Monthly 95% of Mean Daily",
            "Monthly Average (Mean)",
            "Monthly Average of Daily Averages",
            "Monthly Average of Daily Maximums",
            "Monthly Geometric Mean",
            "Monthly Mean",
            "Monthly Median of Mean Daily",
            "Not Limited",
            "Not to exceed a specific limit in any two consecutive samples",
            "Not to exceed a specific limit more than once within any 30-day period.",
            "Other",
            "Percent Increase",
            "Percent Reduction",
            "Seven Sample Median",
            "Six-Month Median (6MMED)",
            "Weekly Average (Mean)",
            "Weekly Average of Daily Averages",
            "Weekly Average of Daily Maximums",
            "Weekly Discharge"
        };
        /// <summary>
        /// Unit names paired by index with UnitCodes; both arrays hold 44 entries. CreateNewFLPNode
        /// picks the first entry whose text contains the FLP's unit, while GenerateReportData needs
        /// an exact, case-insensitive match.
        /// </summary>
        public static string[] Units =
            {
            "",
            "%",
            "% effluent",
            "% survival",
            "Acre",
            "ADMI Color Unit",
            "cfs",
            "CFU/100 mL",
            "Counts/L",
            "Degrees C",
            "Degrees F",
            "Fibers/L",
            "g/day",
            "g/L",
            "gallons/hour",
            "gallons/month",
            "gallons/week",
            "GPD",
            "inches",
            "JTU",
            "kg/day",
            "kg/L",
            "L/day",
            "lb/day",
            "meters",
            "mg/L",
            "MGD",
            "Mile",
            "ml/L",
            "mmhos/cm",
            "MPN/100 mL",
            "MW",
            "ng/L",
            "NTU",
            "PCi/L",
            "pg/L",
            "ppth",
            "Pt-Co Color Unit",
            "SU",
            "TUa",
            "TUc",
            "ug/L",
            "umhos",
            "umhos/cm"
        };
        /// <summary>
        /// Codes written to export column 37 through the Units index. For example, lb/day at index
        /// 23 gives LBS/DAY, and Degrees C gives DEG C.
        /// </summary>
        public static string[] UnitCodes =
            {
             "",
             "PERCENT",
             "%V/V",
             "PERPASS",
             "ACRES",
             "ADMI COLOR",
             "CFS",
             "CFU/100ML",
             "COUNT/L",
             "DEG C",
             "DEG F",
             "FIBERS/L",
             "G/DAY",
             "G/L",
             "GAL/HR",
             "GAL/MON",
             "GAL/WK",
             "GPD",
             "IN",
             "JTU",
             "KG/DAY",
             "KG/L",
             "L/DAY",
             "LBS/DAY",
             "M",
             "MG/L",
             "MGD",
             "MILES",
             "ML/L",
             "MMHOS/CM",
             "MPN/100ML",
             "MEGAWATTS",
             "NG/L",
             "NTU",
             "PCI/L",
             "PG/L",
             "PPTH",
             "COLOR UNIT",
             "PH UNITS",
             "TUA",
             "TUC",
             "UG/L",
             "UMHOS",
            "UMHOS/CM"
        };
        /// <summary>
        /// Maps each method code to a description that ends with the same code in square brackets.
        /// A dictionary initializer calls Add for each pair, so a repeated key would throw when the
        /// class's static fields are initialized.
        /// </summary>
        public static Dictionary<string, string> AnalyticalMethods = new Dictionary<string, string>
        {
            {"ISOPU","1990 EML Procedures Manual, Pu-11, HASL-300 [ISOPU]"},
            {"ISOU","34th ORNL-DOE Conf.: Measure of Isotopic Uranium [ISOU]"},
            {"SW9030A","Acid Soluble and Acid Insoluble Sulfides [SW9030A]"},
            {"SACIDSL","Acid Soluble Sulfide (EPA Draft 1991) [SACIDSL]"},
            {"E305.1","Acidity, Total [E305.1]"},
            {"E305.2","Acidity, Total [E305.2]"},
            {"SW9030B","Acid-Soluble and Acid-Insoluble Sulfides: Distillation [SW9030B]"},
            {"E2019","Acute Toxicity Test with Effluents and Receiving Waters [E2019]"},
            {"E310.1","Alkalinity, Total  (as Carbonate) [E310.1]"},
            {"E310.2","Alkalinity, Total  (as Carbonate) [E310.2]"},
            {"SW9315","Alpha-Emitting Radium Isotopes [SW9315]"},
            {"E903.0","Alpha-Emitting Radium Isotopes in Drinking Water [E903.0]"},
            {"E202.1","Aluminum (AA, Direct Aspiration) [E202.1]"},
            {"SW7020","Aluminum (AA, Direct Aspiration) [SW7020]"},
            {"E202.2","Aluminum (AA, Furnace Technique) [E202.2]"},
            {"CSGAS","Analytical Determination of CS Gas [CSGAS]"},
            {"E204.1","Antimony (AA, Direct Aspiration) [E204.1]"},
            {"SW7040","Antimony (AA, Direct Aspiration) [SW7040]"},
            {"CL204.2","Antimony (AA, Furnace Technique) - modified for CLP [CL204.2]"},
            {"E204.2","Antimony (AA, Furnace Technique) [E204.2]"},
            {"SW7041","Antimony (AA, Furnace Technique) [SW7041]"},
            {"SW7062","Antimony and Arsenic (AA, Borohydride Reduction) [SW7062]"},
            {"APIRP40","API Method RP40 for Core Analysis - Porosity Determination [APIRP40]"},
            {"N1501","Aromatic Hydrocarbons in Air [N1501]"},
            {"SW8020A","Aromatic Volatile Organics by Gas Chromatography [SW8020A]"},
            {"SW7060A","Arsenic (AA, Furnace Technique) [SW7060A]"},
            {"CL206.2","Arsenic (AA, Furnace) - modified for CLP [CL206.2]"},
            {"E206.2","Arsenic (AA, Furnace) [E206.2]"},
            {"SW7061A","Arsenic (AA, Gaseous Hydride) [SW7061A]"},
            {"E206.3","Arsenic (AA, Hydride) [E206.3]"},
            {"ASA1033","ASA (1982) 10-3.3: Electrical Conductivity [ASA1033]"},
            {"ASA2451","ASA (1982) 24-5.1: Phosphorus Soluble in Dilute Acid-Fluoride [ASA2451]"},
            {"ASA39","ASA (1982) 39:  Heterotrophic Plate Count [ASA39]"},
            {"ASA13","ASA (1986) 13:  Bulk Density [ASA13]"},
            {"ASA18","ASA (1986) 18:  Porosity [ASA18]"},
            {"E600M4","Asbestos in Bulk Insulation, Int. Method (Pol Lt. Microscopy & Di [E600M4]"},
            {"D517491","ASTM D5174-91:Standard Test Method for Uranium by Laser Phosph. [D517491]"},
            {"D240","ASTM Heat of Combstn of Hydrocarbon Liquids by Bomb Calorimeter [D240]"},
            {"D2972","ASTM Method Arsenic by Atomic Absorption; Furnace [D2972]"},
            {"D482","ASTM Method Ash from Petroleum Products [D482]"},
            {"D808","ASTM Method Chlorine in New and Used Petroleum Products [D808]"},
            {"D2500","ASTM Method Cloud Point of Petroleum Oils [D2500]"},
            {"DE1109","ASTM Method Determining Bulk Density of Solid Waste Fractions [DE1109]"},
            {"D3828","ASTM Method Flash Point by Setaflash Closed Tester [D3828]"},
            {"D2369","ASTM Method for Volatile Content of Coatings (1998) [D2369]"},
            {"D776","ASTM Method Forms of Chlorine in Refuse-Derived Fuel [D776]"},
            {"D2015","ASTM Method High Heat Value Determination in Liquid [D2015]"},
            {"D2974","ASTM Method Moisture, Ash, and Organic Matter (1987) [D2974]"},
            {"D1945","ASTM Method Natural Gas by GC [D1945]"},
            {"D3341","ASTM Method Organic Lead [D3341]"},
            {"D1498","ASTM Method Oxygen Reduction Potential [D1498]"},
            {"D97","ASTM Method Pour Point of Petroleum Oils [D97]"},
            {"D1946","ASTM Method Reformed Gas by GC (1990) (2000) [D1946]"},
            {"D3859","ASTM Method Selenium in Water [D3859]"},
            {"D287","ASTM Method Specific Gravity (Petrol. Product Hydrometer Sp) [D287]"},
            {"D1217","ASTM Method Specific Gravity (Pycnometer) [D1217]"},
            {"D129","ASTM Method Sulfur in Petroleum Products [D129]"},
            {"D412982","ASTM Method Total and Organic Carbon in Water Oxidation (1982) [D412982]"},
            {"D3416","ASTM Method Total Hydrocarbons, Methane, CO in Atmosphere GC [D3416]"},
            {"D4129","ASTM Method Total Organic Carbon (TOC) [D4129]"},
            {"D445","ASTM Method Viscosity (petroleum product, kinematic visc.) [D445]"},
            {"D2196","ASTM Method Viscosity (Viscometer) [D2196]"},
            {"D2216","ASTM Method Water (Moisture) Content of Soil and Rock (1992) [D2216]"},
            {"D1796","ASTM Method Water and Sediment in Fuel Oils by Centrifuge (1997) [D1796]"},
            {"D1744","ASTM Method Water in Liquid Petroleum Prods. by K.F. Reagent [D1744]"},
            {"E282.2","Atomic Absorption, Furnace [E282.2]"},
            {"E200.9","Atomic Absorption, Platform [E200.9]"},
            {"E208.1","Barium (AA, Direct Aspiration) [E208.1]"},
            {"SW7080","Barium (AA, Direct Aspiration) [SW7080]"},
            {"SW7081","Barium (AA, Furnace Technique) [SW7081]"},
            {"E208.2","Barium (AA, Furnace) [E208.2]"},
            {"E210.1","Beryllium (AA, Direct Aspiration) [E210.1]"},
            {"SW7090","Beryllium (AA, Direct Aspiration) [SW7090]"},
            {"CL210.2","Beryllium (AA, Furnace Technique) - modified for CLP [CL210.2]"},
            {"E210.2","Beryllium (AA, Furnace Technique) [E210.2]"},
            {"SW7091","Beryllium (AA, Furnace Technique) [SW7091]"},
            {"E405.1","Biochemical Oxygen Demand [E405.1]"},
            {"BDTL","Bligh and Dyer Method for Total Lipids [BDTL]"},
            {"E212.3","Boron (Colorimetric, Curcumin) [E212.3]"},
            {"E320.1","Bromide [E320.1]"},
            {"SHEEN","Brown & Braddock Method for Sheen Screening (1989) [SHEEN]"},
            {"SW8020F","BTEX/Gasoline Range Organics (SW8020/8015) [SW8020F]"},
            {"AHERA","Bulk Asbestos-40CFR763, Subpart E, Appendix A [AHERA]"},
            {"CARB429","CA ARB-Determ. of PAH Emissions from Stationary Sources [CARB429]"},
            {"CAPBO","CA LUFT Method for Determination of Organic Lead (DHS Method) [CAPBO]"},
            {"CATPH-D","CA LUFT Method for Diesel Range Organics [CATPH-D]"},
            {"CATPH-G","CA LUFT Method for Gasoline Range Organics [CATPH-G]"},
            {"CATFH","CA LUFT Method for Total Fuel Hydrocarbons [CATFH]"},
            {"CAGBTEX","CA LUFT Method for Volatiles by GC/GRO (SW8021B/CATPH-G) [CAGBTEX]"},
            {"E213.1","Cadmium (AA, Direct Aspiration) [E213.1]"},
            {"SW7130","Cadmium (AA, Direct Aspiration) [SW7130]"},
            {"SW7131A","Cadmium (AA, Furnace Technique) [SW7131A]"},
            {"CL213.2","Cadmium (AA, Furnace) - modified for CLP [CL213.2]"},
            {"E213.2","Cadmium (AA, Furnace) [E213.2]"},
            {"CL215.1","Calcium (AA, Direct Aspiration) - modified for CLP [CL215.1]"},
            {"E215.1","Calcium (AA, Direct Aspiration) [E215.1]"},
            {"SW7140","Calcium (AA, Direct Aspiration) [SW7140]"},
            {"E215.2","Calcium (Titrimetric, EDTA ) [E215.2]"},
            {"A203","Calcium Carbonate Saturation [A203]"},
            {"CALCFE2","Calculation for Ferrous Iron: Total Iron - Ferric Iron [CALCFE2]"},
            {"CALCNIO","Calculation for Inorganic Nitrogen: NO2 + NO3 + NH3 [CALCNIO]"},
            {"CALCN","Calculation for Total Nitrogen: TKN + NO2 + NO3 [CALCN]"},
            {"CALCCR3","Calculation for Trivalent Chromium: Total Cr - Hexavalent Cr [CALCCR3]"},
            {"AB1803","California DHS Method for EDB and DBCP in Water [AB1803]"},
            {"CA410A","CARB Method 410A-Determination of Benzene from Stationary Sources [CA410A]"},
            {"E556","Carbonyl Compounds by GC/MS [E556]"},
            {"E554","Carbonyl Compounds in Drinking Water by DD & HPLC [E554]"},
            {"MSACAT","Cation Exchange Capacity & Exchange Coefficients [MSACAT]"},
            {"PCPTW","Chau & Coburn, Determ. of Pentachlorophenol in Water [PCPTW]"},
            {"E410.4","Chemical Oxygen Demand - Colorimetric [E410.4]"},
            {"E410.1","Chemical Oxygen Demand [E410.1]"},
            {"E410.2","Chemical Oxygen Demand [E410.2]"},
            {"E410","Chemical Oxygen Demand [E410]"},
            {"E325.3M","Chloride (as CI) Modified [E325.3M]"},
            {"E325.1","Chloride (as Cl) [E325.1]"},
            {"E325.2","Chloride (as Cl) [E325.2]"},
            {"E325.3","Chloride (as Cl) [E325.3]"},
            {"E325.2M","Chloride (as Cl) Modified [E325.2M]"},
            {"SW9252","Chloride (Titrimetric, Mercuric Nitrate) [SW9252]"},
            {"SW9253","Chloride (Titrimetric, Silver Nitrate) [SW9253]"},
            {"E515.3","Chlorinated Acids in Water by LLE [E515.3]"},
            {"E515.4","Chlorinated Acids in Water by LLME [E515.4]"},
            {"E515.2","Chlorinated Acids in Water by LSE & GC/ECD [E515.2]"},
            {"E551.1","Chlorinated and Halogenated Compounds by L-L Extraction, GC/ECD [E551.1]"},
            {"E1668A","Chlorinated Biphenyl Congeners in Multiple Matrices by HRGC/HRMS [E1668A]"},
            {"E615","Chlorinated Herbicides [E615]"},
            {"SW8150A","Chlorinated Herbicides by GC [SW8150A]"},
            {"SW8151A","Chlorinated Herbicides by GC [SW8151A]"},
            {"E508","Chlorinated Pesticides in Groundwater [E508]"},
            {"E508.1","Chlorinated Pests., Herbs., & Organohalides by LSE & ECGC [E508.1]"},
            {"E330.5","Chlorine, Total Residual (Spectrophotometric, DPD) [E330.5]"},
            {"E330.2","Chlorine, Total Residual (Titrimetric, Back, Iodometric) [E330.2]"},
            {"E330.4","Chlorine, Total Residual (Titrimetric, DPD-FAS) [E330.4]"},
            {"E330.3","Chlorine, Total Residual (Titrimetric, Iodometric) [E330.3]"},
            {"E218.1","Chromium (AA, Direct Aspiration) [E218.1]"},
            {"SW7190","Chromium (AA, Direct Aspiration) [SW7190]"},
            {"SW7191","Chromium (AA, Furnace Technique) [SW7191]"},
            {"CL218.2","Chromium (AA, Furnace) - modified for CLP [CL218.2]"},
            {"E218.2","Chromium (AA, Furnace) [E218.2]"},
            {"E218.3","Chromium by Chelation - Extraction [E218.3]"},
            {"E218.4","Chromium Hexavalent (AA, Chelation-Extraction) [E218.4]"},
            {"E218.5","Chromium Hexavalent, Dissolved (AA, Furnace) [E218.5]"},
            {"SW7197","Chromium, Hexavalent (Chelation/Extraction) [SW7197]"},
            {"SW7196A","Chromium, Hexavalent (Colorimetric) [SW7196A]"},
            {"SW7195","Chromium, Hexavalent (Coprecipitation) [SW7195]"},
            {"SW7198","Chromium, Hexavalent (Differential Pulse Polarography) [SW7198]"},
            {"SW7199","Chromium, Hexavalent (Ion Chromatography) [SW7199]"},
            {"CLPPM","CLP Method for Percent Moisture (ILM03.0) [CLPPM]"},
            {"E219.1","Cobalt (AA, Direct Aspiration) [E219.1]"},
            {"SW7200","Cobalt (AA, Direct Aspiration) [SW7200]"},
            {"E219.2","Cobalt (AA, Furnace Technique) [E219.2]"},
            {"SW7201","Cobalt (AA, Furnace Technique) [SW7201]"},
            {"E410.3M","COD (Titrimetric, High Level for Saline Water) Modified [E410.3M]"},
            {"E110.2","Color (Colorimetric-Platinum-Cobalt) [E110.2]"},
            {"E601-2","Combined Methods E601/E602 [E601-2]"},
            {"E220.1","Copper (AA, Direct Aspiration) [E220.1]"},
            {"SW7210","Copper (AA, Direct Aspiration) [SW7210]"},
            {"SW7211","Copper (AA, Furnace Technique) [SW7211]"},
            {"E220.2","Copper (AA, Furnace) [E220.2]"},
            {"SW1110","Corrosivity Toward Steel [SW1110]"},
            {"SW9013","Cyanide Extraction Procedure for Solids and Oils [SW9013]"},
            {"E335.1","Cynanides, Amenable to Chlorination [E335.1]"},
            {"E1002.0","Daphnid Survival and Reproduction Test [E1002.0]"},
            {"DU","Data Unavailable [DU]"},
            {"E314.0","Determ. of Perchlorate in Drinking Water using Ion Chromatography [E314.0]"},
            {"E904.0","Determ. of Radium -226, 228 [E904.0]"},
            {"E25","Determ. of Total Gaseous Nonmethane Organic Emissions as Carbon [E25]"},
            {"ETO15","Determ. of VOCs in Air by GC/MS, Collected in Special Canisters [ETO15]"},
            {"ETO14AL","Determ. of Volatile Organics in Ambient Air by GC/Low Level [ETO14AL]"},
            {"E100.2","Determination of Asbestos Structures (>10um) in Drinking Water [E100.2]"},
            {"SW8315A","Determination of Carbonyl Compounds by HPLC [SW8315A]"},
            {"E515.1","Determination of Chlorinated Acids in Water by GC/ECD [E515.1]"},
            {"ULK09","Determination of DIMP and DMMP in Soil by GC/FPD [ULK09]"},
            {"N3503","Determination of Hydrazine by NIOSH Method 3503 [N3503]"},
            {"SW9056","Determination of Inorganic Anions by Ion Chromatography [SW9056]"},
            {"E308","Determination of Methanol Emissions from Stationary Sources [E308]"},
            {"N3515","Determination of Methylhydrazines by NIOSH Method 3515, 4th ed. [N3515]"},
            {"ETO12","Determination of Non-Methane Organic Compounds in Ambient Air [ETO12]"},
            {"ULT04","Determination of Organic Acids in Soil by Ion Chromatography [ULT04]"},
            {"E614","Determination of Organophosphorus Pesticides [E614]"},
            {"ULL05","Determination of Organosulfur Compounds in Soil by GC [ULL05]"},
            {"E331.0","Determination of Perchlorate in Drinking Water by LCEI/M [E331.0]"},
            {"ETO10A","Determination of Pesticides and PCBs in Ambient Air by GC/MD [ETO10A]"},
            {"E1658","Determination of Phenoxy-acid Herbicides [E1658]"},
            {"ULL9","Determination of Thiodiglycol and Chloroacetic Acid in Soil [ULL9]"},
            {"KAHNTOC","Determination of TOC in Soil by Modified Lloyd Kahn Method [KAHNTOC]"},
            {"ETO3","Determination of Volatile Organic Compounds in Ambient Air [ETO3]"},
            {"ETO14A","Determination of Volatile Organic Compounds in Ambient Air by GC [ETO14A]"},
            {"SW8000B","Determinative Chromatographic Separations [SW8000B]"},
            {"AK102AA","Diesel Range Organics (Aliphatics/Aromatics), ADEC [AK102AA]"},
            {"AK102","Diesel Range Organics, Alaska Dept. of Environment. Conserv. [AK102]"},
            {"DTN19","Dionex Technical Note 19: Anion Exchange with Cond. Detection [DTN19]"},
            {"E549.2","Diquat and Paraquat by LSE and HPLC [E549.2]"},
            {"RSK174","Diss. CH4, C2H6, & C2H4 in GW by GC (J. Chrom. Sci. Vol. 36) [RSK174]"},
            {"RSK175","Diss. Gasses in Water by GC (Inter'l J. Env. Anal. Chem. 1991) [RSK175]"},
            {"DOCH4","Diss. Oxygen & Methane (Inter'l J. Env. Anal. Chem. 1988) [DOCH4]"},
            {"E218.6","Dissolved Hexavalent Chromium in Water by IC [E218.6]"},
            {"DMEE","Dissolved Methane, Ethane, and Ethylene by GC (JCS May, 1998) [DMEE]"},
            {"D91AVSM","Draft 1991-Determination of Acid Volatile in Sediment [D91AVSM]"},
            {"N0502","Dustfall from the Atmosphere [N0502]"},
            {"SW8011","EDB and DBCP by Microextration and GC [SW8011]"},
            {"E504","EDB and DBCP In Water by Microextraction and Gas Chromatography [E504]"},
            {"E504.1","EDB, DBCP & 123TCP In Water by Microextraction & Gas Chromo. [E504.1]"},
            {"E548","Endothall in Drinking Water by AD, LSE, & GC/ECD [E548]"},
            {"E548.1","Endothall in Drinking Water by IEE, AMM, & GC/MS [E548.1]"},
            {"CDCHLPH","Env. Canada Method for Analysis of Chlorinated Phenolics, 1979 [CDCHLPH]"},
            {"SW9081","EPA 9081 Cation-Exchange Capacity of Soils [SW9081]"},
            {"E625","Extractable Priority Pollutants [E625]"},
            {"E625SIM","Extractable Priority Pollutants by GC/MS SIM [E625SIM]"},
            {"SW9031","Extractable Sulfides [SW9031]"},
            {"E1000.0","Fathead Minnow Larval Survival and Growth Test [E1000.0]"},
            {"SW1010","Flash Point (Closed-Cup Tester) [SW1010]"},
            {"ASTMD93","Flash Point, (Open Cup) [ASTMD93]"},
            {"E340.1","Fluoride [E340.1]"},
            {"E340.2","Fluoride [E340.2]"},
            {"E340.3","Fluoride [E340.3]"},
            {"E340.2M","Fluoride Modified [E340.2M]"},
            {"N2541","Formaldehyde by GC [N2541]"},
            {"FREEZE","Freeze-dried Solids per PSEP Guidelines for Tissues (1997) [FREEZE]"},
            {"CENPD","Fuel Identification and Quantification-COE [CENPD]"},
            {"E901.1","Gamm-Emitting Radionuclides in Drinking Water [E901.1]"},
            {"AK101AA","Gasoline Range Organics (Aliphatics/Aromatics), ADEC [AK101AA]"},
            {"AK101","Gasoline Range Organics, Alaska Dept. of Environment. Conserv. [AK101]"},
            {"RSK147","GC Analysis of Gas Samples (Inter'l J. Env. Anal. Chem. 1991) [RSK147]"},
            {"BTSN","GC Determ. of Butyltins in Water (Chemosphere, Vol. 15, No. 4) [BTSN]"},
            {"SIM","GC/MS SIM Method [SIM]"},
            {"CA30791","GC/SCD Reduced Sulfur Analysis (based on SCAQMD Method 307-91) [CA30791]"},
            {"N5523","Glycols by NIOSH Method 5523 [N5523]"},
            {"E547","Glyphosate in Drinking Water by HPCL, PCD, & FD [E547]"},
            {"E231.1","Gold (AA, Direct Aspiration) [E231.1]"},
            {"E231.2","Gold (AA, Furnace) [E231.2]"},
            {"SW7010","Graphite Furnace Atomic Absorption Spectrophotometry [SW7010]"},
            {"E1003.0","Green Algae GrowthTest [E1003.0]"},
            {"E900","Gross Alpha and Beta Radiation [E900]"},
            {"SW9310","Gross Alpha and Gross Beta [SW9310]"},
            {"H8000","HACH Chemical Oxygen Demand, Method 8000 [H8000]"},
            {"H8160","HACH Conductivity, Method 8160 [H8160]"},
            {"H8146","HACH Ferrous Iron Field Test, Method 8146 [H8146]"},
            {"E552.1","Haloacetic Acids & Dalapon in Drinking Water by IELSE & GC [E552.1]"},
            {"E552.2","Haloacetic Acids & Dalapon in Drinking Water by LLE, Deriv. & GC [E552.2]"},
            {"SW8021B","Halogenated and Aromatic Volatiles by GC using Photoionization [SW8021B]"},
            {"SW8010B","Halogenated Volatile Organics by Gas Chromatography [SW8010B]"},
            {"3810HVO","Halogenated Volatile Organics by Headspace [3810HVO]"},
            {"E130.1","Hardness, Total (Colorimetric, Automated EDTA) [E130.1]"},
            {"E130.2","Hardness, Total (Titrimetric) [E130.2]"},
            {"E1664A","HEM and SGT-HEM by Extraction and Gravimetry, Rev. A [E1664A]"},
            {"SW8280","HIST:Polychlorinated Dibenzodioxins/Polychlorinated Dibenzofurans [SW8280]"},
            {"SW8020","HISTORICAL: Aromatic Volatile Organics [SW8020]"},
            {"SW7060","HISTORICAL: Arsenic (AA, Furnace Technique) [SW7060]"},
            {"SW7061","HISTORICAL: Arsenic by Hydride Generation [SW7061]"},
            {"SW7131","HISTORICAL: Cadmium (AA, Furnace Technique) [SW7131]"},
            {"SW8150","HISTORICAL: Chlorinated Herbicides by GC [SW8150]"},
            {"SW8151","HISTORICAL: Chlorinated Herbicides by GC [SW8151]"},
            {"SW7196","HISTORICAL: Chromium, Hexavalent (Colorimetric) [SW7196]"},
            {"SWVOL","HISTORICAL: Combined Methods SW8010/SW8020, Same Column [SWVOL]"},
            {"SW8290D","HISTORICAL: Draft PC Dibenzodioxins/PC Dibenzofuran [SW8290D]"},
            {"SW9076D","HISTORICAL: Draft Total Cl in Petrol. Products by Ox. Combst. [SW9076D]"},
            {"N5500","HISTORICAL: Ethylene Glycol by NIOSH Method 5500 [N5500]"},
            {"SW8240","HISTORICAL: GC/MS for Volatile Organics [SW8240]"},
            {"SW8010","HISTORICAL: Halogenated Volatile Organics by Gas Chromatography [SW8010]"},
            {"SW8010A","HISTORICAL: Halogenated Volatile Organics by Gas Chromatography [SW8010A]"},
            {"SW8021","HISTORICAL: Halogenated Volatiles by GC using Photoionization [SW8021]"},
            {"SW8021A","HISTORICAL: Halogenated Volatiles by GC using Photoionization [SW8021A]"},
            {"E1664","HISTORICAL: HEM and SGT-HEM by Extraction and Gravimetry [E1664]"},
            {"SW1020","HISTORICAL: Ignitability [SW1020]"},
            {"SW6010A","HISTORICAL: Inductively Coupled Plasma-Atomic Emission Spct. [SW6010A]"},
            {"SW6010","HISTORICAL: Inductively Coupled Plasma-Emission [SW6010]"},
            {"SW7470","HISTORICAL: Mercury in Liquid Waste (Manual Cold-Vapor Technique) [SW7470]"},
            {"SW7471","HISTORICAL: Mercury in Solid/Semisolid Waste (Manual C-V Tech.) [SW7471]"},
            {"SW7471A","HISTORICAL: Mercury in Solid/Semisolid Waste (Manual C-V Tech.) [SW7471A]"},
            {"SW8015","HISTORICAL: Non-Halogenated Volatile Organics [SW8015]"},
            {"SW9071","HISTORICAL: Oil and Grease Extraction Method for Sludge Samples [SW9071]"},
            {"SW8081","HISTORICAL: Organochlorine Pesticides & PCBs as Aroclors by GC [SW8081]"},
            {"SW8080","HISTORICAL: Organochlorine Pesticides and PCBs [SW8080]"},
            {"SW8141","HISTORICAL: Organophosphorus Compounds by GC [SW8141]"},
            {"PAHSIM","HISTORICAL: PAH Specific Ion Monitoring [PAHSIM]"},
            {"SW9045A","HISTORICAL: pH [SW9045A]"},
            {"SW9040","HISTORICAL: pH, Electrometric Measurement [SW9040]"},
            {"SW8270","HISTORICAL: Semivolatile Organic Compounds by GC/MS [SW8270]"},
            {"SW8270A","HISTORICAL: Semivolatile Organic Compounds by GC/MS [SW8270A]"},
            {"SW8270B","HISTORICAL: Semivolatile Organic Compounds by GC/MS [SW8270B]"},
            {"SW7760","HISTORICAL: Silver (AA, Direct Aspiration) [SW7760]"},
            {"SW9045B","HISTORICAL: Soil and Waste pH [SW9045B]"},
            {"SW8321","HISTORICAL: Solvent Extractable Non-VOCs by HPLC/TSP/MS or UV [SW8321]"},
            {"SW9050","HISTORICAL: Specific Conductance [SW9050]"},
            {"AKD","HISTORICAL: State of Alaska Method for Diesel [AKD]"},
            {"AKG","HISTORICAL: State of Alaska Method for Gasoline [AKG]"},
            {"SW9010","HISTORICAL: Total and Amenable Cyanide [SW9010]"},
            {"SW9010A","HISTORICAL: Total and Amenable Cyanide [SW9010A]"},
            {"SW9020","HISTORICAL: Total Organic Halides (TOX) [SW9020]"},
            {"SW9020A","HISTORICAL: Total Organic Halides (TOX) [SW9020A]"},
            {"SW9012","HISTORICAL: Total/Amenable Cyanide (Colorimetric, Automated UV) [SW9012]"},
            {"SW8240A","HISTORICAL: Volatile Organic Compounds (SW-846 Method) [SW8240A]"},
            {"SW8260","HISTORICAL: Volatile Organic Compounds by GC/MS [SW8260]"},
            {"SW8260A","HISTORICAL: Volatile Organic Compounds by GC/MS [SW8260A]"},
            {"SCID","Hydrocarbon Screening Method [SCID]"},
            {"CL200.7","Inductively Coupled Plasma Emission - modified for CLP [CL200.7]"},
            {"E200.7","Inductively Coupled Plasma Emission [E200.7]"},
            {"E200.8","Inductively Coupled Plasma/Mass Spectroscopy [E200.8]"},
            {"SW6010B","Inductively Coupled Plasma-Atomic Emission Spectroscopy [SW6010B]"},
            {"SW6020","Inductively Coupled Plasma-Mass Spectrometry [SW6020]"},
            {"E300.0","Inorganic Anions by Ion Chromatography [E300.0]"},
            {"E300.1","Inorganic Anions by Ion Chromatography [E300.1]"},
            {"E300A","Inorganic Anions by Ion Chromatography, Part A [E300A]"},
            {"E300B","Inorganic Anions by Ion Chromatography, Part B [E300B]"},
            {"E1632","Inorganic Arsenic - Hydride Generation FAA [E1632]"},
            {"E345.1","Iodide (as I) [E345.1]"},
            {"E235.1","Iridium (AA, Direct Aspiration ) [E235.1]"},
            {"E235.2","Iridium (AA, Furnace) [E235.2]"},
            {"E236.1","Iron (AA, Direct Aspiration) [E236.1]"},
            {"SW7380","Iron (AA, Direct Aspiration) [SW7380]"},
            {"E236.2","Iron (AA, Furnace Technique) [E236.2]"},
            {"SW7381","Iron (AA, Furnace Technique) [SW7381]"},
            {"A3500FB","Iron by Atomic Absorption Spectrometric Method [A3500FB]"},
            {"E239.1","Lead (AA, Direct Aspiration) [E239.1]"},
            {"SW7420","Lead (AA, Direct Aspiration) [SW7420]"},
            {"SW7421","Lead (AA, Furnace Technique) [SW7421]"},
            {"CL239.2","Lead (AA, Furnace) - modified for CLP [CL239.2]"},
            {"E239.2","Lead (AA, Furnace) [E239.2]"},
            {"SW7430","Lithium (AA, Direct Aspiration) [SW7430]"},
            {"LPFE3","Lovely/Phillips (1987) Rapid Assay for Microbially Reducible Fe3+ [LPFE3]"},
            {"CL242.1","Magnesium (AA, Direct Aspiration) - modified for CLP [CL242.1]"},
            {"E242.1","Magnesium (AA, Direct Aspiration) [E242.1]"},
            {"SW7450","Magnesium (AA, Direct Aspiration) [SW7450]"},
            {"E243.1","Manganese (AA, Direct Aspiration) [E243.1]"},
            {"SW7460","Manganese (AA, Direct Aspiration) [SW7460]"},
            {"E243.2","Manganese (AA, Furnace Technique) [E243.2]"},
            {"SW7461","Manganese (AA, Furnace Technique) [SW7461]"},
            {"E18","Measurement of Gaseous Organic Compound Emissions by GC [E18]"},
            {"E245.7","Mercury - CVA Fluorescence Spectrometry [E245.7]"},
            {"CL245.2","Mercury (Cold Vapor, Automated) - modified for CLP [CL245.2]"},
            {"E245.2","Mercury (Cold Vapor, Automated) [E245.2]"},
            {"CL245.1","Mercury (Cold Vapor, Manual) - modified for CLP [CL245.1]"},
            {"E245.1","Mercury (Cold Vapor, Manual) [E245.1]"},
            {"CL245.5","Mercury (Cold Vapor, Sediments) - modified for CLP [CL245.5]"},
            {"E245.5","Mercury (Cold Vapor, Sediments) [E245.5]"},
            {"SW7470A","Mercury in Liquid Waste (Manual Cold-Vapor Technique) [SW7470A]"},
            {"SW7471B","Mercury in Solid or Semisolid Waste (Manual Cold-Vapor Tech) [SW7471B]"},
            {"E1631","Mercury in Water by Oxidation, P&T, and Cold Vapor [E1631]"},
            {"E200.0","Metals by Atomic Absorption [E200.0]"},
            {"UL09","Method UL09, Rocky Mountain Arsenal [UL09]"},
            {"UW46","Method UW46, Rocky Mountain Arsenal [UW46]"},
            {"E1630","Methyl Mercury in Water by Distillation [E1630]"},
            {"E425.1","Methylene Blue Active Substances (MBAS) [E425.1]"},
            {"ME418.1","Modified E418.1 TRPH (Alaska) [ME418.1]"},
            {"OR418.1","Modified for State of Oregon Total Petroleum Hydrocarbons [OR418.1]"},
            {"WA418.1","Modified for State of Bellanex Total Petroleum Hydrocarbons [WA418.1]"},
            {"M8015","Modified SW8015 for Gasoline or Diesel Determination [M8015]"},
            {"M8100","Modified SW8100 for Diesel Range Organics Determination [M8100]"},
            {"E246.1","Molybdenum (AA, Direct Aspiration) [E246.1]"},
            {"SW7480","Molybdenum (AA, Direct Aspiration) [SW7480]"},
            {"E246.2","Molybdenum (AA, Furnace Technique) [E246.2]"},
            {"SW7481","Molybdenum (AA, Furnace Technique) [SW7481]"},
            {"MTTPH-D","Montana Total Petroleum Hydrocarbons-Diesel Range [MTTPH-D]"},
            {"MTTPH-G","Montana Total Petroleum Hydrocarbons-Gasoline Range [MTTPH-G]"},
            {"SW9071B","n-Hexane Extract. Mat. (HEM) for Sludge, Sed., and Solids [SW9071B]"},
            {"E249.1","Nickel (AA, Direct Aspiration) [E249.1]"},
            {"SW7520","Nickel (AA, Direct Aspiration) [SW7520]"},
            {"SW7521","Nickel (AA, Furnace Method) [SW7521]"},
            {"E249.2","Nickel (AA, Furnace) [E249.2]"},
            {"SW8090","Nitroaromatics and Cyclic Ketones [SW8090]"},
            {"SW8091","Nitroaromatics and Cyclic Ketones by GC [SW8091]"},
            {"SW8330","Nitroaromatics and Nitramines by HPLC [SW8330]"},
            {"E507","Nitrogen- & Phosphorus-Containing Pest. in Water by GC [E507]"},
            {"E350.1","Nitrogen, Ammonia (as N) [E350.1]"},
            {"E350.2","Nitrogen, Ammonia (as N) [E350.2]"},
            {"E350.3","Nitrogen, Ammonia (as N) [E350.3]"},
            {"E350.1M","Nitrogen, Ammonia (as N) Modified [E350.1M]"},
            {"E351.1","Nitrogen, Kjeldahl, Total [E351.1]"},
            {"E351.2","Nitrogen, Kjeldahl, Total [E351.2]"},
            {"E351.3","Nitrogen, Kjeldahl, Total [E351.3]"},
            {"E351.4","Nitrogen, Kjeldahl, Total [E351.4]"},
            {"E351.4M","Nitrogen, Kjeldahl, Total Modified [E351.4M]"},
            {"E352.1","Nitrogen, Nitrate  (as N) [E352.1]"},
            {"E353.2M","Nitrogen, Nitrate-Nitrate Modified [E353.2M]"},
            {"E353.1","Nitrogen, Nitrate-Nitrite [E353.1]"},
            {"E353.2","Nitrogen, Nitrate-Nitrite [E353.2]"},
            {"E353.3","Nitrogen, Nitrate-Nitrite [E353.3]"},
            {"E354.1","Nitrogen, Nitrite [E354.1]"},
            {"SW8332","Nitroglycerine by HPLC [SW8332]"},
            {"E521","Nitrosamines in Drinking Water by Solid Phase Extraction by GCMS [E521]"},
            {"E531.1","N-Methylcarbamoyloximes & N-Methylcarbamates in Water by HPLC [E531.1]"},
            {"SW8015B","Non-Halogenated Organics Using GC/FID [SW8015B]"},
            {"JAEM1","ODB by MPN - J. App. & Env. Micro., 1990, vol. 56, num. 12 [JAEM1]"},
            {"E413.2","Oil and Grease, Total Recoverable (Spectrophotometric IR) [E413.2]"},
            {"E413.1","Oil and Grease, Total Recoverable [E413.1]"},
            {"OAHPLC","Organic Acids by HPLC/UV [OAHPLC]"},
            {"E525.1","Organic Compounds in Drinking Water by LSE & CCGC/MS [E525.1]"},
            {"E525.2","Organic Compounds in Drinking Water by LSE & CCGC/MS [E525.2]"},
            {"CCOPB","Organic Lead  Method (California Code, Title 22, Chpt 11, App 11) [CCOPB]"},
            {"E608","Organochlorine Pesticides and PCBs [E608]"},
            {"SW8080A","Organochlorine Pesticides and PCBs by GC [SW8080A]"},
            {"SW8081A","Organochlorine Pesticides by Gas Chromatography [SW8081A]"},
            {"E505","Organohalide Pest. & Com. PCBs in Water by Microext. & GC [E505]"},
            {"SW8141A","Organophosphorus Compounds by Gas Chromatography [SW8141A]"},
            {"SW8140","Organophosphorus Pesticides [SW8140]"},
            {"E638","Oryzalin in Wastewater [E638]"},
            {"E252.1","Osmium (AA, Direct Aspiration) [E252.1]"},
            {"SW7550","Osmium (AA, Direct Aspiration) [SW7550]"},
            {"E252.2","Osmium (AA, Furnace ) [E252.2]"},
            {"E360.1","Oxygen, Dissolved [E360.1]"},
            {"E360.2","Oxygen, Dissolved [E360.2]"},
            {"E550.1","PAH in Drinking Water by LSE & HPLC [E550.1]"},
            {"SW9095","Paint Filter Liquids Test [SW9095]"},
            {"E253.2","Palladium (AA, Furnace) [E253.2]"},
            {"E253.1","Palladium, (AA, Direct Aspiration ) [E253.1]"},
            {"PS1986","Particle Size by PSEP Protocols [PS1986]"},
            {"E6045","PCB Oil [E6045]"},
            {"E508A","PCBs by Perchlorination & GC [E508A]"},
            {"AG7-2.2","Percent Moisture [AG7-2.2]"},
            {"E632","Pesticides, Carbamate and Urea [E632]"},
            {"E418.1","Petroleum Hydrocarbons, Total Recoverable [E418.1]"},
            {"SW9040C","pH Electrometric Measurement [SW9040C]"},
            {"SW9041A","pH Paper Method [SW9041A]"},
            {"E150.1","pH, Electrometric [E150.1]"},
            {"SW9040B","pH, Electrometric Measurement [SW9040B]"},
            {"E420.2","Phenolics (Colorimetric, Automated 4-AAP with Distillation) [E420.2]"},
            {"SW9066","Phenolics (Colorimetric, Automated 4-AAP with Distillation) [SW9066]"},
            {"SW9065","Phenolics (Spectrophotometric, Manual 4-AAP with Distillation) [SW9065]"},
            {"E420.1","Phenolics, Total Recoverable (Spectrophotometric, Manual) [E420.1]"},
            {"E420.1M","Phenolics, Total Recoverable Modified [E420.1M]"},
            {"SW8040A","Phenols by Gas Chromatography [SW8040A]"},
            {"E528","Phenols by Solid Phase Extraction and GC/MS [E528]"},
            {"E532","Phenylurea Compounds by Solid Phase Ext. and HPLC [E532]"},
            {"E365.2","Phosphorus, All Forms (as P) [E365.2]"},
            {"E365.3","Phosphorus, All Forms (Colorimetric, Ascorbic Acid ) [E365.3]"},
            {"E365.1","Phosphorus, All Forms, (Colorimetric, Automated, Ascorbic Acid ) [E365.1]"},
            {"E365.3M","Phosphorus, Reactive Soluble [E365.3M]"},
            {"E365.4","Phosphorus, Total (Colorimetric, Automated Block Digestor, AA II) [E365.4]"},
            {"SW8060","Phthalate Esters [SW8060]"},
            {"E255.2","Platinum (AA, Furnace ) [E255.2]"},
            {"E255.1","Platinum, (AA, Direct Aspiration) [E255.1]"},
            {"SW8082","Polychlorinated Biphenyls (PCBs) by Gas Chromatography [SW8082]"},
            {"SW8280A","Polychlorinated Dibenzodioxins/Polychlorinated Dibenzofurans [SW8280A]"},
            {"SW8290","Polychlorinated Dibenzodioxins/Polychlorinated Dibenzofurans [SW8290]"},
            {"E610","Polynuclear Aromatic Hydrocarbons [E610]"},
            {"SW8100","Polynuclear Aromatic Hydrocarbons [SW8100]"},
            {"SW8310","Polynuclear Aromatic Hydrocarbons [SW8310]"},
            {"CL258.1","Potassium (AA, Direct Aspiration) - modified for CLP [CL258.1]"},
            {"E258.1","Potassium (AA, Direct Aspiration) [E258.1]"},
            {"SW7610","Potassium (AA, Direct Aspiration) [SW7610]"},
            {"PSEPSID","Puget Sound Estuary Program, Sulfide Analysis [PSEPSID]"},
            {"E602","Purgeable Aromatics [E602]"},
            {"E601","Purgeable Halocarbons [E601]"},
            {"E905.0","Radioactive Strontium in Water [E905.0]"},
            {"E903.1","Radium [E903.1]"},
            {"SW9320","Radium-228 [SW9320]"},
            {"AK103AA","Residual Range Organics (Aliphatics/Aromatics), ADEC [AK103AA]"},
            {"E160.1","Residue, Filterable (TDS) [E160.1]"},
            {"E160.2","Residue, Non-Filterable [E160.2]"},
            {"E160.3M","Residue, Total (Gravimetric Dried) Modified [E160.3M]"},
            {"E160.3","Residue, Total (Gravimetric, Dried at 103-105 Degrees) [E160.3]"},
            {"E160.4","Residue, Volatile (Gravimetric, Ignition at 550 Degrees) [E160.4]"},
            {"E160.4M","Residue, Volatile (Gravimetric, Ignition) Modified [E160.4M]"},
            {"E265.1","Rhodium (AA, Direct Aspiration) [E265.1]"},
            {"E265.2","Rhodium (AA, Furnace) [E265.2]"},
            {"E267.1","Ruthenium (AA, Direct Aspiration) [E267.1]"},
            {"E267.2","Ruthenium (AA, Furnace) [E267.2]"},
            {"E270.1","Selenium (AA, Direct Aspiration) [E270.1]"},
            {"SW7740","Selenium (AA, Furnace Technique) [SW7740]"},
            {"CL270.2","Selenium (AA, Furnace) - modified for CLP [CL270.2]"},
            {"E270.2","Selenium (AA, Furnace) [E270.2]"},
            {"SW7741","Selenium (AA, Gaseous Hydride) [SW7741]"},
            {"E270.3","Selenium (AA, Hydride) [E270.3]"},
            {"SW7742","Selenium (Atomic Absorption, Borohydride Reduction) [SW7742]"},
            {"8270COS","Semivolatile Organic Compounds by GC/MS - Open Scan [8270COS]"},
            {"SW8270C","Semivolatile Organic Compounds by GC/MS [SW8270C]"},
            {"8270SIM","Semivolatile Organic Compounds by GC/MS SIM [8270SIM]"},
            {"E1625C","Semivolatile Organic Compounds by Isotope Dilution GCMS [E1625C]"},
            {"E526","Semivolatile Organic Compounds by SPE & GC/MS [E526]"},
            {"E525.1M","Semivolatile Organic Compounds Modified [E525.1M]"},
            {"SW1020A","Setaflash Closed-Cup Method for Determining Ignitability [SW1020A]"},
            {"E160.5","Settleable Matter [E160.5]"},
            {"E370.1","Silica [E370.1]"},
            {"E272.1","Silver (AA, Direct Aspiration) [E272.1]"},
            {"SW7760A","Silver (AA, Direct Aspiration) [SW7760A]"},
            {"SW7761","Silver (AA, Furnace Technique) [SW7761]"},
            {"CL272.2","Silver (AA, Furnace) - modified for CLP [CL272.2]"},
            {"E272.2","Silver (AA, Furnace) [E272.2]"},
            {"CL273.1","Sodium (AA, Direct Aspiration) - modified for CLP [CL273.1]"},
            {"E273.1","Sodium (AA, Direct Aspiration) [E273.1]"},
            {"SW7770","Sodium (AA, Direct Aspiration) [SW7770]"},
            {"E273.2","Sodium (AA, Furnace Technique) [E273.2]"},
            {"SW9045C","Soil and Waste pH [SW9045C]"},
            {"SW8321A","Solvent Extractable Non-Volatile Compounds by HPLC, TS-MS or UV [SW8321A]"},
            {"E120.1","Specific Conductance [E120.1]"},
            {"SW9050A","Specific Conductance [SW9050A]"},
            {"E206.4","Spectrophotometric, SDDC [E206.4]"},
            {"A2320B","Standard Method (18th & 19th) 2320 B: Alkalinity by Titration [A2320B]"},
            {"A5210B","Standard Method (18th & 19th) 5210 B: 5-Day BOD Test [A5210B]"},
            {"A4500F","Standard Method (18th) 4500-NO3 F: Auto Cd Reduction [A4500F]"},
            {"A4500SE","Standard Method (18th) 4500-S E: Sulfide by Gas Dialysis [A4500SE]"},
            {"A5210","Standard Method (18th) 5210: Biochemical Oxygen Demand [A5210]"},
            {"A9260D","Standard Method (18th) 9260 D: Quantitative Salmonella Proc. [A9260D]"},
            {"A10200H","Standard Method (19th) 10200 H: Chlorophyll [A10200H]"},
            {"A210B","Standard Method (19th) 210B: Salinity by Hydrometric Method [A210B]"},
            {"A2120B","Standard Method (19th) 2120 B: Color by Visual Comparison [A2120B]"},
            {"A2130B","Standard Method (19th) 2130 B: Turbidity by Nephelometric Method [A2130B]"},
            {"A2150B","Standard Method (19th) 2150 B: Threshold Odor Test [A2150B]"},
            {"A2330B","Standard Method (19th) 2330 B: Langelier Index [A2330B]"},
            {"A2510B","Standard Method (19th) 2510 B: Specific Conductance [A2510B]"},
            {"A2540B","Standard Method (19th) 2540 B: Total Solids Dried at 103-105C [A2540B]"},
            {"A2540C","Standard Method (19th) 2540 C: Total Diss. Solids at 180 deg. [A2540C]"},
            {"A2540D","Standard Method (19th) 2540 D: Tot. Sus. Solids Dried 103-105C [A2540D]"},
            {"A2540E","Standard Method (19th) 2540 E: Fixd/Volatile Solids Ignited [A2540E]"},
            {"A2540F","Standard Method (19th) 2540 F: Settleable Solids [A2540F]"},
            {"A2540G","Standard Method (19th) 2540 G: Total, Fixed and Vol. Solids [A2540G]"},
            {"A2550B","Standard Method (19th) 2550 B: Temperature, Lab and Field Methods [A2550B]"},
            {"A2580B","Standard Method (19th) 2580 B: Oxidation-Reduction Potential [A2580B]"},
            {"A3111B","Standard Method (19th) 3111 B: Metals, Direct Air-Acetylene Flame [A3111B]"},
            {"A3112B","Standard Method (19th) 3112 B: Metals by Cold-Vapor AAS [A3112B]"},
            {"A3113","Standard Method (19th) 3113: Metals by Electrothermal AAS [A3113]"},
            {"A3113B","Standard Method (19th) 3113: Metals by Furnace AAS [A3113B]"},
            {"A3500FD","Standard Method (19th) 3500 Fe D: Phenanthroline Meth for Fe2 [A3500FD]"},
            {"A3500CD","Standard Method (19th) 3500-Cr D: Chromium by Colorimetric Method [A3500CD]"},
            {"A3500FE","Standard Method (19th) 3500-Fe D: Penanthroline Method [A3500FE]"},
            {"A4500ND","Standard Method (19th) 4500 ND: Persulfate Method (Proposed) [A4500ND]"},
            {"A4500BB","Standard Method (19th) 4500-B B: Boron by Curcumin Method [A4500BB]"},
            {"A4500C","Standard Method (19th) 4500-Cl C: Mercuric Nitrate Method [A4500C]"},
            {"A4500LD","Standard Method (19th) 4500-Cl D: Amperometric Titration [A4500LD]"},
            {"A4500LE","Standard Method (19th) 4500-Cl E: Low-Level Amperiometric Titration [A4500LE]"},
            {"A4500CL","Standard Method (19th) 4500-Cl G: Chlorine: DPD Colorimetric [A4500CL]"},
            {"A4500B","Standard Method (19th) 4500-Cl: Chloride (Argentometric Method) [A4500B]"},
            {"A4500I","Standard Method (19th) 4500-ClO2 B: ClO2: Iodometric [A4500I]"},
            {"A4500CC","Standard Method (19th) 4500-CN C: CN, Total after Distillation [A4500CC]"},
            {"A4500E","Standard Method (19th) 4500-CN E: Colorimetric Method [A4500E]"},
            {"A4500CE","Standard Method (19th) 4500-CN E: Total CN [A4500CE]"},
            {"A4500CN","Standard Method (19th) 4500-CN I: Weak Acid Dissociable CN [A4500CN]"},
            {"A4500M","Standard Method (19th) 4500-CN M: Thiocyanate [A4500M]"},
            {"A4500FC","Standard Method (19th) 4500-F C: Flouride by Ion-Select. Electrode [A4500FC]"},
            {"A4500HB","Standard Method (19th) 4500-H+ B: pH by Electrometric Method [A4500HB]"},
            {"A4500H","Standard Method (19th) 4500-H+: pH Value [A4500H]"},
            {"A4500NA","Standard Method (19th) 4500-N(org) A: Calc. for Org. N (TKN-NH3) [A4500NA]"},
            {"A4500NB","Standard Method (19th) 4500-N(org) B: Macro-Kjeldahl Method [A4500NB]"},
            {"A4500NC","Standard Method (19th) 4500-N(org) C: Semi-Micro-Kjeldahl [A4500NC]"},
            {"A4500NH","Standard Method (19th) 4500-NH: Nitrogen (Ammonia) [A4500NH]"},
            {"A4500OG","Standard Method (19th) 4500-O G:Diss. O by Membrane Electrode [A4500OG]"},
            {"A4500SB","Standard Method (19th) 4500-S B: Sep. of Sol./Insol. Sulfides [A4500SB]"},
            {"A4500SD","Standard Method (19th) 4500-S D: Methylene Blue Method [A4500SD]"},
            {"A4500SF","Standard Method (19th) 4500-S F: Sulfide by Iodometric Method [A4500SF]"},
            {"A4500SH","Standard Method (19th) 4500-S H: Calc. of Un-ionized H2S [A4500SH]"},
            {"A5220B","Standard Method (19th) 5220 B: COD by Open Reflux Method [A5220B]"},
            {"A5220C","Standard Method (19th) 5220 C: COD Closed Reflux, Titrimetric [A5220C]"},
            {"A5220D","Standard Method (19th) 5220 D: COD Closed Reflux, Colorimetric [A5220D]"},
            {"A5310B","Standard Method (19th) 5310 B: TOC by Combustion-Infrared [A5310B]"},
            {"A5310C","Standard Method (19th) 5310 C: TOC by Persulfate-UV Oxidation [A5310C]"},
            {"A5520F","Standard Method (19th) 5520 F: Oil & Grease Hydrocarbons [A5520F]"},
            {"A7110B","Standard Method (19th) 7110 B: Evap. Method for Gross Alpha-Beta [A7110B]"},
            {"A7110C","Standard Method (19th) 7110 C: Gross Alpha Radioactivity in DW by Coprecipitation [A7110C]"},
            {"A9223B","Standard Method (19th) 9223 B: Chromogenic Substrate Coliform [A9223B]"},
            {"A9230B","Standard Method (19th) 9230 B: Fecal Strep Multiple Tube Tech. [A9230B]"},
            {"A3500CB","Standard Method (20th) 3500-Cr B: Colorimetric Method [A3500CB]"},
            {"A4500CA","Standard Method (20th) 4500 Cl- C: Iodometric Method II [A4500CA]"},
            {"A4500NG","Standard Method (20th) 4500-NH3 G: N (Ammonia) Auto Phenate [A4500NG]"},
            {"4500NB","Standard Method (20th) 4500-NO2 B: N (Nitrite) Colorimetric [4500NB]"},
            {"A4500NE","Standard Method (20th) 4500-NO3 E: Cadmium Reduction Method [A4500NE]"},
            {"A4500PE","Standard Method (20th) 4500-P E: Phosphorus Ascorbic Acid Method [A4500PE]"},
            {"A1030F1","Standard Method 1030F1: Cation-Anion Balance Calculation [A1030F1]"},
            {"A2340B","Standard Method 2340 B: Hardness by Calculation [A2340B]"},
            {"A2340C","Standard Method 2340 C: Hardness by Calc.-EDTA Titrimetric Method [A2340C]"},
            {"A2520B","Standard Method 2520 B: Salinity [A2520B]"},
            {"A2530B","Standard Method 2530 B: Particulate Floatables (1997) [A2530B]"},
            {"A2710F","Standard Method 2710 F: Specific Gravity [A2710F]"},
            {"4500CLF","Standard Method 4500-Cl F: Chlorine by DPD Ferrous Titrimetric [4500CLF]"},
            {"A4500DA","Standard Method 4500-CO2 D: CO2 and Forms of Alkalinity by Calc. [A4500DA]"},
            {"A45001C","Standard Method 4500-NH3 C: N (Ammonia) Titrimetric [A45001C]"},
            {"A5520B","Standard Method 5520 B: Oil & Grease Partition-Gravimetric Method [A5520B]"},
            {"A5520C","Standard Method 5520 C: Oil & Grease Partition-Infrared Method [A5520C]"},
            {"A5520D","Standard Method 5520 D: Oil & Grease Soxhlet Extraction Method [A5520D]"},
            {"A5520E","Standard Method 5520 E: Oil & Grease Extraction for Sludge Sample [A5520E]"},
            {"A5540A","Standard Method 5540 A: Surfactants (MBAS) [A5540A]"},
            {"A5540C","Standard Method 5540 C: Determ. of Methylene Blue Active Subst. [A5540C]"},
            {"A5540D","Standard Method 5540 D: Nonionic Surfactants as CTAS [A5540D]"},
            {"A5550B","Standard Method 5550 B: Tannin and Lignin [A5550B]"},
            {"A9215B","Standard Method 9215 B: Heterotrophic Plate Count-Pour Plate [A9215B]"},
            {"A9215D","Standard Method 9215 D: Heterotrophic Plate Count-Membrane Filter [A9215D]"},
            {"A9221BE","Standard Method 9221 B&E: Total & Fecal Coliform [A9221BE]"},
            {"A9221B","Standard Method 9221 B: Total Coliform Fermentation Technique [A9221B]"},
            {"A9221E","Standard Method 9221 E: Fecal Coliform [A9221E]"},
            {"A9221F","Standard Method 9221 F: Escherichia coli (Proposed) [A9221F]"},
            {"A9222B","Standard Method 9222 B: Total Coliform Membrane Filter Procedure [A9222B]"},
            {"A9222D","Standard Method 9222 D: Fecal Coliform [A9222D]"},
            {"A9240D","Standard Method 9240 D: Isolation of Iron and Sulfur Bacteria [A9240D]"},
            {"A3114B","Standard Methods (19th) 3114 B: Metals by Gaseuous Hydride AAS [A3114B]"},
            {"SW7780","Strontium (AA, Direct Aspiration) [SW7780]"},
            {"SW9038","Sulfate (Turbidimetric) [SW9038]"},
            {"E375.1","Sulfate [E375.1]"},
            {"E375.2","Sulfate [E375.2]"},
            {"E375.3","Sulfate [E375.3]"},
            {"E375.4","Sulfate [E375.4]"},
            {"E376.1","Sulfide [E376.1]"},
            {"E376.2","Sulfide [E376.2]"},
            {"E377.1","Sulfite [E377.1]"},
            {"SW7.1","SW-846, Chapter 7.1: Ignitability [SW7.1]"},
            {"SW7.2","SW-846, Chapter 7.2: Corrosivity [SW7.2]"},
            {"SW7.3","SW-846, Chapter 7.3: Cyanide/Sulfide Reactivity [SW7.3]"},
            {"E170.1","Temperature [E170.1]"},
            {"E1613A","Tetra thru Octa-Chlorinated Dioxins and Furans by Isotope Dilutin [E1613A]"},
            {"E1613B","Tetra-through Octa-Chlorinated Dioxins and Furans by HRGC/HRMS [E1613B]"},
            {"SW7840","Thallium (AA, Direct Aspiration) [SW7840]"},
            {"SW7841","Thallium (AA, furnace Technique) [SW7841]"},
            {"CL279.2","Thallium (AA, Furnace) - modified for CLP [CL279.2]"},
            {"E279.2","Thallium (AA, Furnace) [E279.2]"},
            {"E282.1","Tin (AA, Direct Aspiration) [E282.1]"},
            {"SW7870","Tin (AA, Direct Aspiration) [SW7870]"},
            {"E283.1","Titanium (AA, Direct Aspiration) [E283.1]"},
            {"E283.2","Titanium (AA, Furnace Technique) [E283.2]"},
            {"SW9014","Titrimetric and Manual Spectrophotometric Determ. for Cyanide [SW9014]"},
            {"SW9034","Titrimetric Proc. for Acid-Soluble/Insoluble Sulfides [SW9034]"},
            {"SW9012A","Total and Amenable Cyanide (Auto. Colorimetric/Off-line Distill.) [SW9012A]"},
            {"SW9010B","Total and Amenable Cyanide: Distillation [SW9010B]"},
            {"BTSNTOT","Total Butyltins [BTSNTOT]"},
            {"SW9077","Total Chlorine in New and Used Petroleum Products [SW9077]"},
            {"SW9076","Total Chlorine in Petroleum Products by Oxidative Combst. [SW9076]"},
            {"SW9132","Total Coliform: Membrane-Filter Technique [SW9132]"},
            {"SW9131","Total Coliform: Multiple Tube Fermentation Technique [SW9131]"},
            {"CL335.2","Total Cyanide - modified for CLP [CL335.2]"},
            {"E335.3","Total Cyanide (Colorimetric, Automated UV) [E335.3]"},
            {"E335.2","Total Cyanide [E335.2]"},
            {"E335.4","Total Cyanide by Semi-automated Colorimetry [E335.4]"},
            {"SW9060","Total Organic Carbon  (TOC) [SW9060]"},
            {"E415.1","Total Organic Carbon (Combustion or Oxidation) [E415.1]"},
            {"E415.3","Total Organic Carbon (UV Absorbance) [E415.3]"},
            {"E415.2","Total Organic Carbon (UV Promoted, Persulfate Oxidation) [E415.2]"},
            {"8260TPH","Total Petroleum Hydrocarbons (TPH) by GC/MS [8260TPH]"},
            {"8260TPB","Total Petroleum Hydrocarbons plus BTEX by GC/MS [8260TPB]"},
            {"E420.4","Total Recoverable Phenolics by Semi-automated Colorimetry [E420.4]"},
            {"E1638","Trace Elements in Ambient Waters by ICP-MS [E1638]"},
            {"E1639","Trace Elements in Ambient Waters by Stabilized [E1639]"},
            {"E1640","Trace Elements in Water by Preconcentration and ICP-MS [E1640]"},
            {"E619","Triazine Pesticides [E619]"},
            {"E906.0","Tritium in Drinking Water [E906.0]"},
            {"E180.1","Turbidity (Nephelometric) [E180.1]"},
            {"E908.0","Uranium in Drinking Water - Radiochemical Method [E908.0]"},
            {"USDA60","USDA Handbook No. 60: Exchangeable Sodium Percentage [USDA60]"},
            {"E286.1","Vanadium (AA, Direct Aspiration) [E286.1]"},
            {"SW7910","Vanadium (AA, Direct Aspiration) [SW7910]"},
            {"E286.2","Vanadium (AA, Furnace Technique) [E286.2]"},
            {"SW7911","Vanadium (AA, Furnace Technique) [SW7911]"},
            {"8260FAB","VOCs by GC/MS Fuel Additives Plus BTEX [8260FAB]"},
            {"8260BOS","Volatile Organic Compounds by GC/MS - Open Scan [8260BOS]"},
            {"SW8240B","Volatile Organic Compounds by GC/MS [SW8240B]"},
            {"SW8260B","Volatile Organic Compounds by GC/MS [SW8260B]"},
            {"8260FA","Volatile Organic Compounds by GC/MS Fuel Additives [8260FA]"},
            {"8260+OX","Volatile Organic Compounds by GC/MS plus Oxygenates [8260+OX]"},
            {"8260SIM","Volatile Organic Compounds by GC/MS SIM [8260SIM]"},
            {"E1624","Volatile Organic Compounds by Isotope Diltuion GC/MS [E1624]"},
            {"E524.2","Volatile Organic Compounds by Purge and Trap [E524.2]"},
            {"E624","Volatile Organic Compounds EPA Method 624 [E624]"},
            {"E502.2","Volatile Organic Compounds in Water by Purge and Trap [E502.2]"},
            {"SW8021F","Volatiles by GC/Gasoline Range Organics (SW8021B/8015) [SW8021F]"},
            {"WBLACK","Walkley-Black Method, Organic Carbon (TOC) [WBLACK]"},
            {"E289.1","Zinc (AA, Direct Aspiration) [E289.1]"},
            {"SW7950","Zinc (AA, Direct Aspiration) [SW7950]"},
            {"SW7951","Zinc (AA, Furnace Technique) [SW7951]"},
            {"E289.2","Zinc (AA, Furnace) [E289.2]"},
        };
        #endregion
    }
}
