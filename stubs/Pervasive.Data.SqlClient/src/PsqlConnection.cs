// Stand-in for the Pervasive PSQL ADO.NET provider's PsqlConnection: Host/DatabaseName name a database of the local
// engine stand-in, whose data is one SQLite file, opened through Mono.Data.Sqlite. Only the members the project calls.
//
// Where the databases are: the folder named by the environment variable OP10_DB_FOLDER, else
// <local application data>/zendelia/databases. Database "Name" is the file <folder>/<name in lower case>/Name.mkd;
// the engine's admin stand-in (stubs/Pervasive.DTI, w3dbav78) creates, lists and drops them there, and gives
// <folder>/<name in lower case> as the database's dictionary path. The names under the folder are in lower case
// because PervasiveDti.GetDbPath lowers the path it is given, and Linux file names keep their case.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Pervasive.AdoNetSql;

namespace Pervasive.Data.SqlClient
{
    public sealed class PsqlConnection : DbConnection
    {
        private string _connectionString = "";
        private string _host = "";
        private string _database = "";
        private string _file;
        private SqliteConnection _own;

        // The engine locks records, so a second connection of a process goes on while the first holds a transaction
        // (070's UpsertData writes a note on one); SQLite locks the whole file, so while a connection of this thread
        // holds a transaction on a file, this thread's other connections to that file run their statements in it.
        [ThreadStatic] private static Dictionary<string, SqliteTransaction> _transactions;

        internal SqliteConnection Inner
        {
            get
            {
                SqliteTransaction open = null;
                return _own != null && _transactions != null && _transactions.TryGetValue(_file, out open) && open.Connection?.State == ConnectionState.Open ? open.Connection : _own;
            }
        }

        static PsqlConnection()
        {
            PsqlFunctions.Register();
        }

        private static string DatabaseFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("OP10_DB_FOLDER");
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "zendelia", "databases")
                    : folder;
            }
        }

        // The SQLite file of a database, or null when the engine has no database of that name.
        private static string DatabaseFile(string name)
        {
            string dir = Path.Combine(DatabaseFolder, name.ToLowerInvariant());
            return Directory.Exists(dir)
                ? Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileName(f).Equals(name + ".mkd", StringComparison.OrdinalIgnoreCase))
                : null;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                _host = builder.TryGetValue("Host", out object host) ? Convert.ToString(host) : "";
                _database = builder.TryGetValue("DatabaseName", out object database) ? Convert.ToString(database) : "";
                _connectionString = value ?? "";
            }
        }

        public override string Database { get { return _database; } }
        public override string DataSource { get { return _host; } }
        public override string ServerVersion { get { return SqliteConnection.SQLiteVersion; } }
        public override ConnectionState State { get { return _own?.State ?? ConnectionState.Closed; } }

        public override void Open()
        {
            // The stand-in engine serves this machine only.
            if (!string.IsNullOrEmpty(_host) && !_host.Equals("localhost", StringComparison.OrdinalIgnoreCase) &&
                !_host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase) && _host != "127.0.0.1")
                throw new PsqlException("Server '" + _host + "' cannot be reached: only the local engine is available.");

            string file = string.IsNullOrEmpty(_database) ? null : DatabaseFile(_database);
            if (file == null)
                throw new PsqlException("Database '" + _database + "' does not exist on the local engine.");

            // WAL lets one connection write while another still reads, as the engine does.
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder { DataSource = file, FailIfMissing = true };
            _file = file;
            _own = new SqliteConnection(builder.ConnectionString + ";Journal Mode=WAL");
            try
            {
                _own.Open();
                using (SqliteCommand cmd = _own.CreateCommand())
                {
                    cmd.CommandText = PsqlFunctions.CatalogViews(Path.GetFileName(file));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex)
            {
                _own.Dispose();
                _own = null;
                throw new PsqlException(ex.Message, ex);
            }
        }

        public override void Close()
        {
            _own?.Close();
            _own = null;
        }

        public override void ChangeDatabase(string databaseName)
        {
            Close();
            _database = databaseName;
            Open();
        }

        // Connections are not pooled by the stand-in; this releases any SQLite keeps.
        public static void ClearAllPools()
        {
            SqliteConnection.ClearAllPools();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            SqliteConnection inner = Inner;
            SqliteTransaction transaction = inner.BeginTransaction();
            if (inner == _own)
                (_transactions ?? (_transactions = new Dictionary<string, SqliteTransaction>()))[_file] = transaction;
            return new PsqlTransaction(this, transaction, isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new PsqlCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
