/*
 * Manages one facility's site-owner list. sqlContent reads the owners along with the current
 * user's Bio_OwnerList flags and a count of linked BioSite locations, and dt_Patch turns the raw
 * date and count columns into display columns. Cell edits go through dt_ColumnChanging, which
 * normalises or rejects the value, and then dt_ColumnChanged, which saves through UpdateItem and
 * accepts or rolls back the row. New rows are checked and saved in grid_ZendeLia_VerifyDataRow.
 * The AssocLoc button opens a BioSite location list. d_OnRefreshReady filters that list to the
 * owner held in Tag, and d_OnPickListInit rewires its add and remove so that they assign or clear
 * SiteOwner.
 */
namespace ZendeLia
{
    using C1.Win.C1TrueDBGrid;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public class dataSiteOwner : dataBaseClass
    {
        /// <summary>
        /// Backing field for AllowFacChange; for this class it starts true until a caller sets it.
        /// </summary>
        private bool _allowFacChange = true;

        public override bool AllowFacChange
        {
            get
            {
                return this._allowFacChange;
            }
            set
            {
                this._allowFacChange = value;
            }
        }

        public override string BaseName
        {
            get
            {
                return "SiteOwner";
            }
        }

        /// <summary>
        /// Hides the inherited Name with the same text that BaseName returns and that the grid
        /// constructor uses as its default ID.
        /// </summary>
        public new const string Name = "SiteOwner";

        /// <summary>
        /// Names the Sort column, which sqlContent casts to an integer and grid_InitialLayout locks
        /// against editing.
        /// </summary>
        public override string PseudoIncrement
        {
            get
            {
                return "Sort";
            }
        }

        public override string TableName
        {
            get
            {
                // The {0} stands for the per-facility part of the table name, the same placeholder
                // used in sqlContent's query.
                return "{0}SiteOwner";
            }
        }

        public override string[] TableKey
        {
            get
            {
                // Owners are keyed by name alone within a facility's table, which matches the
                // duplicate check on OwnerName in grid_ZendeLia_VerifyDataRow.
                return new string[] { "OwnerName" };
            }
        }

        /// <summary>
        /// Sets only the facility; no grid is attached or initialised, so this form suits data
        /// calls such as lookups and CascadeDelete.
        /// </summary>
        public dataSiteOwner(string strFacName)
        {
            base.FacName = strFacName;
        }

        /// <summary>
        /// A null or empty ID falls back to "SiteOwner". grid_InitialLayout later replaces
        /// ZendeLia_ID with BaseName or "Pkl"+BaseName. InitGrid runs last, once the grid, ID and
        /// text are in place.
        /// </summary>
        public dataSiteOwner(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            base.FacName = strFacName;
            this.grid = theGrid;
            this.grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? "SiteOwner" : ID;
            this.grid.Text = this.Text;
            this.InitGrid();
        }

        /// <summary>
        /// Before an owner is removed, this clears the owner from every site whose Detail holds the
        /// owner name (from character 11, after the site type and area), as unlinking a site does:
        /// the site keeps its type and area. It returns false when an update fails. If no
        /// connection opens, no site is read and the method still returns true.
        /// </summary>
        public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
        {
            // The result is combined with &=, so a single failed update makes the method return
            // false while the loop still processes the remaining sites.
            bool flag = true;
            dataLocation sites = new dataLocation(strNameOrDirectory, dataLocation.LocType.BioSite);
            DataTable table = sites.FetchPatchedData();
            foreach (DataRow site in table.Rows)
            {
                // This is object equality on the raw cell values, so only an exact, case-sensitive
                // match of the owner name clears a site.
                if (Row["OwnerName"].Equals(site["SiteOwner"]))
                {
                    // The row is changed in memory first, so that ObjectFromStructure(site) builds
                    // the site object with the owner already blank before it is written to the
                    // "Detail" field.
                    site["SiteOwner"] = string.Empty;
                    flag &= sites.UpdateItem(strNameOrDirectory, new DataColumnChangeEventArgs(site, table.Columns["SiteOwner"], string.Empty), sites.ObjectFromStructure(site), "Detail");
                }
            }
            return flag;
        }

        /// <summary>
        /// Skips saving when dt_ColumnChanging rejected the value. Detached rows are new rows that
        /// are not yet stored, and they are saved later through grid_ZendeLia_VerifyDataRow. The
        /// row's own FacName chooses which facility's data UpdateItem writes to.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.IsRejectChanging())
            {
                return;
            }
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Columns whose names start with "~" are accepted without a database write. For
                // any other column, a failed UpdateItem falls through to RejectChanges, which
                // restores the previous value.
                if (e.Column.ColumnName.StartsWith("~") || this.UpdateItem(e.Row["FacName"] as string, e))
                {
                    e.Row.AcceptChanges();
                    return;
                }
                e.Row.RejectChanges();
            }
        }

        /// <summary>
        /// FacName is matched to an existing facility. The listed text columns are cut to their
        /// MaxLength, and every other column passes through untouched.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                e.AsPossibleNull();
                string columnName = e.Column.ColumnName;
                if (columnName != null)
                {
                    if (!(columnName == "FacName"))
                    {
                        // Any column not in this list (for example Sort or ContractDate) returns
                        // here without truncation.
                        if ((((columnName != "OwnerName") && (columnName != "FullName")) && ((columnName != "Address") && (columnName != "Phone"))) && (((columnName != "ContactName") && (columnName != "ContactAddress")) && ((columnName != "ContactPhone") && (columnName != "Remarks"))))
                        {
                            return;
                        }
                    }
                    else
                    {
                        // An empty facility name is let through unchanged, and
                        // grid_ZendeLia_VerifyDataRow later refuses it when the facility does not
                        // exist.
                        if (e.IsNullOrEmpty())
                        {
                            return;
                        }
                        // When a matching facility is found under a different spelling, the
                        // proposed value is replaced with the stored name, so the row always holds
                        // the canonical FacName.
                        DataRow row = new dataFacility(this.FacName).FindExistingItem(null, new object[] { e.ProposedValue }, true);
                        if (row != null)
                        {
                            if (!((string)row["FacName"]).Equals(e.ProposedValue))
                            {
                                e.ProposedValue = row["FacName"];
                            }
                            return;
                        }
                        // No facility matched. Marking the change as rejected makes
                        // dt_ColumnChanged skip the save through IsRejectChanging.
                        e.RejectChanging();
                        return;
                    }
                    string str = e.ProposedValue as string;
                    // Example: Remarks has MaxLength 120, set in dt_Patch, so a 130-character
                    // remark is saved as its first 120 characters.
                    if (!string.IsNullOrEmpty(str) && (str.Length > e.Column.MaxLength))
                    {
                        e.ProposedValue = str.Substring(0, e.Column.MaxLength);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the query returned a schema. The columns are made writable, then
        /// ContractDate and AssocLoc are added and filled from the raw "~" columns, and the raw
        /// columns are dropped last.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Count > 0)
            {
                // These columns come from a literal or a CAST in sqlContent's query, so they are
                // marked writable before editing.
                dt.Columns["FacName"].ReadOnly = false;
                dt.Columns["Sort"].ReadOnly = false;
                dt.Columns["Remarks"].ReadOnly = false;
                dt.Columns["Remarks"].MaxLength = 120;
                dt.Columns.Add("ContractDate", typeof(TypedDate));
                dt.Columns.Add("AssocLoc").MaxLength = 0x10;
                foreach (DataRow row in dt.Rows)
                {
                    string str = row["~ContractDate"] as string;
                    // The stored date is eight characters, YYYYMMDD, as UpdateItem writes it.
                    // Appending "0000" supplies hour and minute for ToDateTime. A blank or null
                    // value becomes a default DateTime.
                    DateTime time = string.IsNullOrEmpty(str) ? new DateTime() : StringEx.ToDateTime(str + "0000");
                    row["ContractDate"] = new TypedDate(time);
                    // ~AssocLoc is the linked-site count from sqlContent. A count of 1 or more
                    // shows empty text, and 0 shows the resource text for "none".
                    row["AssocLoc"] = (((int)row["~AssocLoc"]) > 0) ? string.Empty : ZendeLia.SharedResources.Properties.Resources.grd_Default_None;
                }
                // Removing the raw columns after conversion leaves the grid only the typed
                // ContractDate and the text AssocLoc.
                dt.Columns.Remove("~ContractDate");
                dt.Columns.Remove("~AssocLoc");
            }
        }

        /// <summary>
        /// Detached rows were never stored, so they are skipped. When DeleteItem fails, this only
        /// reports a database error; it does not stop the row from leaving the grid.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (!this.DeleteItem((string)e.Row["FacName"], e.Row))
                {
                    ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
                }
            }
        }

        public override void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
        {
            if (e.Column.DataColumn.DataField == "OwnerName")
            {
                // Strips "-", ":", ",", and tab characters from owner names and trims the result.
                string str = (e.Column.DataColumn.Value as string).Replace("-:,\t".ToCharArray(), new char[0]).Trim();
                // The value is written back only when cleaning changed it. For example, "A-B: C"
                // becomes "AB C".
                if (!(e.Column.DataColumn.Value as string).Equals(str))
                {
                    e.Column.DataColumn.Value = str;
                }
            }
        }

        /// <summary>
        /// The row is the binding source's current row. Each case handles the button of its own
        /// column.
        /// </summary>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            C1TrueDBGrid grid = (C1TrueDBGrid)sender;
            DataRow row = ((DataRowView)((BindingSource)grid.DataSource).Current).Row;
            switch (e.Column.DataColumn.DataField)
            {
                // The calendar opens on the current date unless the cell is DBNull. Only OK writes
                // a new TypedDate, and that value is then saved through the ContractDate branch of
                // UpdateItem.
                case "ContractDate":
                    using (ZendeLia.Calendar calendar = new ZendeLia.Calendar())
                    {
                        if (!(e.Column.DataColumn.Value is DBNull))
                        {
                            calendar.DateTime = ((TypedDate)e.Column.DataColumn.Value).Value.ToDateTime();
                        }
                        if (FormEx.ShowDialog(calendar, grid.FindForm(), null) == DialogResult.OK)
                        {
                            e.Column.DataColumn.Value = new TypedDate(calendar.DateTime);
                        }
                    }
                    return;

                // Opens the BioSite list for this row's facility with the facility fixed. Tag
                // carries the owner name that d_OnRefreshReady filters on. The owner grid is
                // refreshed afterwards so the AssocLoc text reflects any change.
                case "AssocLoc":
                {
                    dataLocation location = new dataLocation(row["FacName"] as string, ZendeLia.dataLocation.LocType.BioSite) {
                        AllowFacChange = false,
                        Tag = row["OwnerName"] as string
                    };
                    location.OnRefreshReady += new EventHandler<RefreshEventArgs>(this.d_OnRefreshReady);
                    location.OnPickListInit += new EventHandler(this.d_OnPickListInit);
                    location.AdditionalText = ZendeLia.SharedResources.Properties.Resources.grd_Default_OwnerName + ": " + row["OwnerName"]?.ToString();
                    location.ShowAssociations(null, "Own");
                    this.grid.RefreshBegin(null, false);
                    return;
                }
                // The facility picker starts on the row's facility. A null selection leaves the
                // cell unchanged.
                case "FacName":
                {
                    DataRow row2;
                    dataFacility facility = new dataFacility(this.FacName);
                    object[] selectionArguments = new object[] { row["FacName"].ToString() };
                    if ((row2 = facility.GetSelectedItem(null, selectionArguments)) != null)
                    {
                        e.Column.DataColumn.Value = row2["FacName"] as string;
                    }
                    return;
                }
            }
        }

        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid grid = (C1TrueDBGrid)sender;
            C1DisplayColumn col = grid.Splits[0].DisplayColumns[e.Col];
            // A row the user may not add to or edit is locked as a whole row, as a cell, and as
            // text.
            if (!dataUserSecurity.HasPermissionFromGrid(grid.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.Bio_OwnerList))
            {
                e.RowLocked = true;
                e.Locked = true;
                e.TextLocked = true;
            }
            // Every AssocLoc cell gets a button and italic text, whatever the user's permission.
            if (col.DataColumn.DataField == "AssocLoc")
            {
                e.IncludeButton = true;
                e.Italicized = true;
            }
        }

        public override void grid_InitialLayout()
        {
            // The help keyword is the class name plus ".htm", here "dataSiteOwner.htm".
            if (this.grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)this.grid.FindForm()).help.SetHelpKeyword(this.grid, string.Format("{0}.htm", this.GetType().Name));
            }
            // A picklist dialog gives the grid the "Pkl" prefix, so the list and the picklist keep
            // separate IDs.
            this.grid.ZendeLia_ID = (this.dlgPickList == null) ? this.BaseName : ("Pkl" + this.BaseName);
            // Column setup runs only when the table has columns, because the named DisplayColumns
            // lookups need them to exist.
            if (this.grid.Columns.Count > 0)
            {
                this.grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                this.grid.Splits[0].DisplayColumns["OwnerName"].Locked = true;
                this.grid.Splits[0].DisplayColumns["Sort"].Locked = true;
                this.grid.Splits[0].DisplayColumns["ContractDate"].Button = true;
                this.grid.Splits[0].DisplayColumns["ContractDate"].OwnerDraw = true;
                this.grid.Splits[0].DisplayColumns["AssocLoc"].Locked = true;
                this.grid.Splits[0].DisplayColumns["AssocLoc"].Button = true;
                this.grid.Splits[0].DisplayColumns["AssocLoc"].OwnerDraw = true;
                this.grid.Splits[0].DisplayColumns["Security"].Locked = true;
                // Shows the Security flag values by their SecurityType names.
                this.grid.SetValues("Security", typeof(SecurityType));
                this.grid.SetColumnProperties();
                this.grid.AliasColumnHeaders();
                this.grid.LoadLayout();
            }
        }

        /// <summary>
        /// The sender is the location list opened from the AssocLoc button. Its own remove handler
        /// is detached and grid_OnRemoveSelectedRows2 is attached in its place, so removing rows
        /// clears SiteOwner on the chosen sites. Add mode goes to gridLocInd_SelectionEdit.
        /// </summary>
        private void d_OnPickListInit(object sender, EventArgs e)
        {
            ((dataLocation)sender).grid.ZendeLia_AllowAddRows = true;
            ((dataLocation)sender).grid.SelectionEdit += new EventHandler<SelectionEditEventArgs>(this.gridLocInd_SelectionEdit);
            ((dataLocation)sender).grid.OnRemoveSelectedRows -= new EventHandler<QuestionEventArgs>(((dataLocation)sender).grid_OnRemoveSelectedRows);
            ((dataLocation)sender).grid.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(this.grid_OnRemoveSelectedRows2);
        }

        /// <summary>
        /// Keeps only the rows whose SiteOwner equals the owner name held in Tag. An empty Tag, or
        /// a table with no SiteOwner column, leaves the list unfiltered.
        /// </summary>
        private void d_OnRefreshReady(object sender, RefreshEventArgs e)
        {
            dataLocation location = (dataLocation)sender;
            string tag = location.Tag as string;
            if (!string.IsNullOrEmpty(tag))
            {
                DataTable arguments = (DataTable)e.Argument;
                if (arguments.Columns.Contains("SiteOwner"))
                {
                    // The loop walks backwards so that RemoveAt does not shift rows that have not
                    // been checked yet.
                    for (int i = arguments.Rows.Count - 1; i >= 0; i--)
                    {
                        if (!tag.Equals(arguments.Rows[i]["SiteOwner"]))
                        {
                            arguments.Rows.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emptying a row succeeds and sets Security to Delete. Otherwise the checks run in order:
        /// owner name present, facility exists, AddEdit permission, no duplicate name. The first
        /// failure leaves Success false and shows a message only when ShowError is set.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Row["Security"] = SecurityType.Delete;
                e.Success = true;
            }
            else
            {
                e.Success = false;
                if (string.IsNullOrEmpty(e.Row["OwnerName"] as string))
                {
                    if (e.ShowError)
                    {
                        ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_InvalidItem, this.Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // theDir serves both as the facility for the existence check and as the
                    // location for the duplicate-name check.
                    string theDir = dataFacility.FacilityDir(e.Row["FacName"] as string, null, null);
                    if (!new dataFacility(this.FacName).ItemExists(new object[] { theDir }))
                    {
                        if (e.ShowError)
                        {
                            ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_InvalidItem, ZendeLia.SharedResources.Properties.Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else if (!dataUserSecurity.HasPermissionFromGrid(e.Row, SecurityType.AddEdit, SecuritySection.Bio_OwnerList))
                    {
                        if (e.ShowError)
                        {
                            ZendeLiaMessageBox.Show(ZendeLia.SharedResources.Properties.Resources.err_Permission, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else if (this.ItemExists(theDir, new object[] { e.Row["OwnerName"] }))
                    {
                        if (e.ShowError)
                        {
                            ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_AlreadyExists, this.Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        e.Success = true;
                        // The row is saved only when asked. AddItem or RefreshDataRow failing
                        // resets Success to false after it had been set true.
                        if (e.Save)
                        {
                            if (!this.AddItem(e.Row["FacName"] as string, e.Row))
                            {
                                if (e.ShowError)
                                {
                                    ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
                                }
                                e.Success = false;
                            }
                            else if (!this.RefreshDataRow(e.Row["FacName"] as string, e.Row))
                            {
                                if (e.ShowError)
                                {
                                    ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", this.Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                e.Success = false;
                            }
                        }
                    }
                }
            }
        }

        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // For toolbar clicks, New is enabled when the user's level is AddEdit or higher in the
            // SecurityType ordering. In edit mode, Delete is enabled only if every selected row
            // allows Delete.
            if (sender is ToolStripItem)
            {
                this.grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.GetSecurityType(SecuritySection.Bio_OwnerList, ZendeLiaLicense.UserName) >= SecurityType.AddEdit;
                if (e.Mode == MultiEdit.Mode.editMode)
                {
                    this.grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(this.grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Bio_OwnerList);
                }
            }
            // Setting Response to false stops the grid's own row add. The dialog opens blank for
            // addMode, or filled from the current row for addSimilarMode, and the grid refreshes
            // whatever the dialog returns.
            if ((sender is ZendeLiaGrid) && ((e.Mode == MultiEdit.Mode.addMode) || (e.Mode == MultiEdit.Mode.addSimilarMode)))
            {
                e.Response = false;
                using (frmSiteOwnerAdd add = (e.Mode == MultiEdit.Mode.addMode) ? new frmSiteOwnerAdd() : new frmSiteOwnerAdd(this.grid.ZendeLia_SingleCurrentSelectedRow.Row))
                {
                    FormEx.ShowDialog(add, this.grid.FindForm(), null);
                }
                this.grid.RefreshBegin(null, false);
            }
        }

        public void gridLocInd_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (e.Mode == MultiEdit.Mode.editMode)
            {
                // Delete is enabled only when every selected row's Security contains Delete. An
                // empty selection yields true, because All is true on an empty sequence.
                this.grid.AttachedNavigator.DelItem.Enabled = ((DataRowView[])this.grid.ZendeLia_SelectedRows.ToArray(typeof(DataRowView))).All<DataRowView>(r => ((SecurityType)r["Security"]).ContainsFlag(SecurityType.Delete));
            }
            if (sender is ZendeLiaGrid)
            {
                // In add mode, the user picks BioSite locations in the same facility. Each picked
                // site is given this owner (Tag) as SiteOwner, and its rows are then read again
                // with the location query and added to the list.
                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    ZendeLiaGrid grid = (ZendeLiaGrid)sender;
                    e.Response = false;
                    DataRow[] selectedItems = new dataLocation(grid.DataClass.FacName, ZendeLia.dataLocation.LocType.BioSite) { AllowFacChange = false }.GetSelectedItems(null, null);
                    if (selectedItems.Length > 0)
                    {
                        foreach (DataRow row in selectedItems)
                        {
                            row["SiteOwner"] = grid.DataClass.Tag.ToString();
                        }
                        DataTable table = new DataTable();
                        string str = string.Empty;
                        foreach (DataRow row2 in selectedItems)
                        {
                            // Builds an OR filter over the picked LocNames.
                            str = str + " LocName = '" + StringEx.SqlSafe(row2["LocName"]?.ToString()) + "' OR ";
                        }
                        // Drops the trailing " OR ". For sites A and B, " LocName = 'A' OR
                        // LocName = 'B' OR " ends at "'B'" once the last 4 characters are removed.
                        str = str.Remove(str.Length - 4);
                        string sql = grid.DataClass.sqlContent(null);
                        using (ZendeLia.Sql sql2 = new ZendeLia.Sql())
                        {
                            // If no connection opens, table stays empty and nothing is added to
                            // the list.
                            if ((sql2 != null) && sql2.ConnectionOpen)
                            {
                                table = sql2.ReadDataTable(sql + " AND (" + str + ")");
                            }
                        }
                        ArrayList list2 = new ArrayList();
                        foreach (DataRow row3 in table.Rows)
                        {
                            // A row is imported only when no row with the same FacName and LocName
                            // is already shown. Single quotes are doubled for the Select filter.
                            if (((DataTable)grid.ZendeLia_BindingSource.DataSource).Select(string.Format("FacName = '{0}' AND LocName = '{1}'", row3["FacName"].ToString().Replace("'", "''"), row3["LocName"].ToString().Replace("'", "''"))).Length < 1)
                            {
                                ((DataTable)grid.ZendeLia_BindingSource.DataSource).ImportRow(row3);
                                // ImportRow appends the row at the end, so its matching
                                // DataRowView is looked up in the binding list for the selection
                                // below.
                                DataRow row4 = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows[((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows.Count - 1];
                                foreach (DataRowView view in grid.ZendeLia_BindingSource.List)
                                {
                                    if (view.Row.Equals(row4))
                                    {
                                        list2.Add(view);
                                        break;
                                    }
                                }
                            }
                        }
                        // The previous selection is cleared. The first imported row becomes the
                        // current position, and each later one is added to SelectedRows by its
                        // grid index.
                        grid.SelectedRows.Clear();
                        grid.ZendeLia_SelectedRows.Clear();
                        grid.ZendeLia_SelectedRowIDs.Clear();
                        foreach (DataRowView view2 in list2)
                        {
                            if (list2.IndexOf(view2) == 0)
                            {
                                grid.ZendeLia_BindingSource.Position = grid.ZendeLia_BindingSource.IndexOf(view2);
                                continue;
                            }
                            int item = grid.IndexOf(view2);
                            if (item >= 0)
                            {
                                grid.SelectedRows.Add(item);
                            }
                        }
                        grid.ZendeLia_Dirty = true;
                        ArrayList zendeLia_SelectedRows = grid.ZendeLia_SelectedRows;
                    }
                }
            }
            // addSimilar is refused for the location list in every case.
            if (e.Mode == MultiEdit.Mode.addSimilarMode)
            {
                e.Response = false;
            }
        }

        /// <summary>
        /// Always cancels the default removal. Only a Yes answer clears SiteOwner on the selected
        /// sites, refreshes the list, marks it dirty and accepts the table's changes.
        /// </summary>
        public void grid_OnRemoveSelectedRows2(object sender, QuestionEventArgs e)
        {
            e.Response = false;
            ZendeLiaGrid grid = (ZendeLiaGrid)sender;
            if (ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.frm_SiteOwner_Delete, this.Text, grid.ZendeLia_SelectedRows.Count.ToString()), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (DataRowView view in grid.ZendeLia_SelectedRows)
                {
                    view["SiteOwner"] = string.Empty;
                }
                grid.RefreshBegin(null, false);
                if (grid.SelectedRows.Count > 0)
                {
                    grid.SelectedRows.Add(0);
                }
                grid.ZendeLia_Dirty = true;
                ArrayList zendeLia_SelectedRows = grid.ZendeLia_SelectedRows;
                ((DataTable)grid.ZendeLia_BindingSource.DataSource).AcceptChanges();
            }
        }

        public override void PickList_InitGrid()
        {
            // The status text depends on whether more than one row may be selected.
            if (this.grid.ZendeLia_AllowMultiSelect && !this.grid.ZendeLia_SingleSelectWithinMulti)
            {
                this.dlgPickList.StatusText = "Add new or edit existing Site Owners by selecting single or multiple entries.";
            }
            else
            {
                this.dlgPickList.StatusText = "Add new or edit existing Site Owner by selecting a single entry.";
            }
            base.PickList_InitGrid();
        }

        /// <summary>
        /// Builds the owner query. The subquery counts LocType 4 locations whose Detail text, taken
        /// from character 11 for the length of OwnerName, equals OwnerName. SqlServer and Pervasive
        /// differ only in LEN versus LENGTH. Any other provider adds no ~AssocLoc column.
        /// </summary>
        public override string sqlContent(object o)
        {
            string str = "";
            switch (ZendeLia.userVars.providerType)
            {
                case DBProviderType.SqlServer:
                    str = ", (SELECT COUNT(*) FROM \"{0}Location\" WHERE LocType = 4 AND OwnerName = SUBSTRING(CAST(Detail AS VARCHAR(26)),11,LEN(OwnerName))) AS '~AssocLoc'";
                    break;

                case DBProviderType.Pervasive:
                    str = ", (SELECT COUNT(*) FROM \"{0}Location\" WHERE LocType = 4 AND OwnerName = SUBSTRING(CAST(Detail AS VARCHAR(26)),11,LENGTH(OwnerName))) AS '~AssocLoc'";
                    break;
            }
            // FacName comes back as the literal '{1}', and the date as the raw ~ContractDate. A
            // row is included only when the current user's Bio_OwnerList for this facility has bit
            // 1 set: flags of 3 give 3 & 1 = 1 and are included, while 2 is left out.
            return dataFacility.FacilitySql("SELECT '{1}' AS FacName, OwnerName, FullName, Address, ContractDate AS '~ContractDate', Phone, ContactName, ContactAddress, ContactPhone, Remarks, CAST(Sort AS INTEGER) AS Sort" + str + ", Bio_OwnerList AS \"Security\" FROM \"{0}SiteOwner\" INNER JOIN \"UserSecurity\" ON FacDir = '{0}' WHERE OwnerName IS NOT NULL AND Bio_OwnerList & 1 = 1 AND UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'", this.FacName, null);
        }

        public override bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName, string strTableName, string[] strTableKey)
        {
            // ContractDate is written with its own parameterised UPDATE keyed on OwnerName. Every
            // other column goes through the base UpdateItem.
            if (e.Column.ColumnName == "ContractDate")
            {
                using (ZendeLia.Sql sql = new ZendeLia.Sql())
                {
                    if ((sql != null) && sql.ConnectionOpen)
                    {
                        TypedDate date = new TypedDate(e.ProposedValue);
                        // Keeps the first 8 characters of YYYYMMDDHHMM, which is the YYYYMMDD form
                        // that dt_Patch reads back. A blank date is stored as null.
                        e.ProposedValue = date.IsBlank() ? null : DateTimeEx.ToYYYYMMDDHHMM(date.Value.ToDateTime()).Substring(0, 8);
                        string command = "UPDATE {0}SiteOwner SET ContractDate = @contractDate WHERE OwnerName = @ownerName";
                        SqlParams parameters = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@contractDate", e.ProposedValue, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@ownerName", e.Row["OwnerName"], SqlDbType.VarChar, false) });
                        return sql.Execute(dataFacility.FacilitySql(command, strNameOrDirectory, sql), parameters);
                    }
                }
                // Without an open connection this returns false, so dt_ColumnChanged rolls the
                // date back.
                return false;
            }
            return base.UpdateItem(strNameOrDirectory, e, o, oName, strTableName, strTableKey);
        }
    }
}
