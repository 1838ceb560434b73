/*
 * Reports whether a data record exposes a named column, checking each field name in turn and
 * matching without regard to case.
 */
using System;
using System.Data;

namespace  ZendeLia
{
    public static class DataReaderEx
    {
        public static Boolean HasColumn(this IDataRecord dr, String columnName)
        {
            for (Int32 x = 0; x < dr.FieldCount; x++)
            {
                if (dr.GetName(x).Equals(columnName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
