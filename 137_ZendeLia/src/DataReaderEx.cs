/*
 * Reports whether a data record has a column with the given name, comparing names ordinally and
 * ignoring case; it returns false when no column matches.
 */
using System;
using System.Data;

namespace ZendeLia
{
    public static class DataReaderEx
    {
        #region Public extension methods

        public static bool HasColumn(this IDataRecord dr, string columnName)
        {
            for (int i = 0; i < dr.FieldCount; i++)
                if (dr.GetName(i).Equals(columnName, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        #endregion
    }
}
