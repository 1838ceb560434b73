/*
 * Lets a user fetch data for a set of reports, given either as a list of report IDs or as a report
 * group, for a chosen report date, then print or export the selected ones. Loading runs in a fixed
 * order: rows are read from the database, a report instance is made for each, and the grid is
 * built from the survivors, so grid data rows and _reports share one order. Fetching starts one
 * BackgroundWorker per selected report, each storing a ReportMap on its item. Printing and
 * exporting use only those stored maps, after refetching reports that verification changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    /// <summary>
    /// Holds one ReportPrintItem per report in _reports; each grid data row carries its item's
    /// ReportID in UserData, and the row index minus Rows.Fixed gives the item's index in _reports,
    /// which the checkbox handlers rely on.
    /// </summary>
    public class frmProduceReports : ZendeLiaForm
    {
        #region Private Variables

        /// <summary>
        /// Report IDs from the array constructor; LoadReports reads them only when _groupID is not
        /// positive.
        /// </summary>
        private List<int> _reportIDList = new List<int>();
        /// <summary>
        /// Report group ID from the group constructor; the array constructor leaves it at zero,
        /// which is how LoadReports tells the two modes apart.
        /// </summary>
        private int _groupID;

        /// <summary>
        /// Database connection created in both constructors and disposed in Dispose; LoadReports
        /// loads nothing when it is not open.
        /// </summary>
        private Sql _sql;

        /// <summary>
        /// Verify buttons hosted in column 6, one per report whose instance has verify forms; each
        /// is found by its row index to enable or disable it.
        /// </summary>
        private List<FlexGridHostedControl> _verifyButtons = new List<FlexGridHostedControl>();
        /// <summary>
        /// Hosted checkboxes that are repositioned together with the verify buttons on every grid
        /// paint.
        /// </summary>
        private List<FlexGridHostedControl> _exportCheckboxes = new List<FlexGridHostedControl>();
        /// <summary>
        /// One entry per report that survived loading and instantiation; InitGrid adds the grid's
        /// data rows in this list's order.
        /// </summary>
        private List<ReportPrintItem> _reports = new List<ReportPrintItem>();
        /// <summary>
        /// Workers started by the latest fetch; each removes itself when it completes, and an empty
        /// list marks the fetch as finished.
        /// </summary>
        private List<BackgroundWorker> _refreshThreads = new List<BackgroundWorker>();

        /// <summary>
        /// Report date passed to GetReportMap and GetExportData; starts at today and is saved to
        /// userVars.ReportDate on closing.
        /// </summary>
        private DateTime _reportDate;
        /// <summary>
        /// Print date picked in the calendar that btnPrint_Click shows; it is also handed to the
        /// fetch and export calls.
        /// </summary>
        private DateTime _printDate;
        /// <summary>
        /// Guards the removal and empty-list test in bw_RunWorkerCompleted.
        /// </summary>
        private object _lockObj = new object();

        /// <summary>
        /// Grey style for read-only or not-yet-fetched cells; it still displays checkboxes, which
        /// is how a row's Print and Export boxes appear after a successful fetch.
        /// </summary>
        private CellStyle _styleDisabled;
        private CellStyle _styleGreen;
        private CellStyle _styleYellow;
        private CellStyle _styleRed;
        /// <summary>
        /// Same grey look with Display set to None, so a bool cell shows no checkbox; Print and
        /// Export cells start with it, and the export checks skip cells that still have it.
        /// </summary>
        private CellStyle _styleHideCheckDisabled;

        /// <summary>
        /// Column index under the last header click, read by the right-click menu handlers; -1
        /// means no column.
        /// </summary>
        private int _selectedColumn = -1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Button btnFetchData;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
        private System.Windows.Forms.Label lblReportDate;
        private ZendeLiaTextBox atbReportDate;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox chkExportAll;
        private System.Windows.Forms.CheckBox chkPrintAll;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripProgressBar statusProgress;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion

        #region Constructors

        /// <summary>
        /// Array mode: _groupID stays zero, so LoadReports builds an IN list from these IDs.
        /// </summary>
        public frmProduceReports(int[] ReportIDArray)
        {
            InitializeComponent();

            DialogResult = DialogResult.None;
            StartPosition = (Parent == null && Owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent);

            _sql = new Sql();

            _reportIDList.AddRange(ReportIDArray);
        }

        /// <summary>
        /// Group mode: LoadReports reads the group's reports together with their sort order and
        /// print/export flags from the link table.
        /// </summary>
        public frmProduceReports(int GroupID)
        {
            InitializeComponent();

            DialogResult = DialogResult.None;
            StartPosition = (Parent == null && Owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent);

            _sql = new Sql();

            _groupID = GroupID;
        }

        #endregion  

        #region Form Methods

        /// <summary>
        /// The startup order matters: GetReportInstances drops reports whose instance can't be
        /// made, InitGrid builds one row per remaining report, and SetSelectAllCheckboxes reads the
        /// grid, so each step needs the one before it.
        /// </summary>
        private void frmProduceReports_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("WithTextWrapping_TopLeft"));
            help.SetHelpKeyword(this, "Print_Report.htm");

            _reportDate = DateTime.Today;
            _printDate = DateTime.Today;

            btnFetchData.Image = ZendeLiaImaging.GetOffice2013Image16("Convert");
            // Fetch stays disabled until a date has been entered through the date box; see
            // atbReportDate_Validated and atbReportDate_OnButtonClick.
            btnFetchData.Enabled = false;

            btnExport.Image = ZendeLiaImaging.GetOffice2013Image32("Export");
            btnExport.Click += btnExport_Click;
            btnExport.Enabled = false;
            toolTip1.SetToolTip(btnExport, "Export selected reports");

            btnPrint.Image = ZendeLiaImaging.GetOffice2013Image32("Print");
            btnPrint.Click += btnPrint_Click;
            btnPrint.Enabled = false;
            toolTip1.SetToolTip(btnPrint, "Print selected reports");

            // The wait cursor covers the database reads and report instantiation below, which run
            // on the UI thread.
            Cursor.Current = Cursors.WaitCursor;

            LoadReports();
            GetReportInstances();
            InitGrid();
            SetSelectAllCheckboxes();

            Cursor.Current = Cursors.Default;

            SetStatusText("Number of Reports:  {0} ({0} selected)", _reports.Count);

            flexGrid.Styles.EmptyArea.BackColor = SystemColors.ControlLight;

            // Print and Export become editable only when EnableControls(true) runs, which happens
            // after a fetch, print or export.
            flexGrid.Cols["FetchStatus"].AllowEditing = false;
            flexGrid.Cols["VerifyData"].AllowEditing = false;
            flexGrid.Cols["Print"].AllowEditing = false;
            flexGrid.Cols["Export"].AllowEditing = false;

            // The Print and Export header boxes stay disabled until EnableControls(true), since
            // nothing can be printed or exported before data is fetched.
            chkPrintAll.Enabled = false;
            chkExportAll.Enabled = false;
        }

        private void frmProduceReports_Shown(object sender, EventArgs e)
        {
            // Restores the saved form layout under the form's name, the same key SaveLayout uses
            // in FormClosing.
            LoadLayout(Name);
        }

        private void frmProduceReports_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks every running fetch worker to stop; a worker that has not yet reached its fetch
            // marks its row Cancel, while one already fetching runs to the end.
            foreach (BackgroundWorker bw in _refreshThreads)
            {
                bw.CancelAsync();
            }

            // Date, layout and column settings are saved only when no other handler has cancelled
            // the close.
            if (!e.Cancel)
            {
                // A default value means no date was ever set, so the stored user date is left
                // alone.
                if (_reportDate != default(DateTime))
                    userVars.ReportDate = _reportDate;

                SaveLayout(Name);

                // Widths are stored as one comma list in column order, e.g. '120,90,75,...';
                // InitGrid splits it by position on the next load.
                string[] colWidths = new string[flexGrid.Cols.Count];

                for (int i = 0; i < flexGrid.Cols.Count; i++)
                    colWidths[i] = flexGrid.Cols[i].Width.ToString();

                string currentCols = String.Join(",", colWidths);

                if (!dataUserInfo.SetItemData(dataUserInfo.Category.GridLayout, this.Name + "_ColWidth", currentCols))
                    ErrorHandler.WriteError("Failed to set Produce Reports grid column widths to UserInfo.");

                // Visibility is stored the same way as 'True'/'False' words from bool.ToString,
                // which bool.TryParse in InitGrid reads back.
                colWidths = new string[flexGrid.Cols.Count];

                for (int i = 0; i < flexGrid.Cols.Count; i++)
                    colWidths[i] = flexGrid.Cols[i].Visible.ToString();

                currentCols = String.Join(",", colWidths);

                if (!dataUserInfo.SetItemData(dataUserInfo.Category.GridLayout, this.Name + "_ColVisible", currentCols))
                    ErrorHandler.WriteError("Failed to set Produce Reports grid column visibility to UserInfo.");

                DialogResult = DialogResult.OK;
            }
        }

        private void frmProduceReports_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler and closes
            // the form even when a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Besides the designer components, releases the Sql connection and every report instance
        /// created in GetReportInstances.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (_sql != null)
                _sql.Dispose();

            foreach (ReportPrintItem item in _reports)
            {
                if (item.ReportDLL != null)
                    item.ReportDLL.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion       

        #region Initializers

        /// <summary>
        /// Load the report information from the database to the ReportPrintItem class.  If a report group ID was passed to this
        /// form instead of an array of report IDs, it is more concenient to load the information that way.
        /// </summary>
        private void LoadReports()
        {
            // With no open connection _reports stays empty and the form shows an empty grid.
            if (_sql != null && _sql.ConnectionOpen)
            {
                // Any positive group ID takes precedence over the ID list.
                if (_groupID > 0) //Group passed
                {
                    string sqlQry = "SELECT Reports.ReportID, Facility.FacName, Reports.ReportName, Reports.ReportType, Reports.Description, " +
                        "ReportGroupLinks.Action, ReportGroupLinks.SortOrder " +
                        "FROM Reports " +
                        "INNER JOIN Facility ON Facility.Directory = Reports.FacDir " +
                        "INNER JOIN ReportGroupLinks ON ReportGroupLinks.ReportID = Reports.ReportID " +
                        "INNER JOIN ReportGroups ON ReportGroups.GroupID = ReportGroupLinks.GroupID " +
                        "WHERE ReportGroups.GroupID = @groupID " +
                        "ORDER BY ReportGroupLinks.SortOrder";

                    DataTable dt = _sql.ReadDataTable(sqlQry, new SqlParams("@groupID", _groupID, SqlDbType.Int));

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            int rid = (int)row["ReportID"];
                            // The report source is read with a second query per row; a blank
                            // source skips that report with a logged error, so it gets no item and
                            // no grid row.
                            string s = _sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", (int)row["ReportID"], SqlDbType.Int)) as string;

                            if (!string.IsNullOrWhiteSpace(s))
                            {
                                ReportPrintItem item = new ReportPrintItem(rid);

                                XmlDocument doc = new XmlDocument();

                                try
                                {
                                    // The editor name under //CyvaRix/Properties/Editor picks the
                                    // report class in GetReportInstances; malformed XML or a
                                    // missing node is swallowed here and leaves ReportEditor
                                    // unset.
                                    doc.LoadXml(s);

                                    XmlNode edNode = doc.SelectSingleNode("//CyvaRix/Properties/Editor");
                                    if (edNode != null)
                                        item.GroupItem.ReportEditor = edNode.InnerText;
                                }
                                catch { }

                                item.GroupItem.ReportID = rid;
                                item.GroupItem.SortOrder = (int)row["SortOrder"];
                                item.GroupItem.FacName = row["FacName"] as string;
                                item.GroupItem.ReportName = row["ReportName"] as string;
                                item.GroupItem.ReportType = row["ReportType"] as string;
                                item.GroupItem.ReportDescription = row["Description"] as string;

                                // Action is a bit set of TileAction flags; a link holding both the
                                // Print and Export bits turns on both boxes.
                                int action = (int)row["Action"];

                                item.GroupItem.Print = action.ContainsFlag(TileAction.Print);
                                item.GroupItem.Export = action.ContainsFlag(TileAction.Export);
                                // Every loaded report starts selected, matching the true value
                                // InitGrid writes into the Selected column.
                                item.GroupItem.Selected = true;

                                _reports.Add(item);
                            }
                            else
                            {
                                ErrorHandler.WriteError(string.Format("Cannot open report: no report source for report '{0}'.", row["ReportName"]));
                            }
                        }
                    }
                }
                else  //Array passed
                {
                    // Joins the IDs into a comma list for the IN clause, e.g. [3, 7, 12] gives
                    // '3,7,12'; an empty list skips the query entirely.
                    string reportIDs = "";

                    foreach (int rid in _reportIDList)
                    {
                        if (!String.IsNullOrEmpty(reportIDs))
                            reportIDs += ",";

                        reportIDs += rid.ToString();
                    }

                    if (!String.IsNullOrEmpty(reportIDs))
                    {
                        string sqlQry = string.Format("SELECT ReportID, FacName, ReportName, ReportType, Description " +
                            "FROM Reports " +
                            "INNER JOIN Facility ON Facility.Directory = Reports.FacDir " +
                            "WHERE ReportID IN ({0})", reportIDs);

                        // The query has no ORDER BY, so rows follow the order the database
                        // returns, not the order of the ID array.
                        foreach (DataRow row in _sql.ReadDataTable(sqlQry).Rows)
                        {
                            int rid = (int)row["ReportID"];
                            string s = _sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", (int)row["ReportID"], SqlDbType.Int)) as string;

                            if (!string.IsNullOrWhiteSpace(s))
                            {
                                ReportPrintItem item = new ReportPrintItem(rid);

                                XmlDocument doc = new XmlDocument();
                                try
                                {
                                    doc.LoadXml(s);

                                    XmlNode edNode = doc.SelectSingleNode("//CyvaRix/Properties/Editor");
                                    if (edNode != null)
                                        item.GroupItem.ReportEditor = edNode.InnerText;
                                }
                                catch { }

                                item.GroupItem.ReportID = rid;
                                // Sort order is the position in _reports at the moment of adding,
                                // so 0, 1, 2 in read order.
                                item.GroupItem.SortOrder = _reports.Count;
                                item.GroupItem.FacName = row["FacName"] as string;
                                item.GroupItem.ReportName = row["ReportName"] as string;
                                item.GroupItem.ReportType = row["ReportType"] as string;
                                item.GroupItem.ReportDescription = row["Description"] as string;
                                // Array mode always starts with Print on and Export off.
                                item.GroupItem.Print = true;
                                item.GroupItem.Export = false;
                                item.GroupItem.Selected = true;

                                _reports.Add(item);
                            }
                            else
                            {
                                ErrorHandler.WriteError(string.Format("Cannot open report: no report source for report '{0}'.", row["ReportName"]));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Instantiate the report DLL for each report.
        /// </summary>
        private void GetReportInstances()
        {
            // Times the instantiation loop and writes the elapsed time to the console.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            for (int i = 0; i < _reports.Count; i++)
            {
                var report = _reports[i]; //temporarily capture this value for use in the "anonymous" methods below

                // instantiate the report DLL
                baseReport section = baseReport.GetReportInstance(report.GroupItem.ReportEditor);

                if (section != null)
                {
                    // Init binds the instance to its report ID before it is stored on the item.
                    section.Init(report.ReportID);
                    report.ReportDLL = section;

                    //Update other reports with the same report ID (and have already been loaded)
                    if (_reports.Any(x => x.ReportID == report.ReportID))
                    {
                        // The filter includes the current item, so it always receives CanExport;
                        // any other item with the same report ID receives it too.
                        foreach (ReportPrintItem item in _reports.Where(x => x.ReportID == report.ReportID))
                        {
                            item.GroupItem.CanExport = section.CanExport;
                        }
                    }
                }
                else
                {
                    ErrorHandler.WriteError(string.Format("Produce Reports - failed to get instance of '{0}' for report '{1}'", report.GroupItem.ReportEditor, report.GroupItem.ReportName));
                    // Removing the item and stepping i back keeps the loop on the element that
                    // moved into slot i; this removal lets the rest of the form map grid rows to
                    // _reports by index.
                    _reports.RemoveAt(i);
                    i--;
                }
            }

            sw.Stop();

            Console.WriteLine("GetReportInstances():  " + sw.Elapsed.ToString());
        }

        /// <summary>
        /// Create the column structure of the grid, restore the widths and visibility of the columns, and populate the grid with the respective fields.
        /// </summary>
        private void InitGrid()
        {
            // Setting both counts to zero rebuilds the grid from scratch.
            flexGrid.Cols.Count = 0;
            flexGrid.Rows.Count = 0;

            // Nine columns, indexed 0 to 8 below: four text columns, then Selected, FetchStatus,
            // VerifyData, Print and Export.
            flexGrid.Cols.Add(9);
            Row hdr = flexGrid.Rows.Add();
            
            hdr.DataType = typeof(string);
            hdr.AllowDragging = false;
            hdr.AllowEditing = false;
            hdr.AllowMerging = false;
            hdr.TextAlign = TextAlignEnum.CenterTop;
            hdr.TextAlignFixed = TextAlignEnum.CenterTop;

            // Row 0 becomes the header, so data rows start at Rows.Fixed, which is 1; every
            // row-to-report lookup subtracts it.
            flexGrid.Rows.Fixed = 1;

            // styles

            _styleDisabled = flexGrid.Styles.Add("Disabled");
            _styleDisabled.BackColor = SystemColors.ControlLight;
            _styleDisabled.ForeColor = Color.DimGray;

            _styleGreen = flexGrid.Styles.Add("Green");
            _styleGreen.BackColor = Color.LightGreen;

            _styleYellow = flexGrid.Styles.Add("Yellow");
            _styleYellow.BackColor = Color.Yellow;

            _styleRed = flexGrid.Styles.Add("Red");
            _styleRed.BackColor = Color.FromArgb(255, 40, 40);

            _styleHideCheckDisabled = flexGrid.Styles.Add("HideCheckboxDisabled");
            _styleHideCheckDisabled.Display = DisplayEnum.None;
            _styleHideCheckDisabled.BackColor = SystemColors.ControlLight;
            _styleHideCheckDisabled.ForeColor = Color.DimGray;

            // add rows

            bool showExport = false;

            foreach (ReportPrintItem item in _reports)
            {
                if (item.ReportDLL != null)
                {
                    // Rows are added in _reports order, which lets the checkbox handlers index
                    // _reports with the row index minus Rows.Fixed.
                    Row row = flexGrid.Rows.Add();

                    row[0] = item.GroupItem.FacName;
                    row[1] = item.GroupItem.ReportName;
                    row[2] = item.ReportDLL.ReportType; 
                    row[3] = item.GroupItem.ReportDescription;
                    // Selected starts true, matching LoadReports; status and verify cells start
                    // empty until a fetch fills them.
                    row[4] = true;
                    row[5] = "";
                    row[6] = "";
                    row[7] = item.GroupItem.Print;
                    // Export is only checked when the instance can export and the report's own
                    // flag asks for it.
                    row[8] = item.ReportDLL.CanExport && item.GroupItem.Export;

                    // A verify button is hosted only for reports with verify forms; it starts
                    // disabled, bw_DoWork enables it once the fetch succeeds, and its Tag carries
                    // the report ID for btnVerify_Click.
                    if (item.ReportDLL.VerifyFormsCount > 0)
                    {
                        Button btnVerify = new Button();
                        btnVerify.FlatStyle = FlatStyle.System;
                        btnVerify.BackColor = SystemColors.Control;
                        btnVerify.ForeColor = Color.Black;
                        btnVerify.Enabled = false;
                        btnVerify.Tag = item.ReportDLL.ReportID;
                        btnVerify.Text = "...";
                        btnVerify.Click += btnVerify_Click;
                        
                        _verifyButtons.Add(new FlexGridHostedControl(flexGrid, btnVerify, row.Index, 6, HorizontalAlignment.Center));
                    }
                    
                    // UserData holds the report ID, which the workers and btnVerify_Click use to
                    // find this row.
                    row.HeightDisplay += 3;
                    row.UserData = item.ReportID;

                    // Selected through Export cells start grey, and Print/Export hide their
                    // checkboxes until a successful fetch swaps them to the visible grey style.
                    flexGrid.SetCellStyle(row.Index, 4, _styleDisabled);
                    flexGrid.SetCellStyle(row.Index, 5, _styleDisabled);
                    flexGrid.SetCellStyle(row.Index, 6, _styleDisabled);
                    flexGrid.SetCellStyle(row.Index, 7, _styleHideCheckDisabled);
                    flexGrid.SetCellStyle(row.Index, 8, _styleHideCheckDisabled);

                    // The Export header checkbox is shown when at least one report can export.
                    if (!showExport)
                        showExport = item.ReportDLL.CanExport;
                }
            }

            // define columns

            flexGrid.Cols[0].Name = "FacName";
            flexGrid.Cols[0].Caption = "Facility Name";
            flexGrid.Cols[0].AllowEditing = false;
            flexGrid.Cols[0].DataType = typeof(string);

            flexGrid.Cols[1].Name = "ReportName";
            flexGrid.Cols[1].Caption = "Report Name";
            flexGrid.Cols[1].AllowEditing = false;
            flexGrid.Cols[1].DataType = typeof(string);

            flexGrid.Cols[2].Name = "ReportType";
            flexGrid.Cols[2].Caption = "Report Type";
            flexGrid.Cols[2].AllowEditing = false;
            flexGrid.Cols[2].DataType = typeof(string);

            flexGrid.Cols[3].Name = "Description";
            flexGrid.Cols[3].Caption = "Report Description";
            flexGrid.Cols[3].AllowEditing = false;
            flexGrid.Cols[3].DataType = typeof(string);

            flexGrid.Cols[4].Name = "Selected";
            flexGrid.Cols[4].Caption = "Selected";
            flexGrid.Cols[4].AllowEditing = true;
            flexGrid.Cols[4].DataType = typeof(bool);

            flexGrid.Cols[5].Name = "FetchStatus";
            flexGrid.Cols[5].Caption = "Status";
            flexGrid.Cols[5].AllowEditing = false;
            flexGrid.Cols[5].DataType = typeof(string);

            flexGrid.Cols[6].Name = "VerifyData";
            flexGrid.Cols[6].Caption = "Verify Data";
            flexGrid.Cols[6].AllowEditing = false;
            flexGrid.Cols[6].DataType = typeof(string);

            flexGrid.Cols[7].Name = "Print";
            flexGrid.Cols[7].Caption = "Print";
            flexGrid.Cols[7].AllowEditing = false; //allow selecting all, but can't edit individual cells in rows that don't have prints
            flexGrid.Cols[7].DataType = typeof(bool);

            flexGrid.Cols[8].Name = "Export";
            flexGrid.Cols[8].Caption = "Export";
            flexGrid.Cols[8].AllowEditing = false; //allow selecting all, but can't edit individual cells in rows that don't have exports
            flexGrid.Cols[8].DataType = typeof(bool);
            
            // restore the widths and visibility of the columns

            object o = dataUserInfo.GetItemData(dataUserInfo.Category.GridLayout, this.Name + "_ColWidth");

            // Saved widths are applied by position, the column whose index equals the list length
            // is auto-sized, and unparsable entries leave the width unchanged; with no stored
            // value every column is auto-sized.
            if (o is string)
            {
                string[] cols = o.ToString().Split(new char[] { ',' });

                for (int i = 0; i < flexGrid.Cols.Count; i++)
                {
                    if (cols.Length == i)
                    {
                        flexGrid.AutoSizeCol(i);
                    }
                    else
                    {
                        int w;

                        if (int.TryParse(cols[i], out w))
                        {
                            flexGrid.Cols[i].Width = w;
                        }    
                    }
                }
            }
            else
            {
                flexGrid.AutoSizeCols();
            }

            // Only the four text columns take their saved visibility; Selected and every column
            // after it are forced visible because the header checkboxes sit over them, and a value
            // bool.TryParse rejects shows the column.
            o = dataUserInfo.GetItemData(dataUserInfo.Category.GridLayout, this.Name + "_ColVisible");

            if (o is string)
            {
                string[] cols = o.ToString().Split(new char[] { ',' });

                for (int i = 0; i < flexGrid.Cols.Count; i++)
                {
                    if (i >= flexGrid.Cols.IndexOf("Selected"))
                        flexGrid.Cols[i].Visible = true;

                    else
                    {
                        bool show;

                        if (bool.TryParse(cols[i], out show))
                        {
                            flexGrid.Cols[i].Visible = show;
                        }
                        else
                        {
                            flexGrid.Cols[i].Visible = true;
                        }
                    }
                }
            }

            // Header checkboxes are placed only after widths and visibility are final, since their
            // positions come from column edges and widths.
            SetSelectAllCheckboxPositions();

            chkExportAll.Visible = showExport;
        }

        #endregion 

        #region Custom Methods

        /// <summary>
        /// Prints the selected, print-flagged reports that have a fetched map. Returns at once when
        /// no report has Print set; otherwise refetches reports that need it, asks for a print
        /// date, stamps each map and hands them all to one ReportPrintEngine call. Controls are
        /// re-enabled at the end even when the calendar is cancelled.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            //Check to see if any reports selected to print:
            if (_reports.All(x => x.GroupItem.Print == false))
            {
                return;
            }

            // Runs before the date dialog so verified changes are already in the maps that get
            // printed.
            CheckForRequiredRefresh();
            
            EnableControls(false);

            //Open the date selection window:
            using (Calendar cal = new Calendar("", "Select the print date"))
            {
                cal.Owner = this;
                cal.StartPosition = (Parent == null && Owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent);
                cal.DateTime = _printDate;

                if (cal.ShowDialog(this, null) == DialogResult.OK)
                {
                    _printDate = cal.DateTime;
                    // The chosen date is kept on the form for later fetch and export calls and
                    // also stored as the user's print date.
                    userVars.PrintDate = cal.DateTime;

                    List<ReportMap> reportMaps = new List<ReportMap>();

                    // Starts at 1 to skip the header row and walks rows in display order, so
                    // reports print in grid order.
                    for (int i = 1; i < flexGrid.Rows.Count; i++)
                    {
                        // Rows are matched to reports by facility and report name, not by
                        // UserData; when two reports share both names, the first one in _reports
                        // is used for both rows.
                        var currentItem = _reports.FirstOrDefault(x => x.GroupItem.FacName.Equals(flexGrid[i, "FacName"].ToString()) && x.GroupItem.ReportName.Equals(flexGrid[i, "ReportName"].ToString()));

                        // A report without a fetched map is skipped, so printing never starts a
                        // fetch.
                        if (currentItem != null && currentItem.GroupItem.Selected && currentItem.GroupItem.Print && currentItem.ReportMap != null)
                        {
                            // The substring keeps the first eight characters of the formatted
                            // date, the year-month-day part.
                            currentItem.ReportMap.SetVariableValue("PrintDate", cal.DateTime.ToYYYYMMDDHHMM().Substring(0, 8)); //ignore time stamp for report printing
                            currentItem.ReportMap.SetWindowHandle(Handle);
                            reportMaps.Add(currentItem.ReportMap);
                        }
                    }
                
                    // One engine prints the whole list and is disposed right after.
                    using (ReportPrintEngine engine = new ReportPrintEngine())
                    {
                        engine.PrintReports(reportMaps);
                    }
                }
            }

            EnableControls(true);
        }

        /// <summary>
        /// Writes export files per group of reports that share a report type and assigned facility.
        /// Each group's data comes from GetExportData on every item; the first key returned decides
        /// the file name pattern and whether the group is XML or text. XML groups are merged,
        /// joined with a state file and run through an XSLT; text groups concatenate same-named
        /// files. Errors collect in hadErrors, which picks the closing message.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Nothing happens unless some report has Export set, and a message is shown when no
            // report can export at all.
            if (_reports.All(x => x.GroupItem.Export == false))
            {
                return;
            }

            // Refetching happens before any data is gathered, so exports reflect verified changes.
            CheckForRequiredRefresh();

            if (_reports.All(x => x.GroupItem.CanExport == false))
            {
                DialogResult dlgExp = ZendeLiaMessageBox.Show(this, "Nothing to Export", "None of the selected reports has export capability.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Set by any warning or caught error in any group; it does not stop the remaining
            // groups.
            bool hadErrors = false;

            EnableControls(false);
            Cursor = Cursors.WaitCursor;

            // Base folder for all output; each facility gets its own xml and export subfolders
            // below it.
            string reportPath = userVars.Storage.GetReportingPath();

            // Only selected, export-flagged reports with both an instance and a fetched map take
            // part; two reports of the same type for the same facility end up in one group and one
            // combined file.
            var exportItemList = 
                _reports.Where(x => x.GroupItem.Selected && x.GroupItem.Export && x.ReportDLL != null && x.ReportMap != null).
                GroupBy(x => new { x.ReportDLL.ReportType, x.ReportDLL.AssignedFacility }).ToList();

            // Holds the facility of the last group processed; the final dialog builds its link
            // from it.
            string exportFacility = "";

            foreach (var exports in exportItemList) //list of grouped facilities that need export
            {
                if (exports.Count() == 0)
                    continue;

                bool isXmlFile = false;

                List<Dictionary<string, string>> dictList = new List<Dictionary<string, string>>(); //list of keys & contents per each report grouped into 'exports'
                bool hasImportName = exports.First().ReportDLL.ExportIncludeNames.Length > 0;
                // A group whose facility is empty is skipped entirely.
                exportFacility = exports.First().ReportDLL.AssignedFacility; //until we get a valid value, this field is empty.

                string f1 = "";
                if (!String.IsNullOrEmpty(exportFacility))
                {
                    //determine export file type by the first successful export key
                    bool setType = true;
                    // Export data is fetched once per item in group order, so dictList[i] matches
                    // exports.ElementAt(i) further down.
                    foreach (ReportPrintItem item in exports)
                    {
                        Dictionary<string, string> data = item.ReportDLL.GetExportData(item.ReportMap, this._reportDate, this._printDate);
                        dictList.Add(data);
                        // setType is cleared after the first item whatever it returned, so only
                        // the first item's first key can set f1 and the XML flag; if that item
                        // returns nothing, f1 stays empty, the group goes to the text branch, and
                        // that branch writes nothing.
                        if (setType && data.Count > 0)
                        {
                            f1 = data.First().Key;
                            isXmlFile = Path.GetExtension(f1).EqualsNoCase(".xml");
                        }

                        setType = false;
                    }
                    
                    //exit current facility if nothing needs exported (for that facility)
                    if (dictList.Count == 0)
                        continue;

                    if (isXmlFile)
                    {
                        //combine XML file into single file

                        string exportTitle = exports.First().ReportDLL.ReportName;
                        // Title, editor name and the date-match flag all come from the group's
                        // first report.
                        string edName = exports.First().ReportDLL.ReportEditor;
                        bool xmlMatchDate = exports.First().ReportDLL.Export_MatchXMLDate;

                        // Every report's XML goes under one 'output' root; the state XML, if
                        // found, is appended last, and the finished document is the transform's
                        // input.
                        XmlDocument outputXML = new XmlDocument(); //final output XML file
                        XmlElement xmlRoot = outputXML.CreateElement("output");
                        XmlDocument tmpXML = new XmlDocument(); //temporary repository to read xml text from Dict

                        //Get all the XML code generated by the reports in the export group selected, by looping by report.
                        for (int i = 0; i < exports.Count(); i++)
                        {
                            // The index lines up with dictList because both follow the same group
                            // order.
                            var rp = exports.ElementAt(i);

                            foreach (KeyValuePair<string, string> kvp in dictList[i])
                            {
                                // Each value is parsed and its last top-level node, the root
                                // element when nothing follows it, is copied under the output
                                // root.
                                if (!string.IsNullOrEmpty(kvp.Key))
                                {
                                    tmpXML.LoadXml(kvp.Value);
                                    XmlNode tmpNode = outputXML.ImportNode(tmpXML.LastChild, true);
                                    xmlRoot.AppendChild(tmpNode);

                                    //Check to see if any children XML reports need to be added as well (i.e. Control Settings for PestView)
                                    if (rp.ReportDLL.ExportSubReports != null)
                                    {
                                        // For every editor name the report lists as a sub-report,
                                        // each selected report using that editor contributes the
                                        // first value of its own export data, appended right after
                                        // the parent's node.
                                        foreach (string reportEditor in rp.ReportDLL.ExportSubReports)
                                        {
                                            foreach (ReportPrintItem itm in _reports)
                                            {
                                                string child = itm.ReportDLL.ReportEditor;

                                                if (reportEditor.Equals(child) && itm.GroupItem.Selected)
                                                {
                                                    Dictionary<string, string> subData = new Dictionary<string, string>();

                                                    subData = itm.ReportDLL.GetExportData(itm.ReportMap, _reportDate, _printDate);

                                                    if (subData.Count > 0)
                                                    {
                                                        tmpXML = new XmlDocument();
                                                        tmpXML.LoadXml(subData.Values.First());
                                                        tmpNode = outputXML.ImportNode(tmpXML.DocumentElement, true);
                                                        xmlRoot.AppendChild(tmpNode);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //now get the state xml:
                        XmlDocument stateXML = new XmlDocument();
                        string stateFile = "";
                        try
                        {
                            // State files live in the facility's xml folder under the reporting
                            // path; a missing folder is created, and if that fails the group is
                            // skipped.
                            string xmlpath = Path.Combine(reportPath, dataFacility.FacilityDir(exportFacility), "xml");

                            if (!Directory.Exists(xmlpath))
                            {
                                try
                                {
                                    DirectoryInfo di = Directory.CreateDirectory(xmlpath);
                                } 
                                catch (Exception ex)
                                {
                                    ErrorHandler.Show("Reporting XML path was not found and could not be created.", ex.Message, ex);
                                    continue;
                                }
                            }

                            // f1 is used as a search pattern, so a key such as '*.xml' matches
                            // every XML file in the folder.
                            string[] files = Directory.GetFiles(xmlpath, f1, SearchOption.TopDirectoryOnly);

                            if (files.Length > 0)
                            {
                                // With date matching on, the first file whose ReportStartDate
                                // parses to exactly the report date is used; if none match,
                                // stateXML stays empty and the invalid-content warning below is
                                // shown.
                                if (xmlMatchDate)
                                {
                                    //need to check that files if there are XML files, that at least one has a start date equal to a date selected for export
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        XmlDocument tmpDoc = new XmlDocument();
                                        tmpDoc.Load(files[i]);

                                        if (tmpDoc.HasChildNodes)
                                        {
                                            XmlNode node = tmpDoc.SelectSingleNode(".//ReportStartDate");
                                            DateTime d;

                                            if (node != null && DateTime.TryParse(node.InnerText, out d) && this._reportDate.Equals(d))
                                            {
                                                stateXML.Load(files[i]);
                                                stateFile = files[i];
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without date matching, the first file returned is used.
                                    stateXML.Load(files[0]);
                                    stateFile = files[0];
                                }

                                // With no matching files at all nothing is added and no warning is
                                // given; only a found-but-empty state document counts as an error.
                                if (stateXML.HasChildNodes)
                                {
                                    //take generated XML and then add the state XML as the last node (so, the whole state XML as a single node)
                                    XmlNode tmpNode = outputXML.ImportNode(stateXML.DocumentElement, true);
                                    xmlRoot.AppendChild(tmpNode);
                                }
                                else
                                {
                                    DialogResult dlgExp = ZendeLiaMessageBox.Show(this, string.Format("The state XML file for report '{0}' does not have valid content.", exportTitle), "Invalid State XML File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    hadErrors = true;
                                }
                            }
                            
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.Show("Error Loading State XML File.", ex.Message, ex);
                            hadErrors = true;
                        }

                        //combined xml - quickAccess region + stateXML
                        outputXML.AppendChild(xmlRoot);

                        //load the xslt file
                        XmlDocument xsltDoc = new XmlDocument();

                        try
                        {
                            // The transform name comes from the editor file name, e.g. editor
                            // 'Abc.dll' gives 'Abcxslt.xslt'. A file of that name in the rpt_dll
                            // folder next to the running assembly is used first; otherwise the
                            // editor assembly in that folder is loaded and its string resource
                            // 'Abcxslt' is read.
                            string xsltFile = string.Format("{0}xslt.xslt", Path.GetFileNameWithoutExtension(edName));

                            if (File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "rpt_dll", xsltFile)))
                            {
                                xsltDoc.Load(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "rpt_dll", xsltFile));
                            }
                            else
                            {
                                Assembly aBaseDLL = Assembly.LoadFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "rpt_dll", edName));
                                // The resource is looked up under the fixed
                                // "CyvaRix.Properties.Resources" base name, keyed by the
                                // xslt file name without its extension.
                                ResourceManager rm = new ResourceManager(string.Format("CyvaRix.Properties.Resources", new object[0]), aBaseDLL);

                                object obj = rm.GetObject(Path.GetFileNameWithoutExtension(xsltFile));
                                if (obj != null)
                                {
                                    xsltDoc.Load(new StringReader(obj as string));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.Show("Error Loading XML Transform File", ex.Message, ex);
                            // Nulling the document makes the transform step below skip this group.
                            xsltDoc = null;
                            hadErrors = true;
                        }

                        //determine export file name
                        string exportFile = Path.Combine(reportPath, dataFacility.FacilityDir(exportFacility), "export");

                        // The export folder sits beside the xml folder under the facility
                        // directory; failing to create it ends the whole export at once, leaving
                        // remaining groups unprocessed.
                        try
                        {
                            if (!Directory.Exists(exportFile))
                            {
                                DirectoryInfo di = Directory.CreateDirectory(exportFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.Show("Export path was not found and could not be created.", ex.Message, ex);
                            return;
                        }

                        // A found state file gives the output its name; otherwise f1 is used with
                        // any '*' replaced by the report title, e.g. '*.xml' with title 'Monthly'
                        // becomes 'Monthly.xml'.
                        if (!string.IsNullOrEmpty(stateFile))
                        {
                            exportFile = Path.Combine(reportPath, dataFacility.FacilityDir(exportFacility), "export", Path.GetFileName(stateFile));
                        }
                        else
                        {
                            string ext = string.Format("{0}", Path.GetFileName(f1.Contains("*") ? f1.Replace("*", exportTitle) : f1));
                            exportFile = Path.Combine(reportPath, dataFacility.FacilityDir(exportFacility), "export", ext);
                        }
                        
                        //XSLT transformation of the generated XML file
                        if (xsltDoc != null && outputXML != null && !string.IsNullOrEmpty(exportFile))
                        {
                            //remove the XML version declarations, if any.
                            //for some reason Transform() will not work if there are declaration nodes in its hierarchy.
                            List<XmlNode> remList = new List<XmlNode>();

                            // Declarations are collected first and removed afterwards, since
                            // removing children while enumerating the document would disturb the
                            // loop.
                            foreach (XmlNode node in xsltDoc)
                            {
                                if (node.NodeType == XmlNodeType.XmlDeclaration)
                                    remList.Add(node);
                            }

                            foreach (XmlNode rnode in remList)
                            {
                                xsltDoc.RemoveChild(rnode);
                            }

                            using (XmlNodeReader xr = new XmlNodeReader(xsltDoc))
                            {
                                using (XmlNodeReader outputRead = new XmlNodeReader(outputXML))
                                {
                                    // Holding Ctrl and Shift while exporting also saves the
                                    // untransformed merged XML as output.xml in a folder the user
                                    // picks, then carries on with the transform.
                                    if (Control.ModifierKeys == (Keys.Control | Keys.Shift))
                                    {
                                        FolderBrowserDialog dlg = new FolderBrowserDialog();
                                        dlg.Description = "Select the folder to save the output.xml";
                                        if (dlg.ShowDialog() == DialogResult.OK)
                                        {
                                            try
                                            {
                                                string f0 = Path.Combine(dlg.SelectedPath, "output.xml");
                                                outputXML.Save(f0);
                                            }
                                            catch (Exception ex)
                                            {
                                                ErrorHandler.Show("Error occurred while saving the XML output file.", ex.Message, ex);
                                                hadErrors = true;
                                            }
                                        }
                                    }

                                    // Each reader is advanced onto its first node before being
                                    // handed to Load and Transform.
                                    xr.Read();
                                    outputRead.Read();

                                    // XsltSettings(false, true) disables the document() function
                                    // and enables embedded script; the output is indented with
                                    // tabs.
                                    XsltSettings xs = new XsltSettings(false, true);
                                    XslCompiledTransform xct = new XslCompiledTransform();

                                    var xws = new XmlWriterSettings();
                                    xws.IndentChars = "\t";
                                    xws.Indent = true;
                                    xct.Load(xr, xs, new XmlUrlResolver());

                                    // The transformed result replaces any existing file of the
                                    // same name.
                                    using (StreamWriter sw = new StreamWriter(exportFile))
                                    {
                                        using (XmlWriter ww = XmlWriter.Create(sw, xws))
                                        {
                                            xct.Transform(outputRead, ww);
                                        }
                                    }
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        /*****non-XML export********************/

                        //Combine all text files into a single file
                        List<string> finalFileList = new List<string>();

                        //Get the unique list of text files
                        for (int i = 0; i < exports.Count(); i++)
                        {
                            // File names are collected in order of first appearance across the
                            // group's reports, without duplicates.
                            foreach (KeyValuePair<string, string> kvp in dictList[i])
                            {
                                if (!finalFileList.Contains(kvp.Key))
                                    finalFileList.Add(kvp.Key);
                            }
                        }

                        //generate the unique text files
                        foreach (string kvp in finalFileList)
                        {
                            // An empty f1, meaning the first report returned nothing, skips
                            // writing entirely.
                            if (!string.IsNullOrEmpty(f1))
                            {
                                string finalFileText = "";

                                // Each file's text is the same-named values joined in group order,
                                // e.g. {'a.txt': 'x'} from one report and {'a.txt': 'y', 'b.txt':
                                // 'z'} from another give a.txt 'xy' and b.txt 'z'.
                                for (int i = 0; i < exports.Count(); i++)
                                {
                                    Dictionary<string, string> data = dictList[i];

                                    if (data.ContainsKey(kvp))
                                    {
                                        finalFileText += data[kvp];
                                    }
                                }

                                string exportFile = Path.Combine(reportPath, dataFacility.FacilityDir(exportFacility), "export");

                                try
                                {
                                    // CreateDirectory does nothing when the folder exists; a
                                    // failure is logged and shown, and the write below is still
                                    // attempted.
                                    DirectoryInfo di = Directory.CreateDirectory(exportFile);
                                }
                                catch (Exception ex)
                                {
                                    var dlgOk2 = ErrorHandler.WriteError(string.Format("Failed to create the export directory: '{0}'\n{1}", exportFile, ex));
                                    ErrorHandler.Show("Failed to create the export directory: '" + exportFile + "'", ex);
                                }

                                try
                                {
                                    // Append is false, so each export replaces the file's previous
                                    // content.
                                    using (StreamWriter sw = new StreamWriter(Path.Combine(exportFile, kvp), false))
                                    {
                                        sw.Write(finalFileText);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    var dlgOk3 = ErrorHandler.WriteError(string.Format("Failed to write report export file:\n{0}", ex));
                                    ErrorHandler.Show("Failed to write report export file.", ex);
                                }
                            }
                        }
                    }
                }
            }
            
            // Cursor and controls come back only after every group has been handled.
            Cursor = Cursors.Default;

            EnableControls(true);

            // An error in any group shows this warning instead of the export folder dialog.
            if (hadErrors)
            {
                DialogResult dlgExp = ZendeLiaMessageBox.Show(this, "Exporting of reports has finished, but there were errors.\nExport integrity could be compromised.", "Export Process Complete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                //Open dialog with export directory link:
                CyvaRix.frmReportExport dlg = new CyvaRix.frmReportExport();
                {
                    // The link shows the export folder of the last facility processed; with
                    // several facilities, earlier folders are not linked.
                    string exportFile = Path.Combine(reportPath, dataFacility.FacilityDir(exportFacility), "export");
                    dlg.lnkReportExportLocation.Text = exportFile;
                    dlg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Calendar picker for the report date; cancelling leaves the date, the text and the Fetch
        /// button unchanged.
        /// </summary>
        private void atbReportDate_OnButtonClick(object sender, EventArgs e)
        {
            using (Calendar cal = new Calendar("", "Select the report date"))
            {
                cal.DateTime = _reportDate;

                if (cal.ShowDialog(this, null) == DialogResult.OK)
                {
                    _reportDate = cal.DateTime;
                    atbReportDate.Text = _reportDate.ToShortDateString();
                    // The text was just set from a date, so this always enables Fetch.
                    btnFetchData.Enabled = !String.IsNullOrWhiteSpace(atbReportDate.Text);
                }
            }
        }

        /// <summary>
        /// Runs after the date box validates. Text that TypedDateTime reads as a date is stored and
        /// rewritten in short date form; blank text clears the box, leaves _reportDate as it was
        /// and disables Fetch.
        /// </summary>
        private void atbReportDate_Validated(object sender, EventArgs e)
        {
            TypedDateTime dt = new TypedDateTime(atbReportDate.Text);

            if (!dt.IsBlank())
            {
                _reportDate = new DateTime(dt.Value);
                atbReportDate.Text = _reportDate.ToShortDateString();
            }
            else
            {
                atbReportDate.Text = "";
            }

            btnFetchData.Enabled = !String.IsNullOrWhiteSpace(atbReportDate.Text);
        }

        /// <summary>
        /// Starts one worker per selected report. The progress maximum equals the selected count,
        /// so three selected reports show 'Fetching data for 3 reports...'.
        /// </summary>
        private void btnFetchData_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            statusProgress.Value = 0;
            statusProgress.Maximum = _reports.Count(x => x.GroupItem.Selected);
            SetStatusText("Fetching data for {0} report{1}...", statusProgress.Maximum, statusProgress.Maximum == 1 ? "" : "s");

            ClearProgressText();

            // Clearing first means the list counts only the workers this fetch starts.
            _refreshThreads.Clear();

            int refreshCount = 0;
            foreach (ReportPrintItem item in _reports)
            {
                if (item.GroupItem.Selected)
                    refreshCount++;
            }

            if (refreshCount > 0)
            {
                EnableControls(false);

                //Clear the status of the otherwise fetched reports that are to be fetched again:
                for (int i = 1; i < flexGrid.Rows.Count; i++)
                {
                    // Only selected rows are reset: status cleared, status and verify cells greyed
                    // and their verify buttons disabled until the new result arrives; unselected
                    // rows keep their earlier results.
                    if ((bool)(flexGrid[i, "Selected"]))
                    {
                        flexGrid.Rows[i]["FetchStatus"] = "";
                        flexGrid.SetCellStyle(i, flexGrid.Cols.IndexOf("FetchStatus"), _styleDisabled);
                        flexGrid.SetCellStyle(i, flexGrid.Cols.IndexOf("VerifyData"), _styleDisabled);

                        foreach (FlexGridHostedControl c in _verifyButtons)
                        {
                            if (c.Row.Index.Equals(i)) //Verify button column
                            {
                                c.Control.Enabled = false;
                            }
                        }

                        flexGrid.Rows[i].Invalidate();
                    }
                }

                foreach (ReportPrintItem item in _reports)
                {
                    if (item.GroupItem.Selected)
                    {
                        BackgroundWorker bw = new BackgroundWorker();
                        bw.WorkerSupportsCancellation = true;
                        bw.DoWork += bw_DoWork;
                        bw.RunWorkerCompleted += bw_RunWorkerCompleted;
                        // The report ID is the worker argument; bw_DoWork looks the item up by it.
                        bw.RunWorkerAsync(item.ReportID);

                        _refreshThreads.Add(bw);
                    }
                }
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on a worker thread. Finds the report by ID and, unless cancellation is already
        /// pending, asks its instance for a map for the current report and print dates; grid
        /// changes go through InvokeEx on the grid. The result is true only when a fetch was
        /// attempted; a non-int argument, missing sender or unknown ID gives false.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is int)
            {
                BackgroundWorker bw = sender as BackgroundWorker;

                if (bw != null)
                {
                    int id = (int)e.Argument;

                    // Needs each ReportID to appear at most once in _reports, since
                    // SingleOrDefault throws when two items match.
                    ReportPrintItem item = _reports.SingleOrDefault(x => x.ReportID.Equals(id));

                    if (item != null)
                    {
                        // Cancellation is checked once, before the fetch, and the row is marked
                        // Cancel in red.
                        if (bw.CancellationPending)
                        {
                            flexGrid.InvokeEx(g =>
                            {
                            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
                            {
                                if (flexGrid.Rows[i].UserData.Equals(id))
                                {
                                    flexGrid.Rows[i]["FetchStatus"] = "Cancel";
                                    flexGrid.SetCellStyle(i, flexGrid.Cols.IndexOf("FetchStatus"), _styleRed);
                                }
                            }
                            });
                        }
                        else
                        {
                            // Reads _reportDate and _printDate from this thread; the controls that
                            // change them are disabled while a fetch runs.
                            ReportMap rc = item.ReportDLL.GetReportMap(this._reportDate, this._printDate);

                            // A null map or one with no variables and no fields counts as no data;
                            // the item's ReportMap then keeps whatever it held before.
                            if (rc == null || rc.Variables.Count == 0 && rc.Fields.Count == 0) //report has no data
                                rc = null;
                            else
                            {
                                item.ReportMap = rc;
                                // The map is tagged with the instance's assigned facility name.
                                item.ReportMap.FacName = item.ReportDLL.AssignedFacility;
                            }

                            flexGrid.InvokeEx(g =>
                            {
                            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
                            {
                                if (flexGrid.Rows[i].UserData.Equals(id))
                                {
                                    if (rc == null)
                                    {
                                        // Failed rows keep their Print and Export boxes hidden.
                                        flexGrid.Rows[i]["FetchStatus"] = "Failed";
                                        flexGrid.SetCellStyle(i, flexGrid.Cols.IndexOf("FetchStatus"), _styleRed);
                                        flexGrid.SetCellStyle(i, flexGrid.Cols.IndexOf("VerifyData"), _styleDisabled);
                                    }
                                    else
                                    {
                                        // Success enables the row's verify button and reveals the
                                        // Print box and, for reports that can export, the Export
                                        // box by switching to the visible grey style.
                                        flexGrid.Rows[i]["FetchStatus"] = "OK";
                                        flexGrid.SetCellStyle(i, flexGrid.Cols.IndexOf("FetchStatus"), _styleGreen);

                                        foreach (FlexGridHostedControl c in _verifyButtons)
                                        {
                                            if (c.Row.Index.Equals(i)) //Verify button column
                                            {
                                                c.Control.Enabled = true;
                                            }
                                        }

                                        flexGrid.SetCellStyle(i, flexGrid.Cols.IndexOf("Print"), _styleDisabled);
                                        flexGrid.SetCellStyle(i, flexGrid.Cols.IndexOf("Export"), item.ReportDLL.CanExport ? _styleDisabled : _styleHideCheckDisabled);
                                    }
                                }
                            }
                            });

                            e.Result = true;
                            return;
                        }
                    }
                }
            }
            
            e.Result = false;
        }

        /// <summary>
        /// Runs once per worker. Removes and disposes it; the last one to finish resets the bar,
        /// status text and cursor, re-enables controls and syncs the Print/Export header boxes,
        /// while earlier ones step the bar by one, so three workers take it 0, 1, 2, then back to
        /// 0.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;

            if (bw != null)
            {
                // The lock covers the removal and the empty test together.
                lock (_lockObj)
                {
                    _refreshThreads.Remove(bw);
                    bw.Dispose();

                    if (_refreshThreads.Count == 0) //Finished
                    {
                        statusProgress.Value = 0;
                        SetStatusText("Number of Reports:  {0}  ({1} selected)", _reports.Count, _reports.Count(x => x.GroupItem.Selected));
                        EnableControls(true);
                        Cursor = Cursors.Default;

                        chkPrintAll.Checked = AllPrintSelected();
                        chkExportAll.Checked = AllExportSelected();
                    }
                    else
                        statusProgress.Increment(1);
                }
            }
        }

        /// <summary>
        /// Applies the header box to every row and to the matching _reports entry by row index
        /// minus Rows.Fixed. Fetch needs any selection; Print and Export also need every selected
        /// report to have a map, so selecting an unfetched report disables them.
        /// </summary>
        private void chkSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                flexGrid[i, "Selected"] = chkSelectAll.Checked;
                _reports[i - flexGrid.Rows.Fixed].GroupItem.Selected = Convert.ToBoolean(flexGrid[i, "Selected"]);
            }
            
            SetStatusText("Number of Reports:  {0}  ({1} selected)", _reports.Count, _reports.Count(x => x.GroupItem.Selected));

            btnFetchData.Enabled = AnyReportsSelected();
            btnPrint.Enabled = AnyReportsSelected() && AllSelectedHaveMaps();
            btnExport.Enabled = AnyReportsSelected() && AllSelectedHaveMaps();
        }

        /// <summary>
        /// Sets Print on every row, including rows whose box is still hidden; the Print button also
        /// needs at least one row with Print set.
        /// </summary>
        private void chkPrintAll_Click(object sender, EventArgs e)
        {
            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                flexGrid[i, "Print"] = chkPrintAll.Checked;
                _reports[i - flexGrid.Rows.Fixed].GroupItem.Print = chkPrintAll.Checked;
            }

            btnPrint.Enabled = AnyReportsSelected() && AllSelectedHaveMaps() && AnyPrintSelected();
        }

        /// <summary>
        /// Sets Export on every row alike; AnyExportSelected ignores hidden cells, so only fetched
        /// rows that can export count towards enabling the button.
        /// </summary>
        private void chkExportAll_Click(object sender, EventArgs e)
        {
            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                flexGrid[i, "Export"] = chkExportAll.Checked;
                _reports[i - flexGrid.Rows.Fixed].GroupItem.Export = chkExportAll.Checked;
            }

            btnExport.Enabled = AnyReportsSelected() && AllSelectedHaveMaps() && AnyExportSelected();
        }

        /// <summary>
        /// Opens the verify dialog on the report's instance and map. OK marks the item changed,
        /// which CheckForRequiredRefresh uses to refetch before printing or exporting, and turns
        /// the row's Verify cell green; the row is found by UserData, and is coloured only when a
        /// verify button sits on it.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            if (sender is Button && ((Button)sender).Tag is int)
            {
                int id = (int)((Button)sender).Tag;
                ReportPrintItem item = _reports.SingleOrDefault(x => x.ReportID.Equals(id));

                if (item != null)
                {
                    using (frmReportVerify frm = new frmReportVerify(item.ReportDLL, item.ReportMap))
                    {
                        if (frm.ShowDialog(this, null) == DialogResult.OK)
                        {
                            item.HasChanges = true;

                            //Find the corresponding row
                            int row = -1;

                            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
                            {
                                if (flexGrid.Rows[i].UserData is int && (int)(flexGrid.Rows[i].UserData) == id)
                                {
                                    row = i;
                                    break;
                                }
                            }

                            if (row >= flexGrid.Rows.Fixed)
                            {
                                foreach (FlexGridHostedControl c in _verifyButtons)
                                {
                                    if (c.Row.Index.Equals(row)) //Verify button column
                                    {
                                        flexGrid.SetCellStyle(row, flexGrid.Cols.IndexOf("VerifyData"), _styleGreen);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Looks the report up by the ID in the checkbox Tag, sets its Export flag and refreshes
        /// the Export header box and button.
        /// </summary>
        private void chkExport_Click(object sender, EventArgs e)
        {
            if (sender is CheckBox && ((CheckBox)sender).Tag is int)
            {
                int id = (int)((CheckBox)sender).Tag;
                ReportPrintItem item = _reports.SingleOrDefault(x => x.ReportID.Equals(id));

                if (item != null)
                {
                    item.GroupItem.Export = true;

                    chkExportAll.Checked = AllExportSelected();
                    btnExport.Enabled = AnyReportsSelected() && AllSelectedHaveMaps();
                }
            }
        }

        /// <summary>
        /// Keeps _reports in step with checkbox edits, indexing it by the edited row minus
        /// Rows.Fixed. Button states are recomputed after any edit, e.g. unticking the last Print
        /// box disables Print.
        /// </summary>
        private void flexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Row >= flexGrid.Rows.Fixed)
            {
                ReportPrintItem item = _reports[e.Row - flexGrid.Rows.Fixed];

                if (e.Col == flexGrid.Cols.IndexOf("Selected"))
                {
                    item.GroupItem.Selected = Convert.ToBoolean(flexGrid[e.Row, e.Col]);
                    
                    chkSelectAll.Checked = AllReportsSelected();
                    SetStatusText("Number of Reports:  {0}  ({1} selected)", _reports.Count, _reports.Count(x => x.GroupItem.Selected));
                }
                else if (e.Col == flexGrid.Cols.IndexOf("Print"))
                {
                    item.GroupItem.Print = Convert.ToBoolean(flexGrid[e.Row, e.Col]);

                    chkPrintAll.Checked = AllPrintSelected();
                }
                else if (e.Col == flexGrid.Cols.IndexOf("Export"))
                {
                    item.GroupItem.Export = Convert.ToBoolean(flexGrid[e.Row, e.Col]);

                    chkExportAll.Checked = AllExportSelected();
                }

                btnFetchData.Enabled = AnyReportsSelected();
                btnPrint.Enabled = AnyReportsSelected() && AllSelectedHaveMaps() && AnyPrintSelected();
                btnExport.Enabled = AnyReportsSelected() && AllSelectedHaveMaps() && AnyExportSelected();
            }
        }

        /// <summary>
        /// The header boxes sit over the grid, so they move whenever column edges change.
        /// </summary>
        private void flexGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            SetSelectAllCheckboxPositions();
        }

        /// <summary>
        /// Scrolling shifts the columns, so the header boxes are moved with them.
        /// </summary>
        private void flexGrid_AfterScroll(object sender, RangeEventArgs e)
        {
            SetSelectAllCheckboxPositions();
        }

        /// <summary>
        /// Selected and every column after it can't be resized, which keeps the header checkboxes
        /// centred over fixed-width columns.
        /// </summary>
        private void flexGrid_BeforeResizeColumn(object sender, RowColEventArgs e)
        {
            if (e.Col >= flexGrid.Cols.IndexOf("Selected"))
                e.Cancel = true;
        }

        /// <summary>
        /// A left or right click on a header records the column for the menu handlers. The
        /// right-click menu offers auto-size and hide only for the four text columns, then always
        /// 'Auto-size all columns'; the separator appears only when the per-column items are
        /// present.
        /// </summary>
        private void flexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            HitTestInfo hInfo = flexGrid.HitTest(e.Location);

            if (e.Button == MouseButtons.Left)
            {
                if (hInfo.Type == HitTestTypeEnum.ColumnHeader)
                {
                    _selectedColumn = hInfo.Column;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (hInfo.Type == HitTestTypeEnum.ColumnHeader)
                {
                    _selectedColumn = hInfo.Column;

                    ContextMenuStrip menu = new ContextMenuStrip();
                    ToolStripMenuItem item = new ToolStripMenuItem("Auto-size column", null, rightClick_AutoSizeSingleColumn);

                    if (hInfo.Column < flexGrid.Cols.IndexOf("Selected"))
                        menu.Items.Add(item);

                    item = new ToolStripMenuItem("Hide column", null, rightClick_HideColumn);

                    if (hInfo.Column < flexGrid.Cols.IndexOf("Selected"))
                        menu.Items.Add(item);

                    if (menu.Items.Count > 0)
                    {
                        menu.Items.Add(new ToolStripSeparator());
                    }
                    
                    item = new ToolStripMenuItem("Auto-size all columns", null, rightClick_AutoSizeColumns);
                    menu.Items.Add(item);

                    menu.Show(flexGrid, e.Location);
                }
            }
        }

        /// <summary>
        /// Hosted controls don't move with the grid by themselves, so every paint recomputes their
        /// positions.
        /// </summary>
        private void flexGrid_Paint(object sender, PaintEventArgs e)
        {
            foreach (FlexGridHostedControl button in _verifyButtons)
            {
                button.UpdatePosition(e.Graphics);
            }

            foreach (FlexGridHostedControl cb in _exportCheckboxes)
            {
                cb.UpdatePosition(e.Graphics);
            }
        }

        /// <summary>
        /// Each menu handler clears _selectedColumn after use, so a later menu never acts on an
        /// earlier column.
        /// </summary>
        private void rightClick_AutoSizeColumns(object sender, EventArgs e)
        {
            flexGrid.AutoSizeCols();
            SetSelectAllCheckboxPositions();
            _selectedColumn = -1;
        }

        private void rightClick_AutoSizeSingleColumn(object sender, EventArgs e)
        {
            if (_selectedColumn >= 0)
            {
                flexGrid.AutoSizeCol(_selectedColumn);
                SetSelectAllCheckboxPositions();
            }

            _selectedColumn = -1;
        }

        /// <summary>
        /// Only text columns can reach this handler; the hidden state is saved on closing and
        /// restored by InitGrid, so it lasts across sessions.
        /// </summary>
        private void rightClick_HideColumn(object sender, EventArgs e)
        {
            if (_selectedColumn >= 0)
            {
                flexGrid.Cols[_selectedColumn].Visible = false;

                SetSelectAllCheckboxPositions();
            }

            _selectedColumn = -1;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Turns the form's inputs on or off around fetch, print and export. Print and Export need
        /// a selected, flagged report with a map; rows take the grid's Fixed style while disabled
        /// so they look inactive, and Print/Export cells are editable only while enabled.
        /// </summary>
        private void EnableControls(bool Enable)
        {
            atbReportDate.Enabled = Enable;
            btnFetchData.Enabled = Enable;
            btnPrint.Enabled = Enable && _reports.Any(x => x.GroupItem.Selected && x.GroupItem.Print && x.ReportMap != null);
            btnExport.Enabled = Enable && _reports.Any(x => x.GroupItem.Selected && x.GroupItem.Export && x.ReportMap != null);
            chkSelectAll.Enabled = Enable;
            chkPrintAll.Enabled = Enable;
            chkExportAll.Enabled = Enable;

            flexGrid.Enabled = Enable;

            CellStyle s = Enable ? flexGrid.Styles["Normal"] : flexGrid.Styles["Fixed"];

            for (int i = 1; i < flexGrid.Rows.Count; i++)
            {
                flexGrid.Rows[i].Style = s;
            }

            flexGrid.Cols["Print"].AllowEditing = Enable;
            flexGrid.Cols["Export"].AllowEditing = Enable;
        }

        /// <summary>
        /// Reads the grid, so it must run after InitGrid.
        /// </summary>
        private void SetSelectAllCheckboxes()
        {
            chkSelectAll.Checked = AllReportsSelected();
            chkPrintAll.Checked = AllPrintSelected();
            chkExportAll.Checked = AllExportSelected();
        }

        /// <summary>
        /// Position the check-box controls atop the respective column (located on the header row).
        /// </summary>
        private void SetSelectAllCheckboxPositions()
        {
            // Converts the column's left edge from grid to panel coordinates, centres the box over
            // the column and lifts it 3 pixels above the header, adding the scroll offset; a
            // 60-pixel column and a 15-pixel box give an offset of 30 - 7 = 23 pixels.
            Point pt = new Point(flexGrid.Cols["Selected"].Left, 0);
            Point control = splitContainer.Panel2.PointToClient(flexGrid.PointToScreen(pt));

            int x = control.X + flexGrid.Cols["Selected"].Width / 2 - chkSelectAll.Width / 2 + flexGrid.ScrollPosition.X;
            int y = control.Y - chkSelectAll.Height - 3;
            chkSelectAll.Location = new Point(x, y);

            pt = new Point(flexGrid.Cols["Print"].Left, 0);
            control = splitContainer.Panel2.PointToClient(flexGrid.PointToScreen(pt));

            x = control.X + flexGrid.Cols["Print"].Width / 2 - chkPrintAll.Width / 2 + flexGrid.ScrollPosition.X;
            y = control.Y - chkPrintAll.Height - 3;
            chkPrintAll.Location = new Point(x, y);

            pt = new Point(flexGrid.Cols["Export"].Left, 0);
            control = splitContainer.Panel2.PointToClient(flexGrid.PointToScreen(pt));

            x = control.X + flexGrid.Cols["Export"].Width / 2 - chkExportAll.Width / 2 + flexGrid.ScrollPosition.X;
            y = control.Y - chkExportAll.Height - 3;
            chkExportAll.Location = new Point(x, y);
        }

        /// <summary>
        /// Formatting errors are swallowed and leave the status unchanged.
        /// </summary>
        private void SetStatusText(string Format, params object[] Objs)
        {
            string buffer = "";

            try
            {
                buffer = string.Format(Format, Objs);
                this.SetStatusText(buffer);
            }
            catch { }
        }

        private void SetStatusText(string Text)
        {
            // Goes through InvokeEx so both the UI thread and other callers can use it.
            this.InvokeEx(x => statusLabel.Text = Text);
        }

        private void ClearProgressText()
        {
            statusProgress.ProgressBar.Refresh(); //object is refreshed automatically, so force this refresh to prevent the text from lingering
        }

        /// <summary>
        /// Inside a progress dialog, refetches each report that has verify changes and whose
        /// instance requires a refresh: the source is reloaded and a new map replaces the old one.
        /// Called before printing and exporting so both use data that includes the verified edits.
        /// </summary>
        private void CheckForRequiredRefresh()
        {
            //Make sure that if there was a required export-refresh on the form, that it was done
            if (this._reports.FirstOrDefault(r => r.HasChanges && r.ReportDLL != null && r.ReportDLL.RequiresVerifyRefresh) != null)
            {
                ZendeLiaProgress.ShowDialog(this, null, delegate(ZendeLiaProgress progress)
                {

                    progress.Style = ProgressBarStyle.Marquee;
                    progress.Status = "Checking for reports that need refreshed...";

                    foreach (ReportPrintItem item in _reports)
                    {
                        if (item.HasChanges && item.ReportDLL != null && item.ReportDLL.RequiresVerifyRefresh)
                        {
                            progress.Status = string.Format("Refetching data for '{0}'", item.GroupItem.ReportName);

                            item.ReportDLL.ReloadReportSource();
                            item.ReportMap = item.ReportDLL.GetReportMap(this._reportDate, this._printDate);
                            item.ReportMap.FacName = item.ReportDLL.AssignedFacility;
                        }
                    }
                }
                );
            }
        }

        /// <summary>
        /// Null cells are skipped; with no data rows the result is true.
        /// </summary>
        private bool AllReportsSelected()
        {
            bool sel = true;

            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                if (flexGrid[i, "Selected"] != null)
                    sel = sel && (bool)(flexGrid[i, "Selected"]);
            }

            return sel;
        }

        /// <summary>
        /// Returns true at the first row whose Selected cell is set.
        /// </summary>
        private bool AnyReportsSelected()
        {
            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                if ((bool)(flexGrid[i, "Selected"]))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Counts Print cells even where the checkbox is still hidden; it does not look at the cell
        /// style.
        /// </summary>
        private bool AllPrintSelected()
        {
            bool sel = true;

            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                if (flexGrid[i, "Print"] != null)
                    sel = sel && (bool)(flexGrid[i, "Print"]);
            }

            return sel;
        }

        private bool AnyPrintSelected()
        {
            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                if ((bool)(flexGrid[i, "Print"]))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Rows whose Export cell hides its checkbox, meaning unfetched or non-exporting rows, are
        /// left out, so a grid with no visible Export boxes gives true.
        /// </summary>
        private bool AllExportSelected()
        {
            bool sel = true;

            int col = flexGrid.Cols.IndexOf("Export");

            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                if (flexGrid.GetCellStyle(i, col).Display != DisplayEnum.None)
                {
                    if (flexGrid[i, col] != null)
                        sel = sel && (bool)(flexGrid[i, col]);
                }
            }

            return sel;
        }

        /// <summary>
        /// Like AllExportSelected, only rows whose Export checkbox is displayed are considered.
        /// </summary>
        private bool AnyExportSelected()
        {
            int col = flexGrid.Cols.IndexOf("Export");

            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                if (flexGrid.GetCellStyle(i, col).Display != DisplayEnum.None)
                {
                    if ((bool)(flexGrid[i, col]))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when every selected row's report has a fetched map, and also when nothing is
        /// selected, which is why callers pair it with AnyReportsSelected.
        /// </summary>
        private bool AllSelectedHaveMaps()
        {
            for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
            {
                if ((bool)(flexGrid[i, "Selected"]))
                {
                    int id = (int)(flexGrid.Rows[i].UserData);
                    ReportPrintItem item = _reports.SingleOrDefault(x => x.ReportID.Equals(id));

                    if (item == null || item.ReportMap == null)
                        return false;
                }
            }

            return true;
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// The top split panel holds a table with the date label and box, Fetch, Print and Export;
        /// the bottom panel holds the grid and the three header checkboxes that
        /// SetSelectAllCheckboxPositions places over it. KeyPreview lets the form's KeyDown handler
        /// see Escape first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduceReports));
            this.flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblReportDate = new System.Windows.Forms.Label();
            this.atbReportDate = new ZendeLiaTextBox();
            this.btnFetchData = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.chkExportAll = new System.Windows.Forms.CheckBox();
            this.chkPrintAll = new System.Windows.Forms.CheckBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexGrid
            // 
            this.flexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flexGrid.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.flexGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.flexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flexGrid.Location = new System.Drawing.Point(0, 19);
            this.flexGrid.Name = "flexGrid";
            this.flexGrid.Rows.DefaultSize = 19;
            this.flexGrid.Size = new System.Drawing.Size(684, 364);
            this.flexGrid.StyleInfo = resources.GetString("flexGrid.StyleInfo");
            this.flexGrid.TabIndex = 5;
            this.flexGrid.BeforeResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexGrid_BeforeResizeColumn);
            this.flexGrid.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexGrid_AfterResizeColumn);
            this.flexGrid.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexGrid_AfterScroll);
            this.flexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexGrid_AfterEdit);
            this.flexGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.flexGrid_Paint);
            this.flexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.flexGrid_MouseUp);
            // 
            // lblReportDate
            // 
            this.lblReportDate.AutoSize = true;
            this.lblReportDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReportDate.Location = new System.Drawing.Point(3, 5);
            this.lblReportDate.Name = "lblReportDate";
            this.lblReportDate.Size = new System.Drawing.Size(68, 46);
            this.lblReportDate.TabIndex = 0;
            this.lblReportDate.Text = "Report Date:";
            this.lblReportDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbReportDate
            // 
            this.atbReportDate.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbReportDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbReportDate.Location = new System.Drawing.Point(77, 17);
            this.atbReportDate.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.atbReportDate.Name = "atbReportDate";
            this.atbReportDate.Size = new System.Drawing.Size(120, 20);
            this.atbReportDate.TabIndex = 1;
            this.atbReportDate.OnButtonClick += new System.EventHandler(this.atbReportDate_OnButtonClick);
            this.atbReportDate.Validated += new System.EventHandler(this.atbReportDate_Validated);
            // 
            // btnFetchData
            // 
            this.btnFetchData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFetchData.Location = new System.Drawing.Point(203, 15);
            this.btnFetchData.Name = "btnFetchData";
            this.btnFetchData.Size = new System.Drawing.Size(100, 25);
            this.btnFetchData.TabIndex = 2;
            this.btnFetchData.Text = "Fetch Data";
            this.btnFetchData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFetchData.UseVisualStyleBackColor = true;
            this.btnFetchData.Click += new System.EventHandler(this.btnFetchData_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer.Panel1MinSize = 35;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.chkExportAll);
            this.splitContainer.Panel2.Controls.Add(this.chkPrintAll);
            this.splitContainer.Panel2.Controls.Add(this.chkSelectAll);
            this.splitContainer.Panel2.Controls.Add(this.flexGrid);
            this.splitContainer.Panel2MinSize = 100;
            this.splitContainer.Size = new System.Drawing.Size(684, 439);
            this.splitContainer.SplitterDistance = 52;
            this.splitContainer.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblReportDate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnFetchData, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.atbReportDate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnPrint, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnExport, 5, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 52);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Location = new System.Drawing.Point(595, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 40);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExport.Location = new System.Drawing.Point(641, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(40, 40);
            this.btnExport.TabIndex = 4;
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // chkExportAll
            // 
            this.chkExportAll.AutoSize = true;
            this.chkExportAll.Location = new System.Drawing.Point(516, 3);
            this.chkExportAll.Name = "chkExportAll";
            this.chkExportAll.Size = new System.Drawing.Size(15, 14);
            this.chkExportAll.TabIndex = 8;
            this.chkExportAll.UseVisualStyleBackColor = true;
            this.chkExportAll.Click += new System.EventHandler(this.chkExportAll_Click);
            // 
            // chkPrintAll
            // 
            this.chkPrintAll.AutoSize = true;
            this.chkPrintAll.Location = new System.Drawing.Point(420, 3);
            this.chkPrintAll.Name = "chkPrintAll";
            this.chkPrintAll.Size = new System.Drawing.Size(15, 14);
            this.chkPrintAll.TabIndex = 7;
            this.chkPrintAll.UseVisualStyleBackColor = true;
            this.chkPrintAll.Click += new System.EventHandler(this.chkPrintAll_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(323, 3);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(15, 14);
            this.chkSelectAll.TabIndex = 6;
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Click += new System.EventHandler(this.chkSelectAll_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.statusProgress});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Location = new System.Drawing.Point(0, 439);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(684, 22);
            this.statusStrip.TabIndex = 4;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(111, 17);
            this.statusLabel.Text = "Number of Reports:";
            // 
            // statusProgress
            // 
            this.statusProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusProgress.Name = "statusProgress";
            this.statusProgress.Size = new System.Drawing.Size(100, 16);
            // 
            // frmProduceReports
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmProduceReports";
            this.Text = "Produce Reports";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProduceReports_FormClosing);
            this.Load += new System.EventHandler(this.frmProduceReports_Load);
            this.Shown += new System.EventHandler(this.frmProduceReports_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProduceReports_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
