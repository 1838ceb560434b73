/*
 * Handles editing of formula records and evaluates the built-in formula functions. Grid events
 * flow through dt_ColumnChanging, where values are normalized and FormulaText is parsed into
 * Parsed, and then dt_ColumnChanged, where each change is saved to the database or the row is
 * rolled back. The AssocLP button opens an LP pick list, and d_OnPickListInit wires it to this
 * class. When that dialog closes with OK, dataFormula_FormClosing rewrites the LP formula
 * assignments and merges the refreshed formula row back into this grid. Static func* methods each
 * take a raw parameter string and a Context and return a TypedData, with TypedData.Blank for wrong
 * argument counts or non-numeric input; GetFunctions finds them by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class dataFormula : dataBaseClass
    {
        /// <summary>
        /// Keeps the pick list's navigator and status bar in step with the current selection after
        /// every selection change.
        /// </summary>
        private void dlgPickList_Grid_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // The ShowAttached item is enabled only when exactly one row is selected, so selecting
            // two or more rows, or none, disables it.
            if (dlgPickList.zendeLiaBindingNavigator1.Items.ContainsKey("tsItem_ShowAttached"))
                dlgPickList.zendeLiaBindingNavigator1.Items["tsItem_ShowAttached"].Enabled = e.SelectedRows.Count == 1;

            // The status text puts the Orderable resource text on one line and the grid's item
            // count on the next.
            dlgPickList.zendeLiaToolStrip1.ZendeLia_StatusText = Resources.dataFormula_Orderable_Status + "\n" + grid.ZendeLia_CountItem;
        }

        // This method was created to extend the regular dataBaseClass grid_ZendeLia_OnButtonClick to manipulate each of the DataRows from our dataTable we're editing in the datagrid
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            // Get the current data row based off of the currently selected item in the datagrid
            DataRow drBC = ((DataRowView)((BindingSource)((C1.Win.C1TrueDBGrid.C1TrueDBGrid)sender).DataSource).Current).Row;

            // Get the data field from the data column that is being edited in this data row (data table)
            string strColumn = e.Column.DataColumn.DataField;

            // depending on the column being edited, call the LP or Facility pick list windows from this Formula pick list window
            if (strColumn == "AssocLP")
            {
                // The LP list is scoped to the facility named in the clicked row.
                dataLP LP = new dataLP(drBC["FacName"] as string);

                // Subscribing before ShowAssociations lets d_OnPickListInit attach this class's
                // handlers to the LP grid once the pick list is set up.
                LP.OnPickListInit += d_OnPickListInit;

                // Limits the LP query to rows bound to this formula name. Internal formulas are
                // stored with a leading "~", so an internal "Flow" is matched as "~Flow". The name
                // passes through SqlSafe because it is concatenated into the SQL text.
                LP.SqlSuper = LP.sqlContent(0) + " AND FormulaName = '" + ((IncludedType == IncludeFormulaType.InternalFormulas) ? "~" : "") + 
                    StringEx.SqlSafe(drBC["FormulaName"] as string) + "'";
                // Shows the unprefixed formula name to the user as extra header text.
                LP.AdditionalText = Resources.grd_Default_FormulaName + ": " + drBC["FormulaName"];
                // Any changes made in this LP dialog are written back by dataFormula_FormClosing,
                // not here.
                LP.ShowAssociations(null, Name);
            }
            else if(strColumn == "FacName")
            {
                // Opens a facility picker preselected on the row's current facility.
                dataFacility dataFac = new dataFacility(FacName);
                // GetSelectedItem returns null when the picker is cancelled.
                DataRow dataRow = dataFac.GetSelectedItem(null, drBC["FacName"] as string);
                // Only a picked facility replaces the cell value; a cancel leaves the old name in
                // place.
                if (dataRow != null)
                    e.Column.DataColumn.Value = dataRow["FacName"] as string;
                else
                    return;
            }
        }

        /// <summary>
        /// Replaces the LP grid's own removal handler, which d_OnPickListInit unsubscribes. Rows
        /// are dropped only from the pick list's in-memory table, and the database changes happen
        /// later when the dialog closes with OK.
        /// </summary>
        void grid_OnRemoveSelectedRows2(object sender, QuestionEventArgs e)
        {
            // Response is set to false before the user is asked, so it stays false whether the
            // user answers Yes or No.
            e.Response = false;
            ZendeLiaGrid grid = (ZendeLiaGrid)sender;
            // The prompt shows this form's title and how many rows are selected.
            if (ZendeLiaMessageBox.Show(string.Format(Resources.frm_Formula_Delete, this.Text, grid.ZendeLia_SelectedRows.Count.ToString()),
                null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Each selected row is taken out of the bound table itself, so it disappears from
                // the grid at once.
                foreach (DataRowView drSelected in grid.ZendeLia_SelectedRows)
                {
                    ((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows.Remove(drSelected.Row);
                }
                // Runs only when the grid still reports a selection after the rows are removed.
                if (grid.SelectedRows.Count > 0)
                    grid.SelectedRows.Add(0);
                // Marks the grid as changed and commits the table, so the remaining rows read as
                // Unchanged.
                grid.ZendeLia_Dirty = true;
                ((DataTable)grid.ZendeLia_BindingSource.DataSource).AcceptChanges();
            }
        }

        /// <summary>
        /// Wires a newly created LP pick list to this formula editor. It adds the add-mode and
        /// permission handling, saves on close, and swaps in local row removal.
        /// </summary>
        void d_OnPickListInit(object sender, EventArgs e)
        {
            ((dataLP)sender).grid.SelectionEdit += new EventHandler<SelectionEditEventArgs>(grid_SelectionEditLP);

            ((dataLP)sender).grid.FindForm().FormClosing += new FormClosingEventHandler(dataFormula_FormClosing);
            ((dataLP)sender).grid.OnRemoveSelectedRows -= new EventHandler<QuestionEventArgs>(((dataLP)sender).grid_OnRemoveSelectedRows);
            ((dataLP)sender).grid.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(grid_OnRemoveSelectedRows2);
            ((dataLP)sender).grid.ZendeLia_AllowAddRows = true;
            ((dataLP)sender).btnLoading.Visible = false;
        }

        /// <summary>
        /// Runs when the LP pick list form closes. On OK, the formula's LP assignments in the
        /// database are replaced with the rows left in the dialog's table.
        /// </summary>
        void dataFormula_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The sender is the pick list form whose FormClosing event d_OnPickListInit hooked.
            frmPickList d = (frmPickList)sender;
            // Cancel or any other result closes without writing anything.
            if (d.DialogResult == DialogResult.OK)
            {
                // The grid's DataClass is the dataLP the pick list was opened for, and its
                // facility sets which FacDir is updated.
                dataLP DataClass = d.c1TrueDBGrid1.DataClass as dataLP;
                // Stays null if no database connection could be opened, and the merge step below
                // is then skipped.
                DataTable tmp = null;
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Every query below is scoped to this facility directory.
                        string strFacDir = dataFacility.FacilityDir(DataClass.FacName, sql);
                        // Uses the formula row that is current in this editor's grid, with the "~"
                        // prefix for internal formulas, to match how names are stored in LP.
                        string strFormulaName_Delete = ((IncludedType == IncludeFormulaType.InternalFormulas) ? "~" : "") + (((DataRowView)grid.ZendeLia_BindingSource.Current).Row["FormulaName"] as string);

                        // Clears one LP's formula binding. The statement is run once per LP by
                        // setting @locName and @parName before each Execute.
                        string delSql = "UPDATE LP SET Formula = 0, FormulaName = '' WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";

                        // One parameter set is shared by the select, the clear and the set
                        // statements. @locName and @parName start empty and are overwritten for
                        // each row.
                        SqlParams p = new SqlParams(new ZendeLiaSqlParam("@formulaName", strFormulaName_Delete, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@locName", "", SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@parName", "", SqlDbType.VarChar, false));

                        // Get a list of the facilities that reference this formula
                        string cmdSql = new dataLP(DataClass.FacName).sqlContent(0)
                            + " AND FormulaName = @formulaName";
                        // Reads the LPs that reference the formula now, before anything is
                        // changed.
                        DataTable dt = sql.ReadDataTable(cmdSql, p);

                        // For each facility reference the formula, it needs to be deleted since all references are being deleted (had 1 reference common with this method)
                        foreach (DataRow row in dt.Rows)
                        {
                            // Reuses the shared parameters in place, so each Execute sees the
                            // current row's location and parameter names.
                            p["@locName"].Value = row["LocName"];
                            p["@parName"].Value = row["ParName"];
                            // The Execute result is not checked here; a failed clear does not stop
                            // the loop.
                            sql.Execute(delSql, p);
                        }

                        // Binds an LP to the formula; it runs once for each row left in the dialog
                        // after its adds and removals.
                        string addSql = "UPDATE LP SET Formula = 1, FormulaName = @formulaName WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                        // Clearing every old binding first and then setting each remaining one
                        // makes the database match the dialog. For example, if LPs A and B were
                        // bound and the user removed B and added C, A and B are cleared and then A
                        // and C are set.
                        foreach (DataRow row in ((DataTable)d.c1TrueDBGrid1.ZendeLia_BindingSource.DataSource).Rows)
                        {
                            p["@locName"].Value = row["LocName"];
                            p["@parName"].Value = row["ParName"];
                            sql.Execute(addSql, p);
                        }
                        // Re-reads this formula's own record so the editor can show updated
                        // association data.
                        tmp = sql.ReadDataTable(sqlContent(0) + " AND FormulaName = @formulaName", p);
                    }
                }

                if (tmp != null)
                {
                    // Applies the same column patching as a normal load, so the merged schema
                    // matches the grid's table.
                    dt_Patch(tmp, Argument);
                    DataTable d1 = (DataTable)grid.ZendeLia_BindingSource.DataSource;
                    // A temporary FacName+FormulaName key makes Merge update the existing formula
                    // row instead of appending a duplicate.
                    d1.PrimaryKey = new DataColumn[2] { d1.Columns["FacName"] , d1.Columns["FormulaName"]  };
                    d1.Merge(tmp);
                    // The key is removed again so later edits are not held to it.
                    d1.PrimaryKey = new DataColumn[0];
                }
            }
        }

        /// <summary>
        /// Handles toolbar and edit-mode requests from the LP pick list grid. Edit and properties
        /// modes are approved, and add mode imports the chosen LPs itself.
        /// </summary>
        private void grid_SelectionEditLP(object sender, SelectionEditEventArgs e)
        {
            // Permission-based toggling runs only when the event comes from a toolbar item.
            if (sender is ToolStripItem)
            {
                // New and Delete are turned on when the selected rows grant AddDeleteLP
                // permission in the Formula section, and off otherwise.
                grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(),
                    LPSecurityType.AddDeleteLP, SecuritySection.Formula);
                // Delete follows New, so both are always enabled or disabled together.
                grid.AttachedNavigator.DelItem.Enabled = grid.AttachedNavigator.NewItem.Enabled;
            }

            // Only edit and properties modes get a true Response; add and every other mode get
            // false.
            if ((e.Mode == MultiEdit.Mode.editMode || e.Mode == MultiEdit.Mode.propertiesMode))
            {
                e.Response = true;
            }
            else
                e.Response = false;
            // In add mode the LPs are picked here and added straight to the grid's table.
            if (e.Mode == MultiEdit.Mode.addMode)
            {
                // dataLP variable to grab the facilities rows from
                ZendeLiaGrid g = (ZendeLiaGrid)sender;
                // The picker is limited to the facility of the location data class behind the pick
                // list grid.
                dataLP dl = new dataLP(((dataLocation)g.DataClass).FacName);
                // Returns null when the user cancels; nothing is added then, though the primary
                // key set below stays on the table.
                DataRow[] rows = dl.GetSelectedItems();
                // DataTable that will contain the rows that are being added (LocName, ParName, and FacName will be the columns added)
                DataTable addedRows = new DataTable();
                // Holds just the key columns of each imported row so that exactly those rows can
                // be selected afterwards.
                addedRows.Columns.Add("FacName").MaxLength = 30;
                addedRows.Columns.Add("LocName").MaxLength = 16;
                addedRows.Columns.Add("ParName").MaxLength = 16;
                // FacName, LocName and ParName together form the key used to find rows already in
                // the table.
                DataColumn[] key = new DataColumn[3] { ((DataTable)g.ZendeLia_BindingSource.DataSource).Columns["FacName"],
                    ((DataTable)g.ZendeLia_BindingSource.DataSource).Columns["LocName"],
                    ((DataTable)g.ZendeLia_BindingSource.DataSource).Columns["ParName"] };

                // Since this is add mode, lets us get the Formulas current binding source table and set their primary key to the following 3 columns:
                ((DataTable)g.ZendeLia_BindingSource.DataSource).PrimaryKey = key;

                // The existing selection is cleared only when the picker returned rows, so a
                // cancel keeps the old selection.
                if (rows != null)
                {
                    // All three selection collections are cleared together so they cannot disagree
                    // about what is selected.
                    g.SelectedRows.Clear();
                    g.ZendeLia_SelectedRows.Clear();
                    g.ZendeLia_SelectedRowIDs.Clear();

                    // if current table being edited is not empty
                    if (((DataTable)g.ZendeLia_BindingSource.DataSource).Rows.Count > 0)
                    {
                        // Rows.Contains needs the primary key set above. Skipping rows that
                        // already exist also stops ImportRow from breaking the key constraint.
                        foreach (DataRow row in rows)
                        {
                            // Only add rows that are not already existing in the table, so we don't double up
                            if (!((DataTable)g.ZendeLia_BindingSource.DataSource).Rows.Contains(new object[] { row["FacName"],
                                row["LocName"], row["ParName"] }))
                            {
                                // Add the rows into the current data table
                                ((DataTable)g.ZendeLia_BindingSource.DataSource).ImportRow(row);

                                // Remember the added row so that it can be selected afterwards
                                DataRow dr = addedRows.NewRow();
                                // Values are copied as strings; a non-string value becomes null.
                                dr["FacName"] = row["FacName"] as string;
                                dr["LocName"] = row["LocName"] as string;
                                dr["ParName"] = row["ParName"] as string;
                                addedRows.Rows.Add(dr);
                            }
                        }
                    }
                    else
                    {// if current table being edited is empty
                        // With an empty table there is nothing to compare against, so every picked
                        // row is imported.
                        foreach (DataRow row in rows)
                        {
                            ((DataTable)g.ZendeLia_BindingSource.DataSource).ImportRow(row);
                            // Records each imported row's key for the selection step.
                            DataRow dr = addedRows.NewRow();
                            dr["FacName"] = row["FacName"] as string;
                            dr["LocName"] = row["LocName"] as string;
                            dr["ParName"] = row["ParName"] as string;
                            addedRows.Rows.Add(dr);
                        }
                    }

                    // Selects exactly the rows added in this call, not those that were already
                    // there.
                    g.SelectMultiple(addedRows);
                }
            }
        }

        /// <summary>
        /// Prepares a freshly read formula table for the grid: it unlocks the columns the editor
        /// writes to and fills in derived display values.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            // A table with no columns is left untouched.
            if (dt.Columns.Count > 0)
            {
                // These columns are set by code, such as Parsed from FormulaText and AssocLP from
                // the count, so they must be writable.
                dt.Columns["FacName"].ReadOnly = false;
                dt.Columns["Parsed"].ReadOnly = false;
                dt.Columns["AssocLPCount"].ReadOnly = false;
                dt.Columns["AssocLP"].ReadOnly = false;
                dt.Columns["FormulaText"].ReadOnly = false;
                // This length limit is also passed to TryParse in dt_ColumnChanging.
                dt.Columns["FormulaText"].MaxLength = 1535;

                // When Orderable is on, the raw "~Sort" column is swapped for a typed Sort column.
                // Sort is added before the loop so each row can copy into it, and "~Sort" is
                // removed only after the loop.
                if (Orderable)
                    dt.Columns.Add("Sort", typeof(TypedSort));

                // Each row gets its display values derived from the stored ones.
                foreach (DataRow row in dt.Rows)
                {
                    // For example, with AssocLPCount 3 the AssocLP cell shows the "multiple" text
                    // instead of a single LP. Counts of 0 or 1 keep the stored value.
                    if ((int)row["AssocLPCount"] > 1)
                        row["AssocLP"] = Resources.grd_Default_Multiple;
                    if (Orderable)
                        row["Sort"] = new TypedSort(row["~Sort"]);
                }

                if (Orderable)
                    dt.Columns.Remove("~Sort");
            }
        }

        /// <summary>
        /// Saves each accepted column change to the database right away and keeps the row in step
        /// with the save result.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Automatically reject changes made to this column.
            if (e.IsRejectChanging())
                return;

            // Detached rows are not in a table yet, so their changes are not saved here.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Columns whose names start with "~" are accepted locally without calling
                // UpdateItem. Other columns are written through UpdateItem for the row's facility.
                if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e.Row["FacName"] as string, e))
                {
                    // On success the row is committed, so its original values become the new ones.
                    e.Row.AcceptChanges();
                }
                else
                {
                    // On failure the row goes back to its last accepted values, which undoes the
                    // edit in the grid.
                    e.Row.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Checks and reshapes a proposed value before it is stored. Any rejection marked here is
        /// seen by dt_ColumnChanged, which then skips the save.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Nullify any empty strings
                e.AsPossibleNull();

                // Columns not listed here pass through with only the empty-to-null step.
                switch (e.Column.ColumnName)
                {
                    // An empty facility name is allowed, and so is any change while the MultiEdit
                    // form's dtSelect has a FacName column. Otherwise the name must match an
                    // existing facility.
                    case "FacName":
                        if (e.IsNullOrEmpty())
                            break;
                        // This cast expects the sender to be a C1 grid hosted on a MultiEdit form.
                        MultiEdit me = (MultiEdit)(((C1.Win.C1TrueDBGrid.C1TrueDBGrid)sender).FindForm());
                        if ((me.dtSelect != null) && (me.dtSelect.Columns.Contains(e.Column.ColumnName)))
                            break;
                        // Looks up an existing facility matching the proposed name.
                        DataRow dr = new dataFacility(FacName).FindExistingItem(e.Row["FacName"] as string, new object[] { e.ProposedValue }, true);
                        if (dr != null)
                        {
                            // An exact match is kept as typed.
                            if (((string)dr["FacName"]).Equals(e.ProposedValue))
                                break;
                            // If a facility is found but its stored name differs from what was
                            // typed, the stored name is used instead.
                            e.ProposedValue = dr["FacName"];
                        }
                        else
                            e.AsNull();
                        break;
                    case "FormulaName":
                        e.IsNullOrEmpty();
                        break;
                    case "FormulaText":
                        // Parsing is limited by FormulaText's MaxLength. A formula that fails to
                        // parse leaves Parsed null, so it is never left holding a result for the
                        // old text.
                        string strParsed;
                        if (TryParse(e.ProposedValue as string, false, e.Column.MaxLength, out strParsed))
                            e.Row["Parsed"] = strParsed;
                        else
                            e.Row["Parsed"] = null;
                        break;
                    // AssocLP is shown only. It is set from the LP pick list, so typed edits are
                    // always rejected.
                    case "AssocLP":
                        e.RejectChanging();
                        break;
                }
            }
        }

        /// <summary>
        /// Deletes the record from the database as the row is removed from the grid.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                // A failed delete only shows an error. The row is still removed from the grid's
                // table.
                if (!DeleteItem((string)e.Row["FacName"], e.Row))
                    ErrorHandler.Show(Resources.err_Database);
            }
        }
        // Clear the references to this item
        public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
        {
            bool blRet = true;

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // Both updates use the facility directory and the stored formula name, with
                    // "~" for internal formulas.
                    SqlParams prm = new SqlParams(new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(Row["FacName"] as string, sql), SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@formulaName", ((IncludedType == IncludeFormulaType.InternalFormulas) ? "~" : "") + (Row["FormulaName"] as string), SqlDbType.VarChar, false));

                    // The && short-circuit means the DataViewColumn update runs only if the LP
                    // update succeeded.
                    blRet = blRet && sql.Execute("UPDATE LP SET Formula = 0, FormulaName = '' WHERE FacDir = @facDir AND FormulaName = @formulaName", prm);
                    // Data view columns that use this formula have their formula flag and text
                    // cleared.
                    blRet = blRet && sql.Execute("UPDATE DataViewColumn SET UseFormula = 0, FormulaText = '' WHERE FacDir = @facDir AND FormulaText = @formulaName", prm);
                }
                else
                    blRet = false;
            }
            return blRet;
        }

        // Create an item for future use
        public bool AddItem(string FacName, string FormulaName, string FormulaText, string Remark)
        {
            // Builds a detached row on the same patched schema a loaded table would have.
            DataTable dt = GetSchema();
            dt_Patch(dt, null);
            DataRow newRow = dt.NewRow();
            // The first check runs on the still-empty row, and the fields are filled only if it
            // passes.
            RowEventArgs e = new RowEventArgs(newRow, false, true, true, false);
            grid_ZendeLia_VerifyDataRow(null, e);
            if (e.Success)
            {
                newRow["FacName"] = FacName;
                newRow["FormulaName"] = FormulaName;
                newRow["FormulaText"] = FormulaText;
                // Parsed is computed here because no ColumnChanging event fires on this detached
                // row.
                newRow["Parsed"] = Parse(FormulaText, false, dt.Columns["Parsed"].MaxLength);
                newRow["Remark"] = Remark;
                // The second check uses different flags, and its result is what AddItem returns.
                e = new RowEventArgs(newRow, true, false, true, false);
                grid_ZendeLia_VerifyDataRow(null, e);
                return e.Success;
            }
            return false;
        }

        /// <summary>
        /// Renames a formula everywhere it is referenced in one facility: LP bindings, data view
        /// columns, the facility's formula table and saved chart series.
        /// </summary>
        public override bool Rename(Sql sql, string strNameOrDirectory, string oldName, string newName)
        {
            // Returns false without touching anything if any name is empty.
            if (string.IsNullOrEmpty(strNameOrDirectory) || string.IsNullOrEmpty(oldName) || string.IsNullOrEmpty(newName))
                return false;

            if (!sql.ConnectionOpen)
                return false;

            bool blRet = true;
            // A rename that only changes letter case, such as "Flow" to "FLOW", is treated as no
            // change and returns true without any writes.
            if (!oldName.Equals(newName, StringComparison.OrdinalIgnoreCase))
            {
                // The facility directory filters the shared tables and also forms the name of the
                // facility's own formula table.
                string strFacDir = dataFacility.FacilityDir(strNameOrDirectory, sql);
                SqlParams prm = new SqlParams(new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@oldName", oldName, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@newName", newName, SqlDbType.VarChar, false));

                // The order is LP, then DataViewColumn, then the facility's own {FacDir}_Formula
                // table. Each step runs only if the one before it succeeded. Earlier updates are
                // not undone if a later one fails.
                blRet = blRet && sql.Execute("UPDATE LP SET FormulaName = @newName WHERE FacDir = @facDir AND FormulaName = @oldName", prm);
                blRet = blRet && sql.Execute("UPDATE DataViewColumn SET FormulaText = @newName WHERE FacDir = @facDir AND FormulaText = @oldName", prm);
                blRet = blRet && sql.Execute(String.Format("UPDATE {0}_Formula SET FormulaName = @newName WHERE FormulaName = @oldName", strFacDir), prm);
                // Charts are updated only after all three table updates succeed.
                if (blRet)
                {
                    // Every chart ID is checked, not only charts in this facility.
                    foreach (DataRow dr in sql.ReadDataTable(
                        "SELECT ChartID FROM Charts").Rows)
                    {
                        // Charts with no saved file under the charts path are skipped.
                        if (File.Exists(Path.Combine(userVars.Storage.GetChartsPath(), ZendeLiaChart.GenerateChartFileName((int)dr["ChartID"]))))
                        {
                            // NoUI is set before CreateControl, so the chart is loaded without
                            // showing anything and disposed after saving.
                            using (ZendeLiaChart chart = new ZendeLiaChart((int)dr["ChartID"]))
                            {
                                chart.NoUI = true;
                                chart.CreateControl(); // move work out of the constructor
                                foreach (ZendeLiaSeries s in chart.Series)
                                {
                                    // The series match is case-insensitive, like the same-name
                                    // check above.
                                    if (s.FormulaNameOrText.EqualsNoCase(oldName))
                                        s.FormulaNameOrText = newName;
                                }
                                // Each chart is saved even if no series changed. Once a save
                                // fails, blRet stays false and later charts are loaded but not
                                // saved.
                                blRet = blRet && chart.SaveChart();
                            }
                        }
                    }
                }
            }
            return blRet;
        }

#region GetFormulaText

        /// <summary>
        /// Reads one formula's stored text, or its parsed form when Parsed is true, from the
        /// facility's formula table. It returns "" when there is no connection.
        /// </summary>
        public static string GetFormulaText(string strNameOrDirectory, string strFormulaName,
            bool Parsed, Sql sql)
        {
            string strRet = "";
            try
            {
                // Uses the caller's connection if one is given, otherwise opens its own.
                Sql usesql = sql ?? new Sql();
                if (usesql != null && usesql.ConnectionOpen)
                {
                    string strFacDir = dataFacility.FacilityDir(strNameOrDirectory, usesql);

                    // The column and table names are built into the SQL text, while the formula
                    // name is passed as a parameter.
                    string strCmd = String.Format("SELECT {0} FROM {1}_Formula WHERE FormulaName = @name", Parsed ? "Parsed" : "FormulaText", strFacDir);
                    strRet = usesql.ReadString(strCmd, new SqlParams("@name", strFormulaName, SqlDbType.VarChar));
                }
                // Only a connection this method opened itself is disposed; the caller's connection
                // stays open.
                if (sql == null && usesql != null)
                    usesql.Dispose();
            }
            catch (Exception e)
            {
                // Errors are logged and shown, and the method then returns whatever strRet holds,
                // normally "".
                ErrorHandler.WriteError("Error in dataFormula::GetFormulaText():  " + e.Message);
                ErrorHandler.Show("An error occured while attempting to retrieve formula text.", "Error in GetFormulaText()", e);
            }
            return strRet;
        }

#endregion

#region Functions

        /// <summary>
        /// Lists formula function names by comparing implemented func* methods with the documented
        /// FunctionArray entries. ResultType chooses the view, and any value outside 0–5 gives an
        /// empty array.
        /// </summary>
        public static string[] GetFunctions(int ResultType)
        {
            Type t = Type.GetType("ZendeLia.dataFormula");
            // Implemented functions are the non-public static methods of this type whose names
            // start with "func".
            MethodInfo[] miInfo = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Static);

            // Drops the "func" prefix and sorts, so funcABS is listed as "ABS".
            string[] saImplemented = (from item in miInfo
                                      where item.Name.StartsWith("func")
                                      select item.Name.Substring(4) into item
                                      orderby item
                                      select item).ToArray();

            // Documented names are the FunctionArray entries that contain "(", cut off before it;
            // an entry starting "ABS(n)" gives "ABS".
            string[] saDocumented = (from item in dataFormula.FunctionArray
                                     where item.Contains('(')
                                     select item.Substring(0, item.IndexOf('('))).ToArray();

            switch (ResultType)
            {
                case 0: // Implemented and in FunctionArray
                    // Names that are both implemented and documented.
                    return (from item in saImplemented
                            where StringArrayEx.Contains(saDocumented, item)
                            select item).ToArray();
                case 1: // Just implemented
                    // Implemented names with no documentation entry.
                    return (from item in saImplemented
                            where !StringArrayEx.Contains(saDocumented, item)
                            select item).ToArray();
                case 2: // Just FunctionArray
                    // Documented names with no func* method.
                    return (from item in saDocumented
                            where !StringArrayEx.Contains(saImplemented, item)
                            select item).ToArray();
                case 3:
                    return saImplemented;
                case 4:
                    return saDocumented;
                case 5:
                    // Entries without "(" are read up to their first ";" instead.
                    return (from item in dataFormula.FunctionArray
                            where !item.Contains('(')
                            select item.Substring(0, item.IndexOf(';'))).ToArray();
                default:
                    return new string[0];
            }
        }

        /// <summary>
        /// The absolute value keeps the operand's data type, and any non-numeric operand gives
        /// Blank.
        /// </summary>
        static TypedData funcABS(string strParameters, Context Context)
        {
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData dx = GetValue(Parameters[0], Context, true, false);
                if (dx.IsNumeric())
                    return new TypedData(Math.Abs(dx.Value), dx.Type);
            }
            return TypedData.Blank;
        }

        static TypedData funcACCUM(string strParameters, Context Context)
        {
            // Prints a deprecation notice on every call, then hands the whole call text to
            // Op10_dll along with the context's facility, location, parameter and time.
            Console.WriteLine("*** Using Deprecated ACCUM() function ***");
            return Op10_dll.Deprecated_FormulaResult("ACCUM(" + strParameters + ")", Context.FacName, Context.LocName, Context.ParName, Context.DateTime, false, false).WithDefaultSource(Context.DataSource);
        }

        //- _ACODE(f) -Return the Alpha-code value at the specified  time in  decimal form.If the  value  is not alpha-coded 
        // or if the  alpha - code does not translate then return the default value as Alpha - code.
        static TypedData funcACODE(string strParameters, Context Context)
        {
            // The optional second argument is a date. When it is missing, null is passed to
            // DateIntoContext.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
                Parameters.Add(null);
            if (Parameters.Count == 2)
            {
                Context c = DateIntoContext(null, Parameters[1], Context);
                // Preserve is set on the derived context before the value is read.
                c.DataMethod = TypedData.GenericMethod.Preserve;
                TypedData dx = GetValue(Parameters[0], c);
                // Only values that are already alpha-coded are returned; any other type gives
                // Blank.
                if (dx.Type == TypedData.DataType.AlphaCode)
                    return dx;
            }
            return TypedData.Blank;
        }

        //- _ACOS(n) - Find the arc cosine of n.Valid only between -1.0 and 1.0
        static TypedData funcACOS(string strParameters, Context Context)
        {
            // Math.Acos gives radians, which are multiplied by the rad factor; funcCOS divides its
            // input by the same factor. Operands outside -1 to 1 give NaN from Math.Acos.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData dx = GetValue(Parameters[0], Context);
                if (dx.IsNumeric())
                    return new TypedData(Math.Acos(dx.Value) * rad, dx.Type);
            }
            return TypedData.Blank;
        }

        //- _ACCRUE(l|x|y|r|o|v|m) - Sum, average, maximum, minimum value of parameter at locaion defined by
        // spreadsheet, column, row, original/revised version and (accrual) value to a defined date.[1]	 Invalid
        // values are ignored. [2] Zero-month (i.e. year) values set to sum ALL j-o-p months values to the DATE.[3]
        // An i & j = scheduled value "holes".[4]
        // v - view name - not implemented	
        static TypedData funcACCRUE(string strParameters, Context Context)
        {
            // Takes exactly two arguments: an LP reference, and a packed integer that chooses both
            // the statistic and the version.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 2)
            {
                int iFunction = 0, iVersion = 0;
                // SplitInt32 splits the value with 256 into iFunction and iVersion.
                SplitInt32(GetValue(Parameters[1], Context).ToInt32(), 256, ref iFunction, ref iVersion);

                // The version sets the month range in a derived context, and the LP reference then
                // sets its location and parameter.
                dataFormula.Context c = SplitLPIntoContext(Parameters[0], null, MonthRangeIntoContext(iVersion.ToString(), null, null, null, null, Context));
                // The "{0}" placeholder is left for the data table prefix. The location and
                // parameter names are made safe for SQL, and only rows dated before PriorTo are
                // read, in date order.
                c.SqlString = "SELECT Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + StringEx.SqlSafe(c.LocName) + "' AND ParName = '" +
                    StringEx.SqlSafe(c.ParName) + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" +
                    c.PriorTo.ToYYYYMMDDHHMM() + "' ORDER BY DateTime";

                // 0 sum, 1 average, 2 maximum, 3 minimum, 4 count of numeric values; any other
                // selector falls through to Blank.
                switch (iFunction)
                {
                    case 0:
                        return new TypedDataArray(dataData.Range.Custom, c, false, false).Sum();
                    case 1:
                        return new TypedDataArray(dataData.Range.Custom, c, false, false).Avg();
                    case 2:
                        return new TypedDataArray(dataData.Range.Custom, c, false, false).Max();
                    case 3:
                        return new TypedDataArray(dataData.Range.Custom, c, false, false).Min();
                    case 4:
                        return new TypedDataArray(dataData.Range.Custom, c, false, false).CountNumeric();
                }
            }
            return TypedData.Blank;
        }
        //- _ADD(n1,n2,...) - calculates sum of numeric operands.
        static TypedData funcADD(string strParameters, Context Context)
        {
            // Exactly two operands are added with TypedData's + operator; any other count gives
            // Blank.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 2)
                return GetValue(Parameters[0], Context) + GetValue(Parameters[1], Context);
            return TypedData.Blank;
        }

        // - _ALPHA(nn) - Convert decimal value to alpha-coded X-XX form.
        static TypedData funcALPHA(string strParameters, Context Context)
        {
            // The raw parameter text is converted as written, not evaluated first.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
                return new TypedData(Parameters[0].ToAlphaCode(), TypedData.DataType.AlphaCode);
            return TypedData.Blank;
        }

        // - _AND(n1, n2) - * Logically AND's two numeric operands. * Return 1 if both operands non - zero, else
        // return 0.
        static TypedData funcAND(string strParameters, Context Context)
        {
            // Returns a boolean TypedData. A non-numeric operand counts as false, for example
            // AND(3,0) is false and AND(2,5) is true. A wrong argument count gives 0.0, not Blank.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 2)
            {
                TypedData dLL = GetValue(Parameters[0], Context);
                TypedData dRR = GetValue(Parameters[1], Context);
                return new TypedData(dLL.IsNumeric() && dLL.Value != 0 && dRR.IsNumeric() && dRR.Value != 0);
            }
            return new TypedData(0.0);
        }

        //_APPLY(f, /PRE = n or /POST = n) - Preprocess/postprocess the given function by calling another formula.
        //- n is the name of the other formula / script.
        //- f is the base function to process.
        static TypedData funcAPPLY(string strParameters, Context Context)
        {
            // A missing third argument is filled with null before it is evaluated.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 2)
                Parameters.Add(null);
            if (Parameters.Count == 3)
            {
                // Direction 1 stores the formula name as the context's PreProcess; any other value
                // stores it as PostProcess.
                int iDir = GetValue(Parameters[2], Context).ToInt32();
                if (iDir == 1)
                    Context.PreProcess = Parameters[1];
                else
                    Context.PostProcess = Parameters[1];
                // The base expression is then evaluated with that context.
                return GetValue(Parameters[0], Context);
            }
            return TypedData.Blank;
        }

        //_ASIN(n) - Find the arc sine of n.Valid only between -1.0 and 1.0
        static TypedData funcASIN(string strParameters, Context Context)
        {
            // Like funcACOS, the radian result of Math.Asin is multiplied by rad.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData dx = GetValue(Parameters[0], Context);
                if (dx.IsNumeric())
                    return new TypedData(Math.Asin(dx.Value) * rad, dx.Type);
            }
            return TypedData.Blank;
        }

        //_ASSIGN(l, vv, tt) - Create DATE data and assign value and data type.
        static TypedData funcASSIGN(string strParameters, Context Context)
        {
            // Writes a value to the LP named by the first argument, at that context's DateTime,
            // and also returns it.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 3)
            {
                Context CLP = SplitLPIntoContext(Parameters[0], null, Context);
                TypedData vv = GetValue(Parameters[1], CLP);
                int iType = GetValue(Parameters[2], CLP).ToInt32();
                // A type code that is not defined in DataType falls back to Data.
                TypedData.DataType tType = Enum.IsDefined(typeof(TypedData.DataType), iType) ? (TypedData.DataType)iType : TypedData.DataType.Data;

                // A TextNote type code is stored as Date.
                if(tType == TypedData.DataType.TextNote)
                    tType = TypedData.DataType.Date;
                // A non-numeric value is replaced by Blank, and Blank is what gets written.
                vv = vv.IsNumeric() ? new TypedData(vv.Value, tType) : TypedData.Blank;
                // A failed write only shows an error; the value is still returned.
                if (!dataData.UpdateItem(CLP.FacName, CLP.LocName, CLP.ParName, CLP.DateTime, vv))
                    ErrorHandler.Show(String.Format( Resources.err_DeleteFailed, Resources.grd_Default_Result), Context.DataSource.ToString());
                return vv;
            }
            return TypedData.Blank;
        }

        // - _ATAN(n) - Find the arc tangent of n.
        static TypedData funcATAN(string strParameters, Context Context)
        {
            // The radian result of Math.Atan is multiplied by rad.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData dx = GetValue(Parameters[0], Context);
                if (dx.IsNumeric())
                    return new TypedData(Math.Atan(dx.Value) * rad, dx.Type);
            }
            return TypedData.Blank;
        }

        //_AVG(n1,n2, ...) - Averages numeric operands.
        static TypedData funcAVG(string strParameters, Context Context)
        {
            // The whole parameter string goes to TypedDataArray, so any number of operands is
            // averaged.
            return new TypedDataArray(strParameters, Context).Avg();
        }

        //_BIN(n) - Return a 9 digit left aligned alpha-coded number whose binary(radix 2) equivalent is n, space filled.The maximum value of n = 511.
        static TypedData funcBIN(string strParameters, Context Context)
        {
            // Accepts 0 to 511 only, the range that fits in 9 binary digits. For example, 5
            // becomes "B101" before ToAlphaCode.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData dx = GetValue(Parameters[0], Context);
                if (dx.IsNumeric() && dx.Value >= 0 && dx.Value <= 511)
                    return new TypedData(StringEx.ToAlphaCode("B" + Convert.ToString(dx.ToInt32(), 2)), TypedData.DataType.AlphaCode);
            }
            return TypedData.Blank;
        }

        //- _BIT(n, nn) - Operator on bits of a raw integer value.
        //	* Return 1 if bit n set in the integer of nn, else return 0.
        //	* Bits are numbered 0 - 29, where bit 0 is the least significant.
        static TypedData funcBIT(string strParameters, Context Context)
        {
            // The operand is cast to an integer and ANDed with a single bit mask. For example,
            // BIT(2, 5) gives 5 = 101b & 100b, which is non-zero, so the result is true.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 2)
            {
                int iBit = GetValue(Parameters[0], Context).ToInt32();
                TypedData dx = GetValue(Parameters[1], Context);
                // A non-numeric operand counts as 0, so every bit test on it is false.
                return new TypedData(((dx.IsNumeric() ? (long)(ulong)dx.Value : 0L) & ((long)(1) << iBit)) != 0);
            }
            return TypedData.Blank;
        }

        //- _BLANK(n) - Evaluate n and return a blank value
        static TypedData funcBLANK(string strParameters, Context Context)
        {
            // The argument is evaluated only for its side effects, such as an ASSIGN inside it,
            // and its result is thrown away.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                GetValue(Parameters[0], Context);
                return TypedData.Blank;
            }
            return TypedData.Blank;
        }

        // - _COS(n) - Find the cosine of n.
        static TypedData funcCOS(string strParameters, Context Context)
        {
            // The input is divided by rad before Math.Cos, the reverse of the inverse functions.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData dx = GetValue(Parameters[0], Context);
                if (dx.IsNumeric())
                {
                    double dVal = Math.Cos(dx.Value / rad);
                    // Results smaller than 1e-12 are snapped to 0; for example, a quarter turn
                    // gives about 6e-17 from Math.Cos, which becomes exactly 0.
                    if (Math.Abs(dVal) < 1e-12)  // Cosine function round-off errors off
                        dVal = 0.0;
                    return new TypedData(dVal, dx.Type);
                }
            }
            return TypedData.Blank;
        }

        //_COUNT(n, ...) - Counts numeric operands.
        static TypedData funcCOUNT(string strParameters, Context Context)
        {
            // Counts only the operands that evaluate to numbers, using the whole parameter string
            // as the operand list.
            return new TypedDataArray(strParameters, Context).CountNumeric();
        }

        // - _CSC(n) - Find the cosecant of n.(1/sin n).
        static TypedData funcCSC(string strParameters, Context Context)
        {
            // The input is divided by rad, then the reciprocal of the sine is taken.
            List<string> Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData dx = GetValue(Parameters[0], Context);
                if (dx.IsNumeric())
                {
                    double dVal = Math.Sin(dx.Value / rad);
                    // A sine of exactly zero returns Blank instead of dividing.
                    if (dVal == 0.0)  // Avoid division by zero exceptions
                        return TypedData.Blank;
                    dVal = 1 / dVal;
                    if (Math.Abs(dVal) < 1e-12)  // Cosecant function round-off errors off
                        dVal = 0.0;
                    // Reciprocals larger than 1e12 in magnitude, which come from a sine very close
                    // to zero, also return Blank.
                    if (Math.Abs(dVal) > 1e12)  // Avoid overflow
                        return TypedData.Blank;
                    return new TypedData(dVal, dx.Type);
                }
            }
            return TypedData.Blank;
        }

#endregion
    }
}
