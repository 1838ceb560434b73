/*
 * Formula functions whose names run from V to Y, plus constant lookup and the GetValue entry
 * points. Each function receives its raw parameter text and a Context, splits it with
 * SplitParameters and pads optional arguments with nulls until the list has the one count the
 * function accepts. Data functions build a narrowed context through MonthRangeIntoContext wrapped
 * in SplitLPIntoContext, may run ContextApplyFwa on it, load a TypedDataArray from that context
 * and reduce it to a single TypedData. Date, arithmetic and comparison helpers work directly on
 * evaluated arguments, Constant resolves literal tokens, and the GetValue overloads build or
 * prepare a Context before passing the work on. A parameter count that cannot be padded to the
 * expected shape gives TypedData.Blank, except in funcXOR, which gives 0.
 */
using System;
using System.Data;
using System.Linq;

namespace ZendeLia
{
    public partial class dataFormula : dataBaseClass
    {
        /// <summary>
        /// Handles a limited data series: it counts, locates or returns entries that ToArrayLimit
        /// selects with LimitType.Max, and list[3] picks which of these results comes back.
        /// </summary>
        private static TypedData funcV_MAX(string strParameters, Context Context)
        {
            // Padding trace for six arguments A to F: the first step appends null, giving seven,
            // and the second step inserts null at index 1, giving A,null,B,C,D,E,F,null. Seven
            // arguments get only the insert.
            var list = SplitParameters(strParameters);

            // given 6 parameters, inject CalcMethod = null
            if (list.Count == 6) list.Add(null);
            // given 7 parameters, inject Parameter = null
            if (list.Count == 7) list.Insert(1, null);

            // need 8 parameters:
            // Fac, Loc, Param, CalcMethod, LP, DateTime, Limit, End DateTime
            if (list.Count == 8)
            {
                // limit and item are both filled from the one integer evaluated from list[3];
                // SplitInt32 is called with 256 and writes them through ref.
                int limit = 0;
                int item = 0;
                SplitInt32(GetValue(list[3], Context).ToInt32(), 256, ref limit, ref item);
                // 0 and 1 both select the first entry. For example 1 becomes index 0 and 3 becomes
                // index 2.
                if (limit > 0) --limit; // convert 1-based to 0-based

                // item goes in by ref, so the value passed to MonthRangeIntoContext below is
                // whatever SplitFlag leaves after testing 4 and 8. item_flags can only be 0, 4, 8
                // or 12.
                var item_flags =
                    (SplitFlag(ref item, 4) ? 4 : 0) +
                    (SplitFlag(ref item, 8) ? 8 : 0);

                // The month range is built first from list[2], list[7], list[4], the leftover item
                // and list[5]; the facility and location arguments then narrow that context.
                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], list[7], list[4],
                        item.ToString(), list[5], Context));
                // Runs before the array is built so that the loaded data reflects the adjusted
                // context.
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                // Normalization happens before limiting, so the Limit in list[6] is compared
                // against normalized values.
                data.Normalize(cxt.DataMethod);

                // list[6] is evaluated against cxt, not the caller's Context, so it sees the
                // narrowed facility, location and dates.
                var limited = data.ToArrayLimit(GetValue(list[6], cxt), TypedDataArray.LimitType.Max);

                // The four cases cover every value item_flags can take. The Blank at the end is
                // therefore reached only when the list does not hold eight parameters.
                switch (item_flags)
                {
                    case 0: // nothing flagged, return count
                        return new TypedData(limited.Count);
                    case 4: // Y flagged, return day of max:-1 up to 30
                        // Day offset is whole days from the context start. A reading 3 days and 5
                        // hours after cxt.DateTime gives 3.
                        var match_4 = limited.ElementAtOrDefault(limit);
                        if (!match_4.Source.HasDateTime) return TypedData.Blank;
                        return new TypedData((match_4.Source.DateTime - cxt.DateTime).Days);
                    case 8: // X flagged, return max
                        return limited.ElementAtOrDefault(limit);
                    case 12: // XY flagged, return time:0-24
                        // The result is the floor of TotalMinutes of the TimeSpan that
                        // DateTimeEx.TimeOfDayHourly returns for the matched reading.
                        var match_12 = limited.ElementAtOrDefault(limit);
                        if (!match_12.Source.HasDateTime) return TypedData.Blank;
                        else return new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(match_12.Source.DateTime).TotalMinutes));
                }
            }

            // Reached for any parameter count that padding cannot bring to eight.
            return TypedData.Blank;
        } // funcV_MAX

        /// <summary>
        /// Mirror of funcV_MAX that ranks with LimitType.Min, so the selected entries are the
        /// lowest ones.
        /// </summary>
        private static TypedData funcV_MIN(string strParameters, Context Context)
        {
            // As in funcV_MAX, six arguments receive both nulls: one appended at the end and one
            // inserted at index 1.
            var list = SplitParameters(strParameters);

            // given 6 parameters, inject CalcMethod = null
            if (list.Count == 6) list.Add(null);
            // given 7 parameters, inject Parameter = null
            if (list.Count == 7) list.Insert(1, null);

            // need 8 parameters:
            // Fac, Loc, Param, CalcMethod, LP, DateTime, Limit, End DateTime
            if (list.Count == 8)
            {
                int limit = 0;
                int item = 0;
                // Same unpacking as funcV_MAX: both values come from list[3] through SplitInt32
                // with 256.
                SplitInt32(GetValue(list[3], Context).ToInt32(), 256, ref limit, ref item);
                // Index 0 serves both 0 and 1, so a limit of 2 reaches the second lowest entry.
                if (limit > 0) --limit; // convert 1-based to 0-based

                // Only 0, 4, 8 or 12 can result, and every one has a case below.
                var item_flags =
                    (SplitFlag(ref item, 4) ? 4 : 0) +
                    (SplitFlag(ref item, 8) ? 8 : 0);

                // The leftover item passes to MonthRangeIntoContext as text, after the flag bits
                // have been taken out.
                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], list[7], list[4],
                        item.ToString(), list[5], Context));
                // Must run before the TypedDataArray is constructed, because the array is loaded
                // from cxt.
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                data.Normalize(cxt.DataMethod);

                // The limit value is evaluated in the narrowed context, and only the ranked
                // entries are kept.
                var limited = data.ToArrayLimit(GetValue(list[6], cxt), TypedDataArray.LimitType.Min);

                switch (item_flags)
                {
                    case 0: // nothing flagged, return count
                        return new TypedData(limited.Count);
                    case 4: // Y flagged, return day of min:-1 up to 30
                        // The offset is relative to cxt.DateTime. A minimum 12 days after the
                        // start gives 12, and a timestamp before the start gives a negative
                        // number.
                        var match_4 = limited.ElementAtOrDefault(limit);
                        if (!match_4.Source.HasDateTime) return TypedData.Blank;
                        return new TypedData((match_4.Source.DateTime - cxt.DateTime).Days);
                    case 8: // X flagged, return min
                        return limited.ElementAtOrDefault(limit);
                    case 12: // XY flagged, return time:0-24
                        var match_12 = limited.ElementAtOrDefault(limit);
                        // A matched entry without a timestamp yields Blank rather than a time.
                        if (!match_12.Source.HasDateTime) return TypedData.Blank;
                        else return new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(match_12.Source.DateTime).TotalMinutes));
                }
            }

            return TypedData.Blank;
        } // funcV_MIN

        /// <summary>
        /// Returns a normalized value. With one argument the argument is evaluated; with two, the
        /// first argument's text is wrapped directly.
        /// </summary>
        private static TypedData funcVAL(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);
            if (list.Count == 1)
            {
                // Parse is forced on and test values off, and the result goes through the caller's
                // DataMethod.
                return GetValue(list[0], Context, true, false).Normalize(Context.DataMethod);
            }
            else if (list.Count == 2)
            {
                // The second argument acts as a switch: any nonzero number turns normalization on.
                var Eval = GetValue(list[1], Context);
                if (Eval.IsNumeric() && Eval.Value != 0)
                {
                    // list[0] is not passed through GetValue here. Its text becomes the TypedData,
                    // which is then normalized.
                    return new TypedData(list[0]).Normalize(Context.DataMethod);
                }
                else
                {
                    // A zero or non-numeric switch returns the same text without normalization.
                    return new TypedData(list[0]);
                }
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcVAL

        /// <summary>
        /// Passes the first argument through unchanged when it lies inside optional numeric bounds,
        /// and returns Blank otherwise.
        /// </summary>
        private static TypedData funcVERIFY(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);
            if (list.Count == 3)
            {
                var Eval = GetValue(list[0], Context);
                var LimitLow = GetValue(list[1], Context);
                var LimitHigh = GetValue(list[2], Context);
                // The bounds are inclusive because the tests are strict. With low 10, 10 passes
                // and 9.9 gives Blank. A non-numeric bound is not checked at all.
                if (LimitLow.IsNumeric() && Eval < LimitLow) return TypedData.Blank;
                // For example, with a blank low bound and a high bound of 3, a value of 5 gives
                // Blank while 3 passes.
                if (LimitHigh.IsNumeric() && Eval > LimitHigh) return TypedData.Blank;
                return Eval;
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcVERIFY

        /// <summary>
        /// Seven-day averaging, or one of the 28-day month calendar queries when list[3] evaluates
        /// to 32 or 33.
        /// </summary>
        private static TypedData funcW_AVG(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            // Five arguments are padded twice, with one null appended and one inserted at index 1.
            // Six get only the insert.
            if (list.Count == 5) list.Add(null);
            if (list.Count == 6) list.Insert(1, null);

            if (list.Count == 7)
            {
                // The third argument of MonthRangeIntoContext is null here, unlike in the V
                // functions.
                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], list[6], list[4], null, list[5], Context));

                var item = GetValue(list[3], cxt).ToInt32();
                // list[5] is used twice, as the date argument of MonthRangeIntoContext above and
                // as this numeric switch between plain and typed averaging.
                var limit = GetValue(list[5], cxt).ToInt32();

                // mid is 15 days after the start, so it lands in the month the period mostly
                // covers. A start 3 days before that month's first day gives -3, and a start 2
                // days after it gives 2.
                if (item == 32) // Date of 28-day month = day of week at beginning of 28 day month
                {
                    var mid = cxt.DateTime.AddDays(15);
                    return new TypedData((cxt.DateTime - (new DateTime(mid.Year, mid.Month, 1))).Days);
                }
                else if (item == 33) // last day of 28-day month relative to first of month
                {
                    // Under FirstOfMonthFourWeek the answer is fixed at 27 without any date
                    // arithmetic.
                    if (cxt.MonthRule == DateTimeEx.MonthRule.FirstOfMonthFourWeek)
                    {
                        return new TypedData(27);
                    }
                    else
                    {
                        var mid = cxt.DateTime.AddDays(15);
                        // The last day is the day before PriorTo, measured from the first of mid's
                        // month. A 28-day period that starts on the first gives 27, which agrees
                        // with the fixed branch.
                        return new TypedData(((cxt.PriorTo.AddDays(-1)) - (new DateTime(mid.Year, mid.Month, 1))).Days);
                    }
                }
                else
                {
                    // Only the non-calendar items reach this point, so items 32 and 33 never load
                    // data.
                    cxt.DataRangeType = Context.RangeType.SevenDay;
                    if (cxt.DataRangeType == Context.RangeType.SevenDay)
                    {
                        // An explicitly set disposition is kept; SevenDay is filled in only when
                        // none is set.
                        if (cxt.Disposition == Context.DispositionType.None)
                        {
                            cxt.Disposition = Context.DispositionType.SevenDay;
                        }
                    }

                    // Applied after the range and disposition are set and before loading, so the
                    // data is read under the final settings.
                    ContextApplyFwa(cxt);

                    var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                    // A positive item returns that single 1-based entry. For example, 3 returns
                    // the third element.
                    if (item > 0)
                    {
                        return data.ElementAtOrDefault(item - 1);
                    }
                    else if (limit > 0)
                    {
                        // A positive limit selects the untyped Avg(); otherwise the context's
                        // DataAvgType chooses the averaging method.
                        return data.Avg();
                    }
                    else
                    {
                        return data.Avg(cxt.DataAvgType);
                    }
                }
            }

            return TypedData.Blank;
        } // funcW_AVG

        /// <summary>
        /// Seven-day maximum, or with item 34 the day offset of the first maximum, along with the
        /// same 32 and 33 calendar queries as funcW_AVG.
        /// </summary>
        private static TypedData funcW_MAX(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            // Same padding as funcW_AVG, so list indices 0 to 6 mean the same things in both
            // functions.
            if (list.Count == 5) list.Add(null);
            if (list.Count == 6) list.Insert(1, null);

            if (list.Count == 7)
            {
                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], list[6], list[4], null, list[5], Context));

                // item is evaluated in the narrowed context. 32 and 33 are handled before any data
                // is loaded.
                var item = GetValue(list[3], cxt).ToInt32();
                TypedDataArray data;

                if (item == 32) // Date of 28-day month = day of week at beginning of 28 day month
                {
                    var mid = cxt.DateTime.AddDays(15);
                    // Same calculation as funcW_AVG: the start's offset from the first of the
                    // month that contains the start plus 15 days.
                    return new TypedData((cxt.DateTime - (new DateTime(mid.Year, mid.Month, 1))).Days);
                }
                else if (item == 33) // last day of 28-day month relative to first of month
                {
                    if (cxt.MonthRule == DateTimeEx.MonthRule.FirstOfMonthFourWeek)
                    {
                        return new TypedData(27);
                    }
                    else
                    {
                        var mid = cxt.DateTime.AddDays(15);
                        return new TypedData(((cxt.PriorTo.AddDays(-1)) - (new DateTime(mid.Year, mid.Month, 1))).Days);
                    }
                }
                else
                {
                    // Forces seven-day ranging and fills in the disposition only when it is None.
                    cxt.DataRangeType = Context.RangeType.SevenDay;
                    if (cxt.DataRangeType == Context.RangeType.SevenDay)
                    {
                        if (cxt.Disposition == Context.DispositionType.None)
                        {
                            cxt.Disposition = Context.DispositionType.SevenDay;
                        }
                    }

                    // Must precede the TypedDataArray constructor, which reads cxt.
                    ContextApplyFwa(cxt);

                    data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                    if (item > 0)
                    {
                        // Item 34 is checked inside item > 0 before the generic 1-based lookup, so
                        // the element at index 33 can never be returned.
                        if (item == 34) // Day of Maximum
                        {
                            var max = data.Max();
                            if (!max.IsBlank())
                            {
                                // The first element whose Value equals the maximum is chosen, so
                                // ties go to the earliest position.
                                var first = data.FirstOrDefault(i => i.Value.Equals(max.Value));
                                if (!first.IsBlank())
                                {
                                    var idx = data.IndexOf(first);
                                    if (idx >= 0)
                                    {
                                        // Returns whole days from cxt.DateTime to the matching
                                        // entry's timestamp. If the maximum is blank or no match
                                        // is found, execution falls through to the final Blank.
                                        return new TypedData(
                                            ((data[idx].Source.DateTime) - cxt.DateTime).Days);
                                    }
                                }
                            }
                        }
                        else
                        {
                            return data.ElementAtOrDefault(item - 1);
                        }
                    }
                    else
                    {
                        // Zero or negative item returns the plain maximum over the loaded range.
                        return data.Max();
                    }
                }
            }

            return TypedData.Blank;
        } // funcW_MAX

        /// <summary>
        /// Mirror of funcW_MAX using Min, including item 34 for the day offset of the first
        /// minimum.
        /// </summary>
        private static TypedData funcW_MIN(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            // Five arguments receive both nulls, and six receive only the one at index 1.
            if (list.Count == 5) list.Add(null);
            if (list.Count == 6) list.Insert(1, null);

            if (list.Count == 7)
            {
                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], list[6], list[4], null, list[5], Context));

                // Values 32 and 33 return calendar offsets, 34 returns the day of the minimum,
                // other positive values index the data and non-positive values return the minimum.
                var item = GetValue(list[3], cxt).ToInt32();
                TypedDataArray data;

                if (item == 32) // Date of 28-day month = day of week at beginning of 28 day month
                {
                    var mid = cxt.DateTime.AddDays(15);
                    // For example, a start 4 days after the month's first day gives 4.
                    return new TypedData((cxt.DateTime - (new DateTime(mid.Year, mid.Month, 1))).Days);
                }
                else if (item == 33) // last day of 28-day month relative to first of month
                {
                    // Fixed answer of 27 under FirstOfMonthFourWeek; otherwise the offset comes
                    // from PriorTo.
                    if (cxt.MonthRule == DateTimeEx.MonthRule.FirstOfMonthFourWeek)
                    {
                        return new TypedData(27);
                    }
                    else
                    {
                        var mid = cxt.DateTime.AddDays(15);
                        return new TypedData(((cxt.PriorTo.AddDays(-1)) - (new DateTime(mid.Year, mid.Month, 1))).Days);
                    }
                }
                else
                {
                    // SevenDay range, with a SevenDay disposition only when none was set.
                    cxt.DataRangeType = Context.RangeType.SevenDay;
                    if (cxt.DataRangeType == Context.RangeType.SevenDay)
                    {
                        if (cxt.Disposition == Context.DispositionType.None)
                        {
                            cxt.Disposition = Context.DispositionType.SevenDay;
                        }
                    }

                    ContextApplyFwa(cxt);

                    data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                    if (item > 0)
                    {
                        if (item == 34) // Day of Minimum
                        {
                            // Despite its name, max holds the result of Min() here.
                            var max = data.Min();
                            if (!max.IsBlank())
                            {
                                // Ties resolve to the earliest element whose value equals the
                                // minimum.
                                var first = data.FirstOrDefault(i => i.Value.Equals(max.Value));
                                if (!first.IsBlank())
                                {
                                    var idx = data.IndexOf(first);
                                    if (idx >= 0)
                                    {
                                        // Day offset from the context start, truncated to whole
                                        // days by TimeSpan.Days.
                                        return new TypedData(
                                            ((data[idx].Source.DateTime) - cxt.DateTime).Days);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other positive items return the 1-based element, for example 1
                            // returns the first.
                            return data.ElementAtOrDefault(item - 1);
                        }
                    }
                    else
                    {
                        return data.Min();
                    }
                }
            }

            return TypedData.Blank;
        } // funcW_MIN

        /// <summary>
        /// Weekday number of the first day of a month, counted from 1 with Sunday as 1.
        /// </summary>
        private static TypedData funcWDOM(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);
            if (list.Count == 1)
            {
                var Eval = GetValue(list[0], Context);
                DateTime the_date;
                // A nonzero numeric argument shifts by that many months from the context's month;
                // any other argument uses the context's month.
                if (Eval.IsNumeric() && Eval.Value != 0)
                {
                    the_date = DateTimeEx.FirstOfMonth(Context.DateTime);
                    the_date = the_date.AddMonths((int)Eval.Value);
                    // DayOfWeek starts at Sunday = 0, so adding 1 gives 1 to 7. If the first of
                    // the month is a Wednesday, the result is 4.
                    return new TypedData((int)(the_date.DayOfWeek) + 1);
                }
                else
                {
                    the_date = DateTimeEx.FirstOfMonth(Context.DateTime);
                    return new TypedData((int)(the_date.DayOfWeek) + 1);
                }
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcWDOM

        /// <summary>
        /// Computes a value for one of five weir types from two numeric inputs; the third argument
        /// selects the type.
        /// </summary>
        private static TypedData funcWEIR(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);
            // With two arguments the type defaults to 0.
            if (list.Count == 2) list.Add("0");
            if (list.Count == 3)
            {
                var val1 = GetValue(list[0], Context).ToDouble();
                var val2 = GetValue(list[1], Context).ToDouble();
                switch (GetValue(list[2], Context).ToInt32())
                {
                    // Any type number outside 0 to 4 gives Blank.
                    default:
                        return TypedData.Blank;
                    case 0: // V-Notch
                        if (val1 < 0 || val2 < 0) return TypedData.Blank;
                        // val1 is divided by 12 before both of its uses in the expression.
                        val1 /= 12;
                        return new TypedData(1495 * (val2 - 0.2 * val1) * Math.Pow(val1, 1.5), TypedData.DataType.Data);
                    case 1: // Rectangular
                        if (val1 < 0) return TypedData.Blank;
                        // val2 is not used here. For example, val1 = 4 gives 4^2.5 = 32, times
                        // 2.25, which is 72.
                        return new TypedData(1.5 * 1.5 * Math.Pow(val1, 2.5), TypedData.DataType.Data);
                    case 2: // Triangular
                        // val2 must lie within 25 to 100 inclusive. It is halved and divided by
                        // rad before the tangent.
                        if (val1 < 0 || val2 < 25 || val2 > 100) return TypedData.Blank;
                        return new TypedData(1.5 * 1.5 * Math.Tan(val2 / 2 / rad) * Math.Pow(val1, 2.5), TypedData.DataType.Data);
                    case 3: // Trapezoidal
                        if (val1 < 0 || val2 < 0) return TypedData.Blank;
                        // For example, val1 = 12 and val2 = 2 give 1512 × 2 × 1, which is 3024.
                        return new TypedData(1512 * val2 * Math.Pow(val1 / 12, 1.5), TypedData.DataType.Data);
                    case 4: // Cipolletti
                        if (val1 < 0 || val2 < 0) return TypedData.Blank;
                        // Same shape as the trapezoidal case but with a different coefficient.
                        // Negative inputs give Blank.
                        return new TypedData(1495 * val2 * Math.Pow(val1 / 12, 1.5), TypedData.DataType.Data);
                }
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcWEIR

        /// <summary>
        /// Week of the month for the context date, optionally shifted by a number of days, under a
        /// selectable month rule.
        /// </summary>
        private static TypedData funcWOM(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);
            // With one argument the rule defaults to 0.
            if (list.Count == 1) list.Add("0");
            if (list.Count == 2)
            {
                var Eval = GetValue(list[0], Context);
                var iRule = GetValue(list[1], Context).ToInt32();
                // A rule number that is not defined in DateTimeEx.MonthRule falls back to Calendar
                // rather than failing.
                var nRule = (DateTimeEx.MonthRule)(Enum.IsDefined(typeof(DateTimeEx.MonthRule), iRule)
                             ? iRule : (int)DateTimeEx.MonthRule.Calendar);
                var wk = 0;
                // A nonzero numeric argument shifts by that many days (not months) before the week
                // is computed.
                if (Eval.IsNumeric() && Eval.Value != 0)
                    wk = DateTimeEx.WeekOfMonth(Context.DateTime.AddDays((int)Eval.Value), nRule);
                else
                    wk = DateTimeEx.WeekOfMonth(Context.DateTime, nRule);
                // A week number of 0 from DateTimeEx.WeekOfMonth is reported as Blank.
                if (wk != 0)
                {
                    return new TypedData(wk);
                }
                else
                {
                    return TypedData.Blank;
                }
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcWOM

        /// <summary>
        /// Logical exclusive-or over numeric truthiness, where zero counts as false and any other
        /// number as true.
        /// </summary>
        private static TypedData funcXOR(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);
            if (list.Count == 2)
            {
                var Eval1 = GetValue(list[0], Context);
                var Eval2 = GetValue(list[1], Context);
                // True only when both values are numeric and exactly one is zero. (0,5) gives
                // true, (0,0) gives false because the values are equal, and (3,5) gives false
                // because neither is zero.
                return new TypedData(
                    Eval1.IsNumeric()
                    && Eval2.IsNumeric()
                    && Eval1.Value != Eval2.Value
                    && (Eval1.Value == 0 || Eval2.Value == 0));
            }
            else
            {
                // A wrong argument count gives 0, where the other functions here give Blank.
                return new TypedData(0);
            }
        } // funcXOR

        /// <summary>
        /// Average over a yearly window that reaches back a configurable number of months.
        /// </summary>
        private static TypedData funcY_AVG(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            // Four arguments become five, with null at index 1.
            if (list.Count == 4) list.Insert(1, null);

            if (list.Count == 5)
            {
                int loadLimit = GetValue(list[3], Context).ToInt32();
                // A load limit of 0 or blank means 12 months. The limit passes to
                // MonthRangeIntoContext as text.
                if (loadLimit == 0) loadLimit = 12;

                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, list[4], Context));
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                // The context's DataAvgType decides how the average is taken.
                return data.Avg(cxt.DataAvgType);
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_AVG

        /// <summary>
        /// Average over a yearly window after ApplyMultiMonth groups the data by the month count in
        /// list[5].
        /// </summary>
        private static TypedData funcY_AVGM(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            // Four arguments first get a trailing null, which takes them to five.
            if (list.Count == 4) list.Add(null);

            if (list.Count == 5)
            {
                // With five arguments, a second argument that starts with "LP(" keeps its position
                // and null is appended; otherwise null is inserted at index 1. For example,
                // A,B,C,D becomes A,B,C,D,null and then A,null,B,C,D,null.
                if (!string.IsNullOrEmpty(list[1]) && list[1].StartsWith("LP("))
                    list.Add(null);
                else
                    list.Insert(1, null);
            }

            if (list.Count == 6)
            {
                int loadLimit = GetValue(list[3], Context).ToInt32();
                if (loadLimit == 0) loadLimit = 12;

                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, list[4], Context));
                ContextApplyFwa(cxt);

                // The final constructor flag is false here, while the non-M functions pass true;
                // ApplyMultiMonth then reshapes the loaded data.
                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, false);

                var nMonths = GetValue(list[5], cxt).ToInt32();
                // Zero, negative or blank month counts become 1.
                if (nMonths <= 0) nMonths = 1; // minimum 1
                data.ApplyMultiMonth(cxt, nMonths);

                // Plain Avg() is used, not the context's DataAvgType.
                return data.Avg();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_AVGM

        /// <summary>
        /// Average from the first month of the context's year, using the context's averaging type.
        /// </summary>
        private static TypedData funcY_CAVG(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            if (list.Count == 3) list.Insert(1, null);

            if (list.Count == 4)
            {
                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], null, null, null, list[3], Context));
                // AddMonths(1 - Month) moves back to month 1 of the same year. Month 7, for
                // example, becomes AddMonths(-6).
                cxt.DateTime = cxt.DateTime.AddMonths(1 - cxt.DateTime.Month); // select first month of year
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                return data.Avg(cxt.DataAvgType);
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_CAVG

        /// <summary>
        /// Counts the numeric entries in a yearly window; unlike the other Y functions it does not
        /// run ContextApplyFwa.
        /// </summary>
        private static TypedData funcY_COUNT(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            if (list.Count == 3) list.Insert(1, null);

            if (list.Count == 4)
            {
                int loadLimit = GetValue(list[3], Context).ToInt32();
                // A load limit of 0 means 12 months.
                if (loadLimit == 0) loadLimit = 12;
                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, null, Context));
                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                // Only numeric entries are counted, so blank readings are left out.
                return data.CountNumeric();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_COUNT

        /// <summary>
        /// Sum from the first month of the context's year, with no load limit and no
        /// ContextApplyFwa.
        /// </summary>
        private static TypedData funcY_CSUM(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            // Two arguments become three, with null at index 1.
            if (list.Count == 2) list.Insert(1, null);

            if (list.Count == 3)
            {
                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], null, null, null, null, Context));
                // Resets to month 1 of the same year before the array reads the context.
                cxt.DateTime = cxt.DateTime.AddMonths(1 - cxt.DateTime.Month); // select first month of year
                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                return data.Sum();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_CSUM

        /// <summary>
        /// Maximum over a yearly window of loadLimit months, defaulting to 12.
        /// </summary>
        private static TypedData funcY_MAX(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            if (list.Count == 3) list.Insert(1, null);

            if (list.Count == 4)
            {
                int loadLimit = GetValue(list[3], Context).ToInt32();
                // A limit of 0 is replaced by 12 before being passed on as text.
                if (loadLimit == 0) loadLimit = 12;

                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, null, Context));
                // Applied before loading, as in the other averaging and extreme functions.
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                return data.Max();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_MAX

        /// <summary>
        /// Maximum after ApplyMultiMonth, with the same argument padding and "LP(" test as
        /// funcY_AVGM.
        /// </summary>
        private static TypedData funcY_MAXM(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            if (list.Count == 4) list.Add(null);

            if (list.Count == 5)
            {
                // Decides where the missing argument goes by checking whether the second argument
                // starts with "LP(".
                if (!string.IsNullOrEmpty(list[1]) && list[1].StartsWith("LP("))
                    list.Add(null);
                else
                    list.Insert(1, null);
            }

            if (list.Count == 6)
            {
                int loadLimit = GetValue(list[3], Context).ToInt32();
                if (loadLimit == 0) loadLimit = 12;

                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, list[4], Context));
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, false);

                var nMonths = GetValue(list[5], cxt).ToInt32();
                // At least one month is passed to ApplyMultiMonth.
                if (nMonths <= 0) nMonths = 1; // minimum 1
                data.ApplyMultiMonth(cxt, nMonths);

                return data.Max();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_MAXM

        /// <summary>
        /// Minimum over a yearly window, with 12 months when the limit is 0.
        /// </summary>
        private static TypedData funcY_MIN(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            if (list.Count == 3) list.Insert(1, null);

            if (list.Count == 4)
            {
                int loadLimit = GetValue(list[3], Context).ToInt32();
                // loadLimit reaches MonthRangeIntoContext as text.
                if (loadLimit == 0) loadLimit = 12;

                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, null, Context));
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                return data.Min();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_MIN

        /// <summary>
        /// Minimum after ApplyMultiMonth, padded in the same way as funcY_MAXM.
        /// </summary>
        private static TypedData funcY_MINM(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            if (list.Count == 4) list.Add(null);

            if (list.Count == 5)
            {
                // A second argument without the "LP(" prefix causes null to be inserted at index
                // 1.
                if (!string.IsNullOrEmpty(list[1]) && list[1].StartsWith("LP("))
                    list.Add(null);
                else
                    list.Insert(1, null);
            }

            if (list.Count == 6)
            {
                int loadLimit = GetValue(list[3], Context).ToInt32();
                if (loadLimit == 0) loadLimit = 12;

                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, list[4], Context));
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, false);

                var nMonths = GetValue(list[5], cxt).ToInt32();
                // The month count is raised to at least 1.
                if (nMonths <= 0) nMonths = 1; // minimum 1
                data.ApplyMultiMonth(cxt, nMonths);

                return data.Min();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_MINM

        /// <summary>
        /// Weighted total over four consecutive years, each before a base year: each year's sum is
        /// multiplied by its percentage weight, X1 to X4.
        /// </summary>
        private static TypedData funcY_RES(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);
            if (list.Count == 6) // Y_RES(Fac.Loc.Param,YearOffset,X1,X2,X3,X4)
            {
                // No second location argument is given, so only list[0] narrows the context.
                var cxt = SplitLPIntoContext(list[0], null, Context);
                // The base is the first day of the context's year, shifted by the year offset in
                // list[1].
                cxt.DateTime = (new DateTime(cxt.DateTime.Year, 1, 1))
                    .AddYears(GetValue(list[1], cxt).ToInt32());
                // Starts as Blank but carries the context's DataSource, so the first non-blank
                // term keeps that source.
                TypedData retVal = TypedData.Blank.WithSource(cxt.DataSource);
                TypedData work;
                for (var i = 0; i < 4; ++i)
                {
                    // Each pass moves back one year, and PriorTo ends the window one year after
                    // its start. Pass 0 covers the year just before the base year, weighted by X1.
                    cxt.DateTime = cxt.DateTime.AddYears(-1);
                    cxt.PriorTo = cxt.DateTime.AddYears(1);
                    // Each term is the weight times the year's sum divided by 100. For example, a
                    // weight of 50 and a sum of 200 give 100.
                    work = GetValue(list[i + 2], cxt)
                        * new TypedDataArray(dataData.Range.Unknown, cxt, true, true).Sum()
                        / 100;
                    // Blank terms are skipped, so a year without data neither adds to the total
                    // nor blanks it.
                    if (!work.IsBlank())
                    {
                        if (retVal.IsBlank()) retVal = work.WithSource(retVal.Source);
                        else retVal += work;
                    }
                }
                return retVal;
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_RES

        /// <summary>
        /// Sum over a yearly window of loadLimit months, 12 when the limit is 0.
        /// </summary>
        private static TypedData funcY_SUM(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            if (list.Count == 3) list.Insert(1, null);

            if (list.Count == 4)
            {
                int loadLimit = GetValue(list[3], Context).ToInt32();
                // The default of 12 applies only when the argument evaluates to 0.
                if (loadLimit == 0) loadLimit = 12;

                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, null, Context));
                ContextApplyFwa(cxt);

                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                return data.Sum();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_SUM

        /// <summary>
        /// Yearly total built through ApplyMultiMonth with one-month grouping. A packed list[3]
        /// value chooses the averaging type and the load limit.
        /// </summary>
        private static TypedData funcY_TOTM(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);

            if (list.Count == 3) list.Insert(1, null);

            if (list.Count == 4)
            {
                int iCalcMethod = -1;
                int iData = GetValue(list[3], Context).ToInt32();

                int item = 0;
                int loadLimit = 0;
                // SplitInt32 with 256 fills item and loadLimit from the one value. The order of
                // the ref arguments here is the reverse of the V functions.
                SplitInt32(iData, 256, ref item, ref loadLimit);
                // Item 1 selects averaging type -2; anything else keeps -1.
                if (item == 1) iCalcMethod = -2;
                if (loadLimit == 0) loadLimit = 12;

                var cxt = SplitLPIntoContext(list[0], list[1],
                    MonthRangeIntoContext(list[2], loadLimit.ToString(), null, null, null, Context));
                var data = new TypedDataArray(dataData.Range.Unknown, cxt, false, true);
                // Set after the array is built but before ApplyMultiMonth, which receives cxt.
                cxt.DataAvgType = (Context.AvgType)iCalcMethod;

                // For type -2 an associated context is created only when none exists, so one
                // already set is kept.
                if (iCalcMethod == -2 && cxt.AssociatedContext == null)
                {
                    cxt.AssociatedContext = new Context();
                    cxt.AssociatedContext.ParName = FlowParName(cxt.FacName, cxt.LocName);
                    // FacName and LocName are copied only when FlowParName returned a non-empty
                    // name.
                    if (!string.IsNullOrEmpty(cxt.AssociatedContext.ParName))
                    {
                        cxt.AssociatedContext.FacName = cxt.FacName;
                        cxt.AssociatedContext.LocName = cxt.LocName;
                    }
                }

                // One-month grouping, then the sum of the result.
                data.ApplyMultiMonth(cxt, 1);
                return data.Sum();
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcY_TOTM

        /// <summary>
        /// Year of the context date, optionally shifted by a number of years.
        /// </summary>
        private static TypedData funcYR(string strParameters, Context Context)
        {
            var list = SplitParameters(strParameters);
            if (list.Count == 1)
            {
                var Eval = GetValue(list[0], Context);
                // A nonzero numeric argument adds that many years; zero or a non-numeric value
                // gives the context's own year.
                if (Eval.IsNumeric() && Eval.Value != 0)
                {
                    return new TypedData(Context.DateTime.AddYears((int)Eval.Value).Year);
                }
                else
                {
                    return new TypedData(Context.DateTime.Year);
                }
            }
            else
            {
                return TypedData.Blank;
            }
        } // funcYR

        /// <summary>
        /// Resolves a literal token to a TypedData: user constants first, then fixed names, then
        /// numeric text.
        /// </summary>
        public static TypedData Constant(string strParameters, Context Context)
        {
            // Null or empty input is Blank, and this also guards strParameters[0] below.
            if (string.IsNullOrEmpty(strParameters))
                return TypedData.Blank;
            // User constants are checked before the switch, so a user constant can override a
            // built-in name such as PI.
            if (userVars.Constants.ContainsKey(strParameters))
                return new TypedData(userVars.Constants[strParameters]);
            switch (strParameters)
            {
                // The default branch handles tokens that match no exact case label. The labels
                // below are exact and case-sensitive.
                default:
                    if (("+-.0123456789").IndexOf(strParameters[0]) >= 0)
                    {
                        // If the hex parse fails, execution continues to the checks below and the
                        // text itself is finally returned.
                        if (strParameters.StartsWith("0X")) // hex, limit to 32 bits
                        {
                            uint x;
                            if (UInt32.TryParse(strParameters.Substring(2),
                                System.Globalization.NumberStyles.HexNumber, null, out x))
                            {
                                return new TypedData(Convert.ToDouble(x));
                            }
                        }
                        if (strParameters.StartsWith("0B")) // binary, limit to 32 bits
                        {
                            strParameters = strParameters.Substring(2);
                            // Trace for "0B101": the text becomes "101". i = 0 reads the last '1'
                            // and adds 1, i = 2 reads the first '1' and adds 4, so the result is
                            // 5.
                            if (StringEx.ContainsOnly(strParameters, "01".ToCharArray()))
                            {
                                uint x = 0;
                                for (int i = 0; i < strParameters.Length; ++i)
                                {
                                    if (strParameters[strParameters.Length - i - 1] == '1')
                                        x += (uint)(1 << i);
                                }
                                return new TypedData(Convert.ToDouble(x));
                            }
                            // A "0B" token with any character other than 0 or 1 gives Blank rather
                            // than text.
                            return TypedData.Blank;
                        }
                        // Other numeric-looking tokens are returned as text in a TypedData.
                        return new TypedData(strParameters);
                    }
                    else if (strParameters.StartsWith("<")
                        || strParameters.StartsWith(">")
                        || strParameters.StartsWith("~"))
                    {
                        // Tokens beginning with <, > or ~ are kept as text.
                        return new TypedData(strParameters);
                    }
                    else
                    {
                        // Anything else with no match gives Blank.
                        return TypedData.Blank;
                    }
                case "0":
                    return new TypedData(0);
                case "1":
                    return new TypedData(1);
                case "2":
                    return new TypedData(2);
                case "3":
                    return new TypedData(3);
                case "4":
                    return new TypedData(4);
                case "5":
                    return new TypedData(5);
                case "6":
                    return new TypedData(6);
                case "7":
                    return new TypedData(7);
                case "8":
                    return new TypedData(8);
                case "9":
                    return new TypedData(9);
                case "1000":
                    return new TypedData(1000);
                case "1000000":
                    return new TypedData(1000000);
                case "BLANK":
                    return TypedData.Blank;
                case "TNTC":
                    return TypedData.TNTC;
                case "PI":
                    return new TypedData(PI);
                case "E":
                    return new TypedData(E);
                case "8.34":
                    return new TypedData(D834);
                case ".45359":
                    return new TypedData(D453);
                case "3.7853":
                    return new TypedData(D378);
                case "2.47105":
                    return new TypedData(D247);
                case "TRUE":
                    return new TypedData(1);
                case "FALSE":
                    return new TypedData(0);
                case "NOW":
                    // Today's date with no time part, converted by DateTimeEx.ToJulian and typed
                    // as Date.
                    return new TypedData(
                        Convert.ToDouble(DateTimeEx.ToJulian(DateTime.Today)),
                        TypedData.DataType.Date);
                case "VAR0":
                case "VAR4":
                case "VAR1":
                case "VAR2":
                case "VAR3":
                case "VAR5":
                case "VAR6":
                case "VAR7":
                case "VAR8":
                case "VAR9":
                    // The digit after "VAR" picks the stored item. "VAR3", for example, reads
                    // "CalcVar3" from category 0.
                    return new TypedData(dataUserInfo.GetItemData(
                        (dataUserInfo.Category)0, "CalcVar" + strParameters.Substring(3), true));
            }
        }

        /// <summary>
        /// Builds a Context from separate fields and evaluates the formula in it.
        /// </summary>
        public static TypedData GetValue(
            string Formula,
            string FacName,
            string LocName,
            string ParName,
            DateTime DateTime,
            bool Parse,
            bool UseTestVals,
            TypedData.GenericMethod DataMethod)
        {
            var cxt = new Context(FacName, LocName, ParName, DateTime, DataMethod);
            // Parse is switched on when the formula starts with '(' or with a lowercase letter.
            // Formula is passed unchanged, not uppercased.
            return GetValue(Formula, cxt, Parse || Formula.StartsWith("(") || Char.IsLower(Formula[0]), UseTestVals);
        }

        /// <summary>
        /// Same as the overload above, but the Context also receives AllowDataSave.
        /// </summary>
        public static TypedData GetValue(
            string Formula,
            string FacName,
            string LocName,
            string ParName,
            DateTime DateTime,
            bool Parse,
            bool UseTestVals,
            TypedData.GenericMethod DataMethod,
            bool AllowDataSave)
        {
            var cxt = new Context(FacName, LocName, ParName, DateTime, DataMethod, AllowDataSave);
            // Same rule for forcing Parse as in the overload without AllowDataSave.
            return GetValue(Formula, cxt, Parse || Formula.StartsWith("(") || Char.IsLower(Formula[0]), UseTestVals);
        }

        /// <summary>
        /// Evaluates a formula against an existing Context, with Parse and test values both off.
        /// </summary>
        public static TypedData GetValue(string Formula, Context Context)
        {
            // Null becomes empty, and the text is uppercased before evaluation.
            Formula = string.IsNullOrEmpty(Formula) ? "" : Formula.ToUpper();
            return GetValue(Formula, Context, false, false);
        }

        /// <summary>
        /// Forwards to the five-argument overload with its last flag set to true.
        /// </summary>
        public static TypedData GetValue(string Formula, Context Context, bool Parse, bool UseTestVals)
        {
            return GetValue(Formula, Context, Parse, UseTestVals, true);
        }
    } // dataFormula

} // ZendeLia
