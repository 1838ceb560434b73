// Stand-in for the Pervasive PSQL ADO.NET provider's type knowledge (namespace Pervasive.AdoNetSql): the CLR types
// Pervasive gives its column types, the Pervasive functions SQLite lacks (LEFT, RIGHT, CONCAT, YEAR, MONTH),
// the number an integer column's stored bytes give (PSQL_INTEGER), and the
// dictionary views X$File and X$Field over SQLite's own catalog.
using System;
using Mono.Data.Sqlite;

namespace Pervasive.AdoNetSql
{
    internal static class PsqlTypes
    {
        // The declared type's name without its length, e.g. "VARCHAR" for "VARCHAR(20)".
        internal static string BaseName(string declared)
        {
            int paren = declared.IndexOf('(');
            return (paren < 0 ? declared : declared.Substring(0, paren)).Trim().ToUpperInvariant();
        }

        // The CLR type Pervasive gives a declared (or CAST) type: SQLite's reader differs for INTEGER (Int64 there), gives
        // the type of each value for a type it does not know, and has no type for an expression. Object for an
        // expression without a type; null for a type not listed here, where SQLite's reader is left to choose.
        internal static Type ClrType(string declared)
        {
            switch (BaseName(declared ?? ""))
            {
                case "": return typeof(object);
                case "CHAR": case "VARCHAR": case "LONGVARCHAR": case "NCHAR": case "NVARCHAR": case "NLONGVARCHAR": return typeof(string);
                case "INTEGER": case "INT": case "IDENTITY": return typeof(int);
                case "SMALLINT": case "SMALLIDENTITY": return typeof(short);
                case "BIGINT": case "BIGIDENTITY": return typeof(long);
                case "TINYINT": case "UTINYINT": return typeof(byte);
                case "BIT": return typeof(bool);
                case "DOUBLE": case "FLOAT": return typeof(double);
                case "REAL": return typeof(float);
                case "DECIMAL": case "NUMERIC": case "CURRENCY": case "MONEY": return typeof(decimal);
                case "DATE": case "DATETIME": case "TIMESTAMP": return typeof(DateTime);
                case "BINARY": case "VARBINARY": case "LONGVARBINARY": return typeof(byte[]);
                default: return null;
            }
        }
    }

    internal static class PsqlFunctions
    {
        internal static void Register()
        {
            foreach (Type function in new[] { typeof(Left), typeof(Right), typeof(Concat), typeof(Year), typeof(Month), typeof(BinaryInteger), typeof(FieldType), typeof(FieldSize) })
                SqliteFunction.RegisterFunction(function);
        }

        // The dictionary as the catalog queries read it: every table lives in the one data file dataFile.
        internal static string CatalogViews(string dataFile)
        {
            const string tables = " main.sqlite_master m WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite\\_%' ESCAPE '\\'";
            return "CREATE TEMP VIEW IF NOT EXISTS \"X$File\" AS SELECT m.rowid AS \"Xf$Id\", m.name COLLATE NOCASE AS \"Xf$Name\", '" +
                dataFile.Replace("'", "''") + "' AS \"Xf$Loc\" FROM" + tables + "; " +
                "CREATE TEMP VIEW IF NOT EXISTS \"X$Field\" AS SELECT m.rowid AS \"Xe$File\", p.name COLLATE NOCASE AS \"Xe$Name\", " +
                "XE_DATATYPE(p.type, p.pk = 1 AND m.sql LIKE '%AUTOINCREMENT%') AS \"Xe$DataType\", XE_SIZE(p.type) AS \"Xe$Size\" " +
                "FROM pragma_table_info(m.name, 'main') p," + tables;
        }

        [SqliteFunction(Name = "PSQL_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Left : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string s = args[0] is DBNull ? null : Convert.ToString(args[0]);
                return s?.Substring(0, Math.Min(s.Length, Math.Max(0, Convert.ToInt32(args[1]))));
            }
        }

        [SqliteFunction(Name = "PSQL_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Right : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string s = args[0] is DBNull ? null : Convert.ToString(args[0]);
                return s?.Substring(s.Length - Math.Min(s.Length, Math.Max(0, Convert.ToInt32(args[1]))));
            }
        }

        [SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class Concat : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return string.Concat(Array.ConvertAll(args, a => a is DBNull ? "" : Convert.ToString(a)));
            }
        }

        [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Year : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is DBNull ? null : (object)Convert.ToDateTime(args[0]).Year;
            }
        }

        [SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Month : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is DBNull ? null : (object)Convert.ToDateTime(args[0]).Month;
            }
        }

        // An integer column's value bound as binary (e.g. BitConverter.GetBytes) is its stored bytes: the engine reads
        // them as a little-endian signed number of that size. Any other value goes on as it is.
        [SqliteFunction(Name = "PSQL_INTEGER", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class BinaryInteger : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (!(args[0] is byte[] bytes) || bytes.Length == 0 || bytes.Length > 8) return args[0];
                long value = 0;
                for (int i = 0; i < bytes.Length; i++) value |= (long)bytes[i] << (8 * i);
                if (bytes.Length < 8 && (bytes[bytes.Length - 1] & 0x80) != 0) value -= 1L << (8 * bytes.Length);
                return value;
            }
        }

        // Xe$DataType: the Btrieve data type code of a declared type; 15 is an identity (autoincrement).
        [SqliteFunction(Name = "XE_DATATYPE", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class FieldType : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Convert.ToInt32(args[1]) != 0) return 15;
                switch (PsqlTypes.BaseName(Convert.ToString(args[0])))
                {
                    case "CHAR": return 0;
                    case "INTEGER": case "INT": case "SMALLINT": case "TINYINT": case "BIGINT": return 1;
                    case "DOUBLE": case "FLOAT": case "REAL": return 2;
                    case "DATE": return 3;
                    case "TIME": return 4;
                    case "DECIMAL": case "NUMERIC": return 5;
                    case "BIT": return 16;
                    case "DATETIME": case "TIMESTAMP": return 20;
                    case "LONGVARCHAR": case "LONGVARBINARY": return 21;
                    case "BINARY": return 14;
                    default: return 11;
                }
            }
        }

        // Xe$Size: the bytes a field takes; a VARCHAR(n) takes n + 1 for its terminating null.
        [SqliteFunction(Name = "XE_SIZE", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class FieldSize : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string declared = Convert.ToString(args[0]);
                int open = declared.IndexOf('('), end = declared.IndexOfAny(new[] { ',', ')' });
                int length = open >= 0 && end > open && int.TryParse(declared.Substring(open + 1, end - open - 1), out int n) ? n : 0;
                switch (PsqlTypes.BaseName(declared))
                {
                    case "VARCHAR": return length + 1;
                    case "CHAR": case "BINARY": return length;
                    case "DECIMAL": case "NUMERIC": return length / 2 + 1;
                    case "BIT": case "TINYINT": return 1;
                    case "SMALLINT": return 2;
                    case "INTEGER": case "INT": case "REAL": case "DATE": case "TIME": return 4;
                    default: return 8;
                }
            }
        }
    }
}
