/*
 * Evaluates a set of formula functions once for each of the owning formula's domain dates, adding
 * one TypedData per date to func.Value. Most of these methods first check for an exact parameter
 * count or a context and fall back to Blank per date; wEQUAL and wGT fall back to 0.0 instead. The
 * D_LASTN functions and wH_INTER choose keys from the formula's Data dictionary by a
 * facility-location-parameter prefix and a trailing 12-digit stamp, store them in func.TDAKeys,
 * and then build a Custom-range TypedDataArray with func to reduce the values. wD_LOADING uses a
 * context's AssociatedContext when one is present, as set by the D_LASTN loading flag. wH_CALC,
 * wH_COMB and wH_FUNC save computed hourly series through SaveItems and then run an H_VAL
 * sub-formula to read the stored values back as results.
 */
using ZendeLia;
using ZendeLia.SharedResources.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia.Calculation
{
    public partial class WorkerFunctions
    {
        /// <summary>
        /// Returns the median of the N newest entries at or before the context time whose stamp
        /// ends in 0000, for the context's facility, location and parameter. It needs exactly five
        /// parameters: parameter 3 is N and parameter 4 is the loading flag.
        /// </summary>
        private static void wD_LASTNM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            Dictionary<string, TypedData> data = func.Formula.Data;
            List<Parameter> parameters = func.Parameters;

            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 5)
                {
                    dataFormula.Context context = func.Context[domainDate];

                    // The prefix is built in upper case and tested with the case-sensitive
                    // Contains, so only keys stored in upper case can match.
                    string LPstr = context.FacName.ToUpper() + "-" + context.LocName.ToUpper() + "-" + context.ParName.ToUpper() + "-";
                    // tStart and the last 12 characters of each key are both parsed as long. The
                    // comparison therefore orders stamps in time only when both use the same digit
                    // layout.
                    string tStart = context.DateTime.ToYYYYMMDDHHMM();
                    int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan, (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect, (int)TypedData.DataType.Time,(int)TypedData.DataType.Date};

                    // Contains is tested first, so the parse calls only run on keys that carry the
                    // prefix, and those keys must end in at least 12 digits or the parse throws. A
                    // key is kept when its final four digits are 0000, its stamp is at or before
                    // tStart, and its type is in AllowedTypes. A descending sort of equal-length
                    // digit strings puts the newest first, and Take keeps N. For example, with N =
                    // 2 and stamps A<B<C<D where C ≤ tStart < D, the keys for C and B are kept. An
                    // N of zero or less gives an empty list.
                    func.TDAKeys = ((from x in data.Keys
                                     where x.Contains(LPstr)
                                           && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                           && long.Parse(x.Substring(x.Length - 12, 12)) <= long.Parse(tStart)
                                           && AllowedTypes.Contains((int)data[x].Type)
                                     orderby x.Substring(x.Length - 12, 12) descending
                                     select x).Take(parameters[3].Value(domainDate).ToInt32())).ToList();

                    // A flag of 1 marks the context as Loading and gives it a fresh associated
                    // context aimed at the flow parameter that dataFormula.FlowParName returns for
                    // the same facility and location.
                    if (parameters[4].Value(domainDate).ToInt32() == 1)
                    {
                        context.Disposition = dataFormula.Context.DispositionType.Loading;
                        context.AssociatedContext = new dataFormula.Context();
                        context.AssociatedContext.ParName = dataFormula.FlowParName(context.FacName, context.LocName);
                        // When no flow parameter name comes back, the associated context keeps its
                        // defaults but Disposition has still been set to Loading.
                        if (!string.IsNullOrEmpty(context.AssociatedContext.ParName))
                        {
                            context.AssociatedContext.FacName = context.FacName;
                            context.AssociatedContext.LocName = context.LocName;
                            var VarFlow = 1.0;
                            // TryGetValue overwrites VarFlow even on a miss, so the multiplier
                            // changes only inside this branch, when the flow name is found. For
                            // example, a found factor of 2.5 scales the current Multiplier by 2.5.
                            if (userVars.FlowParNames.TryGetValue(context.AssociatedContext.ParName, out VarFlow))
                            {
                                context.AssociatedContext.Multiplier *= VarFlow;
                            }
                        }
                        // TDAKeys is assigned before func is handed to this Custom-range array, so
                        // keep the key query ahead of the construction. The array's Median becomes
                        // the date's result.
                        result = new TypedDataArray(dataData.Range.Custom, context, true, true, func).Median();
                    }
                    else
                    {
                        result = (new TypedDataArray(dataData.Range.Custom, context, true, true, func).Median());
                    }
                }
                else
                {
                    // With a parameter count other than five, every date gets Blank and
                    // func.TDAKeys is left unchanged.
                    result = (TypedData.Blank);
                }
                func.Value.Add(domainDate, result);
            }
        }

        /// <summary>
        /// Uses the same newest-N selection as wD_LASTNM but takes six parameters. Parameter 3 is
        /// N, parameter 4 is the position passed to Nth, and parameter 5 is the loading flag.
        /// </summary>
        private static void wD_LASTNN(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var data = func.Formula.Data;
            var parameters = func.Parameters;

            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 6)
                {
                    dataFormula.Context context = func.Context[domainDate];

                    string LPstr = context.FacName.ToUpper() + "-" + context.LocName.ToUpper() + "-" + context.ParName.ToUpper() + "-";
                    string tStart = context.DateTime.ToYYYYMMDDHHMM(); 
                    int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan, (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect, (int)TypedData.DataType.Time, (int)TypedData.DataType.Date };

                    // This is the same filter as in wD_LASTNM: the newest N stamps ending in 0000
                    // at or before the context time, limited to the allowed types.
                    func.TDAKeys = ((from x in data.Keys
                                     where x.Contains(LPstr)
                                           && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                           && long.Parse(x.Substring(x.Length - 12, 12)) <= long.Parse(tStart)
                                           && AllowedTypes.Contains((int)data[x].Type)
                                     orderby x.Substring(x.Length - 12, 12) descending
                                     select x).Take(parameters[3].Value(domainDate).ToInt32()).ToList());

                    if (parameters[5].Value(domainDate).ToInt32() == 1)
                    {
                        context.Disposition = dataFormula.Context.DispositionType.Loading;
                        context.AssociatedContext = new dataFormula.Context();
                        context.AssociatedContext.ParName = dataFormula.FlowParName(context.FacName, context.LocName);
                        if (!string.IsNullOrEmpty(context.AssociatedContext.ParName))
                        {
                            context.AssociatedContext.FacName = context.FacName;
                            context.AssociatedContext.LocName = context.LocName;
                            var VarFlow = 1.0;
                            if (userVars.FlowParNames.TryGetValue(context.AssociatedContext.ParName, out VarFlow))
                            {
                                context.AssociatedContext.Multiplier *= VarFlow;
                            }
                        }
                        // The Nth position is read with ToInt32 separately for each domain date,
                        // so it can differ from one date to the next.
                        result = new TypedDataArray(dataData.Range.Custom, context, true, true, func).Nth(parameters[4].Value(domainDate).ToInt32());
                    }
                    else
                    {
                        result = (new TypedDataArray(dataData.Range.Custom, context, true, true, func).Nth(parameters[4].Value(domainDate).ToInt32()));
                    }

                }
                else
                {
                    result = (TypedData.Blank);
                }
                func.Value.Add(domainDate, result);
            }
        }

        /// <summary>
        /// Percentile variant of the same selection. Parameter 4 is read as a double rather than an
        /// integer and passed to Percentile, and parameter 5 is the loading flag.
        /// </summary>
        private static void wD_LASTNP(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var data = func.Formula.Data;
            var parameters = func.Parameters;

            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 6)
                {
                    dataFormula.Context context = func.Context[domainDate];

                    string LPstr = context.FacName.ToUpper() + "-" + context.LocName.ToUpper() + "-" + context.ParName.ToUpper() + "-";
                    string tStart = context.DateTime.ToYYYYMMDDHHMM();
                    int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan, (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect, (int)TypedData.DataType.Time, (int)TypedData.DataType.Date };

                    func.TDAKeys = ((from x in data.Keys
                                     where x.Contains(LPstr)
                                           && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                           && long.Parse(x.Substring(x.Length - 12, 12)) <= long.Parse(tStart)
                                           && AllowedTypes.Contains((int)data[x].Type)
                                     orderby x.Substring(x.Length - 12, 12) descending
                                     select x).Take(parameters[3].Value(domainDate).ToInt32()).ToList());

                    if (parameters[5].Value(domainDate).ToInt32() == 1)
                    {
                        context.Disposition = dataFormula.Context.DispositionType.Loading;
                        context.AssociatedContext = new dataFormula.Context();
                        context.AssociatedContext.ParName = dataFormula.FlowParName(context.FacName, context.LocName);
                        if (!string.IsNullOrEmpty(context.AssociatedContext.ParName))
                        {
                            context.AssociatedContext.FacName = context.FacName;
                            context.AssociatedContext.LocName = context.LocName;
                            var VarFlow = 1.0;
                            if (userVars.FlowParNames.TryGetValue(context.AssociatedContext.ParName, out VarFlow))
                            {
                                context.AssociatedContext.Multiplier *= VarFlow;
                            }
                        }
                        result = new TypedDataArray(dataData.Range.Custom, context, true, true, func).Percentile(parameters[4].Value(domainDate).ToDouble());
                    }
                    else
                    {
                        result = (new TypedDataArray(dataData.Range.Custom, context, true, true, func).Percentile(parameters[4].Value(domainDate).ToDouble()));
                    }

                }
                else
                {
                    result = (TypedData.Blank);
                }
                func.Value.Add(domainDate, result);
            }
        }

        /// <summary>
        /// Multiplies a flow series by parameter 0, by 8.34 and by a unit and concentration factor.
        /// The flow comes from a D_FLOW sub-formula that runs once, before the per-date loop, over
        /// every context time.
        /// </summary>
        private static void wD_LOADING(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> parameters = func.Parameters;
            // Only the first domain date's context is copied here, so at least one domain date is
            // required. All dates then share the flow context chosen from that one copy: its
            // associated context if it has one, otherwise the copy itself.
            dataFormula.Context firstContext = new dataFormula.Context(func.Context[func.Formula.DomainDates[0]]);
            dataFormula.Context flowContext;
            if (firstContext.AssociatedContext != null)
                flowContext = firstContext.AssociatedContext;
            else
                flowContext = firstContext;
            // The sub-formula's default domain is cleared and replaced by each context's DateTime.
            // For that reason the flow is looked up below with context.DateTime rather than
            // domainDate.
            Formula formula = new Formula("D_FLOW(LP(~,~),0,0)", func.Formula.DateRange.BeginDate, func.Formula.DateRange.EndDate, flowContext);
            formula.DomainDates.Clear();
            foreach (DateTime domainDate in func.Formula.DomainDates)
                formula.DomainDates.Add(func.Context[domainDate].DateTime);
            // The sub-formula runs whatever the parameter count; with a wrong count its values are
            // just not read.
            formula.Run();
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (parameters.Count == 5)
                {
                    dataFormula.Context context = func.Context[domainDate];
                    double factor = 1.0;
                    // Unit option in parameter 4: 1 applies dataFormula.DLbToKg, 2 applies the
                    // literal factor, and any other value leaves factor at 1.0.
                    switch (parameters[4].Value(domainDate).ToInt32())
                    {
                        case 1:
                            factor *= dataFormula.DLbToKg;
                            break;
                        case 2:
                            factor *= 453.87290167865706;
                            break;
                    }
                    TypedData flow = formula.Value(context.DateTime);
                    double concentration;
                    // The concentration joins the factor only when LPConc reports success;
                    // otherwise factor holds only the unit term.
                    if (dataFormula.LPConc(context, out concentration))
                        factor *= concentration;
                    // Worked case: flow 2, parameter 0 equal to 3, option 0 and no concentration
                    // gives 2 × 3 × 8.34 × 1.0 = 50.04. Parameter 0 is evaluated at the context
                    // time, the same time used for the flow lookup.
                    result = (flow * parameters[0].Value(context.DateTime) * 8.34 * factor);
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
        }

        /// <summary>
        /// Needs four parameters: the reading series, a day offset, a formula value and mf.
        /// dataFormula.MeterReading combines these with the earlier value taken through
        /// GetLastDValue.
        /// </summary>
        private static void wD_METER(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 4)
                {
                    // The offset's Value is cast to int, so fractional days truncate toward zero:
                    // 1.9 shifts one day and -1.5 shifts back one day. The current and the
                    // previous value are both taken at that shifted date, and parameter 1 is
                    // evaluated once for each of the two calls.
                    TypedData currentValue = func.Parameters[0].Value(domainDate.AddDays((double)(int)func.Parameters[1].Value(domainDate).Value));
                    TypedData previousValue = GetLastDValue(func.Parameters[0], domainDate.AddDays((double)(int)func.Parameters[1].Value(domainDate).Value));
                    TypedData formula = func.Parameters[2].Value(domainDate);
                    TypedData mf = func.Parameters[3].Value(domainDate);
                    result = dataFormula.MeterReading(previousValue, currentValue, formula, mf);
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
        }

        /// <summary>
        /// Evaluates the formula's whole expression through dataFormula.GetValue for each domain
        /// date and marks the formula Finished. Results are written into the first function of the
        /// formula's FunctionList rather than into func, unless func is that first function.
        /// </summary>
        private static void wDEFAULT(Function func)
        {
            func.Formula.Finished = true;
            Function firstFunction = func.Formula.FunctionList[0];
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                // DateTime is set on the formula's context before each GetValue call, so the
                // expression is evaluated at that domain date.
                dataFormula.Context context = func.Formula.Context;
                context.DateTime = domainDate;
                TypedData td = dataFormula.GetValue(func.Formula.Expression, context, false, false, false);
                // A date that already has a value in the first function is left unchanged. This
                // check also keeps Add from receiving the same date twice.
                if (!firstFunction.Value.Keys.Contains(domainDate))
                    firstFunction.Value.Add(domainDate, td);
            }
        }

        /// <summary>
        /// Divides parameter 0 by parameter 1 using the TypedData division operator, which decides
        /// how a blank or zero divisor comes out. The Evaluated state is set after the loop here,
        /// while most methods in this file set it before the loop.
        /// </summary>
        private static void wDIV(Function func)
        {
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                if (func.Parameters.Count == 2)
                    func.Value.Add(domainDate, func.Parameters[0].Value(domainDate) / func.Parameters[1].Value(domainDate));
                else
                    func.Value.Add(domainDate, TypedData.Blank);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Returns the day of the month, optionally shifted by a whole-day offset in parameter 0.
        /// For example, the 30th of a 31-day month with an offset of 3 gives 2.
        /// </summary>
        private static void wDOM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData offset = func.Parameters[0].Value(domainDate);
                    // A non-numeric offset, or one equal to zero, uses the domain date itself. A
                    // nonzero offset is truncated to int before AddDays, so 0.5 becomes 0 and
                    // gives the same day as no offset.
                    result = offset.IsNumeric() && offset.Value != new double() ? new TypedData((double)domainDate.AddDays((double)(int)offset.Value).Day) : new TypedData((double)domainDate.Day);
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
        }

        private static void wDOW(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData offset = func.Parameters[0].Value(domainDate);
                    // DayOfWeek counts Sunday as 0, so adding 1 numbers the days from Sunday = 1
                    // to Saturday = 7. A Saturday with an offset of 1 therefore returns 1.
                    result = offset.IsNumeric() && offset.Value != new double() ? new TypedData((double)((int)domainDate.AddDays((double)(int)offset.Value).DayOfWeek + 1)) : new TypedData((double)((int)domainDate.DayOfWeek + 1));
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
        }

        private static void wDOY(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData offset = func.Parameters[0].Value(domainDate);
                    // Returns the day of the year, from 1 to 365 or 366. An offset of -1 on the
                    // first day of a year returns the previous year's last day number, 365 or 366.
                    result = offset.IsNumeric() && offset.Value != new double() ? new TypedData((double)domainDate.AddDays((double)(int)offset.Value).DayOfYear) : new TypedData((double)domainDate.DayOfYear);
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
        }

        /// <summary>
        /// Sums each date's context values after normalizing them by the context's DataMethod and
        /// limiting them against parameter 6. Eight parameters are required, although only
        /// parameters 3 and 6 are read directly here.
        /// </summary>
        private static void wE_SUM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> parameters = func.Parameters;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData sum;
                if (func.Parameters.Count == 8)
                {
                    int options = parameters[3].Value(domainDate).ToInt32();
                    // SplitFlag can rewrite options through ref. Its result chooses period limits when
                    // true and date limits when false.
                    bool aboveLimit = !dataFormula.SplitFlag(ref options, 4);
                    dataFormula.Context context = func.Context[domainDate];
                    // The array is built with Range.Unknown and the flags false, true. Normalize
                    // changes it in place before ToArrayLimit, so the limit is applied to the
                    // normalized values.
                    TypedDataArray result = new TypedDataArray(dataData.Range.Unknown, context, false, true, func);
                    result.Normalize(context.DataMethod);
                    // SplitFlag returning false makes aboveLimit true, which selects
                    // LimitType.Max; a true result selects LimitType.Min.
                    sum = result.ToArrayLimit(parameters[6].Value(domainDate), aboveLimit ? TypedDataArray.LimitType.Max : TypedDataArray.LimitType.Min).Sum();
                }
                else
                    sum = TypedData.Blank;
                func.Value.Add(domainDate, sum);
            }
        }

        /// <summary>
        /// Compares the two values with the TypedData == operator and wraps the resulting bool in a
        /// new TypedData. A wrong parameter count gives 0.0 rather than Blank.
        /// </summary>
        private static void wEQUAL(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 2)
                {
                    TypedData left = func.Parameters[0].Value(domainDate);
                    TypedData right = func.Parameters[1].Value(domainDate);
                    result = new TypedData(left == right);
                }
                else
                    result = new TypedData(0.0);
                func.Value.Add(domainDate, result);
            }
        }

        private static void wEXP(Function func)
        {
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData exponent = func.Parameters[0].Value(domainDate);
                    // The guard keeps Math.Exp finite. Math.Log(double.MaxValue) is about 709.78,
                    // so 709 passes and 710 gives Blank. The result keeps the input's data type.
                    result = exponent.IsNumeric() && exponent.Value < Math.Log(double.MaxValue) ? new TypedData(Math.Exp(exponent.Value), exponent.Type) : TypedData.Blank;
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
            func.funcState = Function.State.Evaluated;
        }

        private static void wFACT(Function func)
        {
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData input = func.Parameters[0].Value(domainDate);
                    // Inputs below 170 keep the product inside double range: 170! is about
                    // 7.26e306, and 171! would exceed double.MaxValue. The loop runs while index ≤
                    // input, so a fractional input uses its integer part: 4.5 gives 2·3·4 = 24.
                    // Inputs of zero, one or below skip the loop and return 1.
                    if (input.IsNumeric() && input.Value < 170.0)
                    {
                        double factorial = 1.0;
                        for (double index = 2.0; index <= input.Value; ++index)
                            factorial *= index;
                        result = new TypedData(factorial, input.Type);
                    }
                    else
                        result = TypedData.Blank;
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// For each date, returns the first parameter whose value is not blank. Once one is found,
        /// the later parameters are not evaluated for that date. No parameters, or all of them
        /// blank, gives Blank.
        /// </summary>
        private static void wFIRST(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result = TypedData.Blank;
                foreach (Parameter parameter in func.Parameters)
                {
                    TypedData value = parameter.Value(domainDate);
                    if (!value.IsBlank())
                    {
                        result = value;
                        break;
                    }
                }
                func.Value.Add(domainDate, result);
            }
        }

        private static void wFRAC(Function func)
        {
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData input = func.Parameters[0].Value(domainDate);
                    // Math.Truncate rounds toward zero, so the fraction keeps the input's sign:
                    // 2.75 gives 0.75 and -2.75 gives -0.75.
                    result = input.IsNumeric() ? new TypedData(input.Value - Math.Truncate(input.Value), input.Type) : TypedData.Blank;
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
            func.funcState = Function.State.Evaluated;
        }

        private static void wGT(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 2)
                {
                    TypedData left = func.Parameters[0].Value(domainDate);
                    TypedData right = func.Parameters[1].Value(domainDate);
                    // Uses the TypedData > operator and stores the resulting bool as a new
                    // TypedData. A wrong count gives 0.0, as in wEQUAL.
                    result = new TypedData(left > right);
                }
                else
                    result = new TypedData(0.0);
                func.Value.Add(domainDate, result);
            }
        }

        /// <summary>
        /// Averages the hourly values of each date's context. There is no parameter-count check: a
        /// date missing from func.Context gives Blank.
        /// </summary>
        private static void wH_AVG(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                // When any element is TNTC, a blank or TNTC average becomes the AlphaCode text
                // TNTC, and a numeric average gets the GreaterThan flag OR-ed into its result
                // type. With no TNTC element, the result type is rebuilt through the date
                // context's DataMethod.
                if (func.Context.ContainsKey(domainDate))
                {
                    TypedDataArray tda = new TypedDataArray(dataData.Range.Hourly, func.Context[domainDate], true, true, func);
                    result = tda.Avg();
                    if (tda.Any(x => x.IsTNTC()))
                    {
                        if (result.IsBlank() || result.IsTNTC()) result = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        else result = new TypedData(result.Value, (result.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                    }
                    else result = new TypedData(result.Value, result.Type.ToResultType().ToDataType(func.Context[domainDate].DataMethod));
                }

                else result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
        }

        /// <summary>
        /// Evaluates parameter 1's expression at sub-steps inside each date's window, saves the
        /// step values for that window, and returns the values H_VAL reads back per day. The work
        /// runs in phases: build sub-contexts for every date, run one step formula over all
        /// sub-step times, split the values back by date and save them, then read back.
        /// </summary>
        private static void wH_CALC(Function func)
        {
            func.funcState = Function.State.Evaluated;
            if (func.Parameters.Count != 5)
            {
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    func.Value.Add(domainDate, TypedData.Blank);
            }
            else
            {
                // The step formula takes its context from the func.Context entry for the date
                // range's BeginDate, so that key must exist. Its default domain is cleared here
                // and filled with the sub-step times further down.
                Formula stepFormula = new Formula(func.Parameters[1].Expression, func.Formula.DateRange.BeginDate, func.Formula.DateRange.Intervals[0].EndDate, func.Context[func.Formula.DateRange.BeginDate]);
                stepFormula.DomainDates.Clear();
                Dictionary<DateTime, List<dataFormula.Context>> subContexts = new Dictionary<DateTime, List<dataFormula.Context>>();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    subContexts[domainDate] = new List<dataFormula.Context>();
                    List<Parameter> parameters = func.Parameters;
                    dataFormula.Context dateContext = func.Context[domainDate];
                    int stepMinutes = -1;
                    // Step code in parameter 3: 0 follows the timestamps of existing hourly
                    // values, 1 to 6 step by 60, 30, 15, 10, 5 or 1 minutes. Any other code leaves
                    // -1, which adds no sub-contexts for that date.
                    switch (parameters[3].Value(domainDate).ToInt32())
                    {
                        case 0:
                            stepMinutes = 0;
                            break;
                        case 1:
                            stepMinutes = 60;
                            break;
                        case 2:
                            stepMinutes = 30;
                            break;
                        case 3:
                            stepMinutes = 15;
                            break;
                        case 4:
                            stepMinutes = 10;
                            break;
                        case 5:
                            stepMinutes = 5;
                            break;
                        case 6:
                            stepMinutes = 1;
                            break;
                    }
                    // totalMinutes is the window length from DateTime to PriorTo, truncated to
                    // whole minutes. Each sub-context gets a window of that same length starting
                    // at its own time.
                    TimeSpan timeSpan = dateContext.PriorTo - dateContext.DateTime;
                    int totalMinutes = (int)timeSpan.TotalMinutes;
                    dataFormula.Context stepContext = new dataFormula.Context(dateContext);
                    if (stepMinutes == 0)
                    {
                        // In hourly mode there is one sub-context for each hourly value that
                        // carries a timestamp; values without a timestamp are skipped.
                        foreach (TypedData hourlyValue in new TypedDataArray(dataData.Range.Hourly, dateContext, true, true, func))
                        {
                            if (hourlyValue.Source.HasDateTime)
                            {
                                stepContext.DateTime = hourlyValue.Source.DateTime;
                                stepContext.PriorTo = hourlyValue.Source.DateTime.AddMinutes((double)totalMinutes);
                                // A new Context copy is stored each time because stepContext is
                                // reused and changed on the next pass.
                                subContexts[domainDate].Add(new dataFormula.Context(stepContext));
                            }
                        }
                    }
                    else if (stepMinutes > 0)
                    {
                        // Fixed steps begin step − 1 minutes after the window start. For example,
                        // a 00:00 to 02:00 window with code 1 gives totalMinutes 120 and
                        // sub-contexts at 00:59 and 01:59, each spanning 120 minutes. The next
                        // start, 02:59, fails the loop test.
                        stepContext.DateTime = stepContext.DateTime.AddMinutes((double)(stepMinutes - 1));
                        while (stepContext.DateTime < dateContext.PriorTo)
                        {
                            stepContext.PriorTo = stepContext.DateTime.AddMinutes((double)totalMinutes);
                            subContexts[domainDate].Add(new dataFormula.Context(stepContext));
                            stepContext.DateTime = stepContext.DateTime.AddMinutes((double)stepMinutes);
                        }
                    }
                }
                // All sub-step times go into the one step formula, so a single Run evaluates every
                // date's steps.
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    foreach (dataFormula.Context context in subContexts[domainDate])
                        stepFormula.DomainDates.Add(context.DateTime);
                }
                stepFormula.Run();
                TypedDataArray stepValues = new TypedDataArray();
                // Values are collected in the same nested order in which the times were added. The
                // index walk below depends on that order to hand each date its own slice.
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    foreach (dataFormula.Context context in subContexts[domainDate])
                        stepValues.Add(stepFormula.Value(context.DateTime).WithSource(context.DataSource));
                }
                int index = 0;
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    TypedDataArray result = new TypedDataArray(func.Formula.Context);
                    foreach (dataFormula.Context context in subContexts[domainDate])
                    {
                        result.Add(stepValues[index]);
                        ++index;
                    }
                    // Each date's slice is saved under the formula context's DataSource for that
                    // date's window, and all saves finish before the read-back formula is built
                    // and run.
                    result.SaveItems(func.Formula.Context.DataSource, func.Context[domainDate].DateTime, func.Context[domainDate].PriorTo);
                }
                // Domain dates are cut to midnight in place, which changes the formula's own list.
                // The loops that follow look up func.Context with these date-only values and add
                // results keyed by day, so two domain dates on the same day would add the same key
                // twice.
                for (int i = 0; i < func.Formula.DomainDates.Count; ++i)
                    func.Formula.DomainDates[i] = func.Formula.DomainDates[i].Date;
                // This H_VAL sub-formula reads the stored series back, giving one value for each
                // context's date.
                Formula readBackFormula = new Formula("H_VAL(LP(~,~),0)", func.Formula.DateRange.BeginDate, func.Formula.DateRange.EndDate, func.Formula.Context);
                readBackFormula.DomainDates.Clear();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    readBackFormula.DomainDates.Add(func.Context[domainDate].DateTime.Date);
                readBackFormula.Run();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    TypedData value = readBackFormula.Value(func.Context[domainDate].DateTime.Date);
                    func.Value.Add(func.Context[domainDate].DateTime.Date, value);
                }
            }
        }

        /// <summary>
        /// Combines each date's hourly series with the hourly series of its AssociatedContext,
        /// saves the combined series, and returns the values read back through H_VAL. Five
        /// parameters are needed, and parameter 3 picks the operation.
        /// </summary>
        private static void wH_COMB(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var parameters = func.Parameters;
            if (func.Parameters.Count != 5)
            {
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    func.Value.Add(domainDate, TypedData.Blank);
            }
            else
            {
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    dataFormula.Context context = func.Context[domainDate];
                    // ParametersToList is called for each date before any array for that date is
                    // built.
                    func.ParametersToList(domainDate);
                    TypedDataArray source = new TypedDataArray(dataData.Range.Hourly, context, true, true, func);
                    TypedDataArray operand = new TypedDataArray(dataData.Range.Hourly, context.AssociatedContext, true, true, func);
                    int functionCode = parameters[3].Value(domainDate).ToInt32();
                    // Codes that FuncType does not define fall back to Add, so an unknown code
                    // such as 99 still adds the two series.
                    TypedDataArray.FuncType functionType = Enum.IsDefined(typeof(TypedDataArray.FuncType), (object)functionCode) ? (TypedDataArray.FuncType)functionCode : TypedDataArray.FuncType.Add;
                    source.ApplyFunction((object)operand, functionType);
                    // A failed save shows an error, but the loop goes on to the next date and the
                    // read-back still runs.
                    if (!source.SaveItems(func.Formula.Context.DataSource, context.DateTime, context.PriorTo))
                        ErrorHandler.Show(string.Format(Resources.err_DeleteFailed, Resources.grd_Default_Result), func.Formula.Context.DataSource.ToString());
                }
                // The read-back range runs from the first to the last domain date, so at least one
                // date is needed. Values are looked up at each context's DateTime but stored under
                // the original domain date.
                Formula formula = new Formula("H_VAL(LP(~,~),0)", func.Formula.DomainDates[0], func.Formula.DomainDates[func.Formula.DomainDates.Count - 1], func.Formula.Context);
                formula.DomainDates.Clear();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    formula.DomainDates.Add(func.Context[domainDate].DateTime);
                formula.Run();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    TypedData value = formula.Value(func.Context[domainDate].DateTime);
                    func.Value.Add(domainDate, value);
                }
            }
        }

        /// <summary>
        /// Applies parameter 2's value to each date's hourly series with the operation chosen by
        /// parameter 3, and saves the series to a data source built from the formula's own
        /// facility, location and parameter. It then returns the values H_VAL reads back.
        /// </summary>
        private static void wH_FUNC(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var parameters = func.Parameters;
            string lpFuncString = parameters[0].LP.ToFuncString();
            FLP formulaFlp = func.Formula.formulaFLP;
            // formulaContext uses GenericMethod.Preserve and starts at BeginDate. Its DateTime is
            // moved to each domain date before that date's save.
            dataFormula.Context formulaContext = new dataFormula.Context(formulaFlp.facility, formulaFlp.location, formulaFlp.parameter, func.Formula.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
            if (parameters.Count != 5)
            {
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    func.Value.Add(domainDate, TypedData.Blank);
            }
            else
            {
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    if (parameters.Count == 5)
                    {
                        func.ParametersToList(domainDate);
                        formulaContext.DateTime = domainDate;
                        dataFormula.Context context = func.Context[domainDate];
                        TypedDataArray tda = new TypedDataArray(dataData.Range.Hourly, context, true, true, func);
                        int functionCode = parameters[3].Value(domainDate).ToInt32();
                        // As in wH_COMB, an undefined operation code falls back to Add.
                        TypedDataArray.FuncType functionType = Enum.IsDefined(typeof(TypedDataArray.FuncType), (object)functionCode) ? (TypedDataArray.FuncType)functionCode : TypedDataArray.FuncType.Add;
                        tda.ApplyFunction((object)parameters[2].Value(domainDate), functionType);
                        // The save goes to formulaContext's DataSource, while the read-back below
                        // uses func.Formula.Context. A failed save only shows an error and the
                        // loop continues.
                        if (!tda.SaveItems(formulaContext.DataSource, context.DateTime, context.PriorTo))
                            ErrorHandler.Show(string.Format(Resources.err_DeleteFailed, Resources.grd_Default_Result), formulaContext.DataSource.ToString());
                    }
                }
                Formula f = new Formula("H_VAL(LP(~,~),0)", func.Formula.DomainDates[0], func.Formula.DomainDates[func.Formula.DomainDates.Count - 1], func.Formula.Context);
                f.DomainDates.Clear();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    f.DomainDates.Add(func.Context[domainDate].DateTime);
                f.Run();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    TypedData value = f.Value(func.Context[domainDate].DateTime);
                    func.Value.Add(domainDate, value);
                }
            }
        }

        /// <summary>
        /// Fills a value at the context time from the nearest stored neighbours. An entry exactly
        /// at that time is returned as it is; otherwise the closest later and earlier entries are
        /// passed to dataFormula.Interpolate with their ticks. Three parameters are required.
        /// </summary>
        private static void wH_INTER(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var parameters = func.Parameters;
            string lpFuncString = parameters[0].LP.ToFuncString();
            FLP formulaFlp = func.Formula.formulaFLP;
            dataFormula.Context formulaContext = new dataFormula.Context(formulaFlp.facility, formulaFlp.location, formulaFlp.parameter, func.Formula.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
            Dictionary<string, TypedData> data = func.Formula.Data;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData result;
                if (parameters.Count == 3)
                {
                    func.ParametersToList(domainDate);
                    dataFormula.Context context = func.Context[domainDate];

                    string LPstr = context.FacName.ToUpper() + "-" + context.LocName.ToUpper() + "-" + context.ParName.ToUpper() + "-";
                    string datestr = context.DateTime.ToYYYYMMDDHHMM();
                    int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan, (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect, (int)TypedData.DataType.Time, (int)TypedData.DataType.Date };

                    // Later neighbour: keys with the prefix, final four digits other than 0000, a
                    // stamp at or after the context time, and an allowed type. The ascending sort
                    // and Take(1) keep the first such stamp. This suffix rule is the opposite of
                    // the one in the D_LASTN functions.
                    func.TDAKeys = ((from x in data.Keys
                                     where x.Contains(LPstr)
                                           && int.Parse(x.Substring(x.Length - 4, 4)) != 0
                                           && long.Parse(x.Substring(x.Length - 12, 12)) >= long.Parse(datestr)
                                           && AllowedTypes.Contains((int)data[x].Type)
                                     orderby x.Substring(x.Length - 12, 12)
                                     select x).Take(1)).ToList();

                    // FirstOrDefault takes the single selected entry, and the array is built with
                    // the flags false, false.
                    TypedData laterNeighbour = new TypedDataArray(dataData.Range.Custom, context, false, false, func).FirstOrDefault();

                    // A later neighbour without a timestamp gives Blank. When its timestamp equals
                    // the context time, the stored value is returned directly with no
                    // interpolation.
                    if (!laterNeighbour.Source.HasDateTime)
                        result = TypedData.Blank;
                    else if (context.DateTime != laterNeighbour.Source.DateTime)
                    {
                        // The earlier search uses a strict less-than, so it can never pick the
                        // later neighbour again. The descending sort keeps the closest stamp
                        // before the context time.
                        func.TDAKeys = ((from x in data.Keys
                                         where x.Contains(LPstr)
                                               && int.Parse(x.Substring(x.Length - 4, 4)) != 0
                                               && long.Parse(x.Substring(x.Length - 12, 12)) < long.Parse(datestr)
                                               && AllowedTypes.Contains((int)data[x].Type)
                                         orderby x.Substring(x.Length - 12, 12) descending
                                         select x).Take(1)).ToList();

                        TypedData earlierNeighbour = new TypedDataArray(dataData.Range.Custom, context, false, false, func).FirstOrDefault();

                        // The two neighbours' ticks are the position axis and context ticks the
                        // target. The result type ORs both neighbours' result types, so a flag
                        // such as GreaterThan on either side carries into the interpolated value.
                        if (!earlierNeighbour.Source.HasDateTime)
                            result = TypedData.Blank;
                        else
                            result = new TypedData(dataFormula.Interpolate(earlierNeighbour.Source.DateTime.Ticks, laterNeighbour.Source.DateTime.Ticks, earlierNeighbour.Value, laterNeighbour.Value, context.DateTime.Ticks), (earlierNeighbour.Type.ToResultType() | laterNeighbour.Type.ToResultType()).ToDataType());
                    }
                    else
                        result = laterNeighbour;
                }
                else
                    result = TypedData.Blank;
                func.Value.Add(domainDate, result);
            }
        }
    }
}
