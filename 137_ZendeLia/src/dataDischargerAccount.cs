/*
 * Lists discharger accounts per facility, joined with the facility name and the current user's
 * Septic_Hauling security, and handles adding, editing, inline changes and deletion. New and
 * edited accounts go through frmDischargerAccountAdd. Before opening it, grid_SelectionEdit
 * records the mode in _mode and, for edits, the record ID in _editModeRecordId.
 * AddDischargerAccount reads both to choose INSERT or UPDATE after a per-facility duplicate check.
 * Inline edits are trimmed and validated in dt_ColumnChanging and saved one column at a time in
 * dt_ColumnChanged. Deletion is refused while any DischargeLoadInfo row still references the
 * account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    /// <summary>
    /// Keyed by Name. A set FacName restricts the query to that facility.
    /// </summary>
    public class dataDischargerAccount : dataBaseClass
    {
        public const string Name = "DischargerAccount";
        public override string BaseName
        { get { return Name; } }

        public override string TableName
        { get { return Name; } }

        public override string[] TableKey
        { get { return new string[] { "Name" }; } }

        private bool _allowFacChange;
        public override bool AllowFacChange
        {
            get
            {
                return _allowFacChange;
            }
            set
            {
                _allowFacChange = value;
            }
        }

        /// <summary>
        /// Sets only the facility, with no grid, so the duplicate checks and AddDischargerAccount
        /// can run without a display.
        /// </summary>
        public dataDischargerAccount(string strFacName)
        {
            FacName = strFacName;
        }

        /// <summary>
        /// AllowFacChange is turned on, and the grid's own keyboard processing is switched off.
        /// </summary>
        public dataDischargerAccount(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            FacName = strFacName;
            AllowFacChange = true;

            grid = theGrid;
            grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
            grid.Text = Text;

            grid.ProcessKeyboardOptions = false;

            InitGrid();
        }

        /// <summary>
        /// FacilitySql receives the base statement and FacName. A non-empty FacName appends a
        /// filter, so FacName 'North' adds " AND FacName = 'North'". The inner join on UserSecurity
        /// keeps only accounts whose facility has a row for the current user. Names are passed
        /// through StringEx.SqlSafe before being concatenated.
        /// </summary>
        public override string sqlContent(object o)
        {
            string chain = dataFacility.FacilitySql(@"SELECT t1.ID, t2.FacName, t1.Name, t1.Address, " +
            @"t3.Septic_Hauling AS ""Security"" " +
            @"FROM DischargerAccount as t1 " +
            @"INNER JOIN Facility AS t2 ON t1.FacDir = t2.Directory " +
            @"INNER JOIN ""UserSecurity"" AS t3 ON t3.FacDir = t1.FacDir AND t3.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'", FacName);

            if (!string.IsNullOrEmpty(FacName))
                chain += @" AND " + "FacName = '" + StringEx.SqlSafe(FacName) + "'";

            return chain;
        }


        /// <summary>
        /// The query returns no FacDir, so the column (8 characters) is added here for
        /// dt_ColumnChanging and grid_ZendeLia_VerifyDataRow to fill. AcceptChanges leaves the rows
        /// Unchanged afterwards.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Count == 0)
                return;

            dt.Columns.Add("FacDir").MaxLength = 8;
            dt.AcceptChanges();
        }

        /// <summary>
        /// Saves each accepted column change through UpdateItem and accepts or rolls back the row
        /// by the result. A change that dt_ColumnChanging rejected carries the flag that
        /// IsRejectChanging detects, so it is not written.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.IsRejectChanging())
                return;

            if (e.Row.RowState != DataRowState.Detached)
            {
                if (UpdateItem(e))
                    e.Row.AcceptChanges();
                else
                    e.Row.RejectChanges();
            }
        }

        /// <summary>
        /// Normalizes the proposed value per column before it is stored. Detached rows pass through
        /// untouched.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                e.AsPossibleNull();


                string strColName = e.Column.ColumnName;

                switch (strColName)
                {
                    case "FacName":
                        // FacDir is updated from the proposed FacName value.
                        e.Row["FacDir"] = dataFacility.FacilityDir(e.ProposedValue as string);
                        return;

                    case "Name":
                        // Check Duplicate Names
                        string tempName = e.ProposedValue.ToString();
                        tempName = tempName.Trim();
                        // Find the Facility in the current row, and then find its directory
                        string facdir = dataFacility.FacilityDir(e.Row["FacName"] as string);
                        // A name already used in the row's facility is rejected. Otherwise it is
                        // trimmed and cut to the column's MaxLength, so MaxLength 10 turns '
                        // Smith Septic Co  ' into 'Smith Sept'.
                        if (!CheckIfDuplicate(tempName, facdir))
                        {
                            if (!String.IsNullOrEmpty(tempName) && tempName.Length > e.Column.MaxLength)
                                e.ProposedValue = tempName.Substring(0, e.Column.MaxLength);
                            else
                                e.ProposedValue = tempName;
                        }
                        else
                        {
                            e.RejectChanging();
                            return;
                        }
                        break;

                    case "Address":
                        // Same trim and MaxLength cut as Name, but with no duplicate check.
                        string tempAddress = e.ProposedValue.ToString();
                        tempAddress = tempAddress.Trim();
                        if (!String.IsNullOrEmpty(tempAddress) && tempAddress.Length > e.Column.MaxLength)
                            e.ProposedValue = tempAddress.Substring(0, e.Column.MaxLength);
                        else
                            e.ProposedValue = tempAddress;
                        break;
                    case "Gallons":

                        // DBNull is replaced by 0.
                        if (e.ProposedValue is System.DBNull)
                            e.ProposedValue = 0d;
                        else
                        {
                            decimal newValue = (decimal)e.ProposedValue;

                            //Validation
                            if (newValue < 0 || newValue >= 1000000000m)
                            {
                                e.RejectChanging();
                                break;
                            }
                            // More than two decimals are rejected: 12.345 rounds to 12.34 and
                            // differs, while 12.5 rounds to itself and passes.
                            if (decimal.Round(newValue, 2) != newValue)
                            {
                                e.RejectChanging();
                                break;
                            }

                            e.ProposedValue = newValue;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Checks to see if there's a duplicate discharger account name.
        /// </summary>
        /// <param name="name">The name of the discharger account in question</param>
        /// <returns>True if there's an account with the same name.  False if there isn't.</returns>
        public bool CheckIfDuplicate(string name, string facDir)
        {
            // Any row with the same FacDir and Name counts as a duplicate, and a null scalar means
            // no match. The statement goes through FacilitySql with the facility directory.
            using (var sql = new Sql())
            {
                string select = "SELECT 1 FROM DischargerAccount WHERE FacDir = @facdir AND Name = @name";
                var parameters = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar, false));
                var result = sql.ExecuteScalar(dataFacility.FacilitySql(select, facDir, sql), parameters);
                return result != null;
            }
        }

        /// <summary>
        /// Like CheckIfDuplicate, but it ignores the row with the given ID, so an account being
        /// edited does not clash with its own stored name.
        /// </summary>
        private bool CheckIfDuplicateOther(string name, string facDir, int id)
        {
            using (var sql = new Sql())
            {
                string select = "SELECT 1 FROM DischargerAccount WHERE FacDir = @facdir AND Name = @name AND ID <> @id";
                var parameters = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@id", id, SqlDbType.Int, false));
                var result = sql.ExecuteScalar(dataFacility.FacilitySql(select, facDir, sql), parameters);
                return result != null;
            }
        }

        /// <summary>
        /// True only when no DischargeLoadInfo row points at the account.
        /// </summary>
        public bool CheckIfCanDelete(int dischargerAccountId)
        {
            using (var sql = new Sql())
            {
                string select = "SELECT 1 FROM DischargeLoadInfo WHERE DischargerAccountID = @id";
                var parameters = new SqlParams(new ZendeLiaSqlParam("@id", dischargerAccountId, SqlDbType.Int, false));
                var result = sql.ExecuteScalar(select, parameters);
                return result == null;
            }
        }

        /// <summary>
        /// Adds a new Discharger account into the Discharger Account table.
        /// </summary>
        public bool AddDischargerAccount(string name, string facDir, string address)
        {
            // Success stays false when _mode is none of the three handled modes.
            bool Success = false;

            try
            {
                // Runs for both add and edit; an edit is compared only against other accounts in
                // the same facility.
                if (_mode == MultiEdit.Mode.editMode ? CheckIfDuplicateOther(name, facDir, _editModeRecordId) : CheckIfDuplicate(name, facDir))
                {
                    // A duplicate shows a warning and returns false without touching the database.
                    ZendeLiaMessageBox.Show(
                        "A discharger account with the name " + name + " already exists in the selected facility.",
                        "Add Discharger Account Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // The mode comes from the last grid_SelectionEdit call. addSimilarMode inserts a
                // new row like addMode.
                if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode)
                {
                    using (var sqlConnection = new Sql())
                    {
                        string select = "INSERT INTO DischargerAccount (FacDir, Name, Address) VALUES (@facdir, @name, @address)";
                        var parameters = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@address", address, SqlDbType.VarChar, false));
                        Success = sqlConnection.Execute(dataFacility.FacilitySql(select, facDir, sqlConnection), parameters);
                    }
                }
                else if (_mode == MultiEdit.Mode.editMode)
                {
                    // Updates the row chosen in grid_SelectionEdit, including its FacDir, so the
                    // facility of an account can change.
                    using (var sqlConnection = new Sql())
                    {
                        string select = "UPDATE DischargerAccount SET FacDir = @facdir, Name = @name, Address = @address WHERE ID = @id";
                        var parameters = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@address", address, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@id", _editModeRecordId, SqlDbType.Int, false));
                        Success = sqlConnection.Execute(dataFacility.FacilitySql(select, facDir, sqlConnection), parameters);
                    }
                }

            }

            catch (Exception exc)
            {
                // Any exception, including one from the duplicate check, is logged with its full
                // text, reported to the user and returned as false.
                ErrorHandler.WriteError(String.Format("An error occurred creating a new discharger account:\n{0}", exc));

                ZendeLiaMessageBox.Show("An error occurred creating a new discharger account. Please check the log file for additional details.",
                    "Add Discharge Account Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return Success;
        }

        /// <summary>
        /// Set by grid_SelectionEdit before the dialog opens. It starts as addMode, so a call made
        /// before any selection edit inserts.
        /// </summary>
        private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;

        /// <summary>
        /// Runs the base handler first. Only when that leaves Response true is the single current
        /// row's ID checked for references, and a referenced account shows a warning and sets
        /// Response to false.
        /// </summary>
        public override void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            base.grid_OnRemoveSelectedRows(sender, e);

            if (e.Response)
            {
                // Get the ID for the selected row and check to see if we can delete it.
                int dischargeAccountID = (Int32)grid[grid.ZendeLia_SingleCurrentSelectedRowID, "ID"];
                if (CheckIfCanDelete(dischargeAccountID) == true)
                {
                    e.Response = true;
                }
                else
                {
                    ZendeLiaMessageBox.Show("The selected discharger account is associated with other data in Septic Hauling. Please delete any references to it before deleting.", "Delete Discharger Account",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Response = false;
                }
            }
        }

        /// <summary>
        /// Deletes the row in the database as the table is about to remove it. On failure it shows
        /// a database error and rolls the row back.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (!DeleteItem(e.Row))
                {
                    ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
                    e.Row.RejectChanges();
                    return;
                }

                e.Row.AcceptChanges();
            }
        }
        /// <summary>
        /// Kept from the last edit-mode selection. It is left unchanged when the grid's Id cell
        /// does not parse as an int.
        /// </summary>
        private int _editModeRecordId;

        /// <summary>
        /// For a ZendeLiaGrid sender the built-in edit is declined and the add dialog opens in the
        /// matching mode. Add starts empty with this facility, while add-similar and edit prefill
        /// facility, name and address from the current row. The grid is refreshed only when the
        /// dialog returns OK. Other senders instead enable the navigator's New and Delete buttons
        /// from the AddEdit and Delete permissions on the selected rows.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                e.Response = false;
                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    _mode = MultiEdit.Mode.addMode;
                    using (var frm = new frmDischargerAccountAdd(FacName, "", "", this, _mode))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            grid.RefreshContent(sender, e);
                        }
                    }
                }

                else if (e.Mode == MultiEdit.Mode.addSimilarMode)
                {
                    _mode = MultiEdit.Mode.addSimilarMode;
                    string facName = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Facility Name"].ToString();
                    string name = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Name"].ToString();
                    string address = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Address"].ToString();
                    using (var frm = new frmDischargerAccountAdd(facName, name, address, this, _mode))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                            grid.RefreshContent(sender, e);
                    }
                }
                else if (e.Mode == MultiEdit.Mode.editMode)
                {
                    _mode = MultiEdit.Mode.editMode;
                    string facName = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Facility Name"].ToString();
                    string name = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Name"].ToString();
                    string address = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Address"].ToString();


                    int editRecordId;
                    if (int.TryParse(grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Id"].ToString(), out editRecordId))
                        _editModeRecordId = editRecordId;

                    using (var frm = new frmDischargerAccountAdd(facName, name, address, this, _mode))
                    {
                        frm.Text = "Edit Discharger Account";
                        if (frm.ShowDialog() == DialogResult.OK)
                            grid.RefreshContent(sender, e);
                    }
                }
            }
            else
            {
                grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Septic_Hauling);
                grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Septic_Hauling);
            }
        }

        /// <summary>
        /// FacDir is dropped from display, and ID, FacName and Security are locked. Security cells
        /// show SecurityType values, and FetchStyle on Name enables per-cell styling for that
        /// column. The saved layout is loaded last, after column properties and header aliases.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
                (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, String.Format("{0}.htm", GetType().Name));

            if (grid.Columns.Count > 0)
            {
                C1TrueDBGridEx.Remove(grid.Splits[0].DisplayColumns, "FacDir");

                grid.Splits[0].DisplayColumns["ID"].Locked = true;
                grid.Splits[0].DisplayColumns["Name"].FetchStyle = true;

                grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                grid.Splits[0].DisplayColumns["Security"].Locked = true;
                grid.SetValues("Security", typeof(SecurityType));

                grid.SetColumnProperties();
                grid.AliasColumnHeaders();

                grid.LoadLayout();
            }
        }

        /// <summary>
        /// Checks run in order. An empty request succeeds, and otherwise FacName and FacDir are
        /// defaulted from this instance. AddEdit permission, a non-blank Name and ItemExists under
        /// FacName are then tested, each failure returning Success false. A save writes ID 0,
        /// inserts through AddItem and then stores Identity.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Success = true;
                return;
            }

            e.Success = false;

            // Apply defaults
            e.Row["FacName"] = FacName;
            e.Row["FacDir"] = dataFacility.FacilityDir(e.Row["FacName"] as string);


            // check that user has permission to add discharger account
            if ((dataUserSecurity.GetSecurityType(e.Row["FacName"] as string, SecuritySection.Septic_Hauling) & SecurityType.AddEdit) != SecurityType.AddEdit)
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(SharedResources.Properties.Resources.err_Permission, (string)null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            // check to make sure discharger account is valid
            if (string.IsNullOrEmpty(e.Row["Name"].ToString().Trim()))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, "Discharger Account"), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            // check to make sure discharger account does not already exist
            if (ItemExists(FacName, new object[] { e.Row["Name"] }))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, Text), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            e.Success = true;


            // check to see if we need to save, if so then...
            if (e.Save)
            {
                // add discharger account
                e.Row["ID"] = 0;
                // A failed insert sets Success back to false after validation passed.
                if (!AddItem(e.Row))
                {
                    if (e.ShowError)
                        ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);

                    e.Success = false;

                    return;
                }


                // reset identity after adding row
                e.Row["ID"] = Identity;
            }
        }

        /// <summary>
        /// Clearing a Name cell restores the old value, so deleting 'Smith' and leaving the cell
        /// empty puts 'Smith' back.
        /// </summary>
        public override void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
        {
            // Prevent discharger account from being empty
            if (e.Column.DataColumn.DataField == "Name" && string.IsNullOrEmpty(e.Column.DataColumn.Value.ToString()))
                e.Column.DataColumn.Value = e.OldValue;
        }

        /// <summary>
        /// Adds nothing to the base pick-list setup.
        /// </summary>
        public override void PickList_InitGrid()
        {
            base.PickList_InitGrid();

        }

    }
}
