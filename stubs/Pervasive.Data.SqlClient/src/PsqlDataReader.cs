// Stand-in for the Pervasive PSQL ADO.NET provider's data reader: reads SQLite's rows and gives each column the CLR
// type Pervasive gives its declared type (INTEGER is Int32 there, Int64 in SQLite) or, for CAST(... AS type) AS name,
// its CAST type (BIT is Boolean), for COALESCE(column, integer) AS name Int32; any other expression gives integers as
// Int32 when they fit, as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;
using Pervasive.AdoNetSql;

namespace Pervasive.Data.SqlClient
{
    public sealed class PsqlDataReader : DbDataReader
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;
        private readonly Type[] _types;

        internal PsqlDataReader(SqliteCommand command, SqliteDataReader reader, Dictionary<string, string> castTypes)
        {
            _command = command;
            _reader = reader;
            _types = new Type[reader.FieldCount];
            for (int i = 0; i < _types.Length; i++)
            {
                string declared = reader.GetDataTypeName(i);
                if (string.IsNullOrEmpty(declared)) castTypes.TryGetValue(reader.GetName(i), out declared);
                _types[i] = PsqlTypes.ClrType(declared) ?? reader.GetFieldType(i);
            }
        }

        public override object GetValue(int ordinal)
        {
            object value = _reader.GetValue(ordinal);
            Type type = _types[ordinal];
            if (type == typeof(object))
                return value is long l && l >= int.MinValue && l <= int.MaxValue ? (int)l : value;
            return value is DBNull || value.GetType() == type ? value : Convert.ChangeType(value, type);
        }

        public override DataTable GetSchemaTable()
        {
            DataTable schema = _reader.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
            {
                row["DataType"] = _types[(int)row["ColumnOrdinal"]];
                // Keys and nullness belong to the base tables, not to this result (a join repeats keys, an
                // outer join gives nulls), so DataTable.Load gets none of them.
                row["IsKey"] = false;
                row["IsUnique"] = false;
                row["AllowDBNull"] = true;
            }
            return schema;
        }

        public override bool Read() { return PsqlCommand.Run(() => _reader.Read()); }
        public override bool NextResult() { return PsqlCommand.Run(() => _reader.NextResult()); }
        public override int FieldCount { get { return _types.Length; } }
        public override bool HasRows { get { return _reader.HasRows; } }
        public override bool IsClosed { get { return _reader.IsClosed; } }
        public override int RecordsAffected { get { return _reader.RecordsAffected; } }
        public override int Depth { get { return 0; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override string GetName(int ordinal) { return _reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return _reader.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return _types[ordinal]; }
        public override bool IsDBNull(int ordinal) { return _reader.IsDBNull(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return _reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }

        public override void Close()
        {
            _reader.Close();
            _command.Dispose();
        }
    }
}
