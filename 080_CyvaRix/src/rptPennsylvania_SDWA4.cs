/*
 * Builds a list-style water report. It keeps its settings in an XML report source and turns them
 * into page variables plus one field row per parameter section for the LL report engine.
 * GetNewReportSource builds the empty XML tree, the setup dialogs and CreateNewFLPNode add to it,
 * and ConvertReport copies records of an older report source onto the same nodes. For printing,
 * GetReportMap first runs GenerateData, which reads each Section, looks up its result, analysis
 * date and method, fills FieldRows and sets hasExceed and hasOC. Only then does it call
 * GetVariables and GetFields, because both read that shared state. DesignReport instead clears the
 * state and asks GetFields for position -1, which returns fixed texts rather than row values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Overrides baseReport members for the Pennsylvania SDWA4 chemistry form; the properties below
    /// fix its identity and list behaviour, and the methods build, convert and print its report
    /// source.
    /// </summary>
    public class rptPennsylvania_SDWA4 : baseReport
    {
        #region Public Properties

        public override String ReportState { get { return "PA"; } }

        public override String ReportDesc { get { return "Pennsylvania SDWA4 Chem"; } }

        public override String ReportGroup { get { return ""; } }

        /// <summary>
        /// The same editor name is written into the Editor node of every new report source.
        /// </summary>
        public override String ReportEditor { get { return "rptPennsylvania_SDWA4.dll"; } }

        public override Object ReportType { get { return ReportTypeWater.Pennsylvania_SDWA4_Chem; } }

        /// <summary>
        /// Written as text into the ReleaseNumber node by GetNewReportSource.
        /// </summary>
        public override Int32 ReleaseNum { get { return (2500); } }

        public override Boolean IsCustom { get { return (false); } }
        
        public override Boolean IsListStyle { get { return (true); } }
        
        public override Boolean LocationsOnly { get { return (false); } }
        
        public override ReportListType ListType { get { return (ReportListType.FLP); } }
        
        /// <summary>
        /// The navigation rectangles in GetNavigationRegions fit inside this 300 by 400 area before
        /// their 50-pixel horizontal shift.
        /// </summary>
        public override Size NavImageSize { get { return (new Size(300, 400)); } }

        public override Byte[] GuidanceResource { get { return (Properties.Resources.Guidance); } }

        public override Image NavImageResource { get { return (Properties.Resources.NavImage); } }

        public override Boolean RequiresVerifyRefresh { get { return (true); } }

        /// <summary>
        /// Matches the single form that GetVerifyForms returns.
        /// </summary>
        public override Int32 VerifyFormsCount { get { return (1); } }

        #endregion

        #region Fields

        /// <summary>
        /// Period month counts looked up by position: the Period node stores an index into this
        /// array, so index 0 gives 1 month and index 3 gives 36. ConvertReport maps an old month
        /// count back to its index.
        /// </summary>
        private Int32[] months = { 1, 3, 12, 36 };
        /// <summary>
        /// One entry per Section, built by GenerateData. GetFields finds rows here by Position, so
        /// this list must be filled before field collections are built. DesignReport and
        /// GetReportMap replace it with an empty list first.
        /// </summary>
        private List<SampleDataRow> FieldRows = new List<SampleDataRow>();

        /// <summary>
        /// Set by GenerateData when any section's result is above its MCL. GenerateData only ever
        /// sets it, so callers reset it before a pass; GetVariables exports it as AnyExceedMCL.
        /// </summary>
        private Boolean hasExceed = false;

        /// <summary>
        /// Set by GenerateData when a positive result belongs to a contaminant at list positions 31
        /// through 97; GetVariables exports it as AnyDetectOC.
        /// </summary>
        private Boolean hasOC = false;

        #endregion

        #region Constructors

        public rptPennsylvania_SDWA4()
        {
        }

        public rptPennsylvania_SDWA4(Boolean InitListLabel)
            : base(InitListLabel)
        {

        }

        /// <summary>
        /// Dialogs are returned in this order. Each form's type name is also a key in
        /// GetNavigationRegions and a case in GetToolTip.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            List<Object> returnValue = new List<Object>();

            returnValue.Add(new frmGeneralProperties());
            returnValue.Add(new frmGeneralInformation());
            returnValue.Add(new frmLocations());
            returnValue.Add(new frmParameters());

            return (returnValue);
        }

        /// <summary>
        /// Maps each setup page name to the areas that select it. Every X coordinate is shifted
        /// right by extraPadding, so the first General Information block runs from X 70 to 324 and
        /// Y 60 to 129. The General Properties rectangle spans the whole 300 by 400 area and so
        /// overlaps every other region, while the Parameters and Locations regions meet at Y 295.
        /// </summary>
        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            Int32 extraPadding = 50;
            Dictionary<String, Rectangle[]> regions = new Dictionary<String, Rectangle[]>();

            regions.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(
                    new Point(20 + extraPadding, 60),
                    new Point(274 + extraPadding, 129)
                ),
                RectangleFromPoints(
                    new Point(20 + extraPadding, 336),
                    new Point(201 + extraPadding, 362)
                )
            });
            regions.Add("frmLocations", new Rectangle[] {
                RectangleFromPoints(
                    new Point(20 + extraPadding, 295),
                    new Point(274 + extraPadding, 329)
                )
            });
            regions.Add("frmParameters", new Rectangle[] {
                RectangleFromPoints(
                    new Point(20 + extraPadding, 152),
                    new Point(274 + extraPadding, 295)
                )
            });
            regions.Add("frmGeneralProperties", new Rectangle[] {
                RectangleFromPoints(
                    new Point(1 + extraPadding, 1),
                    new Point(299 + extraPadding, 399)
                )
            });

            return regions;
        }

        /// <summary>
        /// Returns a caption for the four known page names and the page name itself for any other;
        /// the report source and mouse position are not used.
        /// </summary>
        public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            String tooltip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    tooltip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    tooltip = "General Information";
                    break;
                case "frmLocations":
                    tooltip = "Location / Sample Type";
                    break;
                case "frmParameters":
                    tooltip = "Sampling Parameters / Contaminent";
                    break;
            }
            return (tooltip);
        }

        /// <summary>
        /// Builds the blank report source: a CyvaRix root holding Properties and Data, with Data
        /// holding GeneralProperties, GeneralInformation, Location and an empty Sections node.
        /// GetVariables, GenerateData and ConvertReport select these exact paths, so renaming a
        /// node here breaks them.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument newSource = new XmlDocument();

            XmlNode newRoot = newSource.CreateElement("CyvaRix");

            #region Properties

            XmlNode newProperties = newSource.CreateElement("Properties");

            XmlNode newPropertyNode = newSource.CreateElement("ReportType");
            newPropertyNode.InnerText = this.ReportDesc;
            newProperties.AppendChild(newPropertyNode);

            newPropertyNode = newSource.CreateElement("ReleaseNumber");
            newPropertyNode.InnerText = this.ReleaseNum.ToString();
            newProperties.AppendChild(newPropertyNode);

            newPropertyNode = newSource.CreateElement("Editor");
            newPropertyNode.InnerText = this.ReportEditor;
            newProperties.AppendChild(newPropertyNode);

            newPropertyNode = newSource.CreateElement("Template");
            // Template name kept with the source; DesignReport and GetReportMap build their file
            // path from GetTemplate inside the lst folder next to the executable.
            newPropertyNode.InnerText = "rptPennsylvania_SDWA4.lst";
            newProperties.AppendChild(newPropertyNode);

            newRoot.AppendChild(newProperties);

            #endregion

            #region Data

            XmlNode newData = newSource.CreateElement("Data");

            XmlNode dataNode;

            #region GeneralProperties

            dataNode = newSource.CreateElement("GeneralProperties");

            newPropertyNode = newSource.CreateElement("LessThanType");
            // Default less-than type text; GenerateData passes this node's text to
            // ReportHelpers.GetGenericMethod when it builds the formula context.
            newPropertyNode.InnerText = "0x0FFF0F3F";
            dataNode.AppendChild(newPropertyNode);

            // Page scale and offsets start at 100 percent and zero; ConvertReport overwrites them
            // from the old tPercent, tOffsetX and tOffsetY records.
            newPropertyNode = newSource.CreateElement("PageSizePercent");
            newPropertyNode.InnerText = "100";
            dataNode.AppendChild(newPropertyNode);

            newPropertyNode = newSource.CreateElement("PageXOffset");
            newPropertyNode.InnerText = "0";
            dataNode.AppendChild(newPropertyNode);

            newPropertyNode = newSource.CreateElement("PageYOffset");
            newPropertyNode.InnerText = "0";
            dataNode.AppendChild(newPropertyNode);

            // The default Period is "0". GetVariables reads it as a position in the months array,
            // so the default period is one month.
            newPropertyNode = newSource.CreateElement("Period");
            newPropertyNode.InnerText = "0";
            dataNode.AppendChild(newPropertyNode);

            newData.AppendChild(dataNode);

            #endregion

            #region GeneralInformation

            dataNode = newSource.CreateElement("GeneralInformation");

            // Left empty here; GetVariables copies each of these texts into a report variable of
            // the same name.
            dataNode.AppendChild(newSource.CreateElement("PWSName"));
            dataNode.AppendChild(newSource.CreateElement("PWSAddress"));
            dataNode.AppendChild(newSource.CreateElement("PWSPhone"));
            dataNode.AppendChild(newSource.CreateElement("PWSID"));
            dataNode.AppendChild(newSource.CreateElement("LabName"));
            dataNode.AppendChild(newSource.CreateElement("LabPhone"));
            dataNode.AppendChild(newSource.CreateElement("LabID"));

            newData.AppendChild(dataNode);

            #endregion

            #region Location

            dataNode = newSource.CreateElement("Location");

            dataNode.AppendChild(newSource.CreateElement("FacName"));
            dataNode.AppendChild(newSource.CreateElement("LocName"));
            newPropertyNode = newSource.CreateElement("SampleType");
            // SampleType starts with a default text, which ConvertReport replaces with the old
            // tSamTypeText record when one exists.
            newPropertyNode.InnerText = "C Check";
            dataNode.AppendChild(newPropertyNode);

            dataNode.AppendChild(newSource.CreateElement("SPID"));
            dataNode.AppendChild(newSource.CreateElement("SPName"));
            // GenerateData parses SampleDate; when the parse yields the default DateTime, no
            // result or database lookup is done for any section.
            dataNode.AppendChild(newSource.CreateElement("SampleDate"));
            dataNode.AppendChild(newSource.CreateElement("SampleTime"));

            newData.AppendChild(dataNode);

            #endregion

            #region Sections

            // Sections starts empty and later receives one Section node per parameter, built by
            // CreateNewFLPNode.
            dataNode = newSource.CreateElement("Sections");

            newData.AppendChild(dataNode);

            #endregion

            newRoot.AppendChild(newData);

            #endregion

            newSource.AppendChild(newRoot);

            return (newSource);
        }

        #endregion

        #region FLP

        /// <summary>
        /// Lets the user pick parameters assigned to the current location and returns the chosen
        /// rows. It returns an empty list when the selection is null or empty. Facility and
        /// location names come from the Location node of the report source.
        /// </summary>
        public override List<DataRow> AddFLP(Form frm)
        {
            List<DataRow> returnValue = new List<DataRow>();

            String facName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Location/FacName");
            String locName = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Location/LocName");
            String facDir = dataFacility.FacilityDir(facName);

            dataParameter data = new dataParameter(facName);

            // Lists parameters joined to the LP rows of the selected location. ~AssocLoc counts LP
            // rows for the same parameter in the facility directory, and Security comes from the
            // UserSecurity row for the licensed user and facility. Because that join is inner, a
            // user without a UserSecurity row for the facility gets no rows. Text values are
            // spliced into the SQL after StringEx.SqlSafe.
            data.SqlSuper = 
                "SELECT t1.ParName, t1.Description, t1.Units, CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, CAST(t1.Sort AS INTEGER) AS Sort, " +
                  "(SELECT COUNT(*) FROM LP WHERE '" + StringEx.SqlSafe(facDir) + "' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', " +
                  "t3.LPSetupDataDefault AS \"Security\" " +
                "FROM \"Parameter\" AS t1 " +
                    "INNER JOIN LP AS t2 " +
                        "ON t2.ParName = t1.ParName " +
                    "INNER JOIN UserSecurity AS t3 " +
                        "ON t3.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' AND t3.FacDir = '" + StringEx.SqlSafe(facDir) + "' " +
                "WHERE t2.LocName = '" + StringEx.SqlSafe(locName) + "'";

            DataRow[] selectedItems = data.GetSelectedItems(frm);
            if (selectedItems != null && selectedItems.Length > 0)
            {
                returnValue.AddRange(selectedItems);
            }

            return (returnValue);
        }

        /// <summary>
        /// Builds a Section element owned by ReportSource but not yet attached, so the caller must
        /// append it under Sections. Only ParName is filled; ContaminantName, ContaminantID,
        /// Decimal, MCL, LLD and CE are empty. Returns null when ReportSource or the FLP is null,
        /// or when building throws. GenerateData reads every one of these children, so a Section
        /// lacking any of them cannot be printed.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode section = null;
            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    section = ReportSource.CreateElement("Section");

                    XmlNode newNode = null;
                    newNode = ReportSource.CreateElement("ParName");
                    newNode.InnerText = FLPToCreate.ParName;
                    section.AppendChild(newNode);

                    section.AppendChild(ReportSource.CreateElement("ContaminantName"));
                    section.AppendChild(ReportSource.CreateElement("ContaminantID"));
                    section.AppendChild(ReportSource.CreateElement("Decimal"));
                    section.AppendChild(ReportSource.CreateElement("MCL"));
                    section.AppendChild(ReportSource.CreateElement("LLD"));
                    section.AppendChild(ReportSource.CreateElement("CE"));
                }
                catch { return null; }
            }
            return (section);
        }

        /// <summary>
        /// Returns one FLP per Section, all with the facility and location names from Location. A
        /// single flp instance carries values across iterations, so a Section without a ParName
        /// node takes the previous section's ParName. If Location exists but lacks FacName or
        /// LocName, reading InnerText of the null node throws.
        /// </summary>
        public override List<FLP> GetFLPList()
        {
            List<FLP> returnValue = new List<FLP>();

            FLP flp = new FLP();

            //Location
            XmlNode location = ReportSource.SelectSingleNode("CyvaRix/Data/Location");
            if (location != null)
            {
                flp.FacName = location.SelectSingleNode("FacName").InnerText;
                flp.LocName = location.SelectSingleNode("LocName").InnerText;
            }
            //FLP
            foreach (XmlNode node in ReportSource.SelectNodes("CyvaRix/Data/Sections/Section"))
            {
                if (node != null)
                {
                    location = node.SelectSingleNode("ParName");
                    if (location != null)
                    {
                        flp.ParName = location.InnerText;
                    }
                    returnValue.Add(new FLP(flp.FacName, flp.LocName, flp.ParName));
                }
            }

            return (returnValue);
        }

        /// <summary>
        /// Builds display text for the zero-based ItemID by reading Section[ItemID + 1], because
        /// XPath positions start at 1; ItemID 0 reads the first Section. When that Section is
        /// absent, only the facility and location names are set before ToString.
        /// </summary>
        public override String GetFLPDisplayText(XmlDocument ReportSource, Int32 ItemID)
        {
            FLP flp = new FLP();

            XmlNode location = ReportSource.SelectSingleNode("CyvaRix/Data/Location");
            if (location != null)
            {
                flp.FacName = location.SelectSingleNode("FacName").InnerText;
                flp.LocName = location.SelectSingleNode("LocName").InnerText;
            }
            location = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
            if (location != null)
            {
                flp.ParName = location.SelectSingleNode("ParName").InnerText;
            }

            return (flp.ToString());
        }

        #endregion

        #region ListLabel

        /// <summary>
        /// Opens the layout designer on the template file with design-time data. The state is
        /// cleared first, so GetVariables reports both flags as 0 and FieldRows is empty. Variables
        /// span the first of the current month through today.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                hasExceed = false;
                hasOC = false;
                FieldRows = new List<SampleDataRow>();
                String fileName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(fileName))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(variables, LL);

                        // Add the fields
                        LLDataItemCollection fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1);
                        AddFieldsToLL(fields, LL);

                        LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, fileName);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ee)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort is passed on to LlPrintAbort. Aborts, license violations
                        // and missing entry points close without a message; any other error shows
                        // the print error, with the path written using forward slashes.
                        if (ee is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }
                        if (!(ee is LL_User_Aborted_Exception) &&
                            !(ee is LL_LicenseViolation_Exception) &&
                            !(ee is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, fileName.Replace('\\', '/')), ee);
                        }
                    }
                    finally
                    {
                        // The working files left beside the template are removed whether design
                        // succeeded or failed; File.Delete does not throw when a file is absent.
                        File.Delete(Path.ChangeExtension(fileName, ".~lst"));
                        File.Delete(Path.ChangeExtension(fileName, ".lsp"));
                        File.Delete(Path.ChangeExtension(fileName, ".lsv"));
                        File.Delete(Path.ChangeExtension(fileName, ".ll"));
                    }
                }
                else
                {
                    // A missing template is logged with a timestamp and reported to the user, and
                    // the designer is not opened.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, fileName));
                    ErrorHandler.Show(
                        String.Format("Cannot find the template file: {0}", fileName),
                        "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Builds the print map, and the order of steps matters. GenerateData fills FieldRows and
        /// sets hasExceed and hasOC, GetVariables then reads those flags, and GetFields reads
        /// FieldRows by position. Any exception is logged, and the map is returned with whatever
        /// was added before the failure.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            hasExceed = false;
            hasOC = false;
            FieldRows = new List<SampleDataRow>();
            ReportMap returnValue = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // A default ReportDate becomes the first of the current month, and any other date
                // moves to the first of its month, so the 17th becomes the 1st. A default
                // PrintDate becomes today.
                ReportDate = (ReportDate == default(DateTime) ?
                    DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    String fileName = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    returnValue.SetLSTPath(fileName);
                    
                    GenerateData(ReportDate);

                    returnValue.AddVariables(GetVariables(ReportDate, PrintDate));

                    List<LLDataItemCollection> fieldRows = new List<LLDataItemCollection>();

                    foreach (var x in FieldRows)
                    {
                        fieldRows.Add(GetFields(ReportDate, x.Position));
                    }
                    // With no sections, one row is still added. Position 0 matches no
                    // SampleDataRow, because positions start at 1, so that row carries empty
                    // strings.
                    if (fieldRows.Count < 1)
                    {
                        fieldRows.Add(GetFields(ReportDate, 0));
                    }

                    foreach (var field in fieldRows)
                    {
                        returnValue.AddFieldsRow(field);
                    }
                    returnValue.FillToFooter = true;
                }
                catch (Exception ee)
                {
                    ErrorHandler.WriteError(String.Format("Error in rptPennsylvania_SDWA4::GetReportMap() - {0}", ee.ToString()));
                }
            }
            return (returnValue);
        }

        /// <summary>
        /// Builds the page variables. Dates are formatted as yyyyMMddHHmm text and cut to their
        /// first 8 characters, the yyyyMMdd part. Period is passed on as the stored index text,
        /// while Months and EndDate use the month count that index selects.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection returnValue = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            DateTime dt = DateTimeEx.FirstOfMonth(ReportDate);

            returnValue.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(dt).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            returnValue.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            String sPeriod = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/Period");
            returnValue.Add(new LLDataItem("Period", sPeriod));
            Int32 iPeriod;
            // A Period that does not parse or is out of range falls back to index 0. For example
            // "2" gives 12 months, while "7" or "x" gives 1 month.
            if (!Int32.TryParse(sPeriod, out iPeriod) || iPeriod < 0 || iPeriod >= months.Length) { iPeriod = 0; }
            iPeriod = months[iPeriod];

            // EndDate is the last day of the period. For example, with a 3-month period and a report month
            // starting on the 1st, this adds three months and steps back one day, which is the
            // last day of the third month.
            DateTime edt = dt.AddMonths(iPeriod).AddDays(-1);

            returnValue.Add(new LLDataItem("EndDate", DateTimeEx.ToYYYYMMDDHHMM(edt).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            returnValue.Add(new LLDataItem("Months", iPeriod.ToString(), LlFieldType.Numeric));

            returnValue.Add(new LLDataItem("PWSName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSName")));
            returnValue.Add(new LLDataItem("PWSAddress", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSAddress")));
            returnValue.Add(new LLDataItem("PWSPhone", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSPhone")));
            returnValue.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
            returnValue.Add(new LLDataItem("LabName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabName")));
            returnValue.Add(new LLDataItem("LabPhone", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabPhone")));
            returnValue.Add(new LLDataItem("LabID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/LabID")));

            returnValue.Add(new LLDataItem("FacName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Location/FacName")));
            returnValue.Add(new LLDataItem("LocName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Location/LocName")));
            returnValue.Add(new LLDataItem("SampleType", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Location/SampleType")));
            returnValue.Add(new LLDataItem("SPID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Location/SPID")));
            returnValue.Add(new LLDataItem("SPName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Location/SPName")));

            returnValue.Add(new LLDataItem("Trans", "03"));

            returnValue.Add(new LLDataItem("SampleDate", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Location/SampleDate"), LlFieldType.Date_yyyyMMdd));
            returnValue.Add(new LLDataItem("SampleTime", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Location/SampleTime")));

            // These flags reflect GenerateData only when it ran earlier in the same pass; in
            // DesignReport they are always 0 after the reset.
            returnValue.Add(new LLDataItem("AnyDetectOC", (hasOC ? "1" : "0")));
            returnValue.Add(new LLDataItem("AnyExceedMCL", (hasExceed ? "1" : "0")));

            return (returnValue);
        }

        /// <summary>
        /// Returns the field collection for one row. Position -1 gives fixed texts such as tCE and
        /// 0.00, a Position found in FieldRows gives that row's values, and any other Position
        /// gives empty strings. Every branch adds the same nine field names, so design and print
        /// data expose the same fields.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            // Null when no row has this Position, for example position 0, or any position before
            // GenerateData has run.
            SampleDataRow row = FieldRows.FirstOrDefault(x => x.Position == Position);

            // If the current position is -1, we can give back garbage data strings
            LLDataItemCollection returnValue = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position == -1)
            {
                returnValue.Add(new LLDataItem("AnalysisDate", "", LlFieldType.Date_yyyyMMdd));
                returnValue.Add(new LLDataItem("CE", "tCE"));
                returnValue.Add(new LLDataItem("ID", "tID"));
                returnValue.Add(new LLDataItem("LLD", "tLLD"));
                returnValue.Add(new LLDataItem("MCL", "tMCL"));
                returnValue.Add(new LLDataItem("Method", "tMethod"));
                returnValue.Add(new LLDataItem("Name", "tName"));
                returnValue.Add(new LLDataItem("Parameter", "tParameter"));
                returnValue.Add(new LLDataItem("Result", "0.00"));
            }
            // If the row is not null, use the row data
            else if (row != null)
            {
                // Result carries the DecimalPlaces that GenerateData set from the section's
                // Decimal node.
                returnValue.Add(new LLDataItem("AnalysisDate", row.AnalysisDate, LlFieldType.Date_yyyyMMdd));
                returnValue.Add(new LLDataItem("CE", row.CE));
                returnValue.Add(new LLDataItem("ID", row.Contaminant.ContaminentID));
                returnValue.Add(new LLDataItem("LLD", row.LLD));
                returnValue.Add(new LLDataItem("MCL", row.Contaminant.MCL.ToString()));
                returnValue.Add(new LLDataItem("Method", row.Method));
                returnValue.Add(new LLDataItem("Name", row.Contaminant.Name));
                returnValue.Add(new LLDataItem("Parameter", row.Flp.ParName));
                returnValue.Add(new LLDataItem("Result", row.Result.ToString()));
            }
            // If all else fails, return garbage data
            else
            {
                returnValue.Add(new LLDataItem("AnalysisDate", "", LlFieldType.Date_yyyyMMdd));
                returnValue.Add(new LLDataItem("CE", ""));
                returnValue.Add(new LLDataItem("ID", ""));
                returnValue.Add(new LLDataItem("LLD", ""));
                returnValue.Add(new LLDataItem("MCL", ""));
                returnValue.Add(new LLDataItem("Method", ""));
                returnValue.Add(new LLDataItem("Name", ""));
                returnValue.Add(new LLDataItem("Parameter", ""));
                returnValue.Add(new LLDataItem("Result", ""));
            }

            return (returnValue);
        }

        #endregion

        /// <summary>
        /// Fills FieldRows with one SampleDataRow per Section, in document order. Every Section
        /// needs its ParName, LLD, CE, ContaminantName, ContaminantID, MCL and Decimal nodes, and
        /// Location needs SampleDate, FacName and LocName; otherwise InnerText on a null node
        /// throws. The method sets hasExceed and hasOC but never clears them, so callers must reset
        /// them and FieldRows first.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            DateTime sampleDate = StringEx.ToDateTime(ReportSource.SelectSingleNode("CyvaRix/Data/Location/SampleDate").InnerText);
            String facName = ReportSource.SelectSingleNode("CyvaRix/Data/Location/FacName").InnerText;
            String locName = ReportSource.SelectSingleNode("CyvaRix/Data/Location/LocName").InnerText;

            // Get the number of Section nodes
            Int32 repeatCount = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            // Position 1 selects the first Section, and the same number becomes the row's
            // Position, which GetFields later matches.
            for (Int32 position = 1; position <= repeatCount; position++)
            {
                SampleDataRow newRow = new SampleDataRow(position);

                String parName = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + position + "]/ParName").InnerText;

                newRow.Flp = new FLP(facName, locName, parName);
                newRow.LLD = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + position + "]/LLD").InnerText;
                newRow.CE = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + position + "]/CE").InnerText;
                newRow.Contaminant = new PAContaminant(ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + position + "]/ContaminantName").InnerText);
                newRow.Contaminant.ContaminentID = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + position + "]/ContaminantID").InnerText;
                newRow.Contaminant.MCL = new TypedData(ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + position + "]/MCL").InnerText);
                
                Int32 decimals = 0;
                // A Decimal text that is not an integer, including empty text, leaves the
                // contaminant at 0 decimals.
                if (Int32.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + position + "]/Decimal").InnerText, out decimals))
                {
                    newRow.Contaminant.Decimals = decimals;
                }
                else
                {
                    newRow.Contaminant.Decimals = 0;
                }

                // Finds the contaminant by exact name in PAContaminants.Contaminants. FindIndex
                // gives -1 when the name is not there, which falls outside the range tested below.
                Int32 contaminantIndex = PAContaminants.Contaminants.FindIndex(
                    delegate(PAContaminant c)
                    {
                        return (c.Name == newRow.Contaminant.Name);
                    });
                // Only contaminants at list positions 31 through 97 count toward hasOC; positions
                // 30 and 98 do not.
                Boolean OCorLimited = contaminantIndex > 30 && contaminantIndex < 98;

                // Get result
                String analysisDate = "";
                String method = "";
                TypedData result = TypedData.Blank;
                // With a default sample date the result stays blank and the analysis date and
                // method stay empty, so this row cannot set either flag.
                if (!sampleDate.Equals(default(DateTime)))
                {
                    // Less than types
                    TypedData.GenericMethod ltType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                    
                    dataFormula.Context context = new dataFormula.Context(facName, locName, parName, sampleDate, ltType);
                    
                    // The result is read through dataFormula with a context built from this
                    // facility, location, parameter and sample date, and from the less-than type
                    // in GeneralProperties.
                    result = dataFormula.GetValue("lp(~,~,2)", context, true, false);

                    // One section whose non-blank result is above its MCL is enough to set
                    // hasExceed for the whole report.
                    if (!result.IsBlank() && result.Value > newRow.Contaminant.MCL) { hasExceed = true; }

                    using (ZendeLia.Sql sql = new ZendeLia.Sql())
                    {
                        // Finds the sampling record for this location on the sample date, which is
                        // stored as a Julian integer. TOP 1 returns at most one row, so each loop
                        // below runs zero or one times.
                        String query = "SELECT TOP 1 ID FROM SamplingLoc WHERE FacDir = @facDir AND LocName = @locName AND LocDate = @locDate";

                        SqlParams parameters = new SqlParams(new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(facName), SqlDbType.NVarChar, false),
                                                             new ZendeLiaSqlParam("@locName", locName, SqlDbType.NVarChar, false),
                                                             new ZendeLiaSqlParam("@locDate", DateTimeEx.ToJulian(sampleDate), SqlDbType.Int, false));

                        DataTable sampleDataTable = sql.ReadDataTable(query, parameters);
                        foreach (DataRow sampleRow in sampleDataTable.Rows)
                        {
                            // Reads the first parameter record under that sampling ID; when there
                            // is none, the analysis date and method stay empty.
                            query = "SELECT TOP 1 ID, MethodNum, AnalStartDate FROM SamplingPar WHERE IDRef = @id AND ParName = @parName";

                            parameters = new SqlParams(new ZendeLiaSqlParam("@id", (Int32)sampleRow["ID"], SqlDbType.Int, false),
                                                       new ZendeLiaSqlParam("@parName", parName, SqlDbType.NVarChar, false));

                            DataTable parDataTable = sql.ReadDataTable(query, parameters);
                            foreach (DataRow parRow in parDataTable.Rows)
                            {
                                Int32 sDate = (Int32)parRow["AnalStartDate"];
                                // An AnalStartDate of 0 or below leaves the analysis date empty; a
                                // positive one becomes yyyyMMdd text.
                                if (sDate > 0) analysisDate = DateTimeEx.ToYYYYMMDDHHMM(Int32Ex.ToDateTime(sDate)).Substring(0, 8);

                                // The as cast gives null for a value that is not a string, such as
                                // DBNull.
                                method = parRow["MethodNum"] as String;
                            }
                        }
                    }
                }

                // The section's decimals are applied even when the result is blank.
                result.DecimalPlaces = newRow.Contaminant.Decimals;
                // hasOC needs a non-blank result above zero for a contaminant inside the index
                // range above.
                if (OCorLimited && !result.IsBlank() && result.Value > 0) { hasOC = true; }

                newRow.AnalysisDate = analysisDate;
                newRow.Method = method;
                newRow.Result = result;

                FieldRows.Add(newRow);
            }
        }

        #region Convert

        /// <summary>
        /// Copies values from an older record collection into the current report source, node by
        /// node. A value is written only when both the target node and the old record name exist;
        /// otherwise the node keeps its current text. The method always returns true.
        /// </summary>
        public override Boolean ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            Boolean returnValue = true;

            #region CyvaRix

            #region Data
            #region GeneralProperties
            XmlNode data = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (data != null)
            {
                XmlNode dataItem = data.SelectSingleNode("LessThanType");
                if (dataItem != null && OldReportSource.ContainsName("_LTType"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                dataItem = data.SelectSingleNode("PageSizePercent");
                if (dataItem != null && OldReportSource.ContainsName("tPercent"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                dataItem = data.SelectSingleNode("PageXOffset");
                if (dataItem != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                dataItem = data.SelectSingleNode("PageYOffset");
                if (dataItem != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
                dataItem = data.SelectSingleNode("Period");
                if (dataItem != null && OldReportSource.ContainsName("tPeriod"))
                {
                    // The old record holds a month count, while the new Period holds its index in
                    // months, so 12 becomes "2" and 36 becomes "3". A count not in the array
                    // becomes "0", one month. So does text that fails to parse, because TryParse
                    // leaves 0.
                    Int32 months;
                    Int32.TryParse(OldReportSource.GetRecByName("tPeriod").Value, out months);
                    if (this.months.Contains(months))
                    {
                        dataItem.InnerText = Array.IndexOf<Int32>(this.months, months).ToString();
                    }
                    else
                    {
                        dataItem.InnerText = "0";
                    }
                }
            }
            #endregion
            #region GeneralInformation
            data = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (data != null)
            {
                XmlNode dataItem = data.SelectSingleNode("PWSName");
                if (dataItem != null && OldReportSource.ContainsName("tName"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tName").Value;
                }
                dataItem = data.SelectSingleNode("PWSAddress");
                if (dataItem != null && OldReportSource.ContainsName("tAddress"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tAddress").Value;
                }
                dataItem = data.SelectSingleNode("PWSPhone");
                if (dataItem != null && OldReportSource.ContainsName("tPhone"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }
                dataItem = data.SelectSingleNode("PWSID");
                if (dataItem != null && OldReportSource.ContainsName("tPWSID"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }
                dataItem = data.SelectSingleNode("LabName");
                if (dataItem != null && OldReportSource.ContainsName("tLabName"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tLabName").Value;
                }
                dataItem = data.SelectSingleNode("LabPhone");
                if (dataItem != null && OldReportSource.ContainsName("tLabPhone"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tLabPhone").Value;
                }
                dataItem = data.SelectSingleNode("LabID");
                if (dataItem != null && OldReportSource.ContainsName("tLabID"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tLabID").Value;
                }
            }
            #endregion
            #region Location
            data = ReportSource.SelectSingleNode("CyvaRix/Data/Location");
            if (data != null)
            {
                XmlNode dataItem = data.SelectSingleNode("LocName");
                if (dataItem != null && OldReportSource.ContainsName("tLocation"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tLocation").Value;
                    // FacName is set from the FacName argument only when the old location text is
                    // not empty; otherwise it keeps its current text.
                    if (!String.IsNullOrEmpty(dataItem.InnerText))
                    {
                        dataItem = data.SelectSingleNode("FacName");
                        if (dataItem != null)
                        {
                            dataItem.InnerText = FacName;
                        }
                    }
                }
                dataItem = data.SelectSingleNode("SampleType");
                if (dataItem != null && OldReportSource.ContainsName("tSamTypeText"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tSamTypeText").Value;
                }
                dataItem = data.SelectSingleNode("SPID");
                if (dataItem != null && OldReportSource.ContainsName("tSPID"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tSPID").Value;
                }
                dataItem = data.SelectSingleNode("SPName");
                if (dataItem != null && OldReportSource.ContainsName("tSPName"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tSPName").Value;
                }
                dataItem = data.SelectSingleNode("SampleDate");
                if (dataItem != null && OldReportSource.ContainsName("dSampleDate"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("dSampleDate").Value;
                }
                dataItem = data.SelectSingleNode("SampleTime");
                if (dataItem != null && OldReportSource.ContainsName("tSampleTime"))
                {
                    dataItem.InnerText = OldReportSource.GetRecByName("tSampleTime").Value;
                }
            }
            #endregion
            #region Sections
            XmlNode sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (sections != null)
            {
                // Always appends twelve Section nodes, for old indexes 0 through 11, whether or
                // not their records exist, and places them after any Sections already present.
                // Keys use a four-digit index, so index 3 reads records such as 0003.tParameter
                // and _0003.Format.
                for (Int32 index = 0; index <= 11; index++)
                {
                    XmlNode dataItem;

                    String parName = "";
                    String key = String.Format("{0:D4}.tParameter", index);
                    if (OldReportSource.ContainsName(key))
                    {
                        parName = OldReportSource.GetRecByName(key).Value;
                    }
                    FLP flp = new FLP("", "", parName);
                    XmlNode section = CreateNewFLPNode(flp);

                    dataItem = section.SelectSingleNode("ContaminantName");
                    key = String.Format("{0:D4}.tName", index);
                    if (dataItem != null && OldReportSource.ContainsName(key))
                    {
                        dataItem.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    dataItem = section.SelectSingleNode("ContaminantID");
                    key = String.Format("{0:D4}.tID", index);
                    if (dataItem != null && OldReportSource.ContainsName(key))
                    {
                        dataItem.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    dataItem = section.SelectSingleNode("Decimal");
                    // The old format text goes through RemoveAllExcept with only the ten digit
                    // characters, and an empty format text gives "0". GenerateData later parses
                    // this node as an integer and uses 0 when the parse fails.
                    key = String.Format("_{0:D4}.Format", index);
                    if (dataItem != null && OldReportSource.ContainsName(key))
                    {
                        String decimals = OldReportSource.GetRecByName(key).Value;
                        if (!String.IsNullOrEmpty(decimals))
                        {
                            const String DigitCharacters = "0123456789";
                            dataItem.InnerText = decimals.RemoveAllExcept(DigitCharacters.ToCharArray());
                        }
                        else
                        {
                            dataItem.InnerText = "0";
                        }
                    }

                    dataItem = section.SelectSingleNode("MCL");
                    key = String.Format("{0:D4}.tMCL", index);
                    if (dataItem != null && OldReportSource.ContainsName(key))
                    {
                        dataItem.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    dataItem = section.SelectSingleNode("LLD");
                    key = String.Format("{0:D4}.tLLD", index);
                    if (dataItem != null && OldReportSource.ContainsName(key))
                    {
                        dataItem.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    dataItem = section.SelectSingleNode("CE");
                    key = String.Format("{0:D4}.tCE", index);
                    if (dataItem != null && OldReportSource.ContainsName(key))
                    {
                        dataItem.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    sections.AppendChild(section);
                }
            }
            #endregion
            #endregion

            #endregion

            return (returnValue);
        }

        #endregion

        /// <summary>
        /// Returns one verify form, matching VerifyFormsCount, built from the print map and this
        /// report's ID.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            List<Form> returnValue = new List<Form>();

            returnValue.Add(new frmVerifySampling(Map, this.ReportID));

            return (returnValue);
        }

        #region SampleData

        /// <summary>
        /// One printed row per Section, built by GenerateData and read by GetFields. Position is
        /// the Section's one-based XPath position and can only be set through the constructor.
        /// </summary>
        private class SampleDataRow
        {
            public Int32 Position { get; private set; }
            public FLP Flp { get; set; }
            public PAContaminant Contaminant { get; set; }
            public String AnalysisDate { get; set; }
            public String CE { get; set; }
            public String LLD { get; set; }
            public String Method { get; set; }
            /// <summary>
            /// Blank when the sample date was the default or the formula returned no value.
            /// </summary>
            public TypedData Result { get; set; }

            public SampleDataRow(Int32 position)
            {
                this.Position = position;
            }
        }

        #endregion
    }
}
