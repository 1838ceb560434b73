using C1.C1Pdf;
using C1.Win.C1TrueDBGrid;
using combit.ListLabel20;
using DevExpress.XtraEditors;
using DocumentFormat.OpenXml.VariantTypes;
using Pervasive.AdoNetSql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;


namespace ZendeLia
{
    /// <summary>
    /// Base for report plug-ins. Subclasses supply the abstract members and are found by
    /// GetReportInstance through a public constructor that takes a single bool.
    /// </summary>
    public abstract class baseReport: IDisposable
    {
        // ListLabel instance used for printing
        public ZendeLiaListLabel LL;

        // Properties that must be overridden
        public abstract string ReportState { get; }
        /// <summary>
        /// The description doubles as the stored ReportType column on insert and as the stem of new
        /// report names, which are cut to 45 characters.
        /// </summary>
        public abstract string ReportDesc { get; }
        public abstract string ReportGroup { get; }
        public abstract string ReportEditor { get; }
        public abstract object ReportType { get; }
        /// <summary>
        /// Current release of the report layout. Sources stored with a lower ReleaseNumber are
        /// passed to UpdateReportSource when loaded.
        /// </summary>
        public abstract int ReleaseNum { get; }
        public abstract bool IsCustom { get; }
        public abstract bool IsListStyle { get; }
        public abstract Size NavImageSize { get; }
        public abstract byte[] GuidanceResource { get; }
        public abstract Image NavImageResource { get; }

        // Properties that can be overridden
        public virtual dataLocation.LocType LocationType { get { return dataLocation.LocType.Location; } }
        public virtual bool LocationsOnly { get { return false; } }
        public virtual ReportListType ListType { get { return ReportListType.FLP; } }
        public virtual string[] ExportFileNames { get { return new List<string>().ToArray(); } }
        public virtual string[] ExportIncludeNames { get { return new List<string>().ToArray(); } }
        public virtual bool RequiresVerifyRefresh { get { return false; } }
        public virtual bool Export_MatchXMLDate { get { return false; } }
        /// <summary>
        /// Zero means there is no limit on the number of sections.
        /// </summary>
        public virtual int SectionMaximum { get { return 0; } } //if 0 > unlimited sections
        public virtual string[] ExportSubReports { get { return new List<string>().ToArray(); } }
        public virtual int VerifyFormsCount { get { return 0; } }

        // Accessible properties
        public int ReportID { get { return _reportID; } }
        /// <summary>
        /// int.MinValue marks a report not yet saved. Load and Save both branch on this value to
        /// choose between a new source with an INSERT and a stored one with an UPDATE.
        /// </summary>
        private int _reportID = int.MinValue;

        public string ReportName { get { return _reportName; } set { _reportName = value; } }
        private string _reportName;

        public string PageDescription { get { return _pageDescription; } set { _pageDescription = value; } }
        private string _pageDescription = null;

        public string AssignedFacility { get { return _assignedFacility; } set { _assignedFacility = value; } }
        private string _assignedFacility;

        public XmlDocument ReportSource { get { return _reportSource; } set { _reportSource = value; } }
        private XmlDocument _reportSource;

        public bool IsDirty { get { return _isDirty; } set { _isDirty = value; } }
        private bool _isDirty = false;

        /// <summary>
        /// Export is offered only when the subclass lists at least one export file name.
        /// </summary>
        public bool CanExport { get { return ExportFileNames.Length > 0; } }

        #region Base Method and Properties

        // Delegates, functions, etc for reporting DLLs
        public abstract List<object> GetSetupDialogs();
        public abstract Dictionary<string, Rectangle[]> GetNavigationRegions();
        public abstract string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition);
        public abstract XmlDocument GetNewReportSource();
        public abstract void DesignReport(IntPtr WindowHandle);
        public abstract bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs);

        // Default constuctor
        public baseReport() : this(true) { }

        // Overloaded constructor
        public baseReport(bool InitListLabel)
        {
            // Passing false skips creating the ListLabel instance. LL then stays null, and
            // FillToFooter, the AddXxxToLL methods and Dispose all check for that.
            if(InitListLabel)
            {
                LL = new ZendeLiaListLabel();
                // Every printed page passes through LL_DrawPage, which applies the scale and
                // offset settings stored in the report source.
                LL.DrawPage += new DrawPageHandler(LL_DrawPage);
            }
        }

        // Dispose of what needs to be disposed of
        public void Dispose()
        {
            // Clean up the listlabel object
            if(LL != null)
                LL.Dispose();

            // Get rid of the pie chart files
            CleanUpChartFiles();
        }

        // Initialize a report
        public void Init(int ReportID)
        {
            // The ID must be set before loading, because LoadReportSource uses it to choose
            // between a new report and a stored one.
            _reportID = ReportID;
            _reportSource = LoadReportSource();
        }

        // Loads a report from the SQL database
        protected XmlDocument LoadReportSource()
        {
            // IF we're here because we're making a new report, set some information
            if(_reportID == int.MinValue)
            {
                // Get the report name
                _reportName = MakeNewReportName();
                // New reports start with the type description as their page description.
                _pageDescription = ReportDesc;

                // Initialize empty source if 'reportID' is negative
                return GetNewReportSource();
            }

            using(Sql Sql = new Sql()) {
                // Returns null when no connection could be opened, so callers must expect a null
                // ReportSource.
                if(Sql == null || !Sql.ConnectionOpen)
                    return null;

                // Query to get sources for provided report
                string SQL = "SELECT FacDir, ReportName, Description FROM Reports WHERE ReportID = @reportID";
                SqlParams Params = new SqlParams("@reportID", _reportID, SqlDbType.Int);

                // Retrieve
                DataTable reportInfo = Sql.ReadDataTable(SQL, Params);

                // Set the values if any rows came through
                if(reportInfo.Rows.Count > 0)
                {
                    // FacDir holds the facility directory. It is turned into a display name here
                    // and back into a directory by FacilityDir when the report is saved.
                    _assignedFacility = dataFacility.FacilityName(reportInfo.Rows[0]["FacDir"] as string, Sql);
                    _reportName = reportInfo.Rows[0]["ReportName"] as string;
                    _pageDescription = reportInfo.Rows[0]["Description"] as string;
                }
                else
                    return null;

                // Retrieve the report source
                object reportContent = Sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @reportID", Params);

                // See if we got a valid source...
                if(reportContent is string)
                {
                    // Malformed XML is logged and the method falls through to return null, so the
                    // report is left without a source.
                    try
                    {
                        // Load the source
                        XmlDocument src = new XmlDocument();
                        src.LoadXml(reportContent as string);

                        // Return the source
                        if(src != null)
                        {
                            // The facility from the Reports row overrides whatever the stored XML
                            // carries.
                            XmlNode setAss = src.SelectSingleNode("CyvaRix/Properties/AssignedFacility");
                            if(setAss != null)
                                setAss.InnerText = _assignedFacility;

                            XmlNode relNode = src.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                            if(relNode != null)
                            {
                                // If we're HERE, we're performing all these tests...
                                //    1. the report release number is less than the latest
                                //    2. the report is indeed in fact upgradable
                                // IF it is upgradable, we return an updated source document, along with any changes the devs may have put in it

                                int.TryParse(relNode.InnerText, out int currReleaseNum);
                                // Upgrades run only for older releases. A missing or non-numeric
                                // release number parses as 0 and is always treated as older
                                // whenever ReleaseNum is above 0.
                                if((currReleaseNum < ReleaseNum) && UpdateReportSource(src, currReleaseNum, out XmlDocument updSource))
                                {
                                    // The release number is stamped on the original document. The
                                    // base UpdateReportSource returns that same document, so the
                                    // stamp reaches the returned source in that case.
                                    relNode.InnerText = ReleaseNum.ToString();
                                    // The upgraded source is flagged dirty but not saved. It is
                                    // written to the database only when SaveReportSource is
                                    // called.
                                    IsDirty = true;

                                    return updSource;
                                }
                            }

                            // Return the source document
                            return src;
                        }
                    }
                    catch(Exception e)
                    {
                        ErrorHandler.WriteError("Error in LoadReportSource() for report '" + _reportName + "':\n" + e.ToString());
                    }
                }
            }

            // If we're HERE, we must NOT have returned properly...
            return null;
        }

        // Reload the report source
        public void ReloadReportSource()
        {
            // Only the XML source is refreshed; the name, description and facility fields keep
            // their current values.
            using(Sql Sql = new Sql()) {
                if(Sql == null || !Sql.ConnectionOpen)
                    return;

                // Query to get sources for provided report
                string SQL = "SELECT ReportSource FROM Reports WHERE ReportID = @reportID";
                SqlParams Params = new SqlParams("@reportID", _reportID, SqlDbType.Int);

                // Retrieve the report source
                object reportContent = Sql.DeserializeObject(SQL, Params);

                // See if we got a valid source...
                if(reportContent is string)
                {
                    // On a parse failure the current _reportSource is kept unchanged.
                    try
                    {
                        // Load the source
                        XmlDocument src = new XmlDocument();
                        src.LoadXml(reportContent as string);

                        // Return the source
                        if(src != null)
                            _reportSource = src;
                    }
                    catch(Exception e)
                    {
                        ErrorHandler.WriteError(string.Format("Error in ReloadReportSource() for report with ID {0}:\n{1}", _reportID, e.ToString()));
                    }
                }
            }
        }

        // Get the mapping infromation for a report
        public virtual ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            return new ReportMap(this.ReportName);
        }

        // Get a list of variables to add to a report
        public virtual LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            return new LLDataItemCollection(LLDataItemCollectionType.Variables);
        }

        // Get a list of fields to add to a report
        public virtual LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            return new LLDataItemCollection(LLDataItemCollectionType.Fields);
        }

        // Add variables to a ListLabel instance
        public virtual void AddVariablesToLL(LLDataItemCollection List, ZendeLiaListLabel LL)
        {
            if(LL != null)
            {
                // Each item's FieldType is cast directly to the ListLabel field type, so the two
                // sets of values must match.
                foreach(LLDataItem item in List)
                    LL.Core.LlDefineVariableExt(item.Name, item.Value, (LlFieldType)item.FieldType);
            }
        }

        // Add fields to a ListLabel instance
        public virtual void AddFieldsToLL(LLDataItemCollection List, ZendeLiaListLabel LL)
        {
            if(LL != null)
            {
                foreach(LLDataItem item in List)
                    LL.Core.LlDefineFieldExt(item.Name, item.Value, (LlFieldType)item.FieldType);
            }
        }

        // Add chart fields (images) to a listbale instance
        public virtual void AddChartFieldsToLL(LLDataItemCollection List, ZendeLiaListLabel LL)
        {
            if(LL != null)
            {
                foreach(LLDataItem item in List)
                    LL.Core.LlDefineChartFieldExt(item.Name, item.Value, (LlFieldType)item.FieldType);
            }
        }

        // This will fill a page to the bottom...
        public virtual void FillToFooter(DateTime ReportDate)
        {
            // Handle null
            if(LL == null)
                return;

            // We're kinda guessing here...
            int lastSpaceLeft = 0, spaceLeft;

            // This forces the FLPs to print, no clipping, and fills all space until the footer section...
            AddFieldsToLL(GetFields(ReportDate, -1), LL);
            // Remaining space in the first table, in ListLabel units. Rows are printed until 3175
            // units or less remain.
            spaceLeft = LL.Core.LlPrintGetRemainingSpacePerTable("", 1);
            // The loop also stops when a printed row frees no further space, so that a full or
            // stalled table cannot loop forever.
            while(spaceLeft > 3175 && lastSpaceLeft != spaceLeft)
            {
                lastSpaceLeft = spaceLeft;
                LL.Core.LlPrintFields();
                spaceLeft = LL.Core.LlPrintGetRemainingSpacePerTable("", 1);
            }
        }

        // Handles the scaling of a report (drawing page notification handler)
        public virtual void LL_DrawPage(object sender, DrawPageEventArgs e)
        {
            // Grab the settings from the report source
            XmlNode generalProps = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // Without GeneralProperties the page is drawn unscaled. The PageSizePercent,
            // PageXOffset and PageYOffset child nodes are read without null checks, so they must
            // exist.
            if(generalProps != null)
            {
                // ListLabel likes to use 1000ths of a unit
                int multiplier = 1000;

                // Only interested in the paint area
                NativeMethods.GetViewportExtEx(e.CallbackData.hPaintDC, out Size viewportExt);

                // Scale percentage
                double scalePct;

                // Work some magic on the page size percentage property
                string pageScalePct = generalProps.SelectSingleNode("PageSizePercent").InnerText;
                // An empty percentage skips all scaling. Any text that is not numeric is treated
                // as 100 percent.
                if(!string.IsNullOrEmpty(pageScalePct))
                {
                    // Clean up the text a little bit
                    if(!StringEx.IsNumeric(pageScalePct))
                        pageScalePct = "100";

                    // Get the value of the percentage
                    double.TryParse(pageScalePct, out scalePct);
                    // The value becomes a fraction: 80 gives 0.8.
                    scalePct /= 100;

                    // Determine the new X and Y boundaries based on the supplied scale percentage
                    // These are resets in their own way, but the offset values will shift them from
                    // their defaults
                    int newXBound = Convert.ToInt32((1.0 - scalePct) * viewportExt.Width / 2);

                    // Adjust the page X Offset value accordingly
                    string pageXOffPct = generalProps.SelectSingleNode("PageXOffset").InnerText;
                    // For example, at 80 percent on a 5000-unit-wide viewport the page is centred
                    // with an X shift of 500. An offset of 0.5 at 600 DPI adds 300, giving 800.
                    if(!string.IsNullOrEmpty(pageXOffPct))
                    {
                        // Clean up the text a little bit
                        if(!StringEx.IsNumeric(pageXOffPct))
                            pageXOffPct = "0";

                        // Conver the page offset percentage to inches and adjust for the DPI on the printer
                        if(double.TryParse(pageXOffPct, out double xOff))
                            newXBound = Convert.ToInt32(xOff * multiplier * NativeMethods.GetDeviceCaps(e.CallbackData.hPaintDC, (int)DeviceCap.LOGPIXELSX) / multiplier + newXBound);
                    }

                    // The vertical centring shift uses the same formula with the viewport height.
                    int newYBound = Convert.ToInt32((1.0 - scalePct) * viewportExt.Height / 2);

                    // Adjust the page Y Offset value accordingly
                    string pageYOffPct = generalProps.SelectSingleNode("PageYOffset").InnerText;
                    // The Y offset is converted the same way, using the vertical DPI (LOGPIXELSY).
                    if(!string.IsNullOrEmpty(pageYOffPct))
                    {
                        // Clean up the text a little bit
                        if(!StringEx.IsNumeric(pageYOffPct))
                            pageYOffPct = "0";

                        // Conver the page offset percentage to inches and adjust for the DPI on the printer
                        if(double.TryParse(pageYOffPct, out double yOff))
                            newYBound = Convert.ToInt32(yOff * multiplier * NativeMethods.GetDeviceCaps(e.CallbackData.hPaintDC, (int)DeviceCap.LOGPIXELSY) / multiplier + newYBound);
                    }

                    // Set the viewport origin
                    NativeMethods.SetViewportOrgEx(e.CallbackData.hPaintDC, 0, 0, out _);

                    // Offset the viewport origin accordingly
                    NativeMethods.OffsetViewportOrgEx(e.CallbackData.hPaintDC, newXBound, newYBound, out _);

                    // Scale the viewport
                    NativeMethods.ScaleViewportExtEx(e.CallbackData.hPaintDC,
                        Convert.ToInt32(scalePct * multiplier), multiplier,
                        Convert.ToInt32(scalePct * multiplier), multiplier,
                        IntPtr.Zero);
                }
            }
        }

        // Get a collection of forms for the verify report
        public virtual List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>();
        }

        #endregion

        #region Generalized Methods

        // Performs a save on the XmlDocument property, 'ReportSource'
        public virtual void SaveReportSource()
        {
            using(Sql Sql = new Sql()) {
                // Set the query and parameters to make the request
                if(Sql != null && Sql.ConnectionOpen)
                {
                    // Nothing is written and IsDirty stays set when the connection is not open or
                    // the statement fails.
                    string SQL;

                    // Save to the database
                    if(_reportID == int.MinValue)
                    {
                        // ReportType is written only on insert. Updates never change the stored
                        // type.
                        SQL = "INSERT INTO Reports (FacDir, ReportName, Description, ReportType, ReportSource) " +
                              "VALUES (@facDir, @reportName, @description, @reportType, @reportSource)";

                        SqlParams Params = new SqlParams(new ZendeLiaSqlParam[] {
                            new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(_assignedFacility, Sql), SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@reportName", _reportName, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@description", _pageDescription, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@reportType", this.ReportDesc, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@reportSource", _reportSource.OuterXml, SqlDbType.VarBinary, true)
                        });

                        // Run the insert query
                        if(Sql.Execute(SQL, Params))
                        {
                            // Record a valid report ID
                            _reportID = Sql.ReadInt(GlobalVars.IdentitySQL);
                            // The new identity value is read on the same connection straight after
                            // the insert, and becomes the ID used by later updates and reloads.
                            _isDirty = false;
                        }
                    }
                    else
                    {
                        // The WHERE clause depends on _reportID, which is set either by Init or by
                        // an earlier successful insert.
                        SQL = "UPDATE Reports SET FacDir = @facDir, ReportName = @reportName, Description = @description, ReportSource = @reportSource WHERE ReportID = @reportID";

                        SqlParams Params = new SqlParams(new ZendeLiaSqlParam[] {
                            new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(_assignedFacility, Sql), SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@reportName", _reportName, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@description", _pageDescription, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@reportSource", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                            new ZendeLiaSqlParam("@reportID", _reportID, SqlDbType.Int)
                        });

                        // Run the update query
                        if(Sql.Execute(SQL, Params))
                            _isDirty = false;
                    }
                }
            }
        }

        // Updates a given report source
        public virtual bool UpdateReportSource(XmlDocument OriginalSource, int ReleaseNum, out XmlDocument UpdatedSource)
        {
            // Can't do it
            if(OriginalSource == null)
                throw new System.ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument.");

            // Output the original source
            UpdatedSource = OriginalSource;

            // Tell our caller they just got a pass...
            return true;
        }

        // Fixes a report source
        public virtual XmlDocument RepairReportSource()
        {
            // Rebuilds the source from a new template with one empty section for each existing
            // section. The matching old leaf values are then copied in through ProcessNode.
            XmlDocument rptSource = GetNewReportSource();

            // The count is taken from the current source. The loop is 1-based, so it runs exactly
            // Count times.
            for(int i = 1; i <= this.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count; i++)
            {
                XmlNode node = CreateNewFLPNode(new FLP());

                // CreateNewFLPNode builds the node in another document, so it must be imported
                // first. The base version returns null, so subclasses must override it for repair
                // to work.
                XmlNode newNode = rptSource.ImportNode(node, true);
                rptSource.SelectSingleNode("CyvaRix/Data/Sections").AppendChild(newNode);
            }

            // Process through all the nodes, updating the
            // structure to match the original currently in memory
            foreach(XmlNode node in rptSource.ChildNodes)
                this.ProcessNode(node);

            return rptSource;
        }

        // Processes a node for repairs
        public void ProcessNode(XmlNode Node)
        {
            // Check children of this node
            foreach(XmlNode childNode in Node.ChildNodes)
                if(childNode.NodeType != XmlNodeType.Text)
                    ProcessNode(childNode);

            // Find the node in the target source
            XmlNode foundNode = this.ReportSource.SelectSingleNode(this.GetXPathToNode(Node));

            // If we don't have any valid child elements, update the InnerText attribute with the old one
            if(!Node.HasChildNodes ||
                Node.ChildNodes.Cast<XmlNode>().All(x => x.NodeType != XmlNodeType.Element))
            {
                // Only leaf nodes take old values. Empty old values do not overwrite the template
                // defaults.
                if(Node.NodeType != XmlNodeType.Text)
                    if(foundNode != null && !string.IsNullOrEmpty(foundNode.InnerText))
                        Node.InnerText = foundNode.InnerText;
            }
        }

        // Gets the path to a node
        public string GetXPathToNode(XmlNode Node)
        {
            // Exit
            if(Node.ParentNode == null)
                return "";

            // XmlAttribute
            if(Node.NodeType == XmlNodeType.Attribute)
                return string.Format("{0}/@{1}", GetXPathToNode(((XmlAttribute)Node).OwnerElement), Node.LocalName);

            // XmlElement
            int pos = GetNodePosition(Node);
            // Each step is written as name[position] so that repeated siblings resolve to the same
            // node in the other document.
            if(pos >= 1)
                return string.Format("{0}/{1}[{2}]", GetXPathToNode(Node.ParentNode), Node.LocalName, pos);

            // Exit
            return "";
        }

        // Get's a node's position
        public int GetNodePosition(XmlNode ChildNode)
        {
            // Get the correct node index
            int nodePos = ChildNode.ParentNode.SelectNodes(ChildNode.LocalName).Count;
            // A name that occurs only once gets position 1 without a scan.
            if(nodePos == 1)
                return 1;

            // Adjust to obtain the right index
            for(int i = 0; i < nodePos; i++)
            {
                // This scans only the first nodePos children and uses the raw child index. The
                // result matches the XPath position only when same-named siblings come first and
                // no other nodes precede them.
                if(ChildNode.ParentNode.ChildNodes[i] == ChildNode)
                    return i + 1;
            }

            // Not found
            return -1;
        }

        // Figures out the report name
        public virtual string MakeNewReportName()
        {
            // In case it's too big...
            string reportName = this.ReportDesc.Length > 45 ?
                this.ReportDesc.Substring(0, 45) : this.ReportDesc;
            // {0:D2} pads the counter, so names read "Desc (01)", "Desc (02)" and so on.
            reportName += " ({0:D2})";

            // if this name is taken, we make the number bigger until we have a 'free' report name
            int i = 1;
            using(Sql Sql = new Sql()) {
                // Without a connection the name falls back to suffix (01), unchecked.
                if(Sql != null && Sql.ConnectionOpen)
                {
                    // Find a number to use for this report by querying the
                    // database for the given report name
                    string SQL = "SELECT COUNT(*) FROM Reports WHERE FacDir = @facDir AND ReportName = @reportName";
                    // Names are checked against reports in the same facility only. On a new report
                    // the facility may not be assigned yet at this point.
                    SqlParams Params = new SqlParams(new ZendeLiaSqlParam[] {
                        new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(_assignedFacility, Sql), SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@reportName", string.Format(reportName, i))
                    });

                    // while we can we loop...
                    while(Sql.ReadInt(SQL, Params) > 0)
                        Params["@reportName"].Value = string.Format(reportName, ++i);
                }
            }

            // Return the report name
            return string.Format(reportName, i);
        }

        // Creates a rectangle between two points
        public virtual Rectangle RectangleFromPoints(Point p1, Point p2)
        {
            // Make sure atleast one set will fit in that space...
            if(p1.X >= 0 && p1.Y >= 0 && p2.X >= 0 && p2.Y >= 0)
                return new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));

            // Otherwise, it's a worthless rectangle
            else
                return new Rectangle();
        }

        // Override this method to tell subclasses how to get the sound data
        public virtual Dictionary<string, string> GetExportData(ReportMap Map, DateTime ReportDate, DateTime PrintDate)
        {
            return new Dictionary<string, string>();
        }

        // This builds the export file name, replacing any tags it finds
        public virtual string BuildFileName(string FileName, DateTime ReportDate, string IncludeName)
        {
            // Assume we don't need to make any changes...
            string newFileName = FileName;

            // Check if we need to anything...
            if(newFileName.Contains("%"))
            {
                // Process the relatively easy wildcards...
                newFileName = newFileName.Replace("%Y", ReportDate.ToString("yyyy"));
                // "%Y" is replaced before "%y" and "%M" before "%m". Because the replacements are
                // case-sensitive, each tag affects only its own form.
                newFileName = newFileName.Replace("%y", ReportDate.ToString("yy"));
                newFileName = newFileName.Replace("%M", ReportDate.ToString("MMMM"));
                // By the time this runs, "%M" has already been replaced, so "%#M" still matches
                // only when the '#' form is present.
                newFileName = newFileName.Replace("%#M", ReportDate.ToString("MMM"));
                newFileName = newFileName.Replace("%m", ReportDate.ToString("MM"));
                newFileName = newFileName.Replace("%#m", ReportDate.ToString("%M"));
                newFileName = newFileName.Replace("%d", ReportDate.ToString("dd"));
                newFileName = newFileName.Replace("%#d", ReportDate.ToString("%d"));

                // See if we should handle the include name
                if(newFileName.Contains("%i") && !string.IsNullOrEmpty(IncludeName))
                {
                    // Because dates could be in the include name, we need to do the exact same thing to it
                    string newIncName = IncludeName;
                    // The include name goes through the same date tags before being inserted.
                    if(newIncName.Contains("%"))
                    {
                        newIncName = newIncName.Replace("%Y", ReportDate.ToString("yyyy"));
                        newIncName = newIncName.Replace("%y", ReportDate.ToString("yy"));
                        newIncName = newIncName.Replace("%M", ReportDate.ToString("MMMM"));
                        newIncName = newIncName.Replace("%#M", ReportDate.ToString("MMM"));
                        newIncName = newIncName.Replace("%m", ReportDate.ToString("MM"));
                        newIncName = newIncName.Replace("%#m", ReportDate.ToString("%M"));
                        newIncName = newIncName.Replace("%d", ReportDate.ToString("dd"));
                        newIncName = newIncName.Replace("%#d", ReportDate.ToString("%d"));
                    }

                    // Clean up the include name the same way we do with the filename...
                    if(newIncName.Contains("\\"))
                        newIncName = newIncName.Substring(newIncName.LastIndexOf("\\") + 1);
                    // The directory is dropped first, then everything from the first dot on, so
                    // "a\b.c.txt" becomes "b".
                    if(newIncName.Contains("."))
                        newIncName = newIncName.Substring(0, newIncName.IndexOf("."));

                    // Finally, insert it into the filename
                    newFileName = newFileName.Replace("%i", newIncName);
                }
            }

            // Give 'em back the newly built file name...
            return newFileName;
        }

        // Shows the guidance window for the report
        public virtual void ShowGuidance()
        {
            try
            {
                // The guidance is written to the temp folder as <ReportType>.chm, replacing any
                // earlier copy, and then opened.
                if(GuidanceResource != null && GuidanceResource.Length > 0)
                {
                    // Get the data
                    byte[] guidanceHelpContent = this.GuidanceResource;
                    if(guidanceHelpContent.Length > 0)
                    {
                        // Store the extracted CHM file somewhere to display it
                        string guidanceName = Path.Combine(
                                                    Path.GetTempPath(),
                                                    this.ReportType.ToString() + ".chm");
                        File.WriteAllBytes(guidanceName, guidanceHelpContent);

                        // Make sure we can
                        if(File.Exists(guidanceName))
                            Help.ShowHelp(null, guidanceName);
                    }
                }
                else
                    ZendeLiaMessageBox.Show("Guidance document not available.",
                                          null, MessageBoxButtons.OK,
                                          MessageBoxIcon.Asterisk);
            }
            catch(Exception ex)
            {
                ErrorHandler.WriteError(string.Format("Failed to open {0} guidance document: {1}", this.ReportDesc, ex.Message));
                ErrorHandler.Show(string.Format("Cannot open {0} guidance document.", this.ReportDesc), "Cannot Open Guidance", ex);
            }
        }

        // Overridable method to allow a report to prohibit locations based on certain condition
        public virtual bool CanAdd(FLP FLPToAdd)
        {
            // By default, no restrictions on F:L:P
            return true;
        }

        // Add F:L:P values to this report
        public virtual List<DataRow> AddFLP(Form frm)
        {
            List<DataRow> rows = new List<DataRow>();

            // The list type decides which picker supplies the rows. The default case, FLP, offers
            // combined location and parameter rows.
            switch(this.ListType)
            {
                case ReportListType.Facility:
                    rows = new dataFacility() { AllowNone = true }.GetSelectedItems(frm).ToList();
                    break;

                case ReportListType.Location:
                    rows = new dataLocation(null, this.LocationType).GetSelectedItems(frm).ToList();
                    break;

                case ReportListType.Industry:
                    rows = new dataPreIndustry().GetSelectedItems(frm).ToList();
                    break;

                case ReportListType.Parameter:
                    rows = new dataParameter().GetSelectedItems(frm).ToList();
                    break;

                default:
                    rows = new dataLP(null, dataLocation.LocType.All)
                    { AllowNone = true }.GetSelectedItems(frm).ToList();
                    break;
            }

            return rows;
        }

        // Add an item to the ReportSource
        public virtual void AddFLPToReportSource(FLP FLPToAdd, int Position)
        {
            try
            {
                // Check...
                if(this.ReportSource != null)
                {
                    // See if what we're trying to insert after actually exists
                    XmlNode prevNode = this.ReportSource.SelectSingleNode("(CyvaRix/Data/Sections/Section)[" + (Position + 1).ToString() + "]");

                    // If we're HERE (with position at the bottom)...
                    if(Position == -1 || prevNode == null)
                    {
                        // Always insert at the end...
                        prevNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                        // The base CreateNewFLPNode returns null, so appending or inserting needs
                        // a subclass override.
                        if(prevNode != null)
                            prevNode.AppendChild(CreateNewFLPNode(FLPToAdd));
                    }
                    else
                    {
                        // Always insert after the node we found...
                        XmlNode newNode = CreateNewFLPNode(FLPToAdd);
                        if(newNode != null)
                            this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections").InsertAfter(newNode, prevNode);
                    }

                    // We changed the file
                    IsDirty = true;
                }
            }
            catch(Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0}\tError adding F:L:P node to XML ReportSource: {1}", DateTime.Now, ex.Message));
                ErrorHandler.Show("Error adding F:L:P to report source.", "XML Error Adding F:L:P", ex);
            }
        }

        // Remove an item from the ReportSource
        public virtual void RemoveFLPFromReportSource(int Position)
        {
            try
            {
                // Check...
                if(this.ReportSource != null)
                {
                    // See if what we're inserting before actually exists
                    XmlNode nodeToRemove = this.ReportSource.SelectSingleNode("(CyvaRix/Data/Sections/Section)[" + (Position + 1).ToString() + "]");
                    // IsDirty is set even when no section existed at that position.
                    if(nodeToRemove != null)
                        nodeToRemove.ParentNode.RemoveChild(nodeToRemove);

                    // We changed the file
                    IsDirty = true;
                }
            }
            catch(Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0}\tError removing F:L:P node from XML ReportSource: {1}", DateTime.Now, ex.Message));
                ErrorHandler.Show("Error removing F:L:P from report source.", "XML Error Removing F:L:P", ex);
            }
        }

        // Enumerate through the node list to create an XMLNode to add to the rpt XML
        public virtual XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            return null;
        }

        // Get the list of F:L:P strings
        public virtual List<FLP> GetFLPList()
        {
            List<FLP> flpList = new List<FLP>();

            // One section can have one facility, one location and one parameter
            foreach(XmlNode section in this.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section"))
            {
                XmlNode temp;
                string fac = "", loc = "", par = "";

                // For each one of these...
                if(section != null)
                {
                    // Facility
                    temp = section.SelectSingleNode("FacName");
                    if(temp != null)
                        fac = temp.InnerText;

                    // Location
                    temp = section.SelectSingleNode("LocName");
                    if(temp != null)
                        loc = temp.InnerText;

                    // Parameter
                    temp = section.SelectSingleNode("ParName");
                    if(temp != null)
                        par = temp.InnerText;

                    // Add
                    flpList.Add(new FLP(fac, loc, par));
                }
            }

            // Return the values
            return flpList;
        }

        // Get the FLP string to display in the grid
        public virtual string GetFLPDisplayText(XmlDocument ReportSource, int ItemID)
        {
            string strRet = "";
            XmlNode docSection, data;
            string facName = "", locName = "", parName = "";

            // Get the right section of the report
            docSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
            if(docSection != null)
            {
                // Get the parts...
                data = docSection.SelectSingleNode("FacName");
                if(data != null)
                    facName = data.InnerText;

                data = docSection.SelectSingleNode("LocName");
                if(data != null)
                    locName = data.InnerText;

                data = docSection.SelectSingleNode("ParName");
                if(data != null)
                    parName = data.InnerText;

                // An empty data source should show *something*, so if we still have nothing,
                // that means our info is [empty]
                if(string.IsNullOrWhiteSpace(facName) && string.IsNullOrWhiteSpace(locName) && string.IsNullOrWhiteSpace(parName))
                    facName = baseReport.EmptyFac;

                // Create it
                strRet = new FLP(facName, locName, parName).ToString();
            }

            // Return that value...
            return strRet;
        }

        // Moves the report data source up or down
        public virtual bool MoveFLP(int IndexToMove, bool MoveUp)
        {
            bool didMove = false;

            // First, verify that we only have one
            XmlNodeList sections = this.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
            // Moving needs at least two sections. The first section cannot move up and the last
            // cannot move down.
            if(sections.Count > 1)
            {
                // Move it if we can...
                if((MoveUp && (IndexToMove > 0)) || (!MoveUp && IndexToMove < sections.Count - 1))
                {
                    // get some nodes to work with
                    XmlNode nodeToMove = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Sections/Section[{0}]", IndexToMove + 1));

                    // Make sure we have the node we're looking for first...
                    if(nodeToMove != null)
                    {
                        // Make sure we even have the node in the document (i.e. it's not a default template document)
                        XmlNode parentNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                        if(parentNode != null)
                        {
                            // Now do the move
                            if(MoveUp)
                                didMove = (parentNode.InsertBefore(nodeToMove, nodeToMove.PreviousSibling) != null);
                            else
                                didMove = (parentNode.InsertAfter(nodeToMove, nodeToMove.NextSibling) != null);
                        }
                    }
                }
            }

            // Don't set the dirty flag if something weird happened
            if(didMove)
                this.IsDirty = true;

            // Let the caller know the result
            return didMove;
        }

        // Gets the template value from the report source
        public virtual string GetTemplate()
        {
            if(this.ReportSource != null)
            {
                // Get the source chunk
                XmlNode templateNode = this.ReportSource.SelectSingleNode("CyvaRix/Properties/Template");
                if(templateNode != null)
                    return templateNode.InnerText;
            }

            // No goodness...
            return null;
        }

        // Create an *.rpt file that we can use to export this report
        public virtual bool SaveReportAsRPTFile(string FileName)
        {
            // Ensure it will be a saveable name...
            string exportName = FileName;
            // An empty name fails without a message; the other failures tell the user why.
            if(string.IsNullOrEmpty(exportName))
                return false;
            if(this.ReportSource == null)
            {
                ZendeLiaMessageBox.Show("Cannot export a non-initialized report instance.",
                                      "Cannot Export",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                return false;
            }

            // Make sure it has a valid extension
            if(!Path.HasExtension(exportName) || !StringEx.EqualsNoCase(Path.GetExtension(exportName), ".rpt"))
                exportName = Path.Combine(Path.GetDirectoryName(exportName), Path.GetFileNameWithoutExtension(exportName) + ".rpt");

            // Ask them if they want to overwrite the file if it exists...
            if(File.Exists(exportName))
                if(ZendeLiaMessageBox.Show(string.Format("The file '{0}' already exists.  Overwrite it?", exportName),
                                         "File Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;

            // Build the string...
            StringBuilder sb = new StringBuilder();

            // First, we always need the source header...
            sb.Append("ZendeLia .NET Source\r\n");

            // Next, the the report name
            sb.AppendFormat("{0}\r\n", this.ReportName);

            // After the name is the report DLL
            sb.AppendFormat("{0}\r\n", this.ReportEditor);

            // Next, we can output the report source
            sb.Append(this.ReportSource.OuterXml);
            // The file layout is: a header line, the name, the editor DLL, then the XML on one
            // line. Custom reports add a template marker and the template text after that.
            sb.Append("\r\n");

            // Lastly, if it's a 'custom' type report, we can output the template too...
            if(this.IsCustom)
            {
                // Read the contents of the template file and append to what we have...
                string facDir = dataFacility.FacilityDir(this.AssignedFacility);
                // Custom templates are read from <reporting path>\<facility dir>\lst.
                string lstPath = Path.Combine(userVars.Storage.GetReportingPath(), facDir, "lst");

                string templateFile = Path.Combine(
                                                Path.Combine(lstPath, this.GetTemplate()));

                // Verify it's there...
                if(!File.Exists(templateFile))
                {
                    ZendeLiaMessageBox.Show(string.Format("Unable to find template file '{0}'.  Cannot export report.", templateFile),
                                          "Cannot Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Read it
                string templateContent = File.ReadAllText(templateFile);
                if(string.IsNullOrEmpty(templateContent))
                {
                    string msg = string.Format("Failed to read template file content from '{0}'.  Cannot export report.", templateFile);
                    ZendeLiaMessageBox.Show(msg,
                                           "Cannot Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Append to the string builder...
                sb.Append("ZendeLia .NET Template\r\n");
                sb.AppendFormat("{0}\r\n", templateContent);
            }

            File.WriteAllText(exportName, sb.ToString());

            return true;
        }

        // Overridable cleanup of any left over chart files
        public virtual void CleanUpChartFiles()
        {
        }

        #endregion

        #region Static Code

        // Dynamically load the DLL for a given report
        public static baseReport GetReportInstance(string DLLFile)
        {
            // The one-argument overload always creates the ListLabel instance.
            return GetReportInstance(DLLFile, true);
        }
        public static baseReport GetReportInstance(string DLLFile, bool InitListLabel)
        {
            try
            {
                // First determine if the parameter is a full path, or file name only
                string FilePath;
                string FileName;

                // It is already a rooted path
                if(!string.IsNullOrEmpty(DLLFile) && Path.IsPathRooted(DLLFile) && File.Exists(DLLFile))
                {
                    FilePath = DLLFile;
                    // Rooted paths that exist are used as they are. Anything else is reduced to
                    // its bare name and looked up as rpt_dll\<name>.dll next to the executing
                    // assembly.
                    FileName = Path.GetFileNameWithoutExtension(FilePath);
                }
                else
                {
                    // Its only a file name, get the full path
                    FileName = Path.GetFileNameWithoutExtension(DLLFile);
                    FilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "rpt_dll", FileName + ".dll");
                }

                // Make sure it's a valid path
                if(!string.IsNullOrEmpty(FilePath) && (File.Exists(FilePath)))
                {
                    // Load the file into memory...
                    byte[] rawAssembly = File.ReadAllBytes(FilePath);

                    // If we didn't get any data, we didn't load the file...
                    if(rawAssembly.Length == 0)
                        return null;

                    // Open the DLL and load it
                    Assembly SampleAssembly = Assembly.Load(rawAssembly);
                    // The assembly is loaded from its bytes, so the file itself is not kept locked
                    // by the load.
                    if(SampleAssembly != null)
                    {
                        // Breaking away from the old Reflection API here,
                        // just do everything in parallel...
                        Type[] asmInterfaces = SampleAssembly.GetTypes();
                        // The first type in the assembly that is assignable to baseReport and has
                        // a public (bool) constructor is the one returned.
                        foreach(Type asmInt in asmInterfaces)
                        {
                            // Get all classes that inherit from our base class...
                            if(typeof(baseReport).IsAssignableFrom(asmInt))
                            {
                                // Get the report constructor for that class...
                                ConstructorInfo asmMethod = asmInt.GetConstructor(
                                                                BindingFlags.Public | BindingFlags.Instance,
                                                                null, new Type[] { typeof(bool) }, null);
                                if(asmMethod != null)
                                {
                                    // Invoke and return the default constructor for that report...
                                    return (baseReport)ZendeLiaActivator.GetActivator<baseReport>(asmMethod)(InitListLabel);
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Log any loading errors
                if(e is ReflectionTypeLoadException)
                {
                    // Type load failures log each loader exception. Other errors log only the file
                    // name, and null is returned in both cases.
                    Exception[] loaderEx = ((ReflectionTypeLoadException)e).LoaderExceptions;
                    for(int i = 0; i < loaderEx.Length; ++i)
                        ErrorHandler.WriteError(string.Format("ReflectionTypeLoadException occurred while loading DLL '{0}' (ex #{1}):\n     {2}", DLLFile, i, loaderEx[i].ToString()));
                }
                else
                    ErrorHandler.WriteError(string.Format("Error loading report DLL: {0}", DLLFile));
            }

            // Return a null pointer
            return null;
        }

        // Returns a boolean indicating whether the given editor is eligible for combining
        public static bool EligibleForCombine(string Editor)
        {
            // Only ".dll" is removed, so names are matched case-sensitively and either with or
            // without the extension.
            switch(Editor.Replace(".dll", ""))
            {
                case "rpt3320DMR":
                case "rptIowaDMR":
                case "rptUtahDMR":
                case "rptAlabamaDMR":
                case "rptArizonaDMR":
                case "rptGeorgiaDMR":
                case "rptIndianaDMR":
                case "rptMontanaDMR":
                case "rptTeldeRaDMR":
                case "rptVermontDMR":
                case "rptWyomingDMR":
                case "rptAlaskaDMR":
                case "rptHawaiiDMR":
                case "rptKansasDMR":
                case "rptNevadaDMR":
                case "rptOregonDMR":
                case "rptArkansasDMR":
                case "rptColoradoDMR":
                case "rptDelawareDMR":
                case "rptIllinoisDMR":
                case "rptKentuckyDMR":
                case "rptMarylandDMR":
                case "rptMichiganDMR":
                case "rptMissouriDMR":
                case "rptNebraskaDMR":
                case "rptOklahomaDMR":
                case "rptVirginiaDMR":
                case "rptCaliforniaDMR":
                case "rptTexasEffluent":
                case "rptBellanexDMR":
                case "rptConnecticutDMR":
                case "rptMississippiDMR":
                case "rptNorthDakotaDMR":
                case "rptRhodeIslandDMR":
                case "rptSouthDakotaDMR":
                case "rptIdahoDMR":
                case "rptMaineDMR":
                case "rptTexasDMR":
                case "rptLouisianaDMR":
                case "rptMinnesotaDMR":
                case "rptNewJerseyDMR":
                case "rptNewMexicoDMR":
                case "rptTennesseeDMR":
                case "rptMassachusettsDMR":
                case "rptNorthCarolinaDMR":
                case "rptSouthCarolinaDMR":
                case "rptWisconsinEPA3320":
                case "rptNewHampshireDMR":
                case "rptWestVirginiaDMR":
                case "rptVirginia_NutrientExchDMR":
                    return true;
                default:
                    return false;
            }
        }

        // Strips the borders, title bars and etc from a Windows.Forms.Form to display in a ListLabel way
        public static bool StripVerifyForms(List<Form> FormsList)
        {
            // Assume everything will work...
            bool okay = true;

            try
            {
                // Loop thru
                foreach(Form frm in FormsList)
                {
                    frm.AutoScroll = false;
                    frm.AutoSize = false;
                    frm.ControlBox = false;
                    frm.Dock = DockStyle.None;
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.MaximizeBox = false;
                    frm.MinimizeBox = false;
                    frm.SizeGripStyle = SizeGripStyle.Hide;
                    // TopLevel must be false so that the forms can be hosted as child controls.
                    frm.TopLevel = false;
                    frm.Visible = true;
                }
            }
            catch
            {
                // The first failure stops processing. Forms already handled keep their new
                // settings.
                okay = false;
            }

            // Give 'em back
            return okay;
        }

        // String indicating empty facility name
        public static string EmptyFac = "[empty]";

        #endregion
    }
}
