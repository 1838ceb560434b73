/*
 * Recomputes and writes the summary cells (sum, average, extremes, count, 7-day and custom-formula
 * results) for one data column of the grid. RecalculateAllSummaries checks which summaries the
 * column's DVColumn enables, computes each one and finds the matching summary row or column
 * through the RowAttributes kept in each grid row's or column's UserData. UpdateCellValue formats
 * the result into that cell. In Inverted orientation a data column is laid out as a grid row and
 * summaries as grid columns; in Normal orientation the layout is reversed. GetHourlySummary builds
 * statistics only from visible, non-summary entries and marks results affected by TNTC values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using C1.Win.C1Chart;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Takes the _dvColumns index of one data column and refreshes every summary cell enabled
        /// for it. The same number is used as the grid row index (Inverted) or the grid column
        /// index (Normal), so _dvColumns positions must line up with grid positions. Each summary
        /// kind is handled separately: compute, locate the target summary line, then write.
        /// </summary>
        private void RecalculateAllSummaries(int ColIndex)
        {
            // When Inverted, the data column sits on grid row colIndex and summary lines are grid
            // columns. So UpdateCellValue receives (colIndex, summaryColumn). In the else branch
            // the order flips to (summaryRow, ColIndex).
            if (_orientation == GridOrientation.Inverted)
            {
                int colIndex = ColIndex;
                // This is a lazy LINQ query, so each SingleOrDefault below scans the grid's
                // columns again and sees their current state. Every column must carry a
                // RowAttributes in UserData; a null UserData makes the IsSummary access throw
                // NullReferenceException.
                var rows = Cols.Cast<Column>().Where(x => ((RowAttributes)x.UserData).IsSummary);

                //Normal Summary Functions
                if (_dvColumns[colIndex].Sum) //Sum Calculation
                {
                    // The value is computed before looking for a target line, so it is computed
                    // even when no summary column of this type exists.
                    TypedData sumData = CalculateSum(colIndex);
                    // SingleOrDefault returns null when no summary column has this SummaryType,
                    // and the write is then skipped. If two summary columns share one SummaryType
                    // it throws InvalidOperationException, so each summary type may appear at most
                    // once.
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Sum);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, sumData);
                }
                if (_dvColumns[colIndex].Avg) //Average Calculation
                {
                    TypedData avgData = CalculateAverage(colIndex);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Avg);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, avgData);
                }
                if (_dvColumns[colIndex].Max) //Max Calculation
                {
                    TypedData maxData = CalculateMaximum(colIndex);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Max);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, maxData);
                }
                if (_dvColumns[colIndex].Min) //Min Calculation
                {
                    TypedData minData = CalculateMinimum(colIndex);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Min);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, minData);
                }
                if (_dvColumns[colIndex].GMean) //GMean Calculation
                {
                    TypedData gMeanData = CalculateGMean(colIndex);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.GMean);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, gMeanData);
                }
                if (_dvColumns[colIndex].StdDev) //StdDev Calculation
                {
                    TypedData stdDevData = CalculateStdDev(colIndex);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.StdDev);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, stdDevData);
                }
                if (_dvColumns[colIndex].Count) //Count Calculation
                {
                    TypedData maxData = CalculateCount(colIndex);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Count);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, maxData);
                }
                // The four 7-day summaries are never calculated for an Hourly data view. This
                // holds even when the column enables them, so those summary cells keep whatever
                // text they already had.
                if (_dvType != DataViewType.Hourly && _dvColumns[colIndex].Max7DayCont) //Max 7 Day Cont Calculation
                {
                    TypedData max7ContData = Calculate7Day(colIndex, DVColumnSummaryOptions.Max7DayCont);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Max7DayCont);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, max7ContData);
                }
                if (_dvType != DataViewType.Hourly && _dvColumns[colIndex].Max7Day1st) //Max 7 First Day Calculation
                {
                    TypedData maxFirstData = Calculate7Day(colIndex, DVColumnSummaryOptions.Max7Day1st);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Max7Day1st);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, maxFirstData);
                }
                if (_dvType != DataViewType.Hourly && _dvColumns[colIndex].Min7DayCont) //Min 7 Day Cont Calculation
                {
                    TypedData min7Data = Calculate7Day(colIndex, DVColumnSummaryOptions.Min7DayCont);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Min7DayCont);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, min7Data);
                }
                if (_dvType != DataViewType.Hourly && _dvColumns[colIndex].Min7Day1st) //Min 7 First Day Calculation
                {
                    TypedData minFirstData = Calculate7Day(colIndex, DVColumnSummaryOptions.Min7Day1st);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Min7Day1st);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, minFirstData);
                }
                // Custom Formula Summary Functions
                if (_dvColumns[colIndex].CustomFormula) //Custom Formula
                {
                    // The custom formula is evaluated with null as its second argument. Its result
                    // goes to the line whose SummaryType is Formula, while the flag that enables
                    // it is CustomFormula.
                    TypedData customFormulaData = CalculateCustomFormula(colIndex, null);
                    var selectedRow = rows.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Formula);
                    if (selectedRow != null)
                        UpdateCellValue(colIndex, selectedRow.Index, customFormulaData);
                }
            }
            else
            {
                // In Normal orientation summaries are grid rows. This query filters Rows, even
                // though the variable is named columns; the same RowAttributes-in-UserData
                // requirement applies.
                var columns = Rows.Cast<Row>().Where(x => ((RowAttributes)x.UserData).IsSummary);

                //Normal Summary Functions
                if (_dvColumns[ColIndex].Sum) //Sum Calculation
                {
                    TypedData sumData = CalculateSum(ColIndex);
                    // The located summary row supplies the row index, and ColIndex is used
                    // directly as the grid column. With summary rows at grid rows 20 and 21 and
                    // ColIndex 3, a Sum row at 20 receives cell [20, 3].
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Sum);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, sumData);
                }
                if (_dvColumns[ColIndex].Avg) //Avg Calculation
                {
                    TypedData avgData = CalculateAverage(ColIndex);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Avg);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, avgData);
                }
                if (_dvColumns[ColIndex].Max) //Max Calculation
                {
                    TypedData maxData = CalculateMaximum(ColIndex);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Max);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, maxData);
                }
                if (_dvColumns[ColIndex].Min) //Min Calculation
                {
                    TypedData minData = CalculateMinimum(ColIndex);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Min);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, minData);
                }
                if (_dvColumns[ColIndex].GMean) //GMean Calculation
                {
                    TypedData gMeanData = CalculateGMean(ColIndex);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.GMean);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, gMeanData);
                }
                if (_dvColumns[ColIndex].StdDev) //StdDev Calculation
                {
                    TypedData stdDevData = CalculateStdDev(ColIndex);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.StdDev);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, stdDevData);
                }
                if (_dvColumns[ColIndex].Count) //Count Calculation
                {
                    TypedData maxData = CalculateCount(ColIndex);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Count);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, maxData);
                }
                // Same Hourly exclusion as in the Inverted branch, so both orientations give the
                // same set of summaries.
                if (_dvType != DataViewType.Hourly && _dvColumns[ColIndex].Max7DayCont) //Max 7 Day Cont Calculation
                {
                    TypedData max7ContData = Calculate7Day(ColIndex, DVColumnSummaryOptions.Max7DayCont);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Max7DayCont);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, max7ContData);
                }
                if (_dvType != DataViewType.Hourly && _dvColumns[ColIndex].Max7Day1st) //Max 7 First Day Calculation
                {
                    TypedData maxFirstData = Calculate7Day(ColIndex, DVColumnSummaryOptions.Max7Day1st);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Max7Day1st);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, maxFirstData);
                }
                if (_dvType != DataViewType.Hourly && _dvColumns[ColIndex].Min7DayCont) //Min 7 Day Cont Calculation
                {
                    TypedData min7Data = Calculate7Day(ColIndex, DVColumnSummaryOptions.Min7DayCont);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Min7DayCont);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, min7Data);
                }
                if (_dvType != DataViewType.Hourly && _dvColumns[ColIndex].Min7Day1st) //Min 7 First Day Calculation
                {
                    TypedData minFirstData = Calculate7Day(ColIndex, DVColumnSummaryOptions.Min7Day1st);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Min7Day1st);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, minFirstData);
                }
                // Custom Formula Summary Functions
                if (_dvColumns[ColIndex].CustomFormula) //Custom Formula
                {
                    // Same null second argument as the Inverted branch; only the cell coordinates
                    // are swapped.
                    TypedData customFormulaData = CalculateCustomFormula(ColIndex, null);
                    var selectedRow = columns.SingleOrDefault(x => ((RowAttributes)x.UserData).SummaryType == DVColumnSummaryOptions.Formula);
                    if (selectedRow != null)
                        UpdateCellValue(selectedRow.Index, ColIndex, customFormulaData);
                }
            }
        }

        /// <summary>
        /// Writes one summary result as text into the cell [RowIndex, ColIndex]. Callers pass
        /// coordinates already arranged for the current orientation.
        /// </summary>
        private void UpdateCellValue(int RowIndex, int ColIndex, TypedData Value)
        {
            // A null result writes nothing, so the cell keeps its previous text instead of being
            // cleared.
            if (Value != null)
            {
                // Selects the DVColumn that owns this cell: the row index in Inverted orientation,
                // the column index in Normal. This matches how RecalculateAllSummaries lays out
                // data columns.
                DVColumn tempDvCol = _dvColumns[_orientation == GridOrientation.Inverted ? RowIndex : ColIndex];
                // The summary type is read from the summary line's RowAttributes, which is the
                // grid column when Inverted and the grid row when Normal.
                if ((_orientation == GridOrientation.Inverted
                    ? (RowAttributes)this.Cols[ColIndex].UserData
                    : (RowAttributes)this.Rows[RowIndex].UserData).SummaryType == DVColumnSummaryOptions.Count)
                {
                    // Counts are always shown as whole numbers, no matter what format the column
                    // has. This assignment changes DecimalPlaces on the object the caller passed
                    // in.
                    Value.DecimalPlaces = 0;
                    this[RowIndex, ColIndex] = Value.ToString();
                }
                else
                {
                    // Other summaries are first formatted with the column's display format.
                    string temp = ApplyDisplayFormat(Value, tempDvCol);
                    // If the display format yields nothing printable, the value is rendered with
                    // the column's Decimal setting instead. For example, Decimal 2 would show an
                    // average of 3.14159 with two decimal places.
                    if (string.IsNullOrWhiteSpace(temp))
                    {
                        Value.DecimalPlaces = _dvColumns[_orientation == GridOrientation.Inverted ? RowIndex : ColIndex].Decimal;
                        this[RowIndex, ColIndex] = Value.ToString();
                    }
                    else
                        this[RowIndex, ColIndex] = temp;
                }
            }
        }

        /// <summary>
        /// Builds one statistic for data column ColNum from the entries shown in the grid. Each
        /// visible, non-summary grid row (Normal) or column (Inverted) supplies a RowDateTime, and
        /// that timestamp is used to look up the column's element. Hidden lines are excluded, so
        /// the result follows the current filtering.
        /// </summary>
        private TypedData GetHourlySummary(int ColNum, DVColumnSummaryOptions SumType)
        {
            // Count takes its own path: it only collects elements and counts the numeric ones,
            // with no TNTC handling.
            if (SumType == DVColumnSummaryOptions.Count)
            {
                TypedDataArray data = new TypedDataArray();
                if (_orientation == GridOrientation.Normal)
                {
                    // Starts at Rows.Fixed so header rows are never read as data.
                    for (int i = Rows.Fixed; i < Rows.Count; i++)
                    {
                        // Summary rows are skipped, which keeps earlier summary results out of the
                        // new statistics.
                        if (!((RowAttributes)this.Rows[i].UserData).IsSummary && this.Rows[i].Visible)
                        {
                            DateTime rowDateTime = ((RowAttributes)this.Rows[i].UserData).RowDateTime;
                            // Elements are matched by timestamp, not by position. A grid row whose
                            // time has no element returns null and is left out.
                            TypedData elem = _dvColumns[ColNum].DataArray.GetElementByDateTime(rowDateTime);
                            if (elem != null)
                                data.Add(elem);
                        }
                    }
                }
                else
                {
                    for (int i = Cols.Fixed; i < Cols.Count; i++)
                    {
                        if (!((RowAttributes)this.Cols[i].UserData).IsSummary && this.Cols[i].Visible)
                        {
                            DateTime RowDateTime = ((RowAttributes)Cols[i].UserData).RowDateTime;
                            TypedData elem = _dvColumns[ColNum].DataArray.GetElementByDateTime(RowDateTime);
                            if (elem != null)
                                data.Add(elem);
                        }
                    }
                }
                // Returns the number of numeric entries, so text codes present in the collection
                // do not add to the count.
                return data.CountNumeric();
            }
            else
            {
                // Collects elements exactly as the Count branch does, for every other summary
                // type.
                TypedDataArray data = new TypedDataArray();
                if (_orientation == GridOrientation.Normal)
                {
                    for (int i = Rows.Fixed; i < Rows.Count; i++)
                    {
                        if (!((RowAttributes)this.Rows[i].UserData).IsSummary && this.Rows[i].Visible)
                        {
                            DateTime RowDateTime = ((RowAttributes)this.Rows[i].UserData).RowDateTime;
                            TypedData elem = _dvColumns[ColNum].DataArray.GetElementByDateTime(RowDateTime);
                            if (elem != null)
                                data.Add(elem);
                        }
                    }
                }
                else
                {
                    for (int i = Cols.Fixed; i < Cols.Count; i++)
                    {
                        if (!((RowAttributes)this.Cols[i].UserData).IsSummary && this.Cols[i].Visible)
                        {
                            DateTime RowDateTime = ((RowAttributes)Cols[i].UserData).RowDateTime;
                            TypedData elem = _dvColumns[ColNum].DataArray.GetElementByDateTime(RowDateTime);
                            if (elem != null)
                                data.Add(elem);
                        }
                    }
                }
                // Records whether any collected value is a TNTC code. This decides below whether a
                // result becomes a text marker or gets a GreaterThan flag.
                bool containsNotCounted = data.Any(td => td.IsTNTC());
                switch (SumType)
                {
                    // Sum keeps its numeric value when TNTC entries are present but gains the
                    // GreaterThan flag. A sum of 12 is then typed as more than 12. If the sum is
                    // blank, the result becomes the text code TNTC.
                    case DVColumnSummaryOptions.Sum:
                        TypedData sum = data.Sum();
                        // Without TNTC entries, the else path still rebuilds the value through
                        // ToResultType and ToDataType, so the returned type goes through the same
                        // conversion in both cases.
                        if (containsNotCounted)
                        {
                            if (sum.IsBlank())
                                sum = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                            else
                                sum = new TypedData(sum.Value, (sum.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                        else
                            sum = new TypedData(sum.Value, sum.Type.ToResultType().ToDataType());

                        return sum;
                    // Average follows the same TNTC rules as Sum.
                    case DVColumnSummaryOptions.Avg:
                        // For parameters listed in userVars.FecalParNames, the "average" is the
                        // geometric mean rather than the arithmetic mean.
                        TypedData avg = userVars.FecalParNames.Contains(_dvColumns[ColNum].ParName)
                            ? data.GMean()
                            : data.Avg();
                        if (containsNotCounted)
                        {
                            if (avg.IsBlank())
                                avg = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                            else
                                avg = new TypedData(avg.Value, (avg.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                        else
                            avg = new TypedData(avg.Value, avg.Type.ToResultType().ToDataType());
                        return avg;
                    case DVColumnSummaryOptions.Max:
                        // Maximum takes no numeric value when any TNTC entry exists; one such
                        // entry turns the whole result into the TNTC code.
                        return (!containsNotCounted) ? data.Max() : new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    // Minimum keeps its value and only gains the GreaterThan flag when TNTC
                    // entries exist, or becomes TNTC if blank.
                    case DVColumnSummaryOptions.Min:
                        TypedData min = data.Min();
                        if (containsNotCounted)
                        {
                            if (min.IsBlank())
                                min = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                            else
                                min = new TypedData(min.Value, (min.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                        else
                            min = new TypedData(min.Value, min.Type.ToResultType().ToDataType());
                        return min;
                    // Geometric mean uses the same flag-or-TNTC rule as Sum, Average and Minimum.
                    case DVColumnSummaryOptions.GMean:
                        TypedData gmean = data.GMean();
                        if (containsNotCounted)
                        {
                            if (gmean.IsBlank())
                                gmean = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                            else
                                gmean = new TypedData(gmean.Value, (gmean.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                        else
                            gmean = new TypedData(gmean.Value, gmean.Type.ToResultType().ToDataType());

                        return gmean;
                    // Standard deviation is returned as computed, without TNTC marking or the type
                    // round trip.
                    case DVColumnSummaryOptions.StdDev:
                        return data.StDev();
                    // Any other option, such as the 7-day or Formula types, produces
                    // TypedData.Blank here.
                    default:
                        return TypedData.Blank;
                }
            }
        }
    }
}
