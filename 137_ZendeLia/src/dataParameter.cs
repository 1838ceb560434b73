/*
 * Maintains the facility's Parameter table in a grid and keeps it in step with the database.
 * sqlContent builds the query, optionally with a per-row count of LP associations in a '~AssocLoc'
 * column. dt_Patch then merges rows that share a ParName, turns that count into the display-only
 * AssocLoc column, and drops the count column. Cell edits are checked in dt_ColumnChanging and
 * written in dt_ColumnChanged. New rows are checked and saved in grid_ZendeLia_VerifyDataRow, and
 * RefreshDataRow reloads a single row. Grid buttons open a stock-parameter picker, a Units menu,
 * or an LP associations window whose handlers are attached in d_OnPickListInit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZendeLia
{
    public class dataParameter : dataBaseClass
    {
        /// <summary>
        /// Serves as the default grid ID in the grid constructor and as the association type passed
        /// to ShowAssociations.
        /// </summary>
        public const string Name = "Par";
        public override string BaseName { get { return Name; } }

        public override string TableName { get { return "Parameter"; } }

        /// <summary>
        /// RefreshDataRow walks this array to add one equality condition per key column.
        /// </summary>
        public override string[] TableKey { get { return new string[] { "ParName" }; } }

        public override string PseudoIncrement { get { return "Sort"; } }

        private bool _allowFacChange;
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }

        public dataParameter(string strFacName = null)
        {
            this.FacName = strFacName;
        }

        /// <summary>
        /// The ID falls back to Name when it is null or empty, so passing "" gives the grid the ID
        /// "Par". InitGrid runs last, after the grid has its ID and text.
        /// </summary>
        public dataParameter(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            FacName = strFacName;
            grid = theGrid;
            grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
            grid.Text = Text;
            InitGrid();
        }

        /// <summary>
        /// The '{0}' placeholders are filled with FacName by FacilitySql. The UserSecurity join
        /// matches only the current user and facility, so rows come back only when such a security
        /// row exists. Its LPSetupDataDefault value is returned as the Security column.
        /// </summary>
        public override string sqlContent(object o)
        {
            string sqlCount = null;
            // The count subquery is left out only when o is the boolean true. For example,
            // sqlContent(true) has no '~AssocLoc' column, while sqlContent(false),
            // sqlContent(null) or any non-bool argument includes it.
            if (!(o is bool) || !(bool)o)
            {
                sqlCount = ", (SELECT COUNT(*) FROM LP WHERE '{0}' = FacDir AND t1.ParName = ParName) AS '~AssocLoc'";
            }
            return dataFacility.FacilitySql(
                "SELECT ParName, Description, Units, CAST(ParDecimal AS INTEGER) AS ParDecimal, CAST(Sort AS INTEGER) AS Sort" + sqlCount +
                ", LPSetupDataDefault AS \"Security\" FROM \"Parameter\" as t1 INNER JOIN UserSecurity AS t2 " +
                "ON t2.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' AND t2.FacDir = '{0}' " +
                "WHERE ParName IS NOT NULL", FacName);
        }

        /// <summary>
        /// A MakeEmpty request only seeds the Security default. Otherwise the row must pass three
        /// checks in order: a non-blank ParName, no leading '~', and a name that does not already
        /// exist. Messages appear only when ShowError is set. Success is set before saving, and a
        /// failed save or reload turns it back to false.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Row["Security"] = LPSecurityType.AddDeleteLP;
                e.Success = true;
                return;
            }
            e.Success = false;
            if (String.IsNullOrWhiteSpace(e.Row["ParName"] as string))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.err_InvalidItem, Text),
                        null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (e.Row["ParName"].ToString().StartsWith("~"))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.err_InvalidItem, Text),
                        null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ItemExists(e.Row["ParName"]))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.err_AlreadyExists, Text),
                        null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            e.Success = true;
            
            if (e.Save)
            {
                if (!AddItem(e.Row))
                {
                    if (e.ShowError)
                        ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
                    e.Success = false;
                    return;
                }
                // The reload runs only when FacName is set. It replaces the row with what the
                // query returns. A false result means the current query cannot show the new row.
                if (!String.IsNullOrEmpty(FacName) && !RefreshDataRow(null, e.Row))
                {
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", this.Text),
                            "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Success = false;
                }
            }
        }
        /// <summary>
        /// A cell gets an Edit menu item only when it is the grid's current column, is the ParName
        /// field, is non-empty, and the grid is a ZendeLiaGrid. The menu text quotes the cell's
        /// value.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1.Win.C1TrueDBGrid.C1TrueDBGrid grid = sender as C1.Win.C1TrueDBGrid.C1TrueDBGrid;
            C1.Win.C1TrueDBGrid.C1DisplayColumn dc = grid.Splits[0].DisplayColumns[e.Col];
            if (e.Col == grid.Col &&
                dc.DataColumn.DataField == "ParName" &&
                grid is ZendeLiaGrid && !String.IsNullOrEmpty(dc.DataColumn.CellText(grid.DSRow(e.Row))))
            {
                ToolStripMenuItem tsmiEditSelection = new ToolStripMenuItem(
                    String.Format(SharedResources.Properties.Resources.mnu_Edit, SharedResources.Properties.Resources.grd_Default_ParName +
                        " '" + dc.DataColumn.CellText(grid.DSRow(e.Row)) + "'"), null,
                    (sender as ZendeLiaGrid).Grid_SelectionEdit, "zendeLiaBindingEditItem");
                e.CellMenu = new ToolStripMenuItem[] { tsmiEditSelection };
            }
            switch(dc.DataColumn.DataField) {
                case "ParName":
                    // keep watching and handle responses in grid_ZendeLia_BeforeColUpdate function when needed
                    e.UnlockedInMultiEdit = true;
                    break;
                case "AssocLoc":
                    e.IncludeButton = true;
                    e.Italicized = true;
                    break;
            }
        }

        /// <summary>
        /// The action depends on the field of the button's column. In each case the row being
        /// changed is the binding source's current row.
        /// </summary>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            C1.Win.C1TrueDBGrid.C1TrueDBGrid grid = sender as C1.Win.C1TrueDBGrid.C1TrueDBGrid;
            DataRow row = ((grid.DataSource as BindingSource).Current as DataRowView).Row;
            switch (e.Column.DataColumn.DataField)
            {
                // The stock picker opens with any earlier picks preselected. A null result, such
                // as a cancelled picker, leaves everything unchanged. One pick fills the row's
                // fields and clears dtSelect. Several picks are stored in dtSelect and the row's
                // fields are blanked.
                case "ParName":
                    MultiEdit me = grid.FindForm() as MultiEdit;
                    dataStockPar dsp = new dataStockPar();
                    // Each earlier pick becomes a pair of ParName and ParType, which is the form
                    // GetSelectedItems takes here.
                    object[][] selectedStocks = (me.dtSelect == null ? null : me.dtSelect.AsEnumerable().Select(i =>
                        new object[] { i["ParName"].ToString(), (dataStockPar.ParType)i["ParType"] }).ToArray());
                    DataRow[] drStocks = dsp.GetSelectedItems(null, selectedStocks);
                    if (drStocks == null)
                        break;
                    if (drStocks.Length == 1)
                    {
                        me.dtSelect = null;
                        e.Column.DataColumn.Value = drStocks[0]["ParName"] as string;
                        row["Description"] = drStocks[0]["Description"] as string;
                        row["ParDecimal"] = (int)drStocks[0]["ParDecimal"];
                        row["Units"] = drStocks[0]["Units"] as string;
                    }
                    else if (drStocks.Length > 1)
                    {
                        // Clone copies only the schema, so each picked row is imported into the
                        // new table one at a time.
                        DataTable dtStocks = drStocks[0].Table.Clone();
                        foreach (var i in drStocks)
                            dtStocks.ImportRow(i);
                        me.dtSelect = dtStocks;

                        row["Description"] = string.Empty;
                        row["ParDecimal"] = string.Empty;
                        row["Units"] = string.Empty;
                        e.Column.DataColumn.Value = string.Empty;
                    }
                    break;
                case "Units":
                    // Splitting on both CR and LF and dropping empty entries means CRLF line ends
                    // give no blank menu items.
                    string[] units = SharedResources.Properties.Resources.dataPar_Units.Split(new string[] { "\n", "\r" },
                        StringSplitOptions.RemoveEmptyEntries);
                    Rectangle cellRect = C1TrueDBGridEx.CellRect(grid, grid.Row, grid.Col, true);
                    ContextMenuStrip cms = new ZendeLiaContextMenuStrip(grid.Font, 0, cellRect.Height);
                    foreach (string s in units)
                        cms.Items.Add(s);
                    // The Tag carries the button's event arguments, so cms_ItemClicked can find
                    // the column it must set.
                    cms.Tag = e;
                    cms.ItemClicked += new ToolStripItemClickedEventHandler(cms_ItemClicked);
                    cms.Show(cellRect.BottomLeft());
                    break;
                case "AssocLoc":
                    // The associations window is filtered to this row's ParName. Its header shows
                    // the name and the description, or the "none" resource when the description is
                    // empty.
                    dataLP dlp = new dataLP(null, row["ParName"] as string, dataLocation.LocType.All);
                    dlp.OnPickListInit += new EventHandler(d_OnPickListInit);
                    dlp.AdditionalText = string.Format("{0}: {1}    {2}: {3}", SharedResources.Properties.Resources.grd_Default_ParName,
                        row["ParName"] as string, SharedResources.Properties.Resources.grd_Default_ParDesc,
                        string.IsNullOrEmpty(row["Description"] as string) ?
                            SharedResources.Properties.Resources.frm_PickList_None : row["Description"] as string);
                    dlp.ShowAssociations(null, dataParameter.Name);
                    break;

            }
        }

        /// <summary>
        /// Only the text before the first " - " becomes the value, so an item "ABC - text" gives
        /// "ABC". An item without that separator is used whole.
        /// </summary>
        private void cms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip cms = sender as ContextMenuStrip;
            (cms.Tag as ZendeLia_ColEventArgs).Column.DataColumn.Value = e.ClickedItem.Text.Split(new string[] { " - " }, StringSplitOptions.None)[0];
        }

        /// <summary>
        /// Strips '-', ':', ',' and tab from a typed name and trims it, so "pH-1:" becomes "pH1".
        /// The cleaned text replaces the cell's value only when it differs from the typed text.
        /// </summary>
        public override void grid_ZendeLia_BeforeColUpdate(object sender, C1.Win.C1TrueDBGrid.BeforeColUpdateEventArgs e)
        {
            switch (e.Column.DataColumn.DataField)
            {
                case "ParName":
                    string parName = StringEx.Replace(e.Column.DataColumn.Value as string, "-:,\t".ToCharArray(), new char[0]).Trim();
                    // The value is written back only when cleaning changed it, so an unchanged
                    // name causes no extra assignment.
                    if (!(e.Column.DataColumn.Value as string).Equals(parName))
                        e.Column.DataColumn.Value = parName;
                    break;
            }
        }

        /// <summary>
        /// Runs when the associations grid is set up. Closing its form triggers the count refresh
        /// in dataParameter_FormClosed. The grid's own row-removal handler is unhooked first, so
        /// only the confirming handler below runs. Adding rows is allowed on that grid.
        /// </summary>
        void d_OnPickListInit(object sender, EventArgs e)
        {
            (sender as dataLP).grid.FindForm().FormClosed += new FormClosedEventHandler(dataParameter_FormClosed);
            (sender as dataLP).grid.SelectionEdit += new EventHandler<SelectionEditEventArgs>(grid_LP_SelectionEdit);
            (sender as dataLP).grid.OnRemoveSelectedRows -= (sender as dataLP).grid_OnRemoveSelectedRows;
            (sender as dataLP).grid.OnRemoveSelectedRows += grid_OnRemoveSelectedRows2;
            (sender as dataLP).grid.ZendeLia_AllowAddRows = true;
        }

        /// <summary>
        /// The status text depends on whether several entries can be picked at once. The base setup
        /// runs after it is set.
        /// </summary>
        public override void PickList_InitGrid()
        {
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
                dlgPickList.StatusText = "Add new or edit existing Standard Parameter by selecting single or multiple entries.";
            else
                dlgPickList.StatusText = "Add new or edit existing Standard Parameter by selecting a single entry.";
            base.PickList_InitGrid();
        }

        void dataParameter_FormClosed(object sender, FormClosedEventArgs e)
        {
            DataRowView drvPar = grid.ZendeLia_BindingSource.Current as DataRowView;
            DataTable dtAssociations = new DataTable();
            string strLocationCount = "None";
            string strSql = sqlContent(false);

            using (var sql = new Sql())
                if (sql != null && sql.ConnectionOpen)
                {
                    strSql += " AND ParName = @parName";
                    dtAssociations = sql.ReadDataTable(strSql, new SqlParams("@parName", drvPar.Row["ParName"],
                        SqlDbType.VarChar));
                    foreach (DataRow dr in dtAssociations.Rows)
                        if (((dr["ParName"] as string) == (drvPar.Row["ParName"] as string))
                            && Convert.ToInt32(dr["~AssocLoc"]) > 0)
                            strLocationCount = "";
                }
            // When no rows came back, for example because the connection did not open, AssocLoc
            // keeps its old value.
            if (dtAssociations.Rows.Count > 0)
                drvPar.Row["AssocLoc"] = strLocationCount;
        }

        /// <summary>
        /// Response stays false unless the user answers Yes, so declining removes nothing. On Yes,
        /// each selected LP row is deleted through a dataLP built from that row's own FacName and
        /// LocType. The grid is then refreshed and marked dirty, and its table's pending changes
        /// are accepted before Response becomes true.
        /// </summary>
        void grid_OnRemoveSelectedRows2(object sender, System.Windows.Forms.QuestionEventArgs e)
        {
            e.Response = false;
            ZendeLiaGrid theGrid = sender as ZendeLiaGrid;
            if (ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.msg_Delete_AssignedLocations, 
                Text, theGrid.ZendeLia_SelectedRows.Count.ToString()), null, 
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (DataRowView drvSR in theGrid.ZendeLia_SelectedRows)
                {
                    dataLP dlpTemp = new dataLP(drvSR.Row["FacName"] as string, (dataLocation.LocType)drvSR.Row["LocType"]);
                    dlpTemp.DeleteItem(drvSR.Row);
                }
                theGrid.RefreshBegin(null, false);
                if (theGrid.SelectedRows.Count > 0)
                    theGrid.SelectedRows.Add(0);
                theGrid.ZendeLia_Dirty = true;
                (theGrid.ZendeLia_BindingSource.DataSource as DataTable).AcceptChanges();
                e.Response = true;
            }
            return;
        }

        /// <summary>
        /// On a ZendeLiaGrid in add mode, the normal add is replaced by a location picker. The
        /// picked locations are copied, the current parameter's values are attached, and the result
        /// is handed to AddItemsIncomplete. A ZendeLiaGrid sender returns at the mode check unless
        /// the mode is add-similar. So the edit-mode step, which disables New on this class's own
        /// grid, is reached only for other senders.
        /// </summary>
        private void grid_LP_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    e.Response = false;
                    DataRow[] drsLocs = new dataLocation(FacName, dataLocation.LocType.All).GetSelectedItems();
                    if (drsLocs.Length > 0)
                    {
                        DataRow drParCurrent = ((grid.ZendeLia_BindingSource.Current as DataRowView).Row);
                        DataTable dtToAdd = drsLocs[0].Table.Clone();
                        foreach (DataRow dr in drsLocs)
                            dtToAdd.ImportRow(dr);
                        // The added columns get length limits before the parameter values are
                        // copied into every picked location row.
                        dtToAdd.Columns.Add("ParName").MaxLength = 16;
                        dtToAdd.Columns.Add("ParDesc").MaxLength = 255;
                        dtToAdd.Columns.Add("Units").MaxLength = 10;
                        dtToAdd.Columns.Add("ParDecimal");

                        foreach (DataRow dr in dtToAdd.Rows)
                        {
                            dr["ParName"] = drParCurrent["ParName"];
                            dr["Description"] = drParCurrent["Description"];
                            dr["Units"] = drParCurrent["Units"];
                            dr["ParDecimal"] = drParCurrent["ParDecimal"];
                        }

                        (sender as ZendeLiaGrid).DataClass.AddItemsIncomplete(dtToAdd);
                    }
                }
                // Add-similar mode is always refused, whatever the sender.
                if (e.Mode != MultiEdit.Mode.addSimilarMode) return;
            }
            if (e.Mode == MultiEdit.Mode.addSimilarMode)
            {
                e.Response = false;
                return;
            }
            if (e.Mode == MultiEdit.Mode.editMode) {              
                grid.AttachedNavigator.NewItem.Enabled = false;
            }
        }

        /// <summary>
        /// Runs only when the table has columns. The rows are copied out, and ParName becomes a
        /// temporary primary key so Rows.Find can spot duplicates. Only the first row for each name
        /// is imported. Any duplicate with a count above zero clears AssocLoc. For example, rows A
        /// with count 0 and A with count 3 give one A row with AssocLoc "". The key and '~AssocLoc'
        /// are removed afterwards. The table must hold an Int32 '~AssocLoc' column, which
        /// RefreshDataRow adds for this reason.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Count > 0)
            {
                dt.Columns["Sort"].ReadOnly = false;
                dt.Columns["ParDecimal"].AllowDBNull = false;
                dt.Columns.Add("AssocLoc").MaxLength = 16;

                DataTable dtTemp = dt.Copy();
                dt.Clear();
                dt.PrimaryKey = new DataColumn[] { dt.Columns["ParName"] };
                foreach (DataRow dr in dtTemp.Rows)
                {
                    DataRow found = dt.Rows.Find(dr["ParName"]);
                    if (found == null)
                    {
                        dt.ImportRow(dr);
                        found = dt.Rows.Find(dr["ParName"]);
                        found["AssocLoc"] = (int)dr["~AssocLoc"] > 0 ? string.Empty :
                            SharedResources.Properties.Resources.grd_Default_None;
                    }
                    else
                    {
                        if ((int)dr["~AssocLoc"] > 0 && !string.Equals(found["AssocLoc"] as string, string.Empty))
                            found["AssocLoc"] = "";
                    }
                }
                dt.PrimaryKey = new DataColumn[] { };
                dt.Columns.Remove("~AssocLoc");
            }
        }

        /// <summary>
        /// The help keyword comes from the runtime type name, so it is "dataParameter.htm" for this
        /// class. Columns are set up only when the grid has some. Security is hidden by removing
        /// its display column. The saved layout is loaded after properties and aliases are applied.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() as ZendeLiaForm != null)
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            if (grid.Columns.Count > 0)
            {
                grid.Splits[0].DisplayColumns["Sort"].Locked = true;
                grid.Splits[0].DisplayColumns["Units"].Button = true;
                grid.Splits[0].DisplayColumns["Units"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns["AssocLoc"].Locked = true;
                grid.Splits[0].DisplayColumns["AssocLoc"].Button = true;
                grid.Splits[0].DisplayColumns["AssocLoc"].OwnerDraw = true;
                grid.Splits[0].DisplayColumns.Remove("Security");
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }

        /// <summary>
        /// Nothing happens during a reject, or for detached rows that are not yet in the table.
        /// AssocLoc and any '~' column are only committed locally. Every other column goes through
        /// UpdateItem: success accepts the change and failure rejects it, which puts the old value
        /// back.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.IsRejectChanging())
                return;
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (e.Column.ColumnName == "AssocLoc")
                {
                    e.Row.AcceptChanges();
                    return;
                }
                if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e))
                {
                    e.Row.AcceptChanges();
                    return;
                }
                else
                    e.Row.RejectChanges();
            }
        }

        /// <summary>
        /// Runs before a change is applied, on attached rows only. ParName, Description and Units
        /// are cut to the column's MaxLength. ParDecimal is kept within 0 to 10.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                e.AsPossibleNull();
                string newValue = e.ProposedValue as string;
                if (e.Column.ColumnName.Equals("ParName"))
                {
                    // The trimmed text is used for the length check. For example, with MaxLength
                    // 16, a name of 20 characters after trimming keeps only its first 16. The
                    // trimmed text is written back only when it has to be cut.
                    newValue = e.ProposedValue.ToString().Trim();
                    if (newValue.Length > e.Column.MaxLength)
                        e.ProposedValue = newValue.Substring(0, e.Column.MaxLength);
                    if (sender is C1.Win.C1TrueDBGrid.C1TrueDBGrid)
                    {
                        if (e.IsNullOrEmpty())
                            return;
                        MultiEdit me = (sender as C1.Win.C1TrueDBGrid.C1TrueDBGrid).FindForm() as MultiEdit;
                        // When a multiple stock pick is pending in dtSelect, the name is left
                        // alone and is not checked against existing items.
                        if (me.dtSelect != null && me.dtSelect.Columns.Contains(e.Column.ColumnName))
                            return;

                        DataRow drMatchedRow = new dataParameter(this.FacName).FindExistingItem(null, new object[] { e.ProposedValue } );
                        if (drMatchedRow != null)
                        {
                            // In edit mode, OK stays enabled only when the typed name equals the
                            // first selected row's name. In other modes the stored name of the
                            // matched item replaces the proposed one unless the two are already
                            // equal.
                            if (me.mode == MultiEdit.Mode.editMode)
                            {
                                string current = (grid.ZendeLia_SelectedRows[0] as DataRowView)["ParName"].ToString();
                                me.btnOk.Enabled = current.Equals(newValue);
                            }
                            else
                            {
                                if (((String)drMatchedRow["ParName"]).Equals(e.ProposedValue))
                                    return;
                                e.ProposedValue = drMatchedRow["ParName"];
                            }
                        }
                        else
                            me.btnOk.Enabled = true;
                    }
                    else
                    {
                        // Outside the grid, a name already used by another item reverts to the
                        // row's original value and the row's changes are rejected.
                        object oldValue = e.Row["ParName", DataRowVersion.Original];
                        if (!oldValue.Equals(e.ProposedValue))
                        {
                            if (new dataParameter(this.FacName).FindExistingItem(null, new object[] { e.ProposedValue }) != null)
                            {
                                e.ProposedValue = oldValue;
                                e.Row.RejectChanges();
                            }
                        }
                    }
                    return;
                }

                if ((e.Column.ColumnName.Equals("Description") || e.Column.ColumnName.Equals("Units")) && 
                    !string.IsNullOrEmpty(newValue) && newValue.Length > e.Column.MaxLength)
                {
                    e.ProposedValue = newValue.Substring(0, e.Column.MaxLength);
                    return;
                }

                if (e.Column.ColumnName.Equals("ParDecimal"))
                {
                    // Only Int32 values are checked. A value outside 0 to 10 keeps the cell's
                    // current value, or becomes the nearest bound when the cell is null. For
                    // example, current 2 with -1 stays 2, and a null cell with 12 becomes 10.
                    if (e.ProposedValue is Int32)
                    {
                        int intPD = (int)e.ProposedValue;
                        if (intPD < 0)
                        {
                            if (!(e.Row["ParDecimal"] is DBNull))
                                e.ProposedValue = e.Row["ParDecimal"];
                            else
                                e.ProposedValue = 0;
                        }
                        else if (intPD > 10)
                        {
                            if (!(e.Row["ParDecimal"] is DBNull))
                                e.ProposedValue = e.Row["ParDecimal"];
                            else
                                e.ProposedValue = 10;
                        }


                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Attached rows are deleted from the database as well. A failed delete only shows an
        /// error.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (!DeleteItem(e.Row))
                    ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
            }
        }

        /// <summary>
        /// Uses SqlSuper when it is set, and sqlContent(true) otherwise, so the query has no count
        /// column. The first read supplies the column types for the key conditions added next. The
        /// second read takes the top row. Only an exactly-one-row result is copied into the given
        /// row.
        /// </summary>
        public override bool RefreshDataRow(string strNameOrDirectory, DataRow row)
        {
            string strSql = (SqlSuper == null ? this.sqlContent(true) : SqlSuper);
            using (var sql = new Sql())
                if (sql != null && sql.ConnectionOpen)
                {
                    DataTable dt = sql.ReadDataTable(dataFacility.FacilitySql(strSql, strNameOrDirectory, sql), true);
                    for (int i = 0; i < this.TableKey.Length; i++)
                         strSql += " AND " + this.TableKey[i] + " " +  new DataColumnChangeEventArgs(null,  
                            dt.Columns[StringEx.Suffix(this.TableKey[i])], row[StringEx.Suffix(this.TableKey[i])]).ToSqlString("=");
                        
                    dt = sql.ReadDataTable(dataFacility.FacilitySql(StringEx.SqlSelectTop(strSql, 1), strNameOrDirectory, sql));
                    if (dt.Rows.Count == 1)
                    {
                        // dt_Patch needs '~AssocLoc', so it is added with 0, which shows AssocLoc
                        // as the "none" resource. The ItemArray copy relies on the given row's
                        // table having been shaped by the same dt_Patch.
                        dt.Columns.Add("~AssocLoc", typeof(Int32));
                        dt.Rows[0]["~AssocLoc"] = 0;
                        this.dt_Patch(dt, this.Argument);
                        row.ItemArray = dt.Rows[0].ItemArray;
                        return true;
                    }
                }
            return false;
        }

        /// <summary>
        /// Compares the name case-insensitively against each configured fecal name. A null name or
        /// an empty list gives false.
        /// </summary>
        public static bool IsFecal(string strParName)
        {
            return userVars.FecalParNames.Any(x => x.Equals(strParName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
