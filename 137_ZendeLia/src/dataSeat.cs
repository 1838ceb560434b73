/*
 * Lists, adds, updates and deletes rows of the Seat table for a single seat type, which is fixed
 * when the object is built and put into the SELECT as a number. Each database operation opens its
 * own Sql connection from userVars.serverName and userVars.dbLicenseName. If the connection is not
 * open, it returns false or an empty DataTable. After a fetch, dt_Patch adds text columns that
 * hold the two integer dates in readable form. The grid is refused every edit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public class dataSeat : dataBaseClass
    {
        #region BaseClass Members
        public override string BaseName
        {
            get { return "Seat"; }
        }

        public override string TableName
        {
            get { return "Seat"; }
        }

        public override string[] TableKey
        {
            // These three columns name one row, and they are the same columns that the WHERE
            // clauses of UpdateItem and DeleteItem match on.
            get { return new String[] { "SeatType", "Server", "Workstation" }; }
        }

        public const string Name = "Seat";
        public const string _TableName = "Seat";

        private bool _allowFacChange = false;
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Seat type that every SELECT is filtered on. Either constructor sets it once.
        /// </summary>
        private int _Type;
        #endregion

        #region Constructors
        public dataSeat(int SeatType)
            : base()
        {
            _Type = SeatType;
        }

        /// <summary>
        /// A null or empty ID falls back to "Seat", so passing "" gives ZendeLia_ID "Seat". The
        /// grid is stored and labelled, and _Type is set, before InitGrid runs.
        /// </summary>
        public dataSeat(ZendeLiaGrid theGrid, int SeatType, string ID)
            : base()
        {
            this.grid = theGrid;
            this.grid.ZendeLia_ID = String.IsNullOrEmpty(ID) ? "Seat" : ID;
            this.grid.Text = this.Text;

            _Type = SeatType;

            InitGrid();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Get the structure of the Table from the server
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSchema()
        {
            // Uses the same query as FetchRawData. When the connection does not open, it returns a
            // new empty DataTable instead of null.
            string strSql = sqlContent(this.Argument);
            using (Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName))
            {
                if (sql != null && sql.ConnectionOpen)
                    return sql.ReadDataTable(strSql, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// The argument is ignored, and only _Type shapes the query. For _Type 2 this gives "...
        /// WHERE SeatType = 2 ORDER BY RecentDate DESC, Server, Workstation", so the most recently
        /// seen seats come first.
        /// </summary>
        public override string sqlContent(object o)
        {
            return "SELECT Server, Workstation, UserName, RecentDate, CreateDate " +
                "FROM Seat " +
                "WHERE SeatType = " + _Type.ToString() + " ORDER BY RecentDate DESC, Server, Workstation";
        }

        public override DataTable FetchRawData(object Argument)
        {
            DataTable dt = new DataTable();
            string strSql = sqlContent(Argument);

            using (Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName))
            {
                // An unopened connection or an empty query leaves dt as the empty table created
                // above.
                if (sql != null && sql.ConnectionOpen && !String.IsNullOrEmpty(strSql))
                    dt = sql.ReadDataTable(strSql);
            }

            return dt;
        }

        /// <summary>
        /// Adds "~RecentDate" and "~CreateDate" text columns and fills them from the integer date
        /// columns through ToDateTime and ToStringHourly. Each row must hold an int in both source
        /// columns, or the cast throws. A table with no columns, such as the empty one from a
        /// failed fetch, is left untouched.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Count > 0)
            {
                DataColumn dc = null;

                dc = dt.Columns.Add("~RecentDate");
                dc.MaxLength = Int32.MaxValue;

                dc = dt.Columns.Add("~CreateDate");
                dc.MaxLength = Int32.MaxValue;

                foreach (DataRow row in dt.Rows)
                {
                    row["~RecentDate"] = DateTimeEx.ToStringHourly(((int)row["RecentDate"]).ToDateTime());
                    row["~CreateDate"] = DateTimeEx.ToStringHourly(((int)row["CreateDate"]).ToDateTime());
                }

                // Marks the filled-in display values as unchanged, so they don't count as pending
                // edits in the table.
                dt.AcceptChanges();
            }
        }
        #endregion

        #region Event Handlers
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // Setting Response to false refuses every edit the grid asks for, so seats change only
            // through the static methods below.
            e.Response = false;
        }
        #endregion

        #region Operation Methods
        /// <summary>
        /// Add a license item to the Seat table
        /// </summary>
        /// <param name="Type">Seat type</param>
        /// <param name="strServer">Server</param>
        /// <param name="strWorkstation">Workstation</param>
        /// <param name="strUserName">User name</param>
        /// <param name="RecentDate">Most recent date</param>
        /// <returns></returns>
        public static bool AddItem(int Type, string strServer, string strWorkstation, string strUserName, int RecentDate)
        {
            // Inserts one row with all values sent as parameters. CreateDate is always today's
            // date as a Julian int, while RecentDate comes from the caller. Returns false when the
            // connection is not open, otherwise the result of Execute.
            using (Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string strSql =
                        "INSERT INTO Seat " +
                        "(SeatType, Server, Workstation, UserName, RecentDate, CreateDate) " +
                        "VALUES (@seatType, @server, @workstation, @userName, @recentDate, @createDate)";

                    SqlParams sqlParams = new SqlParams(
                        new ZendeLiaSqlParam("@seatType", Type, SqlDbType.Int),
                        new ZendeLiaSqlParam("@server", strServer, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@workstation", strWorkstation, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@userName", strUserName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@recentDate", RecentDate, SqlDbType.Int),
                        new ZendeLiaSqlParam("@createDate", DateTime.Today.ToJulian(), SqlDbType.Int));
                    return sql.Execute(strSql, sqlParams);
                }
            }
            return false;

        }

        /// <summary>
        /// Unpacks a row and calls the overload below. The row must carry SeatType, Server,
        /// Workstation, UserName and RecentDate with the cast types, or the casts throw.
        /// </summary>
        public static bool UpdateItem(DataRow row)
        {
            return UpdateItem(
                (int)row["SeatType"],
                (string)row["Server"],
                (string)row["Workstation"],
                (string)row["UserName"],
                (int)row["RecentDate"]);
        }

        /// <summary>
        /// Changes only UserName and RecentDate on the row found by the three key columns.
        /// CreateDate keeps the value AddItem gave it.
        /// </summary>
        public static bool UpdateItem(int Type, string strServer, string strWorkstation, string strUserName, int RecentDate)
        {
            using (Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string strSql =
                        "UPDATE Seat SET " +
                        "UserName = @userName, " +
                        "RecentDate = @recentDate " +
                        "WHERE SeatType = @seatType AND Server = @server AND Workstation = @workstation";

                    SqlParams sqlParams = new SqlParams(
                        new ZendeLiaSqlParam("@userName", strUserName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@recentDate", RecentDate, SqlDbType.Int),
                        new ZendeLiaSqlParam("@seatType", Type, SqlDbType.Int),
                        new ZendeLiaSqlParam("@server", strServer, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@workstation", strWorkstation, SqlDbType.VarChar));
                    return sql.Execute(strSql, sqlParams);
                }
            }
            return false;
        }

        /// <summary>
        /// Remove a license item from the Seat table
        /// </summary>
        /// <param name="strNameOrDirectory">String</param>
        /// <param name="Row">Data Row</param>
        /// <returns></returns>
        public override bool DeleteItem(string strNameOrDirectory, DataRow Row)
        {
            // Deletes by the three key values taken from Row. Returns false when the connection is
            // not open.
            using (Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string strSql =
                        "DELETE FROM Seat WHERE " +
                        "SeatType = @seatType AND " +
                        "Server = @server AND " +
                        "Workstation = @workstation";

                    SqlParams sqlParams = new SqlParams(
                        new ZendeLiaSqlParam("@seatType", Row["SeatType"], SqlDbType.Int),
                        new ZendeLiaSqlParam("@server", Row["Server"], SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@workstation", Row["Workstation"], SqlDbType.VarChar));

                    return sql.Execute(strSql, sqlParams);
                }
            }
            return false;
        }
        #endregion

        #region ZendeLiaGrid Methods
        public override void grid_InitialLayout()
        {
            // The base layout runs first, then the help keyword is attached below.
            base.grid_InitialLayout();
            // Help opens the page named after this class, and only when the grid sits on an
            // ZendeLiaForm.
            if (this.grid.FindForm() as ZendeLiaForm != null)
                ((ZendeLiaForm)this.grid.FindForm()).help.SetHelpKeyword(this.grid, string.Format("{0}.htm", this.GetType().Name));
        }
        #endregion
    }
}
