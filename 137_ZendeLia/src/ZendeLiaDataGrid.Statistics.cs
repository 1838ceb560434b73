/*
 * Builds the statistics rows that sit under the data in this grid. For each summary kind (sum,
 * average, max, min, geometric mean, standard deviation, count, four seven-day extremes and a
 * custom formula), one row is appended when at least one column asks for it, and only the asking
 * columns get a value. Each Calculate method works on one column: in the hourly view it hands off
 * to GetHourlySummary, and otherwise it folds the column's DataArray and marks TNTC entries in its
 * result. Seven-day and custom-formula values come from dataFormula.GetValue, with a context made
 * from the column's facility, location and parameter and from _startDate. The Sql passed in is
 * reused for formula lookups, and a temporary one is made only when none is given.
 */
using C1.Win.C1FlexGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static ZendeLia.userVars;
using static System.Convert;
using static ZendeLia.dataFormula;
namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1.Win.C1FlexGrid.C1FlexGrid, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        /// <summary>
        /// Appends summary rows in a fixed order: Sum, Avg, Max, Min, GMean, StdDev, Count, the
        /// four seven-day rows (not in the hourly view), then Formula. Each block only runs if at
        /// least one entry in _dvColumns has its flag set, so no empty summary rows appear. The sql
        /// argument is only used by the Formula block and is passed on to CalculateCustomFormula.
        /// </summary>
        private void InsertSummaryRows(Sql sql)
        {
            // Insert summary rows
            if (_dvColumns.Count(i => i.Sum) > 0)
            {
                // Each summary kind takes exactly one row, which serves every column that
                // requested it.
                C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                // Column 0 holds the enum name as the row label, e.g. "Sum" or "Avg".
                newRow[0] = DVColumnSummaryOptions.Sum.ToString();
                // The RowAttributes tag records which summary this row holds, so other code can
                // tell it apart from data rows by kind instead of by label text.
                newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Sum);
                newRow.Height = _rowHeight;

                // Calculate each column and store in summary row
                for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                {
                    // The loop starts at Cols.Fixed so the label column is left alone, and it uses
                    // the same index for grid columns and _dvColumns, so the two must line up.
                    // Columns without the flag keep an empty cell in this row.
                    if (_dvColumns[col].Sum)
                    {
                        // UpdateCellValue receives the TypedData itself, so any GreaterThan mark
                        // or "TNTC" text set by the calculation reaches the cell.
                        UpdateCellValue(newRow.Index, col, CalculateSum(col));
                    }
                }
            }
            if (_dvColumns.Count(i => i.Avg) > 0)
            {
                C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                newRow[0] = DVColumnSummaryOptions.Avg.ToString();
                newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Avg);
                newRow.Height = _rowHeight;

                // Calculate each column and store in summary row
                for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                {
                    if (_dvColumns[col].Avg)
                    {
                        UpdateCellValue(newRow.Index, col, CalculateAverage(col));
                    }
                }
            }
            if (_dvColumns.Count(i => i.Max) > 0)
            {
                C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                newRow[0] = DVColumnSummaryOptions.Max.ToString();
                newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Max);
                newRow.Height = _rowHeight;

                // Calculate each column and store in summary row
                for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                {
                    if (_dvColumns[col].Max)
                    {
                        UpdateCellValue(newRow.Index, col, CalculateMaximum(col));
                    }
                }
            }
            if (_dvColumns.Count(i => i.Min) > 0)
            {
                C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                newRow[0] = DVColumnSummaryOptions.Min.ToString();
                newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Min);
                newRow.Height = _rowHeight;

                // Calculate each column and store in summary row
                for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                {
                    if (_dvColumns[col].Min)
                    {
                        UpdateCellValue(newRow.Index, col, CalculateMinimum(col));
                    }
                }
            }
            if (_dvColumns.Count(i => i.GMean) > 0)
            {
                C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                newRow[0] = DVColumnSummaryOptions.GMean.ToString();
                newRow.UserData = new RowAttributes(DVColumnSummaryOptions.GMean);
                newRow.Height = _rowHeight;

                // Calculate each column and store in summary row
                for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                {
                    if (_dvColumns[col].GMean)
                    {
                        UpdateCellValue(newRow.Index, col, CalculateGMean(col));
                    }
                }
            }
            if (_dvColumns.Count(i => i.StdDev) > 0)
            {
                C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                newRow[0] = DVColumnSummaryOptions.StdDev.ToString();
                newRow.UserData = new RowAttributes(DVColumnSummaryOptions.StdDev);
                newRow.Height = _rowHeight;

                // Calculate each column and store in summary row
                for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                {
                    if (_dvColumns[col].StdDev)
                    {
                        UpdateCellValue(newRow.Index, col, CalculateStdDev(col));
                    }
                }
            }
            // Count is a plain row like the others, and in this view it is not limited to the
            // non-hourly case.
            if (_dvColumns.Count(i => i.Count) > 0)
            {
                C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                newRow[0] = DVColumnSummaryOptions.Count.ToString();
                newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Count);
                newRow.Height = _rowHeight;

                // Calculate each column and store in summary row
                for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                {
                    if (_dvColumns[col].Count)
                    {
                        TypedData td = CalculateCount(col);
                        // Unlike the other rows, Count is written straight into the cell as text
                        // with no decimals, e.g. a count of 12.0 shows as "12".
                        newRow[col] = td.ToString("F0");
                    }
                }
            }
            // The seven-day rows are built only outside the hourly view. Each of the four blocks
            // repeats this check and then its own flag test.
            if (_dvType != DataViewType.Hourly)
            {
                if (_dvColumns.Count(i => i.Max7DayCont) > 0)
                {
                    C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                    newRow[0] = DVColumnSummaryOptions.Max7DayCont.ToString();
                    newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Max7DayCont);
                    newRow.Height = _rowHeight;

                    // Calculate each column and store in summary row
                    for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                    {
                        if (_dvColumns[col].Max7DayCont)
                        {
                            // The summary option picks which of the four seven-day formulas
                            // Calculate7Day evaluates for this column.
                            UpdateCellValue(newRow.Index, col, Calculate7Day(col, DVColumnSummaryOptions.Max7DayCont));
                        }
                    }
                }
            }
            if (_dvType != DataViewType.Hourly)
            {
                if (_dvColumns.Count(i => i.Max7Day1st) > 0)
                {
                    C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                    newRow[0] = DVColumnSummaryOptions.Max7Day1st.ToString();
                    newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Max7Day1st);
                    newRow.Height = _rowHeight;

                    // Calculate each column and store in summary row
                    for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                    {
                        if (_dvColumns[col].Max7Day1st)
                        {
                            UpdateCellValue(newRow.Index, col, Calculate7Day(col, DVColumnSummaryOptions.Max7Day1st));
                        }
                    }
                }
            }
            if (_dvType != DataViewType.Hourly)
            {
                if (_dvColumns.Count(i => i.Min7DayCont) > 0)
                {
                    C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                    newRow[0] = DVColumnSummaryOptions.Min7DayCont.ToString();
                    newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Min7DayCont);
                    newRow.Height = _rowHeight;

                    // Calculate each column and store in summary row
                    for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                    {
                        if (_dvColumns[col].Min7DayCont)
                        {
                            UpdateCellValue(newRow.Index, col, Calculate7Day(col, DVColumnSummaryOptions.Min7DayCont));
                        }
                    }
                }
            }
            if (_dvType != DataViewType.Hourly)
            {
                if (_dvColumns.Count(i => i.Min7Day1st) > 0)
                {
                    C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                    newRow[0] = DVColumnSummaryOptions.Min7Day1st.ToString();
                    newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Min7Day1st);
                    newRow.Height = _rowHeight;

                    // Calculate each column and store in summary row
                    for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                    {
                        if (_dvColumns[col].Min7Day1st)
                        {
                            UpdateCellValue(newRow.Index, col, Calculate7Day(col, DVColumnSummaryOptions.Min7Day1st));
                        }
                    }
                }
            }
            // The column flag is CustomFormula, but the row label and tag use
            // DVColumnSummaryOptions.Formula.
            if (_dvColumns.Count(i => i.CustomFormula) > 0)
            {
                C1.Win.C1FlexGrid.Row newRow = AddSingleRowToGrid();
                newRow[0] = DVColumnSummaryOptions.Formula.ToString();
                newRow.UserData = new RowAttributes(DVColumnSummaryOptions.Formula);
                newRow.Height = _rowHeight;

                // Calculate each column and store in summary row
                for (int col = this.Cols.Fixed; col < _dvColumns.Count; col++)
                {
                    if (_dvColumns[col].CustomFormula)
                    {
                        // The same sql is passed to each column's lookup, so one connection serves
                        // the whole row when the caller supplied one.
                        UpdateCellValue(newRow.Index, col, CalculateCustomFormula(col, sql));
                    }
                }
            }
        }
        /// <summary>
        /// Sums the column. If any entry is TNTC, the result becomes a lower bound: it gets the
        /// GreaterThan flag, or becomes the text "TNTC" when the sum is blank (for example, when
        /// nothing numeric could be added). Without TNTC, the value is rebuilt from its own result
        /// type with no extra flag.
        /// </summary>
        private TypedData CalculateSum(int ColIndex)
        {
            TypedData rtn = TypedData.Blank;

            // Hourly summaries get computed differently
            if (_dvType == DataViewType.Hourly)
            {
                // The hourly view uses GetHourlySummary and skips the TNTC handling below.
                rtn = GetHourlySummary(ColIndex, DVColumnSummaryOptions.Sum);
            }
            else
            {
                // Make a typed data array
                TypedDataArray td = new TypedDataArray();
                // Copies the column's values into a TypedDataArray so its Sum, Avg, GMean, Max,
                // Min and StDev helpers can be used.
                foreach (TypedData t in _dvColumns[ColIndex].DataArray)
                {
                    td.Add(t);
                }

                // Check to see if any are GT/LT
                bool isTNTC = td.Any(x => x.IsTNTC());

                // Calculate the sum
                rtn = td.Sum();
                // isTNTC was read before summing, so the result is marked even if Sum drops the
                // TNTC entries.
                if (isTNTC)
                {
                    // If blank, set to TNTC
                    if (rtn.IsBlank())
                    {
                        rtn = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    }
                    // Add greater than
                    else
                    {
                        // The existing result type is kept and GreaterThan is ORed in, so a sum of
                        // 150 with a TNTC entry is reported as more than 150.
                        rtn = new TypedData(rtn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(rtn.Type) | TypedData.ResultType.GreaterThan));
                    }
                }
                else
                {
                    // Sends the type through ToResultType and back through ToDataType with no flag
                    // added.
                    rtn = new TypedData(rtn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(rtn.Type)));
                }
            }

            return rtn;
        }

        /// <summary>
        /// Averages the column, but for parameters listed in userVars.FecalParNames it uses the
        /// geometric mean instead of the arithmetic mean. TNTC entries lead to the same result as
        /// in CalculateSum: GreaterThan is added, or the text "TNTC" is returned when the result is
        /// blank.
        /// </summary>
        private TypedData CalculateAverage(int ColIndex)
        {
            TypedData rtn = TypedData.Blank;

            // Hourly summaries get computed differently
            if (_dvType == DataViewType.Hourly)
            {
                rtn = GetHourlySummary(ColIndex, DVColumnSummaryOptions.Avg);
            }
            else
            {
                // Make a typed data array
                TypedDataArray td = new TypedDataArray();
                foreach (TypedData t in _dvColumns[ColIndex].DataArray)
                {
                    td.Add(t);
                }

                // Check to see if any are GT/LT
                bool isTNTC = td.Any(x => x.IsTNTC());

                // Calculate the average
                rtn = userVars.FecalParNames.Contains(_dvColumns[ColIndex].ParName) ? td.GMean() : td.Avg();
                if (isTNTC)
                {
                    // If blank, set to TNTC
                    if (rtn.IsBlank())
                    {
                        rtn = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    }
                    // Add greater than
                    else
                    {
                        // With a TNTC entry present, the average is only a lower bound, so
                        // GreaterThan is added to whatever type the mean returned.
                        rtn = new TypedData(rtn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(rtn.Type) | TypedData.ResultType.GreaterThan));
                    }
                }
                else
                {
                    rtn = new TypedData(rtn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(rtn.Type)));
                }
            }

            return rtn;
        }

        /// <summary>
        /// A single TNTC entry makes the maximum the text "TNTC" outright, because the largest
        /// value cannot be known. Max() is called only when there are no TNTC entries, and there is
        /// no GreaterThan marking.
        /// </summary>
        private TypedData CalculateMaximum(int ColIndex)
        {
            TypedData rtn = TypedData.Blank;

            // Hourly summaries get computed differently
            if (_dvType == DataViewType.Hourly)
            {
                rtn = GetHourlySummary(ColIndex, DVColumnSummaryOptions.Max);
            }
            else
            {
                // Make a typed data array
                TypedDataArray td = new TypedDataArray();
                // Same copy step as in CalculateSum; the TNTC test below runs on this array.
                foreach (TypedData t in _dvColumns[ColIndex].DataArray)
                {
                    td.Add(t);
                }

                // Calculate the maximum
                rtn = td.Any(x => x.IsTNTC()) ? new TypedData("TNTC", TypedData.DataType.AlphaCode) : td.Max();
            }

            return rtn;
        }

        /// <summary>
        /// Takes the minimum. TNTC entries do not replace the result as in CalculateMaximum: they
        /// add GreaterThan to it, or give "TNTC" when Min() returns blank.
        /// </summary>
        private TypedData CalculateMinimum(int ColIndex)
        {
            TypedData rtn = TypedData.Blank;

            // Hourly summaries get computed differently
            if (_dvType == DataViewType.Hourly)
            {
                rtn = GetHourlySummary(ColIndex, DVColumnSummaryOptions.Min);
            }
            else
            {
                // Make a typed data array
                TypedDataArray td = new TypedDataArray();
                foreach (TypedData t in _dvColumns[ColIndex].DataArray)
                {
                    td.Add(t);
                }

                // Check to see if any are GT/LT
                bool isTNTC = td.Any(x => x.IsTNTC());

                // Calculate the minimum
                rtn = td.Min();
                if (isTNTC)
                {
                    // If blank, set to TNTC
                    if (rtn.IsBlank())
                    {
                        rtn = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    }
                    // Add greater than
                    else
                    {
                        rtn = new TypedData(rtn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(rtn.Type) | TypedData.ResultType.GreaterThan));
                    }
                }
                else
                {
                    rtn = new TypedData(rtn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(rtn.Type)));
                }
            }

            return rtn;
        }

        /// <summary>
        /// Takes the geometric mean with the same TNTC rules as CalculateSum. CalculateAverage also
        /// calls GMean for fecal parameters.
        /// </summary>
        private TypedData CalculateGMean(int ColIndex)
        {
            TypedData rtn = TypedData.Blank;

            // Hourly summaries get computed differently
            if (_dvType == DataViewType.Hourly)
            {
                rtn = GetHourlySummary(ColIndex, DVColumnSummaryOptions.GMean);
            }
            else
            {
                // Make a typed data array
                TypedDataArray td = new TypedDataArray();
                foreach (TypedData t in _dvColumns[ColIndex].DataArray)
                {
                    td.Add(t);
                }

                // Check to see if any are GT/LT
                bool isTNTC = td.Any(x => x.IsTNTC());

                // Calculate the GMean
                rtn = td.GMean();
                if (isTNTC)
                {
                    // If blank, set to TNTC
                    if (rtn.IsBlank())
                    {
                        rtn = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    }
                    // Add greater than
                    else
                    {
                        rtn = new TypedData(rtn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(rtn.Type) | TypedData.ResultType.GreaterThan));
                    }
                }
                else
                {
                    rtn = new TypedData(rtn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(rtn.Type)));
                }
            }

            return rtn;
        }

        /// <summary>
        /// Takes the standard deviation after ConvertTNTC(false) turns TNTC entries into numbers in
        /// the array. The result is returned as StDev gives it, with no TNTC or GreaterThan
        /// marking.
        /// </summary>
        private TypedData CalculateStdDev(int ColIndex)
        {
            TypedData rtn = TypedData.Blank;

            // Hourly summaries get computed differently
            if (_dvType == DataViewType.Hourly)
            {
                rtn = GetHourlySummary(ColIndex, DVColumnSummaryOptions.StdDev);
            }
            else
            {
                // Make a typed data array
                TypedDataArray td = new TypedDataArray();
                foreach (TypedData t in _dvColumns[ColIndex].DataArray)
                {
                    td.Add(t);
                }

                // Convert TNTC to actual numbers
                td.ConvertTNTC(false);

                // Calculate the standard deviation
                rtn = td.StDev();
            }

            return rtn;
        }

        private TypedData CalculateCount(int ColIndex)
        {
            // Starts at zero, and that value stays only if neither branch below assigns a result.
            TypedData rtn = new TypedData(0d);

            // Hourly summaries get computed differently
            if (_dvType == DataViewType.Hourly)
            {
                rtn = GetHourlySummary(ColIndex, DVColumnSummaryOptions.Count);
            }
            else
            {
                // Outside the hourly view, the count is the number of entries in DataArray,
                // whatever their content, stored as a double for TypedData.
                rtn = new TypedData((double)_dvColumns[ColIndex].DataArray.Count);
            }

            return rtn;
        }

        /// <summary>
        /// Evaluates one of four seven-day formulas for a column through dataFormula. The option
        /// chooses M_MAX or M_MIN and the fourth argument, and _dvType chooses the third argument
        /// for hourly or other views. Any other option leaves the formula empty, so Blank is
        /// returned.
        /// </summary>
        private TypedData Calculate7Day(int ColIndex, DVColumnSummaryOptions SummaryOption)
        {
            // Returns a TypedData object of three possible styles of 7-day summaries
            TypedData rtn = TypedData.Blank;

            // Generate the proper formula depending on which type of 7-day summary we want
            string formula = "";
            switch (SummaryOption)
            {
                case DVColumnSummaryOptions.Max7DayCont:
                    // The Cont and 1st variants differ only in the fourth argument (0 against 3),
                    // and the hourly form differs only in the third argument (2 against 1).
                    formula = _dvType == DataViewType.Hourly ? "M_MAX(LP(~,~),0,2,0,0)" : "M_MAX(LP(~,~),0,1,0,0)";
                    break;
                case DVColumnSummaryOptions.Max7Day1st:
                    formula = _dvType == DataViewType.Hourly ? "M_MAX(LP(~,~),0,2,3,0)" : "M_MAX(LP(~,~),0,1,3,0)";
                    break;
                case DVColumnSummaryOptions.Min7DayCont:
                    formula = _dvType == DataViewType.Hourly ? "M_MIN(LP(~,~),0,2,0,0)" : "M_MIN(LP(~,~),0,1,0,0)";
                    break;
                case DVColumnSummaryOptions.Min7Day1st:
                    formula = _dvType == DataViewType.Hourly ? "M_MIN(LP(~,~),0,2,3,0)" : "M_MIN(LP(~,~),0,1,3,0)";
                    break;
            }

            // Checks that the switch matched one of the four seven-day options before building a
            // context.
            if (!String.IsNullOrEmpty(formula))
            {
                // Parse out the FormulaType column and put into an array of FormulaInfo1 objects
                dataFormula.Context context = new dataFormula.Context(
                    _dvColumns.Columns[ColIndex].FacName,
                    _dvColumns.Columns[ColIndex].LocName,
                    _dvColumns.Columns[ColIndex].ParName,
                    _startDate.ToDateTime(),
                    TypedData.GenericMethod.Default);

                // The context ties the formula to this column's facility, location and parameter
                // and to the grid's _startDate, read through _dvColumns.Columns rather than the
                // indexer used elsewhere.
                rtn = dataFormula.GetValue(formula, context);

            }

            return rtn;
        }

        /// <summary>
        /// Finds the formula text for the column's FormulaText and evaluates it for that column.
        /// The lookup goes in order: the facility's own formula table, then the StockFormula table,
        /// then the name itself as formula text. An empty result at the end leaves Blank.
        /// </summary>
        private TypedData CalculateCustomFormula(int ColIndex, Sql sql = null)
        {
            // Get the formula
            TypedData rtn = TypedData.Blank;

            // The caller keeps ownership of a given Sql. A new one is made only when sql is null
            // and is disposed at the end.
            Sql db = sql ?? new Sql();

            string formulaName = _dvColumns[ColIndex].FormulaText;
            // The table name is made from the column's FacDir with the suffix "_Formula", so each
            // facility has its own formula table. The name is matched through a parameter.
            string query = string.Format("SELECT Parsed FROM {0}_Formula WHERE FormulaName = @formulaName", _dvColumns[ColIndex].FacDir);
            SqlParams sParams = new SqlParams("@formulaName", formulaName, SqlDbType.VarChar);

            // Reads the parsed form of the formula. An empty or null string means no entry was
            // found, and the lookup moves to the next source.
            string formula = db.ReadString(query, sParams);
            if (string.IsNullOrEmpty(formula))
            {
                // If not in the station formula table, try the stock formulas
                query = string.Format("SELECT FormulaParsed FROM StockFormula WHERE FormulaName = @formulaName");
                // Reuses the same sParams, since the stock table is searched by the same name.
                formula = db.ReadString(query, sParams);
                // When neither table has the name, FormulaText is treated as the formula itself.
                if (string.IsNullOrEmpty(formula))
                {
                    // We couldn't find the formula, so just try to parse the string (the formula name contains the actual formula)
                    formula = formulaName;
                }
                else
                {
                    // Only stock formulas get their placeholders filled in: Loading is removed,
                    // MonthAdd and CalcType become "0", and Fecal becomes "1" for parameters in
                    // FecalParNames and "0" for any other. Formulas from the facility table are
                    // used as read.
                    formula = formula.Replace("%%Loading%%", "")
                        .Replace("%%MonthAdd%%", "0")
                        .Replace("%%Fecal%%", userVars.FecalParNames.Contains(_dvColumns[ColIndex].ParName) ? "1" : "0")
                        .Replace("%%CalcType%%", "0");
                }

            }

            // If we have a non-blank formula, we can continue
            if (!string.IsNullOrEmpty(formula))
            {
                // Calculate the formula
                dataFormula.Context context = new dataFormula.Context(
                        _dvColumns.Columns[ColIndex].FacName,
                        _dvColumns.Columns[ColIndex].LocName,
                        _dvColumns.Columns[ColIndex].ParName,
                        _startDate.ToDateTime(),
                        TypedData.GenericMethod.Default);
                // Built like the seven-day context, but GetValue gets two extra flags (true,
                // false) that the seven-day call does not pass.
                rtn = dataFormula.GetValue(formula, context, true, false);
            }

            // Only a connection made here is disposed; one supplied by the caller is left open for
            // later columns.
            if (sql == null)
                db.Dispose();

            return rtn;
        }
    }
}
