/*
 * Readiness checks for formula functions: each method takes a Function, inspects its Parameters,
 * and decides whether the function can move to the Defined state. LP parameters still in Initial
 * get a date range and are switched to GetData, while constants and blanks are marked HaveData at
 * once. Readiness is counted parameter by parameter and compared with an expected total. The
 * heavier checks also pad the parameter list with BLANK parameters to a fixed width, build one
 * dataFormula.Context per domain date in func.Context, and widen the first LP's DateRange to cover
 * every context window before setting it to GetData. Many methods only forward to another check,
 * so several function names share one set of rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ZendeLia.TypedDataArray;

namespace ZendeLia.Calculation
{
    public partial class InspectorFunctions
    {
        /// <summary>
        /// Treats parameter 0 as the LP to be read and the rest as settings. Once every other
        /// parameter is ready, it pads the list to five entries, builds one context per domain
        /// date, and records in parameter 0's DateRange the union of those windows. Until then it
        /// only prepares the other parameters, and funcState is left unchanged.
        /// </summary>
        private static void mM_STAT(Function func)
        {
            // Counts parameters other than index 0 that are ready to use. It must reach
            // Parameters.Count - 1 for the context-building step below to run.
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                switch (func.Parameters[idex].pType)
                {
                    case Parameter.Type.LP:
                        // Index 0 is the LP whose range this method computes itself, so it is
                        // neither counted nor given the formula's range here.
                        if (idex != 0 && func.Parameters[idex].pState == Parameter.State.HaveData)
                        {
                            arguments += 1;
                        }
                        if (idex != 0 && func.Parameters[idex].pState == Parameter.State.Initial)
                        {
                            // A later LP gets the whole formula range and is flagged for loading.
                            // It counts toward arguments only on a call made after its state has
                            // become HaveData.
                            func.Parameters[idex].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[idex].pState = Parameter.State.GetData;
                        }
                        break;
                    case Parameter.Type.Constant:
                        func.Parameters[idex].pState = Parameter.State.HaveData;
                        arguments += 1;
                        break;
                    case Parameter.Type.Blank:
                        func.Parameters[idex].pState = Parameter.State.HaveData;
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        // A nested function counts only after it has been Evaluated; Defined alone
                        // is not enough here, unlike in mMAX and the checks that share its
                        // pattern.
                        if (func.Parameters[idex].function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                }
            }
            // Both conditions are needed: parameter 0 must be an LP, and every other parameter
            // must be ready. For example, with four parameters, arguments must be 3.
            if (func.Parameters[0].pType == Parameter.Type.LP && arguments == func.Parameters.Count - 1)
            {
                LP parameterLP = func.Parameters[0].LP;
                // Cleared so the range becomes only the union of the per-date windows added in the
                // loop, not whatever range it held before.
                parameterLP.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                // A single copy of the formula context is reused across dates. Only its DateTime
                // is changed before each MonthRangeIntoContext call.
                dataFormula.Context context = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    List<string> list = func.ParametersToList(domainDate);
                    // The list and func.Parameters are padded together so that their indices stay
                    // aligned. With three entries a BLANK goes in at index 1 (count 4), and the
                    // next check then appends one at the end (count 5). With four entries only the
                    // trailing BLANK is added.
                    if (list.Count == 3)
                    {
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        list.Insert(1, null);
                    }
                    if (list.Count == 4)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        list.Add(null);
                    }
                    if (list.Count == 5)
                    {
                        context.DateTime = domainDate;
                        // MonthRangeIntoContext receives entries 2 and 4 along with the working
                        // context. Its result is then passed with entries 0 and 1 to
                        // SplitLPIntoContext, so a padded index 1 arrives there as null.
                        dataFormula.Context resultContext = dataFormula.SplitLPIntoContext(list[0], list[1], dataFormula.MonthRangeIntoContext(list[2], list[4], null, null, null, context));
                        func.Context.Add(domainDate, resultContext);
                        // Each date's window, from resultContext.DateTime to PriorTo, is added to
                        // parameter 0's range, so one load covers every domain date.
                        parameterLP.DateRange += new DateRange(new DateRangeInterval(resultContext.DateTime, resultContext.PriorTo));
                    }
                }
                // Parameter 0 is flagged for loading only after its range is complete, and the
                // function is marked Defined. On a later call the gate would rebuild func.Context
                // from scratch.
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Uses the same readiness rules as mM_GMEAN.
        /// </summary>
        private static void mM_STDEV(Function func)
        {
            InspectorFunctions.mM_GMEAN(func);
        }

        /// <summary>
        /// Uses the same readiness rules as mM_GMEAN.
        /// </summary>
        private static void mM_SUM(Function func)
        {
            InspectorFunctions.mM_GMEAN(func);
        }

        /// <summary>
        /// Follows the mM_STAT pattern with a seven-entry layout. It also derives a special rule
        /// for each date from the value of parameter 5.
        /// </summary>
        private static void mM_SUM2(Function func)
        {
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                switch (func.Parameters[idex].pType)
                {
                    case Parameter.Type.LP:
                        if (idex != 0 && func.Parameters[idex].pState == Parameter.State.HaveData)
                        {
                            arguments += 1;
                        }
                        if (idex != 0 && func.Parameters[idex].pState == Parameter.State.Initial)
                        {
                            func.Parameters[idex].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[idex].pState = Parameter.State.GetData;
                        }
                        break;
                    case Parameter.Type.Constant:
                        func.Parameters[idex].pState = Parameter.State.HaveData;
                        arguments += 1;
                        break;
                    case Parameter.Type.Blank:
                        func.Parameters[idex].pState = Parameter.State.HaveData;
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (func.Parameters[idex].function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                }
            }
            if (func.Parameters[0].pType == Parameter.Type.LP && arguments == func.Parameters.Count - 1)
            {
                LP parameterLP = func.Parameters[0].LP;
                parameterLP.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                dataFormula.Context context = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    List<string> list = func.ParametersToList(domainDate);
                    // Five entries get a trailing BLANK (count 6), and the next check then inserts
                    // one at index 1 (count 7). Six entries get only the BLANK at index 1. Any
                    // other count skips the date without adding a context.
                    if (list.Count == 5)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        list.Add(null);
                    }
                    if (list.Count == 6)
                    {
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        list.Insert(1, null);
                    }
                    if (list.Count == 7)
                    {
                        context.DateTime = domainDate;
                        int matrixA = 0;
                        int matrixB = 0;
                        // Parameter 5 is read after padding, so it refers to the padded layout.
                        // SplitInt32 fills matrixA and matrixB by reference; only matrixA is used
                        // below.
                        dataFormula.SplitInt32(func.Parameters[5].Value(domainDate).ToInt32(), 256, ref matrixA, ref matrixB);
                        // Entries 2, 6, 4, 3 and 5 go to MonthRangeIntoContext in that order, and
                        // entries 0 and 1 go to SplitLPIntoContext.
                        dataFormula.Context resultContext = dataFormula.SplitLPIntoContext(list[0], list[1], dataFormula.MonthRangeIntoContext(list[2], list[6], list[4], list[3], list[5], context));
                        // Only matrixA values 1, 2, 4 and 16 set SpecialRule. Values 64 and 256,
                        // and any value not listed, leave it as SplitLPIntoContext returned it.
                        switch(matrixA)
                        {
                            case 1:
                                resultContext.SpecialRule = SpecialRuleType.Num_LTHalf;
                                break;
                            case 2:
                                resultContext.SpecialRule = SpecialRuleType.VAQL;
                                break;
                            case 4:
                                resultContext.SpecialRule = SpecialRuleType.TNTC_63200;
                                break;
                            case 16:
                                resultContext.SpecialRule = SpecialRuleType.TNTC_20000;
                                break;
                            case 64:
                            case 256:
                                break;
                        }
                        func.Context.Add(domainDate, resultContext);
                        parameterLP.DateRange += new DateRange(new DateRangeInterval(resultContext.DateTime, resultContext.PriorTo));
                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }
        
        /// <summary>
        /// Forwards to mM_SUM, which itself forwards to mM_GMEAN.
        /// </summary>
        private static void mM_SUMH(Function func)
        {
            InspectorFunctions.mM_SUM(func);
        }

        /// <summary>
        /// Forwards to mM_SUM, which itself forwards to mM_GMEAN.
        /// </summary>
        private static void mM_TOTAL(Function func)
        {
            InspectorFunctions.mM_SUM(func);
        }

        /// <summary>
        /// Follows the mM_STAT pattern with a four-entry layout and no second LP slot. Parameter
        /// 2's value is remapped before it is passed on as a month setting.
        /// </summary>
        private static void mM_TYPE(Function func)
        {
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                switch (func.Parameters[idex].pType)
                {
                    case Parameter.Type.LP:
                        if (idex != 0 && func.Parameters[idex].pState == Parameter.State.HaveData)
                        {
                            arguments += 1;
                        }
                        if (idex != 0 && func.Parameters[idex].pState == Parameter.State.Initial)
                        {
                            func.Parameters[idex].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[idex].pState = Parameter.State.GetData;
                        }
                        break;
                    case Parameter.Type.Constant:
                        func.Parameters[idex].pState = Parameter.State.HaveData;
                        arguments += 1;
                        break;
                    case Parameter.Type.Blank:
                        func.Parameters[idex].pState = Parameter.State.HaveData;
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (func.Parameters[idex].function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                }
            }
            if (func.Parameters[0].pType == Parameter.Type.LP && arguments == func.Parameters.Count - 1)
            {
                LP parameterLP = func.Parameters[0].LP;
                parameterLP.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                dataFormula.Context context = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    List<string> list = func.ParametersToList(domainDate);
                    // A three-entry list gets a trailing BLANK so that index 3 exists. Any count
                    // other than three or four adds no context for that date.
                    if (list.Count == 3)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        list.Add(null);
                    }
                    if (list.Count == 4)
                    {
                        context.DateTime = domainDate;
                        // The value is read from parameter 2 for each date and remapped: 4 becomes
                        // 6 and 5 becomes 0, and any other value passes through. For example, a
                        // value of 5 is sent on as "0".
                        int month = func.Parameters[2].Value(domainDate).ToInt32();
                        if (month == 4)
                        {
                            month = 6;
                        }
                        else if (month == 5)
                        {
                            month = 0;
                        }
                        // Passes null where the other checks pass list[1], and passes the remapped
                        // number as text in MonthRangeIntoContext's third slot.
                        dataFormula.Context resultContext = dataFormula.SplitLPIntoContext(list[0], null, dataFormula.MonthRangeIntoContext(list[1], list[3], month.ToString(), null, null, context));
                        func.Context.Add(domainDate, resultContext);
                        parameterLP.DateRange += new DateRange(new DateRangeInterval(resultContext.DateTime, resultContext.PriorTo));
                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Shared by MAX, MIN and MOD. It prepares every parameter and marks the function Defined
        /// once at least two parameters are ready.
        /// </summary>
        private static void mMAX(Function func)
        {
            // With fewer than two parameters, the state is set to Defined before any counting. The
            // loop below still prepares whatever parameters exist.
            if (func.Parameters.Count < 2)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    case Parameter.Type.LP:
                        // An LP is counted whatever its state, so it need not be loaded yet. An
                        // Initial LP is given a new DateRange built from the formula's range and
                        // is flagged GetData.
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        // A nested function counts once it is Defined or Evaluated.
                        if (param.function.funcState == Function.State.Defined || 
                            param.function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                    case Parameter.Type.Constant:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // The Evaluated check stops a function that has already been computed from dropping
            // back to Defined. For example, three ready parameters on an unevaluated function give
            // Defined.
            if (arguments >= 2 && func.funcState != Function.State.Evaluated)
            {
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Uses the mMAX rules.
        /// </summary>
        private static void mMIN(Function func)
        {
            InspectorFunctions.mMAX(func);
        }

        /// <summary>
        /// Uses the mMAX rules.
        /// </summary>
        private static void mMOD(Function func)
        {
            InspectorFunctions.mMAX(func);
        }

        /// <summary>
        /// Uses the mMAX parameter handling, but it expects one or two parameters and requires all
        /// of them to be ready.
        /// </summary>
        private static void mMOY(Function func)
        {
            // Any count other than 1 or 2 sets Defined at once, before the parameters are
            // examined.
            if (func.Parameters.Count != 1 && func.Parameters.Count != 2)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                    case Parameter.Type.Constant:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // Unlike mMAX, this does not check for Evaluated, so a ready function is set to
            // Defined even if it was already Evaluated.
            if (arguments == func.Parameters.Count)
            {
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Uses the same readiness rules as mADD.
        /// </summary>
        private static void mMUL(Function func)
        {
            InspectorFunctions.mADD(func);
        }

        /// <summary>
        /// Same pattern as mMOY, for exactly one parameter.
        /// </summary>
        private static void mNOT(Function func)
        {
            if (func.Parameters.Count != 1)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                    case Parameter.Type.Constant:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // With a single parameter, this is true once that parameter is ready, counted by the
            // same rules as mMAX.
            if (arguments == 1)
            {
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Counts every parameter, including index 0, and requires all of them to be ready. It then
        /// pads the list to six and stores one context per domain date. If parameter 0 is a
        /// function, it runs that expression as a separate Formula and copies that formula's data
        /// into this one.
        /// </summary>
        private static void mOPTION(Function func)
        {
            if (func.Parameters.Count < 4 && func.Parameters.Count > 6)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                // For LPs, the Initial check runs first, so an LP seen for the first time is not
                // counted on the same call. It counts on a later call once its state is HaveData.
                if (func.Parameters[idex].pType == Parameter.Type.LP)
                {
                    if (func.Parameters[idex].pState == Parameter.State.Initial)
                    {
                        func.Parameters[idex].LP.DateRange = new DateRange(func.Formula.DateRange);
                        func.Parameters[idex].pState = Parameter.State.GetData;
                    }
                    if (func.Parameters[idex].pState == Parameter.State.HaveData)
                    {
                        arguments += 1;
                    }
                }
                if (func.Parameters[idex].pType == Parameter.Type.Constant)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Blank)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Function)
                {
                    // A function at index 0 is forced to Evaluated so that it passes the count. It
                    // is actually run further down, in its own Formula.
                    if (idex == 0) {
                        func.Parameters[0].function.funcState = Function.State.Evaluated;
                    }
                    if (func.Parameters[idex].function.funcState == Function.State.Evaluated)
                    {
                        arguments += 1;
                    }
                }
            }
            if (arguments == func.Parameters.Count)
            {
                _ = func.Formula.formulaFLP;
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                dataFormula.Context dateContext = new dataFormula.Context(func.Formula.Context);
                List<Parameter> parameters = func.Parameters;
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    List<string> values = func.ParametersToList(domainDate);
                    dateContext.DateTime = domainDate;
                    // Each date gets its own copy of dateContext taken after DateTime is set, so
                    // the stored contexts do not share the date being changed on the loop
                    // variable.
                    dataFormula.Context optionContext = new dataFormula.Context(dateContext);
                    // The parameter list is padded once: four parameters become six over the two
                    // checks, and five become six. On later dates the count is already six, so
                    // only the context is stored.
                    if (parameters.Count == 4)
                    {
                        parameters.Add(new Parameter("BLANK", func, func.Formula));
                        values.Add(null);
                    }
                    if (parameters.Count == 5)
                    {
                        parameters.Add(new Parameter("BLANK", func, func.Formula));
                        values.Add(null);
                    }
                    if (parameters.Count == 6)
                    {
                        func.Context.Add(domainDate, optionContext);
                    }
                }
                // Defined is set before the nested formula runs, so an exception from that formula
                // leaves this function Defined.
                func.funcState = Function.State.Defined;
                if (func.Parameters[0].pType == Parameter.Type.Function)
                {
                    _ = func.Parameters[0].function;
                    // The nested Formula spans this formula's begin and end dates and starts from
                    // dateContext. After the loop above, dateContext carries the DateTime of the
                    // last domain date, if there was one.
                    Formula formula = new Formula(func.Parameters[0].function.Expression, func.Formula.DateRange.BeginDate, func.Formula.DateRange.EndDate, dateContext);
                    // Keeps the nested formula's first function so that its state can stop the
                    // loop and it can replace parameter 0's function afterward.
                    Function function = formula.FunctionList[0];
                    // The loop stops when the formula finishes or when its first function reaches
                    // Defined; an exception ends the loop and is passed on to the caller.
                    while (!formula.Finished)
                    {
                        try
                        {
                            // Within each pass, Analyze comes before GetData, and Evaluate runs
                            // only if the first function has not reached Defined.
                            formula.Analyze();
                            formula.GetData();
                            if (function.funcState == Function.State.Defined)
                            {
                                break;
                            }
                            formula.Evaluate();
                        }
                        catch
                        {
                            throw;
                        }
                    }
                    // Parameter 0 now points at the function object from the nested formula, not
                    // the one originally parsed.
                    func.Parameters[0].function = function;
                    // Each data entry from the nested formula is copied into this formula's Data
                    // under the same key.
                    foreach (string item in formula.Data.Keys)
                    {
                        func.Formula.Data.Add(item, formula.Data[item]);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as mMOY, for exactly two parameters.
        /// </summary>
        private static void mOR(Function func)
        {
            if (func.Parameters.Count != 2)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                    case Parameter.Type.Constant:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            if (arguments == 2)
            {
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Uses the same readiness rules as mADD.
        /// </summary>
        private static void mPWR(Function func)
        {
            InspectorFunctions.mADD(func);
        }

        /// <summary>
        /// Treats parameter 0 as an LP read in calendar quarters. It accepts two or three
        /// parameters, pads to three, and moves each context's start back to the first month of its
        /// quarter.
        /// </summary>
        private static void mQ_CSUM(Function func)
        {
            List<Parameter> parameters = func.Parameters;
            // A count outside 2 to 3 sets Defined at once, but the gate below can still build
            // contexts.
            if (parameters.Count < 2 || parameters.Count > 3)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                if (func.Parameters[idex].pType == Parameter.Type.LP)
                {
                    if (idex != 0 && func.Parameters[idex].pState == Parameter.State.HaveData)
                    {
                        arguments += 1;
                    }
                    if (idex != 0 && func.Parameters[idex].pState == Parameter.State.Initial)
                    {
                        func.Parameters[idex].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[idex].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[idex].pType == Parameter.Type.Constant)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Blank)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Function && func.Parameters[idex].function.funcState == Function.State.Evaluated)
                {
                    arguments += 1;
                }
            }
            if (func.Parameters[0].pType == Parameter.Type.LP && arguments == func.Parameters.Count - 1)
            {
                LP parameterLP = func.Parameters[0].LP;
                parameterLP.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                _ = func.Formula.DateRange.BeginDate;
                dataFormula.Context context = new dataFormula.Context(func.Formula.Context);       
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    List<string> list = func.ParametersToList(domainDate);
                    // A two-entry call gets a BLANK at index 1, so the setting moves to index 2,
                    // which is the entry passed to MonthRangeIntoContext.
                    if (list.Count == 2)
                    {
                        parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        list.Insert(1, null);
                    }
                    if (list.Count == 3)
                    {
                        context.DateTime = domainDate;
                        dataFormula.Context resultContext = dataFormula.SplitLPIntoContext(list[0], list[1], dataFormula.MonthRangeIntoContext(list[2], null, null, null, null, context));
                        // Moves the start back to the first month of its quarter. For example,
                        // August gives (8 - 1) % 3 = 1, so the start moves back one month to July.
                        // December moves back two months to October, and January, April, July and
                        // October stay put. AddMonths keeps the day where it can; for example, May
                        // 31 becomes April 30.
                        resultContext.DateTime = resultContext.DateTime.AddMonths(-((resultContext.DateTime.Month - 1) % 3));
                        func.Context.Add(domainDate, resultContext);
                        parameterLP.DateRange += new DateRange(new DateRangeInterval(resultContext.DateTime, resultContext.PriorTo));
                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Same layout and padding as mQ_CSUM, but it passes "3" as MonthRangeIntoContext's second
        /// argument and keeps the context's DateTime as returned.
        /// </summary>
        private static void mQ_SUM(Function func)
        {
            List<Parameter> parameters = func.Parameters;
            if (parameters.Count < 2 || parameters.Count > 3)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                if (func.Parameters[idex].pType == Parameter.Type.LP)
                {
                    if (idex != 0 && func.Parameters[idex].pState == Parameter.State.HaveData)
                    {
                        arguments += 1;
                    }
                    if (idex != 0 && func.Parameters[idex].pState == Parameter.State.Initial)
                    {
                        func.Parameters[idex].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[idex].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[idex].pType == Parameter.Type.Constant)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Blank)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Function && func.Parameters[idex].function.funcState == Function.State.Evaluated)
                {
                    arguments += 1;
                }
            }
            if (func.Parameters[0].pType == Parameter.Type.LP && arguments == func.Parameters.Count - 1)
            {
                LP parameterLP = func.Parameters[0].LP;
                parameterLP.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                 _ = func.Formula.DateRange.BeginDate;
                dataFormula.Context context = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    List<string> list = func.ParametersToList(domainDate);
                    if (list.Count == 2)
                    {
                        parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        list.Insert(1, null);
                    }
                    if (list.Count == 3)
                    {
                        context.DateTime = domainDate;
                        // The literal "3" fills the slot that mM_STAT fills from list[4]. Only
                        // entries 0 to 2 come from the parameters.
                        dataFormula.Context resultContext = dataFormula.SplitLPIntoContext(list[0], list[1], dataFormula.MonthRangeIntoContext(list[2], "3", null, null, null, context));
                        func.Context.Add(domainDate, resultContext);
                        parameterLP.DateRange += new DateRange(new DateRangeInterval(resultContext.DateTime, resultContext.PriorTo));
                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Uses the same readiness rules as mCOS.
        /// </summary>
        private static void mRAND(Function func)
        {
            InspectorFunctions.mCOS(func);
        }

        /// <summary>
        /// Needs at least two parameters, and all of them, including index 0, must be ready before
        /// it marks the function Defined.
        /// </summary>
        private static void mRANGE(Function func)
        {
            if (func.Parameters.Count < 2)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                // Index 0 is treated like any other LP here. It counts only when HaveData, so the
                // first call, which moves Initial LPs to GetData, cannot yet set Defined.
                if (func.Parameters[idex].pType == Parameter.Type.LP)
                {
                    if (func.Parameters[idex].pState == Parameter.State.HaveData)
                    {
                        arguments += 1;
                    }
                    if (func.Parameters[idex].pState == Parameter.State.Initial)
                    {
                        func.Parameters[idex].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[idex].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[idex].pType == Parameter.Type.Constant)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Blank)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                // A nested function must be Evaluated to count.
                if (func.Parameters[idex].pType == Parameter.Type.Function && func.Parameters[idex].function.funcState == Function.State.Evaluated)
                {
                    arguments += 1;
                }
            }
            if (arguments == func.Parameters.Count)
            {
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Marks the function Defined once every parameter is ready by the mMAX rules. A
        /// one-parameter call gets a second parameter built from the text "0".
        /// </summary>
        private static void mROUND(Function func)
        {
            int arguments = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                    case Parameter.Type.Constant:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            if (arguments == func.Parameters.Count && func.funcState != Function.State.Evaluated)
            {
                // The extra parameter is added only when the state will be set to Defined, so a
                // call that is not yet ready leaves the list at one.
                if (func.Parameters.Count == 1)
                {
                    func.Parameters.Add(new Parameter("0", func, func.Formula));
                }
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Uses the same readiness rules as mCOS.
        /// </summary>
        private static void mSEC(Function func)
        {
            InspectorFunctions.mCOS(func);
        }

        /// <summary>
        /// Same pattern as mMOY, for exactly two parameters.
        /// </summary>
        private static void mSETVAR(Function func)
        {
            if (func.Parameters.Count != 2)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                    case Parameter.Type.Constant:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // Both parameters must be ready by the mMAX rules. A nested function that is only
            // Defined still counts.
            if (arguments == 2)
            {
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Uses the same readiness rules as mCOS.
        /// </summary>
        private static void mSIN(Function func)
        {
            InspectorFunctions.mCOS(func);
        }

        /// <summary>
        /// Uses the same readiness rules as mCOS.
        /// </summary>
        private static void mSQRT(Function func)
        {
            InspectorFunctions.mCOS(func);
        }

        /// <summary>
        /// Uses the same readiness rules as mADD.
        /// </summary>
        private static void mSUB(Function func)
        {
            InspectorFunctions.mADD(func);
        }

        /// <summary>
        /// Marks the function Defined when every parameter is ready by the mMAX rules, with no
        /// check on the number of parameters.
        /// </summary>
        private static void mSUM(Function func)
        {
            int arguments = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                    case Parameter.Type.Constant:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // An empty parameter list gives 0 == 0, so it is set to Defined unless it is already
            // Evaluated.
            if (func.Parameters.Count == arguments && func.funcState != Function.State.Evaluated)
            {
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Uses the same readiness rules as mCOS.
        /// </summary>
        private static void mTAN(Function func)
        {
            InspectorFunctions.mCOS(func);
        }

        /// <summary>
        /// Accepts one or two parameters. A one-parameter call is padded with a BLANK once every
        /// parameter is ready, so later steps always see two.
        /// </summary>
        private static void mTYPE(Function func)
        {
            // More than two parameters sets Defined before counting. Counting still runs and may
            // set it again.
            if (func.Parameters.Count > 2)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        arguments += 1;
                        break;
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                        {
                            arguments += 1;
                        }
                        break;
                    case Parameter.Type.Constant:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        arguments += 1;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            if (arguments == func.Parameters.Count)
            {
                // The BLANK is added only on the call that reaches Defined, after the count. A
                // later call therefore sees two parameters.
                if (func.Parameters.Count == 1)
                {
                    func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                }
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Follows the mM_STAT pattern with an eight-entry layout. It derives its month settings
        /// and special rule by splitting the values of parameters 3 and 5, and it applies
        /// ContextApplyFwa to each context.
        /// </summary>
        private static void mV_AVG(Function func)
        {
            if (func.Parameters.Count < 6 || func.Parameters.Count > 8)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                // LP arguments are counted here only when loaded; those after the first are
                // requested for loading on first sight.
                if (func.Parameters[idex].pType == Parameter.Type.LP &&
                    (idex != 0 && func.Parameters[idex].pState == Parameter.State.HaveData))
                {
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.LP &&
                    (idex != 0 && func.Parameters[idex].pState == Parameter.State.Initial))
                {
                    func.Parameters[idex].LP.DateRange = func.Formula.DateRange;
                    func.Parameters[idex].pState = Parameter.State.GetData;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Constant)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Blank)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Function && func.Parameters[idex].function.funcState == Function.State.Evaluated)
                {
                    arguments += 1;
                }
            }
            if (func.Parameters[0].pType == Parameter.Type.LP && arguments == func.Parameters.Count - 1)
            {
                LP parameterLP = func.Parameters[0].LP;
                parameterLP.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                dataFormula.Context context = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    List<string> list = func.ParametersToList(domainDate);
                    // Six entries get a trailing BLANK (count 7), and the next check then inserts
                    // one at index 1 (count 8). Seven entries get only the BLANK at index 1.
                    if (list.Count == 6)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        list.Add(null);
                    }
                    if (list.Count == 7)
                    {
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        list.Insert(1, null);
                    }
                    if (list.Count == 8)
                    {
                        // A last entry whose text is "BLANK" is turned into null, matching the
                        // null put in place by padding.
                        if (list[7] == "BLANK")
                        {
                            list[7] = null;
                        }
                        int matrixA = 0;
                        int matrixB = 0;
                        int matrixC = 0;
                        // Parameter 3's value is split first. matrixB then passes through two
                        // SplitFlag calls, and the value left in it is sent as text to
                        // MonthRangeIntoContext. The second SplitInt32 call sets matrixA again
                        // from parameter 5, so the switch below uses parameter 5's value.
                        dataFormula.SplitInt32(func.Parameters[3].Value(domainDate).ToInt32(), 256, ref matrixA, ref matrixB);
                        dataFormula.SplitFlag(ref matrixB, 4);
                        dataFormula.SplitFlag(ref matrixB, 8);
                        dataFormula.SplitInt32(func.Parameters[5].Value(domainDate).ToInt32(), 256, ref matrixA, ref matrixC);
                        context.DateTime = domainDate;
                        // MonthRangeIntoContext receives entries 2, 7 and 4, then the adjusted
                        // matrixB as text, then entry 5. Its result goes with entries 0 and 1 into
                        // SplitLPIntoContext.
                        dataFormula.Context resultContext = dataFormula.SplitLPIntoContext(list[0], list[1],
                            dataFormula.MonthRangeIntoContext(
                                                              list[2], list[7], list[4],
                                                              matrixB.ToString(), list[5], context));
                        // ContextApplyFwa is applied to the context before the special rule is set
                        // and before the context is stored or used to widen parameter 0's range.
                        dataFormula.ContextApplyFwa(resultContext);
                        // Only 1, 2, 4 and 16 set SpecialRule. Values 64 and 256, and any value
                        // not listed, leave it unchanged.
                        switch(matrixA)
                        {
                            case 1:
                                resultContext.SpecialRule = SpecialRuleType.Num_LTHalf;
                                break;
                            case 2:
                                resultContext.SpecialRule = SpecialRuleType.VAQL;
                                break;
                            case 4:
                                resultContext.SpecialRule = SpecialRuleType.TNTC_63200;
                                break;
                            case 16:
                                resultContext.SpecialRule = SpecialRuleType.TNTC_20000;
                                break;
                            case 64:
                            case 256:
                                break;
                        }
                        func.Context.Add(domainDate, resultContext);
                        parameterLP.DateRange += new DateRange(new DateRangeInterval(resultContext.DateTime, resultContext.PriorTo));
                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Same readiness gate as mV_AVG for five or six parameters. It pads func.Parameters to
        /// seven once before the date loop, and its contexts carry no special rule.
        /// </summary>
        private static void mV_CNT(Function func)
        {
            // A count outside 5 to 6 sets Defined at once, but the gate below still decides
            // whether contexts are built.
            if (func.Parameters.Count < 5 || func.Parameters.Count > 6)
            {
                func.funcState = Function.State.Defined;
            }
            int arguments = 0;
            for (int idex = 0; idex < func.Parameters.Count; idex++)
            {
                if (func.Parameters[idex].pType == Parameter.Type.LP &&
                    (idex != 0 && func.Parameters[idex].pState == Parameter.State.HaveData))
                {
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.LP &&
                    (idex != 0 && func.Parameters[idex].pState == Parameter.State.Initial))
                {
                    func.Parameters[idex].LP.DateRange = func.Formula.DateRange;
                    func.Parameters[idex].pState = Parameter.State.GetData;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Constant)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Blank)
                {
                    func.Parameters[idex].pState = Parameter.State.HaveData;
                    arguments += 1;
                }
                if (func.Parameters[idex].pType == Parameter.Type.Function && func.Parameters[idex].function.funcState == Function.State.Evaluated)
                {
                    arguments += 1;
                }
            }
            if (func.Parameters[0].pType == Parameter.Type.LP && arguments == func.Parameters.Count - 1)
            {
                LP flp = func.Parameters[0].LP;
                 _ = flp.flp;
                LP parameterLP = func.Parameters[0].LP;
                parameterLP.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                dataFormula.Context context = new dataFormula.Context(func.Formula.Context);
                List<Parameter> parameters = func.Parameters;
                // Five parameters get a BLANK at index 1 and another at the end, giving seven. The
                // next check then no longer matches.
                if (parameters.Count == 5)
                {
                    parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                    parameters.Add(new Parameter("BLANK", func, func.Formula));
                }
                // With six parameters, an LP at index 1 means that slot is filled, so the BLANK
                // goes at the end. Otherwise the BLANK goes in at index 1. Either way the count
                // becomes seven.
                if (parameters.Count == 6)
                {
                    if (parameters[1].pType == Parameter.Type.LP)
                    {
                        parameters.Add(new Parameter("BLANK", func, func.Formula));
                    }
                    else
                    {
                        parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                    }
                }
                foreach (DateTime domainDate in func.Formula.DomainDates)
                {
                    List<string> values = func.ParametersToList(domainDate);
                    int matrixA = 0;
                    int matrixB = 0;
                    // Parameter 3 is read after padding. matrixB is passed through two SplitFlag
                    // calls, and its remaining value goes to MonthRangeIntoContext as text.
                    dataFormula.SplitInt32(parameters[3].Value(domainDate).ToInt32(), 256, ref matrixA, ref matrixB);
                    dataFormula.SplitFlag(ref matrixB, 4);
                    dataFormula.SplitFlag(ref matrixB, 8);
                    context.DateTime = domainDate;
                    // Values 2, 6 and 4, then matrixB, set the month range, with null in the fifth
                    // slot. Values 0 and 1 go to SplitLPIntoContext.
                    dataFormula.Context resultContext = dataFormula.SplitLPIntoContext(values[0], values[1],
                        dataFormula.MonthRangeIntoContext(values[2], values[6], values[4], matrixB.ToString(), null, context));
                    dataFormula.ContextApplyFwa(resultContext);
                    func.Context.Add(domainDate, resultContext);
                    // Every domain date adds a context and a window here. There is no count check
                    // inside this loop, because padding was done once before it.
                    parameterLP.DateRange += new DateRange(new DateRangeInterval(resultContext.DateTime, resultContext.PriorTo));
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }
    }
}
