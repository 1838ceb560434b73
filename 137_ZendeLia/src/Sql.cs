/*
 * Wraps one database connection and one reusable command for either a Pervasive or a SQL Server
 * backend, chosen by DBProviderType, and adds static helpers for server discovery, database
 * creation and deletion, backups and the Options key/value table. A constructor stores the server
 * and database names, then Init builds a connection string and opens the connection, recording
 * failures in LastError instead of throwing. Every query method clears and reuses the single
 * Command, so calls on one instance run one at a time, and a reader must be disposed before the
 * next query. Most static helpers open a short-lived Sql of their own inside a using block.
 */
using Microsoft.Win32;
using Pervasive.Data.SqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace ZendeLia
{
    /// <summary>
    /// Each instance holds one live connection and command pair: the Pervasive pair (_dbConnection,
    /// _dbCommand) or the SQL Server pair (_sqlConnection, _sqlCommand), never both, and the public
    /// Connection, Command and CurrentTransaction properties pick the pair from ProviderType.
    /// Dispose closes and disposes that pair, which is why the code in this class wraps every
    /// instance it creates in a using block.
    /// </summary>
    public class Sql : IDisposable
    {
        // mkde integration ////////////////////////////////////////////////
        private string _dbLicenseName = null;
        // END mkde integration ////////////////////////////////////////////

        public DBProviderType ProviderType { get { return _providerType; } }
        /// <summary>
        /// Returns the name that Init standardized, so a local machine name, a loopback address or
        /// a local IP comes back as localhost rather than as the value passed to the constructor.
        /// </summary>
        public string ServerName { get { return _serverName; } }
        /// <summary>
        /// Starts as the constructor argument and is replaced by ChangeDatabase only after a switch
        /// that leaves the connection open, so it names the database the connection is actually
        /// using.
        /// </summary>
        public string DatabaseName { get { return _dbName; } }

        // mkde integration ////////////////////////////////////////////////
        public string dbLicenseNameFromDbName
        {
            // The lookup runs only when nothing is cached and the connection is open; with a
            // closed connection the getter returns the cached value, which is null until a lookup
            // has run or the setter was used. If the conversion yields null, the next read queries
            // again.
            get
            {
                if (_dbLicenseName == null && this.Connection != null && this.Connection.State == ConnectionState.Open)
                {
                    // get license number from the database
                    string strQuery = "SELECT Value FROM \"Options\" WHERE OptionName = 'LicenseNum'";
                    // ReadString turns a missing row, a NULL or a non-string Value into an empty
                    // string, so the conversion receives an empty string rather than null when
                    // LicenseNum is absent from the Options table.
                    _dbLicenseName = dataDbName.LicenseNumToDbLicenseName(ReadString(strQuery));
                }
                return _dbLicenseName;
            }
            set { _dbLicenseName = value; }
        }
        public string DbPath
        {
            // Resolves the database folder lazily. _dbPath starts as an empty string, so the first
            // read always performs the lookup; TableExists with FileMustExist and SetOwner build
            // table file paths from this value.
            get
            {
                if (string.IsNullOrEmpty(_dbPath))
                {
                    // For Pervasive, PervasiveDti.GetDbPath fills _dbPath through its ref
                    // argument; if it leaves the field empty, the lookup is repeated on the next
                    // read because the empty check above still passes.
                    if (this.ProviderType == DBProviderType.Pervasive)
                    {
                        PervasiveDti pervasiveDti = new PervasiveDti();
                        pervasiveDti.GetDbPath(_serverName, _dbName, ref _dbPath);
                    }
                    else
                    {
                        // SQL Server databases have no file folder here, so the value stays empty
                        // and the lookup is never retried with anything other than this empty
                        // result.
                        _dbPath = "";
                    }
                }
                return _dbPath;
            }
        }
        // END mkde integration ////////////////////////////////////////////

        #region Sql and Command Objects

        public DbConnection Connection
        {
            get
            {
                // Init assigns only the field that matches ProviderType, so the other one stays
                // null; code that reads Connection always gets the active connection or null.
                if (this.ProviderType == DBProviderType.Pervasive)
                    return _dbConnection;
                else
                    return _sqlConnection;
            }
        }
        /// <summary>
        /// Created through the Pervasive provider factory in Init; _sqlConnection below is typed as
        /// SqlConnection so SQL Server-specific members such as SqlTransaction can be used without
        /// casts.
        /// </summary>
        private DbConnection _dbConnection;
        private SqlConnection _sqlConnection;

        public DbCommand Command
        {
            get
            {
                // Every query method goes through this single command: it clears Parameters, sets
                // CommandText and executes, so whatever a previous call left on it, such as an
                // open reader, affects the next call.
                if (this.ProviderType == DBProviderType.Pervasive)
                    return _dbCommand;
                else
                    return _sqlCommand;
            }
        }
        private DbCommand _dbCommand;
        private SqlCommand _sqlCommand;

        /// <summary>
        /// Non-null only between BeginTransaction and a commit or rollback that ran while the
        /// connection was open; BeginTransaction throws while it is set, so at most one transaction
        /// exists per instance.
        /// </summary>
        public DbTransaction CurrentTransaction
        {
            get
            {
                if (this.ProviderType == DBProviderType.Pervasive)
                    return _dbCurrentTransaction;
                else
                    return _sqlCurrentTransaction;
            }
        }
        private DbTransaction _dbCurrentTransaction;
        private SqlTransaction _sqlCurrentTransaction;

        /// <summary>
        /// Seconds, as ADO.NET command timeouts are; the default is 60.
        /// </summary>
        public int CommandTimeout
        {
            get { return _commandTimeout; }
            set
            {
                // The value is always stored but pushed to the live command only when that
                // command's connection is open; otherwise the command keeps its old timeout until
                // Init runs and copies _commandTimeout after opening.
                _commandTimeout = value;
                if (this.Command != null && this.Command.Connection.State == ConnectionState.Open)
                    this.Command.CommandTimeout = value;
            }
        }

        /// <summary>
        /// Gates every error dialog and log line raised by instance methods; LastError is recorded
        /// either way, so code that turns this off must read LastError to learn about failures.
        /// </summary>
        public bool ShowErrors
        {
            get { return _showErrors; }
            set { _showErrors = value; }
        }

        /// <summary>
        /// Query methods reset it to null on entry, directly or through ExecuteScalar, so it
        /// reflects only the most recent call; after a failed Init it holds the connection error.
        /// </summary>
        public Exception LastError { get { return _lastError; } }
        private Exception _lastError;

        /// <summary>
        /// False when Connection is null as well as when it is not open; connection failures in
        /// Init are caught rather than thrown, so this is the check callers make right after
        /// constructing an instance.
        /// </summary>
        public bool ConnectionOpen { get { return this.Connection?.State == ConnectionState.Open; } }
        #endregion

        #region Constructors
        /// <summary>
        /// The short constructors take the provider, and where not given the server and database,
        /// from userVars, and show errors unless told otherwise; all of them end in the
        /// four-argument constructor.
        /// </summary>
        public Sql() :
            this(userVars.providerType, userVars.serverName, userVars.dbName, true)
        { }
        public Sql(bool ShowErrors) :
            this(userVars.providerType, userVars.serverName, userVars.dbName, ShowErrors)
        { }
        public Sql(string ServerName, string DbName) :
            this(userVars.providerType, ServerName, DbName, true)
        { }
        public Sql(string ServerName, string DbName, bool ShowErrors) :
            this(userVars.providerType, ServerName, DbName, ShowErrors)
        { }

        /// <summary>
        /// Readonly because the connection pair is fixed once Init has run; every constructor
        /// chains to the main one, which overwrites this SqlServer default.
        /// </summary>
        private readonly DBProviderType _providerType = DBProviderType.SqlServer;
        private string _serverName = "";
        private string _dbName = "";
        private string _dbPath = "";
        /// <summary>
        /// Applied to the command after a successful Open and, for Pervasive, also passed in the
        /// connection string as InitialCommandTimeout.
        /// </summary>
        private int _commandTimeout = 60;
        private bool _showErrors = true;
        /// <summary>
        /// Stores the raw names, then hands everything else to Init; a constructed instance can
        /// therefore hold a closed connection when the database name is empty or opening failed.
        /// </summary>
        public Sql(DBProviderType ProviderType, string ServerName, string DbName, bool ShowErrors = true)
        {
            _serverName = ServerName;
            _dbName = DbName;
            _showErrors = ShowErrors;
            _providerType = ProviderType;
            Init();
        }
        /// <summary>
        /// Public, so calling it again replaces the connection and command objects and reconnects
        /// with the current field values.
        /// </summary>
        public void Init()
        {
            _lastError = null;

            // The connection and command are created before the early return below, so Dispose and
            // the query methods find objects to work with even when no database name is set and
            // nothing is opened.
            if (this.ProviderType == DBProviderType.Pervasive)
            {
                DbProviderFactory pervasiveFactory = DbFactory.GetFactory(this.ProviderType);
                _dbConnection = pervasiveFactory.CreateConnection();
                _dbCommand = _dbConnection.CreateCommand();
            }
            else
            {
                _sqlConnection = new SqlConnection();
                _sqlCommand = _sqlConnection.CreateCommand();
            }

            // Standardizing here means every local alias produces the same Host or Data Source
            // value, and identical connection strings share one connection pool.
            _serverName = StandardizedServerName(_serverName);

            // Without a database name there is nothing to open, so the instance keeps a closed
            // connection and ConnectionOpen reports false; the null checks cover a provider
            // factory that yields no connection or command.
            if (string.IsNullOrEmpty(_dbName) ||
                (this.ProviderType == DBProviderType.Pervasive && (_dbConnection == null || _dbCommand == null)) ||
                (this.ProviderType == DBProviderType.SqlServer && (_sqlConnection == null || _sqlCommand == null)))
                return;

            // A plain DbConnectionStringBuilder accepts any keyword without validation, so the
            // Pervasive keys below are passed through as written and are only checked by the
            // provider when the string is assigned or the connection opened.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            switch (this.ProviderType)
            {
                case DBProviderType.Pervasive:
                    {
                        builder.Add("Host", _serverName);
                        builder.Add("DatabaseName", _dbName);
                        // The connection timeout comes from userVars.DatabaseTimeout while the
                        // command timeout comes from this instance, so the two can differ.
                        builder.Add("ConnectionTimeout", userVars.DatabaseTimeout);
                        builder.Add("EnableIPV6", true);
                        builder.Add("InitialCommandTimeout", _commandTimeout);
                        // Pooling up to 200 connections matters because the static helpers and the
                        // backup code open many short-lived instances against the same server and
                        // database, often one per row.
                        builder.Add("MaxPoolSize", 200);
                        builder.Add("MaxPoolSizeBehavior", "SoftCap");
                        builder.Add("MinPoolSize", 0);
                        builder.Add("PersistSecurityInfo", false);
                        builder.Add("Pooling", true);
                        builder.Add("LongDataChunkSize", 655000);    // pervasive max value

                        try
                        {
                            // Assigning ConnectionString is where the provider checks the
                            // keywords; a rejected key surfaces as an exception caught below,
                            // leaving LastError set and the connection closed.
                            _dbConnection.ConnectionString = builder.ConnectionString;
                            _dbConnection.Open();
                            _dbCommand.CommandTimeout = _commandTimeout;

                            // giving all records owner permissions now so we can control access rights for different windows
                            using (DbCommand cmd = _dbConnection.CreateCommand())
                            {
                                cmd.CommandText = "SET OWNER = 'OWNER_NAME_PLACEHOLDER'";
                                // Both SET statements run on a separate command, so _dbCommand
                                // carries no leftover CommandText. A failure in either lands in
                                // the same catch as a failed Open, so LastError can be set while
                                // ConnectionOpen still reports true.
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = "SET TRUEBITCREATE=OFF";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (DbException ex)
                        {
                            // DbException is caught first so provider connection errors get the
                            // connection-specific title; any other exception gets the generic open
                            // title. Both append the connection string to the details and neither
                            // rethrows.
                            _lastError = ex;
                            if (_showErrors) ErrorHandler.Show(SharedResources.Properties.Resources.err_Connection, ex.Message + "\n\n" + _dbConnection.ConnectionString);
                        }
                        catch (Exception ex)
                        {
                            _lastError = ex;
                            if (_showErrors) ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Open, SharedResources.Properties.Resources.txt_Database), ex.Message + "\n\n" + _dbConnection.ConnectionString);
                        }
                    }
                    break;
                case DBProviderType.SqlServer:
                    {
                        // SQL Server uses Windows integrated security, so no user name or password
                        // enters the string; Load Balance Timeout 0 puts no lifetime limit on
                        // pooled connections.
                        builder.Add("Data Source", _serverName);
                        builder.Add("Initial Catalog", _dbName);
                        builder.Add("Connect Timeout", userVars.DatabaseTimeout);
                        builder.Add("Persist Security Info", false);
                        builder.Add("Integrated Security", true);
                        builder.Add("Load Balance Timeout", 0);
                        builder.Add("Pooling", true);
                        builder.Add("Max Pool Size", 200);
                        builder.Add("Min Pool Size", 0);
                        builder.Add("User Instance", false);
                        // Workstation ID sets the client host name the server records for the
                        // session, here the license machine name.
                        builder.Add("Workstation ID", ZendeLiaLicense.MachineName);

                        try
                        {
                            _sqlConnection.ConnectionString = builder.ConnectionString;
                            _sqlConnection.Open();
                            // The timeout is applied only after Open succeeds; if Open throws, the
                            // command keeps the provider default.
                            _sqlCommand.CommandTimeout = _commandTimeout;
                        }
                        catch (DbException ex)
                        {
                            _lastError = ex;
                            if (_showErrors) ErrorHandler.Show(SharedResources.Properties.Resources.err_Connection, ex.Message + "\n\n" + _sqlConnection.ConnectionString);
                        }
                        catch (Exception ex)
                        {
                            _lastError = ex;
                            if (_showErrors) ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Open, SharedResources.Properties.Resources.txt_Database), ex.Message + "\n\n" + _sqlConnection.ConnectionString);
                        }
                    }
                    break;
            }
        }

        // Dispose is used to manual close and clear our database connections
        public void Dispose()
        {
            // Parameters are cleared before the command is disposed; the order is command, then
            // connection, then transaction.
            if (this.Command != null)
            {
                if (this.Command.Parameters != null)
                    this.Command.Parameters.Clear();

                this.Command.Dispose();
            }

            if (this.Connection != null)
            {
                // Close is skipped on an already closed connection; for SQL Server, closing a
                // connection that still has an uncommitted transaction makes the server roll that
                // transaction back.
                if (this.Connection.State != ConnectionState.Closed)
                    this.Connection.Close();

                this.Connection.Dispose();
            }

            // A transaction the caller left open is disposed here too, after its connection has
            // been closed.
            if (this.CurrentTransaction != null)
                this.CurrentTransaction.Dispose();

            GC.SuppressFinalize(this);
        }
        #endregion

        #region Transaction functions
        /// <summary>
        /// The default isolation level is Serializable, the strictest level, so callers that need
        /// less locking must pass a level explicitly.
        /// </summary>
        public void BeginTransaction(IsolationLevel IsoLevel = IsolationLevel.Serializable)
        {
            if (this.CurrentTransaction != null)
                throw new InvalidOperationException("Transaction cannot be started on this connection while one already exists.");

            // When the connection is not open nothing happens and nothing is thrown, so
            // CurrentTransaction stays null; callers can test it to see whether a transaction
            // really started.
            if (this.Connection.State == ConnectionState.Open)
            {
                if (this.ProviderType == DBProviderType.Pervasive)
                {
                    _dbCurrentTransaction = _dbConnection.BeginTransaction(IsoLevel);
                    // Binding the transaction to the shared command is what makes Execute,
                    // ExecuteReader and the Read methods run inside it; SqlCommand refuses to
                    // execute on a connection with a pending transaction unless its Transaction
                    // property is set.
                    _dbCommand.Transaction = _dbCurrentTransaction;
                }
                else
                {
                    _sqlCurrentTransaction = _sqlConnection.BeginTransaction(IsoLevel);
                    _sqlCommand.Transaction = _sqlCurrentTransaction;
                }
            }
        }

        public void RollbackTransaction()
        {
            if (this.CurrentTransaction == null)
                throw new InvalidOperationException("Cannot rollback transaction until one has been started.");

            // With a closed connection the method returns without touching the stored transaction.
            if (this.Connection.State == ConnectionState.Open)
            {
                this.CurrentTransaction.Rollback();
                this.CurrentTransaction.Dispose();

                if (this.ProviderType == DBProviderType.Pervasive)
                {
                    _dbCurrentTransaction = null;
                    // Detaching the disposed transaction from the command lets later statements
                    // run outside any transaction.
                    _dbCommand.Transaction = null;
                }
                else
                {
                    _sqlCurrentTransaction = null;
                    _sqlCommand.Transaction = null;
                }
            }
        }

        public void CommitTransaction()
        {
            if (this.CurrentTransaction == null)
                throw new InvalidOperationException("Cannot commit transaction until one has been started.");

            if (this.Connection.State == ConnectionState.Open)
            {
                // After Commit and Dispose the stored field is cleared below, which is what lets
                // BeginTransaction start a new transaction on this instance.
                this.CurrentTransaction.Commit();
                this.CurrentTransaction.Dispose();

                if (this.ProviderType == DBProviderType.Pervasive)
                    _dbCurrentTransaction = null;
                else
                    _sqlCurrentTransaction = null;
            }
        }
        #endregion
        #region STATIC Helper functions

        /// <summary>
        /// True for exactly the inputs StandardizedServerName maps to localhost, including null or
        /// empty names, the machine name, the machine name after two backslashes, loopback
        /// addresses and addresses listed in userVars.LocalIPs.
        /// </summary>
        public static bool IsServerLocal(string ServerName)
        {
            return (StandardizedServerName(ServerName).Equals("localhost", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Discards the validation message; use the two-argument overload to show a user why a name
        /// was refused.
        /// </summary>
        public static bool IsValidDBName(string DatabaseName)
        {
            return IsValidDBName(DatabaseName, out _);
        }

        /// <summary>
        /// Picks the provider from userVars, not from an argument. The Pervasive branch asks
        /// PervasiveDti for the engine version; the SQL Server branch opens master with dialogs
        /// off. Null means the version could not be read: no connection, no row, a blank value, a
        /// logged exception or an unknown provider.
        /// </summary>
        public static string GetSqlVersion(string serverName)
        {
            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                    return new PervasiveDti().GetMkdeVersion(userVars.serverName, false);

                case DBProviderType.SqlServer:
                    try
                    {
                        using (Sql sql = new Sql(serverName, "master", false))
                        {
                            // sql?.ConnectionOpen == true treats a null instance and a closed
                            // connection alike; the constructor catches connection errors, so a
                            // closed connection is how an unreachable server shows up here.
                            if (sql?.ConnectionOpen == true)
                            {
                                // CONVERT to VARCHAR(50) turns the sql_variant returned by
                                // SERVERPROPERTY into a plain string column, and the value is
                                // trimmed before it is checked for blanks.
                                DataTable dataTable = sql.ReadDataTable("SELECT CONVERT(VARCHAR(50), SERVERPROPERTY('ProductVersion')) AS ProductVersion");

                                if (dataTable.Rows.Count == 1)
                                {
                                    string productVersion = dataTable.Rows[0]["ProductVersion"]?.ToString()?.Trim();

                                    if (!string.IsNullOrWhiteSpace(productVersion))
                                    {
                                        return productVersion;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError($"GetSqlVersion failed: {ex}");
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// Applies its rules in order and stops at the first failure: blank, first character not a
        /// letter, reserved sample prefix, reserved license-name shape, then forbidden punctuation.
        /// A name beginning with a digit fails the second rule; a name containing an underscore or
        /// a hyphen fails the last one; letters, digits and spaces after the first letter pass.
        /// </summary>
        public static bool IsValidDBName(string DatabaseName, out string ValidationMessage)
        {
            ValidationMessage = "";

            // name must not be empty
            if (string.IsNullOrEmpty(DatabaseName))
            {
                ValidationMessage = "Name cannot be blank";
                return false;
            }

            // name can only start with a letter
            if (!char.IsLetter(DatabaseName[0]))
            {
                ValidationMessage = "Name must start with a letter";
                return false;
            }

            // The prefix is the license application text with its first character removed,
            // upper-cased; StartsWith compares case-sensitively, so the two reserved-name checks
            // only catch names that use the prefix in upper case.
            string licensePrefix = ZendeLiaLicense.AppSplit("").Substring(1).ToUpper();

            // do not allow sample dbs to be created with this function
            if (DatabaseName.StartsWith(licensePrefix + "SAMPLE"))
            {
                ValidationMessage = "Name is reserved for sample databases";
                return false;
            }
            // do not allow new user dbs to be created with this function
            else if (DatabaseName.StartsWith(licensePrefix) && DatabaseName.Length == 9 &&
                    int.TryParse(DatabaseName.Substring(3), out int licNum))
            {
                // Reached for a name that starts with the prefix, is exactly nine characters long
                // and whose text from index 3 onward parses as an int; int.TryParse also accepts a
                // leading sign or surrounding spaces in that part.
                ValidationMessage = "Name is reserved for license databases";
                return false;
            }
            else if (DatabaseName.ContainsAny("!`~@#$%^&*()_-+={[}]|\\:;\"<,'>.?/".ToCharArray()))
            {
                // The forbidden characters are passed to ContainsAny as an array; letters, digits
                // and spaces are not in it, so they stay allowed.
                ValidationMessage = "Name contains invalid characters";
                return false;
            }

            return true;
        }

        public static string StandardizedServerName(string ServerName)
        {
            if (string.IsNullOrEmpty(ServerName) ||
                ServerName.Equals("localhost", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(ServerName, Environment.MachineName, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(ServerName, @"\\" + Environment.MachineName, StringComparison.OrdinalIgnoreCase) ||
                (IPAddress.TryParse(ServerName, out IPAddress testIp) && (IPAddress.IsLoopback(testIp) || new ArrayList(userVars.LocalIPs).Contains(testIp)))
            )
            {
                // Only the local cases are rewritten; a remote host name or a remote IP address
                // falls through to the return below as given.
                ServerName = "localhost";
            }

            return ServerName;
        }

        /// <summary>
        /// Reports whether a server answers at all, not whether a given database exists; an unknown
        /// provider returns false.
        /// </summary>
        public static bool TestConnection(DBProviderType ProviderType, string ServerName)
        {
            switch (ProviderType)
            {
                case DBProviderType.Pervasive:
                    {
                        // A Pervasive server counts as reachable only when PervasiveDti can
                        // connect and lists at least one database, so a working server with no
                        // databases still reports false.
                        bool connected = false;
                        PervasiveDti pervasiveDti = new PervasiveDti();
                        if (pervasiveDti.CanConnect(ServerName))
                        {
                            // count returned sql dbs in case no dbs exist
                            connected = (pervasiveDti.GetDbNames(ServerName).Count > 0);
                        }
                        return connected;
                    }
                case DBProviderType.SqlServer:
                    {
                        // build the connection string we will use to connect
                        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                        // master is used because every SQL Server instance has it, so the probe
                        // does not depend on any application database.
                        builder.DataSource = ServerName;
                        builder.InitialCatalog = "master";   // use "master" db
                        builder.Add("Integrated Security", true);
                        builder.Add("User Instance", false);
                        builder.Add("Workstation ID", ZendeLiaLicense.MachineName);

                        using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                        {
                            bool connected = false;

                            Stopwatch sw = new Stopwatch();
                            // Open runs on a background thread so a slow or unreachable server
                            // cannot block the caller beyond the wait below; IsBackground keeps a
                            // still-hanging thread from holding the process open when it exits.
                            Thread thread = new Thread(() =>
                            {
                                try
                                {
                                    // The stopwatch starts inside the thread, so the five-second
                                    // budget counts from the moment the thread runs; until then
                                    // ElapsedMilliseconds stays 0 and the waiting loop keeps
                                    // going.
                                    sw.Start();
                                    conn.Open();
                                    connected = true;
                                }
                                catch
                                {
                                    // ignored
                                }
                            })
                            { IsBackground = true };
                            thread.Start();

                            // wait 5 seconds for the connection to succeed
                            while (sw.ElapsedMilliseconds < 5000)
                            {
                                // Join(1) waits one millisecond per pass and returns true once the
                                // thread has finished, whether Open succeeded or threw; a connect
                                // that takes longer than five seconds leaves connected false.
                                if (thread.Join(1))
                                    break;
                            }

                            // ClearAllPools drops pooled SQL Server connections for every
                            // connection string in the process, not only this one, so the probe
                            // leaves no pooled connection behind.
                            SqlConnection.ClearAllPools();
                            return connected;
                        }
                    }
                default:
                    return false;
            }
        }
        #endregion
        #region COMMON Helper functions
        /// <summary>
        /// Switches only when the connection is open and DatabaseExists finds the name on the
        /// stored server using the provider from userVars; that check opens a connection of its own
        /// to list the databases. A name that is not found changes nothing and records no error.
        /// </summary>
        public void ChangeDatabase(string DatabaseName)
        {
            _lastError = null;

            if (this.Connection.State == ConnectionState.Open && DatabaseExists(_serverName, DatabaseName))
            {
                try
                {
                    this.Connection.ChangeDatabase(DatabaseName);

                    // save the new database name in this object
                    if (this.Connection.State == ConnectionState.Open)
                        _dbName = DatabaseName;
                }
                catch (Exception ex)
                {
                    _lastError = ex;
                    if (_showErrors) ErrorHandler.Show("Attempt to change database failed: " + ex);
                }
            }
        }
        /// <summary>
        /// Drops every idle pooled connection of the chosen provider in the process; DeleteDatabase
        /// does the same before and after a database is removed.
        /// </summary>
        public static void ClearAllPools(DBProviderType ProviderType)
        {
            switch (ProviderType)
            {
                case DBProviderType.Pervasive:
                    PsqlConnection.ClearAllPools();
                    break;
                case DBProviderType.SqlServer:
                    SqlConnection.ClearAllPools();
                    break;
            }
        }

        /// <summary>
        /// Backs up the database currently named in userVars on the server named there.
        /// </summary>
        public static bool BackupDatabase(string DestinationPath, bool ShowErrors = true)
        {
            return BackupDatabase(userVars.serverName, userVars.dbName, DestinationPath, ShowErrors);
        }
        /// <summary>
        /// Empty arguments throw ArgumentException before any work. The method is chosen from
        /// userVars.providerType, not from an argument: Pervasive zips the database's files, SQL
        /// Server asks the server to write a native backup file. Both name the file after the
        /// database and today's date.
        /// </summary>
        public static bool BackupDatabase(string Server, string Database, string DestinationPath, bool ShowErrors = true)
        {
            bool success;
            if (string.IsNullOrEmpty(Server)) throw new ArgumentException("'Server' cannot be null or empty.", nameof(Server));
            if (string.IsNullOrEmpty(Database)) throw new ArgumentException("'Database' cannot be null or empty.", nameof(Database));
            if (string.IsNullOrEmpty(DestinationPath)) throw new ArgumentException("'DestinationPath' cannot be null or empty.", nameof(DestinationPath));

            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                    {
                        success = true;
                        try
                        {
                            // The destination folder is created when missing; if that fails the
                            // method ends with false before any zip is built.
                            if (!Directory.Exists(DestinationPath)) Directory.CreateDirectory(DestinationPath);
                        }
                        catch (Exception ex)
                        {
                            if (ShowErrors) ErrorHandler.Show("Error creating destination directory for backup.", "Backup Failed", ex);
                            success = false;
                        }

                        if (success)
                        {
                            // The file name is the database name, an underscore, today's date as
                            // eight digits in year-month-day order and .zip.
                            string destFile = Path.Combine(DestinationPath, $"{Database}_{DateTime.Today:yyyyMMdd}.zip");
                            using (var zipper = new Ionic.Zip.ZipFile())
                            {
                                // Zip64 extensions are used only when sizes or entry counts need
                                // them, so small backups stay readable by tools without Zip64
                                // support.
                                zipper.UseZip64WhenSaving = Ionic.Zip.Zip64Option.AsNecessary;

                                zipper.Comment = $"ZendeLia {ZendeLiaLicense.AppSplit(false).ToStringAppName()} Database Backup\n" +
                                    $"{SharedResources.Properties.Resources.RequiredDbVersion}";

                                // The handler runs during zipper.Save and can set the captured
                                // success to false on Error_Saving, which is why the returned flag
                                // reflects the save; the success box appears only when the file
                                // really exists on disk.
                                zipper.SaveProgress += (sender, e) =>
                                {
                                    switch (e.EventType)
                                    {
                                        case Ionic.Zip.ZipProgressEventType.Saving_Completed:
                                            if (ShowErrors && File.Exists(destFile))
                                                ZendeLiaMessageBox.Show($"The backup file '{Path.GetFileName(destFile)}' was created successfully.",
                                                    "Backup Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            break;

                                        case Ionic.Zip.ZipProgressEventType.Error_Saving:
                                            if (ShowErrors)
                                                ErrorHandler.Show("An error occurred while saving the compressed backup file.");
                                            success = false;
                                            break;
                                    }
                                };

                                // get the database path from the pervasiveDti 
                                string fullDbPath = "";
                                // The files come from the folder PervasiveDti reports for the
                                // database; the selection expression leaves out every file whose
                                // name matches *.zip*, so zips stored in that folder are not
                                // packed again, and the final true includes subfolders.
                                if (new PervasiveDti().GetDbPath(Server, Database, ref fullDbPath))
                                {
                                    try
                                    {
                                        // add files
                                        zipper.AddSelectedFiles("name != *.zip*", fullDbPath, "", true);

                                        // save the zip file
                                        zipper.Save(destFile);
                                    }
                                    catch (Exception ex)
                                    {
                                        if (ShowErrors) ErrorHandler.Show("Error creating and saving back ZIP file.", "Backup Failed", ex);
                                        success = false;
                                    }
                                }
                            }
                        }
                        return success;
                    }
                case DBProviderType.SqlServer:
                    {
                        success = true;
                        // Connects to master so the database being backed up is not this
                        // connection's current database; connection errors follow ShowErrors.
                        using (Sql sql = new Sql(Server, "master", ShowErrors))
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                string destFile = Path.Combine(DestinationPath, $"{Database}_{DateTime.Today:yyyyMMdd}.bak");
                                SqlParams backupParams = new SqlParams(
                                        new ZendeLiaSqlParam("@dbName", Database, SqlDbType.NVarChar),
                                        new ZendeLiaSqlParam("@destFile", destFile, SqlDbType.NVarChar));
                                // The database name and the target file travel as parameters,
                                // which T-SQL BACKUP accepts for both; WITH INIT overwrites any
                                // backup sets already in that file. The path is resolved on the
                                // SQL Server machine, not on this workstation.
                                if (sql.Execute("BACKUP DATABASE @dbName TO DISK=@destFile WITH INIT", backupParams))
                                {
                                    if (ShowErrors) ZendeLiaMessageBox.Show($"Finished backing up database '{Database}'.", "Backup Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    success = false;
                                    if (ShowErrors) ErrorHandler.Show($"Backup attempt failed for database '{Database}'.", "Backup Failed", sql.LastError);
                                    // The failure is written to the error log even when ShowErrors
                                    // is false, with the exception text from the instance's
                                    // LastError.
                                    ErrorHandler.WriteError($"SQL Backup failed for database '{Database}':\n{sql.LastError}");
                                }
                            }
                            else
                            {
                                success = false;
                                if (ShowErrors) ErrorHandler.Show($"Unable to connect to the master database on '{Server}'.", "Backup Failed", sql.LastError);
                                ErrorHandler.WriteError($"Failed to connect to master database on '{Server}'.");
                            }
                        }
                        return success;
                    }
            }
            // Reached only for a provider value with no case above, since both cases return on
            // their own.
            return true;
        }

        /// <summary>
        /// Backs up the database currently named in userVars; ProgressForm may be null, in which
        /// case no progress is reported.
        /// </summary>
        public static bool BackupDatabaseXML(string DestinationPath, ZendeLiaProgress ProgressForm = null, bool ShowErrors = true)
        {
            return BackupDatabaseXML(userVars.serverName, userVars.dbName, DestinationPath, ProgressForm, ShowErrors);
        }

        /// <summary>
        /// These tables are skipped in the main table loop and written after all other tables, just
        /// before the Backup element closes, so their elements come last in the file.
        /// </summary>
        private static List<string> _septicHaulingTables = new List<string>
        {
            "DischargeType", "DischargerAccount", "Hauler", "DischargeLoadInfo", "DisLoadParameters"
        };

        /// <summary>
        /// Builds a portable backup in stages: choose the tables to export, write one XML file with
        /// the data set schema, a BackupInfo element and one element per row, copy linked document
        /// files beside it in a temporary folder, zip that folder into DestinationPath and delete
        /// it. Binary and serialized columns of several tables are fetched per row on a second
        /// connection and written as Base64. Returns false when the connection or the zip step
        /// fails.
        /// </summary>
        public static bool BackupDatabaseXML(string Server, string Database, string DestinationPath, ZendeLiaProgress ProgressForm = null, bool ShowErrors = true)
        {
            if (string.IsNullOrEmpty(Server)) throw new ArgumentException("'Server' cannot be null or empty.", nameof(Server));
            if (string.IsNullOrEmpty(Database)) throw new ArgumentException("'Database' cannot be null or empty.", nameof(Database));
            if (string.IsNullOrEmpty(DestinationPath)) throw new ArgumentException("'DestinationPath' cannot be null or empty.", nameof(DestinationPath));

            using (Sql sql = new Sql(Server, Database, ShowErrors))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // create a new data set and populate our tables list
                    DataSet dataSet = new DataSet("Backup");

                    // generate temp directory to write files to
                    string workingDir = "";
                    // GetRandomFileName returns a name with an extension; cutting at the extension
                    // leaves a bare folder name, and the loop draws again until that folder does
                    // not exist yet, so the backup never writes into an existing folder.
                    do { workingDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()); workingDir = workingDir.Remove(workingDir.IndexOf(Path.GetExtension(workingDir))); }
                    while (Directory.Exists(workingDir));
                    Directory.CreateDirectory(workingDir);

                    // enumerate and construct tables list
                    if (ProgressForm != null)
                    {
                        ProgressForm.Status = "Fetching table list...";
                        ProgressForm.Style = ProgressBarStyle.Marquee;
                    }
                    List<string> workingTablesList = new List<string>();

                    switch (userVars.providerType)
                    {
                        case DBProviderType.Pervasive:
                            {
                                // X$File is the Pervasive table catalog; only entries whose file
                                // location ends in .btr or .mkd, ignoring case and trailing
                                // blanks, are treated as tables to consider.
                                string sqlString = "SELECT Xf$Name FROM X$File WHERE LOWER(RIGHT(RTRIM(Xf$Loc), 4)) = '.btr' OR LOWER(RIGHT(RTRIM(Xf$Loc), 4)) = '.mkd' ORDER BY Xf$Name";
                                foreach (DataRow dr in sql.ReadDataTable(sqlString).Rows)
                                {
                                    // The name is trimmed before use so trailing blanks from the
                                    // catalog column neither break the list comparisons below nor
                                    // reach the SELECT built from it.
                                    string tableName = ((string)dr["Xf$Name"]).Trim();

                                    // strip 'DATA_' out of Pervasive table names if it's data base for comparison
                                    string cleanTableName = tableName;
                                    if (tableName.StartsWith("DATA_"))
                                    {
                                        // Keeps only the text after the last underscore, so a
                                        // facility table such as DATA_F1_Results compares as
                                        // Results; the full name is still what gets exported.
                                        cleanTableName = tableName.Substring(tableName.LastIndexOf('_') + 1);
                                    }

                                    // decide if we should include this in our export list
                                    if (DatabaseTables.FacilityTableList.Contains(cleanTableName) ||
                                        DatabaseTables.DatabaseTableList.Contains(cleanTableName))
                                    {
                                        // A table is exported only when its short name appears in
                                        // one of the two known lists; anything else in the catalog
                                        // is left out of the backup.
                                        workingTablesList.Add(tableName);
                                    }
                                }
                            }
                            break;

                        case DBProviderType.SqlServer:
                            {
                                // information_schema.tables lists views as well as tables, and a
                                // view whose name passes the list check is exported like a table.
                                string sqlString = "SELECT table_name FROM information_schema.tables ORDER BY table_name";
                                foreach (DataRow dr in sql.ReadDataTable((sqlString)).Rows)
                                {
                                    string tableName = (string)dr["table_name"];

                                    // strip 'DATA_' out of sql server names if it's data base for comparison
                                    string cleanTableName = tableName;
                                    if (tableName.StartsWith("DATA_"))
                                    {
                                        cleanTableName = tableName.Substring(tableName.LastIndexOf('_') + 1);
                                    }

                                    // decide if we should include this in our export list
                                    if (DatabaseTables.FacilityTableList.Contains(cleanTableName) ||
                                        DatabaseTables.DatabaseTableList.Contains(cleanTableName))
                                    {
                                        // Same rule as the Pervasive branch: the full name is kept
                                        // when the short name is in either known list.
                                        workingTablesList.Add(tableName);
                                    }
                                }
                            }
                            break;
                    }

                    // if any tables were found add them to the dataset to be populated
                    if (workingTablesList.Count > 0)
                    {
                        if (ProgressForm != null)
                        {
                            ProgressForm.Status = "Creating BackupInfo table...";
                            ProgressForm.Style = ProgressBarStyle.Continuous;
                            ProgressForm.MaxBarSize = workingTablesList.Count + 3;
                            ProgressForm.Progress = 0;              // reset increment bar
                        }

                        // add BackupInfo table
                        DataTable backupInfoTable = new DataTable("BackupInfo");
                        backupInfoTable.Columns.Add(new DataColumn("AppType") { DataType = typeof(string) });
                        backupInfoTable.Columns.Add(new DataColumn("DbName") { DataType = typeof(string), MaxLength = 60 });
                        backupInfoTable.Columns.Add(new DataColumn("DbVersion") { DataType = typeof(double) });
                        backupInfoTable.Columns.Add(new DataColumn("BackupDate") { DataType = typeof(DateTime) });
                        backupInfoTable.Columns.Add(new DataColumn("FromServer") { DataType = typeof(string) });
                        backupInfoTable.Columns.Add(new DataColumn("ByUser") { DataType = typeof(string) });
                        backupInfoTable.Columns.Add(new DataColumn("Workstation") { DataType = typeof(string) });
                        backupInfoTable.Columns.Add(new DataColumn("FacilityList") { DataType = typeof(string) });
                        dataSet.Tables.Add(backupInfoTable);

                        if (ProgressForm != null)
                        {
                            ProgressForm.Status = "Constructing initial data set...";
                            ProgressForm.Increment();
                        }

                        // add tables to the data set
                        foreach (string tableName in workingTablesList)
                        {
                            // Names starting with tmp in any case are skipped, and TableExists
                            // with FileMustExist also requires the table's file on disk for
                            // Pervasive, so catalog entries without a file are dropped here.
                            if (!string.IsNullOrEmpty(tableName) && !tableName.StartsWith("tmp", StringComparison.OrdinalIgnoreCase) && sql.TableExists(tableName, true))
                            {
                                string sqlString = $"SELECT * FROM \"{tableName}\"";
                                // The true argument is SchemaOnly: only columns are loaded, no
                                // rows. The data set carries structure for the schema, and row
                                // data is streamed later through readers straight into the XML.
                                DataTable newTable = sql.ReadDataTable(sqlString, true);
                                newTable.TableName = tableName;

                                // set all DateTime fields to unspecified ... accommodates past 2010 bug
                                foreach (DataColumn dc in newTable.Columns)
                                {
                                    if (dc.DataType == typeof(DateTime))
                                    {
                                        dc.DateTimeMode = DataSetDateTime.Unspecified;
                                    }
                                }

                                dataSet.Tables.Add(newTable);
                            }
                        }

                        if (ProgressForm != null) ProgressForm.Increment();

                        // if the tables were added the dataset then write them all to a file
                        if (dataSet.Tables.Count > 0)
                        {
                            if (ProgressForm != null)
                                ProgressForm.Status = "Writing XML schema to file...";

                            List<string> reportTemplateList = new List<string>();
                            List<string> loggedDocsList = new List<string>();
                            List<string> journalDocsList = new List<string>();
                            List<string> chartsList = new List<string>();

                            // The XML file is written inside the temporary folder so it is zipped
                            // together with the document copies made later.
                            string backupFile = Path.Combine(workingDir, "Operator10Backup.xml");
                            var settings = new XmlWriterSettings()
                            {
                                OmitXmlDeclaration = false,
                                Indent = true
                            };
                            using (StreamWriter writer = new StreamWriter(backupFile, false))
                            using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
                            {
                                // Backup is the single root element; the schema, the BackupInfo
                                // element and all row elements are its children, in that order.
                                xmlWriter.WriteStartElement("Backup");

                                // write non-custom tables' schemas first
                                dataSet.WriteXmlSchema(xmlWriter);

                                xmlWriter.WriteStartElement("BackupInfo");
                                xmlWriter.WriteElementString("AppType", ZendeLiaLicense.AppSplit(false).GetDescription());
                                xmlWriter.WriteElementString("DbName", Database);
                                xmlWriter.WriteElementString("DbVersion", SharedResources.Properties.Resources.RequiredDbVersion.ToString());
                                // DateTime.ToString uses the current culture, so the text of
                                // BackupDate depends on the settings of the machine that ran the
                                // backup.
                                xmlWriter.WriteElementString("BackupDate", DateTime.Now.ToString());
                                xmlWriter.WriteElementString("FromServer", Server);
                                xmlWriter.WriteElementString("ByUser", ZendeLiaLicense.UserName);
                                xmlWriter.WriteElementString("Workstation", ZendeLiaLicense.MachineName);

                                List<string> facilityList = new List<string>();
                                // The facility directories gathered here feed both the
                                // comma-joined FacilityList element and the report template search
                                // below; NULL or empty directories are left out.
                                foreach (DataRow dr in sql.ReadDataTable("SELECT Directory FROM Facility").Rows)
                                {
                                    string dir = dr["Directory"] as string;
                                    if (!string.IsNullOrEmpty(dir)) facilityList.Add(dir);
                                }
                                xmlWriter.WriteElementString("FacilityList", string.Join(",", facilityList.ToArray()));

                                xmlWriter.WriteEndElement();

                                string strDbPath = "";
                                // The license database name comes from dbLicenseNameFromDbName,
                                // which reads LicenseNum from this database's Options table;
                                // License.StoragePath in that database plus the database name
                                // gives the folder that holds the document files copied later.
                                using (Sql licenseSql = new Sql(Server, sql.dbLicenseNameFromDbName))
                                {
                                    // get license storage path
                                    strDbPath = licenseSql.ReadString("SELECT StoragePath FROM License");

                                    // build data folder path
                                    strDbPath = Path.Combine(strDbPath, Database);
                                }

                                foreach (string facDir in facilityList)
                                {
                                    // Report templates are looked for in the data folder, then the
                                    // facility directory, then LST, top level only, matching
                                    // *.lst.
                                    string rptTempPath = Path.Combine(Path.Combine(strDbPath, facDir), "LST");
                                    if (Directory.Exists(rptTempPath))
                                    {
                                        foreach (string file in Directory.GetFiles(rptTempPath, "*.lst", SearchOption.TopDirectoryOnly))
                                            reportTemplateList.Add(file);
                                    }
                                }

                                // One pass per data set table, BackupInfo excluded; tables with
                                // binary or file-backed content get their own case below, every
                                // other table goes through WriteGenericXmlElement.
                                foreach (DataTable dt in dataSet.Tables)
                                {
                                    if (!string.IsNullOrEmpty(dt.TableName) && !dt.TableName.StartsWith("tmp", StringComparison.OrdinalIgnoreCase) && !dt.TableName.Equals("BackupInfo"))
                                    {
                                        if (ProgressForm != null)
                                            ProgressForm.Status = $"Processing table '{dt.TableName}'...";

                                        switch (dt.TableName)
                                        {
                                            case "ContainerNavData":
                                                {
                                                    // Only these columns are read through the main
                                                    // reader; the two icon columns are left out of the
                                                    // SELECT and fetched per row further down.
                                                    string sqlQuery = "SELECT NavDataID, ContID, ItemType, Name, Path FROM ContainerNavData";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                // Each row becomes one element named after the
                                                                // table, with a child for every data set column that
                                                                // the reader also returned; columns missing from the
                                                                // SELECT list are omitted from the element.
                                                                xmlWriter.WriteStartElement(dt.TableName);

                                                                foreach (DataColumn dc in dt.Columns)
                                                                {
                                                                    if (reader.HasColumn(dc.ColumnName))
                                                                    {
                                                                        string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                        xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                    }
                                                                }
                                                                // A second Sql on the same server and database is
                                                                // opened per row because the main reader is still
                                                                // open on sql's shared command; a SQL Server
                                                                // connection without multiple active result sets
                                                                // cannot run another query while that reader is
                                                                // open.
                                                                using (Sql backupSql = new Sql(sql.ServerName, sql.DatabaseName, false))
                                                                {
                                                                    if (backupSql != null && backupSql.ConnectionOpen)
                                                                    {
                                                                        sqlQuery = "SELECT SmallIcon FROM ContainerNavData WHERE NavDataID = @d0";
                                                                        // DeserializeObject turns the stored bytes back into
                                                                        // an object; only an Image is written, converted
                                                                        // back to bytes by ZendeLiaImaging and then to
                                                                        // Base64, and any other result writes an empty
                                                                        // element so every row has the same children.
                                                                        object smallIcon = backupSql.DeserializeObject(sqlQuery, new SqlParams("@d0", reader["NavDataID"], SqlDbType.BigInt));
                                                                        if (smallIcon is Image image)
                                                                        {
                                                                            string val = Convert.ToBase64String(ZendeLiaImaging.ImageToBytes(image)).XmlSafe();
                                                                            xmlWriter.WriteElementString("SmallIcon", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("SmallIcon", "");

                                                                        sqlQuery = "SELECT LargeIcon FROM ContainerNavData WHERE NavDataID = @d0";
                                                                        object largeIcon = backupSql.DeserializeObject(sqlQuery, new SqlParams("@d0", reader["NavDataID"], SqlDbType.BigInt));
                                                                        if (largeIcon is Image image2)
                                                                        {
                                                                            string val = Convert.ToBase64String(ZendeLiaImaging.ImageToBytes(image2)).XmlSafe();
                                                                            xmlWriter.WriteElementString("LargeIcon", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("LargeIcon", "");
                                                                    }
                                                                }

                                                                xmlWriter.WriteEndElement();
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "JournalTemplates":
                                                {
                                                    // A template row is exported only when its document,
                                                    // TemplateFile plus .rtf under the data folder's
                                                    // JournalDocs folder, exists; rows whose file is
                                                    // missing leave the backup together with the file.
                                                    string sqlQuery = "SELECT TemplateID, FacDir, TemplateName, TemplateFile FROM JournalTemplates";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                string docPath = Path.Combine(strDbPath, "JournalDocs", reader["TemplateFile"] as string + ".rtf");

                                                                if (File.Exists(docPath))
                                                                {
                                                                    // The document path is recorded so the file is
                                                                    // copied into the backup's JournalDocs folder after
                                                                    // the XML is written.
                                                                    journalDocsList.Add(docPath);

                                                                    xmlWriter.WriteStartElement(dt.TableName);

                                                                    foreach (DataColumn dc in dt.Columns)
                                                                    {
                                                                        if (reader.HasColumn(dc.ColumnName))
                                                                        {
                                                                            string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                            xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                        }
                                                                    }

                                                                    xmlWriter.WriteEndElement();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "Schedules":
                                                {
                                                    // The two link columns are raw bytes, not serialized
                                                    // objects, so they are read with ReadByteArray on
                                                    // the second connection and written as Base64; NULL
                                                    // or empty values become empty elements.
                                                    string sqlQuery = "SELECT SchedID, SchedName, SchedDesc, SchedType, LastRun FROM Schedules";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                xmlWriter.WriteStartElement(dt.TableName);

                                                                foreach (DataColumn dc in dt.Columns)
                                                                {
                                                                    if (reader.HasColumn(dc.ColumnName))
                                                                    {
                                                                        string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                        xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                    }
                                                                }
                                                                using (Sql backupSql = new Sql(sql.ServerName, sql.DatabaseName, false))
                                                                {
                                                                    if (backupSql != null && backupSql.ConnectionOpen)
                                                                    {
                                                                        sqlQuery = "SELECT LinkData FROM Schedules WHERE SchedID = @d0";
                                                                        byte[] linkData = backupSql.ReadByteArray(sqlQuery, new SqlParams("@d0", reader["SchedID"], SqlDbType.BigInt));
                                                                        if (linkData != null && linkData.Length > 0)
                                                                        {
                                                                            string val = Convert.ToBase64String(linkData).XmlSafe();
                                                                            xmlWriter.WriteElementString("LinkData", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("LinkData", "");

                                                                        sqlQuery = "SELECT LinkSchedule FROM Schedules WHERE SchedID = @d0";
                                                                        linkData = backupSql.ReadByteArray(sqlQuery, new SqlParams("@d0", reader["SchedID"], SqlDbType.BigInt));
                                                                        if (linkData != null && linkData.Length > 0)
                                                                        {
                                                                            string val = Convert.ToBase64String(linkData).XmlSafe();
                                                                            xmlWriter.WriteElementString("LinkSchedule", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("LinkSchedule", "");
                                                                    }
                                                                }

                                                                xmlWriter.WriteEndElement();
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "ViewPages":
                                                {
                                                    // NavImage is left out of this column list; it is
                                                    // stored serialized and is fetched and encoded per
                                                    // row the same way as the ContainerNavData icons.
                                                    string sqlQuery = "SELECT ViewPageID, ViewID, PageName, PageType, PageOrder, ContainerWidth, ContainerHeight, HotSpotColor, HotSpotLineWidth, HotSpotsVisible, BGImagePosition, BGColor FROM ViewPages";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                xmlWriter.WriteStartElement(dt.TableName);

                                                                foreach (DataColumn dc in dt.Columns)
                                                                {
                                                                    if (reader.HasColumn(dc.ColumnName))
                                                                    {
                                                                        string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                        xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                    }
                                                                }

                                                                using (Sql backupSql = new Sql(sql.ServerName, sql.DatabaseName, false))
                                                                {
                                                                    if (backupSql != null && backupSql.ConnectionOpen)
                                                                    {
                                                                        sqlQuery = "SELECT NavImage FROM ViewPages WHERE ViewPageID = @d0";
                                                                        object navImage = backupSql.DeserializeObject(sqlQuery, new SqlParams("@d0", reader["ViewPageID"], SqlDbType.BigInt));
                                                                        if (navImage is Image image)
                                                                        {
                                                                            string val = Convert.ToBase64String(ZendeLiaImaging.ImageToBytes(image)).XmlSafe();
                                                                            xmlWriter.WriteElementString("NavImage", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("NavImage", "");
                                                                    }
                                                                }

                                                                xmlWriter.WriteEndElement();
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "OpcDdeLinks":
                                                {
                                                    // Schedule is not in this column list; its bytes are
                                                    // fetched per row and written as Base64 without
                                                    // being deserialized.
                                                    string sqlQuery = "SELECT OpcDdeLinkID, LinkName, Enabled, FacDir, LocName, ParName, SaveDataType1, SaveDataType2, IsOpcLink, Service, Topic, Item, GroupID, LastAttempt, LastAttemptSuccess, LastAttemptValue, LastAttemptType FROM OpcDdeLinks";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                xmlWriter.WriteStartElement(dt.TableName);

                                                                foreach (DataColumn dc in dt.Columns)
                                                                {
                                                                    if (reader.HasColumn(dc.ColumnName))
                                                                    {
                                                                        string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                        xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                    }
                                                                }
                                                                using (Sql backupSql = new Sql(sql.ServerName, sql.DatabaseName, false))
                                                                {
                                                                    if (backupSql != null && backupSql.ConnectionOpen)
                                                                    {
                                                                        sqlQuery = "SELECT Schedule FROM OpcDdeLinks WHERE OpcDdeLinkID = @d0";
                                                                        byte[] schedule = backupSql.ReadByteArray(sqlQuery, new SqlParams("@d0", reader["OpcDdeLinkID"], SqlDbType.BigInt));
                                                                        if (schedule != null && schedule.Length > 0)
                                                                        {
                                                                            string val = Convert.ToBase64String(schedule).XmlSafe();
                                                                            xmlWriter.WriteElementString("Schedule", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("Schedule", "");
                                                                    }
                                                                }

                                                                xmlWriter.WriteEndElement();
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "Reports":
                                                {
                                                    string sqlQuery = "SELECT ReportID, FacDir, ReportName, Description, ReportType FROM Reports";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                xmlWriter.WriteStartElement(dt.TableName);

                                                                foreach (DataColumn dc in dt.Columns)
                                                                {
                                                                    if (reader.HasColumn(dc.ColumnName))
                                                                    {
                                                                        string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                        xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                    }
                                                                }
                                                                using (Sql backupSql = new Sql(sql.ServerName, sql.DatabaseName, false))
                                                                {
                                                                    if (backupSql != null && backupSql.ConnectionOpen)
                                                                    {
                                                                        sqlQuery = "SELECT Properties FROM Reports WHERE ReportID = @d0";
                                                                        // This id parameter is typed Int, unlike the BigInt
                                                                        // ids used for the other tables, and the one
                                                                        // SqlParams instance serves both queries on the row.
                                                                        SqlParams reportIdParam = new SqlParams("@d0", reader["ReportID"], SqlDbType.Int);
                                                                        byte[] properties = backupSql.ReadByteArray(sqlQuery, reportIdParam);
                                                                        if (properties != null && properties.Length > 0)
                                                                        {
                                                                            string val = Convert.ToBase64String(properties).XmlSafe();
                                                                            xmlWriter.WriteElementString("Properties", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("Properties", "");

                                                                        sqlQuery = "SELECT ReportSource FROM Reports WHERE ReportID = @d0";
                                                                        // ReportSource is written only when the deserialized
                                                                        // value is a string, and then as that string itself
                                                                        // without Base64 encoding; any other result writes
                                                                        // an empty element.
                                                                        object reportSource = backupSql.DeserializeObject(sqlQuery, reportIdParam);
                                                                        if (reportSource is string reportSourceBase64)
                                                                        {
                                                                            string val = reportSourceBase64.XmlSafe();
                                                                            xmlWriter.WriteElementString("ReportSource", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("ReportSource", "");
                                                                    }
                                                                }

                                                                xmlWriter.WriteEndElement();
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "UserInfo":
                                                {
                                                    // UserInfo has no single id column, so the per-row
                                                    // ItemData lookup below matches UserName, Category
                                                    // and ItemName together.
                                                    string sqlQuery = "SELECT UserName, Category, ItemName FROM UserInfo";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                xmlWriter.WriteStartElement(dt.TableName);

                                                                foreach (DataColumn dc in dt.Columns)
                                                                {
                                                                    if (reader.HasColumn(dc.ColumnName))
                                                                    {
                                                                        string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                        xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                    }
                                                                }
                                                                using (Sql backupSql = new Sql(sql.ServerName, sql.DatabaseName, false))
                                                                {
                                                                    if (backupSql != null && backupSql.ConnectionOpen)
                                                                    {
                                                                        sqlQuery = "SELECT ItemData FROM UserInfo WHERE UserName = @userName AND Category = @category AND ItemName = @itemName";
                                                                        SqlParams userInfoParams = new SqlParams(
                                                                            new ZendeLiaSqlParam("@userName", reader["UserName"], SqlDbType.VarChar),
                                                                            new ZendeLiaSqlParam("@category", reader["Category"], SqlDbType.VarChar),
                                                                            new ZendeLiaSqlParam("@itemName", reader["ItemName"], SqlDbType.VarChar));
                                                                        // ExecuteScalar returns the first row found, so if
                                                                        // two rows share all three key values each of them
                                                                        // is written with the bytes of whichever row the
                                                                        // server returns first.
                                                                        byte[] itemData = backupSql.ReadByteArray(sqlQuery, userInfoParams);
                                                                        if (itemData != null && itemData.Length > 0)
                                                                        {
                                                                            string val = Convert.ToBase64String(itemData).XmlSafe();
                                                                            xmlWriter.WriteElementString("ItemData", val);
                                                                        }
                                                                        else
                                                                            xmlWriter.WriteElementString("ItemData", "");
                                                                    }
                                                                }
                                                                xmlWriter.WriteEndElement();
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "LoggedDocs":
                                                {
                                                    // Relative FileName values are resolved under the
                                                    // data folder's LoggedDocs folder and rooted paths
                                                    // are used as they are; rows with a blank name or a
                                                    // missing file are left out of both the XML and the
                                                    // file copy.
                                                    string sqlQuery = "SELECT DocID, FacDir, DateLogged, Description, FileName, Type, UserName, Comment FROM LoggedDocs";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                string docPath = reader["FileName"] as string;
                                                                if (!string.IsNullOrWhiteSpace(docPath))
                                                                {
                                                                    if (!Path.IsPathRooted(docPath))
                                                                        docPath = Path.Combine(strDbPath, "LoggedDocs", docPath);
                                                                    if (File.Exists(docPath))
                                                                    {
                                                                        loggedDocsList.Add(docPath);

                                                                        xmlWriter.WriteStartElement(dt.TableName);

                                                                        foreach (DataColumn dc in dt.Columns)
                                                                        {
                                                                            if (reader.HasColumn(dc.ColumnName))
                                                                            {
                                                                                string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                                xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                            }
                                                                        }

                                                                        xmlWriter.WriteEndElement();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "JournalActions":
                                                {
                                                    string sqlQuery = "SELECT ActionID, EventID, ActionDate, ActionType, ByUser, DocumentType, Template, Document, Comments FROM JournalActions";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                // For document types other than External, Document
                                                                // holds a base name that maps to that name plus .rtf
                                                                // in the data folder's JournalDocs folder; for
                                                                // External it is used as the path itself, and either
                                                                // way the row is kept only when that file exists.
                                                                string docPath = reader["Document"] as string;
                                                                if ((JournalDocumentType)reader["DocumentType"] != JournalDocumentType.External) docPath = Path.Combine(strDbPath, "JournalDocs", docPath + ".rtf");

                                                                if (File.Exists(docPath))
                                                                {
                                                                    journalDocsList.Add(docPath);

                                                                    xmlWriter.WriteStartElement(dt.TableName);

                                                                    foreach (DataColumn dc in dt.Columns)
                                                                    {
                                                                        if (reader.HasColumn(dc.ColumnName))
                                                                        {
                                                                            string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                            xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                        }
                                                                    }

                                                                    xmlWriter.WriteEndElement();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case "Charts":
                                                {
                                                    string sqlQuery = "SELECT ChartID, ChartName, FacDir, ChartPrintPrefs FROM Charts";
                                                    using (DbDataReader reader = sql.ExecuteReader(sqlQuery))
                                                    {
                                                        if (reader.HasRows)
                                                        {
                                                            while (reader.Read())
                                                            {
                                                                // Chart files are found by id alone, so ChartID 7
                                                                // maps to Chart7.cht in the data folder's Charts
                                                                // folder; the (int) cast unboxes the column value
                                                                // and needs ChartID to arrive as a 32-bit integer.
                                                                string docPath = Path.Combine(strDbPath, "Charts", $"Chart{(int)reader["ChartID"]}.cht");

                                                                if (File.Exists(docPath))
                                                                {
                                                                    chartsList.Add(docPath);

                                                                    xmlWriter.WriteStartElement(dt.TableName);

                                                                    foreach (DataColumn dc in dt.Columns)
                                                                    {
                                                                        if (reader.HasColumn(dc.ColumnName))
                                                                        {
                                                                            string val = reader[dc.ColumnName].ToString().XmlSafe();
                                                                            xmlWriter.WriteElementString(dc.ColumnName, val);
                                                                        }
                                                                    }

                                                                    xmlWriter.WriteEndElement();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            // Tables without a special case are written
                                            // generically, except the hauling tables, which are
                                            // held back here and written once the loop is done.
                                            default:
                                                {
                                                    // skip septics for backward compatibility
                                                    if (!_septicHaulingTables.Contains(dt.TableName))
                                                        WriteGenericXmlElement(dt, sql, xmlWriter);
                                                }
                                                break;
                                        }
                                    }

                                    // Status and progress advance once per data set table,
                                    // BackupInfo included, whether or not that table produced any
                                    // elements.
                                    if (ProgressForm != null)
                                    {
                                        ProgressForm.Status = "Writing final XML to file...";
                                        ProgressForm.Increment();
                                    }
                                }

                                // add septics
                                foreach (string tableName in _septicHaulingTables)
                                    if (dataSet.Tables[tableName] != null)
                                        WriteGenericXmlElement(dataSet.Tables[tableName], sql, xmlWriter);

                                // Closing Backup after the deferred hauling tables ends the
                                // document; leaving the two using blocks then flushes and closes
                                // the file before the copy and zip steps read the folder.
                                xmlWriter.WriteEndElement();  // close the Backup element
                            }

                            if (ProgressForm != null) ProgressForm.Status = "Adding files to backup directory...";

                            if (reportTemplateList.Count > 0)
                            {
                                DirectoryInfo newFolder = Directory.CreateDirectory(Path.Combine(workingDir, "ReportTemplates"));

                                if (newFolder.Exists)
                                {
                                    foreach (string toCopyPath in reportTemplateList)
                                    {
                                        // The copy keeps the source path from its first DATA
                                        // onward, so a template at store\Db\DATA_F1\LST\a.lst
                                        // lands at DATA_F1\LST\a.lst inside the ReportTemplates
                                        // folder.
                                        int dataPathIndex = toCopyPath.IndexOf("DATA");
                                        int newPathLength = toCopyPath.Length - dataPathIndex;
                                        string fileToSave = toCopyPath.Substring(dataPathIndex, newPathLength);

                                        string copyToFileName = Path.Combine(newFolder.FullName, fileToSave);

                                        // The kept part of the path contains subfolders, so each
                                        // template's target folder is created before the copy.
                                        if (!new DirectoryInfo(Path.GetDirectoryName(copyToFileName)).Exists)
                                            Directory.CreateDirectory(Path.GetDirectoryName(copyToFileName));

                                        File.Copy(toCopyPath, copyToFileName, true);
                                    }
                                }
                            }

                            if (loggedDocsList.Count > 0)
                            {
                                DirectoryInfo newFolder = Directory.CreateDirectory(Path.Combine(workingDir, "LoggedDocs"));

                                if (newFolder.Exists)
                                {
                                    foreach (string toCopyPath in loggedDocsList)
                                    {
                                        // Logged documents are flattened to their file names; the
                                        // overwrite flag lets a later file with the same name
                                        // replace an earlier one instead of throwing.
                                        string copyToFileName = Path.Combine(newFolder.FullName, Path.GetFileName(toCopyPath));

                                        File.Copy(toCopyPath, copyToFileName, true);
                                    }
                                }
                            }

                            if (journalDocsList.Count > 0)
                            {
                                DirectoryInfo newFolder = Directory.CreateDirectory(Path.Combine(workingDir, "JournalDocs"));

                                if (newFolder.Exists)
                                {
                                    foreach (string toCopyPath in journalDocsList)
                                    {
                                        // The same journal file can be listed twice, once for a
                                        // template row and once for an action row, and the
                                        // overwrite flag lets the second copy succeed.
                                        string copyToFileName = Path.Combine(newFolder.FullName, Path.GetFileName(toCopyPath));

                                        File.Copy(toCopyPath, copyToFileName, true);
                                    }
                                }
                            }

                            if (chartsList.Count > 0)
                            {
                                DirectoryInfo newFolder = Directory.CreateDirectory(Path.Combine(workingDir, "Charts"));

                                if (newFolder.Exists)
                                {
                                    foreach (string toCopyPath in chartsList)
                                    {
                                        string copyToFileName = Path.Combine(newFolder.FullName, Path.GetFileName(toCopyPath));

                                        File.Copy(toCopyPath, copyToFileName);
                                    }
                                }
                            }

                            if (ProgressForm != null) ProgressForm.Status = "Zipping XML file...";

                            // finally zip the working directory to saving them
                            try
                            {
                                using (var zipper = new Ionic.Zip.ZipFile())
                                {
                                    // AlternateEncodingUsage Never keeps every entry name in the
                                    // library's default encoding rather than switching encoding
                                    // per entry.
                                    zipper.AlternateEncodingUsage = Ionic.Zip.ZipOption.Never;
                                    zipper.UseZip64WhenSaving = Ionic.Zip.Zip64Option.AsNecessary;
                                    // The working folder's content goes into the archive, so the
                                    // XML file and the document folders sit side by side in it.
                                    zipper.AddDirectory(workingDir);

                                    zipper.Comment = $"Operator10 XML Database Backup";
                                    // The archive follows the same database-underscore-date .zip
                                    // naming as the Pervasive file backup; DestinationPath is not
                                    // created here and has to exist already.
                                    zipper.Save(Path.Combine(DestinationPath, $"{Database}_{DateTime.Today:yyyyMMdd}.zip"));
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors here follow the instance's ShowErrors, which was set from
                                // this method's ShowErrors argument.
                                if (sql.ShowErrors)
                                {
                                    ErrorHandler.Show($"Failed to finalize the back up of database '{Database}'.", "Backup Failed", ex);
                                }
                                return false;
                            }
                            finally
                            {
                                // The temporary folder is removed whether zipping succeeded or
                                // not; on failure the return false above completes only after this
                                // cleanup.
                                if (Directory.Exists(workingDir)) Directory.Delete(workingDir, true);
                            }

                            if (ProgressForm != null) ProgressForm.Increment();

                            if (sql.ShowErrors)
                            {
                                // With a progress form the completion box goes through the form's
                                // InvokeEx and is shown with the form as its owner.
                                if (ProgressForm != null)
                                    ProgressForm.InvokeEx(x => ZendeLiaMessageBox.Show(ProgressForm, $"Finished backing up database '{Database}'.", "Backup Complete", MessageBoxButtons.OK, MessageBoxIcon.Information, true));
                                else
                                    ZendeLiaMessageBox.Show($"Finished backing up database '{Database}'.", "Backup Complete", MessageBoxButtons.OK, MessageBoxIcon.Information, true);
                            }
                        }
                    }
                }
                else
                {
                    if (sql.ShowErrors)
                    {
                        ZendeLiaMessageBox.Show("Unable to connect to database to perform backup.", "Backup Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
            }
            return true;
        }

        // produces a data element containing the information from every table given in the form
        // <dt.TableName>
        //   <col1>val1</col1>
        //   <col2>val2</col2>
        //    .
        //    .
        //    .
        //   <coln>valn</coln>
        // </dt.TableName>
        public static void WriteGenericXmlElement(DataTable dt, Sql sql, XmlWriter xmlWriter)
        {
            // Columns come from dt, which in the backup path holds only schema, and values from a
            // fresh SELECT * on sql's shared command, so no other reader may be open on sql while
            // this runs.
            using (DbDataReader reader = sql.ExecuteReader($"SELECT * FROM \"{dt.TableName}\""))
            {
                if (reader.HasRows)
                {
                    // loop entire data table
                    while (reader.Read())
                    {
                        xmlWriter.WriteStartElement(dt.TableName);

                        foreach (DataColumn dc in dt.Columns)
                        {
                            // hack to fix bad build data
                            if (dt.TableName.EndsWith("_Option") && dc.ColumnName.Equals("LabData", StringComparison.OrdinalIgnoreCase))
                            {
                                xmlWriter.WriteElementString(dc.ColumnName, "");
                            }
                            else if (dc.DataType == typeof(byte[]))     // byte arrays must be converted to a string
                            {
                                // Byte columns become Base64; a NULL in such a column arrives as
                                // DBNull, not byte[], and is written as an empty element.
                                xmlWriter.WriteElementString(dc.ColumnName, reader[dc.ColumnName] is byte[] bytes ? Convert.ToBase64String(bytes) : "");
                            }
                            else if (reader[dc.ColumnName].ToString().Length > 0 && reader[dc.ColumnName].ToString()[0] != 0)
                            {
                                // Reached when the value's text is non-empty and does not start
                                // with the NUL character; DBNull converts to an empty string, so
                                // NULLs fall to the empty element below, as do values whose text
                                // begins with NUL.
                                if (dc.DataType == typeof(double))
                                {
                                    // Doubles are formatted with ToStringFull instead of ToString;
                                    // the direct cast needs the reader to return a boxed double
                                    // for this column.
                                    string val = ((double)reader[dc.ColumnName]).ToStringFull();
                                    xmlWriter.WriteElementString(dc.ColumnName, val);
                                }
                                else
                                {
                                    string val = reader[dc.ColumnName].ToString().XmlSafe();
                                    xmlWriter.WriteElementString(dc.ColumnName, val);
                                }
                            }
                            else
                            {
                                xmlWriter.WriteElementString(dc.ColumnName, "");
                            }
                        }

                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Get a list of all database names in the current server provider type.
        /// </summary>
        /// <returns>DatabaseName list.</returns>
        public static List<string> GetDatabaseNamesList(DatabaseType DBType)
        {
            // Uses both the provider and the server from userVars.
            return GetDatabaseNamesList(userVars.providerType, userVars.serverName, DBType);
        }

        /// <summary>
        /// Get a list of all database names in the current server provider type.
        /// </summary>
        /// <param name="ServerName"></param>
        /// <returns>DatabaseName list.</returns>
        public static List<string> GetDatabaseNamesList(string ServerName, DatabaseType DBType)
        {
            // Uses the provider from userVars with the given server.
            return GetDatabaseNamesList(userVars.providerType, ServerName, DBType);
        }

        /// <summary>
        /// Get a list of all database names in the current server provider type.
        /// </summary>
        /// <param name="ProviderType"></param>
        /// <param name="ServerName"></param>
        /// <returns>DatabaseName list.</returns>
        public static List<string> GetDatabaseNamesList(DBProviderType ProviderType, string ServerName, DatabaseType DBType)
        {
            // Collects raw names first, then filters them by DBType. Any returns the raw list,
            // License and Sample filter by name alone, while AnyData and Data open every
            // non-license candidate and keep it only when both Facility and Options tables exist,
            // so those two cost one connection per database. The result is an empty list, never
            // null, when nothing matches.
            List<string> returnList = new List<string>();
            List<string> tempList = new List<string>();

            if (ProviderType == DBProviderType.Pervasive)
            {
                // Cast<string> needs every element GetDbNames returns to be a string.
                tempList = new PervasiveDti().GetDbNames(ServerName).Cast<string>().ToList();
            }
            else
            {
                string sqlString = "";
                string database = "";
                string column = "";

                if (ProviderType == DBProviderType.SqlServer)
                {
                    database = "master";
                    column = "name";
                    // Leaves out the four system databases by name and keeps only state 0, the
                    // ONLINE state in sys.databases, so offline or restoring databases never
                    // appear.
                    sqlString = "SELECT [name] FROM sys.databases WHERE [name] NOT IN ('master', 'tempdb', 'model', 'msdb') AND [state] = 0";
                }

                if (!string.IsNullOrEmpty(sqlString))
                {
                    try
                    {
                        // Errors are shown for this master connection, unlike the per-database
                        // checks below, which are built with ShowErrors false.
                        using (Sql sql = new Sql(ProviderType, ServerName, database, true))
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                using (DbDataReader reader = sql.ExecuteReader(sqlString))
                                {
                                    if (reader.HasRows)
                                    {
                                        while (reader.Read())
                                        {
                                            string actualDbName = reader[column].ToString();
                                            if (!string.IsNullOrEmpty(actualDbName))
                                                tempList.Add(actualDbName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string strExtra = ex.Message + "\n\n" + sqlString;
                        ErrorHandler.Show("Error occurred while fetching raw database names.", strExtra, ex);
                    }
                }
            }

            if (tempList.Count > 0)
            {
                try
                {
                    switch (DBType)
                    {
                        case DatabaseType.Any:
                            // Any hands back the raw list object itself, without copying it.
                            returnList = tempList;
                            break;

                        case DatabaseType.AnyData:
                            foreach (string tempName in tempList)
                            {
                                if (!dataDbName.IsLicense(tempName))
                                {
                                    using (Sql sql = new Sql(ProviderType, ServerName, tempName, false))
                                    {
                                        if (sql != null && sql.ConnectionOpen && sql.TableExists("Facility") && sql.TableExists("Options"))
                                        {
                                            returnList.Add(tempName);
                                        }
                                    }
                                }
                            }
                            break;

                        case DatabaseType.License:
                            foreach (string tempName in tempList)
                            {
                                if (dataDbName.IsLicense(tempName))
                                {
                                    returnList.Add(tempName);
                                }
                            }
                            break;

                        case DatabaseType.Data:
                            foreach (string tempName in tempList)
                            {
                                // Data is AnyData without sample databases; both name checks run
                                // before a connection is opened, so license and sample names cost
                                // no connection.
                                if (!dataDbName.IsLicense(tempName) && !dataDbName.IsSample(tempName))
                                {
                                    using (Sql sql = new Sql(ProviderType, ServerName, tempName, false))
                                    {
                                        if (sql != null && sql.ConnectionOpen && sql.TableExists("Facility") && sql.TableExists("Options"))
                                        {
                                            returnList.Add(tempName);
                                        }
                                    }
                                }
                            }
                            break;

                        case DatabaseType.Sample:
                            foreach (string tempName in tempList)
                            {
                                // Sample databases are recognised by name alone and are not opened
                                // to check for the Facility and Options tables.
                                if (dataDbName.IsSample(tempName))
                                {
                                    // add sample database to list
                                    returnList.Add(tempName);
                                }
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while filtering keeps whatever names were added to returnList
                    // before it and returns those.
                    ErrorHandler.Show("Error while fetching database names list", ex);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Get types for a list of known databases.
        /// </summary>
        /// <param name="ServerName"></param>
        /// <returns>KeyValuePair with Name and Type info.</returns>
        public static Dictionary<string, DatabaseType> GetDBListWithType(string ServerName)
        {
            return GetDBListWithType(userVars.providerType, ServerName);
        }

        /// <summary>
        /// Get types for a list of known databases.
        /// </summary>
        /// <param name="ProviderType"></param>
        /// <param name="ServerName"></param>
        /// <returns>KeyValuePair with Name and Type info.</returns>
        public static Dictionary<string, DatabaseType> GetDBListWithType(DBProviderType ProviderType, string ServerName)
        {
            // Classifies each name: license names by name alone, without a connection; every other
            // name is opened and kept only when Facility and Options both exist, then labelled
            // Sample or Data by name. Names failing that check are left out, so the keys are a
            // subset of the raw list.
            Dictionary<string, DatabaseType> returnList = new Dictionary<string, DatabaseType>();
            List<string> tempList = new List<string>();

            if (ProviderType == DBProviderType.Pervasive)
            {
                tempList = new PervasiveDti().GetDbNames(ServerName).Cast<string>().ToList();
            }
            else
            {
                string sqlString = "";
                string database = "";
                string column = "";

                if (ProviderType == DBProviderType.SqlServer)
                {
                    database = "master";
                    column = "name";
                    sqlString = "SELECT [name] FROM sys.databases WHERE [name] NOT IN ('master', 'tempdb', 'model', 'msdb') AND [state] = 0";
                }

                if (!string.IsNullOrEmpty(sqlString))
                {
                    try
                    {
                        using (Sql sql = new Sql(ProviderType, ServerName, database, true))
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                using (DbDataReader reader = sql.ExecuteReader(sqlString))
                                {
                                    if (reader.HasRows)
                                    {
                                        while (reader.Read())
                                        {
                                            string actualDbName = reader[column].ToString();
                                            if (!string.IsNullOrEmpty(actualDbName))
                                                tempList.Add(actualDbName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string strExtra = ex.Message + "\n\n" + sqlString;
                        ErrorHandler.Show("Error occurred while fetching raw database names.", strExtra, ex);
                    }
                }
            }

            if (tempList.Count > 0)
            {
                foreach (string tempName in tempList)
                {
                    if (!string.IsNullOrEmpty(tempName))
                    {
                        if (dataDbName.IsLicense(tempName))
                            returnList.Add(tempName, DatabaseType.License);
                        else
                        {
                            // Each candidate gets its own connection with errors hidden, so an
                            // unreachable or damaged database is simply left out of the result.
                            using (Sql sql = new Sql(ProviderType, ServerName, tempName, false))
                            {
                                if (sql != null && sql.ConnectionOpen && sql.TableExists("Facility") && sql.TableExists("Options"))
                                {
                                    if (dataDbName.IsSample(tempName))
                                        returnList.Add(tempName, DatabaseType.Sample);
                                    else
                                        returnList.Add(tempName, DatabaseType.Data);
                                }
                            }
                        }
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// Pervasive only: for SQL Server, or for a closed connection, it returns true without
        /// doing anything. The table's file is DbPath plus its X$File location; if either cannot be
        /// found, the result stays false. With Set false PervasiveDti.SetOwner gets -1; with Set
        /// true it gets 1 for the tables matched below and 0 for every other table.
        /// </summary>
        public bool SetOwner(string TableName, bool Set)
        {
            _lastError = null;
            bool success = false;
            try
            {
                if (this.ProviderType == DBProviderType.Pervasive && this.Connection.State == ConnectionState.Open)
                {
                    string tableFullPath = "";
                    if (!string.IsNullOrEmpty(DbPath))
                    {
                        string fileName = ReadString("SELECT Xf$Loc FROM X$File WHERE Xf$Name = @tableName", new SqlParams("@tableName", TableName, SqlDbType.VarChar));
                        // The location from X$File is joined to the database folder; tableFullPath
                        // starts empty, so after this line it holds just the combined path.
                        if (!string.IsNullOrEmpty(fileName)) tableFullPath += Path.Combine(DbPath, fileName);
                    }
                    if (!string.IsNullOrEmpty(tableFullPath))
                    {
                        if (!Set)
                        {
                            success = new PervasiveDti().SetOwner(tableFullPath, -1);
                        }
                        else
                        {
                            // set all audit, data, options, and operatorlog tables to be readonly. 
                            if (TableName.Equals("Audit", StringComparison.OrdinalIgnoreCase) ||
                                 TableName.EndsWith("_Data", StringComparison.OrdinalIgnoreCase) ||
                                 TableName.Equals("Options", StringComparison.OrdinalIgnoreCase) ||
                                 TableName.Equals("OperatorLog", StringComparison.OrdinalIgnoreCase))
                            {
                                success = new PervasiveDti().SetOwner(tableFullPath, 1);
                            }
                            else
                            {
                                success = new PervasiveDti().SetOwner(tableFullPath, 0);
                            }
                        }
                    }
                }
                else success = true;
            }
            catch (Exception ex)
            {
                success = false;
                _lastError = ex;
                if (_showErrors) ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Execute, SharedResources.Properties.Resources.txt_Database), ex.Message + "\n\nSet Owner command", ex);
            }
            return success;
        }

        public bool Execute(string queryString)
        {
            return Execute(queryString, null);
        }
        /// <summary>
        /// Returns true once ExecuteNonQuery completes, however many rows were affected; false when
        /// the connection is closed or the statement throws. Parameters are cleared before the
        /// state check, so even a closed connection wipes the previous call's parameters.
        /// </summary>
        public bool Execute(string queryString, SqlParams sqlParams)
        {
            _lastError = null;
            try
            {
                this.Command.Parameters.Clear();
                if (this.Connection.State == ConnectionState.Open)
                {
                    // ProcessParameters may rewrite queryString and fills Command.Parameters from
                    // sqlParams, so it has to run after the Clear above and before CommandText is
                    // assigned.
                    ProcessParameters(ref queryString, this.ProviderType, this.Command, sqlParams);

                    this.Command.CommandText = queryString;
                    this.Command.ExecuteNonQuery();

                    return true;
                }
            }
            catch (Exception ex)
            {
                _lastError = ex;
                if (_showErrors)
                {
                    string title = string.Format(SharedResources.Properties.Resources.err_Execute, SharedResources.Properties.Resources.txt_Database);
                    string extraInfo = ex.Message + "\n\n" + this.Command.CommandText;

                    // A non-interactive process, such as a Windows service, cannot show dialogs,
                    // so there the failure is only written to the log.
                    if (!Environment.UserInteractive)
                        ErrorHandler.WriteError($"{title}:{extraInfo}:{ex}");
                    else
                        ErrorHandler.Show(title, extraInfo, ex);
                }
            }
            return false;
        }

        public bool ExecuteMultiple(string queryString)
        {
            return ExecuteMultiple(queryString, null);
        }
        /// <summary>
        /// Statements run one by one through Execute and stop at the first failure; statements
        /// already run are not undone unless the caller began a transaction. Returns false when
        /// every piece is blank. A doubled semicolon survives the split: A;;B;C becomes A, NUL, B
        /// and C, the NUL turns back into ;; and ProcessParameters collapses that to a single
        /// semicolon, so A;B and C are executed.
        /// </summary>
        public bool ExecuteMultiple(string queryString, SqlParams sqlParams)
        {
            bool success = false;

            // Replace all ';;' with NULL
            string[] queries = queryString.Replace(";;", "\0").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string query in queries)
            {
                string tempSql = query.Trim().Replace("\0", ";;");

                // check if each string has a length
                if (tempSql.Length > 0)
                {
                    // The same sqlParams is offered to every statement; each statement binds only
                    // the parameter names that appear in its own text.
                    success = Execute(tempSql, sqlParams);
                    if (!success) break;
                }
            }
            return success;
        }

        /// <summary>
        /// A null second argument picks the SqlParams overload below, because CommandBehavior is an
        /// enum and cannot be null.
        /// </summary>
        public DbDataReader ExecuteReader(string queryString)
        {
            return ExecuteReader(queryString, null);
        }
        public DbDataReader ExecuteReader(string queryString, CommandBehavior cmdBehavior = CommandBehavior.Default)
        {
            return ExecuteReader(queryString, null, cmdBehavior);
        }
        /// <summary>
        /// The caller owns the returned reader and must dispose it before the next query on this
        /// instance, since it occupies the shared command and connection. Returns null when the
        /// connection is closed or execution fails.
        /// </summary>
        public DbDataReader ExecuteReader(string queryString, SqlParams sqlParams, CommandBehavior cmdBehavior = CommandBehavior.Default)
        {
            _lastError = null;
            try
            {
                this.Command.Parameters.Clear();
                if (this.Connection.State == ConnectionState.Open)
                {
                    ProcessParameters(ref queryString, this.ProviderType, this.Command, sqlParams);

                    this.Command.CommandText = queryString;
                    // Passing CommandBehavior.CloseConnection closes this instance's connection
                    // when the reader closes, after which ConnectionOpen reports false.
                    return this.Command.ExecuteReader(cmdBehavior);
                }
            }
            catch (Exception ex)
            {
                _lastError = ex;
                if (_showErrors)
                {
                    if (!Environment.UserInteractive)
                    {
                        ErrorHandler.WriteError(ex.ToString());
                    }
                    else
                    {
                        string extraInfo = ex.Message + "\n\n" + queryString;
                        ErrorHandler.Show("Error occurred while executing data reader.", extraInfo, ex);
                    }
                }
            }
            return null;
        }

        public object ExecuteScalar(string queryString)
        {
            return ExecuteScalar(queryString, null);
        }
        /// <summary>
        /// Returns the first column of the first row: null when the query yields no row, the
        /// connection is closed or execution failed, and DBNull.Value when that cell is NULL. The
        /// Read helpers below build on this distinction.
        /// </summary>
        public object ExecuteScalar(string queryString, SqlParams sqlParams)
        {
            _lastError = null;
            object returnVal = null;
            try
            {
                this.Command.Parameters.Clear();
                if (this.Connection.State == ConnectionState.Open)
                {
                    ProcessParameters(ref queryString, this.ProviderType, this.Command, sqlParams);

                    this.Command.CommandText = queryString;
                    returnVal = this.Command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                returnVal = null;
                _lastError = ex;
                if (_showErrors)
                {
                    string title = string.Format(SharedResources.Properties.Resources.err_Execute, SharedResources.Properties.Resources.txt_Database);
                    string extraInfo = ex.Message + "\n\n" + this.Command.CommandText;

                    if (!Environment.UserInteractive)
                        ErrorHandler.WriteError($"{title}:{extraInfo}:{ex}");
                    else
                        ErrorHandler.Show(title, extraInfo, ex);
                }
            }
            return returnVal;
        }

        public bool ReadBoolean(string queryString)
        {
            return ReadBoolean(queryString, null);
        }
        /// <summary>
        /// False covers NULL, no row, failure and a false value alike. A string that parses as an
        /// integer is true when non-zero, so 2 gives true and 0 false; other strings go to
        /// Convert.ToBoolean, so True gives true and yes throws into the catch and returns false.
        /// Numeric results are true when non-zero.
        /// </summary>
        public bool ReadBoolean(string queryString, SqlParams sqlParams)
        {
            _lastError = null;
            // execute the scalar to obtain the return value
            object returnVal = ExecuteScalar(queryString, sqlParams);

            if (returnVal != null && !(returnVal is DBNull))
            {
                // cast as bool then return
                try
                {
                    if (returnVal is string str && int.TryParse(str, out int tempInt))
                        return (tempInt != 0);
                    else
                        return Convert.ToBoolean(returnVal);
                }
                catch (Exception ex)
                {
                    _lastError = ex;
                    if (_showErrors)
                    {
                        string title = "Error converting return value to Boolean in readBoolean().";
                        string extraInfo = ex.Message + "\n\n" + queryString;
                        ErrorHandler.Show(title, extraInfo, ex);
                    }
                }
            }
            return false;  // default return value if any of the try statements fail
        }

        public byte[] ReadByteArray(string queryString)
        {
            return ReadByteArray(queryString, null);
        }
        /// <summary>
        /// Returns null for no row, NULL, a non-binary value or a failure; an empty binary value
        /// comes back as a zero-length array, which the backup code treats like null.
        /// </summary>
        public byte[] ReadByteArray(string queryString, SqlParams sqlParams)
        {
            object val = null;
            try { val = ExecuteScalar(queryString, sqlParams); } catch { return null; }
            if (!(val is byte[] arr)) arr = null;
            return arr;
        }

        public DataTable ReadDataTable(string queryString)
        {
            return ReadDataTable(queryString, null, false);
        }
        public DataTable ReadDataTable(string queryString, bool SchemaOnly)
        {
            return ReadDataTable(queryString, null, SchemaOnly);
        }
        public DataTable ReadDataTable(string queryString, SqlParams sqlParams)
        {
            return ReadDataTable(queryString, sqlParams, false);
        }
        /// <summary>
        /// Always returns a table, never null; after a failure it is empty and LastError holds the
        /// exception. The schema is loaded first with CommandBehavior.SchemaOnly, column limits are
        /// adjusted, and rows are loaded by a second execution of the same command text, so the
        /// adjusted limits apply to those rows.
        /// </summary>
        public DataTable ReadDataTable(string queryString, SqlParams sqlParams, bool SchemaOnly)
        {
            _lastError = null;
            DataTable returnTable = new DataTable();
            try
            {
                this.Command.Parameters.Clear();
                if (this.Connection.State == ConnectionState.Open)
                {
                    // is this a query that needs to loop through and not skip rows
                    if (queryString.Replace("{{", "").Contains("{0}"))
                    {
                        string selectQuery = "";
                        // A leading ~NoPermission is stripped and widens the facility list to
                        // every facility; without it only facilities linked to the current user
                        // through UserSecurity are used.
                        if (queryString.StartsWith("~NoPermission"))
                        {
                            queryString = queryString.Substring("~NoPermission".Length);
                            selectQuery = "SELECT FacName, Directory FROM Facility ORDER BY FacName";
                        }
                        else
                        {
                            selectQuery = "SELECT FacName, Directory FROM Facility as t1 INNER JOIN UserSecurity as t2 ON t1.Directory = t2.FacDir WHERE t2.UserName = '" + ZendeLiaLicense.UserName.Replace("'", "''") + "' ORDER BY FacName";
                        }

                        DataTable tempFacilities = new DataTable();
                        this.Command.CommandText = selectQuery;
                        // The facility list is read fully into tempFacilities first, which frees
                        // the shared command for the per-facility queries.
                        using (DbDataReader reader = this.Command.ExecuteReader())
                            tempFacilities.Load(reader);

                        foreach (DataRow row in tempFacilities.Rows)
                        {
                            object tempCheckVal = null;
                            // check if the table even exists in the facility
                            selectQuery = string.Format("SELECT 1 FROM {0}_Option", row["Directory"]);
                            this.Command.CommandText = selectQuery;
                            try
                            {
                                tempCheckVal = this.Command.ExecuteScalar();
                            }
                            catch { /* Just proceed to check if it's null */ }
                            finally { this.Command.Parameters.Clear(); }

                            // Every quoted '{0}' first becomes the directory as a SQL literal,
                            // then string.Format fills a bare {0} with the directory plus an
                            // underscore and {1} with the facility name. With Directory F1 and
                            // FacName North, SELECT '{0}' AS Dir, '{1}' AS FacName FROM {0}Log
                            // runs as SELECT 'F1' AS Dir, 'North' AS FacName FROM F1_Log.
                            if (tempCheckVal != null && !(tempCheckVal is DBNull))
                            {
                                // do old replace because string.Format had error with {21} in I10 stuff
                                selectQuery = queryString.Replace("'{0}'", "'" + StringEx.SqlSafe((string)row["Directory"]) + "'");

                                // generate new query from tables and add new facility fields at the end (inner join on UserSecurity adds FacInfo field in some queries)
                                selectQuery = string.Format(selectQuery, ((string)row["Directory"]) + "_", StringEx.SqlSafe((string)row["FacName"]));

                                ProcessParameters(ref selectQuery, this.ProviderType, this.Command, sqlParams);

                                this.Command.CommandText = selectQuery;
                                // On later facilities Load merges into the columns already
                                // present, so the table grows row by row while its column set
                                // comes from the first facility's schema.
                                using (DbDataReader schemaReader = this.Command.ExecuteReader(CommandBehavior.SchemaOnly))
                                    returnTable.Load(schemaReader);

                                // set variable lengths for facility name if sql server
                                foreach (DataColumn dc in returnTable.Columns)
                                {
                                    if (dc.ColumnName == "FacName")
                                    {
                                        // The width is read on a separate instance because
                                        // FieldWidth on this one would overwrite CommandText and
                                        // clear Parameters on the shared command, which still hold
                                        // the facility query that the data load below executes
                                        // again.
                                        using (Sql matchingFieldSql = new Sql(this.ProviderType, _serverName, _dbName, _showErrors))
                                        {
                                            int length = matchingFieldSql.FieldWidth("Facility", "FacName", typeof(string));
                                            // A width of 0 or less, which FieldWidth returns for a
                                            // missing field, falls back to 30 characters.
                                            returnTable.Columns["FacName"].MaxLength = (length > 0) ? length : 30;
                                        }
                                        continue;
                                    }
                                    else if (dc.DataType == typeof(string) && dc.MaxLength == 65500)
                                    {
                                        // copied from DataObjectTable
                                        dc.MaxLength = int.MaxValue;
                                    }
                                }

                                // add all datatables that have the given table (can't do union - sql server returns only top rows based on order by)
                                if (!SchemaOnly)
                                {
                                    // The data pass executes the same CommandText and the
                                    // parameters bound for the schema pass, which are still on the
                                    // command.
                                    using (DbDataReader loadReader = this.Command.ExecuteReader())
                                        returnTable.Load(loadReader);
                                }

                                // clear parameters so they don't double up
                                this.Command.Parameters.Clear();

                                // In schema-only mode the first facility that passes the probe
                                // supplies the columns and the loop stops there.
                                if (SchemaOnly)
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // The plain path runs the same sequence once: bind parameters, load the
                        // schema, adjust column limits, then load rows unless SchemaOnly is set.
                        ProcessParameters(ref queryString, this.ProviderType, this.Command, sqlParams);

                        this.Command.CommandText = queryString;
                        using (DbDataReader schemaReader = this.Command.ExecuteReader(CommandBehavior.SchemaOnly))
                            returnTable.Load(schemaReader);

                        // set variable lengths for facility name if sql server
                        foreach (DataColumn dc in returnTable.Columns)
                        {
                            if (dc.ColumnName == "FacName")
                            {
                                using (Sql matchingFieldSql = new Sql(this.ProviderType, _serverName, _dbName, _showErrors))
                                {
                                    int length = matchingFieldSql.FieldWidth("Facility", "FacName", typeof(string));
                                    returnTable.Columns["FacName"].MaxLength = (length > 0) ? length : 30;
                                }
                                continue;
                            }
                            else if (dc.DataType == typeof(string) && dc.MaxLength == 65500)
                            {
                                // copied from DataObjectTable
                                dc.MaxLength = int.MaxValue;
                            }
                        }

                        if (!SchemaOnly)
                        {
                            using (DbDataReader loadReader = this.Command.ExecuteReader())
                                returnTable.Load(loadReader);
                        }

                        // clear parameters so they don't double up
                        this.Command.Parameters.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                _lastError = ex;
                // On any failure the partly filled table is replaced by a new empty one, so
                // callers never receive part of a multi-facility result.
                returnTable = new DataTable();
                if (_showErrors)
                {
                    string title = string.Format(SharedResources.Properties.Resources.err_Execute, SharedResources.Properties.Resources.txt_Database);
                    string extraInfo = ex.Message + "\n\n" + this.Command.CommandText;
                    ErrorHandler.Show(title, extraInfo, ex);
                }
            }

            if (returnTable.Columns.Count > 0)
            {
                // set all DateTime fields to unspecified ... accommodates past 2010 bug
                foreach (DataColumn dc in returnTable.Columns)
                {
                    if (dc.DataType == typeof(DateTime))
                    {
                        dc.DateTimeMode = DataSetDateTime.Unspecified;
                    }
                }
            }

            return returnTable;
        }

        public DataTable ReadDataTablePaged(string queryString, SqlParams sqlParams, int Page, int PageSize, string OrderByField)
        {
            SqlParams pageParams = new SqlParams(new ZendeLiaSqlParam("@start", (Page * PageSize) + 1, SqlDbType.BigInt), new ZendeLiaSqlParam("@end", (Page * PageSize) + 1 + PageSize, SqlDbType.BigInt));
            string orderBy = queryString + $" WHERE {StringEx.SqlSafe(OrderByField)} >= @start AND {StringEx.SqlSafe(OrderByField)} < @end ORDER BY {StringEx.SqlSafe(OrderByField)}";
            return ReadDataTable(orderBy, pageParams);
        }

        public int ReadInt(string queryString)
        {
            return ReadInt(queryString, null);
        }
        /// <summary>
        /// int.MinValue is the not-found value: no row, NULL, a closed connection, an execution
        /// error or a value Convert.ToInt32 rejects. Numeric types and numeric strings convert, so
        /// a result of the string 42 yields 42.
        /// </summary>
        public int ReadInt(string queryString, SqlParams sqlParams)
        {
            _lastError = null;
            // represents the return value to return to the user
            int returnVal = int.MinValue;

            // execute the scalar to obtain the return value
            object tempVal = ExecuteScalar(queryString, sqlParams);
            if (tempVal != null && !(tempVal is DBNull))
            {
                // cast as int then return
                try
                {
                    returnVal = Convert.ToInt32(tempVal);
                }
                catch (Exception ex)
                {
                    _lastError = ex;
                    returnVal = int.MinValue;
                    if (_showErrors)
                    {
                        string title = "Error converting returned value to Int32 in ReadInt().";
                        string extraInfo = ex.Message + "\n\n" + queryString;
                        ErrorHandler.Show(title, extraInfo, ex);
                    }
                }
            }
            return returnVal;  // default Int32.MinValue if the try statements fail
        }

        public string ReadString(string queryString)
        {
            return ReadString(queryString, null);
        }
        /// <summary>
        /// Only a string result is returned; any other type, including numbers, NULL and no row,
        /// gives an empty string, so reading SELECT COUNT(*) through this method yields an empty
        /// string, not the count.
        /// </summary>
        public string ReadString(string queryString, SqlParams sqlParams)
        {
            object tempVal = ExecuteScalar(queryString, sqlParams);
            if (!(tempVal is string)) tempVal = "";
            return (string)tempVal;
        }

        public object ReadObject(string queryString)
        {
            return ReadObject(queryString, null);
        }
        /// <summary>
        /// The raw ExecuteScalar result: null for no row and DBNull.Value for NULL; TableExists and
        /// SetOption rely on null meaning no row.
        /// </summary>
        public object ReadObject(string queryString, SqlParams sqlParams)
        {
            return ExecuteScalar(queryString, sqlParams);
        }

        public object DeserializeObject(string queryString)
        {
            return DeserializeObject(queryString, null);
        }
        /// <summary>
        /// Reads one binary cell and deserializes it with BinaryFormatter, the format
        /// ProcessParameters writes for parameters marked Serialize, with GlobalSerializationBinder
        /// set as the binder. Returns null for no row, NULL, a non-binary or empty value, or a
        /// deserialization error, which is recorded in LastError.
        /// </summary>
        public object DeserializeObject(string queryString, SqlParams sqlParams)
        {
            _lastError = null;
            IFormatter serializer = new BinaryFormatter();
            serializer.Binder = new GlobalSerializationBinder();

            object returnVal = ExecuteScalar(queryString, sqlParams);
            if (returnVal != null && returnVal != DBNull.Value)
            {
                if (returnVal is byte[] buffer && buffer.Count() > 0)
                {
                    try
                    {
                        using (MemoryStream mStream = new MemoryStream(buffer))
                        {
                            return serializer.Deserialize(mStream);
                        }
                    }
                    catch (Exception ex)
                    {
                        _lastError = ex;
                        if (_showErrors)
                        {
                            string title = string.Format(SharedResources.Properties.Resources.err_Read, SharedResources.Properties.Resources.txt_Database);
                            string extraInfo = ex.Message + "\n\n" + queryString;
                            ErrorHandler.Show(title, extraInfo, ex);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Create a database of a specified name using the provider type stored in the registry.
        /// </summary>
        /// <param name="ServerName">Target database server.</param>
        /// <param name="DatabaseName">Name of new database to create.</param>
        /// <param name="ShowErrors"></param>
        public static bool CreateDatabase(string ServerName, string DatabaseName, bool ShowErrors = true)
        {
            return CreateDatabase(userVars.providerType, ServerName, DatabaseName, null, ShowErrors);
        }

        /// <summary>
        /// Create a database of a specified name using the provider type stored in the registry.
        /// </summary>
        /// <param name="ServerName">Target database server.</param>
        /// <param name="DatabaseName">Name of new database to create.</param>
        /// <param name="DatabasePath"></param>
        /// <param name="ShowErrors"></param>
        public static bool CreateDatabase(string ServerName, string DatabaseName, string DatabasePath, bool ShowErrors = true)
        {
            return CreateDatabase(userVars.providerType, ServerName, DatabaseName, DatabasePath, ShowErrors);
        }

        /// <summary>
        /// Create a database of a specified name using the specified provider type.
        /// </summary>
        /// <param name="ProviderType">Database type for new database.</param>
        /// <param name="ServerName">Target database server.</param>
        /// <param name="DatabaseName">Name of new database to create.</param>
        /// <param name="ShowErrors"></param>
        public static bool CreateDatabase(DBProviderType ProviderType, string ServerName, string DatabaseName, bool ShowErrors = true)
        {
            return CreateDatabase(ProviderType, ServerName, DatabaseName, null, ShowErrors);
        }

        /// <summary>
        /// Create a database of a specified name using the specified provider type.
        /// </summary>
        /// <param name="ProviderType">Database type for new database.</param>
        /// <param name="ServerName">Target database server.</param>
        /// <param name="DatabaseName">Name of new database to create.</param>
        /// <param name="DatabasePath"></param>
        /// <param name="ShowErrors"></param>
        public static bool CreateDatabase(DBProviderType ProviderType, string ServerName, string DatabaseName, string DatabasePath, bool ShowErrors = true)
        {
            // For Pervasive, PervasiveDti creates the database name for DatabasePath; a missing
            // path throws an ArgumentException that this method's own catch turns into an error
            // message and a false result. For SQL Server it connects to master and runs CREATE
            // DATABASE with the name in brackets after StringEx.SqlSafe.
            try
            {
                switch (ProviderType)
                {
                    case DBProviderType.Pervasive:
                        {
                            if (string.IsNullOrEmpty(DatabasePath))
                                throw new ArgumentException("Database path must be provided for Pervasive database creation.");
                            else if (!new PervasiveDti().CreateDbName(ServerName, DatabaseName, DatabasePath))
                            {
                                if (ShowErrors) ErrorHandler.Show("Error creating database:  PervasiveDti create failed.");
                                return false;
                            }
                            else
                                return true;
                        }
                    case DBProviderType.SqlServer:
                        using (Sql tempSql = new Sql(ProviderType, ServerName, "master", true))
                        {
                            if (tempSql != null && tempSql.ConnectionOpen)
                            {
                                // create the database
                                string safeSqlDbName = StringEx.SqlSafe(DatabaseName);
                                // A failed CREATE returns false at once; Execute has already
                                // recorded the error on tempSql and shown it, since the instance
                                // was built with ShowErrors true.
                                if (!tempSql.Execute($"CREATE DATABASE [{safeSqlDbName}];"))
                                    return false;

                                // turn off auto closing so the db doesn't lock up periodically while in use
                                tempSql.Execute($"ALTER DATABASE [{safeSqlDbName}] SET AUTO_CLOSE OFF;");
                                return true;
                            }
                        }
                        // Reached when the master connection did not open, so the method returns
                        // false below.
                        break;
                }
            }
            catch (Exception ex)
            {
                if (ShowErrors) ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Create, SharedResources.Properties.Resources.txt_Database), ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// Delete a database of a specified name using the provider type.
        /// </summary>
        /// <param name="ServerName">Target database server.</param>
        /// <param name="DatabaseName">Name of database to delete.</param>
        public static bool DeleteDatabase(string ServerName, string DatabaseName)
        {
            return DeleteDatabase(userVars.providerType, ServerName, DatabaseName, true);
        }

        /// <summary>
        /// Delete a database of a specified name using the provider type.
        /// </summary>
        /// <param name="ServerName">Target database server.</param>
        /// <param name="DatabaseName">Name of database to delete.</param>
        /// <param name="ShowErrors"></param>
        public static bool DeleteDatabase(string ServerName, string DatabaseName, bool ShowErrors = true)
        {
            return DeleteDatabase(userVars.providerType, ServerName, DatabaseName, ShowErrors);
        }

        /// <summary>
        /// Delete a database of a specified name using the specified provider type.
        /// </summary>
        /// <param name="ProviderType">Database type for database to delete.</param>
        /// <param name="ServerName">Target database server.</param>
        /// <param name="DatabaseName">Name of database to delete.</param>
        /// <param name="ShowErrors"></param>
        public static bool DeleteDatabase(DBProviderType ProviderType, string ServerName, string DatabaseName, bool ShowErrors = true)
        {
            // fast-repeal if database does not exists
            if (!DatabaseExists(ProviderType, ServerName, DatabaseName)) return true;

            try
            {
                // A database that does not exist counts as already deleted and returns true before
                // this point. Pervasive pools are cleared before PervasiveDti removes the name, so
                // no pooled connection still holds the database.
                switch (ProviderType)
                {
                    case DBProviderType.Pervasive:
                        PsqlConnection.ClearAllPools();
                        return new PervasiveDti().DeleteDbName(ServerName, DatabaseName, true);

                    case DBProviderType.SqlServer:
                        using (Sql tempSql = new Sql(ProviderType, ServerName, "master", true))
                        {
                            if (tempSql != null && tempSql.ConnectionOpen)
                            {
                                // clear all existing user connections
                                string safeSqlDbName = StringEx.SqlSafe(DatabaseName);
                                // The batch moves into the database, forces SINGLE_USER WITH
                                // ROLLBACK IMMEDIATE, which disconnects every other session and
                                // rolls back its open transaction, then moves back to master so
                                // this connection is not itself using the database when DROP runs.
                                // Only DROP's result decides the return value.
                                tempSql.Execute(
                                    $"USE [{safeSqlDbName}];" +
                                    $"ALTER DATABASE [{safeSqlDbName}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE;" +
                                    $"USE [master];");
                                
                                // delete the database
                                if (!tempSql.Execute($"DROP DATABASE [{safeSqlDbName}];"))
                                    return false;
                            }
                        }
                        // Pooled connections that pointed at the dropped database are cleared so
                        // later opens do not reuse them.
                        SqlConnection.ClearAllPools();
                        return true;
                }
            }
            catch (Exception ex)
            {
                if (ShowErrors) ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_DeleteFailed, SharedResources.Properties.Resources.txt_Database), ex.Message, ex);
            }

            return false;
        }

        public static bool DatabaseExists(string ServerName, string DatabaseName)
        {
            return DatabaseExists(userVars.providerType, ServerName, DatabaseName);
        }
        public static bool DatabaseExists(DBProviderType ProviderType, string ServerName, string DatabaseName)
        {
            return DatabaseExists(ProviderType, ServerName, DatabaseName, DatabaseType.Any);
        }
        /// <summary>
        /// Names are compared without regard to case. DatabaseType.Any only fetches the name list;
        /// narrower types make GetDatabaseNamesList open candidate databases, which makes the check
        /// slower.
        /// </summary>
        public static bool DatabaseExists(DBProviderType ProviderType, string ServerName, string DatabaseName, DatabaseType SqlDbType)
        {
            try
            {
                // get list of database names
                foreach (string dbName in GetDatabaseNamesList(ProviderType, ServerName, SqlDbType))
                {
                    if (StringEx.EqualsNoCase(dbName, DatabaseName))
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.Show("Error occurred while searching for database name.", ex);
            }

            return false;
        }

        public bool TableExists(string TableName)
        {
            return TableExists(TableName, false);
        }
        /// <summary>
        /// FileMustExist matters only for Pervasive, where the table must be listed in X$File and
        /// its file must exist at DbPath plus the stored location. SQL Server searches sys.tables
        /// by name across all schemas; views are not in sys.tables.
        /// </summary>
        public bool TableExists(string TableName, bool FileMustExist)
        {
            _lastError = null;
            if (this.Connection.State == ConnectionState.Open)
            {
                try
                {
                    SqlParams sqlParams = new SqlParams("@tableName", TableName, SqlDbType.VarChar);
                    switch (this.ProviderType)
                    {
                        case DBProviderType.Pervasive:
                            // let's use X$File to do this
                            object tempVal = ReadObject(@"SELECT 1 FROM X$File WHERE Xf$Name = @tableName", sqlParams);

                            if (FileMustExist)
                            {
                                // get the table file name
                                string fileName = ReadString(@"SELECT Xf$Loc FROM X$File WHERE Xf$Name = @tableName", sqlParams);

                                // An empty location means no catalog row, so the table is reported
                                // missing whether or not the first query found it.
                                if (!string.IsNullOrEmpty(fileName))
                                    return (tempVal != null && File.Exists(Path.Combine(this.DbPath, fileName)));
                                else
                                    return false;
                            }
                            else
                            {
                                // return the results found in X$File
                                return (tempVal != null);
                            }
                        case DBProviderType.SqlServer:
                            {
                                string sqlString = "SELECT TOP 1 [name] FROM sys.tables WHERE [name] = @tableName";
                                return (this.ReadObject(sqlString, sqlParams) != null);
                            }
                    }
                }
                catch (Exception ex)
                {
                    _lastError = ex;
                    if (_showErrors) ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Execute, SharedResources.Properties.Resources.txt_Database), ex.Message + "\n\nTable exists command", ex);
                }
            }
            return false;
        }

        /// <summary>
        /// The table is checked first, so a missing table returns false without any column query.
        /// SQL Server: COL_LENGTH yields NULL for an unknown column, which maps to false.
        /// Pervasive: the table's Xf$Id is looked up, then X$Field is searched by that id and the
        /// field name, and int.MinValue from ReadInt means the id was not found.
        /// </summary>
        public bool FieldExists(string TableName, string FieldName)
        {
            _lastError = null;
            if (this.Connection.State == ConnectionState.Open)
            {
                try
                {
                    if (TableExists(TableName))
                    {
                        switch (this.ProviderType)
                        {
                            case DBProviderType.SqlServer:
                                string sqlString = "SELECT COL_LENGTH(@tableName, @colName)";
                                SqlParams sqlParams = new SqlParams(
                                        new ZendeLiaSqlParam("@tableName", TableName, SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@colName", FieldName, SqlDbType.VarChar));

                                object sqlResult = this.ReadObject(sqlString, sqlParams);

                                return (sqlResult != null && !(sqlResult is DBNull));
                            case DBProviderType.Pervasive:
                                // let's use X$Field and check the size != 0
                                int tableId = this.ReadInt("SELECT Xf$Id FROM X$File WHERE Xf$Name = @tableName", new SqlParams("@tableName", TableName, SqlDbType.VarChar));

                                SqlParams xParams = new SqlParams(
                                        new ZendeLiaSqlParam("@fileID", tableId, SqlDbType.Int),
                                        new ZendeLiaSqlParam("@fileName", FieldName, SqlDbType.VarChar));

                                object tempVal = this.ReadObject("SELECT 1 FROM X$Field WHERE Xe$File = @fileID AND Xe$Name = @fileName", xParams);

                                return (tableId != int.MinValue && tempVal != null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _lastError = ex;
                    if (_showErrors) ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Execute, SharedResources.Properties.Resources.txt_Database), ex.Message + "\n\nField exists command", ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Return the maximum width of the given field (column) in the given table.
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <param name="FieldType"></param>
        /// <returns></returns>
        public int FieldWidth(string TableName, string FieldName, Type FieldType)
        {
            // Returns 0 when the field does not exist. Pervasive reports the stored size, and
            // string fields lose one for the terminator, so a stored size of 31 gives 30. SQL
            // Server returns COL_LENGTH, a byte count, so an nvarchar(30) column reports 60.
            if (FieldExists(TableName, FieldName))
            {
                switch (this.ProviderType)
                {
                    case DBProviderType.Pervasive:
                        SqlParams pervasiveSqlParams = new SqlParams(
                                new ZendeLiaSqlParam("@table", TableName, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@field", FieldName, SqlDbType.VarChar));

                        string pervasiveSqlString = "SELECT Xe$Size FROM X$File INNER JOIN X$Field ON X$File.Xf$Id = X$Field.Xe$File WHERE Xf$Name = @table AND Xe$Name = @field";

                        int tempVal = this.ReadInt(pervasiveSqlString, pervasiveSqlParams);

                        // strings have a null terminator so we need to remove a character from the max width
                        if (tempVal > 0 && FieldType.UnderlyingSystemType == typeof(string))
                            tempVal--;

                        return tempVal;
                    case DBProviderType.SqlServer:
                        string sqlServerSqlString = "SELECT COL_LENGTH(@table, @field)";
                        SqlParams sqlServerSqlParams = new SqlParams(
                                new ZendeLiaSqlParam("@table", TableName, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@field", FieldName, SqlDbType.VarChar));

                        return this.ReadInt(sqlServerSqlString, sqlServerSqlParams);
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks if a given field is an identity field in the given table.
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool FieldIsIdentity(string TableName, string FieldName)
        {
            _lastError = null;
            if (this.Connection.State == ConnectionState.Open)
            {
                switch (this.ProviderType)
                {
                    case DBProviderType.Pervasive:
                        try
                        {
                            // The Pervasive lookup takes two queries: the table's id from X$File,
                            // then the field's data type from X$Field; a table id of 0 or less,
                            // including int.MinValue for a missing table, returns false.
                            this.Command.Parameters.Clear();

                            if (this.Connection.State == ConnectionState.Open)
                            {
                                // get file id
                                string sqlString = "SELECT Xf$Id FROM X$File WHERE Xf$Name = @tableName";
                                int tableID = this.ReadInt(sqlString, new SqlParams("@tableName", TableName, SqlDbType.VarChar));

                                if (tableID > 0)
                                {
                                    // make sure the given field name is valid
                                    sqlString = "SELECT Xe$DataType FROM X$Field WHERE Xe$File = @fileID AND Xe$Name = @fieldName";
                                    SqlParams sqlParams = new SqlParams(
                                            new ZendeLiaSqlParam("@fileID", tableID, System.Data.SqlDbType.Int),
                                            new ZendeLiaSqlParam("@fieldName", FieldName, System.Data.SqlDbType.VarChar));

                                    // Data Type '15' is an autoincrement field
                                    return (this.ReadInt(sqlString, sqlParams) == 15);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _lastError = ex;
                            if (_showErrors) ErrorHandler.Show("Error occurred while executing data reader in Pervasive version of FieldIsIdentity().", ex.Message, ex);
                        }
                        return false;
                    case DBProviderType.SqlServer:
                        // Only dbo tables are checked; the query returns 1 for an identity column
                        // and no row otherwise, which ReadBoolean maps to true and false.
                        string sqlQuery = "SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = @tableName AND COLUMN_NAME = @columnName AND COLUMNPROPERTY(object_id(TABLE_NAME), COLUMN_NAME, 'IsIdentity') = 1";
                        SqlParams sqlParams2 = new SqlParams(
                                new ZendeLiaSqlParam("@tableName", TableName, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@columnName", FieldName, SqlDbType.VarChar));
                        return this.ReadBoolean(sqlQuery, sqlParams2);
                }
            }
            return false;
        }
        #endregion
        #region OPTION TABLE Helper functions

        /// <summary>
        /// Stored as one comma-separated string of alternating keys and values: pH,7.1,Temp,20
        /// gives pH mapped to 7.1 and Temp to 20. Keys ignore case, a repeated key makes Add throw,
        /// and an odd number of items makes the last i + 1 index fall past the array.
        /// </summary>
        public static Dictionary<string, TypedData> GetOptionDictionaryTypedData(string strOptionName, Sql sql)
        {
            Dictionary<string, TypedData> returnDictionary = new Dictionary<string, TypedData>(StringComparer.OrdinalIgnoreCase);

            string tempString = GetOptionString(strOptionName, sql);
            if (!string.IsNullOrEmpty(tempString))
            {
                string[] tOptStr = tempString.Split(',');
                for (int i = 0; i < tOptStr.Length; i += 2)
                {
                    returnDictionary.Add(tOptStr[i], new TypedData(tOptStr[i + 1]));
                }
            }
            return returnDictionary;
        }
        /// <summary>
        /// Same key,value layout; a value that does not parse becomes TypedDouble.Blank.Value.
        /// </summary>
        public static Dictionary<string, double> GetOptionDictionaryDouble(string strOptionName, Sql sql)
        {
            Dictionary<string, double> returnDictionary = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);

            string tempString = GetOptionString(strOptionName, sql);
            if (!string.IsNullOrEmpty(tempString))
            {
                string[] tOptStr = tempString.Split(',');
                for (int i = 0; i < tOptStr.Length; i += 2)
                {
                    double tempResult = TypedDouble.Blank.Value;
                    if (!double.TryParse(tOptStr[i + 1], out tempResult))
                        tempResult = TypedDouble.Blank.Value;
                    returnDictionary.Add(tOptStr[i], tempResult);
                }
            }
            return returnDictionary;
        }

        /// <summary>
        /// Only an integer string counts: 1 or -3 gives true, while 0, true, a blank value or a
        /// missing option give false.
        /// </summary>
        public static bool GetOptionBoolean(string strOptionName, Sql sql)
        {
            string optionString = GetOptionString(strOptionName, sql);
            if (!string.IsNullOrEmpty(optionString) && int.TryParse(optionString, out int intTest))
                if (intTest != 0) return true;
            return false;
        }
        /// <summary>
        /// int.MinValue stands for a missing, blank or non-integer value.
        /// </summary>
        public static Int32 GetOptionInt32(string strOptionName, Sql sql)
        {
            string optionString = GetOptionString(strOptionName, sql);
            if (!string.IsNullOrEmpty(optionString) && int.TryParse(optionString, out int intTest))
                return intTest;
            return int.MinValue;
        }
        /// <summary>
        /// Parses with the invariant culture, so a stored 2.5 reads as 2.5 on every machine; 0
        /// means missing or unparsable and cannot be told apart from a stored 0.
        /// </summary>
        public static double GetOptionDouble(string strOptionName, Sql sql)
        {
            string optionString = GetOptionString(strOptionName, sql);
            if (!string.IsNullOrEmpty(optionString) && double.TryParse(optionString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double doubleTest))
                return doubleTest;
            return 0;
        }
        /// <summary>
        /// Uses the caller's connection and returns an empty string when it is null or closed, when
        /// the option is missing, or when Value is not a string.
        /// </summary>
        public static string GetOptionString(string strOptionName, Sql sql)
        {
            if (sql != null && sql.ConnectionOpen)
            {
                string sqlString = "SELECT Value FROM Options WHERE OptionName = @optionName";
                return sql.ReadString(sqlString, new SqlParams("@optionName", strOptionName, SqlDbType.VarChar));
            }
            return "";
        }

        public static Dictionary<string, TypedData> GetOptionDictionaryTypedData(string strOptionName)
        {
            return GetOptionDictionaryTypedData(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName);
        }
        /// <summary>
        /// This and the overloads below mirror the ones above, but each call opens its own
        /// short-lived connection through the four-argument GetOptionString.
        /// </summary>
        public static Dictionary<string, TypedData> GetOptionDictionaryTypedData(DBProviderType ProviderType, string serverName, string dbName, string strOptionName)
        {
            Dictionary<string, TypedData> returnDictionary = new Dictionary<string, TypedData>(StringComparer.OrdinalIgnoreCase);

            string tempString = GetOptionString(ProviderType, serverName, dbName, strOptionName);
            if (!string.IsNullOrEmpty(tempString))
            {
                string[] tOptStr = tempString.Split(',');
                for (int i = 0; i < tOptStr.Length; i += 2)
                {
                    returnDictionary.Add(tOptStr[i], new TypedData(tOptStr[i + 1]));
                }
            }
            return returnDictionary;
        }
        public static Dictionary<string, double> GetOptionDictionaryDouble(string strOptionName)
        {
            return GetOptionDictionaryDouble(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName);
        }
        public static Dictionary<string, double> GetOptionDictionaryDouble(DBProviderType ProviderType, string serverName, string dbName, string strOptionName)
        {
            Dictionary<string, double> returnDictionary = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);

            string tempString = GetOptionString(ProviderType, serverName, dbName, strOptionName);
            if (!string.IsNullOrEmpty(tempString))
            {
                string[] tOptStr = tempString.Split(',');
                for (int i = 0; i < tOptStr.Length; i += 2)
                {
                    double tempResult = TypedDouble.Blank.Value;
                    if (!double.TryParse(tOptStr[i + 1], out tempResult))
                        tempResult = TypedDouble.Blank.Value;
                    returnDictionary.Add(tOptStr[i], tempResult);
                }
            }
            return returnDictionary;
        }

        public static bool GetOptionBoolean(string strOptionName)
        {
            return GetOptionBoolean(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName);
        }
        public static bool GetOptionBoolean(DBProviderType ProviderType, string serverName, string dbName, string strOptionName)
        {
            string optionString = GetOptionString(ProviderType, serverName, dbName, strOptionName);
            if (!string.IsNullOrEmpty(optionString) && int.TryParse(optionString, out int intTest))
                if (intTest != 0) return true;
            return false;
        }
        public static Int32 GetOptionInt32(string strOptionName)
        {
            return GetOptionInt32(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName);
        }
        public static Int32 GetOptionInt32(DBProviderType ProviderType, string serverName, string dbName, string strOptionName)
        {
            string optionString = GetOptionString(ProviderType, serverName, dbName, strOptionName);
            if (!string.IsNullOrEmpty(optionString) && int.TryParse(optionString, out int intTest))
                return intTest;
            return int.MinValue;
        }
        public static double GetOptionDouble(string strOptionName)
        {
            return GetOptionDouble(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName);
        }
        public static double GetOptionDouble(DBProviderType ProviderType, string serverName, string dbName, string strOptionName)
        {
            string optionString = GetOptionString(ProviderType, serverName, dbName, strOptionName);
            if (!string.IsNullOrEmpty(optionString) && double.TryParse(optionString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double doubleTest))
                return doubleTest;
            return 0;
        }
        public static string GetOptionString(string strOptionName)
        {
            return GetOptionString(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName);
        }
        /// <summary>
        /// The connection is built with ShowErrors false, so a failed open or query yields an empty
        /// string without any dialog.
        /// </summary>
        public static string GetOptionString(DBProviderType ProviderType, string serverName, string dbName, string strOptionName)
        {
            using (Sql sql = new Sql(ProviderType, serverName, dbName, false))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string sqlString = "SELECT Value FROM Options WHERE OptionName = @optionName";
                    return sql.ReadString(sqlString, new SqlParams("@optionName", strOptionName, SqlDbType.VarChar));
                }
            }
            return "";
        }

        public static bool SetOption(string strOptionName, Dictionary<string, TypedData> dictionary)
        {
            return SetOption(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName, dictionary);
        }
        /// <summary>
        /// Writes the dictionary in the key,value,key,value form that GetOptionDictionaryTypedData
        /// reads back; a key or value containing a comma would shift the pairs when read.
        /// </summary>
        public static bool SetOption(DBProviderType providerType, string serverName, string dbName, string strOptionName, Dictionary<string, TypedData> dictionary)
        {
            string strTemp = string.Join(",", dictionary.Select(item => item.Key + "," + item.Value.ToStringFull()).ToArray());
            return SetOption(providerType, serverName, dbName, strOptionName, strTemp);
        }
        public static bool SetOption(string strOptionName, Dictionary<string, TypedDouble> dictionary)
        {
            return SetOption(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName, dictionary);
        }
        public static bool SetOption(DBProviderType providerType, string serverName, string dbName, string strOptionName, Dictionary<string, TypedDouble> dictionary)
        {
            string strTemp = string.Join(",", dictionary.Select(item => item.Key + "," + item.Value.ToStringFull()).ToArray());
            return SetOption(providerType, serverName, dbName, strOptionName, strTemp);
        }
        public static bool SetOption(string strOptionName, bool bValue)
        {
            return SetOption(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName, bValue);
        }
        /// <summary>
        /// Booleans are stored as 1 or 0, which GetOptionBoolean reads back through integer
        /// parsing.
        /// </summary>
        public static bool SetOption(DBProviderType providerType, string serverName, string dbName, string strOptionName, bool bValue)
        {
            return SetOption(providerType, serverName, dbName, strOptionName, (bValue ? "1" : "0"));
        }
        public static bool SetOption(string strOptionName, int iValue)
        {
            return SetOption(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName, iValue);
        }
        public static bool SetOption(DBProviderType providerType, string serverName, string dbName, string strOptionName, int iValue)
        {
            return SetOption(providerType, serverName, dbName, strOptionName, iValue.ToString());
        }
        public static bool SetOption(string strOptionName, string strValue)
        {
            return SetOption(userVars.providerType, userVars.serverName, userVars.dbName, strOptionName, strValue);
        }
        /// <summary>
        /// Opens its own connection with errors hidden and returns false when it cannot connect.
        /// </summary>
        public static bool SetOption(DBProviderType providerType, string serverName, string dbName, string strOptionName, string strValue)
        {
            using (Sql sql = new Sql(providerType, serverName, dbName, false))
            {
                if (sql != null && sql.ConnectionOpen)
                    return SetOption(sql, strOptionName, strValue);
            }
            return false;
        }
        /// <summary>
        /// Upserts one option: an existing row with a null value is deleted, an existing row
        /// otherwise gets the new Value, a missing row is inserted, and a missing row with a null
        /// value returns true with nothing to do. The check and the write are separate statements
        /// and run inside any transaction the caller began on sql.
        /// </summary>
        public static bool SetOption(Sql sql, string strOptionName, string strValue)
        {
            if (sql.ConnectionOpen)
            {
                string sqlString = "SELECT 1 FROM Options WHERE OptionName = @optionName";
                if (sql.ReadObject(sqlString, new SqlParams("@optionName", strOptionName, SqlDbType.VarChar)) != null)
                {
                    if (strValue == null)
                    {
                        // delete the record
                        sqlString = "DELETE FROM Options WHERE OptionName = @optionName";
                        return sql.Execute(sqlString, new SqlParams("@optionName", strOptionName, SqlDbType.VarChar));
                    }
                    else
                    {
                        // update the record
                        sqlString = "UPDATE Options SET Value = @value WHERE OptionName = @optionName";
                        SqlParams sqlParams = new SqlParams(
                                new ZendeLiaSqlParam("@value", strValue, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@optionName", strOptionName, SqlDbType.VarChar));
                        return sql.Execute(sqlString, sqlParams);
                    }
                }
                else
                {
                    if (strValue != null)
                    {
                        // insert the record
                        sqlString = "INSERT INTO Options (OptionName, Value) VALUES (@optionName, @value)";
                        SqlParams sqlParams = new SqlParams(
                                new ZendeLiaSqlParam("@optionName", strOptionName, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@value", strValue, SqlDbType.VarChar));
                        return sql.Execute(sqlString, sqlParams);
                    }
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Helper Methods
        public static void ProcessParameters(ref string queryString, DBProviderType providerType, DbCommand dbCommand, SqlParams sqlParams)
        {
            // The three search strings are paired with their single forms, undoing the escapes
            // that ReadDataTable's template check and ExecuteMultiple's split rely on; this runs
            // even when sqlParams is null.
            queryString = queryString.Replace(new string[] { "{{", "}}", ";;" }, new string[] { "{", "}", ";" });

            if (sqlParams != null)
            {
                System.Text.RegularExpressions.MatchCollection matches = _sqlParRegex.Matches(queryString);

                foreach (System.Text.RegularExpressions.Match m in matches)
                {
                    // SQL Server binds by name, so a name used twice is added once; Pervasive
                    // markers are positional, so one parameter is added per occurrence, in query
                    // order. Example: a = @x OR b = @y OR c = @x adds x, y, x for Pervasive and x,
                    // y for SQL Server.
                    if (providerType == DBProviderType.Pervasive || !dbCommand.Parameters.Contains(m.Value))
                    {
                        ZendeLiaSqlParam tempParam = sqlParams.GetParam(m.Value);
                        // A name with no entry in sqlParams gets no parameter.
                        if (tempParam != null)
                        {
                            object val = tempParam.Value;

                            // serialize if desired
                            if (tempParam.Serialize)
                            {
                                // A serialized parameter carries BinaryFormatter bytes, which
                                // DeserializeObject reads back; a null or DBNull value is sent as
                                // DBNull instead of being serialized.
                                if (tempParam.Value == null || tempParam.Value == System.DBNull.Value)
                                    val = System.DBNull.Value;
                                else
                                {
                                    IFormatter serializer = new BinaryFormatter();
                                    using (MemoryStream mStream = new MemoryStream())
                                    {
                                        serializer.Serialize(mStream, tempParam.Value);
                                        val = mStream.ToArray();
                                    }
                                }
                            }

                            if (providerType == DBProviderType.Pervasive)
                            {
                                DbParameter newPar = dbCommand.CreateParameter();
                                newPar.ParameterName = tempParam.Name;
                                // Serialized values always go as Binary; other values take the
                                // DbType that ZendeLiaTypeMap.EquivalentDbType returns for the
                                // parameter's SqlDbType.
                                newPar.DbType = tempParam.Serialize ? DbType.Binary : ZendeLiaTypeMap.EquivalentDbType(tempParam.DataType);
                                newPar.Value = val;
                                dbCommand.Parameters.Add(newPar);
                            }
                            else
                            {
                                // The cast to SqlCommand holds because, for SQL Server, the
                                // command passed in by this class is always the instance's
                                // _sqlCommand.
                                SqlParameter newPar = ((SqlCommand)dbCommand).CreateParameter();
                                newPar.ParameterName = tempParam.Name;
                                newPar.SqlDbType = tempParam.Serialize ? SqlDbType.VarBinary : tempParam.DataType;
                                newPar.Value = val;
                                dbCommand.Parameters.Add(newPar);
                            }
                        }
                    }
                }
                if (providerType == DBProviderType.Pervasive)
                {
                    // replace parameters with question marks
                    foreach (System.Text.RegularExpressions.Match m in matches.Cast<System.Text.RegularExpressions.Match>().Reverse())
                    {
                        queryString = queryString.Remove(m.Index, m.Value.Length).Insert(m.Index, "?");
                    }
                }
            }
        }

        private static System.Text.RegularExpressions.Regex _sqlParRegex = new Regex(@"\@([\w.$]+|""[^ ""]+"" | '[^'] + ')", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        #endregion
    }
}
