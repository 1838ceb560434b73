/*
 * Loads OPC/DDE link rows for a grid, writes single-cell edits back to the OpcDdeLinks table, and
 * sets up the grid's display and picker dialogs. FetchRawData and GetSchema call the instance
 * GetList, which uses the server, database and group stored by the constructor. dt_Patch, and the
 * static GetList overloads, replace the raw "~LastAttempt" and "~LastAttemptValue" columns with
 * typed wrapper columns. dt_ColumnChanged sends each edited cell to UpdateItem, then reloads that
 * one link through the static GetList and merges it into the bound table. The Item picker builds a
 * read-only tag dialog, and its OK and None handlers pass the chosen tag back through the dialog
 * form's Tag property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// Data Access Object used for displaying OPC/DDE links.
    /// </summary>
    public class dataOpcDde : dataBaseClass
    {
        /// <summary>
        /// Starts true and is only read and written through the AllowFacChange override.
        /// </summary>
        private bool _allowFacChange = true;
        /// <summary>
        /// _server and _database pick the connection for every query and update this instance
        /// makes; _groupID is the filter used only by the instance GetList.
        /// </summary>
        private string _server;
        private string _database;
        private int _groupID;
        /// <summary>
        /// One value serves as BaseName, as TableName and as the grid's ZendeLia_ID, so
        /// UpdateItem's UPDATE statements target this table name.
        /// </summary>
        public const string Name = "OpcDdeLinks";

        public string  Server
	    {
            get { return _server; }
            set { _server = value; }
        }
        public string Database 
        {
            get { return _database; }
            set { _database = value; }
        }
        public int GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        // this constructor is used when open this list from the tree
        public dataOpcDde(string server, string database, int GroupID)
        {
            // Nothing is checked here; GetList returns an empty table later if server or database
            // is null or empty.
            _server = server;
            _database = database;
            _groupID = GroupID;
        }
        #region ZendeLia Event Handlers

        public override string BaseName { get { return Name; } }

        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        /// <summary>
        /// Argument is ignored; the rows always come from the group fixed at construction.
        /// </summary>
        public override System.Data.DataTable FetchRawData(object Argument)
        {
            return GetList();
        }

        public override string[] TableKey
        {
            get
            {
                // A new array is built on each read; the name matches the primary key column that
                // every GetList overload sets on its result.
                return new string[] {"OpcDdeLinkID"};
            }
        }

        public override string TableName { get { return Name; } }

        public override System.Data.DataTable GetSchema()
        {
            // Passes true through to ReadDataTable as its schema-only flag, so it runs the same
            // query as FetchRawData.
            return GetList(true);
        }

        /// <summary>
        /// Looks in the UserSettings DB's UserSecurity table and returns all links
        /// marked as being allowable to the current user
        /// </summary>
        /// <returns>A DataTable containing all OPC/DDE links that are permitted per the user's privileges</returns>
        public DataTable GetList() { return GetList(false); }
        /// <summary>
        /// Any failure (empty server or database, a connection that is not open, or an exception
        /// from the query) ends in a new DataTable with no columns and no rows, so callers get an
        /// empty table rather than an exception. The "~" columns are returned raw here and are
        /// converted later by dt_Patch.
        /// </summary>
        public DataTable GetList (bool SchemaOnly) 
        {
            if ((string.IsNullOrEmpty(_server) == false) && (string.IsNullOrEmpty(_database) == false))
            {
                try
                {
                    using (Sql sql = new Sql(_server, _database, true))
                    {
                        if (sql != null && sql.ConnectionOpen == true)
                        {
                            // Both INNER JOINs filter: a link is returned only if its FacDir
                            // matches a Facility.Directory and a UserSecurity row exists for that
                            // FacDir and the current license user name. The "~" aliases mark raw
                            // columns that are swapped for typed ones later.
                            string stmt = "SELECT OpcDdeLinks.OpcDdeLinkID, OpcDdeLinks.LinkName, OpcDdeLinks.Enabled, OpcDdeLinks.FacDir, "+
                                "Facility.FacName, OpcDdeLinks.LocName, OpcDdeLinks.ParName, OpcDdeLinks.SaveDataType1, OpcDdeLinks.SaveDataType2, "+
                                "OpcDdeLinks.IsOpcLink, OpcDdeLinks.Service, OpcDdeLinks.Topic, OpcDdeLinks.Item, OpcDdeLinks.GroupID, " +
                                "OpcDdeLinks.LastAttempt AS \"~LastAttempt\", OpcDdeLinks.LastAttemptSuccess, OpcDdeLinks.LastAttemptValue AS \"~LastAttemptValue\", " +
                                "OpcDdeLinks.LastAttemptType, UserSecurity.OpcDde AS \"Security\" " +
                                "FROM OpcDdeLinks INNER JOIN Facility ON OpcDdeLinks.FacDir = Facility.Directory " +
                                "INNER JOIN UserSecurity ON UserSecurity.FacDir = OpcDdeLinks.FacDir AND " +
                                "UserSecurity.UserName = @userName" +
                                " WHERE OpcDdeLinks.GroupID = @groupID";

                            //add our parameters with the username and the GroupID
                            SqlParams stmtParams = new SqlParams(new ZendeLiaSqlParam[] {
                                new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@groupID", _groupID, SqlDbType.Int, false) });

                            DataTable dt = sql.ReadDataTable(stmt, stmtParams, SchemaOnly);
                            // The key on OpcDdeLinkID lets DataTable.Merge in dt_ColumnChanged
                            // match the reloaded row to the existing one instead of appending a
                            // copy.
                            dt.PrimaryKey = new DataColumn[] { dt.Columns["OpcDdeLinkID"] };
                            return dt;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Reached on every failure path, including an exception caught above.
            return new DataTable();
        }

        /// <summary>
        /// Looks in the UserSettings DB's UserSecurity table and returns the specified link
        /// marked as being allowable to the current user
        /// </summary>
        /// <param name="OpcDdeLinkID">The OpcDdeLink.ID of the link that is to be returned.</param>
        /// <returns>A DataTable containing all of the specified OPC/DDE links.</returns>
        public static DataTable GetList(string Server, string Database, int OpcDdeLinkID)
        {
          // Unlike the instance overload, whitespace-only names are rejected too, and a link id of
          // zero or below returns an empty table without opening a connection.
          if ((false == string.IsNullOrWhiteSpace(Server)) && (false == string.IsNullOrWhiteSpace(Database))
            && (OpcDdeLinkID > 0))
          {
            try
            {
              using (Sql sql = new Sql(Server, Database, true))
              {
                if (sql != null && sql.ConnectionOpen == true)
                {
                  string stmt = "SELECT OpcDdeLinks.OpcDdeLinkID, OpcDdeLinks.LinkName, OpcDdeLinks.Enabled, OpcDdeLinks.FacDir, " +
                    "Facility.FacName, OpcDdeLinks.LocName, OpcDdeLinks.ParName, OpcDdeLinks.SaveDataType1, OpcDdeLinks.SaveDataType2, " +
                    "OpcDdeLinks.IsOpcLink, OpcDdeLinks.Service, OpcDdeLinks.Topic, OpcDdeLinks.Item, OpcDdeLinks.GroupID, " +
                    "OpcDdeLinks.LastAttempt AS \"~LastAttempt\", OpcDdeLinks.LastAttemptSuccess, OpcDdeLinks.LastAttemptValue AS \"~LastAttemptValue\", " +
                    "OpcDdeLinks.LastAttemptType, UserSecurity.OpcDde AS \"Security\" " +
                    "FROM OpcDdeLinks INNER JOIN Facility ON OpcDdeLinks.FacDir = Facility.Directory " +
                    "INNER JOIN UserSecurity ON UserSecurity.FacDir = OpcDdeLinks.FacDir AND " +
                    "UserSecurity.UserName = @userName" +
                    " WHERE OpcDdeLinks.OpcDdeLinkID = @linkID";

                  //add our parameters with the username and the OpcDdeLinkID
                  SqlParams stmtParams = new SqlParams(new ZendeLiaSqlParam[] {
                    new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@linkID", OpcDdeLinkID, SqlDbType.Int, false) });


                  // No schema-only flag is passed here, so rows are read.
                  DataTable dt = sql.ReadDataTable(stmt, stmtParams);
                  dt.PrimaryKey = new DataColumn[] { dt.Columns["OpcDdeLinkID"] };


                  // The typed columns are added and filled before the raw ones are removed,
                  // because each typed value is built from its raw cell; this leaves the same
                  // column set that dt_Patch produces, which is what lets Merge line the reloaded
                  // row up with the bound table.
                  dt.Columns.Add(new DataColumn("LastAttempt", typeof(TypedDateTime)));
                  dt.Columns.Add(new DataColumn("LastAttemptValue", typeof(TypedData)));
                  foreach (DataRow row in dt.Rows)
                  {
                    row["LastAttempt"] = new TypedDateTime(row["~LastAttempt"]);
                    row["LastAttemptValue"] = new TypedData(row["~LastAttemptValue"]);
                  }
                  // The raw columns go only after every row has been copied.
                  dt.Columns.Remove("~LastAttempt");
                  dt.Columns.Remove("~LastAttemptValue");
                  return dt;
                }
              }
            }
            catch (Exception)
            {
            }
          }
          return new DataTable();
        }

        /// <summary>
        /// Looks in the UserSettings DB's UserSecurity table and returns the specified link
        /// marked as being allowable to the current user
        /// </summary>
        /// <param name="OpcDdeLinkID">The OpcDdeLink.ID of the link that is to be returned.</param>
        /// <returns>A DataTable containing all of the specified OPC/DDE links.</returns>
        public static DataTable GetList(Sql sql, int OpcDdeLinkID)
        {
          // The caller's connection is used as given and is not disposed here, so the caller keeps
          // ownership of it; a null or closed connection returns an empty table.
          if (sql != null && sql.ConnectionOpen == true)
          {
            try
            {
              string stmt = "SELECT OpcDdeLinks.OpcDdeLinkID, OpcDdeLinks.LinkName, OpcDdeLinks.Enabled, OpcDdeLinks.FacDir, " +
                  "Facility.FacName, OpcDdeLinks.LocName, OpcDdeLinks.ParName, OpcDdeLinks.SaveDataType1, OpcDdeLinks.SaveDataType2, " +
                  "OpcDdeLinks.IsOpcLink, OpcDdeLinks.Service, OpcDdeLinks.Topic, OpcDdeLinks.Item, OpcDdeLinks.GroupID, " +
                  "OpcDdeLinks.LastAttempt AS \"~LastAttempt\", OpcDdeLinks.LastAttemptSuccess, OpcDdeLinks.LastAttemptValue AS \"~LastAttemptValue\", " +
                  "OpcDdeLinks.LastAttemptType, UserSecurity.OpcDde AS \"Security\" " +
                  "FROM OpcDdeLinks INNER JOIN Facility ON OpcDdeLinks.FacDir = Facility.Directory " +
                  "INNER JOIN UserSecurity ON UserSecurity.FacDir = OpcDdeLinks.FacDir AND " +
                  "UserSecurity.UserName = @userName" +
                  " WHERE OpcDdeLinks.OpcDdeLinkID = @linkID";

              //add our parameters with the username and the OpcDdeLinkID
              SqlParams stmtParams = new SqlParams(new ZendeLiaSqlParam[] {
                new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false),
                new ZendeLiaSqlParam("@linkID", OpcDdeLinkID, SqlDbType.Int, false) });

              // Same query and the same typed-column conversion as the server/database overload,
              // only over an existing connection.
              DataTable dt = sql.ReadDataTable(stmt, stmtParams);
              dt.PrimaryKey = new DataColumn[] { dt.Columns["OpcDdeLinkID"] };
              dt.Columns.Add(new DataColumn("LastAttempt", typeof(TypedDateTime)));
              dt.Columns.Add(new DataColumn("LastAttemptValue", typeof(TypedData)));
              foreach (DataRow row in dt.Rows)
              {
                row["LastAttempt"] = new TypedDateTime(row["~LastAttempt"]);
                row["LastAttemptValue"] = new TypedData(row["~LastAttemptValue"]);
              }
              dt.Columns.Remove("~LastAttempt");
              dt.Columns.Remove("~LastAttemptValue");
              return dt;
            }
            catch { }
          }

          return new DataTable();
        }

        /// <summary>
        /// Replaces the raw last attempt columns of the DataTable with typed columns.
        /// </summary>
        /// <param name="dt">DataTable to use as the source for the grid.</param>
        /// <param name="o">Anything that's left over.</param>
        public override void dt_Patch(DataTable dt, object o)
        {
          // dt_Patch can run on a table more than once: the typed columns are added only when they
          // are missing, and conversion runs only while both raw columns are present, so on an
          // already patched table it does nothing.
          if (false == dt.Columns.Contains("LastAttempt"))
            dt.Columns.Add(new DataColumn("LastAttempt", typeof(TypedDateTime)));
          if (false == dt.Columns.Contains("LastAttemptValue"))
            dt.Columns.Add(new DataColumn("LastAttemptValue", typeof(TypedData)));


          // If only one of the two raw columns exists, neither is converted and both raw columns
          // stay.
          if (true == dt.Columns.Contains("~LastAttempt") && true == dt.Columns.Contains("~LastAttemptValue"))
          {
            foreach (DataRow row in dt.Rows)
            {
              row["LastAttempt"] = new TypedDateTime(row["~LastAttempt"]);
              row["LastAttemptValue"] = new TypedData(row["~LastAttemptValue"]);
            }
            dt.Columns.Remove("~LastAttempt");
            dt.Columns.Remove("~LastAttemptValue");
          }
        }

        /// <summary>
        /// Called when a DataColumn in the DataTable is changing.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
          // Runs only for an IsOpcLink change made through a C1TrueDBGrid whose form is a
          // MultiEdit, and only when the proposed value is an int. Copy and Paste are shown only
          // for value 0, which grid_InitialLayout maps to the DDE text. For example, a proposed 1
          // (OPC) hides both buttons; a value of another type changes nothing.
          if (e.Column.ColumnName == "IsOpcLink" &&
            sender is C1TrueDBGrid && 
            e.ProposedValue is int &&
            (sender as C1TrueDBGrid).FindForm() is MultiEdit)
          {
            MultiEdit edit = (MultiEdit)(sender as C1TrueDBGrid).FindForm();
            if (edit.zendeLiaToolStrip2.Items.ContainsKey("btnCopy") == true)
              edit.zendeLiaToolStrip2.Items["btnCopy"].Visible = ((int)e.ProposedValue == 0);
            if (edit.zendeLiaToolStrip2.Items.ContainsKey("btnPaste") == true)
              edit.zendeLiaToolStrip2.Items["btnPaste"].Visible = ((int)e.ProposedValue == 0);
          }
          // The base handler runs in every case, including when the branch above was skipped.
          base.dt_ColumnChanging(sender, e);
        }
        /// <summary>
        /// Called when a DataColumn in the DataTable has changed.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
          // Detached rows have no place in the table yet, so they are not written to the database.
          if (e.Row.RowState != DataRowState.Detached)
          {
            // After a successful write the whole bound table accepts its changes. The link is then
            // re-read so that joined columns such as FacName and Security reflect the database. If
            // the re-read returns no rows, the accepted local value stays.
            if (UpdateItem(e) == true)
            {
              ((grid.DataSource as BindingSource).DataSource as DataTable).AcceptChanges();
              DataTable updateRow = GetList(this._server, this._database, (int)(e.Row["OpcDdeLinkID"]));
              if (updateRow.Rows.Count > 0)
                ((grid.DataSource as BindingSource).DataSource as DataTable).Merge(updateRow);
            }
            else
            {
              // On failure the whole bound table is rolled back with RejectChanges, which reverts
              // every pending change in it, not only this cell.
              string message = string.Format(Resources.err_Database, Resources.dataOpcDde_Text);
              ZendeLiaMessageBox.Show(grid.FindForm(), message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
              ((grid.DataSource as BindingSource).DataSource as DataTable).RejectChanges();
            }

            // Runs after both outcomes so that bound controls show the row's current values.
            grid.ZendeLia_BindingSource.ResetCurrentItem();
          }
        }
        /// <summary>
        /// Called when a DataRow in the DataTable is about to be deleted.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
          // DeleteItem's result settles the row at once: false shows the delete-failed message and
          // rejects the row's changes; true accepts them, so nothing is left pending for a later
          // batch save.
          if (DeleteItem(e.Row) == false)
          {
            string message = string.Format(Resources.err_DeleteFailed, Resources.dataOpcDde_Text);
            ZendeLiaMessageBox.Show(grid.FindForm(), message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Row.RejectChanges();
          }
          else
          {
            e.Row.AcceptChanges();
          }
        }

        /// <summary>
        /// Call this function to update the specified property.
        /// </summary>
        /// <param name="e">The arguments from the ColmnChanged event.</param>
        /// <returns>True if the update was successful.  False if an error occurred.</returns>
        public bool UpdateItem(DataColumnChangeEventArgs e)
        {
          // Writes one cell. The table name comes from TableName, the column from the edited
          // column, and the WHERE clause from the first primary key column. For example, editing
          // LinkName on the row whose OpcDdeLinkID is 7 runs UPDATE OpcDdeLinks SET "LinkName" =
          // @value1 WHERE "OpcDdeLinkID" = @value2, with @value2 = 7. The table must have a
          // primary key, which every GetList overload sets, and the edited column name must exist
          // in OpcDdeLinks.
          using (Sql sql = new Sql(this._server, this._database, true))
          {
            if (sql != null && sql.ConnectionOpen == true)
            {
              // Only the table, column and key names are formatted into the text; both values
              // travel as parameters.
              string stmt = string.Format("UPDATE {0} SET \"{1}\" = @value1 WHERE \"{2}\" = @value2", this.TableName, e.Column.ColumnName, e.Row.Table.PrimaryKey[0].ColumnName);
              SqlParams sqlLorbelio = new SqlParams(new ZendeLiaSqlParam[] {
                new ZendeLiaSqlParam("@value1", e.Row[e.Column]),
                new ZendeLiaSqlParam("@value2", e.Row[e.Row.Table.PrimaryKey[0]]) });
              // The result of Execute is returned unchanged, so dt_ColumnChanged takes the
              // rollback path whenever it reports false.
              return sql.Execute(stmt, sqlLorbelio);
            }
          }
          // Reached when the connection did not open, which dt_ColumnChanged treats as a failed
          // update.
          return false;
        }

        #endregion

        /// <summary>
        /// Called after the data has been updated on the grid
        /// </summary>
        public override void grid_InitialLayout()
        {
          //set the help topic
          if (this.grid.FindForm() is ZendeLiaForm)
            ((ZendeLiaForm)this.grid.FindForm()).help.SetHelpKeyword(this.grid, string.Format("{0}.htm", this.GetType().Name));
          // The grid is tagged with the "OpcDdeLinks" name before its columns are configured.
          this.grid.ZendeLia_ID = Name;
          // Columns are configured only once the grid has columns; an empty grid is left as it is.
          if (grid.Columns.Count > 0)
          {
            //add the value
            foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn displayColumn in grid.Splits[0].DisplayColumns)
            {
              // Every display column ends up Locked, so values change only through the ellipsis
              // pickers that set DataColumn.Value directly. IsOpcLink also shows "0" as the DDE
              // text and "1" as the OPC text.
              switch (displayColumn.DataColumn.DataField)
              {
              case "IsOpcLink":
                displayColumn.Locked = true;
                displayColumn.DataColumn.ValueItems.Values.Add(new C1.Win.C1TrueDBGrid.ValueItem("0", Resources.txt_DDE));
                displayColumn.DataColumn.ValueItems.Values.Add(new C1.Win.C1TrueDBGrid.ValueItem("1", Resources.txt_OPC));
                displayColumn.DataColumn.ValueItems.Translate = true;
                break;
              case "SaveDataType2":
                //this value is a combination or other column values and is explained by another object
                displayColumn.DataColumn.NumberFormat = "FormatText Event";
                // The "FormatText Event" number format makes C1TrueDBGrid raise FormatText for
                // this column, which grid_FormatText handles to show a description in place of the
                // stored number.
                grid.FormatText += new FormatTextEventHandler(grid_FormatText);
                displayColumn.Locked = true;
                break;
              default:
                displayColumn.Locked = true;
                break;
              }
            }

            // These three columns take their displayed values from the listed enum types.
            grid.SetValues("SaveDataType1", typeof(OPCDDESaveType));
            grid.SetValues("LastAttemptType", typeof(TypedData.DataType));
            grid.SetValues("Security", typeof(SecurityType));

            //add the column layout
            grid.RecordSelectors = false;
            // Column properties and header aliases are applied after all value lists are in place.
            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
          }
        }

        /// <summary>
        /// When the grid has a valuelist, this function is needed to convert to the correct display
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The args</param>
        private void grid_FormatText(object sender, FormatTextEventArgs e)
        {
          // How SaveDataType2 is read depends on SaveDataType1: Daily casts it to OPCDDEDaily,
          // Time to OPCDDETime and Summary to OPCDDESummary, and the enum's description is shown.
          // If either cell is DBNull, or SaveDataType1 is any other value, e.Value is left as it
          // is. Both cells must hold ints for the casts.
          C1.Win.C1TrueDBGrid.C1TrueDBGrid grid = (C1.Win.C1TrueDBGrid.C1TrueDBGrid)sender;
          if ((string)e.Column.DataField == "SaveDataType2")
          {
            if (grid[e.Row, "SaveDataType1"] is DBNull == false &&
                grid[e.Row, "SaveDataType2"] is DBNull == false)
              {
                switch ((OPCDDESaveType)(int)grid[e.Row, "SaveDataType1"])
                {
                  case OPCDDESaveType.Daily:
                    e.Value = ((OPCDDEDaily)(int)grid[e.Row, "SaveDataType2"]).GetDescription();
                    break;
                  case OPCDDESaveType.Time:
                    e.Value = ((OPCDDETime)(int)grid[e.Row, "SaveDataType2"]).GetDescription();
                    break;
                  case OPCDDESaveType.Summary:
                    e.Value = ((OPCDDESummary)(int)grid[e.Row, "SaveDataType2"]).GetDescription();
                    break;
                }
              }
          }
        }
        /// <summary>
        /// Called to determine if the grid should display an ellipses button.  This function 
        /// may also restrict what text can be shown in each cell.
        /// </summary>
        /// <param name="sender">The ZendeLiaGrid.</param>
        /// <param name="e">FetchCellPropertiesEventArgs</param>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
          // Service, Topic and Item get the ellipsis button that grid_ZendeLia_OnButtonClick
          // answers; IsOpcLink gets locked text.
          switch (((C1.Win.C1TrueDBGrid.C1TrueDBGrid)sender).Splits[0].DisplayColumns[e.Col].DataColumn.DataField)
          {
            case "Service":
            case "Topic":
            case "Item":
              // These three fields get the ellipsis button that opens the picker dialogs in
              // grid_ZendeLia_OnButtonClick.
              e.IncludeButton = true;
              break;
            case "IsOpcLink":
              e.TextLocked = true;
              break;
          }
        }

        /// <summary>
        /// Disallow the printing of the page.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
          // The Print item is removed only when the sender is a toolbar item.
          if (sender is ToolStripItem == true)
            this.grid.AttachedNavigator.Items.Remove(grid.AttachedNavigator.Print);
        }

        /// <summary>
        /// Called when the ellipses button has been clicked, on a field that must use an extended dialog to select.
        /// </summary>
        /// <param name="sender">The ZendeLiaGrid.</param>
        /// <param name="e">ZendeLia_ColEventArgs</param>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
          // The current bound row is read first, because the Item case needs that row's Service
          // and Topic values.
          DataRow rowPos = (((sender as C1.Win.C1TrueDBGrid.C1TrueDBGrid).DataSource as BindingSource).Current as DataRowView).Row;

          // Checkbox columns are ignored, so no picker opens for them.
          if (e.Column.DataColumn.ValueItems.Presentation != C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox)
          {
            switch (e.Column.DataColumn.DataField)
            {
              case "Service":
                // A null row, meaning nothing was picked, leaves the cell unchanged; otherwise the
                // picked row's "Server" value is stored as the Service.
                DataRow row = ((dataBaseClass)new dataServer()).GetSelectedItem(this.grid.FindForm(), null);
                if (row != null)
                  e.Column.DataColumn.Value = row["Server"];
                break;
              case "Topic":
                // The picked OPC server's fldOpcServerProgId is stored as the Topic, which the
                // Item case then passes to GetTagsList.
                DataRow opcServerRow = ((dataBaseClass)new dataOPCServer()).GetSelectedItem(this.grid.FindForm(), null);
                if (opcServerRow != null)
                  e.Column.DataColumn.Value = opcServerRow["fldOpcServerProgId"];
                break;
              case "Item":
                // Without a Topic no tag list is fetched and no dialog opens. Service supplies the
                // server name and Topic the program id for GetTagsList.
                if (rowPos["Topic"] is DBNull == false)
                {
                  System.Collections.ArrayList list = OPCServer.GetTagsList(rowPos["Service"].ToString(), rowPos["Topic"].ToString());
                  using (frmPickList dlg = new frmPickList())
                  {
                    // The tags are wrapped in a one-column table; AcceptChanges marks the rows
                    // unchanged, and together with the read-only columns this means the picker
                    // grid holds nothing to save.
                    DataTable tagList = new DataTable("TagList");
                    tagList.Columns.Add(new DataColumn("Tag", typeof(string)));
                    tagList.Columns[0].Caption = "OPC Tag";
                    foreach (string sTag in list)
                    {
                      DataRow newTagRow = tagList.NewRow();
                      newTagRow["Tag"] = sTag;
                      tagList.Rows.Add(newTagRow);
                    }
                    tagList.AcceptChanges();
                    foreach (DataColumn col in tagList.Columns)
                      col.ReadOnly = true;

                    // dlgPickList and grid are assigned before the buttons are added, because the
                    // buttons go on table.grid's navigator and the OK handler finds the grid
                    // through that navigator.
                    dataBaseClass table = new dataGeneric(tagList, "OPC Tags");
                    table.dlgPickList = dlg;
                    table.grid = dlg.c1TrueDBGrid1;

                    //add the new ok button that will approve the OPC Tag selection
                    ToolStripButton btnOK = new ToolStripButton();
                    btnOK.Name = "btnOK";
                    btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
                    btnOK.ImageAlign = ContentAlignment.MiddleCenter;
                    btnOK.Alignment = ToolStripItemAlignment.Right;
                    btnOK.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    btnOK.Padding = new Padding(20, 0, 0, 0);
                    // OK returns the single selected tag.
                    btnOK.Click += new EventHandler(btnTagSelectOK_Click);
                    table.grid.AttachedNavigator.Items.Add(btnOK);

                    //add the new none button that will remove the OPC Tag selection
                    ToolStripButton btnNone = new ToolStripButton();
                    btnNone.Name = "btnNone";
                    btnNone.Text = "None";
                    btnNone.TextAlign = ContentAlignment.MiddleCenter;
                    btnNone.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    btnNone.Alignment = ToolStripItemAlignment.Right;
                    // None clears the tag and closes the dialog.
                    btnNone.Click += new EventHandler(btnTagSelectNone_Click);
                    table.grid.AttachedNavigator.Items.Add(btnNone);

                    // The picker grid allows no adds, edits or removals, so it is used only for
                    // selection.
                    table.grid.ZendeLia_AllowAddRows = false;
                    table.grid.ZendeLia_AllowEditRows = false;
                    table.grid.ZendeLia_AllowRemoveRows = false;
                    table.grid.ZendeLia_ID = "TagsList";

                    table.InitGrid(true);
                    // A double-click calls the same OK handler, with the grid as sender instead of
                    // a toolbar item.
                    table.grid.MouseDoubleClick += new MouseEventHandler(btnTagSelectOK_Click);
                    dlg.Text = "Select an OPC Tag";
                    // The cell is changed only when the dialog returns OK; btnTagSelectOK_Click
                    // sets that result and puts the tag string in dlg.Tag, while the None handler
                    // never sets OK itself.
                    if (FormEx.ShowDialog(dlg, this.grid.FindForm(), null) == DialogResult.OK)
                    {
                      e.Column.DataColumn.Value = dlg.Tag;
                    }
                  }
                }
                break;
              case "GroupName":
                // The picked group's GroupName is stored, and only when a row was picked.
                DataRow groupRow = ((dataBaseClass)new dataOpcDdeGroup()).GetSelectedItem(this.grid.FindForm(), null);
                if (groupRow != null)
                  e.Column.DataColumn.Value = groupRow["GroupName"];
                break;
            }
          }          
        }

        /// <summary>
        /// Called when the SuperBar's OK button is pressed.
        /// </summary>
        private void btnTagSelectOK_Click(object sender, EventArgs e)
        {
          // The grid is found from whichever control raised the event: a toolbar button leads
          // through its owning navigator's AttachGrid, and a double-click supplies the grid
          // directly.
          ZendeLiaGrid grid = null;
          if (sender is ToolStripItem == true)
          {
            grid = (((ToolStripItem)sender).Owner as ZendeLiaBindingNavigator).AttachGrid;
          }
          else if (sender is ZendeLiaGrid == true)
          {
            grid = (ZendeLiaGrid)sender;
          }
          // Exactly one selected row is required; with none or several, nothing happens and the
          // dialog stays open.
          if (grid != null && grid.ZendeLia_SelectedRows.Count == 1)
          {
            DataRowView drv = (DataRowView)grid.ZendeLia_SelectedRows[0];
            // The form's Tag carries the chosen "Tag" value back to grid_ZendeLia_OnButtonClick,
            // which reads it from dlg.Tag.
            grid.FindForm().Tag = drv["Tag"];
            grid.FindForm().DialogResult = DialogResult.OK;
            grid.FindForm().Close();
          }
        }

        /// <summary>
        /// Called when the "None" button is pressed
        /// </summary>
        private void btnTagSelectNone_Click(object sender, EventArgs e)
        {
          ZendeLiaGrid grid = null;
          if (sender is ToolStripItem == true)
          {
            grid = (((ToolStripItem)sender).Owner as ZendeLiaBindingNavigator).AttachGrid;
          }
          else if (sender is ZendeLiaGrid == true)
          {
            grid = (ZendeLiaGrid)sender;
          }
          if (grid != null)
          {
            // The Tag is cleared and the form is closed without this handler setting an OK result.
            grid.FindForm().Tag = null;
            grid.FindForm().Close();
          }
        }

        /// <summary>
        /// Called when the SuperBar should be initialized.
        /// </summary>
        public override void PickList_InitGrid()
        {
            // The base setup runs first, so the columns it creates exist before OpcDdeLinkID is
            // looked up by name and hidden.
            base.PickList_InitGrid();
            ZendeLiaGrid grid = (ZendeLiaGrid)dlgPickList.c1TrueDBGrid1;
            if (grid.Splits[0].DisplayColumns.Count > 0)
            {
              // The OpcDdeLinkID id column is hidden from the pick list only when the grid has
              // columns.
              grid.Splits[0].DisplayColumns["OpcDdeLinkID"].Visible = false;
            }
        }
    }
}
