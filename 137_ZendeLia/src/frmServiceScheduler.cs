/*
 * Lets the user keep a list of server and database pairs for the scheduler and see, for the one
 * selected pair, the backup, calculation, import and sync schedules stored in that database's
 * Schedules table. The list itself lives in SchedulerVars.SchedulerChecklist as pipe-separated
 * strings, either "server|db" or "server|db|app". LoadGridData builds the grid's table from that
 * list once. The add and remove handlers edit the list and call RefreshBegin, and
 * gridServerDB_RefreshFetchData rebuilds the bound table from the list. Selecting a row connects
 * to that database, writes each stored task blob to a temp file, reads its triggers and fills the
 * labels and text boxes below the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows.Forms;
using ZendeLia;

namespace ZendeLia {
    public partial class frmServiceScheduler : ZendeLiaForm {
        /// <summary>
        /// Facility name passed to the constructor. On closing it is replaced by the grid data
        /// class's FacName, but only when that data class exists and allows a facility change, so
        /// FacName read after the form closes gives the latest value.
        /// </summary>
        private string _facName;

        public string FacName { get { return this._facName; } }

        /// <summary>
        /// Only builds the controls and stores the facility name; grid data, layouts and status
        /// text are loaded later in the Load handler.
        /// </summary>
        public frmServiceScheduler(string strFacName) {
            this.InitializeComponent();
            this._facName = strFacName;
        }

        /// <summary>
        /// Restores the saved form layout, then the splitter position, then the grid layout, before
        /// the status text is built and the grid data is loaded. FormClosing saves the same three
        /// pieces of layout.
        /// </summary>
        private void frmServiceScheduler_Load(object sender, EventArgs e) {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("monthview"));
            this.help.SetHelpKeyword(this, "ServiceOptions.htm");
            this.LoadLayout(this.Name);
            SplitContainerEx.LoadPosition(this.splitContainer1);
            this.gridServerDB.LoadLayout();
            this.SetStatusText();
            this.LoadGridData();

            // All five sync controls follow the web license flag. Without it they are hidden, but
            // the selection handler still fills them, so only their visibility changes.
            this.txtSyncText.Visible = userVars.WebLicense;
            this.lblSync.Visible = userVars.WebLicense;
            this.lblSyncLastRun.Visible = userVars.WebLicense;
            this.lblSyncYesNo.Visible = userVars.WebLicense;
            this.btnSync.Visible = userVars.WebLicense;
        }

        /// <summary>
        /// Layouts are saved before the facility name is read back, and DataClass is null-checked
        /// because the grid may never have been given one.
        /// </summary>
        private void frmServiceScheduler_FormClosing(object sender, FormClosingEventArgs e) {
            this.gridServerDB.SaveLayout();
            SplitContainerEx.SavePosition(this.splitContainer1);
            this.SaveLayout(this.Name);
            if (this.gridServerDB.DataClass != null) {
                if (this.gridServerDB.DataClass.AllowFacChange) {
                    this._facName = this.gridServerDB.DataClass.FacName;
                }
            }
        }

        #region Individual Schedule Definitions
        /// <summary>
        /// bReset clears all twelve display controls, and bDisable turns off the whole lower panel,
        /// Schedule buttons included. If not exactly one row is selected, if the server or database
        /// is empty, or if the connection or the Schedules table is missing, both flags are set. If
        /// the table has none of the four types, only bReset is set, so the panel stays usable for
        /// creating a first schedule.
        /// </summary>
        private void gridServerDB_SelectionChanged(object sender, SelectionEventArgs e) {
            Boolean bReset = false, bDisable = false;
            this.Cursor = Cursors.WaitCursor;
            // The status text is rebuilt before each query, so the connection error appended
            // further down appears once rather than piling up over repeated selections.
            this.SetStatusText();
            if (this.gridServerDB.ZendeLia_SelectedRows.Count == 1) {
                // Default display for one selected row. Any of the four types with no matching row
                // keeps "Unscheduled" and empty texts after the loop.
                this.lblBackupYesNo.Text = "Unscheduled";
                this.lblCalculateYesNo.Text = "Unscheduled";
                this.lblImportYesNo.Text = "Unscheduled";
                this.lblSyncYesNo.Text = "Unscheduled";
                this.txtBackupText.Text = null;
                this.txtCalculateText.Text = null;
                this.txtImportText.Text = null;
                this.txtSyncText.Text = null;
                this.lblBackupLastRun.Text = null;
                this.lblCalculateLastRun.Text = null;
                this.lblImportLastRun.Text = null;
                this.lblSyncLastRun.Text = null;
                DataRowView drv = (DataRowView)this.gridServerDB.ZendeLia_SelectedRows[0];
                String strServer = drv["ServerName"] as String;
                String strDbName = drv["DbName"] as String;

                // Validate
                if (String.IsNullOrEmpty(strServer) || String.IsNullOrEmpty(strDbName)) {
                    bReset = true;
                    bDisable = true;
                }
                else {
                    // One connection serves both the type query and every per-row blob read below;
                    // the using block closes it only after all rows are handled.
                    using (Sql sql = new Sql(strServer, strDbName, false)) {
                        if (sql != null && sql.ConnectionOpen && sql.TableExists("Schedules")) {
                            // Only look for backup, calculation, import or sync entries
                            String strCmd =
                                "SELECT SchedID, LastRun, SchedType FROM Schedules WHERE " +
                                "SchedType = @type1 OR SchedType = @type2 OR SchedType = @type3 OR SchedType = @type4";
                            // The enum values are cast to Int32 and sent as SqlDbType.Int
                            // parameters, so the WHERE clause matches the stored integer SchedType
                            // codes.
                            SqlParams sqlParams = new SqlParams(
                                new ZendeLiaSqlParam("@type1", (Int32)SchedulerVars.ScheduleType.Backup, SqlDbType.Int),
                                new ZendeLiaSqlParam("@type2", (Int32)SchedulerVars.ScheduleType.Calculate, SqlDbType.Int),
                                new ZendeLiaSqlParam("@type3", (Int32)SchedulerVars.ScheduleType.Import, SqlDbType.Int),
                                new ZendeLiaSqlParam("@type4", (Int32)SchedulerVars.ScheduleType.Sync, SqlDbType.Int));
                            DataTable tbl = sql.ReadDataTable(strCmd, sqlParams);
                            if (tbl.Rows.Count > 0) {
                                // Rows are handled in the order returned. If two rows share a
                                // type, the later row's last-run text and trigger text overwrite
                                // the earlier row's.
                                foreach (DataRow row in tbl.Rows) {
                                    // Work out which schedule this row belongs to
                                    String strBackupTaskName = null;
                                    if ((SchedulerVars.ScheduleType)(Int32)row["SchedType"] == SchedulerVars.ScheduleType.Backup) {
                                        if (!(row["LastRun"] is System.DBNull)) {
                                            // A null LastRun shows "No previous run". Otherwise
                                            // the stored value goes through its string form and
                                            // StringEx.ToDateTime before it is shown.
                                            this.lblBackupLastRun.Text = StringEx.ToDateTime(row["LastRun"].ToString()).ToString();
                                        }
                                        else {
                                            this.lblBackupLastRun.Text = "No previous run";
                                        }
                                        this.lblBackupYesNo.Text = "Scheduled";
                                        strBackupTaskName = "OP10BackupSched.job";
                                    }
                                    else if ((SchedulerVars.ScheduleType)(Int32)row["SchedType"] == SchedulerVars.ScheduleType.Calculate) {
                                        if (!(row["LastRun"] is System.DBNull)) {
                                            this.lblCalculateLastRun.Text = StringEx.ToDateTime(row["LastRun"].ToString()).ToString();
                                        }
                                        else {
                                            this.lblCalculateLastRun.Text = "No previous run";
                                        }
                                        this.lblCalculateYesNo.Text = "Scheduled";
                                        strBackupTaskName = "OP10CalcSched.job";
                                    }
                                    else if ((SchedulerVars.ScheduleType)(Int32)row["SchedType"] == SchedulerVars.ScheduleType.Import) {
                                        if (!(row["LastRun"] is System.DBNull)) {
                                            this.lblImportLastRun.Text = StringEx.ToDateTime(row["LastRun"].ToString()).ToString();
                                        }
                                        else {
                                            this.lblImportLastRun.Text = "No previous run";
                                        }
                                        this.lblImportYesNo.Text = "Scheduled";
                                        strBackupTaskName = "OP10ImportSched.job";
                                    }
                                    else if ((SchedulerVars.ScheduleType)(Int32)row["SchedType"] == SchedulerVars.ScheduleType.Sync) {
                                        if (!(row["LastRun"] is System.DBNull)) {
                                            this.lblSyncLastRun.Text = StringEx.ToDateTime(row["LastRun"].ToString()).ToString();
                                        }
                                        else {
                                            this.lblSyncLastRun.Text = "No previous run";
                                        }
                                        this.lblSyncYesNo.Text = "Scheduled";
                                        strBackupTaskName = "OP10SyncSched.job";
                                    }
                                    else {
                                        continue;
                                    }

                                    // Now that we know the file name, write the stored task to it and read its triggers
                                    String strBackupTaskPath = Path.Combine(Path.GetTempPath(), strBackupTaskName);
                                    File.Delete(strBackupTaskPath);
                                    // Reads the row's LinkSchedule value by SchedID. Only a byte
                                    // array is written to disk; any other result leaves no file,
                                    // so the text box stays empty.
                                    Object o = sql.DeserializeObject(
                                        "SELECT LinkSchedule FROM Schedules WHERE SchedID = @id",
                                        new SqlParams("@id", row["SchedID"], SqlDbType.Int));
                                    if (o != null && o is Byte[]) {
                                        Byte[] bytes = (Byte[])o;
                                        using (FileStream fs = new FileStream(strBackupTaskPath, FileMode.Create, FileAccess.ReadWrite)) {
                                            fs.Write(bytes, 0, bytes.Length);
                                        }
                                    }
                                    // Opened only when the file was written above. A null task
                                    // from OpenTask leaves the type's text box empty.
                                    if (File.Exists(strBackupTaskPath)) {
                                        using (TaskScheduler.ScheduledTasks st = new TaskScheduler.ScheduledTasks()) {
                                            TaskScheduler.Task task = st.OpenTask(strBackupTaskPath);
                                            if (task != null) {
                                                // Trigger descriptions are joined with "\n" and have
                                                // no trailing separator; two triggers A and B give
                                                // "A\nB", and a task without triggers gives an empty
                                                // string.
                                                String strText = "";
                                                foreach (Object trigger in task.Triggers) {
                                                    if (!String.IsNullOrEmpty(strText)) {
                                                        strText += "\n";
                                                    }
                                                    strText += trigger.ToString();
                                                }
                                                // The row's type is checked again so the joined
                                                // trigger text goes to the text box of the same
                                                // schedule whose labels were set above.
                                                if ((SchedulerVars.ScheduleType)(Int32)row["SchedType"] == SchedulerVars.ScheduleType.Backup) {
                                                    this.txtBackupText.Text = strText;
                                                }
                                                else if ((SchedulerVars.ScheduleType)(Int32)row["SchedType"] == SchedulerVars.ScheduleType.Calculate) {
                                                    this.txtCalculateText.Text = strText;
                                                }
                                                else if ((SchedulerVars.ScheduleType)(Int32)row["SchedType"] == SchedulerVars.ScheduleType.Import) {
                                                    this.txtImportText.Text = strText;
                                                }
                                                else if ((SchedulerVars.ScheduleType)(Int32)row["SchedType"] == SchedulerVars.ScheduleType.Sync) {
                                                    this.txtSyncText.Text = strText;
                                                }
                                            }
                                        }
                                    }
                                    // Removes the temp copy once its triggers have been read, so
                                    // task files do not stay in the temp folder between
                                    // selections.
                                    File.Delete(strBackupTaskPath);
                                }
                            }
                            else {
                                // The database is reachable but has no schedule of the four types.
                                // The displays are cleared, and the panel stays enabled.
                                bReset = true;
                            }
                        }
                        else {
                            // Appended to the text that SetStatusText built at the start of this
                            // handler, under the service lines.
                            this.statusBar_Main.ZendeLia_StatusText += "\nCannot connect to Server/Database, or table does not exist";
                            bReset = true;
                            bDisable = true;
                        }
                    }
                }
            }
            else {
                bReset = true;
                bDisable = true;
            }
            if (bReset) {
                this.lblBackupLastRun.Text = null;
                this.lblBackupYesNo.Text = null;
                this.txtBackupText.Text = null;
                this.lblCalculateLastRun.Text = null;
                this.lblCalculateYesNo.Text = null;
                this.txtCalculateText.Text = null;
                this.lblImportLastRun.Text = null;
                this.lblImportYesNo.Text = null;
                this.txtImportText.Text = null;
                this.lblSyncLastRun.Text = null;
                this.lblSyncYesNo.Text = null;
                this.txtSyncText.Text = null;
            }
            // Runs on every path, including the no-selection path, so the Schedule buttons can be
            // used only when exactly one reachable pair is selected.
            this.splitContainer1.Panel2.Enabled = !bDisable;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Backup opens its own dialog with the selected pair, while the other three types go
        /// through SchedulerSetup. Every button acts only on exactly one selected row and requests
        /// a grid refresh after the dialog returns.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e) {
            if (this.gridServerDB.ZendeLia_SelectedRows.Count == 1) {
                DataRowView drv = (DataRowView)this.gridServerDB.ZendeLia_SelectedRows[0];
                using (frmScheduleBackup frm = new frmScheduleBackup(drv["ServerName"] as String, drv["DbName"] as String)) {
                    FormEx.ShowDialog(frm, this, null);
                }
                this.gridServerDB.RefreshBegin();
            }
        }

        private void btnCalculate_Click(object sender, EventArgs e) {
            if (this.gridServerDB.ZendeLia_SelectedRows.Count == 1) {
                DataRowView drv = (DataRowView)this.gridServerDB.ZendeLia_SelectedRows[0];
                SchedulerSetup.DefineCalculateSchedule(
                    this, drv["ServerName"] as String, drv["DbName"] as String);
                this.gridServerDB.RefreshBegin();
            }
        }

        private void btnImport_Click(object sender, EventArgs e) {
            if (this.gridServerDB.ZendeLia_SelectedRows.Count == 1) {
                DataRowView drv = (DataRowView)this.gridServerDB.ZendeLia_SelectedRows[0];
                SchedulerSetup.DefineImportSchedule(
                    this, drv["ServerName"] as String, drv["DbName"] as String);
                this.gridServerDB.RefreshBegin();
            }
        }
        /// <summary>
        /// Same pattern as the calculate and import buttons, for the sync schedule, whose controls
        /// are visible only with the web license.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e) {
            if (this.gridServerDB.ZendeLia_SelectedRows.Count == 1) {
                DataRowView drv = (DataRowView)this.gridServerDB.ZendeLia_SelectedRows[0];
                SchedulerSetup.DefineSyncSchedule(
                    this, drv["ServerName"] as String, drv["DbName"] as String);
                this.gridServerDB.RefreshBegin();
            }
        }
        #endregion
        #region Server/Database Scan
        /// <summary>
        /// Builds three status lines: a fixed header, the agent service status, and the local
        /// scheduler config file path. For example, an installed and running service gives the line
        /// "    Service Status:  Running", taken from the ServiceControllerStatus enum name.
        /// </summary>
        private void SetStatusText() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Local Scheduler Service \"Operator10Agent\" Properties and Settings\n");
            String strOp10AgentStatus = "Operator10 Agent offline";
            // The service is looked up by name before a ServiceController is opened, so a machine
            // without it, or whose service list can't be had (Mono), reports "offline" and not an exception.
            try {
                if (ServiceController.GetServices().FirstOrDefault(x => x.ServiceName.Equals("Operator10Agent")) != null) {
                    using (ServiceController op10Service = new ServiceController("Operator10Agent")) {
                        strOp10AgentStatus = op10Service.Status.ToString();
                    }
                }
            }
            catch { }
            sb.Append(String.Format(
                "    Service Status:  {0}\n",
                strOp10AgentStatus));
            sb.Append(String.Format(
                "    Local Config File:  {0}", SchedulerVars.ConfigFilePath));
            this.statusBar_Main.ZendeLia_StatusText = sb.ToString();
        }

        /// <summary>
        /// SchedulerVars.ProviderType is set from userVars before the checklist is read, the same
        /// order the add handler uses.
        /// </summary>
        private void LoadGridData() {
            this.Cursor = Cursors.WaitCursor;
            SchedulerVars.ProviderType = userVars.providerType;
            List<String> checklist = SchedulerVars.SchedulerChecklist;

            // Load up the datatable and fill it with the databases
            DataTable dt = new DataTable("GridData");
            dt.Columns.Add(new DataColumn("ServerName") { DataType = typeof(System.String), MaxLength = 100 });
            dt.Columns.Add(new DataColumn("DbName") { DataType = typeof(System.String), MaxLength = 50 });
            dt.Columns.Add(new DataColumn("App") { DataType = typeof(System.String), MaxLength = 3 });
            // Entries with two parts get App from the first three characters of dbLicenseName, or
            // the fixed fallback when that name is empty or shorter than three. For example,
            // "SRV|Db1" with license name "ABCDEF" gives App "ABC". Entries with three parts use
            // the third part as App, and entries with any other part count are skipped.
            foreach (String check in checklist) {
                String[] splits = check.Split('|');
                if (splits.Length == 2) {
                    // The app string is missing, so create one and add it to the table
                    DataRow row = dt.NewRow();
                    row["ServerName"] = splits[0];
                    row["DbName"] = splits[1];
                    row["App"] = (!String.IsNullOrEmpty(userVars.dbLicenseName) && userVars.dbLicenseName.Length >= 3
                        ? userVars.dbLicenseName.Substring(0, 3) : "WAS");
                    dt.Rows.Add(row);
                }
                else if (splits.Length == 3) {
                    DataRow row = dt.NewRow();
                    row["ServerName"] = splits[0];
                    row["DbName"] = splits[1];
                    row["App"] = splits[2];
                    dt.Rows.Add(row);
                }
            }

            // Create the datasource and set the settings for it
            dataGeneric DISP = new dataGeneric(dt, "ServerDBList");
            DISP.grid = this.gridServerDB;
            DISP.grid.ZendeLia_AllowAddRows = true;
            DISP.grid.ZendeLia_AllowEditRows = false;
            DISP.grid.ZendeLia_AllowRemoveRows = true;
            DISP.grid.ZendeLia_AllowMultiSelect = false;
            DISP.grid.ZendeLia_ID = "ServerDBList";
            DISP.InitGrid(true);

            // Replaces the data class's default add and remove handlers with the form's own, so
            // adding or deleting changes the stored checklist instead of the grid table directly.
            // The rows are then reloaded through the RefreshFetchData handler attached here.
            // LoadGridData is called only from Load, so these handlers are attached once.
            this.gridServerDB.SelectionEdit -= new EventHandler<SelectionEditEventArgs>(DISP.grid_SelectionEdit);
            this.gridServerDB.SelectionEdit += new EventHandler<SelectionEditEventArgs>(this.gridServerDB_SelectionEdit);
            this.gridServerDB.OnRemoveSelectedRows -= new EventHandler<QuestionEventArgs>(DISP.grid_OnRemoveSelectedRows);
            this.gridServerDB.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(this.gridServerDB_OnRemoveSelectedRows);
            this.gridServerDB.RefreshFetchData += new EventHandler<RefreshEventArgs>(this.gridServerDB_RefreshFetchData);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Response is set to false first, so every path leaves it false. Add mode picks a server
        /// and then a database. A manual server name typed in the pick dialog is preferred over the
        /// picked row when manual names are allowed and the name is not empty. Cancelling either
        /// pick returns with no change to the checklist.
        /// </summary>
        private void gridServerDB_SelectionEdit(object sender, SelectionEditEventArgs e) {
            if (sender is ZendeLiaGrid) {
                e.Response = false;
                if (e.Mode == MultiEdit.Mode.addMode) {
                    // Get the server
                    bool allowManualServername = true;
                    String strServer = "";
                    dataServer DISP = new dataServer(allowManualServername);
                    DataRow row = DISP.GetSelectedItem(this);
                    if (row != null) {
                        if (allowManualServername && !String.IsNullOrEmpty(DISP.dlgPickList?.ManualServerName)) {
                            strServer = DISP.dlgPickList.ManualServerName;
                        }
                        else {
                            strServer = row["Server"] as String;
                        }
                        // Get the database
                        row = new dataDbName(strServer, DatabaseType.AnyData).GetSelectedItem(this);
                        if (row != null) {
                            // Set up the values
                            SchedulerVars.ProviderType = userVars.providerType;
                            List<String> checklist = SchedulerVars.SchedulerChecklist;
                            String strServerName = row["ServerName"] as String;
                            String strDbName = row["DbName"] as String;
                            // Same three-letter App rule as in LoadGridData.
                            String strApp = (!String.IsNullOrEmpty(userVars.dbLicenseName) && userVars.dbLicenseName.Length >= 3
                                ? userVars.dbLicenseName.Substring(0, 3) : "WAS");
                            // Both string forms are built so that a legacy two-part entry for the
                            // pair is replaced by its three-part form. For example, server "SRV",
                            // database "Db1" and license "XYZCorp" remove "SRV|Db1" and add
                            // "SRV|Db1|XYZ" if it is not already present, so no duplicates are
                            // added.
                            String strCheck = String.Format("{0}|{1}", strServerName, strDbName);
                            String strCheckApp = String.Format("{0}|{1}|{2}", strServerName, strDbName, strApp);
                            if (checklist.Contains(strCheck)) {
                                checklist.Remove(strCheck);
                            }
                            if (!checklist.Contains(strCheckApp)) {
                                checklist.Add(strCheckApp);
                            }
                            // The edited list is assigned back to the property, so the stored
                            // checklist changes only through this setter.
                            SchedulerVars.SchedulerChecklist = checklist;
                            // Mark this DB for the scheduler check in the database connection options
                            Sql.SetOption(userVars.providerType, strServer, row["DbName"] as String, "SchedulerCheck", true);

                            this.gridServerDB.RefreshBegin();
                        }
                    }
                }
            }
            else if (sender is ToolStripItem) {
                // Remove the DropDown item
                if (this.gridServerDB.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar")) {
                    this.gridServerDB.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");
                }
            }
        }

        /// <summary>
        /// Response is set to false, and the list changes only after the user confirms with Yes.
        /// The new list keeps every entry whose server or database differs from the selected row,
        /// so both the two-part and three-part forms of that pair are dropped. For example,
        /// selecting SRV/Db1 turns ["SRV|Db1", "SRV|Db1|XYZ", "SRV|Db2|XYZ"] into ["SRV|Db2|XYZ"].
        /// Entries with any other part count are not copied, and the comparison is case-sensitive.
        /// </summary>
        private void gridServerDB_OnRemoveSelectedRows(object sender, QuestionEventArgs e) {
            e.Response = false;
            if (ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.msg_Delete, this.gridServerDB.Text, this.gridServerDB.ZendeLia_SelectedRows.Count), null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                List<String> checklist = SchedulerVars.SchedulerChecklist;
                List<String> newCheckList = new List<String>();
                foreach (DataRowView viewRow in this.gridServerDB.ZendeLia_SelectedRows) {
                    foreach (String check in checklist) {
                        String[] checks = check.Split('|');
                        if (checks.Length == 2) {
                            if (((checks[0] != viewRow["ServerName"] as String) || (checks[1] != viewRow["DbName"] as String))
                                && !newCheckList.Contains(check)) {
                                newCheckList.Add(check);
                            }
                        }
                        else if (checks.Length == 3) {
                            if ((checks[0] != viewRow["ServerName"] as String) || (checks[1] != viewRow["DbName"] as String)) {
                                if (!newCheckList.Contains(check)) {
                                    newCheckList.Add(check);
                                }
                            }
                        }
                    }
                }

                SchedulerVars.SchedulerChecklist = newCheckList;
                this.gridServerDB.RefreshBegin();
            }
        }

        /// <summary>
        /// Clones the bound table's schema and fills it from the checklist with the same parsing
        /// rules as LoadGridData. It then clears the bound table and merges the new rows in, so the
        /// binding source keeps the same DataTable instance rather than getting a new one.
        /// </summary>
        private void gridServerDB_RefreshFetchData(object sender, RefreshEventArgs e) {
            DataTable newTable = ((DataTable)this.gridServerDB.ZendeLia_BindingSource.DataSource).Clone();
            foreach (String check in SchedulerVars.SchedulerChecklist) {
                String[] checks = check.Split('|');
                if (checks.Length == 2) {
                    // The app string is missing, so create one and add to the table
                    DataRow newRow = newTable.NewRow();
                    newRow["ServerName"] = checks[0];
                    newRow["DbName"] = checks[1];
                    newRow["App"] = (!String.IsNullOrEmpty(userVars.dbLicenseName) && userVars.dbLicenseName.Length >= 3
                        ? userVars.dbLicenseName.Substring(0, 3)
                        : "WAS");
                    newTable.Rows.Add(newRow);
                }
                else if (checks.Length == 3) {
                    DataRow newRow = newTable.NewRow();
                    newRow["ServerName"] = checks[0];
                    newRow["DbName"] = checks[1];
                    newRow["App"] = checks[2];
                    newTable.Rows.Add(newRow);
                }
            }
            ((DataTable)this.gridServerDB.ZendeLia_BindingSource.DataSource).Clear();
            ((DataTable)this.gridServerDB.ZendeLia_BindingSource.DataSource).Merge(newTable);
        }
        #endregion
    }
}
