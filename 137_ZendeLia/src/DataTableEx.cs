/*
 * Extension methods that reshape and blank DataTable contents. They drop all columns except named
 * ones, build a table from a row array, reset one row or whole columns to blank values, compare
 * two tables by content, and test whether a table holds any non-blank value. The blanking methods
 * share one rule. Columns with an Expression are skipped and columns allowing DBNull get DBNull.
 * Other columns get a type default: empty string, zero, TypedData.Blank.Value for double, false,
 * or default DateTime. Other types are left as they are. A read-only column is unlocked for the
 * write and locked again afterwards.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace ZendeLia
{
    public static class DataTableEx
    {
        public static void RemoveColumnsExcept(this DataTable theDataTable, string ColName)
        {
            RemoveColumnsExcept(theDataTable, new string[] { ColName });
        }

        public static void RemoveColumnsExcept(this DataTable theDataTable, string ColName1, string ColName2)
        {
            RemoveColumnsExcept(theDataTable, new string[] { ColName1, ColName2 });
        }

        /// <summary>
        /// Keeps only the columns whose names StringArrayEx.Contains finds in ColNames; the two
        /// fixed-arity overloads above forward here.
        /// </summary>
        public static void RemoveColumnsExcept(this DataTable theDataTable, params string[] ColNames)
        {
            // Names are gathered into a separate list first, because removing from Columns while
            // enumerating it would invalidate the enumerator.
            var ColsToRemove = new ArrayList();
            foreach (DataColumn dc in theDataTable.Columns)
                ColsToRemove.Add(dc.ColumnName);

            foreach (var c in ColsToRemove)
                if (!StringArrayEx.Contains(ColNames, (string)c))
                    theDataTable.Columns.Remove((string)c);
        }
        


        /// <summary>
        /// Clone copies only the schema of the first row's table, and ImportRow then copies each
        /// row's values and row state into it. Because only rows[0].Table is cloned, every row must
        /// fit that schema. An empty array yields a new DataTable with no columns.
        /// </summary>
        public static DataTable DataRowsToDataTable(this DataRow[] rows)
        {
            if (rows.Length != 0)
            {
                DataTable tbl2 = rows[0].Table.Clone();
                foreach (DataRow row in rows)
                    tbl2.ImportRow(row);
                return tbl2;
            }
            else
                return new DataTable();
        }

        public static void MakeEmpty(this DataRow Row)
        {
            foreach (DataColumn Column in Row.Table.Columns)
            {
                // The read-only flag is lifted only for non-expression columns, since expression
                // columns are skipped next and never written.
                bool wasReadOnly = Column.ReadOnly;

                if (wasReadOnly)
                    if (string.IsNullOrEmpty(Column.Expression))
                        Column.ReadOnly = false;
                if (!string.IsNullOrEmpty(Column.Expression))
                    continue;

                if (Column.AllowDBNull)
                {
                    // Each branch writes only when the current value differs from that type's
                    // blank value.
                    if (Row[Column] != DBNull.Value)
                        Row[Column] = DBNull.Value;
                }
                else if (Column.DataType.UnderlyingSystemType == typeof(string))
                {
                    if (!Row[Column].Equals(string.Empty))
                        Row[Column] = string.Empty;
                }
                else if (Column.DataType.UnderlyingSystemType == typeof(Int32))
                {
                    if (!Row[Column].Equals(0))
                        Row[Column] = 0;
                }
                else if (Column.DataType.UnderlyingSystemType == typeof(Int16))
                {
                    if (!Row[Column].Equals((short)0))
                        Row[Column] = 0;
                }
                else if (Column.DataType.UnderlyingSystemType == typeof(double))
                {
                    if (!Row[Column].Equals(TypedData.Blank.Value))
                        Row[Column] = TypedData.Blank.Value;
                }
                else if (Column.DataType.UnderlyingSystemType == typeof(bool))
                {
                    if (!Row[Column].Equals(false))
                        Row[Column] = false;
                }
                else if (Column.DataType.UnderlyingSystemType == typeof(DateTime))
                {
                    if (!Row[Column].Equals(default(DateTime)))
                        Row[Column] = default(DateTime);
                }
                // Restores the flag lifted above; a column whose type has no branch reaches here
                // with its value untouched.
                if (wasReadOnly)
                    Column.ReadOnly = true;
            }
        }

        /// <summary>
        /// A null dt gives false. AcceptChanges is called on both inputs first, so the caller's
        /// pending edits become committed and deleted rows are dropped before rows are counted.
        /// </summary>
        public static bool EqualsContent(this DataTable theDataTable, DataTable dt)
        {
            if (dt == null)
                return false;

            theDataTable.AcceptChanges();
            dt.AcceptChanges();

            if (dt.Rows.Count != theDataTable.Rows.Count)
                return false;

            // Copies are used because a DataTable can belong to only one DataSet, and the caller's
            // tables may already belong to one.
            DataTable copyTheDataTable = theDataTable.Copy();
            DataTable copydt = dt.Copy();

            if (copyTheDataTable.Rows.Count != copydt.Rows.Count)
                return false;
            else if (copyTheDataTable.Rows.Count == 0 && copydt.Rows.Count == 0)
                return true;
            else
            {
                using (DataSet ds = new DataSet())
                {
                    ds.Tables.Add(copyTheDataTable);
                    ds.Tables.Add(copydt);
                    // Every column, in ordinal order, forms the relation key, and the relation
                    // pairs columns by position. Both tables therefore need the same column count
                    // and matching types per position. Passing false for constraints avoids
                    // requiring unique parent keys.
                    DataColumn[] dc0 = new DataColumn[ds.Tables[0].Columns.Count];
                    ds.Tables[0].Columns.CopyTo(dc0, 0);
                    DataColumn[] dc1 = new DataColumn[ds.Tables[1].Columns.Count];
                    ds.Tables[1].Columns.CopyTo(dc1, 0);
                    DataRelation rel1 = new DataRelation("", dc0, dc1, false);
                    ds.Relations.Add(rel1);
                    DataRelation rel2 = new DataRelation("", dc1, dc0, false);
                    ds.Relations.Add(rel2);




                    // For each row of the first table, rel1 finds second-table rows equal in every
                    // column, and rel2 maps the first match back. The result is false when there
                    // is no match or when the two counts differ. For example, with A,A in the
                    // first table and A,B in the second, A has 1 forward match but 2 back matches.
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        DataRow[] rows = row.GetChildRows(rel1);
                        DataRow[] rows2 = null;
                        if (rows != null && rows.Length > 0)
                            rows2 = rows[0].GetChildRows(rel2);

                        if (rows == null || rows2 == null || rows.Length == 0 || rows2.Length == 0 || rows.Length != rows2.Length)
                            return false;
                    }

                    ds.Relations.Clear();
                    ds.Tables.Clear();
                }
            }
            return true;
        }

        public static void DeleteValuesFromColumn(this DataTable dt, string columnName)
        {
            DeleteValuesFromColumns(dt, new string[] { columnName });
        }

        /// <summary>
        /// Blanks the named columns in every row by the same per-type rule as MakeEmpty, but writes
        /// without checking the current value; Int16 columns get an Int16 zero.
        /// </summary>
        public static void DeleteValuesFromColumns(this DataTable dt, string[] columnNames)
        {
            foreach (DataColumn dc in dt.Columns)
                if (StringArrayEx.Contains(columnNames, dc.ColumnName))
                {
                    bool wasReadOnly = dc.ReadOnly;
                    if (wasReadOnly)
                        if (string.IsNullOrEmpty(dc.Expression) == true)
                            dc.ReadOnly = false;
                    if (!string.IsNullOrEmpty(dc.Expression))
                        continue;
                    foreach (DataRow r in dt.Rows)
                    {
                        if (dc.AllowDBNull)
                            r[dc.ColumnName] = DBNull.Value;
                        else if (dc.DataType.UnderlyingSystemType == typeof(System.String))
                            r[dc.ColumnName] = "";
                        else if (dc.DataType.UnderlyingSystemType == typeof(System.Int32))
                            r[dc.ColumnName] = 0;
                        else if (dc.DataType.UnderlyingSystemType == typeof(System.Int16))
                            r[dc.ColumnName] = (Int16)0;
                        else if (dc.DataType.UnderlyingSystemType == typeof(double))
                            r[dc.ColumnName] = TypedData.Blank.Value;
                        else if (dc.DataType.UnderlyingSystemType == typeof(bool))
                            r[dc.ColumnName] = false;
                        else if (dc.DataType.UnderlyingSystemType == typeof(DateTime))
                            r[dc.ColumnName] = default(DateTime);
                    }
                    if (wasReadOnly)
                        dc.ReadOnly = true;
                }
        }

        /// <summary>
        /// A null table or one with no rows counts as empty. Otherwise, a cell counts as filled
        /// when it is not DBNull and its ToString() is non-empty. A row of DBNull and "" is empty,
        /// but a cell holding 0 is not.
        /// </summary>
        public static bool IsEmpty(this DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
                return true;

            bool IsEmpty = true;
            foreach (DataRow r in dt.Rows)
                foreach (DataColumn c in dt.Columns)
                    if (r[c] != DBNull.Value && string.IsNullOrEmpty(r[c].ToString()) == false)
                    {
                        IsEmpty = false;
                        break;
                    }
            return IsEmpty;
        }
    }
}
