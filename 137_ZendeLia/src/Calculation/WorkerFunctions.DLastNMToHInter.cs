using ZendeLia;
using ZendeLia.SharedResources.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia.Calculation
{
    public partial class WorkerFunctions
    {
        private static void wD_LASTNM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            Dictionary<string, TypedData> dictionary = func.Formula.Data;
            List<Parameter> parameters = func.Parameters;

            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 5)
                {
                    dataFormula.Context context = func.Context[domainDate];

                    string LPstr = context.FacName.ToUpper() + "-" + context.LocName.ToUpper() + "-" + context.ParName.ToUpper() + "-";
                    string tStart = context.DateTime.ToYYYYMMDDHHMM();
                    int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan, (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect, (int)TypedData.DataType.Time,(int)TypedData.DataType.Date};

                    // Keys end in a 12-digit YYYYMMDDHHMM stamp. Only keys for this facility,
                    // location and parameter qualify, and the last four digits (hour and minute)
                    // must be zero, so only midnight-stamped entries count. The stamp must be no
                    // later than the context time. A key shorter than 12 characters, or with a
                    // non-digit tail, makes Parse or Substring throw.
                    func.TDAKeys = ((from x in dictionary.Keys
                                     where x.Contains(LPstr)
                                           && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                           && long.Parse(x.Substring(x.Length - 12, 12)) <= long.Parse(tStart)
                                           && AllowedTypes.Contains((int)dictionary[x].Type)
                                     orderby x.Substring(x.Length - 12, 12) descending
                                     select x).Take(parameters[3].Value(domainDate).ToInt32())).ToList();

                    // Loading mode gives the context a companion flow context when a flow
                    // parameter is configured for the location. If none is configured, the empty
                    // companion is still attached.
                    if (parameters[4].Value(domainDate).ToInt32() == 1)
                    {
                        context.Disposition = dataFormula.Context.DispositionType.Loading;
                        context.AssociatedContext = new dataFormula.Context();
                        context.AssociatedContext.ParName = dataFormula.FlowParName(context.FacName, context.LocName);
                        if (!string.IsNullOrEmpty(context.AssociatedContext.ParName))
                        {
                            context.AssociatedContext.FacName = context.FacName;
                            context.AssociatedContext.LocName = context.LocName;
                            var VarFlow = 1.0;
                            // TryGetValue overwrites VarFlow even when it fails, but the
                            // multiplier is only scaled when a user flow entry exists. Otherwise
                            // the companion keeps its own multiplier.
                            if (userVars.FlowParNames.TryGetValue(context.AssociatedContext.ParName, out VarFlow))
                            {
                                context.AssociatedContext.Multiplier *= VarFlow;
                            }
                        }
                        // Both branches compute the median the same way. They differ only in the
                        // Disposition and AssociatedContext set on the shared context just above.
                        typedData = new TypedDataArray(dataData.Range.Custom, context, true, true, func).Median();
                    }
                    else
                    {
                        typedData = (new TypedDataArray(dataData.Range.Custom, context, true, true, func).Median());
                    }
                }
                else
                {
                    typedData = (TypedData.Blank);
                }
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wD_LASTNN(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var dictionary = func.Formula.Data;
            var parameters = func.Parameters;

            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 6)
                {
                    dataFormula.Context context = func.Context[domainDate];

                    string LPstr = context.FacName.ToUpper() + "-" + context.LocName.ToUpper() + "-" + context.ParName.ToUpper() + "-";
                    string tStart = context.DateTime.ToYYYYMMDDHHMM(); 
                    int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan, (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect, (int)TypedData.DataType.Time, (int)TypedData.DataType.Date };

                    // Same latest-N midnight key selection as D_LASTNM. Parameter 3 is the sample
                    // count, parameter 4 picks the position within those samples, and parameter 5
                    // switches loading mode.
                    func.TDAKeys = ((from x in dictionary.Keys
                                     where x.Contains(LPstr)
                                           && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                           && long.Parse(x.Substring(x.Length - 12, 12)) <= long.Parse(tStart)
                                           && AllowedTypes.Contains((int)dictionary[x].Type)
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
                        typedData = new TypedDataArray(dataData.Range.Custom, context, true, true, func).Nth(parameters[4].Value(domainDate).ToInt32());
                    }
                    else
                    {
                        typedData = (new TypedDataArray(dataData.Range.Custom, context, true, true, func).Nth(parameters[4].Value(domainDate).ToInt32()));
                    }

                }
                else
                {
                    typedData = (TypedData.Blank);
                }
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wD_LASTNP(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var dictionary = func.Formula.Data;
            var parameters = func.Parameters;

            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 6)
                {
                    dataFormula.Context context = func.Context[domainDate];

                    string LPstr = context.FacName.ToUpper() + "-" + context.LocName.ToUpper() + "-" + context.ParName.ToUpper() + "-";
                    string tStart = context.DateTime.ToYYYYMMDDHHMM();
                    int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan, (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect, (int)TypedData.DataType.Time, (int)TypedData.DataType.Date };

                    // Same latest-N midnight key selection as D_LASTNM. Parameter 4 is passed as a
                    // double percentile, and parameter 5 switches loading mode.
                    func.TDAKeys = ((from x in dictionary.Keys
                                     where x.Contains(LPstr)
                                           && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                           && long.Parse(x.Substring(x.Length - 12, 12)) <= long.Parse(tStart)
                                           && AllowedTypes.Contains((int)dictionary[x].Type)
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
                        typedData = new TypedDataArray(dataData.Range.Custom, context, true, true, func).Percentile(parameters[4].Value(domainDate).ToDouble());
                    }
                    else
                    {
                        typedData = (new TypedDataArray(dataData.Range.Custom, context, true, true, func).Percentile(parameters[4].Value(domainDate).ToDouble()));
                    }

                }
                else
                {
                    typedData = (TypedData.Blank);
                }
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wD_LOADING(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> parameters = func.Parameters;
            // The flow context comes from a copy of the first domain date's context only, so every
            // date uses the same facility and location for flow. The companion context from
            // loading mode is preferred when present.
            dataFormula.Context context1 = new dataFormula.Context(func.Context[func.Formula.DomainDates[0]]);
            dataFormula.Context context2;
            if (context1.AssociatedContext != null)
                context2 = context1.AssociatedContext;
            else
                context2 = context1;
            // Flow is evaluated once for all dates, at each context's DateTime rather than at the
            // domain date. This avoids running one flow formula per date.
            Formula formula = new Formula("D_FLOW(LP(~,~),0,0)", func.Formula.DateRange.BeginDate, func.Formula.DateRange.EndDate, context2);
            formula.DomainDates.Clear();
            foreach (DateTime domainDate in func.Formula.DomainDates)
                formula.DomainDates.Add(func.Context[domainDate].DateTime);
            formula.Run();
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (parameters.Count == 5)
                {
                    dataFormula.Context context3 = func.Context[domainDate];
                    double num1 = 1.0;
                    // Unit code 1 or 2 scales by a fixed factor. Any other code leaves the factor
                    // at 1.0.
                    switch (parameters[4].Value(domainDate).ToInt32())
                    {
                        case 1:
                            num1 *= dataFormula.DLbToKg;
                            break;
                        case 2:
                            num1 *= 453.87290167865706;
                            break;
                    }
                    TypedData typedData1 = formula.Value(context3.DateTime);
                    double num2;
                    // The concentration factor applies only when LPConc reports one. Example: unit
                    // code 0 and concentration 2 give flow × parameter 0 × 8.34 × 2.
                    if (dataFormula.LPConc(context3, out num2))
                        num1 *= num2;
                    typedData = (typedData1 * parameters[0].Value(context3.DateTime) * 8.34 * num1);
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wD_METER(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 4)
                {
                    // The day offset in parameter 1 is cast to int, so 1.9 shifts by one day. The
                    // current value and the previous value are both taken at the same shifted
                    // date.
                    TypedData typedData1 = func.Parameters[0].Value(domainDate.AddDays((double)(int)func.Parameters[1].Value(domainDate).Value));
                    TypedData previousValue = GetLastDValue(func.Parameters[0], domainDate.AddDays((double)(int)func.Parameters[1].Value(domainDate).Value));
                    TypedData currentValue = typedData1;
                    TypedData formula = func.Parameters[2].Value(domainDate);
                    TypedData mf = func.Parameters[3].Value(domainDate);
                    typedData = dataFormula.MeterReading(previousValue, currentValue, formula, mf);
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wDEFAULT(Function func)
        {
            // Finished is set before evaluation, and results go into the first function in the
            // list rather than into func itself.
            func.Formula.Finished = true;
            Function function = func.Formula.FunctionList[0];
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                // The formula's single context object is reused and its DateTime changed on every
                // pass, so the value must be read before the next date.
                dataFormula.Context context = func.Formula.Context;
                context.DateTime = domainDate;
                TypedData td = dataFormula.GetValue(func.Formula.Expression, context, false, false, false);
                // Dates that already hold a value keep it. Adding them again would throw on the
                // duplicate key.
                if (!function.Value.Keys.Contains(domainDate))
                    function.Value.Add(domainDate, td);
            }
        }

        private static void wDIV(Function func)
        {
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                if (func.Parameters.Count == 2)
                    func.Value.Add(domainDate, func.Parameters[0].Value(domainDate) / func.Parameters[1].Value(domainDate));
                else
                    func.Value.Add(domainDate, TypedData.Blank);
            }
            // funcState is set only after every date has been added.
            func.funcState = Function.State.Evaluated;
        }

        private static void wDOM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 1)
                {
                    TypedData typedData1 = func.Parameters[0].Value(domainDate);
                    // A blank, non-numeric or zero offset gives the day of the unshifted date. The
                    // offset is truncated to whole days, so -1.5 shifts back one day.
                    typedData = typedData1.IsNumeric() && typedData1.Value != new double() ? new TypedData((double)domainDate.AddDays((double)(int)typedData1.Value).Day) : new TypedData((double)domainDate.Day);
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wDOW(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 1)
                {
                    TypedData typedData1 = func.Parameters[0].Value(domainDate);
                    // DayOfWeek numbers Sunday as 0, so adding 1 maps Sunday to 1 and Saturday to
                    // 7.
                    typedData = typedData1.IsNumeric() && typedData1.Value != new double() ? new TypedData((double)((int)domainDate.AddDays((double)(int)typedData1.Value).DayOfWeek + 1)) : new TypedData((double)((int)domainDate.DayOfWeek + 1));
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wDOY(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 1)
                {
                    TypedData typedData1 = func.Parameters[0].Value(domainDate);
                    // Shifting can cross a year boundary: Dec 31 with offset 1 gives day 1.
                    typedData = typedData1.IsNumeric() && typedData1.Value != new double() ? new TypedData((double)domainDate.AddDays((double)(int)typedData1.Value).DayOfYear) : new TypedData((double)domainDate.DayOfYear);
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wE_SUM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> parameters = func.Parameters;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 8)
                {
                    int num = parameters[3].Value(domainDate).ToInt32();
                    // SplitFlag can rewrite num through ref. Its result chooses period limits when
                    // true and date limits when false.
                    bool flag = !dataFormula.SplitFlag(ref num, 4);
                    dataFormula.Context context = func.Context[domainDate];
                    TypedDataArray result = new TypedDataArray(dataData.Range.Unknown, context, false, true, func);
                    // Normalize runs before limiting so that the sum sees values already
                    // normalized by the context's data method.
                    result.Normalize(context.DataMethod);
                    typedData = result.ToArrayLimit(parameters[6].Value(domainDate), flag ? TypedDataArray.LimitType.Max : TypedDataArray.LimitType.Min).Sum();
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wEQUAL(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 2)
                {
                    TypedData typedData1 = func.Parameters[0].Value(domainDate);
                    TypedData typedData2 = func.Parameters[1].Value(domainDate);
                    typedData = new TypedData(typedData1 == typedData2);
                }
                else
                    typedData = new TypedData(0.0);
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wEXP(Function func)
        {
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 1)
                {
                    TypedData typedData1 = func.Parameters[0].Value(domainDate);
                    // Inputs at or above ln(double.MaxValue), about 709.78, would overflow Exp, so
                    // they give blank. Negative inputs pass and approach 0.
                    typedData = typedData1.IsNumeric() && typedData1.Value < Math.Log(double.MaxValue) ? new TypedData(Math.Exp(typedData1.Value), typedData1.Type) : TypedData.Blank;
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
            func.funcState = Function.State.Evaluated;
        }

        private static void wFACT(Function func)
        {
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 1)
                {
                    TypedData typedData1 = func.Parameters[0].Value(domainDate);
                    // 170! (about 7.3e306) still fits in a double, while 171! would overflow; the
                    // bound is strictly below 170, so 169! is the largest computed. Fractional
                    // inputs stop at the whole part (4.5 gives 24), and values below 2, negatives
                    // included, give 1.
                    if (typedData1.IsNumeric() && typedData1.Value < 170.0)
                    {
                        double num = 1.0;
                        for (double index = 2.0; index <= typedData1.Value; ++index)
                            num *= index;
                        typedData = new TypedData(num, typedData1.Type);
                    }
                    else
                        typedData = TypedData.Blank;
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
            func.funcState = Function.State.Evaluated;
        }

        private static void wFIRST(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                // Parameters are tried in order and the first non-blank wins. With no parameters,
                // or all blank, the result is blank.
                TypedData typedData = TypedData.Blank;
                foreach (Parameter parameter in func.Parameters)
                {
                    TypedData typedData1 = parameter.Value(domainDate);
                    if (!typedData1.IsBlank())
                    {
                        typedData = typedData1;
                        break;
                    }
                }
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wFRAC(Function func)
        {
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 1)
                {
                    TypedData typedData1 = func.Parameters[0].Value(domainDate);
                    // Truncate works toward zero, so the fraction keeps the input's sign: -2.75
                    // gives -0.75.
                    typedData = typedData1.IsNumeric() ? new TypedData(typedData1.Value - Math.Truncate(typedData1.Value), typedData1.Type) : TypedData.Blank;
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
            func.funcState = Function.State.Evaluated;
        }

        private static void wGT(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Parameters.Count == 2)
                {
                    TypedData typedData1 = func.Parameters[0].Value(domainDate);
                    TypedData typedData2 = func.Parameters[1].Value(domainDate);
                    typedData = new TypedData(typedData1 > typedData2);
                }
                else
                    typedData = new TypedData(0.0);
                func.Value.Add(domainDate, typedData);
            }
        }

        private static void wH_AVG(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (func.Context.ContainsKey(domainDate))
                {
                    TypedDataArray tda = new TypedDataArray(dataData.Range.Hourly, func.Context[domainDate], true, true, func);
                    typedData = tda.Avg();
                    // Any TNTC item marks the average. A blank or TNTC average becomes the TNTC
                    // code. A numeric average keeps its value but gains the greater-than flag.
                    // Without TNTC, the type is recast by the context's data method.
                    if (tda.Any(x => x.IsTNTC()))
                    {
                        if (typedData.IsBlank() || typedData.IsTNTC()) typedData = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        else typedData = new TypedData(typedData.Value, (typedData.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                    }
                    else typedData = new TypedData(typedData.Value, typedData.Type.ToResultType().ToDataType(func.Context[domainDate].DataMethod));
                }

                else typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
        }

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
                Formula formula1 = new Formula(func.Parameters[1].Expression, func.Formula.DateRange.BeginDate, func.Formula.DateRange.Intervals[0].EndDate, func.Context[func.Formula.DateRange.BeginDate]);
                formula1.DomainDates.Clear();
                Dictionary<DateTime, List<dataFormula.Context>> dictionary = new Dictionary<DateTime, List<dataFormula.Context>>();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    dictionary[domainDate] = new List<dataFormula.Context>();
                    List<Parameter> parameters = func.Parameters;
                    dataFormula.Context context1 = func.Context[domainDate];
                    int num1 = -1;
                    // Interval code 0 takes every hourly source timestamp. Codes 1 to 6 step by
                    // 60, 30, 15, 10, 5 or 1 minutes. Any other code leaves -1, which adds no
                    // sub-contexts for that date.
                    switch (parameters[3].Value(domainDate).ToInt32())
                    {
                        case 0:
                            num1 = 0;
                            break;
                        case 1:
                            num1 = 60;
                            break;
                        case 2:
                            num1 = 30;
                            break;
                        case 3:
                            num1 = 15;
                            break;
                        case 4:
                            num1 = 10;
                            break;
                        case 5:
                            num1 = 5;
                            break;
                        case 6:
                            num1 = 1;
                            break;
                    }
                    // Each sub-context keeps the original window width. Example: a 60-minute
                    // window gives PriorTo = DateTime + 60 minutes for every step.
                    TimeSpan timeSpan = context1.PriorTo - context1.DateTime;
                    int totalMinutes = (int)timeSpan.TotalMinutes;
                    dataFormula.Context context2 = new dataFormula.Context(context1);
                    if (num1 == 0)
                    {
                        foreach (TypedData typedData in new TypedDataArray(dataData.Range.Hourly, context1, true, true, func))
                        {
                            if (typedData.Source.HasDateTime)
                            {
                                context2.DateTime = typedData.Source.DateTime;
                                context2.PriorTo = typedData.Source.DateTime.AddMinutes((double)totalMinutes);
                                dictionary[domainDate].Add(new dataFormula.Context(context2));
                            }
                        }
                    }
                    else if (num1 > 0)
                    {
                        // Stepping starts one minute before the end of the first step. Example: a
                        // 60-minute step from 00:00 yields 00:59, 01:59 and so on, while still
                        // before PriorTo.
                        context2.DateTime = context2.DateTime.AddMinutes((double)(num1 - 1));
                        while (context2.DateTime < context1.PriorTo)
                        {
                            context2.PriorTo = context2.DateTime.AddMinutes((double)totalMinutes);
                            dictionary[domainDate].Add(new dataFormula.Context(context2));
                            context2.DateTime = context2.DateTime.AddMinutes((double)num1);
                        }
                    }
                }
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    foreach (dataFormula.Context context in dictionary[domainDate])
                        formula1.DomainDates.Add(context.DateTime);
                }
                // The expression runs once over every sub-context time of all dates together.
                formula1.Run();
                TypedDataArray typedDataArray = new TypedDataArray();
                // Values are gathered in the same date order and sub-context order as the
                // DomainDates were filled, so the running index below lines up with each date's
                // own sub-contexts.
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    foreach (dataFormula.Context context in dictionary[domainDate])
                        typedDataArray.Add(formula1.Value(context.DateTime).WithSource(context.DataSource));
                }
                int index = 0;
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    TypedDataArray result = new TypedDataArray(func.Formula.Context);
                    foreach (dataFormula.Context context in dictionary[domainDate])
                    {
                        result.Add(typedDataArray[index]);
                        ++index;
                    }
                    // Each date's values are saved over that date's window before anything is read
                    // back.
                    result.SaveItems(func.Formula.Context.DataSource, func.Context[domainDate].DateTime, func.Context[domainDate].PriorTo);
                }
                // Domain dates are cut to midnight only after saving, then the saved values are
                // re-read through H_VAL. Two contexts falling on the same day would add a
                // duplicate key and throw.
                for (int index1 = 0; index1 < func.Formula.DomainDates.Count; ++index1)
                    func.Formula.DomainDates[index1] = func.Formula.DomainDates[index1].Date;
                Formula formula2 = new Formula("H_VAL(LP(~,~),0)", func.Formula.DateRange.BeginDate, func.Formula.DateRange.EndDate, func.Formula.Context);
                formula2.DomainDates.Clear();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    formula2.DomainDates.Add(func.Context[domainDate].DateTime.Date);
                formula2.Run();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    TypedData typedData = formula2.Value(func.Context[domainDate].DateTime.Date);
                    func.Value.Add(func.Context[domainDate].DateTime.Date, typedData);
                }
            }
        }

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
                    func.ParametersToList(domainDate);
                    TypedDataArray source = new TypedDataArray(dataData.Range.Hourly, context, true, true, func);
                    TypedDataArray operand = new TypedDataArray(dataData.Range.Hourly, context.AssociatedContext, true, true, func);
                    int num = parameters[3].Value(domainDate).ToInt32();
                    // An undefined function code falls back to Add rather than failing.
                    TypedDataArray.FuncType functionType = Enum.IsDefined(typeof(TypedDataArray.FuncType), (object)num) ? (TypedDataArray.FuncType)num : TypedDataArray.FuncType.Add;
                    source.ApplyFunction((object)operand, functionType);
                    // A failed save is reported but does not stop the loop. The read-back below
                    // then returns whatever is stored.
                    if (!source.SaveItems(func.Formula.Context.DataSource, context.DateTime, context.PriorTo))
                        ErrorHandler.Show(string.Format(Resources.err_DeleteFailed, Resources.grd_Default_Result), func.Formula.Context.DataSource.ToString());
                }
                // The read-back range runs from the first to the last domain date, so DomainDates
                // must be non-empty and in ascending order.
                Formula formula = new Formula("H_VAL(LP(~,~),0)", func.Formula.DomainDates[0], func.Formula.DomainDates[func.Formula.DomainDates.Count - 1], func.Formula.Context);
                formula.DomainDates.Clear();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    formula.DomainDates.Add(func.Context[domainDate].DateTime);
                formula.Run();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    TypedData typedData = formula.Value(func.Context[domainDate].DateTime);
                    func.Value.Add(domainDate, typedData);
                }
            }
        }

        private static void wH_FUNC(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var parameters = func.Parameters;
            string str1 = parameters[0].LP.ToFuncString();
            FLP formulaFlp = func.Formula.formulaFLP;
            dataFormula.Context context1 = new dataFormula.Context(formulaFlp.facility, formulaFlp.location, formulaFlp.parameter, func.Formula.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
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
                        context1.DateTime = domainDate;
                        dataFormula.Context context2 = func.Context[domainDate];
                        TypedDataArray tda = new TypedDataArray(dataData.Range.Hourly, context2, true, true, func);
                        int num = parameters[3].Value(domainDate).ToInt32();
                        TypedDataArray.FuncType functionType = Enum.IsDefined(typeof(TypedDataArray.FuncType), (object)num) ? (TypedDataArray.FuncType)num : TypedDataArray.FuncType.Add;
                        // Parameter 2 is applied as a single operand to every hourly item. H_COMB
                        // instead combines with a second hourly series.
                        tda.ApplyFunction((object)parameters[2].Value(domainDate), functionType);
                        if (!tda.SaveItems(context1.DataSource, context2.DateTime, context2.PriorTo))
                            ErrorHandler.Show(string.Format(Resources.err_DeleteFailed, Resources.grd_Default_Result), context1.DataSource.ToString());
                    }
                }
                // Values are read back through H_VAL after all saves, so the results reflect what
                // was stored rather than the in-memory arrays.
                Formula f = new Formula("H_VAL(LP(~,~),0)", func.Formula.DomainDates[0], func.Formula.DomainDates[func.Formula.DomainDates.Count - 1], func.Formula.Context);
                f.DomainDates.Clear();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                    f.DomainDates.Add(func.Context[domainDate].DateTime);
                f.Run();
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    TypedData typedData = f.Value(func.Context[domainDate].DateTime);
                    func.Value.Add(domainDate, typedData);
                }
            }
        }

        private static void wH_INTER(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var parameters = func.Parameters;
            string str1 = parameters[0].LP.ToFuncString();
            FLP formulaFlp = func.Formula.formulaFLP;
            dataFormula.Context context1 = new dataFormula.Context(formulaFlp.facility, formulaFlp.location, formulaFlp.parameter, func.Formula.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
            Dictionary<string, TypedData> dictionary = func.Formula.Data;
            foreach (DateTime domainDate in func.Formula.DomainDates)
            {
                TypedData typedData;
                if (parameters.Count == 3)
                {
                    func.ParametersToList(domainDate);
                    dataFormula.Context context2 = func.Context[domainDate];

                    string LPstr = context2.FacName.ToUpper() + "-" + context2.LocName.ToUpper() + "-" + context2.ParName.ToUpper() + "-";
                    string datestr = context2.DateTime.ToYYYYMMDDHHMM();
                    int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan, (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect, (int)TypedData.DataType.Time, (int)TypedData.DataType.Date };

                    // Looks for the nearest later neighbour: the first key at or after the
                    // requested time whose last four digits are not zero. So midnight-stamped
                    // entries, which the D_LAST functions use, are left out here.
                    func.TDAKeys = ((from x in dictionary.Keys
                                     where x.Contains(LPstr)
                                           && int.Parse(x.Substring(x.Length - 4, 4)) != 0
                                           && long.Parse(x.Substring(x.Length - 12, 12)) >= long.Parse(datestr)
                                           && AllowedTypes.Contains((int)dictionary[x].Type)
                                     orderby x.Substring(x.Length - 12, 12)
                                     select x).Take(1)).ToList();

                    // TDAKeys is replaced just above, so this Custom-range array has to be built
                    // before TDAKeys is reassigned for the earlier neighbour.
                    TypedData typedData2 = new TypedDataArray(dataData.Range.Custom, context2, false, false, func).FirstOrDefault();

                    if (!typedData2.Source.HasDateTime)
                        typedData = TypedData.Blank;
                    else if (context2.DateTime != typedData2.Source.DateTime)
                    {
                        // Looks for the nearest earlier neighbour: strictly before the requested
                        // time, newest first, at most one key. The strict comparison keeps the
                        // later neighbour found above from being picked again.
                        func.TDAKeys = ((from x in dictionary.Keys
                                         where x.Contains(LPstr)
                                               && int.Parse(x.Substring(x.Length - 4, 4)) != 0
                                               && long.Parse(x.Substring(x.Length - 12, 12)) < long.Parse(datestr)
                                               && AllowedTypes.Contains((int)dictionary[x].Type)
                                         orderby x.Substring(x.Length - 12, 12) descending
                                         select x).Take(1)).ToList();

                        TypedData typedData3 = new TypedDataArray(dataData.Range.Custom, context2, false, false, func).FirstOrDefault();

                        if (!typedData3.Source.HasDateTime)
                            typedData = TypedData.Blank;
                        else
                            typedData = new TypedData(dataFormula.Interpolate(typedData3.Source.DateTime.Ticks, typedData2.Source.DateTime.Ticks, typedData3.Value, typedData2.Value, context2.DateTime.Ticks), (typedData3.Type.ToResultType() | typedData2.Type.ToResultType()).ToDataType());
                    }
                    else
                        typedData = typedData2;
                }
                else
                    typedData = TypedData.Blank;
                func.Value.Add(domainDate, typedData);
            }
        }
    }
}
