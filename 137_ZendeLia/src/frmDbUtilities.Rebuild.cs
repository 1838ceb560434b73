/*
 * Implements three pages of the database utilities form: a grid of Btrieve file statistics for
 * each data table, a page that rebuilds or reconstructs a Pervasive file, and a registry page for
 * display formats. Table names come from _rebuildTable rows of type "Data". Names whose SqlString
 * holds a "{0}" placeholder are expanded once per Facility row by prefixing the facility
 * directory, and each name is resolved to a file through the X$File dictionary under _dbPath. On
 * the rebuild page, _rebuild_oldFile and _rebuild_newFile carry state between handlers:
 * VerifyFileSelection sets them, then VerifyMethodSelection and VerifyButtonStatus run in that
 * order, and _btnRebuild_Click uses them. Format settings are read from and written to a per-user
 * options registry key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

using Microsoft.Win32;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class frmDbUtilities : ZendeLiaForm
    {
        #region Tables Page
        /// <summary>
        /// Refreshes the table-statistics grid. It collects one row per dictionary table into a
        /// fresh DataTable inside a progress dialog, then copies that into the grid's bound table.
        /// Top-level tables are loaded first, then each facility's expanded tables. When no
        /// database connection opens, the grid is simply cleared.
        /// </summary>
        private void grdDbTables_OnRefreshContent(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The sender is the grid that raised the refresh; its binding source must already hold
            // a DataTable for the Clear and Merge at the end.
            ZendeLiaGrid grdDbTables = (ZendeLiaGrid)sender;

            // Set up the new DataTable
            DataTable dt = new DataTable();
            // The column order must match the object arrays passed to dt.Rows.Add below: name,
            // five Btrieve statistics, version, then short file name and directory.
            dt.Columns.Add("TableName").MaxLength = int.MaxValue;
            dt.Columns.Add("FileSize", typeof(long));
            dt.Columns.Add("NumRecords", typeof(long));
            dt.Columns.Add("RecordLength", typeof(int));
            dt.Columns.Add("Variable", typeof(bool));
            dt.Columns.Add("NumIndexes", typeof(int));
            // FileVersion is a double because the raw integer version is divided by 10 before
            // storing, e.g. 95 becomes 9.5.
            dt.Columns.Add("FileVersion", typeof(double));
            dt.Columns.Add("FileName").MaxLength = int.MaxValue;
            dt.Columns.Add("DirectoryName").MaxLength = int.MaxValue;

            // Load the DbTables
            if (_rebuildTable == null)
                _rebuildTable = new DatabaseTables(null).CreateTable;

            // Load the top level table data
            using (Sql sql = new Sql(_serverName, _dbName, true))
            {
                // Every query below shares this one connection; nothing is loaded when it fails to
                // open.
                if (sql != null && sql.ConnectionOpen)
                {
                    // The loading runs in the callback given to the progress dialog, which reports
                    // status text and bar position through the progress argument.
                    ZendeLiaProgress.ShowDialog(this, null, (progress) =>
                    {
                        progress.Style = ProgressBarStyle.Continuous;

                        // Top-level tables are "Data" rows whose SqlString has no "{0}"
                        // placeholder; rows with the placeholder are expanded per facility further
                        // down.
                        var dbTableItems = _rebuildTable.AsEnumerable().Where(item => "Data".Equals(item["TypeName"]) &&
                                                                                       !item["SqlString"].ToString().Contains("{0}"));
                        progress.Status = "Loading top-level table information...";
                        // For this phase the bar's range is the number of top-level tables, with
                        // one Increment per table.
                        progress.MaxBarSize = dbTableItems.Count();

                        foreach (DataRow row in dbTableItems)
                        {
                            string fileName = null;
                            string dirName = null;
                            string shortName = null;

                            string tableName = row["TableName"] as string;
                            // Looks up the table's relative file location in the X$File
                            // dictionary; the name passes through StringEx.SqlSafe before it goes
                            // into the quoted literal.
                            string fileLoc = sql.ReadString("SELECT Xf$Loc FROM \"X$File\" WHERE Xf$Name = '" + StringEx.SqlSafe(tableName) + "'");
                            // With no database path or no dictionary entry, the row is still added
                            // with null statistics and null file names, so the table still appears
                            // in the grid.
                            if (!string.IsNullOrEmpty(_dbPath) && !string.IsNullOrEmpty(fileLoc))
                            {
                                fileName = Path.Combine(_dbPath, fileLoc);
                                FileInfo fileInfo = new FileInfo(fileName);

                                // When the dictionary entry exists but the file is not on disk, no
                                // row is added for that table.
                                if (fileInfo.Exists)
                                {
                                    fileName = fileInfo.FullName;
                                    dirName = fileInfo.DirectoryName;
                                    shortName = fileInfo.Name;

                                    // BtrieveStat fills the statistics when it returns true; on
                                    // false the row keeps the file names but has null statistics.
                                    if (PervasiveDti.BtrieveStat(fileName, out long FileSize, out long NumRecords,
                                                                 out int RecordLength, out bool Variable, out int NumIndexes, out int FileVersion))
                                    {
                                        dt.Rows.Add(new object[] { tableName, FileSize, NumRecords, RecordLength,
                                                                   Variable, NumIndexes, FileVersion / 10.0, shortName, dirName });
                                    }
                                    else
                                    {
                                        dt.Rows.Add(new object[] { tableName, null, null, null, null, null, null, shortName, dirName });
                                    }
                                }
                            }
                            else
                            {
                                dt.Rows.Add(new object[] { tableName, null, null, null, null, null, null, shortName, dirName });
                            }

                            // Increments once per table, whether or not a row was added.
                            progress.Increment();
                        }

                        // Load the table data for each facility
                        DataTable facilityTable = sql.ReadDataTable("SELECT Directory, FacName FROM Facility");
                        // The bar is reset for the second phase and moves once per facility, not
                        // once per table.
                        progress.MaxBarSize = facilityTable.Rows.Count;

                        foreach (DataRow facility in facilityTable.Rows)
                        {
                            progress.Status = string.Format("Loading tables for facility \"{0}\"", facility["FacName"]);
                            // The facility's Directory value prefixes its expanded table names,
                            // e.g. "DATA_001" with "Orders" gives "DATA_001_Orders".
                            string dirBase = facility["Directory"].ToString();

                            // Expand for the facility
                            var dbTableSubItems = _rebuildTable.AsEnumerable().Where(item => "Data".Equals(item["TypeName"]) &&
                                                                                 item["SqlString"].ToString().Contains("{0}"));
                            foreach (DataRow row in dbTableSubItems)
                            {
                                string fileName = null;
                                string dirName = null;
                                string shortName = null;

                                string tableName = dirBase + "_" + row["TableName"]?.ToString();
                                // An expanded "oldDataView" entry is looked up under the DataView
                                // name instead, e.g. "DATA_001_oldDataView" becomes
                                // "DATA_001_DataView".
                                if (tableName.Equals(string.Format("{0}_oldDataView", dirBase)))
                                    tableName = string.Format("{0}_DataView", dirBase);

                                string fileLoc = sql.ReadString("SELECT Xf$Loc FROM \"X$File\" WHERE Xf$Name = '" + StringEx.SqlSafe(tableName) + "'");
                                if (!string.IsNullOrEmpty(_dbPath) && !string.IsNullOrEmpty(fileLoc))
                                {
                                    fileName = Path.Combine(_dbPath, fileLoc);
                                    FileInfo fileInfo = new FileInfo(fileName);

                                    if (fileInfo.Exists)
                                    {
                                        fileName = fileInfo.FullName;
                                        dirName = fileInfo.DirectoryName;
                                        shortName = fileInfo.Name;

                                        if (PervasiveDti.BtrieveStat(fileName, out long FileSize, out long NumRecords,
                                                                     out int RecordLength, out bool Variable, out int NumIndexes, out int FileVersion))
                                        {
                                            dt.Rows.Add(new object[] { tableName, FileSize, NumRecords, RecordLength,
                                                                       Variable, NumIndexes, FileVersion / 10.0, shortName, dirName });
                                        }
                                        else
                                        {
                                            dt.Rows.Add(new object[] { tableName, null, null, null, null, null, null, shortName, dirName });
                                        }
                                    }
                                }
                                else
                                {
                                    dt.Rows.Add(new object[] { tableName, null, null, null, null, null, null, shortName, dirName });
                                }
                            }

                            // Placed after the inner loop, so the bar moves once per facility no
                            // matter how many tables it has.
                            progress.Increment();
                        }
                    });
                }
            }

            // Set the underlying DataSource
            ((DataTable)grdDbTables.ZendeLia_BindingSource.DataSource).Clear();
            ((DataTable)grdDbTables.ZendeLia_BindingSource.DataSource).Merge(dt);
            // The bound DataTable is cleared and merged with dt instead of being replaced, so the
            // grid keeps its data source; sorting by TableName mixes top-level and facility tables
            // into one alphabetical list.
            grdDbTables.ZendeLia_BindingSource.Sort = "TableName";

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Formats two columns for display only. Cells holding DBNull, from tables whose statistics
        /// could not be read, are left as they are.
        /// </summary>
        private void grdDbTables_FormatText(object sender, FormatTextEventArgs e)
        {
            C1TrueDBGrid tempC1Grid = (C1.Win.C1TrueDBGrid.C1TrueDBGrid)sender;
            switch (e.Column.DataField)
            {
                case "FileVersion":
                    if (!(tempC1Grid[e.Row, e.Column.DataField] is DBNull))
                    {
                        // Shows one decimal place, e.g. 9.5 or 7.0.
                        e.Value = ((double)tempC1Grid[e.Row, e.Column.DataField]).ToString("0.0");
                    }
                    break;
                case "FileSize":
                    if (!(tempC1Grid[e.Row, e.Column.DataField] is DBNull))
                    {
                        // The size is stored as long and converted to ulong to call
                        // ToStringMemory.
                        e.Value = ((ulong)(long)tempC1Grid[e.Row, e.Column.DataField]).ToStringMemory(1);
                    }
                    break;
            }
        }

        #endregion

        #region Rebuild Page

        #region Initialization
        /// <summary>
        /// Fills the rebuild page's table list and sets its defaults, and does nothing once the
        /// combo already has items. The list only includes tables that have a non-empty X$File
        /// location; it does not check whether the file exists on disk.
        /// </summary>
        private void DbRebuild_Init()
        {
            if (cmbTableName.Items.Count == 0)
            {
                // Buttons, handlers and bindings are set up only on the first pass.
                bool firstInit = cmbTableName.DataBindings.Count == 0;
                // Toolbar buttons and click handlers are added only when no bindings exist yet. If
                // the table list came back empty, a second call repeats the loading but adds no
                // duplicate buttons or handlers.
                if (firstInit)
                {
                    // Build the toolStrip items
                    btnRebuild.Name = "btnRebuild";
                    btnRebuild.Image = ZendeLiaImaging.GetOffice2013Image16("CustomizeGrid");
                    btnRebuild.ImageAlign = ContentAlignment.MiddleLeft;
                    btnRebuild.Alignment = ToolStripItemAlignment.Right;
                    btnRebuild.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    btnRebuild.Text = "Rebuild";
                    btnRebuild.Click += new EventHandler(_btnRebuild_Click);
                    toolStripRebuild.Items.Add(btnRebuild);

                    btnRebuildProps.Name = "btnRebuildProps";
                    btnRebuildProps.Image = ZendeLiaImaging.GetOffice2013Image16("Properties");
                    btnRebuildProps.ImageAlign = ContentAlignment.MiddleLeft;
                    btnRebuildProps.Alignment = ToolStripItemAlignment.Right;
                    btnRebuildProps.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    btnRebuildProps.Padding = new Padding(0, 0, 10, 0);
                    btnRebuildProps.Text = "Properties";
                    btnRebuildProps.Click += new EventHandler(_btnRebuildProps_Click);
                    toolStripRebuild.Items.Add(btnRebuildProps);
                }

                toolStripRebuild.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

                // Select which table
                tableLayoutPanel4.Enabled = _dbAdminAccess;
                // The table-name source and a normal rebuild are the default choices each time the
                // list is loaded.
                rdoTableName.Checked = true;
                rdoRebuildNormal.Checked = true;

                // Load the DbTables
                if (_rebuildTable == null)
                    _rebuildTable = new DatabaseTables(null).CreateTable;

                // Find top-level tables from the database
                using (Sql sql = new Sql(_serverName, _dbName, true))
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        var dbTableItems = _rebuildTable.AsEnumerable().Where(item => "Data".Equals(item["TypeName"]) &&
                                                                                       !item["SqlString"].ToString().Contains("{0}"));
                        foreach (DataRow row in dbTableItems)
                        {
                            string tableName = row["TableName"] as string;
                            // A table is listed only when the dictionary returns a non-empty
                            // location for it.
                            if (!string.IsNullOrEmpty(sql.ReadString("SELECT Xf$Loc FROM \"X$File\" WHERE Xf$Name = '" + StringEx.SqlSafe(tableName) + "'")))
                                cmbTableName.Items.Add(tableName);
                        }

                        // Find expanded tables from the database
                        DataTable facilityTable = sql.ReadDataTable("SELECT Directory FROM Facility");
                        foreach (DataRow facility in facilityTable.Rows)
                        {
                            // A null Directory value leaves the prefix empty, giving names like
                            // "_Orders".
                            string dirBase = facility["Directory"] as string;
                            var dbTableSubItems = _rebuildTable.AsEnumerable().Where(item => "Data".Equals(item["TypeName"]) &&
                                                                                             item["SqlString"].ToString().Contains("{0}"));
                            foreach (DataRow row in dbTableSubItems)
                            {
                                // Facility names are built as Directory + "_" + table name, the
                                // form that _btnRebuild_Click later splits on the DATA_ prefix.
                                string tableName = dirBase + "_" + row["TableName"]?.ToString();
                                if (!string.IsNullOrEmpty(sql.ReadString("SELECT Xf$Loc FROM \"X$File\" WHERE Xf$Name = '" + StringEx.SqlSafe(tableName) + "'")))
                                    cmbTableName.Items.Add(tableName);
                            }
                        }
                    }
                }

                // Bind enabled
                if (firstInit)
                {
                    // Each input is enabled only while its radio button is checked. These bindings
                    // are added once, and their presence is what marks later calls as not first.
                    cmbTableName.DataBindings.Add("Enabled", rdoTableName, "Checked");
                    chkReplace.DataBindings.Add("Enabled", rdoTableName, "Checked");
                    txtSource.DataBindings.Add("Enabled", rdoFileNames, "Checked");
                    btnSource.DataBindings.Add("Enabled", rdoFileNames, "Checked");
                    txtDestination.DataBindings.Add("Enabled", rdoFileNames, "Checked");
                    btnDestination.DataBindings.Add("Enabled", rdoFileNames, "Checked");
                    cmbRebuildIndex.DataBindings.Add("Enabled", rdoRebuildIndexed, "Checked");
                    cmbReconstructIndex.DataBindings.Add("Enabled", rdoReconstructIndexed, "Checked");
                    txtStart.DataBindings.Add("Enabled", rdoReconstructRange, "Checked");
                    txtEnd.DataBindings.Add("Enabled", rdoReconstructRange, "Checked");
                }
            }
        }
        #endregion

        #region Select File Events
        /// <summary>
        /// Opens a file picker for the source Btrieve file. It starts in the path from the text box
        /// when that can be resolved, otherwise in the database folder.
        /// </summary>
        private void btnSource_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (!string.IsNullOrEmpty(txtSource.Text))
            {
                // DirectoryInfo throws on a malformed path; the exception is swallowed, so the
                // dialog keeps its default start folder.
                try { dialog.InitialDirectory = new DirectoryInfo(txtSource.Text).FullName; }
                catch { }
            }
            else
            {
                dialog.InitialDirectory = _dbPath;
            }

            dialog.Filter = Resources.fileDialog_Filter_Pervasive;
            // RestoreDirectory restores the process's current directory after the dialog closes.
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtSource.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Works like the source picker, but when the destination box is empty it falls back to the
        /// source path, then to the database folder.
        /// </summary>
        private void btnDestination_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (!string.IsNullOrEmpty(txtDestination.Text))
            {
                try { dialog.InitialDirectory = new DirectoryInfo(txtDestination.Text).FullName; }
                catch { }
            }
            else if (!string.IsNullOrEmpty(txtSource.Text))
            {
                try { dialog.InitialDirectory = new DirectoryInfo(txtSource.Text).FullName; }
                catch { }
            }
            else
            {
                dialog.InitialDirectory = _dbPath;
            }

            dialog.Filter = Resources.fileDialog_Filter_Pervasive;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtDestination.Text = dialog.FileName;
            }
        }
        #endregion

        #region Select Method Events
        private void btnStart_Click(object sender, EventArgs e)
        {
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refills the index list each time it drops down, using the index numbers BtrieveIndexes
        /// reports for the current source file; with no source file the list stays empty.
        /// </summary>
        private void cmbIndex_DropDown(object sender, EventArgs e)
        {
            (sender as ComboBox).Items.Clear();
            if (!string.IsNullOrEmpty(_rebuild_oldFile))
            {
                (sender as ComboBox).Items.AddRange(PervasiveDti.BtrieveIndexes(_rebuild_oldFile).Select(item => item.ToString()).ToArray());
            }
        }
        #endregion

        #region Verify Controls Status
        /// <summary>
        /// Runs when the source choice changes. It clears the inputs of the unselected source,
        /// recomputes both file paths from scratch, then chains into VerifyMethodSelection and
        /// VerifyButtonStatus.
        /// </summary>
        private void VerifyFileSelection(object sender, EventArgs e)
        {
            // Clear paired item
            if (!rdoTableName.Checked)
            {
                // Leaving table mode clears the selected table and the replace option.
                cmbTableName.SelectedIndex = -1;
                chkReplace.Checked = false;
            }
            else if (!rdoFileNames.Checked)
            {
                txtSource.Text = null;
                txtDestination.Text = null;
            }
            // Both paths are reset first, so any branch that cannot resolve a file leaves them
            // null and the Rebuild button disabled.
            _rebuild_oldFile = null;
            _rebuild_newFile = null;

            // Set file locations
            if (rdoTableName.Checked)
            {
                // Load from database
                using (Sql sql = new Sql(_serverName, _dbName, true))
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        string fileLoc = sql.ReadString("SELECT Xf$Loc FROM \"X$File\" WHERE Xf$Name = '" + StringEx.SqlSafe(cmbTableName.SelectedItem as string) + "'");
                        if (!string.IsNullOrEmpty(fileLoc))
                        {
                            FileInfo fileInfo = new FileInfo(Path.Combine(_dbPath, fileLoc));
                            if (fileInfo.Exists)
                            {
                                _rebuild_oldFile = fileInfo.FullName;
                                // In table mode the target is the same file with a .tmp extension,
                                // e.g. C:\Db\Orders.mkd gives C:\Db\Orders.tmp; _btnRebuild_Click
                                // may replace it later.
                                _rebuild_newFile = Path.ChangeExtension(fileInfo.FullName, ".tmp");
                            }
                        }
                    }
                }
            }
            else if (rdoFileNames.Checked)
            {
                // In file mode each path is set only if that file already exists, so the
                // destination must already be on disk. An exception from either path skips the
                // rest of the block.
                try
                {
                    FileInfo sourceInfo = new FileInfo(txtSource.Text);
                    if (sourceInfo.Exists)
                    {
                        _rebuild_oldFile = sourceInfo.FullName;
                    }
                    FileInfo destinationInfo = new FileInfo(txtDestination.Text);
                    if (destinationInfo.Exists)
                    {
                        _rebuild_newFile = destinationInfo.FullName;
                    }
                }
                catch { }
            }

            VerifyMethodSelection(sender, e);
        }

        /// <summary>
        /// Clears the inputs of each rebuild method that is not selected. For a selected indexed
        /// method, it checks that the chosen index number still exists in the current source file
        /// and drops the selection otherwise.
        /// </summary>
        private void VerifyMethodSelection(object sender, EventArgs e)
        {
            // Clear paired item
            if (!rdoRebuildIndexed.Checked)
            {
                cmbRebuildIndex.SelectedIndex = -1;
            }
            if (!rdoReconstructIndexed.Checked)
            {
                cmbReconstructIndex.SelectedIndex = -1;
            }
            if (!rdoReconstructRange.Checked)
            {
                txtStart.Text = null;
                txtEnd.Text = null;
            }

            // Reset paired item
            if (rdoRebuildIndexed.Checked)
            {
                string indexNum = cmbRebuildIndex.SelectedItem as string;
                if (!string.IsNullOrEmpty(indexNum))
                {
                    if (!string.IsNullOrEmpty(_rebuild_oldFile))
                    {
                        int value = 0;
                        // A non-numeric item leaves value at 0, which is then checked against the
                        // file's index list like any other number.
                        int.TryParse(indexNum, out value);
                        if (!PervasiveDti.BtrieveIndexes(_rebuild_oldFile).Contains(value))
                        {
                            cmbRebuildIndex.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        // With no source file an index selection cannot be confirmed, so it is
                        // cleared.
                        cmbRebuildIndex.SelectedIndex = -1;
                    }
                }
            }
            else if (rdoReconstructIndexed.Checked)
            {
                string indexNum = cmbReconstructIndex.SelectedItem as string;
                if (!string.IsNullOrEmpty(indexNum))
                {
                    if (!string.IsNullOrEmpty(_rebuild_oldFile))
                    {
                        int value = 0;
                        int.TryParse(indexNum, out value);
                        if (!PervasiveDti.BtrieveIndexes(_rebuild_oldFile).Contains(value))
                        {
                            cmbReconstructIndex.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        cmbReconstructIndex.SelectedIndex = -1;
                    }
                }
            }

            VerifyButtonStatus(sender, e);
        }

        /// <summary>
        /// Properties needs only a source file; Rebuild needs both files plus whatever input its
        /// selected method requires.
        /// </summary>
        private void VerifyButtonStatus(object sender, EventArgs e)
        {
            btnRebuildProps.Enabled = !string.IsNullOrEmpty(_rebuild_oldFile);
            if (btnRebuild.Enabled = !string.IsNullOrEmpty(_rebuild_oldFile) && !string.IsNullOrEmpty(_rebuild_newFile))
            {
                // Normal and forced modes need no extra input, indexed modes need a selected
                // index, and range mode needs text in both bounds. For example, start "10" with an
                // empty end keeps the button disabled.
                btnRebuild.Enabled = rdoRebuildNormal.Checked ||
                                    (rdoRebuildIndexed.Checked && cmbRebuildIndex.SelectedIndex >= 0) ||
                                    (rdoReconstructIndexed.Checked && cmbReconstructIndex.SelectedIndex >= 0) ||
                                    (rdoReconstructRange.Checked && !(string.IsNullOrEmpty(txtStart.Text) || string.IsNullOrEmpty(txtEnd.Text))) ||        // Must specify both boundaries
                                     rdoReconstructForce.Checked;
            }
            else
            {
                btnRebuild.Enabled = false;
            }
        }
        #endregion

        #region Perform Rebuild

        #region C1 Feedback
        /// <summary>
        /// Progress callback passed to BtrieveFileRebuild. Below 100 it shows the percentage as the
        /// toolstrip status; at 100 or more it restores the normal status through SetStatus.
        /// </summary>
        public bool Feedback(int Percent)
        {
            if (Percent < 100)
            {
                toolStripRebuild.ZendeLia_StatusText = string.Format(Resources.msg_PercentComplete, Percent.ToString());
            }
            else
            {
                SetStatus();
            }
            // DoEvents lets the form repaint and handle messages between progress reports while
            // the rebuild call runs.
            Application.DoEvents();
            // Always returns true to the caller.
            return true;
        }
        #endregion

        #region Rebuild
        /// <summary>
        /// Runs the selected rebuild from _rebuild_oldFile into _rebuild_newFile. In table mode it
        /// first creates an empty target file from the table's stored create statement, so the
        /// target carries the index definitions from that statement.
        /// </summary>
        private void _btnRebuild_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_rebuild_oldFile) && !string.IsNullOrEmpty(_rebuild_newFile))
            {
                Cursor.Current = Cursors.WaitCursor;

                // If we are replacing the table, then perform an alternate rebuild
                if (rdoTableName.Checked)
                {
                    string tableName = (string)cmbTableName.SelectedItem;
                    // Facility tables are recognised by the DATA_ prefix: the first 8 characters
                    // are the directory, and the key starts after the separator at position 8. For
                    // example, "DATA_001_Orders" gives "DATA_001" and "Orders".
                    string dirName = tableName.StartsWith("DATA_") ? tableName.Substring(0, 8) : null;
                    string tableKey = dirName != null ? tableName.Substring(9) : tableName;
                    // Find searches _rebuildTable by its primary key. With no matching row the
                    // file creation is skipped and control falls through to the destination check
                    // below.
                    DataRow row = _rebuildTable.Rows.Find(tableKey);
                    if (row != null)
                    {
                        string sqlString = row["SqlString"] as string;
                        // Proceeds for facility tables, or for top-level tables whose statement
                        // has no {0} placeholder; string.Format fills {0} with the directory.
                        if (dirName != null || !sqlString.Contains("{0}"))
                        {
                            sqlString = string.Format(sqlString, dirName);

                            // Must be:  INDEX N IN DICTIONARY [ USING 'Filename' [ NOCREATE ] ] - Create the untruncated file name
                            string newFileLoc = null;
                            int findLoc = -1, endLoc = -1;
                            // The file name inside USING '...' gets a .tmp extension and a 2
                            // before its first dot, e.g. Orders.mkd becomes Orders2.tmp. This
                            // differs from the Orders.tmp name that VerifyFileSelection sets.
                            findLoc = sqlString.IndexOf("USING '", StringComparison.OrdinalIgnoreCase);
                            if (findLoc >= 0)
                            {
                                findLoc += "USING '".Length;
                                endLoc = sqlString.IndexOf('\'', findLoc);
                                if (endLoc >= 0)
                                {
                                    newFileLoc = sqlString.Substring(findLoc, endLoc - findLoc);
                                    newFileLoc = Path.ChangeExtension(newFileLoc, ".tmp");
                                    int location = newFileLoc.IndexOf('.');
                                    newFileLoc = newFileLoc.Insert(location, "2");
                                    sqlString = sqlString.Substring(0, findLoc) + newFileLoc + sqlString.Substring(endLoc);

                                    // Handle the indexes by creating a test table
                                    findLoc = sqlString.IndexOf(" TABLE ", StringComparison.OrdinalIgnoreCase);
                                    if (findLoc >= 0)
                                    {
                                        findLoc += " TABLE ".Length;
                                        endLoc = sqlString.IndexOf(" USING ", findLoc);
                                        if (endLoc >= 0)
                                        {
                                            string originalFSpec = sqlString.Substring(findLoc, endLoc - findLoc).TrimEnd();

                                            // Replace with our temporary test table name
                                            sqlString = sqlString.Replace(" TABLE " + originalFSpec, " TABLE \"~tmp\"");
                                            sqlString = sqlString.Replace(" ON " + originalFSpec, " ON \"~tmp\"");

                                            using (Sql sql = new Sql(_serverName, _dbName, true))
                                            {
                                                if (sql != null && sql.ConnectionOpen)
                                                {
                                                    // The Era column sets TRUENULLCREATE for tables
                                                    // created on this connection: "New" turns it on,
                                                    // anything else turns it off.
                                                    if (string.Equals((string)row["Era"], "New", StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        sql.Execute("SET TRUENULLCREATE=ON");
                                                    }
                                                    else
                                                    {
                                                        sql.Execute("SET TRUENULLCREATE=OFF");
                                                    }

                                                    // Clear the existing table, may or may not exist
                                                    if (sql.TableExists("~tmp"))
                                                    {
                                                        string tmpLoc = sql.ReadString("SELECT Xf$Loc FROM X$File WHERE Xf$Name = '~tmp'");
                                                        if (File.Exists(_dbPath + "\\" + tmpLoc))
                                                        {
                                                            sql.Execute("DROP TABLE \"~tmp\"");
                                                        }
                                                        else
                                                        {
                                                            sql.Execute("DROP TABLE \"~tmp\" IN DICTIONARY");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        File.Delete(_dbPath + "\\" + newFileLoc);
                                                    }


                                                    // Create the file with the index objects
                                                    sql.ExecuteMultiple(sqlString);
                                                    // Dropping ~tmp IN DICTIONARY removes only the
                                                    // dictionary entry. The newly created file, with its
                                                    // indexes, stays on disk as the rebuild target.
                                                    sql.Execute("DROP TABLE \"~tmp\" IN DICTIONARY");
                                                }
                                            }

                                            // Reset the file names to the altered ones
                                            FileInfo sourceInfo = new FileInfo(_dbPath + "\\" + newFileLoc);
                                            // The created file becomes the rebuild destination; if
                                            // it is missing, an error is shown and the destination
                                            // is cleared.
                                            if (sourceInfo.Exists)
                                            {
                                                _rebuild_newFile = sourceInfo.FullName;
                                            }
                                            else
                                            {
                                                _rebuild_newFile = null;
                                                ErrorHandler.Show(string.Format(Resources.err_InvalidItem, "Filename"), sourceInfo.FullName);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Table mode stops here when there is no destination. If any of the statement
                    // parsing steps did not match, the destination set by VerifyFileSelection is
                    // used unchanged.
                    if (string.IsNullOrEmpty(_rebuild_newFile))
                    {
                        return;
                    }
                }

                // Ready to rebuild a Pervasive file
                if (rdoRebuildNormal.Checked)
                {
                    // Each method passes a mode number from 0 to 4 with its index number and range
                    // bounds; the branches differ only in those arguments.
                    int Unrecoverable = 0;
                    if (PervasiveDti.BtrieveFileRebuild(_rebuild_oldFile, _rebuild_newFile, 0, 0, 0, 0, out Unrecoverable, Feedback))
                    {
                        // On success with Replace checked, ReplaceBtrieve gets the new file, the
                        // original, and a backup name made by appending .bak to the original, e.g.
                        // Orders.mkd.bak.
                        if (chkReplace.Checked)
                        {
                            PervasiveDti.ReplaceBtrieve(_rebuild_newFile, _rebuild_oldFile, _rebuild_oldFile + ".bak");
                        }
                        // A nonzero unrecoverable count is appended on a new line after the
                        // current status text.
                        if (Unrecoverable > 0)
                        {
                            toolStripRebuild.ZendeLia_StatusText += "\n" + string.Format(Resources.frm_DbUtilities_DbR_Unrecoverable, Unrecoverable);
                        }
                    }
                    else
                    {
                        ErrorHandler.Show(string.Format(Resources.err_Create, Resources.frm_DbUtilities_DbR_File), _rebuild_newFile);
                    }
                }
                else if (rdoRebuildIndexed.Checked)
                {
                    int Unrecoverable = 0;
                    int value = 0;
                    // A missing or non-numeric selection leaves the index number at 0.
                    int.TryParse(cmbRebuildIndex.SelectedItem as string, out value);
                    if (PervasiveDti.BtrieveFileRebuild(_rebuild_oldFile, _rebuild_newFile, 1, value, 0, 0, out Unrecoverable, Feedback))
                    {
                        if (chkReplace.Checked)
                        {
                            PervasiveDti.ReplaceBtrieve(_rebuild_newFile, _rebuild_oldFile, _rebuild_oldFile + ".bak");
                        }
                        if (Unrecoverable > 0)
                        {
                            toolStripRebuild.ZendeLia_StatusText += "\n" + string.Format(Resources.frm_DbUtilities_DbR_Unrecoverable, Unrecoverable);
                        }
                    }
                    else
                    {
                        ErrorHandler.Show(string.Format(Resources.err_Create, Resources.frm_DbUtilities_DbR_File), _rebuild_newFile);
                    }
                }
                else if (rdoReconstructIndexed.Checked)
                {
                    int Unrecoverable = 0;
                    int value = 0;
                    int.TryParse(cmbReconstructIndex.SelectedItem as string, out value);
                    if (PervasiveDti.BtrieveFileRebuild(_rebuild_oldFile, _rebuild_newFile, 2, value, 0, 0, out Unrecoverable, Feedback))
                    {
                        if (chkReplace.Checked)
                        {
                            PervasiveDti.ReplaceBtrieve(_rebuild_newFile, _rebuild_oldFile, _rebuild_oldFile + ".bak");
                        }
                        if (Unrecoverable > 0)
                        {
                            toolStripRebuild.ZendeLia_StatusText += "\n" + string.Format(Resources.frm_DbUtilities_DbR_Unrecoverable, Unrecoverable);
                        }
                    }
                    else
                    {
                        ErrorHandler.Show(string.Format(Resources.err_Create, Resources.frm_DbUtilities_DbR_File), _rebuild_newFile);
                    }
                }
                else if (rdoReconstructRange.Checked)
                {
                    int Unrecoverable = 0;
                    int startVal = 0;
                    // Unparsable bounds become 0; VerifyButtonStatus only checks that both boxes
                    // are non-empty.
                    int.TryParse(txtStart.Text, out startVal);
                    int endVal = 0;
                    int.TryParse(txtEnd.Text, out endVal);
                    if (PervasiveDti.BtrieveFileRebuild(_rebuild_oldFile, _rebuild_newFile, 3, 0, startVal, endVal, out Unrecoverable, Feedback))
                    {
                        if (chkReplace.Checked)
                        {
                            PervasiveDti.ReplaceBtrieve(_rebuild_newFile, _rebuild_oldFile, _rebuild_oldFile + ".bak");
                        }
                        if (Unrecoverable > 0)
                        {
                            toolStripRebuild.ZendeLia_StatusText += "\n" + string.Format(Resources.frm_DbUtilities_DbR_Unrecoverable, Unrecoverable);
                        }
                    }
                    else
                    {
                        ErrorHandler.Show(string.Format(Resources.err_Create, Resources.frm_DbUtilities_DbR_File), _rebuild_newFile);
                    }
                }
                else if (rdoReconstructForce.Checked)
                {
                    int Unrecoverable = 0;
                    if (PervasiveDti.BtrieveFileRebuild(_rebuild_oldFile, _rebuild_newFile, 4, 0, 0, 0, out Unrecoverable, Feedback))
                    {
                        if (chkReplace.Checked)
                        {
                            PervasiveDti.ReplaceBtrieve(_rebuild_newFile, _rebuild_oldFile, _rebuild_oldFile + ".bak");
                        }
                        if (Unrecoverable > 0)
                        {
                            toolStripRebuild.ZendeLia_StatusText += "\n" + string.Format(Resources.frm_DbUtilities_DbR_Unrecoverable, Unrecoverable);
                        }
                    }
                    else
                    {
                        ErrorHandler.Show(string.Format(Resources.err_Create, Resources.frm_DbUtilities_DbR_File), _rebuild_newFile);
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            else
            {
                // The error shows the source text when the source path is missing, and the
                // destination text otherwise.
                if (string.IsNullOrEmpty(_rebuild_oldFile))
                {
                    ErrorHandler.Show(string.Format(Resources.err_InvalidItem, Resources.frm_DbUtilities_DbR_File), txtSource.Text);
                }
                else
                {
                    ErrorHandler.Show(string.Format(Resources.err_InvalidItem, Resources.frm_DbUtilities_DbR_File), txtDestination.Text);
                }
            }
        }

        /// <summary>
        /// Shows the source file's Btrieve statistics in a message box titled with its file name.
        /// The variable-length label is appended to the record length when set, and the version is
        /// divided by 10 as in the grid.
        /// </summary>
        private void _btnRebuildProps_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_rebuild_oldFile))
            {
                FileInfo sourceInfo = new FileInfo(_rebuild_oldFile);
                if (PervasiveDti.BtrieveStat(_rebuild_oldFile, out long FileSize, out long NumRecords,
                                             out int RecordLength, out bool Variable, out int NumIndexes, out int FileVersion))
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.frm_DbUtilities_DbProperties_Result, sourceInfo.DirectoryName,
                                                        FileSize, NumRecords, RecordLength.ToString() +
                                                                              (Variable ? " " + Resources.frm_DbUtilities_DbProperties_Variable : null),
                                                        NumIndexes, FileVersion / 10.0), sourceInfo.Name);
                }
                else
                {
                    ErrorHandler.Show(string.Format(Resources.err_Open, _rebuild_oldFile), txtSource.Text);
                }
            }
        }
        #endregion

        #endregion

        #endregion

        #region Registry Page

        #region Initialization
        /// <summary>
        /// Fills the registry page once. The Enabled bindings added here mark the page as
        /// initialised, so later calls do nothing.
        /// </summary>
        private void DbRegistry_Init()
        {
            // Set up the form
            if (txtRegDateFormat.DataBindings.Count == 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Server / Database section
                txtRegServerName.Text = userVars.serverName;
                txtRegDbName.Text = userVars.dbName;

                // Formatting section
                string RegistryKey = "Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\Options";
                // CreateSubKey opens the options key under HKEY_CURRENT_USER, creating it when it
                // is absent.
                using (RegistryKey rg = Registry.CurrentUser.CreateSubKey(RegistryKey))
                {
                    bool useSystemDates = true;
                    // UseSystemFormats is read as a string. When it is missing or not an integer,
                    // system formats stay in use; 0 selects custom formats.
                    if (rg != null && int.TryParse((string)rg.GetValue("UseSystemFormats"), out int useSystem))
                    {
                        useSystemDates = useSystem != 0;
                    }
                    chkRegUseCustomFormats.Checked = !useSystemDates;

                    // fill in the settings for any custom formatting present
                    txtRegDateFormat.Text = userVars.dateFormat;
                    txtRegMonthFormat.Text = userVars.monthFormat;
                    txtRegTimeFormat.Text = userVars.timeFormat;

                    txtRegDateFormat.DataBindings.Add("Enabled", chkRegUseCustomFormats, "Checked");
                    txtRegMonthFormat.DataBindings.Add("Enabled", chkRegUseCustomFormats, "Checked");
                    txtRegTimeFormat.DataBindings.Add("Enabled", chkRegUseCustomFormats, "Checked");

                    // Users without admin access can see the custom formats option but cannot
                    // toggle it.
                    if (!_dbAdminAccess)
                    {
                        chkRegUseCustomFormats.Enabled = false;
                    }
                }

                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Save Registry Entries
        /// <summary>
        /// Saves a non-empty date format to userVars and to the DateFormat registry value; an empty
        /// box is reset from the registry instead.
        /// </summary>
        private void txtRegDateFormat_Validated(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtRegDateFormat.Text))
            {
                userVars.dateFormat = txtRegDateFormat.Text;
                string RegistryKey = "Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\Options";
                using (RegistryKey rg = Registry.CurrentUser.CreateSubKey(RegistryKey))
                {
                    if (rg != null)
                    {
                        rg.SetValue("DateFormat", userVars.dateFormat);
                    }
                }
            }
            else
            {
                // The value is cleared, userVars reloads from the registry, and whatever it then
                // holds is shown back in the box.
                userVars.dateFormat = null;
                userVars.ReadRegistry();
                txtRegDateFormat.Text = userVars.dateFormat;
            }
        }
        #endregion

        #endregion
    }
}
