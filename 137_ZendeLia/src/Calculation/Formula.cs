/*
 * Computes a formula expression over a range of whole days. The constructor fixes the range and
 * the domain dates, and Init expands FORMULA(name) references from database-backed caches before
 * handing the expression to Function. Run repeats Iterate, and each round makes three passes over
 * the shared FunctionList and Parameters: Analyze dispatches to InspectorFunctions, GetData loads
 * rows for queued LP parameters into Data, and Evaluate dispatches to WorkerFunctions. Value runs
 * the formula on first use and reads one date's result from the first function, or from the first
 * parameter when there are no functions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace ZendeLia.Calculation
{
    public class Formula
    {
        /// <summary>
        /// Loaded rows, keyed as FACILITY-LOCATION-PARAMETER-DateTime. The first three parts are
        /// upper-cased and the DateTime text is kept as the row returns it; GetData only adds keys
        /// that are not already present.
        /// </summary>
        private Dictionary<string, TypedData> _data;
        public Dictionary<string, TypedData> Data { get { return _data; } }
        /// <summary>
        /// Queue of LPs whose rows still have to be read. GetData fills it from parameters in the
        /// GetData state and empties it after querying.
        /// </summary>
        public List<LP> DataToGet { get; set; }
        public string Expression { get; set; }
        private Dictionary<DateTime, Double> _value = new Dictionary<DateTime, double>();
        public List<Function> FunctionList { get; set; }
        public dataFormula.Context Context { get; set; }
        public DateRange DateRange { get; set; }
        public FLP formulaFLP { get; set; }
        /// <summary>
        /// One entry per day, starting at the begin date, stepping by whole days and stopping
        /// before the end date.
        /// </summary>
        public List<DateTime> DomainDates = new List<DateTime>();
        public List<Parameter> Parameters { get; set; }
        public Sql FormulaSql { get; set; }
        /// <summary>
        /// Set by Iterate once every function is evaluated or after an exception, and by Analyze
        /// when it hits its pass limit. Run and Value both loop on it.
        /// </summary>
        public bool Finished;
        private bool _failed;
        public bool Failed { get { return _failed; } set { _failed = value; } }
        /// <summary>
        /// Static, so it is shared by every Formula instance. It maps each facility directory to a
        /// map from upper-cased formula name to that formula's Parsed text.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> _facFormulas = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Static map of internal formulas, with keys upper-cased and prefixed with '~' and values
        /// upper-cased. It is loaded once, while it is empty.
        /// </summary>
        private static Dictionary<string, string> _intFormulas = new Dictionary<string, string>();
        private string _failMessage = string.Empty;

        /// <summary>
        /// Accumulates messages. Analyze appends the name of each function it could not dispatch,
        /// or a pass-limit note, each ending in a line break.
        /// </summary>
        public string FailMessage
        {
            get { return _failMessage; }
            set { _failMessage = value; }
        }

        /// <summary>
        /// All fields are set before Init runs, because Init reads Context, formulaFLP and
        /// Expression.
        /// </summary>
        public Formula(string expression, DateTime begDate, DateTime endDate, dataFormula.Context Context)
        {
            // An empty or reversed range becomes one day from begDate, so DomainDates always gets
            // at least one entry. For example, begin and end at the same midnight give a single
            // domain date.
            if (endDate <= begDate)
                endDate = begDate.AddDays(1);

            this.formulaFLP = new FLP(Context.FacName, Context.LocName, Context.ParName);

            this.Expression = expression;

            this.DateRange = new DateRange(new DateRangeInterval(begDate, endDate));

            _data = new Dictionary<string, TypedData>();
            this.DataToGet = new List<LP>();
            this.FunctionList = new List<Function>();
            this.Parameters = new List<Parameter>();

            this.Context = Context;


            for (DateTime currDate = begDate; currDate < endDate; currDate = currDate.AddDays(1))
                this.DomainDates.Add(currDate);

            Init();
        }
        /// <summary>
        /// Opens the Sql connection that the facility lookup uses and that GetData later reuses.
        /// The facility directory must be known before ReplaceFormulas, whose cache is keyed by it,
        /// and expansion must finish before the expression is parsed.
        /// </summary>
        public void Init()
        {
            this.FormulaSql = new Sql();

            formulaFLP.facdir = dataFacility.FacilityDir(Context.FacName, FormulaSql);

            // Don't even parse the expression if it doesn't contain a
            // formula function
            if (Expression.Contains("FORMULA("))
                ReplaceFormulas(Expression);

            // Parse what the actual formula function really is
            Function topFunc = new Function(Expression, this);
        }

        /// <summary>
        /// The return value of Iterate is ignored; the loop ends only through Finished. The
        /// connection is disposed afterwards, and GetData opens a new one if it is called again.
        /// </summary>
        public void Run()
        {
            // Loop until done and set each part of the formula to be evaluated. Once everything
            // in the parsing and evaluation tree is evaluated return the value
            while (!Finished)
                Iterate();

            if (FormulaSql != null)
                FormulaSql.Dispose();
        }

        /// <summary>
        /// Finished guards Run, so later calls for other dates reuse the computed results. A date
        /// missing from the first function's keys gives TypedData.Blank. With no functions at all,
        /// the first parameter answers.
        /// </summary>
        public TypedData Value(DateTime DateTime)
        {
            if (!Finished)
                Run();

            if (FunctionList.Count > 0)
            {
                if(this.FunctionList[0].Value.Keys.Contains(DateTime))
                    return this.FunctionList[0].Value[DateTime];
                else
                    return TypedData.Blank;
            }
            else
                return Parameters[0].Value(DateTime);

        }
        /// <summary>
        /// Runs one Analyze, GetData, Evaluate round, and any exception in those steps ends the run
        /// with Failed set. Returns true if already finished, or if every function is now
        /// Evaluated, which also sets Finished; an empty FunctionList therefore finishes after one
        /// round. If Analyze hits its pass limit, GetData and Evaluate still run in that round
        /// before Run stops.
        /// </summary>
        public bool Iterate()
        {
            // So if we've stopped iterating because an exception was thrown,
            // there's no need to repeat the exception in every iteration.
            if (!Finished)
            {
                try
                {
                    // Analyze every function to see if there are any inconsistencies or discrepancies
                    Analyze();
                    // Get any data needed to evaluate a function
                    // ie:  STAT(*-2d) requires that the expression
                    // be analyzed to see what data will be needed to
                    // evaluate the function
                    GetData();
                    // Evaluate each function in the tree
                    Evaluate();
                }
                catch (Exception)
                {
                    // Break the loop's conditional statement to terminate iterating
                    Finished = true;
                    Failed = true;
                }
            }
            else
                return true;




            foreach (Function func in FunctionList)
            {
                if (func.funcState != Function.State.Evaluated)
                    return false;
            }
            Finished = true;
            return true;
        }
        /// <summary>
        /// Gives each unevaluated function one inspection per call, dispatched by reflection to a
        /// static non-public method named m plus the function name on InspectorFunctions.
        /// </summary>
        public void Analyze()
        {
            // The pass limit grows with the tree. Three functions allow 50 * 3 + 50 = 200 passes
            // before any function other than SUM is treated as stuck.
            long max = (50 * FunctionList.Count ) + 50;

            // So now let's loop through the function list and evaluate each function
            foreach (Function func in FunctionList)
            {
                if (func.funcState != Function.State.Evaluated)
                {
                    // Pass counts the Analyze calls made while this function stays unevaluated.
                    func.Pass++;
                    if (func.Pass > max && func.Name != "SUM")
                    {
                        this.FailMessage += " {Analyze Error: possible infinite loop.  Invalid form/number of parameters in one of the formula's functions? } \r\n";
                        this.Finished = true;
                        this.Failed = true;
                        return;
                    }
                    // Get the analysys function based on the function name
                    // So if the function name is REF, then call InspectorFunctions.mREF
                    try
                    {
                        // A namespace-qualified name without an assembly is looked up only in the
                        // calling assembly and mscorlib.
                        MethodInfo mi_analyse = Type.GetType("ZendeLia.Calculation.InspectorFunctions")
                                            .GetMethod("m" + func.Name, BindingFlags.Static | BindingFlags.NonPublic);

                        if (mi_analyse != null)
                        {
                            mi_analyse.Invoke(null, new object[] { func });
                        }
                        else
                        {
                            // An unknown name is recorded and handed to mDEFAULT, and returning
                            // skips the remaining functions until the next round. Finished is not
                            // set here, so iteration goes on.
                            this.FailMessage += " " + func.Name + " \r\n";
                            this.Failed = true;
                            Type.GetType("ZendeLia.Calculation.InspectorFunctions")
                                            .GetMethod("mDEFAULT", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { func });
                            return; // no need to do anything else.
                        }
                    }
                    // if it couldn't find a function call mDEFAULT
                    catch (Exception)
                    {
                        // Invoke wraps any exception thrown by the inspector, so a throwing
                        // inspector is treated like a missing one. If mDEFAULT itself throws, the
                        // exception reaches Iterate and ends the run.
                        this.FailMessage += " " + func.Name + " \r\n";
                        this.Failed = true;
                        Type.GetType("ZendeLia.Calculation.InspectorFunctions")
                                        .GetMethod("mDEFAULT", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { func });
                        return; // no need to do anything else.
                    }
                }
            }
        }

        /// <summary>
        /// Reads stored values for every LP parameter that asked for data, so they are in Data
        /// before Evaluate runs in the same round.
        /// </summary>
        public void GetData()
        {
            // This loop marks all the needed lp's in DataToGet so that
            // when the Evalulator gets to them it has the data it needs
            foreach (Parameter param in Parameters)
            {
                // just setting the ones with the state of Get data to have have data
                // since we're getting it in the next step
                if (param.pType == Parameter.Type.LP && param.pState == Parameter.State.GetData)
                {
                    DataToGet.Add(param.LP);
                    param.pState = Parameter.State.HaveData; // regardless this param (even if its '2 days ago') will have data
                }
            }
            if (DataToGet.Count == 0)
                return;

            // Run disposes FormulaSql, so a missing or closed connection is replaced before
            // querying.
            if (this.FormulaSql == null || !this.FormulaSql.ConnectionOpen)
            {
                if (this.FormulaSql != null)
                    FormulaSql.Dispose();
                this.FormulaSql = new Sql();
            }

            foreach (LP getLP in DataToGet)
            {
                // There is one query per interval of the LP's own date range, not of the formula's
                // DomainDates.
                foreach (DateRangeInterval int_ in getLP.DateRange.Intervals)
                {
                    // The table name comes from the facility directory, so facdir ABC reads
                    // ABC_DATA. Dates are passed as VarChar text from DateTimeEx.ToYYYYMMDDHHMM,
                    // with the start included and the end excluded.
                    string query = String.Format("SELECT Type, LocName, ParName, DateTime, Value FROM {0}_DATA WHERE LocName = @locName AND ParName = @parName AND DateTime >= @dateBegin AND DateTime < @dateEnd"
                    , getLP.flp.facdir);
                    DataTable dt = FormulaSql.ReadDataTable(query, new SqlParams(
                                                                                    new ZendeLiaSqlParam("@locName", getLP.flp.location, SqlDbType.VarChar),
                                                                                    new ZendeLiaSqlParam("@parName", getLP.flp.parameter, SqlDbType.VarChar),
                                                                                    new ZendeLiaSqlParam("@dateBegin", DateTimeEx.ToYYYYMMDDHHMM(int_.StartDate), SqlDbType.VarChar),
                                                                                    new ZendeLiaSqlParam("@dateEnd", DateTimeEx.ToYYYYMMDDHHMM(int_.EndDate), SqlDbType.VarChar)));

                    foreach (DataRow row in dt.Rows)
                    {
                        // The facility comes from the LP, while location and parameter come from
                        // the row. For example, facility plant, location a1 and parameter flow
                        // give PLANT-A1-FLOW- followed by the row's DateTime text, so any lookup
                        // has to build the same string.
                        string key = getLP.flp.facility.ToUpper() + "-" +
                                    row["LocName"].ToString().ToUpper() + "-" +
                                    row["ParName"].ToString().ToUpper() + "-" +
                                    row["DateTime"].ToString();

                        // The first value per key wins; overlapping intervals or repeated LPs do
                        // not overwrite it.
                        if (!Data.Keys.Contains(key))
                        {
                            TypedData value = new TypedData(row["Value"], row["Type"]);

                            Data.Add(key, value);
                        }
                    }
                }
            }
            // Clearing stops the next round from querying the same LPs again, since their
            // parameters are already HaveData.
            DataToGet.Clear();
        }

        /// <summary>
        /// Runs the worker for each function in the Defined state, dispatched by reflection to a
        /// static non-public method named w plus the function name on WorkerFunctions.
        /// </summary>
        public void Evaluate()
        {
            foreach (Function func in FunctionList)
            {
                if (func.funcState == Function.State.Defined && func.funcState != Function.State.Evaluated)
                {
                    try
                    {
                        MethodInfo mi_worker = Type.GetType("ZendeLia.Calculation.WorkerFunctions")
                                            .GetMethod("w" + func.Name, BindingFlags.Static | BindingFlags.NonPublic);

                        if (mi_worker != null)
                        {
                            mi_worker.Invoke(null, new object[] { func });
                        }
                        else
                        {
                            // A missing worker sends the function to wDEFAULT and ends this pass,
                            // so later functions wait for the next round.
                            Type.GetType("ZendeLia.Calculation.WorkerFunctions")
                                            .GetMethod("wDEFAULT", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { func });
                            return; // no need to do anything else.
                        }
                    }
                    catch (Exception)
                    {
                        // Exceptions from the worker arrive wrapped by Invoke and get the same
                        // wDEFAULT handling. Unlike Analyze, nothing is written to FailMessage or
                        // Failed here.
                        Type.GetType("ZendeLia.Calculation.WorkerFunctions")
                                            .GetMethod("wDEFAULT", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { func });
                        return; // no need to do anything else.
                    }
                }
            }
        }
        /// <summary>
        /// The parameter shadows the Expression property; the expanded copy is written back to the
        /// property at the end.
        /// </summary>
        public void ReplaceFormulas(string Expression)
        {
            using (Sql localSql = new Sql())
            {
                // The caches are filled only when the connection opens; otherwise expansion uses
                // whatever earlier calls cached.
                if (localSql != null && localSql.ConnectionOpen)
                {
                    if (!_facFormulas.ContainsKey(this.formulaFLP.facdir)) // if its not already in the dictionary 
                    {
                        Dictionary<string, string> formulaDictionary = new Dictionary<string, string>();

                        string query = String.Format("SELECT FormulaName, Parsed FROM {0}_Formula", this.formulaFLP.facdir);
                        foreach (DataRow row in localSql.ReadDataTable(query).Rows)
                        {
                            if (row["FormulaName"] is DBNull || row["Parsed"] is DBNull)
                                continue;

                            // Names are upper-cased while the parsed text is kept as stored. A
                            // repeated name makes Add throw.
                            formulaDictionary.Add(row["FormulaName"].ToString().ToUpper(), row["Parsed"] as string);
                        }

                        // A facility with no usable rows is not cached, so its table is read again
                        // on the next call.
                        if (formulaDictionary.Count > 0)
                            _facFormulas.Add(this.formulaFLP.facdir, formulaDictionary);
                    }

                    // add all internal formulas to the dictionary
                    if (_intFormulas.Count == 0)
                    {
                        foreach (DataRow row in localSql.ReadDataTable("SELECT FormulaName, Parsed FROM InternalFormula").Rows)
                        {
                            // Because of the '~' prefix, only references written with a leading ~
                            // match these entries.
                            _intFormulas.Add("~" + row["FormulaName"].ToString().ToUpper(), row["Parsed"].ToString().ToUpper());
                        }
                    }
                }

            }

            int index = -1;

            while (Expression.Contains("FORMULA("))
            {
                index = Expression.IndexOf("FORMULA(", index + 1);
                if (index == -1)
                    break;

                // index + 7 points at the opening parenthesis, since FORMULA has seven characters;
                // end is taken as the position of the matching close.
                int end = StringEx.FindMatchingDelimiter(Expression, index + 7);

                // For 1+FORMULA(ABC), index is 2, the name starts at 10 and end is 13, so the name
                // is ABC. The name is compared exactly, so it must be upper case to match the
                // cached keys.
                string name = Expression.Substring("FORMULA(".Length + index, end - ("FORMULA(".Length + index));

                // Facility formulas win over internal formulas of the same name. A name found in
                // neither is left in place, and the search moves past it.
                if (_facFormulas.ContainsKey(this.formulaFLP.facdir) && _facFormulas[this.formulaFLP.facdir].ContainsKey(name))
                {
                    Expression = Expression.Replace("FORMULA(" + name + ")", _facFormulas[this.formulaFLP.facdir][name]);
                    // Replace swaps every identical call at once. Stepping index back makes the
                    // next search restart at the same position, so FORMULA( calls inside the
                    // inserted text are expanded too.
                    index--;
                }
                else if (_intFormulas.ContainsKey(name))
                {
                    Expression = Expression.Replace("FORMULA(" + name + ")", _intFormulas[name]);
                    index--;
                }
            }

            this.Expression = Expression;
        }
    }
}
