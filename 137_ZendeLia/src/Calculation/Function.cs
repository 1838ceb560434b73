using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;


namespace ZendeLia.Calculation
{
    /// <summary>
    /// Function class, contains the name of the function
    /// and the parameter list for the function.  Also added; the return value for evaluating
    /// this function.
    /// </summary>
    public class Function
    {
        /// <summary>
        /// This enumerates the state of the evaluator as to whether the function has been defined,
        /// evaluated or is in an intermediate state.
        /// </summary>
        public enum State { Unknown = -1, Undefined = 0, Defined = 1, Evaluated = 2 };
        public Dictionary<DateTime, TypedData> Value { get; set; }
        public Formula Formula { get; set; }
        /// <summary>
        /// name of the function
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// integer position of the LP within the function.
        /// </summary>
        public int LPIndex {get; set;}

        public State funcState { get; set; }
        /// <summary>
        /// list of parameters for the function
        /// </summary>
        public List<Parameter> Parameters { get; set; }

        public Dictionary<DateTime, dataFormula.Context> Context { get; set; }
        public List<DateTime> DateDomain = new List<DateTime>();

        public int Pass;
        public List<String> TDAKeys;
        public string Expression;

        /// <summary>
        /// Function class constructor that only assigns the formula.
        /// </summary>
        /// <param name="formula">the formula this function belongs to</param>
        public Function(Formula formula)
        {
            Formula = formula;
        }

        /// <summary>
        /// Version of the constructor that parses the expression.
        /// </summary>
        /// <param name="expression"></param>
        public Function(string expression, Formula formula)
        {
            Value = new Dictionary<DateTime, TypedData>();
            funcState = State.Unknown;
            Parameters = new List<Parameter>();

            Formula = formula;
            Expression = expression;
            Parse(expression);
        }

        /// <summary>
        /// Parser Rules
        /// 1. If char count == 0 and if 1st char == 'L' then this is an 'LP'
        /// 2. if char count == 0 and first char not eq 'L' then this must be a #.#
        /// 3. if there is at least one char and the final char == ')' then there must be a function
        /// 4. else we shouldn't be at this point, something went wrong
        /// </summary>
        /// <param name="exp">The expression being analyzed and parsed</param>
        public void Parse(string exp)
        {

            // An expression that starts with "LP(" becomes a single LP parameter under the fixed
            // name "l:p". Its date range is a copy of the formula's range, and it is marked as
            // needing data.
            if (exp.StartsWith("LP("))
            {
                Name = "l:p";
                Parameters.Add(new Parameter(exp, this, this.Formula));
                Parameters[0].LP.DateRange = new DateRange(Formula.DateRange);
                Parameters[0].pState = Parameter.State.GetData;
            }
            else
            {
                // Anything else that has a parenthesis is a named function. The function is added
                // to FunctionList before its parameters are parsed, so an outer function always
                // comes before the nested functions that its parameters create.
                int funcDex = exp.IndexOf('(');
                // first check is "does it contain a function?"
                if (funcDex >= 0)
                {
                    Name = exp.Substring(0, funcDex);
                    Formula.FunctionList.Add(this);
                    foreach (string s in GetParameters(exp))
                    {
                        if (s != null)
                        {
                            Parameters.Add(new Parameter(s, this, Formula));
                        }
                    }
                }
                else
                {
                    // function does not contain a function,
                    // this is the simple case, convert into either constant or LP
                    if (Formula.FunctionList.Count == 0)
                    {
                        try
                        {
                            Parameter p = new Parameter(exp, this, Formula);
                            foreach (DateTime t in Formula.DomainDates)
                            {
                                Value.Add(t, p.Value(t));
                            }

                            funcState = State.Evaluated;

                            Formula.FunctionList.Add(this);

                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// From a string containing a function, retrieve the parameters
        /// By definition, it must be "FunctionName(param1,param2,param3...)
        /// So we will use index of 1st '(' and last ')' to get all the parameters
        /// We will parse these with a special function that takes into account ','s within parentheses
        /// </summary>
        /// <param name="exp">parameter string</param>
        /// <returns></returns>
        public List<string> GetParameters(string exp)
        {
            int openParen = exp.IndexOf('(');
            // The parameter text lies between the first '(' and the final ')'. SplitParameters is
            // expected to keep commas that sit inside nested parentheses within their parameter.
            if ((openParen >= 0) && exp.EndsWith(")"))
            {
                exp.Substring(0, openParen);
                try
                {

                    List<string> retval = dataFormula.SplitParameters(exp.Substring(openParen + 1, exp.Length - openParen - 2));
                    for (int i = 0; i < retval.Count; i++)
                    {
                        // Empty arguments, as in "f(a,,b)", are replaced by BLANK so the positions
                        // of the other parameters are kept. If parsing fails, or the text does not
                        // end in ')', an empty list is returned.
                        if (string.IsNullOrWhiteSpace(retval[i]))
                        {
                            retval[i] = "BLANK";
                        }
                    }

                    return retval;
                }
                catch
                {
                }
            }

            return new List<string>();
        }

        public List<string> ParametersToList(DateTime dt)
        {
            List<string> retList = new List<string>();

            foreach (Parameter p in Parameters)
            {
                retList.Add(p.ToString(dt));
            }

            return retList;
        }
    }

    /// <summary>
    /// Parameter class, used to pass a parameter to a function.  Note that the
    /// parameter is either a double, constant text, or an LP.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Possible states that the Parameter can get into;
        /// initial -   just got it's Expression assigned, nothing has been evaluated
        /// GetData -   before we can evaluate the thing, we need data, then this is set
        /// HaveData -  we have everything we need to evaluate this (or if this is a constant expression
        ///             we have that already).
        /// </summary>
        public enum State { Initial, GetData, HaveData }

        /// <summary>
        /// The type of the parameter.
        /// </summary>
        public enum Type { Constant, LP, Function, Blank }

        private Function _function;
        private Function _parentFunction;
        private LP _LP;
        private Formula _formula;

        public Function function
        {
            get
            {
                return _function;
            }
            set
            {
                _function = value;
            }
        }
        public Function ParentFunction
        {
            get
            {
                return _parentFunction;
            }
            set
            {
                _parentFunction = value;
            }
        }
        public LP LP
        {
            get
            {
                return _LP;
            }
            set
            {
                _LP = value;
            }
        }
        public Formula formula
        {
            get
            {
                return _formula;
            }
            set
            {
                _formula = value;
            }
        }
        public string Expression { get; set; }
        public TypedData ConstValue { get; set; }

        /// <summary>
        /// Type of the parameter, evaluated when assigned.
        /// </summary>
        public Type pType { get; set; }

        /// <summary>
        /// State of the parameter, generally set external to this class.
        /// </summary>
        public State pState { get; set; }

        /// <summary>
        /// Constructor for the parameter class.  Assigns the the expression, then evaluates it
        /// and determines what type of parameter we have.
        /// </summary>
        /// <param name="expression">variable with the Parameter</param>
        public Parameter(string expression, Function parentFunction, Formula formula)
        {
            pState = State.Initial;
            ParentFunction = parentFunction;
            Expression = expression.Trim();
            this.formula = formula;
            // Every parameter registers itself with the formula, including the parameters of
            // nested functions.
            this.formula.Parameters.Add(this);
            ApplyRules(Expression);
        }

        /// <summary>
        /// This figures out if there is a string constant, a numeric constant or
        /// an LP function.  This is done by an interesting set of rules:
        ///     1. If there is no parenthesis ( '(' ), we have either a #.# const or string constant
        ///     2. If there is a parenthesis, then it has to start with LP, otherwise this function
        ///         is not recognized.
        /// </summary>
        /// <param name="value">String argument sent to this class as a paramater</param>
        private void ApplyRules(string value)
        {
            String numbers = "+-1234567890.";
            String ops = "+-.";
            bool tryConverting = false;

            // Only text with no parenthesis, or text that starts with "LP(", is treated as a
            // constant or LP. Any other text with a parenthesis becomes a nested Function.
            if ((value.IndexOf("(") < 0) || value.StartsWith("LP("))
            {
                tryConverting = true;
            }

            if (tryConverting)
            {
                // The text counts as numeric only if every character is a digit or a sign or
                // point, and it is not made up of signs and points alone. "+" or "." on their own
                // are therefore looked up as named constants instead. double.Parse still throws on
                // text such as "1-2".
                if (value.ContainsOnly(numbers) && (!value.ContainsOnly(ops)))
                {
                    pType = Type.Constant;
                    ConstValue = new TypedData(double.Parse(value));
                }
                else
                {
                    if (value.StartsWith("LP("))
                    {
                        pType = Type.LP;
                        LP = new LP(new FLP(value, formula), formula);
                    }
                    else
                    {
                        // Named constants are looked up in upper case, so they match whatever case
                        // was written. A lookup that gives a blank value makes the parameter type
                        // Blank.
                        TypedData retVal = dataFormula.Constant(value.ToUpper(), formula.Context);
                        if (retVal.IsBlank())
                        {
                            pType = Type.Blank;
                        }
                        else
                        {
                            pType = Type.Constant;
                        }

                        ConstValue = retVal;
                    }
                }
            }
            else
            {
                pType = Type.Function;
                function = new Function(value, formula);
            }
        }


        public TypedData Value(DateTime dt)
        {
            switch (pType)
            {
                case Type.Constant:
                    return ConstValue;
                case Type.Function:
                    // A nested function gives a value only for dates it has evaluated. Any other
                    // date gives Blank.
                    if (_function.Value.Keys.Contains(dt))
                    {
                        return _function.Value[dt];
                    }
                    return TypedData.Blank;

                case Type.LP:
                    // A new Function is passed to TypedDataArray for each call, so nothing read
                    // for one date is stored on this parameter.
                    Function f = new Function(formula);
                    dataFormula.Context _LPContext = new dataFormula.Context(_LP.flp.Context);
                    _LPContext.DateTime = dt;
                    List<string> lpParams = _LP.flp.lParams;
                    // LP with two arguments is read with an exact match on the date.
                    if (lpParams.Count == 2)
                    {
                        return new TypedDataArray(dataData.Range.Exact, _LPContext, true, true, f).FirstOrDefault();
                    }
                    else
                    {
                        if (lpParams.Count == 3)
                        {
                            // A third argument that is not an LP is read as a mode number: 1 keeps
                            // values unchanged, 2 adds AA to the context's data method, and
                            // anything else uses the data method alone. The disposition is applied
                            // after normalizing.
                            if (string.IsNullOrEmpty(lpParams[2]) || !lpParams[2].StartsWith("LP("))
                            {
                                TypedDataArray result = new TypedDataArray(dataData.Range.Exact, _LPContext, false, false, f);
                                switch ((int)dataFormula.GetValue(lpParams[2], _LPContext).Value)
                                {
                                    case 1:
                                        result.Normalize(TypedData.GenericMethod.Preserve);
                                        break;
                                    case 2:
                                        result.Normalize(_LPContext.DataMethod | TypedData.GenericMethod.AA);
                                        break;
                                    default:
                                        result.Normalize((_LPContext.DataMethod));
                                        break;
                                }

                                result.ApplyDisposition(_LPContext);
                                return result.FirstOrDefault();
                            }
                        }
                    }
                    // A third argument that is itself an LP is read in the same way as the
                    // two-argument form. The nested LP was already passed into the context by
                    // LPIntoContext.
                    if ((lpParams.Count == 3) && (!(string.IsNullOrEmpty(lpParams[2])) && lpParams[2].StartsWith("LP(")))
                    {
                        return new TypedDataArray(dataData.Range.Exact, _LPContext, true, true, f).FirstOrDefault();
                    }

                    return TypedData.Blank;

                case Type.Blank:
                    return TypedData.Blank;

                default:
                    return TypedData.Blank;
            }
        }

        public string ToString(DateTime dt)
        {
            switch (pType)
            {
                case Type.Constant:
                    return ConstValue.ToStringFull();

                case Type.Function:
                    if (function.Value.Keys.Contains(dt))
                    {
                        return function.Value[dt].ToStringFull();
                    }
                    return "BLANK";

                case Type.LP:
                    return LP.ToFuncString();

                case Type.Blank:
                    return "BLANK";

                default:
                    return "0";
            }
        }
    }

    /// <summary>
    /// Class that allows of the LP to store both the function notation string and the FLPs
    /// that comprise the LP.  This is useful in that we can both write/read into the cross-
    /// tabular form as well as extract a list of FLPs from it.
    /// </summary>
    public class LP
    {
        public FLP flp { get; set; }
        public DateRange DateRange { get; set; }
        public Formula formula { get; set; }
        public dataFormula.Context Context { get; set; }

        public LP(FLP flp)
        {
            this.flp = flp;
        }

        public LP(FLP flp, Formula formula)
        {
            this.flp = flp;
            this.formula = formula;
            DateRange = new DateRange(new DateRangeInterval(formula.DateRange.BeginDate, formula.DateRange.EndDate));
        }

        public string ToString(DateTime dt)
        {
            return flp.ToString() + '-' + dt.ToYYYYMMDDHHMM();
        }

        public string ToFuncString()
        {
            return flp.RawLPString;
        }

        public string ToSQL()
        {
            // Single quotes are doubled so location and parameter names with apostrophes stay
            // inside their SQL string literals. Example: O'NEIL becomes O''NEIL. The date filter
            // is written inside parentheses so its OR terms stay bound under the AND.
            return "(LocName='" + SqlQuote(this.flp.location) + "' AND ParName='" + SqlQuote(this.flp.parameter) + "'" +
                                            " AND (" + DateRange.ToSqlSB("DateTime") + "))";
        }

        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

    /// <summary>
    /// The LP class that abstracts the facility, location and parameter into a
    /// single entity.
    /// </summary>
    public class FLP
    {
        public Formula formula { get; set; }
        private string _facdir;
        public string facdir
        {
            get
            {
                return _facdir;
            }
            set
            {
                _facdir = value == null ? null : value.ToUpper();
            }
        }

        private string _facility = string.Empty;
        public string facility
        {
            get
            {
                return _facility;
            }
            set
            {
                _facility = value == null ? null : value.ToUpper();
            }
        }

        private string _location = string.Empty;
        public string location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value == null ? null : value.ToUpper();
            }
        }

        private string _parameter = string.Empty;
        public string parameter
        {
            get
            {
                return _parameter;
            }
            set
            {
                _parameter = value == null ? null : value.ToUpper();
            }
        }
        public string RawLPString { get; set; }

        public dataFormula.Context Context { get; set; }
        public List<string> lParams = new List<string>();

        /// <summary>
        /// Construct the LP out of the function string passed for the function
        /// </summary>
        /// <param name="exp"></param>
        public FLP(string exp, Formula formula)
        {
            this.formula = formula;
            Context = LPIntoContext(exp, formula.Context);
            setFLP(exp);
            // The facility directory is reused from the formula's own FLP when the facility
            // matches, and is looked up only for other facilities.
            if (facility == formula.formulaFLP.facility)
            {
                facdir = formula.formulaFLP.facdir;
            }
            else
            {
                facdir = dataFacility.FacilityDir(facility, formula.FormulaSql, null);
            }
        }

        public FLP(string facility, string location, string parameter)
        {
            this.facility = facility == null ? "" : facility;
            this.location = location == null ? "" : location;
            this.parameter = parameter == null ? "" : parameter;
        }
        public dataFormula.Context LPIntoContext(string lpStr, dataFormula.Context Context)
        {
            RawLPString = lpStr;
            // The leading "LP(" and the trailing ")" are removed before splitting, so lpStr must
            // have that form.
            List<string> localParams = dataFormula.SplitParameters(lpStr.Substring(3, lpStr.Length - 4));
            lParams = localParams;
            if (localParams.Count == 2)
            {
                return dataFormula.SplitLPIntoContext("LP(" + localParams[0] + "," + localParams[1] + ")", null, Context);
            }
            else
                if (((localParams.Count == 3) && (string.IsNullOrEmpty(localParams[2]))) || (!(localParams[2].StartsWith("LP("))))
            {
                return dataFormula.SplitLPIntoContext("LP(" + localParams[0] + "," + localParams[1] + ")", null, Context);
            }
                else
                if ((localParams.Count == 3) && (!string.IsNullOrEmpty(localParams[2])) && localParams[2].StartsWith("LP("))
            {
                return dataFormula.SplitLPIntoContext("LP(" + localParams[0] + "," + localParams[1] + ")", localParams[2], Context);
            }

            return new dataFormula.Context();
        }


        /// <summary>
        /// Using the Facility, Location, Parameter in the formula and in the parameter, 
        /// set the F,L,P.
        /// </summary>
        /// <param name="exp">Expression representing the LP from which the output fields should be filled in.</param>
        public void setFLP(string exp)
        {
            facility = Context.FacName;
            location = Context.LocName;
            parameter = Context.ParName;
        }

        /// <summary>
        /// Simple function to split the LP, parameters are comma separated, but will allow
        /// the parsing of ~, to replace it as the Location/Parameter found in the formula
        /// Note that this could evenutally parse other forms of the LP function.
        /// </summary>
        /// <param name="LPexp">LP notation string.</param>
        /// <returns></returns>
        public List<string> SplitLP(string LPexp)
        {
            // Plain Split is used here, so commas inside nested parentheses are not protected.
            // Only two-part LPs are handled; anything else returns null. A "~" stands for the
            // formula's own location or parameter.
            List<string> retVal = LPexp.Substring(3, LPexp.Length - 4).Split(',').ToList();
            if (retVal.Count == 2)
            {
                if (retVal[0] == "~")
                {
                    retVal[0] = this.formula.formulaFLP.location;
                }
                if (retVal[1] == "~")
                {
                    retVal[1] = this.formula.formulaFLP.parameter;
                }
            }
            else
            {
                return null;
            }
            return retVal;
        }

        /// <summary>
        /// Comparison operators to check equality.
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        public static bool operator ==(FLP A, FLP B)
        {
            if (ReferenceEquals(A, B))
                return true;
            if (ReferenceEquals(A, null) || ReferenceEquals(B, null))
                return false;
            // Equality compares facility, location and parameter. Each setter upper-cases its
            // value, so the comparison ignores case.
            return (A.facility == B.facility) && (A.location == B.location) && (A.parameter == B.parameter);
        }

        /// <summary>
        /// Comparison operators to check inequality.
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        public static bool operator !=(FLP A, FLP B)
        {
            return !(A == B);
        }

        public override int GetHashCode()
        {
            // The hash is taken from facility, location and parameter, the values equality
            // compares, so two equal FLPs land in the same bucket of a Dictionary or HashSet.
            return (facility ?? "").GetHashCode() ^ (location ?? "").GetHashCode() ^ (parameter ?? "").GetHashCode();
        }
        /// <summary>
        /// Comparison function that calls the actual comparison operator function.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as FLP);
        }
        /// <summary>
        /// Compare this item to another item to see if they're the same.
        /// </summary>
        /// <param name="theObj"></param>
        /// <returns></returns>
        public bool Equals(FLP theObj)
        {
            return (this == theObj);
        }
        /// <summary>
        /// Override of ToString to provide a nice easy-readable string representation of the LP class.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if((facility != null) && (location != null) && (parameter != null))
                return facility.ToUpper() + "-" + location.ToUpper() + "-" + parameter.ToUpper();
            
            return "";
        }

    }

    /// <summary>
    /// Generic function information class that be used to identify valid functions and the
    /// number and type of function paramters.  This object is contained within the 
    /// FunctionArray data structure.
    /// </summary>
    public class FunctionInfo
    {
        /// <summary>
        /// Name of the function
        /// </summary>
        private string _name;

        /// <summary>
        /// list of the parameter types
        /// </summary>
        private List<string> _parameters;

        /// <summary>
        /// Index of the LP parameter
        /// </summary>
        private int _LPIndex;

        /// <summary>
        /// Count of the number of parameters
        /// </summary>
        private int _parameterCount;

        /// <summary>
        /// Such as min, derivatived the parameter cound is indeterminite, so we set
        /// this variable to true.
        /// </summary>
        private bool _variableCount;

        /// <summary>
        /// Count of the number of parameters.
        /// </summary>
        public int Count
        {
            get { return _parameterCount; }
        }

        /// <summary>
        /// Such as min, derivatived the parameter count is indeterminite, so we set
        /// this variable to true.
        /// </summary>
        public bool VariableCount
        {
            get
            {
                return _variableCount;
            }

            set
            {
                _variableCount = value;
            }
        }

        /// <summary>
        /// Constructor for the function info, uses the FunctionArray static data structure to
        /// pull out the valid functions.
        /// </summary>
        /// <param name="name">Name of the function</param>
        public FunctionInfo(string name)
        {
            _variableCount = false;
            _name = name;
            string retval = "";
            try
            {
                // The first entry in FunctionArray whose text starts with the name is used, so a
                // name that is a prefix of another can match the longer entry. If no entry is
                // found, retval stays empty, the parse below throws and is caught, and the LP
                // index stays -1.
                retval = dataFormula.FunctionArray.Find(x => x.StartsWith(_name)).SplitQuotes(';')[0];
            }
            catch
            {
            }

            _LPIndex = -1;
            try
            {
                int func = retval.IndexOf('(');
                string pStr = retval.Substring(func + 1, retval.Length - func - 2);
                _parameters = pStr.Split(',').ToList();
                _parameterCount = _parameters.Count;

                // "..." among the parameters marks a function that accepts any number of
                // arguments.
                if (_parameters.Contains( "..."))
                {
                    _variableCount = true;
                }
                // The LP position is the index of the "[l:p]" placeholder in the definition, or -1
                // when there is none.
                _LPIndex = _parameters.FindIndex(x => (x == "[l:p]"));
            }
            catch
            {
            }
        }

        public void Info()
        {
            string retStr = "";
            foreach (string s in _parameters)
            {
                retStr += s + ", ";
            }
        }

        /// <summary>
        /// Predicate that checks whether a function definition starts with this function's name.
        /// </summary>
        /// <param name="func">string with the function name in it.</param>
        /// <returns></returns>
        public bool FindFunc(string func)
        {
            return (func.StartsWith(_name));
        }

        /// <summary>
        /// Predicate used to find the [l:p]
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool FindLP(string param)
        {
            return (param == "[l:p]");
        }
    }

    /// <summary>
    /// Class that abstracts the notion of a general set of time interval so that collections
    /// of possibly non-overlapping time intervals can be created and then merged to assist
    /// in the creation of an SQL structure.
    /// </summary>
    public class DateRange
    {
        /// <summary>
        /// The amount of time between starting data points that would allow us to insert
        /// a AA for the missing data as it's not required to return back to a YesValue to
        /// eliminate the AA data point and thus can simply be deemed one event.
        /// </summary>
        private TimeSpan _minSpacing;

        /// <summary>
        /// Starting time that is the minimum of any subset of intervals.
        /// </summary>
        private DateTime _beginDate;

        /// <summary>
        /// Ending time that is the maximum of any subset of intervals.
        /// </summary>
        private DateTime _endDate;

        /// <summary>
        /// The amount of time to use as the minimum between spacing allowed.
        /// </summary>
        public TimeSpan MinSpacing
        {
            get
            {
                return _minSpacing;
            }

            set
            {
                _minSpacing = value;
            }
        }

        /// <summary>
        /// Read-only value that represents the smallest date of all the intervals added.
        /// </summary>
        public DateTime BeginDate
        {
            get
            {
                return _beginDate;
            }
        }

        /// <summary>
        /// Read-only value that represents the largest date of all the intervals added.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return _endDate;
            }
        }

        /// <summary>
        /// Property version of the _intervals, getter/setter available in case
        /// we want to take a date list and covert it to a list of intervals,
        /// or if we want a list of intervals that we've ended up with to convert
        /// to a date list.
        /// </summary>
        public List<DateRangeInterval> Intervals
        {
            get
            {
                return _intervals;
            }

            set
            {
                _intervals = value;
            }
        }

        /// <summary>
        /// List of date intervals.
        /// </summary>
        private List<DateRangeInterval> _intervals = new List<DateRangeInterval>();

        /* Constructor for the date range */
        /// <summary>
        /// Default constructor for the date range class, starts with an empty list of intervals
        /// </summary>
        public DateRange()
        {
        }

        /// <summary>
        /// Constructor to create a copy of another DateRange object
        /// </summary>
        /// <param name="dr"></param>
        public DateRange(DateRange dr)
        {
            foreach (DateRangeInterval dri in dr.Intervals)
            {
                AddInterval(new DateRangeInterval(dri));
            }
            MinSpacing = new TimeSpan(dr.MinSpacing.Ticks);
            Sort();
            // This copy needs at least one interval in the source; with an empty source, indexing
            // Intervals[0] throws. The begin and end are taken from the sorted ends of the copy.
            _beginDate = Intervals[0].StartDate;
            _endDate = Intervals[Intervals.Count - 1].EndDate;
        }

        /// <summary>
        /// Constructor for ease for a one interval DateRange
        /// </summary>
        /// <param name="dri">Time Interval</param>
        public DateRange(DateRangeInterval dri)
        {
            _beginDate = dri.StartDate;
            _endDate = dri.EndDate;
            AddInterval(dri);
        }

        /// <summary>
        /// Constructor with min spacing.
        /// </summary>
        /// <param name="dri"></param>
        /// <param name="minSpacingDays"></param>
        public DateRange(DateRangeInterval dri, int minSpacingDays)
        {
            AddInterval(dri);
            _beginDate = dri.StartDate;
            _endDate = dri.EndDate;
            // Only whole days can be given here. The two single-interval constructors without this
            // argument leave MinSpacing at zero, so EnforceMinSpacing merges nothing.
            _minSpacing = new TimeSpan(minSpacingDays, 0, 0, 0);
        }

        /// <summary>
        /// Formats a date as a YYYYMMDDHHMM string.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string DBDateTime(DateTime date)
        {
            return date.Year.ToString() +
                    (date.Month < 10 ? "0" : "") + date.Month.ToString() +
                    (date.Day < 10 ? "0" : "") + date.Day.ToString() +
                    (date.Hour < 10 ? "0" : "") + date.Hour.ToString() +
                    (date.Minute < 10 ? "0" : "") + date.Minute.ToString();
        }

        /// <summary>
        /// Used to add an interval to the DateRange.
        /// </summary>
        /// <param name="dri">DateRangeInterval Object</param>
        /// <returns></returns>
        public bool AddInterval(DateRangeInterval dri)
        {
            // Overlapping intervals are collected first and removed afterwards, because removing
            // them from _intervals inside the foreach would break the enumeration.
            List<DateRangeInterval> l1 = new List<DateRangeInterval>();
            foreach (DateRangeInterval i in _intervals)
            {
                // Overlaps counts touching intervals as overlapping (an end equal to the next
                // start), so adjacent intervals also merge into one.
                if (dri.Overlaps(i))
                {
                    l1.Add(i); /* make a list of those that need to be modified */
                }
            }

            foreach (DateRangeInterval i in l1)
            {
                // Overlapping intervals merge into one, so the sum of two overlapping intervals
                // always holds a single interval and index 0 is that merged span. Each overlapping
                // interval is folded into dri in turn, so one new interval can join several stored
                // ones.
                dri = (dri + i).Intervals[0];
                _intervals.Remove(i); /* we remove overlapping ranges before adding the new item */
            }

            _intervals.Add(dri);
            return true;
        }

        /// <summary>
        /// Routine to apply the minimum spacing rule (if it exists) to the date ranges and
        /// collapse intervals that are within the minSpacing.
        /// </summary>
        /// <returns>The DateRange with the min spacing applied.</returns>
        public DateRange EnforceMinSpacing()
        {
            // Merging neighbours only works on a list sorted by start date.
            Sort();
            DateRange dr1 = new DateRange();
            // The loop stops one before the end so that Intervals[i + 1] always exists. The last
            // interval is handled after the loop.
            for (int i = 0; i < Intervals.Count - 1; i++)
            {
                // Two neighbours whose gap is smaller than MinSpacing become one interval that
                // spans both. With a 2-day spacing, [Jan 1,Jan 3] and [Jan 4,Jan 5] become [Jan
                // 1,Jan 5].
                if ((Intervals[i + 1].StartDate - Intervals[i].EndDate) < MinSpacing)
                {
                    dr1.AddInterval(new DateRangeInterval(Intervals[i].StartDate, Intervals[i + 1].EndDate));
                }
                else
                {
                    dr1.AddInterval(Intervals[i]);
                }
            }

            // The last interval is added only if it reaches past what dr1 already covers, so it is
            // not added twice when the pair before it was already merged. With a single interval
            // the loop adds nothing, so that interval is added as it is. With no intervals at all
            // an empty range is returned.
            if ((Intervals.Count > 0) && ((dr1.Intervals.Count == 0) || (Intervals[Intervals.Count - 1].EndDate > dr1.Intervals[dr1.Intervals.Count - 1].EndDate)))
            {
                dr1.AddInterval(Intervals[Intervals.Count - 1]);
            }
            return dr1;
        }

        /// <summary>
        /// Return a representation of the intervals as a string for debug purposes.
        /// </summary>
        /// <returns>A string with the intervals in a readable form.</returns>
        public override string ToString()
        {
            string retVal = "";
            foreach (DateRangeInterval dri in _intervals)
            {
                retVal += "<" + dri.StartDate.ToString() + "|" + dri.EndDate.ToString() + "> ";
            }
            return retVal;
        }

        /// <summary>
        /// Simple sorting function that sorts the intervals in the interval lists.
        /// </summary>
        public void Sort()
        {
            Intervals.Sort(delegate(DateRangeInterval x, DateRangeInterval y)
            {
                return (x.StartDate.CompareTo(y.StartDate));
            });
        }

        /// <summary>
        /// Returns a selection of all the DateRangeIntervals as a between query in a Sql statement format.
        /// </summary>
        /// <param name="variable">Column within the Sql statement referred to</param>
        /// <returns></returns>
        public string ToSql(string variable)
        {
            Sort();
            StringBuilder sb = new StringBuilder();
            foreach (DateRangeInterval dri in Intervals)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" OR ");
                }
                sb.Append(variable + ' ' + dri.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns a selection of all the DateRangeIntervals as a between query in a Sql statement format.
        /// </summary>
        /// <param name="variable">Column within the Sql statement referred to</param>
        /// <returns></returns>
        public string ToSqlSB(string variable)
        {
            // The intervals are sorted so the OR-joined BETWEEN clauses come out in date order.
            // Both SQL methods build the same text.
            Sort();
            StringBuilder sb = new StringBuilder();
            foreach (DateRangeInterval dri in Intervals)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" OR ");
                }
                sb.Append(variable + ' ' + dri.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Addition of one date range to another generates a third date range containing both dates.
        /// </summary>
        /// <param name="A">The first DateRange.</param>
        /// <param name="B">The second DateRange.</param>
        /// <returns></returns>
        public static DateRange operator +(DateRange A, DateRange B)
        {
            if (A.Intervals.Count > 0)
            {
                // The result starts from a copy of A and takes a copy of each of B's intervals, so
                // neither operand is changed. An empty A is skipped because the copy constructor
                // needs at least one interval.
                DateRange retVal = new DateRange(A);
                foreach (DateRangeInterval dri in B.Intervals)
                {
                    retVal.AddInterval(new DateRangeInterval(dri));
                }
                return retVal;
            }
            else
            {
                // This copy also needs B to have at least one interval, so adding two empty ranges
                // throws.
                return new DateRange(B);
            }
        }
    }

    /// <summary>
    /// Class that has a date range (start data and ending date) that is used to create a selection in
    /// an SQL command string.
    /// </summary>
    public class DateRangeInterval
    {
        /// <summary>
        /// Starting date.
        /// </summary>
        private DateTime _startDate;

        /// <summary>
        /// How long the interval object lasts.
        /// </summary>
        private TimeSpan _length;

        /// <summary>
        /// Start date of the DateRangeInterval
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }

            set
            {
                _startDate = value;
            }
        }

        /// <summary>
        /// Length of the DateRangeInterval,
        /// </summary>
        public TimeSpan Length
        {
            get
            {
                return _length;
            }

            set
            {
                _length = value;
            }
        }

        /// <summary>
        /// Ending of the DateRangeInterval, computed from the StartDate + Length
        /// Stored not a member of the class but the computed value based on StartDate and Length changes.
        /// To modify it, modify the Start Date or the length of the DateRangeInterval.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                // The end is computed from the start and length, so changing StartDate moves the
                // end as well.
                return (_startDate + _length);
            }
        }
        /// <summary>
        /// Constructor for DateRangeInterval, takes a start and end and generates the length.
        /// </summary>
        /// <param name="startDate">Starting date of the Interval</param>
        /// <param name="endDate">Ending date of the Interval</param>
        public DateRangeInterval(DateTime startDate, DateTime endDate)
        {
            _startDate = startDate;
            _length = endDate - startDate;
        }

        public DateRangeInterval(DateTime startDate, TimeSpan timeSpan)
        {
            _startDate = startDate;
            _length = timeSpan;
        }
        /// <summary>
        /// Constructor that creates a copy of another DateRangeInterval
        /// </summary>
        /// <param name="Interval"></param>
        public DateRangeInterval(DateRangeInterval Interval)
        {
            _startDate = new DateTime(Interval.StartDate.Ticks);
            _length = new TimeSpan(Interval.Length.Ticks);
        }

        /// <summary>
        /// Compares this DateRangeInterval to another.
        /// </summary>
        /// <param name="Interval">A second DateRangeInterval</param>
        /// <returns>returns true if Interval overlaps or is tghis interval's time.</returns>
        public bool Overlaps(DateRangeInterval Interval)
        {
            DateRangeInterval i1, i2;

            if (this.StartDate <= Interval.StartDate)
            {
                i1 = this;
                i2 = Interval;
            }
            else
            {
                i1 = Interval;
                i2 = this;
            }

            // Overlap uses a strict less-than, so [1:00,2:00] and [2:00,3:00] overlap and merge;
            // only a real gap keeps two intervals apart.
            if (i1.EndDate < i2.StartDate)
                return false;
            return true;
        }

        /// <summary>
        /// Addition operator for DateRangeIntervals; Adding two will generate a DateRange (which is more general).
        /// </summary>
        /// <param name="Interval1">Left hand side DateRangeInterval</param>
        /// <param name="Interval2">Right hand side DateRangeInterval</param>
        /// <returns></returns>
        public static DateRange operator +(DateRangeInterval Interval1, DateRangeInterval Interval2)
        {
            DateRangeInterval i1, i2;

            if (Interval1.StartDate <= Interval2.StartDate)
            {
                i1 = new DateRangeInterval(Interval1);
                i2 = new DateRangeInterval(Interval2);
            }
            else
            {
                i1 = new DateRangeInterval(Interval2);
                i2 = new DateRangeInterval(Interval1);
            }
            // The gap test is strict, so intervals that exactly touch fall through to the merge
            // branch instead of staying separate.
            if (i1.StartDate + i1.Length < i2.StartDate)
            {
                DateRange dr = new DateRange(i1);
                dr.AddInterval(i2);
                return dr;
            }
            else
            {
                // When the first interval already reaches past the end of the second, only the
                // first is kept. [1:00,6:00] plus [2:00,3:00] gives [1:00,6:00].
                if (i1.StartDate + i1.Length >= i2.StartDate + i2.Length) /* second interval subsumed by first */
                {
                    return new DateRange(i1);
                }
                else /* they overlap */
                {
                    // Example: [1:00,3:00] plus [2:00,5:00] gives one interval starting at 1:00
                    // with length 4 hours, ending at 5:00.
                    return new DateRange(new DateRangeInterval(i1.StartDate, i2.EndDate - i1.StartDate));
                }
            }
        }

        /// <summary>
        /// Method to print to a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // BETWEEN includes both ends, so a sample stamped exactly at the end date is selected.
            // Both dates are written as YYYYMMDDHHMM text, so the column is compared as a string
            // in that format.
            return "BETWEEN '" + StartDate.ToYYYYMMDDHHMM() + "' AND '" + EndDate.ToYYYYMMDDHHMM() + "'";
        }
    }
}
