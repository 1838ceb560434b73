/*
 * Shows the reports of one facility in a grid, with a detail pane below it, and offers tools that
 * read or rewrite each report's stored source. On load, a dataReporting object is bound to the
 * grid and its create and edit events are routed here. Facilities the user has no report access to
 * are removed from the navigator's facility list, a tools drop-down is added, and the HTML panel
 * for the General page is built. After that, the grid's current selection is the only shared
 * state. Every selection change re-enables the tools by selection count and rebuilds whichever
 * detail page is visible. The tree view switches between the General page (an HTML table) and the
 * Report Sets page (a flex grid of linked folders and sets). Layout is restored when the form is
 * shown and saved when it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    /// <summary>
    /// Report list window for one facility. No handler caches the selected reports; each one reads
    /// grid.ZendeLia_SelectedRows when it runs, so its result always reflects the rows selected at
    /// that moment.
    /// </summary>
    public class frmReportList : ZendeLiaForm
    {
        #region Constructors

        /// <summary>
        /// The facility name is stored and later handed to dataReporting, frmCreateReport,
        /// frmSetupFrame and frmCombinePages, so every dialog opened from here works on the same
        /// facility.
        /// </summary>
        public frmReportList(string FacName)
        {
            InitializeComponent();
            StartPosition = ((ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);
            _facName = FacName;
        }

        #endregion  //Constructors

        #region Private Variables

        /// <summary>
        /// Facility name given to the constructor; no shown code changes it afterwards.
        /// </summary>
        private string _facName;

        #endregion  //Private Variables

        #region Form Events

        /// <summary>
        /// Order matters here. The data class gets the grid and its event handlers before InitGrid
        /// runs, the facility list is filtered after the navigator is set up, and the tool buttons
        /// and HTML panel are created afterwards. Any selection event raised before these lines
        /// finds the buttons and htmlPanel still null, and reportGrid_SelectionChanged and
        /// UpdateGeneralInfo test for exactly that.
        /// </summary>
        private void frmReportList_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));
            help.SetHelpKeyword(this, "dataReport.htm");

            // Only a local reference is kept; the subscriptions below let the data class call back
            // into this form when the user asks to create or edit reports.
            dataReporting dataReport = new dataReporting(_facName);
            dataReport.grid = grid;
            dataReport.CreateNewReport += reportClass_CreateNewReport;
            dataReport.EditReports += reportClass_EditReport;
            // Called only after grid and both handlers are assigned, so initialisation can already
            // use them.
            dataReport.InitGrid(true);

            // The facility combo may be absent from the navigator, so filtering only happens when
            // an item with that key exists.
            if (grid.AttachedNavigator.Items.ContainsKey("cbFacName"))
            {
                using (Sql tempSql = new Sql())
                {
                    if (tempSql != null && tempSql.ConnectionOpen)
                    {
                        // Every facility in the Facility table is checked against the user's
                        // ReportUI security. Remove matches by equality and ignores values the
                        // combo does not hold, so facilities that were never listed cause no
                        // error.
                        foreach (DataRow row in tempSql.ReadDataTable("SELECT FacName FROM Facility").Rows)
                        {
                            if (dataUserSecurity.GetSecurityType((row["FacName"] as string), SecuritySection.ReportUI) == SecurityType.NoAccess)
                            {
                                ((ToolStripComboBox)grid.AttachedNavigator.Items["cbFacName"]).Items.Remove(row["FacName"]);
                            }
                        }
                    }
                }
            }

            // Creates the tool buttons stored in the btn fields; until this runs,
            // reportGrid_SelectionChanged skips them because they are null.
            AddToolStripButtons();

            // The HTML panel is built in code rather than in InitializeComponent, and it fills the
            // General page; UpdateGeneralInfo writes its content through Text.
            htmlPanel = new TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel();
            htmlPanel.AvoidImagesLateLoading = true;
            htmlPanel.BorderStyle = BorderStyle.FixedSingle;
            htmlPanel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            htmlPanel.Text = string.Empty;
            htmlPanel.Dock = DockStyle.Fill;
            tabPageGeneral.Controls.Add(htmlPanel);

            // Builds the Report Sets grid once at startup, so it already has its header row before
            // the user first opens that page.
            ConstructGrid();

            // Tab headers are hidden; the tree view is the only way to switch pages, through
            // treeView_AfterSelect.
            tabControl.HideTabs = true;
            tabControl.SelectTab(tabPageGeneral);
        }   //  end of the frmReportList_Load event.

        /// <summary>
        /// Restores the form, splitter and grid layouts saved by frmReportList_FormClosing. Any
        /// failure is only logged, so a damaged stored layout never stops the form from opening.
        /// </summary>
        private void frmReportList_Shown(object sender, EventArgs e)
        {
            try
            {
                // Keyed by the form's Name, the same key SaveLayout receives when the form closes.
                LoadLayout(Name);
                SplitContainerEx.LoadPosition(splitContainer1);
                grid.LoadLayout();
            }
            catch (Exception error)
            {
                ErrorHandler.WriteError("Error occurred while loading form and control positions:\n" + error);
            }
        }   //  end of the frmReportList_Shown event.

        /// <summary>
        /// Saves the same three layouts that frmReportList_Shown restores. Failures are logged and
        /// do not cancel the close.
        /// </summary>
        private void frmReportList_FormClosing(object sender, EventArgs e)
        {
            try
            {
                SaveLayout(Name);
                SplitContainerEx.SavePosition(splitContainer1);
                grid.SaveLayout();
            }
            catch (Exception error)
            {
                ErrorHandler.WriteError("Error occurred while saving form and control positions:\n" + error);
            }
        }   //  end of the frmReportList_FormClosing event.

        #endregion  //Form Events

        #region Private Functions

        /// <summary>
        /// Builds one image-only drop-down holding six text buttons and adds it to the grid's
        /// navigator. Each button is kept in a field so reportGrid_SelectionChanged can enable or
        /// disable it. The Repair and Combine buttons are never touched there and stay enabled
        /// whatever is selected.
        /// </summary>
        private void AddToolStripButtons()
        {
            ToolStripDropDownButton tsMenuReportTools = new ToolStripDropDownButton();
            tsMenuReportTools.AutoSize = true;
            tsMenuReportTools.Name = "tsmenuReportTools";
            tsMenuReportTools.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsMenuReportTools.Image = ZendeLiaImaging.GetOffice2013Image16("wizard");
            tsMenuReportTools.ImageAlign = ContentAlignment.MiddleCenter;

            // Repair Report Source
            //
            btnRepairSource = new ToolStripButton();
            // Several buttons have a Name that differs from their field name (btnEditReportSource,
            // btnSaveXML); any lookup by Name must use these strings.
            btnRepairSource.Name = "btnRepairSource";
            btnRepairSource.Text = "Repair Report Source";
            btnRepairSource.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnRepairSource.ImageAlign = ContentAlignment.MiddleCenter;
            btnRepairSource.ToolTipText = "Run an automated repair of the report source";
            // Repair works on every selected row. With nothing selected, it opens the progress
            // dialog with a zero-size bar and writes nothing.
            btnRepairSource.Click += btnRepairReportSource_Click;
            tsMenuReportTools.DropDownItems.Add(btnRepairSource);

            // Edit Report Source
            //
            btnEditSource = new ToolStripButton();
            btnEditSource.Name = "btnEditReportSource";
            btnEditSource.Text = "Edit Report Source...";
            btnEditSource.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnEditSource.ImageAlign = ContentAlignment.MiddleCenter;
            btnEditSource.ToolTipText = "Open the report source editor";
            // Edit is enabled only for a single selection, matching the count check inside
            // btnEditReportSource_Click.
            btnEditSource.Click += btnEditReportSource_Click;
            tsMenuReportTools.DropDownItems.Add(btnEditSource);

            // Save Source XML
            //
            btnSaveSourceXML = new ToolStripButton();
            btnSaveSourceXML.Name = "btnSaveXML";
            btnSaveSourceXML.Text = "Save Source XML...";
            btnSaveSourceXML.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnSaveSourceXML.ImageAlign = ContentAlignment.MiddleCenter;
            btnSaveSourceXML.ToolTipText = "Save the report source to an XML file";
            btnSaveSourceXML.Click += btnSaveXML_Click;
            tsMenuReportTools.DropDownItems.Add(btnSaveSourceXML);

            // Import Source XML
            //
            btnImportSourceXML = new ToolStripButton();
            btnImportSourceXML.Name = "btnImportSourceXML";
            btnImportSourceXML.Text = "Import Source XML...";
            btnImportSourceXML.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnImportSourceXML.ImageAlign = ContentAlignment.MiddleCenter;
            btnImportSourceXML.ToolTipText = "Overwrite the report source from an XML file";
            // Import reads selected row 0 without checking the count; it relies on this button
            // being enabled only when exactly one row is selected.
            btnImportSourceXML.Click += btnImportSourceXML_Click;
            tsMenuReportTools.DropDownItems.Add(btnImportSourceXML);

            // Combine Report Pages
            //
            btnCombinePages = new ToolStripButton();
            btnCombinePages.Name = "btnCombinePages";
            btnCombinePages.Text = "Combine Report Pages...";
            btnCombinePages.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnCombinePages.ImageAlign = ContentAlignment.MiddleCenter;
            btnCombinePages.ToolTipText = "Combine reports into a single setup";
            btnCombinePages.Click += btnCombinePages_Click;
            tsMenuReportTools.DropDownItems.Add(btnCombinePages);

            // Save To RPT File
            //
            btnSaveAsRPT = new ToolStripButton();
            btnSaveAsRPT.Name = "btnSaveAsRPT";
            btnSaveAsRPT.Text = "Save to Report (RPT) File...";
            btnSaveAsRPT.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnSaveAsRPT.ImageAlign = ContentAlignment.MiddleCenter;
            btnSaveAsRPT.ToolTipText = "Save the report and its template to a file";
            btnSaveAsRPT.Click += btnSaveAsRPT_Click;
            tsMenuReportTools.DropDownItems.Add(btnSaveAsRPT);

            // Size the drop-down to the preferred width of its items.
            tsMenuReportTools.DropDown.Width = (tsMenuReportTools.DropDown.GetPreferredSize(Size.Empty)).Width;

            // Add the drop-down menu to the navigator.
            grid.AttachedNavigator.Items.Add(tsMenuReportTools);
        }   //  end of the AddToolStripButtons method.

        /// <summary>
        /// Rebuilds the Report Sets grid from scratch on every call: five string columns, a header
        /// row, then one row per link of the selected report. The query joins each link to its
        /// report set and joins that set to its parent group, which is shown as the folder. An
        /// inner join is used, so a set with no parent group produces no row. With zero or several
        /// reports selected, only the header row is shown.
        /// </summary>
        private void ConstructGrid()
        {
            // Clearing both counts first stops repeated calls from piling columns and rows onto
            // the previous build.
            flexGrid.Cols.Count = 0;
            flexGrid.Rows.Count = 0;

            flexGrid.Cols.Add(5);
            // The header is added as an ordinary row and becomes the fixed row once the data rows
            // are in.
            Row rHeader = flexGrid.Rows.Add();
            string[] colCaption = { "Facility", "Folder Name", "Folder Desc.", "Report Set", "Report Set Desc." };
            for (int i = 0; i < colCaption.Length; i++)
            {
                flexGrid.Cols[i].Caption = colCaption[i];
                flexGrid.Cols[i].DataType = typeof(string);
                flexGrid.Cols[i].Width = -1;
                rHeader[i] = colCaption[i];
            }

            // Link data is shown only for a single selection, the same rule UpdateReportSetInfo
            // uses for its status text.
            if (grid.ZendeLia_SelectedRows.Count == 1)
            {
                using (Sql tempSql = new Sql())
                {
                    if (tempSql != null && tempSql.ConnectionOpen)
                    {
                        string sqlStmt =
                            "SELECT" +
                                " tGroups.FacDir, tGroups2.GroupName AS \"Folder\", tGroups2.Description AS \"FolderDesc\", tGroups.GroupName AS \"Set\", tGroups.Description AS \"SetDesc\"" +
                            " FROM ReportGroupLinks AS tLinks" +
                            " INNER JOIN ReportGroups AS tGroups ON tGroups.GroupID = tLinks.GroupID" +
                            " INNER JOIN ReportGroups AS tGroups2 ON tGroups.ParentGroupID = tGroups2.GroupID" +
                            " WHERE tLinks.ReportID = @reportID";

                        // ReportID is cast straight to int, so the bound column must hold a
                        // non-null integer.
                        int reportID = (int)((DataRowView)grid.ZendeLia_SelectedRows[0])["ReportID"];

                        foreach (DataRow row in tempSql.ReadDataTable(sqlStmt, new SqlParams("@reportID", reportID, SqlDbType.Int)).Rows)
                        {
                            Row r = flexGrid.Rows.Add();
                            // FacDir is turned into a display name using the already open
                            // connection, so no extra connection is opened for each row.
                            r[0] = dataFacility.FacilityName(row["FacDir"] as string, tempSql);
                            r[1] = (row["Folder"] as string);
                            r[2] = (row["FolderDesc"] as string);
                            r[3] = (row["Set"] as string);
                            r[4] = (row["SetDesc"] as string);
                        }
                    }
                }
            }

            // Marks row 0 as the header, then sizes the columns to their content.
            flexGrid.Rows.Fixed = 1;
            flexGrid.AutoSizeCols(10);
        }   // end of the ConstructGrid.

        /// <summary>
        /// Opens the setup dialog for the given reports and disposes it when it closes; an empty
        /// collection opens nothing.
        /// </summary>
        private void OpenReportSetup(ReportCollection reports)
        {
            if (reports.Count > 0)
            {
                using (frmSetupFrame setupFrame = new frmSetupFrame(_facName, reports))
                {
                    FormEx.ShowDialog(setupFrame, this);
                }
            }
        }   //  end of the OpenReportSetup method.

        /// <summary>
        /// After the create dialog returns OK, fresh rows are merged into the grid's table and each
        /// created report is located by ReportID. The found rows are selected, and the first
        /// created report becomes current. For example, with created IDs 41 and 42 found at rows 7
        /// and 8, rows 7 and 8 are selected and row 7 is current. Setup then opens for all created
        /// reports, including any not found in the grid.
        /// </summary>
        private void reportClass_CreateNewReport(object sender, EventArgs e)
        {
            using (frmCreateReport frm = new frmCreateReport(_facName))
            {
                if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                {
                    DataTable newReports = ((dataReporting)grid.DataClass).FetchRawData(null);

                    // Merge the new rows into the source data.
                    // This MUST be done before selecting the rows.
                    ((DataTable)grid.ZendeLia_SelectedBindingSource.DataSource).Merge(newReports);

                    List<int> selectedRows = new List<int>();

                    for (int i = 0; i < frm.ReportsCreated.Count; i++)
                    {
                        // BindingSource.Find returns -1 when no row has that ReportID; such
                        // reports are left unselected without any message.
                        int associatedRowIndex = grid.ZendeLia_BindingSource.Find("ReportID", frm.ReportsCreated[i].ID);

                        if (associatedRowIndex >= 0)
                        {
                            selectedRows.Add(associatedRowIndex);

                            // Only the first created report can become current; if it is not
                            // found, the current row stays where it was even though the later
                            // reports are selected.
                            if (i == 0)
                            {
                                grid.SetCurrent("ReportID", frm.ReportsCreated[i].ID);
                            }
                        }
                    }

                    // Select the added rows.
                    grid.SelectMultiple(selectedRows.ToArray());

                    OpenReportSetup(frm.ReportsCreated);
                }
            }
        }   //  end of the reportClass_CreateNewReport event.

        /// <summary>
        /// Builds the set of reports to edit from the selection. Rows are kept only if they have a
        /// positive ID, a report name and an editor name. For example, three selected rows where
        /// one has no Editor give a collection of two. Facility name and description may be null.
        /// </summary>
        private void reportClass_EditReport(object sender, EventArgs e)
        {
            ReportCollection editReports = new ReportCollection();

            for (int i = 0; i < grid.ZendeLia_SelectedRows.Count; i++)
            {
                int id = (int)((DataRowView)grid.ZendeLia_SelectedRows[i])["ReportID"];
                string facName = ((DataRowView)grid.ZendeLia_SelectedRows[i])["FacName"] as string;
                string name = ((DataRowView)grid.ZendeLia_SelectedRows[i])["ReportName"] as string;
                string description = ((DataRowView)grid.ZendeLia_SelectedRows[i])["Description"] as string;
                string editorDLL = ((DataRowView)grid.ZendeLia_SelectedRows[i])["Editor"] as string;

                if ((id > 0) && !string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(editorDLL))
                {
                    editReports.Add(new ReportItem(id, facName, name, description, editorDLL));
                }
            }

            if (editReports.Count > 0)
            {
                OpenReportSetup(editReports);
            }
        }   //  end of the reportClass_EditReport event.

        /// <summary>
        /// Enables the tools by selection count: Edit, Import and Save-as-RPT need exactly one row,
        /// Save XML needs at least one. It then refreshes only the visible detail page and updates
        /// the status line with the grid's count text.
        /// </summary>
        private void reportGrid_SelectionChanged(object sender, SelectionEventArgs e)
        {
            int count = grid.ZendeLia_SelectedRows.Count;

            if (btnEditSource != null)
            {
                btnEditSource.Enabled = (count == 1);
            }

            if (btnSaveSourceXML != null)
            {
                btnSaveSourceXML.Enabled = (count > 0);
            }

            if (btnImportSourceXML != null)
            {
                btnImportSourceXML.Enabled = (count == 1);
            }

            if (btnSaveAsRPT != null)
            {
                btnSaveAsRPT.Enabled = (count == 1);
            }

            // Only the visible page is rebuilt; the hidden page is rebuilt by treeView_AfterSelect
            // when the user switches to it.
            if (tabControl.SelectedTab.Equals(tabPageGeneral))
            {
                UpdateGeneralInfo();
            }
            else
            {
                UpdateReportSetInfo();
            }

            toolStripMain.ZendeLia_StatusText = string.Format("Create new, modify existing, or print Reports by selecting single or multiple entries.\n{0}", grid.ZendeLia_CountItem);
        }   //  end of the reportGrid_SelectionChanged event.

        /// <summary>
        /// Runs inside a progress dialog and shares one connection across all selected rows. For
        /// each row with a positive ID and an editor, the editor's report object is loaded,
        /// initialised with the ID and asked for a repaired source. A non-null result replaces
        /// ReportSource in the Reports table. A failed save shows a message and the loop carries on
        /// with the next row.
        /// </summary>
        private void btnRepairReportSource_Click(object sender, EventArgs e)
        {
            ZendeLiaProgress.ShowDialog(this, null, delegate(ZendeLiaProgress progress)
            {
                progress.Status = "Repairing report source data...";
                progress.Style = ProgressBarStyle.Continuous;
                // The bar size equals the selected count and is matched by the single Increment at
                // the end of every pass, including rows that are skipped.
                progress.MaxBarSize = grid.ZendeLia_SelectedRows.Count;

                using (Sql tempSql = new Sql())
                {
                    if (tempSql != null && tempSql.ConnectionOpen)
                    {
                        foreach (DataRowView item in grid.ZendeLia_SelectedRows)
                        {
                            int reportID = (int)item["ReportID"];
                            string editorDLL = item["Editor"] as string;

                            if ((reportID > 0) && !string.IsNullOrEmpty(editorDLL))
                            {
                                // The report object comes from the editor name stored in the row;
                                // a null result skips the row silently.
                                baseReport report = baseReport.GetReportInstance(editorDLL);

                                if (report != null)
                                {
                                    report.Init(reportID);

                                    XmlDocument doc = report.RepairReportSource();

                                    if (doc != null)
                                    {
                                        // Same statement and parameter shape that
                                        // btnImportSourceXML_Click uses, so both paths store
                                        // ReportSource the same way.
                                        string sqlStmt = "UPDATE Reports SET ReportSource = @reportSource WHERE ReportID = @reportID";
                                        SqlParams parms = new SqlParams(
                                            new ZendeLiaSqlParam("@reportSource", doc.OuterXml, SqlDbType.VarBinary, true),
                                            new ZendeLiaSqlParam("@reportID", reportID, SqlDbType.Int, false));

                                        if (!tempSql.Execute(sqlStmt, parms))
                                        {
                                            ZendeLiaMessageBox.Show(this, "Failed to save report source.", "There was a problem saving the repaired report source to the database.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                    }
                                }
                            }

                            progress.Increment();
                        }
                    }
                }
            });
        }   //  end of the btnRepairReportSource_Click event.

        /// <summary>
        /// Opens the source editor for the one selected report, passing its ID and editor name;
        /// with any other selection count it does nothing.
        /// </summary>
        private void btnEditReportSource_Click(object sender, EventArgs e)
        {
            if (grid.ZendeLia_SelectedRows.Count == 1)
            {
                DataRowView item = (DataRowView)grid.ZendeLia_SelectedRows[0];
                using (frmReportSourceEditor reSourceEditor = new frmReportSourceEditor((int)item["ReportID"], item["Editor"] as string))
                {
                    FormEx.ShowDialog(reSourceEditor, this);
                }
            }
        }   //  end of the btnEditReportSource_Click event.

        /// <summary>
        /// After a confirmation, the user picks a folder (starting at userVars.appDataRoot). Each
        /// selected report's ReportSource is then read, parsed and written as ReportName.xml in
        /// that folder. XmlDocument.Save replaces an existing file, so two selected reports with
        /// the same name end up as one file holding the later one.
        /// </summary>
        private void btnSaveXML_Click(object sender, EventArgs e)
        {
            if (grid.ZendeLia_SelectedRows.Count > 0)
            {
                if (ZendeLiaMessageBox.Show(this, "This will save all selected reports as report source XML files.", "Continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (FolderBrowserDialog saveTo = new FolderBrowserDialog())
                    {
                        saveTo.Description = "Select the directory in which to save XML files.";
                        saveTo.SelectedPath = userVars.appDataRoot;
                        saveTo.ShowNewFolderButton = true;

                        if (saveTo.ShowDialog(this) == DialogResult.OK)
                        {
                            using (Sql tempSql = new Sql())
                            {
                                if (tempSql != null && tempSql.ConnectionOpen)
                                {
                                    foreach (DataRowView item in grid.ZendeLia_SelectedRows)
                                    {
                                        object xmlData = tempSql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @reportID",
                                            new SqlParams("@reportID", item["ReportID"], SqlDbType.Int));

                                        // Only a string result is written; any other deserialised
                                        // value, including null, is skipped without notice.
                                        if (xmlData is string)
                                        {
                                            XmlDocument doc = new XmlDocument();
                                            doc.LoadXml((string)xmlData);

                                            doc.Save(Path.Combine(saveTo.SelectedPath, string.Format("{0}.xml", item["ReportName"])));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }   //  end of the btnSaveXML_Click event.

        /// <summary>
        /// Replaces the selected report's stored source with an XML file chosen by the user. The
        /// file is checked in stages, in this order: a non-blank path, non-blank content, XML that
        /// parses, an expected root name, and finally the user's confirmation. Each failed stage
        /// stops before the database is touched, and all but the last two show a message.
        /// </summary>
        private void btnImportSourceXML_Click(object sender, EventArgs e)
        {
            // Precondition: at least one row is selected; the button is enabled only when exactly
            // one is.
            DataRowView item = ((DataRowView)grid.ZendeLia_SelectedRows[0]);
            string reportName = item["ReportName"] as string;
            if (!string.IsNullOrEmpty(reportName))
            {
                using (new CenterWinDialog(this))
                {
                    using (OpenFileDialog openDlg = new OpenFileDialog())
                    {
                        openDlg.Filter = "Report Source (*.xml)|*.xml";
                        openDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        openDlg.Multiselect = false;
                        openDlg.ShowHelp = false;
                        openDlg.SupportMultiDottedExtensions = false;
                        openDlg.Title = "Select the report source to import";

                        if (openDlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrWhiteSpace(openDlg.FileName))
                        {
                            string sourceData = File.ReadAllText(openDlg.FileName);
                            // A file holding only whitespace counts as empty and gets the "No
                            // Source To Import" message.
                            if (!string.IsNullOrWhiteSpace(sourceData))
                            {
                                XmlDocument doc = new XmlDocument();

                                // A parse failure is shown to the user and the method returns
                                // before any confirmation or write.
                                try
                                {
                                    doc.LoadXml(sourceData);
                                }
                                catch (Exception ex)
                                {
                                    ErrorHandler.Show("Attempt to load the report source failed.  The file may be damaged.", "Cannot Load Report Source", ex);
                                    return;
                                }

                                // The first child node's name must equal the fixed report-source
                                // root name; any other file is rejected with an "Invalid Source"
                                // message.
                                if (doc.ChildNodes[0].Name.Equals("CyvaRix"))
                                {
                                    string msg = string.Format("This will completely overwrite the setup of report '{0}' with the imported source.\n\nThis cannot be undone.", reportName);
                                    if (ZendeLiaMessageBox.Show(this, "Continue and overwrite source?", msg, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                    {
                                        using (Sql tempSql = new Sql())
                                        {
                                            if (tempSql != null && tempSql.ConnectionOpen)
                                            {
                                                string sqlStmt = "UPDATE Reports SET ReportSource = @reportSource WHERE ReportID = @reportID";

                                                SqlParams parms = new SqlParams(
                                                    new ZendeLiaSqlParam("@reportSource", doc.OuterXml, SqlDbType.VarBinary, true),
                                                    new ZendeLiaSqlParam("@reportID", item["ReportID"], SqlDbType.Int, false));

                                                // A failed save is only written to the error log,
                                                // whereas Repair shows a message box for the same
                                                // failure.
                                                if (!tempSql.Execute(sqlStmt, parms))
                                                {
                                                    msg = string.Format("Failed to save imported report source for report '{0}'", reportName);
                                                    ErrorHandler.WriteError(msg);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    ZendeLiaMessageBox.Show(this, "The selected XML file does not appear to be a valid report source", "Invalid Source", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else
                            {
                                ZendeLiaMessageBox.Show(this, string.Format("The selected file appears to be empty:\n\n{0}", openDlg.FileName), "No Source To Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
        }   //  end of the btnImportSourceXML_Click event.

        /// <summary>
        /// Runs the combine dialog for this facility and refreshes the grid only when it returns
        /// OK, so rows changed by the combine become visible.
        /// </summary>
        private void btnCombinePages_Click(object sender, EventArgs e)
        {
            using (frmCombinePages frm = new frmCombinePages(_facName))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    grid.RefreshBegin(null, false);
                }
            }
        }   //  end of the btnCombinePages_Click event.

        /// <summary>
        /// Saves the selected report to an .rpt file through its editor's report object. The editor
        /// name, the report object and its ReportSource must each be present in turn; each missing
        /// piece writes its own error-log entry and nothing is saved.
        /// </summary>
        private void btnSaveAsRPT_Click(object sender, EventArgs e)
        {
            DataRowView drv = ((DataRowView)grid.ZendeLia_SelectedRows[0]);
            string editorFile = drv["Editor"] as string;

            if (!string.IsNullOrEmpty(editorFile))
            {
                baseReport report = baseReport.GetReportInstance(editorFile);
                if (report != null)
                {
                    report.Init((int)drv["ReportID"]);

                    if (report.ReportSource != null)
                    {
                        using (new CenterWinDialog(this))
                        {
                            using (SaveFileDialog dlg = new SaveFileDialog())
                            {
                                dlg.AddExtension = true;
                                dlg.CreatePrompt = false;
                                dlg.DefaultExt = "rpt";
                                dlg.FileName = string.Format("{0}.rpt", drv["ReportName"]);
                                dlg.Filter = "Report Files (*.rpt)|*.rpt";
                                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                                // OverwritePrompt is off, so choosing an existing file replaces it
                                // without asking.
                                dlg.OverwritePrompt = false;
                                dlg.Title = "Save report to report file";
                                dlg.ValidateNames = true;

                                // The extension check ignores case, so "Daily.RPT" passes and
                                // "Daily.txt" is dropped silently. Because AddExtension is set, a
                                // typed "Daily" becomes "Daily.rpt" and passes.
                                if (dlg.ShowDialog(this) == DialogResult.OK
                                    && !string.IsNullOrEmpty(dlg.FileName)
                                    && Path.GetExtension(dlg.FileName).ToLower().Equals(".rpt"))
                                {
                                    report.SaveReportAsRPTFile(dlg.FileName);
                                }
                            }
                        }
                    }
                    else
                    {
                        ErrorHandler.WriteError(string.Format("Could not save report '{0}' as RPT file - Init() did not provide a viable ReportSource ({1}).", drv["ReportName"], editorFile));
                    }
                }
                else
                {
                    ErrorHandler.WriteError(string.Format("Could not save report '{0}' as RPT file - failed to obtain instance of editor '{1}'.", drv["ReportName"], editorFile));
                }
            }
            else
            {
                ErrorHandler.WriteError(string.Format("Could not save report '{0}' as RPT file - no editor specified.", drv["ReportName"]));
            }
        }   //  end of the btnSaveAsRPT_Click event.

        /// <summary>
        /// Maps the two node names defined in InitializeComponent to their pages and refreshes the
        /// page shown; any other node name is ignored.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Name)
            {
                case "nodeGeneral":
                    tabControl.SelectTab(tabPageGeneral);
                    UpdateGeneralInfo();
                    break;
                case "nodeReportSets":
                    tabControl.SelectTab(tabPageReportSets);
                    UpdateReportSetInfo();
                    break;
            }
        }   //  end of the treeView_AfterSelect event.

        /// <summary>
        /// Writes an HTML table for a single selected report into the General page; with no
        /// selection or several, the body is left empty. State, editor version and the custom flag
        /// come from the editor's report object. That object is created only if the editor file
        /// exists under the startup folder's rpt_dll directory; otherwise those cells stay blank
        /// and Custom shows False. "Report Version" comes from the row's ReleaseNumber, while
        /// "Editor Version" comes from the object's ReleaseNum.
        /// </summary>
        private void UpdateGeneralInfo()
        {
            if (htmlPanel != null)
            {
                StringBuilder sb = new StringBuilder();

                if (grid.ZendeLia_SelectedRows.Count == 1)
                {
                    DataRowView drv = (DataRowView)grid.ZendeLia_SelectedRows[0];

                    // A null Editor becomes empty, so Path.Combine never receives null.
                    string editorFileName = (drv["Editor"] as string) ?? string.Empty;

                    string state = string.Empty;
                    string version = string.Empty;
                    bool isCustom = false;

                    // Resolves to <startup folder>\rpt_dll\<editor name>; only a file at that path
                    // counts.
                    FileInfo fi = new FileInfo(Path.Combine(Path.Combine(Application.StartupPath, "rpt_dll"), editorFileName));
                    if (fi.Exists)
                    {
                        baseReport editor = baseReport.GetReportInstance(editorFileName);
                        if (editor != null)
                        {
                            state = editor.ReportState;
                            version = editor.ReleaseNum.ToString();
                            isCustom = editor.IsCustom;
                        }
                    }

                    sb.Append("<table>");

                    sb.Append("<tr>");
                    sb.Append("<td>Name:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", drv["ReportName"]));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Description:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", drv["Description"]));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Report Type:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", drv["ReportType"]));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Report State:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", state));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Report Version:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", drv["ReleaseNumber"]));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Editor:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", editorFileName));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Editor Version:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", version));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Editor Last Modified:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", drv["EditorLastModified"]));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Custom Report:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", isCustom));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Template:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", drv["Template"]));
                    sb.Append("</tr>");

                    sb.Append("<tr>");
                    sb.Append("<td>Template Last Modified:</td><td>&nbsp;&nbsp;</td>");
                    sb.Append(string.Format("<td>{0}</td>", drv["TemplateLastModified"]));
                    sb.Append("</tr>");

                    sb.Append("</table>");
                }

                // The table fragment replaces {0} in _baseInfo; with no single selection this is
                // an empty body under the same stylesheet.
                htmlPanel.Text = string.Format(_baseInfo, sb.ToString());
            }
        }   //  end of the UpdateGeneralInfo method.

        /// <summary>
        /// Sets the Report Sets status line and rebuilds the grid. The line reads "No report
        /// selected." for zero rows, names the report for one row with a name, and otherwise says
        /// multiple reports are selected.
        /// </summary>
        private void UpdateReportSetInfo()
        {
            int selectedCount = grid.ZendeLia_SelectedRows.Count;
            // The name is read only for a single selection, the same condition ConstructGrid uses
            // for its link query.
            string reportName = (selectedCount == 1 ? (string)((DataRowView)grid.ZendeLia_SelectedRows[0])["ReportName"] : string.Empty);

            if (string.IsNullOrEmpty(reportName))
            {
                toolStripReportSetInfo.ZendeLia_StatusText = (selectedCount == 0 ? "No report selected." : "Multiple reports selected");
            }
            else
            {
                toolStripReportSetInfo.ZendeLia_StatusText = string.Format("'{0}' is linked to the following folders and report sets.", reportName);
            }

            // The grid is rebuilt on every call so it matches the current selection.
            ConstructGrid();
        }   //  end of the UpdateReportSetInfo method.

        #endregion  //Private Functions

        #region Controls

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container; controls added to the form are disposed
            // with it through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportList));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Report Sets");
            this.components = new System.ComponentModel.Container();
            this.bindingNavReport = new ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.grid = new ZendeLia.ZendeLiaGrid();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMain = new ZendeLia.ZendeLiaToolStrip();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.treeView = new ZendeLia.ZendeLiaTreeView();
            this.tabControl = new ZendeLia.ZendeLiaTabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageReportSets = new System.Windows.Forms.TabPage();
            this.flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.toolStripReportSetInfo = new ZendeLia.ZendeLiaToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavReport)).BeginInit();
            this.bindingNavReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageReportSets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingNavReport
            // 
            this.bindingNavReport.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bindingNavReport.AttachGrid = this.grid;
            this.bindingNavReport.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavReport.CountItemFormat = "0 records";
            this.bindingNavReport.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavReport.DelItem = null;
            this.bindingNavReport.EditItem = null;
            this.bindingNavReport.GridRefresh = null;
            this.bindingNavReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bindingNavReport.Grouping = null;
            this.bindingNavReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            this.bindingNavReport.Location = new System.Drawing.Point(0, 0);
            this.bindingNavReport.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavReport.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavReport.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavReport.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavReport.Name = "bindingNavReport";
            this.bindingNavReport.NewItem = null;
            this.bindingNavReport.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavReport.Print = null;
            this.bindingNavReport.Size = new System.Drawing.Size(784, 25);
            this.bindingNavReport.Stretch = true;
            this.bindingNavReport.TabIndex = 0;
            this.bindingNavReport.Text = "zendeLiaBindingNavigator1";
            this.bindingNavReport.Tools = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // grid
            // 
            this.grid.ZendeLia_ID = null;
            this.grid.AllowColSelect = false;
            this.grid.AllowFilter = false;
            this.grid.AllowRowSelect = false;
            this.grid.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grid.AllowSort = false;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FilterBar = true;
            this.grid.GroupByCaption = "Drag a column header here to group by that column";
            this.grid.Images.Add(((System.Drawing.Image)(resources.GetObject("grid.Images"))));
            this.grid.Location = new System.Drawing.Point(0, 25);
            this.grid.MaintainRowCurrency = true;
            this.grid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.grid.Name = "grid";
            this.grid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grid.PreviewInfo.ZoomFactor = 75D;
            this.grid.PrintDataSet = null;
            this.grid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grid.PrintInfo.PageSettings")));
            this.grid.RecordSelectors = false;
            this.grid.Size = new System.Drawing.Size(784, 175);
            this.grid.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.grid.TabIndex = 1;
            this.grid.Text = "|.dataReporting_Text";
            this.grid.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.grid.WrapCellPointer = true;
            this.grid.SelectionChanged += new System.EventHandler<SelectionEventArgs>(this.reportGrid_SelectionChanged);
            this.grid.PropBag = resources.GetString("grid.PropBag");
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(55, 22);
            this.bindingNavigatorCountItem.Text = "0 records";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripMain
            // 
            this.toolStripMain.ZendeLia_IsStatus = true;
            this.toolStripMain.ZendeLia_StatusText = "Report List";
            this.toolStripMain.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Padding = new System.Windows.Forms.Padding(7);
            this.toolStripMain.Size = new System.Drawing.Size(784, 30);
            this.toolStripMain.Stretch = true;
            this.toolStripMain.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grid);
            this.splitContainer1.Panel1.Controls.Add(this.bindingNavReport);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 50;
            this.splitContainer1.ShowSplitterGrips = false;
            this.splitContainer1.Size = new System.Drawing.Size(784, 532);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeView);
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl);
            this.splitContainer2.ShowSplitterGrips = false;
            this.splitContainer2.Size = new System.Drawing.Size(784, 328);
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.ZendeLia_AllowCollapse = false;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView.Location = new System.Drawing.Point(3, 3);
            this.treeView.Name = "treeView";
            treeNode1.Name = "nodeGeneral";
            treeNode1.Text = "General";
            treeNode2.Name = "nodeReportSets";
            treeNode2.Text = "Report Sets";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.treeView.Size = new System.Drawing.Size(197, 322);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageReportSets);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(580, 328);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 23);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(572, 301);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            // 
            // tabPageReportSets
            // 
            this.tabPageReportSets.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageReportSets.Controls.Add(this.flexGrid);
            this.tabPageReportSets.Controls.Add(this.toolStripReportSetInfo);
            this.tabPageReportSets.Location = new System.Drawing.Point(0, 0);
            this.tabPageReportSets.Name = "tabPageReportSets";
            this.tabPageReportSets.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReportSets.Size = new System.Drawing.Size(580, 328);
            this.tabPageReportSets.TabIndex = 1;
            this.tabPageReportSets.Text = "Report Sets";
            // 
            // flexGrid
            // 
            this.flexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexGrid.AllowEditing = false;
            this.flexGrid.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.flexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexGrid.Location = new System.Drawing.Point(3, 33);
            this.flexGrid.Name = "flexGrid";
            this.flexGrid.Rows.DefaultSize = 19;
            this.flexGrid.Size = new System.Drawing.Size(574, 292);
            this.flexGrid.TabIndex = 1;
            this.flexGrid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            // 
            // toolStripReportSetInfo
            // 
            this.toolStripReportSetInfo.ZendeLia_IsStatus = true;
            this.toolStripReportSetInfo.ZendeLia_StatusText = "Selected report is linked to the following folders and report sets.";
            this.toolStripReportSetInfo.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripReportSetInfo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReportSetInfo.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStripReportSetInfo.Location = new System.Drawing.Point(3, 3);
            this.toolStripReportSetInfo.Name = "toolStripReportSetInfo";
            this.toolStripReportSetInfo.Padding = new System.Windows.Forms.Padding(7);
            this.toolStripReportSetInfo.Size = new System.Drawing.Size(574, 30);
            this.toolStripReportSetInfo.Stretch = true;
            this.toolStripReportSetInfo.TabIndex = 0;
            this.toolStripReportSetInfo.Text = "zendeLiaToolStrip1";
            // 
            // frmReportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripMain);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(370, 240);
            this.Name = "frmReportList";
            this.Text = "Report List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReportList_FormClosing);
            this.Load += new System.EventHandler(this.frmReportList_Load);
            this.Shown += new System.EventHandler(this.frmReportList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavReport)).EndInit();
            this.bindingNavReport.ResumeLayout(false);
            this.bindingNavReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageReportSets.ResumeLayout(false);
            this.tabPageReportSets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }   //  end of the InitializeComponent method.

        #endregion  //Windows Form Designer Generated Code

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZendeLiaBindingNavigator bindingNavReport;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        /// <summary>
        /// Main report grid; every action in this form reads its selection.
        /// </summary>
        private ZendeLiaGrid grid;
        private ZendeLiaToolStrip toolStripMain;
        /// <summary>
        /// Tool buttons created by AddToolStripButtons rather than the designer; they stay null
        /// until frmReportList_Load calls it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnRepairSource;
        private System.Windows.Forms.ToolStripButton btnEditSource;
        private System.Windows.Forms.ToolStripButton btnSaveSourceXML;
        private System.Windows.Forms.ToolStripButton btnImportSourceXML;
        private System.Windows.Forms.ToolStripButton btnCombinePages;
        private System.Windows.Forms.ToolStripButton btnSaveAsRPT;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Created in frmReportList_Load; null before then, which UpdateGeneralInfo checks.
        /// </summary>
        private TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel htmlPanel;
        private ZendeLiaTreeView treeView;
        private ZendeLiaTabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageReportSets;
        private ZendeLiaToolStrip toolStripReportSetInfo;
        /// <summary>
        /// Report Sets grid, rebuilt wholesale by ConstructGrid on each refresh.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flexGrid;

        #endregion  //Controls

        #region Private Variables

        /// <summary>
        /// HTML page template for the General panel. Doubled braces are literal braces in
        /// string.Format, and {0} receives the table from UpdateGeneralInfo.
        /// </summary>
        private readonly string _baseInfo = @"<html><head><style type=""text/css"">a:link {{ color: #00c }} a:visited {{ color: #00c }} a:hover {{ color: #c00 }} a:active {{ color: #00c }} p {{ margin: 0px; }} ul {{ margin: 0px 0px 0px 20px; list-style-type: none; }} table {{ border: 1px; border-spacing: 3px; margin: 10px; }} td {{ border: 1px; border-spacing: 5px; font-size: 12px; padding: 2px; white-space: nowrap; }} tr {{ white-space: nowrap; }} </style></head><body style=""font-size:12px;"">{0}</body></html>";

        #endregion  //Private Variables
    }
}
