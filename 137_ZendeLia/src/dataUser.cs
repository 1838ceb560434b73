/*
 * Manages the User table behind the user-security grid: it loads users, shows stored passwords
 * decrypted, writes single-column edits back, deletes users along with their related security
 * rows, and checks and inserts new users. Rows come from GetList into the grid. The table's
 * column-changed and row-deleting events call UpdateItem and DeleteItem, and after a successful
 * edit the row is read again and merged into the grid's table. The currentSelectedUser field is
 * set by grid_SelectionEdit when edit mode starts, and it is the key for renames and password
 * changes, so that selection step must come before those edits. The static GetSecurityType and
 * HasPermissionFromGrid read a user's access level for a section from the same table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace ZendeLia
{
    /// <summary>
    /// Plugs the User table into the shared base-class grid handling; TableName and TableKey tell
    /// the base that rows are identified by UserName alone.
    /// </summary>
    public class dataUser : dataBaseClass
    {
        public const String Name = "User";

        public override string BaseName { get { return Name; } }

        private bool _allowFacChange;

        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        /// <summary>
        /// UserName of the single row put into edit mode, captured by grid_SelectionEdit.
        /// UpdateItem uses it as the WHERE key for renames and password changes, because by the
        /// time the column-changed handler runs, e.Row already holds the new name.
        /// </summary>
        private String currentSelectedUser;
        /// <summary>
        /// Mirrors the "UserLogin" option; it is set when the toolbar button is created and again
        /// each time the button is toggled.
        /// </summary>
        public bool LoginPromptEnabled;

        public override string TableName
        {
            get { return Name; }
        }

        public override string[] TableKey
        {
            get
            {
                return new string[] { "UserName" };
            }
        }

        public override string Text
        {
            get { return SharedResources.Properties.Resources.dataUser_Text; }
        }

        public dataUser()
        {

        }

        /// <summary>
        /// The argument is ignored; this always returns the full user list with data.
        /// </summary>
        public override System.Data.DataTable FetchRawData(object Argument)
        {
            return GetList(false);
        }

        /// <summary>
        /// Runs the same query as FetchRawData but passes SchemaOnly as true to ReadDataTable.
        /// </summary>
        public override System.Data.DataTable GetSchema()
        {
            return GetList(true);
        }

        /// <summary>
        /// This retrieves the table representing the User list
        /// </summary>
        public DataTable GetList()
        {
            return GetList(false);
        }

        /// <summary>
        /// This retrieves the table representing the User list
        /// </summary>
        public DataTable GetList(bool SchemaOnly)
        {
            // Each call opens its own connection, which the using block disposes. If the
            // connection is not open, an empty table with no columns and no key is returned, so
            // callers cannot count on a UserName column.
            using (Sql mySql = new Sql())
            {
                if (mySql != null && mySql.ConnectionOpen)
                {
                    string strSQL = "SELECT * FROM \"User\"";
                    DataTable table = mySql.ReadDataTable(strSQL, SchemaOnly);
                    // The UserName primary key lets Merge in dt_ColumnChanged match a refreshed
                    // row to the existing row. Both GetList overloads give the table the same
                    // name.
                    table.PrimaryKey = new DataColumn[] { table.Columns["UserName"] };
                    table.TableName = "DatabaseUser";
                    return table;
                }
            }
            return new System.Data.DataTable();
        }

        public DataTable GetList(DataRow row)
        {
            using (Sql mySql = new Sql())
            {
                if (mySql != null && mySql.ConnectionOpen)
                {
                    string strSQL = "SELECT * FROM \"User\" WHERE UserName = @userName";
                    // Reads only the row whose UserName equals the row's current value, which
                    // after a rename is the new name.
                    DataTable table = mySql.ReadDataTable(strSQL, new SqlParams("@userName", row["UserName"], System.Data.SqlDbType.VarChar));
                    table.PrimaryKey = new DataColumn[] { table.Columns["UserName"] };
                    table.TableName = "DatabaseUser";
                    return table;
                }
            }
            return new System.Data.DataTable();
        }

        /// <summary>
        /// Decrypts the stored user passwords of the given table for display.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            // Tables without the column are skipped, including the empty table returned on a
            // failed connection. Rows with DBNull keep no password, and the other values are
            // replaced in place, so afterwards the table holds plaintext.
            if (dt.Columns.Contains("UserPassword"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (!(row["UserPassword"] is DBNull))
                    {
                        row["UserPassword"] = UserPassEncrypt.DecryptString(row["UserPassword"].ToString(), GlobalVars.Operator10PasswordKey);
                    }
                }
            }
        }

        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Changes to the password column bypass the base class's column-changing handling;
            // every other column still goes through it.
            if(!e.Column.ColumnName.Equals("UserPassword"))
                base.dt_ColumnChanging(sender, e);
        }


        /// <summary>
        /// This is triggered when a basic column of the master user table is changed
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Detached rows are ignored here; new rows are saved through
            // grid_ZendeLia_VerifyDataRow instead.
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Nothing is written when e.IsRejectChanging() is true, so the RejectChanges call
                // below does not send the restored value back through this save path.
                if (e.IsRejectChanging())
                    return;

                string columnName = e.Column.ColumnName;
                switch (columnName)
                {
                    // Id columns are never written from the grid; UpdateItem also returns true for
                    // them without touching the database.
                    case "UserID":
                    case "UserCode":
                    case "UserSecurityID":
                    case "DepartmentID":
                        return;
                    default:
                        break;
                }

                // On success, every pending change on the bound table is accepted. The user is
                // then read back, its password decrypted so the merged row matches the others, and
                // merged in by UserName. If the read returns no rows, nothing is merged.
                if (UpdateItem(e))
                {
                    ((DataTable)((BindingSource)grid.DataSource).DataSource).AcceptChanges();
                    DataTable table = GetList(e.Row);
                    dt_Patch(table, null);
                    if (table.Rows.Count > 0)
                    {
                        ((DataTable)((BindingSource)grid.DataSource).DataSource).Merge(table);
                    }
                }
                else
                {
                    // On failure, all pending changes on the bound table are rejected, which
                    // restores the value that was edited.
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_Database, SharedResources.Properties.Resources.dataUser_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ((DataTable)((BindingSource)grid.DataSource).DataSource).RejectChanges();
                }
                // Makes the grid redraw the current row with the merged or restored values.
                grid.ZendeLia_BindingSource.ResetCurrentItem();
            }
        }

        /// <summary>
        /// The database delete runs while the row is being deleted; if it fails, the row's changes
        /// are rejected so the row stays.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (!DeleteItem(e.Row))
            {
                ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_DeleteFailed, SharedResources.Properties.Resources.dataUser_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Row.RejectChanges();
            }
            else
                e.Row.AcceptChanges();
        }

        /// <summary>
        /// Writes only the column named in e and returns true on success. Any exception is caught
        /// and returns false, which dt_ColumnChanged turns into an error message and RejectChanges.
        /// </summary>
        public override bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName, string strTableName, string[] strTableKey)
        {
            try
            {
                switch (e.Column.ColumnName)
                {
                    case "UserID":
                    case "UserCode":
                    case "UserSecurityID":
                    case "DepartmentID":
                        return true;

                    // A rename is applied to User, UserSecurity and LPSecurity, keyed on
                    // currentSelectedUser and using the trimmed new name. Because of &&, once one
                    // update fails the remaining ones are not run and false is returned.
                    case "UserName":
                        using (Sql SQLcon = new Sql())
                        {
                            if (SQLcon != null && SQLcon.ConnectionOpen)
                            {
                                bool result = true;
                                // In this branch the formatted column name is always UserName.
                                string strSQL = string.Format("UPDATE \"User\" SET {0} = @value WHERE UserName = @userName", e.Column.ColumnName);
                                SqlParams parameters = new SqlParams(
                                    new ZendeLiaSqlParam("@value", e.ProposedValue.ToString().Trim(), consts.SqlType_Varchar, false),
                                    new ZendeLiaSqlParam("@userName", currentSelectedUser, consts.SqlType_Varchar, false));
                                result = result && SQLcon.Execute(strSQL, parameters);

                                strSQL = string.Format("UPDATE UserSecurity SET {0} = @value WHERE UserName = @userName", e.Column.ColumnName);
                                result = result && SQLcon.Execute(strSQL, parameters);

                                strSQL = string.Format("UPDATE LPSecurity SET {0} = @value WHERE UserName = @userName", e.Column.ColumnName);
                                result = result && SQLcon.Execute(strSQL, parameters);

                                return result;
                            }
                        }

                        return false;
                    // The bool is stored as 1 or 0 and keyed on the row's UserName. A non-bool
                    // ProposedValue such as DBNull throws in the cast, and the catch turns that
                    // into false.
                    case "Enabled":
                        using (Sql SQLcon = new Sql())
                        {
                            if (SQLcon != null && SQLcon.ConnectionOpen)
                            {
                                string strSQL = string.Format("UPDATE \"User\" SET {0} = @value WHERE UserName = @userName", e.Column.ColumnName);
                                SqlParams parameters = new SqlParams(
                                    new ZendeLiaSqlParam("@value", ((bool)e.ProposedValue ? 1 : 0), consts.SqlType_Int, false),
                                    new ZendeLiaSqlParam("@userName", e.Row["UserName"], consts.SqlType_Varchar, false));

                                return SQLcon.Execute(strSQL, parameters);
                            }
                        }
                        return false;
                    // A non-empty value is encrypted with GlobalVars.Operator10PasswordKey before
                    // it is stored. DBNull.ToString() gives an empty string, so a DBNull value
                    // takes the NULL branch.
                    case "UserPassword":
                        using (Sql SQLcon = new Sql())
                        {
                            if (SQLcon != null && SQLcon.ConnectionOpen)
                            {
                                if (!String.IsNullOrEmpty(e.ProposedValue.ToString()))
                                {
                                    string strPassword = UserPassEncrypt.EncryptString(e.ProposedValue.ToString(), GlobalVars.Operator10PasswordKey);
                                    string strSQL = "UPDATE \"User\" SET UserPassword = @password WHERE UserName = @userName";
                                    SqlParams parameters = new SqlParams(
                                        new ZendeLiaSqlParam("@password", strPassword, consts.SqlType_Varchar, false),
                                        new ZendeLiaSqlParam("@userName", currentSelectedUser, consts.SqlType_Varchar, false));

                                    return SQLcon.Execute(strSQL, parameters);
                                }
                                else // blank out password, the user will have no assigned password and will not be asked to login
                                {
                                    string strSQL = "UPDATE \"User\" SET UserPassword = NULL WHERE UserName = @userName";

                                    return SQLcon.Execute(strSQL, new SqlParams("@userName", currentSelectedUser, consts.SqlType_Varchar));
                                }
                            }
                        }
                        return false;
                    // Any other column is written as varchar keyed on the row's UserName;
                    // e.ProposedValue as string yields null for any non-string value.
                    default:
                        using (Sql SQLcon = new Sql())
                        {
                            if (SQLcon != null && SQLcon.ConnectionOpen)
                            {
                                string strSQL = string.Format("UPDATE \"User\" SET {0} = @value WHERE UserName = @userName", e.Column.ColumnName);
                                SqlParams parameters = new SqlParams(
                                    new ZendeLiaSqlParam("@value", e.ProposedValue as string, consts.SqlType_Varchar, false),
                                    new ZendeLiaSqlParam("@userName", e.Row["UserName"], consts.SqlType_Varchar, false));

                                return SQLcon.Execute(strSQL, parameters);
                            }
                        }
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the User row first. Only after that succeeds does it remove the current row from
        /// the section grid of the frmUserSecurity form, refresh the section grids, and delete the
        /// user's UserSecurity and LPSecurity rows with the same parameters.
        /// </summary>
        public override bool DeleteItem(string strNameOrDirectory, DataRow Row)
        {
            using (Sql SQLcon = new Sql())
            {
                if (SQLcon != null && SQLcon.ConnectionOpen)
                {
                    String strSQL = "DELETE FROM \"User\" WHERE UserName = @userName";
                    SqlParams parameters = new SqlParams("@userName", Row["UserName"], consts.SqlType_Varchar);

                    if (SQLcon.Execute(strSQL, parameters))
                    {
                        // Any exception in this block is swallowed and true is still returned,
                        // because the User row has already been removed.
                        try
                        {
                            ((frmUserSecurity)this.grid.FindForm()).gridUserSections.ZendeLia_BindingSource.RemoveCurrent();
                            ((frmUserSecurity)this.grid.FindForm()).UpdateSectionGrids();

                            strSQL = "DELETE FROM UserSecurity WHERE UserName = @userName";
                            SQLcon.Execute(strSQL, parameters);

                            strSQL = "DELETE FROM LPSecurity WHERE UserName = @userName";
                            SQLcon.Execute(strSQL, parameters);
                        }
                        catch
                        {
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the help keyword from the runtime type name (for example "dataUser.htm") and leaves
        /// only the listed columns visible. It then applies column properties, header aliases and
        /// the saved layout in that order, and adds the login-prompt button once, only when no
        /// pick-list dialog is in use.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (this.grid.FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)this.grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));

            grid.ZendeLia_ID = "Db_UserSecurity";
            grid.Text = Text;

            foreach (C1DataColumn CurCol in grid.Columns)
            {
                switch (CurCol.DataField)
                {
                    case "UserName":
                    case "Position":
                    case "UserPassword":
                    case "Description":
                    case "Department":
                    case "Region":
                    case "Enabled":
                        break;
                    default:
                        // Removes only the display column from the first split; the data column
                        // stays in the bound table.
                        C1TrueDBGridEx.Remove(grid.Splits[0].DisplayColumns, grid.Splits[0].DisplayColumns[CurCol]);
                        break;
                }
            }

            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();

            if (!grid.AttachedNavigator.Items.ContainsKey("btnUseLoginPrompt") && dlgPickList == null)
            {
                ZendeLiaToolStripStateButton btnUseLoginPrompt = new ZendeLiaToolStripStateButton();
                btnUseLoginPrompt.Name = "btnUseLoginPrompt";
                btnUseLoginPrompt.ZendeLia_CheckedText = "Using Login Prompt";
                btnUseLoginPrompt.ZendeLia_UncheckedText = "Not using Login Prompt";
                btnUseLoginPrompt.ZendeLia_CheckedTextColor = Color.LimeGreen;
                btnUseLoginPrompt.ZendeLia_UncheckedTextColor = Color.Red;
                btnUseLoginPrompt.ZendeLia_CheckedImage = null;
                btnUseLoginPrompt.ZendeLia_UncheckedImage = null;
                btnUseLoginPrompt.ZendeLia_UseGradientBackground = true;
                btnUseLoginPrompt.ZendeLia_CheckedToolTip = "Click to disable Login Prompt";
                btnUseLoginPrompt.ZendeLia_UncheckedToolTip = "Click to enable Login Prompt";
                // The button and LoginPromptEnabled both start from the stored option. The handler
                // is attached only after Checked is set, so this first setting does not write the
                // option back.
                btnUseLoginPrompt.Checked = LoginPromptEnabled = Sql.GetOptionBoolean("UserLogin");
                btnUseLoginPrompt.CheckedChanged += new EventHandler(btnUseLoginPrompt_CheckedChanged);
                grid.AttachedNavigator.Items.Add(btnUseLoginPrompt);
            }
        }

        /// <summary>
        /// UserName is always locked, but it is unlocked for multi-edit when fewer than two rows
        /// are selected, so only one user can be renamed at a time. Enabled is locked on the row
        /// whose UserName matches the licence user (ignoring case), so that user cannot disable
        /// themselves; a negative data-source row index skips this check.
        /// </summary>
        public override void grid_FetchCellProperties(Object sender, FetchCellPropertiesEventArgs e)
        {
            base.grid_FetchCellProperties(sender, e);
            if (sender is ZendeLiaGrid)
            {
                switch (((ZendeLiaGrid)sender).Splits[0].DisplayColumns[e.Col].DataColumn.DataField)
                {
                    case "UserName":
                        e.Locked = true;
                        if (grid.ZendeLia_SelectedRows.Count < 2)
                            e.UnlockedInMultiEdit = true;
                        break;
                    case "Enabled":
                        int DSRow = C1TrueDBGridEx.DSRow((C1.Win.C1TrueDBGrid.C1TrueDBGrid)(ZendeLiaGrid)sender, e.Row);
                        if (DSRow >= 0 && ((DataRowView)((ZendeLiaGrid)sender).ZendeLia_BindingSource[DSRow])["UserName"].ToString().Equals(ZendeLiaLicense.UserName, StringComparison.OrdinalIgnoreCase))
                            e.Locked = true;
                        break;
                    default:
                        break;
                }
                if (((ZendeLiaGrid)sender).Splits[0].DisplayColumns[e.Col].DataColumn.DataField.Equals("UserName"))
                {
                    e.Locked = true;
                    if (grid.ZendeLia_SelectedRows.Count < 2)
                        e.UnlockedInMultiEdit = true;
                }
            }
        }

        /// <summary>
        /// The user is captured only when edit mode starts from a toolstrip item with exactly one
        /// selected row; otherwise the previous value stays.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ToolStripItem && e.Mode == MultiEdit.Mode.editMode && grid.ZendeLia_SingleCurrentSelectedRow != null)
            {
                this.currentSelectedUser = grid.ZendeLia_SingleCurrentSelectedRow.Row["UserName"] as string;
            }
        }

        /// <summary>
        /// When MakeEmpty is set, new rows get defaults: the text and id columns are left as they
        /// are, Enabled is set to 1, and every other column, such as the per-section access
        /// columns, is set to 0.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                foreach (DataColumn col in e.Row.Table.Columns)
                {
                    switch (col.ColumnName.ToLower())
                    {
                        case "description":
                        case "department":
                        case "region":
                        case "username":
                        case "position":
                        case "facdir":
                        case "userpassword":
                        case "userid":
                        case "departmentid":
                        case "usersecurityid":
                            break;
                        case "enabled":
                            e.Row[col] = 1;
                            break;
                        default:
                            e.Row[col] = 0;
                            break;
                    }
                }
            }

            // Validation fails when the name is empty or already exists anywhere ItemExists(null,
            // …) looks. Success is true even when Save is false; the row is saved only when Save
            // is set and AddItem succeeds.
            e.Success = false;

            if (string.IsNullOrEmpty(e.Row["UserName"].ToString()))
            {
                return;
            }

            // It is imperative to check for exists to prevent giving a name to a user that exists elsewhere in the database
            if (ItemExists(null, e.Row["UserName"].ToString()))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, SharedResources.Properties.Resources.dataUser_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return;
            }

            if (e.Row["UserName"] != null) e.Row["UserName"] = e.Row["UserName"].ToString().Trim();

            e.Success = true;

            if (e.Save && AddItem(e.Row))
            {
                using (Sql SQLcon = new Sql())
                {
                    if (SQLcon != null && SQLcon.ConnectionOpen)
                    {
                        // The password is encrypted and written in a separate update after the
                        // insert. An empty password leaves the column as AddItem stored it.
                        if (!string.IsNullOrEmpty(e.Row["UserPassword"] as string))
                        {
                            string strSQL = "UPDATE \"User\" SET UserPassword = @password WHERE UserName = @userName";
                            string strPassword = UserPassEncrypt.EncryptString(e.Row["UserPassword"] as string, GlobalVars.Operator10PasswordKey);
                            SqlParams parameters = new SqlParams(
                                new ZendeLiaSqlParam("@password", strPassword, consts.SqlType_Varchar, false),
                                new ZendeLiaSqlParam("@userName", e.Row["UserName"], consts.SqlType_Varchar, false));
                            SQLcon.Execute(strSQL, parameters);
                        }

                        // With "add similar", the access settings of the first selected user are
                        // copied in one UPDATE. For example, sections A and B produce UPDATE
                        // "User" SET "A" = @d0, "B" = @d1 WHERE UserName = @userName.
                        if (e.IsAddSimilar && grid.ZendeLia_SelectedRows.Count > 0)
                        {
                            dataSecuritySections sectionsObject = new dataSecuritySections(dataSecuritySections.SectionType.Database);
                            System.Data.DataTable dt = sectionsObject.GetSecuritySettings(((DataRowView)grid.ZendeLia_SelectedRows[0])["UserName"].ToString());
                            bool first = true;
                            String strSQL = "UPDATE \"User\" SET ";
                            SqlParams parameters = new SqlParams();
                            int parenNum = 0;
                            foreach (DataRow row in dt.Rows)
                            {
                                if (!first)
                                {
                                    strSQL += ", ";
                                }
                                else
                                    first = false;
                                String param = "@d" + parenNum.ToString();
                                strSQL += "\"" + row["SectionID"].ToString() + "\" = " + param;
                                // Only the exact Access resource text maps to Access; any other
                                // setting text becomes NoAccess.
                                Int32 intType = (row["SecuritySetting"] as string).Equals(SharedResources.Properties.Resources.enm_DBAdminType_Access) ? Convert.ToInt32(DBAdminType.Access) : Convert.ToInt32(DBAdminType.NoAccess);
                                parameters.Add(param, intType, consts.SqlType_Int, false);
                                parenNum++;
                            }
                            strSQL += " WHERE UserName = @userName";
                            parameters.Add("@userName", e.Row["UserName"].ToString().Trim(), consts.SqlType_Varchar, false);
                            SQLcon.Execute(strSQL, parameters);
                        }
                    }

                    // Refreshes the section grids only when the grid sits on a frmUserSecurity
                    // form.
                    if (this.grid.FindForm() is frmUserSecurity)
                    {
                        ((frmUserSecurity)this.grid.FindForm()).UpdateSectionGrids();
                    }
                }
            }
        }

        /// <summary>
        /// Stores the new state, records a login-list entry for the current server, database and
        /// licence user, saves the "UserLogin" option, and then rebuilds the grid.
        /// </summary>
        void btnUseLoginPrompt_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is ZendeLiaToolStripStateButton)
            {
                this.LoginPromptEnabled = ((ZendeLiaToolStripStateButton)sender).Checked;
                userVars.LoginList.AddLogin(userVars.serverName, userVars.dbName, ZendeLiaLicense.UserName);
                Sql.SetOption("UserLogin", ((ZendeLiaToolStripStateButton)sender).Checked);
                ReinitializeGrid(true);
            }
        }

        /// <summary>
        /// Checks the licence user on the current server and database.
        /// </summary>
        public static DBAdminType GetSecurityType(DBSecuritySection Section)
        {
            return GetSecurityType(userVars.serverName, userVars.dbName, ZendeLiaLicense.UserName, Section);
        }

        public static DBAdminType GetSecurityType(String strUserName, DBSecuritySection Section)
        {
            return GetSecurityType(userVars.serverName, userVars.dbName, strUserName, Section);
        }

        /// <summary>
        /// Returns NoAccess when the connection does not open or when Enabled reads as false.
        /// Otherwise it reads the column named after the section enum; a value of 0 or more is cast
        /// directly (3 becomes (DBAdminType)3). A negative value gives Access only when
        /// dataDbName.IsSample is true for userVars.dbName, and NoAccess otherwise.
        /// </summary>
        public static DBAdminType GetSecurityType(String serverName, String dbName, String strUserName, DBSecuritySection Section)
        {
            using (Sql SQLcon = new Sql(serverName, dbName, false))
            {
                if (SQLcon != null && SQLcon.ConnectionOpen)
                {
                    String strSQL = "SELECT Enabled FROM \"User\" WHERE UserName = @userName";
                    SqlParams parameters = new SqlParams("@userName", strUserName, consts.SqlType_Varchar);
                    if(!SQLcon.ReadBoolean(strSQL, parameters)) //user is present, but their access has been revoked.
                    {
                        return DBAdminType.NoAccess;
                    }

                    strSQL = "SELECT \"" + Section.ToString() + "\" FROM \"User\" WHERE UserName = @userName";
                    Int32 value = SQLcon.ReadInt(strSQL, parameters);
                    return (value >= 0 ? (DBAdminType)value : (dataDbName.IsSample(userVars.dbName) ? DBAdminType.Access : DBAdminType.NoAccess));
                }
            }
            return DBAdminType.NoAccess;
        }

        public static void ShowError()
        {
            ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.err_Security, "this section", ZendeLiaLicense.UserName), null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The section's display text comes from the resource key
        /// "enm_DBSecuritySection_&lt;section&gt;".
        /// </summary>
        public static void ShowError(DBSecuritySection section)
        {
            ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.err_Security, PrivateResources.GetString("enm_" + typeof(DBSecuritySection).Name + "_" + section.ToString()), ZendeLiaLicense.UserName), null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// With a null row, the licence user's DBAdmin level on the current database is checked. A
        /// row whose Security is DBNull uses the current database when both DbName and ServerName
        /// are empty, and otherwise queries that server and database for the licence user. A
        /// non-null Security value is cast and tested directly, and ContainsFlag decides whether
        /// levelRequested is granted.
        /// </summary>
        public static bool HasPermissionFromGrid(DataRow sender, DBAdminType levelRequested, DBSecuritySection section)
        {
            //Program Level passing in a null DataRow, will pass if the user has required permissions to DBAdministration
            if (sender == null)
                return ((DBAdminType)GetSecurityType(DBSecuritySection.DBAdmin)).ContainsFlag(levelRequested);

            return sender["Security"] is DBNull
                ? (((string.IsNullOrEmpty(sender["DbName"] as string) && string.IsNullOrEmpty(sender["ServerName"] as string)) ? (DBAdminType)GetSecurityType(DBSecuritySection.DBAdmin) : GetSecurityType(sender["ServerName"] as string, sender["DbName"] as string, StringEx.SqlSafe(ZendeLiaLicense.UserName), DBSecuritySection.DBAdmin)).ContainsFlag(levelRequested))
                : ((DBAdminType)sender["Security"]).ContainsFlag(levelRequested);
        }
    }
}
