// Stand-in for the Pervasive PSQL ADO.NET provider's PsqlCommand, PsqlParameter and PsqlParameterCollection: the
// statement is rewritten from the Pervasive dialect (Pervasive.Data.Common.PsqlDialect) and run by SQLite; '?'
// takes the parameters in order, '@name' the parameter of that name (a name may repeat).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Pervasive.Data.Common;

namespace Pervasive.Data.SqlClient
{
    public sealed class PsqlCommand : DbCommand
    {
        private readonly PsqlParameterCollection _parameters = new PsqlParameterCollection();

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        // The statement is prepared by SQLite each time it runs.
        public override void Prepare() { }

        // A statement runs to its end on the caller's thread; there is nothing to cancel from elsewhere.
        public override void Cancel() { }

        protected override DbParameter CreateDbParameter()
        {
            return new PsqlParameter();
        }

        public override int ExecuteNonQuery()
        {
            string[] alter = PsqlDialect.DictionaryAlter(CommandText);
            if (alter != null) return AlterDefinition(alter[0], alter[1], alter[2]);
            List<Tuple<string, string, bool>> dataFiles = new List<Tuple<string, string, bool>>();
            using (SqliteCommand cmd = Translate(null, dataFiles))
            {
                int result = Run(() => cmd.ExecuteNonQuery());
                // A table laid over a data file that holds records (an older database's file) takes them in, as the engine
                // reads them from it: such a file is a SQLite database whose one table has the record's fields in order.
                foreach (Tuple<string, string, bool> f in dataFiles.Where(f => new FileInfo(f.Item2).Length > 0))
                    using (SqliteCommand take = cmd.Connection.CreateCommand())
                    {
                        take.CommandText = "ATTACH DATABASE ? AS datafile";
                        take.Parameters.Add(new SqliteParameter { Value = f.Item2 });
                        Run(() => take.ExecuteNonQuery());
                        take.Parameters.Clear();
                        take.CommandText = "SELECT name FROM datafile.sqlite_master WHERE type = 'table'";
                        string records = (string)take.ExecuteScalar();
                        take.CommandText = "INSERT INTO \"" + f.Item1 + "\" SELECT * FROM datafile.\"" + records + "\"; DETACH DATABASE datafile";
                        Run(() => take.ExecuteNonQuery());
                    }
                return result;
            }
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
                return reader.Read() ? reader.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Dictionary<string, string> castTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            SqliteCommand cmd = Translate(castTypes);
            return new PsqlDataReader(cmd, Run(() => cmd.ExecuteReader(behavior)), castTypes);
        }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                throw new PsqlException(ex.Message, ex);
            }
        }

        // A definition changed in the dictionary only: the column's declaration in the table's SQLite definition is
        // replaced and the rows stay as they are (SQLite's documented way: writable_schema, then a new schema_version).
        private int AlterDefinition(string table, string column, string definition)
        {
            using (SqliteCommand cmd = ((PsqlConnection)DbConnection).Inner.CreateCommand())
            {
                cmd.CommandText = "SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE";
                cmd.Parameters.Add(new SqliteParameter { Value = table });
                string name, create;
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if (!reader.Read()) throw new PsqlException("Table not found: " + table + ".");
                    name = reader.GetString(0);
                    create = PsqlDialect.ToSqlite(PsqlDialect.ReplaceColumn(reader.GetString(1), column, "\"" + column + "\" " + definition),
                        new List<string>(), new Dictionary<string, string>());
                }
                cmd.CommandText = "PRAGMA schema_version";
                long version = (long)cmd.ExecuteScalar();
                cmd.CommandText = "PRAGMA writable_schema = ON; UPDATE sqlite_master SET sql = ? WHERE type = 'table' AND name = ?; PRAGMA schema_version = "
                    + (version + 1) + "; PRAGMA writable_schema = OFF";
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqliteParameter { Value = create });
                cmd.Parameters.Add(new SqliteParameter { Value = name });
                return Run(() => cmd.ExecuteNonQuery());
            }
        }

        // The table's column names, in order.
        private List<string> Columns(string table)
        {
            List<string> columns = new List<string>();
            using (SqliteCommand cmd = ((PsqlConnection)DbConnection).Inner.CreateCommand())
            {
                cmd.CommandText = "PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\")";
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read()) columns.Add(reader.GetString(1));
            }
            return columns;
        }

        private SqliteCommand Translate(Dictionary<string, string> castTypes, List<Tuple<string, string, bool>> dataFiles = null)
        {
            List<string> names = new List<string>();
            List<Tuple<string, string, bool>> files = new List<Tuple<string, string, bool>>();
            SqliteCommand cmd = ((PsqlConnection)DbConnection).Inner.CreateCommand();
            cmd.CommandText = PsqlDialect.ToSqlite(PsqlDialect.JoinScope(PsqlDialect.DefaultValues(PsqlDialect.DeleteJoin(CommandText), Columns), Columns), names, castTypes ?? new Dictionary<string, string>(), files);
            // A table made with USING 'file' has that file in the database's folder, as the engine keeps it (lower case, as
            // the folder's names are); its rows stay in the one SQLite file. BackupUtility knows a database folder by options.btr.
            string folder = Path.GetDirectoryName(new SqliteConnectionStringBuilder(cmd.Connection.ConnectionString).DataSource);
            files = files.Select(f => Tuple.Create(f.Item1, Path.Combine(folder, f.Item2.Replace('\\', '/').ToLowerInvariant()), f.Item3)).ToList();
            foreach (Tuple<string, string, bool> f in files.Where(f => f.Item3 && !File.Exists(f.Item2)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(f.Item2));
                File.Create(f.Item2).Dispose();
            }
            dataFiles?.AddRange(files.Where(f => File.Exists(f.Item2)));
            cmd.CommandTimeout = CommandTimeout;
            // A committed or rolled back transaction no longer applies (Sql keeps it on its command after Commit).
            SqliteTransaction transaction = ((PsqlTransaction)DbTransaction)?.Inner;
            cmd.Transaction = transaction?.Connection != null ? transaction : null;
            int position = 0;
            foreach (string name in names)
            {
                PsqlParameter p = name == null
                    ? (position < _parameters.Count ? (PsqlParameter)_parameters[position++] : null)
                    : _parameters.Find(name);
                if (p == null)
                {
                    cmd.Dispose();
                    throw new PsqlException("No value given for parameter " + (name ?? "?" + (position + 1)) + ".");
                }
                // A DateTime goes in as SQLite's date text whatever its DbType, so a DATETIME column reads it back.
                cmd.Parameters.Add(new SqliteParameter { DbType = p.Value is DateTime ? DbType.DateTime : p.DbType, Value = p.Value ?? DBNull.Value });
            }
            return cmd;
        }
    }

    public sealed class PsqlParameter : DbParameter
    {
        public override DbType DbType { get; set; } = DbType.Object;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.Object;
        }
    }

    public sealed class PsqlParameterCollection : DbParameterCollection
    {
        private readonly List<PsqlParameter> _items = new List<PsqlParameter>();

        // Names match with or without the leading '@', ignoring case; the first of a repeated name answers.
        internal PsqlParameter Find(string name)
        {
            int i = IndexOf(name);
            return i < 0 ? null : _items[i];
        }

        public override int Count { get { return _items.Count; } }
        public override object SyncRoot { get { return ((ICollection)_items).SyncRoot; } }

        public override int Add(object value)
        {
            _items.Add((PsqlParameter)value);
            return _items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values) Add(value);
        }

        public override void Clear() { _items.Clear(); }
        public override bool Contains(object value) { return _items.Contains(value as PsqlParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public override int IndexOf(object value) { return _items.IndexOf(value as PsqlParameter); }

        public override int IndexOf(string parameterName)
        {
            return _items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { _items.Insert(index, (PsqlParameter)value); }
        public override void Remove(object value) { _items.Remove(value as PsqlParameter); }
        public override void RemoveAt(int index) { _items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { _items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return _items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return Find(parameterName); }
        protected override void SetParameter(int index, DbParameter value) { _items[index] = (PsqlParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (PsqlParameter)value; }
    }
}
