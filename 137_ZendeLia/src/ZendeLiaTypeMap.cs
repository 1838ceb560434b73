using System;
using System.Data;

namespace ZendeLia
{
    /// <summary>
    /// Maps CLR types and SqlDbType values to the parameter types of the two providers. The
    /// project's Typed* wrappers map to the type their value is sent as (ObjectEx.ConvertToSqlDbType).
    /// </summary>
    public static class ZendeLiaTypeMap
    {
        public static SqlDbType ToSqlDbType(Type type)
        {
            if (type == typeof(TypedData)) return SqlDbType.Float;
            if (type == typeof(TypedDate) || type == typeof(TypedDateTime)) return SqlDbType.DateTime;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return SqlDbType.Bit;
                case TypeCode.Byte: return SqlDbType.TinyInt;
                case TypeCode.Int16: return SqlDbType.SmallInt;
                case TypeCode.Int32: return SqlDbType.Int;
                case TypeCode.Int64: return SqlDbType.BigInt;
                case TypeCode.Single: return SqlDbType.Real;
                case TypeCode.Double: return SqlDbType.Float;
                case TypeCode.Decimal: return SqlDbType.Decimal;
                case TypeCode.DateTime: return SqlDbType.DateTime;
                case TypeCode.Char: return SqlDbType.Char;
                case TypeCode.String: return SqlDbType.VarChar;
            }
            if (type == typeof(byte[])) return SqlDbType.VarBinary;
            if (type == typeof(Guid)) return SqlDbType.UniqueIdentifier;
            if (type == typeof(TimeSpan)) return SqlDbType.Time;
            return SqlDbType.Variant;
        }

        public static DbType ToDbType(Type type)
        {
            return EquivalentDbType(ToSqlDbType(type));
        }

        public static DbType EquivalentDbType(SqlDbType sqlDbType)
        {
            switch (sqlDbType)
            {
                case SqlDbType.BigInt: return DbType.Int64;
                case SqlDbType.Binary:
                case SqlDbType.Image:
                case SqlDbType.Timestamp:
                case SqlDbType.VarBinary: return DbType.Binary;
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.Char: return DbType.AnsiStringFixedLength;
                case SqlDbType.NChar: return DbType.StringFixedLength;
                case SqlDbType.NText:
                case SqlDbType.NVarChar: return DbType.String;
                case SqlDbType.Text:
                case SqlDbType.VarChar: return DbType.AnsiString;
                case SqlDbType.Date: return DbType.Date;
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime: return DbType.DateTime;
                case SqlDbType.DateTime2: return DbType.DateTime2;
                case SqlDbType.DateTimeOffset: return DbType.DateTimeOffset;
                case SqlDbType.Time: return DbType.Time;
                case SqlDbType.Decimal: return DbType.Decimal;
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return DbType.Currency;
                case SqlDbType.Float: return DbType.Double;
                case SqlDbType.Real: return DbType.Single;
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.SmallInt: return DbType.Int16;
                case SqlDbType.TinyInt: return DbType.Byte;
                case SqlDbType.UniqueIdentifier: return DbType.Guid;
                case SqlDbType.Xml: return DbType.Xml;
                default: return DbType.Object;
            }
        }
    }
}
