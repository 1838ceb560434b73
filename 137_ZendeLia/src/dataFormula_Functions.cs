using System;
using System.Collections.Generic;
using System.Linq;


namespace ZendeLia
{
    public partial class dataFormula : dataBaseClass
    {

        // M_AVG() handler
        private static TypedData funcM_AVG(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 5)
            {
                // With five arguments the range end is missing, so a null is appended first. The
                // six-argument step below then also runs and shifts in the missing second LP,
                // which makes seven. Swapping these two steps would put the null in the wrong
                // slot.
                Parameters.Add(null);
            }
            if (Parameters.Count == 6)
            {
                // Six arguments means no second LP was given, so a null goes in at index 1 and the
                // rest shift right. After this, Parameters[2] is the range start and Parameters[6]
                // is the range end.
                Parameters.Insert(1, null);
            }

            // Do the average over the range
            if (Parameters.Count == 7)
            {
                // Resolve the spec flags
                int intType = 0;
                int intSpecFlags = 0;
                // The packed value in Parameters[5] is split by 256 into the action type and the
                // spec flags. Only the flags go on to the range; the type picks the branch below.
                SplitInt32(GetValue(Parameters[5], Context).ToInt32(), 256, ref intType, ref intSpecFlags);

                // Split a copy of the LP into a context
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[6], Parameters[4], Parameters[3], Convert.ToString(intSpecFlags), Context));

                // Handle forward averaging flag
                ContextApplyFwa(ctxNew);

                // Obtain the value of the specified data
                TypedDataArray resultData;
                // Type 2 reuses rows the caller has already loaded instead of loading them again.
                // Without loaded rows it falls back to a normal load.
                if ((intType == 2) && (Context.IncludedData != null))
                {
                    // Override LoadData() with already loaded data
                    ctxNew.IncludedData = null;
                    // IncludedData is cleared before the array is built, so the new array starts
                    // from the caller's rows alone and does not pick them up twice.
                    resultData = new TypedDataArray(ctxNew);
                    resultData.AddRange(Context.IncludedData);
                    // Disposition is applied after AddRange, so the rows taken over are filtered
                    // the same way as loaded ones.
                    resultData.ApplyDisposition(ctxNew);
                }
                else
                {
                    // Any type other than 2, or type 2 with nothing preloaded, loads the data for
                    // the range itself.
                    resultData = new TypedDataArray(dataData.Range.Unknown, ctxNew, false);
                }

                // Do the specified action
                switch (intType)
                {
                    // Type 0, 2 and any unknown type all land here.
                    default: // Standard Avg()
                        // Seven-day ranges use the plain average and ignore the context's
                        // averaging type.
                        if (ctxNew.DataRangeType == Context.RangeType.SevenDay)
                        {
                            return resultData.Avg();
                        }
                        else
                        {
                            return resultData.Avg(ctxNew.DataAvgType);
                        }

                    // Type 1 normalizes only when at least one Data row exists. With none, Max()
                    // decides the result from the non-data rows.
                    case 1: // Average of the normalized data, or the max when there are no data rows
                        {
                            if (resultData.Any(i => i.Type == TypedData.DataType.Data))
                            {
                                // Normalize with the default method
                                resultData.Normalize(TypedData.GenericMethod.Default);
                                if (ctxNew.DataRangeType == Context.RangeType.SevenDay)
                                {
                                    // Plain average for 7-day ranges
                                    return resultData.Avg();
                                }
                                else
                                {
                                    // Averaging type for other ranges
                                    return resultData.Avg(ctxNew.DataAvgType);
                                }
                            }
                            else
                            {
                                return resultData.Max();
                            }
                        }
                }
            }

            // A wrong argument count ends here, as it does in the other handlers.
            return TypedData.Blank;
        }

        // M_COMP() handler
        private static TypedData funcM_COMP(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 2)
            {
                // The second date is optional. It is passed as null and resolved by
                // DateIntoContext.
                Parameters.Add(null);
            }

            // Perform the 'comp' action
            if (Parameters.Count == 3)
            {
                // Split the LP into a context for the first date
                Context ctxDate = SplitLPIntoContext(Parameters[0], null, DateIntoContext(Parameters[1], null, Context));

                // Obtain the value at the first date, if there are multiple found then just use the first
                TypedData datResult1 = new TypedDataArray(dataData.Range.Exact, ctxDate).FirstOrDefault();

                // Move the same context to the second date and obtain its value
                ctxDate.DateTime = DateIntoContext(null, Parameters[2], Context).DateTime;
                // ctxDate is reused, so the LP split is kept and only the date changes. The result
                // is the first date's value minus the second date's value.
                TypedData datResult2 = new TypedDataArray(dataData.Range.Exact, ctxDate).FirstOrDefault();

                // Return the difference
                return datResult1 - datResult2;
            }

            return TypedData.Blank;
        }

        // M_COUNT() handler
        private static TypedData funcM_COUNT(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 2)
            {
                // Without an end argument, the range is built from the start argument alone.
                Parameters.Add(null);
            }
            if (Parameters.Count == 3)
            {
                // Split the LP into a context for each specified date
                Context ctxNew = SplitLPIntoContext(Parameters[0], null, MonthRangeIntoContext(Parameters[1], Parameters[2], null, null, null, Context));

                // Obtain the amount of the specified data
                var arrResultData = new TypedDataArray(dataData.Range.Daily, ctxNew);
                // Daily rows are counted. Only numeric values count, so blanks and text are left
                // out.
                return arrResultData.CountNumeric();
            }

            return TypedData.Blank;
        }

        // M_COUNTH() handler
        private static TypedData funcM_COUNTH(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 2)
            {
                Parameters.Add(null);
            }
            if (Parameters.Count == 3)
            {
                // Split the LP into a context for each specified date
                Context ctxNew = SplitLPIntoContext(Parameters[0], null, MonthRangeIntoContext(Parameters[1], Parameters[2], null, null, null, Context));

                // Obtain the amount of the specified data
                var arrResultData = new TypedDataArray(dataData.Range.Hourly, ctxNew);
                // Same as M_COUNT but over hourly rows.
                return arrResultData.CountNumeric();
            }

            return TypedData.Blank;
        }

        // M_DATE() handler
        private static TypedData funcM_DATE(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Handle date
            if (Parameters.Count == 3)
            {
                // Get the input parameters
                var Date = GetValue(Parameters[0], Context);
                // A rule that is not a defined MonthRule member falls back to 0.
                int intRule = GetValue(Parameters[1], Context).ToInt32();

                // Apply rule
                int rule = intRule;
                var MonthRule = (DateTimeEx.MonthRule)(Enum.IsDefined(typeof(DateTimeEx.MonthRule), rule) ? rule : 0);

                // Perform operation
                DateTime dtmNew;
                // A numeric, non-zero first argument shifts the month by that many months, for
                // example -1 gives the previous month. Zero, blank or text keeps the context's
                // month.
                if (Date.IsNumeric() && (Date.Value != 0.0d))
                {
                    // AddMonths clamps the day to the target month, so 31 March with -1 gives 28
                    // or 29 February.
                    dtmNew = Context.DateTime.AddMonths(Date.ToInt32());
                }
                else
                {
                    dtmNew = Context.DateTime;
                }
                int intPart = GetValue(Parameters[2], Context).ToInt32();
                // Part 0 and 2 give dates. Part 1 and 3 give day offsets from the context date.
                // Part 4 gives the month length. Any other part returns blank.
                switch (intPart)
                {
                    case 0:
                        {
                            return new TypedData(DateTimeEx.ToJulian(DateTimeEx.FirstOfMonth(dtmNew, MonthRule)), TypedData.DataType.Date);
                        }

                    case 1:
                        {
                            // The offset is measured from the unshifted context date, so it is
                            // negative when the first of the month is earlier. Days truncates
                            // toward zero.
                            return new TypedData((double)(DateTimeEx.FirstOfMonth(dtmNew, MonthRule) - Context.DateTime).Days);
                        }

                    case 2:
                        {
                            return new TypedData(DateTimeEx.ToJulian(DateTimeEx.LastOfMonth(dtmNew, MonthRule)), TypedData.DataType.Date);
                        }
                    case 3:
                        {
                            // The offset is from the context date, not from the shifted date. For
                            // example, context 10 June with shift 0 gives LastOfMonth minus 10
                            // June.
                            return new TypedData((double)(DateTimeEx.LastOfMonth(dtmNew, MonthRule) - Context.DateTime).Days);
                        }

                    case 4:
                        {
                            return new TypedData((double)DateTimeEx.LengthOfMonth(dtmNew, MonthRule));
                        }
                }
            }

            return TypedData.Blank;
        }

        // M_GMEAN() handler
        private static TypedData funcM_GMEAN(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 2)
            {
                // Two arguments are LP and start only: no second LP and no end.
                Parameters.Insert(1, null);
                Parameters.Add(null);
            }
            if (Parameters.Count == 3)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    // A third argument that starts with "LP(" is a second LP, not a range end. The
                    // check is case-sensitive, so any other text is taken as the end and the
                    // second LP slot stays null.
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Add(null);
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                }
            }

            // Do the geometric mean over the range
            if (Parameters.Count == 4)
            {
                // Split the LP into a context for each specified date
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[3], null, null, null, Context));

                // Obtain the value of the specified data
                var arrResultData = new TypedDataArray(dataData.Range.Daily, ctxNew);
                // The geometric mean is taken over daily rows.
                return arrResultData.GMean();
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_MAX() handler
        private static TypedData funcM_MAX(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 5)
            {
                // Same argument layout as M_AVG: append the end first, then shift in the missing
                // second LP.
                Parameters.Add(null);
            }
            if (Parameters.Count == 6)
            {
                Parameters.Insert(1, null);
            }

            // Do the max over the range
            if (Parameters.Count == 7)
            {
                // Resolve the spec flags
                int intLimit = 0;
                int intMaxType = 0;
                // Parameters[3] packs a result position and the max-type bits, split by 256.
                SplitInt32(GetValue(Parameters[3], Context).ToInt32(), 256, ref intLimit, ref intMaxType);

                // Resolve the spec flags
                int intType = 0;
                int intSpecFlags = 0;
                // Parameters[5] packs the action type and the spec flags, split the same way.
                SplitInt32(GetValue(Parameters[5], Context).ToInt32(), 256, ref intType, ref intSpecFlags);

                // Get the limiting factor
                if (intLimit > 0)
                {
                    // The position is 1-based. 0 and 1 both select the first found row.
                    intLimit -= 1;
                }
                // The IncludeDate, IncludeTime and IncludeCount bits are removed from intMaxType
                // and collected here. Only the bits left over go to the range as its type.
                int intMaxLimitType = (SplitFlag(ref intMaxType, (int)SpecialFlags.IncludeDate) ? (int)SpecialFlags.IncludeDate : 0)
                                    | (SplitFlag(ref intMaxType, (int)SpecialFlags.IncludeTime) ? (int)SpecialFlags.IncludeTime : 0)
                                    | (SplitFlag(ref intMaxType, (int)SpecialFlags.IncludeCount) ? (int)SpecialFlags.IncludeCount : 0);

                // Split a copy of the LP into a context
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[6], Parameters[4], intMaxType.ToString(), intSpecFlags.ToString(), Context));

                // Handle forward averaging flag
                ContextApplyFwa(ctxNew);

                // Obtain the value of the specified data
                TypedDataArray resultData;
                // As in M_AVG, type 2 reuses the caller's loaded rows when there are any.
                if ((intType == 2) && (Context.IncludedData != null))
                {
                    // Override LoadData() with already loaded data
                    ctxNew.IncludedData = null;
                    resultData = new TypedDataArray(ctxNew);
                    resultData.AddRange(Context.IncludedData);
                    resultData.ApplyDisposition(ctxNew);
                }
                else
                {
                    resultData = new TypedDataArray(dataData.Range.Unknown, ctxNew, false);
                }

                // Do the specified action
                if (intMaxLimitType == 0)
                {
                    // Compare method is as normal
                    switch (intType)
                    {
                        // Types other than 1 normalize with the context's method before taking the
                        // max.
                        default: // Standard Max()
                            {
                                // Normalize the data
                                resultData.Normalize(ctxNew.DataMethod);

                                // Return the max
                                return resultData.Max();
                            }

                        case 1: // Max with the special rule applied to data rows
                            {
                                // The special rule is applied only when Data rows exist. The array
                                // is rebuilt from itself under the changed context.
                                if (resultData.Any(i => i.Type == TypedData.DataType.Data))
                                {
                                    // Apply the special rule to the data
                                    ctxNew.SpecialRule = TypedDataArray.SpecialRuleType.Num_LTZero;
                                    resultData = new TypedDataArray(resultData, ctxNew);
                                }
                                resultData.Normalize(TypedData.GenericMethod.Default);

                                // Return the max
                                return resultData.Max();
                            }
                    }
                }
                else
                {
                    // Compare method has to organize it by max value...
                    resultData.Normalize(ctxNew.DataMethod);

                    // Find our max
                    var max = resultData.Max();
                    // With no numeric max there is nothing to rank, so the result is blank.
                    if (max.IsNumeric())
                    {
                        // Limit the max to itself, which will in turn perform the ordering
                        TypedDataArray Found = resultData.ToArrayLimit(new TypedData(ShiftLimit(max.Value, false), max.Type), TypedDataArray.LimitType.Max);

                        // Return the requested result
                        switch (intMaxLimitType)
                        {
                            case ((int)SpecialFlags.IncludeDate):
                                {
                                    // intLimit is 0-based here, so a position past the end gives
                                    // the default element.
                                    TypedData datFind = Found.ElementAtOrDefault(intLimit);
                                    if (datFind.Source.HasDateTime)
                                    {
                                        // Whole days from the range start to the row's date.
                                        return new TypedData((double)(datFind.Source.DateTime - ctxNew.DateTime).Days);
                                    }
                                    // A row without a date returns blank.
                                    break;
                                }
                            case ((int)SpecialFlags.IncludeTime):
                                {
                                    // IncludeTime alone returns the found row itself.
                                    return Found.ElementAtOrDefault(intLimit);
                                }
                            case ((int)(SpecialFlags.IncludeTime | SpecialFlags.IncludeDate)):
                                {
                                    TypedData datFind = Found.ElementAtOrDefault(intLimit);
                                    if (datFind.Source.HasDateTime)
                                    {
                                        // Date plus time gives the minutes into the hour-based
                                        // time of day, rounded down. For example, 2 h 30.7 min
                                        // gives 150.
                                        return new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(datFind.Source.DateTime).TotalMinutes));
                                    }
                                    break;
                                }
                            case ((int)SpecialFlags.IncludeCount):
                                {
                                    // The number of rows at the max, for example 3 days that tie
                                    // on the highest reading.
                                    return new TypedData((double)Found.Count);
                                }
                        }
                    }
                }
            }

            return TypedData.Blank;
        }

        // M_MED() handler
        private static TypedData funcM_MED(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 4)
            {
                // Four arguments are LP, start, type and disposition. The second LP goes in at 1,
                // a "0" goes in as the argument at 4, and the end is appended, which makes seven.
                Parameters.Insert(1, null);
                Parameters.Insert(4, "0");
                Parameters.Add(null);
            }
            // Blocks run in order and each leaves the count at exactly seven, so a later block
            // never applies again.
            if (Parameters.Count == 5)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    // A fifth argument that starts with "LP(" is a second LP. Then only the "0"
                    // and the end are missing.
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Add(null);
                        // "0" is inserted after the null is appended, so index 4 is counted before
                        // the end slot is added.
                        Parameters.Insert(4, "0");
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                        Parameters.Insert(4, "0");
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                    Parameters.Insert(4, "0");
                }
            }
            // With six arguments, either the "0" or the second LP is missing, decided by the same
            // "LP(" test.
            if (Parameters.Count == 6)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Insert(4, "0");
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                }
            }

            // Work out the median
            if (Parameters.Count == 7)
            {

                // Split a copy of the LP into a context
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[6], Parameters[4], Parameters[3], Parameters[5], Context));

                // Handle forward averaging flag
                ContextApplyFwa(ctxNew);

                // Work out the data
                var arrResultData = new TypedDataArray(dataData.Range.Unknown, ctxNew, false);

                // Get the result
                return arrResultData.Median();
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_MIN() handler
        private static TypedData funcM_MIN(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 5)
            {
                // Same argument layout as M_MAX.
                Parameters.Add(null);
            }
            if (Parameters.Count == 6)
            {
                Parameters.Insert(1, null);
            }

            // Do the min over the range
            if (Parameters.Count == 7)
            {
                // Resolve the spec flags
                int intLimit = 0;
                int intMaxType = 0;
                // Parameters[3] packs the 1-based position and the min-type bits, split by 256.
                SplitInt32(GetValue(Parameters[3], Context).ToInt32(), 256, ref intLimit, ref intMaxType);

                // Resolve the spec flags
                int intType = 0;
                int intSpecFlags = 0;
                SplitInt32(GetValue(Parameters[5], Context).ToInt32(), 256, ref intType, ref intSpecFlags);

                // Get the limiting factor
                if (intLimit > 0)
                {
                    // The 1-based position is made 0-based, and 0 stays 0.
                    intLimit -= 1;
                }
                // The result-selection bits are removed from intMaxType before it is passed on as
                // the range type.
                int intMaxLimitType = (SplitFlag(ref intMaxType, (int)SpecialFlags.IncludeDate) ? (int)SpecialFlags.IncludeDate : 0)
                                    | (SplitFlag(ref intMaxType, (int)SpecialFlags.IncludeTime) ? (int)SpecialFlags.IncludeTime : 0)
                                    | (SplitFlag(ref intMaxType, (int)SpecialFlags.IncludeCount) ? (int)SpecialFlags.IncludeCount : 0);

                // Split a copy of the LP into a context
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[6], Parameters[4], Convert.ToString(intMaxType), Convert.ToString(intSpecFlags), Context));

                // Handle forward averaging flag
                ContextApplyFwa(ctxNew);

                // Obtain the value of the specified data
                TypedDataArray resultData;
                // Type 2 reuses the caller's loaded rows when there are any.
                if ((intType == 2) && (Context.IncludedData != null))
                {
                    // Override LoadData() with already loaded data
                    ctxNew.IncludedData = null;
                    resultData = new TypedDataArray(ctxNew);
                    resultData.AddRange(Context.IncludedData);
                    resultData.ApplyDisposition(ctxNew);
                }
                else
                {
                    resultData = new TypedDataArray(dataData.Range.Unknown, ctxNew, false);
                }

                // Do the specified action
                if (intMaxLimitType == 0)
                {
                    // Compare method is as normal
                    switch (intType)
                    {
                        default: // Standard Min()
                            {
                                // Normalize the data
                                resultData.Normalize(ctxNew.DataMethod);

                                // Return the min
                                return resultData.Min();
                            }

                        // Type 1 normalizes with the default method rather than the context's.
                        case 1: // Min of the data normalized with the default method
                            {
                                if (resultData.Any(i => i.Type == TypedData.DataType.Data))
                                {
                                    // Normalize with the default method
                                    resultData.Normalize(TypedData.GenericMethod.Default);
                                }
                                else
                                {
                                    resultData.Normalize(TypedData.GenericMethod.Default);
                                }
                                // Return the min
                                return resultData.Min();
                            }
                    }
                }
                else
                {
                    // Compare method has to organize it by min value...
                    resultData.Normalize(ctxNew.DataMethod);

                    // Find our min
                    var min = resultData.Min();
                    // With no numeric min, the result is blank.
                    if (min.IsNumeric())
                    {
                        // Limit the min to itself, which will in turn perform the ordering
                        TypedDataArray Found = resultData.ToArrayLimit(new TypedData(ShiftLimit(min.Value, false), min.Type), TypedDataArray.LimitType.Min);

                        // Return the requested result
                        switch (intMaxLimitType)
                        {
                            case ((int)SpecialFlags.IncludeDate):
                                {
                                    TypedData datFind = Found.ElementAtOrDefault(intLimit);
                                    if (datFind.Source.HasDateTime)
                                    {
                                        // Whole days from the range start to the found row.
                                        return new TypedData((double)(datFind.Source.DateTime - ctxNew.DateTime).Days);
                                    }
                                    break;
                                }
                            case ((int)SpecialFlags.IncludeTime):
                                {
                                    return Found.ElementAtOrDefault(intLimit);
                                }
                            case ((int)(SpecialFlags.IncludeTime | SpecialFlags.IncludeDate)):
                                {
                                    TypedData datFind = Found.ElementAtOrDefault(intLimit);
                                    if (datFind.Source.HasDateTime)
                                    {
                                        // Minutes into the hour-based time of day, rounded down.
                                        return new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(datFind.Source.DateTime).TotalMinutes));
                                    }
                                    break;
                                }
                            case ((int)SpecialFlags.IncludeCount):
                                {
                                    // The number of rows that tie at the min.
                                    return new TypedData((double)Found.Count);
                                }
                        }
                    }
                }
            }

            // Return not available
            return TypedData.Blank;
        }

        // M_NTH() handler
        private static TypedData funcM_NTH(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 5)
            {
                // Five arguments: insert the second LP slot, insert "0" at index 4, and append the
                // end, which makes eight.
                Parameters.Insert(1, null);
                Parameters.Insert(4, "0");
                Parameters.Add(null);
            }
            if (Parameters.Count == 6)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    // The "LP(" test decides whether the second argument is a second LP or belongs
                    // to the range.
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Add(null);
                        Parameters.Insert(4, "0");
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                        Parameters.Insert(4, "0");
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                    Parameters.Insert(4, "0");
                }
            }
            // With seven arguments, one slot is still missing: the "0" when a second LP is given,
            // or else the second LP.
            if (Parameters.Count == 7)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Insert(4, "0");
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                }
            }

            // Work out the nth value
            if (Parameters.Count == 8)
            {

                // Split a copy of the LP into a context
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[7], Parameters[4], Parameters[3], Parameters[5], Context));

                // Handle forward averaging flag
                ContextApplyFwa(ctxNew);

                // Work out the data
                var arrResultData = new TypedDataArray(dataData.Range.Unknown, ctxNew, false);

                // Get the result
                return arrResultData.Nth(GetValue(Parameters[6], Context).ToInt32());
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_PCT() handler
        private static TypedData funcM_PCT(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 5)
            {
                // Same filling as M_NTH, up to eight arguments.
                Parameters.Insert(1, null);
                Parameters.Insert(4, "0");
                Parameters.Add(null);
            }
            if (Parameters.Count == 6)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Add(null);
                        Parameters.Insert(4, "0");
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                        Parameters.Insert(4, "0");
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                    Parameters.Insert(4, "0");
                }
            }
            if (Parameters.Count == 7)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Insert(4, "0");
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                }
            }

            // Work out the percentile
            if (Parameters.Count == 8)
            {
                // Get the spec flags
                int intType = 0;
                int intSpecFlags = 0;
                // Parameters[3] packs the percentile method and the spec flags. Only the flags go
                // to the range.
                SplitInt32(GetValue(Parameters[3], Context).ToInt32(), 256, ref intType, ref intSpecFlags);

                // Split a copy of the LP into a context
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[7], Parameters[4], Convert.ToString(intSpecFlags), Parameters[5], Context));

                // Handle forward averaging flag
                ContextApplyFwa(ctxNew);

                // Work out the data
                var arrResultData = new TypedDataArray(dataData.Range.Unknown, ctxNew, false);

                // Get the result
                return arrResultData.Percentile(GetValue(Parameters[6], Context).ToDouble(), intType);
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_REM() handler
        private static TypedData funcM_REM(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Deprecated syntax
            if (Parameters.Count == 3)
            {
                // Three arguments use the old syntax. The whole call text is handed to the older
                // evaluator.
                Console.WriteLine("*** Using Deprecated M_REM() function ***");
                // The result gets the context's data source as its default source.
                return Op10_dll.Deprecated_FormulaResult("M_REM(" + strParameters + ")", Context.FacName, Context.LocName, Context.ParName, Context.DateTime, false, false).WithDefaultSource(Context.DataSource);
            }

            // Four arguments are LP, second LP, month and lookup ID. The month range has no end or
            // flags.
            if (Parameters.Count == 4)
            {
                // Split additional info into a context
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], null, null, null, null, Context));
                // Without an associated context there is nothing to compare against, so the result
                // is blank.
                if (ctxNew.AssociatedContext != null)
                {
                    // Use the base parameters
                    ctxNew.ParName = BaseParameter(ctxNew.ParName, null);
                    // Both sides are moved to their base parameters before any data is read.
                    ctxNew.AssociatedContext.ParName = BaseParameter(ctxNew.AssociatedContext.ParName, null);

                    // Get the actual ID
                    int intLookupID = GetValue(Parameters[3], ctxNew).ToInt32();

                    // Find the id of the param
                    // M_REM( LP, $ID )
                    switch (intLookupID)
                    {
                        // Percentage Data
                        case 1:
                            { // M_PCT_REM()
                                // Work out the first value
                                Context ctxTemp = SplitLPIntoContext("LP(~,@)", null, ctxNew);
                                // Case 1 removes per day on "LP(~,@)" rows and then averages. Case
                                // 4 averages the same rows first and then removes once. The two
                                // can differ: days with a blank on one side drop out of case 1
                                // only.
                                var arrResultABC = new TypedDataArray(dataData.Range.MonthDaily, ctxTemp);

                                // Work out the second value
                                Context ctxTemp2 = SplitLPIntoContext("LP(~,@)", null, ctxNew.AssociatedContext);
                                // The second side is built from the associated context.
                                var arrResultXYZ = new TypedDataArray(dataData.Range.MonthDaily, ctxTemp2);

                                // Perform the removal per value
                                arrResultABC.ApplyFunction(arrResultXYZ, PercentRemoval);

                                // Return the average
                                return arrResultABC.Avg();
                            }

                        // 1hAvg Data
                        case 2:
                            { // M_1HAVG_REM_ABC()
                                // Work out the first value
                                var arrResultABC = new TypedDataArray(dataData.Range.MonthDaily, ctxNew);

                                // Work out the second value
                                var arrResultXYZ = new TypedDataArray(dataData.Range.MonthDaily, ctxNew.AssociatedContext);

                                // Perform the removal on the averages
                                return PercentRemoval(arrResultABC.Avg(), arrResultXYZ.Avg());
                            }

                        // Case 3 removes per day on the parameters as given. Case 2 removes on the
                        // averages.
                        case 3:
                            {   // M_1HAVG_REM_XYZ()
                                // Work out the first value
                                var arrResultABC = new TypedDataArray(dataData.Range.MonthDaily, ctxNew);

                                // Work out the second value
                                var arrResultXYZ = new TypedDataArray(dataData.Range.MonthDaily, ctxNew.AssociatedContext);

                                // Perform the removal per value
                                arrResultABC.ApplyFunction(arrResultXYZ, PercentRemoval);

                                // Return the average
                                return arrResultABC.Avg();
                            }

                        // The same rows as case 1, but removal is done on the two averages.
                        case 4:
                            {   // M_ADV_REM()
                                // Work out the first value
                                Context ctxTemp = SplitLPIntoContext("LP(~,@)", null, ctxNew);
                                var arrResultABC = new TypedDataArray(dataData.Range.MonthDaily, ctxTemp);

                                // Work out the second value
                                Context ctxTemp2 = SplitLPIntoContext("LP(~,@)", null, ctxNew.AssociatedContext);
                                var arrResultXYZ = new TypedDataArray(dataData.Range.MonthDaily, ctxTemp2);

                                // Perform the removal on the averages
                                return PercentRemoval(arrResultABC.Avg(), arrResultXYZ.Avg());
                            }
                    }
                }
            }

            // Return not available
            return TypedData.Blank;
        }

        // M_STAT() handler
        private static TypedData funcM_STAT(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 3)
            {
                // Three arguments have no second LP, so a null goes in at 1.
                Parameters.Insert(1, null);
            }
            if (Parameters.Count == 4)
            {
                // A missing end is appended after the second LP is placed, so the end lands at
                // index 4.
                Parameters.Add(null);
            }

            // Split additional info into a context
            if (Parameters.Count == 5)
            {

                // Split a copy of the LP into a context for first param
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[4], null, null, null, Context));

                // Get which run mode to use
                int intRunType = GetValue(Parameters[3], ctxNew).ToInt32();

                // Work out the first parameter's data
                var arrResultLHS = new TypedDataArray(dataData.Range.Unknown, ctxNew);

                // Work out the second parameter's data
                TypedDataArray arrResultRHS = null;
                // A right-hand side is loaded only when the associated context carries an LP.
                // Otherwise Stat gets null.
                if (ctxNew.AssociatedContext != null && ctxNew.AssociatedContext.DataSource.HasLP)
                {
                    arrResultRHS = new TypedDataArray(dataData.Range.Unknown, ctxNew.AssociatedContext);
                }

                // Evaluate the stat
                return Stat(arrResultLHS, arrResultRHS, intRunType);
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_STDEV() handler
        private static TypedData funcM_STDEV(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 2)
            {
                // Same argument filling as M_GMEAN.
                Parameters.Insert(1, null);
                Parameters.Add(null);
            }
            if (Parameters.Count == 3)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Add(null);
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                }
            }

            // Do the standard deviation over the range
            if (Parameters.Count == 4)
            {
                // Split the LP into a context for each specified date
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[3], null, null, null, Context));

                // Obtain the value of the specified data
                var arrResultData = new TypedDataArray(dataData.Range.Daily, ctxNew);
                // The standard deviation is taken over daily rows.
                return arrResultData.StDev();
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_SUM() handler
        private static TypedData funcM_SUM(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 2)
            {
                // Same argument filling as M_GMEAN.
                Parameters.Insert(1, null);
                Parameters.Add(null);
            }
            if (Parameters.Count == 3)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Add(null);
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                }
            }

            // Do the sum over the range
            if (Parameters.Count == 4)
            {
                // Split the LP into a context for each specified date
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[3], null, null, null, Context));

                // Obtain the value of the specified data
                var arrResultData = new TypedDataArray(dataData.Range.Daily, ctxNew);
                // The sum is taken over daily rows.
                return arrResultData.Sum();
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_SUM2() handler
        private static TypedData funcM_SUM2(string strParameters, Context Context)
        {
            // Get all parameters
            List<string> Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 5)
            {
                // Same layout as M_AVG, but the flags are passed raw without splitting.
                Parameters.Add(null);
            }
            if (Parameters.Count == 6)
            {
                Parameters.Insert(1, null);
            }

            // Do the sum over the range
            if (Parameters.Count == 7)
            {
                // Split the LP into a context for each specified date
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[6], Parameters[4], Parameters[3], Parameters[5], Context));

                // Handle forward averaging flag
                ContextApplyFwa(ctxNew);

                // Obtain the value of the specified data
                var arrResultData = new TypedDataArray(dataData.Range.Unknown, ctxNew, false);
                // The sum is taken over the rows loaded for the range type.
                return arrResultData.Sum();
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_SUMH() handler
        private static TypedData funcM_SUMH(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 2)
            {
                // Same argument filling as M_GMEAN.
                Parameters.Insert(1, null);
                Parameters.Add(null);
            }
            if (Parameters.Count == 3)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Add(null);
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                }
            }

            // Do the sum over the range
            if (Parameters.Count == 4)
            {
                // Split the LP into a context for each specified date
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[3], null, null, null, Context));

                // Obtain the value of the specified data
                var arrResultData = new TypedDataArray(dataData.Range.Hourly, ctxNew);
                // The sum is taken over hourly rows.
                return arrResultData.Sum();
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_TOTAL() handler
        private static TypedData funcM_TOTAL(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 2)
            {
                // Same argument filling as M_GMEAN.
                Parameters.Insert(1, null);
                Parameters.Add(null);
            }
            if (Parameters.Count == 3)
            {
                if (!(string.IsNullOrEmpty(Parameters[1])))
                {
                    if (Parameters[1].StartsWith("LP("))
                    {
                        Parameters.Add(null);
                    }
                    else
                    {
                        Parameters.Insert(1, null);
                    }
                }
                else
                {
                    Parameters.Insert(1, null);
                }
            }

            // Do the total over the range
            if (Parameters.Count == 4)
            {
                // Split the LP into a context for each specified date
                Context ctxNew = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[3], null, null, null, Context));

                // Obtain the value of the specified data
                var arrResultData = new TypedDataArray(dataData.Range.Daily, ctxNew);
                // Total gets the range length in whole days. For example, a 30-day month gives 30.
                return arrResultData.Total((ctxNew.PriorTo - ctxNew.DateTime).Days);
            }

            // Invalid
            return TypedData.Blank;
        }

        // M_TYPE() handler
        private static TypedData funcM_TYPE(string strParameters, Context Context)
        {
            // Get all parameters
            var Parameters = SplitParameters(strParameters);

            // Resolve how many parameters
            if (Parameters.Count == 3)
            {
                // A missing end becomes null.
                Parameters.Add(null);
            }

            if (Parameters.Count == 4)
            {
                bool NonZero = false;
                // Codes 4 and 5 are remapped. Any other code goes to the range unchanged.
                int intType = GetValue(Parameters[2], Context).ToInt32();

                // Map the requested type
                switch (intType)
                {
                    case 4: // Ideal
                        {
                            intType = 6;
                            break;
                        }
                    case 5: // Non-Zero Usage
                        {
                            intType = 0;
                            // Code 5 also switches to hourly rows and counts in minutes below.
                            NonZero = true;
                            break;
                        }
                }

                // Split a copy of the LP into a context
                Context ctxNew = SplitLPIntoContext(Parameters[0], null, MonthRangeIntoContext(Parameters[1], Parameters[3], Convert.ToString(intType), null, null, Context));

                // Obtain the value of the specified data
                var arrResultData = new TypedDataArray(NonZero ? dataData.Range.Hourly : dataData.Range.Daily, ctxNew, false, false);
                // The span is in days, or in minutes for code 5. For example, 30 days gives 30, or
                // 43200 for code 5. The result is cut to an int before it is returned.
                return new TypedData((double)(int)arrResultData.ResultTypeAll((ctxNew.PriorTo - ctxNew.DateTime).Days * (NonZero ? (int)1440 : 1)));
            }

            // Invalid
            return TypedData.Blank;
        }

        // MAX() handler
        private static TypedData funcMAX(string strParameters, Context Context)
        {
            // All arguments are evaluated into one array.
            var arrResult = new TypedDataArray(strParameters, Context);
            return arrResult.Max();
        }

        // MIN() handler
        private static TypedData funcMIN(string strParameters, Context Context)
        {
            var arrResult = new TypedDataArray(strParameters, Context);
            return arrResult.Min();
        }

        // MOD() handler
        private static TypedData funcMOD(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);

            // Check how many parameters we have
            if (Parameters.Count == 2)
            {
                // Both sides are evaluated first to check for blank and zero.
                TypedData LHS = GetValue(Parameters[0], Context);
                TypedData RHS = GetValue(Parameters[1], Context);

                // Check neither are blank
                if (!LHS.IsBlank() && !RHS.IsBlank() && RHS != 0d && RHS.ToInt32() != 0)
                {
                    // Work out the modulus
                    int ModResult;
                    // Both operands are cut to Int32. The remainder takes the sign of the left
                    // side, for example -7 mod 3 gives -1.
                    Math.DivRem(LHS.ToInt32(), RHS.ToInt32(), out ModResult);
                    return new TypedData((double)ModResult);
                }
            }

            // Return invalid
            return TypedData.Blank;
        }

        // MOY() handler
        private static TypedData funcMOY(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                // A non-zero numeric argument shifts the month first. Zero, blank or text gives
                // the current month.
                TypedData Param = GetValue(Parameters[0], Context);
                if (Param.IsNumeric() && (Param.Value != 0.0d))
                {
                    // The shift is cut to an int, so 1.9 moves one month. For example, January
                    // with -1 gives 12.
                    DateTime dtmAdjust = Context.DateTime.AddMonths((int)Param.Value);
                    return new TypedData((double)dtmAdjust.Month);
                }

                return new TypedData((double)Context.DateTime.Month);
            }

            // Return not available
            return TypedData.Blank;
        }

        // MUL() handler
        private static TypedData funcMUL(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 2)
            {
                // Exactly two arguments. Any other count gives blank.
                return GetValue(Parameters[0], Context) * GetValue(Parameters[1], Context);
            }

            // Return blank
            return TypedData.Blank;
        }

        // NONBLANK() handler
        private static TypedData funcNONBLANK(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData datValue = GetValue(Parameters[0], Context);
                // Blank becomes 0. Any other value, text included, is passed through.
                if (datValue.IsBlank())
                {
                    return new TypedData(0.0d);
                }

                return datValue;
            }

            // Return zero
            return new TypedData(0.0d);
        }

        // NONZERO() handler
        private static TypedData funcNONZERO(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                TypedData datValue = GetValue(Parameters[0], Context);
                // Only a numeric zero becomes blank. Text and blanks pass through.
                if (datValue.IsNumeric() && (datValue.Value == 0d))
                {
                    return TypedData.Blank;
                }

                return datValue;
            }

            // Return blank
            return TypedData.Blank;
        }

        // NOT() handler
        private static TypedData funcNOT(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                // Invert
                TypedData datValue = GetValue(Parameters[0], Context);
                // True only for numeric zero. Blank or text gives false.
                return new TypedData((datValue.IsNumeric()) && (datValue.Value == 0d));
            }

            // Return zero
            return new TypedData(0.0d);
        }

        // NOTE() handler
        private static TypedData funcNOTE(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                // Return the value as a note
                TypedData datRet = new TypedData(Parameters[0], TypedData.DataType.TextNote);
                // With one argument the raw text is kept unevaluated, both as value and tag.
                datRet.Tag = Parameters[0];

                return datRet;
            }
            if (Parameters.Count == 2)
            {
                // Normalize with specified method and return the value as a note
                TypedData datRet = GetValue(Parameters[1], Context).Normalize(Context.DataMethod);
                // With two arguments the first is only the tag. The value is the normalized second
                // argument.
                datRet.Tag = Parameters[0];

                return datRet;
            }

            // Return blank unless successful above
            return TypedData.Blank;
        }

        // ONCE() handler
        private static TypedData funcONCE(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                // A single argument is the value. The day defaults to 0.
                Parameters.Insert(0, "0");
            }
            if (Parameters.Count == 2)
            {
                // Only return the value if the day is correct
                int intDate = GetValue(Parameters[0], Context).ToInt32();
                // 0 means the last day of the month, for example 28 in February of a non-leap
                // year.
                if (intDate == 0)
                {
                    intDate = DateTimeEx.LastOfMonth(Context.DateTime).Day;
                }
                // On any other day the result is blank.
                if (intDate == Context.DateTime.Day)
                {
                    return GetValue(Parameters[1], Context);
                }
            }

            // Return blank
            return TypedData.Blank;
        }

        // ONCEW() handler
        private static TypedData funcONCEW(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 1)
            {
                // A single argument is the value. The weekday defaults to 0.
                Parameters.Insert(0, "0");
            }
            if (Parameters.Count == 2)
            {
                // Only return the value if the day is correct
                int intDate = GetValue(Parameters[0], Context).ToInt32();
                if (intDate == 0)
                {
                    // Weekdays are counted 1 to 7 from Sunday. 0 means Saturday, which is 7.
                    intDate = (int)DayOfWeek.Saturday + 1;
                }
                // DayOfWeek starts at 0 for Sunday, so 1 is added to match.
                if (intDate == ((int)Context.DateTime.DayOfWeek + 1))
                {
                    return GetValue(Parameters[1], Context);
                }
            }

            // Return blank
            return TypedData.Blank;
        }

        // OPC() handler
        private static TypedData funcOPC(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 2)
            {
                // With two arguments the first slot, the server, is null.
                Parameters.Insert(0, null);
            }

            // Fill in the tag placeholders and read the value
            if (Parameters.Count >= 3)
            {
                string strTag = Parameters[2];

                int intQP;
                // Each "?" in the tag is filled left to right with the integer value of the next
                // argument. For example, "A?.B?" with 3 and 12 gives "A3.B12". Extra arguments are
                // ignored, and any "?" left unfilled stays in the tag.
                for (int intLoop = 3; intLoop < Parameters.Count; intLoop++)
                {
                    intQP = strTag.IndexOf('?');
                    if (intQP < 0)
                        break;

                    strTag = strTag.Substring(0, intQP) + GetValue(Parameters[intLoop], Context).ToInt32().ToString() + strTag.Substring(intQP + 1);
                }

                object objTag;
                string strErrInfo;
                // The tag object and error text are discarded. The value read is returned as is.
                return OPCServer.GetValue(Parameters[0], Parameters[1], strTag, out objTag, out strErrInfo);
            }

            // Return blank
            return TypedData.Blank;
        }

        // OPC_W() handler
        private static TypedData funcOPC_W(string strParameters, Context Context)
        {
            // Work out the parameters
            var Parameters = SplitParameters(strParameters);
            if (Parameters.Count == 3)
            {
                // With three arguments the server slot is null.
                Parameters.Insert(0, null);
            }

            // Fill in the tag placeholders and write the value
            if (Parameters.Count >= 4)
            {
                string strTag = Parameters[2];

                int intQP = -1;
                // The last argument is the value to write, so it never fills a "?".
                for (int intLoop = 3; intLoop < (Parameters.Count - 1); intLoop++)
                {
                    intQP = strTag.IndexOf('?');
                    if (intQP < 0)
                        break;

                    strTag = strTag.Substring(0, intQP) + GetValue(Parameters[intLoop], Context).ToInt32().ToString() + strTag.Substring(intQP + 1);
                }

                // 0 means the write was rejected and 1 means it succeeded.
                if (!OPCServer.SetValue(Parameters[0], Parameters[1], strTag, GetValue(Parameters[Parameters.Count - 1], Context)))
                {
                    return new TypedData(0.0d);
                }

                return new TypedData(1.0d);
            }

            // Return blank
            return TypedData.Blank;
        }

    }
}
