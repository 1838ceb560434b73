/*
 * Shows, edits and adds rows of a per-facility site limit table in a grid, and sends changes to
 * the database through base-class helpers. sqlContent returns Limit, WarnPercent and Include under
 * tilde aliases. dt_Patch swaps those for double columns in which the blank sentinel becomes
 * DBNull, and AddItem turns DBNull back into a blank value before inserting. Each row is joined to
 * the current user's security record, and that permission decides row locking in
 * grid_FetchCellProperties and which toolbar buttons are enabled in grid_SelectionEdit. New rows
 * get a Sort key two above the highest existing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public class dataSiteLimit : dataBaseClass
    {
        /// <summary>
        /// Returned by BaseName, which grid_InitialLayout uses as the grid ID, with a "Pkl" prefix
        /// when a pick list dialog is present.
        /// </summary>
        public const string Name = "SiteLimit";
        public override string BaseName
        {
            get { return Name; }
        }

        /// <summary>
        /// Defaults to true; the overriding property only reads and writes this field.
        /// </summary>
        private bool _allowFacChange = true;
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }
        public override string TableName
        {
            // The {0} placeholder is filled in by dataFacility.FacilitySql, so each facility has
            // its own prefixed table.
            get { return "{0}SiteLimit"; }
        }
        /// <summary>
        /// Sort is both the table key and the value AddItem generates and then writes back into the
        /// row under this name.
        /// </summary>
        public override string PseudoIncrement
        {
            get { return "Sort"; }
        }
        public override string[] TableKey
        {
            get { return new string[] { "Sort" }; }
        }

        /// <summary>
        /// Builds an instance with no grid, for data calls such as AddItem or ItemExists.
        /// </summary>
        public dataSiteLimit(string strNameOrDirectory)
        {
            FacName = strNameOrDirectory;
        }

        public dataSiteLimit(string strNameOrDirectory, ZendeLiaGrid theGrid, ZendeLiaBindingNavigator bind)
        {
            // grid is assigned before InitGrid runs, because the grid handlers in this class read
            // the grid field.
            FacName = strNameOrDirectory;
            grid = theGrid;
            InitGrid();
        }

        /// <summary>
        /// Limit, WarnPercent and Include use tilde aliases so that dt_Patch can add cleaned
        /// columns under the plain names. Integer casts give the enum-backed columns a common
        /// integer type. The inner join on facility directory and user name returns only rows for
        /// which the current user has a UserSecurity record. The user name is inlined as a literal,
        /// so it goes through StringEx.SqlSafe first.
        /// </summary>
        public override string sqlContent(object o)
        {
            return dataFacility.FacilitySql(
                "SELECT '{1}' AS FacName, " +
                    "CAST(Agency AS INTEGER) AS Agency, " +
                    "t1.LocName, " +
                    "t1.ParName, " +
                    "Description, " +
                    "CAST(CalcType AS INTEGER) AS CalcType, " +
                    "CAST(LimitType AS INTEGER) AS LimitType, " +
                    "Limit AS '~Limit', " +
                    "WarnPercent AS '~WarnPercent', " +
                    "Include AS '~Include', " +
                    "CAST(Sort AS INTEGER) AS Sort, " +
                    "t3.Pre_LimitsSurcharges AS \"Security\" " +
                "FROM \"{0}SiteLimit\" AS t1 " +
                    "INNER JOIN \"UserSecurity\" AS t3 ON '{0}' = t3.FacDir AND t3.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' " +
                "WHERE '{1}' != ''",
                FacName
            );
        }

        public override void dt_Patch(DataTable dt, object o)
        {
            // An empty schema (no columns) skips all patching.
            if (dt.Columns.Count > 0)
            {
                // FacName and Agency come from expressions in the query, so they are made writable
                // here; grid_ZendeLia_OnButtonClick later assigns FacName.
                dt.Columns["FacName"].ReadOnly = false;
                dt.Columns["Agency"].ReadOnly = false;
                ZendeLiaGrid.SetButtonType(dt, "Agency", ZendeLiaGrid.ButtonType.ButtonClickDropDown);
                // The new columns are added at the end of the table and filled row by row from
                // their tilde counterparts.
                dt.Columns.Add(new DataColumn("Limit", typeof(double)));
                dt.Columns.Add(new DataColumn("WarnPercent", typeof(double)));
                dt.Columns.Add(new DataColumn("Include", typeof(double)));
                foreach (DataRow row in dt.Rows)
                {
                    // The cast assumes the stored value is a non-null double. If it equals the
                    // blank sentinel, the cell becomes DBNull and shows empty; otherwise the
                    // number is copied, so 12.5 stays 12.5.
                    row["Limit"] = ((double)row["~Limit"] == TypedDouble.Blank.Value ? (object)DBNull.Value : row["~Limit"]);
                    row["WarnPercent"] = ((double)row["~WarnPercent"] == TypedDouble.Blank.Value ? (object)DBNull.Value : row["~WarnPercent"]);
                    row["Include"] = ((double)row["~Include"] == TypedDouble.Blank.Value ? (object)DBNull.Value : row["~Include"]);
                }
                // Removing the raw columns after the copy leaves only the nullable versions bound
                // to the grid.
                dt.Columns.Remove("~Limit");
                dt.Columns.Remove("~WarnPercent");
                dt.Columns.Remove("~Include");
            }
        }
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // This stops the RejectChanges call below from raising a second save attempt for the
            // same change.
            if (e.IsRejectChanging()) return;
            // Detached rows are new rows that are not yet saved. They are stored through
            // grid_ZendeLia_VerifyDataRow and AddItem, not through UpdateItem.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // On success the change is accepted so the row no longer counts as modified; on
                // failure the row goes back to its original values.
                if (UpdateItem(e.Row["FacName"] as string, e))
                {
                    e.Row.AcceptChanges();
                }
                else
                {
                    e.Row.RejectChanges();
                }
            }
        }
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                // A failed delete only shows the database error message from this handler.
                if (!DeleteItem((string)e.Row["FacName"], e.Row))
                {
                    ErrorHandler.Show(Resources.err_Database);
                }
            }
        }

        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm theForm)
            {
                // The help keyword is the runtime class name plus ".htm".
                theForm.help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            }
            grid.ZendeLia_ID = (dlgPickList == null) ? BaseName : "Pkl" + BaseName;

            // Only Description is unlocked here; grid_FetchCellProperties also unlocks CalcType
            // and LimitType cell by cell.
            if (grid.Columns.Count > 0)
            {
                grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                grid.Splits[0].DisplayColumns["LocName"].Locked = true;
                grid.Splits[0].DisplayColumns["ParName"].Locked = true;
                grid.Splits[0].DisplayColumns["Description"].Locked = false;
                grid.Splits[0].DisplayColumns["Agency"].Locked = true;
                grid.Splits[0].DisplayColumns["Sort"].Locked = true;
                grid.Splits[0].DisplayColumns["Security"].Locked = true;
                // Agency is owner-drawn with a cell button and per-cell styling; a click on the
                // button opens the menu built in grid_ZendeLia_OnButtonClick.
                grid.Splits[0].DisplayColumns["Agency"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["Agency"].Button = true;
                grid.Splits[0].DisplayColumns["Agency"].FetchStyle = true;
                grid.Splits[0].DisplayColumns["Agency"].Style.HorizontalAlignment = AlignHorzEnum.Center;
                grid.Splits[0].DisplayColumns["CalcType"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["LimitType"].OwnerDraw = true;

                // Maps each integer column to an enum type; the Agency menu lists the column's
                // ValueItems by their display text.
                grid.SetValues("Security", typeof(SecurityType));
                grid.SetValues("Agency", typeof(SiteLimitAgency));
                grid.SetValues("CalcType", typeof(SiteLimitCalcType));
                grid.SetValues("LimitType", typeof(SiteLimitType));

                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // Calls from a toolbar item decide whether an action is allowed; calls from the grid
            // itself open the add dialog.
            if (sender is ToolStripItem)
            {
                if (e.Mode == MultiEdit.Mode.addSimilarMode)
                {
                    // Add-similar on several rows is allowed only if all of them share one
                    // LocName, ignoring case: "Site A" and "site a" pass, while "Site A" and "Site
                    // B" are refused. A single selection is always allowed.
                    if (grid.ZendeLia_SelectedRows.Count > 1)
                    {
                        string LocName = ((DataRowView)grid.ZendeLia_SelectedRows[0])["LocName"] as string;
                        e.Response = grid.ZendeLia_SelectedRows.Cast<DataRowView>().All(item => LocName.Equals(item["LocName"] as string, StringComparison.OrdinalIgnoreCase));
                    }
                    else
                    {
                        e.Response = true;
                    }
                }
                if (e.Mode == MultiEdit.Mode.editMode)
                {
                    // New and Delete are enabled only when the user has EditLPData permission for
                    // the selected rows.
                    grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid
                        (grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), LPSecurityType.EditLPData, SecuritySection.LPSetupDataDefault);
                    grid.AttachedNavigator.NewItem.Enabled = grid.AttachedNavigator.DelItem.Enabled;
                }
            }
            else if (sender is ZendeLiaGrid)
            {
                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    // Setting Response to false stops the grid's default inline add; the dialog
                    // adds the rows instead, and RefreshBegin reloads the grid however the dialog
                    // closes.
                    e.Response = false;
                    using (frmSiteLimitAdd Frm = new frmSiteLimitAdd(e.Mode))
                    {
                        Frm.ShowDialog(grid.FindForm());
                    }
                    grid.RefreshBegin(null, false);
                }
                if (e.Mode == MultiEdit.Mode.addSimilarMode)
                {
                    e.Response = false;
                    // The selected rows are passed to the dialog as templates for the similar
                    // rows.
                    var rows = grid.ZendeLia_SelectedRows.Cast<DataRowView>().Select(x => x.Row).ToList();
                    using (frmSiteLimitAdd Frm = new frmSiteLimitAdd(e.Mode, rows))
                    {
                        Frm.ShowDialog(grid.FindForm());
                    }
                    grid.RefreshBegin(null, false);
                }
            }
        }
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid grid = (C1TrueDBGrid)sender;
            string DataField = grid.Splits[0].DisplayColumns[e.Col].DataColumn.DataField;
            // These three fields stay editable even in multi-edit.
            if (DataField == "CalcType" || DataField == "Description" || DataField == "LimitType")
            {
                e.UnlockedInMultiEdit = true;
                e.Locked = false;
            }
            // This check runs after the unlock above, so a user without permission gets the whole
            // row locked, including those three fields.
            if (!dataUserSecurity.HasPermissionFromGrid(grid.DataRow(e.Row), LPSecurityType.EditLPData, SecuritySection.LPSetupDataDefault))
            {
                e.RowLocked = true;
                e.Locked = true;
                e.TextLocked = true;
            }
        }
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            // A blank placeholder row only gets a default Security value and counts as valid with
            // no checks.
            if (e.MakeEmpty)
            {
                e.Row["Security"] = LPSecurityType.AddDeleteLP;
                e.Success = true;
                return;
            }
            // Checks run in order: Agency set, LocName not empty, facility exists, then the
            // location and parameter pair exists as a BioSite item. The first failure returns with
            // Success false and shows a warning only when ShowError is set.
            e.Success = false;
            if (e.Row["Agency"] is DBNull)
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            if (string.IsNullOrEmpty(e.Row["LocName"] as string))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            string Directory = dataFacility.FacilityDir(e.Row["FacName"] as string);
            if (!(new dataFacility(FacName).ItemExists(Directory)))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            if (!(new dataLP(FacName, dataLocation.LocType.BioSite).ItemExists(Directory, Directory, e.Row["LocName"], e.Row["ParName"])))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_LPName), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            // Success is set before saving, so a validate-only call (Save false) ends here with
            // true.
            e.Success = true;
            if (e.Save)
            {
                // Saving inserts the row and then reloads it. If either step fails, Success goes
                // back to false even though validation passed.
                if (!AddItem(e.Row["FacName"] as string, e.Row))
                {
                    if (e.ShowError)
                    {
                        ErrorHandler.Show(Resources.err_Database);
                    }
                    e.Success = false;
                    return;
                }
                if (!RefreshDataRow(e.Row["FacName"] as string, e.Row))
                {
                    if (e.ShowError)
                    {
                        ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    e.Success = false;
                    return;
                }
            }
        }

        public bool ItemExists(DataRow Row)
        {
            return ItemExists(Row, null);
        }
        /// <summary>
        /// Counts rows matching all five of LocName, ParName, Agency, CalcType and LimitType, so
        /// any count above zero means a match; Sort plays no part. A Sql object passed in is used
        /// but not disposed, so the caller's connection stays open; one created here is disposed in
        /// the finally block.
        /// </summary>
        public bool ItemExists(DataRow Row, Sql sql)
        {
            bool Exists = false;
            Sql SQL = sql ?? new Sql();
            try
            {
                SqlParams SqlArgs = new SqlParams(new ZendeLiaSqlParam[]
				    {
					    new ZendeLiaSqlParam("@locName", Row["LocName"], SqlDbType.VarChar),
					    new ZendeLiaSqlParam("@parName", Row["ParName"], SqlDbType.VarChar),
					    new ZendeLiaSqlParam("@agency", Row["Agency"], SqlDbType.SmallInt),
					    new ZendeLiaSqlParam("@calcType", Row["CalcType"], SqlDbType.SmallInt),
					    new ZendeLiaSqlParam("@limitType", Row["LimitType"], SqlDbType.SmallInt)
				    });
                string SelectString = dataFacility.FacilitySql
                    ("SELECT Count(*) FROM {0}SiteLimit WHERE LocName=@locName AND ParName=@parName AND Agency=@agency AND CalcType=@calcType AND LimitType=@limitType", Row["FacName"] as string, sql);
                Exists = (SQL.ReadInt(SelectString, SqlArgs) > 0);
            }
            finally
            {
                if (sql == null && SQL != null)
                {
                    SQL.Dispose();
                }
            }
            return Exists;
        }
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            C1TrueDBGrid Grid = (C1TrueDBGrid)sender;
            // The grid's DataSource must be a BindingSource; its current item is the row being
            // edited.
            DataRow cRow = ((DataRowView)((BindingSource)Grid.DataSource).Current).Row;
            switch (e.Column.DataColumn.DataField)
            {
                case ("Agency"):
                    // Each click builds a new menu sized to the cell and shows it just below the
                    // cell. The event args are stored in Tag so that cms_ItemClicked can find the
                    // column to update.
                    Rectangle Rect = Grid.CellRect(Grid.Row, e.ColIndex, true);
                    ContextMenuStrip cms = new ZendeLiaContextMenuStrip(Grid.Font, Rect.Width, Rect.Height);
                    foreach (ValueItem VI in e.Column.DataColumn.ValueItems.Values)
                    {
                        cms.Items.Add(VI.DisplayValue.ToString());
                    }
                    cms.Tag = e;
                    cms.ItemClicked += new ToolStripItemClickedEventHandler(cms_ItemClicked);
                    cms.Show(Rect.BottomLeft());
                    break;
                case ("LocName"):
                    // The grid's form must be a MultiEdit, whose mode decides how the location is
                    // picked.
                    MultiEdit mEdit = (MultiEdit)Grid.FindForm();
                    if (mEdit.mode == MultiEdit.Mode.addMode)
                    {
                        // In add mode a location and parameter pair is picked, seeded with the
                        // row's current LocName and ParName.
                        DataRow[] Rows = new dataLP(FacName, dataLocation.LocType.BioSite).GetSelectedItems(mEdit, new object[] { cRow["LocName"], cRow["ParName"] });
                        if (Rows != null)
                        {
                            // One pick fills the row directly and clears any earlier selection
                            // list. Description becomes ParName plus "-" plus the picked
                            // Description: "Cd" and "Cadmium" give "Cd-Cadmium", and an empty
                            // Description gives just "Cd".
                            if (Rows.Length == 1)
                            {
                                mEdit.dtSelect = null;
                                cRow["FacName"] = Rows[0]["FacName"];
                                e.Column.DataColumn.Value = Rows[0]["LocName"] as string;
                                cRow["ParName"] = Rows[0]["ParName"];
                                cRow["Description"] = (Rows[0]["ParName"] as string) + (string.IsNullOrEmpty(Rows[0]["Description"] as string) ? string.Empty : "-" + Rows[0]["Description"]);
                            }
                            else if (Rows.Length > 1)
                            {
                                // Several picks are copied into a table cut down to four columns
                                // and handed to the form as dtSelect. The row's LocName, ParName
                                // and Description are cleared.
                                DataTable dt = cRow.Table.Clone();
                                foreach (DataRow r in Rows)
                                {
                                    DataRow NewRow = dt.NewRow();
                                    NewRow["FacName"] = r["FacName"];
                                    NewRow["LocName"] = r["LocName"];
                                    NewRow["ParName"] = r["ParName"];
                                    NewRow["Description"] = (r["ParName"] as string) + (string.IsNullOrEmpty(r["Description"] as string) ? string.Empty : ("-" + r["Description"]));
                                    dt.Rows.Add(NewRow);
                                }
                                dt.RemoveColumnsExcept("FacName", "LocName", "ParName", "Description");
                                mEdit.dtSelect = dt;
                                cRow["ParName"] = string.Empty;
                                cRow["Description"] = string.Empty;
                                e.Column.DataColumn.Value = string.Empty;
                            }
                        }
                    }
                    else if (mEdit.mode == MultiEdit.Mode.addSimilarMode)
                    {
                        // In add-similar mode only a location is picked. One result sets LocName
                        // and FacName; several results clear both. dtSelect receives the results
                        // either way.
                        DataRow[] Rows = new dataLocation(FacName, dataLocation.LocType.BioSite).GetSelectedItems(mEdit, new object[] { cRow["LocName"] });
                        if (Rows.Length > 0)
                        {
                            DataTable dt = Rows[0].Table.Clone();
                            foreach (DataRow r in Rows) dt.ImportRow(r);
                            dt.RemoveColumnsExcept("FacName", "LocName");
                            if (Rows.Length == 1)
                            {
                                e.Column.DataColumn.Value = Rows[0]["LocName"];
                                cRow["FacName"] = Rows[0]["FacName"];
                            }
                            else
                            {
                                e.Column.DataColumn.Value = string.Empty;
                                cRow["FacName"] = string.Empty;
                            }
                            mEdit.dtSelect = dt;
                        }
                    }
                    break;
            }
        }
        public override bool AddItem(string strNameOrDirectory, DataRow Row, object o, string oName)
        {
            bool Success = true;
            using (Sql SQL = new Sql())
            {
                if ((SQL != null) && (SQL.ConnectionOpen))
                {
                    // ReadInt returns int.MinValue when the table is empty, so the first Sort
                    // becomes 0 + 2 = 2; with a current maximum of 14 the new Sort is 16.
                    int Sort = SQL.ReadInt(dataFacility.FacilitySql("SELECT TOP 1 CAST(Sort AS INTEGER) FROM {0}SiteLimit ORDER BY Sort DESC", strNameOrDirectory, SQL));
                    if (Sort == int.MinValue)
                    {
                        Sort = 0;
                    }
                    Sort += 2;

                    // Empty cells are stored as the blank sentinel, the reverse of what dt_Patch
                    // does when loading.
                    double include = (Row["Include"] is DBNull ? TypedData.Blank.Value : (double)Row["Include"]);
                    double limit = (Row["Limit"] is DBNull ? TypedData.Blank.Value : (double)Row["Limit"]);
                    double warnPercent = (Row["WarnPercent"] is DBNull ? TypedData.Blank.Value : (double)Row["WarnPercent"]);

                    string strSQL = dataFacility.FacilitySql("INSERT INTO {0}SiteLimit (Sort, LocName, ParName, Include, CalcType, LimitType, Agency, Limit, WarnPercent, Description) VALUES (@sort, @locName, @parName, @include, @calcType, @limitType, @agency, @limit, @warnPercent, @description)", strNameOrDirectory, SQL);

                    SqlParams SqlArgs = new SqlParams(new ZendeLiaSqlParam[]
				    {
					    new ZendeLiaSqlParam("@sort", Sort, SqlDbType.SmallInt),
					    new ZendeLiaSqlParam("@locName", Row["LocName"], SqlDbType.VarChar),
					    new ZendeLiaSqlParam("@parName", Row["ParName"], SqlDbType.VarChar),
					    new ZendeLiaSqlParam("@include", include, SqlDbType.Float),
					    new ZendeLiaSqlParam("@calcType", Row["CalcType"], SqlDbType.SmallInt),
					    new ZendeLiaSqlParam("@limitType", Row["LimitType"], SqlDbType.SmallInt),
					    new ZendeLiaSqlParam("@agency", Row["Agency"], SqlDbType.SmallInt),
					    new ZendeLiaSqlParam("@limit", limit, SqlDbType.Float),
					    new ZendeLiaSqlParam("@warnPercent", warnPercent, SqlDbType.Float),
					    new ZendeLiaSqlParam("@description", Row["Description"], SqlDbType.VarChar)
				    });
                    Success &= SQL.Execute(strSQL, SqlArgs);
                    if (Success)
                    {
                        // The generated Sort is written back so the in-memory row has the same key
                        // as the database row.
                        Row[PseudoIncrement] = Sort;
                    }
                }
                else Success = false;
            }
            return Success;
        }

        public override void PickList_InitGrid()
        {
            // The status text speaks of multiple entries only when multi-select is on and not
            // limited to a single row within it.
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
            {
                dlgPickList.StatusText = "Add new or edit existing BioSolids Site limits by selecting single or multiple entries.";
            }
            else
            {
                dlgPickList.StatusText = "Add new or edit existing BioSolids Site limit by selecting a single entry.";
            }
            base.PickList_InitGrid();
        }

        void cms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip cms = (ContextMenuStrip)sender;
            ZendeLia_ColEventArgs e1 = (ZendeLia_ColEventArgs)cms.Tag;
            // The clicked text is matched against each ValueItem's display text; the first match
            // writes its underlying value into the column.
            foreach (ValueItem VI in e1.Column.DataColumn.ValueItems.Values)
            {
                if (VI.DisplayValue.Equals(e.ClickedItem.Text))
                {
                    e1.Column.DataColumn.Value = VI.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// Enum members take values from 0 upward in declaration order, so Federal is 0 and
        /// Nutrient is 3; they line up with the integer-cast columns.
        /// </summary>
        public enum SiteLimitAgency
        {
            Federal, State, Local, Nutrient
        }
        public enum SiteLimitCalcType
        {
            /// <summary>
            /// QuarterSum is last, so it has value 4 even though it names a period between MonthSum
            /// and YearSum.
            /// </summary>
            AccumSum, YearSum, MonthSum, SoilSample, QuarterSum
        }
        public enum SiteLimitType
        {
            /// <summary>
            /// Upper is 0 and Lower is 1.
            /// </summary>
            Upper, Lower
        }
    }
}
