/*
 * Turns the tables and columns of a DataSet into CREATE TABLE statements for either a Pervasive or
 * SQL Server provider, chosen by the shared userVars.providerType setting. Callers first run
 * CreateDatabase, which passes the stored server, name and path to the static Sql.CreateDatabase.
 * They then run PopulateDatabase, which constructs an Sql instance for that server and database
 * and walks every table. For each table it drops any existing table of that name, maps each
 * column's CLR type to a provider SQL type, and executes the assembled statement. An unmapped type
 * or a failed statement stops the run with false, and Dispose releases both the DataSet and the
 * Sql instance.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace ZendeLia
{
    public class CreateDatabaseFromXSD : IDisposable
    {
        /// <summary>
        /// Stays null until PopulateDatabase runs, so CreateTables and DropExistingTable check for
        /// null before using it.
        /// </summary>
        private Sql _sql;
        private string _server;
        private string _dbName;
        private string _dbPath;
        /// <summary>
        /// Owned by this object once passed in: Dispose disposes it, so the caller should not use
        /// the supplied DataSet afterwards.
        /// </summary>
        private DataSet _dataSet;

        public CreateDatabaseFromXSD(string ServerName, string DatabaseName, DataSet SourceDataSet, string DatabasePath = "")
        {
            _server = ServerName;
            _dbName = DatabaseName;
            _dataSet = SourceDataSet;
            _dbPath = DatabasePath;
        }

        public void Dispose()
        {
            _dataSet.Dispose();
            // Null when PopulateDatabase was never called.
            if(_sql != null)
                _sql.Dispose();
        }

        /// <summary>
        /// Create the database on the specified server using the specified parameters
        /// </summary>
        /// <returns></returns>
        public bool CreateDatabase()
        {
            return Sql.CreateDatabase(userVars.providerType, _server, _dbName, _dbPath, false);
        }

        /// <summary>
        /// Populate the created database using the provided data set as the reference file
        /// </summary>
        /// <returns></returns>
        public bool PopulateDatabase()
        {
            // Connects by server and database name, so the database made by CreateDatabase is the
            // target; if the connection isn't open, CreateTables returns false before any table is
            // touched.
            _sql = new Sql(_server, _dbName);
            return CreateTables(_dataSet.Tables);
        }

        #region Data Set Creation

        private bool CreateTables(DataTableCollection tables)
        {
            if (_sql == null || !_sql.ConnectionOpen)
                return false;

            // Tables are handled one at a time; a failure returns false at once and leaves any
            // tables already created earlier in this loop in place.
            foreach (DataTable t in tables)
            {
                //Get rid of the exisitng tables
                if (!DropExistingTable(t.TableName))
                    return false;

                // The key array is emitted as a table constraint after the columns unless an
                // auto-increment column already declares the primary key.
                DataColumn[] cols = t.PrimaryKey; //This is the primary key for the table

                //First we create the table
                StringBuilder sb = new StringBuilder();
                // Table and column names are wrapped in double quotes, so a table Orders with one
                // int column Id (AllowDBNull false, no key) yields CREATE TABLE "Orders" ("Id"
                // INTEGER NOT NULL );
                sb.Append("CREATE TABLE \"");
                sb.Append(t.TableName);
                sb.Append("\" (");

                for (int i = 0; i < t.Columns.Count; i++)
                {
                    //Determine type of the column
                    string provSQLType = CLRTypeToSQLType(t.Columns[i]);

                    // An unmapped type such as Decimal aborts this table and all the remaining
                    // ones.
                    if (string.IsNullOrEmpty(provSQLType))
                        return false;

                    if (i > 0) //i.e. it ain't the first member of the schema
                        sb.Append(", ");
                    
                    sb.Append("\"");
                    sb.Append(t.Columns[i].ColumnName);
                    sb.Append("\"");

                    sb.Append(" ");
                    sb.Append(provSQLType);
                    sb.Append(" ");

                    if (!t.Columns[i].AllowDBNull)
                    {
                        sb.Append("NOT NULL ");
                    }
                    // String defaults are quoted with embedded quotes doubled, so "it's" becomes
                    // DEFAULT 'it''s'. DBNull defaults emit nothing; other values are written in
                    // invariant form.
                    if (t.Columns[i].DefaultValue != null)
                    {
                        if (t.Columns[i].DefaultValue is string)
                        {
                            sb.Append("DEFAULT '" + t.Columns[i].DefaultValue.ToString().Replace("'", "''") + "'");
                        }
                        else if (t.Columns[i].DefaultValue is bool)
                        {
                            // Booleans are written as 1 or 0 to match the BIT type they map to.
                            sb.Append("DEFAULT " + ((bool)t.Columns[i].DefaultValue ? "1" : "0"));
                        }
                        else if (t.Columns[i].DefaultValue is DateTime)
                        {
                            // Dates use a fixed invariant pattern, so a default of noon on a given
                            // day becomes DEFAULT 'yyyy-MM-dd 12:00:00' with the digits filled in,
                            // whatever the machine's culture.
                            sb.Append("DEFAULT '" + ((DateTime)t.Columns[i].DefaultValue).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
                        }
                        else if (t.Columns[i].DefaultValue != DBNull.Value)
                        {
                            sb.Append("DEFAULT " + Convert.ToString(t.Columns[i].DefaultValue, CultureInfo.InvariantCulture));
                        }
                    }
                    // The identity clause is appended after the type, NOT NULL and default text
                    // already written for the column; an unknown provider throws here rather than
                    // returning false.
                    if (t.Columns[i].AutoIncrement)
                    {
                        switch(userVars.providerType)
                        {
                            case DBProviderType.Pervasive:
                                sb.Append("INTEGER NOT NULL IDENTITY PRIMARY KEY");
                            break;
                            case DBProviderType.SqlServer:
                                sb.Append("IDENTITY PRIMARY KEY");
                            break;
                            default:
                                throw new NotImplementedException("Unknown provider type in CreateDatabaseFromXSD: " + userVars.providerType.GetDescription());
                        }
                        
                    }
                }

                // For key columns Id and Code this appends , PRIMARY KEY ("Id", "Code") before the
                // closing parenthesis.
                if (cols != null && cols.Length > 0 && !t.Columns.Cast<DataColumn>().Any(c => c.AutoIncrement))
                    sb.Append(", PRIMARY KEY (\"" + string.Join("\", \"", cols.Select(c => c.ColumnName).ToArray()) + "\")");

                sb.Append(");");

                //Now execute the built statement
                if (!_sql.Execute(sb.ToString()))
                    return false;
            }

            return true;
        }
        #endregion

        private string CLRTypeToSQLType(System.Data.DataColumn column)
        {
            // Matching uses the lowercased CLR type name, so System.Int32 gives "int32" and maps
            // to INTEGER, and a byte array reports "Byte[]", which becomes "byte[]".
            string type = column.DataType.Name.ToLower();

            switch (type)
            {
                case "byte[]":
                    switch(userVars.providerType)
                    {
                        case DBProviderType.Pervasive:
                            return "LONGVARBINARY";
                        case DBProviderType.SqlServer:
                            return "VARBINARY(MAX)";
                        default:
                            throw new NotImplementedException("Unknown provider type in CreateDatabaseFromXSD: " + userVars.providerType.GetDescription());
                    }
                case "string":
                    switch(userVars.providerType)
                    {
                        case DBProviderType.Pervasive:
                            // A MaxLength of 50 gives VARCHAR(50); 10000 exceeds 8000 and gives
                            // LONGVARCHAR here, or VARCHAR(MAX) on SQL Server.
                            if (column.MaxLength <= 8000)
                                return "VARCHAR(" + column.MaxLength + ")";
                            else
                                return "LONGVARCHAR";
                        case DBProviderType.SqlServer:
                            if (column.MaxLength <= 8000)
                                return "VARCHAR(" + column.MaxLength + ")";
                            else
                                return "VARCHAR(MAX)";
                        default:
                            throw new NotImplementedException("Unknown provider type in CreateDatabaseFromXSD: " + userVars.providerType.GetDescription());
                    }
                case "boolean":
                case "bool":
                    return "BIT";
                case "datetime":
                    return "DATETIME";
                case "double":
                case "float":
                    // Pervasive gets DOUBLE and every other provider FLOAT, without the
                    // unknown-provider exception used in the cases above.
                    if(userVars.providerType == DBProviderType.Pervasive)
                        return "DOUBLE";
                    else
                        return "FLOAT";
                case "int64":
                case "long":
                    return "BIGINT";
                case "int32":
                case "int":
                    return "INTEGER";
                case "int16":
                case "short":
                    return "SMALLINT";
                case "sbyte":
                case "byte":
                    return "TINYINT";
            }
            // Null marks an unsupported type, and CreateTables treats it as failure.
            return null;
        }

        /// <summary>
        /// Drops the table from the NEW database if it already exists.
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private bool DropExistingTable(string tableName)
        {
            // True lets the caller go on: there is no connection, the table is absent, or the DROP
            // succeeded; the result is false only when the DROP statement fails.
            return (_sql == null)
                || !_sql.ConnectionOpen || !_sql.TableExists(tableName) || _sql.Execute("DROP TABLE \"" + tableName + "\";");
        }
    }
}
