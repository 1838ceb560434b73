/*
 * Shows the Hauler table (name and address per facility) in a ZendeLiaGrid, and also does the
 * saving for the hauler add/edit dialog. Edits made in the grid go through the DataTable events:
 * dt_ColumnChanging trims and vets values, dt_ColumnChanged writes them with UpdateItem,
 * dt_RowDeleting deletes, and grid_ZendeLia_VerifyDataRow validates and inserts new rows. The
 * dialog path runs through grid_SelectionEdit, which stores the mode and, for edits, the record ID
 * in fields. AddHauler then reads both fields to insert or update. Hauler names are unique within
 * a facility directory, and a hauler referenced by DischargeLoadInfo cannot be deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public class dataHauler : dataBaseClass
    {
        public const string Name = "Hauler";
        /// <summary>
        /// Written by grid_SelectionEdit just before each dialog opens and read by AddHauler; the
        /// default add mode means a save made before any selection edit inserts.
        /// </summary>
        private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;

        public override string BaseName { get { return Name; } }
        public override string TableName { get { return Name; } }
        /// <summary>
        /// Name is the only key; the existence check for new rows supplies just the row's Name.
        /// </summary>
        public override string[] TableKey { get { return new string[] { "Name" }; } }

        /// <summary>
        /// False for the single-argument constructor; the grid constructor sets it true.
        /// </summary>
        private bool _allowFacChange = false;
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }

        /// <summary>
        /// ID of the hauler opened in edit mode, used by AddHauler as the UPDATE target and as the
        /// row ignored by the duplicate test. It holds zero until an edit begins.
        /// </summary>
        private int _editModeRecordId = 0;

        /// <summary>
        /// Grid-less instance with only FacName set; grid stays unassigned, so only the non-grid
        /// helpers such as CheckIfDuplicate, CheckIfCanDelete and AddHauler apply.
        /// </summary>
        public dataHauler(string strFacName)
        {
            this.FacName = strFacName;
        }

        /// <summary>
        /// Binds to a grid: a null or empty ID falls back to Name as the grid ID, keyboard option
        /// processing is disabled, and InitGrid runs only after grid and FacName are set.
        /// </summary>
        public dataHauler(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            this.AllowFacChange = true;
            this.FacName = strFacName;
            grid = theGrid;
            grid.ZendeLia_ID = (string.IsNullOrEmpty(ID)) ? Name : ID;
            grid.Text = this.Text;
            grid.ProcessKeyboardOptions = false;

            InitGrid();
        }

        /// <summary>
        /// Lists haulers with their facility and address, joined to the current user's UserSecurity
        /// row for the same directory. Haulers in facilities where the user has no security row are
        /// dropped, and Security shows the user's Septic_Hauling level. User name and FacName are
        /// embedded as quoted literals through StringEx.SqlSafe.
        /// </summary>
        public override string sqlContent(object o)
        {
            string sqlQuery = dataFacility.FacilitySql("SELECT t1.ID, t2.FacName, t1.Name, t1.Address, t3.Septic_Hauling AS \"Security\" FROM Hauler as t1 " +
                "INNER JOIN Facility AS t2 ON t1.FacDir = t2.Directory " +
                "INNER JOIN \"UserSecurity\" AS t3 ON t3.FacDir = t1.FacDir AND t3.UserName = " + "'" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'", FacName, null);
            // A non-empty FacName appends a facility filter to the end of the text FacilitySql
            // produced; otherwise haulers from every facility the user can see are listed.
            if (!string.IsNullOrEmpty(FacName))
            {
                sqlQuery += " AND FacName = " + "'" + StringEx.SqlSafe(FacName) + "'";
            }
            return sqlQuery;
        }

        /// <summary>
        /// Adds FacDir as a client-only column of at most 8 characters, since the query does not
        /// return it, and AcceptChanges leaves all rows Unchanged. A table with no columns is
        /// returned as is.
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
            // Skips changes dt_ColumnChanging rejected, such as a duplicate name, so they are
            // never written.
            if (e.IsRejectChanging()) { return; }

            // Detached rows have not joined the table yet; grid_ZendeLia_VerifyDataRow saves them.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // A successful UpdateItem makes the value the accepted one; a failed one rolls the
                // row back with RejectChanges.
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
                // Runs before the value lands in the row, so a rejection here keeps it out of the
                // row completely.
                e.AsPossibleNull();

                switch (e.Column.ColumnName)
                {
                    case "FacName":
                        // Keeps the hidden FacDir matched to the chosen facility, since duplicates
                        // are checked by directory.
                        e.Row["FacDir"] = dataFacility.FacilityDir(e.ProposedValue as string);
                        break;
                    case "Name":
                        string name = e.ProposedValue.ToString();
                        name = name.Trim();
                        // Checks the trimmed name, before any truncation, against other haulers in
                        // the row's current facility; a match vetoes the change.
                        string facilityDir = dataFacility.FacilityDir(e.Row["FacName"] as string);
                        bool isDuplicateName = CheckIfDuplicate(name, facilityDir);
                        if (isDuplicateName)
                        {
                            e.RejectChanging();
                            return;
                        }

                        // With a MaxLength of 40, a 45-character trimmed name is stored as its
                        // first 40 characters; shorter names are stored trimmed.
                        if (!string.IsNullOrEmpty(name) && name.Length > e.Column.MaxLength)
                        {
                            e.ProposedValue = name.Substring(0, e.Column.MaxLength);
                        }
                        else
                        {
                            e.ProposedValue = name;
                        }
                        break;
                    // Address is trimmed and cut to MaxLength the same way as Name, but it has no
                    // duplicate check and may repeat across haulers.
                    case "Address":
                        string address = e.ProposedValue.ToString();
                        address = address.Trim();

                        if (!string.IsNullOrEmpty(address) && address.Length > e.Column.MaxLength)
                        {
                            e.ProposedValue = address.Substring(0, e.Column.MaxLength);
                        }
                        else
                        {
                            e.ProposedValue = address;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// True if any hauler in facDir already has exactly this name. A match returns 1, and no
        /// match gives a null scalar and false.
        /// </summary>
        public bool CheckIfDuplicate(string name, string facDir)
        {
            using (Sql _sql = new Sql())
            {
                string script = "SELECT 1 FROM Hauler WHERE FacDir = @facdir AND Name = @name";

                var param = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar));

                return _sql.ExecuteScalar(dataFacility.FacilitySql(script, facDir, _sql), param) != null;
            }
        }

        /// <summary>
        /// Excludes the hauler with the given id, so an edit that keeps its own name does not count
        /// as a clash. For example, when editing ID 3 named "Acme", only a different row named
        /// "Acme" makes this true.
        /// </summary>
        private bool CheckIfDuplicateOther(string name, string facDir, int id)
        {
            using (Sql _sql = new Sql())
            {
                string script = "SELECT 1 FROM Hauler WHERE FacDir = @facdir AND Name = @name AND ID <> @id";

                var param = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@id", id, SqlDbType.Int));

                return _sql.ExecuteScalar(dataFacility.FacilitySql(script, facDir, _sql), param) != null;
            }
        }

        /// <summary>
        /// True only when no DischargeLoadInfo row has this HaulerID; any reference produces a
        /// non-null scalar and blocks deletion.
        /// </summary>
        public bool CheckIfCanDelete(int haulerID)
        {
            using (Sql _sql = new Sql())
            {
                string script = "SELECT 1 FROM DischargeLoadInfo WHERE HaulerID = @id";

                var param = new SqlParams(new ZendeLiaSqlParam("@id", haulerID, SqlDbType.Int));

                return _sql.ExecuteScalar(script, param) == null;
            }
        }

        /// <summary>
        /// Save path for the dialog: rejects a duplicate name in facDir, then inserts in add or
        /// add-similar mode, or updates row _editModeRecordId in edit mode, returning what Execute
        /// returns. Duplicates show a warning and write nothing. Exceptions are logged and
        /// reported, and they return false instead of propagating.
        /// </summary>
        public bool AddHauler(string name, string facDir, string address)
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
                    ZendeLiaMessageBox.Show("A Hauler with the name " + name + " already exists in the selected facility."
                    , "Add Hauler Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // Add-similar only prefills the form, so it creates a fresh record like add.
                if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode)
                {
                    using (Sql _sql = new Sql())
                    {
                        string script = "INSERT INTO Hauler (FacDir, Name, Address) VALUES (@facdir, @name, @address)";

                        var param = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar)
                                            , new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar)
                                            , new ZendeLiaSqlParam("@address", address, SqlDbType.VarChar));

                        result = _sql.Execute(dataFacility.FacilitySql(script, facDir, _sql), param);
                    }
                }
                else if (_mode == MultiEdit.Mode.editMode)
                {
                    using (Sql _sql = new Sql())
                    {
                        // FacDir and Address are rewritten along with Name, so an edit can move a
                        // hauler to another facility.
                        string script = "UPDATE Hauler SET FacDir = @facdir, Name = @name, Address = @address WHERE ID = @id";

                        var param = new SqlParams(new ZendeLiaSqlParam("@facdir", facDir, SqlDbType.VarChar)
                                            , new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar)
                                            , new ZendeLiaSqlParam("@address", address, SqlDbType.VarChar)
                                            , new ZendeLiaSqlParam("@id", _editModeRecordId, SqlDbType.Int));

                        result = _sql.Execute(dataFacility.FacilitySql(script, facDir, _sql), param);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError($"An error occurred creating a new hauler:\n{ex}");
                ZendeLiaMessageBox.Show("An error occurred creating a new hauler. Please check the log file for additional details.", "Add Hauler Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return result;
        }

        /// <summary>
        /// After the base handler answers, a yes is checked against references for the grid's
        /// single current selected row. If DischargeLoadInfo still uses that hauler, a warning is
        /// shown and the answer becomes no.
        /// </summary>
        public override void grid_OnRemoveSelectedRows(object sender, System.Windows.Forms.QuestionEventArgs e)
        {
            base.grid_OnRemoveSelectedRows(sender, e);

            if (e.Response)
            {
                int haulerID = (int)grid[grid.ZendeLia_SingleCurrentSelectedRowID, "ID"];
                if (CheckIfCanDelete(haulerID))
                {
                    e.Response = true;
                }
                else
                {
                    ZendeLiaMessageBox.Show("The selected Hauler is associated with other data in Septic Hauling. Please delete any references to it before deleting.",
                        "Delete Hauler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Response = false;
                }
            }
        }

        /// <summary>
        /// Removes the record from the database for a non-detached row. A failed DeleteItem shows
        /// the database error and rejects the row's changes; success accepts them.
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
        /// When the grid is the sender, opens frmHaulerAdd in the requested mode and refreshes only
        /// after OK. Any other sender instead updates the navigator's New and Delete buttons from
        /// the user's Septic_Hauling rights on the selected rows.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                e.Response = false;

                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    // The mode is set before the form opens because the form receives this
                    // instance, and AddHauler decides between insert and update from _mode.
                    _mode = MultiEdit.Mode.addMode;
                    // Plain add opens with this instance's facility and blank name and address.
                    using (var frm = new frmHaulerAdd(FacName, "", "", this, _mode))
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
                    // Add-similar copies facility, name and address from the selected row, yet
                    // still saves as a new hauler.
                    string facName = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Facility Name"].ToString();
                    string name = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Name"].ToString();
                    string address = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Address"].ToString();

                    using (var frm = new frmHaulerAdd(facName, name, address, this, _mode))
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
                    string address = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Address"].ToString();

                    // The grid's ID value is parsed from text and becomes the target of the UPDATE
                    // and the row left out of the duplicate test.
                    if(int.TryParse(grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Id"].ToString(), out int rowId))
                    {
                        _editModeRecordId = rowId;
                    }

                    using (var frm = new frmHaulerAdd(facName, name, address, this, _mode))
                    {
                        // The caption is changed only in edit mode; add and add-similar keep the
                        // form's own title.
                        frm.Text = "Edit Hauler";
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            grid.RefreshContent(sender, e);
                        }
                    }
                }
            }
            else
            {
                // New needs AddEdit and Delete needs Delete rights, as judged by
                // HasPermissionFromGrid for the selected rows.
                grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Septic_Hauling);
                grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Septic_Hauling);
            }
        }

        /// <summary>
        /// Registers the class name plus ".htm" as the help topic on a ZendeLiaForm, then arranges
        /// columns once the grid has data columns.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, this.GetType().Name + ".htm");
            }

            if (grid.Columns.Count > 0)
            {
                // FacDir is hidden; ID, FacName and Security are locked, so Name and Address stay
                // editable in place, and Security is displayed through SecurityType.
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
        /// Validates a new hauler row and inserts it when e.Save is set. MakeEmpty passes at once;
        /// otherwise the row fails unless it clears, in order, the permission check, a non-blank
        /// name and ItemExists. Messages appear only when e.ShowError is set.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Success = true;
                return;
            }

            e.Success = false;

            // The facility is forced to this instance's FacName and FacDir is derived from it,
            // whatever the row held before.
            e.Row["FacName"] = this.FacName;
            e.Row["FacDir"] = dataFacility.FacilityDir(e.Row["FacName"] as string);

            // The user's Septic_Hauling level for the facility must contain every bit of AddEdit,
            // not merely some of them.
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
                    ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_InvalidItem, Name));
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
                // ID is set to zero for the insert, then replaced with Identity once AddItem
                // succeeds, so the grid row carries the new key.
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
            // An emptied Name cell is put back to its previous value rather than saved blank.
            if (e.Column.DataColumn.DataField == "Name" && string.IsNullOrEmpty((e.Column.DataColumn.Value).ToString()))
            {
                e.Column.DataColumn.Value = e.OldValue;
            }
        }

        /// <summary>
        /// Uses the base pick-list setup unchanged.
        /// </summary>
        public override void PickList_InitGrid()
        {
            base.PickList_InitGrid();
        }
    }
}
