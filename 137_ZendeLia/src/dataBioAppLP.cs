/*
 * Presents the parameter values of one facility's bio-site entry as an editable grid and saves
 * each edit back to the BioAppLP table. The constructor captures the facility name, bio site name,
 * sort key, date and security level. sqlContent uses the sort key and facility to build the query,
 * and dt_Patch merges each row's raw value, type and decimals into a single TypedData Value
 * column. When a Value cell changes, dt_ColumnChanged calls UpdateItem, which deletes, updates or
 * inserts the stored value and then recalculates daily values for the captured date. The row is
 * accepted if that succeeds and rejected if it fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public class dataBioAppLP : dataBaseClass
    {
        /// <summary>
        /// Serves as both BaseName and TableName, and as the grid ID, prefixed with "Pkl" when a
        /// picking list is present.
        /// </summary>
        public const string Name = "BioAppLP";
        private bool _allowFacChange;
        private string _rowFacName = "";
        private string _rowBioSiteName = "";
        /// <summary>
        /// Becomes the Sort filter in sqlContent, so every loaded row carries this sort value.
        /// </summary>
        private short _rowSort;
        /// <summary>
        /// While this stays Blank, UpdateItem writes nothing and returns false, so every Value edit
        /// is rolled back.
        /// </summary>
        private TypedDate _rowDate = TypedDate.Blank;
        /// <summary>
        /// Levels below ViewOnly lock every cell in grid_FetchCellProperties.
        /// </summary>
        private SecurityType _SecurityLevel;
        #region Properties

        #region Overriden Properties
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        public override string BaseName
        {
            get { return Name; }
        }

        public override string[] TableKey
        {
            get { return new String[] { "ID" };}
        }

        public override string TableName
        {
            get { return Name; }
        }

        #endregion



        #endregion Properties

        #region Constructors

        /// <summary>
        /// The casts unbox column values directly, so Sort must hold a short and Security an int,
        /// or the cast throws. A null row gives the same defaults as the parameterless constructor.
        /// </summary>
        public dataBioAppLP(DataRow row)
        {
            if (row != null)
            {
                // "as string" yields null for DBNull, whereas the explicit constructor turns null
                // into "".
                _rowFacName = row["FacName"] as string;
                _rowBioSiteName = row["BioSiteName"] as string;
                _rowSort = (short)row["Sort"];
                _rowDate =  (TypedDate)row["Date"];
                _SecurityLevel  = (SecurityType)(int)row["Security"];
            }
            else
            {
                _rowFacName = "";
                _rowBioSiteName = "";
                _rowSort = 0;
                _rowDate = TypedDate.Blank;
                _SecurityLevel = SecurityType.NoAccess;
            }
        }

        public dataBioAppLP()
            : this("", "", 0, TypedDate.Blank, SecurityType.NoAccess)
        { }

        /// <summary>
        /// Null or empty names are stored as "", so later string handling never sees null here.
        /// </summary>
        public dataBioAppLP(string FacName, string BioSiteName, short Sort, TypedDate Date, SecurityType SecurityLevel)
        {
            _rowFacName = string.IsNullOrEmpty(FacName) ? "" : FacName;
            _rowBioSiteName = string.IsNullOrEmpty(BioSiteName) ? "" : BioSiteName;
            _rowSort = Sort;
            _rowDate = Date;
            _SecurityLevel = SecurityLevel;
        }

        #endregion Constructors

        #region Overriden Methods

        /// <summary>
        /// The argument o is ignored; the query depends only on _rowSort and _rowFacName, and the
        /// numeric sort key is concatenated as text.
        /// </summary>
        public override string sqlContent(object o)
        {
            // The query is filtered to one sort key and to parameters flagged for application
            // entry; the facility name is looked up for the directory put in {0}, and {1} is
            // passed null.
            return dataFacility.FacilitySql("SELECT "
                + " Sort, '{1}' AS BioSiteName, t1.ParName, ParDecimal, "
                + " Value AS \"~Value\", CAST(Type AS INTEGER) AS Type, CAST(ApplicationEntry AS INTEGER) AS ApplicationEntry "

                + " FROM \"LP\" AS t1"
                + " LEFT OUTER JOIN \"{0}BioApp\" AS t2 ON t1.LocName = t2.BioSiteName"
                + " LEFT OUTER JOIN \"BioAppLP\" AS t3 ON t2.Sort = t3.ID AND t1.FacDir = t3.FacDir AND t1.ParName = t3.ParName"

                + " WHERE Sort = " + _rowSort.ToString()
                + " AND ApplicationEntry <> 0"
                + " AND t1.FacDir = '{0}'",
                 _rowFacName, null);
        }

        /// <summary>
        /// Afterwards the grid sees one Value column holding a TypedData built from ~Value, Type
        /// and ParDecimal, and both source columns are dropped. A table with no columns is left
        /// untouched.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Count > 0)
            {
                dt.Columns["Type"].ReadOnly = false;
                dt.Columns.Add("Value", typeof(TypedData));
                foreach (DataRow row in dt.Rows)
                {
                    row["Value"] = new TypedData(row["~Value"], row["Type"], row["ParDecimal"]);
                }
                dt.Columns.Remove("Type");
                dt.Columns.Remove("~Value");
            }
        }

        /// <summary>
        /// A detached row is never saved. Accepting on success makes the new value the row's
        /// original; rejecting restores the previous value.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.IsRejectChanging())
                return;

            if (e.Row.RowState != DataRowState.Detached)
            {
                if (UpdateItem(e))
                    e.Row.AcceptChanges();
                else
                    e.Row.RejectChanges();
            }
        }

        public override void grid_InitialLayout()
        {
            // The help keyword is the runtime type name plus ".htm", for example
            // "dataBioAppLP.htm".
            if (grid.FindForm() is ZendeLiaForm)
            {
                (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, GetType().Name + ".htm");
            }
            
            grid.ZendeLia_ID = dlgPickList == null ? BaseName : "Pkl" + BaseName;
            if (grid.Columns.Count > 0)
            {
                // Rows come from the LP parameter list, so users may only edit values, not add or
                // remove rows.
                grid.ZendeLia_AllowAddRows = false;
                grid.ZendeLia_AllowRemoveRows = false;
                grid.Splits[0].DisplayColumns["BioSiteName"].Locked = true;
                grid.Splits[0].DisplayColumns["ParName"].Locked = true;
                // These columns are hidden only from the display; UpdateItem still reads Sort from
                // the row data.
                grid.Splits[0].DisplayColumns.Remove("ParDecimal");
                grid.Splits[0].DisplayColumns.Remove("ApplicationEntry");
                grid.Splits[0].DisplayColumns.Remove("Sort");                
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }

        /// <summary>
        /// Each cell is locked for levels ordered below ViewOnly, so such users can see values but
        /// not edit them.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            if (_SecurityLevel < SecurityType.ViewOnly)
            {
                e.Locked = true;
                e.RowLocked = true;
                e.TextLocked = true;
            }
        }

        /// <summary>
        /// Handles only the Value column; edits to any other column go to the base implementation.
        /// It returns false when the date is blank or the connection is not open.
        /// </summary>
        public override bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName, string strTableName, string[] TableKey)
        {
            bool retVal = false;
            if (e.Column.ColumnName == "Value")
            {
                if (_rowDate.Value != TypedDate.Blank.Value)
                {
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            string cmd = "";
                            // The facility directory is resolved on each call from the facility
                            // name and becomes part of the row key.
                            string facDir = dataFacility.FacilityDir(_rowFacName, sql, null);
                            TypedData.DataType dataType = ((TypedData)e.Row["Value"]).Type;
                            dataLP.ApplicationEntry type = (dataLP.ApplicationEntry)e.Row["ApplicationEntry"];
                            // Sort is unboxed as a short and widened to int for @id. Together with
                            // @facDir and @parName it forms the key shared by DELETE, SELECT,
                            // UPDATE and INSERT.
                            SqlParams sqlparams = new SqlParams(
                                new ZendeLiaSqlParam("@id", (int)(short)e.Row["Sort"], SqlDbType.Int),
                                new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@parName", e.Row["ParName"], SqlDbType.VarChar));

                            // A blank type or blank value means the cell was cleared, so the
                            // stored row is deleted rather than written as blank.
                            if (dataType == TypedData.DataType.Blank || ((TypedData)e.Row["Value"]).Value == TypedData.Blank.Value)
                            {
                                cmd = "DELETE FROM BioAppLP" +
                                    " WHERE ID = @id" +
                                    " AND FacDir = @facDir" +
                                    " AND ParName = @parName";
                                retVal = sql.Execute(cmd, sqlparams);
                            }
                            else
                            {
                                sqlparams.Add("@value", ((TypedData)e.Row["Value"]).Value, SqlDbType.Float);
                                sqlparams.Add("@dataType", (int)dataType, SqlDbType.Int);
                                // An existence check on the three-part key chooses UPDATE when a
                                // row is found and INSERT when none is.
                                cmd = "SELECT 1 FROM BioAppLP" +
                                    " WHERE ID = @id" +
                                    " AND FacDir = @facDir" +
                                    " AND ParName = @parName";
                                if (sql.ReadObject(cmd, sqlparams) != null)
                                {
                                    cmd = "UPDATE BioAppLP SET" +
                                        " Value = @value," +
                                        " Type = @dataType" +
                                        " WHERE ID = @id" +
                                        " AND FacDir = @facDir" +
                                        " AND ParName = @parName";
                                    retVal = sql.Execute(cmd, sqlparams);
                                }
                                else
                                {
                                    cmd = "INSERT INTO BioAppLP ("
                                        + "ID, "
                                        + "FacDir, "
                                        + "ParName, "
                                        + "Value, "
                                        + "Type) " +
                                        "VALUES ("
                                        + "@id, @facDir, @parName, @value, @dataType)";
                                    retVal = sql.Execute(cmd, sqlparams);
                                }
                            }
                            // Because of &&, the recalculation runs only after a successful write.
                            // If it returns false, the grid rejects the edit even though the
                            // database write has already run.
                            retVal = retVal && (new dataBioApp(_rowFacName).RecalculateUDFDaily(_rowFacName, _rowBioSiteName, e.Row["ParName"] as string, _rowDate.Value.ToDateTime(), sql));
                        }
                    }
                }

                return retVal;
            }
            else
                return base.UpdateItem(strNameOrDirectory, e, o, oName, strTableName, TableKey);
        }

        #endregion Overriden Methods
    }
}
