/*
 * Shows the DischargeType table as a per-facility list in a ZendeLiaGrid, and also does the saving
 * for the discharge type add/edit dialog. Edits made in the grid go through the DataTable events:
 * dt_ColumnChanging cleans and vets a proposed value, dt_ColumnChanged writes it to the database,
 * dt_RowDeleting deletes the row, and grid_ZendeLia_VerifyDataRow checks and inserts new rows. The
 * dialog path starts in grid_SelectionEdit, which stores the mode and, for edits, the row ID in
 * fields. AddDischargeType then reads both fields to choose between INSERT and UPDATE. Names must
 * be unique within a facility directory, and a type still referenced by DischargeLoadInfo is
 * refused deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public class dataDischargeType : dataBaseClass
    {
        public const string Name = "DischargeType";
        /// <summary>
        /// Set by grid_SelectionEdit before each dialog opens and read by AddDischargeType; it
        /// starts in add mode, so a save made before any selection edit inserts.
        /// </summary>
        private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;

        public override string BaseName { get { return Name; } }
        public override string TableName { get { return Name; } }
        /// <summary>
        /// Name alone is the key; the existence check for new rows passes one value, the row's
        /// Name.
        /// </summary>
        public override string[] TableKey { get { return new string[] { "Name" }; } }

        /// <summary>
        /// Stays false for the single-argument constructor; the grid constructor turns it on.
        /// </summary>
        private bool _allowFacChange = false;
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }

        /// <summary>
        /// ID of the row opened in edit mode; AddDischargeType uses it both to leave that row out
        /// of the duplicate test and as the UPDATE target. It is zero until an edit starts.
        /// </summary>
        private int _editModeRecordId = 0;

        /// <summary>
        /// Grid-less instance: only FacName is set and the grid field stays unassigned, so only
        /// methods that do not touch grid apply here, such as the duplicate, delete and add
        /// helpers.
        /// </summary>
        public dataDischargeType(string strFacName)
        {
            this.FacName = strFacName;
        }

        /// <summary>
        /// Binds to a grid: the grid ID falls back to Name when ID is null or empty, and keyboard
        /// option processing is switched off. InitGrid runs last so it sees the fully configured
        /// grid and FacName.
        /// </summary>
        public dataDischargeType(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            this.FacName = strFacName;
            AllowFacChange = true;
            grid = theGrid;
            grid.ZendeLia_ID = (string.IsNullOrEmpty(ID)) ? Name : ID;
            grid.Text = this.Text;
            grid.ProcessKeyboardOptions = false;

            InitGrid();
        }

        /// <summary>
        /// Each discharge type is joined to its facility by directory and to the current user's
        /// UserSecurity row for that directory. Types in facilities where the user has no security
        /// row therefore drop out, and the Security column carries the user's Septic_Hauling level.
        /// User name and FacName go into the text as literals through StringEx.SqlSafe rather than
        /// as parameters.
        /// </summary>
        public override string sqlContent(object o)
        {
            string sqlQuery = dataFacility.FacilitySql("SELECT t1.ID, t2.FacName, t1.Name, t3.Septic_Hauling AS \"Security\" FROM DischargeType as t1 " +
                "INNER JOIN Facility AS t2 ON t1.FacDir = t2.Directory " +
                "INNER JOIN \"UserSecurity\" AS t3 ON t3.FacDir = t1.FacDir AND t3.UserName = " + "'" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'", FacName, null);
            // With a FacName, the facility filter is appended to the end of the text FacilitySql
            // returned; with a null or empty FacName, every facility visible to the user is
            // listed.
            if (!string.IsNullOrEmpty(FacName))
            {
                sqlQuery += " AND FacName = " + "'" + StringEx.SqlSafe(FacName) + "'";
            }
            return sqlQuery;
        }

        /// <summary>
        /// FacDir is not selected by the query, so it is added here as a client-side column of at
        /// most 8 characters and filled by dt_ColumnChanging and grid_ZendeLia_VerifyDataRow. A
        /// table with no columns is left untouched, and AcceptChanges leaves every row Unchanged.
        /// </summary>
        public override void dt_Patch(System.Data.DataTable dt, object o)
        {
            if (dt.Columns.Count == 0)
                return;

            dt.Columns.Add("FacDir").MaxLength = 8;
            dt.AcceptChanges();
        }

        public override void dt_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // A change vetoed in dt_ColumnChanging, such as a duplicate name, must not reach the
            // database.
            if (e.IsRejectChanging()) { return; }

            // Detached rows are new rows not yet in the table; grid_ZendeLia_VerifyDataRow saves
            // them instead.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // On success the new value becomes the row's accepted value; on failure
                // RejectChanges puts back the value held at the last accept.
                if (UpdateItem(e))
                {
                    e.Row.AcceptChanges();
                }
                else
                {
                    e.Row.RejectChanges();
                }
            }
        }

        public override void dt_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                // The checks below run before the value is stored, so rejecting here keeps the bad
                // value out of the row entirely.
                e.AsPossibleNull();

                switch (e.Column.ColumnName)
                {
                    case "FacName":
                        // A facility change keeps the hidden FacDir in step, because the duplicate
                        // checks work by directory, not by facility name.
                        e.Row["FacDir"] = dataFacility.FacilityDir(e.ProposedValue as string);
                        break;
                    case "Name":
                        string name = e.ProposedValue.ToString();
                        name = name.Trim();
                        // The duplicate test uses the row's current facility and the trimmed name,
                        // before the truncation below; a match in the same directory vetoes the
                        // edit.
                        string facilityDir = dataFacility.FacilityDir(e.Row["FacName"] as string);
                        bool isDuplicateName = CheckIfDuplicate(name, facilityDir);
                        if (isDuplicateName)
                        {
                            e.RejectChanging();
                            return;
                        }

                        // An overlong name is cut to the column's MaxLength: with a MaxLength of
                        // 50, a 60-character trimmed name keeps its first 50 characters. Otherwise
                        // the trimmed name is stored, so "  Grease " becomes "Grease".
                        if (!string.IsNullOrEmpty(name) && name.Length > e.Column.MaxLength)
                        {
                            e.ProposedValue = name.Substring(0, e.Column.MaxLength);
                        }
                        else
                        {
                            e.ProposedValue = name;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// True when some row in facDir has exactly this name. SELECT 1 returns 1 on a match; with
        /// no row, ExecuteScalar gives null and the result is false.
        /// </summary>
        public bool CheckIfDuplicate(string name, string facDir)
        {
            using (Sql _sql = new Sql())
            {
                string script = "SELECT 1 FROM DischargeType WHERE FacDir = @facdir AND Name = @name";

                var param = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar));

                return _sql.ExecuteScalar(dataFacility.FacilitySql(script, facDir, _sql), param) != null;
            }
        }

        /// <summary>
        /// Same test, but the row with the given id is excluded, so saving an edited record under
        /// its own name is not a clash. For example, when editing ID 7 and keeping "Grease", only
        /// other rows named "Grease" count.
        /// </summary>
        private bool CheckIfDuplicateOther(string name, string facDir, int id)
        {
            using (Sql _sql = new Sql())
            {
                string script = "SELECT 1 FROM DischargeType WHERE FacDir = @facdir AND Name = @name AND ID <> @id";

                var param = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@id", id, SqlDbType.Int));

                return _sql.ExecuteScalar(dataFacility.FacilitySql(script, facDir, _sql), param) != null;
            }
        }

        /// <summary>
        /// A type may be deleted only when no DischargeLoadInfo row points to it; a null scalar
        /// means no such row exists.
        /// </summary>
        public bool CheckIfCanDelete(int dischargeTypeId)
        {
            using (Sql _sql = new Sql())
            {
                string script = "SELECT 1 FROM DischargeLoadInfo WHERE DischargeTypeID = @id";

                var param = new SqlParams(new ZendeLiaSqlParam("@id", dischargeTypeId, SqlDbType.Int));

                return _sql.ExecuteScalar(script, param) == null;
            }
        }

        /// <summary>
        /// Save path for the dialog: checks the name in facDir, then inserts in add and add-similar
        /// modes, or updates row _editModeRecordId in edit mode, and returns the Execute result. A
        /// duplicate shows a warning and returns false without writing. An exception is logged,
        /// reported and also returned as false, so callers only ever see a bool.
        /// </summary>
        public bool AddDischargeType(string name, string facDir)
        {
            bool result = false;
            try
            {
                // In edit mode the record being edited is left out of the duplicate test.
                bool isDuplicateName = (_mode == MultiEdit.Mode.editMode)
                    ? CheckIfDuplicateOther(name, facDir, _editModeRecordId)
                    : CheckIfDuplicate(name, facDir);
                if (isDuplicateName)
                {
                    ZendeLiaMessageBox.Show("A discharge type with the name " + name + " already exists in the selected facility."
                    , "Add Discharge Type Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // Add-similar only prefills the dialog from the selected row, so it inserts a new
                // record exactly as add does.
                if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode)
                {
                    using (Sql _sql = new Sql())
                    {
                        string script = "INSERT INTO DischargeType (FacDir, Name) VALUES (@facdir, @name)";

                        var param = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar)
                                            , new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar));

                        result = _sql.Execute(dataFacility.FacilitySql(script, facDir, _sql), param);
                    }
                }
                else if (_mode == MultiEdit.Mode.editMode)
                {
                    using (Sql _sql = new Sql())
                    {
                        // FacDir is written too, so an edit can move the record to another
                        // facility.
                        string script = "UPDATE DischargeType SET FacDir = @facdir, Name = @name WHERE ID = @id";

                        var param = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar)
                                            , new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar)
                                            , new ZendeLiaSqlParam("@id", _editModeRecordId, SqlDbType.Int));

                        result = _sql.Execute(dataFacility.FacilitySql(script, facDir, _sql), param);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError($"An error occurred creating a new discharge type:\n{ex}");
                ZendeLiaMessageBox.Show("An error occurred creating a new discharge type. Please check the log file for additional details.", "Add Discharge Type Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return result;
        }

        /// <summary>
        /// Adds a reference check after the base handler's answer, and only a yes is checked again.
        /// The check uses the ID of the grid's single current selected row; a referenced type shows
        /// a warning and turns the answer to no.
        /// </summary>
        public override void grid_OnRemoveSelectedRows(object sender, System.Windows.Forms.QuestionEventArgs e)
        {
            base.grid_OnRemoveSelectedRows(sender, e);

            if (e.Response)
            {
                int dischargeTypeId = (int)grid[grid.ZendeLia_SingleCurrentSelectedRowID, "ID"];
                if(CheckIfCanDelete(dischargeTypeId))
                {
                    e.Response = true;
                }
                else
                {
                    ZendeLiaMessageBox.Show("The selected discharge type is associated with other data in Septic Hauling. Please delete any references to it before deleting.",
                        "Delete Discharge Type", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Response = false;
                }
            }
        }

        /// <summary>
        /// Deletes the database record for a row that is not detached. On failure the database
        /// error is shown and the row's changes are rejected; on success they are accepted.
        /// </summary>
        public override void dt_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (!DeleteItem(e.Row))
                {
                    ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
                    e.Row.RejectChanges();
                    return;
                }
                else
                {
                    e.Row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Behaves differently by sender. From the grid, it opens frmDischargeTypeAdd for the
        /// requested mode and refreshes the grid only after OK. From anything else, it enables the
        /// navigator's New and Delete buttons from the user's Septic_Hauling rights on the selected
        /// rows.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                e.Response = false;

                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    // _mode is stored before the dialog opens because the form receives this
                    // instance, and AddDischargeType branches on _mode.
                    _mode = MultiEdit.Mode.addMode;
                    // A plain add starts from this instance's FacName and a blank name.
                    using (var frm = new frmDischargeTypeAdd(FacName, "", this, _mode))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            grid.RefreshContent(sender, e);
                        }
                    }
                }

                if (e.Mode == MultiEdit.Mode.addSimilarMode)
                {
                    _mode = MultiEdit.Mode.addSimilarMode;
                    // Add-similar copies the selected row's facility and name into the dialog but
                    // still creates a new record.
                    string facName = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Facility Name"].ToString();
                    string name = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Name"].ToString();

                    using (var frm = new frmDischargeTypeAdd(facName, name, this, _mode))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            grid.RefreshContent(sender, e);
                        }
                    }
                }

                if (e.Mode == MultiEdit.Mode.editMode)
                {
                    _mode = MultiEdit.Mode.editMode;
                    string facName = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Facility Name"].ToString();
                    string name = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Name"].ToString();

                    // The edited row's ID is read from the grid as text and parsed. It becomes the
                    // UPDATE target and the row excluded from the duplicate test.
                    if (int.TryParse(grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Id"].ToString(), out int rowId))
                    {
                        _editModeRecordId = rowId;
                    }

                    using (var frm = new frmDischargeTypeAdd(facName, name, this, _mode))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            grid.RefreshContent(sender, e);
                        }
                    }
                }
            }
            else
            {
                // Each button is enabled only when HasPermissionFromGrid grants the right for the
                // selected rows: AddEdit controls New, and Delete controls Delete.
                grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Septic_Hauling);
                grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Septic_Hauling);
            }
        }

        /// <summary>
        /// Sets the help topic to the class name plus ".htm" when the grid sits on a ZendeLiaForm,
        /// then shapes the columns once data columns exist.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, this.GetType().Name + ".htm");
            }

            if (grid.Columns.Count > 0)
            {
                // FacDir is internal and hidden; ID, FacName and Security are locked, leaving Name
                // as the only column edited in place, and Security values are shown through
                // SecurityType.
                grid.Splits[0].DisplayColumns.Remove("FacDir");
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
        /// Checks a new grid row and, when e.Save is set, inserts it. MakeEmpty succeeds at once;
        /// otherwise the row starts failed and must pass, in order, the permission check, a
        /// non-blank name and ItemExists. Each failure shows a message only when e.ShowError is
        /// set.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Success = true;
                return;
            }

            e.Success = false;

            // New rows always take this instance's facility, whatever the grid held, and FacDir is
            // derived from it.
            e.Row["FacName"] = this.FacName;
            e.Row["FacDir"] = dataFacility.FacilityDir(e.Row["FacName"] as string);

            // The mask test requires every bit of AddEdit in the user's Septic_Hauling level for
            // the facility, not just some of them.
            if ((dataUserSecurity.GetSecurityType(e.Row["FacName"] as string, SecuritySection.Septic_Hauling) & SecurityType.AddEdit) != SecurityType.AddEdit)
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(ZendeLia.SharedResources.Properties.Resources.err_Permission);
                }
                return;
            }

            if (string.IsNullOrEmpty(e.Row["Name"].ToString().Trim()))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_InvalidItem, "Discharge Type"));
                }
                return;
            }

            if (this.ItemExists(this.FacName, new object[] { e.Row["Name"] }))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_AlreadyExists, this.Text));
                }
                return;
            }

            e.Success = true;

            if (e.Save)
            {
                // ID is zeroed before AddItem and replaced with Identity after a successful
                // insert, so the grid row carries the new record's key.
                e.Row["ID"] = 0;

                if (!AddItem(e.Row))
                {
                    if (e.ShowError)
                    {
                        ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
                    }
                    e.Success = false;
                    return;
                }
                else
                {
                    e.Row["ID"] = this.Identity;
                }
            }
        }

        public override void grid_ZendeLia_BeforeColUpdate(object sender, C1.Win.C1TrueDBGrid.BeforeColUpdateEventArgs e)
        {
            // Clearing the Name cell puts back the old value instead of accepting an empty name.
            if (e.Column.DataColumn.DataField == "Name" && string.IsNullOrEmpty((e.Column.DataColumn.Value).ToString()))
            {
                e.Column.DataColumn.Value = e.OldValue;
            }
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
