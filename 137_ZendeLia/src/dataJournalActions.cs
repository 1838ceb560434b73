/*
 * Lists and edits the journal actions of one event, for the facility given by the DataRowView in
 * the grid's Tag. GetList stores the event ID in _eventID, and both UpdateItem and the add/edit
 * dialog depend on it, so data must be fetched with a real event ID before cell edits can be
 * saved. dt_Patch replaces the raw ~ActionDate column with a TypedDateTime ActionDate column, and
 * dt_ColumnChanged then sends each edited cell through UpdateItem. Date, type and user cells are
 * filled from pickers in grid_ZendeLia_OnButtonClick. New actions come from frmAddJournalAction,
 * while the Save path of row verification throws.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{

    public class dataJournalActions : dataBaseClass
    {

        /// <summary>
        /// Hides the inherited Name; it is also the base name, the table name and the default grid
        /// ID.
        /// </summary>
        public new const string Name = "JournalActions";
        public override string BaseName { get { return Name; } }
        public override string TableName { get { return Name; } }
        public override string[] TableKey { get { return new string[] { "ActionID" }; } }
        /// <summary>
        /// Starts false, unlike action types, so the facility stays fixed unless a caller enables
        /// it.
        /// </summary>
        private bool _allowFacChange = false;
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }

        /// <summary>
        /// The event whose actions are loaded. Every GetList call sets it, including GetSchema,
        /// which sets it to 0. UpdateItem refuses to write while it is below 1, and it is passed to
        /// frmAddJournalAction.
        /// </summary>
        private int _eventID = 0;

        public dataJournalActions()
        {
        }

        public dataJournalActions(string strFacName)
        {
            FacName = strFacName;
        }

        /// <summary>
        /// Binds to an existing grid; the grid ID falls back to Name when ID is null or empty, and
        /// InitGrid is called after the facility, grid, ID and text are set.
        /// </summary>
        public dataJournalActions(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            FacName = strFacName;

            grid = theGrid;
            grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
            grid.Text = Text;

            InitGrid();
        }

        #region Database handling

        // ----------------------------------------------
        // Queries the Database for a list of Journal Actions, returns a DataTable
        // ----------------------------------------------
        public override DataTable FetchRawData(object Argument)
        {
            // Null means event 0; any other argument must be a boxed int, or the cast throws
            // InvalidCastException.
            int eventID = (Argument == null) ? 0 : (int)Argument;

            return GetList(eventID, false);
        }

        // ----------------------------------------------
        // Gets the Schema from the table associated with the class
        // ----------------------------------------------
        public override DataTable GetSchema()
        {
            // Event 0 with SchemaOnly returns the columns only, but it also resets _eventID to 0,
            // so FetchRawData must be called again with the event before edits can be saved.
            return GetList(0, true);
        }

        // ----------------------------------------------
        // This method fetches the schema/data for a list of actions from the Database
        // ----------------------------------------------
        public DataTable GetList(int EventID, bool SchemaOnly)
        {
            _eventID = EventID; // used for update, so we know which action to update

            // The facility comes from the grid's Tag, which must be a DataRowView with a FacDir
            // column; with no grid or no such tag, the facility parameter is an empty string.
            DataRowView drvFac = null;
            if (grid != null)
                if (grid.Tag is DataRowView)
                    drvFac = (DataRowView)grid.Tag;

            string strFacDir = (drvFac == null) ? "" : (string)drvFac["FacDir"];

            using (Sql cnn = new Sql())
            {
                if (cnn != null && cnn.ConnectionOpen)
                {
                    // ActionDate is read under the alias ~ActionDate so dt_Patch can replace it
                    // with a TypedDateTime column. Both joins use the facility parameter, so rows
                    // come back only if that facility exists and the current user has a
                    // UserSecurity row for it; the user's Pre_EventJournal level becomes Security.
                    string strSQL = "SELECT ActionID, EventID, ActionDate AS \"~ActionDate\", ActionType, ByUser, DocumentType, Template, Document, Comments, Pre_EventJournal AS \"Security\" " +
                                    "FROM JournalActions " +
                                    "INNER JOIN Facility ON Directory = @facDir " +
                                    "INNER JOIN UserSecurity ON FacDir = @facDir " +
                                    "WHERE UserName = @userName AND EventID = @eventID";

                    // Facility, user and event are all passed as typed parameters; _eventID has
                    // just been set from EventID.
                    SqlParams prms = new SqlParams(new ZendeLiaSqlParam[]
                    {
                        new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@eventID", _eventID, SqlDbType.Int, false)
                    }
                    );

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
                // Length caps for the editable text columns; setting them again on a repeat call
                // changes nothing.
                dt.Columns["ActionType"].MaxLength = 30;
                dt.Columns["ByUser"].MaxLength = 30;
                dt.Columns["Template"].MaxLength = 30;
                dt.Columns["Document"].MaxLength = 260;


                // The raw date column is copied into a TypedDateTime column and then dropped. The
                // copy runs only while the table still has "~ActionDate", so running the patch
                // again leaves the date column as it is.
                if (dt.Columns.Contains("~ActionDate"))
                {
                    dt.Columns.Add("ActionDate", typeof(TypedDateTime));
                    foreach (DataRow r in dt.Rows)
                        r["ActionDate"] = new TypedDateTime(r["~ActionDate"]);
                    dt.Columns.Remove("~ActionDate");
                }

            }

        }

        // ----------------------------------------------
        //  This event occurs when any column value in a DataRow has been changed.
        // Note: this occurs after dataZendeLiaTable.ColumnChanging
        // ----------------------------------------------
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Returns early while a row is being rejected, so rolling back a failed write does not
            // trigger another write.
            if (e.IsRejectChanging())
                return;

            // Detached rows are not in the table yet, so they are not written.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Columns starting with ~ skip the database. Any other column goes through
                // UpdateItem below, and then the row is either accepted as Unchanged or rolled
                // back to its previous value.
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

        public bool UpdateItem(DataColumnChangeEventArgs e)
        {
            // With no event loaded (after GetSchema or a fetch with null), no update is attempted,
            // and dt_ColumnChanged rejects the change.
            if (_eventID < 1)
                return false;

            using (Sql cnn = new Sql())
            {
                if (cnn != null && cnn.ConnectionOpen)
                {
                    // A column name cannot be a SQL parameter, so it is passed through
                    // StringEx.SqlSafe and quoted; the row is matched by ActionID alone.
                    string strSQL = String.Format("UPDATE JournalActions SET \"{0}\" = @value WHERE ActionID = @actionID", StringEx.SqlSafe(e.Column.ColumnName));

                    object value;
                    // For ActionDate, a TypedDateTime is stored as the output of ToYYYYMMDDHHMM on
                    // a DateTime built from its Value; every other column or value type is stored
                    // unchanged.
                    if (e.Column.ColumnName.Equals("ActionDate") && e.ProposedValue is TypedDateTime)
                        value = new DateTime(((TypedDateTime)e.ProposedValue).Value).ToYYYYMMDDHHMM();
                    else value = e.ProposedValue;

                    SqlParams prms = new SqlParams(new ZendeLiaSqlParam[]
                    {
                        new ZendeLiaSqlParam("@value", value),
                        new ZendeLiaSqlParam("@actionID", e.Row["ActionID"], SqlDbType.Int, false)
                     });

                    // A failed execute shows the err_Update warning for Action and returns false,
                    // so the caller rolls the value back.
                    if (!cnn.Execute(strSQL, prms))
                    {
                        ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.err_Update, "Action"), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else
                {
                    // A connection that is not open also counts as failure, with no message.
                    return false;
                }
            }
            return true;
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
            // dataJournalActions.htm.
            if (grid.FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));

            // Replaces any ID given to the constructor with Name.
            grid.ZendeLia_ID = Name;

            if (grid.Columns.Count > 0)
            {
                foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn c in grid.Splits[0].DisplayColumns)
                {
                    switch (c.DataColumn.DataField)
                    {
                        // Identity, event, template, document and document-type columns are
                        // read-only; the date, type and user columns get an owner-drawn cell
                        // button, handled in grid_ZendeLia_OnButtonClick.
                        case "ActionID":
                        case "Template":
                        case "Document":
                        case "EventID":
                        case "DocumentType":
                            c.Locked = true;
                            break;
                        case "ActionDate":
                        case "ActionType":
                        case "ByUser":
                            c.Button = true;
                            c.OwnerDraw = true;
                            break;
                        default:
                            break;
                    }
                }

                // DocumentType and Security are displayed through their enums.
                grid.SetValues("DocumentType", typeof(JournalDocumentType));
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

                int actionID = 0;
                // Edit and add-similar both read ActionID from the first selected row, so a
                // selection is required; only plain add starts from 0.
                if (e.Mode != MultiEdit.Mode.addMode)
                     actionID = (int)((DataRowView)grid.ZendeLia_SelectedRows[0])["ActionID"];

                // The dialog receives _eventID, so an added action belongs to the event that is
                // currently loaded.
                using (frmAddJournalAction frm = new frmAddJournalAction(e.Mode, _eventID, actionID))
                {
                    if (frm.ShowDialog(grid.FindForm(), null) == DialogResult.OK)
                    {
                        if(e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode)
                        {
                            //if we added something, select that action after it finishes.
                            if(frm.AddedActionID > 0)
                            {
                                EventHandler onBusy = null;

                                // One-shot handler run after the refresh below: it clears all
                                // earlier selections and selects the added action if found.
                                onBusy = (s, ea) =>
                                {
                                    //make sure nothing else is previously selected
                                    grid.SelectedRows.Clear();
                                    grid.ZendeLia_SelectedRows.Clear();
                                    grid.ZendeLia_SelectedRowIDs.Clear();

                                    // Find returns -1 if the new ID is missing from the refreshed
                                    // list, and nothing is selected then.
                                    int find = grid.ZendeLia_BindingSource.Find("ActionID", frm.AddedActionID);
                                    if(find >= 0)
                                    {
                                        grid.ZendeLia_BindingSource.Position = find;
                                        grid.SelectedRows.Add(find);
                                    }

                                    // Unsubscribes itself so later refreshes leave the selection
                                    // alone.
                                    grid.ZendeLia_AfterBusy -= onBusy;
                                };

                                // Attached before RefreshBegin so it is in place when that refresh
                                // ends.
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
                // A single AddEdit check on the selected rows controls New, Edit and Delete; Edit
                // also needs exactly one selected row.
                bool hasPermission = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Pre_EventJournal);

                grid.AttachedNavigator.NewItem.Enabled = hasPermission;
                grid.AttachedNavigator.EditItem.Enabled = (grid.ZendeLia_SelectedRows.Count == 1) && hasPermission;
                grid.AttachedNavigator.DelItem.Enabled = hasPermission;

                //if this dataclass supports it, let the parent know if Add Similar is available
                if (grid.AttachedNavigator.NewItem.Enabled && grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                    e.Response = grid.ZendeLia_SelectedRows.Count == 1;
            }

        }

        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {

            // A blank row gets defaults: EventID and ActionID 0 and DocumentType Action.
            if (e.MakeEmpty)
            {
                e.Row["EventID"] = 0;
                e.Row["ActionID"] = 0;
                e.Row["DocumentType"] = JournalDocumentType.Action;

                e.Success = true;
            }
            else
            {
                // Starts as failure. ActionType is the only required field, and a null or empty
                // value fails, with a warning only when ShowError is set. A row that passes is
                // valid, but a Save request then throws NotSupportedException, while new actions
                // are added through frmAddJournalAction in grid_SelectionEdit.
                e.Success = false;

                if (string.IsNullOrEmpty(e.Row["ActionType"] as string))
                {
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                //Success
                e.Success = true;

                //Save to DataTable, if applicable
                if (e.Save)
                    throw new NotSupportedException("dataJournalEvents::VerifyDataRow() does not support the Save mechanism.");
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

        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            DataRow dr = ((DataRowView)((BindingSource)((C1TrueDBGrid)sender).DataSource).Current).Row;
            // The clicked column's DataField picks the picker; a cancelled calendar or an empty
            // pick-list selection leaves the cell unchanged.
            string col = e.Column.DataColumn.DataField;

            switch (col)
            {
                case "ActionDate":
                    // The chosen date is written back as a TypedDateTime, the type dt_Patch gives
                    // the ActionDate column.
                    using (Calendar cal = new Calendar())
                    {
                        if(cal.ShowDialog(grid.FindForm(), null) == DialogResult.OK)
                        {
                            e.Column.DataColumn.Value = new TypedDateTime(cal.DateTime);
                        }
                    }
                    break;
                case "ActionType":

                    // The type is chosen from the action-type pick list, created without a
                    // facility, and the cell takes the chosen ActionName text.
                    DataRow drType = (new dataJournalActionTypes()).GetSelectedItem(grid.FindForm());

                    if (drType != null)
                    {
                        e.Column.DataColumn.Value = drType["ActionName"] as string;
                    }
                    break;

                case "ByUser":

                    // The user is chosen from dataJournalUsers with an empty facility name, and
                    // the cell takes the chosen UserName.
                    DataRow drUser = (new dataJournalUsers("")).GetSelectedItem(grid.FindForm());

                    if (drUser != null)
                    {
                        e.Column.DataColumn.Value = drUser["UserName"] as string;
                    }
                    break;
            }
        }

        #endregion

        #region Pick List Form Initialization

        public override void PickList_InitGrid()
        {
            // The multi-entry text is shown only when multi-select is on and not limited to one
            // entry within it; base setup runs after the text is set.
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
            {
                dlgPickList.StatusText = "Add new or edit existing Action by selecting single or multiple entries.";
            }
            else
            {
                dlgPickList.StatusText = "Add new or edit existing Action by selecting a single entry.";
            }

            base.PickList_InitGrid();
        }


        #endregion
    }
}
