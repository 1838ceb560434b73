using System;
using System.Collections.Generic;

namespace ZendeLia.Calculation
{

    public partial class InspectorFunctions
    {
        #region DLL Functions - Member Methods

        /// <summary>
        /// Prepares per-date contexts for a count over the first parameter's LP. Parameter 0 is the
        /// LP being evaluated and is never counted as good, so the function is defined only when
        /// every other parameter is ready. If anything is still loading, the method returns with
        /// funcState unchanged and is expected to run again once the data arrives.
        /// </summary>
        private static void mM_COUNTH(Function func)
        {
            // Counts parameters other than position 0 that are ready. It is compared against
            // Parameters.Count - 1 because position 0 is excluded.
            int numGoodContexts = 0;

            for (int paramPos = 0; paramPos < func.Parameters.Count; paramPos++)
            {
                // Determine how many parameters have good data to use as 
                // context contributors with which to populate each Datetime.
                // parameters that contribute for specific dates are checked too.
                switch (func.Parameters[paramPos].pType)
                {
                    // An LP at position 0 is skipped by both checks below. Its date range is built
                    // from the per-date contexts and is only flagged for loading at the end.
                    case Parameter.Type.LP:
                        // increment numGood if LP has enough data
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.HaveData))
                        {
                            numGoodContexts++;
                        }
                        // get data for the other LPs if needed
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.Initial))
                        {
                            // This assigns the formula's DateRange object itself rather than a
                            // copy. Any later change through either reference is seen by both.
                            func.Parameters[paramPos].LP.DateRange = func.Formula.DateRange;
                            // GetData is not counted as good. The function therefore stays
                            // undefined on this pass and is re-run after the LP is loaded.
                            func.Parameters[paramPos].pState = Parameter.State.GetData;
                        }
                        break;

                    // Constants and blanks are ready at once. Marking them HaveData here lets
                    // later passes count them without reloading.
                    case Parameter.Type.Constant:
                        //  increment numGood if constant
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Blank:
                        //  increment numGood if Null value
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    // Only Evaluated counts here, whereas mM_DATE also accepts Defined. A nested
                    // function that is merely defined keeps this one waiting.
                    case Parameter.Type.Function:
                        // increment numGood if function has been evaluated
                        if (func.Parameters[paramPos].function.funcState == Function.State.Evaluated)
                        {
                            numGoodContexts++;
                        }
                        break;
                }
            }

            // if we have all constants and one lp, we are done
            if (func.Parameters[0].pType == Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 1))
            {

                // The overall LP's range is reset and then rebuilt as the union of every per-date
                // window. This makes it load exactly the readings the contexts need.
                LP firstLP = func.Parameters[0].LP;     // Overall LP of the function
                firstLP.DateRange = new DateRange();

                // The context map is rebuilt on every successful pass. Contexts from an earlier
                // pass never survive.
                func.Context = new Dictionary<DateTime, dataFormula.Context>(); // Allocate space for a Context to match each datetime in the context function's DomainDates

                // One shared context object is reused for all dates, and only DateTime is changed
                // per date. This relies on MonthRangeIntoContext/SplitLPIntoContext returning a
                // distinct context for each call.
                dataFormula.Context newContext = new dataFormula.Context(func.Formula.Context); // Contains properties that do not change each loop

                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    // Returns the parameters as strings for this date. A count other than 2 or 3
                    // produces no context for that date.
                    List<string> strParameters = func.ParametersToList(dt);

                    // Two arguments means the trailing option was omitted. For example, [LP, T1]
                    // becomes [LP, T1, null].
                    if (strParameters.Count == 2)
                    {
                        // Add one BLANK parameter at the end  default values T1,T2,',E'
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        // func.Parameters grows too, so on the next date ParametersToList should
                        // already return 3 entries and this branch is skipped.
                        strParameters.Add(null);


                    }


                    // The layout is [LP, month-range arg, month-range arg]. Positions 1 and 2 feed
                    // MonthRangeIntoContext, and position 0 is split into the LP context.
                    if (strParameters.Count == 3)
                    {

                        // Found all the necessary items.  Evaluate Datetime

                        newContext.DateTime = (dt);
                        dataFormula.Context dtContext = dataFormula.SplitLPIntoContext(strParameters[0], null, dataFormula.MonthRangeIntoContext(strParameters[1], strParameters[2], null, null, null, newContext));

                        // Dictionary.Add throws if DomainDates contains the same date twice.
                        func.Context.Add(dt, dtContext);


                        // The interval runs from the context's DateTime to PriorTo. The union over
                        // all dates becomes the load range of the overall LP.
                        firstLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.DateTime, dtContext.PriorTo)));
                    }
                }

                // Only now is the main LP asked for data, using the range just accumulated.
                func.Parameters[0].pState = Parameter.State.GetData; // The overall LP needs data
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Marks DATE as defined once every parameter is an LP, a constant, a blank, or a defined
        /// or evaluated function. No per-date contexts are built here.
        /// </summary>
        private static void mM_DATE(Function func)
        {
            int numGoodContexts = 0;

            // Unlike the other methods, an LP at any position, including position 0, counts as
            // good as soon as it is requested. The comparison is therefore against the full Count.
            foreach (Parameter param in func.Parameters)
            {
                    // Determine how many parameters have good data to use as 
                    // context contributors with which to populate each Datetime.
                    // parameters that contribute for specific dates are checked too.
                    switch (param.pType)
                    {
                        case Parameter.Type.LP:
                            // Each LP is requested only once. An LP already in GetData or HaveData
                            // keeps its existing range.
                            if (param.pState == Parameter.State.Initial)
                            {
                                // get data for LP if needed
                                param.LP.DateRange = new DateRange(func.Formula.DateRange);
                                // The range is a copy of the formula's range, so later edits to
                                // the LP range leave the formula untouched.
                                param.pState = Parameter.State.GetData;
                            }

                            numGoodContexts++; // increment numGood for LP
                            break;

                        case Parameter.Type.Function:
                            // Defined is enough for a nested function here. The other functions in
                            // this file wait for Evaluated.
                            if (param.function.funcState == Function.State.Evaluated || param.function.funcState == Function.State.Defined)
                            {

                                numGoodContexts++;// increment numGood if function is defined or evaluated

                            }
                            break;
                        case Parameter.Type.Constant:
                            //  increment numGood if constant
                            numGoodContexts++;
                            param.pState = Parameter.State.HaveData;
                            break;
                            
                        case Parameter.Type.Blank:
                            //  increment numGood if Null value
                            numGoodContexts++;
                            param.pState = Parameter.State.HaveData;
                            break;

                        // Any other parameter type is not counted, which keeps the function
                        // undefined.
                        default:
                            break;
                    }
  
            }
            // if we have LPs and all the other parameters are constant or function
            // that are defined or evaluated, Function's state is defined 

            if (numGoodContexts == func.Parameters.Count)
            {
                // If the counts do not match, funcState is left as it was rather than being reset.
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Builds per-date contexts for a geometric mean. The target layout is [LP, option or
        /// second LP, month-range arg, month-range arg]. Missing options are padded with BLANKs
        /// before the contexts are built.
        /// </summary>
        private static void mM_GMEAN(Function func)
        {
            // Readiness counts exclude position 0, as in mM_COUNTH.
            int numGoodContexts = 0;

            for (int paramPos = 0; paramPos < func.Parameters.Count; paramPos++)
            {
                // Determine how many parameters have good data to use as 
                // context contributors with which to populate each Datetime.
                // parameters that contribute for specific dates are checked too.
                switch (func.Parameters[paramPos].pType)
                {
                    case Parameter.Type.LP:
                        // increment numGood if LP has enough data
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.HaveData))
                        {
                            numGoodContexts++;
                        }
                        // get data for the other LPs if needed
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.Initial))
                        {
                            // This shares the formula's DateRange instance and does not copy it.
                            func.Parameters[paramPos].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[paramPos].pState = Parameter.State.GetData;
                        }
                        break;

                    case Parameter.Type.Constant:
                        //  increment numGood if constant
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Blank:
                        //  increment numGood if Null value
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Function:
                        // increment numGood if function has been evaluated
                        if (func.Parameters[paramPos].function.funcState == Function.State.Evaluated)
                        {
                            numGoodContexts++;
                        }
                        break;
                }
            }

            // if we have all constants and one lp, we are done
            if (func.Parameters[0].pType == Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 1))
            {

                // The overall LP's range is rebuilt from the per-date windows computed below.
                LP firstLP = func.Parameters[0].LP;     // Overall LP of the function
                firstLP.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, dataFormula.Context>(); // Allocate space for a Context to match each datetime in the context function's DomainDates

                dataFormula.Context newContext = new dataFormula.Context(func.Formula.Context); // Contains properties that do not change each loop

                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    // The list can have 2, 3 or 4 entries. The padding steps run in sequence, so a
                    // 2-entry list reaches 4 within the same iteration.
                    List<string> strParameters = func.ParametersToList(dt);

                    // Two arguments get two BLANKs, one at position 1 and one at the end. For
                    // example, [LP, T1] becomes [LP, null, T1, null].
                    if (strParameters.Count == 2)
                    {
                        // add two BLANKs

                        // Insert one BLANK parameter at address 1 (NC- second position)  default values T1,T2,',E'
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        // The string list and func.Parameters receive the same insertions. This
                        // keeps the indexes of the two lists aligned.
                        strParameters.Insert(1, null);
                        // Insert one BLANK parameter at the address at the end 6 (NC- after LOCATION CODE(T4) a) default values T1,T2,',E',Location Index
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        strParameters.Add(null);

                    }


                    // With three arguments, the layout is decided by whether position 1 holds an
                    // LP expression.
                    if (strParameters.Count == 3)
                    {
                        // insert BLANK depends on the third parameter, if it's LP, add BLANK at the end, 
                        // otherwise insert one BLANK at the position one (NC- options and LOCATION INDEX)  a) default values T2,',E',Location Index
                        if (!String.IsNullOrEmpty(strParameters[1]) && strParameters[1].StartsWith("LP("))
                        {
                            // Insert one BLANK parameter at the third position (NC - location index)  b) default values T2,',E' and set up 2 param values
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                            strParameters.Add(null);
                        }
                        else
                        {
                            // Otherwise position 1 is a month-range argument, so a BLANK option is
                            // inserted ahead of it. For example, [LP, T1, T2] becomes [LP, null,
                            // T1, T2].
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            strParameters.Insert(1, null);
                        }

                    }
                    // Counts other than 4 after padding give no context for this date and add
                    // nothing to the LP range.
                    if (strParameters.Count == 4)
                    {

                        // Found all the necessary items.  Evaluate Datetime

                        newContext.DateTime = (dt);
                        // Position 1 is passed as the second LP or options string. It may be null
                        // when a BLANK was inserted.
                        dataFormula.Context dtContext = dataFormula.SplitLPIntoContext(strParameters[0], strParameters[1], dataFormula.MonthRangeIntoContext(strParameters[2], strParameters[3], null, null, null, newContext));

                        func.Context.Add(dt, dtContext);


                        firstLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.DateTime, dtContext.PriorTo)));
                    }
                }

                // Data is requested for the main LP only. A second LP at position 1 must already
                // have been loaded to pass the readiness check.
                func.Parameters[0].pState = Parameter.State.GetData; // The overall LP needs data
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Builds per-date contexts for a maximum. The target layout has 7 slots: [LP, option,
        /// month arg, packed flags, arg, packed value, trailing arg]. Position 3 carries special
        /// and Fwa flags, and position 5 carries special and "odd" values.
        /// </summary>
        private static void mM_MAX(Function func)
        {
            int numGoodContexts = 0;

            for (int paramPos = 0; paramPos < func.Parameters.Count; paramPos++)
            {
                // Determine how many parameters have good data to use as 
                // context contributors with which to populate each Datetime.
                // parameters that contribute for specific dates are checked too.
                switch (func.Parameters[paramPos].pType)
                {
                    // Position 0 is excluded from readiness, as in the other aggregate functions.
                    case Parameter.Type.LP:
                        // increment numGood if LP has enough data
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.HaveData))
                        {
                            numGoodContexts++;
                        }
                        // get data for the other LPs if needed
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.Initial))
                        {
                            func.Parameters[paramPos].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[paramPos].pState = Parameter.State.GetData;
                        }
                        break;

                    case Parameter.Type.Constant:
                        //  increment numGood if constant
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Blank:
                        //  increment numGood if Null value
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Function:
                        // increment numGood if function has been evaluated
                        if (func.Parameters[paramPos].function.funcState == Function.State.Evaluated)
                        {
                            numGoodContexts++;
                        }
                        break;
                }
            }

            // if we have all constants and one lp, we are done
            if (func.Parameters[0].pType == Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 1))
            {

                LP firstLP = func.Parameters[0].LP;     // Overall LP of the function
                firstLP.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, dataFormula.Context>(); // Allocate space for a Context to match each datetime in the context function's DomainDates

                dataFormula.Context newContext = new dataFormula.Context(func.Formula.Context); // Contains properties that do not change each loop

                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> strParameters = func.ParametersToList(dt);

                    // Five arguments are padded at the end first, then at position 1, so a 5-entry
                    // list reaches 7 in one iteration.
                    if (strParameters.Count == 5)
                    {

                        // Insert one BLANK parameter at the position 6 (NC- odds and ends)  a) default values T1,T2,',E',,'@'
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        strParameters.Add(null);
                    }
                    // A 6-entry list always gets its BLANK at position 1, even if the list arrived
                    // with 6 entries.
                    if (strParameters.Count == 6)
                    {
                        // Insert one BLANK parameter at the position 2 (NC- options)  a) default values T2,',',E',,'@'
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        strParameters.Insert(1, null);
                    }


                    // Indexes 3 and 5 are read from func.Parameters, not from strParameters. Both
                    // lists must stay aligned after padding.
                    if (strParameters.Count == 7)
                    {

                        // Found all the necessary items.  Evaluate Datetime

                        newContext.DateTime = (dt);
                        // special is written by both SplitInt32 calls. The value taken from
                        // position 5 overwrites the one from position 3, so only the last split
                        // sets the special rule.
                        int special = 0, fwa = 0, odd = 0;


                        // The value is split around 256 into special and Fwa parts. The exact
                        // split is defined by SplitInt32.
                        dataFormula.SplitInt32(func.Parameters[3].Value(dt).ToInt32(), 256, ref special, ref fwa);
                        // SplitFlag is applied for the bits 4, 8 and 16 of the Fwa part. The
                        // results from these calls are not kept here.
                        dataFormula.SplitFlag(ref fwa, 4);
                        dataFormula.SplitFlag(ref fwa, 8);
                        dataFormula.SplitFlag(ref fwa, 16);

                        dataFormula.SplitInt32(func.Parameters[5].Value(dt).ToInt32(), 256, ref special, ref odd);

                        // Fwa and odd are passed as decimal strings. Position 4 supplies the
                        // middle argument, and position 6 supplies the trailing argument.
                        dataFormula.Context dtContext = dataFormula.SplitLPIntoContext(strParameters[0], strParameters[1], dataFormula.MonthRangeIntoContext(strParameters[2], strParameters[6], strParameters[4], fwa.ToString(), odd.ToString(), newContext));

                        // Fwa adjustments are applied after the context is built, so they act on
                        // the final date window.
                        dataFormula.ContextApplyFwa(dtContext);

                        // Only the values 0, 1, 2, 4 and 16 are recognised. Any other value leaves
                        // SpecialRule at whatever the context already holds.
                        switch (special)
                        {
                            case 0:
                                break;
                            case 1:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.Num_LTHalf;
                                break;
                            case 2:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.VAQL;
                                break;
                            case 4:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_63200;
                                break;
                            case 16:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_20000;
                                break;
                        }

                        // Dictionary.Add throws on duplicate dates in DomainDates.
                        func.Context.Add(dt, dtContext);


                        // The overall LP's load range grows to cover this date's window.
                        firstLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.DateTime, dtContext.PriorTo)));
                    }
                }

                func.Parameters[0].pState = Parameter.State.GetData; // The overall LP needs data
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Builds per-date contexts for a median. The 7-slot layout is [LP, option, month arg, fwa,
        /// "0"-default slot, arg, trailing]. Unlike MAX, the strings at positions 3, 4 and 5 are
        /// passed directly without bit splitting.
        /// </summary>
        private static void mM_MED(Function func)
        {
            int numGoodContexts = 0;

            for (int paramPos = 0; paramPos < func.Parameters.Count; paramPos++)
            {
                // Determine how many parameters have good data to use as 
                // context contributors with which to populate each Datetime.
                // parameters that contribute for specific dates are checked too.
                switch (func.Parameters[paramPos].pType)
                {
                    case Parameter.Type.LP:
                        // increment numGood if LP has enough data
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.HaveData))
                        {
                            numGoodContexts++;
                        }
                        // get data for the other LPs if needed
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.Initial))
                        {
                            func.Parameters[paramPos].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[paramPos].pState = Parameter.State.GetData;
                        }
                        break;

                    case Parameter.Type.Constant:
                        //  increment numGood if constant
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Blank:
                        //  increment numGood if Null value
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Function:
                        // increment numGood if function has been evaluated
                        if (func.Parameters[paramPos].function.funcState == Function.State.Evaluated)
                        {
                            numGoodContexts++;
                        }
                        break;
                }
            }

            // if we have all constants and one lp, we are done
            if (func.Parameters[0].pType == Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 1))
            {

                LP firstLP = func.Parameters[0].LP;     // Overall LP of the function
                firstLP.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, dataFormula.Context>(); // Allocate space for a Context to match each datetime in the context function's DomainDates

                dataFormula.Context newContext = new dataFormula.Context(func.Formula.Context); // Contains properties that do not change each loop

                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> strParameters = func.ParametersToList(dt);

                    // Four arguments get a BLANK option, a constant 0 and a trailing BLANK. For
                    // example, [LP, a, b, c] becomes [LP, null, a, b, "0", c, null].
                    if (strParameters.Count == 4)
                    {

                        // Insert one BLANK parameter at the position 2 (NC- default options) default values T2,',',E',,,,
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        strParameters.Insert(1, null);
                        // Insert one constant parameter 0 at the position 5 (NC- default Fwa) default values T2,',',E',0,,,
                        func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                        strParameters.Insert(4, "0");
                        // Insert one BLANK parameter at the position 7 (NC- default Odds and End) default values T2,',',E',0,BLANK,BLANK, default '@' should be at position 7
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        strParameters.Add(null);

                    }
                    // With five arguments, the padding depends on whether position 1 already holds
                    // an LP.
                    if (strParameters.Count == 5)
                    {
                        // insert BLANK depends on the third parameter, if it's LP, add BLANK and constant 0 at the end, 
                        // otherwise insert one BLANK at the position one (NC- options and LOCATION INDEX)  default values T2,',T1,NULL,Fwa,Odds'@'


                        if (!String.IsNullOrEmpty(strParameters[1]) && strParameters[1].StartsWith("LP("))
                        {
                            // Insert one BLANK parameter at the position 7 (NC- default Odds and End)
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                            strParameters.Add(null);

                            // Insert one constant at position 5 (for NC- default Fwa) default values T2,',',E',0,BLANK,'@'
                            func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                            strParameters.Insert(4, "0");
                        }
                        else
                        {
                            // Non-LP position 1 gets a BLANK option, followed by the constant 0 at
                            // position 4, which is counted after that insert.
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            strParameters.Insert(1, null);

                            // Insert one constant parameter 0 at the position 5 (NC- default Fwa) default values T2,',',E',0,,,
                            func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                            strParameters.Insert(4, "0");
                        }

                    }

                    // This step runs even after the 5-entry step has already produced 7 entries.
                    // It only acts when exactly 6 entries arrive from the caller.
                    if (strParameters.Count == 6)
                    {
                        //  insert BLANK depends on the third parameter, if it's not LP, add BLANK at position one (NC- options and LOCATION INDEX)
                        // insert constant 0 at the position 5 (NC- default Fwa) default values T2, TNum, ',E', 0, ,'@'
                        if (!String.IsNullOrEmpty(strParameters[1]) && strParameters[1].StartsWith("LP("))
                        {
                            // insert constant 0 at the position 5 (NC- default Fwa)
                            func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                            strParameters.Insert(4, "0");
                        }
                        else
                        {
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            strParameters.Insert(1, null);
                        }
                    }

                    // Positions 3, 4 and 5 go straight to MonthRangeIntoContext as strings. No
                    // special rule is set for MED.
                    if (strParameters.Count == 7)
                    {

                        // Found all the necessary items.  Evaluate Datetime

                        newContext.DateTime = (dt);

                        dataFormula.Context dtContext = dataFormula.SplitLPIntoContext(strParameters[0], strParameters[1], dataFormula.MonthRangeIntoContext(strParameters[2], strParameters[6], strParameters[4], strParameters[3], strParameters[5], newContext));

                        // Fwa is applied after the context exists, as in MAX.
                        dataFormula.ContextApplyFwa(dtContext);


                        func.Context.Add(dt, dtContext);


                        firstLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.DateTime, dtContext.PriorTo)));
                    }
                }

                func.Parameters[0].pState = Parameter.State.GetData; // The overall LP needs data
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Builds per-date contexts for a minimum. The padding and flag decoding are identical to
        /// mM_MAX, and the same 7-slot layout applies.
        /// </summary>
        private static void mM_MIN(Function func)
        {
            int numGoodContexts = 0;

            for (int paramPos = 0; paramPos < func.Parameters.Count; paramPos++)
            {
                // Determine how many parameters have good data to use as 
                // context contributors with which to populate each Datetime.
                // parameters that contribute for specific dates are checked too.
                switch (func.Parameters[paramPos].pType)
                {
                    case Parameter.Type.LP:
                        // increment numGood if LP has enough data
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.HaveData))
                        {
                            numGoodContexts++;
                        }
                        // get data for the other LPs if needed
                        if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.Initial))
                        {
                            func.Parameters[paramPos].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[paramPos].pState = Parameter.State.GetData;
                        }
                        break;

                    case Parameter.Type.Constant:
                        //  increment numGood if constant
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Blank:
                        //  increment numGood if Null value
                        func.Parameters[paramPos].pState = Parameter.State.HaveData;
                        numGoodContexts++;
                        break;

                    case Parameter.Type.Function:
                        // increment numGood if function has been evaluated
                        if (func.Parameters[paramPos].function.funcState == Function.State.Evaluated)
                        {
                            numGoodContexts++;
                        }
                        break;
                }
            }

            // if we have all constants and one lp, we are done
            if (func.Parameters[0].pType == Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 1))
            {

                LP firstLP = func.Parameters[0].LP;     // Overall LP of the function
                firstLP.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, dataFormula.Context>(); // Allocate space for a Context to match each datetime in the context function's DomainDates

                dataFormula.Context newContext = new dataFormula.Context(func.Formula.Context); // Contains properties that do not change each loop

                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> strParameters = func.ParametersToList(dt);

                    // Five arguments get a trailing BLANK, then fall through to the 6-entry step
                    // below.
                    if (strParameters.Count == 5)
                    {

                        // Insert one BLANK parameter at the position 6 (NC- odds and ends)  a) default values T1,T2,',E',Fwa,'@'
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        strParameters.Add(null);
                    }
                    // A 6-entry list always receives its BLANK at position 1.
                    if (strParameters.Count == 6)
                    {
                        // Insert one BLANK parameter at the position 2 (NC- options)  a) default values T2,',',E',Fwa,'@'
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        strParameters.Insert(1, null);
                    }


                    // Positions 3 and 5 are read as integers from func.Parameters, so both lists
                    // must be aligned.
                    if (strParameters.Count == 7)
                    {

                        // Found all the necessary items.  Evaluate Datetime

                        newContext.DateTime = (dt);
                        // special is overwritten by the second SplitInt32 call, so position 5
                        // decides the special rule.
                        int special = 0, fwa = 0, odd = 0;


                        dataFormula.SplitInt32(func.Parameters[3].Value(dt).ToInt32(), 256, ref special, ref fwa);
                        // These SplitFlag calls mirror mM_MAX for the bits 4, 8 and 16 of Fwa.
                        dataFormula.SplitFlag(ref fwa, 4);
                        dataFormula.SplitFlag(ref fwa, 8);
                        dataFormula.SplitFlag(ref fwa, 16);

                        dataFormula.SplitInt32(func.Parameters[5].Value(dt).ToInt32(), 256, ref special, ref odd);

                        dataFormula.Context dtContext = dataFormula.SplitLPIntoContext(strParameters[0], strParameters[1], dataFormula.MonthRangeIntoContext(strParameters[2], strParameters[6], strParameters[4], fwa.ToString(), odd.ToString(), newContext));

                        dataFormula.ContextApplyFwa(dtContext);

                        // Unlisted values of special leave SpecialRule unchanged.
                        switch (special)
                        {
                            case 0:
                                break;
                            case 1:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.Num_LTHalf;
                                break;
                            case 2:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.VAQL;
                                break;
                            case 4:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_63200;
                                break;
                            case 16:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_20000;
                                break;
                        }

                        func.Context.Add(dt, dtContext);


                        firstLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.DateTime, dtContext.PriorTo)));
                    }
                }

                func.Parameters[0].pState = Parameter.State.GetData; // The overall LP needs data
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Builds per-date contexts for an nth-value lookup. The 8-slot layout is [LP, option,
        /// month arg, fwa, "0" slot, packed value, arg, trailing]. Padding is driven by
        /// func.Parameters.Count rather than by the string count.
        /// </summary>
        private static void mM_NTH(Function func)
        {
            // Variables for counting data.
            int numGoodContexts = 0;
            // Verify parameter length.
            if (func.Parameters.Count < 5 || func.Parameters.Count > 8)
            {
                // An out-of-range count sets Defined here. The checks below still run and may
                // build contexts anyway.
                func.funcState = Function.State.Defined;
            }
            // For each parameter perform a check.
            for (int paramPos = 0; paramPos < func.Parameters.Count; paramPos++)
            {
                // Determine how many parameters have good data to use as 
                // context contributors with which to populate each Datetime.
                // parameters that contribute for specific dates are checked too.
                if (func.Parameters[paramPos].pType == Parameter.Type.LP)
                {
                    // increment numGood if LP has enough data.  Ignore the first parameter because it is the one that 
                    // is going to have the initial parameter data
                    if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.HaveData))
                    {
                        numGoodContexts++;
                    }
                    // get data for the other LPs of the function if needed.
                    if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.Initial))
                    {
                        // Unlike COUNTH/GMEAN/MAX/MED/MIN, this gives each LP its own copy of the
                        // formula's range.
                        func.Parameters[paramPos].LP.DateRange = new DateRange(func.Formula.DateRange);
                        func.Parameters[paramPos].pState = Parameter.State.GetData;
                    }


                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Constant)
                {
                    //  Set a value of HaveData and increment numGood if constant
                    func.Parameters[paramPos].pState = Parameter.State.HaveData;
                    numGoodContexts++;
                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Blank)
                {
                    //  Set a value of haveData for Null value.
                    func.Parameters[paramPos].pState = Parameter.State.HaveData;
                    numGoodContexts++;
                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Function && func.Parameters[paramPos].function.funcState == Function.State.Evaluated)
                {
                    // increment numGood if function has been evaluated
                    numGoodContexts++;
                }

            }


            // if we have all constants and one lp, we are done
            if (func.Parameters[0].pType == Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 1))
            {
                // Setting the initial parameter to the location parameter
                LP firstLP = new LP(func.Formula.formulaFLP);   // Overall LP of the function
                // This condition is always true inside the enclosing if. The LP built from
                // formulaFLP above is always replaced.
                if (func.Parameters[0].pType == Parameter.Type.LP)
                {
                    // set the first LP to the first parameter
                    firstLP = func.Parameters[0].LP;     // Overall LP of the function
                    firstLP.DateRange = new DateRange();
                }
                func.Context = new Dictionary<DateTime, dataFormula.Context>();

                dataFormula.Context newContext = new dataFormula.Context(func.Formula.Context); // Contains properties that do not change each loop
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    // The string list is rebuilt from func.Parameters for every date. Padding
                    // mutates func.Parameters, so later dates see the padded count and skip these
                    // steps.
                    List<string> strParameters = func.ParametersToList(dt);

                    // Five parameters get three defaults. For example, [LP, a, b, c, d] becomes
                    // [LP, null, a, b, "0", c, d, null].
                    if (func.Parameters.Count == 5)
                    {
                        // Add two BLANKs

                        // Insert one BLANK parameter at position 2 (NC- options)  a) default values T2,',',E',,,,
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        strParameters.Insert(1, null);
                        // Insert constant 0 at the position 5 (NC- default Fwa) default values T2,',E',0,BLANK,BLANK,
                        func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                        strParameters.Insert(4, "0");

                        // Insert one BLANK parameter at position 7 (NC- default Odds and Ends)
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        strParameters.Add(null);
                    }
                    // With six parameters, the Add runs before Insert(4), so the trailing BLANK
                    // stays last and 0 lands at position 4.
                    if (func.Parameters.Count == 6)
                    {
                        // Add one BLANK paramater at position 7 (NC- default Odds and End)
                        // Insert one constant 0 
                        // ONLY LP OR CONSTANT WILL BE USED AS A PARAMETER
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        strParameters.Add(null);
                        func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                        strParameters.Insert(4, "0");

                    }

                    // Seven parameters get one default. An LP at position 1 gets a 0 at position
                    // 4, and anything else gets a BLANK option at position 1.
                    if (func.Parameters.Count == 7)
                    {
                        // Insert one constant 0 or a BLANK depending on if the third parameter is a LP
                        // Consider this the open for default for Fwa
                        if (!String.IsNullOrEmpty(strParameters[1]) && strParameters[1].StartsWith("LP("))
                        {

                            // Insert one constant parameter at position 0 at the position 5 (NC- default Fwa) default values T2,',',E',0,,
                            func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                            strParameters.Insert(4, "0");
                        }
                        else
                        {
                            //  Insert one BLANK parameter at the position 2 (NC- options) default values T2,',',E',,,
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            strParameters.Insert(1, null);
                        }
                    }

                    // Only an 8-entry list produces a context. Any other count leaves the date out
                    // of both the map and the LP range.
                    if (func.Parameters.Count == 8)
                    {

                        // Found all the necessary items.  Evaluate Datetime

                        newContext.DateTime = (dt);
                        int special = 0, fwa = 0;

                        // special comes from position 5 only. The split Fwa value is not used,
                        // because position 3 is passed as a string.
                        dataFormula.SplitInt32(func.Parameters[5].Value(dt).ToInt32(), 256, ref special, ref fwa);
                        // Position 7 supplies the trailing argument. Positions 4, 3 and 5 are
                        // passed unchanged as strings.
                        dataFormula.Context dtContext = dataFormula.SplitLPIntoContext(strParameters[0], strParameters[1], dataFormula.MonthRangeIntoContext(strParameters[2], strParameters[7], strParameters[4], strParameters[3], strParameters[5], newContext));

                        dataFormula.ContextApplyFwa(dtContext);

                        // Values other than 1, 2, 4 or 16 leave SpecialRule unchanged.
                        switch (special)
                        {
                            case 0:
                                break;
                            case 1:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.Num_LTHalf;
                                break;
                            case 2:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.VAQL;
                                break;
                            case 4:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_63200;
                                break;
                            case 16:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_20000;
                                break;
                        }
                        func.Context.Add(dt, dtContext);
                        firstLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.DateTime, dtContext.PriorTo)));
                    }
                }

                func.Parameters[0].pState = Parameter.State.GetData; // The overall LP needs data
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Builds per-date contexts for a percentile with the same 8-slot layout as mM_NTH. The
        /// special rule codes here are 1 to 4, and they map differently than in MAX, MIN and NTH.
        /// </summary>
        private static void mM_PCT(Function func)
        {
            int numGoodContexts = 0;
            if (func.Parameters.Count < 5 || func.Parameters.Count > 8)
            {
                // An out-of-range count sets Defined, but evaluation continues below.
                func.funcState = Function.State.Defined;
            }
            for (int paramPos = 0; paramPos < func.Parameters.Count; paramPos++)
            {
                // Determine how many parameters have good data to use as 
                // context contributors with which to populate each Datetime.
                // parameters that contribute for specific dates are checked too.
                if (func.Parameters[paramPos].pType == Parameter.Type.LP)
                {
                    // increment numGood if LP has enough data
                    if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.HaveData))
                    {
                        numGoodContexts++;
                    }
                    // get data for the other LPs if needed
                    if ((paramPos != 0) && (func.Parameters[paramPos].pState == Parameter.State.Initial))
                    {
                        func.Parameters[paramPos].LP.DateRange = new DateRange(func.Formula.DateRange);
                        func.Parameters[paramPos].pState = Parameter.State.GetData;
                    }


                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Constant)
                {
                    //  increment numGood if constant
                    func.Parameters[paramPos].pState = Parameter.State.HaveData;
                    numGoodContexts++;
                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Blank)
                {
                    //  increment numGood if Null value
                    func.Parameters[paramPos].pState = Parameter.State.HaveData;
                    numGoodContexts++;
                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Function && func.Parameters[paramPos].function.funcState == Function.State.Evaluated)
                {
                    // increment numGood if function has been evaluated
                    numGoodContexts++;
                }

            }

            // if we have all constants and one lp, we are done
            if (func.Parameters[0].pType == Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 1))
            {

                // Inside this branch position 0 is always an LP, so this default is always
                // replaced.
                LP firstLP = new LP(func.Formula.formulaFLP);     // Overall LP of the function
                // Check if the first parameter is an LP.  If so use it as the initial value.
                if (func.Parameters[0].pType == Parameter.Type.LP)
                {
                    firstLP = func.Parameters[0].LP;     // Overall LP of the function
                    firstLP.DateRange = new DateRange();
                }

                func.Context = new Dictionary<DateTime, dataFormula.Context>(); // Allocate space for a Context to match each datetime in the context function's DomainDates

                dataFormula.Context newContext = new dataFormula.Context(func.Formula.Context); // Contains properties that do not change each loop

                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> strParameters = func.ParametersToList(dt);

                    if (func.Parameters.Count == 5)
                    {
                        // add two BLANKs

                        // Insert one BLANK parameter at position 2 (NC- options)  a) default values T2,',',E',,,,
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        strParameters.Insert(1, null);

                        // Insert a constant 0 at position 5 (NC- default Fwa) default values T2,',',E',0,BLANK,BLANK, default '@' should be at position 7
                        func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                        strParameters.Insert(4, "0");

                        // Insert a BLANK at position 7 (NC- default Odds and End) default values T2,',',E',0,BLANK,BLANK, default '@' should be at position 7
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        strParameters.Add(null);

                    }
                    // At this step the choice depends on the parameter type at position 1 rather
                    // than its string. Both LP and BLANK count as an option already present.
                    if (func.Parameters.Count == 6)
                    {
                        // if the second parameter is an LP or a BLANK, add one BLANK at the end (NC- Odds and End) and a constant 0 (NC- Fwa)
                        // otherwise insert one BLANK at NC- options and a constant 0 (NC- Fwa)  a) default values T2, TNum, ',E', 0,'@'
                        if (func.Parameters[1].pType == Parameter.Type.LP || func.Parameters[1].pType == Parameter.Type.Blank)
                        {
                            // Add one BLANK parameter at position 7 (NC- Odds and End)
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                            strParameters.Add(null);

                            // Insert one constant at position 5 (for NC- default Fwa) default values T2,',',E',0,BLANK,'@'
                            func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                            strParameters.Insert(4, "0");
                        }
                        else
                        {
                            // If second paramater is a number, insert both BLANK for NC- options and constant 0 for Fwa
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            strParameters.Insert(1, null);

                            // Insert a constant parameter 0 at the position 5 (NC- default Fwa) default values T2,',',E',0,,
                            func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                            strParameters.Insert(4, "0");
                        }

                    }
                    // The seven-parameter step checks the string for an "LP(" prefix. A BLANK at
                    // position 1 therefore falls to the else branch here.
                    if (func.Parameters.Count == 7)
                    {
                        // Insert one constant parameter 0 if third parameter is LP(NC- default Fwa) OR 
                        //          BLANK parameter if the third parameter is not LP(NC- Options) of default value T2,',E', 0, BLANK, '@'
                        if (!String.IsNullOrEmpty(strParameters[1]) && strParameters[1].StartsWith("LP("))
                        {
                            // Insert a constant parameter 0 at the position 5 (NC- default Fwa) default values T2,',E', 0,,,
                            func.Parameters.Insert(4, new Parameter("0", func, func.Formula));
                            strParameters.Insert(4, "0");
                        }
                        else
                        {
                            // Insert a  BLANK parameter at the position 2 (NC- options) default values T2,',E', ,,
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            strParameters.Insert(1, null);
                        }

                    }
                    // Position 3 is split for Fwa, and position 5 is split for special2. Odd is
                    // computed but not used, since position 5 is passed as a string.
                    if (func.Parameters.Count == 8)
                    {

                        // Found all the necessary items.  Evaluate Datetime
                        int special = 0, fwa = 0, special2 = 0, odd = 0;

                        // Splitting the values to check the spec value for item 4 and item 6
                        dataFormula.SplitInt32(func.Parameters[3].Value(dt).ToInt32(), 256, ref special, ref fwa);
                        // special2 decides the rule. special from position 3 is not consulted.
                        dataFormula.SplitInt32(func.Parameters[5].Value(dt).ToInt32(), 256, ref special2, ref odd);
                        newContext.DateTime = (dt);

                        // Split up the strings that were preset into the LP class.
                        dataFormula.Context dtContext = dataFormula.SplitLPIntoContext(strParameters[0], strParameters[1], dataFormula.MonthRangeIntoContext(strParameters[2], strParameters[7], strParameters[4], fwa.ToString(), strParameters[5], newContext));

                        dataFormula.ContextApplyFwa(dtContext);

                        // Assign the special value out of the PCT function to the context.
                        switch (special2)
                        {
                            case 0:
                                break;
                            case 1:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.Num_LTHalf;
                                break;
                            case 2:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.VAQL;
                                break;
                            case 3:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_63200;
                                break;
                            case 4:
                                dtContext.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_20000;
                                break;
                        }
                        func.Context.Add(dt, dtContext);
                        firstLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.DateTime, dtContext.PriorTo)));


                    }
                }

                func.Parameters[0].pState = Parameter.State.GetData; // The overall LP needs data
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Builds per-date contexts for a removal rate between the first LP and an optional second
        /// LP at position 1. With one LP, the second LP may be inferred from the process name and
        /// EF flow for the selected location. The completed layout has 5 slots: [LP, LP or BLANK,
        /// month arg, ratio, trailing].
        /// </summary>
        private static void mM_REM(Function func)
        {
            int numGoodContexts = 0;
            if (func.Parameters.Count < 3 || func.Parameters.Count > 5)
            {
                // A count outside 3 to 5 sets Defined, but processing still continues.
                func.funcState = Function.State.Defined;
            }
            // LPs at positions 0 and 1 are excluded from readiness counting. Both are loaded only
            // after their ranges are built from the contexts.
            for (int paramPos = 0; paramPos < func.Parameters.Count; paramPos++)
            {
                // Determine how many parameters have good data to use as 
                // context contributors with which to populate each Datetime.
                // parameters that contribute for specific dates are checked too.
                if (func.Parameters[paramPos].pType == Parameter.Type.LP)
                {
                    // increment numGood if LP has enough data

                    if (paramPos > 1 && func.Parameters[paramPos].pState == Parameter.State.HaveData)
                    {
                        numGoodContexts++;
                    }
                    // get data for the remaining LPs if needed
                    if (paramPos > 1 && (func.Parameters[paramPos].pState == Parameter.State.Initial))
                    {
                        // Only LPs from position 2 onwards are requested here, each with a copy of
                        // the formula range.
                        func.Parameters[paramPos].LP.DateRange = new DateRange(func.Formula.DateRange);
                        func.Parameters[paramPos].pState = Parameter.State.GetData;
                    }


                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Constant)
                {
                    //  increment numGood if constant
                    func.Parameters[paramPos].pState = Parameter.State.HaveData;
                    numGoodContexts++;
                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Blank)
                {
                    //  increment numGood if Null value
                    func.Parameters[paramPos].pState = Parameter.State.HaveData;
                    numGoodContexts++;
                }
                if (func.Parameters[paramPos].pType == Parameter.Type.Function && func.Parameters[paramPos].function.funcState == Function.State.Evaluated)
                {
                    // increment numGood if function has been evaluated
                    numGoodContexts++;
                }

            }

            // The function is ready when either two leading LPs with Count - 2 ready others are
            // present, or one leading LP with Count - 1 ready others is present.
            bool rational = false;
            if (func.Parameters[0].pType == Parameter.Type.LP && func.Parameters[1].pType == Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 2))
            {
                rational = true;
            }
            // A non-LP at position 1 is counted like any other parameter, which is why the target
            // here is Count - 1.
            if (func.Parameters[0].pType == Parameter.Type.LP && func.Parameters[1].pType != Parameter.Type.LP && (numGoodContexts == func.Parameters.Count - 1))
            {
                rational = true;
            }

            // if we have all constants and the lps, we are done
            if (rational == true)
            {
                // Both LPs start as copies of the formula's FLP. Each is replaced by the real
                // parameter LP when that position holds one.
                LP firstLP = new LP(func.Formula.formulaFLP);     // Overall LP of the function
                LP secondLP = new LP(func.Formula.formulaFLP);    // The asscoiated LP of the function
                if (func.Parameters[0].pType == Parameter.Type.LP)
                {
                    firstLP = func.Parameters[0].LP;
                    firstLP.DateRange = new DateRange();
                }
                if (func.Parameters[1].pType == Parameter.Type.LP)
                {
                    secondLP = func.Parameters[1].LP; // Set the second LP
                    secondLP.DateRange = new DateRange();
                }
                func.Context = new Dictionary<DateTime, dataFormula.Context>();

                dataFormula.Context newContext = new dataFormula.Context(func.Formula.Context); // Contains properties that do not change each loop
                // tempParams is the same list object as func.Parameters, not a copy. Every insert
                // or add below changes the counts tested next.
                List<Parameter> tempParams = func.Parameters;
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> strParameters = func.ParametersToList(dt);

                    // Three parameters get a default ratio of "1" appended. The list then reaches
                    // 4 and falls into the next step in the same iteration.
                    if (tempParams.Count == 3)
                    {

                        // convert
                        Parameter convParameter = new Parameter("1", func, func.Formula);
                        func.Parameters.Add(convParameter);
                        strParameters.Add(convParameter.ToString(dt));



                    }

                    // At four parameters, an existing second LP only needs the trailing "1".
                    // Otherwise a second location is looked up.
                    if (tempParams.Count == 4)
                    {

                        newContext.DateTime = (dt);
                        // A ratio of "1" is appended after the two LPs. The list then has 5
                        // entries and is evaluated below.
                        if (func.Parameters[1].pType == Parameter.Type.LP)
                        {
                            func.Parameters.Add(new Parameter("1", func, func.Formula));
                            strParameters.Add("1");
                        }
                        else
                        {
                            //  Determining where this funtion needs to find data
                            // Step 2 (the config file that is being select)
                            // step 3 (The EF Flow, this doesn't matter to what happens in the step 4)
                            // step 4 (processname and the selected locations, the Prensent processname and location that is being calculated (from the qam))

                            // The param values for the selected location of the LP row
                            string selectFac = tempParams[0].LP.flp.facdir;
                            // Fields are read from the first LP's flp. The lookup uses facdir and
                            // location, while facility and parameter are copied into any new LP.
                            string selectProcess = tempParams[0].LP.flp.facility;
                            string selectLoc = tempParams[0].LP.flp.location;
                            string selectParam = tempParams[0].LP.flp.parameter;
                            // Output strings
                            string output1 = "";
                            // Both outputs are compared to the selected location to choose one of
                            // three layouts.
                            string output2 = "";
                            // iBlankPos will variate.  It represents the position where the string array will insert the strings.
                            int iBlankPos = -1;

                            // Get the process name and the EF flow for the selected location
                            dataProcess.GetProcessNameAndEfFlow(selectFac, selectLoc, out output1, out output2);

                            // newParam is assigned in every branch before it is inserted.
                            Parameter newParam;
                            // Logic for CASE II in the requirements document
                            // Position 1
                            if (output1.EqualsNoCase(selectLoc))
                            {
                                /*QAM Process Name matches the Location Process Name
                                  Insert rat as the 3rd parameter
                                  and the string LP(QAM process name.4th parameter) as the 2nd parameter*/
                                iBlankPos = 1;
                                // Create LP object
                                newParam = new Parameter("LP(" + output2 + "," + selectParam + ")", func, func.Formula);


                                // set the needed parameters that are listed.
                                newParam.LP.flp.facdir = selectFac;
                                // The new LP uses the looked-up location output2, while facdir,
                                // facility and parameter come from the first LP.
                                newParam.LP.flp.facility = selectProcess;
                                newParam.LP.flp.location = output2;
                                newParam.LP.flp.parameter = selectParam;

                                // Add the LP to the function's parameters list
                                strParameters.Insert(iBlankPos, newParam.ToString(dt));
                            }
                            // Logic for CASE III in the requirements document
                            // Position 2
                            else if (output2.EqualsNoCase(selectLoc))
                            {
                                // Assign the first parameter to the Effluent information
                                func.Parameters[0].Expression = "LP(" + output2 + "," + selectParam + ")";

                                // Associate parameter two with the effluent process name
                                func.Formula.formulaFLP.location = output1;

                                // re-assign the information
                                func.Formula.Context.LocName = output1;
                                // Context and FLP are renamed, so dates after this one are built
                                // for location output1.
                                newContext.LocName = output1;

                                // The new LP goes in front. The original first parameter, now
                                // re-pointed at output2, becomes the associated LP.
                                iBlankPos = 0;
                                // Create LP object
                                newParam = new Parameter("LP(" + output1 + "," + selectParam + ")", func, func.Formula);
                                // The range starts empty and is filled from the contexts like the
                                // other LPs.
                                newParam.LP.DateRange = new DateRange();
                                // Remove the rational parameter from the function's parameters list
                                func.Formula.Parameters.RemoveAt(4);

                                // Add the LP to the function's parameters list
                                func.Formula.Parameters.Insert(0, newParam);

                                // Add all the need parameters to the new LP.
                                newParam.LP.flp.facdir = selectFac;
                                newParam.LP.flp.facility = selectProcess;
                                newParam.LP.flp.location = output1;
                                newParam.LP.flp.parameter = selectParam;

                                // Make sure that the input string identifies the new position
                                strParameters[0] = "LP(" + output2 + "," + selectParam + ")";

                                // insert the string values into the array.
                                strParameters.Insert(iBlankPos, newParam.ToString(dt));
                            }
                            // Logic for CASE IV in the requirements document
                            // Position 3
                            else
                            {
                                // When neither output matches, a BLANK fills the second slot. No
                                // second LP is loaded in that case.
                                newParam = new Parameter("BLANK", func, func.Formula);
                                iBlankPos = 1;
                                // Only this branch adds the string explicitly. The other branches
                                // add it with the LP string at iBlankPos.
                                strParameters.Insert(iBlankPos, null);
                            }
                            // Use this position to add the LP to the function again if needed, because the domaindates do not contain the new information          
                            func.Parameters.Insert(iBlankPos, newParam);

                            // Re-create the LP objects, re-set dates.
                            firstLP = func.Parameters[0].LP;
                            // Both LP references are re-read after the insert, because position 0
                            // or 1 may now hold a different parameter. In the BLANK case, position
                            // 1's LP is taken as it stands.
                            firstLP.DateRange = new DateRange();
                            secondLP = func.Parameters[1].LP;
                            secondLP.DateRange = new DateRange();

                        }

                    }

                    // Contexts are built only when position 1 is an LP. With a BLANK there, the
                    // date is skipped and the ranges stay empty.
                    if (tempParams.Count == 5)
                    {

                        // Found all the necessary items.  Evaluate Datetime

                        newContext.DateTime = (dt);

                        if (func.Parameters[1].pType == Parameter.Type.LP)
                        {

                            // Position 3 is not passed here, and position 4 supplies the trailing
                            // argument.
                            dataFormula.Context dtContext = dataFormula.SplitLPIntoContext(strParameters[0], strParameters[1], dataFormula.MonthRangeIntoContext(strParameters[2], strParameters[4], null, null, null, newContext));

                            func.Context.Add(dt, dtContext);

                            firstLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.DateTime, dtContext.PriorTo)));
                            // The associated context's window extends the second LP's range, so
                            // both locations load matching dates.
                            if (tempParams[1].pType == Parameter.Type.LP)
                            {
                                secondLP.DateRange += (new DateRange(new DateRangeInterval(dtContext.AssociatedContext.DateTime, dtContext.AssociatedContext.PriorTo)));
                            }
                        }

                    }
                }

                func.Parameters[0].pState = Parameter.State.GetData; // The overall LP needs data
                // The second LP is requested only if it exists. A BLANK at position 1 stays as it
                // is.
                if (func.Parameters[1].pType == Parameter.Type.LP) //if the second parameter is an LP, it also needs data
                {
                    func.Parameters[1].pState = Parameter.State.GetData;
                }
                func.funcState = Function.State.Defined;
            }
        }


        #endregion
    }
}
