/*
 * Lists, edits and deletes journal action types, but only for facilities where the current
 * licensed user has a UserSecurity row. FetchRawData and GetSchema both go through GetList, which
 * can narrow the list to one facility; dt_Patch then caps ActionName at 30 characters.
 * dt_ColumnChanged writes single-cell edits back and then accepts or rolls them back, and
 * DeleteItem handles deletions. Whole entries are added or edited through frmAddJournalActionType,
 * opened from grid_SelectionEdit. The Security column, read from Pre_EventJournal, decides which
 * rows are locked and which navigator buttons are enabled.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{

    public class dataJournalActionTypes : dataBaseClass
    {
        /// <summary>
        /// The same constant is the base name, the table name and the default grid ID; new hides
        /// the inherited Name.
        /// </summary>
        public new const string Name = "JournalActionTypes";
        public override string BaseName { get { return Name; } }
        public override string TableName { get { return Name; } }
        public override string[] TableKey { get { return new string[] { "ActionTypeID" }; } }

        /// <summary>
        /// Starts true, so the facility may be changed unless a caller sets this to false.
        /// </summary>
        private bool _allowFacChange = true;
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }

        public dataJournalActionTypes()
        {
        }

        public dataJournalActionTypes(string strFacName)
        {
            FacName = strFacName;
        }

        /// <summary>
        /// Binds to an existing grid; the grid ID falls back to Name when ID is null or empty, and
        /// InitGrid is called only after FacName, the grid, its ID and its text are assigned.
        /// </summary>
        public dataJournalActionTypes(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            FacName = strFacName;

            grid = theGrid;
            grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
            grid.Text = Text;

            InitGrid();
        }

        #region Database handling

        // ----------------------------------------------
        // Queries the Database for a list of Journal Action Types, returns a DataTable
        // ----------------------------------------------
        public override DataTable FetchRawData(object Argument)
        {
            string strFacDir = FacName;
            // A string argument replaces the instance facility for this fetch only; null or any
            // other argument keeps FacName.
            if (Argument is string)
                strFacDir = Argument as string;

            return GetList(strFacDir, false);
        }

        // ----------------------------------------------
        // Gets the Schema from the table associated with the class
        // ----------------------------------------------
        public override DataTable GetSchema()
        {
            // Uses the same query as the data fetch with SchemaOnly set, so the schema columns
            // match the fetched data.
            return GetList(FacName, true);
        }

        // ----------------------------------------------
        // This method fetches the schema/data for a list of action types from the Database
        // ----------------------------------------------
        public DataTable GetList(string strNameOrDirectory, bool SchemaOnly)
        {
            // If the connection is not open, control falls through to an empty DataTable with no
            // columns, which dt_Patch then leaves alone.
            using (Sql cnn = new Sql())
            {
                if (cnn != null && cnn.ConnectionOpen)
                {
                    // The inner joins mean an action type appears only if its FacDir matches a
                    // Facility directory and the user has a UserSecurity row for that facility;
                    // the user's Pre_EventJournal level comes back as the Security column.
                    string strSQL = "SELECT ActionTypeID, t1.FacDir, t2.FacName, ActionName, Comments, Pre_EventJournal AS \"Security\" " +
                                    "FROM JournalActionTypes AS t1 " +
                                    "INNER JOIN Facility AS t2 ON t2.Directory = t1.FacDir " +
                                    "INNER JOIN UserSecurity AS t3 ON t3.FacDir = t1.FacDir " +
                                    "WHERE t3.UserName = @userName";

                    SqlParams prms = new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar);

                    //optional filtering of directory
                    string strFacDir = dataFacility.FacilityDir(strNameOrDirectory, cnn);
                    // The argument may be a facility name or a directory; when FacilityDir
                    // resolves nothing, no facility filter is added and every facility the user
                    // can see is returned.
                    if (!string.IsNullOrEmpty(strFacDir))
                    {
                        strSQL += " AND t1.FacDir = @facDir";
                        prms.Add("@facDir", strFacDir, SqlDbType.VarChar, false);
                    }

                    return cnn.ReadDataTable(strSQL, prms, SchemaOnly);
                }
            }

            return new DataTable();
        }

        public override void dt_Patch(DataTable dt, object o)
        {
            // handles initial schema, ensure this funtion can handle being called multiple times without error

            if (dt.Columns.Count > 0)
            {
                // The Columns.Count check skips the column-less table returned when no connection
                // was available.
                dt.Columns["ActionName"].MaxLength = 30;
            }
        }

        // ----------------------------------------------
        //  This event occurs when any column value in a DataRow has been changed.
        // Note: this occurs after dataZendeLiaTable.ColumnChanging
        // ----------------------------------------------
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Returns early when the change is part of a reject, such as the RejectChanges call
            // below, so a rollback is not written to the database again.
            if (e.IsRejectChanging())
                return;

            // Detached rows are not in the table yet, so nothing is written for them.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Columns whose names start with ~ are accepted without a database write;
                // UpdateItem writes all other columns. Accepting leaves the row Unchanged after a
                // successful write, and rejecting restores the previous value when the write
                // fails.
                if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e))
                {
                    e.Row.AcceptChanges();
                }
                else
                {
                    e.Row.RejectChanges();
                }
            }
        }

        // ----------------------------------------------
        //  This event occurs immediately before a DataRow is deleted.
        // ----------------------------------------------
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Only attached rows are deleted from the database; if DeleteItem fails, the database
            // error message is shown.
            if (e.Row.RowState != DataRowState.Detached)
                if (!DeleteItem(e.Row))
                    ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
        }

        #endregion

        #region Grid Event handling
        public override void grid_InitialLayout()
        {
            // The help keyword comes from the runtime class name, for example
            // dataJournalActionTypes.htm.
            if (grid.FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));

            // Resets the grid ID to Name, replacing any ID passed to the constructor.
            grid.ZendeLia_ID = Name;

            if (grid.Columns.Count > 0)
            {
                // Key, facility and security columns are read-only, so of the queried columns only
                // ActionName and Comments stay editable in the grid.
                foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn c in grid.Splits[0].DisplayColumns)
                {
                    switch (c.DataColumn.DataField)
                    {
                        case "ActionTypeID":
                        case "FacName":
                        case "FacDir":
                        case "Security":
                            c.Locked = true;
                            break;

                        default:
                            break;
                    }
                }

                // Security values are displayed through the SecurityType enum.
                grid.SetValues("Security", typeof(SecurityType));

                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }


        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {

                // Stays 0 in plain add mode; edit and add-similar take the ID from the first
                // selected row, so at least one row must be selected in those modes.
                int actionTypeID = 0;
                if(e.Mode == MultiEdit.Mode.addSimilarMode || e.Mode == MultiEdit.Mode.editMode)
                    actionTypeID = (int)((DataRowView)grid.ZendeLia_SelectedRows[0])["ActionTypeID"];

                using (frmAddJournalActionType frm = new frmAddJournalActionType(e.Mode, actionTypeID))
                {
                    if (frm.ShowDialog(grid.FindForm(), null) == DialogResult.OK)
                    {
                        // After a confirmed add that returns a new ID, a one-shot AfterBusy
                        // handler selects the new row once the refresh below finishes, and it
                        // clears earlier selections first.
                        if(e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode)
                        {
                            if(frm.AddedActionTypeID > 0)
                            {
                                EventHandler onBusy = null;

                                onBusy = (s, ea) =>
                                {
                                    //make sure nothing else is previously selected
                                    grid.SelectedRows.Clear();
                                    grid.ZendeLia_SelectedRows.Clear();
                                    grid.ZendeLia_SelectedRowIDs.Clear();

                                    // Find returns -1 when the new ID is not in the refreshed
                                    // list, for example when it belongs to a facility outside the
                                    // current filter, and the selection is then left empty.
                                    int find = grid.ZendeLia_BindingSource.Find("ActionTypeID", frm.AddedActionTypeID);
                                    if(find >= 0)
                                    {
                                        grid.ZendeLia_BindingSource.Position = find;
                                        grid.SelectedRows.Add(find);
                                    }

                                    // The handler removes itself so that later refreshes do not
                                    // move the selection again.
                                    grid.ZendeLia_AfterBusy -= onBusy;
                                };

                                // Subscribed before RefreshBegin so the handler is already
                                // attached when the refresh completes.
                                grid.ZendeLia_AfterBusy += onBusy;
                            }
                        }

                        // Every confirmed dialog reloads the grid, edits included.
                        grid.RefreshBegin(null, false);
                    }
                }
                e.Response = false;
            }
            else if (sender is ToolStripItem)
            {
                // New and Edit depend on AddEdit and Delete depends on Delete; both are checked
                // for the selected rows against the Pre_EventJournal section.
                bool hasAddEdit = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Pre_EventJournal);
                bool hasDelete = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Pre_EventJournal);

                grid.AttachedNavigator.NewItem.Enabled = hasAddEdit;
                grid.AttachedNavigator.EditItem.Enabled = hasAddEdit;
                grid.AttachedNavigator.DelItem.Enabled = hasDelete;

                //if this dataclass supports it, let the parent know if Add Similar is available
                if (grid.AttachedNavigator.NewItem.Enabled && grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                    e.Response = hasAddEdit && grid.ZendeLia_SelectedRows.Count == 1;
            }

        }

        /// <summary>
        /// This event is raised before an attempt to dsiplay the cell property values.
        /// This is a good place to dynamically lock a cell or a whole row. You can also change the cell property values to
        /// your liking, eg forecolor, backcolor, etc.
        /// </summary>
        /// <remarks>
        /// Double-click the event to automatically create the method or read about event handlers
        /// in the .NET help file.
        /// </remarks>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid grid = (C1TrueDBGrid)sender;
            C1DisplayColumn dc = grid.Splits[0].DisplayColumns[e.Col];

            // A row for which the user lacks AddEdit permission is fully locked: row, cell and
            // text.
            if (!dataUserSecurity.HasPermissionFromGrid(grid.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.Pre_EventJournal))
            {
                e.RowLocked = true;
                e.Locked = true;
                e.TextLocked = true;
            }
        }

        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {

            // An empty template row needs no defaults and always passes.
            if (e.MakeEmpty)
            {
                e.Success = true;
            }
            else
            {
                e.Success = false;

                // ActionName is the only required field; a null or empty name fails validation,
                // and the warning appears only when ShowError is set.
                if (string.IsNullOrEmpty(e.Row["ActionName"] as string))
                {
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                //Success
                e.Success = true;

                //Save to DataTable, if applicable
                if (e.Save)
                {
                    // When saving, a failed AddItem turns the result back into failure; a
                    // successful add refreshes the grid.
                    if (!AddItem(e.Row))
                    {
                        if (e.ShowError)
                            ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);

                        e.Success = false;
                        return;
                    }
                    grid.RefreshBegin(null, false);
                }
            }
        }

        #endregion

        #region Pick List Form Initialization

        public override void PickList_InitGrid()
        {
            // The multi-entry text is shown only when multi-select is on and not limited to a
            // single entry within it; base setup runs after the text is set.
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
            {
                dlgPickList.StatusText = "Add new or edit existing Action Type by selecting single or multiple entries.";
            }
            else
            {
                dlgPickList.StatusText = "Add new or edit existing Action Type by selecting a single entry.";
            }

            base.PickList_InitGrid();
        }


        #endregion
    }
}
