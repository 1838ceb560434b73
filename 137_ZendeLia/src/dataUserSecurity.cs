/*
 * Binds a grid to the UserSecurity table, where each row pairs a facility directory (FacDir) with
 * a user name and joins in the facility name and the user's position, department and region. Rows
 * come from GetList. Cell edits pass through dt_ColumnChanging, which resolves typed names, and
 * then dt_ColumnChanged, which writes through UpdateItem and reloads the row. Facility and user
 * pickers and the MultiEdit dialog gather combinations into the form's dtSelect table through
 * UserFac_Combine. Choosing a security group copies that group's columns into the row. The static
 * GetSecurityType, HasFacilityPermission and HasPermissionFromGrid methods answer permission
 * questions for a user and database, and the ShowError overloads report denials.
 */
using C1.Win.C1TrueDBGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// Rows are keyed by the FacDir and UserName pair, which TableKey, the primary key set in
    /// GetList and each WHERE clause against UserSecurity in this class all use.
    /// </summary>
    public class dataUserSecurity : dataBaseClass
    {
        public const string Name = "UserSecurity";

        public override string BaseName => dataUserSecurity.Name;

        public override string Text => Resources.dataUserSecurity_Text;

        /// <summary>
        /// A new array is built on each read, and the order is FacDir then UserName.
        /// FindExistingItem reads TableKeyValues[0] and [1] in that same order.
        /// </summary>
        public override string[] TableKey => new string[2] { "FacDir", "UserName" };

        public override string TableName => dataUserSecurity.Name;

        /// <summary>
        /// Backed by _allowFacChange, which grid_RefreshFetchData sets back to true after each
        /// refresh.
        /// </summary>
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

        public dataUserSecurity() { }

        /// <summary>
        /// Configures each column by its DataField before the shared layout steps run, so the grid
        /// shows only the facility, user, group, description and user-detail columns.
        /// </summary>
        public override void grid_InitialLayout()
        {
            // The help keyword is the runtime class name plus ".htm", for example
            // "dataUserSecurity.htm". It is set only when the hosting form is a ZendeLiaForm.
            if (base.grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)base.grid.FindForm()).help.SetHelpKeyword(base.grid, string.Format("{0}.htm", base.GetType().Name));
            }
            base.grid.ZendeLia_ID = "UserSecurityOp10";
            foreach (C1DataColumn c1DataColumn in base.grid.Columns)
            {
                switch (c1DataColumn.DataField)
                {
                    // FacDir stays in the data for keys and updates but is hidden; users see and
                    // edit FacName instead.
                    case "FacDir":
                        base.grid.Splits[0].DisplayColumns[c1DataColumn].Visible = false;
                        break;
                    case "Description":
                        base.grid.Splits[0].DisplayColumns[c1DataColumn].Locked = true;
                        break;
                    // These two columns get a cell button. Clicking it reaches
                    // grid_ZendeLia_OnButtonClick, which opens the facility or user picker.
                    case "FacName":
                    case "UserName":
                        base.grid.Splits[0].DisplayColumns[c1DataColumn].OwnerDraw = true;
                        base.grid.Splits[0].DisplayColumns[c1DataColumn].Button = true;
                        break;
                    // The GroupID drop-down is set up only on the grid named
                    // "gridUserSecurityList". On any other grid the column is left with its
                    // existing settings.
                    case "GroupID":
                        if (base.grid.Name != "gridUserSecurityList")
                            break;
                        c1DataColumn.ValueItems.Translate = true;
                        base.grid.SetButtonType(c1DataColumn.DataField, ZendeLiaGrid.ButtonType.DropDown);
                        c1DataColumn.ValueItems.Presentation = PresentationEnum.Normal;
                        // The button is added only when the column is not already locked, so a
                        // read-only GroupID column gets no drop-down button.
                        if (!base.grid.Splits[0].DisplayColumns[c1DataColumn].Locked)
                            base.grid.Splits[0].DisplayColumns[c1DataColumn].Button = true;
                        base.grid.Splits[0].DisplayColumns[c1DataColumn].Style.HorizontalAlignment = AlignHorzEnum.Near;
                        break;
                    // These joined user columns stay visible. grid_FetchCellProperties locks them
                    // cell by cell.
                    case "Region":
                    case "Position":
                    case "Department":
                        break;
                    // Every column not named above, including UserPassword and any per-section
                    // columns, is taken off this split's display.
                    default:
                        C1TrueDBGridEx.Remove(base.grid.Splits[0].DisplayColumns, base.grid.Splits[0].DisplayColumns[c1DataColumn]);
                        break;
                }
            }
            // The shared column-property, header-alias and saved-layout steps run only after the
            // column pass has finished.
            base.grid.SetColumnProperties();
            base.grid.AliasColumnHeaders();
            base.grid.LoadLayout();
            base.grid.Text = Text;
        }

        public override DataTable FetchRawData(object Argument)
        {
            return dataUserSecurity.GetList();
        }

        public static DataTable GetList()
        {
            return dataUserSecurity.GetList(CommandBehavior.Default);
        }

        public override DataTable GetSchema()
        {
            return dataUserSecurity.GetList(CommandBehavior.SchemaOnly);
        }

        /// <summary>
        /// Opens its own connection and returns the joined list. When the connection is not open,
        /// it returns a new DataTable with no columns and no rows.
        /// </summary>
        public static DataTable GetList(CommandBehavior SchemaOrDefault)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    DataTable dataTable = new DataTable();
                    // UserPassword is added to the select only when the login prompt is in use and
                    // the User table actually has that column. dt_Patch decrypts the column
                    // whenever it is present.
                    if (ZendeLiaLicense.UseLoginPrompt && sql.FieldExists("User", "UserPassword"))
                    {
                        // The LEFT JOINs keep UserSecurity rows that have no matching facility or
                        // user; FacName and the user columns are then DBNull.
                        dataTable = sql.ReadDataTable("SELECT UserSecurity.*, \"Facility\".FacName, \"User\".Position, \"User\".Department, \"User\".Region, \"User\".UserPassword FROM (UserSecurity LEFT JOIN Facility ON UserSecurity.FacDir = Facility.Directory) LEFT JOIN \"User\" ON UserSecurity.UserName = \"User\".UserName;");
                    }
                    else
                    {
                        dataTable = sql.ReadDataTable("SELECT UserSecurity.*, \"Facility\".FacName, \"User\".Position, \"User\".Department, \"User\".Region FROM (UserSecurity LEFT JOIN Facility ON UserSecurity.FacDir = Facility.Directory) LEFT JOIN \"User\" ON UserSecurity.UserName = \"User\".UserName;");
                    }
                    // The two-column primary key lets Merge in dt_ColumnChanged match a reloaded
                    // row to the row already in the grid's table.
                    dataTable.PrimaryKey = new DataColumn[2]
                    {
                        dataTable.Columns["FacDir"],
                        dataTable.Columns["UserName"]
                    };
                    dataTable.TableName = "UserList";
                    return dataTable;
                }
            }
            return new DataTable();
        }

        /// <summary>
        /// Runs the same joined select but limited to one FacDir and UserName pair.
        /// dt_ColumnChanged uses it to reload a row after a successful write.
        /// </summary>
        public static DataTable GetList(DataRow row)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    DataTable dataTable = new DataTable();
                    // "as string" turns a DBNull or non-string key into null before it is bound as
                    // a parameter.
                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[2]
                    {
                        new ZendeLiaSqlParam("@facDir", row["FacDir"] as string, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@userName", row["UserName"] as string, SqlDbType.VarChar, false)
                    });
                    if (ZendeLiaLicense.UseLoginPrompt && sql.FieldExists("User", "UserPassword"))
                    {
                        dataTable = sql.ReadDataTable("SELECT UserSecurity.*, \"Facility\".FacName, \"User\".Position, \"User\".Department, \"User\".Region, \"User\".UserPassword FROM (UserSecurity LEFT JOIN Facility ON UserSecurity.FacDir = Facility.Directory) LEFT JOIN \"User\" ON UserSecurity.UserName = \"User\".UserName WHERE UserSecurity.FacDir = @facDir AND UserSecurity.UserName = @userName;", sqlParams);
                    }
                    else
                    {
                        dataTable = sql.ReadDataTable("SELECT UserSecurity.*, \"Facility\".FacName, \"User\".Position, \"User\".Department, \"User\".Region FROM (UserSecurity LEFT JOIN Facility ON UserSecurity.FacDir = Facility.Directory) LEFT JOIN \"User\" ON UserSecurity.UserName = \"User\".UserName WHERE UserSecurity.FacDir = @facDir AND UserSecurity.UserName = @userName;", sqlParams);
                    }
                    dataTable.PrimaryKey = new DataColumn[2]
                    {
                        dataTable.Columns["FacDir"],
                        dataTable.Columns["UserName"]
                    };
                    dataTable.TableName = "UserList";
                    return dataTable;
                }
            }
            return new DataTable();
        }

        /// <summary>
        /// Decides per cell whether the cell is read-only. The joined user columns are always
        /// locked, and the named key and descriptive columns keep their column settings. Any other
        /// column is locked when the row's GroupID is not 0. For example, a row with GroupID 3 has
        /// all such cells locked, while a row with GroupID 0 leaves them editable.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            switch (((C1TrueDBGrid)sender).Splits[0].DisplayColumns[e.Col].DataColumn.DataField)
            {
                case "Region":
                case "Position":
                case "Department":
                    e.Locked = true;
                    break;

                case "UserID":
                case "FacDir":
                case "UserCode":
                case "UserName":
                case "UserSecurityID":
                case "DepartmentID":
                case "UserPassword":
                case "GroupID":
                case "FacName":
                case "Description":
                    break;

                default:
                    // DSRow maps the visible row index to the data-source index, so GroupID is
                    // read from the underlying row even when the grid is sorted or filtered.
                    if ((int)((DataRowView)((BindingSource)((BaseGrid.Frame)base.grid).DataSource)[((C1TrueDBGrid)base.grid).DSRow(e.Row)])["GroupID"] != 0)
                        e.Locked = true; break;
            }
        }

        /// <summary>
        /// After the base refresh, facility changes are allowed again.
        /// </summary>
        public override void grid_RefreshFetchData(object sender, RefreshEventArgs e)
        {
            base.grid_RefreshFetchData(sender, e);
            _allowFacChange = true;
        }

        /// <summary>
        /// Handles the cell buttons on FacName and UserName. On a ZendeLiaGrid one item is picked
        /// and written into the current row. On any other C1TrueDBGrid, which is expected to sit on
        /// a MultiEdit form, several items can be picked and are crossed with dtSelect through
        /// UserFac_Combine.
        /// </summary>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            DataRowView current = (DataRowView)((BindingSource)((C1TrueDBGrid)sender).DataSource).Current;
            string dataField = e.Column.DataColumn.DataField;
            string a = dataField;
            if (a != null)
            {
                if (a == "FacName")
                {
                    dataFacility dataFacility = new dataFacility(null);
                    dataFacility.IgnorePermission = true;
                    if (sender is ZendeLiaGrid)
                    {
                        // The picker opens with the row's current FacDir as its starting key.
                        DataRow selectedItem = dataFacility.GetSelectedItem(((C1TrueDBGrid)sender).FindForm(), new object[1]
                        {
                    current["FacDir"].ToString()
                        });
                        // A null result means nothing was chosen, so the row is left unchanged.
                        if (selectedItem == null)
                            return;
                        // FacDir and FacName are written together so the hidden key and the shown
                        // name stay in step.
                        current["FacDir"] = selectedItem["Directory"];
                        current["FacName"] = selectedItem["FacName"];
                        return;
                    }
                    // Any sender that is not a ZendeLiaGrid reaches here. Only a C1TrueDBGrid
                    // continues, and its form is then cast to MultiEdit.
                    if (!(sender is C1TrueDBGrid))
                        return;
                    DataRow[] selectedItems = dataFacility.GetSelectedItems(((C1TrueDBGrid)sender).FindForm(), new object[0]);
                    // An empty selection leaves both the row and dtSelect untouched.
                    if (selectedItems.Count<DataRow>() <= 0)
                        return;
                    MultiEdit form = (MultiEdit)((C1TrueDBGrid)sender).FindForm();
                    UserFac_Combine((C1TrueDBGrid)sender, form, selectedItems, true);
                    // With one facility picked, it goes into the current row. With several, the
                    // row's facility fields are cleared and the picked facilities exist only as
                    // rows in the form's dtSelect.
                    if (selectedItems.Length == 1)
                    {
                        current["FacDir"] = (selectedItems[0]["Directory"] as string);
                        current["FacName"] = (selectedItems[0]["FacName"] as string);
                        return;
                    }
                    current["FacDir"] = (object)string.Empty;
                    current["FacName"] = (object)string.Empty;
                    return;
                }
                // Any other column with a button does nothing here.
                if (!(a == "UserName"))
                    return;
                dataUser dataUser = new dataUser();
                if (sender is ZendeLiaGrid)
                {
                    string userName = current["UserName"].ToString();
                    // An empty current user name passes a null key array instead of an array that
                    // holds an empty string.
                    DataRow selectedItem = dataUser.GetSelectedItem(((C1TrueDBGrid)sender).FindForm(), string.IsNullOrEmpty(userName) ? (object[])null : new object[1]
                    {
                (object) userName
                    });
                    if (selectedItem == null)
                        return;
                    // Only UserName is copied; the joined user detail columns are not refreshed
                    // here.
                    current["UserName"] = selectedItem["UserName"];
                }
                else
                {
                    DataRow[] selectedItems = dataUser.GetSelectedItems(((C1TrueDBGrid)sender).FindForm(), new object[0]);
                    if (selectedItems.Count<DataRow>() <= 0)
                        return;
                    MultiEdit form = (MultiEdit)((C1TrueDBGrid)sender).FindForm();
                    // The same crossing as the facility branch, with isFromFac false so the picked
                    // rows supply UserName.
                    UserFac_Combine((C1TrueDBGrid)sender, form, selectedItems, false);
                    if (selectedItems.Length == 1)
                    {
                        // This branch writes through the column's Value rather than through the
                        // current row view.
                        e.Column.DataColumn.Value = (object)(selectedItems[0]["UserName"] as string);
                    }
                    else
                    {
                        e.Column.DataColumn.Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds frm.dtSelect as every pairing of the partners already in dtSelect with the
        /// newly picked rows. When picking facilities, the partners are the distinct users; when
        /// picking users, they are the distinct facilities. For example, if dtSelect holds users A
        /// and B and facilities F1 and F2 are picked, the result has four rows in this order: A-F1,
        /// A-F2, B-F1, B-F2.
        /// </summary>
        private void UserFac_Combine(C1TrueDBGrid g, MultiEdit frm, DataRow[] rows, bool isFromFac)
        {
            // Clone copies the data source's columns without its rows, and the table is then cut
            // down to the four columns that the pairing needs.
            DataTable dataTable = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Clone();
            dataTable.RemoveColumnsExcept("UserName", "FacDir", "GroupID", "FacName");
            List<object[]> list = new List<object[]>();
            // When dtSelect is null, the partner list stays empty and the else branch below runs.
            if (frm.dtSelect != null)
            {
                foreach (DataRow row in frm.dtSelect.Rows)
                {
                    if (isFromFac)
                    {
                        // A partner is kept only the first time its UserName appears, together
                        // with the GroupID from that first row. Later rows for the same user are
                        // skipped.
                        if (!list.Any<object[]>(delegate (object[] item)
                        {
                            return item[0].ToString().Equals(row["UserName"] as string);
                        }))
                            list.Add(new object[2]
                            {
                        row["UserName"],
                        row["GroupID"]
                            });
                    }
                    else if (!list.Any<object[]>(delegate (object[] item)
                    {
                        // When picking users, partners are deduplicated by FacDir instead, and
                        // each keeps its GroupID and FacName.
                        return item[0].ToString().Equals(row["FacDir"] as string);
                    }))
                        list.Add(new object[3]
                        {
                    row["FacDir"],
                    row["GroupID"],
                    row["FacName"]
                        });
                }
            }
            // The outer loop runs over partners and the inner loop over picked rows, so the rows
            // are grouped by partner.
            if (list.Count<object[]>() > 0)
            {
                foreach (object[] obj in list)
                {
                    foreach (DataRow r in rows)
                    {
                        DataRow row = CopyUserFacRow(dataTable, obj, r, isFromFac);
                        dataTable.Rows.Add(row);
                    }
                }
            }
            else
            {
                // With no partners, each picked row is added alone, and CopyUserFacRow fills the
                // other side with blanks.
                foreach (DataRow r in rows)
                {
                    DataRow row = CopyUserFacRow(dataTable, null, r, isFromFac);
                    dataTable.Rows.Add(row);
                }
            }
            // The old dtSelect is replaced, not appended to.
            frm.dtSelect = dataTable;
        }

        /// <summary>
        /// Builds a detached row in dt; the caller adds it. One side comes from the picked row r:
        /// Directory and FacName for a facility pick, or UserName for a user pick. The other side
        /// comes from the partner array obj. A missing partner, or one whose values are all DBNull,
        /// leaves empty strings and GroupID 0.
        /// </summary>
        private DataRow CopyUserFacRow(DataTable dt, object[] obj, DataRow r, bool isFromFac)
        {
            DataRow newRow = dt.NewRow();
            if (isFromFac)
            {
                newRow["FacDir"] = r["Directory"];
                newRow["FacName"] = r["FacName"];
                if (obj != null)
                {
                    // An array made up entirely of DBNull counts the same as no partner, so it
                    // falls through to the blank values below.
                    if (!obj.All(delegate (object item)
                    {
                        return item is DBNull;
                    }))
                    {
                        newRow["UserName"] = obj[0];
                        newRow["GroupID"] = obj[1];
                        return newRow;
                    }
                }
                newRow["UserName"] = (object)"";
                newRow["GroupID"] = 0;
            }
            else
            {
                newRow["UserName"] = r["UserName"];
                if (obj != null)
                {
                    if (!obj.All(delegate (object item)
                    {
                        return item is DBNull;
                    }))
                    {
                        // For a user pick the array is laid out as FacDir, GroupID, FacName, in
                        // the same order UserFac_Combine builds it.
                        newRow["FacDir"] = obj[0];
                        newRow["GroupID"] = obj[1];
                        newRow["FacName"] = obj[2];
                        return newRow;
                    }
                }
                newRow["FacDir"] = (object)"";
                newRow["GroupID"] = 0;
                newRow["FacName"] = (object)"";
            }
            return newRow;
        }

        /// <summary>
        /// Writes one changed column to UserSecurity and returns whether the statement succeeded. A
        /// closed connection or an exception also returns false. The joined and descriptive columns
        /// listed last return true without running any statement.
        /// </summary>
        public override bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName, string strTableName, string[] strTableKey)
        {
            string columnName = e.Column.ColumnName;
            switch (columnName)
            {
                // For FacDir, UserName and UserPassword, the WHERE uses currentFac and
                // currentUser, which grid_SelectionEdit saves when a toolbar edit begins, rather
                // than the row's own key fields.
                case "FacDir":
                case "UserName":
                case "UserPassword":
                    try
                    {
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                // The column name is put into the command text and the value is
                                // bound as VarChar. For example, a GroupID change becomes "UPDATE
                                // UserSecurity SET GroupID = @value WHERE FacDir = @facDir AND
                                // UserName = @userName".
                                string commandText = string.Format("UPDATE UserSecurity SET {0} = @value WHERE FacDir = @facDir AND UserName = @userName", e.Column.ColumnName);
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[3]
                                {
                                new ZendeLiaSqlParam("@value", e.ProposedValue as string, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@facDir", currentFac, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@userName", currentUser, SqlDbType.VarChar, false)
                                });
                                return sql.Execute(commandText, sqlParams);
                            }
                        }
                        break;
                    }
                    catch {}
                    // An exception lands here and the method ends with false.
                    break;
                default:
                    try
                    {
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                // For all other columns, the key comes from the row itself and the
                                // proposed value is sent as its ToString text. A null
                                // ProposedValue throws and ends in the catch, so the method
                                // returns false.
                                string commandText = string.Format("UPDATE UserSecurity SET {0} = @value WHERE FacDir = @facDir AND UserName = @userName", e.Column.ColumnName);
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[3]
                                {
                                new ZendeLiaSqlParam("@value", e.ProposedValue.ToString(), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@facDir", e.Row["FacDir"], SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@userName", e.Row["UserName"], SqlDbType.VarChar, false)
                                });
                                return sql.Execute(commandText, sqlParams);
                            }
                        }
                        break;
                    }
                    catch {}
                    break;
                // These columns are reported as saved without any write, so dt_ColumnChanged
                // treats them as successful if they reach UpdateItem.
                case "UserID":
                case "Region":
                case "UserCode":
                case "Position":
                case "Department":
                case "UserSecurityID":
                case "DepartmentID":
                case "FacName":
                case "Description":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Decrypts UserPassword in place for every row that has a value, using the shared
        /// Operator10PasswordKey. Rows where it is DBNull are left as they are.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Contains("UserPassword"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (!(row["UserPassword"] is DBNull))
                        row["UserPassword"] = UserPassEncrypt.DecryptString(row["UserPassword"] as string, GlobalVars.Operator10PasswordKey);
                }
            }
        }

        /// <summary>
        /// Checks a typed FacName or UserName before the change is committed. Rows that are not yet
        /// attached to a table are skipped. Null or empty proposals pass through unchanged.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState == DataRowState.Detached)
                return; string columnName = e.Column.ColumnName; if (columnName != null)
            {
                if (columnName == "FacName")
                {
                    if (!e.IsNullOrEmpty())
                    {
                        // The lookup passes the typed text as the key and allows a pick list. The
                        // result is the matching facility row, or null when none is found.
                        DataRow facRow = new dataFacility(null) { IgnorePermission = true }.FindExistingItem(e.Row["FacName"].ToString(), new object[1] { e.ProposedValue }, true);
                        if (facRow != null)
                        {
                            // When the found name differs from the typed text, the typed text is
                            // replaced by the real name. The row's pending changes are accepted,
                            // and FacDir, FacName and GroupID 0 are then written through the
                            // current row view. The pair is also merged into dtSelect.
                            if (!((string)facRow["FacName"]).Equals(e.ProposedValue.ToString()))
                            {
                                DataRowView dataRowView = (DataRowView)((BindingSource)((BaseGrid.Frame)(C1TrueDBGrid)sender).DataSource).Current;
                                MultiEdit form = (MultiEdit)((C1TrueDBGrid)sender).FindForm();
                                UserFac_Combine((C1TrueDBGrid)sender, form, new DataRow[1] { facRow }, true);
                                e.ProposedValue = facRow["FacName"];
                                e.Row.AcceptChanges();
                                dataRowView["FacDir"] = (facRow["Directory"] as string);
                                dataRowView["FacName"] = (facRow["FacName"] as string);
                                dataRowView["GroupID"] = 0;
                                return;
                            }
                        }
                        else
                            e.AsNull();
                    }
                }

                else if (columnName == "UserName" && !e.IsNullOrEmpty())
                {
                    // User names follow the same pattern, but an unknown name calls
                    // RejectChanging. dt_ColumnChanged checks IsRejectChanging and then does
                    // nothing for that change.
                    DataRow userRow = new dataUser().FindExistingItem(e.Row["UserName"] as string, new object[1] { e.ProposedValue }, true);
                    if (userRow != null)
                    {
                        if (!((string)userRow["UserName"]).Equals(e.ProposedValue.ToString()))
                        {
                            DataRowView dataRowView = (DataRowView)((BindingSource)((BaseGrid.Frame)(C1TrueDBGrid)sender).DataSource).Current;
                            MultiEdit form = (MultiEdit)((C1TrueDBGrid)sender).FindForm();
                            UserFac_Combine((C1TrueDBGrid)sender, form, new DataRow[1] { userRow }, false);
                            e.ProposedValue = userRow["UserName"];
                            e.Row.AcceptChanges();
                            dataRowView["UserName"] = (userRow["UserName"] as string);
                            dataRowView["GroupID"] = 0;
                        }
                    }
                    else
                        e.RejectChanging();
                }
            }
        }

        /// <summary>
        /// Saves a committed change. Descriptive columns are skipped, and every other column goes
        /// through UpdateItem. On success, the table accepts its changes, the row is reloaded by
        /// key and merged. On failure, an error is shown and the whole table's pending changes are
        /// rolled back. A GroupID change then copies that group's columns into the row in the
        /// database, and an open frmUserSecurity refreshes its section grids.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (e.IsRejectChanging())
                    return;
                switch (e.Column.ColumnName)
                {
                    case "UserID":
                    case "Region":
                    case "UserCode":
                    case "Position":
                    case "Department":
                    case "UserSecurityID":
                    case "DepartmentID":
                    case "Description":
                        break;
                    default:
                        // GroupID also goes through this default branch, so the GroupID value
                        // itself is written before the group-copy block below runs.
                        if (UpdateItem(e))
                        {
                            ((DataTable)((BindingSource)((BaseGrid.Frame)grid).DataSource).DataSource).AcceptChanges();
                            // The reload uses the row's current FacDir and UserName, so after a
                            // key edit it fetches the row under its new key.
                            DataTable list = GetList(e.Row);
                            // An empty reload leaves the table as it stands after AcceptChanges.
                            if (list.Rows.Count > 0)
                            {
                                ((DataTable)((BindingSource)((BaseGrid.Frame)grid).DataSource).DataSource).Merge(list);
                            }
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(string.Format(Resources.err_Database, (object)Resources.dataUserSecurity_Text), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ((DataTable)((BindingSource)((BaseGrid.Frame)grid).DataSource).DataSource).RejectChanges();
                        }
                        // ResetCurrentItem runs in both outcomes, so the grid redraws the current
                        // row after either the merge or the rollback.
                        grid.ZendeLia_BindingSource.ResetCurrentItem();
                        break;
                }
            }
            // This block sits outside the detached check, so it runs for any row state, as long as
            // the change was not rejected.
            if (!(e.Column.ColumnName == "GroupID"))
                return;
            // GroupID 0 means no group, and the row's other columns keep their values.
            if ((int)e.Row["GroupID"] != 0)
            {
                DataTable dataTable = new DataTable();
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                        dataTable = sql.ReadDataTable("SELECT * FROM SecurityGroup WHERE GroupID = @groupID", new SqlParams("@groupID", e.Row["GroupID"], SqlDbType.Int));
                }
                // If no SecurityGroup row has that id, nothing is written.
                if (dataTable.Rows.Count > 0)
                {
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            string commandText = "UPDATE UserSecurity SET ";
                            SqlParams sqlParams = new SqlParams();
                            int length = 0;
                            bool isFirst = true;
                            foreach (DataColumn column in dataTable.Columns)
                            {
                                string columnName = column.ColumnName;
                                // Every SecurityGroup column except GroupID, GroupName,
                                // GroupDescription, GroupDepartment, Position, Department, Region,
                                // FacDir and Description is copied as an int into the UserSecurity
                                // column of the same name. With two remaining columns ColA and
                                // ColB, the text becomes "UPDATE UserSecurity SET ColA = @d0, ColB
                                // = @d1 WHERE FacDir = @facDir AND UserName = @userName".
                                if (columnName == null || columnName != "GroupID" && columnName != "GroupName" && (columnName != "GroupDescription" && columnName != "GroupDepartment") && (columnName != "Position" && columnName != "Department" && (columnName != "Region" && columnName != "FacDir")) && columnName != "Description")
                                {
                                    if (!isFirst)
                                    {
                                        commandText += ", ";
                                    }
                                    else
                                        isFirst = false;
                                    // Parameters are numbered @d0, @d1 and so on, following the
                                    // order of the copied columns.
                                    string varName = "@d" + length.ToString();
                                    commandText = commandText + column.ColumnName + " = " + varName;
                                    sqlParams.Add(varName, (int)dataTable.Rows[0][column.ColumnName], SqlDbType.Int, false);
                                    ++length;
                                }
                            }
                            commandText += " WHERE FacDir = @facDir AND UserName = @userName";
                            sqlParams.Add("@facDir", e.Row["FacDir"], SqlDbType.VarChar, false);
                            sqlParams.Add("@userName", e.Row["UserName"], SqlDbType.VarChar, false);
                            sql.Execute(commandText, sqlParams);
                        }
                    }
                }
            }
            if (!(grid.FindForm() is frmUserSecurity))
                return;
            ((frmUserSecurity)grid.FindForm()).UpdateSectionGrids();
        }

        /// <summary>
        /// Deletes the row in the database as the grid removes it. On failure an error is shown and
        /// the row's changes are rolled back; on success they are accepted.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (!DeleteItem(e.Row))
            {
                ZendeLiaMessageBox.Show(string.Format(Resources.err_DeleteFailed, (object)Resources.dataUserSecurity_Text), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Row.RejectChanges();
            }
            else
                e.Row.AcceptChanges();
        }

        /// <summary>
        /// Deletes the pair by key and returns true only when the statement succeeds. After a
        /// successful delete it also removes the current row from gridUserSections. Any exception
        /// in that step is swallowed, and the delete still counts as done.
        /// </summary>
        public override bool DeleteItem(string strNameOrDirectory, DataRow Row)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string commandText = "DELETE FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName";
                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[2]
                    {
                        new ZendeLiaSqlParam("@facDir", Row["FacDir"], SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@userName", Row["UserName"], SqlDbType.VarChar, false)
                    });
                    if (sql.Execute(commandText, sqlParams))
                    {
                        try
                        {
                            ((frmUserSecurity)grid.FindForm()).gridUserSections.ZendeLia_BindingSource.RemoveCurrent();
                        }
                        catch {}
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Looks up one UserSecurity row by key. TableKeyValues[0] is the FacDir and [1] is the
        /// UserName, so the array needs at least two entries. Returns the first match, or null when
        /// nothing matches or the connection is closed.
        /// </summary>
        public override DataRow FindExistingItem(string strNameOrDirectory, object[] TableKeyValues, bool AllowPickList)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[2]
                    {
                        new ZendeLiaSqlParam("@facDir", TableKeyValues[0] as string, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@userName", TableKeyValues[1] as string, SqlDbType.VarChar, false)
                    });
                    DataTable dataTable = sql.ReadDataTable("SELECT * FROM \"UserSecurity\" WHERE FacDir = @facDir AND UserName = @userName", sqlParams);
                    if (dataTable.Rows.Count > 0)
                        return dataTable.Rows[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Opens MultiEdit itself for grid-driven add and edit, and sets e.Response false
        /// afterwards. For add modes the dialog keeps FacName, UserName, UserPassword and GroupID.
        /// For edit mode it keeps FacName and UserName with their buttons off, plus GroupID. A
        /// toolbar sender instead saves the edit key or decides whether add-similar may go ahead.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode)
                {
                    using (MultiEdit multiEdit = new MultiEdit(grid.ZendeLia_SelectedRows, e.Mode, grid))
                    {
                        // The loop reads this grid's columns and removes the same DataField from
                        // the dialog's grid, so the collection being changed is not the one being
                        // walked.
                        foreach (C1DisplayColumn expression in (CollectionBase)grid.Splits[0].DisplayColumns)
                        {
                            string dataField = expression.DataColumn.DataField;
                            string a = dataField;
                            if (a != "FacName" && (a != "UserName" && a != "UserPassword") && a != "GroupID")
                                multiEdit.grid.Splits[0].DisplayColumns.Remove(expression.DataColumn.DataField);
                        }
                        FormEx.ShowDialog((Form)multiEdit, null, null);
                    }
                    e.Response = false;
                    return;
                }

                if (e.Mode == MultiEdit.Mode.editMode)
                {
                    using (MultiEdit multiEdit = new MultiEdit(grid.ZendeLia_SelectedRows, e.Mode, grid))
                    {
                        foreach (C1DisplayColumn expression in (CollectionBase)grid.Splits[0].DisplayColumns)
                        {
                            string dataField = expression.DataColumn.DataField;
                            string a = dataField;
                            if (a != null)
                            {
                                if (a == "FacName" || a == "UserName")
                                {
                                    multiEdit.grid.Splits[0].DisplayColumns[expression.DataColumn.DataField].Button = false;
                                    continue;
                                }
                                if (a == "GroupID")
                                    continue;
                            }
                            multiEdit.grid.Splits[0].DisplayColumns.Remove(expression.DataColumn.DataField);
                        }
                        FormEx.ShowDialog((Form)multiEdit, null, null);
                    }
                    e.Response = false;
                    return;
                }
            }
            if (sender is ToolStripItem)
            {
                if (e.Mode == MultiEdit.Mode.editMode)
                {
                    // On an empty table the saved key is cleared. When rows exist but there is no
                    // single selected row, the previous key is kept.
                    if (((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows.Count > 0)
                    {
                        if (grid.ZendeLia_SingleCurrentSelectedRow != null)
                        {
                            // These saved values become the old key that UpdateItem uses for
                            // FacDir, UserName and UserPassword edits.
                            currentUser = grid.ZendeLia_SingleCurrentSelectedRow.Row["UserName"].ToString();
                            currentFac = grid.ZendeLia_SingleCurrentSelectedRow.Row["FacDir"].ToString();
                        }
                    }
                    else
                    {
                        currentUser = null;
                        currentFac = null;
                    }
                }
                if (e.Mode == MultiEdit.Mode.addSimilarMode)
                {
                    // Add-similar is allowed only when every selected row has the same user name,
                    // compared case-insensitively. For example, "Ann" at two facilities is
                    // allowed, as is "ann" with "Ann", but "Ann" with "Bob" is not.
                    if (grid.ZendeLia_SelectedRows.Count > 1)
                    {
                        string UserName = ((DataRowView)grid.ZendeLia_SelectedRows[0])["UserName"] as string;
                        e.Response = grid.ZendeLia_SelectedRows.Cast<DataRowView>().All(delegate (DataRowView item)
                        {
                            return UserName.Equals(item["UserName"] as string, StringComparison.OrdinalIgnoreCase);
                        });
                    }
                    else
                        e.Response = grid.ZendeLia_SelectedRows.Count == 1; 
                }
            }
        }

        /// <summary>
        /// Validates a new row and, when saving, adds it and then fills its other columns in a
        /// second UPDATE. The fill comes from the chosen group when GroupID is not 0, from the
        /// first selected row when adding similar, and otherwise sets 0 for each SecuritySection
        /// name except Bio_Limits and None.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                foreach (DataColumn column in (InternalDataCollectionBase)e.Row.Table.Columns)
                {
                    // An empty row gets GroupID 1, and the column name is matched
                    // case-insensitively.
                    if (column.ColumnName.ToLower() == "groupid")
                        e.Row[column] = 1;
                }
            }
            e.Success = false;
            // Success stays false when either key is empty. DBNull also counts as empty here
            // because its ToString is empty.
            if (string.IsNullOrEmpty(e.Row["FacDir"].ToString()) || string.IsNullOrEmpty(e.Row["UserName"].ToString()))
                return;
            if (ItemExists((string)null, new object[2] { e.Row["FacDir"].ToString(), e.Row["UserName"].ToString() }))
            {
                // A duplicate pair fails silently unless ShowError is set.
                if (!e.ShowError)
                    return;
                ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, (object)Resources.dataUserSecurity_Text), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                e.Success = true;
                // Success is already true here, even when Save is off or AddItem fails.
                if (!e.Save || !AddItem(e.Row))
                    return;
                string text = "UPDATE  \"UserSecurity\" SET ";
                bool isFirst = true;
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        if ((int)e.Row["GroupID"] != 0)
                        {
                            // The group id and each copied value are written into the command text
                            // as decimal numbers, for example "GroupID = 3;".
                            DataTable groupTable = sql.ReadDataTable("SELECT * FROM \"SecurityGroup\" WHERE GroupID = " + e.Row["GroupID"].ToString() + ";");
                            foreach (DataColumn column in groupTable.Columns)
                            {
                                string columnName = column.ColumnName;
                                // This path excludes only GroupID, GroupName and GroupDescription,
                                // and every other group column is copied as an int.
                                if (columnName != null && (columnName != "GroupID" && columnName != "GroupName") && columnName != "GroupDescription")
                                {
                                    if (isFirst)
                                        isFirst = false;
                                    else
                                        text += ", ";
                                    text = text + column.ColumnName + " = " + ((int)groupTable.Rows[0][column]).ToString();
                                }
                            }
                        }
                        else if (e.IsAddSimilar)
                        {
                            // Only the first selected row is read, because the loop breaks after
                            // one pass.
                            foreach (DataRowView selectedRow in grid.ZendeLia_SelectedRows)
                            {
                                SqlParams selectedParams = new SqlParams(new ZendeLiaSqlParam[2]
                                {
                                    new ZendeLiaSqlParam("@facDir", selectedRow["FacDir"] as string, SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@userName", selectedRow["UserName"] as string, SqlDbType.VarChar, false)
                                });
                                DataTable similarTable = sql.ReadDataTable("SELECT * FROM \"UserSecurity\"  WHERE FacDir = @facDir AND UserName = @userName", selectedParams);
                                foreach (DataColumn column in similarTable.Columns)
                                {
                                    string columnName = column.ColumnName;
                                    // The key columns, GroupID and UserPassword are skipped, and
                                    // every other column of the source row is copied as an int.
                                    if (columnName != null && columnName != "GroupID" && (columnName != "FacDir" && columnName != "UserName") && columnName != "UserPassword")
                                    {
                                        if (isFirst)
                                            isFirst = false;
                                        else
                                            text += ", ";
                                        text = text + column.ColumnName + " = " + ((int)similarTable.Rows[0][column]).ToString();
                                    }
                                }
                                break;
                            }
                        }
                        else
                        {
                            // For example, with enum names ColA, Bio_Limits, None and ColB, the
                            // text gains "ColA = 0, ColB = 0".
                            foreach (string name in Enum.GetNames(typeof(SecuritySection)))
                            {
                                if (!name.Equals("Bio_Limits") && !name.Equals("None"))
                                {
                                    if (isFirst)
                                        isFirst = false;
                                    else
                                        text += ", ";
                                    text = text + name + " = 0";
                                }
                            }
                        }
                        text = text + " WHERE FacDir = @facDir AND UserName = @userName";
                        sql.Execute(text, new SqlParams(new ZendeLiaSqlParam[2]
                        {
                            new ZendeLiaSqlParam("@facDir", e.Row["FacDir"] as string, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@userName", e.Row["UserName"] as string, SqlDbType.VarChar, false)
                        }));
                        sql.ReadDataTable("SELECT *  FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName", new SqlParams(new ZendeLiaSqlParam[2]
                        {
                            new ZendeLiaSqlParam("@facDir", e.Row["FacDir"] as string, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@userName", e.Row["UserName"] as string, SqlDbType.VarChar, false)
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Uses ZendeLiaLicense.UserName. An empty facility gives the highest level across all
        /// facilities; otherwise it gives the level at the named facility.
        /// </summary>
        public static SecurityType GetSecurityType(string strNameOrDirectory, SecuritySection Section)
        {
            if (string.IsNullOrEmpty(strNameOrDirectory))
                return dataUserSecurity.GetSecurityType(Section, ZendeLiaLicense.UserName);
            return dataUserSecurity.GetSecurityType(strNameOrDirectory, ZendeLiaLicense.UserName, Section);
        }

        public static SecurityType GetSecurityType(string strNameOrDirectory, string strUserName, SecuritySection Section)
        {
            return dataUserSecurity.GetSecurityType(userVars.serverName, userVars.dbName, strNameOrDirectory, strUserName, Section);
        }

        /// <summary>
        /// Returns NoAccess when Server, Database or the facility is empty, when the connection is
        /// not open, or when the user is not Enabled. Otherwise the facility name or directory is
        /// resolved to a directory, and the column named by Section is read for that pair.
        /// </summary>
        public static SecurityType GetSecurityType(string Server, string Database, string strNameOrDirectory, string strUserName, SecuritySection Section)
        {
            if (string.IsNullOrEmpty(Server) || string.IsNullOrEmpty(Database) || string.IsNullOrEmpty(strNameOrDirectory))
                return SecurityType.NoAccess;
            using (Sql sql = new Sql(Server, Database))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string commandText1 = "SELECT Enabled FROM \"User\" WHERE UserName = @userName";
                    if (!sql.ReadBoolean(commandText1, new SqlParams("@userName", strUserName, SqlDbType.VarChar)))
                        return SecurityType.NoAccess;
                    // Section.ToString() gives the enum member name, which is used directly as the
                    // column name.
                    string commandText2 = "SELECT " + Section.ToString() + " FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName";
                    string facilityDir = dataFacility.FacilityDir(strNameOrDirectory, sql, null);
                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[2]
                    {
                        new ZendeLiaSqlParam("@facDir", facilityDir, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@userName", strUserName, SqlDbType.VarChar, false)
                    });
                    int level = sql.ReadInt(commandText2, sqlParams);

                    // A non-negative level is cast as it is; for example, 3 becomes
                    // (SecurityType)3. A negative result becomes 7 when IsSample is true for
                    // userVars.dbName, and 0 otherwise.
                    return (SecurityType)(level >= 0 ? level : dataDbName.IsSample(userVars.dbName) ? 7 : 0);
                }
            }
            return SecurityType.NoAccess;
        }

        public static SecurityType GetSecurityType(SecuritySection Section)
        {
            return dataUserSecurity.GetSecurityType(Section, ZendeLiaLicense.UserName);
        }

        public static SecurityType GetSecurityType(SecuritySection Section, string strUserName)
        {
            return dataUserSecurity.GetSecurityType(userVars.serverName, userVars.dbName, Section, strUserName);
        }

        /// <summary>
        /// Returns the highest level the user has for Section across every facility. For example,
        /// levels 1 and 3 at two facilities give 3. With no facilities, the result stays NoAccess.
        /// </summary>
        public static SecurityType GetSecurityType(string Server, string Database, SecuritySection Section, string strUserName)
        {
            if (string.IsNullOrEmpty(Server) || string.IsNullOrEmpty(Database) || string.IsNullOrEmpty(strUserName))
                return SecurityType.NoAccess; SecurityType securityType = SecurityType.NoAccess;
            using (Sql sql = new Sql(Server, Database))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    if (!sql.ReadBoolean("SELECT Enabled FROM \"User\" WHERE UserName = @userName", new SqlParams("@userName", strUserName, SqlDbType.VarChar)))
                        return SecurityType.NoAccess;
                    foreach (DataRow row in sql.ReadDataTable("SELECT Directory FROM Facility").Rows)
                    {
                        string facDir = row["Directory"] as string;
                        string commandText = "SELECT " + ((object)Section).ToString() + " FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName";
                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@userName", strUserName, SqlDbType.VarChar));
                        // Math.Max compares the int read against the running level, so a lower
                        // reading never lowers the result.
                        securityType = (SecurityType)Math.Max(sql.ReadInt(commandText, sqlParams), (int)securityType);
                    }
                }
            }
            return securityType;
        }

        public static bool HasFacilityPermission(string strNameOrDirectory)
        {
            return dataUserSecurity.HasFacilityPermission(userVars.serverName, userVars.dbName, strNameOrDirectory);
        }

        /// <summary>
        /// True only when a UserSecurity row exists for the license user at the resolved directory.
        /// The row's levels are not checked.
        /// </summary>
        public static bool HasFacilityPermission(string Server, string Database, string strNameOrDirectory)
        {
            if (string.IsNullOrEmpty(Server) || string.IsNullOrEmpty(Database) || string.IsNullOrEmpty(strNameOrDirectory))
                return false;
            using (Sql sql = new Sql(Server, Database))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string directory = dataFacility.FacilityDir(strNameOrDirectory, sql, null);
                    string commandText = "SELECT 1 FROM UserSecurity WHERE UserName = @userName AND FacDir = @facDir";
                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar), new ZendeLiaSqlParam("@facDir", directory, SqlDbType.VarChar));
                    return sql.ReadDataTable(commandText, sqlParams).Rows.Count > 0;
                }
            }
            return false;
        }

        /// <summary>
        /// Requires every row to pass; an empty list returns true, as All does on an empty
        /// sequence.
        /// </summary>
        public static bool HasPermissionFromGrid(List<DataRowView> sender, Enum levelRequested, Enum securitySection)
        {
            return sender.All<DataRowView>(delegate (DataRowView item)
            {
                return dataUserSecurity.HasPermissionFromGrid(item.Row, levelRequested, securitySection);
            });
        }

        /// <summary>
        /// A null row checks the system facility from dataUserInfo. A row whose Security value is
        /// not DBNull is tested directly with ContainsFlag. Otherwise the level is looked up
        /// through the row's FacName if that column exists, else through FacDir, else through the
        /// system facility.
        /// </summary>
        public static bool HasPermissionFromGrid(DataRow sender, Enum levelRequested, Enum securitySection)
        {
            if (sender == null)
                return ((Enum)dataUserSecurity.GetSecurityType(dataFacility.FacilityDir(dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string, null, null), (SecuritySection)securitySection)).ContainsFlag(levelRequested);
            if (sender["Security"] is DBNull)
            {
                SecurityType type;
                if (sender.Table.Columns.Contains("FacName"))
                    type = dataUserSecurity.GetSecurityType(sender["FacName"] as string, (SecuritySection)securitySection);
                else if (sender.Table.Columns.Contains("FacDir"))
                    type = dataUserSecurity.GetSecurityType(sender["FacDir"] as string, (SecuritySection)securitySection);
                else
                    type = dataUserSecurity.GetSecurityType(dataFacility.FacilityDir(dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string, null, null), (SecuritySection)securitySection);
                return ((Enum)type).ContainsFlag(levelRequested);
            }
            return ((int)sender["Security"]).ContainsFlag(levelRequested);
        }

        /// <summary>
        /// Shows the generic security text, the license user name and the no-access text in the
        /// err_Security message.
        /// </summary>
        public static void ShowError()
        {
            ZendeLiaMessageBox.Show(string.Format(Resources.err_Security, (object)Resources.txt_Security_Generic, ZendeLiaLicense.UserName, PrivateResources.GetString("enm_DBAdminType_NoAccess")), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The same message, but with the facility's name resolved from the given name or
        /// directory.
        /// </summary>
        public static void ShowError(string strFacDirOrName)
        {
            string str = dataFacility.FacilityName(strFacDirOrName, null);
            ZendeLiaMessageBox.Show(string.Format(Resources.err_Security, (object)str, ZendeLiaLicense.UserName, PrivateResources.GetString("enm_DBAdminType_NoAccess")), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The section's text comes from the resource key "enm_SecuritySection_" plus the member
        /// name.
        /// </summary>
        public static void ShowError(SecuritySection section)
        {
            ZendeLiaMessageBox.Show(string.Format(Resources.err_Security, (object)PrivateResources.GetString("enm_" + typeof(SecuritySection).Name + "_" + section.ToString()), ZendeLiaLicense.UserName), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Set to true by each grid refresh and exposed through AllowFacChange.
        /// </summary>
        private bool _allowFacChange;
        /// <summary>
        /// currentUser and currentFac hold the key of the row chosen when a toolbar edit began.
        /// They are null after an edit starts on an empty table.
        /// </summary>
        private string currentUser;
        private string currentFac;
    }
}
