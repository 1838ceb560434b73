/*
 * Evaluates built-in formula functions, one private static worker per function. Most workers fill
 * func.Value with one TypedData per date in func.Formula.DomainDates, reading arguments through
 * Parameter.Value(dt) and data windows through the per-date func.Context. Every worker sets
 * funcState to Evaluated, some before the date loop and some after it. The aggregating workers
 * share one pattern: they record whether any input is TNTC, may convert TNTC entries, and
 * aggregate. They then emit the alpha code "TNTC", flag the value GreaterThan, or rebuild its type
 * with the context's DataMethod. wOPTION rewrites a nested function's per-date contexts and then
 * runs that function's worker, which it finds by reflection on its name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace ZendeLia.Calculation
{
    public partial class WorkerFunctions
    {
        /// <summary>
        /// Sums the hourly data window of each date's context; dates with no context entry get
        /// Blank. TNTC inputs are tracked separately so that the sum can be reported as a bound
        /// rather than an exact value.
        /// </summary>
        private static void wM_SUMH(Function func)
        {
            // State is marked Evaluated before any date is processed, so an exception partway
            // through leaves it marked Evaluated with a partly filled Value.
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result = TypedData.Blank;
                if (func.Context.ContainsKey(dt))
                {
                    TypedDataArray data = new TypedDataArray(dataData.Range.Hourly, func.Context[dt], false, true, func);
                    // The TNTC check runs on the raw array, before any conversion, so the later
                    // branch still knows a TNTC value was present even after ConvertTNTC has
                    // replaced it.
                    bool tntcflag = data.Any(x => x.IsTNTC());
                    if (tntcflag)
                    {
                        // Conversion happens only when the context carries either TNTC special
                        // rule; without one, TNTC entries stay in the array and Sum receives them
                        // as they are.
                        if (func.Context[dt].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) || func.Context[dt].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                        {
                            data.ConvertTNTC(false);
                        }
                    }
                    result = data.Sum();
                    if (tntcflag)
                    {
                        // With TNTC present, a blank or TNTC sum collapses to the alpha code
                        // "TNTC"; any other sum keeps its value and has GreaterThan OR-ed into its
                        // result type, so a sum of 150 is reported as greater-than 150.
                        if (result.IsBlank() || result.IsTNTC())
                        {
                            result = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            result = new TypedData(result.Value, (TypedDataEx.ToResultType(result.Type) | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                    }
                    else
                    {
                        // Without TNTC, the result type is mapped back to a data type using the
                        // context's DataMethod, which is how the per-date data-method settings
                        // reach the output.
                        result = new TypedData(result.Value, TypedDataEx.ToResultType(result.Type).ToDataType(func.Context[dt].DataMethod));
                    }
                }
                // Added once per domain date, Blank where the context lacks that date, so Value
                // stays aligned with DomainDates.
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Same TNTC flow as wM_SUMH, but over the Daily range and through Total, which receives
        /// the context's window length in days.
        /// </summary>
        private static void wM_TOTAL(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result = TypedData.Blank;
                if (func.Context.ContainsKey(dt))
                {
                    dataFormula.Context context = func.Context[dt];
                    TypedDataArray data = new TypedDataArray(dataData.Range.Daily, context, true, true, func);
                    bool tntcflag = data.Any(x => x.IsTNTC());
                    if (tntcflag)
                    {
                        if (func.Context[dt].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) || func.Context[dt].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                        {
                            data.ConvertTNTC(false);
                        }
                    }
                    // Window length is PriorTo minus DateTime in whole days; TimeSpan.Days
                    // truncates, so a span of 6 days 18 hours gives 6, and a PriorTo earlier than
                    // DateTime gives a negative count.
                    result = data.Total((context.PriorTo - context.DateTime).Days);
                    if (tntcflag)
                    {
                        if (result.IsBlank() || result.IsTNTC())
                        {
                            result = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            result = new TypedData(result.Value, (TypedDataEx.ToResultType(result.Type) | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                    }
                    else
                    {
                        result = new TypedData(result.Value, TypedDataEx.ToResultType(result.Type).ToDataType(func.Context[dt].DataMethod));
                    }
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Returns, per date, the combined result type of the context's data window as a number,
        /// using ResultTypeAll over the window length.
        /// </summary>
        private static void wM_TYPE(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result = TypedData.Blank;
                if (func.Context.ContainsKey(dt))
                {
                    bool issample = false;
                    // The third argument is read without a count check, so the function needs at
                    // least three parameters. Code 4 is mapped to 6; code 5 becomes 0 and switches
                    // on hourly sample mode.
                    int result_type = func.Parameters[2].Value(dt).ToInt32();
                    if (result_type == 4)
                    {
                        result_type = 6;
                    }
                    else if (result_type == 5)
                    {
                        result_type = 0;
                        issample = true;
                    }
                    dataFormula.Context context = func.Context[dt];
                    // Sample mode reads the Hourly range, otherwise the Daily range; both pass
                    // false for the two boolean flags.
                    TypedDataArray data = new TypedDataArray(issample ? dataData.Range.Hourly : dataData.Range.Daily, context, false, false, func);
                    // In sample mode the day count is multiplied by 1440, so a 7-day window
                    // becomes 10080; otherwise it stays 7. The returned ResultType is cast to int
                    // and then double so that it can be stored as a numeric TypedData.
                    result = new TypedData((double)(int)data.ResultTypeAll((context.PriorTo - context.DateTime).Days * (issample ? 1440 : 1)));
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Returns the largest of two or more arguments per date; fewer than two arguments give
        /// Blank. Unlike the window workers, this one converts TNTC entries before Max, and the
        /// flag captured first decides whether the result is marked.
        /// </summary>
        private static void wMAX(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                if (func.Parameters.Count >= 2)
                {
                    // When Context is null or lacks the date, a fresh default Context stands in,
                    // so the DataMethod used for the output type is whatever that constructor
                    // sets.
                    dataFormula.Context context = func.Context != null && func.Context.ContainsKey(dt) ? func.Context[dt] : new dataFormula.Context();
                    TypedDataArray arr = new TypedDataArray();
                    foreach (Parameter param in func.Parameters)
                    {
                        arr.Add(new TypedData(param.Value(dt)));
                    }
                    bool tntcflag = arr.Any(x => x.IsTNTC());
                    // ConvertTNTC runs regardless of special rules here; tntcflag was taken before
                    // it, so the TNTC marking below still applies.
                    arr.ConvertTNTC(false);
                    TypedData result = arr.Max();
                    if (tntcflag)
                    {
                        if (result.IsBlank() || result.IsTNTC())
                        {
                            result = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            result = new TypedData(result.Value, (TypedDataEx.ToResultType(result.Type) | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                    }
                    else
                    {
                        result = new TypedData(result.Value, TypedDataEx.ToResultType(result.Type).ToDataType(context.DataMethod));
                    }
                    func.Value.Add(dt, result);
                }
                else
                {
                    func.Value.Add(dt, TypedData.Blank);
                }
            }
            func.funcState = Function.State.Evaluated;
        }
        /// <summary>
        /// Mirrors wMAX using Min: the same two-argument minimum, context fallback and TNTC
        /// handling apply.
        /// </summary>
        private static void wMIN(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                if (func.Parameters.Count >= 2)
                {
                    dataFormula.Context context = func.Context != null && func.Context.ContainsKey(dt) ? func.Context[dt] : new dataFormula.Context();
                    TypedDataArray arr = new TypedDataArray();
                    foreach (Parameter param in func.Parameters)
                    {
                        arr.Add(new TypedData(param.Value(dt)));
                    }
                    bool tntcflag = arr.Any(x => x.IsTNTC());
                    arr.ConvertTNTC(false);
                    TypedData result = arr.Min();
                    if (tntcflag)
                    {
                        if (result.IsBlank() || result.IsTNTC())
                        {
                            result = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            result = new TypedData(result.Value, (TypedDataEx.ToResultType(result.Type) | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                    }
                    else
                    {
                        result = new TypedData(result.Value, TypedDataEx.ToResultType(result.Type).ToDataType(context.DataMethod));
                    }
                    func.Value.Add(dt, result);
                }
                else
                {
                    func.Value.Add(dt, TypedData.Blank);
                }
            }
            func.funcState = Function.State.Evaluated;
        }
        /// <summary>
        /// Returns the remainder of the first argument divided by the second, on raw doubles;
        /// exactly two arguments are required.
        /// </summary>
        private static void wMOD(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                if (func.Parameters.Count == 2)
                {
                    // C# % on doubles takes the sign of the dividend, so -7 mod 3 gives -1 and 7.5
                    // mod 2 gives 1.5; a zero divisor yields NaN. Values are used without a
                    // numeric check, and the result gets the default TypedData type.
                    func.Value.Add(dt, new TypedData(func.Parameters[0].Value(dt).Value % func.Parameters[1].Value(dt).Value));
                }
                else
                {
                    func.Value.Add(dt, TypedData.Blank);
                }
            }
            func.funcState = Function.State.Evaluated;
        }
        /// <summary>
        /// Returns the month number of the date, optionally shifted by a whole number of months.
        /// </summary>
        private static void wMOY(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData param = func.Parameters[0].Value(dt);
                    // A non-numeric or zero argument gives the date's own month. Otherwise the
                    // value is truncated to int and added as months, wrapping across years: a
                    // March date with 11 gives 2, with -3 gives 12, and 2.9 acts as 2.
                    if (param.IsNumeric() && param.Value != 0.0)
                    {
                        result = new TypedData((double)dt.AddMonths((int)param.Value).Month);
                    }
                    else
                    {
                        result = new TypedData((double)dt.Month);
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Returns the product of exactly two arguments through TypedData's * operator, which
        /// decides how blanks and types combine.
        /// </summary>
        private static void wMUL(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                if (func.Parameters.Count == 2)
                {
                    func.Value.Add(dt, func.Parameters[0].Value(dt) * func.Parameters[1].Value(dt));
                }
                else
                {
                    func.Value.Add(dt, TypedData.Blank);
                }
            }
            func.funcState = Function.State.Evaluated;
        }
        /// <summary>
        /// Logical NOT: true only for a numeric zero; blank or non-numeric arguments give false. A
        /// wrong argument count gives 0.0 rather than Blank.
        /// </summary>
        private static void wNOT(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData param = func.Parameters[0].Value(dt);
                    result = new TypedData(param.IsNumeric() && param.Value == 0.0);
                }
                else
                {
                    result = new TypedData(0.0);
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Applies LT, GT and ND handling codes, a StDevType and a GMeanType from arguments 1 to 5
        /// to the first argument. That argument is either an LP, read directly per date, or a
        /// nested function, re-run afterwards with the new settings. At least six parameters are
        /// indexed without a count check.
        /// </summary>
        private static void wOPTION(Function func)
        {
            FLP flp = func.Formula.formulaFLP;
            func.funcState = Function.State.Evaluated;
            // Builds a default context for the formula's facility, location and parameter with
            // Preserve; its DataMethod supplies the fallback bits for any code outside 0 to 4.
            dataFormula.Context sevenDay = new dataFormula.Context(flp.facility, flp.location, flp.parameter, default(DateTime), TypedData.GenericMethod.Preserve);
            List<Parameter> parameters = func.Parameters;
            // The loop reads nestedFunction.Context[dt] for every date whatever the first
            // parameter's type, so it relies on that function and on a context entry for each
            // domain date.
            Function nestedFunction = parameters[0].function;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                dataFormula.Context context = nestedFunction.Context[dt];
                // DataMethod is cleared first so that each of the three switches contributes bits
                // only for its own group; without the reset, earlier settings would stay OR-ed in.
                context.DataMethod = TypedData.GenericMethod.None;
                TypedData param = parameters[1].Value(dt);
                // Non-numeric codes map to -1 and reach default. 0 leaves the LT group empty, 1
                // sets LTMethod.Zero, 2 sets Half, 3 sets both, 4 sets the whole LT mask, and any
                // other value copies only the LT bits of sevenDay's DataMethod.
                switch (param.IsNumeric() ? (int)param.Value : -1)
                {
                    case 0:
                        context.DataMethod |= TypedData.GenericMethod.None;
                        break;
                    case 1:
                        context.DataMethod |= (TypedData.GenericMethod)TypedData.LTMethod.Zero;
                        break;
                    case 2:
                        context.DataMethod |= TypedData.GenericMethod.Half;
                        break;
                    case 3:
                        context.DataMethod |= ((TypedData.GenericMethod)TypedData.LTMethod.Zero | TypedData.GenericMethod.Half);
                        break;
                    case 4:
                        context.DataMethod |= TypedData.GenericMethod.LT;
                        break;
                    default:
                        context.DataMethod |= sevenDay.DataMethod & TypedData.GenericMethod.LT;
                        break;
                }
                param = parameters[2].Value(dt);
                // The GT group uses the same scheme: 1 sets GTMethod.Zero, 2 sets
                // GenericMethod.Zero, 3 sets both, 4 sets GT, and other values fall back to
                // sevenDay's GT bits.
                switch (param.IsNumeric() ? (int)param.Value : -1)
                {
                    case 0:
                        context.DataMethod |= TypedData.GenericMethod.None;
                        break;
                    case 1:
                        context.DataMethod |= (TypedData.GenericMethod)TypedData.GTMethod.Zero;
                        break;
                    case 2:
                        context.DataMethod |= TypedData.GenericMethod.Zero;
                        break;
                    case 3:
                        context.DataMethod |= ((TypedData.GenericMethod)TypedData.GTMethod.Zero | TypedData.GenericMethod.Zero);
                        break;
                    case 4:
                        context.DataMethod |= TypedData.GenericMethod.GT;
                        break;
                    default:
                        context.DataMethod |= sevenDay.DataMethod & TypedData.GenericMethod.GT;
                        break;
                }
                param = parameters[3].Value(dt);
                // The ND group uses the same scheme: 1 sets NDMethod.Zero, 2 sets NDMethod.Half, 3
                // sets both, 4 sets ND, and other values copy sevenDay's ND bits.
                switch (param.IsNumeric() ? (int)param.Value : -1)
                {
                    case 0:
                        context.DataMethod |= TypedData.GenericMethod.None;
                        break;
                    case 1:
                        context.DataMethod |= (TypedData.GenericMethod)TypedData.NDMethod.Zero;
                        break;
                    case 2:
                        context.DataMethod |= (TypedData.GenericMethod)TypedData.NDMethod.Half;
                        break;
                    case 3:
                        context.DataMethod |= ((TypedData.GenericMethod)TypedData.NDMethod.Zero | (TypedData.GenericMethod)TypedData.NDMethod.Half);
                        break;
                    case 4:
                        context.DataMethod |= TypedData.GenericMethod.ND;
                        break;
                    default:
                        context.DataMethod |= sevenDay.DataMethod & TypedData.GenericMethod.ND;
                        break;
                }
                param = parameters[4].Value(dt);
                int val = param.IsNumeric() ? (int)param.Value : -1;
                // Enum.IsDefined checks the exact integer, so an undefined value, or -1 from a
                // non-numeric argument, falls back to the user default in userVars; GMeanType
                // below follows the same rule.
                context.StDevType = Enum.IsDefined(typeof(StDevType), val) ? (StDevType)val : userVars.StDevType;
                param = parameters[5].Value(dt);
                val = param.IsNumeric() ? (int)param.Value : -1;
                context.GMeanType = Enum.IsDefined(typeof(GMeanType), val) ? (GMeanType)val : userVars.GMeanType;
                // For an LP argument, the settings are pushed onto the LP's own context and its
                // value is read straight away for this date, giving one entry per date.
                if (parameters[0].pType == Parameter.Type.LP)
                {
                    parameters[0].LP.flp.Context.DataMethod = context.DataMethod;
                    parameters[0].LP.flp.Context.StDevType = context.StDevType;
                    parameters[0].LP.flp.Context.GMeanType = context.GMeanType;
                    func.Value.Add(dt, parameters[0].Value(dt));
                }
            }
            // For a function argument, the nested worker runs once, after every date's context has
            // been rewritten, so it reads the new options for all dates.
            if (parameters[0].pType == Parameter.Type.Function)
            {
                try
                {
                    Type type = Type.GetType("ZendeLia.Calculation.WorkerFunctions");
                    // The worker is looked up as the private static method named w plus the nested
                    // function's name in this class. Any failure, including a missing method, is
                    // swallowed by the empty catch.
                    MethodInfo method = type.GetMethod("w" + nestedFunction.Name, BindingFlags.NonPublic | BindingFlags.Static);
                    method.Invoke(null, new object[] { nestedFunction });
                }
                catch (Exception)
                {
                }
                // func.Value is replaced by the nested function's Value, so whatever that worker
                // left there, including earlier contents if the call failed, becomes this
                // function's result.
                func.Value = parameters[0].function.Value;
            }
        }
        /// <summary>
        /// Logical OR of exactly two arguments: true when either is numeric and non-zero, with
        /// blanks counting as false. A wrong count gives 0.0.
        /// </summary>
        private static void wOR(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 2)
                {
                    TypedData param1 = func.Parameters[0].Value(dt);
                    TypedData param2 = func.Parameters[1].Value(dt);
                    result = new TypedData((param1.IsNumeric() && param1.Value != 0.0) || (param2.IsNumeric() && param2.Value != 0.0));
                }
                else
                {
                    result = new TypedData(0.0);
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Raises the first argument to the power of the second with Math.Pow, OR-ing both result
        /// types into the output type.
        /// </summary>
        private static void wPWR(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 2)
                {
                    TypedData numb = func.Parameters[0].Value(dt);
                    TypedData pwr = func.Parameters[1].Value(dt);
                    if (numb.IsNumeric() && pwr.IsNumeric())
                    {
                        // Math.Pow results are kept as they come: a negative base with a
                        // fractional exponent gives NaN, and zero to a negative power gives
                        // infinity; neither is turned into Blank.
                        result = new TypedData(Math.Pow(numb.Value, pwr.Value), (TypedDataEx.ToResultType(numb.Type) | TypedDataEx.ToResultType(pwr.Type)).ToDataType());
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
            func.funcState = Function.State.Evaluated;
        }
        /// <summary>
        /// Sums the Daily range of each date's context when the parameter count is exactly three.
        /// func.Context[dt] is indexed without a ContainsKey check, so every domain date needs a
        /// context entry.
        /// </summary>
        private static void wQ_CSUM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var data = func.Formula.Data;
            List<Parameter> parameters = func.Parameters;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 3)
                {
                    dataFormula.Context context = func.Context[dt];
                    result = new TypedDataArray(dataData.Range.Daily, context, true, true, func).Sum();
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Computes the same result as wQ_CSUM: the Daily-range sum of each date's context, with no
        /// TNTC conversion or result-type rebuild.
        /// </summary>
        private static void wQ_SUM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            var data = func.Formula.Data;
            List<Parameter> parameters = func.Parameters;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result = TypedData.Blank;
                if (func.Parameters.Count == 3)
                {
                    dataFormula.Context context = func.Context[dt];
                    result = new TypedDataArray(dataData.Range.Daily, context, true, true, func).Sum();
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Returns a random number per date from the shared dataFormula.Rand generator, scaled by
        /// the argument and given the argument's type.
        /// </summary>
        private static void wRAND(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData param = func.Parameters[0].Value(dt);
                    if (param.IsNumeric())
                    {
                        double randomValue = dataFormula.Rand.NextDouble();
                        // NextDouble lies in [0,1). A non-zero argument scales it, so 10 gives
                        // [0,10) and -2 gives (-2,0], while 0 leaves it unscaled. Because the
                        // generator is shared, values depend on the order in which dates and
                        // formulas are evaluated.
                        if (param.Value != 0.0)
                        {
                            randomValue *= param.Value;
                        }
                        result = new TypedData(randomValue, param.Type);
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Returns a bucket index: the 1-based position of the first limit argument that is blank
        /// or not below the first argument.
        /// </summary>
        private static void wRANGE(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> parameters = func.Parameters;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result = TypedData.Blank;
                if (parameters.Count >= 2)
                {
                    TypedData range = parameters[0].Value(dt);
                    if (range.IsNumeric())
                    {
                        // Limits are checked in order and the first match wins: value 15 with
                        // limits 10, 20, 30 fails 10 and returns 2. A blank limit matches
                        // anything, so it works as a catch-all; if nothing matches, the result
                        // stays Blank.
                        for (int i = 1; i < parameters.Count; i++)
                        {
                            TypedData limit = parameters[i].Value(dt);
                            if (limit.IsBlank() || range <= limit)
                            {
                                result = new TypedData((double)i);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A non-numeric value lands in bucket 1 without any limit being checked.
                        result = new TypedData(1.0);
                    }
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Rounds the first argument by the second using dataFormula.Rounded with the Arithmetic
        /// rule, keeping the first argument's type; both arguments must be numeric.
        /// </summary>
        private static void wROUND(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 2)
                {
                    TypedData numb = func.Parameters[0].Value(dt);
                    TypedData sig = func.Parameters[1].Value(dt);
                    if (numb.IsNumeric() && sig.IsNumeric())
                    {
                        result = new TypedData(dataFormula.Rounded(numb.Value, sig.Value, RoundingRuleType.Arithmetic), numb.Type);
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Returns the secant of the argument after dividing it by dataFormula.rad; results too
        /// large to trust become Blank.
        /// </summary>
        private static void wSEC(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData param = func.Parameters[0].Value(dt);
                    if (param.IsNumeric())
                    {
                        double secant = Math.Cos(param.Value / dataFormula.rad);
                        // An exact zero cosine would divide by zero, so it goes straight to Blank.
                        // Near the asymptotes the cosine is tiny but non-zero: 6e-17 gives a
                        // secant near 1.6e16, which the 1E+12 check turns into Blank.
                        if (secant != 0.0)
                        {
                            secant = 1.0 / secant;
                            result = new TypedData(secant, param.Type);
                            if (Math.Abs(secant) < 1E-12)
                            {
                                result = new TypedData(0.0, param.Type);
                            }
                            else if (Math.Abs(secant) > 1E+12)
                            {
                                result = TypedData.Blank;
                            }
                        }
                        else
                        {
                            result = TypedData.Blank;
                        }
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Stores the second argument into one of ten system-level user variables and returns the
        /// previous content of that slot.
        /// </summary>
        private static void wSETVAR(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 2)
                {
                    int slot = func.Parameters[0].Value(dt).ToInt32();
                    TypedData val = func.Parameters[1].Value(dt);
                    // Only slots 0 to 9 are accepted; other slots give Blank without touching
                    // storage.
                    if (slot >= 0 && slot < 10)
                    {
                        // The old value is read before the new one is written as the ToStringFull
                        // text. Each domain date writes again, so every date after the first
                        // returns the value written for the previous date.
                        object orig = dataUserInfo.GetItemData(dataUserInfo.Category.System, "CalcVar" + slot, true);
                        dataUserInfo.SetItemData(dataUserInfo.Category.System, "CalcVar" + slot, val.ToStringFull(), true);
                        result = new TypedData(orig);
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Returns the sine of the argument divided by dataFormula.rad; magnitudes below 1E-12 are
        /// snapped to 0 so that tiny floating residue reads as exactly zero.
        /// </summary>
        private static void wSIN(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData param = func.Parameters[0].Value(dt);
                    if (param.IsNumeric())
                    {
                        double sine = Math.Sin(param.Value / dataFormula.rad);
                        if (Math.Abs(sine) < 1E-12)
                        {
                            sine = 0.0;
                        }
                        result = new TypedData(sine, param.Type);
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Returns the square root with the argument's type; negative input gives Blank instead of
        /// the NaN Math.Sqrt would return.
        /// </summary>
        private static void wSQRT(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData param = func.Parameters[0].Value(dt);
                    if (param.IsNumeric())
                    {
                        double root = Math.Sqrt(param.Value);
                        if (param.Value >= 0.0)
                        {
                            result = new TypedData(Math.Sqrt(param.Value), param.Type);
                        }
                        else
                        {
                            result = TypedData.Blank;
                        }
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
            func.funcState = Function.State.Evaluated;
        }
        /// <summary>
        /// Returns the difference of exactly two arguments via TypedData's - operator.
        /// </summary>
        private static void wSUB(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                if (func.Parameters.Count == 2)
                {
                    func.Value.Add(dt, func.Parameters[0].Value(dt) - func.Parameters[1].Value(dt));
                }
                else
                {
                    func.Value.Add(dt, TypedData.Blank);
                }
            }
            func.funcState = Function.State.Evaluated;
        }
        /// <summary>
        /// Sums all arguments with no count check. Unlike the window workers, this one does not
        /// convert TNTC values before summing, though the result is still marked GreaterThan or
        /// replaced by "TNTC" when any argument was TNTC.
        /// </summary>
        private static void wSUM(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                dataFormula.Context context = func.Context != null && func.Context.ContainsKey(dt) ? func.Context[dt] : new dataFormula.Context();
                TypedDataArray arr = new TypedDataArray();
                foreach (Parameter param in func.Parameters)
                {
                    arr.Add(param.Value(dt));
                }
                bool tntcflag = arr.Any(x => x.IsTNTC());
                TypedData result = arr.Sum();
                if (tntcflag)
                {
                    if (result.IsBlank() || result.IsTNTC())
                    {
                        result = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    }
                    else
                    {
                        result = new TypedData(result.Value, (TypedDataEx.ToResultType(result.Type) | TypedData.ResultType.GreaterThan).ToDataType());
                    }
                }
                else
                {
                    result = new TypedData(result.Value, TypedDataEx.ToResultType(result.Type).ToDataType(context.DataMethod));
                }
                func.Value.Add(dt, result);
            }
            func.funcState = Function.State.Evaluated;
        }
        /// <summary>
        /// Returns the tangent of the argument divided by dataFormula.rad. Near-zero results snap
        /// to 0, and magnitudes above 1E+12 become Blank, which covers the asymptotes where
        /// floating error keeps the tangent finite.
        /// </summary>
        private static void wTAN(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 1)
                {
                    TypedData param = func.Parameters[0].Value(dt);
                    if (param.IsNumeric())
                    {
                        double tangent = Math.Tan(param.Value / dataFormula.rad);
                        if (Math.Abs(tangent) < 1E-12)
                        {
                            tangent = 0.0;
                        }
                        if (Math.Abs(tangent) > 1E+12)
                        {
                            result = TypedData.Blank;
                        }
                        else
                        {
                            result = new TypedData(tangent, param.Type);
                        }
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Reads or sets a value's result type. With a blank second argument it returns the first
        /// argument's ResultType as a number with DataType.Data; otherwise it keeps the value and
        /// retypes it with the given ResultType code.
        /// </summary>
        private static void wTYPE(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 2)
                {
                    TypedData value = func.Parameters[0].Value(dt);
                    TypedData type = func.Parameters[1].Value(dt);
                    if (type.IsBlank())
                    {
                        result = new TypedData((double)(int)TypedDataEx.ToResultType(value.Type), TypedData.DataType.Data);
                    }
                    else
                    {
                        // Casting an int to the ResultType enum accepts any integer, so a code
                        // that is not a named member still passes through to ToAnyDataType.
                        result = new TypedData(value.Value, TypedDataEx.ToAnyDataType((TypedData.ResultType)type.ToInt32()));
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Averages each date's context data, then returns a count, day offset, value or time of
        /// day from it according to flags packed into the fourth argument. Exactly eight parameters
        /// are required.
        /// </summary>
        private static void wV_AVG(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                if (func.Parameters.Count == 8)
                {
                    if (func.Context.ContainsKey(dt))
                    {
                        // A copy of the context is taken so that clearing IncludedData below
                        // leaves the stored per-date context intact.
                        dataFormula.Context context = new dataFormula.Context(func.Context[dt]);
                        int index = 0;
                        int fn = 0;
                        // The fourth argument is split with base 256 into an index and a function
                        // code. A non-zero index is treated as 1-based and shifted to 0-based,
                        // while 0 stays 0.
                        dataFormula.SplitInt32(func.Parameters[3].Value(dt).ToInt32(), 256, ref index, ref fn);
                        if (index > 0)
                        {
                            index--;
                        }
                        int split = 0;
                        // Flags 4 and 8 are tested on fn and combined, giving 0, 4, 8 or 12 for
                        // the switch below.
                        split |= (dataFormula.SplitFlag(ref fn, 4) ? 4 : 0);
                        split |= (dataFormula.SplitFlag(ref fn, 8) ? 8 : 0);
                        TypedDataArray arr;
                        // With the VAQL rule and a list of included data, the array is built from
                        // that list on the copied context with IncludedData cleared, and the
                        // context's disposition is then applied; otherwise the Unknown range of
                        // the original context is read.
                        if (func.Context[dt].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.VAQL) && func.Context[dt].IncludedData != null)
                        {
                            context.IncludedData = null;
                            arr = new TypedDataArray(context);
                            arr.AddRange(func.Context[dt].IncludedData);
                            arr.ApplyDisposition(context);
                        }
                        else
                        {
                            arr = new TypedDataArray(dataData.Range.Unknown, func.Context[dt], false, true, func);
                        }
                        bool tntcflag = arr.Any(x => x.IsTNTC());
                        if (tntcflag)
                        {
                            if (context.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) || context.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                            {
                                arr.ConvertTNTC(false);
                            }
                        }
                        TypedData avg;
                        // Seven-day ranges use the default average; all other ranges use the
                        // context's DataAvgType.
                        if (func.Context[dt].DataRangeType == dataFormula.Context.RangeType.SevenDay)
                        {
                            avg = arr.Avg();
                        }
                        else
                        {
                            avg = arr.Avg(func.Context[dt].DataAvgType);
                        }
                        // The array is emptied and refilled with only the average, tagged with the
                        // context's DataSource, so normalisation and the Max limit from the
                        // seventh argument operate on that single value.
                        arr.Clear();
                        arr.Add(avg.WithSource(func.Context[dt].DataSource));
                        arr.Normalize(func.Context[dt].DataMethod);
                        TypedDataArray sorted = arr.ToArrayLimit(func.Parameters[6].Value(dt), TypedDataArray.LimitType.Max);
                        // Case 0 returns how many entries survived the limit, 4 the whole-day
                        // offset of the selected entry's source time from the context date, 8 the
                        // entry itself with TNTC marking, and 12 the floored minutes of its
                        // TimeOfDayHourly. Cases 4 and 12 return Blank when the source has no
                        // time.
                        switch (split)
                        {
                            case 0:
                                result = new TypedData((double)sorted.Count);
                                break;
                            case 4:
                                TypedData avgtime = sorted.ElementAtOrDefault(index);
                                // Days truncates toward zero, so a source time 2.5 days after the
                                // context date gives 2, and one 1.5 days before it gives -1.
                                result = avgtime.Source.HasDateTime ? new TypedData((double)(avgtime.Source.DateTime - func.Context[dt].DateTime).Days) : TypedData.Blank;
                                break;
                            case 8:
                                result = sorted.ElementAtOrDefault(index);
                                if (tntcflag)
                                {
                                    if (result.IsBlank() || result.IsTNTC())
                                    {
                                        result = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                                    }
                                    else
                                    {
                                        result = new TypedData(result.Value, (TypedDataEx.ToResultType(result.Type) | TypedData.ResultType.GreaterThan).ToDataType());
                                    }
                                }
                                break;
                            case 12:
                                TypedData avgvalue = sorted.ElementAtOrDefault(index);
                                result = avgvalue.Source.HasDateTime ? new TypedData(Math.Floor(avgvalue.Source.DateTime.TimeOfDayHourly().TotalMinutes)) : TypedData.Blank;
                                break;
                            default:
                                result = TypedData.Blank;
                                break;
                        }
                    }
                    else
                    {
                        result = TypedData.Blank;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }
        /// <summary>
        /// Counts the periods of each date's context data that pass a minimum limit, and can
        /// instead return an offset, value or time of day for a selected period, chosen by flags
        /// packed into the fourth argument.
        /// </summary>
        private static void wV_CNT(Function func)
        {
            func.funcState = Function.State.Evaluated;
            // The first argument is taken as an LP before any count check. A query for a matching
            // hourly LP row is then run through FormulaSql, with bound parameters from the LP's
            // facility directory, location and parameter name.
            LP lp = func.Parameters[0].LP;
            string sql = "SELECT 1 FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND Hourly = 1";
            SqlParams param = new SqlParams(new[] {
                new ZendeLiaSqlParam("@facDir", lp.flp.facdir, SqlDbType.VarChar, false),
                new ZendeLiaSqlParam("@locName", lp.flp.location, SqlDbType.VarChar, false),
                new ZendeLiaSqlParam("@parName", lp.flp.parameter, SqlDbType.VarChar, false)
            });
            func.Formula.FormulaSql.ReadObject(sql, param);
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData result;
                List<Parameter> parameters = func.Parameters;
                // Seven parameters are required here, one fewer than wV_AVG, and the limit is the
                // sixth argument instead of the seventh.
                if (parameters.Count == 7)
                {
                    dataFormula.Context context = func.Context[dt];
                    int index = 0;
                    int fn = 0;
                    dataFormula.SplitInt32(parameters[3].Value(dt).ToInt32(), 256, ref index, ref fn);
                    if (index > 0)
                    {
                        index--;
                    }
                    int split = 0;
                    split |= (dataFormula.SplitFlag(ref fn, 4) ? 4 : 0);
                    split |= (dataFormula.SplitFlag(ref fn, 8) ? 8 : 0);
                    TypedDataArray.PeriodCountType periodType = 0;
                    // fn is switched on after both SplitFlag calls, which take it by ref, so the
                    // period code is read from whatever those calls leave. 0 is monthly, 1 weekly
                    // and 2 daily; any other value leaves periodType at the enum's zero value.
                    switch (fn)
                    {
                        case 0:
                            periodType = TypedDataArray.PeriodCountType.Monthly;
                            break;
                        case 1:
                            periodType = TypedDataArray.PeriodCountType.Weekly;
                            break;
                        case 2:
                            periodType = TypedDataArray.PeriodCountType.Daily;
                            break;
                    }
                    // Periods are built from the Unknown range, normalised with the context's
                    // DataMethod before period counting, then limited with LimitType.Min.
                    TypedDataArray periods = new TypedDataArray(dataData.Range.Unknown, context, false, false, func);
                    periods.Normalize(context.DataMethod);
                    periods.ApplyPeriodCount(context, periodType);
                    TypedDataArray sorted = periods.ToArrayLimit(parameters[5].Value(dt), TypedDataArray.LimitType.Min);
                    // The split cases match those of wV_AVG, except that value case 8 does no TNTC
                    // marking.
                    switch (split)
                    {
                        case 0:
                            result = new TypedData((double)sorted.Count);
                            break;
                        case 4:
                            TypedData periodcount = sorted.ElementAtOrDefault(index);
                            // The day offset here is measured from the per-date context date.
                            result = periodcount.Source.HasDateTime ? new TypedData((double)(periodcount.Source.DateTime - context.DateTime).Days) : TypedData.Blank;
                            break;
                        case 8:
                            result = sorted.ElementAtOrDefault(index);
                            break;
                        case 12:
                            TypedData minimum = sorted.ElementAtOrDefault(index);
                            result = minimum.Source.HasDateTime ? new TypedData(Math.Floor(minimum.Source.DateTime.TimeOfDayHourly().TotalMinutes)) : TypedData.Blank;
                            break;
                        default:
                            result = TypedData.Blank;
                            break;
                    }
                }
                else
                {
                    result = TypedData.Blank;
                }
                func.Value.Add(dt, result);
            }
        }

    }
}
