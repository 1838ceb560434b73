using System;
using System.Data;
using C1.Win.C1TrueDBGrid;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// Grid-backed data class for a site's event journal notification users. Add and edit go
    /// through a dialog that writes to the database itself; this class only refreshes and
    /// reselects.
    /// </summary>
    public class dataJournalUsers : dataBaseClass
    {
        public const string Name = "JournalUsers";
        public override string BaseName
        {
            get { return Name; }
        }

        public override string TableName
        {
            get { return dataJournalUsers.Name; }
        }

        public override string[] TableKey
        {
            get { return new string[] { "UserID" }; }
        }

        private bool _allowFacChange = true;
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        public dataJournalUsers()
            : base()
        {
        }

        public dataJournalUsers(string strFacName)
            : base()
        {
            FacName = strFacName;
        }
        public dataJournalUsers(string strFacName, ZendeLiaGrid theGrid, string ID)
            : base()
        {
            FacName = strFacName;

            grid = theGrid;
            grid.ZendeLia_ID = (string.IsNullOrEmpty(ID) ? Name : ID);
            grid.Text = Text;
            InitGrid();
        }

        /// <summary>
        /// FetchRawData, standard interface method for retrieving objects from the database.
        /// It is not recommended to call this method directly to get a datatable of items. Instead, 
        /// the datatable of a grid should be used, since it is already setup. 
        /// </summary>
        /// <param name="Argument">Any optional parameter (based on concrete class implementing dataBaseClass). Derived classed will know how to interpret this. </param>
        /// <returns></returns>
        public override DataTable FetchRawData(object Argument)
        {
            string nameOrDirectory = FacName;
            if (Argument is string)
                nameOrDirectory = Argument as string;

            DataTable rv = GetList(nameOrDirectory, false);
            return rv;
        }

        public override DataTable GetSchema()
        {
            DataTable rv = GetList(FacName, true);
            return rv;
        }

        /// <summary>
        /// Same filter as the templates list: only sites where the current user has a UserSecurity
        /// row, optionally narrowed to one site directory. With no connection an empty table comes
        /// back.
        /// </summary>
        public DataTable GetList(string strNameOrDirectory, bool SchemaOnly)
        {
            using (Sql sql = new Sql())
            {
                if ((sql != null) && (sql.ConnectionOpen))
                {
                    string strCommand = "SELECT UserID, t1.FacDir, t2.FacName, t1.UserName, Comments, Pre_EventJournal AS \"Security\" " +
                        "FROM JournalUsers AS t1 " +
                        "INNER JOIN Facility AS t2 " +
                        "ON t2.Directory = t1.FacDir " +
                        "INNER JOIN UserSecurity AS t3 " +
                        "ON t3.FacDir = t1.FacDir " +
                        "WHERE t3.UserName = @userName";
                    SqlParams parms = new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar);

                    string strDir = dataFacility.FacilityDir(strNameOrDirectory, sql);
                    if (!string.IsNullOrEmpty(strDir))
                    {
                        strCommand += " AND t1.FacDir = @facDir";
                        parms.Add("@facDir", strDir, SqlDbType.VarChar);
                    }

                    return sql.ReadDataTable(strCommand, parms, SchemaOnly);
                }

                return new DataTable();
            }
        }

        /// <summary>
        /// Standard interface method for "patching" a datatable to fit client needs.  
        /// This should never need to be called directly.  The dataTable is handled automatically.
        /// This function is called just after the dataTable is built.
        /// </summary>
        /// <param name="dt">DataTable object to be "patched."</param>
        /// <param name="o">Optional parameters needed by derived objects to patch the DataTable.</param>
        public override void dt_Patch(DataTable dt, Object o)
        {
            // Skipped for a schema-less table, which has no UserName column.
            if (dt.Columns.Count > 0)
            {
                dt.Columns["UserName"].MaxLength = 30;
            }
        }

        /// <summary>
        /// DataTable Events:  This implements the DataTable ColumnChanged event.
        /// </summary>
        /// <param name="sender">Who send this event</param>
        /// <param name="e">Argument block for the event</param>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Ignores the event raised by RejectChanges below, so a failed update is not retried.
            if (e.IsRejectChanging())
                return;

            if (e.Row.RowState != DataRowState.Detached)
            {
                // If it's a read-only column, don't save back to DB, otherwise save back to database and accept the change in the dataTable.
                if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e))
                    e.Row.AcceptChanges();
                else
                    e.Row.RejectChanges();
            }
        }

        /// <summary>
        /// DataTable Events:  This implements the DataTable RowDeleting event. 
        /// </summary>
        /// <param name="sender">Who send this event</param>
        /// <param name="e">Argument block for the event</param>
        public override void dt_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Detached rows are not yet in the database, so there is nothing to delete.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Actually remove the item from the database.  If it doesn't succeed (it wasn't actually in the DB), still remove from the dataTable.
                if (!DeleteItem(e.Row))
                    ErrorHandler.Show(string.Format(Resources.err_DeleteFailed, Name));
            }
        }

        /// <summary>
        /// This function is called when the GridLayout has been initialized. At this point,
        /// the grid is fully setup to match the look of what it looked like when the
        /// user last closed the program.
        /// 
        /// This is a standard interface method for ZendeLiaControls, and should never be 
        /// called directly. Instead, it is called charactaristically when the grid.ZendeLia_InitializeLayout() 
        /// method is called.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (((ZendeLiaGrid)grid).FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)((ZendeLiaGrid)grid).FindForm()).help.SetHelpKeyword(grid, String.Format("{0}.htm", GetType().Name));

            // Fixed ID so the saved layout is shared whatever ID was passed to the constructor.
            grid.ZendeLia_ID = dataJournalUsers.Name;

            if (grid.Columns.Count > 0)
            {
                foreach (C1DisplayColumn dispCol in grid.Splits[0].DisplayColumns)
                {
                    switch (dispCol.DataColumn.DataField)
                    {
                        // Key, site and security columns are read-only; only UserName and Comments
                        // can be edited.
                        case "UserID":
                        case "FacDir":
                        case "FacName":
                        case "Security":
                            dispCol.Locked = true;
                            break;
                    }
                }

                grid.SetValues("Security", typeof(SecurityType));
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }

        /// <summary>
        /// Handler the MultiEdit form events, to add a new or edit an existing row.
        /// </summary>
        /// <param name="sender">Called by can be anything, but usually should just be the grid.</param>
        /// <param name="e">Customer eventargs to inform the interior code who called this callback, and how they want it done.</param>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                // Zero means no source row, as in plain add mode.
                int CopyID = 0;
                if (e.Mode == ZendeLia.MultiEdit.Mode.addSimilarMode || e.Mode == ZendeLia.MultiEdit.Mode.editMode)
                {
                    DataRowView dr = (DataRowView)grid.ZendeLia_SelectedRows[0];
                    CopyID = (int)dr["UserID"];
                }

                using (frmAddJournalUser frm = new frmAddJournalUser(e.Mode, CopyID))
                {
                    if (FormEx.ShowDialog(frm, ((ZendeLiaGrid)sender).FindForm()) == DialogResult.OK)
                    {
                        if (e.Mode == ZendeLia.MultiEdit.Mode.addMode || e.Mode == ZendeLia.MultiEdit.Mode.addSimilarMode)
                        {
                            // In case this was a new user to our have rights to the grid we're displaying, we need to refresh,
                            // but we want to refresh and select the new guy, so the user knows it was a success, and they just aren't
                            // seeing the new guy because we're not showing it.  For that, we attach some code to the AfterBusy event.
                            if (frm.AddedUserID > 0)
                            {
                                EventHandler h = null;
                                // The handler removes itself after the first run, so it fires on
                                // only the next refresh and never piles up across adds.
                                h = (s, ea) =>
                                {
                                    grid.SelectedRows.Clear();
                                    grid.ZendeLia_SelectedRows.Clear();
                                    grid.ZendeLia_SelectedRowIDs.Clear();

                                    int pos = grid.ZendeLia_BindingSource.Find("UserID", frm.AddedUserID);
                                    if (pos >= 0)
                                    {
                                        grid.ZendeLia_BindingSource.Position = pos;
                                        grid.SelectedRows.Add(pos);
                                    }

                                    grid.ZendeLia_AfterBusy -= h;
                                };
                                grid.ZendeLia_AfterBusy += h;
                            }
                        }

                        grid.RefreshBegin();
                    }
                }
                // Always false: the dialog handles the work, so the caller must not open its own
                // editor, even after a cancel.
                e.Response = false;
            }
            else if (sender is ToolStripItem)
            {
                // Get list of selected items.
                var selected = grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList();  // They move when they're deleted, so copy them before going any further...
                bool isAddEditAllowed = dataUserSecurity.HasPermissionFromGrid(selected, SecurityType.AddEdit, SecuritySection.Pre_EventJournal);
                bool isDeleteAllowed = dataUserSecurity.HasPermissionFromGrid(selected, SecurityType.Delete, SecuritySection.Pre_EventJournal);

                grid.AttachedNavigator.NewItem.Enabled = isAddEditAllowed;
                grid.AttachedNavigator.EditItem.Enabled = isAddEditAllowed;
                grid.AttachedNavigator.DelItem.Enabled = isDeleteAllowed;

                if (grid.AttachedNavigator.NewItem.Enabled && grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                {
                    // Add-similar copies one source row, so exactly one must be selected.
                    e.Response = (isAddEditAllowed && (grid.ZendeLia_SelectedRows.Count == 1));
                }
            }
        }

        /// <summary>
        /// Callback for when an individual cell needs formatting.
        /// </summary>
        /// <param name="sender">Can be anything, typically the grid.</param>
        /// <param name="e">Customer eventargs to inform the interior code who called this callback, and how they want it done.</param>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid grid = (sender as C1TrueDBGrid);
            if (grid != null)
            {
                C1DisplayColumn dispCol = grid.Splits[0].DisplayColumns[e.Col];

                // Per-row lock, because each row carries the user's rights for its own site.
                bool isAddEditAllowed = dataUserSecurity.HasPermissionFromGrid(C1TrueDBGridEx.DataRow(grid, e.Row), SecurityType.AddEdit, SecuritySection.Pre_EventJournal);
                if (!isAddEditAllowed)
                {
                    e.RowLocked = true;
                    e.Locked = true;
                    e.TextLocked = true;
                }
            }
        }

        /// <summary>
        /// Callback for after updating a row, but before updating the Datatable. You can do
        /// data error checking here, and then write back an updated row to the
        /// grid.
        /// </summary>
        /// <param name="sender">Can be anything, but usually should just be the grid.</param>
        /// <param name="e">Customer eventargs to inform the interior code who called this callback, and how they want it done.</param>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {

            if (e.MakeEmpty)
            {
                e.Success = true;
                return;
            }

            // assume failure...
            e.Success = false;

            // Check that required things are entered...
            if (string.IsNullOrEmpty(e.Row["UserName"] as string))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(String.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Made it this far, we _are_ successful...
            e.Success = true;

            if (e.Save)
            {
                // Unlike templates, rows that pass the checks are inserted here when Save is
                // requested.
                if (!AddItem(e.Row))
                {
                    if (e.ShowError)
                        ErrorHandler.Show(Resources.err_Database);
                    e.Success = false;
                }
                else
                {
                    grid.RefreshBegin();
                }
            }
        }

        public override void PickList_InitGrid()
        {
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
                dlgPickList.StatusText = "Add new or edit existing User by selecting single or multiple entries.";
            else
                dlgPickList.StatusText = "Add new or edit existing User by selecting a single entry.";

            base.PickList_InitGrid();
        }
    }
}
