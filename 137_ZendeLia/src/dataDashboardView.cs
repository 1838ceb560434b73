/*
 * Lists dashboard views from the Views table by ID, name and group, and lets permitted users
 * rename or delete them. Only ViewName is editable, and only when the user's Dashboard security is
 * at least Access. A rename is checked against existing names and written straight to Views.
 * Deleting a row removes the view's pages, along with their containers and hot spots, before the
 * view itself. ViewExists offers the same name check as a static helper.
 */
using System;
using System.Data;
using C1.Win.C1TrueDBGrid;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public class dataDashboardView : dataBaseClass
    {
        public const string Name = "DashboardView";

        private bool _allowFacChange;

        #region Overriden Properties

        public override string BaseName
        {
            get { return Name; }
        }

        /// <summary>
        /// The key column is ViewID, while TableName is "Views" and BaseName is "DashboardView".
        /// </summary>
        public override string[] TableKey
        {
            get { return new string[] { "ViewID" }; }
        }

        public override string TableName
        {
            get { return "Views"; }
        }

        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        #endregion Overriden Properties

        #region Construction

        public dataDashboardView(string strFacName)
        {
            FacName = strFacName;
        }

        #endregion Construction

        #region Overriden Methods

        /// <summary>
        /// The type of o chooses the filter. An int filters by ID, so 5 gives "... FROM Views WHERE
        /// ViewID = 5". A string filters by name, escaped through StringEx.SqlSafe. Anything else,
        /// including null, lists all views.
        /// </summary>
        public override string sqlContent(object o)
        {
            String sqlStr = "SELECT "
                + "ViewID, "
                + "ViewName, "
                + "GroupID"
                + " FROM Views";
            if (o is int)
                sqlStr += " WHERE ViewID = " + (int)o;
            else if (o is string)
                sqlStr += " WHERE ViewName = '" + StringEx.SqlSafe((string)o) + "'";
            return sqlStr;
        }
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
            {
                (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, GetType().Name + ".htm");
            }
            
            grid.ZendeLia_ID = Name;
            grid.Splits[0].SpringMode = false;
            // Every column except ViewName is always locked.
            foreach (C1DisplayColumn column in grid.Splits[0].DisplayColumns)
            {
                if (column.DataColumn.DataField == "ViewName")
                    column.Locked = (dataUser.GetSecurityType(DBSecuritySection.Dashboard) < DBAdminType.Access);
                else
                    column.Locked = true;
            }
            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();
        }

        /// <summary>
        /// Applies only when the edit comes from a tool strip item. Adding and editing stay off,
        /// and removal needs Dashboard security exactly equal to Access, whereas renaming in
        /// grid_InitialLayout needs Access or higher.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ToolStripItem)
            {
                grid.ZendeLia_AllowAddRows = false;
                grid.ZendeLia_AllowEditRows = false;
                grid.ZendeLia_AllowRemoveRows = (dataUser.GetSecurityType(DBSecuritySection.Dashboard) == DBAdminType.Access);
            }
        }

        /// <summary>
        /// Returns false when the connection cannot be opened, and true when one or more views
        /// carry the name.
        /// </summary>
        public static bool ViewExists(string ViewName)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                     String sqlstr = "SELECT COUNT(*) FROM Views" +
                        " WHERE ViewName = @name";
                    return (int)sql.ReadInt(sqlstr, new SqlParams("@name", ViewName, SqlDbType.VarChar)) > 0;
                }
            }
            return false;
        }

        /// <summary>
        /// A negative ViewID skips all deletes. Child rows go first: containers and hot spots for
        /// each page, then the pages, then the view. The results of Execute are not checked.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            int viewID = (int)e.Row["ViewID"];
            if (viewID >= 0)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        String sqlstr = "SELECT ViewPageID" +
                            " FROM ViewPages" +
                            " WHERE ViewID = @id";
                        foreach (DataRow row in sql.ReadDataTable(sqlstr, new SqlParams("@id", viewID, SqlDbType.Int)).Rows)
                        {
                            sql.Execute("DELETE FROM Containers WHERE ViewPageID = @id", new SqlParams("@id", row["ViewPageID"], SqlDbType.Int));
                            sql.Execute("DELETE FROM HotSpots WHERE ViewPageID = @id", new SqlParams("@id", row["ViewPageID"], SqlDbType.Int));
                        }
                        sql.Execute("DELETE FROM ViewPages WHERE ViewID = @id", new SqlParams("@id", viewID, SqlDbType.Int));
                        sql.Execute("DELETE FROM Views WHERE ViewID = @id", new SqlParams("@id", viewID, SqlDbType.Int));
                    }
                }
            }            
        }

        /// <summary>
        /// Only the column captioned ViewName is handled here. Other columns reach the base handler
        /// only when a connection opens; otherwise the change passes through without a database
        /// call.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    if (e.Column.Caption == "ViewName")
                    {
                        String sqlstr = "SELECT COUNT(*) FROM Views" +
                            " WHERE ViewName = @name";
                        // The check counts every view with the proposed name, the edited row
                        // included. Renaming "A" to "A" finds 1 and shows the already-exists
                        // message.
                        if (sql.ReadInt(sqlstr, new SqlParams("@name", e.ProposedValue, SqlDbType.VarChar)) == 0)
                        {
                            SqlParams sqlparams = new SqlParams(
                                new ZendeLiaSqlParam("@name", e.ProposedValue, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@id", e.Row["ViewID"], SqlDbType.Int));
                            sqlstr = "UPDATE Views SET" +
                                " ViewName = @name" +
                                " WHERE ViewID = @id";
                            if (sql.Execute(sqlstr, sqlparams))
                            {
                                e.Row.AcceptChanges();
                                // The refresh reloads the grid so the new name is displayed.
                                grid.RefreshBegin(null, false);				// to display new description
                            }
                            else
                                e.Row.RejectChanges();
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, e.ProposedValue), null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Setting the proposed value back to the current value makes the
                            // pending change a no-op before the row is rejected.
                            e.ProposedValue = e.Row[e.Column];
                            e.Row.RejectChanges();
                        }
                    }
                    else
                        base.dt_ColumnChanging(sender, e);
                }
            }
        }
        #endregion Overriden Methods

    }
}
