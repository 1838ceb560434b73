using System;
using System.Data;

namespace ZendeLia
{
    /// <summary>
    /// One named query parameter. Sql.ProcessParameters reads Name, Value, DataType and Serialize;
    /// a parameter with Serialize set is sent as the BinaryFormatter bytes of its Value.
    /// </summary>
    public class ZendeLiaSqlParam
    {
        public string Name;
        public object Value;
        public SqlDbType DataType;
        public bool Serialize;

        /// <summary>
        /// Without a type the type follows the value's runtime type (a null value gives VarChar).
        /// </summary>
        public ZendeLiaSqlParam(string name, object value)
            : this(name, value, value == null ? SqlDbType.VarChar : ZendeLiaTypeMap.ToSqlDbType(value.GetType()), false)
        {
        }

        public ZendeLiaSqlParam(string name, object value, SqlDbType dataType)
            : this(name, value, dataType, false)
        {
        }

        /// <summary>
        /// The fourth argument is named isMixed at its named call sites; true means serialize.
        /// </summary>
        public ZendeLiaSqlParam(string name, object value, SqlDbType dataType, bool isMixed)
        {
            Name = name;
            Value = value;
            DataType = dataType;
            Serialize = isMixed;
        }
    }
}
